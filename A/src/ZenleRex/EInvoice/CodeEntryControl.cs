/*
 * A user control that asks for one code, checks it and shows a help page below the input row. The
 * constructor builds the controls, fills the browser with a resource header, a body chosen by
 * language and a resource footer, then takes the secondary row out of the input grid. Callers run
 * ValidateCode and, when it returns true, read the public Code and SecondaryCode fields, which
 * hold the entered text with every occurrence of one resource string removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZenleRex.EInvoice
{
    public class CodeEntryControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel layoutMain;
        private System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.TableLayoutPanel layoutInputs;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelRequired;
        private System.Windows.Forms.TextBox textSecondary;
        private System.Windows.Forms.Label labelSecondary;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip tooltip_Data;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Holds the cleaned code only after ValidateCode succeeds; a failed check sets it back to
        /// empty.
        /// </summary>
        public string Code = "";
        public string SecondaryCode = "";
        public CodeEntryControl()
        {
            this.InitializeComponent();
            LoadDocument();
            // Removing the label and box hides the second input row, but textSecondary still
            // exists and ValidateCode still reads it, so SecondaryCode stays empty unless that
            // box's text is set elsewhere.
            this.layoutInputs.Controls.Remove(labelSecondary);
            this.layoutInputs.Controls.Remove(this.textSecondary);
        }//constructorul
        /// <summary>
        /// These static fields are public and writable, and LoadDocument reads them each time an
        /// instance is built, so a change here affects only controls created afterwards.
        /// </summary>
        public static string HtmlHeader = LibraryResource.A(269984);
        public static string HtmlFooter = LibraryResource.A(48095);
        private void LoadDocument()
        {
            string html = HtmlHeader;
            string romanianText = LibraryResource.A(264194);
            string englishText = LibraryResource.A(265884);
            // English keeps the designer texts. Any other language value replaces the caption,
            // code label and tooltip with resource strings and uses the other body.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                html += englishText;
            }
            else
            {
                this.Text = LibraryResource.A(267490);
                this.labelCode.Text = LibraryResource.A(267561);
                this.tooltip_Data.SetToolTip((Control)this.pictureBox1, LibraryResource.A(267618));
                html += romanianText;
            }
            html += HtmlFooter;
            this.browser.DocumentText = html;
        }//metoda de incarcare a documentului
        /// <summary>
        /// Removes every occurrence of resource string 19719 from the input and then counts what
        /// remains. For example, 11 remaining characters pass, while 10 or 12 fail.
        /// </summary>
        public bool ValidateCode()
        {
            if (this.textCode.Text.Replace(LibraryResource.A(19719), "").Length == 11)
            {
                // An empty string clears any error marker left by an earlier failed check.
                this.errorProvider.SetError(this.textCode, "");
                this.Code = this.textCode.Text.Replace(LibraryResource.A(19719), "");
                this.SecondaryCode = this.textSecondary.Text.Replace(LibraryResource.A(19719), "");
                return true;
            }
            // On failure both fields are cleared and the box gets an error marker. A modal warning
            // box then opens before the method returns false.
            this.Code = "";
            this.SecondaryCode = "";
            string message = ((TaxApplication.taxFormLanguage == TaxFormLanguage.English) ? LibraryResource.A(268844) : LibraryResource.A(268206));
            this.errorProvider.SetError(this.textCode, LibraryResource.A(54610));
            System.Windows.Forms.MessageBox.Show((System.Windows.Forms.IWin32Window)(object)this, message, (TaxApplication.taxFormLanguage == TaxFormLanguage.French) ? LibraryResource.A(269535) : LibraryResource.A(269492), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeEntryControl));
            this.layoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.layoutInputs = new System.Windows.Forms.TableLayoutPanel();
            this.textSecondary = new System.Windows.Forms.TextBox();
            this.textCode = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelRequired = new System.Windows.Forms.Label();
            this.labelSecondary = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tooltip_Data = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.layoutMain.SuspendLayout();
            this.layoutInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.layoutMain.AutoSize = true;
            this.layoutMain.ColumnCount = 1;
            this.layoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.layoutMain.Controls.Add(this.browser, 0, 1);
            this.layoutMain.Controls.Add(this.layoutInputs, 0, 0);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = LibraryResource.A(269606);
            this.layoutMain.RowCount = 2;
            this.layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67.08543f));
            this.layoutMain.Size = new System.Drawing.Size(666, 400);
            this.layoutMain.TabIndex = 3;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(3, 74);
            this.browser.Name = LibraryResource.A(269645);
            this.browser.Size = new System.Drawing.Size(660, 323);
            this.browser.TabIndex = 1;
            this.layoutInputs.AutoSize = true;
            this.layoutInputs.ColumnCount = 4;
            this.layoutInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutInputs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutInputs.Controls.Add(this.textSecondary, 1, 1);
            this.layoutInputs.Controls.Add(this.textCode, 1, 0);
            this.layoutInputs.Controls.Add(this.labelCode, 0, 0);
            this.layoutInputs.Controls.Add(this.labelRequired, 2, 0);
            this.layoutInputs.Controls.Add(this.labelSecondary, 0, 1);
            this.layoutInputs.Controls.Add(this.pictureBox1, 3, 0);
            this.layoutInputs.Location = new System.Drawing.Point(3, 3);
            this.layoutInputs.Name = LibraryResource.A(90725);
            this.layoutInputs.RowCount = 2;
            this.layoutInputs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutInputs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutInputs.Size = new System.Drawing.Size(352, 65);
            this.layoutInputs.TabIndex = 2;
            this.textSecondary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.textSecondary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textSecondary.Font = new System.Drawing.Font(LibraryResource.A(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSecondary.ForeColor = System.Drawing.Color.Black;
            this.textSecondary.Location = new System.Drawing.Point(162, 41);
            this.textSecondary.Name = LibraryResource.A(269682);
            this.textSecondary.Size = new System.Drawing.Size(120, 21);
            this.textSecondary.TabIndex = 17;
            this.textCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.textCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCode.Font = new System.Drawing.Font(LibraryResource.A(12925), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCode.ForeColor = System.Drawing.Color.Black;
            this.textCode.Location = new System.Drawing.Point(162, 10);
            this.textCode.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.textCode.Name = LibraryResource.A(269709);
            this.textCode.Size = new System.Drawing.Size(120, 21);
            this.textCode.TabIndex = 14;
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(5, 13);
            this.labelCode.Margin = new System.Windows.Forms.Padding(5, 13, 5, 5);
            this.labelCode.Name = LibraryResource.A(269734);
            this.labelCode.Size = new System.Drawing.Size(149, 13);
            this.labelCode.TabIndex = 0;
            this.labelCode.Text = LibraryResource.A(269751);
            this.labelRequired.AutoSize = true;
            this.labelRequired.Font = new System.Drawing.Font(LibraryResource.A(12925), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRequired.ForeColor = System.Drawing.Color.Red;
            this.labelRequired.Location = new System.Drawing.Point(290, 13);
            this.labelRequired.Margin = new System.Windows.Forms.Padding(5, 13, 5, 5);
            this.labelRequired.Name = LibraryResource.A(17442);
            this.labelRequired.Size = new System.Drawing.Size(15, 20);
            this.labelRequired.TabIndex = 15;
            this.labelRequired.Text = LibraryResource.A(86075);
            this.labelSecondary.AutoSize = true;
            this.labelSecondary.Location = new System.Drawing.Point(5, 43);
            this.labelSecondary.Margin = new System.Windows.Forms.Padding(5);
            this.labelSecondary.Name = LibraryResource.A(269808);
            this.labelSecondary.Size = new System.Drawing.Size(45, 13);
            this.labelSecondary.TabIndex = 16;
            this.labelSecondary.Text = LibraryResource.A(269831);
            this.errorProvider.ContainerControl = this;
            this.tooltip_Data.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(LibraryResource.A(269848))));
            this.pictureBox1.Location = new System.Drawing.Point(313, 3);
            this.pictureBox1.Name = LibraryResource.A(269889);
            this.pictureBox1.Size = new System.Drawing.Size(36, 32);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            this.tooltip_Data.SetToolTip(this.pictureBox1, resources.GetString(LibraryResource.A(269918)));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = LibraryResource.A(269963);
            this.Size = new System.Drawing.Size(666, 400);
            this.layoutMain.ResumeLayout(false);
            this.layoutMain.PerformLayout();
            this.layoutInputs.ResumeLayout(false);
            this.layoutInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
