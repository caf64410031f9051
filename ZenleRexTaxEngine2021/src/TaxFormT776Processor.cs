/*
 * Computes, checks and exports rental-property statements. Each processor instance is bound by row
 * index to one row of the cached T776P1 table (income and expense lines) and the same row of
 * T776P2 (capital cost allowance class columns). ProcessForm runs BasicProcessForm for every row.
 * BasicProcessForm derives per-class CCA, the CCA total kept in totalCCA and A9T, and the net
 * income subtotals. AdjustCCAAndComputeResult then takes an income figure, caps the CCA claim
 * against it and fills the final lines and per-co-owner amounts. Static helpers clear a row or
 * copy it to a linked spouse return. NetfileErrors, GenerateXMLNetfileSFD and GetBarCode read the
 * computed rows, and the last two share LineMap.
 */
using ZenleRex.TaxEngine2021.CRAXML;
using System;
using System.Data;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
    /// Processor for Statement of Real Estate rentals T776 form.
    /// </summary>
    public partial class TaxFormT776Processor: T5013ProcessorBase
    {
		#region fields

		/// <summary>
		/// Number of rows ProcessForm walks. Each index 0 to T776COUNT-1 is passed to
		/// engMgr.GetProcessor("T776P1", m).
		/// </summary>
		public static int T776COUNT = 12;
		public const string FORMNAMET776 = "T776";
        /// <summary>
        /// Number of CCA class columns on T776P2. Column names are built by appending 1 to this
        /// count to prefixes such as "B4C1", "A1C" and "PAc4C".
        /// </summary>
        protected static int CCA_AREA_COL_CNT = 6;
        protected TaxDataRep.T776P1Row row1;
        private TaxDataRep.T776P2Row row2;
        protected int _rowId;
        /// <summary>
        /// Class numbers a column may hold. BasicProcessForm keeps a parallel isClsFound array to
        /// catch a class entered twice. Matching uses == on doubles, so an entry must equal a
        /// listed value exactly, e.g. 14.11. A class not listed leaves its column with a 0% rate
        /// and no additions.
        /// </summary>
        protected static double[] ClsNumbers = new double[]{1,2,3,4,5,6,7,8,9,
															10,10.1,11,12,13,14,
															14.1,14.11,16,17,18,
															20,21,22,23,25,26,27,
															28,29,30,31,32,33,34,
															35,37,38,39,40,41,42,
															43,43.1,43.2,44,45,46,
															50,52,53,54,55 };
		/// <summary>
		/// Written into IndCode by the constructor, BasicProcessForm, the spouse copy and
		/// GenerateXMLNetfileSFD, and placed in the bar code.
		/// </summary>
		private static string RentalIndustryCode = "Real Estate Rental";
		/// <summary>
		/// Used when the stored from date is null or not 8 characters long.
		/// </summary>
		private static string DefaultFromDate = "19000101";
		/// <summary>
		/// Used when the stored to date is null or not 8 characters long. NetfileErrors also
		/// reports any to date that differs from this value.
		/// </summary>
		private static string DefaultToDate = "20211231";
        /// <summary>
        /// Set by BasicProcessForm to the sum of the PAc4C columns and read by CCAExcess. It
        /// belongs to the instance, so CCAExcess reflects only the last BasicProcessForm run on
        /// this instance.
        /// </summary>
        private double totalCCA = 0;
		/// <summary>
		/// Each entry holds an output line code, a data column name, and a table selector: "1"
		/// reads row1 (T776P1) and any other value reads row2 (T776P2). GenerateXMLNetfileSFD and
		/// GetBarCode walk the entries in this order, so the array order is the output order.
		/// </summary>
		private static string[,] LineMap = {
											{"M1",  "L8141",   "1"}
										,	{"M1A", "L8141A",  "1"}
										,	{"M1B", "L8141B",  "1"}
										,	{"M2",  "L8230",   "1"}
										,	{"M3",  "L8299",   "1"}
										,	{"M4",  "L8521",   "1"}
										,	{"M5",  "L8690",   "1"}
										,	{"M5A", "L8710",   "1"}
										,	{"M6",  "L8960",   "1"}
										,	{"M7",  "L8871",   "1"}
										,	{"M8",  "L9281",   "1"}
										,	{"M8A", "L8810",   "1"}
										,	{"M9",  "L8860",   "1"}
										,	{"M10", "L9180",   "1"}
										,	{"M11", "L9060",   "1"}
										,	{"M12", "L9200",   "1"}
										,	{"M13", "L9220",   "1"}
										,	{"M13A","L9270",   "1"}
										,	{"M14", "L9949_1", "1"}
										,	{"M15", "Lb",      "1"}
										,	{"M16", "L9369",   "1"}
										,	{"",    "",        "1"}
										,	{"",    "",        "1"}
										,	{"Unallowed CCA", "L9946", "1"}
										,	{"",    "",        "1"}
										,	{"",    "",        "2"}
										,	{"",    "",        "2"}
										,	{"",    "",        "2"}
										,	{"",    "",        "2"}
										,	{"",    "",        "2"}
										,	{"",    "",        "2"}};
		#endregion fields

		#region constructor

		/// <summary>
		/// Both rows are taken at the same index, so T776P1 and T776P2 rows must line up by
		/// position. If a cell is not of the typed row class, the as cast yields null, which
		/// BasicProcessForm checks for.
		/// </summary>
		public TaxFormT776Processor(TaxEngineManager currentEngineMgr, int row_id) : base(currentEngineMgr)
		{
		    row1 = engMgr.DataCache.T776P1.Rows[row_id] as TaxDataRep.T776P1Row;
		    row2 = engMgr.DataCache.T776P2.Rows[row_id] as TaxDataRep.T776P2Row;
		    this.row1.IndCode = RentalIndustryCode;
		    this._rowId = row_id;
        }
        #endregion

        /// <summary>
        /// Table row
        /// </summary>
        protected int row
        {
            get { return _rowId; }
        }

        /// <summary>
        /// Returns true if this is a QC form
        /// </summary>
        protected virtual bool IsQC
        {
            get { return false; }
        }

		#region form clear & copy & compute

		/// <summary>Rebinds the processors of the forms a freshly loaded return holds.</summary>
		public static void RefreshLoadedForms(TaxEngineManager engMgr)
		{
			// Passes the form name and the T776P1 table to the engine manager, which rebinds a
			// processor for the table's rows.
			engMgr.RefreshProcessors("T776", engMgr.DataCache.T776P1);
		}

		/// <summary>
		/// Copy the rental statement of this row to the spouse's return. The spouse must be
		/// listed as one of the co-owners of the property.
		/// </summary>
		public static bool CopyToSpouceReturn(TaxEngineManager engMgr, int row_id)
		{
			// T776P1 columns that are not copied over. B9946 and Perc are written explicitly after
			// the copy.
			string[] untouchables =  {"Seq", "SIN", "B9946", "L8299", "L9946", "L9936", "Perc" };
			if(!engMgr.IsLinkedReturns)
			{
				engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.FormCopyLinkError);
				return false;
			}
			// The spouse's engine receives the copy at the same row index as this return's row.
			TaxEngineManager sye = TaxApplication.EngineForId(engMgr.SpouseReturnId);
			TaxDataRep.T776P1Row row = engMgr.DataCache.T776P1.Rows[row_id] as TaxDataRep.T776P1Row;
			TaxDataRep.T776P2Row child2 = engMgr.DataCache.T776P2.Rows[row_id] as TaxDataRep.T776P2Row;
			
			// The spouse's upper-cased first name is matched against co-owner first names 1 to 4
			// in order, and the first match wins. A match is either equality or containment, so
			// "ANN" also matches a co-owner named "Joanne".
			string partNode = sye.GetString ("UserInfo", "FirstName").Trim ().ToUpper();
			string suffix = "";
			if(!row.IsP1FNameNull() && (row.P1FName.ToUpper().Trim().Equals(partNode) || row.P1FName.ToUpper().Contains(partNode)))
				{
				suffix = "1";
				}
			else if(!row.IsP2FNameNull() && (row.P2FName.ToUpper().Trim().Equals(partNode) || row.P2FName.ToUpper().Contains(partNode)))
				{
				suffix = "2";
				}
			else if(!row.IsP3FNameNull() && (row.P3FName.ToUpper().Trim().Equals(partNode) || row.P3FName.ToUpper().Contains(partNode)))
				{
				suffix = "3";
				}
			else if(!row.IsP4FNameNull() && (row.P4FName.ToUpper().Trim().Equals(partNode) || row.P4FName.ToUpper().Contains(partNode)))
				{
				suffix = "4";
				}

			// When no co-owner slot names the spouse, an error carrying the spouse's first name is
			// reported and nothing is copied.
			if(suffix.Length == 0)
			{
				engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.FormCopyPartError, "2", sye.GetString ("UserInfo", "FirstName"));
				return false;
			}

			try
			{
				// All writes to the spouse's tables happen between SuspendProcessing and the
				// ResumeProcessing call in the finally block.
				sye.SuspendProcessing("T776P1");
				
				// Copies every T776P1 column not in untouchables from this return's row to the
				// spouse's row. The inner loop only sets a flag, so a column counts as untouchable
				// if any entry matches its name.
				foreach(DataColumn column in row.Table.Columns)
				{
					bool isUntouchable = false;
					foreach(string name in untouchables)
					{
						if(name.Equals(column.ColumnName))
						{
							isUntouchable = true;
						}
					}
					if(!isUntouchable)
					{
						sye.SetData("T776P1", column.ColumnName, row_id,
							engMgr.GetData("T776P1", column.ColumnName, row_id));	
					} 
				}

				sye.SuspendProcessing("T776P2");
				// Copies T776P2 in full except the Seq and CCAArea columns.
				foreach(DataColumn column in child2.Table.Columns)
				{
					if(!column.ColumnName.Equals("Seq"))
					{
						if(!column.ColumnName.Equals("CCAArea"))
						{	
							sye.SetData("T776P2", column.ColumnName, row_id,
								engMgr.GetData("T776P2", column.ColumnName, row_id));
						}	
					}
				}

				sye.SuspendProcessing("T776P1");
				// The co-owner slot that named the spouse is rewritten with this taxpayer's name,
				// SIN and share. For example, if the spouse matched slot 2, the spouse's P2FName,
				// P2LName, P2SIN and P2Perc now describe this taxpayer.
				sye.SetData("T776P1", "P" + suffix + "FName", row_id, 
					engMgr.GetString("UserInfo", "FirstName"));

				sye.SetData("T776P1", "P" + suffix + "LName", row_id,
					engMgr.GetString("UserInfo", "LastName"));

				sye.SetData("T776P1", "P" + suffix + "SIN", row_id, row.SIN);
				sye.SetData("T776P1", "P" + suffix + "Perc", row_id, row.Perc);
				// Reads this return's own P{suffix}Perc, which is the spouse's share, and sets it
				// as the spouse's Perc. The previous line changed only the spouse's copy, so this
				// value is unaffected by it.
				sye.SetData("T776P1", "Perc", row_id,  
					engMgr.GetValue("T776P1", "P" + suffix + "Perc", row_id));
			}
			catch(Exception)
			{
				// Any failure during the copy returns false. The finally block still runs and
				// writes the name line.
				return false;
			}
			finally
			{
				sye.ResumeProcessing("T776P1");
				sye.EnableInMemDbNotification = false;
				// Builds the spouse's full name for B9946. The middle name is wrapped in spaces,
				// so the parts are always separated by one space.
				string middleName = sye.GetString ("UserInfo", "MiddleName");
				if (middleName.Length == 0)
					middleName = " ";
				else
					middleName = " " + middleName + " ";

				// Spouse's full name, with a single space when there is no middle name
				sye.SetData("T776P1", "B9946", row_id, 
					sye.GetString("UserInfo", "FirstName") + middleName +  
					sye.GetString("UserInfo", "LastName"));

				// Refreshes the spouse's table with IndCode set to the rental industry text.
				sye.RefreshTable("T776P1", "IndCode", row_id, RentalIndustryCode);
			}
			return true;
		}
		
		
		/// <summary>
		/// Clear the form for this row.
		/// </summary>
		public static bool ClearForm(TaxEngineManager engMgr, int row_id)
		{
			// Blanks every column of both rows except Seq and CCAArea. It returns false if any
			// write throws.
			TaxDataRep.T776P1Row row = engMgr.DataCache.T776P1.Rows[row_id] as TaxDataRep.T776P1Row;
			TaxDataRep.T776P2Row child2 = engMgr.DataCache.T776P2.Rows[row_id] as TaxDataRep.T776P2Row;
			try
			{
				engMgr.SuspendProcessing("T776P1");
				
				foreach(DataColumn column in row.Table.Columns)
				{
					if(!column.ColumnName.Equals("Seq"))
					{
						if(!column.ColumnName.Equals("CCAArea"))
						{	
							engMgr.SetData("T776P1", column.ColumnName, row_id, "");
						}
					}
				}

				engMgr.SuspendProcessing("T776P2");
				foreach(DataColumn column in child2.Table.Columns)
				{
					if(!column.ColumnName.Equals("Seq"))
					{
						if(!column.ColumnName.Equals("CCAArea"))
						{
							engMgr.SetData("T776P2", column.ColumnName, row_id, "");	
						}
					}
				}
			}
			catch(Exception)
			{
				return false;
			}
			finally
			{
				// Runs whether or not the clearing succeeded, and refreshes the table with an
				// empty IndCode.
				engMgr.ResumeProcessing("T776P2");
				engMgr.EnableInMemDbNotification = false;
				engMgr.RefreshTable("T776P1", "IndCode", row_id, "");
			}
			return true;
		}
		/// <summary>
		/// Converts a cell to double and returns 0 when the conversion throws, e.g. for non-numeric
		/// text or DBNull. Callers therefore read blank cells as zero.
		/// </summary>
		private double GetVal(object M)
		{
			try
			{
				return Convert.ToDouble(M);
			}
			catch(Exception)
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Decides whether half of the first-year amount is added back for column i. The class is
		/// truncated to int, so 14.1 is treated as 14 and returns false, while 43.1 is treated as
		/// 43 and returns true. Class 12 applies only when amount is not less than 500.001. Classes
		/// 13, 14, 27, 34 and 52 never apply, and all other classes do.
		/// </summary>
		protected bool Is50PercentApply(int i, double amount)
		{
			int field = (int)GetVal(row2["B4C1" + i]);
			switch(field)
			{
				case 12:
					if(DblLess(amount, 500.001)) return false;
					break;
				case 13:
				case 14:
				case 27:
				case 34:
				case 52:
					return false;

				default:
					return true;
			}
			return true;
		}

		/// <summary>
		/// Returns the percentage rate for a class. The fractional classes are tested first because
		/// the switch truncates, which would send 14.1 to the class 14 rate of 100 instead of 5. A
		/// class that is not listed returns 0.
		/// </summary>
		protected double percentForClass(double classNumber)
		{
			if(DblEqual(classNumber, 10.1) || DblEqual(classNumber, 43.1))
				return 30.00;
			if(DblEqual(classNumber, 43.2))
				return 50.00;
			if(DblEqual(classNumber, 14.1))
				return 5.00;
			if(DblEqual(classNumber, 14.11))
				return 7.00;
			switch((int)classNumber)
			{
				case(1):
					return 4.00;
				case(2):
				case(4):
					return 6.00;
				case(3):
				case(26):
					return 5.00;
				case(5):
					return 10.00;
				case(6):
					return 10.00;
				case(7):
					return 15.00;
				case(8):
					return 20.00;
				case(9):
				case(39):
				case(41):
				case(44):
					return 25.00;
				case(10):
				case(28):
				case(38):
				case(40):
				case(43):
				case(46):
				case(54):
					return 30.00;
				case(11):
					return 35.00;
				case(12):
				case(13):
				case(14):
				case(23):
				case(25):
				case(27):
				case(34):
				case(52):
					return 100.00;
				case(16):
					return 40.00;
				case(17):
					return 8.00;
				case(18):
					return 60.00;
				case(20):
					return 20.00;
				case(21):
				case(22):
				case(29):
				case(53):
					return 50.00;
				case(30):
					return 40.00;
				case(31):
					return 5.00;
				case(32):
					return 10.00;
				case(33):
				case(37):
					return 15.00;
				case(35):
					return 7.00;
				case(42):
					return 12.00;
				case(45):
					return 45.00;
				case(50):
					return 55.00;
				case(55):
					return 40.00;
			}
			return 0;
		}
		
        /// <summary>
        /// Writes through SetValue to this instance's row of the given table.
        /// </summary>
        protected void LocalSetValue(string tableName, string colName, double val)
        {
            SetValue(tableName, colName, _rowId, val);
        }

        /// <summary>
        /// Reads through GetValue from this instance's row of the given table.
        /// </summary>
        protected double LocalGetValue(string tableName, string colName)
        {
            return GetValue(tableName, colName, _rowId);
        }


		#endregion form clear, copy, compute

		#region computeValues

		/// <summary>
		/// Called after each A1C and A1Cach column is written. It does nothing in this class, and a
		/// derived class can override it.
		/// </summary>
		protected virtual void SetCCACol3and4(string colName, double val)
		{}


		/// <summary>
		/// Sums into A1C{col} the B5x and C5x amounts of the six addition lines whose class field
		/// equals classNumber. A second sum keeps only lines whose Belg or Celg flag is checked and
		/// goes to A1Cach{col}Min1. For example, B11=8, B51=1000 with Belg1 checked and C12=8,
		/// C52=500 give A1C=1500 and Min1=1000.
		/// </summary>
		void computeAColumn(double classNumber, int col)
		{
			double value = 0;
			if(row2.B11 == classNumber)
				value += row2.B51;
			if(row2.B12 == classNumber)
				value += row2.B52;
			if(row2.B13 == classNumber)
				value += row2.B53;
			if(row2.C11 == classNumber)
				value += row2.C51;
			if(row2.C12 == classNumber)
				value += row2.C52;
			if(row2.C13 == classNumber)
				value += row2.C53;
			
			LocalSetValue("T776P2", "A1C" + col, value);
			SetCCACol3and4("A1C" + col, value);
			value = 0;

			if(row2.B11 == classNumber)
			{
				if(!row2.IsBelg1Null() && IsChecked(row2.Belg1))
					value += row2.B51;
			}
			if(row2.B12 == classNumber)
			{
				if(!row2.IsBelg2Null() && IsChecked(row2.Belg2))
					value += row2.B52;
			}
			if(row2.B13 == classNumber)
			{
				if(!row2.IsBelg3Null() && IsChecked(row2.Belg3))
					value += row2.B53;
			}
			if(row2.C11 == classNumber)
			{
				if(!row2.IsCelg1Null() && IsChecked(row2.Celg1))
					value += row2.C51;
			}
			if(row2.C12 == classNumber)
			{
				if(!row2.IsCelg2Null() && IsChecked(row2.Celg2))
					value += row2.C52;
			}
			if(row2.C13 == classNumber)
			{
				if(!row2.IsCelg3Null() && IsChecked(row2.Celg3))
					value += row2.C53;
			}
			// Written straight into the row, so SetCCACol3and4 is not called for this value.
			row2["A1Cach" + col + "Min1"] = value;
		}

		/// <summary>
		/// Sums the D5x and E5x amounts whose class matches into A1Cach{col}, in the same way
		/// computeAColumn does for the B and C lines.
		/// </summary>
		void computeD2Column(double classNumber, int col)
		{
			double value = 0;
			if(row2.D11 == classNumber)
				value += row2.D51;
			if(row2.D12 == classNumber)
				value += row2.D52;
			if(row2.D13 == classNumber)
				value += row2.D53;
			if(row2.E11 == classNumber)
				value += row2.E51;
			if(row2.E12 == classNumber)
				value += row2.E52;
			if(row2.E13 == classNumber)
				value += row2.E53;
			
			LocalSetValue("T776P2", "A1Cach" + col, value);
			SetCCACol3and4("A1Cach" + col, value);
		}


		/// <summary>
		/// True when the CCA total is positive while L9946 is zero or negative. The total is scaled
		/// by Perc when SolePar is "P" or starts with "01". For example, totalCCA 2000 with Perc 50
		/// tests 1000.
		/// </summary>
		public bool CCAExcess 
		{
			get
			{
				string val = !row1.IsSoleParNull() ? row1.SolePar : "";
				bool isPercentApplied = val.Equals("P") || val.StartsWith("01");
				double tempCCA = totalCCA;
				if(row1.Perc != 0 && isPercentApplied)
					tempCCA = tempCCA * row1.Perc / 100.0;
				if(row1.L9946 < 0 || Zero(row1.L9946))
					return tempCCA > 0;
				return false;
			}
		}


		/// <summary>
		/// Recomputes every row's processor, not only this one, then calls SetT1RentalFields. It
		/// returns the message from the last row processed.
		/// </summary>
		public override string ProcessForm()
		{
			string errMsg = "";
			for (int m = 0; m < T776COUNT; m++)
			{
				errMsg = (engMgr.GetProcessor("T776P1", m) as TaxFormT776Processor).BasicProcessForm();
			}
			SetT1RentalFields();
			return errMsg;
		}

		/// <summary>
		/// Compute values based on entered values.
		/// </summary>
		/// <returns>NO_ERROR</returns>
		private string BasicProcessForm()
		{
			// Returns VALUE_NULL when the constructor found no row at this index.
			if (row1 == null || row2 == null)
				return VALUE_NULL;
			if (row1.SIN == 0 || row1.IsnameNull() || row1.name.Length == 0)
			{
				row1.UpdTrg = userInfo.SIN; row1.UpdTrg = 0;
			}

			string middleName = GetString(userInfo, "MiddleName");
			if (middleName.Length == 0)
			    middleName = " ";
			else
			    middleName = " " + middleName + " ";

			row1.name = userInfo.FirstName + middleName + userInfo.LastName;
			row1.IndCode = RentalIndustryCode;
			if (row1.IsfromNull() || row1.from.Length != 8)
				row1.from = DefaultFromDate;
			if (row1.IstoNull() || row1.to.Length != 8)
				row1.to = DefaultToDate;

			// Saves the notification flag, which may be turned on for the SolePar or CoPar reset,
			// and restores it in finally.
			bool save = engMgr.EnableInMemDbNotification;
			bool isPercentApplied = false;
			try
			{
				string val = !row1.IsSoleParNull() ? row1.SolePar : "";
				string copar = !row1.IsCoParNull() ? row1.CoPar : "";

				// SolePar and CoPar exclude each other. Whichever column the user is entering
				// wins, and the other is set to "0". For example, typing "P" into SolePar sets
				// CoPar to "0".
				isPercentApplied = (val.Equals("P") || val.StartsWith("01"));
				if (isPercentApplied && TaxApplication.CurrentEngineManager.EntryColumnName.Equals("SolePar"))
				{
					engMgr.EnableInMemDbNotification = true;
					row1.CoPar = "0";
				}
	        	else if (copar.StartsWith("01") || copar.Equals("99"))
				{
					if (TaxApplication.CurrentEngineManager.EntryColumnName.Equals("CoPar"))
					{
						engMgr.EnableInMemDbNotification = true;
						row1.SolePar = "0";
					}
				}

            }
			finally
			{
				engMgr.EnableInMemDbNotification = save;
			}

		    // For each of the three lines in each block, the net amount is column 3 minus column 4
		    // via Sub. L9925, L9927, L9926 and L9928 total the B, C, D and E blocks.
		    row2.B51 = Sub(row2.B31, row2.B41);
		    row2.B52 = Sub(row2.B32, row2.B42);
		    row2.B53 = Sub(row2.B33, row2.B43);
		    row2.L9925 = row2.B51 + row2.B52 + row2.B53;

		    row2.C51 = Sub(row2.C31, row2.C41);
		    row2.C52 = Sub(row2.C32, row2.C42);
		    row2.C53 = Sub(row2.C33, row2.C43);
		    row2.L9927 = row2.C51 + row2.C52 + row2.C53;

		    row2.D51 = Sub(row2.D31, row2.D41);
		    row2.D52 = Sub(row2.D32, row2.D42);
		    row2.D53 = Sub(row2.D33, row2.D43);
		    row2.L9926 = row2.D51 + row2.D52 + row2.D53;

		    row2.E51 = Sub(row2.E31, row2.E41);
		    row2.E52 = Sub(row2.E32, row2.E42);
		    row2.E53 = Sub(row2.E33, row2.E43);
		    row2.L9928 = row2.E51 + row2.E52 + row2.E53;

		    // Marks classes already claimed by an earlier column. The first column with a class
		    // keeps it.
		    bool[] isClsFound = new bool[ClsNumbers.Length];
		    for (int i = 0; i < ClsNumbers.Length; i++)
				isClsFound[i] = false;

		    // The first pass gathers additions and dispositions and sets the rate for each column.
		    // A later column repeating a class reports CCA_CLASS_DUP and has its class reset to 0.
		    // For example, class 8 entered in columns 1 and 3 leaves column 3 with its zeroed
		    // values.
		    for (int i = 1; i <= CCA_AREA_COL_CNT; i++)
		    {
				double classNumber = GetVal(row2["B4C1" + i]);

				// Rate, additions and dispositions are reset first so a blank or unknown class
				// leaves a 0% rate and yields no CCA, additions or dispositions.
				row2["A4pC" + i] = 0.0;
				row2["A1C" + i] = 0.0;
				row2["A1Cach" + i] = 0.0;
				row2["A1Cach" + i + "Min1"] = 0.0;
				if (Nzero(classNumber))
				{
					for (int j = 0; j < ClsNumbers.Length; j++)
					{
						if ((!isClsFound[j]) && (classNumber == ClsNumbers[j]))
						{
						    isClsFound[j] = true;
						    computeAColumn(classNumber, i);
						    computeD2Column(classNumber, i);
						    row2["A4pC" + i] = percentForClass(classNumber);
						}
						else if ((isClsFound[j]) && (classNumber == ClsNumbers[j]))
						{
						    engMgr.ReportError1(TaxEngineSeverity.ERROR, MSGID.CCA_CLASS_DUP, Convert.ToString(classNumber));
						    row2["B4C1" + i] = 0.0;
						    break;
						}
					}
				}
		    }
		    
		    // The second pass computes the balance and the claim for each column. Example: B1C1
		    // 10000, A1C 2000, A1Cach 500 and A1Cmin1 1000 give B4C1 = 11500 and B4C1min1 = max(0,
		    // 500 - 2000 + 1000) = 0.
		    for (int i = 1; i <= CCA_AREA_COL_CNT; i++)
		    {
				double B1C1 = GetVal(row2["B1C1" + i]);
				double A1C1 = GetVal(row2["A1C" + i]);
				double A1Cmin1 = GetVal(row2["A1Cach" + i + "Min1"]);
				double A1Cach = GetVal(row2["A1Cach" + i]);

				double B4C1 = B1C1 + A1C1 - A1Cach;
				double B4C1min1 = A1Cach - A1C1 + A1Cmin1;
				if (B4C1min1 < 0)
					B4C1min1 = 0;

				row2["B4C1min" + i] = B4C1;
				row2["A4pCach" + i + "Min1"] = B4C1min1;

				double writePrcnt = 0.5;        // default rate is 0.5, higher for classes 43.1, 43.2 and 53
				double classNumber = GetVal(row2["B4C1" + i]);	
				if (DblEqual(classNumber, 43.1))
				    writePrcnt = 2.3333333333333335;
				else if (DblEqual(classNumber, 43.2) || DblEqual(classNumber, 53))
				    writePrcnt = 1.0;

				// Continuing the example, and taking Sub as the difference, (1000 - 0) * 0.5 =
				// 500. Class 43.1 uses 2.3333333333333335 as the multiplier instead, and classes
				// 43.2 and 53 use 1.0.
				double max50PercentValue = DolMultiply(Sub(A1Cmin1, B4C1min1), writePrcnt);
				row2["A4pC" + i + "Min1"] = max50PercentValue;

				// Continuing the example, 2000 - (500 + 1000) = 500. If Is50PercentApply allows
				// it, half of that, 250, is subtracted.
				double firstYearCCA = Sub(A1C1, A1Cach + A1Cmin1);

				double excessCCA = 0.0;
				if (Is50PercentApply(i, firstYearCCA))
				    excessCCA = firstYearCCA / 2.0;

				row2["PAt1yCCA" + i] = excessCCA;
				// Continuing the example, A4pCach = 11500 + 500 - 250 = 11750. At the class 8 rate
				// of 20, result = 2350.
				row2["A4pCach" + i] = Sub(B4C1 + max50PercentValue, excessCCA);

				double result = GetVal(row2["A4pCach" + i]) * GetVal(row2["A4pC" + i]) / 100;

				// Unless NotAccTPCCA is checked, the claim is reset to the computed maximum, with
				// notification on. When it is checked, the user's entry is kept but is capped at
				// result below.
				if (!IsChecked(row2, "NotAccTPCCA"))
				{
				    save = engMgr.EnableInMemDbNotification;
				    engMgr.EnableInMemDbNotification = true;
				    if (!DblEqual(row2["PAc4C" + i], result))
						row2["PAc4C" + i] = result;
				    engMgr.EnableInMemDbNotification = save;
				}

				if (result < GetVal(row2["PAc4C" + i]))
				    row2["PAc4C" + i] = result;

				// Continuing the example, the remaining balance is 11500 - 2350 = 9150.
				row2["Anw4CCach" + i] = GetVal(row2["B4C1min" + i]) - GetVal(row2["PAc4C" + i]);
		    }

		    double total = 0.0;
		    for (int i = 1; i <= CCA_AREA_COL_CNT; i++)
				total += LocalGetValue("T776P2", "PAc4C" + i);

		    // Both the instance total and A9T receive the sum of the claims across all six
		    // columns.
		    totalCCA = row2.A9T = total;

		    // L8141 is the sum of the three gross amounts, and L8299 adds L8230 to it.
		    row1.L8141 = row1.Gross1 + row1.Gross2 + row1.Gross3;
		    row1.L8299 = row1.L8141 + row1.L8230;
		    // Each _1 portion is capped at its full expense line, so Lb below can never be
		    // negative.
		    if (row1.L8521_1 > row1.L8521) row1.L8521_1 = row1.L8521;
		    if (row1.L8690_1 > row1.L8690) row1.L8690_1 = row1.L8690;
		    if (row1.L8710_1 > row1.L8710) row1.L8710_1 = row1.L8710;
		    if (row1.L8960_1 > row1.L8960) row1.L8960_1 = row1.L8960;
		    if (row1.L8871_1 > row1.L8871) row1.L8871_1 = row1.L8871;
		    if (row1.L9281_1 > row1.L9281) row1.L9281_1 = row1.L9281;
		    if (row1.L8810_1 > row1.L8810) row1.L8810_1 = row1.L8810;
		    if (row1.L8860_1 > row1.L8860) row1.L8860_1 = row1.L8860;
		    if (row1.L9180_1 > row1.L9180) row1.L9180_1 = row1.L9180;
		    if (row1.L9060_1 > row1.L9060) row1.L9060_1 = row1.L9060;
		    if (row1.L9200_1 > row1.L9200) row1.L9200_1 = row1.L9200;
		    if (row1.L9220_1 > row1.L9220) row1.L9220_1 = row1.L9220;
		    if (row1.L9270_1 > row1.L9270) row1.L9270_1 = row1.L9270;

		    row1.L9949_1 = row1.L8521 + row1.L8690 + row1.L8710 + row1.L8960 +
				row1.L8871 + row1.L9281 + row1.L8810 + row1.L8860 +
				row1.L9180 + row1.L9060 + row1.L9200 + row1.L9220 + row1.L9270;

		    row1.L9949 = row1.L8521_1 + row1.L8690_1 + row1.L8710_1 + row1.L8960_1 +
				row1.L8871_1 + row1.L9281_1 + row1.L8810_1 + row1.L8860_1 +
				row1.L9180_1 + row1.L9060_1 + row1.L9200_1 + row1.L9220_1 + row1.L9270_1;

		    // Example: L8299 20000, expenses 8000 and _1 portions 3000 give Lb 5000 and L9369
		    // 15000.
		    row1.Lb = row1.L9949_1 - row1.L9949;
		    row1.L9369 = row1.L8299 - row1.Lb;
		    // Lc keeps the full amount when Perc is zero or when SolePar already applies the
		    // percentage. Otherwise it takes the share: with Perc 50 the example gives 7500.
		    if (Zero(row1.Perc) | isPercentApplied)
				row1.Lc = row1.L9369;
		    else
				row1.Lc = row1.L9369 * row1.Perc / 100.0;

		    // Each step applies one adjustment line: Sub1 subtracts L9945, Sub2 adds L9947 and
		    // Sub3 subtracts L9948.
		    row1.Sub1 = row1.Lc - row1.L9945;
		    row1.Sub2 = row1.Sub1 + row1.L9947;
		    row1.Sub3 = row1.Sub2 - row1.L9948;

		    return NO_ERROR;
		}


		/// <summary>
		/// Subtract extra cca from totalIncLoss based on remaining available balance of CCA and
		/// return the amount left after deducation of cca.
		/// </summary>
		/// <param name="totalIncLoss"></param>
		public double AdjustCCAAndComputeResult(double totalIncLoss)
		{
		    // The CCA claim is limited so it cannot turn totalIncLoss negative. A zero or negative
		    // input allows no CCA. For example, A9T 2000 with Perc 50 gives 1000. Against an
		    // income of 600 the claim becomes 600, the return value becomes 0, and A9T is set to
		    // 600 / 0.5 = 1200.
		    double retval = totalIncLoss;		// remaining incoome/loss after subtracting extra cca allowable amount
		    DataTable results = engMgr.DataCache.T776P2;

		    bool isPercentApplied = !row1.IsSoleParNull() && (row1.SolePar.StartsWith("01") || row1.SolePar.Equals("P"));
		    double percent = 1.0;
		    if (!Zero(row1.Perc) && !isPercentApplied)
				percent = row1.Perc / 100.0;

		    /** for partial ownership use percent to compute cca **/
		    double A4pCach = row2.A9T * percent;

		    // if we already have a negative amt, or 0 income/loss then zero out the extra cca allowable amount
		    if (retval < 0 || Zero(retval))
				A4pCach = 0;
		    else if (A4pCach > retval)
		    {
				// the extra cca allowable amount can not reduce the totalincloss to below 0
				// reduce the retValue to 0, and the extra cca allowed amount to what is left of the incLoss
				A4pCach = retval;
				retval = 0;
		    }
		    else
				retval -= A4pCach;

		    // percent is either 1.0 or a nonzero Perc / 100, so this division is defined.
		    row2.A9T = A4pCach * 1.0 / percent;

		    // Now go line by line to find the corresponding error amounts.
		    // first adjust the columns '4:' (cca area based errors)
		    double totalCchurr = row2.A9T;
		    // Spreads the reduced A9T over the columns in order. Columns whose claim is below the
		    // remainder keep it. The first column that reaches the remainder gets the remainder,
		    // and later ones get 0. For example, 1200 over claims 800 and 900 leaves 800 and 400.
		    // Nothing changes when NotAccTPCCA is checked.
		    for (int i = 1; i <= CCA_AREA_COL_CNT; i++)
		    {
				double PAc4C = GetVal(row2["PAc4C" + i]);
				if (PAc4C < totalCchurr)
				    totalCchurr = totalCchurr - PAc4C;
				else
				{
				    if (!IsChecked(row2, "NotAccTPCCA"))
				    {
						bool save = engMgr.EnableInMemDbNotification;
						try
						{
						    engMgr.EnableInMemDbNotification = true;
						    if (!DblEqual(results.Rows[_rowId]["PAc4C" + i], totalCchurr))
								results.Rows[_rowId]["PAc4C" + i] = totalCchurr;
						    LocalSetValue("T776P2", "Anw4CCach" + i, 
								LocalGetValue("T776P2", "B4C1min" + i) - LocalGetValue("T776P2", "PAc4C" + i));
						    totalCchurr = 0;
						}
						finally
						{
						    engMgr.EnableInMemDbNotification = save;
						}
				    }
				}
		    }

		    // shift back to the percent based value (may be 100% wrt this calc but more than one owner)
		    A4pCach = row2.A9T * percent;

		    // When CapCcaCh15 is not checked, L9936 follows the computed claim. In either case it
		    // is then capped at that claim.
		    if (!IsChecked(row2, "CapCcaCh15"))		// manual override.
		    {
				if (!DblEqual(row1.L9936, A4pCach))
				{
				    bool save = engMgr.EnableInMemDbNotification;
				    try
				    {
						engMgr.EnableInMemDbNotification = true;
						row1.L9936 = A4pCach;
				    }
				    finally
				    {
						engMgr.EnableInMemDbNotification = save;
				    }
				}
		    }

		    // override the cap amount based on cca owned by the current spouse.
		    if (row1.L9936 > A4pCach)
				row1.L9936 = A4pCach;

		    // Ld_1 is scaled by Perc only when SolePar applies the percentage and Perc is nonzero.
		    // This is the opposite case to Lc in BasicProcessForm.
		    row1.Ld = row1.Sub3 - row1.L9936;
		    if (Zero(row1.Perc) || !isPercentApplied)
				row1.Ld_1 = row1.Ld;
		    else
				row1.Ld_1 = row1.Ld * row1.Perc / 100.0;

		    row1.L9946 = row1.L9974 + row1.Ld_1 - row1.L9943;
		    // When L9946 is nonzero and L8299 is zero, L8299N becomes 1.00 in place of the zero.
		    // L9946N below is set to 1.00 in the opposite case.
		    if (NzeroDol(row1.L9946) && ZeroDol(row1.L8299))
				row1.L8299N = 1.00;
		    else
				row1.L8299N = row1.L8299;

		    if (ZeroDol(row1.L9946))
		    {
				if (NzeroDol(row1.L8299))
				{
				    row1.L9946N = 1.00;
				}
				else
				{
				    row1.L9946N = row1.L9946;
				}
		    }
		    else
		    {
				row1.L9946N = row1.L9946;
		    }
		    
		    // Stays 0 when Perc is zero. Otherwise it is L9369 minus the claim, grossed up by 100
		    // / Perc unless the percentage was already applied. Example: 15000 - 600 * 100 / 50 =
		    // 13800, so a 50% co-owner gets 6900. A co-owner share outside (0, 100] gets 0.
		    double b9946 = 0;
		    if (Nzero(row1.Perc))
		    {
				b9946 = row1.L9369 - (isPercentApplied ? row1.L9936 : row1.L9936 * 100 / row1.Perc);
		    }

		    for (int k = 0; k < 4; k++)
		    {
				string suffix = Convert.ToString(k + 1);
				double tint = ToDbl(row1["P" + suffix + "Perc"]);
				if (tint > 0 && tint <= 100.00000001)
				{
		    		row1["P" + suffix + "Alw9946"] = b9946 * tint / 100.0;
				}
				else
				{
		    		row1["P" + suffix + "Alw9946"] = 0;
				}
		    }

		    // Returns the income left after the CCA claim, never below zero when the input was
		    // positive.
		    return retval;
		}
		#endregion

		#region T1 Interface

		/// <summary>
		/// T1 uses this to ensure there is at least one SFD record.
		/// </summary>
		public override bool HasSFDRecords
		{
		    get
		    {
				// There is something to file unless both L9946 and L8299 round to zero dollars.
				return !(ZeroDol(row1.L9946) && ZeroDol(row1.L8299));
		    }
		}

		/// <summary>
		/// Gets a list of validation errors for this form.
		/// </summary>
		protected override StringCollection NetfileErrors
		{
		    get
		    {
				// Returns an empty list when HasSFDRecords is false. Every message is tagged "TL"
				// plus the one-based row number plus "rH".
				StringCollection errors = new StringCollection();
				if (!HasSFDRecords)
					return errors;
				
				int rowIdForErr = this._rowId + 1;
				FiscalDateCheck(errors, GetString(row1, "from"), GetString(row1, "to"),
				    IsChecked(row1, "FinalYear"), "TL" + rowIdForErr + "rH");
				if (row1.IstoNull() || !row1.to.Equals(DefaultToDate))
				    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.FiscalYearEndDec31,
					"TL" + rowIdForErr + "rH"));

				string stemp = GetString(row1, "partNumber");
				if (stemp.Length != 0)
				{
				    int tempint = 0;
				    // A non-empty partnership number must be 9 characters that int.TryParse
				    // accepts.
				    if (stemp.Length != 9 || !int.TryParse(stemp, out tempint))
				    {
						errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNumberError,
						    "TL" + rowIdForErr + "rH"));
				    }
				}

				stemp = GetString(row1, "TShS15");
				if (stemp.Length != 0)
				{
				    // A non-empty tax shelter number must be 8 characters and pass
				    // ValidPartNumber.
				    if (stemp.Length != 8 || !TaxFormProcessor.ValidPartNumber(stemp))
				    {
						errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.TaxShelterNumberError,
						    "TL" + rowIdForErr + "rH"));
				    }
				}
		
				// Validate address and postal code.
				string localAddress = MakeValidAddress(GetString(row1, "Address"));
				string localPostalCode = GetString(row1, "PCode").Trim();
				// An error is raised when the address is empty or the postal code is not a valid
				// 6-character code. T776ForeignPC is used only when both the address and the code
				// are present. Otherwise AddressMissing is reported.
				if (localAddress.Length == 0 ||
					(localPostalCode.Length != 6 || !TaxFormProcessor.ValidPostalCode(localPostalCode)))
				{
					if ((localAddress.Length != 0)  &&  
						(localPostalCode.Length != 0)) 
					{
						// Address ok but invalid code.
					    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T776ForeignPC, "TL" + rowIdForErr + "rH"));
					}
					else
					{
						// something else wrong with address
					    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.AddressMissing, "TL" + rowIdForErr + "rH"));
					}
				}
		
				double totalPercent = 0;
				for (int k = 0; k < 4; k++)
				{
				    string suffix = Convert.ToString(k + 1);
				    if (GetString(row1, "P" + suffix + "FName").Length != 0)
				    {
						if (GetString(row1, "P" + suffix + "LName").Length == 0)
						{
						    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNameError,
								"TL" + rowIdForErr + "rH"));
						}
				    }
				    double cPerc = ToDbl(row1["P" + suffix + "Perc"]);
				    totalPercent += cPerc;
				    // The share is scaled by 100 and truncated. A value of 10000 or more (100% and
				    // up) is an error. So is a named co-owner whose share truncates to 0, e.g.
				    // 0.005.
				    int tempInt = (int)(cPerc * 100);
				    if (tempInt >= 10000 || 
						(GetString(row1, "P" + suffix + "FName").Length != 0 ||
						GetString(row1, "P" + suffix + "LName").Length != 0) && tempInt == 0)
				    {
						errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartPercError,
						    "TL" + rowIdForErr + "rH"));
				    }
				}

				// When any co-owner has a share, the taxpayer's own Perc must be set. The
				// taxpayer's share plus all co-owner shares must not exceed 100.
				if (DblGreater(totalPercent, 0))
				{
				    if (DblEqual(row1.Perc, 0))
				    {
						errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.TPPercIsMissing,
						    "TL" + rowIdForErr + "rH"));
				    }
				}
				totalPercent += row1.Perc;
				if (totalPercent > 100)
				{
				    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.TotPercError,
						"TL" + rowIdForErr + "rH", $"{totalPercent}"));
				}
				return errors;
		    }
		}

		/// <summary>
		/// Generates the XML for a T776 .
		/// </summary>
		/// <param name="selectedFinancialData"></param>
		public override void GenerateXMLNetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
		{
		  	RealEstateRentalDataType vr = new RealEstateRentalDataType();

		    // The business number is set only when the three parts together are exactly 15
		    // characters.
		    string tempStr = (GetString(row1, "rCode") + GetString(row1, "RegNo") + GetString(row1, "AccNo"));
		    if (tempStr.Length == 15)
			vr.BusinessNumber = tempStr;
		    row1.IndCode = RentalIndustryCode;

		    vr.NAICSCode = GetString(row1, "IndCode");
		    string str5 = GetString(row1, "partNumber");
		    if (str5.Length == 9)
				vr.PartnershipNumber = str5;
		    str5 = GetString(row1, "TShS15");
		    if (str5.Length == 8)
				vr.TaxShelterNumber = str5;
		    vr.FiscalPeriodStartDate = ToXmlDate(GetString(row1, "from"));
		    vr.FiscalPeriodEndDate = ToXmlDate(GetString(row1, "to"));

		    // The street, city and province are joined and cut to 30 characters. The address
		    // element is emitted only when the postal code is 6 characters.
		    string tempString = MakeValidAddress(GetString(row1, "Address"));
		    if (!row1.IsPrCityNull() && row1.PrCity.Length != 0)
				tempString = tempString + " " + row1.PrCity;
		    if (!row1.IsPrProvNull() && row1.PrProv.Length != 0)
				tempString = tempString + " " + row1.PrProv;
	
		    string localPostalCode = GetString(row1, "PCode");

		    if (tempString.Length != 0)
		    {
				if (localPostalCode.Length == 6)
				{
				    vr.BusinessAddress = new BusinessAddressType();
				    if (tempString.Length > 30)
						tempString = tempString.Substring(0, 30);

				    vr.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
				    vr.BusinessAddress.BusinessAddressStreetText.Value = tempString;

				    vr.BusinessAddress.AddressPostalCode = localPostalCode;
				}
		    }

		    if (IsChecked(row1, "FinalYear"))
				vr.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
		    else
				vr.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;

		    vr.FinalBusinessYearIndicatorSpecified = true;

		    // Perc is scaled by 100, truncated and padded to 4 digits, e.g. 2.5 gives "0250". A
		    // value of 100 gives "10000", which is not emitted.
		    if (Nzero(row1.Perc))
		    {
				// Net file needs this to be out of 10000
				string scl = Convert.ToString((int)(row1.Perc*100));

				while (scl.Length < 4)
					scl = "0" + scl;

				if (scl.Length == 4)
				{
				    vr.BusinessOwnershipPercent = scl;
				    vr.BusinessOwnershipPercentSpecified = true;
				}
			}


		    /** Check partner name fields; if all are empty ignore the partner. **/
		    bool[] valid = new bool[] { false, false, false, false, false };
		    int numberOfValidPartners = 0;
		    for (int k = 0; k < 4; k++)
		    {
				if (GetString(row1, "P" + Convert.ToString(k + 1) + "FName").Length != 0
					|| GetString(row1, "P" + Convert.ToString(k + 1) + "LName").Length != 0)
				{
				    valid[k] = true;
				    numberOfValidPartners++;
				}
				else
				    valid[k] = false;
		    }

		    if (numberOfValidPartners != 0)
		    {
				int numCount = 0;
				vr.PartnerCoOwnerData = new PartnerCoOwnerDataType[numberOfValidPartners];
				for (int k = 0; k < 4; k++)
				{
				    if (valid[k])
				    {
						PartnerCoOwnerDataType pc = new PartnerCoOwnerDataType();
						vr.PartnerCoOwnerData[numCount++] = pc;
						string s2 = Convert.ToString(k + 1);
						if (GetString(row1, "P" + s2 + "FName").Length != 0)
						{
						    pc.PartnerName = new IndividualNameType();
						    pc.PartnerName.GivenName = new GivenName1();
						    pc.PartnerName.GivenName.Value = 
								MaxStrSize(GetString(row1, "P" + s2 + "FName"), 30);
						}
						if (GetString(row1, "P" + s2 + "LName").Length != 0)
						{
						    if (pc.PartnerName == null)
								pc.PartnerName = new IndividualNameType();
						    pc.PartnerName.FamilyName = new FamilyName1();
						    pc.PartnerName.FamilyName.Value = 
								MaxStrSize(GetString(row1, "P" + s2 + "LName"), 30);
						}
						// The share is scaled by 10000 and padded to 6 digits, e.g. 50 gives
						// "500000". A value of 100 reaches 1000000 and is left out.
						int ownPercent = (int)(ToDbl(row1["P" + s2 + "Perc"]) * 10000);
						if (ownPercent > 0 && ownPercent < 1000000)
						{
						    string ids = Convert.ToString(ownPercent);
						    while (ids.Length < 6)
								ids = "0" + ids;
						    pc.PartnerBusinessOwnershipPercent = ids;
						}
				    }
				}
		    }

		    /** Calculation of lines **/
		    int numOfLinesToGenerate = 0;
		    int i;

		    // The first pass counts entries whose rounded value is nonzero after int truncation,
		    // so 0.75 is not counted. The second pass applies the same test in the same order, so
		    // the array size matches the number of lines filled.
		    for (i = 0; i < LineMap.GetLength(0); i++)
		    {
		        System.Data.DataRow tableRow;
				if (!LineMap[i, 2].Equals("1"))
				{
				    tableRow = row2;
				}
				else
				{
				    tableRow = row1;
				}
				if ((int)Math.Round(ToDbl(tableRow[LineMap[i, 1]]), 2) != 0)
				    numOfLinesToGenerate++;
		    }

		    // One extra slot is reserved for the M13A line when L9369 truncates to 0, and it is
		    // filled after the loop.
		    if ((int)row1.L9369 == 0)
				numOfLinesToGenerate++;

		    vr.ReturnLine = new GenericReturnLineType[numOfLinesToGenerate];
		    int index = 0;
		    for (i = 0; i < LineMap.GetLength(0); i++)
		    {
		        System.Data.DataRow tableRow;
				if (!LineMap[i, 2].Equals("1"))
				{
				    tableRow = row2;
				}
				else
				{
				    tableRow = row1;
				}
                double sod = ToDbl(tableRow[LineMap[i, 1]]);
				if ((int)Math.Round(sod, 2) != 0)
				{
				    vr.ReturnLine[index++] = RTLineTR(LineMap[i, 0], Math.Round(sod, 2), "L", row1.Seq);
				}
		    }
		    if ((int)row1.L9369 == 0)
		    {
				vr.ReturnLine[index] = RTLine("M13A", 1, "", 0);
		    }

		    selectedFinancialData.Item = vr;
		    selectedFinancialData.ItemElementName = ItemChoiceType.RealEstateRentalData;
		}
		#endregion

		public override string GetBarCode()
        {
			// Builds a fixed-layout text record between "<<" and ">>". Most fields are padded or
			// cut to a fixed width by FixStrSize.
			string ar = "<<";
			ar += "/A ";
			ar += "0";
			ar += RentalIndustryCode;
			ar += userInfo.SIN.ToString();
			ar += FixStrSize(MakeValidName(GetString(row1, "name")), 30);
			ar += FixStrSize(MakeValidAddress(GetString(row1, "Address")), 30);
			ar += FixStrSize(GetString(row1, "PCode"), 6, ' ');
			ar += GetString(row1, "from");
			ar += GetString(row1, "to");
			ar += FixStrSize(GetString(row1, "partNumber"), 9, '0');
			// Defaults to "0100" unless Perc is strictly between 0 and 100, e.g. 25 gives "2500".
			string shareText = "0100";
			if (!row1.IsPercNull() && Nzero(row1.Perc) && row1.Perc < 100)
			{
				shareText = Convert.ToString((int)(row1.Perc * 100));
				while (shareText.Length < 4)
					shareText = "0" + shareText;
			}
			ar += shareText;
			ar += FixStrSize(GetString(row1, "TShS15"), 8, ' ');
			if (IsChecked(row1, "FinalYear"))
				ar += "1";
			else
				ar += "2";

			string temp20 = GetString(row1, "rCode") + GetString(row1, "RegNo") + GetString(row1, "AccNo");
			ar += FixStrSize(temp20, 15);
			ar += "Y";
			ar += FixStrSize(" ", 96);
			ar += FixStrSize(" ", 96);
			ar += "/";
			// Writes only co-owners 1 to 3. A zero share is written as "0", and any other share is
			// scaled by 10000 and padded or cut to 6 digits.
			for (int k = 0; k < 3; k++)
			{
				string suffix = Convert.ToString(k + 1);
				ar += FixStrSize(MakeValidName(GetString(row1, "P" + suffix + "FName")), 30);
				ar += FixStrSize(GetString(row1, "P" + suffix + "LName"), 30);
				ar += FixStrSize(GetString(row1, "P" + suffix + "SIN"), 9, '0');
				string partnerShareText = "0";
				int b = (int)(ToDbl(row1["P" + suffix + "Perc"]) * 10000);
				if (b != 0)
				{
					partnerShareText = Convert.ToString(b);
					while (partnerShareText.Length < 6)
						partnerShareText = "0" + partnerShareText;
					partnerShareText = partnerShareText.Substring(0, 6);
				}
				ar += partnerShareText;
			}

			bool first = true;
			// Appends comma-separated line codes with the whole-dollar absolute value and a minus
			// sign when negative, e.g. -1234.56 on M4 gives "M4-1234". Values below one dollar are
			// skipped.
			for (int i = 0; i < LineMap.GetLength(0); i++)
			{
				System.Data.DataRow currentRow;
				if (!LineMap[i, 2].Equals("1"))
				{
					currentRow = row2;
				}
				else
				{
					currentRow = row1;
				}
				double value = ToDbl(currentRow[LineMap[i, 1]]);
				if (Nzero(value))
				{
					value = Math.Round(value, 2);
					if ((int)value != 0)
					{
						if (!first)
							ar += ",";
						else
							first = false;

						string tatb = Convert.ToString((int)Math.Abs(value));
						ar += LineMap[i, 0] + (value < 0 ? "-" : "" ) + tatb;
					}
				}
			}

			// Appended only when L9369 is exactly 0.
			if (row1.L9369 == 0)
				ar += "M19:0";

			ar += ">>";
            return ar;
        }
	}
}
