/*
 * A dialog with a message, an icon, a help link and a check box above a bottom-docked button
 * panel; its texts follow TaxApplication.taxFormLanguage at load, and checking the box writes
 * through ApplicationStorage.AZ.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace A
{
    public class FL : Form
    {
        private System.ComponentModel.IContainer components = null;
        private LinkLabel helpLinkLabel;
        private L buttonPanel;
        private PictureBox iconPictureBox;
        private CheckBox dontShowAgainCheckBox;
        private Label messageLabel;

        public FL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes a different KE.K value to Help.ShowHelp for the non-English case, and FL_Load
        /// also uses that value as the link text.
        /// </summary>
        private void HelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                Help.ShowHelp(this, KE.K(451261));
            else
                Help.ShowHelp(this, KE.K(451336));
        }
        /// <summary>
        /// Only the change to checked stores anything; clearing the box again calls nothing, so the
        /// stored value stays.
        /// </summary>
        private void DontShowAgainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (dontShowAgainCheckBox.Checked)
                ZenleRex.TaxEngine2021.ApplicationStorage.AZ(KE.K(219891), KE.K(27363));
        }
        /// <summary>
        /// English replaces only the message, keeping the check box and link texts set in
        /// InitializeComponent.
        /// </summary>
        private void FL_Load(object sender, EventArgs e)
        {
            this.buttonPanel.P = true;
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                messageLabel.Text = KE.K(451411);
            else
            {
                messageLabel.Text = KE.K(452319);
                dontShowAgainCheckBox.Text = KE.K(426731);
                this.helpLinkLabel.Text = KE.K(451336);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FL));
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.buttonPanel = new L();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
            this.messageLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.AutoSize = true;
            this.helpLinkLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpLinkLabel.Location = new System.Drawing.Point(64, 103);
            this.helpLinkLabel.Name = KE.K(32181);
            this.helpLinkLabel.Size = new System.Drawing.Size(235, 16);
            this.helpLinkLabel.TabIndex = 62;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = KE.K(453379);
            this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLinkLabel_LinkClicked);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 190);
            this.buttonPanel.Name = KE.K(6283);
            this.buttonPanel.Size = new System.Drawing.Size(734, 46);
            this.buttonPanel.TabIndex = 61;
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(KE.K(25919))));
            this.iconPictureBox.Location = new System.Drawing.Point(8, 4);
            this.iconPictureBox.Name = KE.K(25956);
            this.iconPictureBox.Size = new System.Drawing.Size(48, 50);
            this.iconPictureBox.TabIndex = 60;
            this.iconPictureBox.TabStop = false;
            // 
            // dontShowAgainCheckBox
            // 
            this.dontShowAgainCheckBox.AutoSize = true;
            this.dontShowAgainCheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(135)))));
            this.dontShowAgainCheckBox.ForeColor = System.Drawing.Color.Black;
            this.dontShowAgainCheckBox.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dontShowAgainCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dontShowAgainCheckBox.Location = new System.Drawing.Point(67, 135);
            this.dontShowAgainCheckBox.Name = KE.K(426792);
            this.dontShowAgainCheckBox.Size = new System.Drawing.Size(242, 20);
            this.dontShowAgainCheckBox.TabIndex = 59;
            this.dontShowAgainCheckBox.Text = KE.K(25792);
            this.dontShowAgainCheckBox.UseVisualStyleBackColor = false;
            this.dontShowAgainCheckBox.CheckedChanged += new System.EventHandler(this.DontShowAgainCheckBox_CheckedChanged);
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font(KE.K(12925), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.messageLabel.Location = new System.Drawing.Point(64, 20);
            this.messageLabel.Name = KE.K(25760);
            this.messageLabel.Size = new System.Drawing.Size(624, 83);
            this.messageLabel.TabIndex = 58;
            this.messageLabel.Text = resources.GetString(KE.K(453452));
            // 
            // FL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 236);
            this.Controls.Add(this.helpLinkLabel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.dontShowAgainCheckBox);
            this.Controls.Add(this.messageLabel);
            this.Name = KE.K(453477);
            this.Text = KE.K(453502);
            this.Load += new System.EventHandler(this.FL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
