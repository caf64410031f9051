/*
 * Builds a tile: a panel that holds a flat, transparent button sized from the constructor's width
 * and height, with a caption label docked at the bottom. Hovering over the button moves the
 * caption into it and tints the panel, and leaving puts things back. Callers reach the button and
 * label through properties, and Text and TextColor are passed through to the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
	public class KartaUserCtrl : System.Windows.Forms.Panel
	{
		private System.Windows.Forms.ToolTip toolTip;
		private int w;
		private int h;
		private System.Windows.Forms.Button button;
		private System.Windows.Forms.Label uiLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public KartaUserCtrl(int width, int height)
		{
			// These must be stored before InitializeComponent runs, because it sizes the button
			// from them. With width 56 and height 56 the button is 60 by 60 at (-2,-2), so it
			// overhangs the given area by 2 pixels on each side.
			w = width; h = height;
			
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button = new System.Windows.Forms.Button();
			this.uiLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button
			// 
			this.button.BackColor = System.Drawing.Color.Transparent;
			this.button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button.ForeColor = System.Drawing.Color.Transparent;
			this.button.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button.Location = new System.Drawing.Point(-2, -2);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(w+4, h+4);
			this.button.TabIndex = 1;
			this.button.Text = "";
			this.button.Font = new System.Drawing.Font("Arial", 7.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button.MouseEnter += new System.EventHandler(button_MouseEnter);
			this.button.MouseLeave += new System.EventHandler(button_MouseLeave);
			// 
			// uiLabel
			// 
			this.uiLabel.BackColor = System.Drawing.Color.Transparent;
			this.uiLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uiLabel.Font = new System.Drawing.Font("Arial", 7.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.uiLabel.Location = new System.Drawing.Point(0, 48);
			this.uiLabel.Name = "uiLabel";
			this.uiLabel.Size = new System.Drawing.Size(60, 16);
			this.uiLabel.TabIndex = 2;
			this.uiLabel.Text = "";
			this.uiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// KartaUserCtrl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.uiLabel);
			this.Controls.Add(this.button);
			this.Name = "KartaUserCtrl";
			this.Size = new System.Drawing.Size(60, 60);
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		public string HelpText
		{
			set
			{
				// Each set replaces the tooltip, disposing the previous one first so only one
				// stays attached to the button. The new one uses a 1-second initial delay and a
				// 5-second display time.
				if (toolTip != null) toolTip.Dispose();
				toolTip = new ToolTip();
				toolTip.AutoPopDelay = 5000;
				toolTip.InitialDelay = 1000;
				toolTip.ReshowDelay = 500;
				toolTip.ShowAlways = true;
				toolTip.SetToolTip(button, value);
			}
		}

		public Button UIButton
		{
			get { return this.button; }
		}

		public System.Windows.Forms.Label UILabel
		{
			get { return this.uiLabel; }
		}

		public override string Text
		{
			get { return uiLabel.Text; }
			set { uiLabel.Text = value; }
		}

		public Color TextColor
		{
			get { return uiLabel.ForeColor; }
			set { uiLabel.ForeColor = value; }
		}
		#endregion

		#region Methods
		private void button_MouseEnter(object sender, System.EventArgs e)
		{
			// While the pointer is over the button, the caption shows as black button text and the
			// label is hidden; MouseLeave reverses each of these changes.
			button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			button.ForeColor = Color.Black;
			button.Text = uiLabel.Text;
			uiLabel.Visible = false;
			this.BackColor = Color.AliceBlue;
		}

		private void button_MouseLeave(object sender, System.EventArgs e)
		{
			button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button.ForeColor = Color.Transparent;
			uiLabel.Visible = true;
			button.Text = "";
			this.BackColor = Color.Transparent;
		}
		#endregion
	}
}
