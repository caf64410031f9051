using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>The help guide (GX: help menu and form links; no result is read).</summary>
	public class JN : Form
	{
		private L buttonBar = new L();

		public JN()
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
