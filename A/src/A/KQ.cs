using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Picks one of the return's dependants (the form links' PickDependantId/Name): after OK, N is
	/// the dependant's row and B the name as "first last". OK with no dependant chosen keeps it open.
	/// </summary>
	public class KQ : Form
	{
		private TaxEngineManager returnData;
		private ListBox dependantListBox = new ListBox();
		private L buttonBar = new L();
		public int N = -1;
		public string B = "";

		public KQ(TaxEngineManager returnData)
		{
			this.returnData = returnData;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(360, 240);
			dependantListBox.SetBounds(12, 12, 336, 170);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { dependantListBox, buttonBar });
			foreach (ZenleRex.TaxEngine2021.TaxDataRep.DependantRow row in returnData.DataCache.Dependant.Rows)
			{
				dependantListBox.Items.Add(row.fname + " " + row.lname);
			}
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (dependantListBox.SelectedIndex < 0)
			{
				// The button bar has set OK already: None keeps the dialog open.
				DialogResult = DialogResult.None;
				return;
			}
			N = dependantListBox.SelectedIndex;
			B = (string)dependantListBox.SelectedItem;
		}
	}
}
