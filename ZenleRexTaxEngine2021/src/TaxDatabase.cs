/*
 * Keeps a federal data set (the inherited Tables) beside an optional provincial DataSet, and finds
 * tables across both, checking the federal set first. Mirrors a linked-return flag into the first
 * UserInfo row as a string, and tracks a save flag. Static helpers turn a caught exception into a
 * zero or empty default.
 */
using System;
using System.IO;
using System.Text;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
	public class TaxDatabase:TaxDataRep
	{

		private System.Data.DataSet provincialDataSet;

			public TaxDatabase()
			{
				isLinkedReturn = false;
				needsSave = false;
			}

		// Current provincial database in use
		public System.Data.DataSet ProvincialDataDb
		{
			get
			{
				return provincialDataSet;
			}
			set
			{
				// Assigning null disposes the current provincial set before dropping it, but
				// assigning a new set replaces the old one without disposing it.
				if (value == null && provincialDataSet != null)
				{
					provincialDataSet.Dispose();
				}
				provincialDataSet = value;
			}
		}

			/// <summary>
			/// Each of these helpers ignores the exception and returns its type's zero or an empty
			/// string.
			/// </summary>
			public static double ThrowDbDblNullExp(Exception e)
		{
			return 0.0;
		}
		public static int ThrowDbIntNullExp(Exception e)
		{
			return 0;
		}
		public static short ThrowDbShortNullExp(Exception e)
		{
			return 0;
		}
		public static byte ThrowDbByteNullExp(Exception e)
		{
			return 0;
		}
		public static string ThrowDbStrNullExp(Exception e)
		{
			return "";
		}

			private bool isLinkedReturn;
		public bool IsLinkedReturn
		{
			get
			{
				return isLinkedReturn;
			}
			set
			{
				isLinkedReturn = value;
				// This is used by netfiling; this property, needs to represent the current value in the table.

				string tempRef67 = isLinkedReturn ? StringsHelper.GetString(EngStrConsts.linked) : StringsHelper.GetString(EngStrConsts.notLinked);
				// UserInfo must hold at least one row. The code writes only when the stored string
				// is null or differs, then calls AcceptChanges so the row is not left marked as
				// changed.
				if (this.UserInfo[0].IsLinkedReturnNull() || !this.UserInfo[0].LinkedReturn.Equals(tempRef67))
				{
					this.UserInfo[0].LinkedReturn = tempRef67;
					this.UserInfo.AcceptChanges();
				}
			}
		}
		public System.IO.MemoryStream ProvincialXmlStream { get; set; }

		public DataTableCollection GetFedTables()
		{
			return Tables;
		}

		public DataTableCollection GetProvTables()
		{
			if (provincialDataSet != null)
			{
				return provincialDataSet.Tables;
			}
			else
			{
				return null;
			}
		}

		// a helper function that looks at both the federal and provincial data sets.
		public DataTable FindTable(string tabName)
		{
			// When both sets hold the same name, the federal table wins. A name in neither set
			// gives null.
			if (Tables.Contains(tabName) == true)
			{
				return Tables[tabName];
			}
			if (provincialDataSet != null)
			{
				return provincialDataSet.Tables[tabName];
			}
			else
			{
				return null;
			}
		}

		public bool isMultiColumnTable(string tableName)
		{
			DataTable tabPtr = FindTable(tableName);
			if (tabPtr != null)
			{
				// A table counts as multi-column when it has the trsCol column. An unknown table
				// gives false.
				return tabPtr.Columns.Contains(StringsHelper.GetString(EngStrConsts.trsCol));
			}
			else
			{
				return false;
			}
		}
		private bool needsSave;
		public bool NeedsSave
		{
			get
			{
				return needsSave;
			}
			set
			{
				this.needsSave = value;
			}
		}

	}
}
