/*
 * Shows one amount field for the Qualified Business Income deduction and keeps it in step with the
 * return's "Chapter 5"/"m34" value. The constructor copies the stored value into the text box, and
 * each later edit writes it back. Label text is rewritten for any country other than the United
 * States, and the two link labels open a help file. The ReturnState passed in is the only source
 * and target of data; the panel keeps no amount of its own.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using StudioLib;

namespace Credence
{
    public class QbiDeductionPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Store for the return's values, addressed by chapter name and key. It is assigned once in
        /// the constructor and used by the text change handler to write m34.
        /// </summary>
        private ReturnState state; //State Variable
        private System.Windows.Forms.Label scheduleEIncomeLabel;
        private System.Windows.Forms.GroupBox deductionGroupBox;
        private System.Windows.Forms.Label scheduleELossLabel;
        private System.Windows.Forms.Label totalToUseLabel;
        private System.Windows.Forms.Label percentNoteLabel;
        private System.Windows.Forms.Label deductionAmountsLabel;
        private System.Windows.Forms.Label scheduleCLossLabel;
        private System.Windows.Forms.Label summaryNoteLabel;
        private System.Windows.Forms.TextBox amountTextBox;
        private System.Windows.Forms.LinkLabel chapterLinkLabel;
        private System.Windows.Forms.Label enterAmountLabel;
        private System.Windows.Forms.LinkLabel schedulesLinkLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public QbiDeductionPanel(ReturnState state)
        {
            this.InitializeComponent();
            this.state = state;

            // Runs after InitializeComponent so the country-specific wording replaces the designer
            // text rather than being overwritten by it.
            this.ApplyCountryText();

            // Setting Text raises TextChanged, so the loaded value is parsed and written straight
            // back to m34; that is why state is assigned first.
            this.amountTextBox.Text = this.state.GetValue("Chapter 5", "m34").ToString();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            { 
                if( components != null )
                {
                     components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.deductionGroupBox = new System.Windows.Forms.GroupBox();
            this.schedulesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.enterAmountLabel = new System.Windows.Forms.Label();
            this.chapterLinkLabel = new System.Windows.Forms.LinkLabel();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.summaryNoteLabel = new System.Windows.Forms.Label();
            this.deductionAmountsLabel = new System.Windows.Forms.Label();
            this.percentNoteLabel = new System.Windows.Forms.Label();
            this.scheduleCLossLabel = new System.Windows.Forms.Label();
            this.totalToUseLabel = new System.Windows.Forms.Label();
            this.scheduleELossLabel = new System.Windows.Forms.Label();
            this.scheduleEIncomeLabel = new System.Windows.Forms.Label();
            this.deductionGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.deductionGroupBox.Controls.Add(this.schedulesLinkLabel);
            this.deductionGroupBox.Controls.Add(this.enterAmountLabel);
            this.deductionGroupBox.Controls.Add(this.chapterLinkLabel);
            this.deductionGroupBox.Controls.Add(this.amountTextBox);
            this.deductionGroupBox.Controls.Add(this.summaryNoteLabel);
            this.deductionGroupBox.Controls.Add(this.deductionAmountsLabel);
            this.deductionGroupBox.Controls.Add(this.percentNoteLabel);
            this.deductionGroupBox.Controls.Add(this.scheduleCLossLabel);
            this.deductionGroupBox.Controls.Add(this.totalToUseLabel);
            this.deductionGroupBox.Controls.Add(this.scheduleELossLabel);
            this.deductionGroupBox.Controls.Add(this.scheduleEIncomeLabel);
            this.deductionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.deductionGroupBox.ForeColor = System.Drawing.Color.Black;
            this.deductionGroupBox.Location = new System.Drawing.Point(15, 31);
            this.deductionGroupBox.Name = "groupBox2";
            this.deductionGroupBox.Size = new System.Drawing.Size(598, 354);
            this.deductionGroupBox.TabIndex = 0;
            this.deductionGroupBox.TabStop = false;
            this.deductionGroupBox.Text = "Qualified Business Income deduction (Section 199A)";
            this.deductionGroupBox.Enter += new System.EventHandler(this.DeductionGroupBox_Enter);
            this.schedulesLinkLabel.Location = new System.Drawing.Point(311, 140);
            this.schedulesLinkLabel.Name = "linkLabel2";
            this.schedulesLinkLabel.Size = new System.Drawing.Size(267, 38);
            this.schedulesLinkLabel.TabIndex = 14;
            this.schedulesLinkLabel.TabStop = true;
            this.schedulesLinkLabel.Text = "Schedule C Part-IV with Line 41 and Schedule E Part-III with Column H 19 and 26";

            this.schedulesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SchedulesLinkLabel_LinkClicked);
            this.enterAmountLabel.Location = new System.Drawing.Point(24, 140);
            this.enterAmountLabel.Name = "label9";
            this.enterAmountLabel.Size = new System.Drawing.Size(284, 38);
            this.enterAmountLabel.TabIndex = 13;
            this.enterAmountLabel.Text = "Enter Amount";
            this.chapterLinkLabel.Location = new System.Drawing.Point(311, 61);
            this.chapterLinkLabel.Name = "linkLabel1";
            this.chapterLinkLabel.Size = new System.Drawing.Size(267, 34);
            this.chapterLinkLabel.TabIndex = 12;
            this.chapterLinkLabel.TabStop = true;
            this.chapterLinkLabel.Text = "Chapter 4";
            
            this.chapterLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ChapterLinkLabel_LinkClicked);
            this.amountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.amountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amountTextBox.ForeColor = System.Drawing.Color.Black;
            this.amountTextBox.Location = new System.Drawing.Point(314, 98);
            this.amountTextBox.Name = "label22";
            this.amountTextBox.Size = new System.Drawing.Size(100, 22);
            this.amountTextBox.TabIndex = 11;
            this.amountTextBox.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            this.summaryNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.summaryNoteLabel.ForeColor = System.Drawing.Color.Maroon;
            this.summaryNoteLabel.Location = new System.Drawing.Point(10, 34);
            this.summaryNoteLabel.Name = "label11";
            this.summaryNoteLabel.Size = new System.Drawing.Size(568, 27);
            this.summaryNoteLabel.TabIndex = 10;
            this.summaryNoteLabel.Text = "@ 20 percent of this amount summary sheet"; 
            this.deductionAmountsLabel.Location = new System.Drawing.Point(24, 61);
            this.deductionAmountsLabel.Name = "label17";
            this.deductionAmountsLabel.Size = new System.Drawing.Size(284, 39);
            this.deductionAmountsLabel.TabIndex = 6;
            this.deductionAmountsLabel.Text = "Qualified Business Income deduction amounts  ";
            this.percentNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.percentNoteLabel.ForeColor = System.Drawing.Color.Maroon;
            this.percentNoteLabel.Location = new System.Drawing.Point(10, 192);
            this.percentNoteLabel.Name = "label8";
            this.percentNoteLabel.Size = new System.Drawing.Size(568, 34);
            this.percentNoteLabel.TabIndex = 8;
            this.percentNoteLabel.Text = "@ 20 percent of this amount on summary sheet ";
            this.scheduleCLossLabel.Location = new System.Drawing.Point(24, 293);
            this.scheduleCLossLabel.Name = "label24";
            this.scheduleCLossLabel.Size = new System.Drawing.Size(284, 23);
            this.scheduleCLossLabel.TabIndex = 5;
            this.scheduleCLossLabel.Text = "Schedule C Part-IV Line49 (Loss)";
            this.totalToUseLabel.Location = new System.Drawing.Point(24, 100);
            this.totalToUseLabel.Name = "label12";
            this.totalToUseLabel.Size = new System.Drawing.Size(284, 38);
            this.totalToUseLabel.TabIndex = 4;
            this.totalToUseLabel.Text = "Total To Use If Income Is Less Than Amounts Calculated on Above Chapters";
            this.scheduleELossLabel.Location = new System.Drawing.Point(24, 260);
            this.scheduleELossLabel.Name = "label16";
            this.scheduleELossLabel.Size = new System.Drawing.Size(284, 23);
            this.scheduleELossLabel.TabIndex = 2;
            this.scheduleELossLabel.Text = "Schedule E Part-III Column H Lines 26 (Loss)";
            this.scheduleEIncomeLabel.Location = new System.Drawing.Point(24, 226);
            this.scheduleEIncomeLabel.Name = "label15";
            this.scheduleEIncomeLabel.Size = new System.Drawing.Size(284, 23);
            this.scheduleEIncomeLabel.TabIndex = 0;
            this.scheduleEIncomeLabel.Text = "Schedule E Part-III Column H Lines 19";
            this.Controls.Add(this.deductionGroupBox);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "Chapter 5";
            this.Size = new System.Drawing.Size(616, 416);
            this.deductionGroupBox.ResumeLayout(false);
            this.deductionGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private void AmountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }

        private void AmountLeave(object sender, System.EventArgs e) { }

        private void AmountEnter(object sender, System.EventArgs e) { }

        private void AmountValidated(object sender, EventArgs e) { }

        private void ApplyCountryText()
        {
            // The United States keeps the designer wording; any other country gets relabelled
            // A/B/C/D lines, blanked note labels and new chapter link captions.
            if (AppMethods.Country == CountryInformation.UNITED_STATES)
            {
                return;
            }
            this.deductionGroupBox.Text = "Total  A - B - C";
            this.totalToUseLabel.Text = "Total to use if income is less than D";
            this.scheduleELossLabel.Text = "B. Total Schedule E Part-III Column H19 (-) ";
            this.scheduleEIncomeLabel.Text = "A.Total Schedule E Part-III Column H19 (+)";
            this.scheduleCLossLabel.Text = "C. Schedule C Part-IV Line49 (-)";
            this.deductionAmountsLabel.Text = "D. 20 percent of this amount on summary sheet";
            this.percentNoteLabel.Text = "";
            this.enterAmountLabel.Text = "";
            this.summaryNoteLabel.Text = "";            
            this.chapterLinkLabel.Text = "Chapter 4a";
            this.schedulesLinkLabel.Text = "Chapter 4b";
        }
        private void DeductionGroupBox_Enter(object sender, System.EventArgs e)
        {
           
        }

        private void AmountTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Non-empty text is stored as whatever ParseAmount returns; an empty box stores 0.0,
            // so clearing the field resets m34 to zero instead of leaving the last value.
            if (this.amountTextBox.Text.Length != 0)
            {
                this.state.SetValue("Chapter 5", "m34", TaxAppMethods.ParseAmount(this.amountTextBox.Text));
                return;
            }

            this.state.SetValue("Chapter 5", "m34", 0.0);
        }
   
        private void ChapterLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Both branches open the same help file, so the link behaves alike for every country.
            if (AppMethods.Country == CountryInformation.UNITED_STATES)
            {
                System.Windows.Forms.Help.ShowHelp(this, "t1_ch5.pdf");
                return;
            }
            System.Windows.Forms.Help.ShowHelp(this, "t1_ch5.pdf");
        }

        private void SchedulesLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (AppMethods.Country == CountryInformation.UNITED_STATES)
            {
                System.Windows.Forms.Help.ShowHelp(this, "t1_ch5.pdf");
                return;
            }
            System.Windows.Forms.Help.ShowHelp(this, "t1_ch5.pdf");
        }
    }
}
