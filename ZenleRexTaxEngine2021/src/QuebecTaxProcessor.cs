/*
 * Computes and checks Quebec return data for one row of a multi-row data set, as a partial class
 * derived from ProvincialTaxProcessor. The constructor takes the Quebec data set from the engine
 * manager, or creates and loads one, then caches the row at rowId of each form table and several
 * DataCache tables before running initialization. YSR and WSR fill form rows and write their
 * results into the main TP_D row held in DF, and ZSR returns its result. The Require properties
 * read values those calculations write, so their answers reflect the last calculation run. Some
 * Require getters also copy address fields into their form row on every read, and the validation
 * methods add localized error messages to a caller's StringCollection.
 */
using System;

using System.Collections.Specialized;
using System.Data;
using System.Data.SqlTypes;
using ZenleRex;
namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        private const double m_MinQcCotitBalance = 446109;
        private const double m_MaxQcCotisation = 500000;

        /// <summary>
        /// Re-entry flag for WSR: it is true only while WSR's call to processUserInfo is running.
        /// </summary>
        private bool m_ConsultUser = false;
        private bool UQ;

        /// <summary>
        /// Second Quebec data set, read only by InitTP1029_BF; the constructor sets it to null
        /// after initialization.
        /// </summary>
        private TaxQCDataRep JF;
        private bool m_IsStateChanged;

        /// <summary>
        /// Row compared with DF by CppqppOweUser; while it is null that property returns false.
        /// </summary>
        private TaxQCDataRep.TP_DRow YF;
        private TaxQCDataRep.TP_PRow OF;
        private TaxQCDataRep.TP_P1Row IF;
        private TaxQCDataRep.TP_BRow BF;
        private TaxQCDataRep.TP_ERow MG;
        private TaxQCDataRep.TP_KRow RG;
        private TaxQCDataRep.TP_HRow XG;
        private TaxQCDataRep.TP776_42Row SG;

        /// <summary>
        /// Filled once by the constructor: m_T4Tb through KG reference tables of the engine
        /// manager's DataCache, while TG and WG are tables of the Quebec data set in KF.
        /// </summary>
        private DataTable m_T4Tb, QG, FG, GG, EG, KG, TG, WG;

        private bool VF;
        private int XT;
        private double CW;
        /// <summary>
        /// These three thresholds hold the same values as BW, LW and MT declared further down.
        /// </summary>
        private const double c_Threshold1 = 14230;
        private const double c_Threshold2 = 10400;
        private const double c_Threshold3 = 5235;
        private int UW;
        private bool MW, HK;

        public QuebecTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber, bool newDb)
            : base(currentEngineMgr, rowNumber)
        {
            // The engine manager's Quebec data set is reused when it is a TaxQCDataRep; otherwise
            // a new one is created and loaded for the manager's SIN, with newDb passed through.
            this.KF = currentEngineMgr.QCDataRep as TaxQCDataRep;
            if (this.KF == null)
            {
                this.KF = new TaxQCDataRep();
                currentEngineMgr.LoadQCDataRep(this.KF, currentEngineMgr.SIN, newDb);
            }

            // Each cached row is the one at rowId in its table, so every table listed here needs a
            // row at that index. The as cast gives null rather than throwing if the row has
            // another type.
            this.DF = this.KF.TP_D.Rows[this.rowId] as TaxQCDataRep.TP_DRow;
            this.PF = this.KF.TP_GR.Rows[this.rowId] as TaxQCDataRep.TP_GRRow;
            this.OF = this.KF.TP_P.Rows[this.rowId] as TaxQCDataRep.TP_PRow;
            this.IF = this.KF.TP_P1.Rows[this.rowId] as TaxQCDataRep.TP_P1Row;
            this.HF = this.KF.TP_T.Rows[this.rowId] as TaxQCDataRep.TP_TRow;
            this.CF = this.KF.TP_R.Rows[this.rowId] as TaxQCDataRep.TP_RRow;
            this.BF = this.KF.TP_B.Rows[this.rowId] as TaxQCDataRep.TP_BRow;
            this.RG = this.KF.TP_K.Rows[this.rowId] as TaxQCDataRep.TP_KRow;
            this.MG = this.KF.TP_E.Rows[this.rowId] as TaxQCDataRep.TP_ERow;
            this.XG = this.KF.TP_H.Rows[this.rowId] as TaxQCDataRep.TP_HRow;
            this.SG = this.KF.TP776_42.Rows[this.rowId] as TaxQCDataRep.TP776_42Row;

            this.m_T4Tb = this.engMgr.DataCache.T4;
            this.QG = this.engMgr.DataCache.UserT4A;
            this.FG = this.engMgr.DataCache.UserT4AP;
            this.GG = this.engMgr.DataCache.UserT4RSP;
            this.EG = this.engMgr.DataCache.UserT4RIF;
            this.KG = this.engMgr.DataCache.RL1;
            this.TG = this.KF.RL1O;
            this.WG = this.KF.RL2;

            this.PWS.Line5872_3M = 100000000;
            // Any exception from the two initialization steps is caught and ignored, so
            // construction completes even if initialization stops part way.
            try
            {
                this.InitializeQCData();
                this.InitializeQCTables();
            }
            catch (Exception)
            {
            }

            this.JF = null;
            this.m_IsStateChanged = false;
        }

        private static double imposedMax1 = 800;
        private static double contribRegMin2 = 38340;
        private static double imposedMax2 = 400;
        private static double admitAdultOver21_Min1 = 38340;
        private static double imposedMax3 = 400;
        private static double admitAdultOver21_Min2 = 23575;
        private static double IU = 4000;
        private static double HU = 4000;
        private static double CU = 0.75;
        private static double BU = 17006;
        private static double LU = 23238;
        private static double MQ = 10982;
        private static double RQ = 15392;
        private static double XQ = 300;
        private static double SQ = 600;
        private static double AQ = 109755;
        private static double QQ = 1215;
        private static double FQ = 500;
        private static double GQ = 1715;
        private static int age1 = 0;
        private static string c_PlaceDeLeGouvernement = "";
        /// <summary>
        /// Carriage-return character (code 13).
        /// </summary>
        static char chR = Convert.ToChar(13);
        private static QCNetfileDS ZQ = null;
        private static double KQ = 412.49, JQ = 1205, VQ = 14155.2, DQ = 15728;
        private static double YQ = 0.0495;
        private static double NQ = 0.054;
        private static double OQ = 0.108;
        private static double IQ = 0.091743;
        private static double HQ = 0.0545;
        private static double CQ = 0.059;
        private static double BQ = 0.01;
        private static double LQ = 0.084746;


        private static double MF = 0.005;
        public static double dividDeterm = 1.38;
        public static double dividOrdin = 1.15;

        private static double RF = 0.16146;
        private static double XF = 0.046115;
        private static double SF = 3492;
        private static double AF = 450;
        private static double UF = 142685;
        private static double QF = 500;
        private static double FF = 1000;
        private static double GF = 125;
        private static double WF = 43480;
        private static double TF = 40;
        private static double ZF = 37;
        private static double JG = 15000;
        private static double VG = 30000;
        private static double DG = 0.5;
        private static double YG = 45105;
        private static double NG = 90200;
        private static double PG = 109755;
        private static double OG = 0.15;
        private static double IG = 0.2;
        private static double HG = 0.24;
        private static double CG = 0.2575;
        private static double BG = 6765.75;
        private static double ME = 15784.75;
        private static double RE = 20477.95;
        private static double XE = 200;
        private static double AE = 50;
        private static double UE = 0.85;
        private static double QE = 0.75;
        private static double FE = 155;
        private static double GE = 0.6;
        private static double EE = 0.6;
        private static double WE = 40000;
        private static double TE = 0.15;
        private static double ZE = 16.949153;
        private static double KE = 3500;
        /// <summary>
        /// Copied once when the class is first initialized, so later changes to
        /// TaxProcessor.CppPensionableInc do not reach JE.
        /// </summary>
        private static double JE = TaxProcessor.CppPensionableInc;
        private static double VE = 3500;
        private static double YE = 0.118;
        private static double NE = 6855.8;
        private static double IE = 2;
        private static double HE = 0.457627;
        private static double CE = 0.03;
        private static StringCollection BE = null;
        private static double RW = 6042, XW = 3021;
        private static double SW = 4403;
        private static double AW = 366.91;
        private static double QW = 35650, FW = 1802;
        private static double GW = 2225;
        private static double EW = 185.41;
        private static double WW = 3308;
        private static double TW = 3308;
        private static double ZW = 0.1875;
        private static double KW = 1.25;
        private static double JW = 2939;
        private static double VW = 0.03;
        private static double DW = 48820;
        private static double YW = 3175;
        private static double NW = 0.25;
        private static double PW = 1241;
        private static double OW = 24000;
        private static double IW = 0.05;
        private static double HW = 250;
        private static int[,] RT = { { 21000, 78 }, { 37030, 75 }, { 38400, 74 }, { 39780, 73 }, { 41135, 72 }, { 42515, 71 }, { 101490, 70 } };
        // Child care expense limits per child (TP_C): with an impairment, aged 6 or under, aged 7 to 16.
        private static double BW = 14230, LW = 10400, MT = 5235;
        private static double ST = 15360, QT = 53410, FT = 15360, GT = 53410;
        private static double ET = 150, WT = 150;
        private static double TT = 1000;
        private static double ZT = 2532;
        private static double KT = 22460;
        private static double JT = 0.16;
        private static double VT = 1266;
        private static double DT = 1266;
        private static double IT = 22460;
        private static double HT = 0.16;
        private static double LT = 5200;
        private static double MZ = 1266;
        private static double RZ = 0.65;
        private static double XZ = 0.75;
        private static double SZ = 0.7;
        private static double AZ = 0.8;
        private static double UZ = 0.05;
