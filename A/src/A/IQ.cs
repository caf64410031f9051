using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>Reminder on closing the program: Cancel keeps the program open, OK goes on closing.</summary>
	public class IQ : Form
	{
		private L buttonBar = new L();

		public IQ()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(420, 160);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
