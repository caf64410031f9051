using System.Windows.Forms;

namespace A
{
	/// <summary>A dialog of the main window's filing menu (GX.Menus RG): shown only when Q accepts; no result is read.</summary>
	public class ZF : MN
	{
		/// <summary>Accepts only with a return open: the dialog works on the current return.</summary>
		public bool Q(IWin32Window owner)
		{
			return TaxApplication.CurrentEngineManager != null;
		}
	}
}
