/*
 * A user control that binds one check box to a single data-manager field: XZ reads it, FZ writes
 * it and GZ relabels it by form language.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public class GL : System.Windows.Forms.UserControl, XL
    {
        private TaxEngineManager dataManager = null;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox;
        private CheckBox answerCheckBox;
        public GL(TaxEngineManager dataManager)
        {
            this.InitializeComponent();
            this.dataManager = dataManager;
        }
        /// <summary>
        /// Only ever sets the box to checked, when the stored text starts with KE.K(19954); any
        /// other value leaves its state, and a null from GetData would throw on ToString.
        /// </summary>
        public void XZ()
        {
            if (dataManager.GetData(KE.K(72), KE.K(453529)).ToString().StartsWith(KE.K(19954)))
                this.answerCheckBox.Checked = true;
        }
        /// <summary>
        /// Writes KE.K(27363) when checked and KE.K(33599) otherwise, so the field always holds one
        /// of two values.
        /// </summary>
        public void FZ()
        {
            dataManager.SetData(KE.K(72), KE.K(453529), (Object)(this.answerCheckBox.Checked ? KE.K(27363) : KE.K(33599)));
        }
        public void GZ()
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                this.answerCheckBox.Text = KE.K(453542);
            else
            {
                groupBox.Text = KE.K(19441);
                this.answerCheckBox.Text = KE.K(453832);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.answerCheckBox = new System.Windows.Forms.CheckBox();
            groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(this.answerCheckBox);
            groupBox.Font = new System.Drawing.Font(KE.K(12834), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBox.ForeColor = System.Drawing.Color.Black;
            groupBox.Location = new System.Drawing.Point(0, 50);
            groupBox.Name = KE.K(454142);
            groupBox.Size = new System.Drawing.Size(657, 107);
            groupBox.TabIndex = 1;
            groupBox.TabStop = false;
            groupBox.Text = KE.K(454175);
            // 
            // answerCheckBox
            // 
            this.answerCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.answerCheckBox.ForeColor = System.Drawing.Color.Black;
            this.answerCheckBox.Location = new System.Drawing.Point(13, 28);
            this.answerCheckBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.answerCheckBox.Name = KE.K(454286);
            this.answerCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.answerCheckBox.Size = new System.Drawing.Size(631, 58);
            this.answerCheckBox.TabIndex = 1;
            this.answerCheckBox.Text = KE.K(453542);
            this.answerCheckBox.UseVisualStyleBackColor = false;
            // 
            // GL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(groupBox);
            this.Name = KE.K(454325);
            this.Size = new System.Drawing.Size(666, 163);
            groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
