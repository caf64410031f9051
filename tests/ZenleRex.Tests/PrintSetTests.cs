extern alias prog;
using App.Setup;
using Crownwood.Magic.Controls;
using Xunit;
using ZenleRex.TaxEngine2021;
using FN = prog::A.FN;
using VZ = prog::A.VZ;

namespace ZenleRex.Tests
{
    public class PrintSetTests
    {
        // The print set (GX.LanguageAndDisplay EPDF) takes the pages of the forms the return's view opened; with false, only the form on screen.
        [Fact]
        public void PrintSetTakesTheOpenFormsPages()
        {
            TaxEngineManager engine = new TaxEngineManager(false);
            // The view and VZ read the static current manager; finally sets it back to null.
            TaxApplication.CurrentEngineManager = engine;
            SetupManifest view = new SetupManifest(engine, new FN(new TabGroupLeaf()), 850, 1100);
            try
            {
                // ResetItems before and after keeps one test's opened forms out of the next.
                view.ResetItems();
                view.DownloadByName("4928");
                FileEntry form = view.FindItem("4928");
                VZ set = new VZ(engine);
                set.KK(true);
                Assert.Equal(form.Sources.Length, set.FK.Count);
                Assert.Same(form.Sources[0].Page, set.FK[0]);
                // Moving SharedCounter past this form's Index leaves no open form counted as on
                // screen, so KK(false) takes nothing.
                FileEntry.SharedCounter = form.Index + 1;
                set.KK(false);
                Assert.Empty(set.FK);
            }
            finally { view.ResetItems(); TaxApplication.CurrentEngineManager = null; }
        }
    }
}
