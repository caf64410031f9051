/*
 * Builds a user control in which a scrollable panel holds a group box with an icon, a bold title,
 * a description and a link label. InitializeComponent wires the link's click handler and the Load
 * handler. On load, the four texts are replaced only for French. The click opens help through
 * Help.ShowHelp, and the same language setting chooses which target it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace A
{
	/// <summary>
	/// Panel with an icon, texts and a link opening help for an online payment service.
	/// </summary>
	public class DL : UserControl
	{
		private IContainer components;
		private Panel panel;
		private Label descriptionLabel;
		private LinkLabel webLink;
		private PictureBox pictureBox;
		private Label titleLabel;

		private GroupBox groupBox;

		public DL()
		{
			InitializeComponent();
		}

		private void webLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Help target depends on language: TaxFormLanguage.French opens one help source, every other setting
			// the other.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				Help.ShowHelp(this, KE.K(458976));
				// Without this return, the French case would fall through to the second ShowHelp
				// call and also open the other help target.
				return;
			}
            Help.ShowHelp(this, KE.K(459126));
		}

		private void DL_Load(object sender, EventArgs e)
		{
			// Only TaxFormLanguage.French replaces the designer texts; other settings keep them.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
                groupBox.Text = KE.K(459274);
                titleLabel.Text = KE.K(459331);
                descriptionLabel.Text = KE.K(459625);
                webLink.Text = KE.K(460177);
			}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DL));
			panel = new Panel();
			groupBox = new GroupBox();
			descriptionLabel = new Label();
			webLink = new LinkLabel();
			titleLabel = new Label();
			pictureBox = new PictureBox();
			panel.SuspendLayout();
			groupBox.SuspendLayout();
			((ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			panel.AutoScroll = true;
            panel.BackColor = SystemColors.Control;
			panel.Controls.Add(groupBox);
			panel.Location = new Point(3, 12);
            panel.Name = KE.K(457699);
			panel.Size = new Size(550, 290);
			panel.TabIndex = 64;
			groupBox.Controls.Add(descriptionLabel);
			groupBox.Controls.Add(webLink);
			groupBox.Controls.Add(titleLabel);
			groupBox.Controls.Add(pictureBox);
            groupBox.Location = new Point(32, 41);
			groupBox.Margin = new Padding(2, 2, 2, 2);
            groupBox.Name = KE.K(460252);
			groupBox.Padding = new Padding(2, 2, 2, 2);
            groupBox.Size = new Size(473, 183);
			groupBox.TabIndex = 58;
			groupBox.TabStop = false;
            groupBox.Text = KE.K(460287);
			descriptionLabel.Font = new Font(KE.K(12925), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            descriptionLabel.ForeColor = SystemColors.ControlText;
			descriptionLabel.Location = new Point(5, 67);
            descriptionLabel.Name = KE.K(110656);
            descriptionLabel.Size = new Size(466, 55);
			descriptionLabel.TabIndex = 16;
            descriptionLabel.Text = KE.K(460342);
			webLink.AutoSize = true;
            webLink.Font = new Font(KE.K(12925), 12.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
			webLink.Location = new Point(5, 122);
            webLink.Name = KE.K(33123);
			webLink.Size = new Size(237, 20);
			webLink.TabIndex = 57;
			webLink.TabStop = true;
            webLink.Text = KE.K(460706);
            webLink.LinkClicked += new LinkLabelLinkClickedEventHandler(webLink_LinkClicked);
			titleLabel.Font = new Font(KE.K(12925), 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleLabel.ForeColor = SystemColors.ControlText;
			titleLabel.Location = new Point(33, 31);
            titleLabel.Name = KE.K(85853);
            titleLabel.Size = new Size(437, 29);
			titleLabel.TabIndex = 56;
            titleLabel.Text = KE.K(460757);
            pictureBox.Image = (Image)resources.GetObject(KE.K(346867));
			pictureBox.Location = new Point(5, 31);
            pictureBox.Name = KE.K(346904);
			pictureBox.Size = new Size(23, 23);
			pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox.TabIndex = 55;
			pictureBox.TabStop = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panel);
            Name = KE.K(460929);
            Size = new Size(574, 323);
			Load += new EventHandler(DL_Load);
			panel.ResumeLayout(false);
			groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
			((ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
		}
	}
}
