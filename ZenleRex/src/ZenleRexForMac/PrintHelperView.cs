using AppKit;
using ZenleRex.Graphics;

namespace ZenleRexForMac
{
	/// <summary>
	/// The view printing is drawn in. PrintT1135 prints the T1135 form's pages: each page's components drawn
	/// for paper (Print) in the current graphics context.
	/// </summary>
	public class PrintHelperView : NSView
	{
		public TaxFormPage[] T1135Pages = new TaxFormPage[0];

		public void PrintT1135 ()
		{
			TaxFormMacDrawContext ctx = new TaxFormMacDrawContext ();
			ctx.IsPrinting = true;
			ctx.context = NSGraphicsContext.CurrentContext == null ? null : NSGraphicsContext.CurrentContext.CGContext;
			foreach (TaxFormPage page in T1135Pages) {
				ctx.WorldWidth = (float)page.Bounds.Width;
				ctx.WorldHeight = (float)page.Bounds.Height;
				foreach (TaxFormComponent c in page.Components)
					c.Print (ctx, 0, 0);
			}
		}
	}
}
