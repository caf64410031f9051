using Xunit;
using ZenleRex.Optimizers;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class MedicalOptimizerTests
    {
        // The host's part: the UI's progress bar and its before/after views.
        private class Host : IMedicalOptimizerMgr
        {
            public void UpdateProgress(int progress) { }
            public void InitBefore() { }
            public void InitAfter() { }
        }

        private static TaxEngineManager Return(int sin, double employment)
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserInfo", "SIN", sin);
            mgr.SetData("CalculatedItems", "ProvId", "ont");
            mgr.SetData("T4", "Line14", employment);
            return mgr;
        }

        [Fact]
        public void Medical_expenses_go_to_the_spouse_with_the_lower_threshold()
        {
            TaxEngineManager sp = Return(46454295, 40000d);
            TaxEngineManager tp = Return(46454303, 100000d);
            // Linked before the processors are made, which take their spouse from the link.
            tp.SpouseReturnId = sp.ID;
            tp.IsLinkedReturns = true;
            sp.SpouseReturnId = tp.ID;
            sp.IsLinkedReturns = true;
            TaxApplication.CreateProcessor(tp, tp.ID);
            TaxApplication.CreateProcessor(sp, sp.ID);
            tp.SetData("UserFederalTax", "Line330_A", 5000d);
            tp.RefreshTable("frmIncomeMain", 0);
            sp.RefreshTable("frmIncomeMain", 0);
            TaxApplication.CurrentEngineManager = tp;

            // 5,000 claimed by the taxpayer (net income 100,000) is reduced by the 2021 maximum 2,421;
            // by the spouse (40,000) only by 3%, 1,200: moving all of it to the spouse adds 1,221 to the
            // amount credited, and neither return's tax runs out: the two returns together owe less.
            MedicalOptimizerUsage opt = new MedicalOptimizerUsage(new Host());
            opt.Initialize();
            double before = opt.Value;
            opt.Run();
            opt.Execute();
            Assert.Equal(5000d, tp.GetValue("UserFederalTax", "Line330_TF"), 2);
            Assert.Equal(5000d, sp.GetValue("UserFederalTax", "Line330_FS"), 2);
            Assert.True(opt.Value > before);
        }
    }
}
