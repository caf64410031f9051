/*
 * Compares a couple's two linked returns before and after three optimizer controls run on them,
 * and lets the user undo the changes or keep them. On load, the form takes the first result row of
 * each return, records each spouse's signed baseline, stacks the three controls in a scrolling
 * panel and sizes the progress bar to the sum of their BA counts. The optimize button runs each
 * control whose WA is true, in a fixed order. It then reads the same row objects again to fill the
 * after and change boxes. Restore and close call DA on the selected controls, while the bottom
 * bar's E event calls RefreshTable on the current return and hides the form. XK is static and
 * reads the current and spouse returns directly, without needing a form instance.
 */
namespace A
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form that runs the selected optimizations on both returns of a couple and compares the results.
    /// </summary>
    public class ML : Form
    {
        /// <summary>
        /// First row of the current return's result table, taken on load. Every refund, balance and
        /// net figure for the primary spouse comes from this row object, both before and after a
        /// run.
        /// </summary>
        private TaxDataRep.UserTaxResultRow primaryData;

        /// <summary>
        /// Same row, taken from the return found through the current return's SpouseReturnId.
        /// </summary>
        private TaxDataRep.UserTaxResultRow partnerData;

        /// <summary>
        /// Line484 minus Line485 as they stood at load. The primary change box and the family
        /// change subtract this from the later net.
        /// </summary>
        private double primaryInitialAmount;

        private double partnerInitialAmount;

        /// <summary>
        /// The three controls are created in OnFormLoad, not in InitializeComponent, so they are
        /// null until the form has loaded. The null checks in the click handlers treat a null
        /// control as not selected.
        /// </summary>
        private UQ firstOptimizer;

        private KL secondOptimizer;

        private UL thirdOptimizer;

        /// <summary>
        /// Set on load when the application language is French. It chooses between the paired
        /// caption and message keys throughout the form.
        /// </summary>
        private bool alternateLanguage = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its E event is wired to OnApplyClick, which hides the form without calling DA.
        /// </summary>
        private L bottomBar;

        private GroupBox optimizationsGroupBox;

        private GroupBox resultsGroupBox;

        private ProgressBar progressBar;

        private KCX restoreButton;

        private KCX optimizeButton;

        private Panel optimizationsPanel;

        private Panel resultsPanel;

        private GroupBox progressGroupBox;

        private Label descriptionLabel;

        private TextBox totalChangeTextBox;

        private Label totalChangeLabel;

        private TextBox newTotalTextBox;

        private Label newTotalLabel;

        private TextBox originalTotalTextBox;

        private Label originalTotalLabel;

        private Label familyTotalLabel;

        private GroupBox partnerGroupBox;

        private Label partnerChangeLabel;

        private TextBox partnerChangeTextBox;

        private TextBox partnerNewBalanceTextBox;

        private TextBox partnerOriginalBalanceTextBox;

        private Label partnerBalanceLabel;

        private TextBox partnerNewRefundTextBox;

        private TextBox partnerOriginalRefundTextBox;

        private Label partnerRefundLabel;

        private Label partnerAfterLabel;

        private Label partnerBeforeLabel;

        private GroupBox primaryGroupBox;

        private TextBox primaryChangeTextBox;

        private Label primaryChangeLabel;

        private TextBox primaryNewBalanceTextBox;

        private TextBox primaryOriginalBalanceTextBox;

        private Label primaryBalanceLabel;

        private TextBox primaryNewRefundTextBox;

        private TextBox primaryOriginalRefundTextBox;

        private Label primaryRefundLabel;

        private Label primaryAfterLabel;

        private Label primaryBeforeLabel;

        private KCX closeButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="ML"/> form.
        /// </summary>
        public ML()
        {
            this.InitializeComponent();
            // The form is meant to be shown over the main window, not as a separate taskbar entry.
            this.ShowInTaskbar = false;
        }

        private void ApplyAlternateLanguage()
        {
            this.optimizationsGroupBox.Text = KE.K(449107);
            this.resultsGroupBox.Text = KE.K(449156);
            this.totalChangeLabel.Text = KE.K(21145);
            this.newTotalLabel.Text = KE.K(448396);
            // This caption does not last. ShowOriginalResults runs after this method on load and
            // replaces it with a refund or owing text, and a finished run does the same for the
            // new total label.
            this.originalTotalLabel.Text = KE.K(21199);
            this.familyTotalLabel.Text = KE.K(21234);
            // Both spouses' group boxes share the same captions, so each text is assigned once to
            // both labels.
            this.partnerChangeLabel.Text = (this.primaryChangeLabel.Text = KE.K(21269));
            this.partnerBalanceLabel.Text = (this.primaryBalanceLabel.Text = KE.K(448448));
            this.partnerRefundLabel.Text = (this.primaryRefundLabel.Text = KE.K(449173));
            this.partnerAfterLabel.Text = (this.primaryAfterLabel.Text = KE.K(21316));
            this.partnerBeforeLabel.Text = (this.primaryBeforeLabel.Text = KE.K(21327));
            this.restoreButton.Text = KE.K(449200);
            this.optimizeButton.Text = KE.K(449217);
            this.progressGroupBox.Text = KE.K(449264);
            this.closeButton.Text = KE.K(449287);
            this.Text = KE.K(449324);
            this.descriptionLabel.Text = KE.K(449375);
        }

        /// <summary>
        /// Gets whether the current return and its partner's return hold amounts that the optimizations apply to.
        /// </summary>
        public static bool XK
        {
            get
            {
                // Read each time the property is read, so the answer follows whichever return is
                // current at that moment.
                TaxEngineManager primaryReturn = TaxApplication.CurrentEngineManager;
                // If the current return fails the AA check, the partner's return is never looked
                // up and nothing is offered.
                if (!primaryReturn.IsLinkedReturns)
                {
                    return false;
                }
                TaxEngineManager partnerReturn = TaxApplication.EngineForId(primaryReturn.SpouseReturnId);
                // Nonzero means at least one optimization has something to work on. The amounts
                // from both returns are summed, so a positive amount on either spouse's return is
                // enough. Any negative term lowers the sum, so a total of zero or less falls
                // through to the next checks.
                if (primaryReturn.GetMultiValue(KE.K(16992), KE.K(16997)) + primaryReturn.GetMultiValue(KE.K(17010), KE.K(16997)) + primaryReturn.GetMultiValue(KE.K(13984), KE.K(17025)) + primaryReturn.GetMultiValue(KE.K(16977), KE.K(145737)) + primaryReturn.GetValue(KE.K(17057), KE.K(17097)) + (partnerReturn.GetMultiValue(KE.K(16992), KE.K(16997)) + partnerReturn.GetMultiValue(KE.K(17010), KE.K(16997)) + partnerReturn.GetMultiValue(KE.K(13984), KE.K(17025))) + partnerReturn.GetMultiValue(KE.K(16977), KE.K(145737)) + partnerReturn.GetValue(KE.K(17057), KE.K(17097)) > 0.0)
                {
                    return true;
                }
                // Reached only when the first sum is zero or less. For example, primary terms
                // summing to -40 and partner terms summing to 30 give -10, so this second pair of
                // values decides instead.
                if (primaryReturn.GetValue(KE.K(40992), KE.K(449825)) + partnerReturn.GetValue(KE.K(40992), KE.K(449825)) > 0.0)
                {
                    return true;
                }
                // Last check: only the current return's box is read here, not the partner's.
                return primaryReturn.IsChecked(KE.K(168794), KE.K(272649));
            }
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent, so the controls, baselines and original
        /// figures are set up once, when the form is first shown, not when it is constructed.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            TaxEngineManager primaryReturn = TaxApplication.CurrentEngineManager;
            TaxEngineManager partnerReturn = TaxApplication.EngineForId(primaryReturn.SpouseReturnId);
            // Each return is expected to hold at least one row in this table. Only the first row
            // is used, as the source of the refund (HZ) and balance owing (SZ).
            this.primaryData = (primaryReturn.FedTables[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow);
            this.partnerData = (partnerReturn.FedTables[KE.K(40946)].Rows[0] as TaxDataRep.UserTaxResultRow);
            // Each caption joins two strings from the same return with a separator key between
            // them.
            this.primaryGroupBox.Text = primaryReturn.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + primaryReturn.GetString(KE.K(72), KE.K(19722));
            this.partnerGroupBox.Text = partnerReturn.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + partnerReturn.GetString(KE.K(72), KE.K(19722));
            this.bottomBar.P = true;
            this.firstOptimizer = new UQ();
            // Each control gets its own handler. The three handlers do the same counting.
            this.firstOptimizer.V += new UW(this.OnFirstOptimizerProgress);
            // The progress bar's range is the total of the step counts (BA) of all three
            // optimizers. Each progress event moves the bar by one.
            this.progressBar.Maximum = this.firstOptimizer.BA;
            this.optimizationsPanel.Controls.Add(this.firstOptimizer);
            // The optimizers are stacked down the panel, each placed just below the one before it.
            // The panel scrolls if they don't fit.
            int x = this.firstOptimizer.Location.X;
            int y = this.firstOptimizer.Location.Y + this.firstOptimizer.Size.Height;
            // This control's Location is set explicitly, while the first control keeps its default
            // location.
            this.secondOptimizer = new KL();
            this.secondOptimizer.Location = new Point(x, y);
            this.secondOptimizer.V += new UW(this.OnSecondOptimizerProgress);
            this.optimizationsPanel.Controls.Add(this.secondOptimizer);
            this.progressBar.Maximum += this.secondOptimizer.BA;
            y += this.secondOptimizer.Height;
            this.thirdOptimizer = new UL();
            this.thirdOptimizer.Location = new Point(x, y);
            this.thirdOptimizer.V += new UW(this.OnThirdOptimizerProgress);
            this.optimizationsPanel.Controls.Add(this.thirdOptimizer);
            this.progressBar.Maximum += this.thirdOptimizer.BA;

            // The baseline is taken once, before any optimizer runs. The change boxes show the
            // later net amount minus this value. For example, refund 500 and balance 0 give a
            // baseline of 500, and a later net of 650 shows a change of 150.
            this.primaryInitialAmount = this.primaryData.Line484;
            // This subtracts both lines, while PrimaryNetAmount keeps only the larger one. With
            // Line484 at 300 and Line485 at 100, the baseline is 200 but the net is 300, so the
            // change box reads 100 even if a run leaves the row as it was.
            this.primaryInitialAmount -= this.primaryData.Line485;

            this.partnerInitialAmount = this.partnerData.Line484;
            this.partnerInitialAmount -= this.partnerData.Line485;

            // The French texts from ApplyAlternateLanguage replace the captions set by the
            // designer; the original total's label is then chosen for a refund or an amount owing.
            this.alternateLanguage = (TaxApplication.taxFormLanguage == TaxFormLanguage.French);

            if (this.alternateLanguage)
            {
                this.ApplyAlternateLanguage();
            }

            // Reads the rows directly rather than the baseline fields just stored.
            this.ShowOriginalResults();
        }

        /// <summary>
        /// The step argument is ignored, so the bar only counts events. With BA values of 10, 5 and
        /// 5 the maximum is 20, and a twenty-first event sends the bar back to 0.
        /// </summary>
        private void OnThirdOptimizerProgress(object sender, int step)
        {
            // Once the bar is full it goes back to zero instead of going up. Setting Value above
            // Maximum throws ArgumentOutOfRangeException, so extra steps must not push it past the
            // top.
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.progressBar.Value = 0;
            }
            else
            {
                ProgressBar bar = this.progressBar;
                int value = bar.Value;
                bar.Value = value + 1;
            }
            // The optimizers run on the UI thread. DoEvents lets the bar and captions repaint
            // between steps, and it also lets other queued input run in the middle of a step.
            Application.DoEvents();
        }

        /// <summary>
        /// Called only from OnFormLoad. Restoring does not call it again, so after a restore the
        /// after and change boxes keep the last run's figures.
        /// </summary>
        private void ShowOriginalResults()
        {
            // The family total is shown as an absolute value, and the label says whether it is a
            // refund or an amount owing. A total of -250 is shown as 250 under the owing label.
            double total = this.PrimaryNetAmount + this.PartnerNetAmount;
            if (total < 0.0)
            {
                this.originalTotalLabel.Text = (this.alternateLanguage ? KE.K(448506) : KE.K(19744));
                total *= -1.0;
            }
            else
            {
                this.originalTotalLabel.Text = (this.alternateLanguage ? KE.K(448539) : KE.K(19822));
            }
            this.originalTotalTextBox.Text = this.FormatAmount(total);

            // These boxes show Line484 and Line485 as they stand, not the signed net, so both can
            // be nonzero at once.
            this.primaryOriginalRefundTextBox.Text = this.FormatAmount(this.primaryData.Line484);
            this.primaryOriginalBalanceTextBox.Text = this.FormatAmount(this.primaryData.Line485);
            this.partnerOriginalRefundTextBox.Text = this.FormatAmount(this.partnerData.Line484);
            this.partnerOriginalBalanceTextBox.Text = this.FormatAmount(this.partnerData.Line485);

            // The "after" boxes stay empty until a run finishes, so stale results are never shown
            // next to the original amounts.
            this.primaryNewRefundTextBox.Text = "";
            this.primaryNewBalanceTextBox.Text = "";
            this.partnerNewRefundTextBox.Text = "";
            this.partnerNewBalanceTextBox.Text = "";
            this.primaryChangeTextBox.Text = "";
            this.partnerChangeTextBox.Text = "";

            // Restore and close become available only after a run has finished.
            this.restoreButton.Enabled = false;
            this.closeButton.Enabled = false;
        }

        /// <summary>
        /// Same counting as OnThirdOptimizerProgress, subscribed to the second control's V event.
        /// </summary>
        private void OnSecondOptimizerProgress(object sender, int step)
        {
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.progressBar.Value = 0;
            }
            else
            {
                ProgressBar bar = this.progressBar;
                int value = bar.Value;
                bar.Value = value + 1;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Same counting again, for the first control's V event.
        /// </summary>
        private void OnFirstOptimizerProgress(object sender, int step)
        {
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.progressBar.Value = 0;
            }
            else
            {
                ProgressBar bar = this.progressBar;
                int value = bar.Value;
                bar.Value = value + 1;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// This is the signed net: a refund counts as positive and a balance owing as negative.
        /// When the two are equal, the balance branch is used. For example, HZ 300 and SZ 0 give
        /// 300, while HZ 0 and SZ 120 give -120.
        /// </summary>
        private double PrimaryNetAmount
        {
            get
            {
                double result = 0.0;
                if (this.primaryData.Line484 > this.primaryData.Line485)
                {
                    result += this.primaryData.Line484;
                }
                else
                {
                    result -= this.primaryData.Line485;
                }
                return result;
            }
        }

        /// <summary>
        /// Mirrors PrimaryNetAmount for the partner's row. The totals and change boxes add the two
        /// together, so any change to the sign rule must be made in both.
        /// </summary>
        private double PartnerNetAmount
        {
            get
            {
                double result = 0.0;
                if (this.partnerData.Line484 > this.partnerData.Line485)
                {
                    result += this.partnerData.Line484;
                }
                else
                {
                    result -= this.partnerData.Line485;
                }
                return result;
            }
        }

        /// <summary>
        /// Checks first, then runs the selected controls, fills the results and calls JA. The
        /// checks return before SuspendUI is set, so a rejected click changes neither return.
        /// </summary>
        private void OnOptimizeClick(object sender, EventArgs e)
        {
            try
            {
                // If no optimizer is selected (WA), the user gets a message and nothing on either
                // return is touched.
                if ((this.firstOptimizer == null || !this.firstOptimizer.WA) && (this.secondOptimizer == null || !this.secondOptimizer.WA) && (this.thirdOptimizer == null || !this.thirdOptimizer.WA))
                {
                    DialogResult dialogResult = MessageBox.Show(this.alternateLanguage ? KE.K(449840) : KE.K(449976), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The first optimizer needs this value on the current return to be at least 1
                // before it may run. If it isn't, the whole run stops before anything is changed.
                if (this.firstOptimizer != null && this.firstOptimizer.WA && !(TaxApplication.CurrentEngineManager.GetValue(KE.K(168794), KE.K(168921)) >= 1.0))
                {
                    // This message has no caption or icon, and it chooses its text by testing for
                    // English, while the other messages test alternateLanguage.
                    DialogResult dialogResult = MessageBox.Show((TaxApplication.taxFormLanguage == TaxFormLanguage.English) ? KE.K(169138) : KE.K(168932));
                    return;
                }
                // DZ stays true for the whole run. It is set back to false only in the finally
                // block.
                TaxApplication.SuspendUI = true;
                // The bar starts at 0 on each run, even if an earlier run left it full.
                this.progressBar.Value = 0;
                if (this.firstOptimizer != null && this.firstOptimizer.WA)
                {
                    this.progressGroupBox.Text = (this.alternateLanguage ? KE.K(450196) : KE.K(450091));
                    // DoEvents handles pending messages so the new caption can repaint before the
                    // calls below, which run on this thread.
                    Application.DoEvents();
                    // Each selected optimizer runs in the order first, second, third. The second
                    // and third call XA before QA and NA, but the first does not.
                    this.firstOptimizer.QA();
                    this.firstOptimizer.NA();
                }
                if (this.secondOptimizer != null && this.secondOptimizer.WA)
                {
                    this.progressGroupBox.Text = (this.alternateLanguage ? KE.K(450455) : KE.K(450366));
                    Application.DoEvents();
                    this.secondOptimizer.XA();
                    this.secondOptimizer.QA();
                    this.secondOptimizer.NA();
                }
                if (this.thirdOptimizer != null && this.thirdOptimizer.WA)
                {
                    this.progressGroupBox.Text = (this.alternateLanguage ? KE.K(450661) : KE.K(450580));
                    Application.DoEvents();
                    this.thirdOptimizer.XA();
                    this.thirdOptimizer.QA();
                    this.thirdOptimizer.NA();
                }
                // Restore and close are enabled only after every selected optimizer has finished,
                // or in the catch block after one failed. The finally block uses this flag to tell
                // whether the run ended.
                this.restoreButton.Enabled = true;
                this.closeButton.Enabled = true;

                // These read the row objects captured on load, so they show new figures only if
                // the calls above changed those rows.
                this.primaryNewRefundTextBox.Text = this.FormatAmount(this.primaryData.Line484);
                this.primaryNewBalanceTextBox.Text = this.FormatAmount(this.primaryData.Line485);
                this.partnerNewRefundTextBox.Text = this.FormatAmount(this.partnerData.Line484);
                this.partnerNewBalanceTextBox.Text = this.FormatAmount(this.partnerData.Line485);
                // Each spouse's change is their new signed net minus their baseline, so a positive
                // number means more money back or less owing.
                this.primaryChangeTextBox.Text = this.FormatAmount(this.PrimaryNetAmount - this.primaryInitialAmount);
                this.partnerChangeTextBox.Text = this.FormatAmount(this.PartnerNetAmount - this.partnerInitialAmount);

                double total = this.PrimaryNetAmount + this.PartnerNetAmount;
                // Same sign handling as ShowOriginalResults, applied to newTotalLabel with its own
                // pair of keys.
                if (total < 0.0)
                {
                    this.newTotalLabel.Text = (this.alternateLanguage ? KE.K(448582) : KE.K(19886));
                    total *= -1.0;
                }
                else
                {
                    this.newTotalLabel.Text = (this.alternateLanguage ? KE.K(448615) : KE.K(19927));
                }
                this.newTotalTextBox.Text = this.FormatAmount(total);
                // The family change is based on the signed amounts, not on the absolute totals
                // shown above it. For example, a total going from -100 to 50 shows a change of
                // 150.
                this.totalChangeTextBox.Text = this.FormatAmount(this.PrimaryNetAmount + this.PartnerNetAmount - (this.primaryInitialAmount + this.partnerInitialAmount));

                // JA is called only after all the result boxes are filled, so the new amounts are
                // read before it runs.
                if (this.firstOptimizer != null && this.firstOptimizer.WA)
                {
                    this.firstOptimizer.JA();
                }
                if (this.secondOptimizer != null && this.secondOptimizer.WA)
                {
                    this.secondOptimizer.JA();
                }
                if (this.thirdOptimizer != null && this.thirdOptimizer.WA)
                {
                    this.thirdOptimizer.JA();
                }
            }
            catch (Exception ex)
            {
                // A failed run ends too: restore and close come back, so its partial changes can
                // be undone.
                this.restoreButton.Enabled = true;
                this.closeButton.Enabled = true;
                // The exception's message is passed to BZM.N with MSGID.ErrorDetails. The caption
                // key is the same one the no-selection message uses.
                MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The bar is filled, the caption changed and DZ cleared only when the run ended,
                // finished or failed, as shown by the restore button being enabled.
                if (this.restoreButton.Enabled)
                {
                    // This also runs after the early returns above if restore is still enabled
                    // from an earlier run. In that case it fills the bar and sets the finished
                    // caption again.
                    TaxApplication.SuspendUI = false;
                    this.progressBar.Value = this.progressBar.Maximum;
                    this.progressGroupBox.Text = (this.alternateLanguage ? KE.K(450781) : KE.K(450772));
                }
            }
        }

        private string FormatAmount(double value)
        {
            // Zero gets its own fixed text rather than the number format used for every other
            // value.
            if (value == 0.0)
            {
                // Only an exact zero takes this branch. A value such as 0.001 goes through the
                // format string instead.
                return KE.K(19957);
            }
            return string.Format(KE.K(17040), value);
        }

        /// <summary>
        /// DA is called only on the optimizers that are currently selected. If an optimizer's
        /// selection changes after a run, it is skipped here.
        /// </summary>
        private void RestoreOptimizations()
        {
            if (this.firstOptimizer != null && this.firstOptimizer.WA)
            {
                this.firstOptimizer.DA();
            }
            if (this.secondOptimizer != null && this.secondOptimizer.WA)
            {
                this.secondOptimizer.DA();
            }
            if (this.thirdOptimizer != null && this.thirdOptimizer.WA)
            {
                this.thirdOptimizer.DA();
            }
        }

        private void OnRestoreClick(object sender, EventArgs e)
        {
            // Restore leaves the result boxes as they are, and it does not disable itself, so it
            // can be clicked again.
            this.RestoreOptimizations();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            // Closing undoes the optimizations first, so changes the user did not accept are not
            // kept. Hide leaves the form instance alive so it can be shown again.
            this.RestoreOptimizations();
            base.Hide();
        }

        /// <summary>
        /// Accepting calls XU on the current return for each selected optimizer and does not call
        /// DA, so the changes stay.
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            // RefreshTable is called only on the current return, never on the partner's, with one
            // table key for each selected control.
            if (this.firstOptimizer != null && this.firstOptimizer.WA)
            {
                TaxApplication.CurrentEngineManager.RefreshTable(KE.K(168794));
            }
            if (this.secondOptimizer != null && this.secondOptimizer.WA)
            {
                TaxApplication.CurrentEngineManager.RefreshTable(KE.K(17057));
            }
            if (this.thirdOptimizer != null && this.thirdOptimizer.WA)
            {
                TaxApplication.CurrentEngineManager.RefreshTable(KE.K(14489));
            }
            // Hide keeps the instance. A later Show does not raise Load again, so the baselines
            // and controls stay as they were first set up.
            base.Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The optimizer controls are not made here. They are added to
        /// optimizationsPanel on load, and its AutoScroll lets them go past its 338-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ML));
            this.optimizationsGroupBox = new GroupBox();
            this.optimizationsPanel = new Panel();
            this.resultsGroupBox = new GroupBox();
            this.resultsPanel = new Panel();
            this.totalChangeTextBox = new TextBox();
            this.totalChangeLabel = new Label();
            this.newTotalTextBox = new TextBox();
            this.newTotalLabel = new Label();
            this.originalTotalTextBox = new TextBox();
            this.originalTotalLabel = new Label();
            this.familyTotalLabel = new Label();
            this.partnerGroupBox = new GroupBox();
            this.partnerChangeLabel = new Label();
            this.partnerChangeTextBox = new TextBox();
            this.partnerNewBalanceTextBox = new TextBox();
            this.partnerOriginalBalanceTextBox = new TextBox();
            this.partnerBalanceLabel = new Label();
            this.partnerNewRefundTextBox = new TextBox();
            this.partnerOriginalRefundTextBox = new TextBox();
            this.partnerRefundLabel = new Label();
            this.partnerAfterLabel = new Label();
            this.partnerBeforeLabel = new Label();
            this.primaryGroupBox = new GroupBox();
            this.primaryChangeTextBox = new TextBox();
            this.primaryChangeLabel = new Label();
            this.primaryNewBalanceTextBox = new TextBox();
            this.primaryOriginalBalanceTextBox = new TextBox();
            this.primaryBalanceLabel = new Label();
            this.primaryNewRefundTextBox = new TextBox();
            this.primaryOriginalRefundTextBox = new TextBox();
            this.primaryRefundLabel = new Label();
            this.primaryAfterLabel = new Label();
            this.primaryBeforeLabel = new Label();
            this.progressBar = new ProgressBar();
            this.restoreButton = new KCX();
            this.optimizeButton = new KCX();
            this.progressGroupBox = new GroupBox();
            this.descriptionLabel = new Label();
            this.closeButton = new KCX();
            this.bottomBar = new L();
            this.optimizationsGroupBox.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.resultsPanel.SuspendLayout();
            this.partnerGroupBox.SuspendLayout();
            this.primaryGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.optimizationsGroupBox.Controls.Add(this.optimizationsPanel);
            this.optimizationsGroupBox.ForeColor = SystemColors.WindowText;
            this.optimizationsGroupBox.Location = new Point(12, 58);
            this.optimizationsGroupBox.Name = KE.K(6166);
            this.optimizationsGroupBox.Size = new Size(435, 363);
            this.optimizationsGroupBox.TabIndex = 1;
            this.optimizationsGroupBox.TabStop = false;
            this.optimizationsGroupBox.Text = KE.K(450796);
            this.optimizationsPanel.AutoScroll = true;
            this.optimizationsPanel.AutoScrollMargin = new Size(10, 0);
            this.optimizationsPanel.Location = new Point(6, 19);
            this.optimizationsPanel.Name = KE.K(450843);
            this.optimizationsPanel.Size = new Size(420, 338);
            this.optimizationsPanel.TabIndex = 0;
            this.resultsGroupBox.Controls.Add(this.resultsPanel);
            this.resultsGroupBox.ForeColor = SystemColors.WindowText;
            this.resultsGroupBox.Location = new Point(453, 58);
            this.resultsGroupBox.Name = KE.K(13309);
            this.resultsGroupBox.Size = new Size(411, 363);
            this.resultsGroupBox.TabIndex = 2;
            this.resultsGroupBox.TabStop = false;
            this.resultsGroupBox.Text = KE.K(450870);
            this.resultsPanel.Controls.Add(this.totalChangeTextBox);
            this.resultsPanel.Controls.Add(this.totalChangeLabel);
            this.resultsPanel.Controls.Add(this.newTotalTextBox);
            this.resultsPanel.Controls.Add(this.newTotalLabel);
            this.resultsPanel.Controls.Add(this.originalTotalTextBox);
            this.resultsPanel.Controls.Add(this.originalTotalLabel);
            this.resultsPanel.Controls.Add(this.familyTotalLabel);
            this.resultsPanel.Controls.Add(this.partnerGroupBox);
            this.resultsPanel.Controls.Add(this.primaryGroupBox);
            this.resultsPanel.Location = new Point(6, 19);
            this.resultsPanel.Name = KE.K(450883);
            this.resultsPanel.Size = new Size(400, 338);
            this.resultsPanel.TabIndex = 0;
            this.totalChangeTextBox.BackColor = SystemColors.Window;
            this.totalChangeTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.totalChangeTextBox.Location = new Point(297, 240);
            this.totalChangeTextBox.Name = KE.K(20095);
            this.totalChangeTextBox.ReadOnly = true;
            this.totalChangeTextBox.Size = new Size(95, 20);
            this.totalChangeTextBox.TabIndex = 36;
            this.totalChangeTextBox.TextAlign = HorizontalAlignment.Right;
            this.totalChangeLabel.Location = new Point(141, 243);
            this.totalChangeLabel.Name = KE.K(20118);
            this.totalChangeLabel.Size = new Size(153, 13);
            this.totalChangeLabel.TabIndex = 35;
            this.totalChangeLabel.Text = KE.K(20133);
            this.totalChangeLabel.TextAlign = ContentAlignment.MiddleRight;
            this.newTotalTextBox.BackColor = SystemColors.Window;
            this.newTotalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.newTotalTextBox.Location = new Point(297, 218);
            this.newTotalTextBox.Name = KE.K(20152);
            this.newTotalTextBox.ReadOnly = true;
            this.newTotalTextBox.Size = new Size(95, 20);
            this.newTotalTextBox.TabIndex = 34;
            this.newTotalTextBox.TextAlign = HorizontalAlignment.Right;
            this.newTotalLabel.Location = new Point(141, 221);
            this.newTotalLabel.Name = KE.K(20173);
            this.newTotalLabel.Size = new Size(153, 13);
            this.newTotalLabel.TabIndex = 33;
            this.newTotalLabel.Text = KE.K(20192);
            this.newTotalLabel.TextAlign = ContentAlignment.MiddleRight;
            this.originalTotalTextBox.BackColor = SystemColors.Window;
            this.originalTotalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.originalTotalTextBox.Location = new Point(297, 195);
            this.originalTotalTextBox.Name = KE.K(20235);
            this.originalTotalTextBox.ReadOnly = true;
            this.originalTotalTextBox.Size = new Size(95, 20);
            this.originalTotalTextBox.TabIndex = 32;
            this.originalTotalTextBox.TextAlign = HorizontalAlignment.Right;
            this.originalTotalLabel.Location = new Point(152, 198);
            this.originalTotalLabel.Name = KE.K(20256);
            this.originalTotalLabel.Size = new Size(142, 13);
            this.originalTotalLabel.TabIndex = 31;
            this.originalTotalLabel.Text = KE.K(20275);
            this.originalTotalLabel.TextAlign = ContentAlignment.MiddleRight;
            this.familyTotalLabel.AutoSize = true;
            this.familyTotalLabel.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.familyTotalLabel.Location = new Point(3, 197);
            this.familyTotalLabel.Name = KE.K(20320);
            this.familyTotalLabel.Size = new Size(143, 13);
            this.familyTotalLabel.TabIndex = 30;
            this.familyTotalLabel.Text = KE.K(20335);
            this.partnerGroupBox.Controls.Add(this.partnerChangeLabel);
            this.partnerGroupBox.Controls.Add(this.partnerChangeTextBox);
            this.partnerGroupBox.Controls.Add(this.partnerNewBalanceTextBox);
            this.partnerGroupBox.Controls.Add(this.partnerOriginalBalanceTextBox);
            this.partnerGroupBox.Controls.Add(this.partnerBalanceLabel);
            this.partnerGroupBox.Controls.Add(this.partnerNewRefundTextBox);
            this.partnerGroupBox.Controls.Add(this.partnerOriginalRefundTextBox);
            this.partnerGroupBox.Controls.Add(this.partnerRefundLabel);
            this.partnerGroupBox.Controls.Add(this.partnerAfterLabel);
            this.partnerGroupBox.Controls.Add(this.partnerBeforeLabel);
            this.partnerGroupBox.Location = new Point(200, 59);
            this.partnerGroupBox.Name = KE.K(20382);
            this.partnerGroupBox.Size = new Size(195, 111);
            this.partnerGroupBox.TabIndex = 29;
            this.partnerGroupBox.TabStop = false;
            this.partnerGroupBox.Text = KE.K(20403);
            this.partnerChangeLabel.Location = new Point(11, 80);
            this.partnerChangeLabel.Name = KE.K(20416);
            this.partnerChangeLabel.Size = new Size(108, 13);
            this.partnerChangeLabel.TabIndex = 20;
            this.partnerChangeLabel.Text = KE.K(20433);
            this.partnerChangeLabel.TextAlign = ContentAlignment.MiddleRight;
            this.partnerChangeTextBox.BackColor = SystemColors.Window;
            this.partnerChangeTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.partnerChangeTextBox.Location = new Point(125, 77);
            this.partnerChangeTextBox.Name = KE.K(20456);
            this.partnerChangeTextBox.ReadOnly = true;
            this.partnerChangeTextBox.Size = new Size(68, 20);
            this.partnerChangeTextBox.TabIndex = 19;
            this.partnerChangeTextBox.TextAlign = HorizontalAlignment.Right;
            this.partnerNewBalanceTextBox.BackColor = SystemColors.Window;
            this.partnerNewBalanceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.partnerNewBalanceTextBox.Location = new Point(125, 56);
            this.partnerNewBalanceTextBox.Name = KE.K(20475);
            this.partnerNewBalanceTextBox.ReadOnly = true;
            this.partnerNewBalanceTextBox.Size = new Size(68, 20);
            this.partnerNewBalanceTextBox.TabIndex = 16;
            this.partnerNewBalanceTextBox.TextAlign = HorizontalAlignment.Right;
            this.partnerOriginalBalanceTextBox.BackColor = SystemColors.Window;
            this.partnerOriginalBalanceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.partnerOriginalBalanceTextBox.Location = new Point(56, 56);
            this.partnerOriginalBalanceTextBox.Name = KE.K(20496);
            this.partnerOriginalBalanceTextBox.ReadOnly = true;
            this.partnerOriginalBalanceTextBox.Size = new Size(68, 20);
            this.partnerOriginalBalanceTextBox.TabIndex = 15;
            this.partnerOriginalBalanceTextBox.TextAlign = HorizontalAlignment.Right;
            this.partnerBalanceLabel.AutoSize = true;
            this.partnerBalanceLabel.Location = new Point(11, 58);
            this.partnerBalanceLabel.Name = KE.K(20517);
            this.partnerBalanceLabel.Size = new Size(37, 13);
            this.partnerBalanceLabel.TabIndex = 14;
            this.partnerBalanceLabel.Text = KE.K(448844);
            this.partnerNewRefundTextBox.BackColor = SystemColors.Window;
            this.partnerNewRefundTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.partnerNewRefundTextBox.Location = new Point(125, 35);
            this.partnerNewRefundTextBox.Name = KE.K(20543);
            this.partnerNewRefundTextBox.ReadOnly = true;
            this.partnerNewRefundTextBox.Size = new Size(68, 20);
            this.partnerNewRefundTextBox.TabIndex = 13;
            this.partnerNewRefundTextBox.TextAlign = HorizontalAlignment.Right;
            this.partnerOriginalRefundTextBox.BackColor = SystemColors.Window;
            this.partnerOriginalRefundTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.partnerOriginalRefundTextBox.Location = new Point(56, 35);
            this.partnerOriginalRefundTextBox.Name = KE.K(20564);
            this.partnerOriginalRefundTextBox.ReadOnly = true;
            this.partnerOriginalRefundTextBox.Size = new Size(68, 20);
            this.partnerOriginalRefundTextBox.TabIndex = 12;
            this.partnerOriginalRefundTextBox.TextAlign = HorizontalAlignment.Right;
            this.partnerRefundLabel.AutoSize = true;
            this.partnerRefundLabel.Location = new Point(11, 38);
            this.partnerRefundLabel.Name = KE.K(20585);
            this.partnerRefundLabel.Size = new Size(42, 13);
            this.partnerRefundLabel.TabIndex = 11;
            this.partnerRefundLabel.Text = KE.K(448855);
            this.partnerAfterLabel.AutoSize = true;
            this.partnerAfterLabel.Location = new Point(135, 16);
            this.partnerAfterLabel.Name = KE.K(20613);
            this.partnerAfterLabel.Size = new Size(42, 13);
            this.partnerAfterLabel.TabIndex = 10;
            this.partnerAfterLabel.Text = KE.K(20628);
            this.partnerBeforeLabel.AutoSize = true;
            this.partnerBeforeLabel.Location = new Point(64, 16);
            this.partnerBeforeLabel.Name = KE.K(20639);
            this.partnerBeforeLabel.Size = new Size(50, 13);
            this.partnerBeforeLabel.TabIndex = 9;
            this.partnerBeforeLabel.Text = KE.K(20654);
            this.primaryGroupBox.Controls.Add(this.primaryChangeTextBox);
            this.primaryGroupBox.Controls.Add(this.primaryChangeLabel);
            this.primaryGroupBox.Controls.Add(this.primaryNewBalanceTextBox);
            this.primaryGroupBox.Controls.Add(this.primaryOriginalBalanceTextBox);
            this.primaryGroupBox.Controls.Add(this.primaryBalanceLabel);
            this.primaryGroupBox.Controls.Add(this.primaryNewRefundTextBox);
            this.primaryGroupBox.Controls.Add(this.primaryOriginalRefundTextBox);
            this.primaryGroupBox.Controls.Add(this.primaryRefundLabel);
            this.primaryGroupBox.Controls.Add(this.primaryAfterLabel);
            this.primaryGroupBox.Controls.Add(this.primaryBeforeLabel);
            this.primaryGroupBox.Location = new Point(3, 59);
            this.primaryGroupBox.Name = KE.K(20747);
            this.primaryGroupBox.Size = new Size(195, 111);
            this.primaryGroupBox.TabIndex = 28;
            this.primaryGroupBox.TabStop = false;
            this.primaryGroupBox.Text = KE.K(20768);
            this.primaryChangeTextBox.BackColor = SystemColors.Window;
            this.primaryChangeTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.primaryChangeTextBox.Location = new Point(124, 77);
            this.primaryChangeTextBox.Name = KE.K(20781);
            this.primaryChangeTextBox.ReadOnly = true;
            this.primaryChangeTextBox.Size = new Size(68, 20);
            this.primaryChangeTextBox.TabIndex = 19;
            this.primaryChangeTextBox.TextAlign = HorizontalAlignment.Right;
            this.primaryChangeLabel.Location = new Point(9, 80);
            this.primaryChangeLabel.Name = KE.K(20800);
            this.primaryChangeLabel.Size = new Size(108, 13);
            this.primaryChangeLabel.TabIndex = 17;
            this.primaryChangeLabel.Text = KE.K(20433);
            this.primaryChangeLabel.TextAlign = ContentAlignment.MiddleRight;
            this.primaryNewBalanceTextBox.BackColor = SystemColors.Window;
            this.primaryNewBalanceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.primaryNewBalanceTextBox.Location = new Point(124, 56);
            this.primaryNewBalanceTextBox.Name = KE.K(20817);
            this.primaryNewBalanceTextBox.ReadOnly = true;
            this.primaryNewBalanceTextBox.Size = new Size(68, 20);
            this.primaryNewBalanceTextBox.TabIndex = 16;
            this.primaryNewBalanceTextBox.TextAlign = HorizontalAlignment.Right;
            this.primaryOriginalBalanceTextBox.BackColor = SystemColors.Window;
            this.primaryOriginalBalanceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.primaryOriginalBalanceTextBox.Location = new Point(55, 56);
            this.primaryOriginalBalanceTextBox.Name = KE.K(20838);
            this.primaryOriginalBalanceTextBox.ReadOnly = true;
            this.primaryOriginalBalanceTextBox.Size = new Size(68, 20);
            this.primaryOriginalBalanceTextBox.TabIndex = 15;
            this.primaryOriginalBalanceTextBox.TextAlign = HorizontalAlignment.Right;
            this.primaryBalanceLabel.AutoSize = true;
            this.primaryBalanceLabel.Location = new Point(9, 58);
            this.primaryBalanceLabel.Name = KE.K(20859);
            this.primaryBalanceLabel.Size = new Size(40, 13);
            this.primaryBalanceLabel.TabIndex = 14;
            this.primaryBalanceLabel.Text = KE.K(20530);
            this.primaryNewRefundTextBox.BackColor = SystemColors.Window;
            this.primaryNewRefundTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.primaryNewRefundTextBox.Location = new Point(124, 35);
            this.primaryNewRefundTextBox.Name = KE.K(20872);
            this.primaryNewRefundTextBox.ReadOnly = true;
            this.primaryNewRefundTextBox.Size = new Size(68, 20);
            this.primaryNewRefundTextBox.TabIndex = 13;
            this.primaryNewRefundTextBox.TextAlign = HorizontalAlignment.Right;
            this.primaryOriginalRefundTextBox.BackColor = SystemColors.Window;
            this.primaryOriginalRefundTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.primaryOriginalRefundTextBox.Location = new Point(55, 35);
            this.primaryOriginalRefundTextBox.Name = KE.K(20893);
            this.primaryOriginalRefundTextBox.ReadOnly = true;
            this.primaryOriginalRefundTextBox.Size = new Size(68, 20);
            this.primaryOriginalRefundTextBox.TabIndex = 12;
            this.primaryOriginalRefundTextBox.TextAlign = HorizontalAlignment.Right;
            this.primaryRefundLabel.AutoSize = true;
            this.primaryRefundLabel.Location = new Point(9, 38);
            this.primaryRefundLabel.Name = KE.K(17921);
            this.primaryRefundLabel.Size = new Size(45, 13);
            this.primaryRefundLabel.TabIndex = 11;
            this.primaryRefundLabel.Text = KE.K(20598);
            this.primaryAfterLabel.AutoSize = true;
            this.primaryAfterLabel.Location = new Point(138, 16);
            this.primaryAfterLabel.Name = KE.K(18042);
            this.primaryAfterLabel.Size = new Size(42, 13);
            this.primaryAfterLabel.TabIndex = 10;
            this.primaryAfterLabel.Text = KE.K(20628);
            this.primaryBeforeLabel.AutoSize = true;
            this.primaryBeforeLabel.Location = new Point(64, 16);
            this.primaryBeforeLabel.Name = KE.K(17442);
            this.primaryBeforeLabel.Size = new Size(50, 13);
            this.primaryBeforeLabel.TabIndex = 9;
            this.primaryBeforeLabel.Text = KE.K(20654);
            this.progressBar.Location = new Point(6, 15);
            this.progressBar.Name = KE.K(169378);
            this.progressBar.Size = new Size(361, 22);
            this.progressBar.TabIndex = 3;
            this.restoreButton.AK = Color.MidnightBlue;
            this.restoreButton.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.restoreButton.MK = Color.Black;
            this.restoreButton.CK = Color.Red;
            this.restoreButton.Location = new Point(474, 427);
            this.restoreButton.Name = KE.K(450906);
            this.restoreButton.Size = new Size(120, 31);
            this.restoreButton.TabIndex = 4;
            this.restoreButton.Text = KE.K(450931);
            this.restoreButton.Click += new EventHandler(this.OnRestoreClick);
            this.optimizeButton.AK = Color.MidnightBlue;
            this.optimizeButton.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.optimizeButton.MK = Color.Black;
            this.optimizeButton.CK = Color.Red;
            this.optimizeButton.Location = new Point(131, 427);
            this.optimizeButton.Name = KE.K(450944);
            this.optimizeButton.Size = new Size(204, 31);
            this.optimizeButton.TabIndex = 5;
            this.optimizeButton.Text = KE.K(450967);
            this.optimizeButton.Click += new EventHandler(this.OnOptimizeClick);
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.ForeColor = SystemColors.WindowText;
            this.progressGroupBox.Location = new Point(453, 5);
            this.progressGroupBox.Name = KE.K(451002);
            this.progressGroupBox.Size = new Size(373, 47);
            this.progressGroupBox.TabIndex = 6;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = KE.K(451031);
            this.descriptionLabel.ForeColor = SystemColors.WindowText;
            this.descriptionLabel.Location = new Point(13, 13);
            this.descriptionLabel.Name = KE.K(451048);
            this.descriptionLabel.Size = new Size(434, 39);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = componentResourceManager.GetString(KE.K(451065));
            this.closeButton.AK = Color.MidnightBlue;
            this.closeButton.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.closeButton.MK = Color.Black;
            this.closeButton.CK = Color.Red;
            this.closeButton.Location = new Point(716, 427);
            this.closeButton.Name = KE.K(451092);
            this.closeButton.Size = new Size(120, 31);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = KE.K(451133);
            this.closeButton.Click += new EventHandler(this.OnCloseClick);
            this.bottomBar.BackColor = Color.DeepSkyBlue;
            this.bottomBar.BorderStyle = BorderStyle.FixedSingle;
            this.bottomBar.Dock = DockStyle.Bottom;
            this.bottomBar.Location = new Point(0, 464);
            this.bottomBar.Name = KE.K(6283);
            this.bottomBar.Size = new Size(864, 46);
            this.bottomBar.TabIndex = 0;
            this.bottomBar.E += new EventHandler(this.OnApplyClick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(864, 510);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.descriptionLabel);
            base.Controls.Add(this.progressGroupBox);
            base.Controls.Add(this.optimizeButton);
            base.Controls.Add(this.restoreButton);
            base.Controls.Add(this.resultsGroupBox);
            base.Controls.Add(this.optimizationsGroupBox);
            base.Controls.Add(this.bottomBar);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = KE.K(451166);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = KE.K(451189);
            base.Load += new EventHandler(this.OnFormLoad);
            this.optimizationsGroupBox.ResumeLayout(false);
            this.resultsGroupBox.ResumeLayout(false);
            this.resultsPanel.ResumeLayout(false);
            this.resultsPanel.PerformLayout();
            this.partnerGroupBox.ResumeLayout(false);
            this.partnerGroupBox.PerformLayout();
            this.primaryGroupBox.ResumeLayout(false);
            this.primaryGroupBox.PerformLayout();
            this.progressGroupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
