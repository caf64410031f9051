/*
 * Dialog that shows the current return's SIN and, for linked returns, the spouse's, and hands them
 * back through MZ and UZ after the user ticks a consent box and presses OK. FormLoaded fills the
 * fields from TaxApplication.CurrentEngineManager and its SpouseEngineMgr, hides the import,
 * spouse and credentials groups, and swaps the label texts when the form language is not English.
 * OnOk turns each ID into -1 when its import checkbox is unchecked. Before load runs, both IDs are
 * 0.
 */
namespace A {
    using System; using System.Collections.Generic; using System.Drawing; using System.Windows.Forms;
    public class YX : System.Windows.Forms.Form {
        private int taxpayerId; private int spouseId;
        private L buttonBar;
        public YX() { InitializeComponent(); ShowInTaskbar = false; }
        public int MZ { get { return taxpayerId; } }
        public int UZ { get { return spouseId; } }
        public bool FZ { get { return true; } }
        /// <summary>
        /// importSpouseCheckBox is never set checked in this form's code, so UZ is -1 after OK
        /// unless it was checked.
        /// </summary>
        private void OnOk(object sender, EventArgs e) {
            DialogResult = DialogResult.OK; if (!importTaxpayerCheckBox.Checked) { this.taxpayerId = -1; } if (!importSpouseCheckBox.Checked) { this.spouseId = -1; } Hide();
        }
        private void FormLoaded(object sender, EventArgs e) {
            // Both IDs are reset to -1 before taxpayerId takes the engine SIN, so the spouse ID
            // stays -1 unless returns are linked. buttonBar.W starts false here, and
            // ConsentChanged then keeps it equal to the consent box.
            buttonBar.W = false; taxpayerImportGroup.Visible = false; spouseGroup.Visible = false; credentialsGroup.Visible = false; importTaxpayerCheckBox.Checked = true; this.taxpayerId = -1; spouseId = -1; taxpayerId = TaxApplication.CurrentEngineManager.SIN;
            taxpayerGroup.Text = taxpayerImportGroup.Text = TaxApplication.CurrentEngineManager.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + TaxApplication.CurrentEngineManager.GetString(KE.K(72), KE.K(19722));
            if (TaxApplication.CurrentEngineManager.IsLinkedReturns) { spouseId = TaxApplication.CurrentEngineManager.SpouseEngineMgr.SIN; spouseGroup.Text = TaxApplication.CurrentEngineManager.SpouseEngineMgr.GetString(KE.K(72), KE.K(19700)) + KE.K(19719) + TaxApplication.CurrentEngineManager.GetString(KE.K(72), KE.K(19722)); } else { spouseGroup.Visible = false; importTaxpayerCheckBox.Checked = true; importTaxpayerCheckBox.Visible = false; }
            // Every language other than English goes on to the label replacements below.
            taxpayerIdTextBox.Text = taxpayerImportIdTextBox.Text = Convert.ToString(taxpayerId); spouseIdTextBox.Text = Convert.ToString(spouseId); if (TaxApplication.taxFormLanguage == TaxFormLanguage.English) { return; }
            taxpayerIdLabel.Text = taxpayerImportIdLabel.Text = spouseIdLabel.Text = KE.K(246444); consentCheckBox.Text = KE.K(246453); importTaxpayerCheckBox.Text = importSpouseCheckBox.Text = KE.K(246771); Text = KE.K(80452);
        }
        private void ConsentChanged(object sender, EventArgs e) { buttonBar.W = consentCheckBox.Checked; }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox userTextBox; private System.Windows.Forms.CheckBox rememberCheckBox; private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label userLabel; private System.Windows.Forms.Label passwordLabel;
        private GroupBox credentialsGroup; private GroupBox taxpayerGroup; private TextBox taxpayerIdTextBox; private Label taxpayerIdLabel; private CheckBox consentCheckBox; private GroupBox taxpayerImportGroup; private CheckBox importTaxpayerCheckBox;
        private TextBox taxpayerImportIdTextBox; private Label taxpayerImportIdLabel; private GroupBox spouseGroup; private CheckBox importSpouseCheckBox; private TextBox spouseIdTextBox;
        private Label spouseIdLabel;
        protected override void Dispose(bool disposing) { if (disposing) { if (components != null) { components.Dispose(); } } base.Dispose(disposing); }
        private void InitializeComponent() {
            this.userTextBox = new TextBox(); rememberCheckBox = new CheckBox(); passwordTextBox = new TextBox(); userLabel = new Label(); passwordLabel = new Label(); credentialsGroup = new GroupBox(); taxpayerGroup = new GroupBox(); taxpayerIdTextBox = new TextBox(); taxpayerIdLabel = new Label(); consentCheckBox = new CheckBox(); taxpayerImportGroup = new GroupBox(); taxpayerImportIdTextBox = new TextBox(); taxpayerImportIdLabel = new Label(); importTaxpayerCheckBox = new CheckBox(); spouseGroup = new GroupBox(); importSpouseCheckBox = new CheckBox(); spouseIdTextBox = new TextBox(); spouseIdLabel = new Label(); buttonBar = new L(); this.credentialsGroup.SuspendLayout(); taxpayerGroup.SuspendLayout(); taxpayerImportGroup.SuspendLayout(); spouseGroup.SuspendLayout(); this.SuspendLayout(); 
            this.userTextBox.Location = new System.Drawing.Point(54, 31); this.userTextBox.Margin = new Padding(2); this.userTextBox.Name = KE.K(246886); this.userTextBox.Size = new Size(166, 20); this.userTextBox.TabIndex = 0; rememberCheckBox.AutoSize = true; rememberCheckBox.Location = new System.Drawing.Point(258, 47); rememberCheckBox.Margin = new Padding(2); rememberCheckBox.Name = KE.K(246915); rememberCheckBox.Size = new Size(131, 17); rememberCheckBox.TabIndex = 1; rememberCheckBox.Text = KE.K(246940); rememberCheckBox.UseVisualStyleBackColor = true; passwordTextBox.Location = new System.Drawing.Point(54, 64); passwordTextBox.Margin = new Padding(2); passwordTextBox.Name = KE.K(246985); passwordTextBox.Size = new Size(166, 20); passwordTextBox.TabIndex = 2; userLabel.AutoSize = true;
            userLabel.Location = new System.Drawing.Point(9, 34); userLabel.Margin = new Padding(2, 0, 2, 0); userLabel.Name = KE.K(12966); userLabel.Size = new Size(34, 13); userLabel.TabIndex = 3; userLabel.Text = KE.K(247014); passwordLabel.AutoSize = true; passwordLabel.Location = new System.Drawing.Point(9, 68); passwordLabel.Margin = new Padding(2, 0, 2, 0); passwordLabel.Name = KE.K(17442); passwordLabel.Size = new Size(34, 13); passwordLabel.TabIndex = 4; passwordLabel.Text = KE.K(247025); credentialsGroup.Controls.Add(this.userTextBox); credentialsGroup.Controls.Add(rememberCheckBox); credentialsGroup.Controls.Add(passwordLabel); credentialsGroup.Controls.Add(passwordTextBox); credentialsGroup.Controls.Add(userLabel);
            credentialsGroup.Location = new System.Drawing.Point(264, 166); credentialsGroup.Name = KE.K(247036); credentialsGroup.Size = new Size(398, 99); credentialsGroup.TabIndex = 6; credentialsGroup.TabStop = false; credentialsGroup.Text = KE.K(247061); taxpayerGroup.Controls.Add(taxpayerIdTextBox); taxpayerGroup.Controls.Add(taxpayerIdLabel); taxpayerGroup.Location = new System.Drawing.Point(12, 74); taxpayerGroup.Name = KE.K(247086); taxpayerGroup.Size = new Size(245, 79); taxpayerGroup.TabIndex = 7; taxpayerGroup.TabStop = false; taxpayerGroup.Text = KE.K(247086); taxpayerIdTextBox.Location = new System.Drawing.Point(57, 34); taxpayerIdTextBox.Margin = new Padding(2); taxpayerIdTextBox.Name = KE.K(247111); taxpayerIdTextBox.ReadOnly = true; taxpayerIdTextBox.Size = new Size(166, 20); taxpayerIdTextBox.TabIndex = 4; taxpayerIdLabel.AutoSize = true; taxpayerIdLabel.Location = new System.Drawing.Point(25, 37); taxpayerIdLabel.Margin = new Padding(2, 0, 2, 0);
            taxpayerIdLabel.Name = KE.K(247132); taxpayerIdLabel.Size = new Size(28, 13); taxpayerIdLabel.TabIndex = 5; taxpayerIdLabel.Text = KE.K(247149); consentCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135); consentCheckBox.ForeColor = Color.Black; consentCheckBox.Location = new System.Drawing.Point(13, 22); consentCheckBox.Name = KE.K(247158); consentCheckBox.Size = new Size(494, 46); consentCheckBox.TabIndex = 8; consentCheckBox.Text = KE.K(247191); consentCheckBox.UseVisualStyleBackColor = false; consentCheckBox.CheckedChanged += new System.EventHandler(this.ConsentChanged); taxpayerImportGroup.Controls.Add(importTaxpayerCheckBox); taxpayerImportGroup.Controls.Add(taxpayerImportIdTextBox); taxpayerImportGroup.Controls.Add(taxpayerImportIdLabel);
            taxpayerImportGroup.Location = new System.Drawing.Point(13, 159); taxpayerImportGroup.Name = KE.K(247441); taxpayerImportGroup.Size = new Size(245, 86); taxpayerImportGroup.TabIndex = 8; taxpayerImportGroup.TabStop = false; taxpayerImportGroup.Text = KE.K(247441); taxpayerImportIdTextBox.Location = new System.Drawing.Point(42, 31); taxpayerImportIdTextBox.Margin = new Padding(2); taxpayerImportIdTextBox.Name = KE.K(247468); taxpayerImportIdTextBox.ReadOnly = true; taxpayerImportIdTextBox.Size = new Size(166, 20); taxpayerImportIdTextBox.TabIndex = 4; taxpayerImportIdLabel.AutoSize = true; taxpayerImportIdLabel.Location = new System.Drawing.Point(10, 34); taxpayerImportIdLabel.Margin = new Padding(2, 0, 2, 0); taxpayerImportIdLabel.Name = KE.K(247491); taxpayerImportIdLabel.Size = new Size(28, 13); taxpayerImportIdLabel.TabIndex = 5;
            taxpayerImportIdLabel.Text = KE.K(247149); importTaxpayerCheckBox.AutoSize = true; importTaxpayerCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135); importTaxpayerCheckBox.ForeColor = Color.Black; importTaxpayerCheckBox.Location = new System.Drawing.Point(42, 60); importTaxpayerCheckBox.Name = KE.K(247510); importTaxpayerCheckBox.Size = new Size(201, 17); importTaxpayerCheckBox.TabIndex = 6; importTaxpayerCheckBox.Text = KE.K(247535); importTaxpayerCheckBox.UseVisualStyleBackColor = false; spouseGroup.Controls.Add(importSpouseCheckBox); spouseGroup.Controls.Add(spouseIdTextBox); spouseGroup.Controls.Add(spouseIdLabel); spouseGroup.Location = new System.Drawing.Point(262, 74); spouseGroup.Name = KE.K(247612); spouseGroup.Size = new Size(245, 86); spouseGroup.TabIndex = 9; spouseGroup.TabStop = false; spouseGroup.Text = KE.K(6166);
            importSpouseCheckBox.AutoSize = true; importSpouseCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135); importSpouseCheckBox.ForeColor = Color.Black; importSpouseCheckBox.Location = new System.Drawing.Point(42, 60); importSpouseCheckBox.Name = KE.K(247639); importSpouseCheckBox.Size = new Size(201, 17); importSpouseCheckBox.TabIndex = 6; importSpouseCheckBox.Text = KE.K(247535); importSpouseCheckBox.UseVisualStyleBackColor = false; spouseIdTextBox.Location = new System.Drawing.Point(42, 31); spouseIdTextBox.Margin = new Padding(2); spouseIdTextBox.Name = KE.K(247664); spouseIdTextBox.ReadOnly = true; spouseIdTextBox.Size = new Size(166, 20); spouseIdTextBox.TabIndex = 4; spouseIdLabel.AutoSize = true; spouseIdLabel.Location = new System.Drawing.Point(10, 34); spouseIdLabel.Margin = new Padding(2, 0, 2, 0);
            spouseIdLabel.Name = KE.K(247687); spouseIdLabel.Size = new Size(28, 13); spouseIdLabel.TabIndex = 5; spouseIdLabel.Text = KE.K(247149); buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue; buttonBar.BorderStyle = BorderStyle.FixedSingle; buttonBar.Dock = DockStyle.Bottom; buttonBar.Location = new System.Drawing.Point(0, 171); buttonBar.Name = KE.K(6283); buttonBar.Size = new Size(523, 46); buttonBar.TabIndex = 10; buttonBar.C += new System.EventHandler(this.OnOk); this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font; ClientSize = new Size(523, 217); this.Controls.Add(buttonBar); this.Controls.Add(spouseGroup); this.Controls.Add(taxpayerImportGroup); this.Controls.Add(consentCheckBox); this.Controls.Add(taxpayerGroup); this.Controls.Add(credentialsGroup); FormBorderStyle = FormBorderStyle.SizableToolWindow; Margin = new Padding(2); this.Name = KE.K(247706); this.Text = KE.K(104290); Load += new System.EventHandler(this.FormLoaded);
            this.credentialsGroup.ResumeLayout(false); this.credentialsGroup.PerformLayout(); taxpayerGroup.ResumeLayout(false); taxpayerGroup.PerformLayout(); taxpayerImportGroup.ResumeLayout(false); taxpayerImportGroup.PerformLayout(); spouseGroup.ResumeLayout(false); spouseGroup.PerformLayout(); this.ResumeLayout(false);
        }
    }
}
