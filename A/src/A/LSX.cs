namespace A {
    using System; using System.Drawing; using System.IO; using PdfSharp.Drawing; using PdfSharp.Fonts;
    /// <summary>
    /// 004's name for 002's page view DocumentWriter (a page of the return, given or read from its draw file), with what
    /// printing adds: KK reads the return's values, EZ draws on a printed page, ZK into a PDF page, both laid out 850
    /// form units wide (8.5 inches) and PageHeight high (1100 when the page names none), scaled to the width and height
    /// given. HZ is that layout size.
    /// </summary>
    public class LSX : App.Setup.DocumentWriter {
        /// <summary>
        /// PDF fonts where the Windows fonts are absent: every face is DejaVu Sans from the system's font folder.
        /// </summary>
        private class Fonts : IFontResolver {
            public FontResolverInfo ResolveTypeface(string family, bool bold, bool italic) { return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans"); }
            public byte[] GetFont(string face) { return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + face + ".ttf"); }
        }
        static LSX() { if (Environment.OSVersion.Platform == PlatformID.Unix && GlobalFontSettings.FontResolver == null) { GlobalFontSettings.FontResolver = new Fonts(); } }
        public LSX(TaxEngineManager data, int id, int width, int height, float offset, string formPath, bool print) : base(data, id, width, height, offset, formPath, print) { }
        public LSX(TaxEngineManager data, int id, int width, int height, float offset, ICX page, bool print) : base(data, id, width, height, offset, page, print) { }
        public Size HZ { get { return new Size(850, page.PageHeight > 0 ? page.PageHeight : 1100); } }
        public void KK() { if (Context != null) { PL(); } }
        /// <summary>
        /// Shows a page made hidden (PN's preview) with the return's values.
        /// </summary>
        public void LZ() { KK(); Show(); }
        private OSX Scaled(OSX context) { context.V = Width / 850f; context.Z = Height / (float)HZ.Height; context.K = TaxApplication.taxFormLanguage; return context; }
        public void EZ(Graphics graphics, int x, int y) { page.DrawAt(Scaled(new OSX(graphics)), x, y); }
        public void ZK(XGraphics graphics, int x, int y, object header, object footer) { page.RenderAt(Scaled(new OSX(graphics)), x, y); }
    }
}
