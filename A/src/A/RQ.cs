/*
 * Shows a dialog of amounts read from the TaxEngineManager passed to the constructor, lets the
 * user pick one of five options and edit one amount. On Load, each read-only box is filled from
 * taxData and formatted with JD.U. Pressing the button panel parses the editable box with JD.N,
 * writes it back through SetData, sets the OK result and hides the form. The caller then reads IZ
 * for the code of the chosen option.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace A
{
    public class RQ : Form
    {
        /// <summary>
        /// Holds the only data source and sink. It is read in OnFormLoad and written in
        /// OnOkClicked.
        /// </summary>
        private TaxEngineManager taxData;
        private GroupBox mainGroupBox;
        private Label introLabel;
        private Label option1Label;
        private Label option2Label;
        private RadioButton option1Radio;
        private RadioButton option2Radio;
        private Label lowerFirstLabel;
        private TextBox option1TextBox;
        private TextBox option2TextBox;
        private TextBox lowerFirstTextBox;
        private Label lowerSecondLabel;
        private GroupBox upperGroupBox;
        private TextBox lowerSecondTextBox;
        private L buttonPanel;
        private GroupBox lowerGroupBox;
        private TextBox option4TextBox;
        private TextBox option3TextBox;
        private RadioButton option3Radio;
        private RadioButton option4Radio;
        private MX separatorLine1;
        private MX separatorLine2;
        private MX separatorLine3;
        private MX separatorLine4;
        private MX separatorLine5;
        private RadioButton option5Radio;
        private Label option5Label;
        private TextBox option5TextBox;
        private Label lowerThirdLabel;
        private MX separatorLine6;
        /// <summary>
        /// This is the only amount box left writable, so it is the only one whose value is saved.
        /// </summary>
        private TextBox editableAmountTextBox;
        private System.ComponentModel.Container components;

        public RQ(TaxEngineManager taxData)
        {
            // Creates the controls and wires Load and the button panel's C event, so it must run
            // before any field is touched.
            InitializeComponent();
            // This repeats the setting from InitializeComponent, so the dialog stays out of the
            // taskbar.
            ShowInTaskbar = false;
            this.taxData = taxData;
        }

        /// <summary>
        /// Only the controls listed here are relabelled. option3Radio, option4Radio and
        /// lowerThirdLabel keep their designer text.
        /// </summary>
        private void ApplyLocalizedText()
        {
            introLabel.Text = KE.K(441309);
            option1Label.Text = KE.K(441615);
            option2Label.Text = KE.K(441706);
            option1Radio.Text = KE.K(441761);
            option2Radio.Text = KE.K(441790);
            Text = KE.K(441821);
            lowerFirstLabel.Text = KE.K(441904);
            lowerSecondLabel.Text = KE.K(442048);
            option5Label.Text = KE.K(442202);
        }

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
        /// Layout is suspended on the form and all three group boxes while children are placed,
        /// then resumed in the same nesting. buttonPanel is docked to the bottom below
        /// mainGroupBox. The upper and lower group boxes are nested inside mainGroupBox.
        /// </summary>
        private void InitializeComponent()
        {
            mainGroupBox = new GroupBox();
            lowerGroupBox = new GroupBox();
            lowerThirdLabel = new Label();
            separatorLine6 = new MX();
            separatorLine1 = new MX();
            editableAmountTextBox = new TextBox();
            separatorLine2 = new MX();
            lowerSecondTextBox = new TextBox();
            lowerFirstTextBox = new TextBox();
            lowerFirstLabel = new Label();
            lowerSecondLabel = new Label();
            upperGroupBox = new GroupBox();
            separatorLine5 = new MX();
            option5Radio = new RadioButton();
            option5Label = new Label();
            option5TextBox = new TextBox();
            separatorLine3 = new MX();
            separatorLine4 = new MX();
            option4Radio = new RadioButton();
            option4TextBox = new TextBox();
            option3TextBox = new TextBox();
            option3Radio = new RadioButton();
            option1Radio = new RadioButton();
            option1Label = new Label();
            option2TextBox = new TextBox();
            option1TextBox = new TextBox();
            option2Radio = new RadioButton();
            option2Label = new Label();
            introLabel = new Label();
            buttonPanel = new L();
            mainGroupBox.SuspendLayout();
            lowerGroupBox.SuspendLayout();
            upperGroupBox.SuspendLayout();
            SuspendLayout();
            mainGroupBox.Controls.Add(lowerGroupBox);
            mainGroupBox.Controls.Add(upperGroupBox);
            mainGroupBox.ForeColor = System.Drawing.Color.Blue;
            mainGroupBox.Location = new Point(16, 8);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new System.Drawing.Size(656, 410);
            mainGroupBox.TabIndex = 1;
            mainGroupBox.TabStop = false;
            lowerGroupBox.Controls.Add(lowerThirdLabel);
            lowerGroupBox.Controls.Add(separatorLine6);
            lowerGroupBox.Controls.Add(separatorLine1);
            lowerGroupBox.Controls.Add(editableAmountTextBox);
            lowerGroupBox.Controls.Add(separatorLine2);
            lowerGroupBox.Controls.Add(lowerSecondTextBox);
            lowerGroupBox.Controls.Add(lowerFirstTextBox);
            lowerGroupBox.Controls.Add(lowerFirstLabel);
            lowerGroupBox.Controls.Add(lowerSecondLabel);
            lowerGroupBox.Location = new Point(8, 252);
            lowerGroupBox.Name = KE.K(13662);
            lowerGroupBox.Size = new System.Drawing.Size(640, 140);
            lowerGroupBox.TabIndex = 15;
            lowerGroupBox.TabStop = false;
            lowerThirdLabel.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            lowerThirdLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            lowerThirdLabel.Location = new Point(8, 103);
            lowerThirdLabel.Name = KE.K(17617);
            lowerThirdLabel.Size = new System.Drawing.Size(392, 20);
            lowerThirdLabel.TabIndex = 41;
            lowerThirdLabel.Text = KE.K(442342);
            separatorLine6.A = System.Drawing.Color.Black;
            separatorLine6.Location = new Point(9, 126);
            separatorLine6.Name = KE.K(430243);
            separatorLine6.Size = new System.Drawing.Size(476, 1);
            separatorLine6.TabIndex = 40;
            separatorLine6.Text = KE.K(430243);
            separatorLine1.A = System.Drawing.Color.Black;
            separatorLine1.Location = new Point(9, 80);
            separatorLine1.Name = KE.K(18678);
            separatorLine1.Size = new System.Drawing.Size(476, 1);
            separatorLine1.TabIndex = 37;
            separatorLine1.Text = KE.K(18678);
            editableAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            editableAmountTextBox.BorderStyle = BorderStyle.FixedSingle;
            editableAmountTextBox.Location = new Point(494, 107);
            editableAmountTextBox.Name = KE.K(442395);
            editableAmountTextBox.Size = new System.Drawing.Size(120, 20);
            editableAmountTextBox.TabIndex = 38;
            editableAmountTextBox.Text = KE.K(19957);
            editableAmountTextBox.TextAlign = HorizontalAlignment.Right;
            separatorLine2.A = System.Drawing.Color.Black;
            separatorLine2.Location = new Point(9, 48);
            separatorLine2.Name = KE.K(18647);
            separatorLine2.Size = new System.Drawing.Size(476, 1);
            separatorLine2.TabIndex = 36;
            separatorLine2.Text = KE.K(18647);
            lowerSecondTextBox.BackColor = System.Drawing.SystemColors.Window;
            lowerSecondTextBox.BorderStyle = BorderStyle.FixedSingle;
            lowerSecondTextBox.Location = new Point(494, 61);
            lowerSecondTextBox.Name = KE.K(442420);
            lowerSecondTextBox.ReadOnly = true;
            lowerSecondTextBox.Size = new System.Drawing.Size(120, 20);
            lowerSecondTextBox.TabIndex = 12;
            lowerSecondTextBox.Text = KE.K(19957);
            lowerSecondTextBox.TextAlign = HorizontalAlignment.Right;
            lowerFirstTextBox.BackColor = System.Drawing.SystemColors.Window;
            lowerFirstTextBox.BorderStyle = BorderStyle.FixedSingle;
            lowerFirstTextBox.Location = new Point(494, 29);
            lowerFirstTextBox.Name = KE.K(442431);
            lowerFirstTextBox.ReadOnly = true;
            lowerFirstTextBox.Size = new System.Drawing.Size(120, 20);
            lowerFirstTextBox.TabIndex = 7;
            lowerFirstTextBox.Text = KE.K(19957);
            lowerFirstTextBox.TextAlign = HorizontalAlignment.Right;
            lowerFirstLabel.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            lowerFirstLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            lowerFirstLabel.Location = new Point(6, 29);
            lowerFirstLabel.Name = KE.K(18042);
            lowerFirstLabel.Size = new System.Drawing.Size(626, 20);
            lowerFirstLabel.TabIndex = 9;
            lowerFirstLabel.Text = KE.K(442446);
            lowerSecondLabel.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            lowerSecondLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            lowerSecondLabel.Location = new Point(6, 61);
            lowerSecondLabel.Name = KE.K(20859);
            lowerSecondLabel.Size = new System.Drawing.Size(632, 20);
            lowerSecondLabel.TabIndex = 11;
            lowerSecondLabel.Text = KE.K(442586);
            upperGroupBox.Controls.Add(separatorLine5);
            upperGroupBox.Controls.Add(option5Radio);
            upperGroupBox.Controls.Add(option5Label);
            upperGroupBox.Controls.Add(option5TextBox);
            upperGroupBox.Controls.Add(separatorLine3);
            upperGroupBox.Controls.Add(separatorLine4);
            upperGroupBox.Controls.Add(option4Radio);
            upperGroupBox.Controls.Add(option4TextBox);
            upperGroupBox.Controls.Add(option3TextBox);
            upperGroupBox.Controls.Add(option3Radio);
            upperGroupBox.Controls.Add(option1Radio);
            upperGroupBox.Controls.Add(option1Label);
            upperGroupBox.Controls.Add(option2TextBox);
            upperGroupBox.Controls.Add(option1TextBox);
            upperGroupBox.Controls.Add(option2Radio);
            upperGroupBox.Controls.Add(option2Label);
            upperGroupBox.Controls.Add(introLabel);
            upperGroupBox.Location = new Point(8, 16);
            upperGroupBox.Name = KE.K(13309);
            upperGroupBox.Size = new System.Drawing.Size(640, 230);
            upperGroupBox.TabIndex = 13;
            upperGroupBox.TabStop = false;
            separatorLine5.A = System.Drawing.Color.Black;
            separatorLine5.Location = new Point(8, 78);
            separatorLine5.Name = KE.K(430212);
            separatorLine5.Size = new System.Drawing.Size(480, 1);
            separatorLine5.TabIndex = 42;
            separatorLine5.Text = KE.K(430212);
            option5Radio.AutoSize = true;
            option5Radio.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            option5Radio.ForeColor = System.Drawing.SystemColors.ControlText;
            option5Radio.Location = new Point(409, 59);
            option5Radio.Name = KE.K(117694);
            option5Radio.Size = new System.Drawing.Size(57, 17);
            option5Radio.TabIndex = 40;
            option5Radio.Text = KE.K(117694);
            option5Radio.UseVisualStyleBackColor = false;
            option5Label.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            option5Label.ForeColor = System.Drawing.SystemColors.ControlText;
            option5Label.Location = new Point(8, 59);
            option5Label.Name = KE.K(13903);
            option5Label.Size = new System.Drawing.Size(395, 20);
            option5Label.TabIndex = 39;
            option5Label.Text = KE.K(442728);
            option5TextBox.BackColor = System.Drawing.SystemColors.Window;
            option5TextBox.BorderStyle = BorderStyle.FixedSingle;
            option5TextBox.Location = new Point(496, 59);
            option5TextBox.Name = KE.K(442839);
            option5TextBox.ReadOnly = true;
            option5TextBox.Size = new System.Drawing.Size(120, 20);
            option5TextBox.TabIndex = 41;
            option5TextBox.Text = KE.K(19957);
            option5TextBox.TextAlign = HorizontalAlignment.Right;
            separatorLine3.A = System.Drawing.Color.Black;
            separatorLine3.Location = new Point(8, 164);
            separatorLine3.Name = KE.K(18523);
            separatorLine3.Size = new System.Drawing.Size(380, 1);
            separatorLine3.TabIndex = 36;
            separatorLine3.Text = KE.K(18523);
            separatorLine4.A = System.Drawing.Color.Black;
            separatorLine4.Location = new Point(8, 117);
            separatorLine4.Name = KE.K(18616);
            separatorLine4.Size = new System.Drawing.Size(480, 1);
            separatorLine4.TabIndex = 35;
            separatorLine4.Text = KE.K(18616);
            option4Radio.AutoSize = true;
            option4Radio.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            option4Radio.ForeColor = System.Drawing.SystemColors.ControlText;
            option4Radio.Location = new Point(406, 202);
            option4Radio.Name = KE.K(442864);
            option4Radio.Size = new System.Drawing.Size(88, 17);
            option4Radio.TabIndex = 10;
            option4Radio.Text = KE.K(442881);
            option4Radio.UseVisualStyleBackColor = false;
            option4TextBox.BackColor = System.Drawing.SystemColors.Window;
            option4TextBox.BorderStyle = BorderStyle.FixedSingle;
            option4TextBox.Location = new Point(496, 199);
            option4TextBox.Name = KE.K(442908);
            option4TextBox.ReadOnly = true;
            option4TextBox.Size = new System.Drawing.Size(120, 20);
            option4TextBox.TabIndex = 9;
            option4TextBox.Text = KE.K(19957);
            option4TextBox.TextAlign = HorizontalAlignment.Right;
            option3TextBox.BackColor = System.Drawing.SystemColors.Window;
            option3TextBox.BorderStyle = BorderStyle.FixedSingle;
            option3TextBox.Location = new Point(496, 173);
            option3TextBox.Name = KE.K(442925);
            option3TextBox.ReadOnly = true;
            option3TextBox.Size = new System.Drawing.Size(120, 20);
            option3TextBox.TabIndex = 8;
            option3TextBox.Text = KE.K(19957);
            option3TextBox.TextAlign = HorizontalAlignment.Right;
            option3Radio.AutoSize = true;
            option3Radio.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            option3Radio.ForeColor = System.Drawing.SystemColors.ControlText;
            option3Radio.Location = new Point(406, 176);
            option3Radio.Name = KE.K(442942);
            option3Radio.Size = new System.Drawing.Size(88, 17);
            option3Radio.TabIndex = 7;
            option3Radio.Text = KE.K(442959);
            option3Radio.UseVisualStyleBackColor = false;
            option1Radio.AutoSize = true;
            option1Radio.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            option1Radio.ForeColor = System.Drawing.SystemColors.ControlText;
            option1Radio.Location = new Point(409, 98);
            option1Radio.Name = KE.K(442986);
            option1Radio.Size = new System.Drawing.Size(67, 17);
            option1Radio.TabIndex = 3;
            option1Radio.Text = KE.K(442999);
            option1Radio.UseVisualStyleBackColor = false;
            option1Label.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            option1Label.ForeColor = System.Drawing.SystemColors.ControlText;
            option1Label.Location = new Point(8, 98);
            option1Label.Name = KE.K(12966);
            option1Label.Size = new System.Drawing.Size(352, 20);
            option1Label.TabIndex = 1;
            option1Label.Text = KE.K(443016);
            option2TextBox.BackColor = System.Drawing.SystemColors.Window;
            option2TextBox.BorderStyle = BorderStyle.FixedSingle;
            option2TextBox.Location = new Point(496, 145);
            option2TextBox.Name = KE.K(443091);
            option2TextBox.ReadOnly = true;
            option2TextBox.Size = new System.Drawing.Size(120, 20);
            option2TextBox.TabIndex = 6;
            option2TextBox.Text = KE.K(19957);
            option2TextBox.TextAlign = HorizontalAlignment.Right;
            option1TextBox.BackColor = System.Drawing.SystemColors.Window;
            option1TextBox.BorderStyle = BorderStyle.FixedSingle;
            option1TextBox.Location = new Point(496, 98);
            option1TextBox.Name = KE.K(443108);
            option1TextBox.ReadOnly = true;
            option1TextBox.Size = new System.Drawing.Size(120, 20);
            option1TextBox.TabIndex = 5;
            option1TextBox.Text = KE.K(19957);
            option1TextBox.TextAlign = HorizontalAlignment.Right;
            option2Radio.AutoSize = true;
            option2Radio.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            option2Radio.ForeColor = System.Drawing.SystemColors.ControlText;
            option2Radio.Location = new Point(406, 146);
            option2Radio.Name = KE.K(443121);
            option2Radio.Size = new System.Drawing.Size(88, 17);
            option2Radio.TabIndex = 4;
            option2Radio.Text = KE.K(443138);
            option2Radio.UseVisualStyleBackColor = false;
            option2Label.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            option2Label.ForeColor = System.Drawing.SystemColors.ControlText;
            option2Label.Location = new Point(8, 146);
            option2Label.Name = KE.K(17442);
            option2Label.Size = new System.Drawing.Size(392, 20);
            option2Label.TabIndex = 2;
            option2Label.Text = KE.K(443165);
            introLabel.Font = new Font(KE.K(12925), 9.75f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            introLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            introLabel.Location = new Point(5, 16);
            introLabel.Name = KE.K(441089);
            introLabel.Size = new System.Drawing.Size(624, 40);
            introLabel.TabIndex = 0;
            introLabel.Text = KE.K(443232);
            buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(0, 431);
            buttonPanel.Name = KE.K(6283);
            buttonPanel.Size = new System.Drawing.Size(690, 46);
            buttonPanel.TabIndex = 2;
            buttonPanel.C += OnOkClicked;
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(690, 477);
            Controls.Add(buttonPanel);
            Controls.Add(mainGroupBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(443512);
            ShowInTaskbar = false;
            Text = KE.K(443531);
            Load += OnFormLoad;
            mainGroupBox.ResumeLayout(false);
            lowerGroupBox.ResumeLayout(false);
            lowerGroupBox.PerformLayout();
            upperGroupBox.ResumeLayout(false);
            upperGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns a code for the first checked option, testing options 1 to 5 in order. When no
        /// option is checked, a separate default code is returned.
        /// </summary>
        public string IZ
        {
            // All five radios are children of upperGroupBox, so WinForms keeps at most one
            // checked. The test order only decides the result if that grouping changes.
            get
            {
                if (option1Radio.Checked)
                {
                    return KE.K(443610);
                }
                if (option2Radio.Checked)
                {
                    return KE.K(443625);
                }
                if (option3Radio.Checked)
                {
                    return KE.K(443642);
                }
                if (option4Radio.Checked)
                {
                    return KE.K(443659);
                }
                if (option5Radio.Checked)
                {
                    return KE.K(192701);
                }
                return KE.K(15602);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Labels are replaced only when this language setting matches. Otherwise the texts set
            // in InitializeComponent stay.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                ApplyLocalizedText();
            }
            // Option 5's box shows the sum of two fields read from the same form, so it is the
            // only read-only amount that combines values.
            option5TextBox.Text = JD.U(taxData.GetValue(KE.K(117694), KE.K(443676)) + taxData.GetValue(KE.K(117694), KE.K(443687)));
            option1TextBox.Text = JD.U(taxData.GetValue(KE.K(443698), KE.K(443705)));
            // Options 2 to 4 read the same form and field at indexes 0, 1 and 2, one box per
            // entry.
            option2TextBox.Text = JD.U(taxData.GetValue(KE.K(292207), KE.K(443687), 0));
            option3TextBox.Text = JD.U(taxData.GetValue(KE.K(292207), KE.K(443687), 1));
            option4TextBox.Text = JD.U(taxData.GetValue(KE.K(292207), KE.K(443687), 2));
            // These two boxes use GetMultiValue instead of GetValue, unlike the other amounts.
            lowerFirstTextBox.Text = JD.U(taxData.GetMultiValue(KE.K(117795), KE.K(443718)));
            lowerSecondTextBox.Text = JD.U(taxData.GetMultiValue(KE.K(16992), KE.K(443731)));
            editableAmountTextBox.Text = JD.U(taxData.GetValue(KE.K(40846), KE.K(443744)));
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            // Only the editable amount is written back, to the same form and field it was loaded
            // from in OnFormLoad. The read-only boxes and the chosen option are not stored here.
            taxData.SetData(KE.K(40846), KE.K(443744), JD.N(editableAmountTextBox.Text));
            // On a form shown with ShowDialog, setting DialogResult ends the modal loop, so
            // ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            // The form is hidden rather than closed, so the caller can still read IZ after the
            // dialog returns OK.
            Hide();
        }
    }
}
