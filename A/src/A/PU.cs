using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Instructions shown when a return is edited (GX.cs FG), until the box is checked: OK then stores "yes" under the
	/// key PU, which GX reads to skip them.
	/// </summary>
	public class PU : Form
	{
		private CheckBox hideCheckBox = new CheckBox();
		private L buttonBar = new L();

		public PU()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(512, 264);
			hideCheckBox.SetBounds(16, 180, 480, 24);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { hideCheckBox, buttonBar });
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (hideCheckBox.Checked)
			{
				ZenleRex.TaxEngine2021.ApplicationStorage.AZ(nameof(PU), "yes");
			}
		}
	}
}
