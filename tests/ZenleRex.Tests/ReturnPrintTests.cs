extern alias prog;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using A;
using App.Setup;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using ZenleRex.TaxEngine2021;
using YF = prog::A.YF;

// The engine's current return (TaxApplication.CurrentEngineManager) is one static that several
// test classes set: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenleRex.Tests
{
    public class ReturnPrintTests
    {

        [Fact]
        public void YF_saves_the_return_pages_to_PDF_with_their_amounts()
        {
            TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
            data.DataCache.Tables.Add("T1Print").Columns.Add("L150", typeof(double));
            data.SetData("T1Print", "L150", 0, 61234.0);
            ICX page = new DocumentWriter.FormPage();
            page.Add(new TSX(new ESX(20, 40), new ESX(400, 70), "L150") { OL = "T1Print" });
            // YF reads each page from the install folder, under its hidden prefix (KE.K(161711)).
            page.Save(ApplicationStorage.InstallDir + prog::A.KE.K(161711) + "yfpage.drw");
            string pdf = Path.Combine(Path.GetTempPath(), "yf-print-test.pdf");
            File.Delete(pdf);
            TaxApplication.CurrentEngineManager = data;
            // SaveAsPdf ends with a modal message box: a timer closes it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close(); };
            timer.Start();
            try { new YF(new FileEntry(0, "T1", "yfpage.drw", "", "", false), true, pdf).Dispose(); }
            finally { timer.Stop(); TaxApplication.CurrentEngineManager = null; }

            PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            string content = Encoding.ASCII.GetString(doc.Pages[0].Contents.Elements.GetDictionary(0).Stream.UnfilteredValue);
            Assert.Contains("61234", content);
        }
    }
}
