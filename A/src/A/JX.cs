using System;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Waits on a long request (SU's online payment): P is the heading, S the latest step. Cancel raises V while
	/// the request runs; once C is set the request is over and OK closes the dialog. JX(true): cancel just closes it.
	/// </summary>
	public class JX : Form
	{
		public delegate void NX();
		public event NX V;
		private Label heading = new Label();
		private Label status = new Label();
		private L buttonBar = new L();
		private string state = "";

		public JX(bool Z)
		{
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new System.Drawing.Size(440, 150);
			heading.SetBounds(12, 12, 416, 36);
			status.SetBounds(12, 52, 416, 44);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.W = false;
			if (!Z) buttonBar.S += new EventHandler(OnCancelClick);
			Controls.AddRange(new Control[] { heading, status, buttonBar });
		}

		public string P { get { return heading.Text; } set { heading.Text = value; } }

		public string S { get { return status.Text; } set { status.Text = value; } }

		public string C
		{
			get { return state; }
			set { state = value; buttonBar.W = true; }
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			// While the request runs, cancel asks it to stop and the dialog stays open to show how it ends.
			if (state.Length == 0 && V != null)
			{
				DialogResult = DialogResult.None;
				V();
				return;
			}
			Hide();
		}
	}
}
