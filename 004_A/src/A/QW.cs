using System.Windows.Forms;

namespace A
{
	/// <summary>The Quebec return's line 128 dialog (GG.ShowTP1Line128, GX.KF) on the current return; no result is read.</summary>
	public class QW : Form
	{
		private GLM returnData;
		private L buttonBar = new L();

		public QW(GLM returnData)
		{
			this.returnData = returnData;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(420, 200);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
