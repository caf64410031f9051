/*
 * A modal amount dialog: the constructor pre-fills two text boxes from the caller's values, and
 * each keystroke is filtered through JD.M. When a box loses focus, its text is padded with default
 * text. After OnOkClick sets DialogResult.OK and hides the form, the caller reads P and C, which
 * parse the boxes through JD.N. The second box can be switched off by passing -1, and C then
 * reports -1. On load, captions are swapped for the language given by
 * TaxApplication.taxFormLanguage.
 */
using System.Windows.Forms;

namespace A
{

    /// <summary>
    /// Summary description for QD.
    /// </summary>
    public class QD : System.Windows.Forms.Form
    {
        //variable
        private double extraAmount;

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label firstLabel;
        private System.Windows.Forms.Label secondLabel;
        private System.Windows.Forms.TextBox firstTextBox;
        private System.Windows.Forms.TextBox secondTextBox;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Label markerLabel;
        /// <summary>
        /// Its C event is wired to OnOkClick in InitializeComponent, so that event is the only path
        /// that sets DialogResult.OK.
        /// </summary>
        private L buttonPanel;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Dialog for entering two amounts. A start value of zero or less leaves its box empty. A
        /// secondAmount of exactly -1 disables the second box, and C then reports -1.
        /// </summary>
        public QD(double firstAmount, double secondAmount, double extra)
        {
            //
            // Required for Windows form designer support
            //
            this.InitializeComponent();

            ShowInTaskbar = false;
            this.extraAmount = extra;

            // Only the second amount has a disabling value; a first amount of -1 just leaves the
            // first box empty.
            if (firstAmount > 0)
            {
                // Convert.ToString formats with the current culture.
                this.firstTextBox.Text = System.Convert.ToString(firstAmount);
            }
            if (secondAmount > 0)
            {
                this.secondTextBox.Text = System.Convert.ToString(secondAmount);
            }
            // This test is separate from the one above, so only exactly -1 disables the second
            // box; -2, for example, leaves it empty but still enabled.
            if (secondAmount == -1)
            {
                this.secondTextBox.Enabled = false;
                this.secondLabel.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new GroupBox();
            this.noteLabel = new Label();
            this.secondTextBox = new TextBox();
            this.firstTextBox = new TextBox();
            this.secondLabel = new Label();
            this.firstLabel = new Label();
            this.markerLabel = new Label();
            buttonPanel = new L();
            groupBox.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.Controls.Add(this.noteLabel);
            this.groupBox.Controls.Add(this.secondTextBox);
            this.groupBox.Controls.Add(this.firstTextBox);
            this.groupBox.Controls.Add(this.secondLabel);
            this.groupBox.Controls.Add(this.firstLabel);
            this.groupBox.Controls.Add(this.markerLabel);
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox.Location = new System.Drawing.Point(16, 16);
            this.groupBox.Name = KE.K(433890);
            this.groupBox.Size = new System.Drawing.Size(456, 176);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = KE.K(528319);
            this.noteLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.noteLabel.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noteLabel.Location = new System.Drawing.Point(48, 120);
            this.noteLabel.Name = KE.K(528428);
            this.noteLabel.Size = new System.Drawing.Size(360, 48);
            this.noteLabel.TabIndex = 4;
            this.noteLabel.Text = KE.K(528443);
            this.secondTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.secondTextBox.ForeColor = System.Drawing.Color.Black;
            this.secondTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.secondTextBox.Location = new System.Drawing.Point(232, 88);
            this.secondTextBox.MaxLength = 12;
            this.secondTextBox.Name = KE.K(528749);
            this.secondTextBox.Size = new System.Drawing.Size(120, 22);
            this.secondTextBox.TabIndex = 3;
            this.secondTextBox.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this.secondTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            this.firstTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.firstTextBox.ForeColor = System.Drawing.Color.Black;
            this.firstTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.firstTextBox.Location = new System.Drawing.Point(232, 48);
            this.firstTextBox.MaxLength = 12;
            this.firstTextBox.Name = KE.K(528778);
            this.firstTextBox.Size = new System.Drawing.Size(120, 22);
            this.firstTextBox.TabIndex = 2;
            this.firstTextBox.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this.firstTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPress);
            this.secondLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.secondLabel.Location = new System.Drawing.Point(56, 88);
            this.secondLabel.Name = KE.K(434681);
            this.secondLabel.Size = new System.Drawing.Size(152, 23);
            this.secondLabel.TabIndex = 1;
            this.secondLabel.Text = KE.K(528801);
            this.firstLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.firstLabel.Location = new System.Drawing.Point(56, 48);
            this.firstLabel.Name = KE.K(528842);
            this.firstLabel.Size = new System.Drawing.Size(152, 23);
            this.firstLabel.TabIndex = 0;
            this.firstLabel.Text = KE.K(528863);
            this.markerLabel.Location = new System.Drawing.Point(40, 120);
            this.markerLabel.Name = KE.K(12966);
            this.markerLabel.Size = new System.Drawing.Size(16, 23);
            this.markerLabel.TabIndex = 5;
            this.markerLabel.Text = KE.K(86075);
            buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 202);
            buttonPanel.Name = KE.K(6283);
            buttonPanel.Size = new System.Drawing.Size(496, 46);
            buttonPanel.TabIndex = 1;
            buttonPanel.C += new System.EventHandler(this.OnOkClick);
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(496, 248);
            this.Controls.Add(buttonPanel);
            this.Controls.Add(groupBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = KE.K(528896);
            ShowInTaskbar = false;
            this.Text = KE.K(528927);
            Load += new System.EventHandler(this.OnFormLoad);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region private
        /// <summary>
        /// True only strictly inside plus or minus 0.000001: 5e-7 gives true, while 1e-6 and -1e-6
        /// give false.
        /// </summary>
        private bool IsZero(double value)
        {
            return value > -1e-06 && value < 1e-06;
        }

        /// <summary>
        /// JD.M decides whether the typed character is allowed. Handled = true drops it.
        /// </summary>
        private void OnTextBoxKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A sender that is not a TextBox gives null here, and the key is then left untouched.
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // KeyPress fires before the character is inserted, so JD.M judges the text as it was
            // before this key.
            if (JD.M(textBox.Text, e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When a box loses focus, an empty box is filled with a default text. A suffix is added
        /// when the text lacks the marker JD.M checks before it accepts '.'.
        /// </summary>
        private void OnTextBoxLeave(object sender, System.EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            if (textBox.Text.Length == 0)
            {
                textBox.Text += KE.K(19957);
            }
            // This runs after the empty-box fill, so the default text also gets the suffix when it
            // lacks the marker.
            if (textBox.Text.IndexOf(KE.K(652)) == -1)
            {
                if (textBox.Text.Length != 0)
                {
                    textBox.Text += KE.K(324056);
                }
            }
        }

        #endregion

        /// <summary>
        /// Empty or unparseable text gives 0, because JD.N returns 0 on failure.
        /// </summary>
        public double P
        {
            get
            {
                // JD.N would also return 0 for empty text; this check only skips the call.
                if (firstTextBox.Text.Length != 0)
                {
                    return JD.N(firstTextBox.Text);
                }
                return 0;
            }
        }
        /// <summary>
        /// Returns -1 while the second box is disabled, matching the constructor's -1, so a caller
        /// can tell it apart from 0.
        /// </summary>
        public double C
        {
            get
            {
                // Checked first, so any text left in a disabled box is ignored.
                if (!secondTextBox.Enabled)
                {
                    return -1;
                }
                if (secondTextBox.Text.Length != 0)
                {
                    return JD.N(secondTextBox.Text);
                }
                return 0;
            }
        }

        /// <summary>
        /// Only captions and labels change here; amounts that the constructor put into the boxes
        /// are kept.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Relabels the dialog under the same TaxApplication.taxFormLanguage test that JD.Q uses to choose a culture.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.groupBox.Text = KE.K(528986);
                this.secondLabel.Text = KE.K(529130);
                this.firstLabel.Text = KE.K(529171);
                this.Text = KE.K(529204);
                this.noteLabel.Text = KE.K(529287);
            }
        }

        private void OnOkClick(object sender, System.EventArgs e)
        {
            // The form is hidden, not disposed, so P and C can still be read afterwards.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Hide();

        }
    }
}
