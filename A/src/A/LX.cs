using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// WF's scrolling content panel (tools menu, HG). No file fills it or says what it shows.
	/// </summary>
	public class LX : Panel
	{
	}
}
