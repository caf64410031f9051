using System;
using CoreGraphics;
using AppKit;
using Foundation;

namespace ZenleRexForMac
{
	[Register("EditAmountList")]
	public partial class EditAmountList : NSWindowController
    {
		#region BASE
		// Called when created from unmanaged code
		public EditAmountList (IntPtr handle) : base (handle) {
		}
		public EditAmountList (string tabName, bool commit) : base ("EditAmountList") {
			m_TabName = tabName;
			m_CommitValues = commit;
		}

		#endregion
		#region Variables
		bool m_Return = false;
		string m_TabName;
		bool m_CommitValues = false;
		DetailedAmountViewController m_Controller;
		#endregion
		#region Methods

		public override void AwakeFromNib() {
			base.AwakeFromNib();

			// The list view is built here so it can use the window as parent for its own
			// EditAmount sheets.
			m_Controller = new DetailedAmountViewController(m_TabName, Window);
			// Placed 30 points up, leaving room for the buttons below it.
			m_Controller.View.SetFrameOrigin(new CGPoint(0f,30f));

			_contentView.AddSubview(m_Controller.View);

		}

		public Boolean ShowModal(NSWindow NewParent) {

			//set the parent
			NSApplication.SharedApplication.BeginSheet(Window, NewParent);

			// Run modally - this ends when stopModal is called
			var result = NSApplication.SharedApplication.RunModalForWindow(Window);

			// True only when the sheet was closed with OK.
			return m_Return;
		}

		/// <summary>
		/// For callers that created the list with commit false and save the entries later; nothing
		/// is written after a cancel.
		/// </summary>
		public void Commit() {
			if (!m_Return) { return; }  //no need to commit if the user cancelled the changes.
			m_Controller.Commit();
		}

		public double Total => m_Controller.Total; //returns the current value of the total

		#endregion
		#region Actions

		partial void CancelClick(NSObject sender) {
			m_Return = false;
			// Take down modal window
			NSApplication.SharedApplication.StopModal();
			NSApplication.SharedApplication.EndSheet(Window);
			Window.OrderOut(sender);
		}

		partial void OKClick(NSObject sender) {
			m_Return = true;
			// With commit true the entries are written as soon as OK is pressed, before the sheet
			// closes; a failed write keeps the sheet open, its error shown.
			if (m_CommitValues) {
				if (!m_Controller.Commit()) { return; }
			}
			NSApplication.SharedApplication.StopModal();
			NSApplication.SharedApplication.EndSheet(Window);
			Window.OrderOut(sender);
		}
		#endregion
	}
}
