using System;
using System.Windows.Forms;

namespace ZenleRex.GetMyDocUpload
{
	/// <summary>
	/// Asks whether to send the named client's file: OK is yes (Yes), Cancel no; SetForAll (the check box) gives the
	/// same answer for the clients left.
	/// </summary>
	public class transmitDialogForm : Form
	{
		private CheckBox setForAllCheckBox = new CheckBox();
		private global::A.L buttonBar = new global::A.L();
		public bool Yes;

		public transmitDialogForm(string clientName)
		{
			Text = clientName;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(360, 90);
			setForAllCheckBox.SetBounds(12, 12, 336, 24);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += delegate { Yes = true; };
			Controls.AddRange(new Control[] { setForAllCheckBox, buttonBar });
		}

		public bool SetForAll => setForAllCheckBox.Checked;
	}
}
