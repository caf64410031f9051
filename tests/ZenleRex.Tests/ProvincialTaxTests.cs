using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class ProvincialTaxTests
    {
        // A new return of the province (its engine code) with the province's processor, as the program makes one.
        internal static TaxEngineManager NewReturn(string prov)
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", prov);
            TaxApplication.CreateProcessor(mgr, mgr.ID);
            return mgr;
        }

        internal static TaxEngineManager Return(string prov, double employment)
        {
            TaxEngineManager mgr = NewReturn(prov);
            mgr.SetData("T4", "Line14", employment);
            mgr.RefreshTable("frmIncomeMain", 0);
            return mgr;
        }

        [Fact]
        public void OntarioEmploymentIncomeComputesProvincialTax()
        {
            TaxEngineManager mgr = Return("ont", 50000d);
            // 2021: 5.05% of 45,142 plus 9.15% of 4,858, less 5.05% of 10,880; no surtax, reduction or LIFT;
            // health premium 600.
            Assert.Equal(2774.74, mgr.GetValue("UserTaxResult", "Line428"), 2);

            // 60,000: 9.15% of 14,858 in the second bracket; the health premium stays at 600.
            mgr.SetData("T4", "Line14", 60000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal(3689.74, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }

        [Fact]
        public void AlbertaTaxHasNoOntarioAdditions()
        {
            // 10% of 50,000 less 10% of the basic amount 19,369.
            Assert.Equal(3063.10, Return("ab", 50000d).GetValue("UserTaxResult", "Line428"), 2);
        }
    }
}
