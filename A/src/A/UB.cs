/*
 * Edits part of Form7618 in a TaxEngineManager: four yes/no flags for where a registration number
 * is printed, two numbers in row 0 of Table498013, and two counts. Each flag has a checkbox and a
 * read-only box beside it, and only the checkbox handler fills that box with Да or Не. A box whose
 * checkbox never changed therefore stays blank. The constructor loads values in a fixed order, and
 * each change it makes runs the matching handler, which writes the value back. Numbers go through
 * JD.N with empty text stored as 0.0, and flags are stored as the strings "1" and "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace A
{
    /// <summary>
    /// Panel for Form7618: where the registration number is printed, how many numbers are printed,
    /// and the counts of free and sample booklets. Each edit goes straight to the document through
    /// the control's event handler, so there is no separate save step.
    /// </summary>
    public class UB : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Must be assigned before any handler runs; InitializeComponent leaves it null.
        /// </summary>
        TaxEngineManager document;
        private System.Windows.Forms.GroupBox freeCopiesGroupBox;
        private System.Windows.Forms.Label freeCopiesCountLabel;
        /// <summary>
        /// Bound to Field271382 of Form7618.
        /// </summary>
        private System.Windows.Forms.TextBox freeCopiesCountTextBox;
        private System.Windows.Forms.Label titleLabel;
        /// <summary>
        /// Bound to Field271395 of Form7618; it shares NumericTextBox_KeyPress with the count box.
        /// </summary>
        private System.Windows.Forms.TextBox freeCopiesVatTextBox;
        private System.Windows.Forms.Label freeCopiesVatLabel;
        private System.Windows.Forms.GroupBox printLocationGroupBox;
        private System.Windows.Forms.Label firstInnerPageLabel;
        /// <summary>
        /// Paired with frontCoverTextBox and Field497987; it is the only flag checkbox left enabled
        /// when the return is not linked.
        /// </summary>
        private System.Windows.Forms.CheckBox frontCoverCheckBox;
        /// <summary>
        /// Paired with firstInnerPageTextBox and Field498000.
        /// </summary>
        private System.Windows.Forms.CheckBox firstInnerPageCheckBox;
        private System.Windows.Forms.Label frontCoverLabel;
        private System.Windows.Forms.TextBox firstInnerPageTextBox;
        private System.Windows.Forms.TextBox frontCoverTextBox;
        private System.Windows.Forms.Label titlePageLabel;
        private System.Windows.Forms.TextBox titlePageTextBox;
        /// <summary>
        /// Paired with titlePageTextBox and Field498077.
        /// </summary>
        private System.Windows.Forms.CheckBox titlePageCheckBox;
        private System.Windows.Forms.Label packingPageLabel;
        private System.Windows.Forms.TextBox packingPageTextBox;
        /// <summary>
        /// Paired with packingPageTextBox and Field498090, a field separate from the page number in
        /// packingPageNumberTextBox.
        /// </summary>
        private System.Windows.Forms.CheckBox packingPageCheckBox;
        /// <summary>
        /// Scrolling container for the three group boxes; the title label sits outside it.
        /// </summary>
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.GroupBox numbersGroupBox;
        private System.Windows.Forms.Label warningLabel;
        /// <summary>
        /// Row 0, Field498049 of Table498013; the stored value is capped at 12.
        /// </summary>
        private System.Windows.Forms.TextBox packingPageNumberTextBox;
        private System.Windows.Forms.Label packingPageNumberLabel;
        /// <summary>
        /// Row 0, Field498034 of Table498013.
        /// </summary>
        private System.Windows.Forms.TextBox maxNumbersTextBox;
        private System.Windows.Forms.Label maxNumbersLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UB(TaxEngineManager document)
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // This must be set before any Checked or Text assignment below, because those raise
            // handlers that call this.document.BU.
            this.document = document;
            // Without IK the three checkboxes are cleared and locked, and only the front cover
            // stays editable. A new CheckBox starts unchecked, so setting it to false raises no
            // CheckedChanged. Nothing is written to the document and the Да/Не boxes stay blank.
            if (!this.document.IsLinkedReturns)
            {
                this.firstInnerPageCheckBox.Checked = false;
                this.packingPageCheckBox.Checked = false;
                this.titlePageCheckBox.Checked = false;
                this.firstInnerPageCheckBox.Enabled = false;
                this.packingPageCheckBox.Enabled = false;
                this.titlePageCheckBox.Enabled = false;
            }
            else
            {
                // A flag counts as set only when the stored value equals "1"; anything else,
                // including empty, loads unchecked. A true value raises the handler, which writes
                // "1" back and shows "Да".
                this.firstInnerPageCheckBox.Checked = document.GetData("Form7618", "Field498000").Equals("1");
                this.packingPageCheckBox.Checked = document.GetData("Form7618", "Field498090").Equals("1");
                this.titlePageCheckBox.Checked = document.GetData("Form7618", "Field498077").Equals("1");
            }
            // This is read whatever the IK value is.
            this.frontCoverCheckBox.Checked = document.GetData("Form7618", "Field497987").Equals("1");
            // Both numbers live in row 0 of Table498013. Assigning Text raises TextChanged, so
            // each loaded value is parsed with JD.N and written back at once, here and for the two
            // counts below.
            this.maxNumbersTextBox.Text = document.GetData("Form7618.Table498013", "Field498034", 0).ToString();
            // GetData takes a row index here, while the two counts below are read as plain
            // Form7618 fields.
            this.packingPageNumberTextBox.Text = document.GetData("Form7618.Table498013", "Field498049", 0).ToString();
            this.freeCopiesCountTextBox.Text = document.GetData("Form7618", "Field271382").ToString();
            this.freeCopiesVatTextBox.Text = document.GetData("Form7618", "Field271395").ToString();
            // This runs last so it replaces the designer captions.
            ApplyLanguage();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Wires every handler but sets no Checked or Text on the input controls, so nothing is
        /// written while document is null. Only the two free-copy boxes get a KeyPress filter; the
        /// two Table498013 boxes accept any key.
        /// </summary>
        private void InitializeComponent()
        {
            this.freeCopiesGroupBox = new System.Windows.Forms.GroupBox();
            this.freeCopiesVatTextBox = new System.Windows.Forms.TextBox();
            this.freeCopiesVatLabel = new System.Windows.Forms.Label();
            this.freeCopiesCountTextBox = new System.Windows.Forms.TextBox();
            this.freeCopiesCountLabel = new System.Windows.Forms.Label();
            this.printLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.packingPageCheckBox = new System.Windows.Forms.CheckBox();
            this.packingPageTextBox = new System.Windows.Forms.TextBox();
            this.packingPageLabel = new System.Windows.Forms.Label();
            this.titlePageCheckBox = new System.Windows.Forms.CheckBox();
            this.titlePageTextBox = new System.Windows.Forms.TextBox();
            this.frontCoverCheckBox = new System.Windows.Forms.CheckBox();
            this.firstInnerPageCheckBox = new System.Windows.Forms.CheckBox();
            this.frontCoverLabel = new System.Windows.Forms.Label();
            this.firstInnerPageTextBox = new System.Windows.Forms.TextBox();
            this.frontCoverTextBox = new System.Windows.Forms.TextBox();
            this.firstInnerPageLabel = new System.Windows.Forms.Label();
            this.titlePageLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.numbersGroupBox = new System.Windows.Forms.GroupBox();
            this.warningLabel = new System.Windows.Forms.Label();
            this.packingPageNumberTextBox = new System.Windows.Forms.TextBox();
            this.packingPageNumberLabel = new System.Windows.Forms.Label();
            this.maxNumbersTextBox = new System.Windows.Forms.TextBox();
            this.maxNumbersLabel = new System.Windows.Forms.Label();
            this.freeCopiesGroupBox.SuspendLayout();
            this.printLocationGroupBox.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.numbersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // freeCopiesGroupBox
            // 
            this.freeCopiesGroupBox.Controls.Add(this.freeCopiesVatTextBox);
            this.freeCopiesGroupBox.Controls.Add(this.freeCopiesVatLabel);
            this.freeCopiesGroupBox.Controls.Add(this.freeCopiesCountTextBox);
            this.freeCopiesGroupBox.Controls.Add(this.freeCopiesCountLabel);
            this.freeCopiesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freeCopiesGroupBox.ForeColor = System.Drawing.Color.Black;
            this.freeCopiesGroupBox.Location = new System.Drawing.Point(8, 165);
            this.freeCopiesGroupBox.Name = "_GB7618B";
            this.freeCopiesGroupBox.Size = new System.Drawing.Size(584, 93);
            this.freeCopiesGroupBox.TabIndex = 0;
            this.freeCopiesGroupBox.TabStop = false;
            this.freeCopiesGroupBox.Text = "Безплатен книгопис";
            // 
            // freeCopiesVatTextBox
            // 
            this.freeCopiesVatTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.freeCopiesVatTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.freeCopiesVatTextBox.ForeColor = System.Drawing.Color.Black;
            this.freeCopiesVatTextBox.Location = new System.Drawing.Point(456, 55);
            this.freeCopiesVatTextBox.Name = "_ST_271395";
            this.freeCopiesVatTextBox.Size = new System.Drawing.Size(100, 22);
            this.freeCopiesVatTextBox.TabIndex = 5;
            this.freeCopiesVatTextBox.TextChanged += this.FreeCopiesVatTextBox_TextChanged;
            this.freeCopiesVatTextBox.KeyPress += this.NumericTextBox_KeyPress;
            // 
            // freeCopiesVatLabel
            // 
            this.freeCopiesVatLabel.Location = new System.Drawing.Point(16, 55);
            this.freeCopiesVatLabel.Name = "_L7618_T";
            this.freeCopiesVatLabel.Size = new System.Drawing.Size(416, 35);
            this.freeCopiesVatLabel.TabIndex = 4;
            this.freeCopiesVatLabel.Text = "Безплатни книжки за снимки и примерни книжки за образци върху които е отпечатана " +
                " ДДС регистрацията на лицето";
            // 
            // freeCopiesCountTextBox
            // 
            this.freeCopiesCountTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.freeCopiesCountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.freeCopiesCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.freeCopiesCountTextBox.Location = new System.Drawing.Point(456, 25);
            this.freeCopiesCountTextBox.Name = "_ST_271382";
            this.freeCopiesCountTextBox.Size = new System.Drawing.Size(100, 22);
            this.freeCopiesCountTextBox.TabIndex = 3;
            this.freeCopiesCountTextBox.TextChanged += this.FreeCopiesCountTextBox_TextChanged;
            this.freeCopiesCountTextBox.KeyPress += this.NumericTextBox_KeyPress;
            // 
            // freeCopiesCountLabel
            // 
            this.freeCopiesCountLabel.Location = new System.Drawing.Point(16, 25);
            this.freeCopiesCountLabel.Name = "_L7618_T";
            this.freeCopiesCountLabel.Size = new System.Drawing.Size(416, 22);
            this.freeCopiesCountLabel.TabIndex = 2;
            this.freeCopiesCountLabel.Text = "Брой на безплатните книжки за снимки и примерните книжки за образци";
            // 
            // printLocationGroupBox
            // 
            this.printLocationGroupBox.Controls.Add(this.packingPageCheckBox);
            this.printLocationGroupBox.Controls.Add(this.packingPageTextBox);
            this.printLocationGroupBox.Controls.Add(this.packingPageLabel);
            this.printLocationGroupBox.Controls.Add(this.titlePageCheckBox);
            this.printLocationGroupBox.Controls.Add(this.titlePageTextBox);
            this.printLocationGroupBox.Controls.Add(this.frontCoverCheckBox);
            this.printLocationGroupBox.Controls.Add(this.firstInnerPageCheckBox);
            this.printLocationGroupBox.Controls.Add(this.frontCoverLabel);
            this.printLocationGroupBox.Controls.Add(this.firstInnerPageTextBox);
            this.printLocationGroupBox.Controls.Add(this.frontCoverTextBox);
            this.printLocationGroupBox.Controls.Add(this.firstInnerPageLabel);
            this.printLocationGroupBox.Controls.Add(this.titlePageLabel);
            this.printLocationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printLocationGroupBox.ForeColor = System.Drawing.Color.Black;
            this.printLocationGroupBox.Location = new System.Drawing.Point(8, 11);
            this.printLocationGroupBox.Name = "GroupBox1";
            this.printLocationGroupBox.Size = new System.Drawing.Size(584, 152);
            this.printLocationGroupBox.TabIndex = 7;
            this.printLocationGroupBox.TabStop = false;
            this.printLocationGroupBox.Text = "Място за отпечатване на регистрационен номер и/или код за свободна зона";
            // 
            // packingPageCheckBox
            // 
            this.packingPageCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.packingPageCheckBox.ForeColor = System.Drawing.Color.Black;
            this.packingPageCheckBox.Location = new System.Drawing.Point(424, 120);
            this.packingPageCheckBox.Name = "_CB498090";
            this.packingPageCheckBox.Size = new System.Drawing.Size(16, 24);
            this.packingPageCheckBox.TabIndex = 14;
            this.packingPageCheckBox.UseVisualStyleBackColor = false;
            this.packingPageCheckBox.CheckedChanged += this.PackingPageCheckBox_CheckedChanged;
            // 
            // packingPageTextBox
            // 
            this.packingPageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.packingPageTextBox.Location = new System.Drawing.Point(456, 120);
            this.packingPageTextBox.Name = "_ST_498090";
            this.packingPageTextBox.ReadOnly = true;
            this.packingPageTextBox.Size = new System.Drawing.Size(100, 22);
            this.packingPageTextBox.TabIndex = 13;
            // 
            // packingPageLabel
            // 
            this.packingPageLabel.Location = new System.Drawing.Point(16, 120);
            this.packingPageLabel.Name = "_LAB498090";
            this.packingPageLabel.Size = new System.Drawing.Size(400, 23);
            this.packingPageLabel.TabIndex = 12;
            this.packingPageLabel.Text = "S на страницата с опаковачните листове";
            // 
            // titlePageCheckBox
            // 
            this.titlePageCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.titlePageCheckBox.ForeColor = System.Drawing.Color.Black;
            this.titlePageCheckBox.Location = new System.Drawing.Point(424, 88);
            this.titlePageCheckBox.Name = "_CB498077";
            this.titlePageCheckBox.Size = new System.Drawing.Size(16, 24);
            this.titlePageCheckBox.TabIndex = 11;
            this.titlePageCheckBox.UseVisualStyleBackColor = false;
            this.titlePageCheckBox.CheckedChanged += this.TitlePageCheckBox_CheckedChanged;
            // 
            // titlePageTextBox
            // 
            this.titlePageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePageTextBox.Location = new System.Drawing.Point(456, 88);
            this.titlePageTextBox.Name = "_ST_498077";
            this.titlePageTextBox.ReadOnly = true;
            this.titlePageTextBox.Size = new System.Drawing.Size(100, 22);
            this.titlePageTextBox.TabIndex = 10;
            // 
            // frontCoverCheckBox
            // 
            this.frontCoverCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.frontCoverCheckBox.ForeColor = System.Drawing.Color.Black;
            this.frontCoverCheckBox.Location = new System.Drawing.Point(424, 24);
            this.frontCoverCheckBox.Name = "_RB497987";
            this.frontCoverCheckBox.Size = new System.Drawing.Size(16, 24);
            this.frontCoverCheckBox.TabIndex = 7;
            this.frontCoverCheckBox.UseVisualStyleBackColor = false;
            this.frontCoverCheckBox.CheckedChanged += this.FrontCoverCheckBox_CheckedChanged;
            // 
            // firstInnerPageCheckBox
            // 
            this.firstInnerPageCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.firstInnerPageCheckBox.ForeColor = System.Drawing.Color.Black;
            this.firstInnerPageCheckBox.Location = new System.Drawing.Point(424, 56);
            this.firstInnerPageCheckBox.Name = "_RB498000";
            this.firstInnerPageCheckBox.Size = new System.Drawing.Size(16, 24);
            this.firstInnerPageCheckBox.TabIndex = 6;
            this.firstInnerPageCheckBox.UseVisualStyleBackColor = false;
            this.firstInnerPageCheckBox.CheckedChanged += this.FirstInnerPageCheckBox_CheckedChanged;
            // 
            // frontCoverLabel
            // 
            this.frontCoverLabel.Location = new System.Drawing.Point(16, 24);
            this.frontCoverLabel.Name = "_LAB497987";
            this.frontCoverLabel.Size = new System.Drawing.Size(304, 23);
            this.frontCoverLabel.TabIndex = 4;
            this.frontCoverLabel.Text = "предна корица на списанието";
            // 
            // firstInnerPageTextBox
            // 
            this.firstInnerPageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.firstInnerPageTextBox.Location = new System.Drawing.Point(456, 56);
            this.firstInnerPageTextBox.Name = "_ST_498000";
            this.firstInnerPageTextBox.ReadOnly = true;
            this.firstInnerPageTextBox.Size = new System.Drawing.Size(100, 22);
            this.firstInnerPageTextBox.TabIndex = 3;
            // 
            // frontCoverTextBox
            // 
            this.frontCoverTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frontCoverTextBox.Location = new System.Drawing.Point(456, 24);
            this.frontCoverTextBox.Name = "_ST_497987";
            this.frontCoverTextBox.ReadOnly = true;
            this.frontCoverTextBox.Size = new System.Drawing.Size(100, 22);
            this.frontCoverTextBox.TabIndex = 1;
            // 
            // firstInnerPageLabel
            // 
            this.firstInnerPageLabel.Location = new System.Drawing.Point(16, 56);
            this.firstInnerPageLabel.Name = "_LAB498000";
            this.firstInnerPageLabel.Size = new System.Drawing.Size(408, 24);
            this.firstInnerPageLabel.TabIndex = 8;
            this.firstInnerPageLabel.Text = "първа вътрешна страница на списанието или първа вътрешна страница на екземпляра\r" +
                "";
            // 
            // titlePageLabel
            // 
            this.titlePageLabel.Location = new System.Drawing.Point(16, 88);
            this.titlePageLabel.Name = "_LAB498077";
            this.titlePageLabel.Size = new System.Drawing.Size(416, 24);
            this.titlePageLabel.TabIndex = 9;
            this.titlePageLabel.Text = "титульна страница на съпровождащия документ\r";
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(24, 8);
            this.titleLabel.Name = "_L7618_SS_T";
            this.titleLabel.Size = new System.Drawing.Size(600, 21);
            this.titleLabel.TabIndex = 8;
            this.titleLabel.Text = "Отбележете в какви документи ще бъде отпечатан регистрационния номер и/или код з" +
                "а свободна зона";
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Controls.Add(this.numbersGroupBox);
            this.mainPanel.Controls.Add(this.printLocationGroupBox);
            this.mainPanel.Controls.Add(this.freeCopiesGroupBox);
            this.mainPanel.Location = new System.Drawing.Point(15, 24);
            this.mainPanel.Name = "pnlMain";
            this.mainPanel.Size = new System.Drawing.Size(609, 357);
            this.mainPanel.TabIndex = 9;
            // 
            // numbersGroupBox
            // 
            this.numbersGroupBox.Controls.Add(this.warningLabel);
            this.numbersGroupBox.Controls.Add(this.packingPageNumberTextBox);
            this.numbersGroupBox.Controls.Add(this.packingPageNumberLabel);
            this.numbersGroupBox.Controls.Add(this.maxNumbersTextBox);
            this.numbersGroupBox.Controls.Add(this.maxNumbersLabel);
            this.numbersGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numbersGroupBox.ForeColor = System.Drawing.Color.Black;
            this.numbersGroupBox.Location = new System.Drawing.Point(8, 259);
            this.numbersGroupBox.Name = "GroupBox1";
            this.numbersGroupBox.Size = new System.Drawing.Size(584, 96);
            this.numbersGroupBox.TabIndex = 6;
            this.numbersGroupBox.TabStop = false;
            this.numbersGroupBox.Text = "Място за отпечатване на регистрационен номер и/или код за свободна зона";
            // 
            // warningLabel
            // 
            this.warningLabel.BackColor = System.Drawing.Color.Transparent;
            this.warningLabel.ForeColor = System.Drawing.Color.Maroon;
            this.warningLabel.Location = new System.Drawing.Point(16, 77);
            this.warningLabel.Name = "labelWarning2";
            this.warningLabel.Size = new System.Drawing.Size(489, 19);
            this.warningLabel.TabIndex = 4;
            this.warningLabel.Text = "Номера на които ще се отпечатва бр.трябва да съвпада с номера на който е отпечат" +
                "ан в ДДС регистрацията";
            // 
            // packingPageNumberTextBox
            // 
            this.packingPageNumberTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.packingPageNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.packingPageNumberTextBox.ForeColor = System.Drawing.Color.Black;
            this.packingPageNumberTextBox.Location = new System.Drawing.Point(456, 53);
            this.packingPageNumberTextBox.Name = "_ST_498049";
            this.packingPageNumberTextBox.Size = new System.Drawing.Size(100, 22);
            this.packingPageNumberTextBox.TabIndex = 3;
            this.packingPageNumberTextBox.TextChanged += this.PackingPageNumberTextBox_TextChanged;
            // 
            // packingPageNumberLabel
            // 
            this.packingPageNumberLabel.Location = new System.Drawing.Point(16, 53);
            this.packingPageNumberLabel.Name = "_LB498049";
            this.packingPageNumberLabel.Size = new System.Drawing.Size(416, 22);
            this.packingPageNumberLabel.TabIndex = 2;
            this.packingPageNumberLabel.Text = "Номер на страницата с опаковачния лист (бр.) (Максимум 6 бр.)";
            // 
            // maxNumbersTextBox
            // 
            this.maxNumbersTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.maxNumbersTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maxNumbersTextBox.ForeColor = System.Drawing.Color.Black;
            this.maxNumbersTextBox.Location = new System.Drawing.Point(456, 25);
            this.maxNumbersTextBox.Name = "_ST_498034";
            this.maxNumbersTextBox.Size = new System.Drawing.Size(100, 22);
            this.maxNumbersTextBox.TabIndex = 1;
            this.maxNumbersTextBox.TextChanged += this.MaxNumbersTextBox_TextChanged;
            // 
            // maxNumbersLabel
            // 
            this.maxNumbersLabel.Location = new System.Drawing.Point(16, 27);
            this.maxNumbersLabel.Name = "_LB498034";
            this.maxNumbersLabel.Size = new System.Drawing.Size(416, 23);
            this.maxNumbersLabel.TabIndex = 0;
            this.maxNumbersLabel.Text = "Максимален брой на отпечатанните рег.номера";
            // 
            // UB
            // 
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.titleLabel);
            this.Name = "FormF7618A";
            this.Size = new System.Drawing.Size(640, 384);
            this.freeCopiesGroupBox.ResumeLayout(false);
            this.freeCopiesGroupBox.PerformLayout();
            this.printLocationGroupBox.ResumeLayout(false);
            this.printLocationGroupBox.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.numbersGroupBox.ResumeLayout(false);
            this.numbersGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Shared by the two free-copy count boxes. Setting Handled to true drops the key. JD.M
        /// judges the key against the text as it is before the key is added. A sender that is not a
        /// TextBox leaves Handled false, so the key goes through.
        /// </summary>
        private void NumericTextBox_KeyPress(System.Object sender,System.Windows.Forms.KeyPressEventArgs e)
        {
            // Casting the sender lets one handler serve both boxes, each judged against its own
            // text.
            System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
            if(textBox == null)
            {
                return;
            }
            if(JD.M(textBox.Text,e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true ;
        }

        /// <summary>
        /// Stores the flag as the string "1" or "0", the form the constructor compares against. The
        /// flag is mirrored as Да/Не in the read-only box; the other three checkbox handlers follow
        /// the same pattern.
        /// </summary>
        private void FrontCoverCheckBox_CheckedChanged(System.Object sender,System.EventArgs e)
        {
            // When the return is not linked, this is the only flag the user can change, since the
            // other three checkboxes are disabled.
            if(this.frontCoverCheckBox.Checked == true)
            {
                this.frontCoverTextBox.Text = "Да";
                this.document.SetData("Form7618","Field497987","1");
            }
            else
            {
                this.frontCoverTextBox.Text = "Не";
                this.document.SetData("Form7618","Field497987","0");
            }
        }

        /// <summary>
        /// The user can reach this only when the return is linked, since the checkbox is disabled
        /// otherwise.
        /// </summary>
        private void FirstInnerPageCheckBox_CheckedChanged(System.Object sender,System.EventArgs e)
        {
            if(this.firstInnerPageCheckBox.Checked == true)
            {
                this.firstInnerPageTextBox.Text = "Да";
                this.document.SetData("Form7618","Field498000","1");
            }
            else
            {
                this.firstInnerPageTextBox.Text = "Не";
                this.document.SetData("Form7618","Field498000","0");
            }
        }

        /// <summary>
        /// Empty text stores 0 and does not call JD.N.
        /// </summary>
        private void MaxNumbersTextBox_TextChanged(System.Object sender,System.EventArgs e)
        {
            // Row 0 is always used. Unlike the page number, the parsed value is stored without a
            // cap.
            if(this.maxNumbersTextBox.Text.Length!=0)
            {
                this.document.SetData("Form7618.Table498013","Field498034",0,JD.N(this.maxNumbersTextBox.Text));
            }
            else
            {
                this.document.SetData("Form7618.Table498013","Field498034",0,0.0);
            }
        }

        private void PackingPageNumberTextBox_TextChanged(System.Object sender,System.EventArgs e)
        {
            double value;

            if(this.packingPageNumberTextBox.Text.Length!=0)
            {
                // Values above 12 are stored as 12, so "15" stores 12 and "7" stores 7. No lower
                // bound is applied.
                value = JD.N(this.packingPageNumberTextBox.Text) > 12 ? 12 : JD.N(this.packingPageNumberTextBox.Text);
                this.document.SetData("Form7618.Table498013","Field498049",0,value);
            }
            else
            {
                // Empty text skips JD.N and stores 0.0 in the same row.
                this.document.SetData("Form7618.Table498013","Field498049",0,0.0);
            }
        }

        /// <summary>
        /// Counts are stored as numbers, unlike the flags, which are stored as strings.
        /// </summary>
        private void FreeCopiesCountTextBox_TextChanged(System.Object sender,System.EventArgs e)
        {
            if(this.freeCopiesCountTextBox.Text.Length!=0)
            {
                // Written at once on every text change, including the one raised by the
                // constructor's load.
                this.document.SetData("Form7618","Field271382",JD.N(this.freeCopiesCountTextBox.Text));
            }
            else
            {
                this.document.SetData("Form7618","Field271382",0.0);
            }
        }

        /// <summary>
        /// Writes Field498077 and the title page Да/Не box, in the same way as the front cover
        /// handler.
        /// </summary>
        private void TitlePageCheckBox_CheckedChanged(System.Object sender,System.EventArgs e)
        {
            if(this.titlePageCheckBox.Checked == true)
            {
                this.titlePageTextBox.Text = "Да";
                this.document.SetData("Form7618","Field498077","1");
            }
            else
            {
                this.titlePageTextBox.Text = "Не";
                this.document.SetData("Form7618","Field498077","0");
            }
        }

        /// <summary>
        /// Follows the same empty-text rule as the count box, for Field271395.
        /// </summary>
        private void FreeCopiesVatTextBox_TextChanged(System.Object sender,System.EventArgs e)
        {
            if(this.freeCopiesVatTextBox.Text.Length!=0)
            {
                this.document.SetData("Form7618","Field271395",JD.N(this.freeCopiesVatTextBox.Text));
            }
            else
            {
                this.document.SetData("Form7618","Field271395",0.0);
            }
        }

        /// <summary>
        /// Writes the flag Field498090, not the page number held in Table498013.
        /// </summary>
        private void PackingPageCheckBox_CheckedChanged(System.Object sender,System.EventArgs e)
        {
            if (packingPageCheckBox.Checked == true)
            {
                this.packingPageTextBox.Text = "Да";
                this.document.SetData("Form7618", "Field498090", "1");
            }
            else
            {
                this.packingPageTextBox.Text = "Не";
                this.document.SetData("Form7618", "Field498090", "0");
            }
        }

        /// <summary>
        /// For English the designer captions are kept. Otherwise every caption is reassigned here,
        /// so a caption changed in the designer must also be changed here.
        /// </summary>
        private void ApplyLanguage()
        {
            // Read only when the constructor calls this, so later language changes do not refresh
            // the captions.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                return;
            }

            // Each string matches its designer caption, so the visible text is the same on both
            // paths.
            this.freeCopiesGroupBox.Text = "Безплатен книгопис";
            this.freeCopiesVatLabel.Text = "Безплатни книжки за снимки и примерни книжки за образци върху които е отпечатана  ДДС регистрацията на лицето";
            this.freeCopiesCountLabel.Text = "Брой на безплатните книжки за снимки и примерните книжки за образци";

            this.maxNumbersLabel.Text = "Максимален брой на отпечатанните рег.номера";

            this.packingPageNumberLabel.Text = "Номер на страницата с опаковачния лист (бр.) (Максимум 6 бр.)";

            this.warningLabel.Text = "Номера на които ще се отпечатва бр.трябва да съвпада с номера на който е отпечатан в ДДС регистрацията";

            this.printLocationGroupBox.Text = "Място за отпечатване на регистрационен номер и/или код за свободна зона";
            this.packingPageLabel.Text = "S на страницата с опаковачните листове";
            this.frontCoverLabel.Text = "предна корица на списанието";

            // The trailing carriage return is part of the caption in both places.
            this.firstInnerPageLabel.Text = "първа вътрешна страница на списанието или първа вътрешна страница на екземпляра\r";
            this.titlePageLabel.Text = "титульна страница на съпровождащия документ\r";
            this.titleLabel.Text = "Отбележете в какви документи ще бъде отпечатан регистрационния номер и/или код за свободна зона";


        }


    }
    // End of class UB
}
