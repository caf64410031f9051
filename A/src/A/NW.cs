using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Notice that an amount of the slip grid is calculated (AD, EX): N is the form key, W tells that
	/// B names the slip or worksheet the amount comes from; OK then lets the caller go there.
	/// </summary>
	public class NW : Form
	{
		private Label messageLabel = new Label();
		private L buttonBar = new L();
		private bool worksheetLine;
		public string N = "";
		public bool W;
		public string B = "";

		public NW(bool worksheetLine)
		{
			this.worksheetLine = worksheetLine;
			ShowInTaskbar = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(420, 160);
			messageLabel.Dock = DockStyle.Fill;
			messageLabel.Padding = new Padding(12);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			Controls.AddRange(new Control[] { messageLabel, buttonBar });
			Load += delegate
			{
				Text = N;
				messageLabel.Text = BZM.L(this.worksheetLine ? MSGID.LockedWorksheetAmount : MSGID.LockedAmount) + (W ? "\n\n" + B : "");
			};
		}
	}
}
