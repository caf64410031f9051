using Foundation;

namespace ZenleRexForMac
{
	partial class DetailedAmountViewController
	{
		[Outlet]
		AppKit.NSButton _addBnt { get; set; }

		[Outlet]
		AppKit.NSTableColumn _amountColumn { get; set; }

		[Outlet]
		AppKit.NSTextFieldCell _amountTextField { get; set; }

		[Outlet]
		AppKit.NSArrayController _arrayControler { get; set; }

		[Outlet]
		AppKit.NSBox _box { get; set; }

		[Outlet]
		AppKit.NSTableColumn _descColumn { get; set; }

		[Outlet]
		AppKit.NSTextFieldCell _descTextField { get; set; }

		[Outlet]
		AppKit.NSButton _removeBnt { get; set; }

		[Outlet]
		AppKit.NSTableView _tableView { get; set; }

		[Outlet]
		AppKit.NSTextField _total { get; set; }

		[Outlet]
		AppKit.NSTextField _totalLabel { get; set; }

		[Outlet]
		AppKit.NSButton _updateBnt { get; set; }

		[Action ("AddEntry:")]
		partial void AddEntry (Foundation.NSObject sender);

		[Action ("inspect:")]
		partial void inspect (Foundation.NSArray objects);

		[Action ("RemoveEntry:")]
		partial void RemoveEntry (Foundation.NSObject sender);

		[Action ("UpdateEntry:")]
		partial void UpdateEntry (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (_addBnt != null) {
				_addBnt.Dispose ();
				_addBnt = null;
			}

			if (_amountColumn != null) {
				_amountColumn.Dispose ();
				_amountColumn = null;
			}

			if (_amountTextField != null) {
				_amountTextField.Dispose ();
				_amountTextField = null;
			}

			if (_arrayControler != null) {
				_arrayControler.Dispose ();
				_arrayControler = null;
			}

			if (_box != null) {
				_box.Dispose ();
				_box = null;
			}

			if (_descColumn != null) {
				_descColumn.Dispose ();
				_descColumn = null;
			}

			if (_descTextField != null) {
				_descTextField.Dispose ();
				_descTextField = null;
			}

			if (_removeBnt != null) {
				_removeBnt.Dispose ();
				_removeBnt = null;
			}

			if (_tableView != null) {
				_tableView.Dispose ();
				_tableView = null;
			}

			if (_total != null) {
				_total.Dispose ();
				_total = null;
			}

			if (_totalLabel != null) {
				_totalLabel.Dispose ();
				_totalLabel = null;
			}

			if (_updateBnt != null) {
				_updateBnt.Dispose ();
				_updateBnt = null;
			}
		}
	}
}
