/*
 * Shows a dialog whose total is the sum of three read-only line amounts and a calculated amount,
 * with two separate editable amounts in a nested group box. Form_Load fills every box from the
 * TaxEngineManager, the first as a difference of two values, and each box's TextChanged reruns
 * RecalculateTotal. The calculated amount changes only through CalculateButton_Click, which opens
 * an AN dialog. OkClicked recalculates, writes the four summed amounts inside a
 * SuspendProcessing/ResumeProcessing pair, then writes the two editable amounts and the total and
 * hides the form. Any exception resumes processing, keeps the dialog open and shows the message.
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
    public class HQ : Form
    {
        private TaxEngineManager dataManager;
        GroupBox mainGroupBox;
        /// <summary>
        /// Lines one to three, the calculated box and the total are read-only; only line4TextBox
        /// and line5TextBox take typed input.
        /// </summary>
        TextBox totalTextBox, line1TextBox, line2TextBox, line3TextBox, calculatedTextBox, line4TextBox, line5TextBox;
        Label totalLabel, line3Label, line4Label, line5Label, line2Label, line1Label;
        GroupBox detailsGroupBox;
        private L buttonPanel;
        /// <summary>
        /// Opens the AN dialog that supplies the calculated amount.
        /// </summary>
        private GlassButton calculateButton;
        private MX totalSeparator;
        private MX calculatedSeparator;
        private MX line3Separator;
        private MX line2Separator;
        private MX line1Separator;
        private MX line4Separator;
        private MX line5Separator;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Form_Load and OkClicked use dataManager without a null check, so it must be set before
        /// the form is shown.
        /// </summary>
        public HQ(TaxEngineManager dataManager)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            this.dataManager = dataManager;
        }
        /// <summary>
        /// Called from Form_Load only for the French form language. It overwrites the designer
        /// texts, including the calculate button's caption, which CalculateButton_Click later
        /// passes to the AN dialog.
        /// </summary>
        private void LocalizeTexts()
        {
            detailsGroupBox.Text = KE.K(439714);
            Text = KE.K(439795);

            line1Label.Text = KE.K(439858);
            line2Label.Text = KE.K(438296);
            line3Label.Text = KE.K(438227);
            line4Label.Text = KE.K(439973);
            line5Label.Text = KE.K(440096);
            calculateButton.Text = KE.K(440155);
            totalLabel.Text = KE.K(13916);
        } // end LocalizeTexts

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
            this.totalSeparator = new MX();
            this.calculatedSeparator = new MX();
            this.line3Separator = new MX();
            this.line2Separator = new MX();
            this.line1Separator = new MX();
            this.calculateButton = new GlassButton();
            calculatedTextBox = new TextBox();
            totalTextBox = new TextBox();
            this.totalLabel = new Label();
            line3TextBox = new TextBox();
            line2TextBox = new TextBox();
            line1TextBox = new TextBox();
            line3Label = new Label();
            line2Label = new Label();
            this.line1Label = new Label();
            detailsGroupBox = new GroupBox();
            this.line4Separator = new MX();
            this.line5Separator = new MX();
            line4Label = new Label();
            line4TextBox = new TextBox();
            line5Label = new Label();
            line5TextBox = new TextBox();
            this.buttonPanel = new L();
            mainGroupBox.SuspendLayout();
            detailsGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // mainGroupBox
            // 
            mainGroupBox.Controls.Add(this.totalSeparator);
            mainGroupBox.Controls.Add(this.calculatedSeparator);
            mainGroupBox.Controls.Add(this.line3Separator);
            mainGroupBox.Controls.Add(this.line2Separator);
            mainGroupBox.Controls.Add(this.line1Separator);
            mainGroupBox.Controls.Add(calculateButton);
            mainGroupBox.Controls.Add(calculatedTextBox);
            mainGroupBox.Controls.Add(totalTextBox);
            mainGroupBox.Controls.Add(this.totalLabel);
            mainGroupBox.Controls.Add(line3TextBox);
            mainGroupBox.Controls.Add(line2TextBox);
            mainGroupBox.Controls.Add(line1TextBox);
            mainGroupBox.Controls.Add(line3Label);
            mainGroupBox.Controls.Add(line2Label);
            mainGroupBox.Controls.Add(this.line1Label);
            mainGroupBox.Controls.Add(detailsGroupBox);
            mainGroupBox.ForeColor = Color.Black;
            mainGroupBox.Location = new Point(16, 12);
            mainGroupBox.Name = KE.K(6166);
            mainGroupBox.Size = new Size(560, 336);
            mainGroupBox.TabIndex = 1;
            mainGroupBox.TabStop = false;
            // 
            // totalSeparator
            // 
            this.totalSeparator.A = Color.Black;
            this.totalSeparator.Location = new Point(12, 317);
            this.totalSeparator.Name = KE.K(430146);
            this.totalSeparator.Size = new Size(401, 1);
            this.totalSeparator.TabIndex = 51;
            this.totalSeparator.Text = KE.K(430146);
            // 
            // calculatedSeparator
            // 
            this.calculatedSeparator.A = Color.Black;
            this.calculatedSeparator.Location = new Point(15, 139);
            this.calculatedSeparator.Name = KE.K(18647);
            this.calculatedSeparator.Size = new Size(401, 1);
            this.calculatedSeparator.TabIndex = 50;
            this.calculatedSeparator.Text = KE.K(18647);
            // 
            // line3Separator
            // 
            this.line3Separator.A = Color.Black;
            this.line3Separator.Location = new Point(15, 107);
            this.line3Separator.Name = KE.K(18616);
            this.line3Separator.Size = new Size(401, 1);
            this.line3Separator.TabIndex = 49;
            this.line3Separator.Text = KE.K(18616);
            // 
            // line2Separator
            // 
            this.line2Separator.A = Color.Black;
            this.line2Separator.Location = new Point(15, 75);
            this.line2Separator.Name = KE.K(18585);
            this.line2Separator.Size = new Size(401, 1);
            this.line2Separator.TabIndex = 48;
            this.line2Separator.Text = KE.K(18585);
            // 
            // line1Separator
            // 
            this.line1Separator.A = Color.Black;
            this.line1Separator.Location = new Point(15, 43);
            this.line1Separator.Name = KE.K(18554);
            this.line1Separator.Size = new Size(401, 1);
            this.line1Separator.TabIndex = 47;
            this.line1Separator.Text = KE.K(18554);
            // 
            // calculateButton
            // 
            calculateButton.BackColor = Color.Gray;
            calculateButton.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            calculateButton.ForeColor = Color.Black;
            calculateButton.GlowColor = Color.Red;
            calculateButton.Location = new Point(18, 114);
            calculateButton.Name = KE.K(440190);
            calculateButton.Size = new Size(361, 24);
            calculateButton.TabIndex = 31;
            calculateButton.Text = KE.K(440223);
            calculateButton.Click += new EventHandler(CalculateButton_Click);
            // 
            // calculatedTextBox
            // 
            calculatedTextBox.BackColor = SystemColors.Window;
            calculatedTextBox.BorderStyle = BorderStyle.FixedSingle;
            calculatedTextBox.Location = new Point(423, 120);
            calculatedTextBox.Name = KE.K(437099);
            calculatedTextBox.ReadOnly = true;
            calculatedTextBox.Size = new Size(120, 20);
            calculatedTextBox.TabIndex = 13;
            calculatedTextBox.Text = KE.K(19957);
            calculatedTextBox.TextAlign = HorizontalAlignment.Right;
            calculatedTextBox.TextChanged += new EventHandler(RecalculateTotal);
            calculatedTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            calculatedTextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // totalTextBox
            // 
            totalTextBox.BackColor = SystemColors.Window;
            totalTextBox.BorderStyle = BorderStyle.FixedSingle;
            totalTextBox.Location = new Point(420, 298);
            totalTextBox.Name = KE.K(437179);
            totalTextBox.ReadOnly = true;
            totalTextBox.Size = new Size(120, 20);
            totalTextBox.TabIndex = 7;
            totalTextBox.Text = KE.K(19957);
            totalTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // totalLabel
            // 
            this.totalLabel.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.totalLabel.ForeColor = Color.Black;
            this.totalLabel.Location = new Point(12, 298);
            this.totalLabel.Name = KE.K(323474);
            this.totalLabel.Size = new Size(288, 23);
            this.totalLabel.TabIndex = 6;
            this.totalLabel.Text = KE.K(13916);
            // 
            // line3TextBox
            // 
            line3TextBox.BackColor = SystemColors.Window;
            line3TextBox.BorderStyle = BorderStyle.FixedSingle;
            line3TextBox.Location = new Point(423, 88);
            line3TextBox.Name = KE.K(439402);
            line3TextBox.ReadOnly = true;
            line3TextBox.Size = new Size(120, 20);
            line3TextBox.TabIndex = 5;
            line3TextBox.Text = KE.K(19957);
            line3TextBox.TextAlign = HorizontalAlignment.Right;
            line3TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line3TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line3TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line2TextBox
            // 
            line2TextBox.BackColor = SystemColors.Window;
            line2TextBox.BorderStyle = BorderStyle.FixedSingle;
            line2TextBox.Location = new Point(423, 56);
            line2TextBox.Name = KE.K(440284);
            line2TextBox.ReadOnly = true;
            line2TextBox.Size = new Size(120, 20);
            line2TextBox.TabIndex = 4;
            line2TextBox.Text = KE.K(19957);
            line2TextBox.TextAlign = HorizontalAlignment.Right;
            line2TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line2TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line2TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line1TextBox
            // 
            line1TextBox.BackColor = SystemColors.Window;
            line1TextBox.BorderStyle = BorderStyle.FixedSingle;
            line1TextBox.Location = new Point(423, 24);
            line1TextBox.Name = KE.K(437505);
            line1TextBox.ReadOnly = true;
            line1TextBox.Size = new Size(120, 20);
            line1TextBox.TabIndex = 3;
            line1TextBox.Text = KE.K(19957);
            line1TextBox.TextAlign = HorizontalAlignment.Right;
            line1TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line1TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line1TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line3Label
            // 
            line3Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line3Label.ForeColor = Color.Black;
            line3Label.Location = new Point(15, 88);
            line3Label.Name = KE.K(439440);
            line3Label.Size = new Size(398, 23);
            line3Label.TabIndex = 2;
            line3Label.Text = KE.K(439451);
            // 
            // line2Label
            //
            line2Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line2Label.ForeColor = Color.Black;
            line2Label.Location = new Point(15, 56);
            line2Label.Name = KE.K(440303);
            line2Label.Size = new Size(398, 23);
            line2Label.TabIndex = 1;
            line2Label.Text = KE.K(439348);
            // 
            // line1Label
            // 
            this.line1Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.line1Label.ForeColor = Color.Black;
            this.line1Label.Location = new Point(15, 24);
            this.line1Label.Name = KE.K(437412);
            this.line1Label.Size = new Size(402, 23);
            this.line1Label.TabIndex = 0;
            this.line1Label.Text = KE.K(440318);
            // 
            // detailsGroupBox
            // 
            detailsGroupBox.Controls.Add(this.line4Separator);
            detailsGroupBox.Controls.Add(this.line5Separator);
            detailsGroupBox.Controls.Add(line4Label);
            detailsGroupBox.Controls.Add(line4TextBox);
            detailsGroupBox.Controls.Add(line5Label);
            detailsGroupBox.Controls.Add(line5TextBox);
            detailsGroupBox.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            detailsGroupBox.Location = new Point(18, 167);
            detailsGroupBox.Name = KE.K(440413);
            detailsGroupBox.Size = new Size(440, 100);
            detailsGroupBox.TabIndex = 3;
            detailsGroupBox.TabStop = false;
            detailsGroupBox.Text = KE.K(440438);
            // 
            // line4Separator
            // 
            this.line4Separator.A = Color.Black;
            this.line4Separator.Location = new Point(11, 55);
            this.line4Separator.Name = KE.K(18523);
            this.line4Separator.Size = new Size(289, 1);
            this.line4Separator.TabIndex = 43;
            this.line4Separator.Text = KE.K(18523);
            // 
            // line5Separator
            // 
            this.line5Separator.A = Color.Black;
            this.line5Separator.Location = new Point(11, 85);
            this.line5Separator.Name = KE.K(430212);
            this.line5Separator.Size = new Size(289, 1);
            this.line5Separator.TabIndex = 42;
            this.line5Separator.Text = KE.K(430212);
            // 
            // line4Label
            // 
            line4Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line4Label.ForeColor = Color.Black;
            line4Label.Location = new Point(8, 24);
            line4Label.Name = KE.K(440503);
            line4Label.Size = new Size(288, 32);
            line4Label.TabIndex = 9;
            line4Label.Text = KE.K(440520);
            // 
            // line4TextBox
            // 
            line4TextBox.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            line4TextBox.BorderStyle = BorderStyle.FixedSingle;
            line4TextBox.ForeColor = Color.Black;
            line4TextBox.Location = new Point(312, 34);
            line4TextBox.Name = KE.K(440617);
            line4TextBox.Size = new Size(120, 22);
            line4TextBox.TabIndex = 8;
            line4TextBox.Text = KE.K(19957);
            line4TextBox.TextAlign = HorizontalAlignment.Right;
            line4TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line4TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line4TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // line5Label
            // 
            line5Label.Font = new Font(KE.K(12925), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            line5Label.ForeColor = Color.Black;
            line5Label.Location = new Point(8, 64);
            line5Label.Name = KE.K(440642);
            line5Label.Size = new Size(292, 23);
            line5Label.TabIndex = 10;
            line5Label.Text = KE.K(440661);
            // 
            // line5TextBox
            // 
            line5TextBox.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            line5TextBox.BorderStyle = BorderStyle.FixedSingle;
            line5TextBox.ForeColor = Color.Black;
            line5TextBox.Location = new Point(312, 64);
            line5TextBox.Name = KE.K(440704);
            line5TextBox.Size = new Size(120, 22);
            line5TextBox.TabIndex = 11;
            line5TextBox.Text = KE.K(19957);
            line5TextBox.TextAlign = HorizontalAlignment.Right;
            line5TextBox.TextChanged += new EventHandler(RecalculateTotal);
            line5TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            line5TextBox.Leave += new EventHandler(TextBox_Leave);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = Color.DeepSkyBlue;
            this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Location = new Point(0, 366);
            this.buttonPanel.Name = KE.K(6283);
            this.buttonPanel.Size = new Size(589, 46);
            this.buttonPanel.TabIndex = 2;
            this.buttonPanel.C += new EventHandler(OkClicked);
            // 
            // HQ
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = SystemColors.Control;
            ClientSize = new Size(589, 412);
            Controls.Add(this.buttonPanel);
            Controls.Add(mainGroupBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(291204);
            ShowInTaskbar = false;
            Text = KE.K(440731);
            Load += new EventHandler(Form_Load);
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            detailsGroupBox.ResumeLayout(false);
            detailsGroupBox.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private void RecalculateTotal(object sender, EventArgs e)
        {
            // Sums lines one to three and the calculated amount, skipping empty boxes, so JD.N
            // results of 1000, 200, 0 and 50 give 1250. Lines four and five also fire this handler
            // but are not part of the sum. Any exception is swallowed, leaving the total's earlier
            // text.
            double total, calculatedAmount;
            try
            {
                total = 0;
                calculatedAmount = 0;
                if (line1TextBox.Text.Length != 0)
                    total = total + JD.N(line1TextBox.Text);

                if (line2TextBox.Text.Length != 0)
                    total = total + JD.N(line2TextBox.Text);

                if (line3TextBox.Text.Length != 0)
                    total = total + JD.N(line3TextBox.Text);

                if (calculatedTextBox.Text.Length != 0)
                {
                    calculatedAmount = JD.N(calculatedTextBox.Text);
                    total = total + calculatedAmount;
                }
                totalTextBox.Text = total.ToString();
                // If the formatted total lacks the KE.K(652) text, the KE.K(324056) text is
                // appended, as TextBox_Leave does for the input boxes.
                if (totalTextBox.Text.IndexOf(KE.K(652)) == -1)
                    totalTextBox.Text += KE.K(324056);
            }
            catch
            {
            }
        } // end RecalculateTotal

        private void OkClicked(object sender, EventArgs e)
        {
            double amount;
            try
            {
                // Recalculate first so the total saved below matches the boxes as they are now.
                RecalculateTotal(sender, e);
                amount = 0;
                // Only the four summed amounts are written while processing is suspended; an empty
                // box among them leaves its stored value unchanged.
                dataManager.SuspendProcessing(true);
                if (line1TextBox.Text.Length != 0)
                {
                    amount = JD.N(line1TextBox.Text);
                    dataManager.SetData(KE.K(440788), KE.K(437812), 0, amount);
                }
                if (line2TextBox.Text.Length != 0)
                {
                    amount = JD.N(line2TextBox.Text);
                    dataManager.SetData(KE.K(440788), KE.K(437825), 0, amount);
                }
                if (line3TextBox.Text.Length != 0)
                {
                    amount = JD.N(line3TextBox.Text);

                    dataManager.SetData(KE.K(440788), KE.K(437838), 0, amount);

                }
                if (calculatedTextBox.Text.Length != 0)
                {
                    amount = JD.N(calculatedTextBox.Text);
                    dataManager.SetData(KE.K(440788), KE.K(437851), 0, amount);
                }
                dataManager.ResumeProcessing();

                // Lines four and five are always written after resuming, as zero when empty,
                // unlike the four boxes above.
                amount = 0;
                if (line4TextBox.Text.Length != 0)
                    amount = JD.N(line4TextBox.Text);
                dataManager.SetData(KE.K(440788), KE.K(440815), 0, amount);

                amount = 0;
                if (line5TextBox.Text.Length != 0)
                    amount = JD.N(line5TextBox.Text);
                dataManager.SetData(KE.K(440788), KE.K(440826), 0, amount);
                // The total is stored under a different first key from the lines.
                if (totalTextBox.Text.Length != 0)
                {
                    amount = JD.N(totalTextBox.Text);
                    dataManager.SetData(KE.K(14489), KE.K(440837), 0, amount);
                }
            }
            catch (Exception ex)
            {
                // Resumes processing in case the failure came between the suspend and resume calls
                // above.
                dataManager.ResumeProcessing();
                // The button bar has set OK already: None keeps the dialog open.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, BZM.N(MSGID.ErrorDetails, ex.Message), KE.K(22493), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Hide keeps the instance, and Load runs only on first show, so a reshown dialog keeps
            // its boxes instead of rereading the return.
            Hide();
        } // end OkClicked

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;
            // JD.M decides from the box's current text whether the typed key is allowed; a
            // rejected key is marked handled and dropped.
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
            // An emptied box gets the designer's default text, and the suffix is then appended if
            // the KE.K(652) text is missing.
            if (textBox.Text.Length == 0)
                textBox.Text += KE.K(19957);
            if (textBox.Text.IndexOf(KE.K(652)) == -1 && textBox.Text.Length != 0)
                textBox.Text += KE.K(324056);
        } // end TextBox_Leave

        private void Form_Load(object sender, EventArgs e)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
                LocalizeTexts();

            JD.A(calculateButton);

            // The first line shows one stored value minus another, formatted by JD.U; stored
            // values of 1500 and 300 show the result of JD.U(1200).
            line1TextBox.Text = JD.U(dataManager.GetValue(KE.K(440788), KE.K(437812)) - dataManager.GetValue(KE.K(440788), KE.K(440852)));

            // Each assignment that changes a box fires TextChanged, so the total refreshes without
            // an explicit call.
            line2TextBox.Text = ((object)dataManager.GetData(KE.K(440788), KE.K(437825))).ToString();
            line3TextBox.Text = ((object)dataManager.GetData(KE.K(440788), KE.K(437838))).ToString();
            line4TextBox.Text = ((object)dataManager.GetData(KE.K(440788), KE.K(440815))).ToString();
            line5TextBox.Text = ((object)dataManager.GetData(KE.K(440788), KE.K(440826))).ToString();
            calculatedTextBox.Text = ((object)dataManager.GetData(KE.K(440788), KE.K(437851))).ToString();
        } // end Form_Load

        private void CalculateButton_Click(object sender, EventArgs e)
        {
            AN dialog = new AN(KE.K(440865));
            // The AN dialog gets the button caption, with the KE.K(181441) text removed, as its M
            // value. Because LocalizeTexts may change that caption, this value depends on the form
            // language.
            dialog.M = calculateButton.Text.Replace(KE.K(181441), "");
            // Only OK replaces the amount. The box is read-only, so outside Form_Load this is its
            // only writer, and its TextChanged updates the total.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The amount returned in A is formatted by JD.U, the same way Form_Load formats
                // the first line.
                calculatedTextBox.Text = JD.U(dialog.A);
            }
        } // end CalculateButton_Click
    }
}
