using System;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// A base class for processing tax forms or schedule data.
    /// </summary>

    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// The current Tax Engine Manager.  Allows forms to access global tax data.
        /// </summary>
        protected TaxEngineManager engMgr;

        // Current instances of globally needed tax parameters

        /// <summary>
        /// The data cache row id.
        /// </summary>
		protected int rowId;

        /// <summary>
        /// The current User Net Income data row.
        /// </summary>
		protected TaxDataRep.UserNetIncomeRow userNetIncome;

        /// <summary>
        /// The current User Federal Tax data row.
        /// </summary>
        protected TaxDataRep.UserFederalTaxRow userFederalTax;

        /// <summary>
        /// The current User Net Federal Tax data row.
        /// </summary>
        protected TaxDataRep.UserNetFederalTaxRow userNetFederalTax;

        /// <summary>
        /// The current User Tax Result data row.
        /// </summary>
        protected TaxDataRep.UserTaxResultRow userTaxResult;

        /// <summary>
        /// The current User Taxable Income data row.
        /// </summary>
        protected TaxDataRep.UserTaxableIncomeRow userTaxableIncome;

        /// <summary>
        /// The current User Information data row.
        /// </summary>
        protected TaxDataRep.UserInfoRow userInfo;

        /// <summary>
        /// The current Foreign Address data row.
        /// </summary>
        protected TaxDataRep.ForeignAddressRow foreignAddress;

        /// <summary>
        /// The current User Income data row.
        /// </summary>
        protected TaxDataRep.UserIncomeRow userIncome;

        /// <summary>
        /// The current User Schedule 11 Information data row.
        /// </summary>
        protected TaxDataRep.UserSchedule11Row userSchedule11;

        /// <summary>
        /// The current User Schedule 2 Information data row.
        /// </summary>
        protected TaxDataRep.UserSchedule2Row userSchedule2;

        /// <summary>
		/// The current User Federal work sheet data table.
        /// </summary>
        protected TaxDataRep.UserFedWorkSheetRow userFedWorkSheet;

        /// <summary>
		/// The primary PWS row
        /// </summary>
        protected TaxDataRep.PWSRow PWS;

        /// <summary>
		/// The primary P479 row
        /// </summary>
        protected TaxDataRep.P479Row P479;

        /// <summary>
        /// The primary P428 row
        /// </summary>
        protected TaxDataRep.P428Row P428;

        /// <summary>
        /// The spouse P428 row
        /// </summary>
        protected TaxDataRep.P428Row SP428;

        /// <summary>
        /// The spouse P479 row
        /// </summary>
        protected TaxDataRep.P479Row SP479;

        /// <summary>
        /// The current User information data row for the spouse.
        /// </summary>
        protected TaxDataRep.UserInfoRow SPuserInfo;

        /// <summary>
        /// The current User Net income data row for the spouse.
        /// </summary>
        protected TaxDataRep.UserNetIncomeRow SPuserNetIncome;

        /// <summary>
        /// The current User Income data row.
        /// </summary>
        protected TaxDataRep.UserIncomeRow SPuserIncome;

        /// <summary>
        /// Spouse PWS row
        /// </summary>
        protected TaxDataRep.PWSRow SPPWS;

        /// <summary>
        /// PS2 Row
        /// </summary>
        protected TaxDataRep.PS2Row PS2;

        /// <summary>
        /// 11 row
        /// </summary>
        protected TaxDataRep.PS11Row PS11;

        /// <summary>
        /// AS2 row
        /// </summary>
        protected TaxDataRep.UserSchedule2Row FS2;

        /// <summary>
        /// NetFile row
        /// </summary>
        protected TaxDataRep.NETFILERow Netfile;

        /// <summary>
		/// The current User Federal work sheet data row.
        /// </summary>
        protected TaxDataRep.UserFedWorkSheetRow FWS;

        /// <summary>
        /// The spouse User Federal Tax data row.
        /// </summary>
        protected TaxDataRep.UserFederalTaxRow spUserFederalTax;

        /// <summary>
        /// The spouse User Taxable Income data row.
        /// </summary>
        protected TaxDataRep.UserTaxableIncomeRow spUserTaxableIncome;

        /// <summary>
        /// The T2209 TSLIP error for federal.
        /// </summary>
        protected string T2209_TslipInError = "";

        /// <summary>
        /// An index array representing the status of T5013 files being displayed within
        /// this form.  If a T5013 file does not exist, then its value is -1 within
        /// the array.  Otherwise, its value is an index into an ordinal position
        /// within a slip set of the uniquely indexed T5013 file.
        /// </summary>
        private int[] Z = null;

        /// <summary>
        /// An index array representing the status of T5008 files being displayed within
        /// this form.  If a T5008 file does not exist, then its value is -1 within
        /// the array.  Otherwise, its value is an index into an ordinal position
        /// within a slip set of the uniquely indexed T5008 file.
        /// </summary>
        private int[] K = null;

        /// <summary>
        /// An index array representing the status of RC62 files being displayed within
        /// this form.  If an RC62 file does not exist, then its value is -1 within
        /// the array.  Otherwise, its value is an index into an ordinal position
        /// within a slip set of the uniquely indexed RC62 file.
        /// </summary>
        private int[] V = null;

        /// <summary>
        /// An array of dirty flags that indicates whether data within a given T5013
        /// unique index has been dirtied.
        /// </summary>
        private bool[] D = null;

        /// <summary>
        /// Dirty flag used to indicate when a re-process is required for e-file status changes.
        /// </summary>
        private bool O = false;

        /// <summary>
        /// Dirty flag used to indicate when the a form requires a refresh.
        /// </summary>
        private bool P = false;

        /// <summary>
        /// A reusable Data Set used within the barcode areas.
        /// </summary>
        private static DataSet C = null;
        
        /// <summary>
        /// Processes the tax documents related to this form.
        /// </summary>
        /// <returns>If an error occurs, an error message is returned.  If no error, a blank is returned.</returns>

		/// <summary>
		/// Initializes the base tax form processor.
		/// </summary>
		/// <param name="currentEngineMgr">The current tax engine manager for TaxCalc.</param>

		public TaxFormProcessor(TaxEngineManager currentEngineMgr)
		{
			engMgr = currentEngineMgr;

            rowId = 0;

            // Every row is taken at index 0. An empty table makes Rows[0] throw, and a row of
            // another type leaves the field null through the as cast.
            userFederalTax = engMgr.DataCache.UserFederalTax.Rows[rowId] as TaxDataRep.UserFederalTaxRow;
            userNetFederalTax = engMgr.DataCache.UserNetFederalTax.Rows[rowId] as TaxDataRep.UserNetFederalTaxRow;
            userTaxResult = engMgr.DataCache.UserTaxResult.Rows[rowId] as TaxDataRep.UserTaxResultRow;
            userTaxableIncome = engMgr.DataCache.UserTaxableIncome.Rows[rowId] as TaxDataRep.UserTaxableIncomeRow;
            userInfo = engMgr.DataCache.UserInfo.Rows[rowId] as TaxDataRep.UserInfoRow;
            // This writes to the shared cached row each time any processor is constructed, not
            // only to this instance.
            userInfo.TaxYear = 2021;

            // This side effect on the T5013 data also repeats with every processor constructed.
            engMgr.SetData("T5013", "MBAL", "N");

            foreignAddress = engMgr.DataCache.ForeignAddress.Rows[rowId] as TaxDataRep.ForeignAddressRow;
            userIncome = engMgr.DataCache.UserIncome.Rows[rowId] as TaxDataRep.UserIncomeRow;
            userNetIncome = engMgr.DataCache.UserNetIncome.Rows[rowId] as TaxDataRep.UserNetIncomeRow;

            userSchedule2 = engMgr.DataCache.UserSchedule2.Rows[rowId] as TaxDataRep.UserSchedule2Row;
            userSchedule11 = engMgr.DataCache.UserSchedule11.Rows[rowId] as TaxDataRep.UserSchedule11Row;

            userFedWorkSheet = engMgr.DataCache.UserFedWorkSheet.Rows[rowId] as TaxDataRep.UserFedWorkSheetRow;

            PWS = engMgr.DataCache.PWS.Rows[rowId] as TaxDataRep.PWSRow;
            P479 = engMgr.DataCache.P479.Rows[rowId] as TaxDataRep.P479Row;
            P428 = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            PS2 = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
            // This is the same table and index as userSchedule2, so FS2 and userSchedule2 always
            // refer to one row object.
            FS2 = engMgr.DataCache.UserSchedule2.Rows[rowId] as TaxDataRep.UserSchedule2Row;
            PS11 = engMgr.DataCache.PS11.Rows[rowId] as TaxDataRep.PS11Row;
            Netfile = engMgr.DataCache.NETFILE.Rows[rowId] as TaxDataRep.NETFILERow;
            // This is the same row as userFedWorkSheet. Changes through either field are seen by
            // both.
            FWS = engMgr.DataCache.UserFedWorkSheet.Rows[rowId] as TaxDataRep.UserFedWorkSheetRow;
        }

        /// <summary>
        /// The fields from here on are static, so their values are shared by every TaxFormProcessor
        /// instance rather than kept per form.
        /// </summary>
        private static int M = 0;

        public static string ENCODING = "ISO-8859-1"; // as the submission XML (TaxFormProcessor.T1135Xml); "" names no encoding

        private static string R = "";

        private static bool S = false;

        public static bool TESTMODE = false;

        private static string productCode = "";

        public static string BuildDate = "";

        private static int U = 17;

        private static int Q = 3;

        private static int W = 7;

        private static int E = 5;

        private static int T = 6;

        private static int N = 0;

        private static string[] B = new string[]
        {
            "", "", "", "", "", "", "", "", "", "", ""
        };

        private static string[] L = new string[]
        {
            "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", ""
        };

        private static TaxDataRep.FilingsTabDataTable MR = null;

        private static TaxDataRep.FilingsValuesDataTable XR = null;

        private static TaxDataRep.SequenceNumbRow AR = null;

        private static int UR = 0;

        private static int QR = 0;

        private static string FR = "";

        private static long GR = -1L;

        private static int ER = -1;

        /// <summary>
        /// Determines whether a barcode can be generated for this return.
        /// </summary>
        /// <returns>True or false.</returns>
        public bool canGenBarCode()
        {
            // A blank provincial symbol skips the province comparison. A non-blank one must equal
            // ProvSymbol or no barcode is produced.
            string symbol = ProvicialSymbol(GetString(userInfo, "")).Trim();
            if (symbol.Length != 0)
            {
                if (!symbol.Equals(ProvSymbol))
                    return false;
            }

            // Any entry returned by the eligibility check blocks barcode generation.
            if (EligibleForNetfile(false, true).Count > 0)
                return false;

            return true;
        }

        /// <summary>
        /// The number of SFD barcodes to generate (0, 1 or 2).
        /// </summary>
        public int SFDBarCodeCount
        {
            get
            {
                // The count starts from UC. One is subtracted when the processor returned below
                // already has SFD records, and only a final 1 or 2 is reported. For example, 3
                // becomes 2 in that case and 0 otherwise, and negative results also give 0.
                int count = UC;
                if (count == 0)
                    return 0;

                TaxFormProcessor tfp = engMgr.GetProcessor("", 0);
                if (tfp != null && tfp.HasSFDRecords)
                    count--;

                if (count == 1 || count == 2)
                    return count;

                return 0;
            }
        }

        /// <summary>
        /// Gets the barcode segment of this form.
        /// </summary>
        /// <returns>The barcode segment, or a blank.</returns>
        public virtual string GetBarCode()
        {
            // The base processor contributes a blank segment. Processors selected as SFD types 2
            // to 5 must override this for their record to appear in the barcode.
            return "";
        }

        /// <summary>
        /// Begins generating segments in barcodes.
        /// </summary>
        /// <returns></returns>
        private string GenerateSFDSegment(bool first)
        {
            TaxFormProcessor tfi;

            // These arrays have two slots, one per possible SFD barcode. Only the first two
            // qualifying slips across all the loops below are recorded and advance nt.
            TaxFormProcessor[] mp = new TaxFormProcessor[2];

            int[] segtypes = new int[2];
            int[] T5013s = new int[2];
            int[] TL2s = new int[2];
            int[] T2091rows = new int[2];

            int nt = 0;

            // do T5013 slips first

            DataTable T5013dt = engMgr.FindTable("UserT5013");

            // The scan order T5013, T5008, RC62, T776, TL2IP2, TL2, T2091 decides which record
            // lands in the first barcode and which in the second.
            for (int I = 0; I < T5013dt.Rows.Count; I++)
            {
                if(nt < 2 && T5013HasSFDRecords(I))
                {
                    segtypes[nt] = 1;    // Type T5013
                    T5013s[nt] = I;
                    nt++;
                }
            }

            // do T5008 slips

            for (int I = 0; I < 24; I++)
            {
                tfi = engMgr.GetProcessor("T5008", I);
                if (nt < 2 && tfi != null && tfi.HasSFDRecords)
                {
                    segtypes[nt] = 2;    // Type T5008
                    mp[nt] = tfi;
                    nt++;
                }
            }

            // Do RC62 slips

            for (int I = 0; I < 6; I++)
            {
                tfi = engMgr.GetProcessor("RC62", I);
                if (nt < 2 && tfi != null && tfi.HasSFDRecords)
                {
                    segtypes[nt] = 3;    // Type RC62
                    mp[nt] = tfi;
                    nt++;
                }
            }

            for (int I = 0; I < TaxFormT776Processor.T776COUNT; I++)
            {
                tfi = engMgr.GetProcessor("T776", I);
                if (nt < 2 && tfi != null && tfi.HasSFDRecords)
                {
                    segtypes[nt] = 4;
                    mp[nt] = tfi;
                    nt++;
                }
            }

            // TL2IP2 before T2091
            for (int I = 0; I < 3; I++)
            {
                tfi = engMgr.GetProcessor("TL2IP2", I);
                if (nt < 2 && tfi != null && tfi.HasSFDRecords)
                {
                    segtypes[nt] = 5;    // Type TL2IP2
                    mp[nt] = tfi;
                    nt++;
                }
            }

            int j = 0;
            // Only the first three TL2 rows are examined. A row that throws, such as a failed cast
            // leaving it null or a strongly typed column read while DBNull, is skipped by the
            // empty catch rather than stopping the scan.
            while (j < 3 && j < (engMgr.DataCache.TL2 as DataTable).Rows.Count)
            {
                try
                {
                    TaxDataRep.TL2Row tl2rw = (engMgr.DataCache.TL2 as DataTable).Rows[j] as TaxDataRep.TL2Row;
                    if (nt < 2 && (Nzero(tl2rw.L8523) || Nzero(tl2rw.L9200) || Nzero(tl2rw.L8528)))
                    {
                        segtypes[nt] = 6;    // Type TL2
                        TL2s[nt] = j;
                        nt++;
                    }
                }
                catch (Exception)
                { }
                
                j++;
            }

            int k = 0;
            // Every T2091 row is scanned with no row limit, and rows whose cast yields null are
            // skipped.
            while(k < (engMgr.DataCache.T2091 as DataTable).Rows.Count)
            {
                TaxDataRep.T2091Row tl2rw = (engMgr.DataCache.T2091 as DataTable).Rows[k] as TaxDataRep.T2091Row;
                if (tl2rw != null)
                {
                    if (nt < 2 && Nzero(tl2rw.L9954))
                    {
                        segtypes[nt] = 7;    // Type T2091
                        T2091rows[nt] = k;
                        nt++;
                    }
                }
                k++;
            }

            int which = -1;
            // The first barcode takes slot 0 whenever anything qualified. The second takes slot 1
            // only when two records were recorded, so a second call with one record returns a
            // blank.
            if (nt != 0 & first)
                which = 0;

            if (nt == 2 && !first)
            {
                which = 1;
            }

            // Types 1, 6 and 7 are built here from the row index kept for them and leave mp empty.
            // Types 2 to 5 delegate to the stored processor's GetBarCode override.
            if (which != -1)
            {
                // generate a T5013 barcode record (segment)

                if (segtypes[which] == 1)
                    return GenerateT5013BarCode(T5013s[which]);

                // generate a 6

                if (segtypes[which] == 6)
                    return GenerateTL2BarCode(TL2s[which]);

                if (segtypes[which] == 7)
                    return GenerateT2091BarCode(T2091rows[which]);

                return mp[which].GetBarCode();
            }
            
            return "";
        }

        /// <summary>
        /// Generate the TL2 Barcode.
        /// </summary>
        /// <param name="toRow"></param>
        /// <returns></returns>
        private string GenerateTL2BarCode(int toRow)
        {
            TaxDataRep.TL2Row X = engMgr.DataCache.TL2.Rows[toRow] as TaxDataRep.TL2Row;

            // The segment is a fixed sequence of characters and FixStrSize fields with '@'
            // separators. Inserting or removing a field shifts every later position.
            string segment = "L";
            segment += "6";
            segment += "0";
            segment += "@";

            // The taxpayer's SIN identifies the record in both the TL2 and T2091 segments.
            segment += userInfo.SIN.ToString();    // Record Identifying Number
            segment += FixStrSize("", 30);
            segment += FixStrSize("", 30);
            segment += "0";
            segment += "T";
            segment += "T";
            segment += "D";
            segment += "3";
            segment += "@";
            segment += "0";
            segment += FixStrSize("", 15);
            segment += "CA";
            segment += FixStrSize("", 96);
            segment += FixStrSize("", 96);
            segment += "J";

            // Three identical blocks are written whatever the data holds, which keeps the amount
            // fields after them at a fixed offset.
            for (int i = 0; i < 3; i++)
            {
                segment += FixStrSize("", 30);
                segment += FixStrSize("", 30);
                segment += "T";
                segment += "@";
            }

            bool dtest = true;

            if (Nzero(X.L8523))
            {
                string wsnum2;
                // Math.Round to two places followed by the int cast drops the cents toward zero,
                // so 1234.56 is written as "B1234" and -12.75 as "B-12".
                wsnum2 = Convert.ToString((int) Math.Round(X.L8523,2));
                segment += "B" + wsnum2;
                dtest = false;
            }

            if (Nzero(X.L8528))
            {
                string wsnum2;
                wsnum2 = Convert.ToString((int)Math.Round(X.L8528, 2));
                // The '@' separator goes only between amount fields, and dtest records whether one
                // was already written. With all three amounts zero, the segment goes straight from
                // the last block to "O".
                if (dtest == false)
                    segment += "@";
                segment += "C" + wsnum2;
                dtest = false;
            }

            if (Nzero(X.L9200))
            {
                string wsnum2;
                wsnum2 = Convert.ToString((int) Math.Round(X.L9200,2));
                if (dtest == false)
                    segment += "@";
                segment += "D" + wsnum2;
            }

            // "O" closes the data and must stay the last character of the segment.
            segment += "O"; // This is the last record for data
            return segment;
        }

        private string GenerateT2091BarCode(int toRow)
        {
            TaxDataRep.T2091Row X = engMgr.DataCache.T2091.Rows[toRow] as TaxDataRep.T2091Row;
            string segment = "L";
            segment += "6";
            segment += "0";
            segment += "@";

            string rts = "";

            if (!X.IsStreetNull())
            {
                if (X.Street.Length > 0)
                    rts = X.Street;
            }
            if (!X.IsCityNull())
            {
                if (X.City.Length > 0)
                    rts += " " + X.City;
            }
            // The province is appended with no separator, so a street "12 Elm", city "Town" and
            // province "ON" become "12 Elm TownON" before MakeValidAddress.
            if (!X.IsProvNull())
            {
                if (X.Prov.Length > 0)
                    rts += "" + X.Prov;
            }

            // A postal code is used only when it is exactly six characters. Otherwise "0" holds
            // the same position, which is also what GenerateTL2BarCode writes there, so the
            // following fields stay aligned.
            string sPC = "0";
            if (!X.IsPCNull() && X.PC.Length == 6)
                sPC = X.PC;

            segment += userInfo.SIN.ToString();    // Record Identifying Number
            segment += FixStrSize("", 30);
            segment += FixStrSize(MakeValidAddress(rts), 30);
            segment += sPC;
            segment += "T";
            segment += "T";
            segment += "D";
            segment += "3";
            segment += "@";
            segment += "0";
            segment += FixStrSize("", 15);
            segment += "CA";
            segment += FixStrSize("", 96);
            segment += FixStrSize("", 96);
            segment += "J";

            for (int i = 0; i < 3; i++)
            {
                segment += FixStrSize("", 30);
                segment += FixStrSize("", 30);
                segment += "T";
                segment += "@";
            }

            bool dtest = true;

            if (Nzero(X.L9954))
            {
                string wsnum2;
                wsnum2 = Convert.ToString((int)Math.Round(X.L9954, 2));
                segment += "C" + wsnum2;
                dtest = false;
            }

            if (!X.IsL9955Null())
            {
                // The D field is written only when L9955 is exactly four characters long. Any
                // other length omits it.
                if (X.L9955.Length == 4)
                {
                    if (dtest == false)
                        segment += "@";
                    segment += "D" + X.L9955;
                }
            }

            if (X.L9956 != 0)
            {
                string wsnum2;
                wsnum2 = Convert.ToString(X.L9956);
                // Single digit values are left padded to two characters, so 7 becomes "E07" and 12
                // stays "E12".
                if (wsnum2.Length == 1)
                    wsnum2 = "0" + wsnum2;

                if (dtest == false)
                    segment += "@";
                segment += "E" + wsnum2;
                dtest = false;
            }

            segment += "O"; // This is the last record for data
            return segment;
        }

        /// <summary>
        /// Generates a barcode data for SFD
        /// </summary>
        /// <param name="first">first or second</param>
        /// <returns></returns>
        public string GenBarCodeDataForSFD(bool first)
        {
            try
            {
                string str = "L00A";
                if (first)
                    str += "@N";
                else
                    str += "@Y";

                str += GenerateSFDSegment(first);

                // The length prefix counts its own four characters, so a 496 character body gives
                // "0500". PadLeft never truncates, so a total above 9999 would yield five digits.
                string strLen = Convert.ToString(str.Length + 4);
                strLen = strLen.PadLeft(4, '0');
                str = str.Insert(0, strLen);

                return str;
            }
            catch (Exception exp)
            {
                // Notifications are switched back on before rethrowing, so a failed barcode build
                // does not leave them disabled.
                engMgr.DisableNotification = false;
                throw exp;
            }
        }
	}
}
