using System.IO;
using System.Text;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class EngineProcessorsTests
    {
        [Fact]
        public void FilingXmlWritesAmountsWithTwoDecimals()
        {
            var stream = new MemoryStream();
            using (var w = new CustomXmlTextWriter(stream, new UTF8Encoding(false)))
            {
                w.WriteStartElement("L10100");
                w.WriteValue(52000.5d);
                w.WriteEndElement();
            }
            Assert.Equal("<L10100>52000.50</L10100>", Encoding.UTF8.GetString(stream.ToArray()));
        }

        [Fact]
        public void IncomeSlipChangeRecomputesFederalAndBCTax()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("bc");

            // A T4 change recomputes the federal credits; a T5 change ("t5") the whole return.
            mgr.SetData("T4", "Line14", 50000d);
            mgr.SetData("T5", "EmployerName", "Bank");
            // 2021: 15% of 49,020 plus 20.5% of 980, less 15% of the basic (13,808) and employment (1,257) amounts.
            Assert.Equal(5294.15, mgr.GetValue("UserTaxResult", "Line420"), 2);
            // BC: 2,134.51 plus 7.7% of the income over 42,184, less 5.06% of the basic amount (11,070); no sales tax credit.
            Assert.Equal(2176.20, mgr.GetValue("UserTaxResult", "Line428"), 2);
            Assert.Equal(0d, mgr.GetValue("UserTaxResult", "Line479"));

            mgr.SetData("T4", "Line14", 60000d);
            mgr.SetData("T5", "EmployerName", "Bank 2");
            Assert.Equal(60000d, mgr.GetValue("UserIncome", "Line101"));
            Assert.Equal(7344.15, mgr.GetValue("UserTaxResult", "Line420"), 2);
            Assert.Equal(2946.20, mgr.GetValue("UserTaxResult", "Line428"), 2);
        }

        [Fact]
        public void ClearedChildBenefitClearsTheMonthlyFigure()
        {
            TaxEngineManager mgr = ProvincialTaxTests.Return("ont", 30000d);
            mgr.DataCache.Dependant.Rows.Add(mgr.DataCache.Dependant.NewRow());
            mgr.SetData("Dependant", "fname", "Lea");
            mgr.SetData("Dependant", "dob", "20150301");
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.True(mgr.GetValue("Summery", "CHMON") > 0);

            // The child benefit is cleared on this unlinked return, so its monthly figure is 0.
            mgr.SetData("NETFILE", "ClrCCB", "M");
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal(0d, mgr.GetValue("Summery", "CHMON"));
        }

        [Fact]
        public void ScheduleThreeTaxesHalfTheCapitalGains()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            mgr.SetData("UserSchedule3", "Line138", 10000d);
            mgr.SetData("UserSchedule3", "Line155", -2000d);
            mgr.GetProcessor(global::A.MU.R(1330), 0).ProcessForm();
            Assert.Equal(8000d, mgr.GetValue("UserSchedule3", "Line199"));
            Assert.Equal(4000d, mgr.GetValue("UserIncome", "Line127"));
        }

        [Fact]
        public void SecondVehicleBusinessShareIsCappedAtItsExpenses()
        {
            TaxEngineManager mgr = TaxApplication.NewReturn(true);
            foreach (System.Data.DataTable t in new System.Data.DataTable[] { mgr.DataCache.T2124P1, mgr.DataCache.T2124P2, mgr.DataCache.T2124P3, mgr.DataCache.T2124P4 })
                t.Rows.Add(t.NewRow());
            // Vehicle 2: 1000 of expenses, 15000 km for business out of 10000 km in all.
            mgr.DataCache.T2124P4[0].La992 = 1000d;
            mgr.DataCache.T2124P4[0].La12 = 15000d;
            mgr.DataCache.T2124P4[0].La22 = 10000d;
            mgr.GetProcessor("T2124", 0).ProcessForm();
            Assert.Equal(1000d, mgr.DataCache.T2124P4[0].La122);
        }

        [Fact]
        public void NetfileDropsTheTaxOfAForeignSlotWithNoIncomeFromTheTotal()
        {
            TaxEngineManager mgr = ProvincialTaxTests.Return("ont", 30000d);
            TaxDataRep.T2209Row t2209 = mgr.DataCache.T2209[0];
            t2209.ForIcn1N = 0.5;
            t2209.ForTcn1N = 100d;
            t2209.ForIcn2N = 1000d;
            t2209.ForTcn2N = 150d;
            t2209.L433 = 1000.5;
            t2209.L431 = 250d;
            mgr.NetfileEfileHandler.ProcessNetfileOnlyLines();
            Assert.Equal(0d, t2209.ForTcn1N);
            Assert.Equal(150d, t2209.L431);
        }

        [Fact]
        public void Schedule6KeepsTheSpouseLinesOfAMarriedFilerThatAnEarlierPassLocked()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("ont");
            mgr.SetData("UserInfo", "MaritalStatus", "2");
            mgr.DataCache.FS6[0].L382 = "493"; // both lines locked (MU.R(493)) by an earlier pass
            mgr.DataCache.FS6[0].L394 = "493";
            mgr.SetData("T4", "Line14", 30000d);
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal("493", mgr.DataCache.FS6[0].L394);
        }

        [Fact]
        public void CountryNamesGiveTheirOwnCodesAndTwoAmountRowsCountAsMultipleBesideAnEmptyCell()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("ont");
            TaxFormProcessor proc = mgr.GetProcessor(global::A.MU.R(1330), 0);
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            System.Reflection.MethodInfo countryCode = typeof(TaxFormProcessor).GetMethod("CountryCode", hidden);
            // "Oman" is part of "Romania", listed first.
            Assert.Equal("OMN", countryCode.Invoke(proc, new object[] { "Oman" }));
            Assert.Equal("", countryCode.Invoke(proc, new object[] { "" }));

            System.Data.DataTable amounts = mgr.DataCache.Tables.Add("Amounts");
            amounts.Columns.Add("Amount", typeof(double));
            amounts.Rows.Add(System.DBNull.Value);
            amounts.Rows.Add(5d);
            amounts.Rows.Add(7d);
            Assert.True((bool)typeof(TaxFormProcessor).GetMethod("MultipleRows", hidden).Invoke(proc, new object[] { "Amounts", "Amount" }));
        }

        [Fact]
        public void SplitPensionTaxCountsTheRcaTaxOnlyForTheRcaThatFitsTheRoom()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("ont");
            mgr.SetData("UserInfo", "DateOfBirth", "19500101");
            mgr.SetData("UserInfo", "MaritalStatus", "2");
            mgr.DataCache.T4ARCA.Rows.Add(mgr.DataCache.T4ARCA.NewRow());
            mgr.DataCache.T4ARCA[0]["3836"] = 50000d; // RCA payments (L6806), 10,000 of tax deducted
            mgr.DataCache.T4ARCA[0].Line17 = 1d;
            mgr.DataCache.T4ARCA[0].Line22 = 10000d;
            mgr.DataCache.T1032[0].LSplit = "M";
            // 80,000 of pension leaves 33,595 of the 113,595 limit for the 50,000: 67.19% of its tax.
            mgr.DataCache.UserFedWorkSheet[0]["17534"] = 80000d;
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal(6719d, mgr.DataCache.T1032[0].L6804_1, 2);

            // 20,000 of pension, 5,000 of it L6807: the room does not bind, so the tax counts once.
            mgr.DataCache.UserT4A[0]["17519"] = 5000d;
            mgr.DataCache.UserFedWorkSheet[0]["17534"] = 20000d;
            mgr.RefreshTable("frmIncomeMain", 0);
            Assert.Equal(10000d, mgr.DataCache.T1032[0].L6804_1, 2);
        }
    }
}
