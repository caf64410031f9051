using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Chooses a form to go to (GX opens the one read from NK and PK after OK; KE.K(15602) means none,
	/// KE.K(13984) the first page).
	/// </summary>
	public class MW : Form
	{
		private GLM returnData;
		private L buttonBar = new L();
		public string NK = KE.K(15602);
		public string PK = KE.K(15602);

		public MW(GLM returnData)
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
