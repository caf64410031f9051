using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>Information dialog opened from the main window's menu (no result is read).</summary>
	public class MN : Form
	{
		private L buttonBar = new L();

		public MN()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(512, 264);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
