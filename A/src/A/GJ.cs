using System.Windows.Forms;

namespace A
{
	/// <summary>One line of text in XJ's list; Q sets the text.</summary>
	public class GJ : UserControl
	{
		private System.Windows.Forms.Label textLabel = new System.Windows.Forms.Label();

		public GJ()
		{
			Height = 20;
			textLabel.Dock = DockStyle.Fill;
			Controls.Add(textLabel);
		}

		public void Q(string text)
		{
			textLabel.Text = text;
		}
	}
}
