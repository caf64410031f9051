using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class ProvincesReviewTests
    {
        private static TaxEngineManager Return(string prov, double employment)
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", prov);
            TaxApplication.CreateProcessor(mgr, mgr.ID);
            mgr.SetData("T4", "Line14", employment);
            mgr.RefreshTable("frmIncomeMain", 0);
            return mgr;
        }

        [Fact]
        public void YukonReturnComputesTerritorialTax()
        {
            // 6.4% of 49,020 plus 9% of 980, less 6.4% of the basic (13,808) and employment (1,257) amounts.
            Assert.Equal(2261.32, Return("yuk", 50000d).GetValue("UserTaxResult", "Line428"), 2);
        }
    }
}
