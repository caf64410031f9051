using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class ProvincialTaxTests
    {
        [Fact]
        public void OntarioEmploymentIncomeComputesProvincialTax()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", "ont");
            TaxApplication.CreateProcessor(mgr, mgr.ID);

            mgr.SetData("T4", "Line14", 50000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // 2021: 5.05% of 45,142 plus 9.15% of 4,858, less 5.05% of 10,880; no surtax, reduction or LIFT;
            // health premium 600.
            Assert.Equal(2774.74, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }
    }
}
