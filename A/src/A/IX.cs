/*
 * Shows HTML in a browser above the L button bar and closes by hiding with an OK or Cancel result.
 * The constructor picks the mode: a message or a confirmation showing the caller's HTML, or a page
 * from SO chosen at load. Constructors set the mode flags and wire the bar events, and FormLoaded
 * reads the flags to set the title and, outside the two HTML modes, the page.
 */
using System.Drawing;
using System.Windows.Forms;
namespace A {
    public class IX : Form {
        private bool showAlternate; private bool isMessage; private bool isConfirmation;
        private System.ComponentModel.IContainer components;
        private L buttonBar; private WebBrowser browser;
        public IX() { isMessage = showAlternate = false; InitializeComponent(); ShowInTaskbar = false; buttonBar.C += new System.EventHandler(this.OnOk); buttonBar.S += new System.EventHandler(this.OnCancel); }
        public IX(string html) { this.showAlternate = false; isMessage = true; InitializeComponent(); browser.DocumentText = html; buttonBar.C += new System.EventHandler(this.OnCancel); buttonBar.P = true; }
        public IX(string html, bool confirm) { this.showAlternate = false; isConfirmation = true; InitializeComponent(); ShowInTaskbar = false; browser.DocumentText = html; buttonBar.C += new System.EventHandler(this.OnOk); StartPosition = FormStartPosition.CenterParent; }
        /// <summary>
        /// Wires no bar handlers; at load this shows SO.E when alternate is true, else SO.C.
        /// </summary>
        public IX(bool alternate) { this.showAlternate = alternate; InitializeComponent(); ShowInTaskbar = false; }
        private void OnCancel(object sender, System.EventArgs e) { DialogResult = DialogResult.Cancel; Hide(); }
        private void OnOk(object sender, System.EventArgs e) { DialogResult = DialogResult.OK; Hide(); }
        private void FormLoaded(object sender, System.EventArgs e) {
            // Checked first and returns early, so a confirmation keeps the caller's HTML.
            if (isConfirmation) { if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) { Text = KE.K(246034); } else { Text = KE.K(246101); } return; }
            if (this.isMessage) { Text = KE.K(246136); } else { browser.DocumentText = showAlternate ? SO.E : SO.C; if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) { Text = KE.K(246159); } else { Text = KE.K(246284); } }
        }
        protected override void Dispose(bool disposing) { if (disposing) { if (this.components != null) { this.components.Dispose(); } } base.Dispose(disposing); }
        private void InitializeComponent() {
            this.buttonBar = new L(); this.browser = new WebBrowser(); this.SuspendLayout(); this.buttonBar.BackColor = Color.DeepSkyBlue; this.buttonBar.BorderStyle = BorderStyle.FixedSingle; this.buttonBar.Dock = DockStyle.Bottom; this.buttonBar.Location = new Point(0, 372); this.buttonBar.Name = KE.K(6283); this.buttonBar.Size = new Size(616, 46); this.buttonBar.TabIndex = 1; this.browser.Dock = DockStyle.Fill; this.browser.Location = new Point(0, 0); this.browser.MinimumSize = new Size(20, 20); this.browser.Name = KE.K(6143); this.browser.Size = new Size(616, 372); this.browser.TabIndex = 2; this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); this.AutoScaleMode = AutoScaleMode.Font; ClientSize = new Size(616, 418); this.Controls.Add(this.browser); this.Controls.Add(this.buttonBar); this.Name = KE.K(246407); this.Text = KE.K(104290); Load += new System.EventHandler(this.FormLoaded); this.ResumeLayout(false);
        }
    }
}
