using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Payment dialog GX shows when the refund or amount left passes the limit: the amounts and a
	/// serial box. OK keeps it open until the serials manager accepts the serial.
	/// </summary>
	public class MF : Form
	{
		private SeriousBit.Licensing.SerialsManager serials;
		private System.Windows.Forms.Label limitLabel = new System.Windows.Forms.Label();
		private System.Windows.Forms.Label amountLabel = new System.Windows.Forms.Label();
		private TextBox serialTextBox = new TextBox();
		private L buttonBar = new L();

		public MF(double limit, double amount, SeriousBit.Licensing.SerialsManager serials)
		{
			this.serials = serials;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(420, 180);
			limitLabel.SetBounds(12, 12, 396, 20);
			limitLabel.Text = JD.U(limit);
			amountLabel.SetBounds(12, 40, 396, 20);
			amountLabel.Text = JD.U(amount);
			serialTextBox.SetBounds(12, 72, 396, 20);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { limitLabel, amountLabel, serialTextBox, buttonBar });
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (serials == null || !serials.IsValid(serialTextBox.Text.Trim()))
			{
				// The button bar has set OK already: None keeps the dialog open.
				DialogResult = DialogResult.None;
				serialTextBox.Focus();
				serialTextBox.SelectAll();
				return;
			}
		}
	}
}
