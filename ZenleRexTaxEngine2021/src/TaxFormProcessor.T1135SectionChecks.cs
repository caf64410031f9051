/*
 * Validation helpers for the T1135 data, grouped into sections by a field-name prefix. Each row of
 * a section pairs amount fields with two text entries. The rule is that a row with a non-zero
 * amount needs its entries filled, and a row without one should leave them empty. The prefix sets
 * how many amount columns are read: 5, 6 or 7. ValidateTableRows applies the same pairing rule to
 * DataTable rows with named columns.
 */
using System;
using System.Data;
using A;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// True only when the section's check field is set and at least one of the two entries for
		/// the index is non-empty.
		/// </summary>
		private bool HasCheckedEntry(string prefix, string index)
		{
			if (!IsChecked((DataTable)engMgr.DataCache.T1135, prefix + global::A.MU.R(1959)))
			{
				return false;
			}
			string firstEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1977) + index);
			string secondEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1984) + index);
			if (firstEntry.Length == 0)
			{
				if (secondEntry.Length != 0)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		private bool ValidateSectionEntries(string prefix)
		{
			// Default last amount column; two specific prefixes narrow it to 5 or widen it to 7.
			int lastColumn = 6;
			int rowCount = 4;
			if (prefix.Equals(global::A.MU.R(1863)))
			{
				lastColumn = 5;
			}
			if (prefix.Equals(global::A.MU.R(1878)))
			{
				lastColumn = 7;
			}
			bool isChecked = IsChecked((DataTable)engMgr.DataCache.T1135, prefix + global::A.MU.R(1959));
			// Each of rows 1 to 4 reads amount columns 3 through lastColumn and stops at the first
			// non-zero one; with the default prefix that is columns 3 to 6.
			for (int i = 1; i <= rowCount; i++)
			{
				bool hasAmount = false;
				for (int j = 3; j <= lastColumn; j++)
				{
					string fieldName = string.Format(global::A.MU.R(1991), j, i);
					if ((int)GetValue((DataTable)engMgr.DataCache.T1135, prefix + fieldName) != 0)
					{
						hasAmount = true;
						break;
					}
				}
				string firstEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1977) + Convert.ToString(i));
				string secondEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1984) + Convert.ToString(i));
				if (hasAmount && (firstEntry.Length == 0 || secondEntry.Length == 0))
				{
					return false;
				}
				// When the section's check field is set, entries without an amount are allowed.
				if (!hasAmount && !isChecked && (firstEntry.Length > 0 || secondEntry.Length > 0))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs TI over the second entry of rows 1 to 4 and stops at the first rejected code, which
		/// is passed back in invalidCode; on success invalidCode stays empty.
		/// </summary>
		private bool ValidateSectionCodes(string prefix, out string invalidCode, bool checkFlag = true)
		{
			invalidCode = "";
			for (int i = 1; i <= 4; i++)
			{
				string code = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1984) + Convert.ToString(i));
				if (!TI(code, checkFlag))
				{
					invalidCode = code;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Single-row counterpart of ValidateSectionEntries: true when the row has a non-zero
		/// amount and at least one entry is non-empty.
		/// </summary>
		private bool HasAmountAndEntry(string prefix, int row)
		{
			int lastColumn = 6;
			if (prefix.Equals(global::A.MU.R(1863)))
			{
				lastColumn = 5;
			}
			else if (prefix.Equals(global::A.MU.R(1878)))
			{
				lastColumn = 7;
			}
			IsChecked((DataTable)engMgr.DataCache.T1135, prefix + global::A.MU.R(1959));
			bool hasAmount = false;
			for (int i = 3; i <= lastColumn; i++)
			{
				string fieldName = string.Format(global::A.MU.R(1991), i, row);
				if ((int)GetValue((DataTable)engMgr.DataCache.T1135, prefix + fieldName) != 0)
				{
					hasAmount = true;
					break;
				}
			}
			string firstEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1977) + Convert.ToString(row));
			string secondEntry = GetString(global::A.MU.R(1966), prefix + global::A.MU.R(1984) + Convert.ToString(row));
			if (hasAmount)
			{
				if (firstEntry.Length == 0)
				{
					return secondEntry.Length != 0;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null cell counts as no amount; a non-null cell is cast to double before NzeroDol tests
		/// it.
		/// </summary>
		private bool HasNonZeroAmount(DataRow row, string columnName)
		{
			return !row.IsNull(columnName) && NzeroDol((double)row[columnName]);
		}

		/// <summary>
		/// The first three amount columns are always read; the fourth is read only when columnCount
		/// is at least 4, and the fifth only when it is at least 5. Unlike the prefix checks, no
		/// check field excuses entries that have no amount.
		/// </summary>
		private bool ValidateTableRows(DataTable table, int columnCount)
		{
			foreach (DataRow row in table.Rows)
			{
				bool hasAmount = HasNonZeroAmount(row, global::A.MU.R(2008))
					|| HasNonZeroAmount(row, global::A.MU.R(2017))
					|| HasNonZeroAmount(row, global::A.MU.R(2026))
					|| (columnCount >= 4 && HasNonZeroAmount(row, global::A.MU.R(2035)))
					|| (columnCount >= 5 && HasNonZeroAmount(row, global::A.MU.R(2044)));
				string text = "";
				string text2 = "";
				if (!row.IsNull(global::A.MU.R(2053)))
				{
					text = row[global::A.MU.R(2053)].ToString();
				}
				if (!row.IsNull(global::A.MU.R(2062)))
				{
					text2 = row[global::A.MU.R(2062)].ToString();
				}
				if (hasAmount)
				{
					if (text.Length == 0 || text2.Length == 0)
					{
						return false;
					}
				}
				if (!hasAmount && (text.Length > 0 || text2.Length > 0))
				{
					return false;
				}
				// A row also fails when its second entry equals one specific value in a table
				// whose name ends with either of two suffixes.
				if (text2.Equals(global::A.MU.R(2071)) && (table.TableName.EndsWith(global::A.MU.R(392)) || table.TableName.EndsWith(global::A.MU.R(1891))))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Midpoints round away from zero, so 2.5 gives "3" and -2.5 gives "-3".
		/// </summary>
		private string RoundToIntegerString(double value)
		{
			return Convert.ToString((int)Math.Round(value, MidpointRounding.AwayFromZero));
		}
	}
}
