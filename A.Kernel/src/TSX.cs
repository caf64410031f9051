/*
 * Draws a row of PM cells as a box filled white or with the highlight colour, with vertical
 * dividers between the cells; every third divider, counting from the first, runs the full height
 * and the rest cover only the lower two thirds.
 */
using System.Drawing;

namespace A
{
    public class TSX : OCX
    {
        public TSX() { }
        public TSX(ESX V, ESX Z, string K) : base(V, Z, K, (int)OCX.N.C) { }

        public override string ToString()
        {
            return MHX.K(4144);
        }

        public override byte AQ()
        {
            return KSX.VF;
        }

        protected override void QL(System.Drawing.Graphics V, Point Z, bool K)
        {

            Pen          pen = new Pen(Color.Black, 1.0f);
            int          height   = (int)(W * EK);
            // Width of one cell including its gap, for example D=110, PM=4, RA=6, HK=1 gives
            // (110-30)/4+6 = 26.
            int          cellWidth  = (int)(((D - (PM + 1) * RA) / PM + RA) * HK);
            // Shifts the box and every divider right by half the scaled gap.
            int          offset = (int)(RA * HK / 2.0f);
            SolidBrush   brush;
            if ((int)RW == (int)OCX.M.G && !K)
            {
                brush = new SolidBrush(OSX.M);
            }
            else
                brush = new SolidBrush(Color.White);

            V.FillRectangle(brush, Z.X + offset, Z.Y, PM * cellWidth, height);

            for (int i = 0; i < (PM + 1); i++)
                if (i % 3 == 0)
                    V.DrawLine(pen, Z.X + i * cellWidth + offset, Z.Y, Z.X + i * cellWidth + offset, Z.Y + height);
                else
                    V.DrawLine(pen, Z.X + i * cellWidth + offset, Z.Y + height / 3, Z.X + i * cellWidth + offset, Z.Y + height);
            brush.Dispose();
            pen.Dispose();
        }
    }
}
