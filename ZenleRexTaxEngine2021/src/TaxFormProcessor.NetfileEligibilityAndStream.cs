/*
 * Checks whether a return may be filed electronically, adjusts netfile options and amounts before
 * sending, and writes the text-based netfile records. The eligibility and fiscal-date checks add
 * localized messages to a StringCollection, which the caller then inspects. The record writers
 * emit lines of the form "#code.value", each ended by a carriage return. GenBySupported takes its
 * values from a mapping table, and GenProfNetfile chains the SFD generators through shared segment
 * and SFD id counters. ProvSymbol and ProvNetfile throw in this base class, so a subclass must
 * override them before any call that reads them. The string helpers pad, truncate and filter names
 * and addresses to fixed field sizes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

using ZenleRex.TaxEngine2021.CRAXML;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
	/// Abstract class for Specific Tax Forms.
	/// Implements common interface and functions between all Tax forms
	/// but also embeds some tax forms specific processing like Net file generation.
	/// </summary>
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// Lets the DateTime constructor judge the date, so month and day ranges and leap years
		/// need no checks here; for example, 2021-02-29 makes the constructor throw, and false is
		/// returned.
		/// </summary>
		public bool DateIsValid(int year, int month, int day) {
			try {
				new DateTime(year, month, day);
			}
			catch (Exception) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Expects yyyyMMdd. A string that is too short, or has non-digit parts, makes Substring or
		/// Convert throw; both are caught and give false. For example, "20200229" is true and
		/// "20210229" is false.
		/// </summary>
		public bool DateIsValid(string date) {
			try {
				int year = Convert.ToInt32(date.Substring(0, 4));
				int month = Convert.ToInt32(date.Substring(4, 2));
				int day = Convert.ToInt32(date.Substring(6, 2));
				new DateTime(year, month, day);
			}
			catch (Exception) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both dates are yyyyMMdd strings. A wrong length only adds the matching error and skips
		/// the other checks. Otherwise, every failed rule adds its own message tagged with
		/// CCRAForm, so one call can report several errors. Example: 20200601 to 20220101 passes
		/// both year rules, but the year difference is 2, so it adds FiscalYearMoreThanOneYear.
		/// </summary>
		protected void FiscalDateCheck(StringCollection errors, string from_date, string to_date, bool isLast, string CCRAForm)
		{
			bool is_empty_date = false;
			if (from_date.Length != 8) {
				errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearStartError, CCRAForm));
				is_empty_date = true;
			}
			if (to_date.Length != 8) {
				errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.MissFiscalYearEnd, CCRAForm));
				is_empty_date = true;
			}
			if (!is_empty_date) {
				int from_year = -1, from_month = -1, from_day = -1;
				int to_year = -1, to_month = -1, to_day = -1;
				// A parse failure is swallowed and leaves the -1 defaults, so the DateTime
				// constructors below throw and report the bad day instead.
				try {
						from_year = Convert.ToInt32(from_date.Substring(0, 4));
						from_month = Convert.ToInt32(from_date.Substring(4, 2));
						from_day = Convert.ToInt32(from_date.Substring(6, 2));
						to_year = Convert.ToInt32(to_date.Substring(0, 4));
						to_month = Convert.ToInt32(to_date.Substring(4, 2));
						to_day = Convert.ToInt32(to_date.Substring(6, 2));
					}
					catch (Exception) {
					}
					DateTime from_date_val = DateTime.Now;
				bool dates_initialized = true;
				DateTime to_date_val = DateTime.Now;
				try {
					from_date_val = new DateTime(from_year, from_month, from_day);
				}
				catch (Exception) {
					errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearStartDayError, CCRAForm));
					dates_initialized = false;
				}
				try {
					to_date_val = new DateTime(to_year, to_month, to_day);
				}
				catch (Exception) {
					errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearEndDayError, CCRAForm));
					dates_initialized = false;
				}
				// The order check runs only when both dates were built, so an invalid day never
				// also yields an end-before-start message.
				if (dates_initialized) {
					if (to_date_val.CompareTo(from_date_val) <= 0) {
						errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearEndStartError, CCRAForm));
					}
				}
				// The period may start only in 2020 or 2021 and end only in 2021 or 2022.
				if ((from_year != 2021) && (from_year != 2020)) {
					errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FromDateYearError, CCRAForm));
				}
				if ((to_year != 2021) && (to_year != 2022)) {
					errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearEndError, CCRAForm));
				}
				int year_diff =	to_year - from_year;
				// Rejects periods that span more than one calendar-year step or more than 366
				// days; 20210101 to 20211231 is 364 days and passes.
				if ((year_diff > 1) || (year_diff < 0) || ((to_date_val - from_date_val).TotalDays > 366)) {
					errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearMoreThanOneYear, CCRAForm));
				}
			}
		}

		/// <summary>
		/// These defaults build a new empty collection on each read; subclasses may override them
		/// to supply form-specific messages.
		/// </summary>
		protected virtual StringCollection NetfileErrors { get { return new StringCollection(); } }
		protected virtual StringCollection NetfileWarnings { get { return new StringCollection(); } }

		protected bool NoIncome {
			get {
				int[] lineNumList = { 101, 102, 104, 113, 114, 115, 116, 117, 119, 120, 121, 122, 125, 126, 127, 128, 129, 130, 135, 137, 139, 141, 143, 147 };
				for (int i = 0; i < lineNumList.GetLength(0); ++i) {
					try {
						if (Nzero((int)GetValue(engMgr.DataCache.UserIncome, "RC" + Convert.ToString(lineNumList[i])))) {
							return false;
						}
					}
					catch (Exception) {}
				}
				if (Nzero((int)userIncome.L13010)) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Any UCCB amount, for the filer or the spouse, makes this false at once. The netfile
		/// product version answers true without counting dependants.
		/// </summary>
		private bool HasUCCBChildren {
			get {				
				// if Child UCCB is present then ignore the children
				if (Nzero(userIncome.Line117_1) || Nzero(userInfo.SpouceUCCB))
					return false;
				if (TaxApplication.IsProductVersionNetfile)
					return true;
				int cnt_children = 0;
				string parent_fname = GetString(IdentificationForm, MAP.T1RC12);
				string parent_lname = GetString(IdentificationForm, MAP.T1RC14);
				// Counts dependants who have an 8-character dob, are 6 or younger in 2021 (born
				// 2015 or later), and whose first and last names are not both the filer's own. For
				// example, a child born in 2014 is not counted.
				foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows) {
					if (!row.IsdobNull()) {
						if (row.dob.Length == 8) {
							int birthYear = Convert.ToInt32(row.dob.Substring(0, 4));
							// UCCB is only for children 6 and under
							if (2021 - birthYear <= 6) {
								if (!(row.fname.Equals(parent_fname) && row.lname.Equals(parent_lname))) {
									cnt_children++;
								}
							}
						}
					}
				}
				return cnt_children > 0;
			}
		}

		protected virtual bool PromptForSPUCCB { get { return false; } }

		/// <summary>
		/// Performs a number of Checks to warn the User of a potential rejection by CRA
		/// Not all rejects could be tested this is the reason why it is called soft checks (Tolerant test)
		/// 
		/// the forPrnt flag is set to true when this method is called from TaxFormManager.cs
		/// to prompt the user if return is eligible for NetFile/Print
		/// </summary>
		/// <returns></returns>
		public StringCollection EligibleForNetfile(bool forQC, bool forPrnt = false)
		{
			// Each finding is added as a message and the checks go on, so an empty collection
			// means none of these cases was found.
			StringCollection errors = new StringCollection();
			// A SIN held as a number loses its leading zero, so an 8-digit value starting with 3
			// or 7 gets a leading "0"; for example, 31234567 becomes 031234567. Any other length
			// but 9 is an error.
			string sin = userInfo.SIN.ToString();
			if (sin.Length == 8) {
				if (sin.StartsWith("3") || sin.StartsWith("7")) 
					sin = "0" + sin;
			}
			if (sin.Length != 9) {
				errors.Add(TaxEngineNLS.ErrorMessage(MSGID.SIN_ZERO));
			}
			if (GetString(T1, T1RC42).Length > 0) {
				errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LEFT_CANADA));
			}
			if (Nzero(GetMultiValue(revenuProvincialCAISSchedule6013, T1033CAL_7616))) {
				errors.Add(TaxEngineNLS.ErrorMessage(MSGID.CAIS_ERROR));
			}
			int wrkCnt = 0;
			if (Nzero(GetValue(T1, T1RC267))) {
				++wrkCnt;
			}
			if (Nzero(GetValue(T1, T1RC268))) {
				++wrkCnt;
			}
			if (Nzero(GetValue(T1, T1RC269))) {
				++wrkCnt;
			}
			if (wrkCnt > 1) {
				errors.Add(TaxEngineNLS.ErrorMessage(MSGID.RC267_RC268_RC269));
			}
			if (TaxApplication.IsProductVersionNetfile) {
				// The deceased check is skipped when called for QC or for print, but bankruptcy
				// still blocks netfile.
				if (engMgr.IsDeceasedDateSet && !forQC && !forPrnt) {
					errors.Add(TaxEngineNLS.ErrorMessage(MSGID.NETFILE_DEAD));
				}
				if (engMgr.IsBankrupt) {
					errors.Add(TaxEngineNLS.ErrorMessage(MSGID.NETFILE_BANKRUP));
				}
			}
			else {
				if (engMgr.IsDeceasedDateSet) {
					if (engMgr.IsBankrupt) {
						errors.Add(TaxEngineNLS.ErrorMessage(MSGID.EFILE_DEAD_BANKRUP));
					}
				}
				if (engMgr.IsBankrupt) {
					// Requires the bankruptcy date in yyyyMMdd with at least 8 characters, or
					// Substring throws; only a January 1 date adds the error.
					string date = GetString(T1, T1RC243);
					int month = Convert.ToInt32(date.Substring(4, 2));
					int day = Convert.ToInt32(date.Substring(6, 2));
					if ((month == 1) && (day == 1)) {
						errors.Add(TaxEngineNLS.ErrorMessage(MSGID.EFILE_BANKRUP_JAN1));
					}
				}
			}
			return errors;
		}

		/// <summary>
		/// True when at least one of the three T471 fields holds non-blank text.
		/// </summary>
		private bool HasT471Data()
		{
			if (GetString(T471, T471RC273).Trim().Length == 0 && GetString(T471, T471RC347).Trim().Length == 0 && GetString(T471, T471RC407).Trim().Length == 0)
				return false;
			return true;
		}

		protected virtual StringCollection NetfileQCErrors { get { return new StringCollection(); } }
		public virtual StringCollection NetfileQCWarnings { get { return new StringCollection(); } }

		public StringCollection ValidateForNetfile() 
		{
			return ValidateForNetfile(false);
		}

		/// <summary>
		/// The option-clearing block runs only while the override is 0. Each step turns off an
		/// option whose amounts no longer support it. The order matters: the 221/232 test can clear
		/// option 224 before the later 224 tests read it. The options table is refreshed once,
		/// after all changes.
		/// </summary>
		public void PostProcessNetfile()
		{
			if ((int)GetValue(NetfileOptionsForm, NetfileOptionsOverride) == 0) {
				if (GetValue(NetfileOptionsForm, NetfileOption122) == 1.0) {
					if ((int)userIncome.Line122 < 0 || ((int)userIncome.Line141 < 0 && (int)Netfile.L5507 > 0)) {
						SetValue(NetfileOptionsForm, NetfileOption122, 0.0);
					}
				}
				if ((GetValue(NetfileOptionsForm, NetfileOption126) == 1.0 && (int)userIncome.Line126 < 0) || (NzeroDol(userIncome.Line160) && ZeroDol(userIncome.Line126))) {
					if (NzeroDol(GetValue(NetfileOptionsForm, NetfileOption126))) {
						SetValue(NetfileOptionsForm, NetfileOption126, 0.0);
					}
				}
				if (NzeroDol(userNetIncome.Line221) || NzeroDol(userNetIncome.Line232)) {
					if (GetValue(NetfileOptionsForm, NetfileOption232) == 1.0) {
						SetValue(NetfileOptionsForm, NetfileOption232, 0.0);
					}
					if (GetValue(NetfileOptionsForm, NetfileOption224) == 1.0) {
						SetValue(NetfileOptionsForm, NetfileOption224, 0.0);
					}
				}
				if (GetValue(NetfileOptionsForm, NetfileOption224) == 1.0) {
					if (NzeroDol(userNetIncome.Line224)) {
						SetValue(NetfileOptionsForm, NetfileOption224, 0.0);
					}
				}
				if (GetValue(NetfileOptionsForm, NetfileOption224) == 1.0) {
					if ((int)userNetIncome.Line224 + (int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0) {
						SetValue(NetfileOptionsForm, NetfileOption224, 0.0);
					}
				}
				if (ZeroDol(GetValue(NetfileOptionsForm, NetfileOptionsOverride))) {
					if (GetValue(NetfileOptionsForm, NetfileOption232) == 1.0) {
						if ((int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0) {
							SetValue(NetfileOptionsForm, NetfileOption232, 0.0);
						}
					}
				}
				engMgr.RefreshTable(NetfileOptionsForm);
			}
			if ((int)GetValue(NetfileAmountsForm, NetfileAmountFirst) != 0 || (int)GetValue(NetfileAmountsForm, NetfileAmountSecond) != 0) {
				if ((int)GetValue(NetfileAmountsForm, NetfileAmountResult) == 0) {
					SetValue(NetfileAmountsForm, NetfileAmountResult, 0.0);
				}
			}
			// These refreshes and the province step always run, even when the override is set.
			// ProvSymbol throws in this base class, so this method needs a subclass that defines
			// it.
			engMgr.RefreshTable(NetfileRefreshForm);
			if (Zero(userNetIncome.Line214)) {
				engMgr.RefreshTable(NetfileLine214Form);
			}
			if (ProvSymbol.Equals(NetfileProvinceSymbol)) {
				if (Zero(userTaxResult.Line465)) {
					userTaxResult.Line466 = userTaxResult.Line484;
				}
			}
		}

		protected DataTable GetFedNetFileTable()
		{
			// Reads the federal mapping from an embedded XML resource into a typed TaxTable, so
			// the returned table outlives the disposed DataSet.
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + FedNetfileResource);
			using (DataSet ds = new DataSet()) {
				ds.ReadXml(stream);
				var t = new TaxTable<TaxRow>(FedNetfileTableName, false); // its rows read a column named by a hidden id as null
				t.Merge(ds.Tables[FedNetfileTableName] ?? t);
				return t;
			}
		}

		protected virtual string ProvNetfile {
			get { throw new ApplicationException(ProvNetfileMissingMessage); }
		}

		public DataTable GetProvNetFileTable()
		{
			// The resource name is assemblyName, a dot, then ProvNetfile; the base ProvNetfile
			// throws, so each province must supply its file name.
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + "." + ProvNetfile);
			using (DataSet ds = new DataSet()) {
				ds.ReadXml(stream);
				return ds.Tables[ProvNetfileTableName] ?? new DataTable(); // no part holds the provincial netfile tables
			}
		}

		/// <summary>
		/// The NAICS DataSet is loaded into C only the first time, while C is null; later calls
		/// read tables from that same DataSet. A table name that is not present gives null from the
		/// Tables indexer.
		/// </summary>
		public static DataTable GetNAICStable(string tabName)
		{
			if (C == null) {
				Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyName + NAICSResource);
				C = new DataSet();
				C.ReadXml(stream);
			}
			if (C != null) {
				return C.Tables[tabName];
			}
			return null;
		}

		public virtual string ProvSymbol {
			get { throw new ApplicationException(ProvSymbolMissingMessage); }
		}

		/// <summary>
		/// The base T5013 hooks write nothing and return 0 or an empty string; GenProfNetfile
		/// assigns this return value to segCount.
		/// </summary>
		protected virtual int GenerateT5013NetfileSFD(int id, StreamWriter outStream, int segCount, int nextSFDId)
		{
			return 0;
		}

		protected virtual void GenerateXMLT5013NetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
		{
		}

		protected virtual string GenerateT5013BarCode(int id)
		{
			return "";
		}

		/// <summary>
		/// The base class rejects the SFD generators, so GenProfNetfile calls them only on
		/// processors whose HasSFDRecords is true.
		/// </summary>
		public virtual int GenerateNetfileSFD(StreamWriter outStream, int segCount, int nextSFDId)
		{
			throw new ApplicationException(SFDNotSupportedMessage);
		}

		public virtual void GenerateXMLNetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
		{
			throw new ApplicationException(SFDNotSupportedMessage);
		}

		public virtual int GenerateNetfileSFD(StreamWriter outStream, bool isForMRQ, int segCount, int nextSFDId)
		{
			throw new ApplicationException(SFDNotSupportedMessage);
		}

		public string GenNetFile(NetfileProgress progress) 
		{
			return GenXMLNetFile(progress);
		}

		public string GenRefile(NetfileProgress progress)
		{
			return GenXMLRefile(progress);
		}

		/// <summary>
		/// Status "3" or OtherMaritalStatus always allows spouse fields; any other status depends
		/// on whether field 5522 is supported.
		/// </summary>
		private bool IsSpouseFieldSupported {
			get {
				if (!userInfo.MaritalStatus.Equals("3") && !userInfo.MaritalStatus.Equals(OtherMaritalStatus))
					return GenIfSupportField(5522);
				return true;
			}
		}

		/// <summary>
		/// Generates NetFile old code for PROF Version
		/// </summary>
		/// <param name="outStream"></param>
		/// <param name="progress"></param>
		/// <param name="segCount"></param>
		/// <param name="nextSFDId"></param>
		protected void GenProfNetfile(StreamWriter outStream, NetfileProgress progress, bool isForMRQ, ref int segCount, ref int nextSFDId)
		{
			// Writes the SFD records in a fixed order: T5013 rows, up to 24 Alberta processors, up
			// to 6 BC ones, T777 (only when not for MRQ), then T2200 processors. Each record
			// written takes the next SFD id and one progress step. segCount is passed through
			// every generator, and the ref parameters hand the final counts back to the caller.
			TaxFormProcessor tfp;

			// T5013 SFD Records
			DataTable tbl = engMgr.FindTable(T3);
			// One T5013 SFD record per row of the T3 table that has SFD data, using the row index
			// as the id.
			for (int i = 0; i < tbl.Rows.Count; ++i) {
				if (T5013HasSFDRecords(i)) {
					segCount = GenerateT5013NetfileSFD(i, outStream, segCount, nextSFDId);
					++nextSFDId;
					progress.NewStep();
				}
			}
			for (int i = 0; i < 24; ++i) {
				tfp = engMgr.GetProcessor(revenuProvincialAlbertaT2203, i);
				if (tfp != null) {
					if (tfp.HasSFDRecords) {
						segCount = tfp.GenerateNetfileSFD(outStream, isForMRQ, segCount, nextSFDId);
						++nextSFDId;
						progress.NewStep();
					}
				}
			}
			for (int i = 0; i < 6; ++i) {
				tfp = engMgr.GetProcessor(revenuProvincialBCT5013Stat, i);
				if (tfp != null && tfp.HasSFDRecords) {
					segCount = tfp.GenerateNetfileSFD(outStream, isForMRQ, segCount, nextSFDId);
					++nextSFDId;
					progress.NewStep();
				}
			}
			if (!isForMRQ) {
				tfp = engMgr.GetProcessor(T777, 0);
				if (tfp != null && tfp.HasSFDRecords) {
					segCount = tfp.GenerateNetfileSFD(outStream, segCount, nextSFDId);
					++nextSFDId;
					progress.NewStep();
				}
			}
			for (int i = 0; i < TaxFormT776Processor.T776COUNT; ++i) {
				tfp = engMgr.GetProcessor(T2200, i);
				if (tfp != null) {
					if (tfp.HasSFDRecords) {
						segCount = tfp.GenerateNetfileSFD(outStream, segCount, nextSFDId);
						++nextSFDId;
						progress.NewStep();
					}
				}
			}
		}

		/// <summary>
		/// Appends two trailer records to an existing file and does nothing when the file is
		/// missing. The trailers are "S" plus the ST count, a dash and the GS number, then "FBL"
		/// plus the GS number left-padded with zeros to 9 digits; for example, GS 42 gives
		/// "FBL000000042". Each record ends with a carriage return.
		/// </summary>
		public static void CloseMultiRecordStream(string fileName)
		{
			if (File.Exists(fileName)) {
				FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				char rec_term_char = Convert.ToChar(13);
				StreamWriter outStream = new StreamWriter(fs, TaxApplication.ASCII_Encoding);
				string gs_str = Convert.ToString(TaxApplication.GS_ControlNumber);
				string st_str = Convert.ToString(TaxApplication.ST_Count);
				string fbl_str = IntFixStrSize(gs_str, 9, '0');
				outStream.Write("S" + st_str + "-" + gs_str + rec_term_char);
				outStream.Write("FBL" + fbl_str + rec_term_char);
				outStream.Flush();
				outStream.Close();
				fs.Close();
			}
		}
		/// <summary>
		/// Pads with spaces or truncates the given string value to the given size
		/// </summary>
		/// <param name="val"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		private static String PadOrTruncate(String val, int size)
		{
			// For example, "AB" with size 4 gives "AB  ", and "ABCDEF" gives "ABCD".
			string S = val;
			if (S.Length > size) S = S.Substring(0, size);
			else S = S.PadRight(size, ' ');
			return S;
		}
		public String FixStrSize(String val, int size)
		{
			return PadOrTruncate(val, size);
		}

		public String MaxStrSize(String val,int size)
		{
			// Truncates before trimming, so the result can be shorter than size. Strings of length
			// 0 or 1 are returned untrimmed.
			if (val.Length > size)
				return val.Substring(0, size).Trim();
			else if (val.Length > 1)
				return val.Trim();
			return val;
		}
		/// <summary>
		/// This routine removes all leading periods in given string value
		/// and calls requested routine to :
		///      allow only:    
		///      Generally speaking, box 254-258 letters A-Z, but also - space . ‘
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public string MakeValidName(string val)
		{
			// Leading periods are stripped first. Every run of characters outside the allowed set
			// is then deleted, and lowercase letters are not in the set, so callers must uppercase
			// first. For example, "..ST-JEAN" becomes "ST-JEAN".
			if (S) {
				String hyphen_val = val.Replace("Ñ", "-NETFILE-");
				while (hyphen_val.StartsWith(".")) hyphen_val = hyphen_val.Substring(1);
				String client_value = "[^A-Z\\s\\.'‘-]+";
				return Regex.Replace(hyphen_val, client_value, String.Empty);
			}
			else {
				string cleaned_val = val;
				while (cleaned_val.StartsWith(".")) cleaned_val = cleaned_val.Substring(1);
				// When S is false, the allowed set adds accented capitals, the backtick, the right
				// single quote and the ampersand.
				string client_value = "[^A-ZÀÁÂÃÄÄÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖØØÚÛÜÜÝÞ\\s\\.’`'‘&-]+";
				return Regex.Replace(cleaned_val, client_value, String.Empty);
			}
		}

		public string MakeValidAddress(string val)
		{
			// Unlike names, addresses keep digits, slash and ampersand, and leading periods are
			// not stripped.
			if (S) {
				String hyphen_val = val.Replace("Ñ", "-NETFILE-");
				String client_value = "[^A-Z0-9\\s\\.'‘\\/&-]+";
				return Regex.Replace(hyphen_val, client_value, String.Empty);
			}
			else {
				String client_value = "[^A-ZÀÁÂÃÄÄÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖØØÚÛÜÜÝÞ0-9\\s\\.'‘\\/&-]+";
				return Regex.Replace(val, client_value, String.Empty);
			}
		}

		/// <summary>
		/// Filters first and then cuts to maxsize, so the length limit applies to the cleaned text.
		/// </summary>
		public string MakeValidAddress(string val,int maxsize)
		{
			string fmtVal = MakeValidAddress(val);
			if (fmtVal.Length > maxsize)
				fmtVal = fmtVal.Substring(0, maxsize);
			return fmtVal;
		}

		/// <summary>
		/// A narrower set than MakeValidName: no hyphen, no left single quote and, when S is true,
		/// no accented letters.
		/// </summary>
		public string MakeQCValidName(string val)
		{
			if (S) {
				String client_value = "[^A-Z\\s\\.']+";
				return Regex.Replace(val, client_value, String.Empty);
			}
			else {
				String client_value = "[^A-ZÀÁÂÃÄÄÆÇÈÉÊËÌÍÎÏÑÒÓÔÕÖØØÚÛÜÜÝÞ\\s\\.’`']+";
				return Regex.Replace(val, client_value, String.Empty);
			}
		}


		public string MakeValidName(string val, int maxlen)
		{
			// Trims before filtering, so leading and trailing spaces never count toward maxlen.
			string fmtVal = MakeValidName(val.Trim());
			if (fmtVal.Length > maxlen)
				fmtVal = fmtVal.Substring(0, maxlen);
			return fmtVal;
		}


		public string MakeQCValidName(string val, int maxlen)
		{
			// This Quebec variant also deletes every period before the length cut.
			string fmtVal = MakeQCValidName(val.Trim()).Replace(".", String.Empty);
			if (fmtVal.Length > maxlen)
				return fmtVal.Substring(0, maxlen);
			return fmtVal;
		}


		public string MakeValidName(string val, int minlen, int maxlen)
		{
			// Pads with spaces up to minlen after the maxlen cut; for example, "LI" with minlen 4
			// gives "LI  ".
			string fmtval = MakeValidName(val,maxlen);
			if (fmtval.Length < minlen)
				return fmtval.PadRight(minlen, ' ');
			else
				return fmtval;
		}


		public string MakeQCValidName(string val, int minlen, int maxlen)
		{
			string fmtval = MakeQCValidName(val, maxlen);
			// Drops a leading right single quote before padding; it removes the first character of
			// the untrimmed string.
			if (fmtval.Trim().StartsWith("’")) {
				fmtval = fmtval.Substring(1);
			}
			if (fmtval.Length < minlen)
				return fmtval.PadRight(minlen, ' ');
			else
				return fmtval; 
		}

		/// <summary>
		/// Keeps the leftmost characters when too long, otherwise left-pads; "42" with size 5 and
		/// '0' gives "00042", and "1234567" gives "12345".
		/// </summary>
		static public string IntFixStrSize(string val, int size, char cc)
		{
			string val_work = val;
			if (val_work.Length > size)
				val_work = val_work.Substring(0, size);
			else
				val_work = val_work.PadLeft(size, cc);
			return val_work;
		}

		/// <summary>
		/// Same cut as IntFixStrSize, but pads on the right, so "42" with size 5 and '0' gives
		/// "42000".
		/// </summary>
		static public string IntFixStrRightSize(string val, int size, char cc)
		{
			string val_work = val;
			if (val_work.Length > size)
				val_work = val_work.Substring(0, size);
			else
				val_work = val_work.PadRight(size, cc);
			return val_work;
		}

		public string FixStrSize(string val, int size, char cc)
		{
			return IntFixStrSize(val, size, cc);
		}

		public string FixStrSizeRight(string val, int size, char cc)
		{
			return IntFixStrRightSize(val, size, cc);
		}

		private bool AllowZeroVal(string rl)
		{
			// True only when rl matches an entry in B exactly; GenBySupported uses this to keep
			// small type-1 amounts for the listed codes.
			foreach (String val in B) {
				if (val.Equals(rl))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Walks the mapping rows and skips any row whose XMLFile column is empty. The TYPE column
		/// picks the format, and a TYPE not handled here writes nothing. Each written record is "#"
		/// plus the PROVRC code, a dot and the value, ended by a carriage return. cnt_it goes up
		/// once per record, and the updated count is returned.
		/// </summary>
		private int GenBySupported(StreamWriter outStream, DataTable tbl, int cnt_it)
		{
			double dblVal;
			char rec_term_char = Convert.ToChar(13);
			int intVal;
			foreach (DataRow row in tbl.Rows) {
				if (row[XMLFile].ToString().Length != 0) {
					switch (row[TYPE].ToString()) {
						case "0": {
								if (row[FORMULA].Equals(Multi))
									dblVal = GetMultiValue(row[XML].ToString(), row[XMLFile].ToString());
								else
									dblVal = GetValue(row[XML].ToString(), row[XMLFile].ToString());
								// Type 0 writes whole dollars: the amount is rounded to cents and
								// then cast, which drops the fraction. For example, 1234.567
								// becomes 1234.57 and is written as 1234, while 0.75 casts to 0
								// and is skipped.
								dblVal = Math.Round(dblVal, 2);
								if ((int)dblVal == 0) {
									continue;
								}
								if (!GenIfSupportField(int.Parse(row[PROVRC].ToString()))) {
									continue;
								}
								string str_amt_val = Convert.ToString((int)dblVal);
								outStream.Write("#" + row[PROVRC]
										+ "." + str_amt_val + rec_term_char);
								++cnt_it;
								break;
							}
						case "1": {
								if (row[FORMULA].Equals(Multi))
									dblVal = GetMultiValue(row[XML].ToString(), row[XMLFile].ToString());
								else
									dblVal = GetValue(row[XML].ToString(), row[XMLFile].ToString());
								dblVal = Math.Round(dblVal, 2);
								if (!Nzero(dblVal))
									continue;
								// Type 1 skips amounts of 0.02 or less, negatives included, unless
								// AllowZeroVal lists the code. For example, 1234.57 is written as
								// 123457.
								if (dblVal <= 0.02 && !AllowZeroVal(row[PROVRC].ToString()))
									continue;
								if (!GenIfSupportField(int.Parse(row[PROVRC].ToString()))) {
									continue;
								}
								string str_amt_val = ToDolCents(dblVal);
								outStream.Write("#" + row[PROVRC]
										+ "." + str_amt_val + rec_term_char);
								++cnt_it;
								break;
							}
						case "2": {
								if (row[FORMULA].Equals(Multi))
									intVal = (int)GetMultiValue(row[XML].ToString(), row[XMLFile].ToString());
								else
									intVal = GetInt(row[XML].ToString(), row[XMLFile].ToString());
								// Type 2 writes a plain integer and skips zero.
								if (intVal == 0)
									continue;
								if (!GenIfSupportField(int.Parse(row[PROVRC].ToString()))) {
									continue;
								}
								string str_amt_val = Convert.ToString(intVal);
								outStream.Write("#" + row[PROVRC]
										+ "." + str_amt_val + rec_term_char);
								++cnt_it;
								break;
							}
						case "3": {
								// Type 3 writes the text as it is and skips it only when empty;
								// unlike the other types, it does not call GenIfSupportField.
								string str_val = GetString(row[XML].ToString(), row[XMLFile].ToString());
								if (str_val.Length == 0)
									continue;
								outStream.Write("#" + row[PROVRC]
										+ "." + str_val + rec_term_char);
								++cnt_it;
								break;
							}
						case "4": {
								if (!GenIfSupportField(int.Parse(row[PROVRC].ToString()))) {
									continue;
								}
								string str_val = GetString(row[XML].ToString(), row[XMLFile].ToString()).ToUpper();
								// Type 4 writes Y for a checked box and N only when the stored
								// text is "N"; any other unchecked value writes nothing.
								if (IsChecked(row[XML].ToString(), row[XMLFile].ToString())) {
									outStream.Write("#" + row[PROVRC] + ".Y" + rec_term_char);
									++cnt_it;
								}
								else {
									if (str_val.Equals("N")) {
										outStream.Write("#" + row[PROVRC] + ".N" + rec_term_char);
										++cnt_it;
									}
								}
								break;
							}
					}
				}
			}
			return cnt_it;
		}

		/// <summary>
		/// Turns an amount into a digit string without a decimal point, keeping at most two
		/// decimals and cutting rather than rounding. For example, 12.5 gives "12.50" and then
		/// "1250", 7 gives "700", and 0.05 gives "005", which becomes "5" once the leading zeros
		/// are trimmed.
		/// </summary>
		protected static string ToDolCents(double dblVal)
		{
			string str_val = Convert.ToString(dblVal);
			if (str_val.IndexOf(".") == -1) {
				str_val += "00";
			}
			else {
				int dotLoc = str_val.IndexOf(".");
				// Keeps two decimals when there are at least two, otherwise pads a single decimal
				// with a zero.
				if (dotLoc + 3 <= str_val.Length)
					str_val = str_val.Substring(0, dotLoc + 3);
				else if (dotLoc + 2 <= str_val.Length) {
					str_val = str_val.Substring(0, dotLoc + 2);
					str_val = str_val + "0";
				}
				else {
					str_val = str_val + ".00";
				}
				str_val = str_val.Replace(".", "");
			}
			// A "-0" result is turned into "0", and leading zeros are trimmed, so the returned
			// string never starts with 0.
			if (str_val.Equals("-0")) {
				str_val = "0";
			}
			else if (str_val.StartsWith("0")) {
				str_val = str_val.TrimStart('0');
			}
			return str_val;
		}
	}
}
