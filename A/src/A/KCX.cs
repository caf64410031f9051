using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The program's glass button: GlassButton's colours under the program's own names (JD.A sets
	/// the same six colours on both kinds), with a tool tip (GK).
	/// </summary>
	public class KCX : Crownwood.Magic.Controls.GlassButton
	{
		public enum VCX { FG }

		private static readonly ToolTip tip = new ToolTip();

		public Color IK { get { return AlternativeFocusBorderColor; } set { AlternativeFocusBorderColor = value; } }
		public Color MK { get { return ForeColor; } set { ForeColor = value; } }
		public Color AK { get { return BackColor; } set { BackColor = value; } }
		public Color PK { get { return ShineColor; } set { ShineColor = value; } }
		public Color UK { get { return InnerBorderColor; } set { InnerBorderColor = value; } }
		public Color YK { get { return OuterBorderColor; } set { OuterBorderColor = value; } }
		public Color CK { get { return GlowColor; } set { GlowColor = value; } }
		public int XK { get { return CornerRadius; } set { CornerRadius = value; } }
		public string GK { get { return tip.GetToolTip(this); } set { tip.SetToolTip(this, value); } }
		public bool CZ { get; set; }
		public bool QK { get; set; }
		public VCX DK { get; set; }
	}
}
