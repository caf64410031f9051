using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Marital status: KZ is 'M' (married or common-law), 'W' (widowed) or 'S' (single) on both sides
	/// of ShowDialog; GX sets it from the return and reads it back after OK.
	/// </summary>
	public class IL : Form
	{
		private RadioButton marriedRadioButton = new RadioButton();
		private RadioButton widowedRadioButton = new RadioButton();
		private RadioButton singleRadioButton = new RadioButton();
		private L buttonBar = new L();
		public char KZ = 'S';

		public IL()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(360, 150);
			marriedRadioButton.SetBounds(16, 12, 320, 24);
			widowedRadioButton.SetBounds(16, 40, 320, 24);
			singleRadioButton.SetBounds(16, 68, 320, 24);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { marriedRadioButton, widowedRadioButton, singleRadioButton, buttonBar });
			Load += new EventHandler(OnFormLoad);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			marriedRadioButton.Checked = KZ == 'M';
			widowedRadioButton.Checked = KZ == 'W';
			singleRadioButton.Checked = KZ == 'S';
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			KZ = marriedRadioButton.Checked ? 'M' : (widowedRadioButton.Checked ? 'W' : 'S');
		}
	}
}
