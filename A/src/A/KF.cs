using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Asks for one value of the filing wizard (QQ.Transmission KB): B holds it before and after; the wizard keeps it on OK.
	/// </summary>
	public class KF : Form
	{
		private TextBox valueTextBox = new TextBox();

		public KF()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(360, 90);
			valueTextBox.SetBounds(12, 12, 336, 22);
			L buttonBar = new L();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.AddRange(new Control[] { valueTextBox, buttonBar });
		}

		public string B
		{
			get { return valueTextBox.Text; }
			set { valueTextBox.Text = value; }
		}
	}

	/// <summary>The same question for the value the wizard's PF box asks for (QQ.Transmission QN): T is the value.</summary>
	public class CF : KF
	{
		public string T
		{
			get { return B; }
			set { B = value; }
		}
	}
}
