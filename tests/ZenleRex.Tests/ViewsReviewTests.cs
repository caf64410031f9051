extern alias prog;
using System.IO;
using System.Windows.Forms;
using A;
using App.Setup;
using Crownwood.Magic.Controls;
using Xunit;
using ZenleRex.TaxEngine2021;
using FN = prog::A.FN;

namespace ZenleRex.Tests
{
    public class ViewsReviewTests
    {
        // A form taken off (the add/remove dialog's ClearItem) leaves the tab group; added again it has one tab.
        [Fact]
        public void RemovedFormLeavesItsTab()
        {
            TaxApplication.CurrentEngineManager = new TaxEngineManager(false);
            TabGroupLeaf leaf = new TabGroupLeaf();
            ClientInstallStep view = new ClientInstallStep(TaxApplication.CurrentEngineManager, new FN(leaf), 850, 1100);
            view.DownloadByName("4977");
            view.ClearItem("4977");
            Assert.Equal(0, leaf.TabPages.Count);
            view.DownloadByName("4977");
            Assert.Equal(1, leaf.TabPages.Count);
        }

        // The current return, with a T1Test table, and form 4977's one page (file 5223 in dir) showing its L150.
        static TaxEngineManager OnePageFormReturn(out string dir)
        {
            TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
            data.DataCache.Tables.Add("T1Test").Columns.Add("L150", typeof(double));
            TaxApplication.CurrentEngineManager = data;
            dir = ApplicationStorage.InstallDir + "312" + Path.DirectorySeparatorChar + "327" + Path.DirectorySeparatorChar + "5332" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            ICX page = new DocumentWriter.FormPage();
            page.Add(new TSX(new ESX(20, 40), new ESX(400, 70), "L150") { OL = "T1Test" });
            page.Save(dir + "5223");
            return data;
        }

        // A one-page form opened in the window shows the return's amount in its field, and the amount changed.
        [Fact]
        public void OpenedOnePageFormShowsTheAmountAndItsChange()
        {
            TaxEngineManager data = OnePageFormReturn(out string dir);
            data.SetData("T1Test", "L150", 0, 52345.0);
            TabGroupLeaf leaf = new TabGroupLeaf();
            using (Form window = new Form())
            {
                window.Controls.Add(leaf.GroupControl);
                window.Show();
                try
                {
                    ClientInstallStep view = new ClientInstallStep(data, new FN(leaf), 850, 1100);
                    view.DownloadByName("4977");
                    Application.DoEvents();
                    SSX field = (SSX)view.FindItem("4977").Sources[0].Page[0];
                    Assert.Equal(52345.0, field.ZK);
                    data.SetData("T1Test", "L150", 0, 60000.0);
                    Assert.Equal(60000.0, field.ZK);
                }
                finally { File.Delete(dir + "5223"); TaxApplication.CurrentEngineManager = null; }
            }
        }

        // A view taken down (DisposeItems, as the window does when the return closes) refreshes its pages no more on a change.
        [Fact]
        public void TakenDownViewNoLongerRefreshesItsPages()
        {
            TaxEngineManager data = OnePageFormReturn(out string dir);
            try
            {
                ClientInstallStep view = new ClientInstallStep(data, new FN(new TabGroupLeaf()), 850, 1100);
                view.DownloadByName("4977");
                FileEntry.SharedCounter = view.FindItem("4977").Index;
                SSX field = (SSX)view.FindItem("4977").Sources[0].Page[0];
                view.DisposeItems();
                data.SetData("T1Test", "L150", 0, 60000.0);
                Assert.Null(field.ZK);
            }
            finally { File.Delete(dir + "5223"); TaxApplication.CurrentEngineManager = null; }
        }

        // Moving from one open form to another makes the second the selected form (the tree follows ItemChanged).
        [Theory]
        [InlineData(false, "4966", "5536")]
        [InlineData(true, "49385", "49415")]
        public void SecondFormOnScreenBecomesTheSelectedForm(bool core, string first, string second)
        {
            TaxApplication.CurrentEngineManager = new TaxEngineManager(false);
            TabGroupLeaf leaf = new TabGroupLeaf();
            DownloadManagerBase view = core ? (DownloadManagerBase)new CoreDownloads(TaxApplication.CurrentEngineManager, new FN(leaf), 850, 1100)
                : new StandardProvider(TaxApplication.CurrentEngineManager, new FN(leaf), 850, 1100);
            string changed = null;
            view.ItemChanged += (s, name) => changed = name;
            view.DownloadByName(first);
            view.DownloadByName(second);
            view.OnAdded(leaf.TabPages[0]);
            view.OnAdded(leaf.TabPages[1]);
            view.ResetItems();
            Assert.Equal(second, changed);
        }
    }
}
