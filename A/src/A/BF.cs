using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The return options and province (GX opens it with true for a new return, false from the options
	/// link). OK writes the chosen province's engine code into the current return. After it closes: BP is
	/// set when it was abandoned, JP when the options were accepted, JS holds the sections to drop (GX
	/// refreshes each), null when none.
	/// </summary>
	public class BF : Form
	{
		// The engine's province codes (TaxApplication.CreateProcessor picks the processor by them).
		private static readonly string[] provinceCodes = { "ab", "bc", "man", "nb", "nf", "nwt", "ns", "nun", "ont", "pei", "que", "sask", "yuk" };
		private ComboBox provinceComboBox = new ComboBox();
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
			TaxEngineManager returnData = TaxApplication.CurrentEngineManager;
			provinceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			provinceComboBox.SetBounds(16, 16, 120, 21);
			foreach (string code in provinceCodes)
			{
				provinceComboBox.Items.Add(returnData.ProvicialSymbol(code));
			}
			provinceComboBox.SelectedItem = returnData.ProvSymbol;
			Controls.Add(provinceComboBox);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.Add(buttonBar);
			// Under mono the button bar's OK closes a modal dialog at once: without a province it is kept open here.
			FormClosing += delegate(object sender, FormClosingEventArgs e) { e.Cancel = DialogResult == DialogResult.OK && provinceComboBox.SelectedIndex < 0; };
		}

		/// <summary>GX asks it before a new return when encrypted returns are open; false stops the new return.</summary>
		public bool HR()
		{
			return true;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (provinceComboBox.SelectedIndex < 0)
			{
				// No province chosen: None keeps the dialog open (the button bar has set OK already).
				DialogResult = DialogResult.None;
				provinceComboBox.Focus();
				return;
			}
			TaxApplication.CurrentEngineManager.SetData("CalculatedItems", "ProvId", (object)provinceCodes[provinceComboBox.SelectedIndex]);
			BP = false;
			JP = true;
		}
	}
}
