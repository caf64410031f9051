using System.Drawing;
using PdfSharp.Drawing;

namespace A
{
    /// <summary>Draw target: V and Z scale form units to the target's, K is the language drawn.</summary>
    public abstract class ZSX
    {
        public float V = 1.0f, Z = 1.0f;
        public TaxFormLanguage K;
    }

    /// <summary>Draw target on screen or paper (W with pen D) or into a PDF page (T with pen O).</summary>
    public class OSX : ZSX
    {
        /// <summary>Fill of input fields.</summary>
        public static Color M = Color.FromArgb(255, 247, 135);
        public Graphics W;
        public Pen D;
        public XGraphics T;
        public XPen O;
        public OSX(Graphics V) { W = V; D = new Pen(Color.Black, 1.0f); }
        public OSX(XGraphics V) { T = V; O = new XPen(XColors.Black, 1.0); }

        /// <summary>The colour named Z, or V when the element names none.</summary>
        public Color VZ(Color V, string Z)
        {
            return string.IsNullOrEmpty(Z) ? V : Color.FromName(Z);
        }
    }
}
