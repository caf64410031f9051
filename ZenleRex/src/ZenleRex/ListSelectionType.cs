/*
 * Kind of list passed to IFormLinkDriver.ListSelection; one of two values.
 */
namespace ZenleRex
{
	public enum ListSelectionType
	{
		TPS,
		NAICS
	}
}
