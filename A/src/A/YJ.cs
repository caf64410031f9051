using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A filing prompt to read (QQ.PagesAndNetfile WL, a prompt of role NetfilePromptInfoId): shows TZ; nothing to answer, so it
	/// is no WLM and never holds Next back. S is the host's hook for a change (QQ listens to it).
	/// </summary>
	public class YJ : UserControl
	{
		private Label textLabel = new Label();
		public event NLM S;

		public YJ(TaxEngineManager data)
		{
			Height = 40;
			textLabel.Dock = DockStyle.Fill;
			Controls.Add(textLabel);
		}

		public string TZ
		{
			get { return textLabel.Text; }
			set { textLabel.Text = value; }
		}
	}
}
