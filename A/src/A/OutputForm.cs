/*
 * Displays the supplied text in a fixed-width, vertically scrolling box above a docked panel whose
 * C event only hides the form, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public class OutputForm : Form
	{
		private IContainer components;
		private L buttonPanel;
		private RichTextBox rtb;
		
		public OutputForm()
		{
			this.InitializeComponent();
		}
		public OutputForm(string text, string title, Icon icon)
		{
			this.InitializeComponent();
			this.Icon = icon;
			// Assigning SelectedText to the still-empty box inserts the text with a four-space
			// indent.
			this.rtb.SelectedText = "    " + text;
			this.Text = title;
			this.buttonPanel.P = true;
		}
		private void OnCloseClicked(object sender, EventArgs e)
		{
			this.Hide();
		}
		#region VS Generated code (Generated using the forms editor)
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
			this.rtb = new RichTextBox();
			this.buttonPanel = new L();
			this.SuspendLayout();
			// 
			// rtb
			// 
			this.rtb.Dock = DockStyle.Fill;
			this.rtb.Font = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.rtb.Location = new Point(0, 0);
			this.rtb.Name = "rtb";
			this.rtb.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.rtb.Size = new Size(609, 261);
			this.rtb.TabIndex = 1;
			this.rtb.Text = "";
			// 
			// buttonPanel
			// 
			this.buttonPanel.BackColor = Color.DeepSkyBlue;
			this.buttonPanel.BorderStyle = BorderStyle.FixedSingle;
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new Point(0, 261);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new Size(609, 46);
			this.buttonPanel.TabIndex = 0;
			this.buttonPanel.C += this.OnCloseClicked;
			// 
			// OutputForm
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(609, 307);
			this.Controls.Add(this.rtb);
			this.Controls.Add(this.buttonPanel);
			this.Name = "OTHFIDO";
			this.Text = "Studio";
			this.ResumeLayout(false);
		}		
		#endregion
	}
}
