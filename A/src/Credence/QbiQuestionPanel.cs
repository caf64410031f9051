/*
 * Asks one yes/no question, whether there was QBI from Schedule E Part III, and stores the answer
 * as "Y" or "N" under "Chapter 4"/"m26" in the ReturnState passed to the constructor. The check
 * box is loaded from that value, defaulted to checked on an editable return with no stored answer,
 * and disabled on a read-only one. Each later change writes back through the CheckedChanged
 * handler.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using StudioLib;


namespace Credence {
    public class QbiQuestionPanel : System.Windows.Forms.UserControl {
        private ReturnState state; //State Varaibles
        private System.Windows.Forms.Label instructionLabel;
        private System.Windows.Forms.GroupBox questionGroupBox;
        private System.Windows.Forms.CheckBox yesCheckBox;
        private System.Windows.Forms.Label yesLabel;
        private System.ComponentModel.Container components = null;

        public QbiQuestionPanel(ReturnState state) {
            this.InitializeComponent();
            this.state = state;

            // Only an exact "Y" checks the box; any other stored value, including "N", leaves it
            // unchecked.
            this.yesCheckBox.Checked = this.state.GetValue("Chapter 4", "m26").Equals("Y");

            if (this.state.IsEditable) {
                if (!this.yesCheckBox.Checked) {
                    // Empty stored text means the question was never answered, so the box defaults
                    // to checked. That change raises CheckedChanged, which writes "Y" into m26,
                    // while a stored "N" has length one and stays unchecked.
                    if (this.state.GetText("Chapter 4", "m26").Length == 0) {
                        this.yesCheckBox.Checked = true;
                    }
                }
            } else {
                this.yesCheckBox.Enabled = false;
            }

            this.ApplyCountryText();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.questionGroupBox = new System.Windows.Forms.GroupBox();
            this.yesCheckBox = new System.Windows.Forms.CheckBox();
            this.yesLabel = new System.Windows.Forms.Label();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.questionGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.questionGroupBox.Controls.Add(this.yesCheckBox);
            this.questionGroupBox.Controls.Add(this.yesLabel);
            this.questionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.questionGroupBox.ForeColor = System.Drawing.Color.Black;
            this.questionGroupBox.Location = new System.Drawing.Point(16, 64);
            this.questionGroupBox.Name = "groupBox1";
            this.questionGroupBox.Size = new System.Drawing.Size(584, 127);
            this.questionGroupBox.TabIndex = 0;
            this.questionGroupBox.TabStop = false;
            this.questionGroupBox.Text = "Was there QBI from a Schedule E, Part III?";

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
            this.instructionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.instructionLabel.ForeColor = System.Drawing.Color.Black;
            this.instructionLabel.Location = new System.Drawing.Point(24, 16);
            this.instructionLabel.Name = "label8";
            this.instructionLabel.Size = new System.Drawing.Size(568, 56);
            this.instructionLabel.TabIndex = 8;
            this.instructionLabel.Text = "\"Shade the box if it as a YES, or leave white if it is a NO\"";
            this.Controls.Add(this.questionGroupBox);
            this.Controls.Add(this.instructionLabel);
            this.Name = "Chapter 4a";
            this.Size = new System.Drawing.Size(616, 416);
            this.questionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void AmountTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            TextBox textBox = sender as TextBox;

            if (textBox == null) {
                return;
            }

            if (TaxAppMethods.IsValidAmountKey(textBox.Text, e.KeyChar)) {
                e.Handled = false;
                return;
            } else {
                e.Handled = true;
                return;
            }
        }

        private void YesCheckBox_CheckedChanged(object sender, System.EventArgs e) {
            if (this.yesCheckBox.Checked) {
                this.state.SetValue("Chapter 4", "m26", "Y");
                return;
            } else {
                this.state.SetValue("Chapter 4", "m26", "N");
            }
        }

        private void ApplyCountryText() {
            // Non-US wording replaces only the question, the check box label and the instructions.
            if (AppMethods.Country == CountryInformation.UNITED_STATES) {
                return;
            }
            this.questionGroupBox.Text = "Was there Qualified Business income from Schedule E, Part III?";
            this.yesLabel.Text = "Select if YES";
            this.instructionLabel.Text = "Select or click if it is a YES, or leave it alone if it is a NO";
        }
    }
}
