/*
 * A grid column whose cells are cloned from an AD template. Its default style is right-aligned
 * text on a pale yellow background, with blue text when selected, and the column cannot be sorted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace A {
    public class KD : DataGridViewColumn {
        public KD () : base(new AD()) {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellStyle.BackColor = Color.FromArgb ( 255, 255, 192);
            // A null NullValue leaves empty cells blank instead of showing a placeholder.
            cellStyle.NullValue = null;
            cellStyle.Padding = new Padding(0, 0, 2, 0);
            cellStyle.SelectionBackColor = SystemColors.GradientInactiveCaption;
            cellStyle.SelectionForeColor = Color.Blue;
           cellStyle.Font = new Font(KE.K(12925), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DefaultCellStyle = cellStyle;
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        public override DataGridViewCell CellTemplate {
            get {
                return base.CellTemplate;
            }
            set {
                base.CellTemplate = value;
            }
        }
    }
}
