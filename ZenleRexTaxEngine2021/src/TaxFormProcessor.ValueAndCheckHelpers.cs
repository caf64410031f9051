/*
 * Shared helpers for the tax form processor: they read numbers and flags from DataTables, compare
 * doubles within fixed tolerances, round to cents, validate postal codes and check digits, and
 * derive marital and several netfile flags. Most readers catch exceptions, so a missing table,
 * column or row gives 0, false or an empty string rather than an error. SetValue writes go to
 * rowId unless an index is given, and they also swallow failures. InitMarriedStatus assigns the O
 * and P fields that IsMaried, IsMariedNo5522, F5522 and F5773 read.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;



namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// Reads one cell as a boxed double, with row -1 meaning the first row. A null table, a
		/// short table, a null dcl, a DBNull cell, or a cell of another type such as int or decimal
		/// all end in 0, because the cast is an unboxing cast that needs an exact double.
		/// </summary>
		protected double GetValue(DataTable dt, DataColumn dcl, int row)
		{
			try
			{
				int r = row == -1 ? 0 : row;

				if (dt == null || dt.Rows.Count <= r)
				{
					return 0;
				}

				if (dt == null || dt.Rows.Count <= r)
				{
					return 0;
				}

				return (double)dt.Rows[r][dcl.Ordinal];
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// The overloads without a row use row 0, and the string form resolves the table through
		/// engMgr.FindTable.
		/// </summary>
		protected int GetInt(string tableName, string columnName)
		{
			return GetInt(tableName, columnName, 0);
		}

		protected int GetInt(DataTable dt, string columnName)
		{
			return GetInt(dt, columnName, 0);
		}

		protected int GetInt(string tableName, string columnName, int row)
		{
			return GetInt(engMgr.FindTable(tableName), columnName, row);
		}

		/// <summary>
		/// Parses the cell's text with int.TryParse, so a stored 12 or "12" gives 12, while "12.5",
		/// a double 12.5 or a null cell gives 0. A null dt throws on Rows and is caught as 0.
		/// </summary>
		protected int GetInt(DataTable dt, string columnName, int row)
		{
			try
			{
				int ret = 0;

				int r = row == -1 ? 0 : row;

				if (dt.Rows.Count <= r)
				{
					return 0;
				}

				DataRow dr = dt.Rows[r];

				if (dr.IsNull(columnName) ||
					!int.TryParse(dr[columnName].ToString(),
					out ret))
				{
					return 0;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Nonzero means at least a tenth of a cent from zero: 0.0009 counts as zero and 0.001 does
		/// not. IsZero is the exact complement.
		/// </summary>
		protected bool Nzero(double val)
		{
			return val <= -0.001 || val >= 0.001;
		}

		/// <summary>
		/// Truncates toward zero before testing, so 0.99 and -0.99 count as zero dollars and 1.0
		/// does not; ZeroDol uses the same truncation.
		/// </summary>
		protected bool NzeroDol(double val)
		{
			return ((int)val) != 0;
		}

		protected static bool IsZero(double val)
		{
			return val > -0.001 && val < 0.001;
		}

		protected bool Zero(double val)
		{
			return IsZero(val);
		}

		protected bool ZeroDol(double val)
		{
			return ((int)val) == 0;
		}

		/// <summary>
		/// Unboxes val1 as a double. Anything else, including null or a boxed int, is treated as 0,
		/// so DblEqual((object)5, 0) is true.
		/// </summary>
		protected bool DblEqual(object val1, double val2)
		{
			double d1 = 0;

			try
			{
				d1 = (double)val1;
			}
			catch (Exception)
			{
			}

			return DblEqual(d1, val2);
		}

		/// <summary>
		/// An open band of 0.001 on each side. DblEqual1 and DblEqual2 widen it to 0.1 and 1, and
		/// DblPercEqual narrows it to 0.00001.
		/// </summary>
		protected bool DblEqual(double val1, double val2)
		{
			return val1 > (val2 - 0.001) && val1 < (val2 + 0.001);
		}

		protected bool DblEqual1(double val1, double val2)
		{
			return val1 > (val2 - 0.1) && val1 < (val2 + 0.1);
		}

		protected bool DblEqual2(double val1, double val2)
		{
			return val1 > (val2 - 1) && val1 < (val2 + 1);
		}

		protected bool DblPercEqual(double val1, double val2)
		{
			return val1 > (val2 - 0.00001) && val1 < (val2 + 0.00001);
		}

		/// <summary>
		/// Values inside the tolerance are neither less nor greater, so DblLess(1.0, 1.0005) is
		/// false while DblGtEq(1.0, 1.0005) is true.
		/// </summary>
		protected bool DblLess(double val1, double val2)
		{
			return !DblEqual(val1, val2) && val1 < val2;
		}

		protected bool DblGreater(double val1, double val2)
		{
			return !DblEqual(val1, val2) && val1 > val2;
		}

		protected bool DblGtEq(double val1, double val2)
		{
			return DblEqual(val1, val2) || val1 > val2;
		}

		/// <summary>
		/// Uses the 0.1 band, so DblGtEq1(4.95, 5) is true.
		/// </summary>
		protected bool DblGtEq1(double val1, double val2)
		{
			return DblEqual1(val1, val2) || val1 > val2;
		}

		protected string GetPhoneNumber(DataRow row, string col)
		{
			try
			{
				// Only dashes, dots and parentheses are stripped. The digits are returned only
				// when the remainder parses as an Int64, so spaces or a plus sign give "".
				string ph = row[col].ToString().Replace("-", "").Replace(".", "").Replace("(", "").Replace(")", "");
				// Convert.ToInt64 acts as the numeric test, and its exception sends control to the
				// empty-string return. The string is returned rather than the number, so leading
				// zeros survive.
				long m = Convert.ToInt64(ph);
				return ph;
			}
			catch (Exception)
			{
			}
			return "";
		}

		/// <summary>
		/// Requires exactly six characters in the pattern letter, digit, letter, digit, letter,
		/// digit, with no space. "A1B2C3" passes and "A1B 2C3" fails on length. Char.IsLetter and
		/// IsNumber accept any Unicode letter or numeral, lower case included, and a null pc
		/// throws.
		/// </summary>
		public static bool ValidPostalCode(string pc)
		{
			if (pc.Length != 6)
			{
				return false;
			}

			char[] pca = pc.ToCharArray();

			if (!Char.IsLetter(pca[0]))
			{
				return false;
			}

			if (!Char.IsNumber(pca[1]))
			{
				return false;
			}

			if (!Char.IsLetter(pca[2]))
			{
				return false;
			}

			if (!Char.IsNumber(pca[3]))
			{
				return false;
			}

			if (!Char.IsLetter(pca[4]))
			{
				return false;
			}

			if (!Char.IsNumber(pca[5]))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the engine's current province symbol.
		/// </summary>
		protected bool ValidPCForProv(string pc)
		{
			return ValidPCForProv(engMgr.ProvSymbol, pc);
		}

		/// <summary>
		/// Checks only the upper-cased first character against the letters listed for the province
		/// code, so the other five characters need ValidPostalCode. ON accepts K, L, M, N or P, QC
		/// accepts G, H or J, and NT and NU both accept X. An unlisted province code or a length
		/// other than six returns false.
		/// </summary>
		protected bool ValidPCForProv(string prov, string pc)
		{
			if (pc.Length != 6)
			{
				return false;
			}

			char[] pca = pc.ToUpper().ToCharArray();

			switch (prov)
			{
				case "AB":
					if (pca[0] != 'T')
					{
						return false;
					}
					return true;

				case "BC":
					if (pca[0] != 'V')
					{
						return false;
					}
					return true;

				case "MA":
					if (pca[0] != 'R')
					{
						return false;
					}
					return true;

				case "NB":
					if (pca[0] != 'E')
					{
						return false;
					}
					return true;

				case "NF":
					if (pca[0] != 'A')
					{
						return false;
					}
					return true;

				case "NS":
					if (pca[0] != 'B')
					{
						return false;
					}
					return true;

				case "NT":
					if (pca[0] != 'X')
					{
						return false;
					}
					return true;

				case "NU":
					if (pca[0] != 'X')
					{
						return false;
					}
					return true;

				case "ON":
					if ((pca[0] != 'K') && (pca[0] != 'L') &&
						(pca[0] != 'M') && (pca[0] != 'N') && (pca[0] != 'P'))
					{
						return false;
					}
					return true;

				case "PA":
					if (pca[0] != 'C')
					{
						return false;
					}
					return true;

				case "QC":
					if ((pca[0] != 'G') && (pca[0] != 'H') && (pca[0] != 'J'))
					{
						return false;
					}
					return true;

				case "SK":
					if (pca[0] != 'S')
					{
						return false;
					}
					return true;

				case "YU":
					if (pca[0] != 'Y')
					{
						return false;
					}
					return true;
			}

			return false;
		}

		/// <summary>
		/// Caches the day count in N, with 0 meaning not yet computed, so IsLeapYear runs once. The
		/// year is fixed in code and gives 365.
		/// </summary>
		public static int NumberOfDaysInYear
		{
			get
			{
				if (N == 0)
				{
					N = DateTime.IsLeapYear(2021) ? 366 : 365;
				}

				return N;
			}
		}

		protected bool CheckMod10(int pin)
		{
			return CheckMod10(Convert.ToString(pin));
		}

		/// <summary>
		/// Validates a check digit held in the last position. Example "12345674": the first seven
		/// digits are weighted 2,1,2,1,2,1,2, giving products 2,2,6,4,10,6,14. Their digits sum to
		/// 26, so 26 % 10 = 6, and 10 - 6 = 4 matches the last digit, which returns true.
		/// </summary>
		protected bool CheckMod10(string pin)
		{
			try
			{
				// Only the parse's success matters: text that is not an int, such as letters or a
				// value beyond int range, returns false before any digit work.
				int ck = Convert.ToInt32(pin);
			}
			catch (Exception)
			{
				return false;
			}

			int i;

			string spin = pin;

			// Pads with leading zeros to eight digits. The padding zeros add nothing to the sum,
			// and longer values keep their own length.
			while (spin.Length < 8)
			{
				spin = "0" + spin;
			}

			int len = spin.Length;
			int[] dig = new int[len];
			int[] fac = new int[len];
			int[] prod = new int[len];

			for (i = 0; i < len; i++)
			{
				dig[i] = Convert.ToInt32(spin.Substring(i, 1));
			}

			int j = 0;

			for (i = (len - 1); i >= 0; i--)
			{
				// Weights alternate 1, 2 moving leftward from the check digit, and the check
				// digit's own weight is then set to 0 and left out of the products.
				fac[i] = (j++ % 2) + 1;
			}

			fac[len - 1] = 0;

			for (i = 0; i < (len - 1); i++)
			{
				prod[i] = dig[i] * fac[i];
			}

			string buf = "";

			// Joining the products as text and then summing characters adds the digits of any
			// two-digit product, so 14 contributes 1 + 4.
			for (i = 0; i < (len - 1); i++)
			{
				buf += Convert.ToString(prod[i]);
			}

			int[] productDigits = new int[buf.Length];

			i = 0;

			while (i < buf.Length)
			{
				productDigits[i] = Convert.ToInt32(buf.Substring(i, 1));
				i++;
			}

			int sum = 0;

			for (i = 0; i < buf.Length; i++)
			{
				sum += productDigits[i];
			}

			// A sum that is a multiple of 10 maps to 10 - 10 = 0, so the expected check digit is
			// always 0 to 9.
			return (10 - (sum % 10 != 0 ? (sum % 10) : 10)) == dig[len - 1];
		}
		/// <summary>
		/// True when any of the five userIncome lines is nonzero by Nzero's tolerance.
		/// HasSelfEmploymentN tests the N-suffixed lines plus Line122.
		/// </summary>
		public bool HasSelfEmployment
		{
			get
			{
				if (Nzero(userIncome.Line135) ||
					Nzero(userIncome.Line137) ||
					Nzero(userIncome.Line139) ||
					Nzero(userIncome.Line141) ||
					Nzero(userIncome.Line143))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public bool HasSelfEmploymentN
		{
			get
			{
				if (Nzero(userIncome.Line122) ||
					Nzero(userIncome.Line135N) ||
					Nzero(userIncome.Line137N) ||
					Nzero(userIncome.Line139N) ||
					Nzero(userIncome.Line141N) ||
					Nzero(userIncome.Line143N))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public string ProvicialSymbol(string prov)
		{
			return engMgr.ProvicialSymbol(prov);
		}

		/// <summary>
		/// True only when at least two rows hold a nonzero value in the column. A missing table or
		/// fewer than two rows gives false without reading any cell.
		/// </summary>
		protected bool MultipleRows(string tableName, string columnName)
		{
			DataTable dt = engMgr.FindTable(tableName);

			if (dt == null)
			{
				return false;
			}

			if (dt.Rows.Count <= 1)
			{
				return false;
			}

			int nonZeroCount = 0;

			int i = 0;

			// The loop stops as soon as a second nonzero row is seen. An empty cell counts as zero;
			// a cell that fails both conversions makes the whole answer false.
			while (i < dt.Rows.Count && nonZeroCount <= 1)
			{
				try
				{
					double val = dt.Rows[i].IsNull(columnName) ? 0 : (double)dt.Rows[i][columnName];

					if (Nzero(val))
					{
						nonZeroCount++;
					}
				}
				catch (Exception)
				{
					try
					{
						double val = Convert.ToDouble(dt.Rows[i][columnName]);

						if (Nzero(val))
						{
							nonZeroCount++;
						}
					}
					catch (Exception)
					{
						return false;
					}
				}

				i++;
			}

			return nonZeroCount > 1;
		}

		protected double GetMultiValue(string tableName, string columnName)
		{
			return GetMultiValue(engMgr.FindTable(tableName), columnName);
		}

		protected double GetMultiValue(DataTable dt, string columnName)
		{
			if (dt == null)
			{
				return 0.0;
			}

			double tot = 0.0;

			DataColumn dcl = null;

			try
			{
				dcl = dt.Columns[columnName];
			}
			catch (Exception)
			{
			}

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					if (!dt.Rows[i].IsNull(dcl.Ordinal))
					{
						tot += (double)dt.Rows[i][dcl.Ordinal];
					}
				}
				catch (Exception)
				{
					try
					{
						tot += Convert.ToDouble(dt.Rows[i][dcl.Ordinal]);
					}
					catch (Exception)
					{
					}
				}
			}

			return tot;
		}

		/// <summary>
		/// Same summing, but the caller supplies the column, and a null column returns 0 at once.
		/// </summary>
		protected double GetMultiValue(DataTable dt, DataColumn dcl)
		{
			if (dt == null || dcl == null)
			{
				return 0.0;
			}

			double tot = 0.0;


			for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					if (!dt.Rows[i].IsNull(dcl.Ordinal))
					{
						tot += (double)dt.Rows[i][dcl.Ordinal];
					}
				}
				catch (Exception)
				{
					try
					{
						tot += Convert.ToDouble(dt.Rows[i][dcl.Ordinal]);
					}
					catch (Exception)
					{
					}
				}
			}

			return tot;
		}

		protected int GetMultiInt(string tableName, string columnName)
		{
			return GetMultiInt(engMgr.FindTable(tableName), columnName);
		}

		/// <summary>
		/// The integer counterpart unboxes int cells and falls back to Convert.ToInt32. That
		/// fallback rounds a double 2.5 to 2 and 3.5 to 4, to the nearest even value. Unconvertible
		/// values are skipped.
		/// </summary>
		protected int GetMultiInt(DataTable dt, string columnName)
		{
			if (dt == null)
			{
				return 0;
			}

			int tot = 0;

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					if (!dt.Rows[i].IsNull(dt.Columns[columnName]))
					{
						tot += (int)dt.Rows[i][columnName];
					}
				}
				catch (Exception)
				{
					try
					{
						tot += Convert.ToInt32(dt.Rows[i][columnName]);
					}
					catch (Exception)
					{
					}
				}
			}

			return tot;
		}

		/// <summary>
		/// Starts from 0, so negative values never win: an empty or all-negative column gives 0.
		/// </summary>
		protected int GetLargerInt(DataTable dt, string columnName)
		{
			if (dt == null)
			{
				return 0;
			}

			int larger = 0;

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					if (!dt.Rows[i].IsNull(dt.Columns[columnName]))
					{
						if ((int)dt.Rows[i][columnName] > larger)
						{
							larger = (int)dt.Rows[i][columnName];
						}
					}
				}
				catch (Exception)
				{
					try
					{
						int v = Convert.ToInt32(dt.Rows[i][columnName]);

						if (v > larger)
						{
							larger = v;
						}
					}
					catch (Exception)
					{
					}
				}
			}

			return larger;
		}

		/// <summary>
		/// Same summing as the named-column overload, but the table is looked up on the engine that
		/// TaxApplication.EngineForId returns for id.
		/// </summary>
		protected double GetMultiValue(int id, string tableName, string columnName)
		{
			double tot = 0.0;

			DataTable dt = TaxApplication.EngineForId(id).FindTable(tableName);

			if (dt == null)
			{
				return 0.0;
			}

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					if (!dt.Rows[i].IsNull(dt.Columns[columnName]))
					{
						tot += (double)dt.Rows[i][columnName];
					}
				}
				catch (Exception)
				{
					try
					{
						tot += Convert.ToDouble(dt.Rows[i][columnName]);
					}
					catch (Exception)
					{
					}
				}
			}

			return tot;
		}

		protected double GetDetailedAmount(string tableName)
		{
			return engMgr.GetDetailedAmount(tableName);
		}

		protected double GetDetailedAmount(DataTable dt)
		{
			return engMgr.GetDetailedAmount(dt);
		}

		/// <summary>
		/// Returns null, not an empty collection, when the table is missing, so callers must
		/// null-check before iterating.
		/// </summary>
		protected DataRowCollection GetRows(string tableName)
		{
			DataTable dt = engMgr.FindTable(tableName);

			if (dt == null)
			{
				return null;
			}

			return dt.Rows;
		}

		/// <summary>
		/// The overloads without an index write to row rowId, and the others take an explicit row.
		/// Each swallows every exception, so a missing table, column or row leaves the data
		/// unchanged with no signal.
		/// </summary>
		protected void SetValue(DataTable dt, string columnName, double val)
		{
			try
			{
				dt.Rows[rowId][columnName] = val;
			}
			catch (Exception)
			{
			}
		}

		protected void SetValue(DataTable dt, DataColumn dcl, double val)
		{
			try
			{
				dt.Rows[rowId][dcl.Ordinal] = val;
			}
			catch (Exception)
			{
			}
		}

		protected void SetValue(DataTable dt, DataColumn dcl, int idx, double val)
		{
			try
			{
				dt.Rows[idx][dcl.Ordinal] = val;
			}
			catch (Exception)
			{
			}
		}

		protected void SetValue(string tableName, string columnName, double val)
		{
			try
			{
				engMgr.FindTable(tableName).Rows[rowId][columnName] = val;
			}
			catch (Exception)
			{
			}
		}

		protected void SetValue(string tableName, string columnName, int index, double val)
		{
			try
			{
				engMgr.FindTable(tableName).Rows[index][columnName] = val;
			}
			catch (Exception)
			{
			}
		}

		protected void SetValue(DataTable dt, string columnName, int index, double val)
		{
			try
			{
				dt.Rows[index][columnName] = val;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Subtraction floored at zero: Sub(5, 8) gives 0 and Sub(8, 5) gives 3.
		/// </summary>
		protected double Sub(double val1, double val2)
		{
			double r = val1 - val2;

			if (r < 0)
			{
				return 0;
			}

			return r;
		}

		/// <summary>
		/// Rounds the amount to cents before multiplying, then rounds the product, both with halves
		/// away from zero. DolMultiply(3.125, 2) gives 3.13 × 2 = 6.26, whereas rounding only the
		/// product would give 6.25.
		/// </summary>
		protected double DolMultiply(double val1, double val2)
		{
			return Math.Round(Math.Round(val1, 2, MidpointRounding.AwayFromZero) * (double)val2, 2, MidpointRounding.AwayFromZero);
		}

		protected double ToDolCent(double value)
		{
			return Math.Round(value, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Adds 0.0005 to any product outside ±0.001 before rounding, so 0.0046 becomes 0.01
		/// instead of 0.00. The nudge is positive for negatives too: -0.0051 becomes -0.0046 and
		/// rounds to zero rather than -0.01.
		/// </summary>
		protected double DolMultiplyQC(double val1, double val2)
		{
			double val;

			val = Math.Round(val1, 2, MidpointRounding.AwayFromZero) * (double)val2;

			if (val > 0.001 || val < -0.001)
			{
				val += 0.0005;
			}

			return Math.Round(val, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Returns P as InitMarriedStatus set it: marital status "2" or "5", or Netfile L5522_1
		/// equal to "1".
		/// </summary>
		public bool IsMaried
		{
			get
			{
				return P;
			}
		}

		/// <summary>
		/// Returns O, which reflects only the marital status codes and ignores L5522_1.
		/// </summary>
		public bool IsMariedNo5522
		{
			get
			{
				return O;
			}
		}

		/// <summary>
		/// Sets O from userInfo.MaritalStatus ("2" or "5"; a null status gives false) and P as O or
		/// the L5522_1 flag. When returns are linked and the flag is not "1", it may also write
		/// _8514_PEN flags through engMgr.SetData from the spouse's date of death.
		/// </summary>
		protected void InitMarriedStatus()
		{
			O = userInfo.IsMaritalStatusNull() ? false : (userInfo.MaritalStatus.Equals("2") || userInfo.MaritalStatus.Equals("5"));

			bool isPartnered = !Netfile.IsL5522_1Null() && Netfile.L5522_1.Equals("1");

			if (engMgr.IsLinkedReturns && isPartnered == false)
			{
				if (!userInfo.IsSpouseDODNull())
				{
					// Only an eight-character value is read, as yyyymmdd. Non-digit text or an
					// impossible date throws out of this method, because nothing here catches it.
					if (userInfo.SpouseDOD.Length == 8)
					{
						int mm = Convert.ToInt32(userInfo.SpouseDOD.Substring(4, 2));
						int dd = Convert.ToInt32(userInfo.SpouseDOD.Substring(6, 2));
						int yyyy = Convert.ToInt32(userInfo.SpouseDOD.Substring(0, 4));

						DateTime dod = new DateTime(yyyy, mm, dd);

						if (dod >= new DateTime(2021, 1, 1))
						{
							engMgr.SetData("_8514_PEN", "8514_PEN_L15", "1");

							engMgr.SetData("_8514_PEN", "8514_PEN_L25", "1");

							// L15 and L25 are set for any date from the start of the fixed year,
							// and L35 only for dates past the mid-year cutoff in code.
							if (dod > new DateTime(2021, 6, 30))
							{
								engMgr.SetData("_8514_PEN", "8514_PEN_L35", "1");
							}

							// pensionIncomeOnly is a constant true, so in this branch L41 is
							// written as "1" and L45 as "0".
							bool pensionIncomeOnly = true;

							engMgr.SetData("_8514_PEN", "8514_PEN_L41", pensionIncomeOnly ? "1" : "0");

							engMgr.SetData("_8514_PEN", "8514_PEN_L45", "0");
						}
					}
				}
			}

			// P is assigned after any flag writes and combines both sources.
			P = O || isPartnered;
		}

		/// <summary>
		/// Returns by first match: O set gives 0; a nonzero Line305 without the L5522_1 flag gives
		/// 0; otherwise a nonzero Line303 or the flag gives 1. With O false, Line305 = 500, Line303
		/// = 0 and the flag "1", the result is 1, because the flag skips the second test.
		/// </summary>
		protected virtual int F5522
		{
			get
			{
				bool isPartner = !Netfile.IsL5522_1Null() && Netfile.L5522_1.Equals("1");

				if (O)
				{
					return 0;
				}

				if (!Zero(userFederalTax.Line305) && !isPartner)
				{
					return 0;
				}

				if (!Zero(userFederalTax.Line303))
				{
					return 1;
				}

				if (isPartner)
				{
					return 1;
				}

				return 0;
			}
		}

		/// <summary>
		/// True when O is false, L5522_1 reads "1", and the engine reports _8514_PEN L45 unchecked.
		/// InitMarriedStatus writes L45 as "0" in its spouse-date branch.
		/// </summary>
		protected bool F5773
		{
			get
			{
				return !O && GetString(Netfile, "L5522_1").Equals("1") && !engMgr.IsChecked("_8514_PEN", "8514_PEN_L45");
			}
		}

		/// <summary>
		/// Case-insensitive match on "M" or "11" only. "1" gives false, and null gives false
		/// through the caught exception.
		/// </summary>
		protected bool IsChecked(string valstr)
		{
			try
			{
				if (valstr.ToUpper().Equals("M"))
				{
					return true;
				}

				if (valstr.ToUpper().Equals("11"))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}

			return false;
		}


		/// <summary>
		/// Adds a third accepted form, the cell text equal to the column name. This overload
		/// accepts "11" but not "1", unlike the table-and-column overloads.
		/// </summary>
		protected bool IsChecked(DataRow row, string val)
		{
			try
			{
				if (row.IsNull(val))
				{
					return false;
				}

				string valstr = row[val].ToString();

				if (valstr.ToUpper().Equals("M"))
				{
					return true;
				}

				if (valstr.ToUpper().Equals("11"))
				{
					return true;
				}

				if (valstr.Equals(val))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Case-sensitive: "M", "1" or the column name count as checked, so "m" does not. A null
		/// from GetString is caught as false.
		/// </summary>
		protected bool IsChecked(string table, string col)
		{
			try
			{
				string val = GetString(table, col);

				if (val.Equals("M"))
				{
					return true;
				}

				if (val.Equals("1"))
				{
					return true;
				}

				if (val.Equals(col))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Tests only the first row through the DataRow overload, and an empty table gives false.
		/// </summary>
		protected bool IsChecked(System.Data.DataTable dt, string col)
		{
			try
			{
				return IsChecked(dt.Rows[0], col);
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Only a value starting with M or m counts, so "1", "11" and the column name do not,
		/// unlike the string-based overloads.
		/// </summary>
		protected bool IsChecked(DataTable dt, DataColumn dcl)
		{
			try
			{
				DataRow dr = dt.Rows[0];

				if (dr.IsNull(dcl.Ordinal))
				{
					return false;
				}

				return dr[dcl.Ordinal].ToString().ToUpperInvariant().StartsWith("M");
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Row -1 maps to the first row, as in GetValue, and an out-of-range row gives false.
		/// </summary>
		protected bool IsChecked(DataTable dt, DataColumn dcl, int rowidx)
		{
			try
			{
				int r = rowidx == -1 ? 0 : rowidx;

				DataRow dr = dt.Rows[r];

				if (dr.IsNull(dcl.Ordinal))
				{
					return false;
				}

				return dr[dcl.Ordinal].ToString().ToUpperInvariant().StartsWith("M");
			}
			catch (Exception)
			{
			}

			return false;
		}

		protected bool IsChecked(string table, string col, int row)
		{
			try
			{
				string val = GetString(table, col, row);

				if (val.Equals("M"))
				{
					return true;
				}

				if (val.Equals("1"))
				{
					return true;
				}

				if (val.Equals(col))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		/// <summary>
		/// Reads through engMgr.GetString with an id and applies the same case-sensitive M, 1 or
		/// column-name rule.
		/// </summary>
		protected bool IsChecked(int id, string table, string col)
		{
			try
			{
				string val = engMgr.GetString(id, table, col);

				if (val.Equals("M"))
				{
					return true;
				}

				if (val.Equals("1"))
				{
					return true;
				}

				if (val.Equals(col))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

		protected double ToDbl(object val)
		{
			try
			{
				return Convert.ToDouble(val);
			}
			catch (Exception)
			{
			}

			return 0;
		}

		/// <summary>
		/// Resets Netfile.L5565 to 0, then tests patterns only when FS8 L1 is not positive. For QC
		/// it sets 1 when T1S2 L111 totals zero and L107 is nonzero, provided the user is at least
		/// 70 or _5007 T4_10 is nonzero. Elsewhere it sets 2 for the mirror case, L111 nonzero and
		/// L107 zero, under the same condition. Example: QC, FS8 L1 0, age 65, L111 0, L107 1200,
		/// T4_10 300 gives 1.
		/// </summary>
		protected void SetF5565()
		{
			bool ab = ProvSymbol.Equals("QC");

			Netfile.L5565 = 0;

			bool line19 = engMgr.GetValue(engMgr.DataCache.FS8, engMgr.DataCache.FS8.L1Column) > 0;

			if (ab)
			{
				if (!line19)
				{
					if (UserAge() >= 70)
					{
						if (Zero(GetMultiValue("T1S2", "L111")))
						{
							if (Nzero(GetMultiValue("T1S2", "L107")))
							{
								Netfile.L5565 = 1;
								return;
							}
						}
					}
				}

				// Repeats the pattern without the age test, requiring a nonzero _5007 T4_10
				// instead.
				if (!line19)
				{
					if (Zero(GetMultiValue("T1S2", "L111")))
					{
						if (Nzero(GetMultiValue("T1S2", "L107")))
						{
							if (Nzero(GetMultiValue("_5007", "T4_10")))
							{
								Netfile.L5565 = 1;
								return;
							}
						}
					}
				}
			}
			else
			{
				if (!line19)
				{
					if (UserAge() >= 70)
					{
						if (Nzero(GetMultiValue("T1S2", "L111")))
						{
							if (Zero(GetMultiValue("T1S2", "L107")))
							{
								Netfile.L5565 = 2;
								return;
							}
						}
					}
				}

				if (!line19)
				{
					if (Nzero(GetMultiValue("T1S2", "L111")))
					{
						if (Zero(GetMultiValue("T1S2", "L107")))
						{
							if (Nzero(GetMultiValue("_5007", "T4_10")))
							{
								Netfile.L5565 = 2;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// BC uses the P479 L6089 check. ON and NB need a nonzero _652 L2 plus any nonblank P479
		/// L1, L11 or L21. Other provinces need only one of those fields, except MA with
		/// Netfile.L5527 equal to 1, which gives 0. Any exception, such as a null ProvSymbol, gives
		/// 0.
		/// </summary>
		protected int Line6089
		{
			get
			{
				try
				{
					
					if (ProvSymbol.Equals("BC"))
					{
						if (IsChecked(P479, "L6089"))
						{
							return 1;
						}
						
						return 0;
					}
					
					if (ProvSymbol.Equals("ON") || ProvSymbol.Equals("NB"))
					{
						if (!Zero(GetValue("_652", "L2")))
						{
							if (GetString(P479, "L1").Length > 0 ||
								GetString(P479, "L11").Length > 0 ||
								GetString(P479, "L21").Length > 0)
							{
								return 1;
							}
						}

						return 0;
					}

					if (GetString(P479, "L1").Length > 0 ||
						GetString(P479, "L11").Length > 0 ||
						GetString(P479, "L21").Length > 0)
					{
						if (Netfile.L5527 == 1 && ProvSymbol.Equals("MA"))
						{
							return 0;
						}

						return 1;
					}

					return 0;
				}
				catch (Exception)
				{
				}
				return 0;
			}
		}
		/// <summary>
		/// Throws a plain Exception here, so only an override produces a document.
		/// </summary>
		public virtual System.Xml.XmlDocument GenQCNetFile(NetfileProgress progress, bool forPrint, bool forRefile)
		{
			throw new Exception("Not implemented");
		}
	}
}
