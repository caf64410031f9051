using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class QuebecReviewTests
    {
        static void ChildCare(TaxEngineManager mgr, string dob, double exp)
        {
            // The dependant and expense rows are matched by first name, so both must carry the
            // same fname.
            TaxDataRep.DependantRow child = mgr.DataCache.Dependant.NewRow() as TaxDataRep.DependantRow;
            child.fname = "Anne";
            child.dob = dob;
            mgr.DataCache.Dependant.Rows.Add(child);
            TaxDataRep.DependExpRow care = mgr.DataCache.DependExp.NewRow() as TaxDataRep.DependExpRow;
            care.fname = "Anne";
            care.exp = exp;
            mgr.DataCache.DependExp.Rows.Add(care);
        }

        [Fact]
        public void ChildCareRateAtTheFirstBracketLimitIs78()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("que");
            ChildCare(mgr, "20180101", 5000d);
            // 22,205 less the 1,205 employment deduction: family income 21,000, "not more than 21,000" takes 78%.
            mgr.SetData("T4", "Line14", 22205d);
            // The refresh recomputes schedule C before TP_C is read.
            mgr.RefreshTable("frmIncomeMain", 0);
            TaxQCDataRep.TP_CRow c = ((TaxQCDataRep)mgr.QCDataRep).TP_C[0];
            Assert.Equal(21000d, c.L80);
            Assert.Equal(78d, c.L92);
            // 78% of the 5,000 expense is 3,900.
            Assert.Equal(3900d, c.L94, 2);
        }

        [Fact]
        public void ChildCareLimitForAChildOf7To16IsThe2021One()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("que");
            // 6,000 of expenses is above the cap, so L85 shows the cap itself.
            ChildCare(mgr, "20110101", 6000d);
            mgr.SetData("T4", "Line14", 50000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // Schedule C 2021: at most 5,235 for a child aged 7 to 16.
            Assert.Equal(5235d, ((TaxQCDataRep)mgr.QCDataRep).TP_C[0].L85);
        }
    }
}
