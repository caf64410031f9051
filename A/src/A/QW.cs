using System.Windows.Forms;

namespace A
{
	/// <summary>The Quebec return's line 128 dialog (IFormLinkDriver.ShowTP1Line128, GX.KF) on the current return; no result is read.</summary>
	public class QW : MN
	{
		public QW(TaxEngineManager returnData)
		{
			ClientSize = new System.Drawing.Size(420, 200);
		}
	}
}
