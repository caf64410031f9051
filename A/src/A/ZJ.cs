using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The page GX shows in its HK panel: P loads the page at a path (a file under the install folder).
	/// </summary>
	public class ZJ : WebBrowser
	{
		public void P(string V)
		{
			Navigate(V);
		}
	}
}
