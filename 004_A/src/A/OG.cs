using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// GX's message box (HF): the message, the caption and the icon of its severity; one button closes it.
	/// </summary>
	public class OG : Form
	{
		public OG(string message, string title, Icon icon)
		{
			Text = title;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 160);
			PictureBox iconBox = new PictureBox();
			iconBox.SetBounds(12, 12, 32, 32);
			iconBox.Image = icon.ToBitmap();
			Label messageLabel = new Label();
			messageLabel.SetBounds(56, 12, 352, 96);
			messageLabel.Text = message;
			L buttonBar = new L();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.P = true;
			Controls.AddRange(new Control[] { iconBox, messageLabel, buttonBar });
		}
	}
}
