/*
 * Outlines a rectangle spanning the corner points LZ and JZ, with square corners or, when BZ is
 * set, rounded corners of radius WZ. OG draws it with System.Drawing through gs.W and pen gs.D,
 * and VQ draws it with PdfSharp through gs.T and pen gs.O. Both scale the corners by the target's
 * V and Z factors and add the given offset. Both then set the pen's join, its width (DZ) and a
 * colour adjusted by gs.VZ, and restore the width and colour afterwards. The defaults are square
 * corners, radius 30 and width 1.
 */
using System;
using System.Drawing;

namespace A
{
    public class WSX : MCX
    {
        public WSX()
        {
            BZ = false;
            WZ = 30;
            DZ = 1.0f;
        }

        public WSX(ESX V, ESX Z, float K) : base()
        {
            BZ = false;
            LZ = V;
            JZ = Z;
            WZ = 30;
            DZ = K;
        }


        public override void OG(ZSX V)
        {
            if (EB != TaxFormLanguage.BothFormLanguages && EB != V.K)
                return;
            // Delegates with a zero offset.
            OG(V, 0, 0);

        }
        public override void OG(ZSX V, int Z, int K)
        {
            // Draws only when EB is TaxFormLanguage.S or equals the target's K. Every draw entry point repeats
            // this check.
            if (EB != TaxFormLanguage.BothFormLanguages && EB != V.K)
                return;

            OSX gs = (OSX)V;

            // Nothing is drawn unless both the graphics object and the pen exist.
            if (gs.W != null && gs.D != null)
            {
                PointF topLeft = new PointF((float)(LZ.V * V.V) + Z, (float)(LZ.Z * V.Z) + K);
                PointF bottomRight = new PointF((float)(JZ.V * V.V) + Z, (float)(JZ.Z * V.Z) + K);
                PointF topRight = new PointF(bottomRight.X, topLeft.Y);
                PointF bottomLeft = new PointF(topLeft.X, bottomRight.Y);

                float oldWidth = gs.D.Width;
                gs.D.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                // A DZ of 1.0 leaves the pen width untouched, and the same test guards the restore
                // below, so the two tests must stay in step.
                if (DZ != 1.0)
                    gs.D.Width = DZ;

                System.Drawing.Color oldColor = gs.D.Color;
                gs.D.Color = gs.VZ(gs.D.Color, VW);
                if (!BZ)
                {
                    // Abs keeps the size non-negative whichever corner has the larger coordinates.
                    float width = Math.Abs(bottomRight.X - topLeft.X);
                    float height = Math.Abs(bottomRight.Y - topLeft.Y);
                    gs.W.DrawRectangle(gs.D, topLeft.X, topLeft.Y, width, height);
                }
                else
                {
                    // The radius scales WZ by the horizontal factor only and truncates, for
                    // example WZ 30 with gs.V 2.5 gives 75; each arc's bounding box is 2*radius
                    // square.
                    int radius = (int)(WZ * gs.V);

                    System.Drawing.Drawing2D.GraphicsPath path = new 
                        System.Drawing.Drawing2D.GraphicsPath();

                    // The path runs clockwise: top-left arc (180 to 270 degrees), top edge,
                    // top-right arc, right edge, bottom-right arc, bottom edge, bottom-left arc,
                    // left edge, so each straight line starts where the previous arc ends.
                    path.StartFigure();
                    path.AddArc(topLeft.X, topLeft.Y, radius * 2, radius * 2, 180, 90);
                    path.AddLine(topLeft.X + radius, topLeft.Y, topRight.X - radius, topRight.Y);
                    path.AddArc(topRight.X - 2 * radius, topRight.Y, radius * 2, radius * 2, 270, 90);
                    path.AddLine(topRight.X, topRight.Y + radius, bottomRight.X, bottomRight.Y - radius); ;
                    path.AddArc(bottomRight.X - 2 * radius, bottomRight.Y - 2 * radius, radius * 2, radius * 2, 0, 90);
                    path.AddLine(bottomRight.X - radius, bottomRight.Y, bottomLeft.X + radius, bottomLeft.Y);
                    path.AddArc(bottomLeft.X, bottomLeft.Y - 2 * radius, radius * 2, radius * 2, 90, 90);
                    path.AddLine(bottomLeft.X, bottomRight.Y - radius, topLeft.X, topLeft.Y + radius);
                    path.CloseFigure();

                    gs.W.DrawPath(gs.D, path);

                    // GraphicsPath is disposable and is released right after drawing.
                    path.Dispose();

                }
                if (DZ != 1.0f)
                    gs.D.Width = oldWidth;
                gs.D.Color = oldColor;

            }
        }

