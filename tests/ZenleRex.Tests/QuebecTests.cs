using System.Reflection;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class QuebecTests
    {
        [Fact]
        public void QuebecReturnRecomputesTheTP1WhenIncomeChanges()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", "que");
            Assert.IsType<QuebecTaxProcessor>(TaxApplication.CreateProcessor(mgr, mgr.ID));
            TaxQCDataRep.TP_DRow tp1 = (TaxQCDataRep.TP_DRow)((TaxQCDataRep)mgr.QCDataRep).TP_D.Rows[0];

            mgr.SetData("T4", "Line14", 50000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            // 2021: the employment deduction (6%, at most 1,205) leaves 48,795; 15% of 45,105 plus
            // 20% of 3,690 is 7,503.75, less 15% of the basic amount 15,728.
            Assert.Equal(48795d, tp1.Line275, 2);
            Assert.Equal(7503.75, tp1.Line401, 2);
            Assert.Equal(5144.55, tp1.Line413, 2);

            mgr.SetData("T4", "Line14", 60000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal(9503.75, tp1.Line401, 2);
            Assert.Equal(7144.55, tp1.Line413, 2);
        }

        [Fact]
        public void SpouseOfExactlySixtyFiveGetsTheSixtyToSixtyFiveCategory()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("CalculatedItems", "ProvId", "que");
            QuebecTaxProcessor proc = (QuebecTaxProcessor)TaxApplication.CreateProcessor(mgr, mgr.ID);
            TaxQCDataRep qc = (TaxQCDataRep)mgr.QCDataRep;
            mgr.SetData("UserInfo", "MaritalStatus", "392"); // the first of IsQcMaried's codes
            mgr.SetData("UserInfo", "DateOfBirth", "19500101");
            mgr.SetData("UserInfo", "SpouseDOB", "19560101");
            ((TaxQCDataRep.TP_D148Row)qc.TP_D148.Rows[0]).Line7 = 10000d;
            TaxQCDataRep.TP_DRow tp1 = (TaxQCDataRep.TP_DRow)qc.TP_D.Rows[0];
            tp1.Line275 = 50000d;
            typeof(QuebecTaxProcessor).GetMethod("TP_DTC", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(proc, null);
            Assert.Equal(29, tp1.Line449);
        }
    }
}
