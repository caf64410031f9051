using System.Collections;
using System.Linq;
using AppKit;
using CoreGraphics;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// One page of a form: its components drawn at its scale. FormsRefreshOption 2 reloads every page after
	/// processing, 1 only the current one (the Options sheet sets it).
	/// </summary>
	public class TaxFormPage : NSView
	{
		public static int FormsRefreshOption = 2;
		public bool IsLoaded;
		public bool ForTslips;
		public int PageID;
		public ArrayList Components = new ArrayList();
		private float scale = 1f;

		public TaxFormPage(CGRect frame) : base(frame)
		{
		}

		/// <summary>The amount fields read the return again (after processing), then the page redraws.</summary>
		public void Reload()
		{
			foreach (TaxFormInputLine line in Components.OfType<TaxFormInputLine>())
				line.SetValue(line.GetValue());
			NeedsDisplay = true;
		}

		public void ResetScale()
		{
			scale = 1f;
		}

		public override void DrawRect(CGRect dirtyRect)
		{
			TaxFormMacDrawContext ctx = new TaxFormMacDrawContext();
			ctx.context = NSGraphicsContext.CurrentContext == null ? null : NSGraphicsContext.CurrentContext.CGContext;
			ctx.xScale = ctx.yScale = scale;
			ctx.WorldWidth = (float)Bounds.Width / scale;
			ctx.WorldHeight = (float)Bounds.Height / scale;
			foreach (TaxFormComponent c in Components)
				c.Draw(ctx);
			base.DrawRect(dirtyRect);
		}
	}
}
