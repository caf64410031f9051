using AppKit;
using Foundation;
using ZenleRex;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRexForMac
{
	/// <summary>
	/// Input formats for form text fields.
	/// </summary>
	public enum ZenleRexTextFormaterType
	{
		INT_ONLY,
		AMOUNT, 		// Monetary amount
		PC1,			// Province Code 1 char
		PC2,			// Province Code 2 char
		ALPHA_NUMERIC
	}
}
