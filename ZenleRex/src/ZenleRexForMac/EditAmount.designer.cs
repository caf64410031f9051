using Foundation;

namespace ZenleRexForMac
{
	partial class EditAmount
	{
		[Outlet]
		AppKit.NSTextField _amountField { get; set; }

		[Outlet]
		AppKit.NSTextField _amountLabel { get; set; }

		[Outlet]
		AppKit.NSTextField _amountLine { get; set; }

		[Outlet]
		AppKit.NSButton _cancelBnt { get; set; }

		[Outlet]
		AppKit.NSTextField _descField { get; set; }

		[Outlet]
		AppKit.NSTextField _descLabel { get; set; }

		[Outlet]
		AppKit.NSTextField _descLbl { get; set; }

		[Outlet]
		AppKit.NSTextField _descLine { get; set; }

		[Outlet]
		AppKit.NSButton _okBnt { get; set; }

		[Action ("CancelClick:")]
		partial void CancelClick (Foundation.NSObject sender);

		[Action ("OkClick:")]
		partial void OkClick (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (_amountField != null) {
				_amountField.Dispose ();
				_amountField = null;
			}

			if (_cancelBnt != null) {
				_cancelBnt.Dispose ();
				_cancelBnt = null;
			}

			if (_descField != null) {
				_descField.Dispose ();
				_descField = null;
			}

			if (_descLbl != null) {
				_descLbl.Dispose ();
				_descLbl = null;
			}

			if (_okBnt != null) {
				_okBnt.Dispose ();
				_okBnt = null;
			}

			if (_descLine != null) {
				_descLine.Dispose ();
				_descLine = null;
			}

			if (_amountLine != null) {
				_amountLine.Dispose ();
				_amountLine = null;
			}

			if (_descLabel != null) {
				_descLabel.Dispose ();
				_descLabel = null;
			}

			if (_amountLabel != null) {
				_amountLabel.Dispose ();
				_amountLabel = null;
			}
		}
	}
}
