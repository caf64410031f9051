using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Asks for the form to go to: after OK, B holds the form typed (GX.BU opens it). Empty text keeps it open.
	/// </summary>
	public class XN : Form
	{
		private TextBox formTextBox = new TextBox();
		private L buttonBar = new L();
		public string B = "";

		public XN()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(300, 90);
			formTextBox.SetBounds(12, 12, 276, 20);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { formTextBox, buttonBar });
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			string form = formTextBox.Text.Trim();
			if (form.Length == 0)
			{
				// The button bar has set OK already: None keeps the dialog open.
				DialogResult = DialogResult.None;
				formTextBox.Focus();
				return;
			}
			B = form;
		}
	}
}
