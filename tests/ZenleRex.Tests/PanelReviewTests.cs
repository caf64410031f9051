extern alias prog;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using PN = prog::A.PN;

namespace ZenleRex.Tests
{
	public class PanelReviewTests
	{
		[Fact]
		public void The_forms_tree_lists_the_moved_entry_once_after_the_filer_forms()
		{
			TaxEngineManager data = new TaxEngineManager(true) { DataCache = new TaxDatabase() };
			using (PN panel = new PN(data))
			{
				// The third child of the root holds the filer forms; the moved entry is its last
				// node, with W-3 as its last child.
				TreeNodeCollection list = panel.formsTreeView.Nodes[0].Nodes[2].Nodes;
				TreeNode moved = list[list.Count - 1];
				Assert.Equal("W-3", moved.Nodes[moved.Nodes.Count - 1].Text);
				// 18 entries means the entry appears once and not also at its old place.
				Assert.Equal(18, list.Count);
				Assert.Equal("1040", list[0].Text);
			}
		}
	}
}
