using System.Windows.Forms;

namespace A
{
	/// <summary>The Quebec return's line 128 dialog (GG.ShowTP1Line128, GX.KF) on the current return; no result is read.</summary>
	public class QW : MN
	{
		public QW(TaxEngineManager returnData)
		{
			ClientSize = new System.Drawing.Size(420, 200);
		}
	}
}
