using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The return options (GX opens it with true for a new return, false from the options link).
	/// After it closes: BP is set when it was abandoned, JP when the options were accepted, JS holds
	/// the sections to drop (GX refreshes each), null when none.
	/// </summary>
	public class BF : Form
	{
		private L buttonBar = new L();
		private bool newReturn;
		public bool BP = true;
		public bool JP;
		public StringCollection JS;

		public BF(bool newReturn)
		{
			this.newReturn = newReturn;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(512, 264);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.Add(buttonBar);
		}

		/// <summary>GX asks it before a new return when encrypted returns are open; false stops the new return.</summary>
		public bool HR()
		{
			return true;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			BP = false;
			JP = true;
		}
	}
}
