using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
	/// <summary>
	/// A control that fills its area with the divider color.
	/// </summary>
	public class SimpleDivider : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Black until set otherwise.
		/// </summary>
		private System.Drawing.Color m_DividerColor = System.Drawing.Color.Black;

		public SimpleDivider()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			components = new System.ComponentModel.Container();
		}
		#endregion

		[DescriptionAttribute("Gets or sets the color of the divider line"), 
		 Category("Appearance")]
		public System.Drawing.Color DividerColor
		{
			get { return m_DividerColor; }
			// Invalidate makes a colour change show at once rather than at the next repaint.
			set { m_DividerColor = value; this.Invalidate(); }
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			using( System.Drawing.SolidBrush DividerBrush = 
				new System.Drawing.SolidBrush( this.DividerColor ) )
			{
				// Only the clip rectangle is filled, so a partial invalidation repaints just that
				// area. The brush is disposed after each paint.
				pe.Graphics.FillRectangle(DividerBrush, 
					pe.ClipRectangle);
			}
		}

	}
}
