/*
 * Steps through a two-row table whose top cell holds one panel at a time above the button bar: an
 * SX intro, then an HX credentials panel, then a CD result panel. OnNext finds the current step
 * from which panel the table contains and swaps in the next one; Cancel only hides the form.
 */
using System.Windows.Forms;
namespace A {
    public class OX : Form {
        private TableLayoutPanel tableLayout;
        private L buttonBar; private SX introPanel; private System.ComponentModel.IContainer components; private HX credentialsPanel; private CD resultPanel;
        public OX() { InitializeComponent(); StartPosition = FormStartPosition.CenterParent; buttonBar.P = false; if (TaxApplication.taxFormLanguage == TaxFormLanguage.French) { Text = KE.K(247869); } }
        protected override void Dispose(bool disposing) { if (disposing) { if (this.components != null) { this.components.Dispose(); } } base.Dispose(disposing); }
        private void InitializeComponent() {
            this.tableLayout = new TableLayoutPanel(); buttonBar = new L(); introPanel = new SX(); this.tableLayout.SuspendLayout(); this.SuspendLayout(); this.tableLayout.ColumnCount = 1; this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F)); this.tableLayout.Controls.Add(buttonBar, 0, 1); this.tableLayout.Controls.Add(introPanel, 0, 0); this.tableLayout.Dock = DockStyle.Fill; this.tableLayout.Location = new System.Drawing.Point(0, 0); this.tableLayout.Name = KE.K(247723);
            this.tableLayout.RowCount = 2; this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F)); this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle()); this.tableLayout.Size = new System.Drawing.Size(679, 561); this.tableLayout.TabIndex = 0; buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue; buttonBar.BorderStyle = BorderStyle.FixedSingle; buttonBar.Dock = DockStyle.Bottom; buttonBar.Location = new System.Drawing.Point(3, 512); buttonBar.Name = KE.K(6283);
            buttonBar.Size = new System.Drawing.Size(673, 46); buttonBar.TabIndex = 0; buttonBar.C += new System.EventHandler(this.OnNext); buttonBar.S += new System.EventHandler(this.OnCancel); introPanel.AutoSize = true; introPanel.Dock = DockStyle.Fill; introPanel.Location = new System.Drawing.Point(3, 3); introPanel.Name = KE.K(247754); introPanel.Size = new System.Drawing.Size(673, 503); introPanel.TabIndex = 1; this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true; this.BackColor = System.Drawing.SystemColors.ControlLight; ClientSize = new System.Drawing.Size(679, 561); this.Controls.Add(this.tableLayout); this.Name = KE.K(247775); ShowIcon = false; this.Text = KE.K(247794);
            this.tableLayout.ResumeLayout(false); this.tableLayout.PerformLayout(); this.ResumeLayout(false);
        }
        private void OnNext(object sender, System.EventArgs e) {
            if (this.tableLayout.Controls.Contains(introPanel)) {
                credentialsPanel = new HX();
                credentialsPanel.AutoSize = true; credentialsPanel.Dock = DockStyle.Fill;
                this.tableLayout.Controls.Remove(introPanel);
                this.tableLayout.Controls.Add(credentialsPanel, 0, 0);
                this.buttonBar.T = TaxApplication.taxFormLanguage == TaxFormLanguage.English ? KE.K(247852) : KE.K(247829);
                return;
            }
            if (this.tableLayout.Controls.Contains(credentialsPanel)) {
                // Moves on only when HX.E() returns true; otherwise the credentials panel stays
                // and Next can be pressed again. Once the CD panel is shown neither check matches,
                // so further Next clicks do nothing.
                if (credentialsPanel.E()) {
                    this.tableLayout.Controls.Remove(credentialsPanel);
                    this.buttonBar.P = true;
                    resultPanel = new CD(); resultPanel.AutoSize = true; resultPanel.Dock = DockStyle.Fill; this.tableLayout.Controls.Add(resultPanel, 0, 0); resultPanel.E(credentialsPanel.K, credentialsPanel.A);
                }
            }
        }
        private void OnCancel(object sender, System.EventArgs e) { Hide(); }
    }
}
