using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Tipping
{
	/// <summary>
	/// A flat button: text in AK on UK, framed in MK, the frame turning CK under the mouse, and
	/// YK behind the text while the mouse is over it.
	/// </summary>
	public class ColorButton : Button
	{
		private Color mk = Color.Black, ck = Color.Red;

		public ColorButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderColor = mk;
		}

		public Color AK { get { return ForeColor; } set { ForeColor = value; } }
		public Color UK { get { return BackColor; } set { BackColor = value; } }
		public Color MK { get { return mk; } set { mk = value; FlatAppearance.BorderColor = value; } }
		public Color CK { get { return ck; } set { ck = value; } }
		public Color YK { get { return FlatAppearance.MouseOverBackColor; } set { FlatAppearance.MouseOverBackColor = value; } }

		protected override void OnMouseEnter(EventArgs e)
		{
			FlatAppearance.BorderColor = ck;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			FlatAppearance.BorderColor = mk;
			base.OnMouseLeave(e);
		}
	}
}
