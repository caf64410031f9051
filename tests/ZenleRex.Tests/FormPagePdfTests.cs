extern alias prog;
using System.IO;
using System.Text;
using A;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;
using ZenleRex.TaxEngine2021;
using LSX = prog::A.LSX;

namespace ZenleRex.Tests
{
    public class FormPagePdfTests
    {
        class Page : ICX
        {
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

        [Fact]
        public void A_form_page_goes_into_the_PDF_with_the_return_amount()
        {
            TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
            data.DataCache.Tables.Add("T1Test").Columns.Add("L150", typeof(double));
            data.SetData("T1Test", "L150", 0, 52345.0);
            Page page = new Page();
            page.Add(new TSX(new ESX(20, 40), new ESX(400, 70), "L150") { OL = "T1Test" });

            PdfDocument doc = new PdfDocument();
            doc.Options.CompressContentStreams = false;
            using (XGraphics gfx = XGraphics.FromPdfPage(doc.AddPage()))
            {
                // As GX.7 exports the return's pages.
                LSX view = new LSX(data, -1, 595, 770, 0, page, true);
                view.KK();
                view.ZK(gfx, 0, 10, null, null);
            }
            MemoryStream ms = new MemoryStream();
            doc.Save(ms, false);
            string pdf = Encoding.ASCII.GetString(ms.ToArray());
            Assert.Contains("52345", pdf);
        }
    }
}
