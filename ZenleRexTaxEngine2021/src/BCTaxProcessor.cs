/*
 * Computes the BC provincial part of a return by overriding the hooks of ProvincialTaxProcessor:
 * the P428 tax and credits, the P479 credits, the BCT1014 and T1231 worksheets, and the BC netfile
 * errors and warnings. The constructor and static fields supply the rates, thresholds and fixed
 * amounts. ProcessP428 is the main calculation: it fills P428 bracket by bracket, then calls
 * ProcessBC428Part2 (which runs ProcessT1231), ProcessT1206, ProcessP479 (which runs
 * ProcessBCT1014) and ProcessTaxResult, in that order. Every row is fetched from engMgr.DataCache
 * by the shared rowId, and later steps read values written by earlier ones, so the order of calls
 * matters. HandleProvincialTax reruns the relevant part when a table changes.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Calculations for BC Return
    /// </summary>
    public class BCTaxProcessor : ProvincialTaxProcessor
    {

        /// <summary>
        /// The constructor only stores BC constants on objects shared with the base processor
        /// (politicalContib, PWS, s2Value, s11Value, PS14) and in fields such as line5840Limit and
        /// the PWSLine5848 values; it computes no tax, so ProcessP428 must still run before any
        /// P428 line is filled.
        /// </summary>
        public BCTaxProcessor(TaxEngineManager currentEngineMgr, int rowNumber) : base(currentEngineMgr, rowNumber)
        {
            /// limit 1150   -- with int 1656, max donation amount = 2806 = row 13
            /// limit 1150   -- with initerest 5844 = 873, max donation amount = 853+1656 = 2509 = row 13
            politicalContib.limitcontrib = 1150.0;
            /// Line 12 1st line  = 500
            politicalContib.limitclaim = 500.0;
            // Each group of three (col12/14/16, col22/24/26, col32/34/36) pairs a whole amount, a
            // fraction and another amount; the fractions fall from 0.75 to 0.50 to 0.3333 as the
            // first amount rises from 0 to 100 to 550.
            politicalContib.col12 = 0;                       /// line 12.1
            politicalContib.col14 = 0.75;
            politicalContib.col16 = 0;
            politicalContib.col22 = 100.0;                   /// line 12.2
            politicalContib.col24 = 0.50;
            politicalContib.col26 = 75.0;
            politicalContib.col32 = 550;                /// line 12.3
            politicalContib.col34 = 0.3333;
            politicalContib.col36 = 300;

            /// RDSP amout line 199 does not have to be considered

            PWS.Line5808_5 = 0.15;

            /// Limit on Line5840_1 = tax amount    
            /// single person = 8530.00
            /// Couple - Supplemental
            /// if one qualifies = 4755
            /// if both qualify = ( 4755 * 2 ) - 2 * (4755 - 207 ) = 414 
            /// if deceased = (4755 *2)  - (4755 - 207 ) = 2667
            line5840Limit = 4844;  /// 399 + REG 350    5241 

            PWS.Line5844_1 = 8303;   /// 228 reg AND 397 supplemental     Single 219     cell = 5848_1   choice = 5848_2

            PWS.Line5844_2 = 4844;   /// 399 + Supplemental if both reachs
            PWS.Line5844_4 = 2812;          /// supplemental if deceased

            PWS.Line5844_M2 = 13147;  /// 219 + 228  supplemental doesn't count    Married 608
                                       /// 433  supplemental doesn't count when married
                                       /// R5848_3   T691 line 30000 limit
            PWSLine5848_1 = 8303;    /// 228   A79 case 31 cell T2221  A98  
            PWSLine5848_2 = 4844;    /// 399     A79 case 29  T2221 cell 27
            PWSLine5848_4 = 2812;    /// 433     A79 case 30  T2221 cell 28
            // PWSLine5848_7 is the sum of the two values above: 8303 + 4844 = 13147, the same
            // figure stored in PWS.Line5844_M2.
            PWSLine5848_7 = PWSLine5848_1 + PWSLine5848_2;

            PWS.Line5872_2M = 2302;
            PWS.Line5872_3M = 100000000;
            // XD is a static field, so it already holds 4964 when this constructor runs;
            // line1Limit therefore equals what PWSLine5808_1 returns.
            s2Value.line1Limit = XD;
            // line2Limit is the cap ProcessP428 applies to P428.Line17: a federal Line314 of 1500
            // becomes 1000.
            s2Value.line2Limit = 1000;

            // The s11Value bases are set to zero and line17Max to 5000; nothing else in this class
            // reads them.
            s11Value.line3Base = 0;  /// single = 7286 - int 834 --> rows 69 limit  BC801 Case 20
            s11Value.line4Base = 0;    /// single = 834 rows 69 limit  BC801 Case 19
            s11Value.line17Max = 5000;  /// same as 360

            /// only affect T625 case 181
            PS14.L6014 = "";   /// Line 6118
        }
        /// P428 Line 47
        static double FD = 11070.0;    // P5840_5

        /// P428 Line 10.1
        static double GD = 10427;

        /// P428 Line 11
        static double ED = 9479;

        /// Line 12 uses AD + WD
        static double AD = 10427;

        /// P428 Line 12
        static double WD = 9479;
        /// P428 Line 17 n=16
        static double XD = 4964;     //PWSLine5808_1
        /// P428 Line 19.1
        static double SD = 36954;     /// 2023(Maybe 2022) SD = 36954  ratio = 0.12

        /// T1206 Line 1
        static double TD = 21238;        /// 2023

        /// P428 Line 27.4
        static double ZD = 34929.0;      /// 2023

        /// P428 Line 26
        static double KD = 481;           /// P417 line28
 
        /// P428 Line 29
        static double JD = 21418.00;     /// 2023
   
        /// P428 Line 27 and 28
        static double VD = 0.0356;
       
        /// <summary>
        /// Clear all input values into desired format before exit
        /// </summary>
        public override void ClearInputFields()
        {
            // Clearing the four override flags means ProcessP428 recomputes Line18 and Line20
            // instead of keeping entered values, since it only respects L5840Over and L5848Over
            // when they are checked.
            P428.L5833Over = "";
            P428.L5820Over = "";
            P428.L5840Over = "";
            P428.L5848Over = "";
            P428.Line67 = 0;
            P428.Line68 = 0;
            P428.Line35_1 = 0;

            P479.Line13 = 0;
            P479.Line14 = 0;
            P479.Line15 = 0;
            P479.Line17 = 0;
            P479.Line18 = 0;
            P479.Line26 = 0;
            P479.Line40MB0 = 0;
            P479.Addr1 = "";
            P479.Addr2 = "";
            P479.Addr3 = "";
            P479.check1 = "";
            // The chained assignment zeroes all three Cel values, which GWR otherwise checks for
            // nine characters.
            P479.Cel3 = P479.Cel2 = P479.Cel1 = 0;

            // Line5860 is mapped to P428.Line23, so this zeroes that line.
            Line5860 = 0;

            TaxDataRep.PS2Row ps2row = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
            // Without a PS2 row for rowId the method stops here, leaving PS2 and T1163 untouched;
            // the P428 and P479 fields above are already cleared by then.
            if (ps2row == null)
            {
                return;
            }

            // Zeroes all nine PS2 lines, then clears T1163.
            ps2row.Line1 = ps2row.Line2 = ps2row.Line3 = ps2row.Line4 = ps2row.Line5 = ps2row.Line6 = ps2row.Line7 = 0;
            ps2row.Line8 = ps2row.Line9 = 0;
            ClearT1163();
        }

        /// <summary>
        /// Basic personal amount
        /// </summary>
        protected override double PWSLine5808_1
        {
            // Returns the static XD (4964), the same value the constructor puts in
            // s2Value.line1Limit.
            get
            {
                return XD;
            }
        }
        protected override double PWSLine5808_3
        {
            // Returns the static SD, 36954.
            get
            {
                return SD;
            }
        }

        /// <summary>
        /// disability amount 5816_4 = T2201 Line 6.   5816_5 = T2201 Line7
        /// <returns>include line 19 and Line 199 2020 disability</returns>
        /// </summary> 
        protected override double PWSLine5816_1
        {
            // Returns AD (10427), which has the same value as GD, the base ProcessP428 uses for
            // P428.Line10_1.
            get
            {
                return AD;
            }
        }

        /// <summary> Include Line 117 and 125 2020Disability</summary> 
        protected override double Line5816
        {
            // Reads P428.Line12, so the result depends on ProcessP428 having chosen Line12 over
            // Line11; when Line11 wins, this is 0.
            get
            {
                return P428.Line12;
            }
        }

        protected override double PWSLine5820_1
        {
            get
            {
                // Always 0 for BC.
                return 0;   // never be used
            }
        }


        protected override double PWSLine5840_1
        {
            // TD (21238) is also the starting amount in EWR, where spouse net income is subtracted
            // from it.
            get
            {
                return TD;
            }
        }

        protected override bool PromptForSPUCCB
        {
            // True when P479.pst is checked; pst is set by ClaimCredits and defaulted or cleared
            // by ProcessP479.
            get
            {
                return IsChecked(P479, "pst");
            }
        }

        public override void ClaimCredits(bool claim)
        {
            // pst becomes X only when claiming and the return is neither deceased nor bankrupt;
            // every other path clears it. ProcessP479 applies the same rule again, clearing a
            // checked pst for those two states and reporting an error.
            if (claim)
            {
                if (!engMgr.IsDeceased && !engMgr.IsBankrupt)
                {
                    P479.pst = "X";
                }
                else
                {
                    P479.pst = "";
                }
            }
            else
            {
                P479.pst = "";
            }
        }

        /// <summary>
        /// P428 Line 31 refunat deviend
        /// </summary>
        public override double Line5860
        {
            // Maps Line5860 to P428.Line23 in both directions, so reads and writes go straight to
            // that P428 field.
            get
            {
                return P428.Line23;
            }
            set
            {
                P428.Line23 = value;
            }
        }

        /// <summary>
        /// disability amount , line 31 for disability tax credit.
        /// </summary>
        protected override bool HasInfirmCredit
        {
            // BC never reports an infirm credit.
            get
            {
                return false;  /// click -4271 handle it.
            }
        }

        /// <summary>
        /// BC tax marginal rate
        /// </summary>
        protected override double MarginalRate(double netinc)
        {
            // The base result is computed first, and the BC bracket rate, in percent, is added to
            // it. The brackets use the P428 thresholds stored by ProcessP428, so the result is
            // only current after that runs. Example: Line1 = 50000 lies above Line3_3 (42184) and
            // at or below Line4_3 (84369), giving 7.70 plus the base value.
            double temp = base.MarginalRate(netinc);  /// base will compute l898 and type legl high legl low
            double rate = 0;
            if (P428.Line1 <= P428.Line3_3)
            {
                rate = 5.06;
            }
            else if (P428.Line1 <= P428.Line4_3 && P428.Line1 > P428.Line3_3)
            {
                rate = 7.70;
            }
            else if (P428.Line1 <= P428.Line5_3 && P428.Line1 > P428.Line4_3)
            {
                rate = 10.5;
            }
            else if (P428.Line1 <= P428.Line6_3 && P428.Line1 > P428.Line5_3)
            {
                rate = 12.29;
            }
            else if (P428.Line1 <= P428.Line7_3 && P428.Line1 > P428.Line6_3)
            {
                rate = 14.70;
            }
            else if (P428.Line1 <= P428.L8_3 && P428.Line1 > P428.Line7_3)
            {
                rate = 16.8;
            }
            else
            {
                // Income above L8_3 (222420) falls through to the top rate, 20.5.
                rate = 20.5;
            }
            return rate + temp;
        }

        public override string ProvSymbol
        {
            get
            {
                return "BC";
            }
        }

        protected override string ProvNetfile
        {
            get
            {
                return "580";
            }
        }

        protected override double PoliticalContribution
        {
            get
            {
                return P428.Polit;
            }
        }

        /// <summary>
        /// The four T1206 rates match the ones ProcessP428 uses: 0.2050 is its top bracket rate,
        /// 0.0506 its lowest, and 0.12 and 0.0196 are the pair it passes to DoDividentTaxCredit.
        /// </summary>
        protected override double T1206LineCol2
        {
            get
            { 
                return 0.2050;
            }
        }

        protected override double T1206LineCol3
        {
            get
            { 
                return 0.0506;
            }
        }

        /// <summary>
        /// Write-only: a value assigned here lands in P428.Line38, which ProcessP428 adds to Line37
        /// to form Line39.
        /// </summary>
        protected override double T1206LineCol4
        {
            set
            { 
                P428.Line38 = value;
            }
        }

        protected override double T1206LineCol5
        {
            get
            { 
                return 0.12;
            }
        }

        protected override double T1206LineCol6
        {
            get
            { 
                return 0.0196;
            }
        }

        /// <summary>
        /// Cols 7 and 8 expose P428.Line48 and Line72; ProcessP428 and ProcessBC428Part2 set both
        /// before ProcessT1206 is called.
        /// </summary>
        protected override double T1206LineCol7
        {
            get
            { 
                return P428.Line48;
            }
        }

        protected override double T1206LineCol8
        {
            get
            { 
                return P428.Line72;
            }
        }

        /// <summary>
        /// Cols 9 and 10 pass through PS2.Line6 and PS11.Line7 unchanged.
        /// </summary>
        protected override double T1206LineCol9
        {
            get
            {
                return PS2.Line6;
            }
        }

        protected override double T1206LineCol10
        {
            get
            {
                return PS11.Line7;
            }
        }

        /// <summary>
        /// T1206L5844 returns P428.Line19; T1206L5848 and L5848 both return Line20, the amount
        /// ProcessP428 takes from PWSLine5848_12 unless it is overridden.
        /// </summary>
        protected override double T1206L5844
        {
            get
            { 
                return P428.Line19;
            }
        }

        protected override double T1206L5848
        {
            get
            { 
                return P428.Line20;
            }
        }

        protected override double L5848
        {
            get
            {
                return P428.Line20;
            }
        }

        /// <summary>
        /// The spouse's Line20 counts only for linked returns; otherwise the result is 0.
        /// </summary>
        protected override double SPL5848
        {
            get
            {
                if (engMgr.IsLinkedReturns)
                {
                    return SP428.Line20;
                }
                return 0.0;
            }
        }

        protected override double AdoptionExpenseMax
        {
            get
            {
                return TaxGlobalContants.AdoptionExpBCMax;
            }
        }

        /// <summary>
        /// Used in calculation of T691
        /// </summary>
        protected override double RC359_PROV_PER
        {
            get
            {
                return 53.5;
            }
        }

        /// <summary>
        /// BC contributes nothing to this amount; the method always returns 0.
        /// </summary>
        protected override double ComputeL449()
        {
            return 0;
        }

        /// <summary>
        /// Reads L3_3 from the spouse engine's P428, the column in which ProcessP428 stores the
        /// first bracket threshold.
        /// </summary>
        protected override double SpS2Line1()
        {
            return spouseEngMgr.GetValue(spouseEngMgr.DataCache.P428, "L3_3"); /// 1_2 limit for each net income       
        }

        /// <summary>
        /// Reads the spouse's P428 Line1, the column in which ProcessP428 stores taxable income.
        /// </summary>
        protected override double SpS2Line3()
        {
            return spouseEngMgr.GetValue(spouseEngMgr.DataCache.P428, "Line1"); /// line 1 before top-non amount
        }

        /// <summary>
        /// SpS2 line 3.1 limit
        /// </summary>
        protected override double SpS2Line6_1()
        {
            // Returns the spouse's Line37, the bracket tax that ProcessP428 stores.
            return SP428.Line37;
        }

        /// <summary>
        /// Include line 260TOSI
        /// </summary>
        protected override double SpS2Line6()
        {
            // Mirrors S11TaxOnTaxableIncome for the spouse, but compares the spouse's taxable
            // income with this return's P428.Line3_3. Above it, the spouse's bracket tax Line37 is
            // scaled by 19.76284584980237 and TOSI income is added; otherwise the spouse's taxable
            // income plus TOSI is returned. Example: spouse Line260 30000 with TOSI 0 returns
            // 30000.
            double taxableinc = spUserTaxableIncome.Line260;
            /// Calculate base on SpS2 line 3.3 limit
            if (taxableinc > P428.Line3_3)
            {
                return DolMultiply(SP428.Line37, 19.76284584980237) + spUserTaxableIncome.Line260TOSI;
            }
            return taxableinc + spUserTaxableIncome.Line260TOSI;
        }

        /// <summary>
        /// The spouse S2 lines read the spouse's P428 directly: Line9, Tot2 plus SP_L5120, and
        /// Line22.
        /// </summary>
        protected override double SpS2Line7()
        {
            return SP428.Line9;
        }

        protected override double SpS2Line8()
        {
            return SP428.Tot2 + SP_L5120;
        }

        protected override double SpS2Line9()
        {
            return SP428.Line22;
        }

        /// <summary>
        /// BC Tax on group taxable Income
        /// </summary>
        protected override double S11Line8()
        {
            // Tot5 is the running total of P428 amounts through Line20 that ProcessP428 builds.
            return P428.Tot5;
        }

        public override void ClaimProvSpousalCredits(bool claim)
        {
            // Same pattern as ClaimCredits, applied to ClmIntr. ProcessP479 counts a checked
            // ClmIntr as a claim only when pst is null.
            if (claim)
            {
                if (!engMgr.IsDeceased && !engMgr.IsBankrupt)
                {
                    P479.ClmIntr = "X";
                }
                else
                {
                    P479.ClmIntr = "";
                }
            }
            else
            {
                P479.ClmIntr = "";
            }
        }

        protected override StringCollection NetfileWarnings
        {
            get
            {
                // Linked returns warn only when neither spouse has pst checked: this return's pst
                // is empty or not X, and the spouse engine's SPP023 pst does not start with X.
                // Unlinked returns warn whenever this return's pst is not X. ProcessP479 clears
                // the spouse's pst when this return has X, so at most one return in a linked pair
                // keeps it.
                StringCollection retVal = new StringCollection();
                // Warnings follow
                if (engMgr.IsLinkedReturns)
                {
                    if (P479.IspstNull() || !P479.pst.Equals("X"))
                    {
                        if (!engMgr.SpouseEngineMgr.GetString("SPP023", "pst", 0).StartsWith("X"))
                        {
                            retVal.Add(TaxEngineNLS.ErrorMessage(MSGID.BCNoSaleTaxCheck));
                        }
                    }
                }
                if (!engMgr.IsLinkedReturns)
                {
                    if (P479.IspstNull() || !P479.pst.Equals("X"))
                    {
                        retVal.Add(TaxEngineNLS.ErrorMessage(MSGID.BCNoSaleTaxCheck));
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Flags form Q when its field 449 is nonzero but the return has no self-employment; FWR
        /// does the same for form F. Both append to the collection passed in instead of returning a
        /// new one.
        /// </summary>
        private void QWR(StringCollection M)
        {
            if (Nzero(GetValue("Q", "449")))
            {
                if (!HasSelfEmployment)
                {
                    M.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1014_1NeedSelEmpl, "Q"));
                }
            }
        }
        private void FWR(StringCollection M)
        {
            if (Nzero(GetValue("F", "449")))
            {
                if (!HasSelfEmployment)
                {
                    M.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1014_1NeedSelEmpl, "F"));
                }
            }
        }
        /// <summary>
        /// Validates the P479 entries: ERROR_56 is added when Line18 exceeds Line17, and
        /// L6055_L6063 when Line20 and Line21 are both nonzero.
        /// </summary>
        private void GWR(StringCollection M)
        {
            if (DblGreater(P479.Line18, P479.Line17))
            {
                M.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_56));
            }
            if (Nzero(P479.Line20))///6055
            {
                if (Nzero(P479.Line21))/// 6063
                {
                    M.Add(TaxEngineNLS.ErrorMessage(MSGID.L6055_L6063));
                }
            }
            // Line13 and Cel2 must come together: a nonzero Line13 needs a Cel2 whose ToString has
            // exactly nine characters, and a positive Cel2 needs a nonzero Line13. Example: Cel2 =
            // 12345678 has eight characters and raises the 6049/6050 message. Line14 and Cel3
            // follow the same rule below, with 6051/6052.
            if (Nzero(P479.Line13))
            {
                if (P479.IsCel2Null() || P479.Cel2.ToString().Length != 9)
                {
                    M.Add(TaxEngineNLS.ErrorMessage2(MSGID.BC479_F6049X_Error, "6049", "6050"));
                }
            }
            if (!P479.IsCel2Null() && P479.Cel2 > 0)
            {
                if (Zero(P479.Line13))
                {
                    M.Add(TaxEngineNLS.ErrorMessage2(MSGID.BC479_F6049X_Error, "6050", "6049"));
                }
            }
            if (Nzero(P479.Line14))
            {
                if (P479.IsCel3Null() || P479.Cel3.ToString().Length != 9)
                {
                    M.Add(TaxEngineNLS.ErrorMessage2(MSGID.BC479_F6049X_Error, "6051", "6052"));
                }
            }
            if (!P479.IsCel3Null())
            {
                if (P479.Cel3 > 0)
                {
                    if (Zero(P479.Line14))
                    {
                        M.Add(TaxEngineNLS.ErrorMessage2(MSGID.BC479_F6049X_Error, "6052", "6051"));
                    }
                }
            }
        }

        protected override StringCollection GetProvincialFormErrors(string formName)
        {
            // Maps a form name to one check: Y runs GWR, and Q and F run their own checks; any
            // other name returns an empty collection.
            StringCollection retVal = new StringCollection();
            switch (formName)
            {
                case "Y":
                    GWR(retVal);
                    break;

                case "Q":
                    QWR(retVal);
                    break;

                case "F":
                    FWR(retVal);
                    break;

                default:
                    break;
            }
            return retVal;
        }

        protected override StringCollection NetfileErrors
        {
            get
            {
                // Calculate Errors first
                StringCollection retVal = base.NetfileErrors;
               

                // Starts from the base errors and appends all three form checks, so the netfile
                // pass covers Q, F and Y together, unlike GetProvincialFormErrors, which runs one.
                QWR(retVal);
                FWR(retVal);
                GWR(retVal);

                // if tlicho band than error if no voters list completed.


                string c4 = GetString("A", "B4");
                // B4 on form A must be N or 1. When it is N, B5 must also be N or 1; when it is 1,
                // B5 may not be N. Example: B4 = 1 with B5 = N adds BC_Tlicho2_Error2, while an
                // empty B4 adds BC_NT_Tlicho_Empty and B5 is not checked.
                string c5 = GetString("A", "B5");


                if (!(c4.Equals("N") || c4.Equals("1")))
                {
                    retVal.Add(TaxEngineNLS.ErrorMessage(MSGID.BC_NT_Tlicho_Empty));
                }
                else
                {
                    if (c4.Equals("N"))
                    {
                        if (!(c5.Equals("N") || c5.Equals("1")))
                        {
                            retVal.Add(TaxEngineNLS.ErrorMessage(MSGID.BC_Tlicho2_Error1));
                        }
                    }
                    if (c4.Equals("1"))
                    {
                        if (c5.Equals("N"))
                        {
                            retVal.Add(TaxEngineNLS.ErrorMessage(MSGID.BC_Tlicho2_Error2));
                        }
                    }
                }
                // The entered Line35_1 may not exceed field 5642 of form 5600.
                if (P428.Line35_1 > GetValue("5600", "5642"))
                {
                    retVal.Add(TaxEngineNLS.ErrorMessage1(MSGID.F5898F340, "5600"));
                }

                // The flag is true only for a married return whose SpouseSelfEmployed is set and
                // equals X. A nonzero Line35_1 then needs either a nonzero Line141 or this flag,
                // or an error is added.
                bool taxfilerSelfEmployed = (IsMaried && !userInfo.IsSpouseSelfEmployedNull()) ? userInfo.SpouseSelfEmployed.Equals("X") : false;

                if (Nzero(P428.Line35_1) && Zero(userIncome.Line141) && !taxfilerSelfEmployed)
                {
                    retVal.Add(TaxEngineNLS.ErrorMessage1(MSGID.F5898F141, "5600"));
                }
                    
                ValidateProvAdoptionExpenses(retVal);

                return retVal;
            }
        }

        protected override double S11TaxOnTaxableIncome
        {
            get
            {
                // Above the first threshold, the bracket tax Line37 is scaled by
                // 19.76284584980237; at or below it, taxable income itself is used. TOSI income is
                // added in both cases, and both Line37 and Line3_3 come from ProcessP428.
                if (userTaxableIncome.Line260 > P428.Line3_3)
                {
                    return DolMultiply(P428.Line37, 19.76284584980237) + userTaxableIncome.Line260TOSI;
                }
                return userTaxableIncome.Line260 + userTaxableIncome.Line260TOSI;
            }
        }

        /// <summary>
        /// Calculate Amount on Egual spouse Amount
        /// </summary>
        /// <param name="M">User(true) or Spouse(false)</param>
        /// <param name="R">Immgration case for spouse(user) ratio</param>
        /// <param name="S">Immigration case for spouse(user) new case 15</param>
        /// <returns>Egual spouse amount</returns>
        private double EWR(bool M, double R, double S)
        {
            // Returns 0 when the return is not married or FS5 L5109 is zero. Otherwise it starts
            // from PWSLine5840_1 (TD, 21238), scaling it by S first when M is false and the filer
            // is a new immigrant. Spouse net income is subtracted, the result is capped at
            // line5840Limit (4844), P428.Line11 is subtracted, and the total is scaled by R.
            // Example: M true, spouse income 18000, Line11 0, R 1 gives 3238.
            TaxDataRep.FS5Row Q = engMgr.DataCache.FS5.Rows[rowId] as TaxDataRep.FS5Row;
            if (!IsMaried)
            {
                return 0;
            }
            if (Zero(Q.L5109))
            {
                return 0;
            }
            double L5840_6 =  M ? PWSLine5840_1 : DolMultiply(PWSLine5840_1, IsNewImmigrant ? S : 1.0 );  
                      
            double L5840_7 = Sub(L5840_6, userInfo.SpouceNetIncome);
            // Example: spouse income 10000 leaves 11238, which the cap lowers to 4844.
            if(L5840_7 > line5840Limit)
            {
                L5840_7 = line5840Limit;
            }
            double L5840_8 = Sub(L5840_7, P428.Line11);
            return DolMultiply(L5840_8, R);
        }

        protected override void ProcessP428()
        {
            double L9_1;
            double amt;

            // Only a missing P428 row stops the method. After clearing earlier results it fills
            // P428 from the top down, and each later line reads lines set above it.
            TaxDataRep.P428Row P428Row = engMgr.DataCache.P428.Rows[rowId] as TaxDataRep.P428Row;
            if (P428Row == null)
            {
                return;
            }

            ClearTaxCalLines();

            ///<summary> 2022 BC THE COMMENTS ARE FOR THE LIMITS </summary>
            P428Row.Line3_3 = 42184;      /// MAX 43137  (2005 CASE 8 5280);
            P428Row.Line4_3 = 84369;      /// MAX 90754  (2005 CASE 10 10560)  new case 22
            P428Row.Line5_3 = 96866;      /// MAX 109117 (2005 CASE 64 97632)
            P428Row.Line6_3 = 117623;     /// MAX 129483 (2005 CASE 65 127021)
            P428Row.Line7_3 = 159483;     /// MAX 172646 (2005 CASE 66  151978) 

            P428Row.L8_3 = 222420;        /// MAX 222420 (2005 CASE 26 226564) 

            // Each accumulated amount follows from the thresholds: 42184 × 0.0506 = 2134.51, and
            // 2134.51 + (84369 − 42184) × 0.077 gives 5382.76.
            P428Row.Line3_7 = 2134.51; ;    ///  2022  
            P428Row.Line4_7 = 5382.76;
            P428Row.Line5_7 = 6694.94;
            P428Row.Line6_7 = 9245.98;
            P428Row.Line7_7 = 15399.40;

            P428Row.L8_7 = 25972.81;

            bool isBankrupt = engMgr.IsBankrupt;

            double ratio = 1.0; 

            // ratio is the bankruptcy factor only for a bankrupt return and 1 otherwise; ratio1 is
            // ProrateFactor in every case.
            if (isBankrupt)
            {
                ratio = base.ProrateBankRuptFactor;
            }

            double ratio1 = ProrateFactor;

            // Line9 is FD (11070) prorated; a ProrateFactor of 0.5 would give 5535.
            P428Row.Line9 = DolMultiply(FD, ratio1); //YM

            P428Row.Line1 = userTaxableIncome.Line260;

            // Exactly one branch runs, chosen by taxable income in Line1. It takes the amount
            // above the lower threshold, taxes it at that bracket's rate, adds the tax accumulated
            // below, and leaves the result in Line37. Example: 50000 takes the second branch:
            // 50000 − 42184 = 7816, × 0.077 = 601.83, + 2134.51 = 2736.34.
            if (P428Row.Line1 <= P428Row.Line3_3)
            {
                P428Row.Line2_2 = P428Row.Line1;
                P428Row.Line2_4 = P428Row.Line2_2 - P428Row.Line2_3;
                P428Row.Line2_6 = DolMultiply(P428Row.Line2_4, 0.0506);
                P428Row.Line2_8 = P428Row.Line2_6 + P428Row.Line2_7;
                P428Row.Line37 = P428Row.Line2_8;
            }
            else
                if (P428Row.Line1 <= P428Row.Line4_3 && P428Row.Line1 > P428Row.Line3_3)
                {
                    P428Row.Line3_2 = P428Row.Line1;
                    P428Row.Line3_4 = P428Row.Line3_2 - P428Row.Line3_3;
                    P428Row.Line3_6 = DolMultiply(P428Row.Line3_4, 0.077);
                    P428Row.Line3_8 = P428Row.Line3_6 + P428Row.Line3_7;
                    P428Row.Line37 = P428Row.Line3_8;
                }
                else
                    if (P428Row.Line1 <= P428Row.Line5_3 && P428Row.Line1 > P428Row.Line4_3)
                    {
                        P428Row.Line4_2 = P428Row.Line1;
                        P428Row.Line4_4 = P428Row.Line4_2 - P428Row.Line4_3;
                        P428Row.Line4_6 = DolMultiply(P428Row.Line4_4, 0.105);
                        P428Row.Line4_8 = P428Row.Line4_6 + P428Row.Line4_7;
                        P428Row.Line37 = P428Row.Line4_8;
                    }
                    else
                        if (P428Row.Line1 <= P428Row.Line6_3 && P428Row.Line1 > P428Row.Line5_3)
                        {
                            P428Row.Line5_2 = P428Row.Line1;
                            P428Row.Line5_4 = P428Row.Line5_2 - P428Row.Line5_3;
                            P428Row.Line5_6 = DolMultiply(P428Row.Line5_4, 0.1229);
                            P428Row.Line5_8 = P428Row.Line5_6 + P428Row.Line5_7;
                            P428Row.Line37 = P428Row.Line5_8;
                        }
                        else
                            if (P428Row.Line1 <= P428Row.Line7_3 && P428Row.Line1 > P428Row.Line6_3)
                            {
                                P428Row.Line6_2 = P428Row.Line1;
                                P428Row.Line6_4 = P428Row.Line6_2 - P428Row.Line6_3;
                                P428Row.Line6_6 = DolMultiply(P428Row.Line6_4, 0.147);
                                P428Row.Line6_8 = P428Row.Line6_6 + P428Row.Line6_7;
                                P428Row.Line37 = P428Row.Line6_8;
                            }
                            else
                                if (P428Row.Line1 <= P428Row.L8_3 && P428Row.Line1 > P428Row.Line7_3)
                                {
                                    P428Row.Line7_2 = P428Row.Line1;
                                    P428Row.Line7_4 = P428Row.Line7_2 - P428Row.Line7_3;
                                    P428Row.Line7_6 = DolMultiply(P428Row.Line7_4, 0.168);
                                    P428Row.Line7_8 = P428Row.Line7_6 + P428Row.Line7_7;
                                    P428Row.Line37 = P428Row.Line7_8;
                                }
                                else
                                {
                                    // Above L8_3 (222420) the excess is taxed at 0.2050, the same
                                    // top rate the PWS_EXT worksheet below uses.
                                    P428Row.L8_2 = P428Row.Line1;
                                    P428Row.L8_4 = P428Row.L8_2 - P428Row.L8_3;
                                    P428Row.L8_6 = DolMultiply(P428Row.L8_4, 0.2050);
                                    P428Row.L8_8 = P428Row.L8_6 + P428Row.L8_7;
                                    P428Row.Line37 = P428Row.L8_8;
                                }

            P428Row.Line10 = PWS.Line5808_7;

            // Bankrupt returns take GD (10427) unprorated here and prorate Line11 afterwards
            // instead; other returns prorate GD by ratio1.
            if (!isBankrupt)
            {
                P428Row.Line10_1 = DolMultiply(GD, ratio1);  // line 10.1 = 10427 * ratio
            }
            else
            {
                P428Row.Line10_1 = GD;
            }

            // For a married return, Line11 is the lesser of ED (9479) and Line10_1 minus federal
            // Line303_4. Example: 10427 − 2000 = 8427, below 9479. It is then prorated for
            // bankrupt returns, and forced to 0 when ClaimSpouseAmount is false.
            if (IsMaried)
            {
                P428Row.Line10_2 = userFederalTax.Line303_4;  // line10.2 = federal T1 303 line 4
                L9_1 = Sub(P428Row.Line10_1, P428Row.Line10_2);
                P428Row.Line11 = L9_1 > ED ? ED : L9_1;  // line 11 = the lesser one between 9479 and (line 10.1 - line10.2);
                if (isBankrupt)
                {
                    P428Row.Line11 = DolMultiply(P428Row.Line11, ratio1); // line 11 * ratio
                }
                if (!ClaimSpouseAmount)
                {
                    P428Row.Line11 = 0;
                }
            }
            else
            {
                P428Row.Line11 = P428Row.Line10_2 = 0;  // line 11 = 0 and line 10.2 = 0
            }

            L9_1 = PWS.Line5816_3;  // L9_1 = 1.1  Federal 48593

            amt = DolMultiply(WD, ratio1); // amt =  9479 * ratio
                              
            // Line12 is the lesser of PWS.Line5816_3 and WD (9479) prorated.
            P428Row.Line12 = L9_1 > amt ? amt : L9_1 ;

            
            // Only one of Line11 and Line12 survives. Line12 is kept, with Line11 zeroed, only
            // when Line12 is larger and federal Line305 exceeds Line303; in every other case
            // Line12 is zeroed.
            if (P428Row.Line12 > P428Row.Line11 && userFederalTax.Line305 > userFederalTax.Line303)
            {
                P428Row.Line11 = 0;
            }
            else
            {
                P428Row.Line12 = 0;
            }

            P428Row.Line14 = userFederalTax.Line308;  // line 14 = federal Line 308
            P428Row.Line15 = userFederalTax.Line310;  // line 15 = federal line 310
            P428Row.Line16 = userFederalTax.Line312;  // line 16 = federal line 312
            P428Row.Line17 = userFederalTax.Line314;  // line 17 = federal line 314
            P428Row.L5833 = userFederalTax.Line313;

            // Applies the s2Value.line2Limit cap of 1000.
            if (P428Row.Line17 > s2Value.line2Limit)
            {
                P428Row.Line17 = s2Value.line2Limit;
            }

            // EWR runs after Line11 is final, because it subtracts P428.Line11. It receives
            // isBankrupt as M, the bankruptcy ratio as R and ProrateFactor as S, so R stays 1
            // unless the return is bankrupt.
            double T5840_8 = EWR(isBankrupt, ratio, ratio1);   // ratio for  user , ratio1 prorateFactor 5840_4

            // Unless L5840Over is checked, Line18 becomes PWS.Line5840_6 plus the EWR amount. With
            // the override checked, an entered Line18 is kept unless it exceeds that sum, and it
            // is not lowered while the engine is loading, so saved values come back unchanged.
            if (!IsChecked(P428Row, "L5840Over"))
            {
                if (!DblEqual(P428Row.Line18, PWS.Line5840_6  + T5840_8))
                {
                    P428Row.Line18 = PWS.Line5840_6 + T5840_8;
                }
           }
            else
            {
                if (P428Row.Line18 > PWS.Line5840_6 + T5840_8 && !engMgr.Loading)
                {
                    P428Row.Line18 = PWS.Line5840_6 + T5840_8;
                }
            }
            // A filer under 18 gets PWS.Line5844_7; otherwise PWS.Line5844_1 applies only when
            // federal Line316 is positive. The bankruptcy factor then scales whichever amount was
            // chosen.
            if (UserAge() < 18)
            {
                P428Row.Line19 = PWS.Line5844_7;
            }
            else
            {
                if (userFederalTax.Line316 > 0)
                {
                    P428Row.Line19 = PWS.Line5844_1;
                }
                else
                {
                    P428Row.Line19 = 0;
                }
            }

            P428Row.Line19 = DolMultiply(P428Row.Line19, base.ProrateBankRuptFactor);                 /// 2015 Prorate

            // Line20 is recomputed from PWSLine5848_12 only when L5848Over is null or unchecked;
            // otherwise the entered value stays.
            if (P428Row.IsL5848OverNull() || !IsChecked(P428Row.L5848Over))
            {
                P428Row.Line20 = PWSLine5848_12;
            }
            P428Row.Line21 = userFederalTax.Line319;  // line 21 = federal line319
            P428Row.Line22 = PS11.Line13;

            // Line24 is prorated by ratio1 only for bankrupt returns.
            P428Row.Line24 = DolMultiply(PS2.Line12, engMgr.IsBankrupt ? ratio1 : 1.0);  // line 24 = line 12

            P428Row.Line25 = userFederalTax.Line330;  // line 25 = federal line 330
            // Starts from net income Line236; a negative Line127 is subtracted, which raises the
            // amount. Example: 40000 with Line127 = −500 gives 40500. Line26 is 3% of that, capped
            // at PWS.Line5872_2M (2302): 40500 × 0.03 = 1215.
            L9_1 = userNetIncome.Line236;
            if (userIncome.Line127 < 0)
            {
                L9_1 -= userIncome.Line127;   ///2022
            }
            
            P428Row.Line30_1 = L9_1;
            
            P428Row.Line31_1 = DolMultiply(L9_1, 0.03);

            P428Row.Line26 = P428Row.Line31_1 > PWS.Line5872_2M ? PWS.Line5872_2M : P428Row.Line31_1;
         
            P428Row.Line27 = Sub(P428Row.Line25, P428Row.Line26);
            P428Row.Line28 = PWS.Line5872_4;
            P428Row.Line29 = P428Row.Line27 + P428Row.Line28;

            // Tot1 sums the BC base amounts and Tot2 the copied federal amounts, and each later
            // total builds on the one before. Line30 then adds Line29 and L5120, and Line32
            // applies the 0.0506 rate to it.
            P428Row.Tot1 = P428Row.Line9 + P428Row.Line10 + P428Row.Line11 + P428Row.Line12 + P428Row.Line18;
            
            P428Row.Tot2 = P428Row.Line14 + P428Row.Line15 + P428Row.Line16 + userFederalTax.Line317 + userFederalTax.Line362 + userFederalTax.Line395 + P428Row.L5833;
            P428Row.Tot3 = P428Row.Tot1 + P428Row.Tot2;
            P428Row.Tot4 = P428Row.Tot3 + P428Row.Line17;
            P428Row.Tot5 = P428Row.Tot4 + P428Row.Line19 + P428Row.Line20;
            P428Row.Tot6 = P428Row.Tot5 + P428Row.Line21 + P428Row.Line22 + (P428Row.L5860_1) + P428Row.Line24;
            P428Row.Line30 = P428Row.Tot6 + P428Row.Line29 + L5120;

            P428Row.Line32 = DolMultiply(P428Row.Line30, 0.0506);

            TaxDataRep.PWS_EXTRow PWS_EXTRow = engMgr.DataCache.PWS_EXT.Rows[rowId] as TaxDataRep.PWS_EXTRow;
            TaxDataRep.UserSchedule9Row userSched9Rwo = engMgr.DataCache.UserSchedule9.Rows[rowId] as TaxDataRep.UserSchedule9Row;

            double taxSurtax;
            // The worksheet splits Schedule 9 Line15: the first 200 is taxed at 0.0506, the part
            // matched by taxable income over 222420 at 0.2050, and the rest at 0.168. Example:
            // Line15 1000 and income 222900 give Line3 800 and Line7 480: 98.40 + 320 × 0.168
            // (53.76) + 10.12 = 162.28, which becomes Line35.
            PWS_EXTRow.Line1 = PWS_EXTRow.Line2 = userSched9Rwo.Line15;  // line 1 = line 15 schedule 9

            if (PWS_EXTRow.Line2 > 200)  // line 2 = it is the value of line 15 with the lesser of 200
            {
                PWS_EXTRow.Line2 = 200;
            }
            PWS_EXTRow.Line3 = PWS_EXTRow.Line1 - PWS_EXTRow.Line2;  // line 3 = line1 - line2
            PWS_EXTRow.Line4 = userTaxableIncome.Line260;   // line 4 = user Line 260
            PWS_EXTRow.Line5 = 222420;  // line 5 = 222420
            PWS_EXTRow.Line6 = Sub(PWS_EXTRow.Line4, PWS_EXTRow.Line5);  // line 6 = line 4 - line5
            PWS_EXTRow.Line7 = PWS_EXTRow.Line3;   // line 7 = the one is lesser  line 3 and line 6
            if (PWS_EXTRow.Line7 > PWS_EXTRow.Line6)
            {
                PWS_EXTRow.Line7 = PWS_EXTRow.Line6;
            }
            PWS_EXTRow.Line8 = DolMultiply(PWS_EXTRow.Line7, 0.2050);  //line 8 = line 7 * 20.5%
            PWS_EXTRow.Line9 = PWS_EXTRow.Line3;    // line 9 = line 3
            PWS_EXTRow.Line10 = PWS_EXTRow.Line7;   // line 10 = line 7
            PWS_EXTRow.Line11 = Sub(PWS_EXTRow.Line9, PWS_EXTRow.Line10);  // line 11 = line 9 - line10
            PWS_EXTRow.Line12 = DolMultiply(PWS_EXTRow.Line11, 0.168);  // line 12 = line11 * 16.8%
            PWS_EXTRow.Line13 = PWS_EXTRow.Line2;    // line 13 = line 2    
            PWS_EXTRow.Line14 = DolMultiply(PWS_EXTRow.Line13, 0.0506);  // line 14 = line 13 * 5.06%
            PWS_EXTRow.Line15 = PWS_EXTRow.Line8 + PWS_EXTRow.Line12 + PWS_EXTRow.Line14;  //line 15 = line 8+ line12 + line14
            taxSurtax = PWS_EXTRow.Line15;
            P428Row.Line35 = taxSurtax;
            // Tot7 adds Line32 and the worksheet result; Line36 adds 25% of the entered Line35_1
            // on top.
            P428Row.Tot7 = P428Row.Line32 + P428Row.Line35;
            P428Row.Line36_1 = DolMultiply(P428Row.Line35_1, 0.25);
            P428Row.Line36 = P428Row.Tot7 + P428Row.Line36_1;
            // Line39 is the bracket tax Line37 plus Line38.
            P428Row.Line39 = P428Row.Line37 + P428Row.Line38;
            P428Row.Line40 = P428Row.Line36;
            // DoDividentTaxCredit gets the same 0.12 and 0.0196 rates that T1206LineCol5 and
            // T1206LineCol6 return.
            P428Row.Line41 = DoDividentTaxCredit(0.12, 0.0196, true);
            P428Row.Line42_1 = userNetFederalTax.Line427;  // T1206 31
            P428Row.Line43 = DolMultiply(P428Row.Line42_1, 0.337);  // line43 = line42 * 0.337
            // Line42 spreads T1206 Line426 (Line69_1) in the proportion Line73 / Line74. When
            // Line74 is zero or negative, Line42 is 0 and no division happens.
            P428Row.Line73 = P428Row.Line37 - P428Row.Line40 - P428Row.Line41;  // line 73 = line 37 - line 40 - line 41
            P428Row.Line74 = userFederalTax.Line8 - userFederalTax.Line350 - userNetFederalTax.Line425;  // line 74 = T1 line 8 - line 350 - T1206 line 19
            P428Row.Line69_1 = userNetFederalTax.Line426;  // T1206 line 32
            if (P428Row.Line74 > 0)
            {
                P428Row.Line42 = P428Row.Line73 / P428Row.Line74 * P428Row.Line69_1;
            }
            else
            {
                P428Row.Line42 = 0;
            }
            P428Row.Line44 = P428Row.Line40 + P428Row.Line41 + P428Row.Line42 + P428Row.Line43;  // line 44 = line 40 + line 41 + line 42 + line 43

            // Line45 is Line39 less all credits gathered in Line44, floored at 0.
            double T497 = P428Row.Line39 - P428Row.Line44;
            P428Row.Line45 = T497 > 0 ? T497 : 0;  // line 45 = line 39 - line 44

            // Line46_1 takes the T691 difference only when its Doubtfull field is nonzero; Line46
            // applies the same 33.7% that Line43 applies to Line42_1.
            if (Nzero(GetValue(engMgr.DataCache.T691, "Doubtfull")))
            {
                P428Row.Line46_1 = Sub(GetValue(engMgr.DataCache.T691, "L359_30_40"), GetValue(engMgr.DataCache.T691, "L359_60_100"));
            }
            else
            {
                P428Row.Line46_1 = 0;
            } 
            P428Row.Line46 = DolMultiply(P428Row.Line46_1, 0.337); // line 46 = T 691 line 42 * 0.337

            P428Row.Line47 = P428Row.Line45 + P428Row.Line46;  // line 47 = line 45 + line 46

            // The foreign tax step receives Line45, before Line46 is added to it.
            ProvincialForeignTax(P428Row.Line45);  /// line 47.

            P428Row.Line48 = GetValue(engMgr.DataCache.T2209, "L385");

            // ProcessBC428Part2 reads Line47 and Line48, so it runs only after both are set.
            ProcessBC428Part2(P428Row);

            ProcessT1206(); /// is called after processP428() ProcessP428(); Must be called BECAUSE T1206 is needed by Political Contribution  T1206 4392 and line 449

            ProcessP479();

            /// Must be called after P479 and P428
            ProcessTaxResult();
        }

        /// <summary>
        /// Continues the same P428 row from Line49 to Line72, reducing the tax step by step.
        /// </summary>
        private void ProcessBC428Part2(TaxDataRep.P428Row P428Row)
        {
            /// line 47 is already done
            /// line 48 is already done

            P428Row.Line49 = Sub(P428Row.Line47,P428Row.Line48);
           
            P428Row.Line54 = DolMultiply(JD, ProrateFactor);

            if (userNetIncome.Line236TOSI < ZD)
            {
                P428Row.Line52 = DolMultiply(KD, ProrateFactor);   // line 52 = 481
                P428Row.Line53 = userNetIncome.Line236TOSI;
                P428Row.Line55 = Sub(P428Row.Line53, P428Row.Line54);  // line 55 = line 53 - line54
                {
                    P428Row.Line57 = DolMultiply(P428Row.Line55, VD);   
                    P428Row.Line58 = Sub(P428Row.Line52, P428Row.Line57);
                }
            }
            else
            {
                P428Row.Line57 = P428Row.Line58 = P428Row.Line55 = P428Row.Line53 = P428Row.Line52 = 0;
            }

            // Line60 is half of T1206 Line406_1.
            P428Row.Line60 = userNetFederalTax.Line406_1 * 0.50;  // line 60 = T1206 line 9.1 * 50%
            P428Row.Line59 = Sub(P428Row.Line49, P428Row.Line58);   // 59 = line 49 -line 58
            P428Row.Line61 = Sub(P428Row.Line59, P428Row.Line60); ; // line 61 = line 59 - line 60
            P428Row.Line65 = PWS.Line20; // line 65 = PW  line 20
            P428Row.Line66 = Sub(P428Row.Line61, P428Row.Line65);  // line 66 = line 61 - line 65
            // Line69 adds the two entered amounts and caps the sum at 2000: 1500 + 900 gives 2000.
            P428Row.Line69 = P428Row.Line67 + P428Row.Line68;
            if (P428Row.Line69 > 2000)
            {
                P428Row.Line69 = 2000;
            }
            P428Row.Line70 = Sub(P428Row.Line66, P428Row.Line69);  // line 70 = line 66 - line69

            // ProcessT1231 runs after Line70 is set and before Line72 subtracts Line71; it reads
            // P428.Line70 and writes P428.Line71.
            ProcessT1231();

            P428Row.Line72 = Sub(P428Row.Line70, P428Row.Line71);
        }

        /// <summary>
        /// True will not print 479.
        /// </summary>
        private bool Part479Error
        {
            get
            {
                // Returns true as soon as any of L6070, L6110 or L6120 has text, or when
                // Netfile.L5527 is 1 or HasEmmigrant is checked; otherwise the deceased flag
                // decides. ProcessP479 treats true like a linked return and zeroes the spouse
                // lines.
                if(GetString(P479,"L6070").Length == 0)
                {
                    if (GetString(P479, "L6110").Length == 0)
                    {
                        if (GetString(P479, "L6120").Length == 0)
                        {
                            if (Netfile.L5527 != 1 && !IsChecked(Netfile,"HasEmmigrant"))
                            {
                                return engMgr.IsDeceased;
                            }
                        }
                    }
                }
                return true;
            }
        }
       
        protected override void ProcessP479()
        {
            // Only a missing P479 row stops the method.
            TaxDataRep.P479Row P479Row = engMgr.DataCache.P479.Rows[rowId] as TaxDataRep.P479Row;
            TaxDataRep.BCT1014_1Row BCT1014_1Row = engMgr.DataCache.BCT1014_1.Rows[rowId] as TaxDataRep.BCT1014_1Row;
            TaxDataRep.BCT1014_2Row BCT1014_2Row = engMgr.DataCache.BCT1014_2.Rows[rowId] as TaxDataRep.BCT1014_2Row;

            if (P479Row == null)
            {
                return;
            }
            P479Row.Line1 = Sub(userNetIncome.Line236, S3Line124Offset);
            double T247;

            bool linkedReturn = false;
            // The spouse income lines L2_1 to L2_5 are filled only when Part479Error is false and
            // Netfile.L5527 is 0. Every other case zeroes them and sets linkedReturn, which later
            // selects the lower threshold.
            if (!Part479Error)
            {
                if (Netfile.L5527 == 0)  // F464 = false
                {
                    P479Row.L2_1 = Sub(SpouseNetIncomeTOSI, Netfile.L5230);
                    P479Row.L2_2 = userInfo.SpouceUCCR + userInfo.SpouceRDSPR;
                    P479Row.L2_3 = P479Row.L2_1 + P479Row.L2_2; ;
                    P479Row.L2_4 = userInfo.SpouceUCCB + userInfo.SpouceRDSPI;
                    P479Row.L2_5 = Sub(P479Row.L2_3, P479Row.L2_4);
                }
                else
                {
                    linkedReturn = true;
                    P479Row.L2_1 = P479Row.L2_2 = P479Row.L2_3 = P479Row.L2_4 = P479Row.L2_5 = 0;
                }
            }
            else
            {
                linkedReturn = true;
                P479Row.L2_1 = P479Row.L2_2 = P479Row.L2_3 = P479Row.L2_4 = P479Row.L2_5 = 0;
            }

            // The filer's lines mirror the spouse's: TOSI net income less S3Line124Offset, plus
            // Line213 and Line232_9, minus Line117 and Line125. Line5 then adds both parts.
            P479Row.L1_1 = Sub(userNetIncome.Line236TOSI, S3Line124Offset);  // line 2.1 = line 236TOSI - line 124 offset

            P479Row.L1_2 = userNetIncome.Line213 + userNetIncome.Line232_9; // line 2.2 = Line 213 + Line 232_9(s9)

            P479Row.L1_3 = P479Row.L1_1 + P479Row.L1_2;  // line 2.3 = L1_1 + L1_2
            P479Row.L1_4 = userIncome.Line117 + userIncome.Line125;    // line 2.4 = user line117 + line 125
            P479Row.L1_5 = Sub(P479Row.L1_3, P479Row.L1_4);  // line 2.5 = L1_3 - L1_4
            P479Row.Line5 = P479Row.L2_5 + P479Row.L1_5;  // line5 = L2_5 + L1_5
            // A married return with the spouse lines filled uses an 18000 threshold and a Line9
            // amount of 75. Other returns use 15000 and 0, and unmarried ones also get pst
            // defaulted to X when it is empty. Line7 is the part of Line5 above the threshold.
            if (IsMaried && linkedReturn == false)  // not single, case 41
            {
                P479Row.Line6 = 18000;  // refers to BCRUD156X
                P479Row.Line9 = 75;
            }
            else
            {
                if (!IsMaried)   // not single case,
                {
                    if (P479Row.IspstNull() || P479Row.pst.Equals(""))
                    {
                        P479Row.pst = "X";
                    }
                }
                P479Row.Line9 = 0;
                P479Row.Line6 = 15000;
            }
            P479Row.Line7 = Sub(P479Row.Line5, P479Row.Line6);
            try
            {
                // A deceased or bankrupt return loses a checked pst, and an error is reported for
                // each of those states that applies.
                if (engMgr.IsDeceased || engMgr.IsBankrupt)
                {
                    if (!P479Row.IspstNull())
                    {
                        if (P479Row.pst.Equals("X"))
                        {
                            P479Row.pst = "";
                            if (engMgr.IsDeceased)
                            {
                                engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.DeceasedNoCredits, "BC479", "Sales Tax Rebate");
                            }
                            if (engMgr.IsBankrupt)
                            {
                                engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.BankruptNoCredits, "BC479", "Sales Tax Rebate");
                            }
                        }
                    }
                }
                // On linked returns, a checked pst here clears the spouse engine's SPP023 pst, so
                // only one of the two returns keeps the claim.
                if (engMgr.IsLinkedReturns)
                {
                    if (!P479Row.IspstNull())
                    {
                        if (P479Row.pst.Equals("X"))
                        {
                            engMgr.SpouseEngineMgr.SetData("SPP023", "pst", 0, "");
                        }
                    }
                }

                int age = 19;

                if ((P479Row.IspstNull() && !P479Row.IsClmIntrNull() && P479Row.ClmIntr.Equals("X")) || (!P479Row.IspstNull() && P479Row.pst.Equals("X")))
                {
                    if (((age = UserAge()) >= 19) || IsMaried)
                    {
                        if (age >= 14)
                        {
                            P479Row.Line8 = 75;
                            P479Row.Line11 = DolMultiply(P479Row.Line7, 0.02);
                        }
                        else
                        {
                            P479Row.Line8 = P479Row.Line11 = P479Row.Line9 = 0;
                        }
                    }
                    else
                    {
                        P479Row.Line8 = P479Row.Line11 = P479Row.Line9 = 0;
                    }
                }
                else
                {
                    P479Row.Line8 = P479Row.Line11 = P479Row.Line9 = 0;
                }
            }
            catch (System.Exception)
            {
                P479Row.Line8 = P479Row.Line11 = P479Row.Line9 = 0;

            }

            P479Row.Line10 = P479Row.Line8 + P479Row.Line9;

            // Line12 is Line10 − Line11, floored at 0. Example: single with Line5 20000 gives
            // Line7 5000, Line11 100 and Line10 75, so Line12 is 0. Married and not linked at
            // 20000 gives Line7 2000, Line11 40 and Line10 150, so Line12 is 110.
            T247 = P479Row.Line10 - P479Row.Line11;

            P479Row.Line12 = T247 > 0 ? T247 : 0;

            // Line1 receives ProcessS12's result here; Line2 is 10% of it and feeds Line25.
            P479Row.Line1 = ProcessS12();

            P479Row.Line2 = DolMultiply(P479Row.Line1, 0.10);  // line 2 = S12 line 1 * 10%

            P479Row.Line25 = P479Row.Line12 + P479Row.Line2;

            P479Row.Line16 = P479Row.Line13 + P479Row.Line14 + P479Row.Line15;

            if (P479Row.Line16 > 120000)
            {
                P479Row.Line16 = 120000;
            }
             
            // ProcessBCT1014 stores its total in P479.Line19, so it must run before Line22 reads
            // that line.
            ProcessBCT1014();

            // Each chained assignment writes the same sum to the T1014 row's Line4 and to the P479
            // line.
            P479Row.Line20 = BCT1014_1Row.Line4 = BCT1014_1Row.L6347 + BCT1014_1Row.L6348 + BCT1014_1Row.L6349;  // line 4 = L6347 + L6348 + L6349
            P479Row.Line21 = BCT1014_2Row.Line4 = BCT1014_2Row.Line1 + BCT1014_2Row.Line2 + BCT1014_2Row.Line3; 
            P479Row.Line22 = P479Row.Line21 + P479Row.Line19 + P479Row.Line20;  // line 22 = line 21 + line 19 + line 20
            // Line23 totals all the P479 parts and becomes userTaxResult.Line479.
            P479Row.Line23 = P479Row.Line25 + P479Row.Line16 + P479Row.Line17 + P479Row.Line22;

            userTaxResult.Line479 = P479Row.Line23;
        }

        private void ProcessBCT1014()
        {
            // Only a missing BCT1014 row stops the method.
            TaxDataRep.BCT1014Row T1014Row = engMgr.DataCache.BCT1014.Rows[rowId] as TaxDataRep.BCT1014Row;
            if(T1014Row == null)
            {
                return;
            }
            // Checkbox amounts: Part1 and L6048 give 1000 each toward L6343, and Part2 gives 2000
            // and L6050 2500 toward Line6.
            if(IsChecked(T1014Row, "Part1"))
            {
                T1014Row.Line1 = 1000;
            }
            else
            {
                T1014Row.Line1 = 0;
            }
            if (IsChecked(T1014Row, "L6048"))
            {
                T1014Row.Line2 = 1000;
            }
            else
            {
                T1014Row.Line2 = 0;
            }
            T1014Row.L6343 = T1014Row.Line1 + T1014Row.Line2;

            if (IsChecked(T1014Row, "Part2"))///6052
            {
                T1014Row.L6344 = 2000;
            }
            else
            {
                T1014Row.L6344 = 0;
            }
            if (IsChecked(T1014Row, "L6050"))  /// 6050
            {
                T1014Row.L6345 = 2500;
            }
            else
            {
                T1014Row.L6345 = 0;
            }
            T1014Row.Line6 = T1014Row.L6344 + T1014Row.L6345;
            // Z is true when federal Line316 is nonzero, or, failing that, when Part3 is set and
            // checked; only then are L6343 and Line6 copied into Line9 and Line10.
            bool Z = Nzero(userFederalTax.Line316);
            if (Z == false)
            {
                if (!T1014Row.IsPart3Null())
                {
                    Z = IsChecked(T1014Row.Part3);
                }
                else
                {
                    Z = false;
                }
            }
            if (Z)
            {
                T1014Row.Line9 = T1014Row.L6343;
            }
            else
            {
                T1014Row.Line9 = 0;
            }
            if (Z)
            {
                T1014Row.Line10 = T1014Row.Line6;
            }
            else
            {
                T1014Row.Line10 = 0;
            }
            // L6346 is half of Line9 + Line10 + Line11, and Line18 adds L6343, Line6 and L6346.
            // Example: Part1 and Part2 checked, Z true, Line11 0 gives 1000 + 2000 + 1500 = 4500
            // in P479.Line19.
            T1014Row.Line12 = T1014Row.Line9 + T1014Row.Line10 + T1014Row.Line11; //L5278
            T1014Row.L6346= DolMultiply(T1014Row.Line12, 0.5);
            T1014Row.Line15 = T1014Row.L6343;
            T1014Row.Line16 = T1014Row.Line6;
            T1014Row.Line17 = T1014Row.L6346;
            T1014Row.Line18 = T1014Row.Line15 + T1014Row.Line16 + T1014Row.Line17;
            P479.Line19 = T1014Row.Line18;

        }

        private void ProcessT1231()
        {
            // Only a missing T1231 row stops the method.
            TaxDataRep.T1231Row T1231Row = engMgr.DataCache.T1231.Rows[rowId] as TaxDataRep.T1231Row;
            if (T1231Row == null)
            {
                return;
            }
            // Line3 is 20% of Line1, and Line8 is the lesser of Line6 and P428.Line70. Example:
            // Line1 10000 and Line5 500 give Line6 2500; with Line70 at 1800, Line8 is 1800.
            T1231Row.Line3 = T1231Row.Line1 * 0.2;
            T1231Row.Line4 = T1231Row.Line3;
            T1231Row.Line6 = T1231Row.Line4 + T1231Row.Line5;
            T1231Row.Line7 = P428.Line70;
            T1231Row.Line8 = T1231Row.Line6;
            if (T1231Row.Line8 > T1231Row.Line7)
            {
                T1231Row.Line8 = T1231Row.Line7;
            }
            // && binds tighter than ||, so Line9 is reset to Line8 when L6046 is unchecked, or
            // when an entered Line9 exceeds Line8 outside of loading. In-memory notification is
            // forced on for that write and then restored to its previous setting.
            if (!IsChecked(T1231Row, "L6046") || T1231Row.Line9 > T1231Row.Line8 && !engMgr.Loading)
            {
                bool flag = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                T1231Row.Line9 = T1231Row.Line8;
                engMgr.EnableInMemDbNotification = flag;
            }

            // Line71 takes Line9, and Line12 is what remains of Line6: 2500 − 1800 = 700 in the
            // example above.
            P428.Line71 = T1231Row.Line9;

            T1231Row.Line10 = T1231Row.Line6;
            T1231Row.Line11 = T1231Row.Line9;
            T1231Row.Line12 = Sub(T1231Row.Line10, T1231Row.Line11);

            T1231Row.Line16 = T1231Row.Line13 + T1231Row.Line14 + T1231Row.Line15;
            // Outside loading, when Line13 + Line14 + Line15 exceed Line12, all three entries are
            // zeroed; Line17 is then Line12 less Line16.
            if (!engMgr.Loading)
            {
                if (T1231Row.Line16 > T1231Row.Line12)
                {
                    T1231Row.Line14 = T1231Row.Line15 = T1231Row.Line13 = 0;
                }
            }
            T1231Row.Line17 = Sub(T1231Row.Line12, T1231Row.Line16);
        }

        /// <summary>
        /// Handle tables changed in BC
        /// </summary>
        /// <param name="tableName"></param>
        public override bool HandleProvincialTax(string tableName)
        {
            // A T1231 change runs ProcessT1231 and then the full ProcessP428, which runs T1231
            // again inside ProcessBC428Part2 and continues through T1206, P479 and the tax result.
            // Changes to Q, F, P479, FS5 or WC428 rerun only ProcessP479, and any other table goes
            // to the base, whose result is returned.
            if (tableName == "T1231")
            {
                ProcessT1231();
                ProcessP428();
                return true;
            }
            else if (tableName == "Q" || tableName == "F" || tableName == "P479" || tableName == "FS5" || tableName == "WC428")
            {
                ProcessP479();
                return true;
            }
            else
            {
                return base.HandleProvincialTax(tableName);
            }
        }
    }
}
