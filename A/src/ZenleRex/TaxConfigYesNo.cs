using System;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;

namespace ZenleRex
{
	/// <summary>
	/// The yes/no question of a MessageFormClass button row: Description is the question; OK keeps the answer (1 yes,
	/// 0 no) under the row's key, where StorageClass.GetConfigValue reads it, and in Answer.
	/// </summary>
	public class TaxConfigYesNo : Form
	{
		private CheckBox answerCheckBox = new CheckBox();
		private global::A.L buttonBar = new global::A.L();
		private string key;
		public double Answer;

		public TaxConfigYesNo(string key)
		{
			this.key = key;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(360, 100);
			answerCheckBox.SetBounds(12, 12, 336, 36);
			answerCheckBox.Checked = ApplicationStorage.GetProperty(key) == "1";
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += new EventHandler(OnOkClick);
			Controls.AddRange(new Control[] { answerCheckBox, buttonBar });
		}

		public string Description { get { return answerCheckBox.Text; } set { answerCheckBox.Text = value; } }

		private void OnOkClick(object sender, EventArgs e)
		{
			Answer = answerCheckBox.Checked ? 1 : 0;
			ApplicationStorage.SetProperty(key, Answer.ToString());
		}
	}
}
