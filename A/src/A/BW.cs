using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// One amount row of TaxOverrideSummary: the amount in a box, editable or locked. Leaving an
    /// edited box reports the parsed amount through M with the column and row it was made for.
    /// </summary>
    public class BW : UserControl
    {
        public delegate void JW(object sender, int column, int row, double amount);
        public event JW M;
        readonly int column, row;
        readonly TextBox box = new TextBox();

        public BW(int column, int row, double amount, bool editable, string table)
        {
            this.column = column;
            this.row = row;
            Size = new Size(124, 30);
            box.Bounds = new Rectangle(2, 4, 120, 20);
            box.TextAlign = HorizontalAlignment.Right;
            box.Text = amount.ToString("0.00", CultureInfo.CurrentCulture);
            box.ReadOnly = !editable;
            box.ForeColor = editable ? Color.Blue : Color.Green;
            box.Leave += delegate
            {
                double value;
                if (!box.ReadOnly && double.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) && M != null)
                    M(this, this.column, this.row, value);
            };
            Controls.Add(box);
        }
    }
}
