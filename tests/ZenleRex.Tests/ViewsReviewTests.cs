extern alias prog;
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
    }
}
