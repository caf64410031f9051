using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>Confirmation before a return is filed (GX: Cancel stops the filing); true for the second kind of filing.</summary>
	public class EU : Form
	{
		private L buttonBar = new L();
		private bool second;

		public EU() : this(false)
		{
		}

		public EU(bool second)
		{
			this.second = second;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(420, 160);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
