using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>The slip dialog GX opens for one slip form (its id in the constructor).</summary>
	public class LW : Form
	{
		private string slipForm;
		private L buttonBar = new L();

		public LW(string slipForm)
		{
			this.slipForm = slipForm;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(512, 264);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.Add(buttonBar);
		}
	}
}
