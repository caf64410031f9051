using Foundation;

namespace ZenleRexForMac
{
	partial class EditAmountList
	{
		[Outlet]
		AppKit.NSButton _cancelBnt { get; set; }

		[Outlet]
		AppKit.NSView _contentView { get; set; }

		[Outlet]
		AppKit.NSButton _okBnt { get; set; }

		[Action ("CancelClick:")]
		partial void CancelClick (Foundation.NSObject sender);

		[Action ("OKClick:")]
		partial void OKClick (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (_cancelBnt != null) {
				_cancelBnt.Dispose ();
				_cancelBnt = null;
			}

			if (_okBnt != null) {
				_okBnt.Dispose ();
				_okBnt = null;
			}

			if (_contentView != null) {
				_contentView.Dispose ();
				_contentView = null;
			}
		}
	}
}
