/*
 * A fixed user control that shows one image and a bold message label, both laid out in
 * InitializeComponent. The constructor then replaces the label's text with another string when the
 * application language is French.
 */
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using ZenleRex.TaxEngine2021;

namespace A
{
    public class CG : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Label messageLabel;

        public CG()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so it overwrites the default label text set
            // there instead of being overwritten by it.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
            {
                this.messageLabel.Text = KE.K(311670);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CG));
            this.pictureBox = new PictureBox();
            this.messageLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
            base.SuspendLayout();
            this.pictureBox.Image = (Image)resources.GetObject(KE.K(311323));
            this.pictureBox.Location = new Point(233, 33);
            this.pictureBox.Name = KE.K(311360);
            this.pictureBox.Size = new Size(56, 50);
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.messageLabel.Font = new Font(KE.K(12925), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.messageLabel.ForeColor = SystemColors.ControlText;
            this.messageLabel.Location = new Point(49, 129);
            this.messageLabel.Name = KE.K(102461);
            this.messageLabel.Size = new Size(456, 88);
            this.messageLabel.TabIndex = 8;
            this.messageLabel.Text = KE.K(311385);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.messageLabel);
            this.Name = KE.K(311645);
            this.Size = new Size(531, 347);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
            base.ResumeLayout(false);
        }
    }
}
