using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class ProvincesReviewTests
    {
        [Fact]
        public void YukonReturnComputesTerritorialTax()
        {
            // 6.4% of 49,020 plus 9% of 980, less 6.4% of the basic (13,808) and employment (1,257) amounts.
            Assert.Equal(2261.32, ProvincialTaxTests.Return("yuk", 50000d).GetValue("UserTaxResult", "Line428"), 2);
        }

        [Fact]
        public void OntarioPensionAndMedicalAmountsAreThe2021Ones()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("ont");
            mgr.SetData("UserIncome", global::A.MU.R(14644), 20000d);
            mgr.SetData("T4", "Line14", 100000d);
            mgr.SetData("T4", "Line85", 3000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // ON428 2021: pension amount at most 1,504; medical expenses above 2,462. 7,494.41 less 5.05% of
            // 10,880 + 1,504 + 538, plus the surtax 611.32 and the health premium 750.
            Assert.Equal(1504d, mgr.GetValue("P428", "Line20"));
            Assert.Equal(8203.17, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }

        [Fact]
        public void OntarioLowIncomeCreditFallsWithTheFamilyIncome()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", "ont");
            mgr.SetData("UserInfo", "MaritalStatus", "2");
            mgr.SetData("UserInfo", "SpouceNetIncome", 50000d);
            TaxApplication.CreateProcessor(mgr, mgr.ID);
            mgr.SetData("T4", "Line14", 25000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // Family net income 75,000: the 850 credit less 10% of 15,000 leaves none. 5.05% of 25,000 less 5.05%
            // of 10,880, plus the health premium 300.
            Assert.Equal(1013.06, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }

        [Fact]
        public void QuebecChildCareLimitIsThe2021One()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("que");
            TaxDataRep.DependantRow child = mgr.DataCache.Dependant.NewRow() as TaxDataRep.DependantRow;
            child.fname = "Anne";
            child.dob = "20180101";
            mgr.DataCache.Dependant.Rows.Add(child);
            TaxDataRep.DependExpRow care = mgr.DataCache.DependExp.NewRow() as TaxDataRep.DependExpRow;
            care.fname = "Anne";
            care.exp = 12000d;
            mgr.DataCache.DependExp.Rows.Add(care);
            mgr.SetData("T4", "Line14", 50000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // Schedule C 2021: at most 10,400 for a child under 7.
            Assert.Equal(10400d, ((TaxQCDataRep)mgr.QCDataRep).TP_C[0].L85);
        }

        [Fact]
        public void AlbertaFirstDonationsTakeTheLowestRate()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("ab");
            mgr.SetData("T4", "Line14", 50000d);
            mgr.SetData("T4", "Line46", 1000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // AB428 2021: 10% of the first 200 (60% only from 2023) and 21% of the other 800.
            Assert.Equal(2875.10, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }
    }
}
