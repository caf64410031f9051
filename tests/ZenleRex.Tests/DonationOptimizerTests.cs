using Xunit;
using ZenleRex.Optimizers;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class DonationOptimizerTests
    {
        private class Host : IDonationOptimizerMgr
        {
            /// <summary>
            /// The optimizer's progress and setup callbacks are not needed here and do nothing.
            /// </summary>
            public void UpdateProgress(int progress) { }
            public void InitBefore() { }
            public void InitAfter() { }
        }

        private static TaxEngineManager Return(int sin, double employment, double donations)
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "SIN", sin);
            mgr.SetData("CalculatedItems", "ProvId", "ont");
            mgr.SetData("T4", "Line14", employment);
            mgr.SetData("T4", "Line46", donations);
            return mgr;
        }

        [Fact]
        public void Donations_go_to_the_spouse_who_has_tax_to_use_them()
        {
            TaxEngineManager tp = Return(46454303, 60000d, 1000d);
            TaxEngineManager sp = Return(46454295, 10000d, 1000d);
            // The link is set on both returns; each one points to the other.
            tp.SpouseReturnId = sp.ID;
            tp.IsLinkedReturns = true;
            sp.SpouseReturnId = tp.ID;
            sp.IsLinkedReturns = true;
            // Both returns get a processor and a calculated income table before the optimizer
            // loads them.
            TaxApplication.CreateProcessor(tp, tp.ID);
            TaxApplication.CreateProcessor(sp, sp.ID);
            tp.RefreshTable("frmIncomeMain", 0);
            sp.RefreshTable("frmIncomeMain", 0);
            TaxApplication.CurrentEngineManager = tp;

            // The spouse's 10,000 is under the basic personal amount: that donation credit is lost unless the
            // taxpayer (60,000) claims both 1,000s (one 200 at 15% only); together they owe less.
            DonationOptimizerUsage opt = new DonationOptimizerUsage(new Host());
            opt.Load();
            double before = opt.Value;
            opt.Run();
            opt.Execute();
            // Compared to two decimal places: the spouse's whole 1000 goes to the taxpayer and the
            // taxpayer gives none back.
            Assert.Equal(1000d, sp.GetValue("UserSchedule9", "ToSp"), 2);
            Assert.Equal(1000d, tp.GetValue("UserSchedule9", "FromSp"), 2);
            Assert.Equal(0d, tp.GetValue("UserSchedule9", "ToSp"), 2);
            // A higher Value is the better result.
            Assert.True(opt.Value > before);
        }
    }
}
