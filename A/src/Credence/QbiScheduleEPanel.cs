/*
 * Collects the Schedule E Part III QBI answer plus two amounts and mirrors them into the
 * ReturnState under "Chapter 4": the yes/no flag as "Y"/"N" in m26, the Schedule E amount in m27
 * and the summary-sheet amount in n94. The constructor loads all three, then either disables the
 * inputs for a read-only return or defaults an unanswered flag to yes. After that, each control's
 * change handler writes its own key. Both amount boxes share one key filter that asks
 * TaxAppMethods.IsValidAmountKey whether to accept each keystroke, and m26 is the same key
 * QbiQuestionPanel reads and writes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using StudioLib;


namespace Credence {
    public class QbiScheduleEPanel : System.Windows.Forms.UserControl
    {
        private ReturnState state; //State Variable
        private System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.GroupBox questionGroupBox;
        private System.Windows.Forms.CheckBox yesCheckBox;
        private System.Windows.Forms.Label yesLabel;
        private System.Windows.Forms.TextBox scheduleEAmountTextBox;
        private System.Windows.Forms.Label scheduleEAmountLabel;
        private System.Windows.Forms.GroupBox summaryGroupBox;
        private System.Windows.Forms.TextBox summaryAmountTextBox;
        private System.Windows.Forms.Label summaryAmountLabel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public QbiScheduleEPanel(ReturnState state) {
            this.InitializeComponent();
            this.state = state;

            this.yesCheckBox.Checked = this.state.GetValue("Chapter 4", "m26").Equals("Y");

            // Setting Text raises TextChanged, so each loaded amount is parsed and written back to
            // its key; state must already be assigned here.
            this.scheduleEAmountTextBox.Text = this.state.GetValue("Chapter 4", "m27").ToString();

            this.summaryAmountTextBox.Text = this.state.GetValue("Chapter 4", "n94").ToString();

            // A read-only return disables the Schedule E amount box, the check box and the
            // summary box.
            if (!this.state.IsEditable) {
                this.scheduleEAmountTextBox.Enabled = false;
                this.yesCheckBox.Enabled = false;
                this.summaryAmountTextBox.Enabled = false;
            } else if (!this.yesCheckBox.Checked) {
                if (this.state.GetText("Chapter 4", "m26").Length == 0) {
                    this.yesCheckBox.Checked = true;
                }
            }

            this.ApplyCountryText();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null ) {
                     components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.questionGroupBox = new System.Windows.Forms.GroupBox();
            this.yesCheckBox = new System.Windows.Forms.CheckBox();
            this.yesLabel = new System.Windows.Forms.Label();
            this.scheduleEAmountTextBox = new System.Windows.Forms.TextBox();
            this.scheduleEAmountLabel = new System.Windows.Forms.Label();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.summaryGroupBox = new System.Windows.Forms.GroupBox();
            this.summaryAmountTextBox = new System.Windows.Forms.TextBox();
            this.summaryAmountLabel = new System.Windows.Forms.Label();
            this.questionGroupBox.SuspendLayout();
            this.summaryGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.questionGroupBox.Controls.Add(this.yesCheckBox);
            this.questionGroupBox.Controls.Add(this.yesLabel);
            this.questionGroupBox.Controls.Add(this.scheduleEAmountTextBox);
            this.questionGroupBox.Controls.Add(this.scheduleEAmountLabel);
            this.questionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.questionGroupBox.ForeColor = System.Drawing.Color.Black;
            this.questionGroupBox.Location = new System.Drawing.Point(16, 152);
            this.questionGroupBox.Name = "groupBox1";
            this.questionGroupBox.Size = new System.Drawing.Size(584, 128);
            this.questionGroupBox.TabIndex = 0;
            this.questionGroupBox.TabStop = false;
            this.questionGroupBox.Text = "Is there QBI or QRBP from any Schedule E, Part III. Export from export. This section is a REQUIRED";

            this.yesCheckBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.yesCheckBox.ForeColor = System.Drawing.Color.Black;
            this.yesCheckBox.Location = new System.Drawing.Point(440, 24);
            this.yesCheckBox.Name = "YesNoSchQBI";
            this.yesCheckBox.Size = new System.Drawing.Size(16, 24);
            this.yesCheckBox.TabIndex = 6;
            this.yesCheckBox.UseVisualStyleBackColor = false;
            this.yesCheckBox.CheckedChanged += new System.EventHandler(this.YesCheckBox_CheckedChanged);
            this.yesLabel.Location = new System.Drawing.Point(16, 32);
            this.yesLabel.Name = "YNSchQBI";
            this.yesLabel.Size = new System.Drawing.Size(416, 23);
            this.yesLabel.TabIndex = 4;
            this.yesLabel.Text = "Check if YES";
            this.scheduleEAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.scheduleEAmountTextBox.ForeColor = System.Drawing.Color.Black;
            this.scheduleEAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scheduleEAmountTextBox.Location = new System.Drawing.Point(440, 64);
            this.scheduleEAmountTextBox.Name = "schQBI";
            this.scheduleEAmountTextBox.Size = new System.Drawing.Size(100, 22);
            this.scheduleEAmountTextBox.TabIndex = 3;
            this.scheduleEAmountTextBox.TextChanged += new System.EventHandler(this.ScheduleEAmountTextBox_TextChanged);
            this.scheduleEAmountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            this.scheduleEAmountLabel.Location = new System.Drawing.Point(16, 64);
            this.scheduleEAmountLabel.Name = "ScheduleEIIIQBI";
            this.scheduleEAmountLabel.Size = new System.Drawing.Size(408, 48);
            this.scheduleEAmountLabel.TabIndex = 2;
            this.scheduleEAmountLabel.Text = "@ 20 percent of the amount to use in case if income is less than max X";
            this.instructionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.instructionLabel.ForeColor = System.Drawing.Color.Black;
            this.instructionLabel.Location = new System.Drawing.Point(24, 16);
            this.instructionLabel.Name = "label8";
            this.instructionLabel.Size = new System.Drawing.Size(568, 48);
            this.instructionLabel.TabIndex = 8;
            this.instructionLabel.Text = "Shade box to answer YES or leave white if it is NO.";
            this.summaryGroupBox.Controls.Add(this.summaryAmountTextBox);
            this.summaryGroupBox.Controls.Add(this.summaryAmountLabel);
            this.summaryGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.summaryGroupBox.ForeColor = System.Drawing.Color.Blue;
            this.summaryGroupBox.Location = new System.Drawing.Point(8, 56);
            this.summaryGroupBox.Name = "groupBox2";
            this.summaryGroupBox.Size = new System.Drawing.Size(584, 72);
            this.summaryGroupBox.TabIndex = 7;
            this.summaryGroupBox.TabStop = false;
            this.summaryAmountTextBox.BackColor = System.Drawing.Color.FromArgb(255, 247, 135);
            this.summaryAmountTextBox.ForeColor = System.Drawing.Color.Black;
            this.summaryAmountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.summaryAmountTextBox.Location = new System.Drawing.Point(448, 24);
            this.summaryAmountTextBox.Name = "Input19";
            this.summaryAmountTextBox.Size = new System.Drawing.Size(100, 22);
            this.summaryAmountTextBox.TabIndex = 3;
            this.summaryAmountTextBox.TextChanged += new System.EventHandler(this.SummaryAmountTextBox_TextChanged);
            this.summaryAmountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmountTextBox_KeyPress);
            this.summaryAmountLabel.ForeColor = System.Drawing.Color.Black;
            this.summaryAmountLabel.Location = new System.Drawing.Point(16, 24);
            this.summaryAmountLabel.Name = "label17";
            this.summaryAmountLabel.Size = new System.Drawing.Size(408, 32);
            this.summaryAmountLabel.TabIndex = 2;
            this.summaryAmountLabel.Text = "Enter Amount From Summary Sheet From 'Schedule E Part Ill'";
            this.Controls.Add(this.questionGroupBox);
            this.Controls.Add(this.summaryGroupBox);
            this.Controls.Add(this.instructionLabel);
            this.Name = "Chapter 4 Remark";
            this.Size = new System.Drawing.Size(616, 416);
            this.questionGroupBox.ResumeLayout(false);
            this.questionGroupBox.PerformLayout();
            this.summaryGroupBox.ResumeLayout(false);
            this.summaryGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The typed character and the box's current text decide acceptance. Setting Handled to
        /// true drops the key and false lets it reach the box, while a sender that is not a TextBox
        /// leaves the key untouched.
        /// </summary>
        private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            TextBox textBox = sender as TextBox;
            if (textBox == null) {
                return;
            }

            if (TaxAppMethods.IsValidAmountKey(textBox.Text, e.KeyChar)) {
                e.Handled = false;
                return;
            }

            e.Handled = true;
        }

        private void YesCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            if (this.yesCheckBox.Checked) {
                this.state.SetValue("Chapter 4", "m26", "Y");
                return;
            }

            this.state.SetValue("Chapter 4", "m26", "N");
        }

        private void ScheduleEAmountTextBox_TextChanged(object sender, System.EventArgs e) {
            // An empty box stores 0.0 rather than being parsed, so clearing the field zeroes m27.
            if (this.scheduleEAmountTextBox.Text.Length != 0) {
                this.state.SetValue("Chapter 4", "m27", TaxAppMethods.ParseAmount(this.scheduleEAmountTextBox.Text));
                return;
            }
            this.state.SetValue("Chapter 4", "m27", 0.0);
        }

        private void ApplyCountryText()
        {
            if (AppMethods.Country == CountryInformation.UNITED_STATES)
            {
                return;
            }
            this.questionGroupBox.Text = "Is there QBI or QRBP from any Schedule E, Part III. Export from export. This section is a REQUIRED";
            this.yesLabel.Text = "Select if YES";
            this.scheduleEAmountLabel.Text = "Enter amount @ 20 percent of the smallest of QBI, QBI - deduction, amount computed x Taxable Income";
            this.instructionLabel.Text = "Shade the box if it is a YES, or leave white if it is a NO";
            this.summaryAmountLabel.Text = "@ 20 percent of this amount. QBI loss from Schedule E Part III will offset other QBI from pass-throough entities, but will not offset other income";
        }

        private void SummaryAmountTextBox_TextChanged(object sender, System.EventArgs e) {
            // Same rule as the Schedule E box: text is parsed into n94, and an empty box writes
            // 0.0.
            if (this.summaryAmountTextBox.Text.Length != 0) {
                this.state.SetValue("Chapter 4", "n94", TaxAppMethods.ParseAmount(this.summaryAmountTextBox.Text));
                return;
            }

            this.state.SetValue("Chapter 4", "n94", 0.0);
        }
    }
}
