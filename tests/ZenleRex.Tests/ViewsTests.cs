extern alias prog;
using App.Setup;
using Crownwood.Magic.Controls;
using Xunit;
using ZenleRex.TaxEngine2021;
using FN = prog::A.FN;

namespace ZenleRex.Tests
{
    public class ViewsTests
    {
        // A form opened by a view becomes a tab of the leaf; asked for again, the view finds that tab
        // instead of opening the form twice.
        [Fact]
        public void FormOpensOnceAsTab()
        {
            TaxEngineManager engine = new TaxEngineManager(false);
            TaxApplication.CurrentEngineManager = engine;
            TabGroupLeaf leaf = new TabGroupLeaf();
            ClientInstallStep view = new ClientInstallStep(engine, new FN(leaf), 850, 1100);
            view.DownloadByName("4977");
            Assert.Equal("4977", leaf.TabPages[0].Text);
            bool opened;
            Assert.True(view.TryActivate("4977", out opened));
            Assert.False(opened);
            Assert.Equal(1, leaf.TabPages.Count);
        }
    }
}
