using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The review choice before the review run (GX.StartAndFiling RJ): Cancel stops the run; after OK, WZ holds the wizard's five step
	/// values (QQ.QB), 1 for each box checked, else 0.
	/// </summary>
	public class RU : Form
	{
		private CheckBox[] stepCheckBoxes = new CheckBox[5];
		private L buttonBar = new L();
		public int[] WZ = new int[5];

		public RU()
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(360, 200);
			for (int i = 0; i < stepCheckBoxes.Length; i++)
			{
				stepCheckBoxes[i] = new CheckBox();
				stepCheckBoxes[i].SetBounds(16, 12 + 28 * i, 320, 24);
				Controls.Add(stepCheckBoxes[i]);
			}
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.Add(buttonBar);
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			for (int i = 0; i < stepCheckBoxes.Length; i++)
			{
				WZ[i] = stepCheckBoxes[i].Checked ? 1 : 0;
			}
		}
	}
}
