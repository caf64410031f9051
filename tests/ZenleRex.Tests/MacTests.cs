extern alias mac;
using AppKit;
using CoreGraphics;
using Foundation;
using NetfileService;
using ObjCRuntime;
using Xunit;
using ZenleRex.TaxEngine2021;
using mac::ZenleRex.Forms;
using mac::ZenleRex.Graphics;
using mac::ZenleRexForMac;

namespace ZenleRex.Tests
{
    public class MacTests
    {
        static ZenleRexForm Form(string name, bool optional, bool loaded)
        {
            return new ZenleRexForm(0, name, 0, new string[0], name + " en", name + " fr", optional) { loaded = loaded };
        }

        static TaxForms Show(ZenleRexForm[] fed)
        {
            TaxApplication.NewReturn(true);
            TaxForms dlg = new TaxForms(new ZenleRexForms(fed), new ZenleRexForms(new ZenleRexForm[0]));
            Assert.False(dlg.ShowModal(new NSWindow()));
            return dlg;
        }

        static void Click(NSObject dlg, string action)
        {
            Assert.True(NSApplication.SharedApplication.SendAction(new Selector(action), dlg, null));
        }

        [Fact]
        public void TaxFormsAddsAnOptionalFormAndTakesItBack()
        {
            ZenleRexForm t1 = Form("T1", false, true), t2201 = Form("T2201", true, false);
            TaxForms dlg = Show(new[] { t1, t2201 });
            Click(dlg, "FedAdd:");
            Assert.True(t2201.changed);
            Click(dlg, "FedRemove:");
            Assert.False(t2201.changed);
        }

        [Fact]
        public void TaxFormsMarksALoadedFormRemoved()
        {
            ZenleRexForm s9 = Form("S9", true, true);
            TaxForms dlg = Show(new[] { s9 });
            Click(dlg, "FedRemove:");
            Assert.True(s9.changed);
        }

        [Fact]
        public void OptionsKeepsAStoredRefreshOffAndSavesIt()
        {
            ApplicationStorage.SetProperty("179693", "1");
            Options options = new Options();
            options.ShowModal(new NSWindow());
            Click(options, "CloseBnt:");
            Assert.Equal(1, TaxFormPage.FormsRefreshOption);
            Assert.Equal("10059", ApplicationStorage.GetProperty("179693"));
        }
    
        [Fact]
        public void CanvasStacksItsPagesFromTheTop()
        {
            TaxFormPage first = new TaxFormPage(new CGRect(0f, 0f, 50f, 100f)), second = new TaxFormPage(new CGRect(0f, 0f, 80f, 200f));
            TaxFormScrollableCanves canvas = new TaxFormScrollableCanves(new[] { first, second });
            Assert.Equal(340d, canvas.DocumentView.Frame.Height);
            Assert.Equal(220d, first.Frame.Y);
            Assert.Equal(0d, second.Frame.Y);
        }

        [Fact]
        public void EditAmountListCommitsIntoTheReturnsDetailTableInOneTransaction()
        {
            TaxEngineManager ret = TaxApplication.NewReturn(true);
            ret.SetData("L104Items", TaxConstants.Description, 0, "tips"); ret.SetData("L104Items", TaxConstants.Value, 0, 10.5);
            ret.SetData("L104Items", TaxConstants.Description, 1, "cleared"); ret.SetData("L104Items", TaxConstants.Value, 1, 0d);
            ret.SetData("L104Items", TaxConstants.Description, 2, "tools"); ret.SetData("L104Items", TaxConstants.Value, 2, 20d);
            int changes = 0, refreshes = 0;
            ret.ProcessColumnChanged += (s, e) => changes++;
            ret.ProcessTableRefresh += (s, t, r) => { if (t == "L104Items") refreshes++; };
            EditAmountList list = new EditAmountList("L104Items", true);
            Assert.False(list.ShowModal(new NSWindow()));
            Click(list, "OKClick:");
            Assert.Equal(30.5, list.Total);
            Assert.Equal(30.5, ret.GetDetailedAmount("L104Items"));
            Assert.Equal("tools", ret.GetString("L104Items", TaxConstants.Description, 2));
            Assert.Equal("", ret.GetString("L104Items", TaxConstants.Description, 1));
            Assert.Equal(0, changes);
            Assert.True(refreshes > 0);
        }

        // A write that fails on OK keeps the sheet open (its error shown) instead of closing it as saved.
        [Fact]
        public void EditAmountListStaysOpenWhenAWriteFails()
        {
            TaxEngineManager ret = TaxApplication.NewReturn(true);
            ret.SetData("L104Items", TaxConstants.Description, 0, "tips"); ret.SetData("L104Items", TaxConstants.Value, 0, 10.5);
            EditAmountList list = new EditAmountList("L104Items", true);
            list.ShowModal(new NSWindow());
            ret.FindTable("L104Items").Columns[TaxConstants.Description].ReadOnly = true;
            Click(list, "OKClick:");
            Assert.True(list.Window.IsVisible);
        }

        // An Ontario return with a T1135 (its identification answer given or not) and the File1035 sheet on it.
        static File1035 T1135(string idCode)
        {
            TaxEngineManager ret = ProvincialTaxTests.NewReturn("ont");
            ret.SetData("T1135", "id_code", idCode); ret.SetData("T1135", "AorB", TaxConst.S_YES); ret.SetData("T1135", "AorB2", TaxConst.S_YES);
            ret.SetData("T1135", "Revenu", 100d); ret.SetData("T1135", "GorP", 50d); ret.SetData("T1135", "A1", TaxConst.S_YES);
            ret.SetData("T1135", "Cnt1", "USA"); ret.SetData("T1135", "c_pname", "Ann Lee");
            File1035 f = new File1035 { _printHelperView = new PrintHelperView() };
            f.ShowModal(new NSWindow());
            return f;
        }

        static string Reply(File1035 f)
        {
            return ((NSTextView)typeof(File1035).GetProperty("_webErrorMsg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).Value;
        }

        [Fact]
        public void File1035PrintsAT1135ThatPassesValidation()
        {
            File1035 f = T1135(TaxConst.S_YES);
            Click(f, "PrintPress:");
            Assert.True(string.IsNullOrEmpty(Reply(f)));
        }

        [Fact]
        public void File1035TransmitsAValidT1135AndRefusesOneWithoutItsIdentificationAnswer()
        {
            string url = CRAWebServiceHandler.ServiceUrl;
            CRAWebServiceHandler.ServiceUrl = "http://localhost:8095/netfile/";
            NetfileServer server = new NetfileServer(CRAWebServiceHandler.ServiceUrl);
            server.Start();
            try
            {
                File1035 f = T1135(TaxConst.S_YES);
                Click(f, "TransmitClick:");
                Assert.Contains("<ForeignIncomeVerificationStatement", server.Received[0]);
                Assert.Contains("Confirmation number", Reply(f));

                File1035 bad = T1135(null);
                Click(bad, "TransmitClick:");
                Assert.Single(server.Received);
                // One line of the sheet's error list (gs.R(225689) + message + gs.R(225698), ids as text).
                Assert.Contains("225689" + TaxEngineNLS.ErrorMessage(MSGID.T1135_IndCodeNotSet) + "225698", Reply(bad));
            }
            finally
            {
                server.Stop();
                CRAWebServiceHandler.ServiceUrl = url;
            }
        }
    }
}
