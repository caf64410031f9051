/*
 * Stacks child rows vertically inside a scrolling panel, 5 pixels apart, and reports when its
 * items collectively pass a check. Rows come either from strings, each wrapped in a new GJ, or
 * from existing WLM controls. Only the WLM controls have their T events routed to OnItemChanged,
 * which re-runs A over every child and raises V only on success.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;


namespace A
{
	public class XJ : UserControl
	{
		public delegate void FJ(object sender);

		public event FJ V;

		private System.ComponentModel.IContainer components;

		public XJ()
		{
			InitializeComponent();

		}

		public void K(StringCollection items)
		{
			// The running top offset starts at 5 and grows by each row's height plus 5, so rows of
			// height 20 land at 5, 30 and 55.
			int num = 5;
			foreach (string current in items)
			{
				GJ row = new GJ();
				row.Location = new System.Drawing.Point(5, num);
				row.Size = new System.Drawing.Size(Size.Width - 5, row.Size.Height);
				row.Q(current);


				Controls.Add(row);
				num += row.Height + 5;
			}
		}

		public void K(ArrayList items)
		{
			int num = 5;
			foreach (object current in items)
			{
				// Items that are not both WLM and Control are skipped without error.
				if (current is WLM)
				{
					Control control = current as Control;
					if (control != null)
					{
						(current as WLM).T += new NLM(OnItemChanged);
						control.Location = new System.Drawing.Point(5, num);
						Controls.Add(control);
						num += control.Height + 5;
					}
				}
			}
		}

		/// <summary>
		/// Stops at the first WLM child whose XZ returns false; non-WLM children are ignored, so a
		/// panel without any WLM children yields true.
		/// </summary>
		public bool A()
		{
			foreach (Control control in Controls)
			{
				WLM item = control as WLM;
				if (item != null)
				{

					if (item.XZ() == false)
					{
						return false;
					}
				}
			}
			return true;
		}

		private void OnItemChanged(object sender)
		{
			if (A())
			{
				if (this.V != null)
				{
					this.V(this);
				}
			}
		}

		private void ArrangeControls(object sender, EventArgs e)
		{
			int num = 5;
			foreach (Control control in Controls)
			{
				// Keeps each child's X position and only recomputes its top offset and width.
				control.Location = new System.Drawing.Point(control.Location.X, num);
				control.Size = new System.Drawing.Size(Size.Width - 5, control.Size.Height);
				num += control.Height + 5;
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
			base.SuspendLayout();
			AutoScroll = true;
			BackColor = System.Drawing.SystemColors.Control;
			BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = KE.K(489252);
			Size = new System.Drawing.Size(222, 229);
			base.ResumeLayout(false);

		}
	}
}
