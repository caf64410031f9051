/*
 * Edits a fixed set of eight amounts held by the TaxEngineManager passed to the constructor, shows
 * their running sum and writes them all back when the button bar raises C. Form_Load reads each
 * amount with GetData under one shared first key and a per-box second key. The TextChanged
 * handlers keep the read-only total box current. SaveAndClose writes the same keys back between
 * SuspendProcessing and ResumeProcessing, writes the total under its own key, then hides the form.
 * The boxes for lines one to four and the total are read-only; lines five to eight have a yellow
 * background and can be edited.
 */
namespace A
{
    public class SQ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once by the constructor, read in Form_Load and written in SaveAndClose; the form
        /// neither creates nor disposes this object.
        /// </summary>
        private TaxEngineManager taxData;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.TextBox totalTextBox;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.TextBox line1TextBox;
        private System.Windows.Forms.TextBox line2TextBox;
        private System.Windows.Forms.Label line2Label;
        private System.Windows.Forms.Label line1Label;
        private System.Windows.Forms.TextBox line3TextBox;
        private System.Windows.Forms.Label line3Label;
        private System.Windows.Forms.Label line8Label;
        private System.Windows.Forms.TextBox line8TextBox;
        private System.Windows.Forms.TextBox line6TextBox;
        private System.Windows.Forms.Label line4Label;
        private System.Windows.Forms.TextBox line4TextBox;
        private L buttonBar;
        private System.Windows.Forms.TextBox line7TextBox;
        private System.Windows.Forms.Label line7Label;
        private System.Windows.Forms.GroupBox adjustmentGroupBox;
        private System.Windows.Forms.TextBox line5TextBox;
        private System.Windows.Forms.Label line6Label;
        private System.Windows.Forms.Label line5Label;
        private MX separator7;
        private MX separator6;
        private MX separator5;
        private MX separator4;
        private MX separator3;
        private MX separator2;
        private MX separator1;
        private MX groupSeparator2;
        private MX groupSeparator1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent runs before taxData is stored, but nothing reads taxData until Load
        /// fires, so the order is harmless.
        /// </summary>
        public SQ(TaxEngineManager V)
        {
            this.InitializeComponent();
            ShowInTaskbar = false;
            this.taxData = V;
        }

        /// <summary>
        /// Called only from Form_Load; it overwrites the captions already set in
        /// InitializeComponent for the form title, the adjustment group box and nine labels.
        /// </summary>
        private void ApplyLocalizedText()
        {
            this.Text = KE.K(437986);
            this.line1Label.Text = KE.K(438099);
            this.line2Label.Text = KE.K(438164);
            line3Label.Text = KE.K(438227);
            line4Label.Text = KE.K(438296);
            this.adjustmentGroupBox.Text = KE.K(438359);
            this.line7Label.Text = KE.K(438452);
            line5Label.Text = KE.K(438543);
            line6Label.Text = KE.K(438713);
            line8Label.Text = KE.K(173572);
            this.totalLabel.Text = KE.K(13916);
        }

