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

        private bool m_ConsultUser = false;
        private bool m_isAddByMe;

        private TaxQCDataRep JF;
        private bool m_IsStateChanged;

        private TaxQCDataRep.TP_DRow YF;
        private TaxQCDataRep.TP_PRow OF;
        private TaxQCDataRep.TP_P1Row IF;
        private TaxQCDataRep.TP_BRow BF;
        private TaxQCDataRep.TP_ERow MG;
        private TaxQCDataRep.TP_KRow RG;
        private TaxQCDataRep.TP_HRow XG;
        private TaxQCDataRep.TP776_42Row SG;

        private DataTable m_T4Tb, QG, FG, GG, EG, KG, TG, WG;

        private bool VF;
        private int m_StateIndex;
        private double CW;
        private const double c_Threshold1 = 14230;
        private const double c_Threshold2 = 10400;
        private const double c_Threshold3 = 5235;
        private int m_StateCounter;
        private bool m_StateFlag2;

        public QuebecTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber, bool newDb)
            : base(currentEngineMgr, rowNumber)
        {
            // A null QCDataRep, or one that is not a TaxQCDataRep, makes the processor build its
            // own and load it for the current SIN.
            this.KF = currentEngineMgr.QCDataRep as TaxQCDataRep;
            if (this.KF == null)
            {
                this.KF = new TaxQCDataRep();
                currentEngineMgr.LoadQCDataRep(this.KF, currentEngineMgr.SIN, newDb);
            }

            // Every one of these tables must already hold a row at rowId. The TP1029 and TP752
            // forms below use row 0 instead.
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
            // Two RL1 sources are kept: one from the engine's data cache and one from the Quebec
            // data.
            this.KG = this.engMgr.DataCache.RL1;
            this.TG = this.KF.RL1O;
            this.WG = this.KF.RL2;

            this.PWS.Line5872_3M = 100000000;
            // Any exception from the two initialization calls is discarded. The processor is still
            // built with whatever state they left.
            try
            {
                this.InitializeQCData();
                this.InitializeQCTables();
            }
            catch (Exception)
            {
            }

            // No earlier data is attached and no change is recorded at construction.
            this.JF = null;
            this.m_IsStateChanged = false;
        }

        private static double imposedMax1 = 800;
        private static double contribRegMin2 = 38340;
        private static double imposedMax2 = 400;
        private static double admitAdultOver21_Min1 = 38340;
        private static double imposedMax3 = 400;
        private static double admitAdultOver21_Min2 = 23575;
        private static double disabilityLimit1 = 4000;
        private static double disabilityLimit2 = 4000;
        private static double teachersDeductibleAmoundMax = 0.75;
        private static double imposeDisponibleMin1 = 17006;
        private static double imposeDisponibleMax1 = 23238;
        private static double imposeDisponibleMin2 = 10982;
        private static double imposeDisponibleMax2 = 15392;
        private static double tuitionFeesQuotaMax1 = 300;
        private static double tuitionFeesQuotaMax2 = 600;
        private static double contribRegMax3 = 109755;
        private static double imposeDisponibleMax3 = 1215;
        private static double tuitionFeesQuotaMax3 = 500;
        private static double imposeDisponibleMax4 = 1715;
        private static int age1 = 0;
        private static string c_PlaceDeLeGouvernement = "";
        /// <summary>
        /// Carriage return, character code 13.
        /// </summary>
        static char chR = Convert.ToChar(13);
        private static QCNetfileDS ds_QCNetfile = null;
        private static double maxP1Amount1 = 412.49, bonificationMinimale = 1205, maxP2Amount2 = 14155.2, DQ = 15728;
        private static double basicProvRateLowBracketR1 = 0.0495;
        private static double provRate1LowBracketR1 = 0.054;
        private static double provRate2LowBracketR1 = 0.108;
        private static double contribRate1HighBracketR1 = 0.091743;
        private static double contribRate2HighBracketR1 = 0.0545;
        private static double provRate3HighBracketR1 = 0.059;
        private static double prem1BasicRateR1 = 0.01;
        private static double prem1RateHighBracketR1 = 0.084746;


        private static double prem2PensionableRateR1 = 0.005;
        public static double dividDeterm = 1.38;
        public static double dividOrdin = 1.15;

        private static double RF = 0.16146;
        private static double XF = 0.046115;
        private static double disabilityAssistanceAmt = 3492;
        private static double filialeAmount = 450;
        private static double contributionsMinDonationAmount6 = 142685;
        private static double contributionsMaxDonationAmount7 = 500;
        private static double contributionsMaxDonationAmount8 = 1000;
        private static double contributionsMaxDonationAmount13 = 125;
        private static double contributionsMinDonationAmount14 = 43480;
        private static double contributionsMaxAttempt15 = 40;
        private static double contributionsMaxAttempt16 = 37;
        private static double contributionsAmount17 = 15000;
        private static double contributionsAmount18 = 30000;
        private static double contributionsPercent19 = 0.5;
        private static double cppAfrThreshold = 45105;
        private static double cppNotAfrThreshold = 90200;
        private static double cppAfrMaxPensionableEarnings = 109755;
        private static double cppRateBefore1999 = 0.15;
        private static double cppRateAfter1999_Under27 = 0.2;
        private static double cppRateAfter1999_Over27 = 0.24;
        private static double cppAfrMaxDeduction = 0.2575;
        private static double cppNotAfrMaxDeduction = 6765.75;
        private static double eiRateBefore2005 = 15784.75;
        private static double eiRateAfter2005 = 20477.95;
        private static double contribBasicAmount1 = 200;
        private static double contribBasicAmount2 = 50;
        private static double contribPercent = 0.85;
        private static double contribPercent1 = 0.75;
        private static double prem1PensionablePerWeek = 155;
        private static double contribPercent2 = 0.6;
        private static double contribPercentMax = 0.6;
        private static double clergyMaxAmount = 40000;
        private static double percentFromIncomeA = 0.15;
        private static double populationPer = 16.949153;
        private static double NonOrgExemptPensionMax1 = 3500;
        /// <summary>
        /// Read once, when the class is first initialized, from TaxProcessor.CppPensionableInc.
        /// </summary>
        private static double NonOrgExemptPensionIncomeMax1 = TaxProcessor.CppPensionableInc;
        private static double NonOrgExemptPensionMax2 = 3500;
        private static double factorA = 0.118;
        private static double selfEmplCons = 6855.8;
        private static double selfEmplMaxRate = 2;
        private static double factorValue = 0.457627;
        private static double PercentFromIncomeEB = 0.03;
        private static StringCollection BE = null;
        private static double tip_ComputLine1_Factor = 6042, tip_ComputLine1_Putterm_Factor = 3021;
        private static double maxForMaried = 4403;
        private static double tip_ComputLine31_Factor = 366.91;
        private static double tip_ComputLine1_Apply_Factor = 35650, partOfLoanLessTerming = 1802;
        private static double maxForNonMariedPersonalResp = 2225;
        private static double tip_ComputLine13_Factor = 185.41;
        private static double tip_ComputLine14_Factor = 3308;
        private static double maxDivLimitForMaried = 3308;
        private static double divPercent1 = 0.1875;
        private static double percentMarried = 1.25;
        private static double maxValueMortageCred = 2939;
        private static double amortizationMax = 0.03;
        private static double maxForMarri = 48820;
        private static double maxTXCredits1 = 3175;
        private static double maxTXCredits3 = 0.25;
        private static double maxValueMortageCred1 = 1241;
        private static double maxTXDeductions1 = 24000;
        private static double maxTXDeductions3 = 0.05;
        private static double maxTXDeductions4 = 250;
        private static int[,] tipLine123Values = { { 21000, 78 }, { 37030, 75 }, { 38400, 74 }, { 39780, 73 }, { 41135, 72 }, { 42515, 71 }, { 101490, 70 } };
        private static double computLine51_AmountA_Premium1 = 15360, maxExipreP1P = 53410, computLine51_AmountB_Premium1 = 15360, maxExipreP1R = 53410;
        private static double maxPremiumsExipreP1 = 150, maxPremiumsExipreP2 = 150;
        private static double maxForAmour = 1000;
        private static double consultH304_Factor1 = 2532;
        private static double consultH304_BedFactor1 = 22460;
        private static double consultH304_Percent = 0.16;
        private static double consultH304_Fees2 = 1266;
        private static double consultH304_Term3 = 1266;
        private static double consultH304_BedFactor3 = 22460;
        private static double consultH304_Percent3 = 0.16;
        private static double consultH304_Fees4 = 5200;
        private static double consultH304_Dep5 = 1266;
        private static double consultH304_Dep1 = 0.65;
        private static double consultH304_Dep2 = 0.75;
        private static double consultH304_Dep3 = 0.7;
        private static double consultH304_Dep4 = 0.8;
        private static double consultH304_Dep6 = 0.05;
