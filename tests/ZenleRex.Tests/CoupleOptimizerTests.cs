extern alias prog;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine2021;
using PensionSplitOptimizer = prog::A.PensionSplitOptimizer;
using ML = prog::A.ML;

namespace ZenleRex.Tests
{
	public class CoupleOptimizerTests
	{
		private class Host : IPensionOptimizerManager
		{
			public int Steps;
			public void UpdateProgress(int progress) { Steps++; }
		}

		// The optimizer reaches the rows by hidden-string ids (KE.K gives them as decimal text): the
		// T1032, net income and result tables of each return are held under those names.
		private static TaxEngineManager Return(double refund)
		{
			TaxEngineManager mgr = TaxApplication.NewReturn(true);
			foreach (DataTable t in new DataTable[] { new TaxDataRep.T1032DataTable { TableName = "168794" },
				new TaxDataRep.UserNetIncomeDataTable { TableName = "40846" }, new TaxDataRep.UserTaxResultDataTable { TableName = "40946" } })
			{
				mgr.DataCache.Tables.Add(t);
				t.Rows.Add(t.NewRow());
			}
			mgr.SetData("40946", "Line484", refund);
			return mgr;
		}

		// The taxpayer's return (refund 500) linked both ways with its spouse's (refund 0).
		private static TaxEngineManager LinkedCouple()
		{
			TaxEngineManager tp = Return(500d);
			TaxEngineManager sp = Return(0d);
			tp.SpouseReturnId = sp.ID;
			tp.IsLinkedReturns = true;
			sp.SpouseReturnId = tp.ID;
			sp.IsLinkedReturns = true;
			return tp;
		}

		[Fact]
		public void A_split_that_does_not_raise_the_couples_refund_leaves_the_election_as_it_was()
		{
			TaxEngineManager tp = LinkedCouple();
			tp.SetData("168794", "L_C", 20000d);
			tp.SetData("168794", "L_E", 3000d);
			tp.SetData("168794", "L_E_1", "YES");
			TaxApplication.CurrentEngineManager = tp;

			Host host = new Host();
			PensionSplitOptimizer opt = new PensionSplitOptimizer(host);
			opt.Initialize();
			opt.Optimize(false);
			// Every trial from 0 to half of 20,000 gives the same 500: the split and its election come back.
			Assert.True(host.Steps > 50);
			Assert.Equal(3000d, tp.GetValue("168794", "L_E"));
			Assert.Equal("YES", tp.GetString("168794", "L_E_1"));
			Assert.Equal(3000d, opt.OptimizedAmount);
		}

		[Fact]
		public void A_run_that_fails_is_reported_and_gives_back_restore_close_and_the_screens()
		{
			TaxEngineManager tp = LinkedCouple();
			TaxApplication.CurrentEngineManager = tp;
			// A processor that fails while the donation optimizer recalculates.
			tp.ProcessTableRefresh += delegate { throw new InvalidOperationException("processor"); };
			int boxes = 0;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) { boxes++; box.Close(); } };
			try
			{
				using (ML dialog = new ML())
				{
					dialog.Show();
					Control second = (Control)Field(dialog, "secondOptimizer");
					second.Controls.OfType<CheckBox>().Single().Checked = true;
					timer.Start();
					typeof(ML).GetMethod("OnOptimizeClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
					Assert.Equal(1, boxes);
					Assert.False(TaxApplication.SuspendUI);
					Assert.True(((Control)Field(dialog, "restoreButton")).Enabled);
					Assert.True(((Control)Field(dialog, "closeButton")).Enabled);
				}
			}
			finally { timer.Stop(); TaxApplication.SuspendUI = false; TaxApplication.CurrentEngineManager = null; }
		}

		[Fact]
		public void In_french_the_original_total_is_labelled_as_a_refund_or_an_amount_owing()
		{
			TaxApplication.CurrentEngineManager = LinkedCouple();
			TaxApplication.taxFormLanguage = TaxFormLanguage.French;
			try
			{
				using (ML dialog = new ML())
				{
					dialog.Show();
					// The couple's refund of 500: the French refund label, not the fixed caption (K(21199)).
					Assert.Equal("448539", ((Control)Field(dialog, "originalTotalLabel")).Text);
				}
			}
			finally { TaxApplication.taxFormLanguage = TaxFormLanguage.English; TaxApplication.CurrentEngineManager = null; }
		}

		private static object Field(ML dialog, string name)
		{
			return typeof(ML).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
		}

		[Fact]
		public void The_optimizer_screen_is_offered_only_to_linked_returns_with_something_to_optimize()
		{
			TaxEngineManager tp = Return(0d);
			TaxEngineManager sp = Return(0d);
			TaxApplication.CurrentEngineManager = tp;
			Assert.False(ML.XK);
			tp.SpouseReturnId = sp.ID;
			tp.IsLinkedReturns = true;
			tp.DataCache.Tables["168794"].Columns.Add("272649");
			Assert.False(ML.XK);
			tp.SetData("168794", "272649", "YES");
			Assert.True(ML.XK);
		}
	}
}
