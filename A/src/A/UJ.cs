/*
 * Shows a YQ editor, built from the TaxEngineManager passed in, inside an auto-scrolling panel
 * above a docked button bar. On load it picks the title, grows the client area for a tall editor
 * and keeps the form within the screen's working area. OK has the editor run NA, then hides the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public class UJ : System.Windows.Forms.Form
	{
		private YQ editor;
		private L buttonBar;
		private System.Windows.Forms.Panel scrollPanel;

		private System.ComponentModel.Container components;
		public UJ(TaxEngineManager returnData)
		{
			InitializeComponent();
			ShowInTaskbar = false;
			this.editor = new YQ(returnData);
			this.editor.Location = new System.Drawing.Point(0, 0);
			// The panel auto-scrolls, so an editor taller than the panel is reached by scrolling.
			scrollPanel.Controls.Add(this.editor);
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
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.buttonBar = new A.L();
            this.SuspendLayout();
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Name = A.KE.K(52637);
            this.scrollPanel.Size = new System.Drawing.Size(724, 436);
            this.scrollPanel.TabIndex = 1;
            // 
            // buttonBar
            // 
            this.buttonBar.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar.Location = new System.Drawing.Point(0, 436);
            this.buttonBar.Name = A.KE.K(6283);
            this.buttonBar.Size = new System.Drawing.Size(724, 46);
            this.buttonBar.TabIndex = 0;
            this.buttonBar.C += new System.EventHandler(this.OnOkClick);
            // 
            // UJ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(724, 482);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.buttonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = A.KE.K(489221);
            this.ShowInTaskbar = false;
            this.Text = A.KE.K(111904);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);

        }

		private void OnFormLoad(object sender, EventArgs e)
		{
			// Only English gets this title; other languages keep the designer text.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
			{
				Text = KE.K(74466);
			}

			// A tall editor enlarges the client area; the check below then caps the form at the
			// working area height less 20 and moves it to the top left.
			if (this.editor.Size.Height > 440)
			{
				// Width stays at the designer's 724, while height grows from 482 to 560.
				ClientSize = new Size(724, 560);
			}
			// Any exception from the screen lookup or resize is swallowed, leaving the size set
			// above.
			try
			{
				Rectangle workingArea = Screen.FromControl(this).WorkingArea;
				if (Size.Height > workingArea.Height)
				{
					Size = new Size(Width, workingArea.Height - 20);
					Location = new Point(workingArea.X, workingArea.Y);
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			// The editor's NA runs before hiding.
			this.editor.NA();
			Hide();
		}
	}
}
