/*
 * Shows a bordered notice strip holding one of two strings supplied by the caller, starting with
 * sTaxesOwing and switched only through ChangeDisplayStatus.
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
	/// Notice box that shows the owing text, or the credit text after ChangeDisplayStatus(true).
	/// Inside namespace ZenleRex this class hides System.Windows.Forms.Label, so the inner label
	/// is declared by its full name.
	/// </summary>
	public class Label : UserControl
    {
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Label lbl;
        private string sTaxesOwing;
        private string sCreditOwing;
		private System.ComponentModel.Container components = null;

		#region Constructors / Destructors

        /// <summary>
        /// Alignment and text are applied after InitializeComponent because lbl is created there,
        /// and the given alignment replaces the designer's MiddleLeft.
        /// </summary>
        public Label(string sTaxesOwing, string sCreditOwing, ContentAlignment alignment, bool bBoldSymbol)
        {
			this.sTaxesOwing = sTaxesOwing;
            this.sCreditOwing = sCreditOwing;
			InitializeComponent();

            lbl.TextAlign = alignment;
            lbl.Text = this.sTaxesOwing;

            if (bBoldSymbol)
            {
                // Only when bBoldSymbol is true does the label get a bold 9 pt font; otherwise it
                // keeps its inherited font.
                lbl.Font = new System.Drawing.Font(KE.K(12925), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
		}
        /// <summary>
        /// true shows sCreditOwing and false shows sTaxesOwing; calling it again with the same
        /// value just sets the same text again.
        /// </summary>
        public void ChangeDisplayStatus(bool aValue)
        {
            if (aValue)
            {
                lbl.Text = this.sCreditOwing;
            }
            else
            {
                lbl.Text = this.sTaxesOwing;
            }
        }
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
		private void InitializeComponent()
        {
			this.panel = new System.Windows.Forms.Panel();
            this.lbl = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.BackColor = System.Drawing.SystemColors.Info;
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.lbl);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = KE.K(52637);
            this.panel.Size = new System.Drawing.Size(301, 31);
			this.panel.TabIndex = 0;
            // 
            // lbl
            // 
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.Location = new System.Drawing.Point(0, 0);
            this.lbl.Name = KE.K(524487);
            this.lbl.Size = new System.Drawing.Size(299, 29);
            this.lbl.TabIndex = 0;
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label
            // 
            this.Controls.Add(this.panel);
            this.Name = KE.K(524939);
            this.Size = new System.Drawing.Size(301, 31);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		
	}
}