private static double consultH304_HDBed1 = 60135;
        private static double consultH304_HDBed2 = 0.35;
        private static double consultH304_MinAmtA1 = 6825, consultH304_MaxAmtA1 = 8925;
        private static double consultH304_MinAmtA2 = 13650, consultH304_MaxAmtA2 = 15750;
        private static double consultH304_MinAmtA3 = 17850, consultH304_MaxAmtA3 = 17850;
        private static double consultH304_FCurrentLine1 = 0.03;
        private static double consultH304_FCurrentLine3 = 600;
        private static double consultH304_LifeIncome = 10621;
        private static double consultH304_PartLifeIncome = 6365;
        private static double consultH304_SPartLifeIncome = 5874;
        private static double consultH304_SPartLifeIncomeB = 9904;
        private static double consultH304_FTFamilyIncome = 16940;
        private static double consultH304_DFTProvDeduc = 27460;
        private static double consultH304_MTFTProvDeduc = 27460;
        private static double consultH304_DFTProvDeduc3 = 16940;
        private static double consultH304_AmtA_21to22 = 3575;
        private static double consultH304_AmtA_23to25 = 6875;
        private static double consultH304_AmtA_26to30 = 10520;
        private static double consultH304_AmtA_31andMore = 14095;
        private static double consultA305_TMMaxDeath = 5000, consultA305_TMMaxDisp= 5000;
        private static double consultA305_TMFactor1 = 0.0711, consultA305_TMFactor2Yes = 0.1068, consultA305_TMFactor2No = 0.0357, consultA305_TMFactor3Yes = 0.0535;
        private static double consultA305_TMFactor1Deduc = 355.5, consultA305_TMFactor3Deduc = 178.5;
        private static double computLine31_AmountA = 686, computLine31_AmountB = 55.17, computLine31_AmountC = 59.17, computLine31_AmountD = 686, computLine31_AmountE = 55.17, computLine31_AmountF = 59.17;
        private static double maxAmountAssistSub = 5000, maxAmountAssistAmem = 710, maxAmountAssistMem = 0.5;
        private static double maxAmountAddToFortune = 200;
        private static double cppPersIncomeMinAFR = 17006, cppPersIncomeMaxAFR = 23238, cppPersIncomeMinNotAFR = 10982, cppPersIncomeMaxNotAFR = 15392, cppPersIncomeBirthYear2C = 3600, cppPersIncomeBirthYear2D = 1200, cppPersIncomeBirthYear3C = 2400, cppPersIncomeBirthYear3D = 1200;
        private static double cppSelfIncomeMinAFR = 17006, cppSelfIncomeMaxAFR = 23238, cppSelfIncomeMinNotAFR = 10982, cppSelfIncomeMaxNotAFR = 15392, cppSelfIncomeBirthYear2C = 2400, cppSelfIncomeBirthYear2D = 3600;
        private static double cppPersIncomeMin = 36728, cppPersIncomeMax = 50521, cppSelfIncomeMin = 50872, cppSelfIncomeMax = 67314;
        private static double cppEarningsLessExemptMax = 2000;
        private static double cppAFRThreshold = 83500;
        private static double cppAFRThresholdRate1 = 0.00878;
        private static double cppAFRThreshold_Factor2 = 733.13;
        private static double cppAFRThreshold_Factor3 = 0.43736;
        private static double cppAFRThresholdMax4 = 83500;
        private static double cppAFRThresholdRate2 = 0.00494;
        private static double maxCPPDeduction = 4754, cppMaxDeductionSelfEmployed = 6042, cppMaxDeductionSelfEmployed2 = 3021;
        private static double computLine14_Factor1 = 6.66, computLine14_Factor2 = 396.16;
        private static double tripleBoatRate1 = 0.08, tripleBoatRate2 = 0.2;
        private static double rate1ForBoat = 0.15, rate2ForBoat = 0.05, rate3ForBoat = 0.15;
        private static double totalAmountForBoatA = 5000, totalAmountForBoatB = 5000, totalAmountForBoatC = 5000;
        private static double medicalDeductMax = 65650, insureDeductMax = 68650;
        private static double maxMedicalPart = 11000;
        private static double maxMedicalResid = 10000;
        private static double maxMedicalResp = 10000;
        private static double maxMedicalNonResp = 11000;
        private static double maxMedicalLessResp = 600;
        private static double PeninsuleAmount = 35650;

        private static double maxSurvivingSpouseTerm = 1650;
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
        private void YSR()
        {
            TaxQCDataRep.TP1029_SARow TP1029_SARow = (TaxQCDataRep.TP1029_SARow)this.KF.TP1029_SA.Rows[0];

            DataRow TP_RL1Row = (DataRow)this.KF.TP_D462.Rows[0];
            bool married = this.IsQcMaried;

            int age = this.UserAge();
            int spouseAge = 0;
            if (married)
                spouseAge = this.SpouseAge();

            // The year's ceilings and thresholds are written into the form on every run, even when
            // no credit applies. They are 800 and 38340 for a couple who both qualify, 400 and
            // 38340 when only one of a couple qualifies, and 400 and 23575 for a person alone.
            TP1029_SARow.Line18 = imposedMax1;

            TP1029_SARow.Line22 = contribRegMin2;
            TP1029_SARow.Line34 = imposedMax2;
            TP1029_SARow.Line38 = admitAdultOver21_Min1;
            TP1029_SARow.Line50 = imposedMax3;
            TP1029_SARow.Line54 = admitAdultOver21_Min2;

            // Reset before any age test, so the early return and the final else leave the credit
            // at zero rather than at the previous run's value.
            this.DF.Line463 = 0;
            // When not married, spouseAge is 0, so only the user's age decides here. Under 70 with
            // no qualifying spouse, every computed line of the form is cleared.
            if (age < 70 && spouseAge < 70)
            {
                this.Process_Line463(TP1029_SARow, 0);
                return;
            }

            // A person counts only at 70 or older and only when the matching no-claim box is null
            // or unchecked. A spouse of 70 who checked SpNoClm is treated the same as a spouse
            // under 70.
            bool userOver70 = (age >= 70 && (TP1029_SARow.IsNoClmNull() || !IsChecked(TP1029_SARow.NoClm)));
            bool spouseOver70 = (spouseAge >= 70 && (TP1029_SARow.IsSpNoClmNull() || !IsChecked(TP1029_SARow.SpNoClm)));

            // Family income is the user's Line275 plus, only when married, the spouse amount from
            // Line51.
            TP1029_SARow.Line10 = DF.Line275;
            TP1029_SARow.Line12 = married ? DF.Line51 : 0;
            TP1029_SARow.Line14 = TP1029_SARow.Line10 + TP1029_SARow.Line12;
            // Example for a couple who both qualify, with Line14 = 48340: Line24 = 48340 - 38340 =
            // 10000, Line26 = 5% of that = 500, Line28 = 800 - 500 = 300, and Line32 is that less
            // Line30.
            if (userOver70 && spouseOver70)
            {
                TP1029_SARow.Line20 = TP1029_SARow.Line14;
                TP1029_SARow.Line24 = Sub(TP1029_SARow.Line20, TP1029_SARow.Line22);
                TP1029_SARow.Line26 = DolMultiplyQC(TP1029_SARow.Line24, 0.05);
                TP1029_SARow.Line28 = Sub(TP1029_SARow.Line18, TP1029_SARow.Line26);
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
            // Reading this property writes L5A on every call. It is true only when Claim is
            // checked and Line38 is above zero.
            get
            {
                TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
                TP752_HARow.L5A = A.MU.R(1163);

                if (!TP752_HARow.IsClaimNull())
                    if (IsChecked(TP752_HARow.Claim))
                        return (TP752_HARow.Line38 > 0.0);
                return false;
            }
        }
        /// <summary>
        /// str must not be null. An empty string returns false.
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
        private void ErrorCheck_TP752_HA(StringCollection oList)
        {
            TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
            if (!RequireTP752_HA)
                return;

            // The house number must be at least two characters long and contain a digit. "12"
            // passes, while "7" and "Main" both fail. A null value is reported rather than
            // dereferenced.
            if (TP752_HARow.IsL4_2Null() || TP752_HARow.L4_2.Length < 2 || !HasDigit(TP752_HARow.L4_2))
                oList.Add(TaxEngineNLS.ErrorMessage(MSGID.HouseNumberInvalid));
        }
        private void WSR()
        {
            TaxQCDataRep.TP752_HARow TP752_HARow = (TaxQCDataRep.TP752_HARow)this.KF.TP752_HA.Rows[0];
            TP752_HARow.Line35 = 750;

            // An unchecked or null Claim zeroes every computed line and the Line396 carried to the
            // return, so an earlier claim does not survive.
            if (TP752_HARow.IsClaimNull() || !IsChecked(TP752_HARow.Claim))
            {
                TP752_HARow.Line25 = TP752_HARow.Line26 = TP752_HARow.Line27 = TP752_HARow.Line28 = TP752_HARow.Line29 = TP752_HARow.Line30 = TP752_HARow.Line37 = TP752_HARow.Line38 = 0;
                this.DF.Line396 = 0;
                return;
            }

            TP752_HARow.Line25 = DF.Line401;
            TP752_HARow.Line26 = DF.Line359 + DF.Line361 + DF.Line367;
            // Example: with Line26 = 10000, Line27 is 15% of it, which is 1500.
            TP752_HARow.Line27 = DolMultiply(TP752_HARow.Line26, 0.15);
            TP752_HARow.Line28 = DF.Line391 + DF.Line397;
            TP752_HARow.Line29 = TP752_HARow.Line27 + TP752_HARow.Line28;
            TP752_HARow.Line30 = Sub(TP752_HARow.Line25, TP752_HARow.Line29);

            // Line38 is the smaller of Line30 and the remaining cap, 750 - Line36. With Line36 =
            // 250 and Line30 = 800, Line37 is 500 and Line38 is 500.
            TP752_HARow.Line37 = Sub(TP752_HARow.Line35, TP752_HARow.Line36);
            TP752_HARow.Line38 = TP752_HARow.Line30;
            if (TP752_HARow.Line38 > TP752_HARow.Line37)
                TP752_HARow.Line38 = TP752_HARow.Line37;

            // Line396 is set before the address block, so an exception while copying the address
            // leaves the credit amount in place.
            this.DF.Line396 = TP752_HARow.Line38;

            try
            {
                if (!TP752_HARow.IsIsHomeNull())
                {
                    if (IsChecked(TP752_HARow.IsHome))
                    {
                        // While processUserInfo runs, the flag is set, so a nested pass through
                        // this block does not call it again.
                        if (!m_ConsultUser)
                        {
                            m_ConsultUser = true;
                            base.processUserInfo("");
                            m_ConsultUser = false;
                        }

                        TP752_HARow.L4_1 = (!userInfo.IsAptNumbNull()) ? userInfo.AptNumb : "";

                        if (!userInfo.IsStreetNumbNull())
                        {
                            // Street numbers longer than 10 characters keep only their first 10
                            // characters.
                            if (userInfo.StreetNumb.Length > 10)
                                TP752_HARow.L4_2 = userInfo.StreetNumb.Substring(0, 10);
                            else
                                TP752_HARow.L4_2 = userInfo.StreetNumb;
                        }
                        else
                            TP752_HARow.L4_2 = "";

                        // This part of the address comes from the main return row, not from
                        // userInfo.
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
                TaxDataRep.T2091Row row2091 = (TaxDataRep.T2091Row)this.engMgr.DataCache.T2091.Rows[this.rowId];
                TaxQCDataRep.TP_274Row TP_274Row = (TaxQCDataRep.TP_274Row)this.KF.TP_274.Rows[0];

                // The form applies when L9954 is non-zero, L9956 is non-zero, or L9955 is exactly
                // four characters long.
                bool isApplyed = row2091 != null && (!Nzero(row2091.L9954) || row2091.L9956 != 0 || (!row2091.IsL9955Null() && row2091.L9955.Length == 4));
                // Reading this property also copies city, province and postal code from the T2091
                // row into TP_274 whenever the form applies.
                if (isApplyed)
                {
                    TP_274Row.L9 = (!row2091.IsCityNull()) ? row2091.City : "";
                    TP_274Row.L9_1 = (!row2091.IsProvNull()) ? row2091.Prov : "";
                    TP_274Row.L10 = (!row2091.IsPCNull()) ? row2091.PC : "";
                }
                return isApplyed;
            }
        }
        protected override void DoQCTP274()
        {
        }
        private void ErrorCheck_TP274(StringCollection oList)
        {
            if (!RequireTP274)
                return;

            TaxQCDataRep.TP_274Row TP_274Row = (TaxQCDataRep.TP_274Row)this.KF.TP_274.Rows[0];

            // IND1 gets its own message. IND2 to IND4 share one message, which is added once even
            // if several of them fail.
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

                // Reading this property copies the user's address into the form whenever Line46 is
                // non-zero.
                bool isApplyed = Nzero(TP1029_TMRow.Line46);
                if (isApplyed)
                {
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
        private double CalculateTP1029Line46()
        {
            TaxQCDataRep.TP1029_TMRow TP1029_TMRow = (TaxQCDataRep.TP1029_TMRow)this.KF.TP1029_TM.Rows[0];
            // Spouse fields are blanked when not married under the Quebec status, so they do not
            // appear on the form.
            if (!IsQcMaried)
                TP1029_TMRow.Line26_1 = TP1029_TMRow.Line26_2 = TP1029_TMRow.Line25 = "";

            // Each of Line41 and Line43 is capped at 500, so Line44 is at most 1000. For example,
            // 700 and 300 give 500 + 300 = 800, less Line45.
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
                // Under 65 the amounts are zeroed rather than left as entered, so the form is no
                // longer required.
                TP1029_TMRow.Line41 = TP1029_TMRow.Line43 = TP1029_TMRow.Line44 = 0;
                TP1029_TMRow.Line46 = 0;
                return 0;
            }
        }
        private void KSR(StringCollection oList)
        {
            if (Nzero(GetValue(A.MU.R(17621), A.MU.R(16579))))
            {
                TaxQCDataRep.TP1029_TMRow TP1029_TMRow = (TaxQCDataRep.TP1029_TMRow)this.KF.TP1029_TM.Rows[0];

                if (TP1029_TMRow.IsLine27Null() || (!TP1029_TMRow.Line27.StartsWith(A.MU.R(899)) && !TP1029_TMRow.Line27.StartsWith(A.MU.R(5242))))
                    oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP1029TML27));


                // Each of the three parts of Line40 must be present and at least four characters
                // long. One message covers all three.
                if (TP1029_TMRow.IsLine40_1Null() || TP1029_TMRow.Line40_1.Length < 4 || TP1029_TMRow.IsLine40_2Null() || TP1029_TMRow.Line40_2.Length < 4 ||
                    TP1029_TMRow.IsLine40_3Null() || TP1029_TMRow.Line40_3.Length < 4)
                    oList.Add(TaxEngineNLS.ErrorMessage(MSGID.TP1029TML40));

                if (!IsMaried)
                {
                    // A spouse identifier of exactly eight characters is reported when the user is
                    // not married.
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
                // Required only while Line98 is non-zero.
                return Nzero(TP1029_BFRow.Line98);
            }
        }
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
        private bool CppqppOweUser
        {
            get
            {
                if (this.YF == null)
                    return false;

                // The higher Line299 wins. On a tie, the higher SIN wins, so when the two SINs
                // differ, at most one of the two returns reports true. Without a spouse row the
                // result is always false.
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
