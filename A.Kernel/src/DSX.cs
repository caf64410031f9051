/*
 * Draws the base element rotated by an angle about its own position. Each draw moves the element's
 * position T into a translation of the graphics transform and lets the base draw at the origin
 * inside that rotated frame. It then puts the position back. The angle defaults to 270 degrees and
 * is stored and loaded alongside the base data in BG and WG.
 */
using System;

namespace A
{
    public class DSX : FSX
    {
        private float angle = 270.0f;
        public DSX() { }
        public DSX(HSX V, string Z, float K, bool A, string M, TaxFormLanguage U) : base(V, Z, K, A, M, U) { }
        public DSX(HSX V, string Z, bool K, TaxFormLanguage A) : base(V, Z, K, A) { }
        static HSX origin = new HSX(0.0f, 0.0f);

        public override string ToString()
        {
            return MHX.K(4165);
        }

        public override byte AQ()
        {
            return KSX.ZF;
        }

        public override void BG(RSX V)
        {
            V.N(MHX.K(4936), angle);
            base.BG(V);
        }

        public override void WG(RSX V)
        {
            angle = V.D(MHX.K(420));
            base.WG(V);
        }

        public override void OG(ZSX V)
        {
            if (EB != TaxFormLanguage.BothFormLanguages && EB != V.K)
                return;
            OSX   graphics  = (OSX)V;
            HSX   position = new HSX(T.V, T.Z);
            // Zeroing T makes the base draw at the rotation pivot, and T must be restored
            // afterwards or the element would stay at the origin.
            T = origin;
            graphics.W.TranslateTransform(position.V * V.V, position.Z * V.Z);
            graphics.W.RotateTransform(angle);
            base.OG(V);
            graphics.W.ResetTransform();
            T = position;
        }

        public override void RG(ZSX V, int Z, int K)
        {
            if (EB != TaxFormLanguage.BothFormLanguages && EB != V.K)
                return;
            try
            {
                OSX graphics = (OSX)V;
                // Unlike OG, which resets to the identity, this saves the prior transform and puts
                // it back, so an enclosing transform survives the draw.
                System.Drawing.Drawing2D.Matrix oldTransform = graphics.W.Transform;
                HSX position = new HSX(T.V + Z, T.Z + K);
                T = origin;
                graphics.W.TranslateTransform(position.V * graphics.V, position.Z * graphics.Z);
                graphics.W.RotateTransform(angle);
                base.RG(V, Z, K);
                graphics.W.ResetTransform();
                graphics.W.Transform = oldTransform;
                T = position;
            }
            catch(Exception) { }
        }
    }
}
