namespace A {
    using System.Drawing.Printing;
    /// <summary>
    /// The printable area of a printed page (YF): D its width, T its height, in hundredths of an inch.
    /// </summary>
    internal class RJ {
        public int D, T;
        public RJ(PrintPageEventArgs e) { D = (int)e.PageSettings.PrintableArea.Width; T = (int)e.PageSettings.PrintableArea.Height; }
    }
}