private static double QZ = 60135;
        private static double FZ = 0.35;
        private static double GZ = 6825, EZ = 8925;
        private static double WZ = 13650, TZ = 15750;
        private static double KZ = 17850, JZ = 17850;
        private static double VZ = 0.03;
        private static double DZ = 600;
        private static double YZ = 10621;
        private static double PZ = 6365;
        private static double OZ = 5874;
        private static double IZ = 9904;
        private static double HZ = 16940;
        private static double CZ = 27460;
        private static double BZ = 27460;
        private static double LZ = 16940;
        private static double MK = 3575;
        private static double RK = 6875;
        private static double XK = 10520;
        private static double AK = 14095;
        private static double UK = 5000, QK= 5000;
        private static double FK = 0.0711, GK = 0.1068, EK = 0.0357, WK = 0.0535;
        private static double TK = 355.5, ZK = 178.5;
        private static double KK = 686, JK = 55.17, VK = 59.17, DK = 686, YK = 55.17, NK = 59.17;
        private static double PK = 5000, IK = 710, CK = 0.5;
        private static double BK = 200;
        private static double MJ = 17006, RJ = 23238, XJ = 10982, SJ = 15392, AJ = 3600, UJ = 1200, QJ = 2400, FJ = 1200;
        private static double GJ = 17006, EJ = 23238, WJ = 10982, TJ = 15392, ZJ = 2400, KJ = 3600;
        private static double JJ = 36728, VJ = 50521, DJ = 50872, YJ = 67314;
        private static double NJ = 2000;
        private static double PJ = 83500;
        private static double OJ = 0.00878;
        private static double IJ = 733.13;
        private static double HJ = 0.43736;
        private static double CJ = 83500;
        private static double BJ = 0.00494;
        private static double MV = 4754, RV = 6042, XV = 3021;
        private static double SV = 6.66, AV = 396.16;
        private static double UV = 0.08, QV = 0.2;
        private static double FV = 0.15, GV = 0.05, EV = 0.15;
        private static double WV = 5000, TV = 5000, ZV = 5000;
        private static double KV = 65650, JV = 68650;
        private static double VV = 11000;
        private static double DV = 10000;
        private static double YV = 10000;
        private static double NV = 11000;
        private static double PV = 600;
        private static double OV = 35650;

        private static double IV = 1650;
        /// <summary>
        /// Tests DF.Line463 with Nzero. YSR writes that line, so the answer follows the last YSR
        /// run.
        /// </summary>
        public bool RequireTP1029_SA
        {
            get { return Nzero(this.DF.Line463); }
        }
        private void Process_Line463(TaxQCDataRep.TP1029_SARow poRow, int numSel)
        {
            switch (numSel)
            {
                case 0:
                    poRow.Line10 = poRow.Line14 = 0;
                    break;
            }

            if (numSel != 1)
            {
                poRow.Line20 = poRow.Line24 = poRow.Line26 = poRow.Line28 = poRow.Line32 = 0;
            }
            if (numSel != 2)
            {
                poRow.Line36 = poRow.Line40 = poRow.Line42 = poRow.Line44 = poRow.Line48 = 0;
            }
            if (numSel != 3)
            {
                poRow.Line52 = poRow.Line56 = poRow.Line58 = poRow.Line60 = 0;
            }
        }
        /// <summary>
        /// Computes TP1029_SA and posts its result to DF.Line463. Only one of three sections is
        /// chosen, depending on which of the user and spouse are 70 or older and have not opted
        /// out. Example for section 1: combined income 50000 gives 50000 − 38340 = 11660, 5% of
        /// that is 583, and 800 − 583 = 217, from which Line30 is deducted.
        /// </summary>
        private void YSR()
        {
            TaxQCDataRep.TP1029_SARow TP1029_SARow = (TaxQCDataRep.TP1029_SARow)this.KF.TP1029_SA.Rows[0];

            DataRow TP_RL1Row = (DataRow)this.KF.TP_D462.Rows[0];
            bool married = this.IsQcMaried;

            int age = this.UserAge();
            // Stays 0 when not married, so the age tests below treat an unmarried user as having
            // no qualifying spouse.
            int spouseAge = 0;
            if (married)
                spouseAge = this.SpouseAge();

            // The limits are written on every run, so any values already stored in these lines are
            // replaced.
            TP1029_SARow.Line18 = imposedMax1;

            TP1029_SARow.Line22 = contribRegMin2;
            TP1029_SARow.Line34 = imposedMax2;
            TP1029_SARow.Line38 = admitAdultOver21_Min1;
            TP1029_SARow.Line50 = imposedMax3;
            TP1029_SARow.Line54 = admitAdultOver21_Min2;

            // Cleared first so that every path that does not reach a section leaves the result at
            // 0.
            this.DF.Line463 = 0;
            // If both ages are under 70, nothing qualifies and all lines are cleared before
            // returning.
            if (age < 70 && spouseAge < 70)
            {
                this.Process_Line463(TP1029_SARow, 0);
                return;
            }

            // A checked NoClm (or SpNoClm for the spouse) excludes that person even at 70 or
            // older.
            bool userOver70 = (age >= 70 && (TP1029_SARow.IsNoClmNull() || !IsChecked(TP1029_SARow.NoClm)));
            bool spouseOver70 = (spouseAge >= 70 && (TP1029_SARow.IsSpNoClmNull() || !IsChecked(TP1029_SARow.SpNoClm)));

            TP1029_SARow.Line10 = DF.Line275;
            // The spouse's DF.Line51 is added only when married; Line14 is the combined income
            // used by whichever section runs.
            TP1029_SARow.Line12 = married ? DF.Line51 : 0;
            TP1029_SARow.Line14 = TP1029_SARow.Line10 + TP1029_SARow.Line12;
            if (userOver70 && spouseOver70)
            {
                TP1029_SARow.Line20 = TP1029_SARow.Line14;
                TP1029_SARow.Line24 = Sub(TP1029_SARow.Line20, TP1029_SARow.Line22);
                TP1029_SARow.Line26 = DolMultiplyQC(TP1029_SARow.Line24, 0.05);
                TP1029_SARow.Line28 = Sub(TP1029_SARow.Line18, TP1029_SARow.Line26);
                // Line30 is not computed here; whatever the row already holds is deducted. Line46
                // is handled the same way in section 2.
                TP1029_SARow.Line32 = Sub(TP1029_SARow.Line28, TP1029_SARow.Line30);
                this.DF.Line463 = TP1029_SARow.Line32;
                this.Process_Line463(TP1029_SARow, 1);
            }
            else if (userOver70 && (spouseAge > 0) || (spouseOver70 && !userOver70))
            {
                TP1029_SARow.Line36 = TP1029_SARow.Line14;
                TP1029_SARow.Line40 = Sub(TP1029_SARow.Line36, TP1029_SARow.Line38);
                TP1029_SARow.Line42 = DolMultiplyQC(TP1029_SARow.Line40, 0.05);

                TP1029_SARow.Line44 = Sub(TP1029_SARow.Line34, TP1029_SARow.Line42);
                TP1029_SARow.Line48 = Sub(TP1029_SARow.Line44, TP1029_SARow.Line46);
                this.DF.Line463 = TP1029_SARow.Line48;

                this.Process_Line463(TP1029_SARow, 2);
            }
            else if (userOver70)
            {
                TP1029_SARow.Line52 = TP1029_SARow.Line14;
                TP1029_SARow.Line56 = Sub(TP1029_SARow.Line52, TP1029_SARow.Line54);
                TP1029_SARow.Line58 = DolMultiplyQC(TP1029_SARow.Line56, 0.05);
                TP1029_SARow.Line60 = Sub(TP1029_SARow.Line50, TP1029_SARow.Line58);
                this.DF.Line463 = TP1029_SARow.Line60;
                this.Process_Line463(TP1029_SARow, 3);
            }
            else
                this.Process_Line463(TP1029_SARow, 0);
        }

        /// <summary>
        /// Require TP752_HA form
        /// </summary>
        public bool RequireTP752_HA
        {
            get
            {
                // Every read of this property also writes L5A into the form row.
                TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
                TP752_HARow.L5A = A.MU.R(1163);

                // True only when Claim is present, IsChecked accepts it, and the Line38 amount
                // computed by WSR is positive.
                if (!TP752_HARow.IsClaimNull())
                    if (IsChecked(TP752_HARow.Claim))
                        return (TP752_HARow.Line38 > 0.0);
                return false;
            }
        }
        /// <summary>
        /// Returns true at the first digit found, so an empty string gives false. The caller must
        /// check for null first, because str.Length is read directly.
        /// </summary>
        private bool HasDigit(string str)
        {
            for (int Idx = 0; Idx < str.Length; Idx++)
            {
                if (Char.IsDigit(str[Idx]))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Runs only when RequireTP752_HA is true. L4_2, which WSR fills from the street number,
        /// must be present, at least 2 characters long and contain a digit; otherwise one
        /// HouseNumberInvalid message is added.
        /// </summary>
        private void ESR(StringCollection oList)
        {
            TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
            if (!RequireTP752_HA)
                return;

            if (TP752_HARow.IsL4_2Null() || TP752_HARow.L4_2.Length < 2 || !HasDigit(TP752_HARow.L4_2))
                oList.Add(TaxEngineNLS.ErrorMessage(MSGID.HouseNumberInvalid));
        }
        /// <summary>
        /// Computes TP752_HA and posts Line38 to DF.Line396. Without a checked claim, the computed
        /// lines and DF.Line396 are zeroed. With a claim: Line30 = Line25 − (15% of Line26 +
        /// Line28), capped at Line37 = 750 − Line36. Example: 1000 − (300 + 100) = 600 stays under
        /// a cap of 750; a Line30 of 900 would be cut to 750.
        /// </summary>
        private void WSR()
        {
            TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
            TP752_HARow.Line35 = 750;

            if (TP752_HARow.IsClaimNull() || !IsChecked(TP752_HARow.Claim))
            {
                TP752_HARow.Line25 = TP752_HARow.Line26 = TP752_HARow.Line27 = TP752_HARow.Line28 = TP752_HARow.Line29 = TP752_HARow.Line30 = TP752_HARow.Line37 = TP752_HARow.Line38 = 0;
                this.DF.Line396 = 0;
                return;
            }

            TP752_HARow.Line25 = DF.Line401;
            TP752_HARow.Line26 = DF.Line359 + DF.Line361 + DF.Line367;
            TP752_HARow.Line27 = DolMultiply(TP752_HARow.Line26, 0.15);
            TP752_HARow.Line28 = DF.Line391 + DF.Line397;
            TP752_HARow.Line29 = TP752_HARow.Line27 + TP752_HARow.Line28;
            TP752_HARow.Line30 = Sub(TP752_HARow.Line25, TP752_HARow.Line29);

            TP752_HARow.Line37 = Sub(TP752_HARow.Line35, TP752_HARow.Line36);
            TP752_HARow.Line38 = TP752_HARow.Line30;
            if (TP752_HARow.Line38 > TP752_HARow.Line37)
                TP752_HARow.Line38 = TP752_HARow.Line37;

            this.DF.Line396 = TP752_HARow.Line38;

            // The address copy below runs after DF.Line396 is set, and any exception in it is
            // caught and ignored, so the amounts stand even if the copy fails.
            try
            {
                if (!TP752_HARow.IsIsHomeNull())
                {
                    if (IsChecked(TP752_HARow.IsHome))
                    {
                        // The flag keeps a nested call that reaches here from inside
                        // processUserInfo from calling it again. It is reset after the call
                        // returns normally.
                        if (!m_ConsultUser)
                        {
                            m_ConsultUser = true;
                            base.processUserInfo("");
                            m_ConsultUser = false;
                        }

                        TP752_HARow.L4_1 = (!userInfo.IsAptNumbNull()) ? userInfo.AptNumb : "";

                        if (!userInfo.IsStreetNumbNull())
                        {
                            // The street number is cut to its first 10 characters; shorter values
                            // are copied as they are.
                            if (userInfo.StreetNumb.Length > 10)
                                TP752_HARow.L4_2 = userInfo.StreetNumb.Substring(0, 10);
                            else
                                TP752_HARow.L4_2 = userInfo.StreetNumb;
                        }
                        else
                            TP752_HARow.L4_2 = "";

                        // The street part comes from DF.StCpRR rather than from userInfo.
                        TP752_HARow.L4_3 = (!DF.IsStCpRRNull()) ? DF.StCpRR : "";
                        TP752_HARow.L5 = (!userInfo.IsCityNull()) ? userInfo.City : "";
                        TP752_HARow.L5A = A.MU.R(1163);
                        TP752_HARow.L6 = (!userInfo.IsPostalCodeNull()) ? userInfo.PostalCode : "";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public bool RequireTP274
        {
            get
            {
                // The T2091 row is read at this processor's rowId from the engine's DataCache, not
                // from the Quebec data set.
                TaxDataRep.T2091Row row2091 = (TaxDataRep.T2091Row)this.engMgr.DataCache.T2091.Rows[this.rowId];
                TaxQCDataRep.TP_274Row TP_274Row = (TaxQCDataRep.TP_274Row)this.KF.TP_274.Rows[0];

                // The form applies when L9954 passes Nzero, L9956 is nonzero, or L9955 is exactly
                // 4 characters long.
                bool isApplyed = row2091 != null && (Nzero(row2091.L9954) || row2091.L9956 != 0 || (!row2091.IsL9955Null() && row2091.L9955.Length == 4));
                if (isApplyed)
                {
                    // On every read that applies, the city, province and postal code are copied
                    // into TP_274, with empty strings replacing nulls.
                    TP_274Row.L9 = (!row2091.IsCityNull()) ? row2091.City : "";
                    TP_274Row.L9_1 = (!row2091.IsProvNull()) ? row2091.Prov : "";
                    TP_274Row.L10 = (!row2091.IsPCNull()) ? row2091.PC : "";
                }
                return isApplyed;
            }
        }
        /// <summary>
        /// The empty override means calls to DoQCTP274 through this processor do nothing and do not
        /// run the base class version.
        /// </summary>
        protected override void DoQCTP274()
        {
        }
        /// <summary>
        /// Runs only when RequireTP274 is true. IND1 failing its prefix test adds TP274_IND1Error
        /// on its own, while any failure among IND2 to IND4 adds a single TP274_TermsError. Null
        /// counts as a failure.
        /// </summary>
        private void TSR(StringCollection oList)
        {
            if (!RequireTP274)
                return;

            TaxQCDataRep.TP_274Row TP_274Row = (TaxQCDataRep.TP_274Row)this.KF.TP_274.Rows[0];

            if (TP_274Row.IsIND1Null() || !TP_274Row.IND1.StartsWith(A.MU.R(899)))
                oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP274_IND1Error));

            if (TP_274Row.IsIND2Null() || !TP_274Row.IND2.StartsWith(A.MU.R(899)) || TP_274Row.IsIND3Null() ||
                !TP_274Row.IND3.StartsWith(A.MU.R(899)) || TP_274Row.IsIND4Null() || !TP_274Row.IND4.StartsWith(A.MU.R(899)))
                oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP274_TermsError));

        }

        public bool RequireTP1029_TM
        {
            get
            {
                TaxQCDataRep.TP1029_TMRow TP1029_TMRow = (TaxQCDataRep.TP1029_TMRow)this.KF.TP1029_TM.Rows[0];

                // Line46 is the amount ZSR computes and returns, so this property follows the last
                // ZSR run.
                bool isApplyed = Nzero(TP1029_TMRow.Line46);
                if (isApplyed)
                {
                    // When the form applies, the address is copied from userInfo on every read.
                    // Unlike WSR, the street number here is copied without truncation.
                    TP1029_TMRow.Line20_1 = (!userInfo.IsAptNumbNull()) ? userInfo.AptNumb : "";
                    TP1029_TMRow.Line20_2 = (!userInfo.IsStreetNumbNull()) ? userInfo.StreetNumb : "";
                    TP1029_TMRow.Line20_3 = (!userInfo.IsStreetNameNull()) ? userInfo.StreetName : "";
                    TP1029_TMRow.Line21 = (!userInfo.IsCityNull()) ? userInfo.City : "";
                    TP1029_TMRow.Line22 = (!userInfo.IsPostalCodeNull()) ? userInfo.PostalCode : "";
                }
                return isApplyed;
            }
        }
        /// <summary>
        /// Calculate Line for TP1029Tm Form
        /// </summary>
        private double ZSR()
        {
            TaxQCDataRep.TP1029_TMRow TP1029_TMRow = (TaxQCDataRep.TP1029_TMRow)this.KF.TP1029_TM.Rows[0];
            // For a return that is not married under IsQcMaried, the three text fields Line25,
            // Line26_1 and Line26_2 are emptied.
            if (!IsQcMaried)
                TP1029_TMRow.Line26_1 = TP1029_TMRow.Line26_2 = TP1029_TMRow.Line25 = "";

            // At 65 or older, Line41 and Line43 are each capped at 500 before being added.
            // Example: 700 and 300 become 500 + 300 = 800 in Line44, and a Line45 of 100 gives
            // Line46 = Sub(800, 100) = 700.
            if (UserAge() >= 65)
            {
                if (TP1029_TMRow.Line41 > 500)
                    TP1029_TMRow.Line41 = 500;
                if (TP1029_TMRow.Line43 > 500)
                    TP1029_TMRow.Line43 = 500;
                TP1029_TMRow.Line44 = TP1029_TMRow.Line41 + TP1029_TMRow.Line43;
                TP1029_TMRow.Line46 = Sub(TP1029_TMRow.Line44, TP1029_TMRow.Line45);
                return TP1029_TMRow.Line46;
            }
            else
            {
                // Under 65, every amount line is zeroed and the method returns 0, which also makes
                // RequireTP1029_TM false.
                TP1029_TMRow.Line41 = TP1029_TMRow.Line43 = TP1029_TMRow.Line44 = 0;
                TP1029_TMRow.Line46 = 0;
                return 0;
            }
        }
        /// <summary>
        /// Checks run only when the GetValue lookup passes Nzero. Each failed check adds one
        /// message to oList: Line27 must start with one of two prefixes, and each of Line40_1 to
        /// Line40_3 needs at least 4 characters.
        /// </summary>
        private void KSR(StringCollection oList)
        {
            if (Nzero(GetValue(A.MU.R(17621), A.MU.R(16579))))
            {
                TaxQCDataRep.TP1029_TMRow TP1029_TMRow = (TaxQCDataRep.TP1029_TMRow)this.KF.TP1029_TM.Rows[0];

                if (TP1029_TMRow.IsLine27Null() || (!TP1029_TMRow.Line27.StartsWith(A.MU.R(899)) && !TP1029_TMRow.Line27.StartsWith(A.MU.R(5242))))
                    oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP1029TML27));


                if (TP1029_TMRow.IsLine40_1Null() || TP1029_TMRow.Line40_1.Length < 4 || TP1029_TMRow.IsLine40_2Null() || TP1029_TMRow.Line40_2.Length < 4 ||
                    TP1029_TMRow.IsLine40_3Null() || TP1029_TMRow.Line40_3.Length < 4)
                    oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP1029TML40));

                // This test uses IsMaried, while ZSR uses IsQcMaried. When it applies, an
                // 8-character value in either Line26 field adds TP1029TML26.
                if (!IsMaried)
                {
                    if ((!TP1029_TMRow.IsLine26_1Null() && TP1029_TMRow.Line26_1.Length == 8) || (!TP1029_TMRow.IsLine26_2Null() && TP1029_TMRow.Line26_2.Length == 8))
                        oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP1029TML26));
                }
            }
        }
        public bool RequireTP1029_BF
        {
            get
            {
                TaxQCDataRep.TP1029_BFRow TP1029_BFRow = (TaxQCDataRep.TP1029_BFRow)this.KF.TP1029_BF.Rows[0];
                // True when Line98 of the form row passes Nzero; nothing is computed or copied
                // here.
                return Nzero(TP1029_BFRow.Line98);
            }
        }
        /// <summary>
        /// Copies only Line23 from row 0 of the JF data set into row 0 of the current data set.
        /// </summary>
        private void InitTP1029_BF()
        {
            TaxQCDataRep.TP1029_BFRow TP1029_BFRowOld = (TaxQCDataRep.TP1029_BFRow)this.KF.TP1029_BF.Rows[0];
            // This reads JF, which the constructor leaves null, so it must be
            // assigned before this method is called. A null Line23 in that data leaves the current
            // Line23 unchanged.
            TaxQCDataRep.TP1029_BFRow TP1029_BFRowNew = (TaxQCDataRep.TP1029_BFRow)this.JF.TP1029_BF.Rows[0];
            if (!TP1029_BFRowNew.IsLine23Null())
                TP1029_BFRowOld.Line23 = TP1029_BFRowNew.Line23;
        }
        /// <summary>
        /// Returns false when YF is null. Otherwise it compares DF.Line299 with YF.Line299 and
        /// returns true when DF's amount is larger, as with 1200 against 1000. If DblEqual finds
        /// them equal, the larger user SIN wins, and equal SINs give false.
        /// </summary>
        private bool CppqppOweUser
        {
            get
            {
                if (this.YF == null)
                    return false;

                if (this.DF.Line299 > this.YF.Line299)
                    return true;
                else if (DblEqual(this.DF.Line299, this.YF.Line299))
                {
                    if (userInfo.SIN > userInfo.SpouseSIN)
                        return true;
                }
                return false;
            }
        }
    }
}
