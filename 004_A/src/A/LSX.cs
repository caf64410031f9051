namespace A {
    using System; using System.Drawing; using System.IO; using System.Windows.Forms; using PdfSharp.Drawing; using PdfSharp.Fonts;
    /// <summary>
    /// One form page of the return (007's page kernel): the page given, or read from its draw file, with the return's
    /// values (KK). The page is laid out 850 form units wide (8.5 inches) and PageHeight high (1100 when the page names
    /// none), and drawn scaled to the
    /// width and height given: on screen, on a printed page (EZ) or into a PDF page (ZK). HZ is that layout size.
    /// </summary>
    public class LSX : Control {
        private class Page : ICX {
            protected override MCX MZ() { return new WSX(); }
            protected override FCX UZ() { return new FCX(); }
            protected override NCX FZ() { return new NCX(); }
            protected override JCX XZ() { return new JCX(); }
            protected override GCX GZ() { return new GCX(); }
            protected override ACX QZ() { return new ACX(); }
            protected override XCX LZ() { return new XCX(); }
            protected override QCX JZ() { return new QCX(); }
            protected override DCX BZ() { return new DCX(); }
            protected override UCX WZ() { return new UCX(); }
            protected override BCX DZ() { return new BCX(); }
            protected override WCX TZ() { return new WCX(); }
        }
        /// <summary>
        /// PDF fonts where the Windows fonts are absent: every face is DejaVu Sans from the system's font folder.
        /// </summary>
        private class Fonts : IFontResolver {
            public FontResolverInfo ResolveTypeface(string family, bool bold, bool italic) { return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans"); }
            public byte[] GetFont(string face) { return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + face + ".ttf"); }
        }
        static LSX() { if (Environment.OSVersion.Platform == PlatformID.Unix && GlobalFontSettings.FontResolver == null) { GlobalFontSettings.FontResolver = new Fonts(); } }
        private readonly GLM data; private readonly ICX page;
        public LSX(GLM data, int id, int width, int height, float offset, string formPath, bool print) : this(data, id, width, height, offset, Load(formPath, data), print) { }
        public LSX(GLM data, int id, int width, int height, float offset, ICX page, bool print) { this.data = data; this.page = page; Size = new Size(width, height); }
        private static ICX Load(string formPath, GLM data) { Page page = new Page(); page.Load(formPath, data, 1); return page; }
        public Size HZ { get { return new Size(850, page.PageHeight > 0 ? page.PageHeight : 1100); } }
        /// <summary>
        /// Fills the page's fields with the return's values.
        /// </summary>
        public void KK() { if (data != null) { page.UpdateFields(data); } Invalidate(); }
        public void LZ() { KK(); }
        private T Scaled<T>(T context) where T : ZSX { context.V = Width / 850f; context.Z = Height / (float)HZ.Height; context.K = PQM.taxFormLanguage; return context; }
        public void EZ(Graphics graphics, int x, int y) { page.DrawAt(Scaled(new OSX(graphics)), x, y); }
        public void ZK(XGraphics graphics, int x, int y, object header, object footer) { page.RenderAt(Scaled(new OSX(graphics)), x, y); }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); EZ(e.Graphics, 0, 0); }
    }
}
