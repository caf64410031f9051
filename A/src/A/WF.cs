/*
 * Builds a tool window that keeps out of the taskbar, with a bar docked along the bottom and a
 * scrolling panel above it; the bar's C event sets the dialog result to OK and hides the form, and
 * on load the title changes unless the tax form language is the default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
	public class WF : System.Windows.Forms.Form
	{
		private L   buttonBar      ;
		private LX  contentPanel   ;
		private System.ComponentModel.Container   components ;

		public WF()
		{
			InitializeComponent();

			this.ShowInTaskbar = false;

			buttonBar.B = true;
			buttonBar.P = true;

		}

		protected override void Dispose(bool disposing)
		{
			// Only the managed components are released, and only on explicit disposal; the
			// finalizer path skips them.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		void InitializeComponent()
		{
			buttonBar = new L();
			contentPanel = new LX();
			SuspendLayout();

			buttonBar.BackColor = Color.DeepSkyBlue;
			buttonBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			buttonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			buttonBar.Location = new System.Drawing.Point(0, 402);
			buttonBar.Name = KE.K(6283);
			buttonBar.Size = new System.Drawing.Size(689, 46);
			buttonBar.TabIndex = 0;
			buttonBar.C += new System.EventHandler(this.OnButtonBarClick); 

			contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			contentPanel.AutoScroll = true;
			contentPanel.Location = new System.Drawing.Point(5, 5);
			contentPanel.Name = KE.K(143348);
			contentPanel.Size = new System.Drawing.Size(670, 390);
			contentPanel.TabIndex = 1;

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLight;

			this.ClientSize = new System.Drawing.Size(689, 448);
			this.Controls.Add(contentPanel);
			this.Controls.Add(buttonBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = KE.K(143371);
			this.ShowInTaskbar = false;
			this.Text = KE.K(104290);

			this.Load += new System.EventHandler(this.OnFormLoad); 
			this.ResumeLayout(false);
		}

		private void CloseWithOk()
		{
			// Setting the result before hiding lets a ShowDialog caller read OK.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Hiding rather than disposing leaves the instance available to be shown again.
			Hide();
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// Default mode keeps the designer title; any other TaxApplication.taxFormLanguage value replaces it when the
			// form loads.
			if( TaxApplication.taxFormLanguage == default(TaxFormLanguage) )
				return;

			Text = KE.K(80452);
		}


		private void OnButtonBarClick(object sender, System.EventArgs e)
		{
			CloseWithOk();
		}
		#endregion
	}
}
