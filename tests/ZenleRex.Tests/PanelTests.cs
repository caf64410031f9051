extern alias prog;
using Xunit;
using ZenleRex.TaxEngine2021;
using PN = prog::A.PN;

namespace ZenleRex.Tests
{
	public class PanelTests
	{
		[Fact]
		public void PN_reads_its_tree_icons_from_its_resources()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			using (PN panel = new PN(data))
			{
				// All 23 icons must load from the panel's resources; a missing one changes the
				// count.
				Assert.Equal(23, panel.formsTreeView.ImageList.Images.Count);
			}
		}
	}
}
