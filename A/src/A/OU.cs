using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Shows a text to read (QQ gives it a text read from the program's resources and a caption); one button closes it.
	/// </summary>
	public class OU : Form
	{
		public OU(string text)
		{
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(600, 460);
			TextBox textBox = new TextBox();
			textBox.Multiline = true;
			textBox.ReadOnly = true;
			textBox.ScrollBars = ScrollBars.Vertical;
			textBox.Dock = DockStyle.Fill;
			textBox.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
			L buttonBar = new L();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.P = true;
			Controls.AddRange(new Control[] { textBox, buttonBar });
		}
	}
}
