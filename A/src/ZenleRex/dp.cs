/*
 * Runs InitializeComponent, which docks one panel to fill the control, then sets Location to place
 * the whole control in its parent.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using ZenleRex;
using A;

namespace ZenleRex
{
	/// <summary>
	/// Bordered panel with no behaviour of its own, sized 140 by 31 like the entry boxes and placed
	/// at the given point.
	/// </summary>
	public class dp: UserControl
    {
		
        private System.Windows.Forms.Panel panelTw;
		private System.ComponentModel.Container components = null;

		#region Constructors / Destructors
		
        protected override void Dispose(bool disposing)
        {
			if(disposing)
            {
				if(components != null)
                {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Controls
		#region Designer generated code
		/// <summary>
		/// The panel's background is ControlLight, while the entry boxes' panels use Window.
		/// </summary>
		private void InitializeComponent()
        {
			this.panelTw = new System.Windows.Forms.Panel();
			this.panelTw.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTw
			// 
			this.panelTw.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelTw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTw.Location = new System.Drawing.Point(0, 0);
			this.panelTw.Name = KE.K(52637);
			this.panelTw.Size = new System.Drawing.Size(140, 31);
			this.panelTw.TabIndex = 0;
			// 
			// dp
			// 
			this.Controls.Add(this.panelTw);
			this.Name = KE.K(524910);
			this.Size = new System.Drawing.Size(140, 31);
			this.panelTw.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		#region Constructor / Destructor
        public dp(Point point)
        {
			InitializeComponent();
            // Location is set after InitializeComponent, which does not set the control's own
            // Location.
            this.Location = point;
		}

		#endregion
	}
}
