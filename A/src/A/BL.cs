/*
 * Shows a message in a multiline text box that scrolls both ways, under an icon box and a fixed
 * label, with a docked bottom panel below. Each constructor builds the controls in
 * InitializeComponent before touching them. The Load handler then replaces the designer texts only
 * for French.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace A
{
	/// <summary>
	/// Window that shows a longer error text in a scrollable box; the label and title switch when
	/// the language setting is TaxFormLanguage.French.
	/// </summary>
	public class BL : Form
	{
		private PictureBox pictureBox;
		private L bottomPanel;

		private TextBox detailsTextBox;

		private Label messageLabel;

		private IContainer components;

		public BL()
		{
			InitializeComponent();
			ShowInTaskbar = false;
			// This must come after InitializeComponent, because bottomPanel is only created there
			// and is null before it.
			bottomPanel.P = true;
		}

		/// <summary>
		/// Puts the given message into the details box; unlike the parameterless constructor, this
		/// one leaves ShowInTaskbar to the designer setting.
		/// </summary>
		public BL(string message)
		{
			InitializeComponent();
			detailsTextBox.Text = message;
			bottomPanel.P = true;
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
			bottomPanel = new L();
			pictureBox = new PictureBox();
			detailsTextBox = new TextBox();
			messageLabel = new Label();
			((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			((Control)bottomPanel).BackColor = Color.DeepSkyBlue;
			((UserControl)bottomPanel).BorderStyle = BorderStyle.FixedSingle;
			((Control)bottomPanel).Dock = DockStyle.Bottom;
			((Control)bottomPanel).Location = new Point(0, 200);
            ((Control)bottomPanel).Name = KE.K(6283);
            ((Control)bottomPanel).Size = new Size(706, 46);
			((Control)bottomPanel).TabIndex = 56;
			pictureBox.Location = new Point(8, 8);
            pictureBox.Name = KE.K(25956);
			pictureBox.Size = new Size(26, 28);
			pictureBox.TabIndex = 55;
			pictureBox.TabStop = false;
			detailsTextBox.Location = new Point(12, 51);
			detailsTextBox.Multiline = true;
            detailsTextBox.Name = KE.K(13275);
			detailsTextBox.ScrollBars = ScrollBars.Both;
			detailsTextBox.Size = new Size(682, 133);
			detailsTextBox.TabIndex = 57;
			messageLabel.AutoSize = true;
            messageLabel.Font = new Font(KE.K(12925), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			messageLabel.Location = new Point(40, 21);
            messageLabel.Name = KE.K(12966);
			messageLabel.Size = new Size(444, 15);
			messageLabel.TabIndex = 58;
            messageLabel.Text = KE.K(458019);
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(706, 246);
			Controls.Add(messageLabel);
			Controls.Add(detailsTextBox);
			Controls.Add(bottomPanel);
			Controls.Add(pictureBox);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = KE.K(458187);
			ShowInTaskbar = false;
            Text = KE.K(458212);
            Load += new EventHandler(BL_Load);
			((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// This runs on the form's first load, after the constructor, so the texts set here
		/// override the ones InitializeComponent assigned.
		/// </summary>
		private void BL_Load(object sender, EventArgs e)
		{
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.French)
			{
				messageLabel.Text = KE.K(458255);
                base.Text = KE.K(458487);
			}
		}
	}
}