        /// <summary>
        /// components is disposed only on explicit disposal; the null check covers the case where
        /// it was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each text box gets its default Text before its TextChanged handler is attached, so
        /// building the form never runs UpdateTotal. Layout stays suspended on both group boxes and
        /// the form until all controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            mainGroupBox = new System.Windows.Forms.GroupBox();
            separator7 = new MX();
            separator6 = new MX();
            separator5 = new MX();
            separator4 = new MX();
            this.separator3 = new MX();
            this.separator2 = new MX();
            this.separator1 = new MX();
            this.adjustmentGroupBox = new System.Windows.Forms.GroupBox();
            this.groupSeparator2 = new MX();
            groupSeparator1 = new MX();
            line6Label = new System.Windows.Forms.Label();
            line5Label = new System.Windows.Forms.Label();
            line6TextBox = new System.Windows.Forms.TextBox();
            this.line5TextBox = new System.Windows.Forms.TextBox();
            line7TextBox = new System.Windows.Forms.TextBox();
            this.line7Label = new System.Windows.Forms.Label();
            line4TextBox = new System.Windows.Forms.TextBox();
            line4Label = new System.Windows.Forms.Label();
            line8TextBox = new System.Windows.Forms.TextBox();
            line8Label = new System.Windows.Forms.Label();
            totalTextBox = new System.Windows.Forms.TextBox();
            this.totalLabel = new System.Windows.Forms.Label();
            this.line3TextBox = new System.Windows.Forms.TextBox();
            line2TextBox = new System.Windows.Forms.TextBox();
            line1TextBox = new System.Windows.Forms.TextBox();
            line3Label = new System.Windows.Forms.Label();
            this.line2Label = new System.Windows.Forms.Label();
            this.line1Label = new System.Windows.Forms.Label();
            buttonBar = new L();
            mainGroupBox.SuspendLayout();
            this.adjustmentGroupBox.SuspendLayout();
            this.SuspendLayout();
            mainGroupBox.Controls.Add(separator7);
            mainGroupBox.Controls.Add(separator6);
            mainGroupBox.Controls.Add(separator5);
            mainGroupBox.Controls.Add(separator4);
            mainGroupBox.Controls.Add(this.separator3);
            mainGroupBox.Controls.Add(this.separator2);
            mainGroupBox.Controls.Add(this.separator1);
            mainGroupBox.Controls.Add(this.adjustmentGroupBox);
            mainGroupBox.Controls.Add(line7TextBox);
            mainGroupBox.Controls.Add(this.line7Label);
            mainGroupBox.Controls.Add(line4TextBox);
            mainGroupBox.Controls.Add(line4Label);
            mainGroupBox.Controls.Add(line8TextBox);
            mainGroupBox.Controls.Add(line8Label);
            mainGroupBox.Controls.Add(totalTextBox);
            mainGroupBox.Controls.Add(this.totalLabel);
            mainGroupBox.Controls.Add(this.line3TextBox);
            mainGroupBox.Controls.Add(line2TextBox);
            mainGroupBox.Controls.Add(line1TextBox);
            mainGroupBox.Controls.Add(line3Label);
            mainGroupBox.Controls.Add(this.line2Label);
            mainGroupBox.Controls.Add(this.line1Label);
            mainGroupBox.ForeColor = System.Drawing.Color.Blue;
            mainGroupBox.Location = new System.Drawing.Point(16, 16);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new System.Drawing.Size(551, 395);
            mainGroupBox.TabIndex = 1;
            mainGroupBox.TabStop = false;
            separator7.A = System.Drawing.Color.Black;
            separator7.Location = new System.Drawing.Point(19, 379);
            separator7.Name = KE.K(430212);
            separator7.Size = new System.Drawing.Size(360, 1);
            separator7.TabIndex = 40;
            separator7.Text = KE.K(430212);
            separator6.A = System.Drawing.Color.Black;
            separator6.Location = new System.Drawing.Point(19, 320);
            separator6.Name = KE.K(430243);
            separator6.Size = new System.Drawing.Size(360, 1);
            separator6.TabIndex = 39;
            separator6.Text = KE.K(430243);
            separator5.A = System.Drawing.Color.Black;
            separator5.Location = new System.Drawing.Point(19, 288);
            separator5.Name = KE.K(18709);
            separator5.Size = new System.Drawing.Size(360, 1);
            separator5.TabIndex = 38;
            separator5.Text = KE.K(18709);
            separator4.A = System.Drawing.Color.Black;
            separator4.Location = new System.Drawing.Point(19, 139);
            separator4.Name = KE.K(18585);
            separator4.Size = new System.Drawing.Size(360, 1);
            separator4.TabIndex = 37;
            separator4.Text = KE.K(18585);
            this.separator3.A = System.Drawing.Color.Black;
            this.separator3.Location = new System.Drawing.Point(19, 107);
            this.separator3.Name = KE.K(18554);
            this.separator3.Size = new System.Drawing.Size(360, 1);
            this.separator3.TabIndex = 36;
            this.separator3.Text = KE.K(18554);
            this.separator2.A = System.Drawing.Color.Black;
            this.separator2.Location = new System.Drawing.Point(19, 75);
            this.separator2.Name = KE.K(18523);
            this.separator2.Size = new System.Drawing.Size(360, 1);
            this.separator2.TabIndex = 35;
            this.separator2.Text = KE.K(18523);
            this.separator1.A = System.Drawing.Color.Black;
            this.separator1.Location = new System.Drawing.Point(19, 43);
            this.separator1.Name = KE.K(18616);
            this.separator1.Size = new System.Drawing.Size(360, 1);
            this.separator1.TabIndex = 34;
            this.separator1.Text = KE.K(18616);
            this.adjustmentGroupBox.Controls.Add(this.groupSeparator2);
            this.adjustmentGroupBox.Controls.Add(groupSeparator1);
            this.adjustmentGroupBox.Controls.Add(line6Label);
            this.adjustmentGroupBox.Controls.Add(line5Label);
            this.adjustmentGroupBox.Controls.Add(line6TextBox);
            this.adjustmentGroupBox.Controls.Add(this.line5TextBox);
            this.adjustmentGroupBox.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adjustmentGroupBox.Location = new System.Drawing.Point(19, 158);
            this.adjustmentGroupBox.Name = KE.K(13309);
            this.adjustmentGroupBox.Size = new System.Drawing.Size(505, 101);
            this.adjustmentGroupBox.TabIndex = 21;
            this.adjustmentGroupBox.TabStop = false;
            this.adjustmentGroupBox.Text = KE.K(438845);
            this.groupSeparator2.A = System.Drawing.Color.Black;
            this.groupSeparator2.Location = new System.Drawing.Point(9, 88);
            this.groupSeparator2.Name = KE.K(18678);
            this.groupSeparator2.Size = new System.Drawing.Size(351, 1);
            this.groupSeparator2.TabIndex = 36;
            this.groupSeparator2.Text = KE.K(18678);
            groupSeparator1.A = System.Drawing.Color.Black;
            groupSeparator1.Location = new System.Drawing.Point(9, 57);
            groupSeparator1.Name = KE.K(18647);
            groupSeparator1.Size = new System.Drawing.Size(351, 1);
            groupSeparator1.TabIndex = 35;
            groupSeparator1.Text = KE.K(18647);
            line6Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line6Label.ForeColor = System.Drawing.SystemColors.ControlText;
            line6Label.Location = new System.Drawing.Point(6, 69);
            line6Label.Name = KE.K(17442);
            line6Label.Size = new System.Drawing.Size(351, 23);
            line6Label.TabIndex = 22;
            line6Label.Text = KE.K(438904);
            line5Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line5Label.ForeColor = System.Drawing.SystemColors.ControlText;
            line5Label.Location = new System.Drawing.Point(6, 22);
            line5Label.Name = KE.K(12966);
            line5Label.Size = new System.Drawing.Size(351, 36);
            line5Label.TabIndex = 21;
            line5Label.Text = KE.K(439007);
            line6TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            line6TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line6TextBox.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line6TextBox.Location = new System.Drawing.Point(374, 69);
            line6TextBox.Name = KE.K(439161);
            line6TextBox.Size = new System.Drawing.Size(120, 20);
            line6TextBox.TabIndex = 17;
            line6TextBox.Text = KE.K(19957);
            line6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line6TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            this.line5TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.line5TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.line5TextBox.Font = new System.Drawing.Font(KE.K(12925), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line5TextBox.Location = new System.Drawing.Point(374, 38);
            this.line5TextBox.Name = KE.K(439190);
            this.line5TextBox.Size = new System.Drawing.Size(120, 20);
            this.line5TextBox.TabIndex = 20;
            this.line5TextBox.Text = KE.K(19957);
            this.line5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.line5TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            line7TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            line7TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line7TextBox.Location = new System.Drawing.Point(393, 272);
            line7TextBox.Name = KE.K(439223);
            line7TextBox.Size = new System.Drawing.Size(120, 20);
            line7TextBox.TabIndex = 19;
            line7TextBox.Text = KE.K(19957);
            line7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line7TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            this.line7Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line7Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line7Label.Location = new System.Drawing.Point(16, 269);
            this.line7Label.Name = KE.K(439246);
            this.line7Label.Size = new System.Drawing.Size(360, 23);
            this.line7Label.TabIndex = 18;
            this.line7Label.Text = KE.K(439271);
            line4TextBox.BackColor = System.Drawing.SystemColors.Window;
            line4TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line4TextBox.Location = new System.Drawing.Point(393, 123);
            line4TextBox.Name = KE.K(439330);
            line4TextBox.ReadOnly = true;
            line4TextBox.Size = new System.Drawing.Size(120, 20);
            line4TextBox.TabIndex = 15;
            line4TextBox.Text = KE.K(19957);
            line4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line4Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line4Label.ForeColor = System.Drawing.SystemColors.ControlText;
            line4Label.Location = new System.Drawing.Point(16, 120);
            line4Label.Name = KE.K(439343);
            line4Label.Size = new System.Drawing.Size(360, 23);
            line4Label.TabIndex = 14;
            line4Label.Text = KE.K(439348);
            line8TextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            line8TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line8TextBox.Location = new System.Drawing.Point(393, 304);
            line8TextBox.Name = KE.K(437099);
            line8TextBox.Size = new System.Drawing.Size(120, 20);
            line8TextBox.TabIndex = 13;
            line8TextBox.Text = KE.K(19957);
            line8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line8TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            line8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            line8TextBox.Leave += new System.EventHandler(this.AmountTextBox_Leave);
            line8Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line8Label.ForeColor = System.Drawing.SystemColors.ControlText;
            line8Label.Location = new System.Drawing.Point(16, 301);
            line8Label.Name = KE.K(439391);
            line8Label.Size = new System.Drawing.Size(288, 23);
            line8Label.TabIndex = 12;
            line8Label.Text = KE.K(173849);
            totalTextBox.BackColor = System.Drawing.SystemColors.Window;
            totalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            totalTextBox.Location = new System.Drawing.Point(393, 363);
            totalTextBox.Name = KE.K(437179);
            totalTextBox.ReadOnly = true;
            totalTextBox.Size = new System.Drawing.Size(120, 20);
            totalTextBox.TabIndex = 7;
            totalTextBox.Text = KE.K(19957);
            totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.totalLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.totalLabel.Location = new System.Drawing.Point(16, 360);
            this.totalLabel.Name = KE.K(323474);
            this.totalLabel.Size = new System.Drawing.Size(288, 23);
            this.totalLabel.TabIndex = 6;
            this.totalLabel.Text = KE.K(13916);
            this.line3TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.line3TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.line3TextBox.Location = new System.Drawing.Point(393, 91);
            this.line3TextBox.Name = KE.K(439402);
            this.line3TextBox.ReadOnly = true;
            this.line3TextBox.Size = new System.Drawing.Size(120, 20);
            this.line3TextBox.TabIndex = 5;
            this.line3TextBox.Text = KE.K(19957);
            this.line3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.line3TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            this.line3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            this.line3TextBox.Leave += new System.EventHandler(this.AmountTextBox_Leave);
            line2TextBox.BackColor = System.Drawing.SystemColors.Window;
            line2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line2TextBox.Location = new System.Drawing.Point(393, 59);
            line2TextBox.Name = KE.K(439421);
            line2TextBox.ReadOnly = true;
            line2TextBox.Size = new System.Drawing.Size(120, 20);
            line2TextBox.TabIndex = 4;
            line2TextBox.Text = KE.K(19957);
            line2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line2TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            line2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            line2TextBox.Leave += new System.EventHandler(this.AmountTextBox_Leave);
            line1TextBox.BackColor = System.Drawing.SystemColors.Window;
            line1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            line1TextBox.Location = new System.Drawing.Point(393, 27);
            line1TextBox.Name = KE.K(437505);
            line1TextBox.ReadOnly = true;
            line1TextBox.Size = new System.Drawing.Size(120, 20);
            line1TextBox.TabIndex = 3;
            line1TextBox.Text = KE.K(19957);
            line1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            line1TextBox.TextChanged += new System.EventHandler(this.UpdateTotal);
            line1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            line1TextBox.Leave += new System.EventHandler(this.AmountTextBox_Leave);
            line3Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            line3Label.ForeColor = System.Drawing.SystemColors.ControlText;
            line3Label.Location = new System.Drawing.Point(16, 88);
            line3Label.Name = KE.K(439440);
            line3Label.Size = new System.Drawing.Size(360, 23);
            line3Label.TabIndex = 2;
            line3Label.Text = KE.K(439451);
            this.line2Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line2Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line2Label.Location = new System.Drawing.Point(16, 56);
            this.line2Label.Name = KE.K(437118);
            this.line2Label.Size = new System.Drawing.Size(360, 23);
            this.line2Label.TabIndex = 1;
            this.line2Label.Text = KE.K(437123);
            this.line1Label.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.line1Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line1Label.Location = new System.Drawing.Point(16, 24);
            this.line1Label.Name = KE.K(437412);
            this.line1Label.Size = new System.Drawing.Size(360, 23);
            this.line1Label.TabIndex = 0;
            this.line1Label.Text = KE.K(439500);
            this.line1Label.Click += new System.EventHandler(this.Line1Label_Click);
            buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
            ((System.Windows.Forms.UserControl)buttonBar).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonBar.Location = new System.Drawing.Point(0, 423);
            buttonBar.Name = KE.K(6283);
            buttonBar.Size = new System.Drawing.Size(579, 46);
            buttonBar.TabIndex = 2;
            buttonBar.C += new System.EventHandler(this.SaveAndClose);
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(579, 469);
            this.Controls.Add(buttonBar);
            this.Controls.Add(mainGroupBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = KE.K(291223);
            ShowInTaskbar = false;
            this.Text = KE.K(439545);
            Load += new System.EventHandler(this.Form_Load);
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            this.adjustmentGroupBox.ResumeLayout(false);
            this.adjustmentGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Recomputes the sum of all eight amount boxes on every TextChanged, so the total follows
        /// each edit; an empty box counts as zero instead of being parsed.
        /// </summary>
        private void UpdateTotal(object sender, System.EventArgs e)
        {
            // Worked example: if JD.N returns 10 for line one and 5 for line seven and every other
            // box is empty, total ends at 15.
            double total = 0.0;
            // Any parse failure leaves the total box showing its last good value rather than
            // raising an error while the user types.
            try
            {
                // Line four's box has no TextChanged handler, so a change to it alone does not
                // rerun this method; its value enters the sum the next time any other box changes.
                if (line1TextBox.Text.Length != 0) { total += JD.N(line1TextBox.Text); }
                if (line2TextBox.Text.Length != 0) { total += JD.N(line2TextBox.Text); }
                if (line3TextBox.Text.Length != 0) { total += JD.N(line3TextBox.Text); }
                if (line4TextBox.Text.Length != 0) { total += JD.N(line4TextBox.Text); }
                if (line6TextBox.Text.Length != 0) { total += JD.N(line6TextBox.Text); }
                if (this.line5TextBox.Text.Length != 0) { total += JD.N(this.line5TextBox.Text); }
                if (line8TextBox.Text.Length != 0) { total += JD.N(line8TextBox.Text); }
                if (line7TextBox.Text.Length != 0) { total += JD.N(line7TextBox.Text); }
                // double.ToString uses the current culture, so the decimal separator in the total
                // follows the machine's settings.
                totalTextBox.Text = total.ToString();
                // When the formatted total lacks the KE.K(652) text, the KE.K(324056) suffix is
                // appended so the total reads in the same form as the amount boxes after they lose
                // focus.
                if (totalTextBox.Text.IndexOf(KE.K(652)) == -1)
                {
                    totalTextBox.Text += KE.K(324056);
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Handler for the button bar's C event: pushes every box into the return, then the total,
        /// then hides the form; when a write fails the error is shown and the form stays open.
        /// </summary>
        private void SaveAndClose(object sender, System.EventArgs e)
        {
            // The variable is reused for every write; it holds only the most recently parsed box.
            double value = 0.0;
            try
            {
                // Recomputing first makes the saved total match the boxes being saved, not a value
                // from before the last edit.
                UpdateTotal(sender, e);
                // KU(true) comes before the writes and AU() after them, and AU() also runs in the
                // catch, so each KU(true) is matched by an AU() on both paths.
                this.taxData.SuspendProcessing(true);
                // If any JD.N call throws, the remaining writes are skipped, while the SetData
                // calls already made stay applied. Line three is written before line two, matching
                // the read order in Form_Load, and the index argument is 0 for every call.
                value = JD.N(line1TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437812), 0, value);
                value = JD.N(line3TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437825), 0, value);
                value = JD.N(line2TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437838), 0, value);
                value = JD.N(line4TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437851), 0, value);
                value = JD.N(line6TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437864), 0, value);
                value = JD.N(this.line5TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(439669), 0, value);
                value = JD.N(line8TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(437877), 0, value);
                value = JD.N(line7TextBox.Text);
                this.taxData.SetData(KE.K(439642), KE.K(439686), 0, value);
                // Processing resumes before the total is written, so the total write happens
                // outside the suspended section.
                this.taxData.ResumeProcessing();
                // An empty total is skipped, so a blank box never overwrites the stored total with
                // a parse result.
                if (totalTextBox.Text.Length != 0)
                {
                    // The total goes under a different first key from the eight line amounts.
                    value = JD.N(totalTextBox.Text);
                    this.taxData.SetData(KE.K(14489), KE.K(439699), 0, value);
                }
            }
            catch (System.Exception ex)
            {
                this.taxData.ResumeProcessing();
                // The button bar has set OK already: None keeps the form open.
                DialogResult = System.Windows.Forms.DialogResult.None;
                // The dialog text comes from BZM.N with MSGID.ErrorDetails and the exception's
                // message, and the return skips Hide.
                System.Windows.Forms.MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // Hide only makes the form invisible; it is not disposed here.
            Hide();
        }

        /// <summary>
        /// This handler is attached only to the boxes for lines one, two, three and eight.
        /// </summary>
        private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Windows.Forms.TextBox box = sender as System.Windows.Forms.TextBox;
            // A non-TextBox sender leaves box null, so the JD.M call below still dereferences it.
            if (!(sender is System.Windows.Forms.TextBox))
            {
                e.Handled = true;
            }
            // A key is accepted only when JD.M allows it given the box's current text; every other
            // key is swallowed.
            if (JD.M(box.Text, e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// On leaving, an emptied box is refilled with the KE.K(19957) default, so the total and
        /// the save never see a blank field.
        /// </summary>
        private void AmountTextBox_Leave(object sender, System.EventArgs e)
        {
            // A sender that is not a TextBox is ignored.
            System.Windows.Forms.TextBox box = sender as System.Windows.Forms.TextBox;
            if (box == null) { return; }
            if (box.Text.Length == 0) { box.Text += KE.K(19957); }
            // The suffix rule here matches the one UpdateTotal applies to the total, so edited
            // boxes and the total are formatted the same way.
            if (box.Text.IndexOf(KE.K(652)) == -1)
            {
                if (box.Text.Length != 0) { box.Text += KE.K(324056); }
            }
        }

        /// <summary>
        /// Load fires on first display, after the constructor, so taxData is already set when this
        /// runs.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            // Captions switch only when TaxApplication.taxFormLanguage equals TaxFormLanguage.French; otherwise the texts set in
            // InitializeComponent stay.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) { ApplyLocalizedText(); }
            // Each assignment fires UpdateTotal, so the total is rebuilt line by line while
            // loading; the keys must match the ones SaveAndClose writes.
            line1TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437812)).ToString();
            // Line three's box is filled before line two's, in the same order SaveAndClose writes
            // them.
            line3TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437825)).ToString();
            line2TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437838)).ToString();
            // Line four's box has no TextChanged handler, so this assignment does not update the
            // total; the next assignment that changes a box includes it.
            line4TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437851)).ToString();
            line6TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437864)).ToString();
            line5TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(439669)).ToString();
            line7TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(439686)).ToString();
            // TextChanged fires only when the text actually changes, so the total is final after
            // the last assignment here that alters a box.
            line8TextBox.Text = this.taxData.GetData(KE.K(439642), KE.K(437877)).ToString();
        }

        /// <summary>
        /// Attached to line one's label in InitializeComponent, and its body is empty, so clicking
        /// that label has no effect.
        /// </summary>
        private void Line1Label_Click(object sender, System.EventArgs e) { }
    }
}
