using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Asks for one amount (the buttons beside the amount boxes open it): the caption is the title,
	/// M the text above the box; after OK, A holds the amount. Text that is not a number keeps it open.
	/// </summary>
	public class AN : Form
	{
		private System.Windows.Forms.Label textLabel = new System.Windows.Forms.Label();
		private TextBox amountTextBox = new TextBox();
		private L buttonBar = new L();
		public double A;

		public AN(string title)
		{
			Text = title;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(360, 130);
			textLabel.SetBounds(12, 12, 336, 36);
			amountTextBox.SetBounds(12, 52, 150, 20);
			amountTextBox.TextAlign = HorizontalAlignment.Right;
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { textLabel, amountTextBox, buttonBar });
		}

		public string M
		{
			get { return textLabel.Text; }
			set { textLabel.Text = value; }
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			double value;
			if (!double.TryParse(JD.L(amountTextBox.Text), out value))
			{
				// The button bar has set OK already: None keeps the dialog open.
				DialogResult = DialogResult.None;
				amountTextBox.Focus();
				amountTextBox.SelectAll();
				return;
			}
			A = value;
		}
	}
}
