using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Chooses a form to go to (GX opens the one read from WK after OK; KE.K(15602) means none,
	/// KE.K(13984) the first page).
	/// </summary>
	public class LU : Form
	{
		private GLM returnData;
		private int V;
		private L buttonBar = new L();
		public string WK = KE.K(15602);

		public LU(GLM returnData, int V)
		{
			this.returnData = returnData;
			this.V = V;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(420, 200);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
