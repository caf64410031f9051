using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The filing wizard's Working Income Tax Benefit question (QQ.cs: its page stays only when the return's
	/// handler finds it eligible, IsEligibleForWITB; MZ is the return, KZ tells the wizard the answer, QQ.PagesAndNetfile YL):
	/// a claim (true) lets the engine test the benefit among the filing warnings.
	/// </summary>
	public class AJ : UserControl
	{
		public delegate void VZ(object sender, bool value);
		public event VZ KZ;
		public TaxEngineManager MZ;
		private RadioButton yesRadio = new RadioButton(), noRadio = new RadioButton();

		public AJ()
		{
			Height = 60;
			yesRadio.Text = KE.K(27363);
			noRadio.Text = KE.K(33599);
			yesRadio.SetBounds(4, 4, 120, 20);
			noRadio.SetBounds(4, 28, 120, 20);
			yesRadio.CheckedChanged += new EventHandler(OnAnswer);
			noRadio.CheckedChanged += new EventHandler(OnAnswer);
			Controls.AddRange(new Control[] { yesRadio, noRadio });
		}

		private void OnAnswer(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked && KZ != null)
				KZ(this, yesRadio.Checked);
		}
	}
}
