/*
 * A dialog offering two top-level radio choices, where the second choice enables a group of three
 * sub-options. On OK it first resets three fields of one engine section to 0. It then sets the
 * first field to 1 and the third to the sub-option number if the second choice is checked, or the
 * second field to 1 if the first choice is checked. Cancel and OK each set DialogResult before
 * hiding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public class SG : Form
    {
        private System.ComponentModel.IContainer components;
        private L buttonBar;
        private GroupBox optionsGroupBox;
        private GroupBox detailsGroupBox;
        private RadioButton subOption3RadioButton;
        private RadioButton subOption2RadioButton;
        private RadioButton subOption1RadioButton;
        private RadioButton firstChoiceRadioButton;
        private RadioButton secondChoiceRadioButton;
        private KCX detailsButton;
        public SG()
        {
            this.InitializeComponent();
            this.ShowInTaskbar = false;
        }
        private void OkClicked(object sender, System.EventArgs e)
        {
            TaxEngineManager pK = TaxApplication.CurrentEngineManager;
            // All three fields are reset first, so a choice saved earlier does not persist when
            // the user now picks otherwise.
            pK.SetData(KE.K(17181), KE.K(312036), 0);
            pK.SetData(KE.K(17181), KE.K(312047), 0);
            pK.SetData(KE.K(17181), KE.K(312058), 0);
            if (this.secondChoiceRadioButton.Checked)
            {
                pK.SetData(KE.K(17181), KE.K(312036), 1);
                int num = 0;
                if (this.subOption1RadioButton.Checked)
                {
                    num = 1;
                }
                else
                {
                    if (this.subOption2RadioButton.Checked)
                    {
                        num = 2;
                    }
                    else
                    {
                        // Any case without sub-option 1 or 2 checked stores 3, even when no
                        // sub-option is checked at all.
                        num = 3;
                    }
                }
                pK.SetData(KE.K(17181), KE.K(312058), num);
            }
            else
            {
                // If neither top-level choice is checked, all three fields stay 0.
                if (this.firstChoiceRadioButton.Checked)
                {
                    pK.SetData(KE.K(17181), KE.K(312047), 1);
                }
            }
            // DialogResult is set before Hide so a ShowDialog caller can read the outcome.
            base.DialogResult = DialogResult.OK;
            this.Hide();
        }
        private void CancelClicked(object sender, System.EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Hide();
        }
        /// <summary>
        /// Reading this property changes the UI: it shows or hides the options group, and for low
        /// values it clears both top-level choices.
        /// </summary>
        private bool IsSelectionComplete
        {
            get
            {
                // At an engine value of 2.0 or below the options are not offered, and the
                // selection counts as complete.
                if (TaxApplication.CurrentEngineManager.GetValue(KE.K(17181), KE.K(147733)) <= 2.0)
                {
                    this.optionsGroupBox.Visible = false;
                    this.secondChoiceRadioButton.Checked = this.firstChoiceRadioButton.Checked = false;
                    return true;
                }
                this.optionsGroupBox.Visible = true;
                if (this.secondChoiceRadioButton.Checked)
                {
                    // The second choice counts as complete only together with one of the three
                    // sub-options.
                    if (this.subOption1RadioButton.Checked || this.subOption2RadioButton.Checked || this.subOption3RadioButton.Checked)
                    { 
                        return true;
                    }
                }
                if (this.firstChoiceRadioButton.Checked)
                {
                    return true;
                }
                return false;
            }
        }
        private void FormLoad(object sender, System.EventArgs e)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                return;
            }
            this.Text = KE.K(312069);
            this.optionsGroupBox.Text = KE.K(312108);
            this.detailsGroupBox.Text = KE.K(312205);
            this.subOption3RadioButton.Text = KE.K(312272);
            this.subOption2RadioButton.Text = KE.K(312317);
            this.subOption1RadioButton.Text = KE.K(312400);
            this.firstChoiceRadioButton.Text = KE.K(312532);
            this.secondChoiceRadioButton.Text = KE.K(312688);
            this.detailsButton.Text = KE.K(312856);
            JD.A(this.detailsButton);
        }
        private void DetailsButtonClick(object sender, System.EventArgs e)
        {
            YF yF = new YF(KE.K(147920), "", null);
            DialogResult dialogResult = yF.ShowDialog(this);
        }
        /// <summary>
        /// The sub-option group starts disabled in InitializeComponent and is enabled only while
        /// the second choice is checked.
        /// </summary>
        private void SecondChoiceCheckedChanged(object sender, System.EventArgs e)
        {
            this.detailsGroupBox.Enabled = this.secondChoiceRadioButton.Checked;
        }
        /// <summary>
        /// The details button starts disabled and follows sub-option 1's checked state.
        /// </summary>
        private void SubOption1CheckedChanged(object sender, System.EventArgs e)
        {
            this.detailsButton.Enabled = this.subOption1RadioButton.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.buttonBar = new L();
            this.optionsGroupBox = new GroupBox();
            this.detailsGroupBox = new GroupBox();
            this.subOption3RadioButton = new RadioButton();
            this.subOption2RadioButton = new RadioButton();
            this.subOption1RadioButton = new RadioButton();
            this.firstChoiceRadioButton = new RadioButton();
            this.secondChoiceRadioButton = new RadioButton();
            this.detailsButton = new KCX();
            this.optionsGroupBox.SuspendLayout();
            this.detailsGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.buttonBar.BackColor = Color.DeepSkyBlue;
            this.buttonBar.BorderStyle = BorderStyle.FixedSingle;
            this.buttonBar.Dock = DockStyle.Bottom;
            this.buttonBar.Location = new Point(0, 249);
            this.buttonBar.Name = KE.K(6283);
            this.buttonBar.Size = new Size(693, 36);
            this.buttonBar.TabIndex = 2;
            this.buttonBar.C += new EventHandler(this.OkClicked);
            this.buttonBar.S += new EventHandler(this.CancelClicked);
            this.optionsGroupBox.Controls.Add(this.detailsGroupBox);
            this.optionsGroupBox.Controls.Add(this.firstChoiceRadioButton);
            this.optionsGroupBox.Controls.Add(this.secondChoiceRadioButton);
            this.optionsGroupBox.Location = new Point(12, 21);
            this.optionsGroupBox.Name = KE.K(85604);
            this.optionsGroupBox.Size = new Size(668, 222);
            this.optionsGroupBox.TabIndex = 9;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = KE.K(312923);
            this.detailsGroupBox.Controls.Add(this.detailsButton);
            this.detailsGroupBox.Controls.Add(this.subOption3RadioButton);
            this.detailsGroupBox.Controls.Add(this.subOption2RadioButton);
            this.detailsGroupBox.Controls.Add(this.subOption1RadioButton);
            this.detailsGroupBox.Enabled = false;
            this.detailsGroupBox.Location = new Point(9, 94);
            this.detailsGroupBox.Name = KE.K(313004);
            this.detailsGroupBox.Size = new Size(650, 122);
            this.detailsGroupBox.TabIndex = 7;
            this.detailsGroupBox.TabStop = false;
            this.detailsGroupBox.Text = KE.K(313043);
            this.subOption3RadioButton.AutoSize = true;
            this.subOption3RadioButton.Location = new Point(16, 99);
            this.subOption3RadioButton.Name = KE.K(313098);
            this.subOption3RadioButton.Size = new Size(100, 17);
            this.subOption3RadioButton.TabIndex = 3;
            this.subOption3RadioButton.Text = KE.K(313147);
            this.subOption3RadioButton.UseVisualStyleBackColor = true;
            this.subOption2RadioButton.AutoSize = true;
            this.subOption2RadioButton.Location = new Point(16, 62);
            this.subOption2RadioButton.Name = KE.K(313178);
            this.subOption2RadioButton.Size = new Size(196, 17);
            this.subOption2RadioButton.TabIndex = 2;
            this.subOption2RadioButton.Text = KE.K(313219);
            this.subOption2RadioButton.UseVisualStyleBackColor = true;
            this.subOption1RadioButton.AutoSize = true;
            this.subOption1RadioButton.Location = new Point(16, 30);
            this.subOption1RadioButton.Name = KE.K(313298);
            this.subOption1RadioButton.Size = new Size(324, 17);
            this.subOption1RadioButton.TabIndex = 1;
            this.subOption1RadioButton.Text = KE.K(313343);
            this.subOption1RadioButton.UseVisualStyleBackColor = true;
            this.subOption1RadioButton.CheckedChanged += new EventHandler(this.SubOption1CheckedChanged);
            this.firstChoiceRadioButton.AutoSize = true;
            this.firstChoiceRadioButton.Location = new Point(9, 28);
            this.firstChoiceRadioButton.Name = KE.K(313468);
            this.firstChoiceRadioButton.Size = new Size(322, 17);
            this.firstChoiceRadioButton.TabIndex = 2;
            this.firstChoiceRadioButton.TabStop = true;
            this.firstChoiceRadioButton.Text = KE.K(313511);
            this.firstChoiceRadioButton.UseVisualStyleBackColor = true;
            this.secondChoiceRadioButton.AutoSize = true;
            this.secondChoiceRadioButton.Location = new Point(9, 60);
            this.secondChoiceRadioButton.Name = KE.K(313638);
            this.secondChoiceRadioButton.Size = new Size(345, 17);
            this.secondChoiceRadioButton.TabIndex = 1;
            this.secondChoiceRadioButton.TabStop = true;
            this.secondChoiceRadioButton.Text = KE.K(313673);
            this.secondChoiceRadioButton.UseVisualStyleBackColor = true;
            this.secondChoiceRadioButton.CheckedChanged += new EventHandler(this.SecondChoiceCheckedChanged);
            this.detailsButton.Enabled = false;
            this.detailsButton.Font = new Font(KE.K(12925), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.detailsButton.Location = new Point(380, 17);
            this.detailsButton.Name = KE.K(313809);
            this.detailsButton.Size = new Size(172, 30);
            this.detailsButton.TabIndex = 5;
            this.detailsButton.Text = KE.K(313860);
            this.detailsButton.Click += new EventHandler(this.DetailsButtonClick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(693, 285);
            base.Controls.Add(this.optionsGroupBox);
            base.Controls.Add(this.buttonBar);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = KE.K(313911);
            this.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = KE.K(313936);
            base.Load += new EventHandler(this.FormLoad);
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
