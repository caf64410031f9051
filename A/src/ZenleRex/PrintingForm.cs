using System;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>The clients' files sent by DocPreview, as one HTML page; OK prints it.</summary>
	public class PrintingForm : Form
	{
		private WebBrowser browser = new WebBrowser();
		private global::A.L buttonBar = new global::A.L();

		public PrintingForm(string html)
		{
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(640, 560);
			browser.Dock = DockStyle.Fill;
			browser.DocumentText = html;
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 46;
			buttonBar.C += delegate { browser.ShowPrintDialog(); };
			Controls.AddRange(new Control[] { browser, buttonBar });
		}
	}
}
