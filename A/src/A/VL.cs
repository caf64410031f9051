namespace A {
    /// <summary>
    /// Tool-window dialog that shows seven amounts and a read-only total. VL_Load fills the boxes
    /// from taxReturn, every edit re-sums them, and the button panel's C event writes the line
    /// values and then the total back into taxReturn.
    /// </summary>
    public class VL : System.Windows.Forms.Form {
        /// <summary>
        /// Assigned only by the second constructor; VL_Load and ButtonPanel_Confirm both
        /// dereference it.
        /// </summary>
        private TaxEngineManager taxReturn;
        private System.Windows.Forms.GroupBox amountsGroupBox;
        private System.Windows.Forms.TextBox totalTextBox;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label line7Label;
        private System.Windows.Forms.TextBox line7TextBox;
        private System.Windows.Forms.TextBox line4TextBox;
        private System.Windows.Forms.TextBox line2TextBox;
        private System.Windows.Forms.TextBox line1TextBox;
        private System.Windows.Forms.TextBox line6TextBox;
        private System.Windows.Forms.Label line5Label;
        private System.Windows.Forms.TextBox line5TextBox;
        private System.Windows.Forms.Label line4Label;
        private System.Windows.Forms.Label line2Label;
        private System.Windows.Forms.Label line1Label;
        private System.Windows.Forms.Label line6Label;
        /// <summary>
        /// Its C event is wired to ButtonPanel_Confirm, which is the only path in this form that
        /// stores values.
        /// </summary>
        private L buttonPanel;
        private System.Windows.Forms.TextBox line3TextBox;
        private System.Windows.Forms.Label line3Label;
        /// <summary>
        /// Eight black MX rules, 304 by 1 pixel, drawn under each row from y 43 down to y 270,
        /// roughly 32 pixels apart.
        /// </summary>
        private MX separator8;
        private MX separator7;
        private MX separator6;
        private MX separator5;
        private MX separator4;
        private MX separator3;
        private MX separator2;
        private MX separator1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// InitializeComponent already sets ShowInTaskbar to false, so the second assignment
        /// changes nothing.
        /// </summary>
        public VL() {
            this.InitializeComponent();
            ShowInTaskbar = false;
        }
        /// <summary>
        /// Loading and confirming use taxReturn, so only this constructor gives a working dialog;
        /// the parameterless one leaves it null.
        /// </summary>
        public VL(TaxEngineManager taxReturn) {
            this.InitializeComponent();
            this.taxReturn = taxReturn;
        }
        /// <summary>
        /// Overwrites the title and the eight label texts set in InitializeComponent. VL_Load calls
        /// it only for the French form language, so otherwise the texts from InitializeComponent
        /// stay.
        /// </summary>
        private void ApplyFrenchText() {
            Text = KE.K(443763);
            line1Label.Text = KE.K(443850);
            line2Label.Text = KE.K(443915);
            line4Label.Text = KE.K(444016);
            line6Label.Text = KE.K(444073);
            line5Label.Text = KE.K(444158);
            line3Label.Text = KE.K(444283);
            line7Label.Text = KE.K(173572);
            totalLabel.Text = KE.K(13916);
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            amountsGroupBox = new System.Windows.Forms.GroupBox();
            separator8 = new MX();
            separator7 = new MX();
            separator6 = new MX();
            separator5 = new MX();
            separator4 = new MX();
            separator3 = new MX();
            separator2 = new MX();
            separator1 = new MX();
            line3TextBox = new System.Windows.Forms.TextBox();
            line6Label = new System.Windows.Forms.Label();
            line6TextBox = new System.Windows.Forms.TextBox();
            line7TextBox = new System.Windows.Forms.TextBox();
            line5Label = new System.Windows.Forms.Label();
            line5TextBox = new System.Windows.Forms.TextBox();
            totalTextBox = new System.Windows.Forms.TextBox();
            totalLabel = new System.Windows.Forms.Label();
            line4TextBox = new System.Windows.Forms.TextBox();
            line2TextBox = new System.Windows.Forms.TextBox();
            line1TextBox = new System.Windows.Forms.TextBox();
            line4Label = new System.Windows.Forms.Label();
            line2Label = new System.Windows.Forms.Label();
            line1Label = new System.Windows.Forms.Label();
            line7Label = new System.Windows.Forms.Label();
            line3Label = new System.Windows.Forms.Label();
            buttonPanel = new L();
            amountsGroupBox.SuspendLayout();
            SuspendLayout();
            amountsGroupBox.Controls.Add(separator8);
            amountsGroupBox.Controls.Add(separator7);
            amountsGroupBox.Controls.Add(separator6);
            amountsGroupBox.Controls.Add(separator5);
            amountsGroupBox.Controls.Add(separator4);
            amountsGroupBox.Controls.Add(separator3);
            amountsGroupBox.Controls.Add(separator2);
            amountsGroupBox.Controls.Add(separator1);
            amountsGroupBox.Controls.Add(line3TextBox);
            amountsGroupBox.Controls.Add(line6Label);
            amountsGroupBox.Controls.Add(line6TextBox);
            amountsGroupBox.Controls.Add(line7TextBox);
            amountsGroupBox.Controls.Add(line5Label);
            amountsGroupBox.Controls.Add(line5TextBox);
            amountsGroupBox.Controls.Add(totalTextBox);
            amountsGroupBox.Controls.Add(totalLabel);
            amountsGroupBox.Controls.Add(line4TextBox);
            amountsGroupBox.Controls.Add(line2TextBox);
            amountsGroupBox.Controls.Add(line1TextBox);
            amountsGroupBox.Controls.Add(line4Label);
            amountsGroupBox.Controls.Add(line2Label);
            amountsGroupBox.Controls.Add(line1Label);
            amountsGroupBox.Controls.Add(line7Label);
            amountsGroupBox.Controls.Add(line3Label);
            amountsGroupBox.ForeColor = System.Drawing.Color.Blue;
            amountsGroupBox.Location = new System.Drawing.Point(16, 8);
            amountsGroupBox.Name = KE.K(6166);
            amountsGroupBox.Size = new System.Drawing.Size(488, 297);
            amountsGroupBox.TabIndex = 1;
            amountsGroupBox.TabStop = false;
            separator8.A = System.Drawing.Color.Black;
            separator8.Location = new System.Drawing.Point(19, 270);
            separator8.Name = KE.K(430243);
            separator8.Size = new System.Drawing.Size(304, 1);
            separator8.TabIndex = 45;
            separator8.Text = KE.K(430243);
            separator7.A = System.Drawing.Color.Black;
            separator7.Location = new System.Drawing.Point(19, 238);
            separator7.Name = KE.K(18678);
            separator7.Size = new System.Drawing.Size(304, 1);
            separator7.TabIndex = 44;
            separator7.Text = KE.K(18678);
            separator6.A = System.Drawing.Color.Black;
            separator6.Location = new System.Drawing.Point(19, 206);
            separator6.Name = KE.K(18647);
            separator6.Size = new System.Drawing.Size(304, 1);
            separator6.TabIndex = 43;
            separator6.Text = KE.K(18647);
            separator5.A = System.Drawing.Color.Black;
            separator5.Location = new System.Drawing.Point(19, 174);
            separator5.Name = KE.K(18616);
            separator5.Size = new System.Drawing.Size(304, 1);
            separator5.TabIndex = 42;
            separator5.Text = KE.K(18616);
            separator4.A = System.Drawing.Color.Black;
            separator4.Location = new System.Drawing.Point(19, 142);
            separator4.Name = KE.K(18585);
            separator4.Size = new System.Drawing.Size(304, 1);
            separator4.TabIndex = 41;
            separator4.Text = KE.K(18585);
            separator3.A = System.Drawing.Color.Black;
            separator3.Location = new System.Drawing.Point(19, 109);
            separator3.Name = KE.K(18554);
            separator3.Size = new System.Drawing.Size(304, 1);
            separator3.TabIndex = 40;
            separator3.Text = KE.K(18554);
            separator2.A = System.Drawing.Color.Black;
            separator2.Location = new System.Drawing.Point(19, 75);
            separator2.Name = KE.K(18523);
            separator2.Size = new System.Drawing.Size(304, 1);
            separator2.TabIndex = 39;
            separator2.Text = KE.K(18523);
            separator1.A = System.Drawing.Color.Black;
            separator1.Location = new System.Drawing.Point(19, 43);
            separator1.Name = KE.K(18709);
            separator1.Size = new System.Drawing.Size(304, 1);
            separator1.TabIndex = 38;
            separator1.Text = KE.K(18709);
            line3TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            line3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line3TextBox.ForeColor = System.Drawing.Color.Black;
            line3TextBox.Location = new System.Drawing.Point(336, 90);
            line3TextBox.Name = KE.K(444433);
            line3TextBox.Size = new System.Drawing.Size(120, 20);
            line3TextBox.TabIndex = 17;
            line3TextBox.Text = KE.K(19957);
            line3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line3TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line3TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line6Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line6Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line6Label.Location = new System.Drawing.Point(16, 180);
            line6Label.Name = KE.K(444462);
            line6Label.Size = new System.Drawing.Size(288, 23);
            line6Label.TabIndex = 15;
            line6Label.Text = KE.K(444483);
            line6Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line6TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            line6TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line6TextBox.ForeColor = System.Drawing.Color.Black;
            line6TextBox.Location = new System.Drawing.Point(336, 187);
            line6TextBox.Name = KE.K(444560);
            line6TextBox.Size = new System.Drawing.Size(120, 20);
            line6TextBox.TabIndex = 14;
            line6TextBox.Text = KE.K(19957);
            line6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line6TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line6TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line7TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            line7TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line7TextBox.ForeColor = System.Drawing.Color.Black;
            line7TextBox.Location = new System.Drawing.Point(336, 219);
            line7TextBox.Name = KE.K(437099);
            line7TextBox.Size = new System.Drawing.Size(120, 20);
            line7TextBox.TabIndex = 13;
            line7TextBox.Text = KE.K(19957);
            line7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line7TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line7TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line5Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line5Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line5Label.Location = new System.Drawing.Point(16, 146);
            line5Label.Name = KE.K(444581);
            line5Label.Size = new System.Drawing.Size(320, 25);
            line5Label.TabIndex = 9;
            line5Label.Text = KE.K(444598);
            line5Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line5TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            line5TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line5TextBox.ForeColor = System.Drawing.Color.Black;
            line5TextBox.Location = new System.Drawing.Point(336, 155);
            line5TextBox.Name = KE.K(444699);
            line5TextBox.Size = new System.Drawing.Size(120, 20);
            line5TextBox.TabIndex = 8;
            line5TextBox.Text = KE.K(19957);
            line5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line5TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line5TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            totalTextBox.BackColor = System.Drawing.SystemColors.Window;
            totalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            totalTextBox.Location = new System.Drawing.Point(336, 251);
            totalTextBox.Name = KE.K(437179);
            totalTextBox.ReadOnly = true;
            totalTextBox.Size = new System.Drawing.Size(120, 20);
            totalTextBox.TabIndex = 7;
            totalTextBox.Text = KE.K(19957);
            totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            totalLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            totalLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            totalLabel.Location = new System.Drawing.Point(16, 248);
            totalLabel.Name = KE.K(323474);
            totalLabel.Size = new System.Drawing.Size(288, 19);
            totalLabel.TabIndex = 6;
            totalLabel.Text = KE.K(13916);
            totalLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line4TextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            line4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line4TextBox.ForeColor = System.Drawing.Color.Black;
            line4TextBox.Location = new System.Drawing.Point(336, 123);
            line4TextBox.Name = KE.K(444718);
            line4TextBox.Size = new System.Drawing.Size(120, 20);
            line4TextBox.TabIndex = 5;
            line4TextBox.Text = KE.K(19957);
            line4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line4TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line4TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line2TextBox.BackColor = System.Drawing.SystemColors.Window;
            line2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line2TextBox.Location = new System.Drawing.Point(336, 56);
            line2TextBox.Name = KE.K(444741);
            line2TextBox.ReadOnly = true;
            line2TextBox.Size = new System.Drawing.Size(120, 20);
            line2TextBox.TabIndex = 4;
            line2TextBox.Text = KE.K(19957);
            line2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line2TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line2TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line1TextBox.BackColor = System.Drawing.SystemColors.Window;
            line1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line1TextBox.Location = new System.Drawing.Point(336, 24);
            line1TextBox.Name = KE.K(444760);
            line1TextBox.ReadOnly = true;
            line1TextBox.Size = new System.Drawing.Size(120, 20);
            line1TextBox.TabIndex = 3;
            line1TextBox.Text = KE.K(19957);
            line1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line1TextBox.TextChanged += new System.EventHandler(AmountTextBox_TextChanged);
            line1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AmountTextBox_KeyPress);
            line1TextBox.Leave += new System.EventHandler(AmountTextBox_Leave);
            line4Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line4Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line4Label.Location = new System.Drawing.Point(16, 116);
            line4Label.Name = KE.K(444781);
            line4Label.Size = new System.Drawing.Size(288, 23);
            line4Label.TabIndex = 2;
            line4Label.Text = KE.K(444802);
            line4Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line2Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line2Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line2Label.Location = new System.Drawing.Point(16, 49);
            line2Label.Name = KE.K(444851);
            line2Label.Size = new System.Drawing.Size(288, 23);
            line2Label.TabIndex = 1;
            line2Label.Text = KE.K(444862);
            line2Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line1Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line1Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line1Label.Location = new System.Drawing.Point(16, 17);
            line1Label.Name = KE.K(444935);
            line1Label.Size = new System.Drawing.Size(288, 23);
            line1Label.TabIndex = 0;
            line1Label.Text = KE.K(444948);
            line1Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line7Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line7Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line7Label.Location = new System.Drawing.Point(16, 212);
            line7Label.Name = KE.K(439391);
            line7Label.Size = new System.Drawing.Size(288, 23);
            line7Label.TabIndex = 12;
            line7Label.Text = KE.K(173849);
            line7Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            line3Label.Font = new System.Drawing.Font(KE.K(12925), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line3Label.ForeColor = System.Drawing.SystemColors.WindowText;
            line3Label.Location = new System.Drawing.Point(16, 73);
            line3Label.Name = KE.K(444989);
            line3Label.Size = new System.Drawing.Size(288, 33);
            line3Label.TabIndex = 16;
            line3Label.Text = KE.K(445014);
            line3Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 316);
            buttonPanel.Name = KE.K(6283);
            buttonPanel.Size = new System.Drawing.Size(522, 46);
            buttonPanel.TabIndex = 2;
            buttonPanel.C += new System.EventHandler(ButtonPanel_Confirm);
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(522, 362);
            Controls.Add(buttonPanel);
            Controls.Add(amountsGroupBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = KE.K(291324);
            ShowInTaskbar = false;
            Text = KE.K(445156);
            Load += new System.EventHandler(VL_Load);
            amountsGroupBox.ResumeLayout(false);
            amountsGroupBox.PerformLayout();
            ResumeLayout(false);
        }
        /// <summary>
        /// Every amount box triggers this, including text set from code. Each of the seven
        /// assignments in VL_Load therefore re-sums the form, so the total is current once loading
        /// ends.
        /// </summary>
        private void AmountTextBox_TextChanged(object sender, System.EventArgs args) {
            // Starting at zero means all-empty boxes give a total of 0, which is then formatted
            // like any other sum.
            double total = 0;
            try {
                if (line1TextBox.Text.Length != 0) {
                    total += JD.N(line1TextBox.Text);
                }
                if (line2TextBox.Text.Length != 0) {
                    total += JD.N(line2TextBox.Text);
                }
                if (line4TextBox.Text.Length != 0) {
                    total += JD.N(line4TextBox.Text);
                }
                if (line5TextBox.Text.Length != 0) {
                    total += JD.N(line5TextBox.Text);
                }
                if (line6TextBox.Text.Length != 0) {
                    total += JD.N(line6TextBox.Text);
                }
                if (line7TextBox.Text.Length != 0) {
                    total += JD.N(line7TextBox.Text);
                }
                if (line3TextBox.Text.Length != 0) {
                    total += JD.N(line3TextBox.Text);
                }
                // The total box is rewritten on every keystroke in any amount box; any parse
                // failure leaves the previous total showing, because the exception is swallowed
                // below.
                totalTextBox.Text = total.ToString();
                // When the formatted total lacks the marker string, a suffix is appended, giving
                // the total the same shape as the entry boxes after they lose focus.
                if (totalTextBox.Text.IndexOf(KE.K(652)) == -1) {
                    totalTextBox.Text += KE.K(324056);
                }
            }
            catch (System.Exception) {
            }
        }
        /// <summary>
        /// Runs when the button panel raises C. It stores seven line values and then the total, and
        /// either hides the dialog or keeps it open with an error message.
        /// </summary>
        private void ButtonPanel_Confirm(object sender, System.EventArgs args) {
            double value = 0;
            try {
                // The total is recalculated before anything is saved, so the stored total matches
                // the boxes even if the last edit did not raise TextChanged.
                AmountTextBox_TextChanged(sender, args);
                // The call with true comes before the field writes and AU is called after the
                // seven line writes, both on success and in the catch block, so any change to the
                // order must keep each KU paired with an AU even when a parse or write throws.
                taxReturn.SuspendProcessing(true);
                value = JD.N(line1TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445231), 0, value);
                value = JD.N(line2TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445250), 0, value);
                value = JD.N(line4TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445269), 0, value);
                value = JD.N(line5TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445288), 0, value);
                value = JD.N(line6TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445307), 0, value);
                value = JD.N(line7TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445326), 0, value);
                value = JD.N(line3TextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445345), 0, value);
                taxReturn.ResumeProcessing();
                // The total is written only after AU, so it is stored as a separate step from the
                // line fields; it is read back from the total box, so it reflects the
                // recalculation run just above.
                value = JD.N(totalTextBox.Text);
                taxReturn.SetData(KE.K(40892), KE.K(445364), 0, value);
            }
            catch (System.Exception ex) {
                // Processing is resumed here as well, so a failing parse or write does not leave
                // the engine suspended.
                taxReturn.ResumeProcessing();
                // The button bar has set OK already: None keeps the dialog open.
                DialogResult = System.Windows.Forms.DialogResult.None;
                // The message shows ex.Message inside the ErrorDetails text, and return skips the
                // Hide below.
                System.Windows.Forms.MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // The dialog is hidden rather than closed after a save, so the instance and its values
            // remain.
            Hide();
        }
        private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs args) {
            System.Windows.Forms.TextBox textBox = sender as
                System.Windows.Forms.TextBox;
            // For a sender that is not a TextBox, Handled keeps its default of false, so the key
            // goes through.
            if (textBox == null) {
                return;
            }
            // JD.M decides from the current text and the typed character whether the key is
            // accepted; rejected keys are marked handled and never reach the box.
            if (JD.M(textBox.Text, args.KeyChar)) {
                args.Handled = false;
                return;
            }
            args.Handled = true;
        }
        /// <summary>
        /// On leaving, an empty box gets the default text and then, like the total, the suffix if
        /// the marker is missing. Text that already holds the marker is left unchanged.
        /// </summary>
        private void AmountTextBox_Leave(object sender, System.EventArgs args) {
            System.Windows.Forms.TextBox textBox = sender as
                System.Windows.Forms.TextBox;
            if (textBox == null) {
                return;
            }
            // An empty box is refilled with the default text on leaving, so the total and save
            // code always find text to parse.
            if (textBox.Text.Length == 0) {
                textBox.Text += KE.K(19957);
            }
            if (textBox.Text.IndexOf(KE.K(652)) == -1) {
                if (textBox.Text.Length != 0) {
                    textBox.Text += KE.K(324056);
                }
            }
        }
        private void VL_Load(object sender, System.EventArgs args) {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) {
                ApplyFrenchText();
            }
            // Line 2 is worked out here as 15% of another figure on the return, not read from a
            // stored worksheet field; for example 2000 becomes 300. It is shown read-only, so the
            // user cannot override it.
            double computed = JD.N(taxReturn.GetData(KE.K(439642), KE.K(437864))) * 0.15;
            // GetData's result is shown through ToString, so its text depends on how the engine's
            // value formats. Each assignment below raises TextChanged and recomputes the total.
            line1TextBox.Text = (taxReturn.GetData(KE.K(117742), KE.K(445379))).ToString();
            line2TextBox.Text = System.Convert.ToString(computed);
            line4TextBox.Text = (taxReturn.GetData(KE.K(40892), KE.K(445269))).ToString();
            line5TextBox.Text = (taxReturn.GetData(KE.K(40892), KE.K(445288))).ToString();
            line6TextBox.Text = (taxReturn.GetData(KE.K(40892), KE.K(445307))).ToString();
            line7TextBox.Text = (taxReturn.GetData(KE.K(40892), KE.K(445326))).ToString();
            line3TextBox.Text = (taxReturn.GetData(KE.K(40892), KE.K(445345))).ToString();
        }
    }
}
