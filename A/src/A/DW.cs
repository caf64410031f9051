using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Text box with a button, the base of the slip grid's lookup and detail editor (UD): the button
	/// raises U with the basket index W and the table row D. T holds the amount; O sets and shows it,
	/// P shows a text.
	/// </summary>
	internal class DW : TextBox
	{
		public delegate void DWEventHandler(object sender, int index, int row);

		public event DWEventHandler U;

		public int W;

		public int D;

		public double T;

		public DW()
		{
			Button button = new Button();
			button.Text = "...";
			button.Width = 20;
			button.Dock = DockStyle.Right;
			button.Cursor = Cursors.Default;
			button.Click += delegate { if (U != null) U(this, W, D); };
			Controls.Add(button);
		}

		public void O(double amount)
		{
			T = amount;
			Text = ZD.PZ(KE.K(12845), amount);
		}

		public void P(string text)
		{
			Text = text;
		}
	}
}
