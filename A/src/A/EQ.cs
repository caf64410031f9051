/*
 * Shows a dialog with two amounts and their read-only total, loaded from and saved back to the tax
 * data held by a TaxEngineManager. Form_Load fills the first box with the sum of two multi-values
 * and the second with a stored value. Each of those assignments fires TextChanged, which reruns
 * RecalculateTotal. KeyPress filters typed characters through JD.M, and Leave normalizes a box's
 * text. OkClicked recalculates, writes the second amount inside a
 * SuspendProcessing/ResumeProcessing pair, writes the total and hides the form; a failure resumes
 * processing, keeps the dialog open and reports the error.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;


#pragma warning disable 1591

namespace A
{
    public class EQ : Form
    {
        /// <summary>
        /// Reads the starting amounts in Form_Load and receives the saved ones in OkClicked; it is
        /// set by the constructor and used without a null check.
        /// </summary>
        private TaxEngineManager dataManager;
        GroupBox mainGroupBox;
        TextBox totalTextBox, line2TextBox, line1TextBox;
        Label totalLabel, line2Label, line1Label;
        private L buttonPanel;
        private MX totalSeparator;
        private MX line2Separator;
        private MX line1Separator;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// dataManager is assigned after InitializeComponent, which is enough because it is first
        /// used in Form_Load, and that runs only when the form is shown.
        /// </summary>
        public EQ(TaxEngineManager dataManager)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            this.dataManager = dataManager;
        }
        /// <summary>
        /// Runs only from Form_Load when the form language is French, replacing the designer's
        /// title and label texts.
        /// </summary>
        private void LocalizeTexts()
        {
            Text = KE.K(440884);
            line1Label.Text = KE.K(440999);
            line2Label.Text = KE.K(173572);
            totalLabel.Text = KE.K(13916);
        }// end LocalizeTexts

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainGroupBox = new GroupBox();
            line2TextBox = new TextBox();
            line2Label = new Label();
            totalTextBox = new TextBox();
            totalLabel = new Label();
            line1TextBox = new TextBox();
            line1Label = new Label();
            buttonPanel = new L();
            this.line1Separator = new MX();
            this.line2Separator = new MX();
            this.totalSeparator = new MX();
            mainGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // mainGroupBox
            // 
            mainGroupBox.Controls.Add(this.totalSeparator);
            mainGroupBox.Controls.Add(this.line2Separator);
            mainGroupBox.Controls.Add(this.line1Separator);
            mainGroupBox.Controls.Add(line2TextBox);
            mainGroupBox.Controls.Add(line2Label);
            mainGroupBox.Controls.Add(totalTextBox);
            mainGroupBox.Controls.Add(totalLabel);
            mainGroupBox.Controls.Add(line1TextBox);
            mainGroupBox.Controls.Add(line1Label);
            mainGroupBox.ForeColor = SystemColors.ControlText;
            mainGroupBox.Location = new Point(16, 8);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new Size(488, 144);
            mainGroupBox.TabIndex = 1;
            mainGroupBox.TabStop = false;
            // 
            // line2TextBox
            // 
            line2TextBox.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            line2TextBox.BorderStyle = BorderStyle.FixedSingle;
            line2TextBox.Location = new Point(336, 64);
            line2TextBox.Name = KE.K(437099);
            line2TextBox.Size = new Size(120, 20);
            line2TextBox.TabIndex = 13;
            line2TextBox.Text = KE.K(19957);
            line2TextBox.TextAlign = HorizontalAlignment.Right;
            line2TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line2TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line2TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line2Label
            // 
            line2Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line2Label.ForeColor = SystemColors.ControlText;
            line2Label.Location = new Point(16, 64);
            line2Label.Name = KE.K(439391);
            line2Label.Size = new Size(288, 23);
            line2Label.TabIndex = 12;
            line2Label.Text = KE.K(173849);
            // 
            // totalTextBox
            // 
            totalTextBox.BackColor = SystemColors.Window;
            totalTextBox.BorderStyle = BorderStyle.FixedSingle;
            totalTextBox.Location = new Point(336, 112);
            totalTextBox.Name = KE.K(437179);
            totalTextBox.ReadOnly = true;
            totalTextBox.Size = new Size(120, 20);
            totalTextBox.TabIndex = 7;
            totalTextBox.Text = KE.K(19957);
            totalTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // totalLabel
            // 
            totalLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            totalLabel.ForeColor = SystemColors.ControlText;
            totalLabel.Location = new Point(16, 112);
            totalLabel.Name = KE.K(323474);
            totalLabel.Size = new Size(288, 23);
            totalLabel.TabIndex = 6;
            totalLabel.Text = KE.K(13916);
            // 
            // line1TextBox
            // 
            line1TextBox.BackColor = SystemColors.Window;
            line1TextBox.BorderStyle = BorderStyle.FixedSingle;
            line1TextBox.Location = new Point(336, 24);
            line1TextBox.Name = KE.K(441060);
            line1TextBox.ReadOnly = true;
            line1TextBox.Size = new Size(120, 20);
            line1TextBox.TabIndex = 3;
            line1TextBox.Text = KE.K(19957);
            line1TextBox.TextAlign = HorizontalAlignment.Right;
            line1TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line1TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line1TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line1Label
            // 
            line1Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line1Label.ForeColor = SystemColors.ControlText;
            line1Label.Location = new Point(16, 24);
            line1Label.Name = KE.K(441089);
            line1Label.Size = new Size(288, 23);
            line1Label.TabIndex = 0;
            line1Label.Text = KE.K(441108);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = Color.DeepSkyBlue;
            this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(0, 170);
            this.buttonPanel.Name = KE.K(6283);
            this.buttonPanel.Size = new Size(522, 46);
            this.buttonPanel.TabIndex = 2;
            this.buttonPanel.C += new EventHandler(OkClicked);
            // 
            // line1Separator
            // 
            this.line1Separator.A = Color.Black;
            this.line1Separator.Location = new Point(19, 43);
            this.line1Separator.Name = KE.K(18616);
            this.line1Separator.Size = new Size(305, 1);
            this.line1Separator.TabIndex = 35;
            this.line1Separator.Text = KE.K(18616);
            // 
            // line2Separator
            // 
            this.line2Separator.A = Color.Black;
            this.line2Separator.Location = new Point(19, 83);
            this.line2Separator.Name = KE.K(18523);
            this.line2Separator.Size = new Size(305, 1);
            this.line2Separator.TabIndex = 36;
            this.line2Separator.Text = KE.K(18523);
            // 
            // totalSeparator
            // 
            this.totalSeparator.A = Color.Black;
            this.totalSeparator.Location = new Point(19, 131);
            this.totalSeparator.Name = KE.K(18554);
            this.totalSeparator.Size = new Size(305, 1);
            this.totalSeparator.TabIndex = 37;
            this.totalSeparator.Text = KE.K(18554);
            // 
            // EQ
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = SystemColors.Control;
            ClientSize = new Size(522, 216);
            Controls.Add(this.buttonPanel);
            Controls.Add(mainGroupBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(291305);
            ShowInTaskbar = false;

            Text = KE.K(441151);
            Load += new EventHandler(Form_Load);
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Empty boxes count as zero: JD.N values 500 and 50 give 550. Exceptions are swallowed,
        /// leaving the total's earlier text.
        /// </summary>
        private void RecalculateTotal(object sender, EventArgs e)
        {
            double total;
            try
            {
                total = 0;
                if (line1TextBox.Text.Length != 0)
                    total = total + JD.N(line1TextBox.Text);
                if (line2TextBox.Text.Length != 0)
                    total = total + JD.N(line2TextBox.Text);
                // The total box has no TextChanged handler, so writing it here does not call this
                // method again.
                totalTextBox.Text = total.ToString();
                // When the formatted total lacks the KE.K(652) text, the KE.K(324056) text is
                // appended, matching what TextBox_Leave does to the input boxes.
                if (totalTextBox.Text.IndexOf(KE.K(652)) == -1)
                {
                    totalTextBox.Text += KE.K(324056);
                }
            }
            catch
            {
            }
        } // end RecalculateTotal

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;
            // JD.M judges the typed key against the box's current text; a true result lets the
            // character through, and anything else marks it handled so it is dropped.
            if (JD.M(textBox.Text, e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        } // end TextBox_KeyPress

        private void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;
            // An emptied box is refilled with the designer's default text before the suffix check.
            if (textBox.Text.Length == 0)
                textBox.Text += KE.K(19957);
            if (textBox.Text.IndexOf(KE.K(652)) == -1)
            {
                if (textBox.Text.Length != 0)
                    textBox.Text += KE.K(324056);
            }
        } // end TextBox_Leave

        private void Form_Load(object sender, EventArgs e)
        {
            double amount;

            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                LocalizeTexts();
            // The first box shows the sum of two multi-values, so 300 and 200 give 500; the box is
            // read-only, and this is its only writer.
            amount = dataManager.GetMultiValue(KE.K(16992), KE.K(177165));
            amount += dataManager.GetMultiValue(KE.K(17010), KE.K(441262));
            line1TextBox.Text = Convert.ToString(amount);

            line2TextBox.Text = ((object)dataManager.GetData(KE.K(40846), KE.K(441275))).ToString();
        } // end Form_Load

        private void OkClicked(object sender, EventArgs e)
        {
            double amount;
            try
            {
                // Recalculate first so the saved total matches the current boxes.
                RecalculateTotal(sender, e);
                dataManager.SuspendProcessing(true);
                // An empty second box leaves the stored value unchanged rather than writing zero.
                if (line2TextBox.Text.Length != 0)
                {
                    amount = JD.N(line2TextBox.Text);
                    dataManager.SetData(KE.K(40846), KE.K(441275), 0, amount);
                }
                // The total is written after AU; the catch also calls AU.
                dataManager.ResumeProcessing();
                // The total is parsed back from the text RecalculateTotal just wrote.
                if (totalTextBox.Text.Length != 0)
                {
                    amount = JD.N(totalTextBox.Text);
                    dataManager.SetData(KE.K(40846), KE.K(441294), 0, amount);
                }
            }
            catch (Exception ex)
            {
                // Processing is resumed here too, so a failure between the suspend and resume
                // calls does not leave processing suspended.
                dataManager.ResumeProcessing();
                // The button bar has set OK already: None keeps the dialog open.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Hidden, not closed: Load does not run again, so a reshown dialog keeps its values.
            Hide();
        } // end OkClicked
    }
}
