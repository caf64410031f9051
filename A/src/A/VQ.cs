/*
 * Edits a VX settings object in a two-tab dialog. The constructor takes the object returned by T()
 * and runs LoadSettings. LoadSettings sets the localized texts, fills placeholders in labels
 * according to context.ProvSymbol, and puts the current values into the text boxes and check
 * boxes. Each check-box handler unlocks its text box and writes its flag into the settings at
 * once. OnConfirm parses the numeric boxes back with JD.N. Both OnConfirm and OnCancel only hide
 * the form, so the caller reads the outcome through DialogResult and DZ.
 */
namespace A {
    using A;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class VQ : Form {
        /// <summary>
        /// ProvSymbol on this object decides the fixed-rates label text, which column name replaces
        /// the placeholder in maxIterationsLabel, and which tab page is removed.
        /// </summary>
        private TaxEngineManager context;
        
        /// <summary>
        /// The check-box handlers write their flags here the moment a box changes. The numeric
        /// fields are written only by OnConfirm.
        /// </summary>
        private VX settings;
        
        private TabControl tabs;
        
        private TabPage generalPage;
        
        private GroupBox generalDataGroup;
        
        private PictureBox separatorLine3;
        
        private PictureBox separatorLine2;
        
        private PictureBox separatorLine1;
        
        private Label insuranceLabel;
        
        private Label fixedRatesLabel;
        
        private Label analyticCodesLabel;
        
        private TextBox maxIterationsTextBox;
        
        private TextBox fixQuotaTextBox;
        
        private TextBox reductionTextBox;
        
        private TextBox taxInsTextBox;
        
        private CheckBox taxInsCheckBox;
        
        private CheckBox reductionCheckBox;
        
        private TabPage settingsPage;
        
        private GroupBox configSettingsGroup;
        
        private PictureBox separatorLine6;
        
        private Label maxIterationsLabel;
        
        private CheckBox maxIterationsCheckBox;
        
        private Label iterationMarkLabel;
        
        private Label negFixQuotaLabel;
        
        private TextBox negFixQuotaTextBox;
        
        private L commandControls;
        
        private PictureBox separatorLine5;
        
        private Container components = null;

        public VQ(TaxEngineManager owner, VX simSettings) {
            this.context = owner;
            // Every edit in this dialog goes to the object returned by T(), and DZ hands that same
            // object back.
            this.settings = simSettings.T();
            this.InitializeComponent();
            base.ShowInTaskbar = false;
            // This runs after InitializeComponent because it overwrites the designer texts.
            // Setting Checked here also fires the CheckedChanged handlers, which unlock the boxes.
            // A flag that stays false fires nothing, and its box keeps the read-only look from the
            // designer.
            this.LoadSettings();
        }

        /// <summary>
        /// Called only from the French branch of LoadSettings, before the Replace calls on
        /// maxIterationsLabel and insuranceLabel, so those replacements work on the localized text.
        /// </summary>
        private void ApplyLocalizedTexts() {
            this.Text = KE.K(318006);
            this.analyticCodesLabel.Text = KE.K(318144);
            this.insuranceLabel.Text = KE.K(318290);
            this.fixedRatesLabel.Text = KE.K(318554);
            this.maxIterationsLabel.Text = KE.K(318768);
            this.negFixQuotaLabel.Text = KE.K(318936);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The general page holds three value rows and the settings page holds the iteration row.
        /// Yellow marks an editable field. The tax-ins, reduction and max-iterations boxes start
        /// read-only and grey until their check box is ticked. Every numeric box sends KeyPress to
        /// OnNumberKeyPress, and the C and S events of commandControls run OnConfirm and OnCancel.
        /// </summary>
        private void InitializeComponent() {
            this.tabs = new TabControl();
            this.generalPage = new TabPage();
            this.generalDataGroup = new GroupBox();
            this.separatorLine5 = new PictureBox();
            this.negFixQuotaLabel = new Label();
            this.negFixQuotaTextBox = new TextBox();
            this.analyticCodesLabel = new Label();
            this.separatorLine3 = new PictureBox();
            this.separatorLine2 = new PictureBox();
            this.separatorLine1 = new PictureBox();
            this.fixQuotaTextBox = new TextBox();
            this.reductionTextBox = new TextBox();
            this.taxInsTextBox = new TextBox();
            this.insuranceLabel = new Label();
            this.fixedRatesLabel = new Label();
            this.taxInsCheckBox = new CheckBox();
            this.reductionCheckBox = new CheckBox();
            this.settingsPage = new TabPage();
            this.configSettingsGroup = new GroupBox();
            this.separatorLine6 = new PictureBox();
            this.maxIterationsTextBox = new TextBox();
            this.maxIterationsLabel = new Label();
            this.iterationMarkLabel = new Label();
            this.maxIterationsCheckBox = new CheckBox();
            this.commandControls = new L();
            this.tabs.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.generalDataGroup.SuspendLayout();
            ((ISupportInitialize)(this.separatorLine5)).BeginInit();
            ((ISupportInitialize)(this.separatorLine3)).BeginInit();
            ((ISupportInitialize)(this.separatorLine2)).BeginInit();
            ((ISupportInitialize)(this.separatorLine1)).BeginInit();
            this.settingsPage.SuspendLayout();
            this.configSettingsGroup.SuspendLayout();
            ((ISupportInitialize)(this.separatorLine6)).BeginInit();
            this.SuspendLayout();
            this.tabs.Alignment = TabAlignment.Bottom;
            this.tabs.Anchor = AnchorStyles.Bottom;
            this.tabs.Controls.Add(this.generalPage);
            this.tabs.Controls.Add(this.settingsPage);
            this.tabs.Font = new Font(KE.K(12925), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabs.Location = new Point(0, 4);
            this.tabs.Name = KE.K(104666);
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new Size(666, 368);
            this.tabs.TabIndex = 3;
            this.generalPage.Controls.Add(this.generalDataGroup);
            this.generalPage.Location = new Point(4, 4);
            this.generalPage.Name = KE.K(319017);
            this.generalPage.Size = new Size(658, 340);
            this.generalPage.TabIndex = 0;
            this.generalPage.Text = KE.K(319040);
            this.generalDataGroup.Controls.Add(this.separatorLine5);
            this.generalDataGroup.Controls.Add(this.negFixQuotaLabel);
            this.generalDataGroup.Controls.Add(this.negFixQuotaTextBox);
            this.generalDataGroup.Controls.Add(this.analyticCodesLabel);
            this.generalDataGroup.Controls.Add(this.separatorLine3);
            this.generalDataGroup.Controls.Add(this.separatorLine2);
            this.generalDataGroup.Controls.Add(this.separatorLine1);
            this.generalDataGroup.Controls.Add(this.fixQuotaTextBox);
            this.generalDataGroup.Controls.Add(this.reductionTextBox);
            this.generalDataGroup.Controls.Add(this.taxInsTextBox);
            this.generalDataGroup.Controls.Add(this.insuranceLabel);
            this.generalDataGroup.Controls.Add(this.fixedRatesLabel);
            this.generalDataGroup.Controls.Add(this.taxInsCheckBox);
            this.generalDataGroup.Controls.Add(this.reductionCheckBox);
            this.generalDataGroup.Dock = DockStyle.Fill;
            this.generalDataGroup.FlatStyle = FlatStyle.System;
            this.generalDataGroup.ForeColor = Color.Blue;
            this.generalDataGroup.Location = new Point(0, 0);
            this.generalDataGroup.Name = KE.K(319073);
            this.generalDataGroup.Size = new Size(658, 340);
            this.generalDataGroup.TabIndex = 63;
            this.generalDataGroup.TabStop = false;
            this.separatorLine5.BorderStyle = BorderStyle.FixedSingle;
            this.separatorLine5.Location = new Point(35, 249);
            this.separatorLine5.Name = KE.K(19418);
            this.separatorLine5.Size = new Size(424, 1);
            this.separatorLine5.TabIndex = 70;
            this.separatorLine5.TabStop = false;
            this.negFixQuotaLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.negFixQuotaLabel.ForeColor = Color.Black;
            this.negFixQuotaLabel.Location = new Point(35, 260);
            this.negFixQuotaLabel.Name = KE.K(92761);
            this.negFixQuotaLabel.Size = new Size(282, 22);
            this.negFixQuotaLabel.TabIndex = 69;
            this.negFixQuotaLabel.Text = KE.K(319086);
            this.negFixQuotaLabel.TextAlign = ContentAlignment.BottomLeft;
            this.negFixQuotaTextBox.BackColor = Color.FromArgb(255, 247, 135);
            this.negFixQuotaTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.negFixQuotaTextBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.negFixQuotaTextBox.ForeColor = Color.Black;
            this.negFixQuotaTextBox.Location = new Point(485, 263);
            this.negFixQuotaTextBox.Name = KE.K(319163);
            this.negFixQuotaTextBox.Size = new Size(136, 21);
            this.negFixQuotaTextBox.TabIndex = 68;
            this.negFixQuotaTextBox.TextAlign = HorizontalAlignment.Right;
            this.negFixQuotaTextBox.KeyPress += new KeyPressEventHandler(this.OnNumberKeyPress);
            this.analyticCodesLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.analyticCodesLabel.ForeColor = Color.Black;
            this.analyticCodesLabel.Location = new Point(35, 210);
            this.analyticCodesLabel.Name = KE.K(17617);
            this.analyticCodesLabel.Size = new Size(427, 40);
            this.analyticCodesLabel.TabIndex = 19;
            this.analyticCodesLabel.Text = KE.K(319180);
            this.analyticCodesLabel.TextAlign = ContentAlignment.BottomLeft;
            this.separatorLine3.BorderStyle = BorderStyle.FixedSingle;
            this.separatorLine3.Location = new Point(35, 283);
            this.separatorLine3.Name = KE.K(109643);
            this.separatorLine3.Size = new Size(424, 1);
            this.separatorLine3.TabIndex = 13;
            this.separatorLine3.TabStop = false;
            this.separatorLine2.BorderStyle = BorderStyle.FixedSingle;
            this.separatorLine2.Location = new Point(38, 185);
            this.separatorLine2.Name = KE.K(319310);
            this.separatorLine2.Size = new Size(424, 1);
            this.separatorLine2.TabIndex = 11;
            this.separatorLine2.TabStop = false;
            this.separatorLine1.BorderStyle = BorderStyle.FixedSingle;
            this.separatorLine1.Location = new Point(38, 101);
            this.separatorLine1.Name = KE.K(19642);
            this.separatorLine1.Size = new Size(424, 1);
            this.separatorLine1.TabIndex = 9;
            this.separatorLine1.TabStop = false;
            this.fixQuotaTextBox.BackColor = Color.FromArgb(255, 247, 135);
            this.fixQuotaTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.fixQuotaTextBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fixQuotaTextBox.ForeColor = Color.Black;
            this.fixQuotaTextBox.Location = new Point(485, 231);
            this.fixQuotaTextBox.Name = KE.K(319333);
            this.fixQuotaTextBox.Size = new Size(136, 21);
            this.fixQuotaTextBox.TabIndex = 6;
            this.fixQuotaTextBox.TextAlign = HorizontalAlignment.Right;
            this.fixQuotaTextBox.KeyPress += new KeyPressEventHandler(this.OnNumberKeyPress);
            this.reductionTextBox.BackColor = SystemColors.Control;
            this.reductionTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.reductionTextBox.ForeColor = Color.Black;
            this.reductionTextBox.Location = new Point(486, 164);
            this.reductionTextBox.Name = KE.K(319350);
            this.reductionTextBox.ReadOnly = true;
            this.reductionTextBox.Size = new Size(136, 21);
            this.reductionTextBox.TabIndex = 4;
            this.reductionTextBox.TextAlign = HorizontalAlignment.Right;
            this.reductionTextBox.KeyPress += new KeyPressEventHandler(this.OnNumberKeyPress);
            this.taxInsTextBox.BackColor = SystemColors.Control;
            this.taxInsTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.taxInsTextBox.ForeColor = Color.Black;
            this.taxInsTextBox.Location = new Point(486, 80);
            this.taxInsTextBox.Name = KE.K(319367);
            this.taxInsTextBox.ReadOnly = true;
            this.taxInsTextBox.Size = new Size(136, 21);
            this.taxInsTextBox.TabIndex = 2;
            this.taxInsTextBox.TextAlign = HorizontalAlignment.Right;
            this.taxInsTextBox.KeyPress += new KeyPressEventHandler(this.OnNumberKeyPress);
            this.insuranceLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.insuranceLabel.ForeColor = Color.Black;
            this.insuranceLabel.Location = new Point(38, 48);
            this.insuranceLabel.Name = KE.K(17442);
            this.insuranceLabel.Size = new Size(424, 48);
            this.insuranceLabel.TabIndex = 15;
            this.insuranceLabel.Text = KE.K(319384);
            this.insuranceLabel.TextAlign = ContentAlignment.BottomLeft;
            this.fixedRatesLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fixedRatesLabel.ForeColor = Color.Black;
            this.fixedRatesLabel.Location = new Point(38, 124);
            this.fixedRatesLabel.Name = KE.K(17921);
            this.fixedRatesLabel.Size = new Size(432, 56);
            this.fixedRatesLabel.TabIndex = 17;
            this.fixedRatesLabel.Text = KE.K(319592);
            this.fixedRatesLabel.TextAlign = ContentAlignment.BottomLeft;
            this.taxInsCheckBox.AutoSize = true;
            this.taxInsCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            this.taxInsCheckBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.taxInsCheckBox.ForeColor = Color.Black;
            this.taxInsCheckBox.Location = new Point(508, 62);
            this.taxInsCheckBox.Name = KE.K(319685);
            this.taxInsCheckBox.Size = new Size(117, 19);
            this.taxInsCheckBox.TabIndex = 66;
            this.taxInsCheckBox.Text = KE.K(319712);
            this.taxInsCheckBox.UseVisualStyleBackColor = false;
            this.taxInsCheckBox.CheckedChanged += new EventHandler(this.OnTaxInsCheckedChanged);
            this.reductionCheckBox.AutoSize = true;
            this.reductionCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            this.reductionCheckBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.reductionCheckBox.ForeColor = Color.Black;
            this.reductionCheckBox.Location = new Point(505, 146);
            this.reductionCheckBox.Name = KE.K(319743);
            this.reductionCheckBox.Size = new Size(117, 19);
            this.reductionCheckBox.TabIndex = 67;
            this.reductionCheckBox.Text = KE.K(319712);
            this.reductionCheckBox.UseVisualStyleBackColor = false;
            this.reductionCheckBox.CheckedChanged += new EventHandler(this.OnReductionCheckedChanged);
            this.settingsPage.Controls.Add(this.configSettingsGroup);
            this.settingsPage.Location = new Point(4, 4);
            this.settingsPage.Name = KE.K(319770);
            this.settingsPage.Size = new Size(658, 340);
            this.settingsPage.TabIndex = 1;
            this.settingsPage.Text = KE.K(319795);
            this.configSettingsGroup.Controls.Add(this.separatorLine6);
            this.configSettingsGroup.Controls.Add(this.maxIterationsTextBox);
            this.configSettingsGroup.Controls.Add(this.maxIterationsLabel);
            this.configSettingsGroup.Controls.Add(this.iterationMarkLabel);
            this.configSettingsGroup.Controls.Add(this.maxIterationsCheckBox);
            this.configSettingsGroup.Dock = DockStyle.Fill;
            this.configSettingsGroup.FlatStyle = FlatStyle.System;
            this.configSettingsGroup.ForeColor = Color.Black;
            this.configSettingsGroup.Location = new Point(0, 0);
            this.configSettingsGroup.Name = KE.K(319834);
            this.configSettingsGroup.Size = new Size(658, 340);
            this.configSettingsGroup.TabIndex = 62;
            this.configSettingsGroup.TabStop = false;
            this.separatorLine6.BorderStyle = BorderStyle.FixedSingle;
            this.separatorLine6.Location = new Point(29, 168);
            this.separatorLine6.Name = KE.K(319861);
            this.separatorLine6.Size = new Size(424, 1);
            this.separatorLine6.TabIndex = 39;
            this.separatorLine6.TabStop = false;
            this.maxIterationsTextBox.BackColor = SystemColors.Control;
            this.maxIterationsTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.maxIterationsTextBox.ForeColor = Color.Black;
            this.maxIterationsTextBox.Location = new Point(477, 147);
            this.maxIterationsTextBox.Name = KE.K(319886);
            this.maxIterationsTextBox.ReadOnly = true;
            this.maxIterationsTextBox.Size = new Size(136, 21);
            this.maxIterationsTextBox.TabIndex = 32;
            this.maxIterationsTextBox.TextAlign = HorizontalAlignment.Right;
            this.maxIterationsTextBox.KeyPress += new KeyPressEventHandler(this.OnNumberKeyPress);
            this.maxIterationsLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.maxIterationsLabel.ForeColor = Color.Black;
            this.maxIterationsLabel.Location = new Point(29, 123);
            this.maxIterationsLabel.Name = KE.K(91739);
            this.maxIterationsLabel.Size = new Size(432, 40);
            this.maxIterationsLabel.TabIndex = 45;
            this.maxIterationsLabel.Text = KE.K(319905);
            this.maxIterationsLabel.TextAlign = ContentAlignment.BottomLeft;
            this.iterationMarkLabel.Font = new Font(KE.K(12925), 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.iterationMarkLabel.ForeColor = Color.Black;
            this.iterationMarkLabel.Location = new Point(476, 127);
            this.iterationMarkLabel.Name = KE.K(113772);
            this.iterationMarkLabel.Size = new Size(16, 23);
            this.iterationMarkLabel.TabIndex = 57;
            this.iterationMarkLabel.Text = KE.K(320026);
            this.maxIterationsCheckBox.AutoSize = true;
            this.maxIterationsCheckBox.BackColor = Color.FromArgb(255, 247, 135);
            this.maxIterationsCheckBox.Font = new Font(KE.K(12925), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.maxIterationsCheckBox.ForeColor = Color.Black;
            this.maxIterationsCheckBox.Location = new Point(498, 129);
            this.maxIterationsCheckBox.Name = KE.K(320029);
            this.maxIterationsCheckBox.Size = new Size(117, 19);
            this.maxIterationsCheckBox.TabIndex = 68;
            this.maxIterationsCheckBox.Text = KE.K(319712);
            this.maxIterationsCheckBox.UseVisualStyleBackColor = false;
            this.maxIterationsCheckBox.CheckedChanged += new EventHandler(this.OnMaxIterationsCheckedChanged);
            this.commandControls.BackColor = Color.DeepSkyBlue;
            this.commandControls.BorderStyle = BorderStyle.FixedSingle;
            this.commandControls.Dock = DockStyle.Bottom;
            this.commandControls.Location = new Point(0, 374);
            this.commandControls.Name = KE.K(6283);
            this.commandControls.Size = new Size(666, 46);
            this.commandControls.TabIndex = 4;
            this.commandControls.C += new EventHandler(this.OnConfirm);
            this.commandControls.S += new EventHandler(this.OnCancel);
            this.commandControls.Load += new EventHandler(this.OnCommandControlsLoad);
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(666, 420);
            this.Controls.Add(this.commandControls);
            this.Controls.Add(this.tabs);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = KE.K(320058);
            this.ShowInTaskbar = false;
            this.Text = KE.K(320113);
            this.Load += new EventHandler(this.OnFormLoad);
            this.tabs.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.generalDataGroup.ResumeLayout(false);
            this.generalDataGroup.PerformLayout();
            ((ISupportInitialize)(this.separatorLine5)).EndInit();
            ((ISupportInitialize)(this.separatorLine3)).EndInit();
            ((ISupportInitialize)(this.separatorLine2)).EndInit();
            ((ISupportInitialize)(this.separatorLine1)).EndInit();
            this.settingsPage.ResumeLayout(false);
            this.configSettingsGroup.ResumeLayout(false);
            this.configSettingsGroup.PerformLayout();
            ((ISupportInitialize)(this.separatorLine6)).EndInit();
            this.ResumeLayout(false);
        }

        private void OnFormLoad(object sender, EventArgs e) {
            // Load fires when the form is shown, so this replacement sees any text that
            // LoadSettings already set.
            this.insuranceLabel.Text = this.insuranceLabel.Text.Replace(KE.K(36363), KE.K(28183));
            if (this.context.ProvSymbol.Equals(KE.K(2520))) {
                // Index 1 is settingsPage only because it was added to tabs second.
                this.tabs.TabPages.RemoveAt(1);
            }
        }

        private void LoadSettings() {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                this.ApplyLocalizedTexts();
                // One chained assignment gives all three check boxes the same caption.
                this.reductionCheckBox.Text = this.maxIterationsCheckBox.Text = this.taxInsCheckBox.Text = KE.K(320206);
                // French dialogs get this fixed-rates text, or the K(320330) text for authority
                // K(2520). A non-French dialog for K(2520) gets the K(320415) text, and every
                // other non-French dialog keeps the designer text.
                this.fixedRatesLabel.Text = KE.K(320247);
                if (this.context.ProvSymbol.Equals(KE.K(2520))) {
                    this.fixedRatesLabel.Text = KE.K(320330);
                }
            }
            else if (this.context.ProvSymbol.Equals(KE.K(2520))) {
                this.fixedRatesLabel.Text = KE.K(320415);
            }
            // When the profile code equals the placeholder itself, the else branch fills the
            // column with the default K(87045).
            string profileCode = this.context.ProvSymbol + KE.K(41973);
            // The authority symbol with the suffix K(41973) appended replaces the placeholder
            // K(320510) in maxIterationsLabel.
            if (!profileCode.Equals(KE.K(320510)))
            {
                this.maxIterationsLabel.Text = this.maxIterationsLabel.Text.Replace(KE.K(320510), profileCode);
                // This is the fallback for any authority not listed below.
                string tableColumn = KE.K(87050);
                string authority = this.context.ProvSymbol;
                // Example: when ProvSymbol equals K(2495), tableColumn becomes K(87055), and that
                // string then replaces the placeholder K(320536) in the label.
                if (authority == KE.K(2485)) {
                    tableColumn = KE.K(320521);
                }
                else if (authority == KE.K(2495)) {
                    tableColumn = KE.K(87055);
                }
                else if (authority == KE.K(2480)) {
                    tableColumn = KE.K(320526);
                }
                else if (authority == KE.K(2505)) {
                    tableColumn = KE.K(87040);
                }
                else if (authority == KE.K(2490)) {
                    tableColumn = KE.K(320531);
                }
                else if (authority == KE.K(2500)) {
                    tableColumn = KE.K(87025);
                }
                else if (authority == KE.K(2510)) {
                    tableColumn = KE.K(87045);
                }
                else if (authority == KE.K(2530)) {
                    tableColumn = KE.K(241968);
                }
                this.maxIterationsLabel.Text = this.maxIterationsLabel.Text.Replace(KE.K(320536), tableColumn);
            }
            else
            {
                // Skipping the first Replace loses nothing here, because it would only swap the
                // placeholder for an identical string.
                this.maxIterationsLabel.Text = this.maxIterationsLabel.Text.Replace(KE.K(320536), KE.K(87045));
            }
            // Values are shown with the format string K(17040), and OnConfirm parses them back
            // with JD.N.
            this.taxInsTextBox.Text = string.Format(KE.K(17040), this.settings.Z);
            // Each box is filled even while it is read-only, so an unticked option still shows its
            // stored value.
            this.reductionTextBox.Text = string.Format(KE.K(17040), this.settings.A);
            this.fixQuotaTextBox.Text = string.Format(KE.K(17040), this.settings.U);
            this.negFixQuotaTextBox.Text = string.Format(KE.K(17040), this.settings.Q);
            // For authority K(2525) the settings page is removed by reference.
            // maxIterationsTextBox is still filled below and still parsed by OnConfirm.
            if (this.context.ProvSymbol.Equals(KE.K(2525))) {
                this.tabs.Controls.Remove(this.settingsPage);
            }
            this.maxIterationsTextBox.Text = string.Format(KE.K(17040), this.settings.B);
            // The check boxes are set last, after every text box already has its value. Each
            // handler that fires writes the same flag straight back into W, K or M.
            this.maxIterationsCheckBox.Checked = this.settings.W;
            this.taxInsCheckBox.Checked = this.settings.K;
            this.reductionCheckBox.Checked = this.settings.M;
        }

        /// <summary>
        /// Returns the object the dialog edits, which is the result of T() rather than necessarily
        /// the VX passed to the constructor.
        /// </summary>
        public VX DZ {
            get {
                return this.settings;
            }
        }

        /// <summary>
        /// All five numeric boxes share this handler. When the sender is not a TextBox, Handled
        /// stays untouched and the key goes through.
        /// </summary>
        private void OnNumberKeyPress(object sender, KeyPressEventArgs e) {
            TextBox textBox = sender as TextBox;
            if (textBox == null) {
                return;
            }
            // JD.M decides from the current text and the typed key whether the key is allowed. A
            // refused key is swallowed by setting Handled.
            if (JD.M(textBox.Text, e.KeyChar)) {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void OnConfirm(object sender, EventArgs e) {
            // Z and L receive the same parsed value, and so do D and U. Read-only boxes are parsed
            // too, so their loaded values are written back unchanged.
            this.settings.L = this.settings.Z = JD.N(this.taxInsTextBox.Text);
            this.settings.A = JD.N(this.reductionTextBox.Text);
            this.settings.D = this.settings.U = JD.N(this.fixQuotaTextBox.Text);
            this.settings.Q = JD.N(this.negFixQuotaTextBox.Text);
            this.settings.B = JD.N(this.maxIterationsTextBox.Text);
            // DialogResult is set before Hide, so code that shows the dialog can see OK once it
            // returns.
            this.DialogResult = DialogResult.OK;
            // Hide leaves the form undisposed, so the caller can still read DZ afterwards.
            this.Hide();
        }

        /// <summary>
        /// W, K and M were already written by the check-box handlers, and Cancel does not restore
        /// them.
        /// </summary>
        private void OnCancel(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// ReadOnly and the back colour follow Checked, and W mirrors the box. Example: ticking
        /// makes the box editable and yellow and sets W to true. Unticking greys it out again but
        /// keeps its text, which OnConfirm still parses.
        /// </summary>
        private void OnMaxIterationsCheckedChanged(object sender, EventArgs e) {
            this.maxIterationsTextBox.ReadOnly = !this.maxIterationsCheckBox.Checked;
            TextBox obj = this.maxIterationsTextBox;
            Color color;
            if (this.maxIterationsCheckBox.Checked) {
                // An enabled box borrows the editable colour from fixQuotaTextBox so that all
                // input fields look alike.
                color = this.fixQuotaTextBox.BackColor;
            } else {
                color = SystemColors.Control;
            }
            obj.BackColor = color;
            this.settings.W = this.maxIterationsCheckBox.Checked;
        }

        /// <summary>
        /// Same pattern as the max-iterations handler, applied to taxInsTextBox and the flag K.
        /// </summary>
        private void OnTaxInsCheckedChanged(object sender, EventArgs e) {
            this.taxInsTextBox.ReadOnly = !this.taxInsCheckBox.Checked;
            TextBox obj = this.taxInsTextBox;
            Color color;
            if (this.taxInsCheckBox.Checked) {
                color = this.fixQuotaTextBox.BackColor;
            } else {
                color = SystemColors.Control;
            }
            obj.BackColor = color;
            this.settings.K = this.taxInsCheckBox.Checked;
        }

        /// <summary>
        /// Same pattern again for reductionTextBox and the flag M, with the colour chosen in one
        /// conditional expression.
        /// </summary>
        private void OnReductionCheckedChanged(object sender, EventArgs e) {
            this.reductionTextBox.ReadOnly = !this.reductionCheckBox.Checked;
            this.reductionTextBox.BackColor = this.reductionCheckBox.Checked ? this.fixQuotaTextBox.BackColor : SystemColors.Control;
            this.settings.M = this.reductionCheckBox.Checked;
        }

        private void OnCommandControlsLoad(object sender, EventArgs e) {
        }
    }
}
