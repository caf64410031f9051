/*
 * Computes the summary figures of one 2021 return held in the engine manager's data cache. It
 * totals the profile income rows, counts dependant children, chooses and fills one GST credit
 * worksheet, splits the credit into quarterly payments, fills the CCB summary from this return or
 * the linked spouse's, and derives the RRSP deduction limit. CalculateSummary drives these steps
 * and calls CalculateRrspLimit last. Every step reads and writes rows at index rowId in
 * engMgr.DataCache. The constructor subscribes the instance to the manager's change, refresh,
 * loading and save events while notifications are suppressed.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region Constants
        /// <summary>
        /// These thresholds and maximums are public static fields rather than constants, so any
        /// code can change them at run time, and every instance reads the same values.
        /// </summary>
        public static double OAS_CLAWBACK_MIN = 79845;
        public static double OAS_CLAWBACK_MAX = 129757;
        public static double OAS_MAX_BENEFIT_BOTH = 7623.12;
        public static double OAS_MAX_BENEFIT_ONE = 7623.12;


        /// <summary>
        /// This is protected static, so derived provincial processors share one value, and a change
        /// made anywhere is seen by all instances.
        /// </summary>
        protected static double s1L300MaxAmnt = 13808.0;

        #region T3LineCols...

        /// <summary>
        /// WR is defined as ZR, so it always has the same value. A change to ZR moves both.
        /// </summary>
        const double ZR = 12421.0;
        const double WR = ZR;

        /// <summary>
        /// JR is defined from DR, so the two stay equal.
        /// </summary>
        const double KR = 216511.0;
        const double DR = 151978.0;
        const double VR = 1387.0;
        const double JR = DR;


        const double YR = 64533.0;
        const double NR = 1387.0;

        const double OR = 2000.0;
        const double IR = 2421.0;

        const double HR = 2295.0;
        const double CR = 1257.0;
        const double BR = 2295.0;


        const double SX = 5000.0;
        const double RX = 412.49;

        const double XX = 70375.0;

        const double MX = 5000.0;

        #endregion

        #region T1-OPT...

        /// <summary>
        /// This is a mutable static flag, so setting it affects every processor in the process, not
        /// only the current return.
        /// </summary>
        public static bool OptimizerIsOn = false;

        /// <summary>
        /// WX below is computed from this value once, when the class is initialized. Assigning a
        /// new value later does not update WX.
        /// </summary>
        public static double CppPensionableInc = 61600.0;

        #endregion


        public static double QPPPensionableAmout = 58100;
        const double AX = 0.0495;
        const double UX = 0.908257;
        const double QX = 2875.95;
        const double FX = 0.005;
        public static double CPPS8Line3_10Max = 290.5;
        public static double CPT20_line8 = 0.0545;
        public static double CPT20_line9 = 0.059;


        const double GX = 0.915254;
        const double EX = 0.054;
        public static double QPPMaxContrib = 3137.4;
        /// <summary>
        /// This static initializer runs once, with the starting values of its inputs: (61600 -
        /// 3500) / (2875.95 + 290.5) = 58100 / 3166.45, about 18.35. Later changes to
        /// CppPensionableInc or CPPS8Line3_10Max leave WX unchanged.
        /// </summary>
        static double WX = (CppPensionableInc - 3500) / (QX + CPPS8Line3_10Max);
        const double TX = 16.94915;

        const double ZX = 0.109;
        const double KX = 0.118;

        public static double T2204MaxLine2 = 3500;


        const double JX = 56300;
        const double VX = 2000;
        const double DX = 0.0158;
        const double NX = 0.0118;
        const double YX = 889.54;
        const double PX = 664.34;


        const double OX = 83500;
        const double IX = 0.43736;
        protected static double PPIPRatefEmply = 0.00494;
        static double HX = 0.00878;

        const double CX = 733.13;

        const double _spouseLowAmnt = 79845.0;
        const double _userBaseValue = 79845;

        /// <summary>
        /// The constructor copies the FWSLine316_* fields into the FWS row, so changing these
        /// statics affects only processors created afterwards.
        /// </summary>
        protected static double FWSLine301_1 = 7713.0;
        static double MS = 38893.0;
        static double RS = 24604.0;
        const double SS = 7368.0;
        const double AS = 7348.0;
        static double QS = 7348.0;
        static double T2204MaxLine4 = 24604;


        const double WS = 54146;

        protected static double FWSLine316_1 = 8662.0;
        protected static double FWSLine316_2 = 5053.0;
        protected static double FWSLine316_4 = 2959.0;
        protected static double line316Max2 = 13715.0;
        static double FS = 8662.0;
        static double GS = 5053.0;
        static double ES = 2959.0;
        static double b1equalS1Val = 28446.0;

        const double ZS = 1285;
        const double KS = 3751;
        const double JS = 1.15;
        const double VS = 1.38;
        const double PS = 0.090301;
        const double YS = 0.150198;


        /// <summary>
        /// Index 0 of this label table is an empty entry, so the first real label is at index 1.
        /// </summary>
        static string[] SU = {
            "", "Amount", "S2 Claim", "S5 Claim",
            "S6/17 Claim", "Psp Claim", "S5 Transfer Out",
            "S5 Transfer In", "Psp Transfer Out", "Psp Transfer In",
            "Psp Transfer In 2"
        };

        /// <summary>
        /// This collection starts as null, so any code that uses it must create it first.
        /// </summary>
        static StringCollection AU = null;


        /// <summary>
        /// This is static, so it applies to every return in the process at once.
        /// </summary>
        public static bool SkipWITBTest = false;
        #endregion

        #region Members
        private int _returnId;
        private bool CA;
        private string HS;
        private bool CS;
        private bool GU;
        private int LS;
        private bool IS;
        private TaxEngineManager _spouseEngMgr;
        protected bool IsLinked;
        private TaxApplication.ProcessEndLoadingEventHandler XA;
        private TaxEngineManager.ProcessColumnChangedEventHandler AA;
        private TaxEngineManager.ProcessTableRefreshEventHandler QA;
        private TaxEngineManager.StartRefreshReturnEventHandler _startRefreshHandler;
        private TaxEngineManager.EndRefreshReturnEventHandler _endRefreshHandler;
        private TaxEngineManager.ProcessBeforeSaveHandler EA;
        private bool UU;
        private bool FU;
        private double DA;
        private double YA;
        private double IA;
        private bool WU;
        private double NA;
        private double OA;
        private bool JA;
        private bool VA;
        private bool PA;
        protected bool ClaimingT778Credit;
        private bool BA;
        private bool HA;
        private bool BS;
        private StringCollection EU;
        private bool RA;
        private readonly double _fixedAmount;

        /// <summary>
        /// Both spouse-claim flags start as true, so a derived class must set them to false to turn
        /// the claims off.
        /// </summary>
        protected bool ClaimSpouseAmount = true;
        private double WA = -1d;
        private string TA = "";
        private string ZA = "";
        private string KA = "";
        protected bool ClaimSpouseTransfer = true;
        private uint _mask1 = 1u;
        private uint RU = 2u;
        private uint XU = 4u;
        /// <summary>
        /// This defaults to a full year of 12 months.
        /// </summary>
        protected int CppMonths = 12;
        protected string ProcessingTableName = "";
        protected string ProcessingColName = "";
        /// <summary>
        /// -1 marks that no row is being processed. ProcessingTableName and ProcessingColName start
        /// empty for the same reason.
        /// </summary>
        protected int ProcessingRowId = -1;
        #endregion

        #region Constructor
        /// <summary>
        /// Wires this processor to its engine manager and seeds the first values of the return. The
        /// manager's DisableNotification flag is saved, set to true while the fields are assigned,
        /// and restored in the finally block. This way, setup writes do not raise change
        /// notifications, and the caller's setting comes back even if a step throws.
        /// </summary>
        public TaxProcessor(TaxEngineManager currentEngineMgr, int returnId)
            : base(currentEngineMgr)
        {
            CA = true;
            GU = false;
            LS = -1;
            IS = true;

            bool disableNotification = currentEngineMgr.DisableNotification;
            currentEngineMgr.DisableNotification = true;

            try
            {
                // engMgr must be assigned before SetLinkOption and the event subscriptions,
                // because they work through it.
                engMgr = currentEngineMgr;
                SetLinkOption();

                engMgr.ProcessLinkChanged += new TaxEngineManager.ProcessLinkChangedHandler(DB);

                // The delegates are kept in fields, so the same instances that are added to the
                // events below stay reachable from this object.
                AA = new TaxEngineManager.ProcessColumnChangedEventHandler(OnProcessColumnChanged);
                XA = new TaxApplication.ProcessEndLoadingEventHandler(EndLoadingCallBack);
                QA = new TaxEngineManager.ProcessTableRefreshEventHandler(TableChangedCallback);
                _startRefreshHandler = new TaxEngineManager.StartRefreshReturnEventHandler(IXR);
                _endRefreshHandler = new TaxEngineManager.EndRefreshReturnEventHandler(HXR);
                EA = new TaxEngineManager.ProcessBeforeSaveHandler(USR);

                engMgr.StartRefreshReturn += _startRefreshHandler;
                engMgr.EndRefreshReturn += _endRefreshHandler;
                engMgr.ProcessColumnChanged += AA;
                TaxApplication.ProcessEndLoading += XA;
                engMgr.ProcessTableRefresh += QA;
                engMgr.ProcessBeforeSave += EA;

                // The return id is stored only after all handlers are attached. If a subscription
                // throws, _returnId keeps its default.
                _returnId = returnId;

                // Line432 is zeroed only when a province symbol is set. CS below is
                // true only when it isn't.
                if (!ProvSymbol.Equals(""))
                {
                    userTaxResult.Line432 = 0d;
                }

                // HS holds the tax year as the string "2021".
                HS = Convert.ToString(2021);
                CS = ProvSymbol.Equals("");

                // These FWS values are copied from the static fields at construction time. The
                // worksheet starts from the current static settings, not from later changes to
                // them.
                FWS.Line235_16 = _userBaseValue;
                FWS.Line316_1 = FWSLine316_1;
                FWS.Line316_2 = FWSLine316_2;
                FWS.Line316_4 = FWSLine316_4;
                FWS.Line452_12 = b1equalS1Val;

                engMgr.SetData("", "", (object)"");
                engMgr.SetData("", "", (object)"");
                engMgr.SetData("", "", (object)"");

                // InitFieldsRelations runs last, after the handlers, the return id and the FWS
                // seed values are in place.
                InitFieldsRelations();
            }
            finally
            {
                currentEngineMgr.DisableNotification = disableNotification;
            }
        }
        #endregion

        #region Abstract Methods and Properties

        /// <summary>
        /// Derived classes turn the credit claims on or off through this. ClaimProvSpousalCredits
        /// does the same for the provincial spousal credits.
        /// </summary>
        public abstract void ClaimCredits(bool claim);

        /// <summary>
        /// Decides if the process can be carry on with the input table name.
        /// </summary>
        public abstract bool HandleProvincialTax(string tableName);

        /// <summary>
        /// Processes the provincial tax return for a specified tax application.
        /// </summary>
        public abstract void ProcessProvincialTax();

        /// <summary>
        /// Provincial subclasses implement this for their own spousal credits.
        /// </summary>
        public abstract void ClaimProvSpousalCredits(bool claim);


        /// <summary>
        /// Each province supplies this line with its maximum in Line5860Max. Only the value itself
        /// can be written.
        /// </summary>
        public abstract double Line5860
        {
            get;
            set;
        }

        public abstract double Line5860Max
        {
            get;
        }

        /// <summary>
        /// Each province adjusts its medical-expense figures for the entry at idx.
        /// </summary>
        protected abstract void FixProvincialMed(int idx);
        #endregion

        #region Abstract Properties

        /// <summary>
        /// The T1206 column properties are supplied by each province. Column 4 can only be written,
        /// and the other columns here can only be read.
        /// </summary>
        protected abstract double T1206LineCol3
        {
            get;
        }

        protected abstract double T1206LineCol4
        {
            set;
        }

        protected abstract double T1206LineCol5
        {
            get;
        }

        protected abstract double T1206LineCol6
        {
            get;
        }

        protected abstract double T1206LineCol7
        {
            get;
        }
        protected abstract double T1206LineCol8
        {
            get;
        }
        protected abstract double T1206LineCol9
        {
            get;
        }
        protected abstract double T1206LineCol10
        {
            get;
        }

        protected abstract double T1206L5844
        {
            get;
        }

        protected abstract double T1206L5848
        {
            get;
        }
        #endregion

        #region CalculateSummary(), ClearRrspLimit(RRSPLimitRow), CalculateRrspLimit(), MarginalRate(netinc)

        /// <summary>
        /// Builds the summary row. It first totals the profile income and net income lines. Then it
        /// counts dependants and fills the matching GST worksheet, splits CCB between the spouses,
        /// and sets the average and marginal rates, the spouse figures and the quarterly GST
        /// payments. It ends with the RRSP limit. If there is no Summery row of this type at rowId,
        /// nothing is computed, and the RRSP limit is left as it was.
        /// </summary>
        private void CalculateSummary()
        {
            TaxDataRep.SummeryRow summRow;
            summRow = engMgr.DataCache.Summery.Rows[rowId] as TaxDataRep.SummeryRow;

            if (summRow == null)
            {
                return;
            }

            // Up to two ProfileIncY1 rows are handled: row 0 and row 1. Each stays null when the
            // table has fewer rows, so the totals below skip it.
            TaxDataRep.ProfileIncY1Row profIncyRow1 = null;
            TaxDataRep.ProfileIncY1Row profIncyRow2 = null;

            if (engMgr.DataCache.ProfileIncY1.Rows != null)
            {
                if (engMgr.DataCache.ProfileIncY1.Rows.Count >= 1)
                {
                    profIncyRow1 = engMgr.DataCache.ProfileIncY1.Rows[0] as TaxDataRep.ProfileIncY1Row;
                }
            }

            if (engMgr.DataCache.ProfileIncY1.Rows != null)
            {
                if (engMgr.DataCache.ProfileIncY1.Rows.Count >= 2)
                {
                    profIncyRow2 = engMgr.DataCache.ProfileIncY1.Rows[1] as TaxDataRep.ProfileIncY1Row;
                }
            }

            if (profIncyRow1 != null)
            {
                profIncyRow1.Prof = profIncyRow1.Line135 + profIncyRow1.Line137 +
                                profIncyRow1.Line139 + profIncyRow1.Line141 +
                                    profIncyRow1.Line143;
            }

            if (profIncyRow2 != null)
            {
                profIncyRow2.Prof = profIncyRow2.Line135 + profIncyRow2.Line137 +
                                profIncyRow2.Line139 + profIncyRow2.Line141 +
                                    profIncyRow2.Line143;
            }

            if (profIncyRow1 != null)
            {
                profIncyRow1.SocA = profIncyRow1.Line144 + profIncyRow1.Line145 +
                                        profIncyRow1.Line146;
            }

            if (profIncyRow2 != null)
            {
                profIncyRow2.SocA = profIncyRow2.Line144 + profIncyRow2.Line145 +
                                        profIncyRow2.Line146;
            }

            summRow.Line236_1 = userNetIncome.Line233 + userNetIncome.Line235;

            // Both lines are reset first, so they read 0 when the matching profile row is missing,
            // not a value from an earlier run.
            summRow.Line236_11 = summRow.Line236_12 = 0d;

            if (engMgr.DataCache.ProfileNetIncY1.Rows != null)
            {
                if (engMgr.DataCache.ProfileNetIncY1.Rows.Count >= 1)
                {
                    TaxDataRep.ProfileNetIncY1Row profNetIncyRow1
                     = engMgr.DataCache.ProfileNetIncY1.Rows[0] as
                      TaxDataRep.ProfileNetIncY1Row;

                    summRow.Line236_11 = profNetIncyRow1.Line233 + profNetIncyRow1.Line235;
                }
            }

            if (engMgr.DataCache.ProfileNetIncY1.Rows != null)
            {
                if (engMgr.DataCache.ProfileNetIncY1.Rows.Count >= 2)
                {
                    TaxDataRep.ProfileNetIncY1Row profNetIncyRow2
                     = engMgr.DataCache.ProfileNetIncY1.Rows[1] as
                      TaxDataRep.ProfileNetIncY1Row;

                    summRow.Line236_12 = profNetIncyRow2.Line233 + profNetIncyRow2.Line235;
                }
            }

            bool isLinked = engMgr.IsLinkedReturns;

            // These counters feed the GST and Quebec child steps below. Only dependants with an
            // 8-character date of birth and no address are counted.
            int numChld = 0;
            int brtday5 = 0;
            int brtday17 = 0;
            int infDepn = 0;

            foreach (DataRow var in engMgr.DataCache.Dependant.Rows)
            {
                TaxDataRep.DependantRow rowSumm = var as TaxDataRep.DependantRow;

                if (!rowSumm.IsdobNull())
                {
                    if (rowSumm.dob.Length == 8)
                    {
                        if (rowSumm.IsaddrNull() || rowSumm.addr.Length == 0)
                        {
                            // The age comes from the first four characters of dob, taken as a year
                            // and subtracted from 2021. The month and day are ignored. For
                            // example, "20170315" gives 4. A year that is not numeric makes
                            // Convert.ToInt32 throw.
                            int yr = Convert.ToInt32(rowSumm.dob.Substring(0, 4));
                            int age = 2021 - yr;

                            // Dependants under 18 are counted. Among them, those flagged "X" in
                            // infirm, those under 5, and those aged 5 to 16 are also counted. A
                            // 17-year-old adds only to numChld.
                            if (age < 18)
                            {
                                numChld++;

                                if (!rowSumm.IsinfirmNull())
                                {
                                    if (rowSumm.infirm.Equals("X"))
                                    {
                                        infDepn++;
                                    }
                                }

                                if (age < 5)
                                {
                                    brtday5++;               //< 5 years old
                                }
                                else if (age < 17)
                                {
                                    brtday17++;              //> 5 and < 17
                                }
                            }
                        }
                    }
                }
            }

            // The GST worksheet is cleared when the filer is under 18 or GSTCredit is not "B".
            // Otherwise, one of three worksheets is filled. The married-without-5522 case is used
            // unless L5527_1 begins with "1". Next comes the no-children case, then the case with
            // children.
            if (UserAge() < 18 ||
                ((userInfo.IsGSTCreditNull() || !userInfo.GSTCredit.Equals("B"))))
            {
                GSTb31NotExist();
            }
            else
            {
                if (IsMariedNo5522 &&
                 (Netfile.IsL5527_1Null() || !Netfile.L5527_1.StartsWith("1")))
                {
                    GSTb31MN5527(numChld);
                }
                else if (numChld == 0) // Single or has 5527 code 1
                {
                    GSTNoChld(numChld);
                }
                else
                {
                    GSTb31BrtDChld(numChld);
                }
            }

            // With linked returns, the higher-income flag is cleared when the spouse has checked
            // ClrCCB. In that case, this return takes the CCB itself.
            bool myIncMoreSpInc = MyIncMoreSpInc;

            if (myIncMoreSpInc && isLinked)
            {
                TaxDataRep.NETFILERow t =
                    spouseEngMgr.DataCache.NETFILE.Rows[0] as TaxDataRep.NETFILERow;

                myIncMoreSpInc = t.IsClrCCBNull() || !IsChecked(t.ClrCCB);
            }

            // CCB is computed on this return when the returns are not linked, or when this spouse
            // does not keep the higher-income role, and this return has not checked ClrCCB.
            // Otherwise, this return's CCB lines are zeroed and the spouse's amounts are used.
            if ((!isLinked || !myIncMoreSpInc) &&
                (Netfile.IsClrCCBNull() || !IsChecked(Netfile.ClrCCB)))
            {
                Quebec_ChildrenArt(brtday5, brtday17, infDepn);

                summRow.LCCTBS = 0d;
                summRow.LROVS = 0d;
                // For BC, the monthly figure leaves out LROV. Elsewhere, it is the yearly sum of
                // four amounts divided by 12. For example, 6000 in total gives a CHMON of 500.
                if (ProvSymbol.Equals("BC"))
                {
                    summRow.CHMON = (
                        summRow.LCCTB + summRow.LNCBS + summRow.LCDB)
                                / 12;
                }
                else
                {
                    summRow.CHMON = (
                        summRow.LCCTB + summRow.LNCBS + summRow.LCDB + summRow.LROV)
                                / 12;
                }
            }
            else
            {
                // The CCB worksheet lines are zeroed, and the Quebec child step runs with zero
                // counts. This return then contributes nothing to the benefit.
                TaxDataRep.CCBRow ccb =
                engMgr.DataCache.CCB[rowId];
                ccb.Line4 = ccb.Line6 = ccb.Line7 = ccb.Line8 = ccb.Line10 = ccb.Line11
                 = ccb.Line12 = ccb.Line13 = 0d;

                Quebec_ChildrenArt(0, 0, 0);
                summRow.LCCTB = 0d;
                summRow.LROV = 0d;
                // Only linked returns can read the spouse's LCCTB and LROV. An unlinked return
                // clears all spouse amounts and CHMON.
                if (isLinked)
                {
                    summRow.LCCTBS = spouseEngMgr.GetValue(spouseEngMgr.DataCache.Summery, "LCCTB");
                    summRow.LROVS = spouseEngMgr.GetValue(spouseEngMgr.DataCache.Summery, "LROV");
                    summRow.CHMON = (summRow.LCCTBS + summRow.LNCBSS +
                    summRow.LCDBS +
                    summRow.LROVS) / 12;

                }
                else
                {
                    summRow.LCCTBS = 0;
                    summRow.LNCBSS = 0;
                    summRow.LCDBS = 0;
                    summRow.LROVS = 0;
                    summRow.CHMON = 0d;
                }
            }

            summRow.MyName = userInfo.FirstName;

            // The average rate is Line435 as a percentage of taxable income. For example, 10,000
            // on 50,000 gives 20. It is 0 when Line260 is not positive, which avoids dividing by
            // zero.
            if (userTaxableIncome.Line260 > 0)
            {
                userTaxResult.AvrRate = userTaxResult.Line435 /
                 userTaxableIncome.Line260 * 100d;
            }
            else
            {
                userTaxResult.AvrRate = 0d;
            }

            userTaxResult.MrgRate = MarginalRate(userTaxableIncome.Line260);

            // The spouse's rates, GST choice, GST payment and LCCTB are copied only when the
            // returns are linked. Otherwise, they are reset, and the spouse name shows the label
            // "Marital Status".
            if (isLinked)
            {
                TaxEngineManager spEngine = engMgr.SpouseEngineMgr;

                summRow.SpName = userInfo.SpouseFirstName;

                double sump = spEngine.GetValue(
                 spEngine.DataCache.UserTaxResult,
                 "MrgRate");

                summRow.MrgRateS = sump;

                sump = spEngine.GetValue(spEngine.DataCache.UserTaxResult,
                 "AvrRate");

                summRow.AvgRateS = sump;

                summRow.GST_S = spEngine.GetString(spEngine.DataCache.UserInfo,
                 "GSTCredit");

                sump = spEngine.GetValue(spEngine.DataCache.Summery,
                 "GSTPay");

                summRow.LGSTS = sump;

                summRow.LCCTBS = spEngine.GetValue(spEngine.DataCache.Summery, "LCCTB");
            }
            else
            {
                summRow.SpName = "Marital Status";
                summRow.MrgRateS = 0d;
                summRow.AvgRateS = 0d;
                summRow.GST_S = "";
                summRow.LGSTS = 0d;
                summRow.LCCTBS = 0d;
            }


            // The payment schedule uses this return's GST credit. If that credit is zero, the
            // spouse's credit is used instead.
            double all = summRow.LGST;

            if (Zero(all))
            {
                all = summRow.LGSTS;
            }

            // A total under 25 is paid in full in July. A total of 25 or more is split into four
            // equal quarters through DolMultiply. For 300, July, October, January and April each
            // get DolMultiply(300, 0.25).
            if (all < 25.0)
            {
                summRow.July = all;
                summRow.Oct = 0;
                summRow.Jan = 0;
                summRow.Apr = 0;
            }
            else
            {
                summRow.July = DolMultiply(all, 0.25);
                summRow.Oct = DolMultiply(all, 0.25);
                summRow.Jan = DolMultiply(all, 0.25);
                summRow.Apr = DolMultiply(all, 0.25);
            }

            // The RRSP limit is computed last, after every other summary value has been written.
            CalculateRrspLimit();
        }

        /// <summary>
        /// Zeroes the computed lines of the RRSP limit row for filers over 70. L2, L16, L19, Line5,
        /// Line8 and Line9 are not touched, so whatever values they hold remain.
        /// </summary>
        private void ClearRrspLimit(TaxDataRep.RRSPLimitRow rrspRow)
        {
            #region Calc the amount for 65+...

            rrspRow.Line1 = 0;
            rrspRow.Line2 = 0;
            rrspRow.Line3 = 0;
            rrspRow.Line4 = 0;
            rrspRow.Line6 = 0;
            rrspRow.Line7 = 0;
            rrspRow.Line10 = 0;
            rrspRow.Line11 = 0;

            rrspRow.L1 = 0;
            rrspRow.L3 = 0;
            rrspRow.L4 = 0;
            rrspRow.L5 = 0;
            rrspRow.L6 = 0;
            rrspRow.L7 = 0;
            rrspRow.L8 = 0;
            rrspRow.L9 = 0;
            rrspRow.L10 = 0;
            rrspRow.L11 = 0;
            rrspRow.L12 = 0;
            rrspRow.L13 = 0;
            rrspRow.L14 = 0;
            rrspRow.L15 = 0;
            rrspRow.L17 = 0;
            rrspRow.L18 = 0;
            rrspRow.L20 = 0;
            rrspRow.L21 = 0;
            rrspRow.L22 = 0;
            rrspRow.L23 = 0;

            #endregion
        }

        private void CalculateRrspLimit()
        {
            int returnId = (int)rowId;
            TaxDataRep.RRSPLimitRow rrspRow = engMgr.DataCache.RRSPLimit[returnId];
            TaxDataRep.UserSchedule7Row s7Row =
            engMgr.DataCache.UserSchedule7.Rows[returnId] as TaxDataRep.UserSchedule7Row;
            // Filers over 70 get a cleared row instead of a limit. A 70-year-old is still
            // calculated.
            if (UserAge() > 70)
            {
                ClearRrspLimit(rrspRow);
                return;
            }

            #region Calc the amount for others...


            rrspRow.L1 = userIncome.Line101 + userIncome.Line104;

            // L2 to L5 are not set here, so they keep whatever values are already stored in the
            // row. L6 and L11 both get their sum.
            rrspRow.L11 = rrspRow.L6 = rrspRow.L2 + rrspRow.L3 + rrspRow.L4 + rrspRow.L5;
            rrspRow.L7 = userNetIncome.Line212;
            rrspRow.L8 = userNetIncome.Line229;

            rrspRow.L9 = rrspRow.L6 + rrspRow.L7 + rrspRow.L8;

            // To fix DLP_PROBLEM_1057, subtraction should be used instead of plus.
            // I.E. L1= L9+L10
            rrspRow.L10 = Sub(rrspRow.L1, rrspRow.L9);

            // Both accumulators are reset before summing, so recalculating does not add to the
            // previous run's totals.
            rrspRow.L12 = rrspRow.L18 = 0;

            if (userIncome.Line135 > 0)
            {
                rrspRow.L12 += userIncome.Line135;
            }
            else
            {
                // We are cutting it back on line 18.
                rrspRow.L18 -= userIncome.Line135;
            }

            if (userIncome.Line137 > 0)
            {
                rrspRow.L12 += userIncome.Line137;
            }
            else
            {
                // We are cutting it back on line 18.
                rrspRow.L18 -= userIncome.Line137;
            }

            if (userIncome.Line139 > 0)
            {
                rrspRow.L12 += userIncome.Line139;
            }
            else
            {
                // We are cutting it back on line 18.
                rrspRow.L18 -= userIncome.Line139;
            }

            if (userIncome.Line141 > 0)
            {
                rrspRow.L12 += userIncome.Line141;
            }
            else
            {
                // We are cutting it back on line 18.
                rrspRow.L18 -= userIncome.Line141;
            }

            if (userIncome.Line143 > 0)
            {
                rrspRow.L12 += userIncome.Line143;
            }
            else
            {
                // We are cutting it back on line 18.
                rrspRow.L18 -= userIncome.Line143;
            }

            rrspRow.L13 = userIncome.Line152;
            // Line126 is split the same way: a positive amount goes to L14, and a loss goes into
            // L20 as a positive number.
            rrspRow.L14 = rrspRow.L20 = 0;

            if (userIncome.Line126 > 0)
            {
                rrspRow.L14 = userIncome.Line126;
            }
            else
            {
                // We are cutting it back on line 20.
                rrspRow.L20 -= userIncome.Line126;
            }

            rrspRow.L15 = userIncome.Line128;
            // L16 is not assigned in this method, so it enters the sum with its stored value. L19
            // enters L22 the same way.
            rrspRow.L17 = rrspRow.L10 + rrspRow.L11 + rrspRow.L12 +
                    rrspRow.L13 + rrspRow.L14 + rrspRow.L15 + rrspRow.L16;

            rrspRow.L21 = userNetIncome.Line220;


            rrspRow.L22 = rrspRow.L18 + rrspRow.L19 + rrspRow.L20 + rrspRow.L21;

            rrspRow.L23 = Sub(rrspRow.L17, rrspRow.L22);

            // Line1 keeps the uncapped value from DolMultiply(L23, 0.18). Only Line2 is limited to
            // RRSP_MAX_DEDUCTION.
            rrspRow.Line1 = rrspRow.Line2 = DolMultiply(rrspRow.L23, 0.18);

            if (rrspRow.Line2 > TaxGlobalContants.RRSP_MAX_DEDUCTION)
            {
                rrspRow.Line2 = TaxGlobalContants.RRSP_MAX_DEDUCTION;
            }

            rrspRow.Line3 = userNetIncome.Line206;

            rrspRow.Line4 = Sub(rrspRow.Line2, rrspRow.Line3);

            // The Schedule 7 row is read at the same index as the RRSP row. Line5, Line8 and Line9
            // are not computed here.
            rrspRow.Line6 = Sub(s7Row.Limit, s7Row.Line10);

            rrspRow.Line7 = rrspRow.Line4 + rrspRow.Line5 + rrspRow.Line6;
            rrspRow.Line10 = rrspRow.Line8 + rrspRow.Line9;
            rrspRow.Line11 = Sub(rrspRow.Line7, rrspRow.Line10);
            #endregion Calc the amount for others...
        }

        /// <summary>
        /// Maps an amount to a federal rate in percent, using the bracket limits stored in
        /// userFederalTax Line3_2 to Line3_5. The limits are expected in ascending order. For
        /// example, an amount at or below Line3_2 gives 15, one between Line3_3 and Line3_4 gives
        /// 26, and one above Line3_5 gives 33.
        /// </summary>
        protected virtual double MarginalRate(double netinc)
        {
        TaxDataRep.UserFederalTaxRow fedRow = userFederalTax;

            if(netinc <= fedRow.Line3_2)
            {
                return 15;
            }
            else if((netinc <= fedRow.Line3_3) && (netinc > fedRow.Line3_2))
            {
                return 20.5;
            }

            else if(netinc <= fedRow.Line3_4)
            {
                if(netinc > fedRow.Line3_3)
                    return 26;
            }

            // This step is reached both when the amount exceeds Line3_4 and when the Line3_4
            // branch returned nothing. Any amount that gets past it returns 33.
            if(netinc <= fedRow.Line3_5)
            {
                if(netinc > fedRow.Line3_4)
                    return 29;
            }

            return 33;
        }

        #endregion

        #region NoGST , NotExist, NoCCB

        #region GST section b3 NotExist, MN5527, NoChld, BrtDChlds
        /// <summary>
        /// Used when no GST credit is claimed. It zeroes the computed lines of both the GSTC1 and
        /// GSTC2 worksheets, so no earlier result stays.
        /// </summary>
        private void GSTb31NotExist()
        {
            GSTS11(); GSTBG5();
            GSTNotExist();
        }

        /// <summary>
        /// Clears the GSTC1 result lines. The GST helpers fetch their row with an "as" cast and
        /// return without changes when it is null. The Rows indexer still throws if rowId is out of
        /// range.
        /// </summary>
        private void GSTS11()
        {
            TaxDataRep.GSTC1Row gstRow =
             engMgr.DataCache.GSTC1.Rows[rowId] as TaxDataRep.GSTC1Row;

            if (gstRow == null)
            {
                return;
            }

            gstRow.Line3 = 0;
            gstRow.Line4 = 0;
            gstRow.Line5 = 0;
            gstRow.Line6 = 0;
            gstRow.Line7 = 0;
            gstRow.Line8 = 0;
            gstRow.Line10 = 0;
            gstRow.Line12 = 0;
            gstRow.Line13 = 0;
        }

        /// <summary>
        /// Clears the GSTC2 result lines, leaving Line1, Line3, Line5, Line13 and Line15 as they
        /// are.
        /// </summary>
        private void GSTBG5()
        {
            TaxDataRep.GSTC2Row gstRow =
             engMgr.DataCache.GSTC2.Rows[rowId] as TaxDataRep.GSTC2Row;

            if (gstRow == null)
            {
                return;
            }

            gstRow.Line2 = 0;
            gstRow.Line4 = 0;
            gstRow.Line6 = 0;
            gstRow.Line7 = 0;
            gstRow.Line8 = 0;
            gstRow.Line9 = 0;
            gstRow.Line10 = 0;
            gstRow.Line11 = 0;
            gstRow.Line12 = 0;
            gstRow.Line14 = 0;
            gstRow.Line16 = 0;
            gstRow.Line17 = 0;
        }

        /// <summary>
        /// Clears a different set of GSTC1 lines than GSTS11 does. This set includes Line9 and
        /// Line11 but not Line4 and Line10.
        /// </summary>
        private void GSTNotExist()
        {
            TaxDataRep.GSTC1Row gstRow =
             engMgr.DataCache.GSTC1.Rows[rowId] as TaxDataRep.GSTC1Row;

            if (gstRow == null)
            {
                return;
            }

            gstRow.Line3 = 0;
            gstRow.Line5 = 0;
            gstRow.Line6 = 0;
            gstRow.Line7 = 0;
            gstRow.Line8 = 0;
            gstRow.Line9 = 0;
            gstRow.Line11 = 0;
            gstRow.Line12 = 0;
            gstRow.Line13 = 0;
        }

        /// <summary>
        /// Fills the GSTC1 worksheet with the family credit. Two base amounts of 306 and 161 per
        /// child make up Line4. The GSTC2 and GSTC1 result lines are cleared first, so no earlier
        /// worksheet leaves values behind. For example, two children give 306 + 306 + 322 = 934.
        /// </summary>
        private void GSTb31MN5527(int chldNum)
        {
            TaxDataRep.GSTC1Row
             gstRow = engMgr.DataCache.GSTC1.Rows[rowId] as TaxDataRep.GSTC1Row;

            if (gstRow == null)
            {
                return;
            }

            GSTBG5();
            GSTNotExist();

            gstRow.Line1 = 306;
            gstRow.Line2 = 306;
            gstRow.Line3_1 = chldNum;
            gstRow.Line3 = chldNum * 161.0;
            gstRow.Line4 = gstRow.Line1 + gstRow.Line2 + gstRow.Line3;

            // The income adds the filer's L236_1, reduced by S3Line124Offset and RC310, to MyNold
            // reduced by L5230. Both are reduced through Sub.
            gstRow.Line5 = Sub(GetValue(engMgr.DataCache.UserNetIncome, "L236_1"),
                S3Line124Offset + P479.RC310) +
             Sub(GetValue(engMgr.DataCache.UserInfo, "MyNold"), Netfile.L5230);

            gstRow.Line6 = userIncome.Line117 +
             userInfo.SpouceUCCB;
            gstRow.Line7 = userInfo.SpouceUCCR +
             userNetIncome.Line213;

            // Line6 is subtracted and Line7 is added. A negative result is raised to 0 below, so
            // Line10 never starts from a negative income.
            gstRow.Line8 = gstRow.Line5 - gstRow.Line6 + gstRow.Line7;

            if (gstRow.Line8 < 0)
            {
                gstRow.Line8 = 0d;
            }

            gstRow.Line9 = 39826.0;

            gstRow.Line10 = Sub(gstRow.Line8, gstRow.Line9);
            // The reduction is 5% of the income above 39826. For example, a Line10 of 2000 gives a
            // Line12 of 100, which is taken off Line4 through Sub.
            gstRow.Line12 = gstRow.Line10 * 0.05;
            gstRow.Line13 = Sub(gstRow.Line4, gstRow.Line12);
            // The result is written through SetValue to GSTPay. CalculateSummary later reads it
            // back as LGST when splitting the payments.
            SetValue("GST34", "GSTPay", gstRow.Line13);
        }

        /// <summary>
        /// Fills the GSTC2 worksheet for a filer with no children. A base of 306 is added to a
        /// top-up of 2% of the net income above 9919, capped at 161. The income above 39826 then
        /// reduces the total by 5%. GSTC1 is cleared first. The chldNum parameter does not enter
        /// any result.
        /// </summary>
        private void GSTNoChld(int chldNum)
        {
            TaxDataRep.GSTC2Row
             gstRow = engMgr.DataCache.GSTC2.Rows[rowId] as TaxDataRep.GSTC2Row;

            if (gstRow == null)
            {
                return;
            }

            GSTS11();
            GSTNotExist();
            gstRow.Line1 = 306;
            gstRow.Line2 = Sub(GetValue(engMgr.DataCache.UserNetIncome, "L236_1"), S3Line124Offset);
            gstRow.Line3 = 9919.0;
            gstRow.Line4 = Sub(gstRow.Line2, gstRow.Line3);
            // For example, a Line4 of 5000 gives 100, and a Line4 of 10000 gives 200, which is cut
            // to 161 below.
            gstRow.Line6 = gstRow.Line4 * 0.02;
            gstRow.Line7 = gstRow.Line6;


            if (gstRow.Line7 > 161.0)
            {
                gstRow.Line7 = 161.0;
            }

            gstRow.Line8 = gstRow.Line1 + gstRow.Line7;
            gstRow.Line9 = gstRow.Line2;
            gstRow.Line10 = userIncome.Line117;
            gstRow.Line11 = userNetIncome.Line213;
            // Line9 repeats Line2. Line117 is then subtracted and Line213 added, and a negative
            // result becomes 0.
            gstRow.Line12 = gstRow.Line9 - gstRow.Line10 + gstRow.Line11;

            if (gstRow.Line12 < 0d)
            {
                gstRow.Line12 = 0;
            }

            gstRow.Line13 = 39826.0;
            gstRow.Line14 = Sub(gstRow.Line12, gstRow.Line13);
            gstRow.Line16 = gstRow.Line14 * 0.05;
            gstRow.Line17 = Sub(gstRow.Line8, gstRow.Line16);
            SetValue("GST34", "GSTPay", gstRow.Line17);
        }

        /// <summary>
        /// Fills the GSTC3 worksheet when there are children. The first child adds 161 on Line4,
        /// and each further child adds 161 on Line3. For example, three children give Line3_1 = 2,
        /// Line3 = 322 and Line5 = 306 + 306 + 322 + 161 = 1095. GSTC1 and GSTC2 are cleared first.
        /// </summary>
        private void GSTb31BrtDChld(int numChld)
        {
            TaxDataRep.GSTC3Row
             gstRow = engMgr.DataCache.GSTC3.Rows[rowId] as TaxDataRep.GSTC3Row;

            if (gstRow == null)
            {
                return;
            }

            GSTS11();
            GSTBG5();

            gstRow.Line1 = 306;
            gstRow.Line2 = 306;
            gstRow.Line3_1 = numChld - 1;
            gstRow.Line3 = (numChld - 1) * 161;
            gstRow.Line4 = 161d;
            gstRow.Line5 = gstRow.Line1 + gstRow.Line2 + gstRow.Line3 +
             gstRow.Line4;

            gstRow.Line6 = Sub(GetValue(engMgr.DataCache.UserNetIncome, "L236_1"),
             S3Line124Offset + P479.RC310);
            gstRow.Line7 = userIncome.Line117;
            gstRow.Line8 = userNetIncome.Line213;
            gstRow.Line9 = gstRow.Line6 - gstRow.Line7 + gstRow.Line8;

            if (gstRow.Line9 < 0)
            {
                gstRow.Line9 = 0;
            }

            // The 39826 threshold is used inline here, not stored on a line. Line13 is 5% of the
            // excess, and the payment becomes Line5 reduced by it through Sub.
            gstRow.Line11 = Sub(gstRow.Line9, 39826.0);
            gstRow.Line13 = gstRow.Line11 * 0.05;
            gstRow.Line14 = Sub(gstRow.Line5, gstRow.Line13);
            SetValue("GST34", "GSTPay", gstRow.Line14);
        }

        /// <summary>
        /// Sums a yearly amount from the dependants' ages. Each dependant with an 8-character date
        /// of birth is placed in an age band (under 7, 7-11, 12-15 or 16-17). Each band gets a
        /// monthly rate, and the total is multiplied by 12. Unlike CalculateSummary, dependants
        /// with an address are counted too. Ages of 18 and over add nothing.
        /// </summary>
        private double B3BrtDay()
        {
            int[] brtdend = { 0, 0, 0, 0 };

            foreach (DataRow var in engMgr.DataCache.Dependant.Rows)
            {
                TaxDataRep.DependantRow rowB3BrtDay =
                 var as TaxDataRep.DependantRow;

                if (!rowB3BrtDay.IsdobNull())
                {
                    if (rowB3BrtDay.dob.Length == 8)
                    {
                        int dobYrInt = Convert.ToInt32(rowB3BrtDay.dob.Substring(0, 4));
                        int dobOrder = 2021 - dobYrInt;

                        if (dobOrder < 7)
                            ++brtdend[0];
                        else if (dobOrder < 12)
                            ++brtdend[1];
                        else if (dobOrder < 16)
                            ++brtdend[2];
                        else if (dobOrder < 18)
                            ++brtdend[3];
                    }
                }
            }

            // For example, one child aged 3 and one aged 13 give (113.08 + 135.08) * 12 = 2977.92.
            return (brtdend[0] * 113.08 + brtdend[1] * 120.75 +
             brtdend[2] * 135.08 + brtdend[3] * 143.16) * 12;
        }

        #endregion section b3 NotExist, MN5527, NoChld, BrtDChld

        #endregion
    }
}
