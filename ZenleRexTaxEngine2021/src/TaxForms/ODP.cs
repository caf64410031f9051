/*
 * Checks a return for filing errors, clears flags that conflict with computed totals, loads tables
 * from embedded XML resources, writes form lines to a text stream, and keeps filing history and
 * status rows in a database. PDK drives output: it walks qualifying rows and then linked forms,
 * calling the overridable EYK and IYK members, and threads the running line count and form index
 * through each call by ref. JDK and ZDK read the same kind of mapping table, and each row selects
 * a source value and a format. JDK writes one line per non-empty value, while ZDK joins the values
 * into one delimited string. The string helpers clean values with regex patterns chosen by B, then
 * cut or pad them to fixed widths. QDK compares the stored status with the current totals and, on
 * a difference, calls NDK and stamps the time; NYK zeroes the same columns and clears that stamp.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using ZenleRex.TaxEngine2021.TaxDataRep;
using ZenleRex.TaxEngine2021.TaxClient;

namespace ZenleRex.TaxEngine2021.TaxForms
{
	public
		abstract partial class ODP : LRT
	{
		/// <summary>
		/// Collects every failing check into one collection instead of stopping at the first, so an
		/// empty collection means no check failed. skipDeceased and skipDeceasedOverride only
		/// suppress NETFILE_DEAD, and only in the VRT.JK branch.
		/// </summary>
		public StringCollection HYK(bool skipDeceased, bool skipDeceasedOverride = false)
		{
			StringCollection errors = new StringCollection();
			string sin = YK.L.ToString();
			// An 8-character value that starts with either of two prefixes gets ENT.P(264) in
			// front before the length test. Any other 8-character value reaches the test unchanged
			// and is reported.
			if (sin.Length == 8)
			{
				if (sin.StartsWith(ENT.P(545)) || sin.StartsWith(ENT.P(551)))
				{
					sin = ENT.P(264) + sin;
				}
			}
			if (sin.Length != 9)
			{
				errors.Add(MET.E(QET.SIN_ZERO));
			}
			if (HWK(ENT.P(970), ENT.P(9358)).Length > 0)
			{
				errors.Add(MET.E(QET.LEFT_CANADA));
			}
			if (BWK(KEK(ENT.P(191), ENT.P(9385))))
			{
				errors.Add(MET.E(QET.CAIS_ERROR));
			}
			// At most one of the three flags may be set. Two or three set flags add a single
			// error, not one per extra flag.
			int count = 0;
			if (BWK(LWK(ENT.P(4471), ENT.P(9402)))) count++;
			if (BWK(LWK(ENT.P(4482), ENT.P(9413)))) count++;
			if (BWK(LWK(ENT.P(4493), ENT.P(9428)))) count++;
			if (count > 1)
			{
				errors.Add(MET.E(QET.RC267_RC268_RC269));
			}
			// In the VRT.JK branch the deceased and bankrupt errors are independent. In the other
			// branch the combined error needs both R.SL and R.YH.
			if (VRT.JK)
			{
				if (R.SL && !skipDeceased && !skipDeceasedOverride)
				{
					errors.Add(MET.E(QET.NETFILE_DEAD));
				}
				if (R.YH)
				{
					errors.Add(MET.E(QET.NETFILE_BANKRUP));
				}
			}
			else
			{
				if (R.SL)
				{
					if (R.YH)
					{
						errors.Add(MET.E(QET.EFILE_DEAD_BANKRUP));
					}
				}
				if (R.YH)
				{
					// Substring(4, 2) and Substring(6, 2) need a date of at least 8 characters,
					// so a shorter value is not checked. Convert.ToInt32 needs digits there, and
					// a non-numeric value throws here instead of adding an error.
					string date = HWK(ENT.P(970), ENT.P(9437));
					int month = 0;
					int day = 0;
					if (date.Length >= 8)
					{
						month = System.Convert.ToInt32(date.Substring(4, 2));
						day = System.Convert.ToInt32(date.Substring(6, 2));
					}
					// A date shorter than 8 characters leaves month and day at 0, so no error is
					// added. A value whose characters 5 to 8 are 0101 gives month 1 and day 1 and
					// adds the error.
					if (month == 1 && day == 1)
					{
						errors.Add(MET.E(QET.EFILE_BANKRUP_JAN1));
					}
				}
			}
			return errors;
		}
		/// <summary>
		/// Tests three fields in order, each trimmed, and stops at the first non-blank one. It
		/// returns false only when all three are blank or whitespace.
		/// </summary>
		private bool OEK()
		{
			if (HWK(ENT.P(1554), ENT.P(1563)).Trim().Length == 0)
			{
				if (HWK(ENT.P(1554), ENT.P(1591)).Trim().Length == 0)
				{
					return HWK(ENT.P(1554), ENT.P(1619)).Trim().Length != 0;
				}
			}
			return true;
		}
		/// <summary>
		/// The base returns a new empty collection on each read, so anything added to it by a
		/// caller is lost. Overrides supply real content.
		/// </summary>
		protected
			virtual StringCollection PYK
		{
			get
			{
				return new StringCollection();
			}
		}
		public virtual StringCollection BYK
		{
			get
			{
				return new StringCollection();
			}
		}
		/// <summary>
		/// Forwards false to the VO overload that takes a flag.
		/// </summary>
		public StringCollection VO()
		{
			return VO(false);
		}
		/// <summary>
		/// Every flag test and clear here is skipped unless the value read first truncates to 0.
		/// Later checks read the stored values again, so a flag cleared by an earlier step is not
		/// tested a second time.
		/// </summary>
		public void UYK()
		{
			if ((int)LWK(ENT.P(6316), ENT.P(7041)) == 0)
			{
				if (LWK(ENT.P(6316), ENT.P(8962)) == 1.0)
				{
					// && binds tighter than ||, so this reads HK.BK < 0 || (HK.HL < 0 && XK.PK >
					// 0). A negative HK.BK alone is enough to clear the flag.
					if ((int)HK.BK < 0 || (int)HK.HL < 0 && (int)XK.PK > 0)
					{
						UEK(ENT.P(6316), ENT.P(8962), 0.0);
					}
				}
				// Grouped by precedence as (flag == 1.0 && HK.TK < 0) || (UWK(HK.RL) &&
				// EWK(HK.TK)). The inner EWK test on the flag still has to pass before it is
				// cleared.
				if (LWK(ENT.P(6316), ENT.P(2055)) == 1.0 && (int)HK.TK < 0 || UWK(HK.RL) && EWK(HK.TK))
				{
					if (EWK(LWK(ENT.P(6316), ENT.P(2055))))
					{
						UEK(ENT.P(6316), ENT.P(2055), 0.0);
					}
				}
				if (UWK(Q.HK) || UWK(Q.IK))
				{
					if (LWK(ENT.P(6316), ENT.P(2031)) == 1.0)
					{
						UEK(ENT.P(6316), ENT.P(2031), 0.0);
					}
					// This flag can be cleared here and then tested again at the next two steps. A
					// cleared value no longer equals 1.0, so those steps are skipped.
					if (LWK(ENT.P(6316), ENT.P(7427)) == 1.0)
					{
						UEK(ENT.P(6316), ENT.P(7427), 0.0);
					}
				}
				if (LWK(ENT.P(6316), ENT.P(7427)) == 1.0)
				{
					if (UWK(Q.TK))
					{
						UEK(ENT.P(6316), ENT.P(7427), 0.0);
					}
				}
				if (LWK(ENT.P(6316), ENT.P(7427)) == 1.0)
				{
					// The integer sum is compared with 0.0 after promotion to double. For example,
					// Q.TK 100, Q.IK 50 and Q.XK 120 give 30, which clears the flag.
					if ((int)Q.TK + (int)Q.IK - (int)Q.XK > 0.0)
					{
						UEK(ENT.P(6316), ENT.P(7427), 0.0);
					}
				}
				if (EWK(LWK(ENT.P(6316), ENT.P(7041))))
				{
					if (LWK(ENT.P(6316), ENT.P(2031)) == 1.0)
					{
						if ((int)Q.IK - (int)Q.XK > 0.0)
						{
							UEK(ENT.P(6316), ENT.P(2031), 0.0);
						}
					}
				}
				// Runs once the flag checks finish, whether or not any flag was cleared.
				R.TB(ENT.P(6316));
			}
			// (int) truncates toward zero, so a stored value such as 0.4 counts as zero here. It
			// is then written back as exactly 0.0, but only when one of the two other values is
			// non-zero after truncation.
			if ((int)LWK(ENT.P(5398), ENT.P(5418)) != 0 || (int)LWK(ENT.P(5398), ENT.P(5405)) != 0)
			{
				if ((int)LWK(ENT.P(5398), ENT.P(5431)) == 0)
				{
					UEK(ENT.P(5398), ENT.P(5431), 0.0);
				}
			}
			R.TB(ENT.P(1483));
			if (WWK(Q.S))
			{
				R.TB(ENT.P(5078));
			}
			// WYK throws in the base class, so on a type that does not override it this line
			// throws after the earlier updates have already been applied.
			if (WYK.Equals(ENT.P(3572)))
			{
				if (WWK(C.KL))
				{
					C.HL = C.CK;
				}
			}
		}
		/// <summary>
		/// The resource name is VTK joined to a fixed suffix and must match the embedded name
		/// exactly. Only the named table is returned from the loaded set.
		/// </summary>
		protected
			DataTable YDK()
		{
			Stream stream = System.Reflection.
				Assembly.GetExecutingAssembly().
				GetManifestResourceStream(
				VTK + ENT.P(8498));
			using (DataSet dataSet = new DataSet())
			{
				dataSet.ReadXml(stream);
				return dataSet.Tables[ENT.P(9466)];
			}
		}
		/// <summary>
		/// The base throws. KDK builds its resource name from this value, so KDK can only work on a
		/// type that overrides it.
		/// </summary>
		protected
			virtual string TYK
		{
			get
			{
				throw new ApplicationException(ENT.P(9491));
			}
		}
		public DataTable KDK()
		{
			Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(VTK + ENT.P(2432) + TYK);
			using (DataSet dataSet = new DataSet())
			{
				dataSet.ReadXml(stream);
				return dataSet.Tables[ENT.P(4407)];
			}
		}
		/// <summary>
		/// The DataSet is loaded into the static WL on the first call and reused by every later
		/// call and instance, so the resource is read only once. A table name that is not in the
		/// set gives null from the Tables indexer.
		/// </summary>
		public static DataTable LDK(string tableName)
		{
			if (WL == null)
			{
				Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(VTK + ENT.P(9546));
				WL = new DataSet();
				WL.ReadXml(stream);
			}
			if (WL != null)
			{
				return WL.Tables[tableName];
			}
			return null;
		}
		public
			virtual string WYK
		{
			get
			{
				throw new ApplicationException(ENT.P(9575));
			}
		}
		/// <summary>
		/// PDK replaces its running line count with the value returned here. The base writes
		/// nothing and returns 0.
		/// </summary>
		protected
			virtual int EYK(int row, StreamWriter writer, int lineCount, int formIndex)
		{
			return 0;
		}
		protected
			virtual void DYK(CRAXML.SelectedFinancialDataType data, int index)
		{
		}
		protected
			virtual string GYK(int index)
		{
			return "";
		}
		/// <summary>
		/// The base throws. PDK calls this overload for forms in the fourth group, and for the form
		/// in the third group when flag is false.
		/// </summary>
		public
			virtual int IYK(StreamWriter writer, int lineCount, int formIndex)
		{
			throw new ApplicationException(ENT.P(9636));
		}
		public
			virtual void VYK(CRAXML.SelectedFinancialDataType data, int index)
		{
			throw new ApplicationException(ENT.P(9636));
		}
		/// <summary>
		/// The base throws. PDK calls this overload, which takes flag, for forms in the first two
		/// groups.
		/// </summary>
		public
			virtual int IYK(StreamWriter writer, bool flag, int lineCount, int formIndex)
		{
			throw new ApplicationException(ENT.P(9636));
		}
		public string AYK(HXT tracker)
		{
			return PTK(tracker);
		}
		public string JYK(HXT tracker)
		{
			return HTK(tracker);
		}
		/// <summary>
		/// True when YK.AK equals either of two values; otherwise the result comes from RTK(5522).
		/// </summary>
		private bool HDK
		{
			get
			{
				if (!YK.AK.Equals(ENT.P(545)))
				{
					if (!YK.AK.Equals(ENT.P(548)))
					{
						return RTK(5522);
					}
				}
				return true;
			}
		}
		/// <summary>
		/// Writes in a fixed order: table rows that pass OO, then up to 24 forms of one kind, then
		/// up to 6 of another, then one form only when flag is false, then RXT.YO forms of a fourth
		/// kind. Each item written adds one to formIndex and calls tracker.K once. A slot that is
		/// null or has CO false is skipped and uses no index. For example, two passing rows and one
		/// present form add 3 to formIndex.
		/// </summary>
		protected void PDK(StreamWriter writer, HXT tracker, bool flag, ref int lineCount, ref int formIndex)
		{
			ODP form;
			DataTable table = R.JP(ENT.P(191));
			int row = 0;
			while (row < table.Rows.Count)
			{
				if (OO(row))
				{
					lineCount = EYK(row, writer, lineCount, formIndex);
					formIndex++;
					tracker.K();
				}
				row++;
			}
			for (int i = 0; i < 24; i++)
			{
				form = R.DT(ENT.P(202), i);
				if (form != null && form.CO)
				{
					lineCount = form.IYK(writer, flag, lineCount, formIndex);
					formIndex++;
					tracker.K();
				}
			}
			for (int i = 0; i < 6; i++)
			{
				form = R.DT(ENT.P(217), i);
				if (form != null && form.CO)
				{
					lineCount = form.IYK(writer, flag, lineCount, formIndex);
					formIndex++;
					tracker.K();
				}
			}
			if (!flag)
			{
				form = R.DT(ENT.P(176), 0);
				if (form != null && form.CO)
				{
					lineCount = form.IYK(writer, lineCount, formIndex);
					formIndex++;
					tracker.K();
				}
			}
			for (int i = 0; i < RXT.YO; i++)
			{
				form = R.DT(ENT.P(232), i);
				if (form != null && form.CO)
				{
					lineCount = form.IYK(writer, lineCount, formIndex);
					formIndex++;
					tracker.K();
				}
			}
		}
		/// <summary>
		/// Appends to a file that already exists and returns without doing anything when the file
		/// is missing. Each of the two records ends with a carriage return only, with no line feed.
		/// </summary>
		public
			static void BDK(string path)
		{
			if (!File.Exists(path))
			{
				return;
			}
			FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
			char cr = Convert.ToChar(13);
			// The encoding is looked up by name with Encoding.GetEncoding.
			StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(ENT.P(9669)));
			string code = Convert.ToString(VRT.MK);
			string prefix = Convert.ToString(VRT.A);
			// Left-pads the code with zeros to 9 characters, so "1234" becomes "000001234". A code
			// longer than 9 characters keeps only its first 9.
			string paddedCode = UDK(code, 9, '0');
			writer.Write(ENT.P(9690) + prefix + ENT.P(8328) + code + cr.ToString());
			writer.Write(ENT.P(9697) + paddedCode + cr.ToString());
			writer.Flush();
			writer.Close();
			stream.Close();
		}
		/// <summary>
		/// Unlike the public UDK overload, which pads on the left with a chosen character, this one
		/// pads on the right with spaces. For example, ("AB", 4) gives "AB  ", and a longer value
		/// is cut to its first length characters.
		/// </summary>
		static string UDK(string value, int length)
		{
			string result = value;
			if (result.Length > length)
			{
				result = result.Substring(0, length);
			}
			else
			{
				result = result.PadRight(length, ' ');
			}
			return result;
		}
		public string TDK(string value, int length)
		{
			return UDK(value, length);
		}
		/// <summary>
		/// A value longer than length is cut and then trimmed, so ("  ab  ", 3) gives "a". Values
		/// of 2 or more characters are trimmed, while a single character or an empty string is
		/// returned unchanged.
		/// </summary>
		public string WDK(string value, int length)
		{
			if (value.Length > length)
			{
				return value.Substring(0, length).Trim();
			}
			if (value.Length > 1)
			{
				return value.Trim();
			}
			return value;
		}
		/// <summary>
		/// B chooses the pattern, and when B is set the replacement step runs first. While the
		/// value starts with ENT.P(2432) its first character is dropped, and then every regex match
		/// is removed.
		/// </summary>
		public string EDK(string value)
		{
			if (B)
			{
				string cleaned = value.Replace(ENT.P(9710), ENT.P(9713));
				while (cleaned.StartsWith(ENT.P(2432)))
				{
					cleaned = cleaned.Substring(1);
				}
				 string pattern = ENT.P(9716);
				 return Regex.Replace(cleaned, pattern, string.Empty);
			}
			else
			{
				string trimmed = value;
				while (trimmed.StartsWith(ENT.P(2432)))
				{
					trimmed = trimmed.Substring(1);
				}
				 string pattern = ENT.P(9825);
				return Regex.Replace(trimmed, pattern, string.Empty);
			}
		}
		/// <summary>
		/// The same as EDK except that leading characters are not stripped before the regex
		/// removal.
		/// </summary>
		public string DDK(string value)
		{
            if (B)
			{
				string replaced = value.Replace(ENT.P(9710), ENT.P(9713));
				string pattern = ENT.P(9936);
				return Regex.Replace(replaced, pattern, string.Empty);
			}
			else
			{
				string pattern = ENT.P(10051);
				return Regex.Replace(value, pattern, string.Empty);
			}
		}
		/// <summary>
		/// Cleaning happens before the cut, so length counts only the characters that remain.
		/// </summary>
		public string DDK(string value, int length)
		{
			string result = DDK(value);
			if (result.Length > length)
			{
				result = result.Substring(0, length);
			}
			return result;
		}
		public string GDK(string value)
		{
			if (B)
			{
				string pattern = ENT.P(10168);
				return Regex.Replace(value, pattern, string.Empty);
			}
			else
			{
				string pattern = ENT.P(10267);
				return Regex.Replace(value, pattern, string.Empty);
			}
		}
		/// <summary>
		/// The input is trimmed before cleaning, and the cleaned result is cut to length.
		/// </summary>
		public string EDK(string value, int length)
		{
			string result = EDK(value.Trim());
			if (result.Length > length)
			{
				result = result.Substring(0, length);
			}
			return result;
		}
		/// <summary>
		/// After the regex step, every occurrence of ENT.P(2432) is removed, not just leading ones.
		/// </summary>
		public string GDK(string value, int length)
		{
			string result = GDK(value.Trim()).Replace(ENT.P(2432), string.Empty);
			if (result.Length > length)
			{
				return result.Substring(0, length);
			}
			return result;
		}
		/// <summary>
		/// The value is cut to maxLength first and then right-padded to width. With width 5 and
		/// maxLength 10, "abc" gives "abc  " and a 12-character value keeps its first 10
		/// characters.
		/// </summary>
		public string EDK(string value, int width, int maxLength)
		{
			string result = EDK(value, maxLength);
			if (result.Length < width)
			{
				return result.PadRight(width, ' ');
			}
			return result;
		}
		public string GDK(string value, int width, int maxLength)
		{
			string result = GDK(value, maxLength);
			// The test ignores surrounding whitespace, but Substring(1) drops the first character
			// of the untrimmed result, and it does this only once.
			if (result.Trim().StartsWith(ENT.P(383)))
			{
				result = result.Substring(1);
			}
			if (result.Length < width)
			{
				return result.PadRight(width, ' ');
			}
			return result;
		}
		/// <summary>
		/// Pads on the left, so ("42", 5, '0') gives "00042". A longer value keeps its leftmost
		/// characters, so ("123456", 4, '0') gives "1234".
		/// </summary>
		public static string UDK(string value, int length, char padChar)
		{
			string result = value;
			if (result.Length > length)
			{
				result = result.Substring(0, length);
			}
			else
			{
				result = result.PadLeft(length, padChar);
			}
			return result;
		}
		/// <summary>
		/// The right-padding counterpart of UDK: ("42", 5, '0') gives "42000", and longer values
		/// are cut in the same way.
		/// </summary>
		public static string IDK(string value, int length, char padChar)
		{
			string result = value;
			if (result.Length > length)
			{
				result = result.Substring(0, length);
			}
			else
			{
				result = result.PadRight(length, padChar);
			}
			return result;
		}
		public string TDK(string value, int length, char padChar)
		{
			return UDK(value, length, padChar);
		}
		public string VDK(string value, int length, char padChar)
		{
			return IDK(value, length, padChar);
		}
		/// <summary>
		/// A linear search of EL. JDK and ZDK use it so that listed codes can output decimal
		/// amounts of 0.02 or less.
		/// </summary>
		private bool ADK(string code)
		{
			foreach (string item in EL)
			{
				if (item.Equals(code))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Rows with an empty key column are skipped, and each remaining row is handled by the type
		/// in its type column. A type that matches none of the branches writes nothing. Each line
		/// written adds one to the returned count. The code column goes through int.Parse in every
		/// branch except the text branch, so a non-numeric code throws a FormatException there. The
		/// text branch writes without an RTK check.
		/// </summary>
		private int JDK(StreamWriter writer, DataTable table, int lineCount)
		{
			double amount;
			string text;
			int number;
			char cr = Convert.ToChar(13);
			foreach (DataRow row in table.Rows)
			{
				if (row[ENT.P(3827)].ToString().Length != 0)
				{
					string type = row[ENT.P(3834)].ToString();
					if (type == ENT.P(3843))
					{
						// When the source column matches ENT.P(3874) the value comes from KEK;
						// otherwise it comes from LWK.
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							amount = KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							amount = LWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						amount = Math.Round(amount, 2);
						// The cast truncates toward zero, so 0.75 is skipped and -3.9 is written
						// as -3.
						if ((int)amount != 0)
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								text = Convert.ToString((int)amount);
								writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(8328) + text + cr.ToString());
								lineCount++;
							}
						}
					}
					else if (type == ENT.P(3846))
					{
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							amount = KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							amount = LWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						amount = Math.Round(amount, 2);
						// Amounts of 0.02 or less, including negative amounts, pass only when
						// their code is listed in EL. BWK must also accept the amount.
						if (BWK(amount) && (amount > 0.02 || ADK(row[ENT.P(3894)].ToString())))
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								text = FDK(amount);
								writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(8328) + text + cr.ToString());
								lineCount++;
							}
						}
					}
					else if (type == ENT.P(5395))
					{
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							number = (int)KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							number = PWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						if (number != 0)
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								text = Convert.ToString(number);
								writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(10377) + text + cr.ToString());
								lineCount++;
							}
						}
					}
					else if (type == ENT.P(8292))
					{
						text = HWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						if (text.Length != 0)
						{
							writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(8328) + text + cr.ToString());
							lineCount++;
						}
					}
					else if (type == ENT.P(2013))
					{
						if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
						{
							string flag = HWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString()).ToUpper();
							if (JEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString()))
							{
								writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(10382) + cr.ToString());
								lineCount++;
							}
							else if (flag.Equals(ENT.P(8331)))
							{
								writer.Write(ENT.P(10368) + row[ENT.P(3894)].ToString() + ENT.P(10389) + cr.ToString());
								lineCount++;
							}
						}
					}
				}
			}
			return lineCount;
		}
		/// <summary>
		/// Keeps at most two characters after the ENT.P(2432) separator, cutting rather than
		/// rounding, which is why callers round to two places first. One character after the
		/// separator gets ENT.P(264) appended, and no separator gets ENT.P(753) appended. The
		/// separator is then removed, and leading zeros are trimmed. Convert.ToString formats with
		/// the current culture, so the separator found here depends on that culture.
		/// </summary>
		protected static string FDK(double amount)
		{
			string text = Convert.ToString(amount);
			if (text.IndexOf(ENT.P(2432)) == -1)
			{
				text += ENT.P(753);
			}
			else
			{
				int dot = text.IndexOf(ENT.P(2432));
				if (dot + 3 <= text.Length)
				{
					text = text.Substring(0, dot + 3);
				}
				else if (dot + 2 <= text.Length)
				{
					text = text.Substring(0, dot + 2);
					text += ENT.P(264);
				}
				else
				{
					text += ENT.P(753);
				}
				text = text.Replace(ENT.P(2432), "");
			}
			if (text.Equals(ENT.P(10396)))
			{
				text = ENT.P(264);
			}
			else if (text.StartsWith(ENT.P(264)))
			{
				text = text.TrimStart('0');
			}
			return text;
		}
		/// <summary>
		/// Builds one string instead of lines. The first flag puts ENT.P(383) only between entries,
		/// never in front of the first one. Amounts are written as absolute values, with
		/// ENT.P(10403) in front when the amount is negative. Returns an empty string when no row
		/// produces a value.
		/// </summary>
		private string ZDK(DataTable table)
		{
			double amount;
			string text;
			int number;
			bool first = true;
			string result = "";
			foreach (DataRow row in table.Rows)
			{
				if (row[ENT.P(3827)].ToString().Length != 0)
				{
					string type = row[ENT.P(3834)].ToString();
					if (type == ENT.P(3843))
					{
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							amount = KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							amount = LWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						amount = Math.Round(amount, 2);
						if ((int)amount != 0)
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								if (!first)
								{
									result += ENT.P(383);
								}
								else
								{
									first = false;
								}
								// Math.Abs is applied before truncation, so -3.9 becomes 3 and the
								// negative marker is added on the next line.
								text = Convert.ToString((int)Math.Abs(amount));
								result = result + row[ENT.P(3894)].ToString() + ((amount < 0.0) ? ENT.P(10403) : "") + text;
							}
						}
					}
					else if (type == ENT.P(3846))
					{
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							amount = KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							amount = LWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						amount = Math.Round(amount, 2);
						if (BWK(amount) && (amount > 0.02 || ADK(row[ENT.P(3894)].ToString())))
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								text = Convert.ToString(Math.Abs(amount));
								if (text.IndexOf(ENT.P(2432)) == -1)
								{
									text += ENT.P(753);
								}
								else
								{
									int dot = text.IndexOf(ENT.P(2432));
									if (dot + 3 <= text.Length)
									{
										text = text.Substring(0, dot + 3);
									}
									else if (dot + 2 <= text.Length)
									{
										text = text.Substring(0, dot + 2);
										text += ENT.P(264);
									}
									else
									{
										text += ENT.P(753);
									}
									text = text.Replace(ENT.P(2432), "");
								}
								if (text.Equals(ENT.P(10396)))
								{
									text = ENT.P(264);
								}
								else if (text.StartsWith(ENT.P(264)))
								{
									// Drops a single leading character here. The TrimStart('0')
									// further down then removes any zeros still left at the front.
									text = text.Substring(1, text.Length - 1);
								}
								if (!first)
								{
									result += ENT.P(383);
								}
								else
								{
									first = false;
								}
								text = text.TrimStart('0');
								result = result + row[ENT.P(3894)].ToString() + ((amount < 0.0) ? ENT.P(10403) : "") + text;
							}
						}
					}
					else if (type == ENT.P(5395))
					{
						if (row[ENT.P(3853)].Equals(ENT.P(3874)))
						{
							number = (int)KEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						else
						{
							number = PWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						}
						if (number != 0)
						{
							if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
							{
								if (!first)
								{
									result += ENT.P(383);
								}
								else
								{
									first = false;
								}
								text = Convert.ToString(number);
								// For the two listed codes, a one-digit number gets ENT.P(264) in
								// front, so it always has two characters.
								if (text.Length == 1)
								{
									if (row[ENT.P(3894)].ToString().Equals(ENT.P(8295)) || row[ENT.P(3894)].ToString().Equals(ENT.P(8306)))
									{
										text = ENT.P(264) + text;
									}
								}
								result = result + row[ENT.P(3894)].ToString() + text;
							}
						}
					}
					else if (type == ENT.P(8292))
					{
						text = HWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString());
						if (text.Length != 0)
						{
							if (!first)
							{
								result += ENT.P(383);
							}
							else
							{
								first = false;
							}
							result = result + row[ENT.P(3894)].ToString() + text;
						}
					}
					else if (type == ENT.P(2013))
					{
						if (RTK(int.Parse(row[ENT.P(3894)].ToString())))
						{
							string flag = HWK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString()).ToUpper();
							if (JEK(row[ENT.P(3883)].ToString(), row[ENT.P(3827)].ToString()))
							{
								if (!first)
								{
									result += ENT.P(383);
								}
								else
								{
									first = false;
								}
								result = result + row[ENT.P(3894)].ToString() + ENT.P(545);
							}
							else if (flag.Equals(ENT.P(8331)))
							{
								if (!first)
								{
									result += ENT.P(383);
								}
								else
								{
									first = false;
								}
								result = result + row[ENT.P(3894)].ToString() + ENT.P(548);
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// A linear membership test against DL.
		/// </summary>
		protected
			bool RDK(string code)
		{
			foreach (string item in DL)
			{
				if (code.Equals(item))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the GL table object itself, so any change a caller makes is visible to this
		/// form.
		/// </summary>
		public
			TaxDataRep.FilingsTabDataTable FYK
		{
			get
			{
				return GL;
			}
		}
		public TaxDataRep.FilingsValuesDataTable ZYK
		{
			get
			{
				return IL;
			}
		}
		/// <summary>
		/// Calls R.KL.S() only when R.KL.R is null, then returns R.KL.R.
		/// </summary>
		private IDbConnection XDK
		{
			get
			{
				if (R.KL.R == null)
				{
					R.KL.S();
				}
				return R.KL.R;
			}
		}
		/// <summary>
		/// The new sequence number is the first row's T plus 1. It is stored back only after the
		/// insert succeeds. A failed command is caught and ignored, so the next call uses the same
		/// number again. R.LP runs in both cases.
		/// </summary>
		public void RYK(string fileName, string description)
		{
			IDbConnection connection = XDK;
			R.KL.KK(R.IP.FileHistory);
			DateTime now = DateTime.Now;
			// Built from ToShortDateString and a format string, so the text depends on the current
			// culture.
			string timestamp = now.ToShortDateString() + ENT.P(280) + now.ToString(ENT.P(10406));
			int sequence = ((R.IP.SequenceNumb.Rows[0] as TaxDataRep.QSU).T + 1);
			string sql = ENT.P(10417);
			IDbCommand command = connection.CreateCommand();
			command.CommandText = sql;
			IDbDataParameter parameter = command.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = ENT.P(3534);
			parameter.Size = 0;
			parameter.Value = R.CK;
			command.Parameters.Add(parameter);
			parameter = command.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = ENT.P(3527);
			parameter.Size = 0;
			parameter.Value = sequence;
			command.Parameters.Add(parameter);
			IDbDataParameter dateParameter = command.CreateParameter();
			dateParameter.DbType = DbType.String;
			dateParameter.ParameterName = ENT.P(10577);
			dateParameter.Size = timestamp.Length;
			dateParameter.Value = timestamp;
			command.Parameters.Add(dateParameter);
			IDbDataParameter descriptionParameter = command.CreateParameter();
			descriptionParameter.DbType = DbType.String;
			descriptionParameter.ParameterName = ENT.P(10594);
			descriptionParameter.Size = description.Length;
			descriptionParameter.Value = description;
			command.Parameters.Add(descriptionParameter);
			IDbDataParameter fileParameter = command.CreateParameter();
			fileParameter.DbType = DbType.String;
			fileParameter.ParameterName = ENT.P(10603);
			fileParameter.Size = fileName.Length;
			fileParameter.Value = fileName;
			command.Parameters.Add(fileParameter);
			try
			{
				command.ExecuteNonQuery();
				R.DB(R.IP.SequenceNumb, ENT.P(10610), sequence);
			}
			catch (Exception)
			{ }
			R.LP();
		}
		/// <summary>
		/// The default is EK.TB. NDK writes this value and QDK compares against it, so an override
		/// changes both in the same way.
		/// </summary>
		protected
			virtual double XYK
		{
			get
			{
				return EK.TB;
			}
		}
		/// <summary>
		/// Writes the nine current totals in the same order that QDK compares them. An exception
		/// stops the remaining writes and is ignored.
		/// </summary>
		private void NDK()
		{
			try
			{
				R.DB(R.IP.FedRetStatus, ENT.P(10641), HK.FL);
				R.DB(R.IP.FedRetStatus, ENT.P(10656), O.GK);
				R.DB(R.IP.FedRetStatus, ENT.P(10671), Q.DL);
				R.DB(R.IP.FedRetStatus, ENT.P(10686), S.XP);
				R.DB(R.IP.FedRetStatus, ENT.P(10701), XYK);
				R.DB(R.IP.FedRetStatus, ENT.P(10712), C.D);
				R.DB(R.IP.FedRetStatus, ENT.P(10727), C.V);
				R.DB(R.IP.FedRetStatus, ENT.P(10742), C.MK);
				R.DB(R.IP.FedRetStatus, ENT.P(10757), C.CK);
			}
			catch (Exception)
			{ }
		}
		/// <summary>
		/// Zeroes the nine totals and clears the timestamp column that QDK fills.
		/// </summary>
		public void NYK()
		{
			try
			{
				R.DB(R.IP.FedRetStatus, ENT.P(10641), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10656), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10671), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10686), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10701), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10712), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10727), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10742), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10757), 0.0);
				R.DB(R.IP.FedRetStatus, ENT.P(10772), "");
			}
			catch (Exception)
			{ }
		}
		/// <summary>
		/// Only runs when the lookup text chosen by VRT.FK is at least 4 characters long. If every
		/// stored total passes GWK against 0.0, as after NYK, nothing is written even when the
		/// current totals are non-zero. Otherwise a change against any current total calls NDK and
		/// stamps the time.
		/// </summary>
		public void QDK()
		{
			TaxDataRep.GXU status = R.IP.FedRetStatus.Rows[0] as TaxDataRep.GXU;
			string text = VRT.JL.TU(ENT.P(970), ENT.P(7456));
			if ((int)VRT.FK != 0)
			{
				text = VRT.JL.TU(ENT.P(5484), ENT.P(7456));
			}
			if (text.Length >= 4)
			{
				bool changed = false;
				if (!GWK(status.P, 0.0) || (!GWK(status.B, 0.0) || (!GWK(status.U, 0.0) || (!GWK(status.T, 0.0) || (!GWK(status.W, 0.0) || (!GWK(status.E, 0.0) || (!GWK(status.D, 0.0) || (!GWK(status.V, 0.0) || !GWK(status.A, 0.0)))))))))
				{
					changed = !(GWK(status.P, HK.FL) && GWK(status.B, O.GK) && GWK(status.U, Q.DL) && GWK(status.T, S.XP) && GWK(status.W, XYK) && GWK(status.E, C.D) && GWK(status.D, C.V) && GWK(status.V, C.MK) && GWK(status.A, C.CK));
				}
				if (changed)
				{
					NDK();
					DateTime now = DateTime.Now;
					string timestamp = now.ToShortDateString() + ENT.P(280) + now.ToString(ENT.P(10406));
					R.DB(R.IP.FedRetStatus, ENT.P(10772), timestamp);
				}
			}
		}
		/// <summary>
		/// Each of the three commands has its own try block, so one failure does not stop the
		/// others. After them, four sequence columns are reset to 0 and the timestamp is cleared.
		/// An exception in XDK or in R.DB skips the remaining resets.
		/// </summary>
		public void QYK()
		{
			try
			{
				IDbCommand command = XDK.CreateCommand();
				try
				{
					command.CommandText = ENT.P(10787) + R.CK.ToString();
					command.ExecuteNonQuery();
				}
				catch (Exception)
				{ }
				try
				{
					command.CommandText = ENT.P(10864) + R.CK.ToString();
					command.ExecuteNonQuery();
				}
				catch (Exception)
				{ }
				try
				{
					command.CommandText = ENT.P(10937) + R.CK.ToString();
					command.ExecuteNonQuery();
				}
				catch (Exception)
				{ }
				R.DB(R.IP.SequenceNumb, ENT.P(11012), 0);
				R.DB(R.IP.SequenceNumb, ENT.P(11029), 0);
				R.DB(R.IP.SequenceNumb, ENT.P(11052), 0);
				R.DB(R.IP.SequenceNumb, ENT.P(10610), 0);
				R.DB(R.IP.FedRetStatus, ENT.P(10772), "");
				R.LP();
			}
			catch (Exception)
			{ }
		}
	}
}
