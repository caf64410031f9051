using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace A
{
    /// <summary>
    /// Draws each amount as a bar of stacked parallelogram slices, scaled against values[0], with a
    /// colour legend above the bar area.
    /// </summary>
    public class GU
    {
        private Point rectTopLeft; //bar graph top left
        private Size barSize; //bar graph size

        public GU(Point p, Size s)
        {
            rectTopLeft = p;
            barSize = s;
        }

        static int[,] colors = { 
                { 241, 170, 84 }, 
                { 26, 123, 238 }, 
                { 244, 125, 233 }, 
                { 245, 186, 94 }, 
                { 225, 249, 80 }, 
                { 195, 207, 154 }, 
                { 92, 240, 15 },
                { 240, 8, 35 }
        }; //bar colors

        void ShowLabel(Graphics g,double text,int x,int y)
        {
            g.TranslateTransform(x, y); //match new origin to bottom left corner of bar
            Font drawFont = new Font("Times", 12, FontStyle.Bold); //format string
            g.RotateTransform(270); //make text appear vertical
            StringFormat drawFormat = new StringFormat(StringFormatFlags.NoClip);
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            String PlotText = Convert.ToString(text);
            // Cuts to one digit after the point without rounding; e.g. 12.78 shows as $12.7.
            if(PlotText.IndexOf(".")!= -1) //keep only one decimal
            {
                PlotText=PlotText.Substring(0, PlotText.IndexOf(".") + 2);
            }
            g.DrawString("$" + PlotText, drawFont, Brushes.Black,0 ,0, drawFormat);
            // Clears the translate and rotate so later drawing on g uses the original coordinates.
            g.ResetTransform();//set back original position 
        }
        public void Draw(Graphics g,double[] values,String[] labels)
        {
            Color[] colorArray = {Color.Red, Color.Blue, Color.Green,
                         Color.White, Color.Yellow, Color.Aqua,
                         Color.Orange, Color.Purple, Color.SandyBrown,Color.BlueViolet};

            int LabelOffset = 0;
            Random rnd = new Random();
            int cIndex = 0;
            SolidBrush brush;
            Point topLineLeft = new Point(90, 250);
            Point topLineRight = new Point(110, 250);
            Point bottomRight = new Point(115, 260);
            Point bottomLeft = new Point(95, 260);
            Point[] trapz = { topLineLeft, topLineRight, bottomRight, bottomLeft }; //create array of points
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; //creates smoother edges

            int x = rectTopLeft.X;
            for (int i = 0; i < values.GetLength(0); ++i)
            {
                trapz[0].X = x; //bottom left end of slice
                trapz[1].X = x + 20; //bottom right end of slice (width of 20)
                trapz[2].X = x + 25; //top right end of slice (trapeizod)
                trapz[3].X = x + 5; //top left end of slice
                trapz[0].Y = rectTopLeft.Y; // set all y to bottom of bar
                trapz[1].Y = rectTopLeft.Y;
                trapz[2].Y = rectTopLeft.Y + 10;
                trapz[3].Y = rectTopLeft.Y + 10;
                if (values[i] < 0)//if negative use the next color
                {
                    // The colour row is shifted by one for negative values, so a negative value at
                    // index 7 has no row to use; colors holds 8 rows, so at most 8 values draw.
                    brush = new SolidBrush(Color.FromArgb(colors[i + 1, 0], colors[i + 1, 1], colors[i + 1, 2]));
                }
                else
                {//use normal colors
                    brush = new SolidBrush(Color.FromArgb(colors[i, 0], colors[i, 1], colors[i, 2]));
                }

                // Height is proportional to values[0], so values[0] always gets barSize.Height;
                // e.g. Height 200, values {1000, 250} gives 200 and 50 slices.
                cIndex = (int)(barSize.Height * (values[i] / values[0]));
                if (cIndex < 0) //if slice is negative start it lower
                {
                    // A negative height moves the slice start down by |cIndex| so it stacks back
                    // up to the baseline.
                    trapz[0].Y = rectTopLeft.Y - cIndex;
                    trapz[1].Y = rectTopLeft.Y - cIndex;
                    trapz[2].Y = rectTopLeft.Y + 10 - cIndex;
                    trapz[3].Y = rectTopLeft.Y + 10 - cIndex;
                    cIndex = -cIndex;
                }
                // Each pass draws one slice and moves all four corners up 1 pixel, so the bar
                // grows upward one layer per unit of cIndex.
                for (int j = 0; j < cIndex; j++)
                {
                    // Only the last, topmost slice is solid; the hatched ones below show through
                    // as shading.
                    if (j == (cIndex - 1))
                        g.FillPolygon(brush, trapz); //fill in outline completly for easier hover
                    else
                        g.FillPolygon(new HatchBrush(HatchStyle.Percent50, brush.Color), trapz); //sparce fill for shading appearance
                    for (int x2 = 0; x2 < trapz.Length; x2++)
                    {
                        trapz[x2].Y -= 1;
                    }
                }
                ShowLabel(g, values[i], x + 15, rectTopLeft.Y - 10); //position labels at each bar slice
                int fillCirc = rectTopLeft.X + (barSize.Width) / 2;
                // Legend starts a quarter of a bar height above the full bar top, 20 pixels per
                // entry; labels needs as many entries as values.
                int fillLine = rectTopLeft.Y - (barSize.Height) * 5 / 4;
                g.FillRectangle(brush, fillCirc, fillLine + LabelOffset, 20, 15); //set legend color boxes
                g.DrawString(labels[i], new Font("//times", 9.7f, System.Drawing.FontStyle.Bold), new SolidBrush(Color.Blue), fillCirc + 30, fillLine + LabelOffset); //set legend text
                LabelOffset += 20; //adjust offset so boxes don't overlap
                // 20 pixel base plus 5 pixel slant, leaving a 5 pixel gap between bars.
                x += 30; //trapezoid side is 5 pixels each so all bar slices are 30 wide in total
            }

        }
    }
}