        public override void VQ(ZSX V, int Z, int K)
        {
            if (EB != TaxFormLanguage.BothFormLanguages && EB != V.K)
                return;
            // Any exception while drawing to the PDF target is caught and dropped, so the call
            // simply returns.
            try
            {
                OSX gs = (OSX)V;
                if (gs.T != null && gs.O != null)
                {
                    PointF topLeft = new PointF((float)(LZ.V * V.V) + Z, (float)(LZ.Z * V.Z) + K);
                    PointF bottomRight = new PointF((float)(JZ.V * V.V) + Z, (float)(JZ.Z * V.Z) + K);
                    PointF topRight = new PointF(bottomRight.X, topLeft.Y);
                    PointF bottomLeft = new PointF(topLeft.X, bottomRight.Y);

                    double oldWidth = gs.O.Width;
                    gs.O.LineJoin = PdfSharp.Drawing.XLineJoin.Bevel;
                    if (DZ != 1.0)
                        gs.O.Width = DZ;

                    PdfSharp.Drawing.XColor oldColor = gs.O.Color;
                    // XColor.A is a 0 to 1 fraction, so it is scaled to 0 to 255 to build a
                    // System.Drawing colour for gs.VZ, and the result comes back through ARGB.
                    gs.O.Color = PdfSharp.Drawing.XColor.FromArgb(gs.VZ(System.Drawing.Color.FromArgb((int)(gs.O.Color.A * 255), gs.O.Color.R, gs.O.Color.G, gs.O.Color.B), VW).ToArgb());

                    if (!BZ)
                    {
                        float width = Math.Abs(bottomRight.X - topLeft.X);
                        float height = Math.Abs(bottomRight.Y - topLeft.Y);
                        gs.T.DrawRectangle(gs.O, topLeft.X, topLeft.Y, width, height);
                    }
                    else
                    {
                        // Uses the same radius scaling as OG, so both outputs get matching
                        // corners.
                        int radius = (int)(WZ * gs.V);

                        PdfSharp.Drawing.XGraphicsPath path = new
                            PdfSharp.Drawing.XGraphicsPath();

                        path.StartFigure();
                        path.AddArc(topLeft.X, topLeft.Y, radius * 2, radius * 2, 180, 90);
                        path.AddLine(topLeft.X + radius, topLeft.Y, topRight.X - radius, topRight.Y);
                        path.AddArc(topRight.X - 2 * radius, topRight.Y, radius * 2, radius * 2, 270, 90);
                        path.AddLine(topRight.X, topRight.Y + radius, bottomRight.X, bottomRight.Y - radius); ;
                        path.AddArc(bottomRight.X - 2 * radius, bottomRight.Y - 2 * radius, radius * 2, radius * 2, 0, 90);
                        path.AddLine(bottomRight.X - radius, bottomRight.Y, bottomLeft.X + radius, bottomLeft.Y);
                        path.AddArc(bottomLeft.X, bottomLeft.Y - 2 * radius, radius * 2, radius * 2, 90, 90);
                        path.AddLine(bottomLeft.X, bottomRight.Y - radius, topLeft.X, topLeft.Y + radius);
                        path.CloseFigure();

                        gs.T.DrawPath(gs.O, path);
                    }

                    if (DZ != 1.0f)
                        gs.O.Width = oldWidth;
                    // As in OG, the width is restored only when DZ differs from 1, while the
                    // colour is always restored.
                    gs.O.Color = oldColor;
                }
            }
            catch (Exception)
            {}
        }
    }
}
