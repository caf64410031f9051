/*
 * A WinForms user control compares a two-person pension split before and after optimization, with
 * amounts, two tax lines and refund totals for the taxpayer and the spouse. On Load the calculator
 * is initialized and the current column, the current share and the combined total are filled in.
 * QA runs the optimizer, fills the optimal column and moves the slider to the ratio it found.
 * Releasing the mouse on the slider tries a manual split instead. ShowOptimalValues ends by
 * putting PrimarySplit back to the calculator's original amount and election, and DA restores the
 * original data and redraws the current column. Progress values reach outside listeners through
 * event V.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenleRex.TaxEngine2021;
using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace A
{
    public class UQ : UserControl, FW, BG
    {
        /// <summary>
        /// Shared by every method here: the display methods read its split rows, tax lines and
        /// refunds, while the slider handler and ShowOptimalValues write PrimarySplit.L_E and
        /// OptimizedAmount.
        /// </summary>
        private PensionSplitOptimizer calculator;

        private IContainer components;

        private GroupBox mainGroupBox;

        private CheckBox enableSplitCheckBox;

        /// <summary>
        /// Display only: InitializeComponent disables it, and ShowCurrentValues sets it to the
        /// current share, capped at 50.
        /// </summary>
        private TrackBar currentSplitTrackBar;

        private GroupBox taxpayerGroupBox;

        private Label optimalPercentLabel;

        private Label optimalSplitLabel;

        private Label currentSplitLabel;

        /// <summary>
        /// The slider the user can move. Its MouseUp starts a manual trial, and QA moves it to the
        /// optimizer's ratio.
        /// </summary>
        private TrackBar optimalSplitTrackBar;

        private Label currentPercentLabel;

        private TextBox taxpayerOptimalAmountTextBox;

        private TextBox taxpayerCurrentAmountTextBox;

        private Label taxpayerAmountLabel;

        private Label taxpayerSecondTaxLabel;

        private TextBox taxpayerOptimalFirstTaxTextBox;

        private TextBox taxpayerCurrentFirstTaxTextBox;

        private Label taxpayerFirstTaxLabel;

        private Label taxpayerOptimalColumnLabel;

        private Label taxpayerCurrentColumnLabel;

        private GroupBox spouseGroupBox;

        private TextBox spouseDifferenceTextBox;

        private TextBox spouseOptimalSecondTaxTextBox;

        private TextBox spouseCurrentSecondTaxTextBox;

        private Label spouseSecondTaxLabel;

        private TextBox spouseOptimalFirstTaxTextBox;

        private TextBox spouseCurrentFirstTaxTextBox;

        private Label spouseFirstTaxLabel;

        private Label spouseOptimalColumnLabel;

        private Label spouseCurrentColumnLabel;

        private TextBox spouseOptimalAmountTextBox;

        private TextBox spouseCurrentAmountTextBox;

        private Label spouseAmountLabel;

        private TextBox taxpayerDifferenceTextBox;

        private Label taxpayerDifferenceLabel;

        private TextBox taxpayerOptimalSecondTaxTextBox;

        private TextBox taxpayerCurrentSecondTaxTextBox;

        private Label currentTotalLabel;

        private Label totalsLabel;

        private TextBox savingsTextBox;

        private Label savingsLabel;

        private TextBox optimalTotalTextBox;

        private Label optimalTotalLabel;

        private TextBox currentTotalTextBox;

        private Label spouseDifferenceLabel;

        /// <summary>
        /// Shown only when the calculator reports ClawbackApplies after Initialize, and its Checked
        /// state is passed to Optimize.
        /// </summary>
        private CheckBox optionCheckBox;

        /// <summary>
        /// Raised by UpdateProgress with this control as sender and an int value.
        /// </summary>
        public event UW V;

        public UQ()
        {
            this.InitializeComponent();
            // The calculator receives this control, so it must be created after
            // InitializeComponent, once the controls exist.
            this.calculator = new PensionSplitOptimizer(this);
        }

        private void LocalizeTexts()
        {
            this.mainGroupBox.Text = KE.K(325004);
            this.currentSplitLabel.Text = KE.K(21132);
            this.savingsLabel.Text = KE.K(21145);
            this.optimalTotalLabel.Text = KE.K(21164);
            this.currentTotalLabel.Text = KE.K(21199);
            this.totalsLabel.Text = KE.K(21234);
            this.spouseGroupBox.Text = KE.K(325091);
            this.taxpayerDifferenceLabel.Text = (this.spouseDifferenceLabel.Text = KE.K(21269));
            this.taxpayerSecondTaxLabel.Text = (this.spouseSecondTaxLabel.Text = KE.K(21292));
            this.taxpayerFirstTaxLabel.Text = (this.spouseFirstTaxLabel.Text = KE.K(21299));
            this.taxpayerOptimalColumnLabel.Text = (this.spouseOptimalColumnLabel.Text = KE.K(21316));
            this.taxpayerCurrentColumnLabel.Text = (this.spouseCurrentColumnLabel.Text = KE.K(21327));
            this.taxpayerAmountLabel.Text = (this.spouseAmountLabel.Text = KE.K(21338));
            this.optimalSplitLabel.Text = KE.K(21357);
            this.taxpayerGroupBox.Text = KE.K(325102);
            this.enableSplitCheckBox.Text = KE.K(325113);
            this.optionCheckBox.Text = KE.K(325182);
        }

        /// <summary>
        /// ShowOptimalValues reads the calculator state that Optimize leaves behind, so it has to
        /// run after Optimize and not before it.
        /// </summary>
        public void QA()
        {
            try
            {
                // TaxProcessor.KA stays true only while OZ runs and the result is shown. The finally block
                // clears it even if the calculation or the dialog throws.
                TaxProcessor.OptimizerIsOn = true;
                PensionSplitOptimizer.OptimizationResult result = this.calculator.Optimize(this.optionCheckBox.Checked);
                this.ShowOptimalValues();
                // QZ is a fraction; for QZ = 0.35 the trackbar shows 35. The cast truncates, so
                // 0.357 shows as 35 while the label beside it shows the formatted 35.7.
                this.optimalSplitTrackBar.Value = (int)(this.calculator.OptimizedRatio * 100.0);
                // OptimizedRatio has to stay between 0 and 0.5 because the slider's range is 0 to
                // 50. A ratio outside that range makes the Value setter throw, and the label is
                // then not updated.
                this.optimalPercentLabel.Text = this.FormatAmount(this.calculator.OptimizedRatio * 100.0) + KE.K(19739);
                // The prompt appears only when OZ returns WG.Z. Answering Yes writes into the
                // first row of the named table, so that table must have at least one row, or
                // Rows[0] throws.
                if (result == PensionSplitOptimizer.OptimizationResult.NoSplit && MessageBox.Show(BZM.L((MSGID)535), KE.K(325245), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TaxDataRep.T1032Row row = TaxApplication.CurrentEngineManager.FedTables[KE.K(168794)].Rows[0] as TaxDataRep.T1032Row;
                    row.LSplit = KE.K(325302);
                    row.LSp = KE.K(325302);
                }
            }
            finally
            {
                TaxProcessor.OptimizerIsOn = false;
            }
        }

        /// <summary>
        /// Forwards to the calculator only, and no text box on screen is refreshed here.
        /// </summary>
        public void NA()
        {
            this.calculator.ApplyOptimizedAmount();
        }

        public void JA()
        {
            this.calculator.CommitOptimizedAmount();
        }

        /// <summary>
        /// BZ must run before its UZ, FZ and XZ results are read below. The language check runs
        /// after the group box titles are set, so LocalizeTexts replaces them.
        /// </summary>
        private void ControlLoad(object sender, EventArgs e)
        {
            this.calculator.Initialize();
            this.optionCheckBox.Visible = this.calculator.ClawbackApplies;
            this.taxpayerGroupBox.Text = this.calculator.PrimaryName;
            this.spouseGroupBox.Text = this.calculator.SpouseName;
            this.enableSplitCheckBox.Enabled = true;
            // Mirrors EnableSplitCheckedChanged, which runs only when Checked changes, so the
            // starting state has to be applied here.
            this.optimalSplitTrackBar.Enabled = this.enableSplitCheckBox.Checked;
            this.taxpayerGroupBox.Enabled = this.enableSplitCheckBox.Checked;
            this.spouseGroupBox.Enabled = this.enableSplitCheckBox.Checked;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.LocalizeTexts();
            }
            // Runs last, after Initialize and any translation, so the figures and the percent
            // label come from the initialized calculator.
            this.ShowCurrentValues();
        }

        /// <summary>
        /// Fills the current column, the current share and the combined total from the calculator
        /// as it stands, then blanks the optimal column. Both Load and DA end here.
        /// </summary>
        private void ShowCurrentValues()
        {
            this.taxpayerCurrentAmountTextBox.Text = this.FormatAmount(this.calculator.PrimarySplit.L_E);
            this.taxpayerCurrentFirstTaxTextBox.Text = this.FormatAmount(this.calculator.PrimaryResult.Line484);
            this.taxpayerCurrentSecondTaxTextBox.Text = this.FormatAmount(this.calculator.PrimaryResult.Line485);
            this.spouseCurrentAmountTextBox.Text = this.FormatAmount(this.calculator.SpouseSplit.L_E);
            this.spouseCurrentFirstTaxTextBox.Text = this.FormatAmount(this.calculator.SpouseResult.Line484);
            this.spouseCurrentSecondTaxTextBox.Text = this.FormatAmount(this.calculator.SpouseResult.Line485);
            double percent = 0.0;
            if (this.calculator.PrimarySplit.L_C != 0.0)
            {
                // Share of the taxpayer's amount in the base, as a percent. With YZ = 30,000 and
                // RK = 100,000 this gives 30. When RK is zero the share stays 0 to avoid dividing
                // by zero.
                percent = this.calculator.PrimarySplit.L_E / this.calculator.PrimarySplit.L_C * 100.0;
            }
            if (percent > 50.0)
            {
                percent = 50.0;
            }
            // Both trackbars have Maximum = 50, so the share is capped at 50 above; assigning a
            // value over the maximum would throw ArgumentOutOfRangeException. A negative share
            // would still throw, as Minimum is 0.
            this.currentSplitTrackBar.Value = (int)percent;
            this.currentPercentLabel.Text = this.FormatAmount(percent) + KE.K(19739);
            double total = this.calculator.PrimaryRefund + this.calculator.SpouseRefund;
            // The current total picks between two label texts for each sign according to the
            // language, while the optimal total label below uses one text for each sign in any
            // language.
            bool isAlternateLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            // A negative total is shown as a positive number, and the label text changes instead.
            // The sign is carried by the label, not by the amount.
            if (total < 0.0)
            {
                this.currentTotalLabel.Text = (isAlternateLanguage ? KE.K(19789) : KE.K(19744));
                total *= -1.0;
            }
            else
            {
                this.currentTotalLabel.Text = (isAlternateLanguage ? KE.K(19853) : KE.K(19822));
            }
            this.currentTotalTextBox.Text = this.FormatAmount(total);
            // Fields from an earlier optimization are cleared, so they cannot sit beside fresh
            // current figures.
            this.taxpayerOptimalAmountTextBox.Text = "";
            this.taxpayerOptimalFirstTaxTextBox.Text = "";
            this.taxpayerOptimalSecondTaxTextBox.Text = "";
            this.spouseOptimalAmountTextBox.Text = "";
            this.spouseOptimalFirstTaxTextBox.Text = "";
            this.spouseOptimalSecondTaxTextBox.Text = "";
            this.optimalTotalTextBox.Text = "";
            this.savingsTextBox.Text = "";
        }

        /// <summary>
        /// Shows whatever split PrimarySplit holds on entry, whether it came from Optimize or from
        /// the slider. It records that amount in OptimizedAmount first and finishes by restoring
        /// the original values.
        /// </summary>
        private void ShowOptimalValues()
        {
            // N keeps the taxpayer amount in force before it is replaced below. The savings and
            // difference figures read M and U, not N.
            this.calculator.OptimizedAmount = this.calculator.PrimarySplit.L_E;
            // These boxes are read after the amount above is stored, so they match
            // OptimizedAmount.
            this.taxpayerOptimalAmountTextBox.Text = this.FormatAmount(this.calculator.PrimarySplit.L_E);
            this.taxpayerOptimalFirstTaxTextBox.Text = this.FormatAmount(this.calculator.PrimaryResult.Line484);
            this.taxpayerOptimalSecondTaxTextBox.Text = this.FormatAmount(this.calculator.PrimaryResult.Line485);
            this.spouseOptimalAmountTextBox.Text = this.FormatAmount(this.calculator.SpouseSplit.L_E);
            this.spouseOptimalFirstTaxTextBox.Text = this.FormatAmount(this.calculator.SpouseResult.Line484);
            this.spouseOptimalSecondTaxTextBox.Text = this.FormatAmount(this.calculator.SpouseResult.Line485);
            double total = this.calculator.PrimaryRefund + this.calculator.SpouseRefund;
            if (total < 0.0)
            {
                this.optimalTotalLabel.Text = KE.K(19886);
                total *= -1.0;
            }
            else
            {
                this.optimalTotalLabel.Text = KE.K(19927);
            }
            this.optimalTotalTextBox.Text = this.FormatAmount(total);
            // Savings are the old total (M + U) minus the new total (WZ + DZ), with the sign
            // flipped by the -1.0. For M + U = 10,000 and WZ + DZ = 9,200 this shows -800.
            this.savingsTextBox.Text = this.FormatAmount(-1.0 * (this.calculator.PrimaryNetRefund + this.calculator.SpouseNetRefund - (this.calculator.PrimaryRefund + this.calculator.SpouseRefund)));
            // Each person's difference is refund minus net refund. With PrimaryRefund 4,500 and
            // PrimaryNetRefund 5,000, the taxpayer box shows -500.
            this.taxpayerDifferenceTextBox.Text = this.FormatAmount(this.calculator.PrimaryRefund - this.calculator.PrimaryNetRefund);
            this.spouseDifferenceTextBox.Text = this.FormatAmount(this.calculator.SpouseRefund - this.calculator.SpouseNetRefund);
            // After the optimized figures are shown, V is put back to Q and L. The next
            // calculation therefore starts from those values and not from the trial split.
            this.calculator.PrimarySplit.L_E_1 = this.calculator.OriginalElection;
            // After this line, OptimizedAmount is the only field still holding the taxpayer amount
            // just shown in the optimal column.
            this.calculator.PrimarySplit.L_E = this.calculator.OriginalAmount;
        }

        public int BA
        {
            get
            {
                // Passes the calculator's Steps count through unchanged.
                return this.calculator.Steps;
            }
        }

        public bool WA
        {
            get
            {
                return this.enableSplitCheckBox.Checked;
            }
            // The setter ignores the value it is given. Any assignment turns splitting on and
            // hides the checkbox, so the user can no longer turn it off.
            set
            {
                // If the box was unchecked, setting Checked to true raises
                // EnableSplitCheckedChanged. The table check there can still clear the box, which
                // is then hidden.
                this.enableSplitCheckBox.Checked = true;
                this.enableSplitCheckBox.Visible = false;
            }
        }

        public void UpdateProgress(int value)
        {
            // With no subscriber to V, the null-conditional call does nothing.
            this.V?.Invoke(this, value);
        }

        /// <summary>
        /// SZ runs first, then the current figures are shown again. Any optimized columns are
        /// blanked as a result.
        /// </summary>
        public void DA()
        {
            this.calculator.RestoreOriginal();
            this.ShowCurrentValues();
        }

        /// <summary>
        /// NaN is not equal to 0.0, so it goes through the format string like any other value.
        /// </summary>
        private string FormatAmount(double value)
        {
            // Zero uses its own text instead of the numeric format.
            if (value == 0.0)
            {
                return KE.K(19957);
            }
            return string.Format(KE.K(17040), value);
        }

        private void EnableSplitCheckedChanged(object sender, EventArgs e)
        {
            // These three states are set before the checks below. When a failed check clears the
            // box, the handler runs again and sets all three to disabled.
            this.optimalSplitTrackBar.Enabled = this.enableSplitCheckBox.Checked;
            this.taxpayerGroupBox.Enabled = this.enableSplitCheckBox.Checked;
            this.spouseGroupBox.Enabled = this.enableSplitCheckBox.Checked;
            // Splitting can stay on only if the named table passes the KA check. Otherwise the box
            // is cleared again, which raises this handler a second time with Checked false.
            if (this.enableSplitCheckBox.Checked && !TaxApplication.CurrentEngineManager.IsChecked(KE.K(168794), KE.K(272649)))
            {
                MessageBox.Show(BZM.L((MSGID)509));
                this.enableSplitCheckBox.Checked = false;
            }
            else if (this.enableSplitCheckBox.Checked && (double.IsNaN(this.calculator.PrimarySplit.L6802) || this.calculator.PrimarySplit.L6802 == 0.0))
            {
                MessageBox.Show(BZM.L((MSGID)508), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The calculation runs on MouseUp only. Moving the slider with the keyboard does not
        /// trigger a recalculation.
        /// </summary>
        private void OptimalSplitTrackBarMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                base.Cursor = Cursors.WaitCursor;
                // The label shows the raw integer from Convert.ToString, so a slider at 0 reads as
                // 0 plus the suffix rather than the zero text from FormatAmount.
                this.optimalPercentLabel.Text = Convert.ToString(this.optimalSplitTrackBar.Value) + KE.K(19739);
                // This marks V's amount as set from the slider and not from the optimizer.
                this.calculator.PrimarySplit.L_E_1 = KE.K(19954);
                // The slider value is a percent of RK. Value 40 with RK = 80,000 sets YZ to
                // 32,000, and ShowOptimalValues then shows the result.
                this.calculator.PrimarySplit.L_E = this.calculator.PrimarySplit.L_C * ((double)this.optimalSplitTrackBar.Value / 100.0);
                // ShowOptimalValues restores L_E afterwards, so the amount from this drag survives
                // only in OptimizedAmount.
                this.ShowOptimalValues();
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null. The child
            // controls are released through base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside SuspendLayout and BeginInit pairs. Both sliders get Maximum 50
        /// and Value 50 with the default Minimum of 0, and the current slider is disabled. Three
        /// handlers are wired here: slider MouseUp, checkbox CheckedChanged and control Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGroupBox = new GroupBox();
            this.optionCheckBox = new CheckBox();
            this.currentPercentLabel = new Label();
            this.currentSplitLabel = new Label();
            this.savingsTextBox = new TextBox();
            this.savingsLabel = new Label();
            this.optimalTotalTextBox = new TextBox();
            this.optimalTotalLabel = new Label();
            this.currentTotalTextBox = new TextBox();
            this.currentTotalLabel = new Label();
            this.totalsLabel = new Label();
            this.spouseGroupBox = new GroupBox();
            this.spouseDifferenceLabel = new Label();
            this.spouseDifferenceTextBox = new TextBox();
            this.spouseOptimalSecondTaxTextBox = new TextBox();
            this.spouseCurrentSecondTaxTextBox = new TextBox();
            this.spouseSecondTaxLabel = new Label();
            this.spouseOptimalFirstTaxTextBox = new TextBox();
            this.spouseCurrentFirstTaxTextBox = new TextBox();
            this.spouseFirstTaxLabel = new Label();
            this.spouseOptimalColumnLabel = new Label();
            this.spouseCurrentColumnLabel = new Label();
            this.spouseOptimalAmountTextBox = new TextBox();
            this.spouseCurrentAmountTextBox = new TextBox();
            this.spouseAmountLabel = new Label();
            this.optimalPercentLabel = new Label();
            this.optimalSplitLabel = new Label();
            this.optimalSplitTrackBar = new TrackBar();
            this.taxpayerGroupBox = new GroupBox();
            this.taxpayerDifferenceTextBox = new TextBox();
            this.taxpayerDifferenceLabel = new Label();
            this.taxpayerOptimalSecondTaxTextBox = new TextBox();
            this.taxpayerCurrentSecondTaxTextBox = new TextBox();
            this.taxpayerSecondTaxLabel = new Label();
            this.taxpayerOptimalFirstTaxTextBox = new TextBox();
            this.taxpayerCurrentFirstTaxTextBox = new TextBox();
            this.taxpayerFirstTaxLabel = new Label();
            this.taxpayerOptimalColumnLabel = new Label();
            this.taxpayerCurrentColumnLabel = new Label();
            this.taxpayerOptimalAmountTextBox = new TextBox();
            this.taxpayerCurrentAmountTextBox = new TextBox();
            this.taxpayerAmountLabel = new Label();
            this.currentSplitTrackBar = new TrackBar();
            this.enableSplitCheckBox = new CheckBox();
            this.mainGroupBox.SuspendLayout();
            this.spouseGroupBox.SuspendLayout();
            this.optimalSplitTrackBar.BeginInit();
            this.taxpayerGroupBox.SuspendLayout();
            this.currentSplitTrackBar.BeginInit();
            base.SuspendLayout();
            this.mainGroupBox.Controls.Add(this.optionCheckBox);
            this.mainGroupBox.Controls.Add(this.currentPercentLabel);
            this.mainGroupBox.Controls.Add(this.currentSplitLabel);
            this.mainGroupBox.Controls.Add(this.savingsTextBox);
            this.mainGroupBox.Controls.Add(this.savingsLabel);
            this.mainGroupBox.Controls.Add(this.optimalTotalTextBox);
            this.mainGroupBox.Controls.Add(this.optimalTotalLabel);
            this.mainGroupBox.Controls.Add(this.currentTotalTextBox);
            this.mainGroupBox.Controls.Add(this.currentTotalLabel);
            this.mainGroupBox.Controls.Add(this.totalsLabel);
            this.mainGroupBox.Controls.Add(this.spouseGroupBox);
            this.mainGroupBox.Controls.Add(this.optimalPercentLabel);
            this.mainGroupBox.Controls.Add(this.optimalSplitLabel);
            this.mainGroupBox.Controls.Add(this.optimalSplitTrackBar);
            this.mainGroupBox.Controls.Add(this.taxpayerGroupBox);
            this.mainGroupBox.Controls.Add(this.currentSplitTrackBar);
            this.mainGroupBox.Controls.Add(this.enableSplitCheckBox);
            this.mainGroupBox.FlatStyle = FlatStyle.System;
            this.mainGroupBox.ForeColor = SystemColors.WindowText;
            this.mainGroupBox.Location = new Point(3, 3);
            this.mainGroupBox.Name = KE.K(6166);
            this.mainGroupBox.Size = new Size(404, 319);
            this.mainGroupBox.TabIndex = 0;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = KE.K(325309);
            this.optionCheckBox.AutoSize = true;
            this.optionCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            this.optionCheckBox.ForeColor = Color.Black;
            this.optionCheckBox.Location = new Point(212, 19);
            this.optionCheckBox.Name = KE.K(325366);
            this.optionCheckBox.Size = new Size(131, 17);
            this.optionCheckBox.TabIndex = 28;
            this.optionCheckBox.Text = KE.K(325409);
            this.optionCheckBox.UseVisualStyleBackColor = false;
            this.currentPercentLabel.AutoSize = true;
            this.currentPercentLabel.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.currentPercentLabel.Location = new Point(6, 52);
            this.currentPercentLabel.Name = KE.K(20025);
            this.currentPercentLabel.Size = new Size(34, 13);
            this.currentPercentLabel.TabIndex = 7;
            this.currentPercentLabel.Text = KE.K(20052);
            this.currentSplitLabel.AutoSize = true;
            this.currentSplitLabel.Location = new Point(5, 39);
            this.currentSplitLabel.Name = KE.K(20061);
            this.currentSplitLabel.Size = new Size(41, 13);
            this.currentSplitLabel.TabIndex = 5;
            this.currentSplitLabel.Text = KE.K(20080);
            this.savingsTextBox.BackColor = SystemColors.Window;
            this.savingsTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.savingsTextBox.Location = new Point(303, 291);
            this.savingsTextBox.Name = KE.K(20095);
            this.savingsTextBox.ReadOnly = true;
            this.savingsTextBox.Size = new Size(95, 20);
            this.savingsTextBox.TabIndex = 27;
            this.savingsTextBox.TextAlign = HorizontalAlignment.Right;
            this.savingsLabel.Location = new Point(147, 294);
            this.savingsLabel.Name = KE.K(20118);
            this.savingsLabel.Size = new Size(153, 13);
            this.savingsLabel.TabIndex = 26;
            this.savingsLabel.Text = KE.K(20133);
            this.savingsLabel.TextAlign = ContentAlignment.MiddleRight;
            this.optimalTotalTextBox.BackColor = SystemColors.Window;
            this.optimalTotalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.optimalTotalTextBox.Location = new Point(303, 269);
            this.optimalTotalTextBox.Name = KE.K(20152);
            this.optimalTotalTextBox.ReadOnly = true;
            this.optimalTotalTextBox.Size = new Size(95, 20);
            this.optimalTotalTextBox.TabIndex = 25;
            this.optimalTotalTextBox.TextAlign = HorizontalAlignment.Right;
            this.optimalTotalLabel.Location = new Point(147, 272);
            this.optimalTotalLabel.Name = KE.K(20173);
            this.optimalTotalLabel.Size = new Size(153, 13);
            this.optimalTotalLabel.TabIndex = 24;
            this.optimalTotalLabel.Text = KE.K(20192);
            this.optimalTotalLabel.TextAlign = ContentAlignment.MiddleRight;
            this.currentTotalTextBox.BackColor = SystemColors.Window;
            this.currentTotalTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.currentTotalTextBox.Location = new Point(303, 246);
            this.currentTotalTextBox.Name = KE.K(20235);
            this.currentTotalTextBox.ReadOnly = true;
            this.currentTotalTextBox.Size = new Size(95, 20);
            this.currentTotalTextBox.TabIndex = 23;
            this.currentTotalTextBox.TextAlign = HorizontalAlignment.Right;
            this.currentTotalLabel.Location = new Point(158, 249);
            this.currentTotalLabel.Name = KE.K(20256);
            this.currentTotalLabel.Size = new Size(142, 13);
            this.currentTotalLabel.TabIndex = 22;
            this.currentTotalLabel.Text = KE.K(20275);
            this.currentTotalLabel.TextAlign = ContentAlignment.MiddleRight;
            this.totalsLabel.AutoSize = true;
            this.totalsLabel.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.totalsLabel.Location = new Point(6, 249);
            this.totalsLabel.Name = KE.K(20320);
            this.totalsLabel.Size = new Size(143, 13);
            this.totalsLabel.TabIndex = 21;
            this.totalsLabel.Text = KE.K(20335);
            this.spouseGroupBox.Controls.Add(this.spouseDifferenceLabel);
            this.spouseGroupBox.Controls.Add(this.spouseDifferenceTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseOptimalSecondTaxTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseCurrentSecondTaxTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseSecondTaxLabel);
            this.spouseGroupBox.Controls.Add(this.spouseOptimalFirstTaxTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseCurrentFirstTaxTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseFirstTaxLabel);
            this.spouseGroupBox.Controls.Add(this.spouseOptimalColumnLabel);
            this.spouseGroupBox.Controls.Add(this.spouseCurrentColumnLabel);
            this.spouseGroupBox.Controls.Add(this.spouseOptimalAmountTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseCurrentAmountTextBox);
            this.spouseGroupBox.Controls.Add(this.spouseAmountLabel);
            this.spouseGroupBox.Location = new Point(203, 116);
            this.spouseGroupBox.Name = KE.K(20382);
            this.spouseGroupBox.Size = new Size(195, 130);
            this.spouseGroupBox.TabIndex = 20;
            this.spouseGroupBox.TabStop = false;
            this.spouseGroupBox.Text = KE.K(20403);
            this.spouseDifferenceLabel.Location = new Point(6, 106);
            this.spouseDifferenceLabel.Name = KE.K(20416);
            this.spouseDifferenceLabel.Size = new Size(108, 13);
            this.spouseDifferenceLabel.TabIndex = 20;
            this.spouseDifferenceLabel.Text = KE.K(20433);
            this.spouseDifferenceLabel.TextAlign = ContentAlignment.MiddleRight;
            this.spouseDifferenceTextBox.BackColor = SystemColors.Window;
            this.spouseDifferenceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseDifferenceTextBox.Location = new Point(120, 103);
            this.spouseDifferenceTextBox.Name = KE.K(20456);
            this.spouseDifferenceTextBox.ReadOnly = true;
            this.spouseDifferenceTextBox.Size = new Size(68, 20);
            this.spouseDifferenceTextBox.TabIndex = 19;
            this.spouseDifferenceTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseOptimalSecondTaxTextBox.BackColor = SystemColors.Window;
            this.spouseOptimalSecondTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseOptimalSecondTaxTextBox.Location = new Point(121, 82);
            this.spouseOptimalSecondTaxTextBox.Name = KE.K(20475);
            this.spouseOptimalSecondTaxTextBox.ReadOnly = true;
            this.spouseOptimalSecondTaxTextBox.Size = new Size(68, 20);
            this.spouseOptimalSecondTaxTextBox.TabIndex = 16;
            this.spouseOptimalSecondTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseCurrentSecondTaxTextBox.BackColor = SystemColors.Window;
            this.spouseCurrentSecondTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseCurrentSecondTaxTextBox.Location = new Point(52, 82);
            this.spouseCurrentSecondTaxTextBox.Name = KE.K(20496);
            this.spouseCurrentSecondTaxTextBox.ReadOnly = true;
            this.spouseCurrentSecondTaxTextBox.Size = new Size(68, 20);
            this.spouseCurrentSecondTaxTextBox.TabIndex = 15;
            this.spouseCurrentSecondTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseSecondTaxLabel.AutoSize = true;
            this.spouseSecondTaxLabel.Location = new Point(6, 84);
            this.spouseSecondTaxLabel.Name = KE.K(20517);
            this.spouseSecondTaxLabel.Size = new Size(40, 13);
            this.spouseSecondTaxLabel.TabIndex = 14;
            this.spouseSecondTaxLabel.Text = KE.K(20530);
            this.spouseOptimalFirstTaxTextBox.BackColor = SystemColors.Window;
            this.spouseOptimalFirstTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseOptimalFirstTaxTextBox.Location = new Point(121, 61);
            this.spouseOptimalFirstTaxTextBox.Name = KE.K(20543);
            this.spouseOptimalFirstTaxTextBox.ReadOnly = true;
            this.spouseOptimalFirstTaxTextBox.Size = new Size(68, 20);
            this.spouseOptimalFirstTaxTextBox.TabIndex = 13;
            this.spouseOptimalFirstTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseCurrentFirstTaxTextBox.BackColor = SystemColors.Window;
            this.spouseCurrentFirstTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseCurrentFirstTaxTextBox.Location = new Point(52, 61);
            this.spouseCurrentFirstTaxTextBox.Name = KE.K(20564);
            this.spouseCurrentFirstTaxTextBox.ReadOnly = true;
            this.spouseCurrentFirstTaxTextBox.Size = new Size(68, 20);
            this.spouseCurrentFirstTaxTextBox.TabIndex = 12;
            this.spouseCurrentFirstTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseFirstTaxLabel.AutoSize = true;
            this.spouseFirstTaxLabel.Location = new Point(6, 64);
            this.spouseFirstTaxLabel.Name = KE.K(20585);
            this.spouseFirstTaxLabel.Size = new Size(45, 13);
            this.spouseFirstTaxLabel.TabIndex = 11;
            this.spouseFirstTaxLabel.Text = KE.K(20598);
            this.spouseOptimalColumnLabel.AutoSize = true;
            this.spouseOptimalColumnLabel.Location = new Point(138, 16);
            this.spouseOptimalColumnLabel.Name = KE.K(20613);
            this.spouseOptimalColumnLabel.Size = new Size(42, 13);
            this.spouseOptimalColumnLabel.TabIndex = 10;
            this.spouseOptimalColumnLabel.Text = KE.K(20628);
            this.spouseCurrentColumnLabel.AutoSize = true;
            this.spouseCurrentColumnLabel.Location = new Point(60, 16);
            this.spouseCurrentColumnLabel.Name = KE.K(20639);
            this.spouseCurrentColumnLabel.Size = new Size(50, 13);
            this.spouseCurrentColumnLabel.TabIndex = 9;
            this.spouseCurrentColumnLabel.Text = KE.K(20654);
            this.spouseOptimalAmountTextBox.BackColor = SystemColors.Window;
            this.spouseOptimalAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseOptimalAmountTextBox.Location = new Point(121, 38);
            this.spouseOptimalAmountTextBox.Name = KE.K(325448);
            this.spouseOptimalAmountTextBox.ReadOnly = true;
            this.spouseOptimalAmountTextBox.Size = new Size(68, 20);
            this.spouseOptimalAmountTextBox.TabIndex = 8;
            this.spouseOptimalAmountTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseCurrentAmountTextBox.BackColor = SystemColors.Window;
            this.spouseCurrentAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.spouseCurrentAmountTextBox.Location = new Point(52, 38);
            this.spouseCurrentAmountTextBox.Name = KE.K(325471);
            this.spouseCurrentAmountTextBox.ReadOnly = true;
            this.spouseCurrentAmountTextBox.Size = new Size(68, 20);
            this.spouseCurrentAmountTextBox.TabIndex = 7;
            this.spouseCurrentAmountTextBox.TextAlign = HorizontalAlignment.Right;
            this.spouseAmountLabel.AutoSize = true;
            this.spouseAmountLabel.Location = new Point(6, 41);
            this.spouseAmountLabel.Name = KE.K(88840);
            this.spouseAmountLabel.Size = new Size(45, 13);
            this.spouseAmountLabel.TabIndex = 6;
            this.spouseAmountLabel.Text = KE.K(20960);
            this.optimalPercentLabel.AutoSize = true;
            this.optimalPercentLabel.Font = new Font(KE.K(12925), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.optimalPercentLabel.Location = new Point(6, 92);
            this.optimalPercentLabel.Name = KE.K(20667);
            this.optimalPercentLabel.Size = new Size(34, 13);
            this.optimalPercentLabel.TabIndex = 8;
            this.optimalPercentLabel.Text = KE.K(20052);
            this.optimalSplitLabel.AutoSize = true;
            this.optimalSplitLabel.Location = new Point(3, 79);
            this.optimalSplitLabel.Name = KE.K(20694);
            this.optimalSplitLabel.Size = new Size(32, 13);
            this.optimalSplitLabel.TabIndex = 6;
            this.optimalSplitLabel.Text = KE.K(20715);
            this.optimalSplitTrackBar.AutoSize = false;
            this.optimalSplitTrackBar.BackColor = SystemColors.InactiveCaptionText;
            this.optimalSplitTrackBar.Location = new Point(52, 79);
            this.optimalSplitTrackBar.Maximum = 50;
            this.optimalSplitTrackBar.Name = KE.K(20728);
            this.optimalSplitTrackBar.Size = new Size(346, 31);
            this.optimalSplitTrackBar.TabIndex = 4;
            this.optimalSplitTrackBar.TickStyle = TickStyle.TopLeft;
            this.optimalSplitTrackBar.Value = 50;
            this.optimalSplitTrackBar.MouseUp += OptimalSplitTrackBarMouseUp;
            this.taxpayerGroupBox.Controls.Add(this.taxpayerDifferenceTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerDifferenceLabel);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerOptimalSecondTaxTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerCurrentSecondTaxTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerSecondTaxLabel);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerOptimalFirstTaxTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerCurrentFirstTaxTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerFirstTaxLabel);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerOptimalColumnLabel);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerCurrentColumnLabel);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerOptimalAmountTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerCurrentAmountTextBox);
            this.taxpayerGroupBox.Controls.Add(this.taxpayerAmountLabel);
            this.taxpayerGroupBox.Location = new Point(6, 116);
            this.taxpayerGroupBox.Name = KE.K(20747);
            this.taxpayerGroupBox.Size = new Size(195, 130);
            this.taxpayerGroupBox.TabIndex = 3;
            this.taxpayerGroupBox.TabStop = false;
            this.taxpayerGroupBox.Text = KE.K(20768);
            this.taxpayerDifferenceTextBox.BackColor = SystemColors.Window;
            this.taxpayerDifferenceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerDifferenceTextBox.Location = new Point(120, 103);
            this.taxpayerDifferenceTextBox.Name = KE.K(20781);
            this.taxpayerDifferenceTextBox.ReadOnly = true;
            this.taxpayerDifferenceTextBox.Size = new Size(68, 20);
            this.taxpayerDifferenceTextBox.TabIndex = 19;
            this.taxpayerDifferenceTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerDifferenceLabel.Location = new Point(6, 106);
            this.taxpayerDifferenceLabel.Name = KE.K(20800);
            this.taxpayerDifferenceLabel.Size = new Size(108, 13);
            this.taxpayerDifferenceLabel.TabIndex = 17;
            this.taxpayerDifferenceLabel.Text = KE.K(20433);
            this.taxpayerDifferenceLabel.TextAlign = ContentAlignment.MiddleRight;
            this.taxpayerOptimalSecondTaxTextBox.BackColor = SystemColors.Window;
            this.taxpayerOptimalSecondTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerOptimalSecondTaxTextBox.Location = new Point(121, 82);
            this.taxpayerOptimalSecondTaxTextBox.Name = KE.K(20817);
            this.taxpayerOptimalSecondTaxTextBox.ReadOnly = true;
            this.taxpayerOptimalSecondTaxTextBox.Size = new Size(68, 20);
            this.taxpayerOptimalSecondTaxTextBox.TabIndex = 16;
            this.taxpayerOptimalSecondTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerCurrentSecondTaxTextBox.BackColor = SystemColors.Window;
            this.taxpayerCurrentSecondTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerCurrentSecondTaxTextBox.Location = new Point(52, 82);
            this.taxpayerCurrentSecondTaxTextBox.Name = KE.K(20838);
            this.taxpayerCurrentSecondTaxTextBox.ReadOnly = true;
            this.taxpayerCurrentSecondTaxTextBox.Size = new Size(68, 20);
            this.taxpayerCurrentSecondTaxTextBox.TabIndex = 15;
            this.taxpayerCurrentSecondTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerSecondTaxLabel.AutoSize = true;
            this.taxpayerSecondTaxLabel.Location = new Point(6, 84);
            this.taxpayerSecondTaxLabel.Name = KE.K(20859);
            this.taxpayerSecondTaxLabel.Size = new Size(40, 13);
            this.taxpayerSecondTaxLabel.TabIndex = 14;
            this.taxpayerSecondTaxLabel.Text = KE.K(20530);
            this.taxpayerOptimalFirstTaxTextBox.BackColor = SystemColors.Window;
            this.taxpayerOptimalFirstTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerOptimalFirstTaxTextBox.Location = new Point(121, 61);
            this.taxpayerOptimalFirstTaxTextBox.Name = KE.K(20872);
            this.taxpayerOptimalFirstTaxTextBox.ReadOnly = true;
            this.taxpayerOptimalFirstTaxTextBox.Size = new Size(68, 20);
            this.taxpayerOptimalFirstTaxTextBox.TabIndex = 13;
            this.taxpayerOptimalFirstTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerCurrentFirstTaxTextBox.BackColor = SystemColors.Window;
            this.taxpayerCurrentFirstTaxTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerCurrentFirstTaxTextBox.Location = new Point(52, 61);
            this.taxpayerCurrentFirstTaxTextBox.Name = KE.K(20893);
            this.taxpayerCurrentFirstTaxTextBox.ReadOnly = true;
            this.taxpayerCurrentFirstTaxTextBox.Size = new Size(68, 20);
            this.taxpayerCurrentFirstTaxTextBox.TabIndex = 12;
            this.taxpayerCurrentFirstTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerFirstTaxLabel.AutoSize = true;
            this.taxpayerFirstTaxLabel.Location = new Point(6, 64);
            this.taxpayerFirstTaxLabel.Name = KE.K(17921);
            this.taxpayerFirstTaxLabel.Size = new Size(45, 13);
            this.taxpayerFirstTaxLabel.TabIndex = 11;
            this.taxpayerFirstTaxLabel.Text = KE.K(20598);
            this.taxpayerOptimalColumnLabel.AutoSize = true;
            this.taxpayerOptimalColumnLabel.Location = new Point(138, 16);
            this.taxpayerOptimalColumnLabel.Name = KE.K(18042);
            this.taxpayerOptimalColumnLabel.Size = new Size(42, 13);
            this.taxpayerOptimalColumnLabel.TabIndex = 10;
            this.taxpayerOptimalColumnLabel.Text = KE.K(20628);
            this.taxpayerCurrentColumnLabel.AutoSize = true;
            this.taxpayerCurrentColumnLabel.Location = new Point(60, 16);
            this.taxpayerCurrentColumnLabel.Name = KE.K(17442);
            this.taxpayerCurrentColumnLabel.Size = new Size(50, 13);
            this.taxpayerCurrentColumnLabel.TabIndex = 9;
            this.taxpayerCurrentColumnLabel.Text = KE.K(20654);
            this.taxpayerOptimalAmountTextBox.BackColor = SystemColors.Window;
            this.taxpayerOptimalAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerOptimalAmountTextBox.Location = new Point(121, 38);
            this.taxpayerOptimalAmountTextBox.Name = KE.K(20914);
            this.taxpayerOptimalAmountTextBox.ReadOnly = true;
            this.taxpayerOptimalAmountTextBox.Size = new Size(68, 20);
            this.taxpayerOptimalAmountTextBox.TabIndex = 8;
            this.taxpayerOptimalAmountTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerCurrentAmountTextBox.BackColor = SystemColors.Window;
            this.taxpayerCurrentAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxpayerCurrentAmountTextBox.Location = new Point(52, 38);
            this.taxpayerCurrentAmountTextBox.Name = KE.K(20937);
            this.taxpayerCurrentAmountTextBox.ReadOnly = true;
            this.taxpayerCurrentAmountTextBox.Size = new Size(68, 20);
            this.taxpayerCurrentAmountTextBox.TabIndex = 7;
            this.taxpayerCurrentAmountTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxpayerAmountLabel.AutoSize = true;
            this.taxpayerAmountLabel.Location = new Point(6, 41);
            this.taxpayerAmountLabel.Name = KE.K(12966);
            this.taxpayerAmountLabel.Size = new Size(45, 13);
            this.taxpayerAmountLabel.TabIndex = 6;
            this.taxpayerAmountLabel.Text = KE.K(20960);
            this.currentSplitTrackBar.AutoSize = false;
            this.currentSplitTrackBar.BackColor = SystemColors.InactiveCaptionText;
            this.currentSplitTrackBar.Enabled = false;
            this.currentSplitTrackBar.Location = new Point(52, 42);
            this.currentSplitTrackBar.Maximum = 50;
            this.currentSplitTrackBar.Name = KE.K(20977);
            this.currentSplitTrackBar.Size = new Size(346, 31);
            this.currentSplitTrackBar.TabIndex = 2;
            this.currentSplitTrackBar.TickStyle = TickStyle.TopLeft;
            this.currentSplitTrackBar.Value = 50;
            this.enableSplitCheckBox.AutoSize = true;
            this.enableSplitCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            this.enableSplitCheckBox.ForeColor = SystemColors.WindowText;
            this.enableSplitCheckBox.Location = new Point(6, 19);
            this.enableSplitCheckBox.Name = KE.K(325494);
            this.enableSplitCheckBox.Size = new Size(173, 17);
            this.enableSplitCheckBox.TabIndex = 0;
            this.enableSplitCheckBox.Text = KE.K(325517);
            this.enableSplitCheckBox.UseVisualStyleBackColor = false;
            this.enableSplitCheckBox.CheckedChanged += EnableSplitCheckedChanged;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.mainGroupBox);
            base.Name = KE.K(325582);
            base.Size = new Size(410, 330);
            base.Load += ControlLoad;
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.spouseGroupBox.ResumeLayout(false);
            this.spouseGroupBox.PerformLayout();
            this.optimalSplitTrackBar.EndInit();
            this.taxpayerGroupBox.ResumeLayout(false);
            this.taxpayerGroupBox.PerformLayout();
            this.currentSplitTrackBar.EndInit();
            base.ResumeLayout(false);
        }
    }
}
