extern alias prog;
using System.IO;
using System.Text;
using A;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using App.Setup;
using Xunit;
using ZenleRex.TaxEngine2021;
using LSX = prog::A.LSX;

namespace ZenleRex.Tests
{
    public class FormPagePdfTests
    {

        [Fact]
        public void A_form_page_goes_into_the_PDF_with_the_return_amount()
        {
            TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
            data.DataCache.Tables.Add("T1Test").Columns.Add("L150", typeof(double));
            data.SetData("T1Test", "L150", 0, 52345.0);
            ICX page = new DocumentWriter.FormPage();
            // A field from (20,40) to (400,70) bound to T1Test.L150, the amount set above.
            page.Add(new TSX(new ESX(20, 40), new ESX(400, 70), "L150") { OL = "T1Test" });

            PdfDocument doc = new PdfDocument();
            // Uncompressed content streams keep the amount as plain text, so the PDF bytes can be
            // searched for it.
            doc.Options.CompressContentStreams = false;
            using (XGraphics gfx = XGraphics.FromPdfPage(doc.AddPage()))
            {
                // As GX.LanguageAndDisplay exports the return's pages.
                LSX view = new LSX(data, -1, 595, 770, 0, page, true);
                view.KK();
                view.ZK(gfx, 0, 10, null, null);
            }
            MemoryStream ms = new MemoryStream();
            doc.Save(ms, false);
            // ASCII is enough to find the digits in the uncompressed content.
            string pdf = Encoding.ASCII.GetString(ms.ToArray());
            Assert.Contains("52345", pdf);
        }
    }
}
