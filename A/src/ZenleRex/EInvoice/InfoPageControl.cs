/*
 * Shows a fixed help page in a browser that fills the control. The constructor builds the layout
 * and then joins a resource header, a body chosen by language and a footer into the browser's
 * DocumentText.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace ZenleRex.EInvoice
{
    public class InfoPageControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutMain;
        private WebBrowser browser;
        public InfoPageControl()
        {
            this.InitializeComponent();
            LoadDocument();
        }
        public static string HtmlHeader = LibraryResource.A(263302);
        /// <summary>
        /// This uses the same footer resource id as CodeEntryControl, so both pages end with the
        /// same markup.
        /// </summary>
        public static string HtmlFooter = LibraryResource.A(48095);
        private void LoadDocument()
        {
            string html = HtmlHeader;
            string romanianText = LibraryResource.A(251937);
            string englishText = LibraryResource.A(258063);
            // Only English selects the English body. Every other language value, French included,
            // falls through to the other body.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
            {
                html += englishText;
            }
            else
            {
                html += romanianText;
            }
            html += HtmlFooter;
            browser.DocumentText = html;
            this.Refresh();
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
        private void InitializeComponent()
        {
            this.tableLayoutMain = new TableLayoutPanel();
            browser = new WebBrowser();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutMain.AutoScroll = true;
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutMain.Controls.Add(browser, 0, 0);
            this.tableLayoutMain.Dock = DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = LibraryResource.A(23650);
            this.tableLayoutMain.RowCount = 1;
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutMain.Size = new System.Drawing.Size(701, 406);
            this.tableLayoutMain.TabIndex = 5;
            browser.Dock = DockStyle.Fill;
            browser.Location = new System.Drawing.Point(3, 3);
            browser.Name = LibraryResource.A(6143);
            browser.Size = new System.Drawing.Size(695, 400);
            browser.TabIndex = 4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = LibraryResource.A(263281);
            this.Size = new System.Drawing.Size(701, 400);
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
