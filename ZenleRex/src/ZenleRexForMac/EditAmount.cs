/*
 * Runs a modal sheet that edits one description and amount and returns the row as a dictionary
 * keyed by DetailedAmountViewController.Cols. ShowModal fills the fields, then blocks until
 * OkClick or CancelClick stops the modal loop, and then returns m_RetVal. Callers must check
 * DialogResult, because after a cancel the returned dictionary is the copy of the starting values
 * or whatever an earlier call left.
 */
using System;

using Foundation;
using AppKit;
using System.Collections.Generic;

namespace ZenleRexForMac
{
	[Register ("EditAmount")]
	public partial class EditAmount : NSWindowController {
		#region Variables
		NSMutableDictionary m_RetVal;
		private bool m_DialogResult = false;
		string m_OriginalIndex = "";
        #endregion
        #region Constructors

        // Called when created from unmanaged code
        public EditAmount (IntPtr handle) : base (handle) {
		}

		public EditAmount () : base ("EditAmount") {
		}

		#endregion
		#region Methods and Properties

		public bool DialogResult {
			get { return m_DialogResult; }
			set { m_DialogResult = value; }
		}
		
		public NSMutableDictionary ShowModal(NSDictionary startingValues, NSWindow NewParent) {
			//set the parent
			NSApplication.SharedApplication.BeginSheet(Window, NewParent);

			if (startingValues != null) {
				m_RetVal = NSMutableDictionary.FromDictionary(startingValues);
				_descField.StringValue = startingValues[DetailedAmountViewController.ColDesc].ToString();
				_amountField.StringValue = startingValues[DetailedAmountViewController.ColAmount].ToString();
				// The index is carried through so an edited row keeps its engine slot; new rows
				// get an empty index.
				m_OriginalIndex = startingValues[DetailedAmountViewController.ColIndex].ToString();
			}
			else {
				m_OriginalIndex = string.Empty;
				_descField.StringValue = string.Empty;
				_amountField.StringValue = string.Empty;
			}

			// Run modally - this ends when stopModal is called
			var result = NSApplication.SharedApplication.RunModalForWindow(Window);

			return m_RetVal;
		}

		#endregion
		#region Actions

		partial void CancelClick(NSObject sender) {
			// Take down modal window
			NSApplication.SharedApplication.StopModal();

			NSApplication.SharedApplication.EndSheet(Window);
			Window.OrderOut(sender);

			m_DialogResult = false;

		}


		partial void OkClick(NSObject sender) {
			// This is reset first, so an empty or unparseable amount closes the sheet as if it
			// were cancelled.
			m_DialogResult = false;

			double valCheck;

			//don't save if the amount is empty
			if (!string.IsNullOrEmpty(_amountField.StringValue)) {
				// "$" and parentheses are stripped, so "(1,234.5)" parses as 1234.5, not as a
				// negative, and is stored as "1,234.50".
				if (double.TryParse(_amountField.StringValue.Trim().Replace("$","").Replace("(", "").Replace(")", ""), out valCheck)) {
					//Initialize our NSDict
					var newValues = new List<NSString>() { new NSString(_descField.StringValue), new NSString(String.Format("{0:#,##0.00}", valCheck)), new NSString(m_OriginalIndex) };
					m_RetVal = NSMutableDictionary.FromObjectsAndKeys(newValues.ToArray(), DetailedAmountViewController.Cols.ToArray());

					m_DialogResult = true;
				}
			}
			// Take down modal window
			NSApplication.SharedApplication.StopModal();

			NSApplication.SharedApplication.EndSheet(Window);
			Window.OrderOut(sender);

		}
		#endregion
	}
}
