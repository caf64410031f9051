extern alias prog;
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using prog::A;
using ZenleRex.TaxEngine2021;
using ZenleRex.TDD.Schema;

namespace ZenleRex.Tests
{
    public class TaxDataImportTests
    {
        private const BindingFlags Member = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Both helpers reach non-public instance members by name, so a renamed member fails here
        /// with a NullReferenceException rather than a compile error.
        /// </summary>
        private static object Call(object target, string name, params object[] args) { return target.GetType().GetMethod(name, Member).Invoke(target, args); }
        private static object Field(object target, string name) { return target.GetType().GetField(name, Member).GetValue(target); }

        /// <summary>Runs one of GX's handlers; each tick hands the topmost open form to step until it returns true.</summary>
        private static void RunHandler(GX window, string handler, Func<Form, bool> step)
        {
            // A Windows Forms timer ticks only while a message loop runs, so the step runs only
            // while the handler keeps its form open modally.
            Timer timer = new Timer { Interval = 200 };
            // The last entry in OpenForms is the most recently opened form, which is the topmost.
            timer.Tick += (sender, e) => { if (step(Application.OpenForms[Application.OpenForms.Count - 1])) timer.Stop(); };
            timer.Start();
            Call(window, handler, null, EventArgs.Empty);
            // Stopped again after the handler returns, so a step that never returned true does not
            // keep ticking into later tests.
            timer.Stop();
        }

        [Fact]
        public void Import_from_the_main_window_opens_TQ_and_its_Finish_enters_the_items_into_the_open_return()
        {
            GX window = MainWindowTests.NewWindow(new string[0]);
            // The open return.
            TaxEngineManager data = TaxApplication.CurrentEngineManager = TaxApplication.NewReturn(true);
            // The SIN as a number; the downloaded user_id "046454303" is the same nine digits with
            // a leading zero.
            data.SetData("UserInfo", "SIN", 46454303);
            // As saved, so no save prompt comes first (JL).
            data.DataCache.NeedsSave = false;
            TDDDataRep rep = new TDDDataRep();
            TDDDataRep.GC carryOver = (TDDDataRep.GC)rep.CarryOvers.NewRow();
            carryOver.A = 8000;
            carryOver.O = 500;
            carryOver.D = 250;
            rep.CarryOvers.Rows.Add(carryOver);
            // Starts at -1 so the assertion fails if the step never ran.
            int listed = -1;
            // The items TX's download would list (no CRA service answers here).
            RunHandler(window, "QJ", form => { TQ wizard = (TQ)form; listed = wizard.ListItems(new[] { new TaxPayerData { user_id = "046454303", data_rep = rep } }); wizard.OnFinish(null, EventArgs.Empty); return true; });
            // A and O give the two carry-over items and D the pension contribution, so three items
            // are listed.
            Assert.Equal(3, listed);
            Assert.Equal(8000d, data.DataCache.UserSchedule7[0].Limit);
            Assert.Equal(500d, data.DataCache.UserSchedule7[0].Line1);
            // The pension contributions go to the first row of PP, and the table's counter moves on.
            Assert.Equal(250d, data.GetValue("PP", "AMOUNT_ROS"));
            Assert.Equal(1d, data.GetValue("systemInfo", "PP"));
            window.Dispose();
            TaxApplication.CurrentEngineManager = null;
        }

        [Fact]
        public void The_download_refused_and_the_Quebec_login_refused_are_listed_with_their_messages()
        {
            GX window = MainWindowTests.NewWindow(new string[0]);
            // The open return, of one of the taxpayers CX knows.
            TaxApplication.CurrentEngineManager = TaxApplication.NewReturn(true);
            TaxApplication.CurrentEngineManager.SetData("UserInfo", "SIN", 851226985);
            TaxApplication.CurrentEngineManager.DataCache.NeedsSave = false;
            // TQ's Next: nothing answers for TX here, its refusal goes to the main window's error list.
            RunHandler(window, "GJ", form =>
            {
                // Next is pressed only while the worker is idle and no message is listed; once a
                // message appears the wizard is cancelled and ticking stops. Returning false keeps
                // the timer going.
                if (!((System.ComponentModel.BackgroundWorker)Field(form, "worker")).IsBusy && ((ListBox)Field(form, "messageList")).Items.Count == 0) Call(form, "OnNext", null, new System.ComponentModel.CancelEventArgs());
                else if (((ListBox)Field(form, "messageList")).Items.Count > 0) { Call(form, "OnCancel", null, EventArgs.Empty); return true; }
                return false;
            });
            // The first row of FA holds the refusal.
            Assert.StartsWith("228021", (string)((DataGridView)Field(window, "FA")).Rows[0].Cells[0].Value);
            // OX: the birth date and a wrong password, the consent (YX, closed from its own timer), then CX's refusal.
            CD result = null;
            RunHandler(window, "TJ", form =>
            {
                // The consent dialog opens inside OnNext, which blocks this tick, so a second
                // timer closes it.
                Timer consent = new Timer { Interval = 200 };
                // Ticks with any other form on top are ignored until YX is the topmost.
                consent.Tick += (sender, e) => { Form yx = Application.OpenForms[Application.OpenForms.Count - 1]; if (!(yx is YX)) return; consent.Stop(); ((CheckBox)Field(yx, "consentCheckBox")).Checked = true; Call(yx, "OnOk", null, EventArgs.Empty); };
                consent.Start();
                Call(form, "OnNext", null, EventArgs.Empty);
                HX credentials = (HX)Field(form, "credentialsPanel");
                credentials.K = "19800101";
                credentials.A = "wrong";
                Call(form, "OnNext", null, EventArgs.Empty);
                // The panel is kept before the form closes so its messages can be checked
                // afterwards.
                result = (CD)Field(form, "resultPanel");
                form.Close();
                return true;
            });
            Assert.Single(result.Messages);
            Assert.NotEqual("", (string)result.Messages[0]);
            // Nothing was entered into the return.
            Assert.False(TaxApplication.CurrentEngineManager.DataCache.NeedsSave);
            window.Dispose();
            TaxApplication.CurrentEngineManager = null;
        }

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
                // This taxpayer's id does not match the return's SIN, so none of its items are
                // listed; all three come from own.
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
                // Line10 takes the same 3000 as the unused contributions.
                Assert.Equal(3000d, data.DataCache.UserSchedule7[0].Line10);
            }
            finally { TaxApplication.CurrentEngineManager = null; }
        }

        [Fact]
        public void Importing_two_pension_contributions_again_adds_neither_a_second_time()
        {
            TaxEngineManager data = TaxApplication.CurrentEngineManager = TaxApplication.NewReturn(true);
            try
            {
                TDDDataRep rep = new TDDDataRep();
                TaxDataImporter importer = new TaxDataImporter(data);
                // The second pass builds new rows with the same amounts; IsAlreadyApplied
                // recognizes them, so the counter ends at 2, not 4.
                for (int pass = 0; pass < 2; pass++)
                    foreach (double amount in new[] { 250d, 300d })
                    {
                        TDDDataRep.GC contribution = (TDDDataRep.GC)rep.CarryOvers.NewRow();
                        contribution.D = amount;
                        TaxDataItem item = new TaxDataItem(YO.KZ, contribution);
                        if (!importer.IsAlreadyApplied(item)) importer.Apply(item);
                    }
                Assert.Equal(2d, data.GetValue("systemInfo", "PP"));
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
                    // The consent form is shown and hidden without waiting for input, and the
                    // answer is always OK.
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
