/*
 * A scroll view that stacks one or more tax form pages vertically inside a container view and
 * reloads them when tax processing ends, or when it is drawn while another canvas is current. Each
 * instance subscribes to the static RequireRefresh and EndRefresh events and to
 * TaxApplication.ProcessEndProcessing when created, and unsubscribes when disposed. NeedsRefresh
 * raises RequireRefresh, which resets page scale, before EndRefresh, which re-lays out, scrolls
 * and redraws. CurrentPageID holds the pageId of the canvas that last claimed it and starts at -1.
 */
using System;
using CoreGraphics;
using AppKit;
using Foundation;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
	public class TaxFormScrollableCanves : NSScrollView
	{
		/// <summary>
		/// Incremented once per constructed canvas, so pageIds are distinct and follow creation
		/// order from 0.
		/// </summary>
		private static int pageCounter = 0;

		public delegate void ProcessEndRefresh ();
		public delegate void ProcessRequireRefresh();

		public static event ProcessRequireRefresh RequireRefresh;
		public static event ProcessEndRefresh EndRefresh;

		public static int CurrentPageID = -1;

		private int pageId;

		private TaxFormPage[] pages;

		public TaxFormScrollableCanves (TaxFormPage tfp)
		{
			this.pages = new TaxFormPage[1];
			this.pages [0] = tfp;
			tfp.IsLoaded = true;
			this.Initialize ();
		}

		public TaxFormScrollableCanves (TaxFormPage[] tfps)
		{
			this.pages = tfps;
			foreach (TaxFormPage t in this.pages) {
				t.IsLoaded = false;
			}
			this.Initialize ();
		}
        /// <summary>
        /// Every RequireRefresh handler runs before any EndRefresh handler, so all canvases reset
        /// scale before any of them lays out again.
        /// </summary>
        public static void NeedsRefresh()
        {
            if (RequireRefresh != null)
            {
                RequireRefresh.Invoke();
            }
            if (EndRefresh != null)
            {
                EndRefresh.Invoke();
            }
        }

        private void Initialize()
        {
            this.HasVerticalScroller = true;
            this.HasHorizontalScroller = true;
            this.AutohidesScrollers = false;
            this.WantsLayer = false;
            this.pageId = pageCounter++;
            // The container must exist before LayoutPages, which sizes it.
            pagesContainer = new NSView();
            this.LayoutPages();
            foreach (TaxFormPage current in this.pages)
            {
                this.pagesContainer.AddSubview(current);
                current.PageID = this.pageId;
            }
            this.DocumentView = this.pagesContainer;
            this.ScrollToTop();
            TaxApplication.ProcessEndProcessing += new TaxApplication.ProcessEndProcessingEventHandler(OnEndProcessing);
            EndRefresh += new ProcessEndRefresh(OnEndRefresh);
            RequireRefresh += new ProcessRequireRefresh(OnRequireRefresh);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a fresh delegate instance works because delegate equality compares
                // target and method.
                TaxApplication.ProcessEndProcessing -= new TaxApplication.ProcessEndProcessingEventHandler(OnEndProcessing);
                EndRefresh -= new ProcessEndRefresh(OnEndRefresh);
                RequireRefresh -= new ProcessRequireRefresh(OnRequireRefresh);
            }
            base.Dispose(disposing);
        }


		private NSView pagesContainer;

		private void ScrollToTop ()
		{
			if (this.HasVerticalScroller) {
				VerticalScroller.FloatValue = 0;
				// AppKit views are unflipped by default, so the top of the content is at container
				// height minus visible height; for example, 1000 minus 600 scrolls to y 400.
				this.ContentView.ScrollPoint (new CGPoint (0, this.pagesContainer.Frame.Size.Height - this.ContentSize.Height));
			}
		}

		private void LayoutPages ()
		{
			// Example: pages 600x800 and 700x500 give maxWidth 720 and totalHeight 1340; the first
			// page lands at y 520 and the second at y 0, so array order runs top to bottom.
			float maxWidth = 0f;
			float totalHeight = 0f;
			foreach (TaxFormPage taxFormPage in this.pages) {
				if (maxWidth < (float)taxFormPage.Bounds.Width + 20f) {
					maxWidth = (float)taxFormPage.Bounds.Width + 20f;
				}
				totalHeight += (float)taxFormPage.Bounds.Height + 20f;
			}
			this.pagesContainer.SetFrameSize (new CGSize (maxWidth, totalHeight));
			nfloat top = (nfloat)totalHeight;
			foreach (TaxFormPage taxFormPage2 in this.pages) {
				top -= (nfloat)((float)taxFormPage2.Bounds.Height + 20f);
				CGPoint origin = new CGPoint (0, top);
				taxFormPage2.SetFrameOrigin (origin);
			}
		}

		private void OnEndProcessing (object sender)
		{
			if (TaxApplication.SuspendUI) {
				return;
			}
			TaxEngineManager taxEngineManager = sender as TaxEngineManager;
			// A sender that is not a TaxEngineManager still passes; only a different engine
			// manager is ignored.
			if (taxEngineManager != null && taxEngineManager != TaxApplication.CurrentEngineManager) {
				return;
			}
			// Reloads when this canvas is current, when none has been recorded yet, or when
			// FormsRefreshOption is 2.
			if ((this.pageId == TaxFormScrollableCanves.CurrentPageID || TaxFormScrollableCanves.CurrentPageID == -1 || TaxFormPage.FormsRefreshOption == 2)) {
				foreach (TaxFormPage taxFormPage in this.pages) {
					taxFormPage.Reload ();
				}
			}
		}

		public override void DrawRect (CGRect dirtyRect)
		{
            this.Superview.DrawRect(dirtyRect);
            // The current canvas skips reloading; any other canvas reloads and claims
            // CurrentPageID, unless it holds exactly one page with ForTslips set.
            if (this.pageId == TaxFormScrollableCanves.CurrentPageID)
            {
                return;
            }
            TaxFormPage[] array = this.pages;
            for (int i = 0; i < array.Length; i++)
            {
                TaxFormPage taxFormPage = array[i];
                taxFormPage.Reload();
            }
            if (this.pages.Length != 1 || !this.pages[0].ForTslips)
            {
                TaxFormScrollableCanves.CurrentPageID = this.pageId;
            }
		}

		private void OnEndRefresh ()
		{
			// Exceptions are discarded here, so a failure in one canvas does not stop the
			// EndRefresh handlers that follow it.
			try {
				this.LayoutPages ();
				this.ScrollToTop ();
				foreach (TaxFormPage taxFormPage in this.pages) {
					taxFormPage.DrawRect (default(CGRect));
				}
			} catch (Exception) {

			}
		}

		private void OnRequireRefresh ()
		{
			TaxFormPage[] array = this.pages;
			for (int i = 0; i < array.Length; i++) {
				TaxFormPage taxFormPage = array [i];
				taxFormPage.ResetScale ();
			}
		}
	}
}
