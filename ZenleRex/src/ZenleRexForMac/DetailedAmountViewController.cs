/*
 * Shows one tax engine table's nonzero rows in a grid backed by an array controller. The user
 * adds, edits and removes rows through the EditAmount sheet, and Commit writes the grid back to
 * the engine. The grid's dictionaries, keyed by Cols, are the working copy; the engine is not
 * touched until Commit clears the table and rewrites it inside one transaction. ComputeTotal runs
 * after each change, keeping the total label and Total current.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using ZenleRex.TaxEngine2021;

namespace ZenleRexForMac
{
    [Register ("DetailedAmountViewController")]
    public partial class DetailedAmountViewController : NSViewController {
		#region Variables
		String m_TableName;
		NSWindow m_Parent;
		/// <summary>
		/// These are the keys of every grid row dictionary; Cols lists them in the order InitGrid
		/// and EditAmount supply values, so all three must stay aligned.
		/// </summary>
		internal static NSString ColDesc = new NSString("Description");
		internal static NSString ColAmount = new NSString("Amount");
		internal static NSString ColIndex = new NSString("SortIndex");
		internal static List<NSString> Cols = new List<NSString>() { ColDesc, ColAmount, ColIndex };
		/// <summary>
		/// Commit uses this counter to give indexes to rows that have none; m_StartingIndex keeps
		/// the loaded value so Commit writes AscStart back only when the counter moved.
		/// </summary>
		int m_OriginalIndex = -1;
		int m_StartingIndex = -1;
		double m_Total = 0d;
		private EditAmount m_EditAmountWindow = null;

		TaxEngineManager EM => TaxApplication.CurrentEngineManager;

		#endregion
		#region Constructors

		// Called when created from unmanaged code
		public DetailedAmountViewController (IntPtr handle) : base (handle) {
		}

		public DetailedAmountViewController (string tabName, NSWindow parent) : base ("DetailedAmountViewController", null) {
			m_TableName = tabName;
			m_Parent = parent;
		}

		#endregion

		public override void AwakeFromNib() {
			base.AwakeFromNib();

			List<NSObject> optionValues = new List<NSObject>() { NSNumber.FromBoolean(true) };
			List<NSString> optionKeys = new List<NSString>() { new NSString("") };
			NSDictionary options = NSDictionary.FromObjectsAndKeys(optionValues.ToArray(), optionKeys.ToArray());
			_addBnt.Bind("", _arrayControler, "", options);
			_removeBnt.Bind("", _arrayControler, "", options);
			_updateBnt.Bind("", _arrayControler, "", options);

			InitGrid(0d);
		}

		public void InitGrid(double otherAmount) {
			Boolean GridEmpty = true; //use this to modify our current selection when loading

			// For example, an AscStart of 10 seeds the counter at 15; two new rows later get 15
			// and 16, and Commit stores 17.
			m_OriginalIndex = EM.GetInt(TaxEngineManager.AscStart, m_TableName) + 5;
			m_StartingIndex = m_OriginalIndex;
			var DT = EM.FindTable(m_TableName);
			for (int i = 0; i < EM.RowCount(m_TableName); i++)
			{
				var index = (int)DT.Rows[i]["SortIndex"];
				var Amt = EM.GetValue(m_TableName, TaxConstants.Value, index);
				// Amounts within 0.0001 of zero are hidden, so rows that Commit cleared to zero
				// drop out on the next load.
				if ((Amt < 0.0001) && (Amt > -0.0001)) { continue; }
				// For example, 1234.5 is shown as "1,234.50"; the index is kept as text so Commit
				// can parse it back to the same slot.
				List<NSString> temparr = new List<NSString>() { new NSString(EM.GetString(m_TableName, TaxConstants.Description, index)), new NSString(String.Format("{0:#,##0.00}", Amt)), new NSString(Convert.ToString(index)) };
				NSMutableDictionary dict = NSMutableDictionary.FromObjectsAndKeys(temparr.ToArray(), Cols.ToArray());
				_arrayControler.AddObject(dict);
				GridEmpty = false;
			}

			if (!GridEmpty)
			{
				_arrayControler.SelectionIndex = 0;
			}

			ComputeTotal();
		}

		private void ComputeTotal() {
			// An exception while reading rows leaves m_Total and the label at their previous
			// values.
			try {
				double DTotal = 0d;
				for (int i = 0; i < _arrayControler.ArrangedObjects().Length; i++) {
					double camt;
					// Amounts are parsed back from the displayed text after "$" is removed; a
					// value that fails to parse adds nothing.
					if (Double.TryParse((_arrayControler.ArrangedObjects()[i] as NSDictionary)[ColAmount].ToString().Replace("$", ""), out camt)) {
						DTotal = DTotal + camt;
					}
				}
				m_Total = DTotal;
				_total.StringValue = String.Format("{0:#,##0.00}", DTotal);
			} catch (Exception) {
			} 
		}
		/// <summary>
		/// False when a write failed: the error has been shown, and the rows may be partly written.
		/// </summary>
		public bool Commit() {
			bool saved = true;
			try {
				EM.StartTransaction();
				DataTable DT = EM.FindTable(m_TableName);

				//remove current values
				//We should remove all the current values so that we don't need to track or manipulate indexes.
				for (int i = 0; i < EM.RowCount(m_TableName); i++) {
					// Every existing row is blanked first, so rows removed from the grid end with
					// an empty description and a zero value.
					int idx = (int)DT.Rows[i]["SortIndex"];
					EM.SetData(m_TableName, TaxConstants.Description, idx, "");
					EM.SetData(m_TableName, TaxConstants.Value, idx, 0D);
				}

				//set new values
				for (int j = 0; j < _arrayControler.ArrangedObjects().Length; j++) {
					NSDictionary dict = _arrayControler.ArrangedObjects()[j] as NSDictionary;
					double camt;
					string desc = dict[ColDesc].ToString();
					string damt = dict[ColAmount].ToString();
					string index = dict[ColIndex].ToString();
					// A row whose amount text does not parse is not written, so after the clearing
					// pass it stays blank.
					if (Double.TryParse(damt.Replace("$", ""), out camt)) {
						int idx = -1;
						// Rows added through EditAmount carry an empty index and take the next
						// counter value.
						if (!int.TryParse(index, out idx)) {
							idx = m_OriginalIndex++;
						}
						//set description and values
						if (desc.Length > 127) {
							desc = desc.Substring(0, 127);
						}
						EM.SetData(m_TableName, TaxConstants.Description, idx, desc);
						EM.SetData(m_TableName, TaxConstants.Value, idx, camt);
					}
				}
			}catch(Exception ex) {
				saved = false;
				Utilities.ShowMessage (m_Parent, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				// This runs even after a failed write, so the indexes already handed out are
				// recorded and the transaction is committed with whatever was written.
				if (m_StartingIndex != m_OriginalIndex) {
					EM.SetData(TaxEngineManager.AscStart, m_TableName, m_OriginalIndex);
				}
				EM.CommitTransaction();
			}
			EM.RefreshTable(m_TableName);
			return saved;
		}

		/// <summary>
		/// This is the value from the last successful ComputeTotal, not a value read from the
		/// engine.
		/// </summary>
		public double Total => m_Total;

		#region ACTIONS
		//add new window
		partial void AddEntry(NSObject sender) {
			// One EditAmount sheet is created on first use and reused by the add, inspect and
			// update actions.
			if (m_EditAmountWindow == null) { m_EditAmountWindow = new EditAmount(); }

			var newDict = m_EditAmountWindow.ShowModal(null, m_Parent);

			//save the new values
			if (m_EditAmountWindow.DialogResult) {
				// Only a confirmed dialog adds the row; its empty index makes Commit assign a new
				// one.
				_arrayControler.AddObject(newDict);
				_arrayControler.SelectedObjects = new NSObject[] { newDict };
			}
			ComputeTotal();
		}
		//edit existing window
		partial void inspect(NSArray objects) {
			// For each selected node, perform the inspection
			for (int i = 0; i < (uint)objects.Count; i++) {

				if (m_EditAmountWindow == null) { m_EditAmountWindow = new EditAmount(); }

				//remove old
				int selIndex = (int)_arrayControler.SelectionIndex;
				var currentDict = _arrayControler.SelectedObjects[0] as NSDictionary;
				//open subview
				var newDict = m_EditAmountWindow.ShowModal(currentDict, m_Parent);

				//update the current values
				if (m_EditAmountWindow.DialogResult) {
					var removeObjects = _arrayControler.SelectedObjects;
					_arrayControler.Remove(removeObjects);
					// Inserting at the old selection position keeps the edited row in place, and
					// its carried index sends it back to the same engine slot.
					_arrayControler.Insert(newDict, selIndex);
				}
			}
			ComputeTotal();
		}
		//remove entry
		partial void RemoveEntry(NSObject sender) {
			if (_arrayControler.SelectionIndexes.Count == 0) { return; }
			
			// Only the row at SelectionIndex is removed; the engine is unchanged until Commit.
			_arrayControler.RemoveAt((nint)_arrayControler.SelectionIndex);
			ComputeTotal();
		}
		//update existing row
		partial void UpdateEntry(NSObject sender) {
			if (_arrayControler.SelectionIndexes.Count == 0) { return; }

			if (m_EditAmountWindow == null) { m_EditAmountWindow = new EditAmount(); }

			//remove old
			int selIndex = (int)_arrayControler.SelectionIndex;
			var currentDict = _arrayControler.SelectedObjects[0] as NSDictionary;

			//open subview
			var newDict = m_EditAmountWindow.ShowModal(currentDict, m_Parent);

			//update the current values
			if (m_EditAmountWindow.DialogResult) {
				var removeObjects = _arrayControler.SelectedObjects;
				_arrayControler.Remove(removeObjects);
				_arrayControler.Insert(newDict, selIndex);
			}
			ComputeTotal();
		}

		#endregion

	}
}
