using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace App.Tipping
{
	/// <summary>
	/// ActionBar's background: a vertical gradient from BackColor to KK, framed FK pixels wide in
	/// YK, with an inner line in MK.
	/// </summary>
	public class ButtonBarPanel : Panel
	{
		private Color kk = Color.DarkBlue, yk = Color.Black, mk = Color.Transparent;
		private int fk = 1;

		public Color KK { get { return kk; } set { kk = value; Invalidate(); } }
		public int FK { get { return fk; } set { fk = value; Invalidate(); } }
		public Color YK { get { return yk; } set { yk = value; Invalidate(); } }
		public Color MK { get { return mk; } set { mk = value; Invalidate(); } }

		public ButtonBarPanel()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			if (r.Width < 1 || r.Height < 1) return;
			using (Brush brush = new LinearGradientBrush(r, BackColor, kk, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, r);
			if (fk < 1) return;
			using (Pen pen = new Pen(yk, fk))
				e.Graphics.DrawRectangle(pen, fk / 2, fk / 2, r.Width - fk, r.Height - fk);
			using (Pen pen = new Pen(mk))
				e.Graphics.DrawRectangle(pen, fk, fk, r.Width - 2 * fk - 1, r.Height - 2 * fk - 1);
		}
	}
}
