using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The filing wizard's closing note (QQ.Transmission: after an ImpôtNet refile, PG(true), and from its button, PG()):
	/// its text is one of the program's hidden pages, not in the files; one button closes it.
	/// </summary>
	public class PG : Form
	{
		public PG() : this(false)
		{
		}

		public PG(bool afterFiling)
		{
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(480, 200);
			L buttonBar = new L();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.P = true;
			Controls.Add(buttonBar);
		}
	}
}
