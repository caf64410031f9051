/*
 * Modal sheet with one checkbox that persists the forms refresh option. On open the box reflects
 * the stored property, and on close the choice is written back to ApplicationStorage. The same
 * choice sets TaxFormPage.FormsRefreshOption to 2 when ticked and 1 when not, so the stored value
 * and the live option change together.
 */
using System;
using AppKit;
using Foundation;

namespace ZenleRexForMac
{
	[Register ("Options")]
	public class Options : NSWindowController
	{
		[Outlet]
		NSButton _enableFormsRefresh { get; set; }

		#region Constructors

		// Called when created from unmanaged code
		public Options (IntPtr handle) : base (handle)
		{
		}

		// Call to load from the XIB/NIB file
		public Options () : base (gs.R(224652))
		{
		}

		#endregion

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();

			InitControl ();
		}

		/// <summary>
		/// The box defaults to on when no property is stored. A stored value turns it on only if it
		/// parses to 2. Example: "2" gives on, "1" gives off, and unparsable text gives off because
		/// TryParse leaves value at 0.
		/// </summary>
		void InitControl ()
		{
			_enableFormsRefresh.State = NSCellStateValue.On;
			var opt = ZenleRex.TaxEngine2021.ApplicationStorage.GetProperty(gs.R(179693));
			if (!string.IsNullOrEmpty (opt)) {
				int value = 2;
				bool ret = int.TryParse (opt, out value);
				_enableFormsRefresh.State = (value == 2) ? NSCellStateValue.On : NSCellStateValue.Off;
			}
		}

        public void ShowModal(NSWindow NewParent)
        {
            NSApplication.SharedApplication.BeginSheet(Window, NewParent);
            NSApplication.SharedApplication.RunModalForWindow(Window);
        }

		/// <summary>
		/// The option is saved on every close, then the modal loop from ShowModal is stopped and
		/// the sheet hidden.
		/// </summary>
		[Action ("CloseBnt:")]
		void CloseBnt (NSObject sender)
		{
			if (_enableFormsRefresh.State == NSCellStateValue.On) {
				ZenleRex.TaxEngine2021.ApplicationStorage.SetProperty (gs.R(179693), gs.R(10062));
				ZenleRex.Graphics.TaxFormPage.FormsRefreshOption = 2;
			} else {
				ZenleRex.TaxEngine2021.ApplicationStorage.SetProperty (gs.R(179693), gs.R(10059));
				ZenleRex.Graphics.TaxFormPage.FormsRefreshOption = 1;
			}

			NSApplication.SharedApplication.StopModal ();
			NSApplication.SharedApplication.EndSheet (Window);
			Window.OrderOut (sender);
		}

		void ReleaseDesignerOutlets ()
		{
			if (_enableFormsRefresh != null) {
				_enableFormsRefresh.Dispose ();
				_enableFormsRefresh = null;
			}
		}
	}
}
