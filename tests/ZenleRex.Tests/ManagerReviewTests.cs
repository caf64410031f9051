extern alias prog;
using System.Data;
using Xunit;
using ZenleRex.TaxEngine2021;
using PensionSplitOptimizer = prog::A.PensionSplitOptimizer;

namespace ZenleRex.Tests
{
	public class ManagerReviewTests
	{
		private class Host : IPensionOptimizerManager
		{
			public void UpdateProgress(int progress) { }
		}

		// The split, net income and result rows under the hidden ids the optimizer reads them by.
		private static TaxEngineManager Return(double netIncome, double uccbRepaid)
		{
			TaxEngineManager mgr = TaxApplication.NewReturn(true);
			foreach (DataTable t in new DataTable[] { new TaxDataRep.T1032DataTable { TableName = "168794" },
				new TaxDataRep.UserNetIncomeDataTable { TableName = "40846" }, new TaxDataRep.UserTaxResultDataTable { TableName = "40946" } })
			{
				mgr.DataCache.Tables.Add(t);
				t.Rows.Add(t.NewRow());
			}
			mgr.SetData("40846", "Line234", netIncome);
			mgr.SetData("40846", "Line213", uccbRepaid);
			return mgr;
		}

		[Fact]
		public void The_pension_split_counts_each_spouses_clawback_on_the_same_income()
		{
			TaxEngineManager tp = Return(90000d, 2000d);
			TaxEngineManager sp = Return(90000d, 2000d);
			tp.SpouseReturnId = sp.ID;
			tp.IsLinkedReturns = true;
			sp.SpouseReturnId = tp.ID;
			sp.IsLinkedReturns = true;
			TaxApplication.CurrentEngineManager = tp;

			PensionSplitOptimizer opt = new PensionSplitOptimizer(new Host());
			opt.Initialize();
			opt.IncludeTransferorClawback = opt.IncludeTransfereeClawback = true;
			// Each side repays 15% of 90,000 + 2,000 (the repayment is added back, as on line 235) over the threshold.
			Assert.Equal(-2 * 0.15 * (92000d - 79845d), opt.CombinedRefund, 2);
		}
	}
}
