using System;
using System.Drawing;
using System.IO;
using System.Text;
using A;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using App.Setup;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class DrawingKernelTests
    {
        // The program's page (002's DocumentWriter.FormPage), with a frame and a comb field.
        static ICX MakePage()
        {
            ICX page = new DocumentWriter.FormPage();
            // The frame spans 10 to 190 by 10 to 90, 180 by 80; the PDF test looks for those
            // sizes.
            page.Add(new WSX(new ESX(10, 10), new ESX(190, 90), 1.0f));
            // The comb field spans 20 to 130 by 40 to 60, 110 by 20.
            page.Add(new TSX(new ESX(20, 40), new ESX(130, 60), "SIN"));
            return page;
        }

        [Fact]
        public void DrawsFrameAndCombFieldIntoBitmap()
        {
            using (Bitmap bmp = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    MakePage().DrawAt(new OSX(g), 0, 0);
                }
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(10, 30).ToArgb());   // frame's left side
                Assert.Equal(OSX.M.ToArgb(), bmp.GetPixel(27, 50).ToArgb());         // inside the first comb cell
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(33, 55).ToArgb());   // divider after the first cell
                Assert.Equal(OSX.M.ToArgb(), bmp.GetPixel(33, 42).ToArgb());         // a short divider leaves the top third unlined
            }
        }

        [Fact]
        public void RendersFrameAndFieldIntoPdf()
        {
            PdfDocument doc = new PdfDocument();
            // Uncompressed, so the rectangle operators can be found as plain ASCII text.
            doc.Options.CompressContentStreams = false;
            PdfPage pdfPage = doc.AddPage();
            using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                MakePage().RenderAt(new OSX(gfx), 0, 0);
            MemoryStream ms = new MemoryStream();
            doc.Save(ms, false);
            string pdf = Encoding.ASCII.GetString(ms.ToArray());
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("180 80 re", pdf);
            Assert.Contains("110 20 re", pdf);
        }

        [Fact]
        public void SavesAndLoadsDrawFileAndRefusesOtherVersions()
        {
            string dir = Path.Combine(Path.GetTempPath(), "drawkernel-" + Guid.NewGuid().ToString("N").Substring(0, 6).Replace("3", "x"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "page.drw");
            ICX page = MakePage();
            page.Add(new DSX(new HSX(5, 95), "Line 101", 9f, true, "times", TaxFormLanguage.FRENCH));
            page.Save(path);
            page.Save(path);   // over the first copy: the backup goes once the write is done
            // No backup copy is left once the second save has finished.
            Assert.False(File.Exists(path + "2880"));

            ICX loaded = new DocumentWriter.FormPage();
            loaded.Load(path, null, 1);
            Assert.Equal(3, loaded.Count);
            WSX frame = Assert.IsType<WSX>(loaded[0]);
            Assert.Equal(190, frame.JZ.V);
            TSX comb = Assert.IsType<TSX>(loaded[1]);
            Assert.Equal("SIN", comb.PL);
            Assert.Equal(9, comb.PM);
            DSX text = Assert.IsType<DSX>(loaded[2]);
            Assert.Equal("Line 101", text.GK);
            Assert.Equal(TaxFormLanguage.FRENCH, text.EB);
            // The short font name given when saving comes back as the full font name.
            Assert.Equal("Times New Roman", text.NK);

            File.SetAttributes(path, FileAttributes.ReadOnly);
            // A read-only target makes Save throw ApplicationException.
            Assert.Throws<ApplicationException>(() => page.Save(path));
            // Made writable again so Directory.Delete below can remove it.
            File.SetAttributes(path, FileAttributes.Normal);

            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                w.Write("older version");
            Assert.ThrowsAny<Exception>(() => new DocumentWriter.FormPage().Load(path, null, 1));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UpdatesFieldsFromTheReturnAndResetsThem()
        {
            TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
            data.DataCache.Tables.Add("T1Test").Columns.Add("L150", typeof(double));
            data.SetData("T1Test", "L150", 0, 1234.5);
            ICX page = MakePage();
            TSX comb = (TSX)page[1];
            // OL and PL point the field at a table and a column of the return; UpdateFields takes
            // the value from row 0.
            comb.OL = "T1Test";
            comb.PL = "L150";
            page.UpdateFields(data);
            Assert.Equal(1234.5, comb.ZK);
            page.ResetFields();
            Assert.Null(comb.ZK);
        }

        [Fact]
        public void DatePickerKeepsAPickedDateAndIgnoresOneOutOfRange()
        {
            using (YCX picker = new YCX())
            {
                picker.B = new DateTime(2021, 4, 30);
                Assert.False(picker.N);
                // A date before the calendar's range is ignored and the earlier date is kept.
                picker.B = new DateTime(1800, 1, 1);   // before the calendar's first day
                Assert.Equal(new DateTime(2021, 4, 30), picker.B);
            }
        }
    }
}
