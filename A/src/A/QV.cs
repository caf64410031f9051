using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The filing wizard's reply page (QQ.Transmission TJ: UU.Navigate to clear it, UU.Document.OpenNew, Write, print): the
	/// browser's members on a text view, since mono's WebBrowser has no document to write to; the page shows as text.
	/// </summary>
	public class QV : RichTextBox
	{
		public QV()
		{
			ReadOnly = true;
		}

		public QV Document
		{
			get { return this; }
		}

		public void Navigate(string address)
		{
			Text = "";
		}

		public HtmlDocument OpenNew(bool replaceInHistory)
		{
			Text = "";
			return null;
		}

		public void Write(string page)
		{
			Text += page;
		}

		public void ShowPrintDialog()
		{
			PrintDocument document = new PrintDocument();
			document.PrintPage += (sender, e) => e.Graphics.DrawString(Text, Font, Brushes.Black, e.MarginBounds);
			using (PrintDialog dialog = new PrintDialog { Document = document })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					document.Print();
			}
		}
	}
}
