extern alias prog;
using System;
using Xunit;
using prog::A;
using ZenleRex.TaxEngine2021;
using ZenleRex.TDD.Schema;

namespace ZenleRex.Tests
{
    public class TaxDataImportTests
    {
        [Fact]
        public void TQ_lists_the_taxpayers_downloaded_items_and_Finish_enters_them_into_the_return()
        {
            TaxEngineManager data = TaxApplication.NewReturn(true);
            data.SetData("UserInfo", "SIN", 46454303);
            TaxApplication.CurrentEngineManager = data;
            try
            {
                TDDDataRep rep = new TDDDataRep();
                TDDDataRep.GC carryOver = (TDDDataRep.GC)rep.CarryOvers.NewRow();
                carryOver.A = 12000;
                carryOver.O = 3000;
                rep.CarryOvers.Rows.Add(carryOver);
                TDDDataRep.UC loss = (TDDDataRep.UC)rep.BusinessInvestmentLossAmounts.NewRow();
                loss.M = "2019";
                rep.BusinessInvestmentLossAmounts.Rows.Add(loss);
                TaxPayerData other = new TaxPayerData { user_id = "123456782", data_rep = new TDDDataRep() };
                TaxPayerData own = new TaxPayerData { user_id = "046454303", data_rep = rep };
                using (TQ wizard = new TQ(data, null, null, null, false, false, false))
                {
                    // The carry-over row gives its limit and its unused contributions, the loss row one item.
                    Assert.Equal(3, wizard.ListItems(new[] { other, own }));
                    wizard.OnFinish(null, EventArgs.Empty);
                    // The importer refuses the loss item with its message (the hidden text's id).
                    Assert.Equal(new[] { "586194" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>(wizard.GQ)));
                }
                Assert.Equal(12000d, data.DataCache.UserSchedule7[0].Limit);
                Assert.Equal(3000d, data.DataCache.UserSchedule7[0].Line1);
                Assert.Equal(3000d, data.DataCache.UserSchedule7[0].Line10);
            }
            finally { TaxApplication.CurrentEngineManager = null; }
        }

        [Fact]
        public void The_Quebec_tax_file_step_lists_the_services_refusal_and_leaves_the_return_as_it_was()
        {
            TaxEngineManager data = TaxApplication.NewReturn(true);
            // One of the taxpayers CX knows.
            data.SetData("UserInfo", "SIN", 851226985);
            TaxApplication.CurrentEngineManager = data;
            try
            {
                using (CD step = new CD())
                {
                    step.AskConsent = consent => { consent.Show(); consent.Hide(); return System.Windows.Forms.DialogResult.OK; };
                    // Nothing answers at the service's address on this machine: CX's message is listed, nothing is entered.
                    step.E("19800101", "wrong");
                    Assert.Single(step.Messages);
                    Assert.NotEqual("", (string)step.Messages[0]);
                }
            }
            finally { TaxApplication.CurrentEngineManager = null; }
        }
    }
}
