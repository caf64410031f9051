/*
 * Computes several Quebec worksheets and validates the SD identification section, as part of
 * QuebecTaxProcessor. KAR, JAR and VAR each read row 0 of a table from KF, fill derived lines top
 * to bottom because later lines use earlier ones, and push one result elsewhere: TP_D207 Line1,
 * MG.Line409 and DF.Line287_2. DAR works the same way but returns its final amount, and it only
 * recalculates when ProcessingTableName equals strH. RequireTP772, RequireTP965_32 and
 * RequireTP752_0_0_6 read lines that those calculations write. YAR and SDIdCheck report problems
 * by appending localized messages to a caller-supplied StringCollection.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


using ZenleRex;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor {
        #region TP78 Worksheet processing
        /// <summary>
        /// processing table TP78
        /// </summary>
        private void KAR()
        {
            // Only row 0 of TP78 and TP_D207 is read or written here.
            TaxQCDataRep.TP78Row C__78_Row = KF.TP78[0] as TaxQCDataRep.TP78Row;
            TaxQCDataRep.TP_D207Row C__207_Row = KF.TP_D207[0] as TaxQCDataRep.TP_D207Row;
            // The address and Q23 display fields are rebuilt only when the table being processed
            // is the one named by strE; the arithmetic below runs on every call.
            if (ProcessingTableName.Equals(strE)) {
                if (!C__78_Row.IsAdrsNull())
                    C__78_Row.Adrs1 = C__78_Row.Adrs + (C__78_Row.IsPCNull() ? "" : " " + C__78_Row.PC );
                // Within this branch Q23 follows Q23c: strA1 when Q23c has any text, an empty
                // string otherwise.
                if (!C__78_Row.IsQ23cNull() && C__78_Row.Q23c.Length > 0)
                    C__78_Row.Q23 = strA1;
				else
					C__78_Row.Q23 = "";
            }

            // The order matters: Line10 uses Line6 and Line9, Line12 uses Line10, Line19 uses
            // Line17, and Line12 and Line19 both feed Line42 at the end.
            C__78_Row.Line6 = C__78_Row.Line1 + C__78_Row.Line2 + C__78_Row.Line3 + C__78_Row.Line4 + C__78_Row.Line5;	
            C__78_Row.Line9 = Sub(C__78_Row.Line7, C__78_Row.Line8);
            C__78_Row.Line10 = C__78_Row.Line6 + C__78_Row.Line9;
            C__78_Row.Line12 = Sub(C__78_Row.Line10, C__78_Row.Line11);
            C__78_Row.Line17 = C__78_Row.Line14 + C__78_Row.Line15 + C__78_Row.Line16;
            C__78_Row.Line19 = Sub(C__78_Row.Line17, C__78_Row.Line18);
            double pourcentage = 0.0;
            // The ratio is kept as a fraction rounded to four decimals, and it stays 0 when Nzero
            // rejects Line28, so no division happens then. Example: 1234 over 5000 gives 0.2468,
            // Line29 shows 24.68, and Line39 later multiplies Line38 by 0.2468.
            if (Nzero(C__78_Row.Line28)) {
				// add rounding 4
                pourcentage = System.Math.Round(C__78_Row.Line27 / C__78_Row.Line28, 4, MidpointRounding.AwayFromZero);               
            }
            C__78_Row.Line29 = pourcentage * 100;
            // 2019 - support for 50% adjustment for QPP4 SEI contribution 
            const double A = 0.50;
            // item A // Get the actual adjustment
            bool fiveqs = IsChecked(C__78_Row, "Q59");
            // A51 combines A21 and A31 less A41 through Sub. A71 below adds the prior-part
            // adjustment A51_2 and removes the current-part adjustment A61.
            C__78_Row.A51 = Sub(C__78_Row.A21 + C__78_Row.A31, C__78_Row.A41);
            // Trace with A31 1000, A31_1 400 and A41 200: A51_1 = 200 - 1000 + 400 = -400, floored
            // to 0; A51_2 = 0.5 * (400 - 0) = 200; A61 = 0.5 * (1000 - 400 - 200) = 200; A71 =
            // Sub(A51 + 200, 200).
            C__78_Row.A51_1 = C__78_Row.A41 - C__78_Row.A31 + C__78_Row.A31_1;
			if (C__78_Row.A51_1 < 0)
				C__78_Row.A51_1 = 0;
            C__78_Row.A51_2 = A * (C__78_Row.A31_1 - C__78_Row.A51_1);
            if (C__78_Row.A51_2 < 0)
                C__78_Row.A51_2 = 0.0;
            C__78_Row.A61 = A * (C__78_Row.A31 - C__78_Row.A31_1 - C__78_Row.A41);
            if (C__78_Row.A61 < 0)
                C__78_Row.A61 = 0.0;
            C__78_Row.A71 = Sub(C__78_Row.A51 + C__78_Row.A51_2, C__78_Row.A61);
            // LimitOfAdj is 30% of the item's A7x total and is recomputed before each A9x cap for
            // items B, C and D.
            double LimitOfAdj = 0.30 * C__78_Row.A71;  
            if (!fiveqs)
                C__78_Row.A91 = LimitOfAdj;
            if (C__78_Row.A91 > LimitOfAdj)
                C__78_Row.A91 = LimitOfAdj;
            C__78_Row.A101 = Sub(C__78_Row.A51, C__78_Row.A91);    // item A101 = item A51 - A91

            // item B
            C__78_Row.A52 = Sub(C__78_Row.A22 + C__78_Row.A32, C__78_Row.A42);
            // Item B repeats item A's steps on the second column (A22, A32, A32_1, A42) with the
            // same 0.5 factor.
            C__78_Row.A52_1 = C__78_Row.A42 - C__78_Row.A32 + C__78_Row.A32_1;
            if (C__78_Row.A52_1 < 0)
                C__78_Row.A52_1 = 0;
            C__78_Row.A52_2 = A * (C__78_Row.A32_1 - C__78_Row.A52_1);
            if (C__78_Row.A52_2 < 0)
                C__78_Row.A52_2 = 0.0;
            C__78_Row.A62 = A * (C__78_Row.A32 - C__78_Row.A32_1 - C__78_Row.A42);
            if (C__78_Row.A62 < 0)
                C__78_Row.A62 = 0.0;
            C__78_Row.A72 = Sub(C__78_Row.A52 + C__78_Row.A52_2, C__78_Row.A62);
            LimitOfAdj = 0.30 * C__78_Row.A72;
            if (!fiveqs)
                C__78_Row.A92 = LimitOfAdj;
            if (C__78_Row.A92 > LimitOfAdj)
                C__78_Row.A92 = LimitOfAdj;
            C__78_Row.A102 = Sub(C__78_Row.A52, C__78_Row.A92);    // item A102 = item A52 - A92

            // item C
            C__78_Row.A53 = Sub(C__78_Row.A23 + C__78_Row.A33, C__78_Row.A43);
            // Item C repeats the same steps on the third column.
            C__78_Row.A53_1 = C__78_Row.A43 - C__78_Row.A33 + C__78_Row.A33_1;
            if (C__78_Row.A53_1 < 0)
                C__78_Row.A53_1 = 0;
            C__78_Row.A53_2 = A * (C__78_Row.A33_1 - C__78_Row.A53_1);
            if (C__78_Row.A53_2 < 0)
                C__78_Row.A53_2 = 0.0;
            C__78_Row.A63 = A * (C__78_Row.A33 - C__78_Row.A33_1 - C__78_Row.A43);
            if (C__78_Row.A63 < 0)
                C__78_Row.A63 = 0.0;
            C__78_Row.A73 = Sub(C__78_Row.A53 + C__78_Row.A53_2, C__78_Row.A63);
            LimitOfAdj = 0.30 * C__78_Row.A73;
            if (!fiveqs)
                C__78_Row.A93 = LimitOfAdj;
            if (C__78_Row.A93 > LimitOfAdj)
                C__78_Row.A93 = LimitOfAdj;
            C__78_Row.A103 = Sub(C__78_Row.A53, C__78_Row.A93);    // item A103 = item A53 - A93

            // mAdj, 7/3 or about 2.3333, replaces the 0.5 factor only for item D's prior-part
            // adjustment A54_2. Item D's current-part adjustment A64 still uses A.
            double mAdj = 7.0 / 3.0;

            // item D
            C__78_Row.A54 = Sub(C__78_Row.A24 + C__78_Row.A34, C__78_Row.A44);
            C__78_Row.A54_1 = C__78_Row.A44 - C__78_Row.A34 + C__78_Row.A34_1;
            if (C__78_Row.A54_1 < 0)        // Make sure that the item is not negative
                C__78_Row.A54_1 = 0;
            C__78_Row.A54_2 = mAdj * (C__78_Row.A34_1 - C__78_Row.A54_1);      // Get the Prior Yr Adj using the ratio
            if (C__78_Row.A54_2 < 0)
                C__78_Row.A54_2 = 0.0;
            C__78_Row.A64 = A * (C__78_Row.A34 - C__78_Row.A34_1 - C__78_Row.A44);  // Get the current Yr Adj
            if (C__78_Row.A64 < 0)
                C__78_Row.A64 = 0;
            C__78_Row.A74 = Sub(C__78_Row.A54 + C__78_Row.A54_2, C__78_Row.A64);
            LimitOfAdj = 0.30 * C__78_Row.A74;
            if (!fiveqs)
                C__78_Row.A94 = LimitOfAdj;
            if (C__78_Row.A94 > LimitOfAdj)
                C__78_Row.A94 = LimitOfAdj;
            C__78_Row.A104 = Sub(C__78_Row.A54, C__78_Row.A94);    // item A104 = item A54 - A94

            // Get the adjustment for Undeclared amount !!!!
            C__78_Row.Line34 = C__78_Row.A91 + C__78_Row.A92 + C__78_Row.A93 + C__78_Row.A94;

            // Line34 is the sum of the four capped A9x adjustments, so items A to D must be
            // finished before this total is taken.
            C__78_Row.Line38 = C__78_Row.Line30 + C__78_Row.Line31 + C__78_Row.Line32 + C__78_Row.Line33 +
                C__78_Row.Line34 + C__78_Row.Line35 + C__78_Row.Line36 + C__78_Row.Line37;
            // Line39 applies the rounded fraction, not the Line29 percentage, so the
            // multiplication by 100 at Line29 does not affect it.
            C__78_Row.Line39 = DolMultiply(C__78_Row.Line38, pourcentage);     
            C__78_Row.Line41 = Sub(C__78_Row.Line39, C__78_Row.Line40);
            C__78_Row.Line42 = C__78_Row.Line12 + C__78_Row.Line19 + C__78_Row.Line41;
            // This is the only value KAR writes outside the TP78 row.
            C__207_Row.Line1 = C__78_Row.Line42;
        } // end of processing TP78
        #endregion

        #region TP772 Processing
        /// <summary>
        /// True when either JAR output, Line90 or Line95, is nonzero per Nzero, so it reflects the
        /// values left by the latest JAR run.
        /// </summary>
        public bool RequireTP772
        {
            get
            {
                TaxQCDataRep.TP772Row aR_ = KF.TP772[0] as TaxQCDataRep.TP772Row;
                return Nzero(aR_.Line90) || Nzero(aR_.Line95);
            }
        }
        /// <summary>
        /// Fills TP772 in dependency order. Part A and section 4 produce Line52, Part B produces
        /// Line88, and their sum Line90 reaches MG.Line409 through Line92.
        /// </summary>
        private void JAR() {
            // The T2209 row is chosen by rowId, while the TP772 row is row 0.
            TaxDataRep.T2209Row DF_ = engMgr.DataCache.T2209[rowId] as TaxDataRep.T2209Row;
            TaxQCDataRep.TP772Row MG_ = KF.TP772[0] as TaxQCDataRep.TP772Row;
            // These inputs are copied from DF on each run, overwriting whatever was stored in
            // Line1, Line2, Line5, Line11, Line12, Line13 and Line43.
            MG_.Line1 = DF.Line401;
            MG_.Line2 = DF.Line443;
            MG_.Line4 = MG_.Line1 + MG_.Line2 + MG_.Line3;
            MG_.Line5 = DF.Line399;
            MG_.Line6 = MG.Line13;
            MG_.Line7 = MG_.Line5 + MG_.Line6;
            MG_.Line8 = Sub(MG_.Line4, MG_.Line7);
            MG_.Line10 = MG_.Line8;
            MG_.Line11 = DF.Line275 + GetValue(KF.TP_D276, "N513");
            MG_.Line12 = DF.Line290;
            MG_.Line13 = DF.Line292;
            MG_.Line15 = MG_.Line12 + MG_.Line13 + MG_.Line14;
            MG_.Line17 = Sub(MG_.Line11, MG_.Line15);
            // section 4
            MG_.Line20 = DF_.L1_1 + DF_.L1_2 + DF_.L1_3;
            MG_.Line31 = DF_.L3_1 + DF_.L3_2 + DF_.L3_3;
            MG_.Line35 = MG_.Line21 + MG_.Line22 + MG_.Line23 + MG_.Line24 + MG_.Line25 +
                MG_.Line26 + MG_.Line27 + MG_.Line28 + MG_.Line29 + MG_.Line30 + MG_.Line31;
            // Line36 is Line20 reduced through Sub by the deductions in Line21 to Line31, and it
            // is one of the three caps on Line52.
            MG_.Line36 = Sub(MG_.Line20, MG_.Line35);
            MG_.Line40 = DF_.L21_1 + DF_.L21_2 + DF_.L21_3;
            MG_.Line43 = DF.Line292;
            MG_.Line49 = MG_.Line41 + MG_.Line42 + MG_.Line43 + MG_.Line44 + MG_.Line45;
            MG_.Line50 = Sub(MG_.Line40, MG_.Line49);
            // Line51 prorates Line10 by Line50 over Line17, and it is 0 when Nzero rejects Line17,
            // so no division occurs then. Example: Line10 1000, Line50 3000 and Line17 6000 pass
            // 1000 and 0.5 to DolMultiply.
            if (Nzero(MG_.Line17))
                MG_.Line51 = DolMultiply(MG_.Line10, (MG_.Line50 / MG_.Line17));           
            else
                MG_.Line51 = 0.0;
            // Line52 ends as the smallest of Line10, Line36 and Line51; for example 1000, 800 and
            // 500 give 500.
            MG_.Line52 = MG_.Line10;
            if (MG_.Line52 > MG_.Line36)
                MG_.Line52 = MG_.Line36;
            if (MG_.Line52 > MG_.Line51)
                MG_.Line52 = MG_.Line51;

            // PART B
            // preliminary calculations
            MG_.Line68 = MG_.Line61 + MG_.Line62 + MG_.Line63 + MG_.Line64 + MG_.Line65 + MG_.Line66;
            MG_.Line69 = Sub(MG_.Line60, MG_.Line68);
            MG_.Line70 = DolMultiply(MG_.Line69, 0.45);     // Line70 = Line69 * 45%
            MG_.Line73 = MG_.Line71 + MG_.Line72;
            MG_.Line74 = MG_.Line70 + MG_.Line73;
            MG_.Line82 = MG_.Line80 + MG_.Line81;
            // Line84 prorates Line10 the same way as Line51, using Line82 as the numerator.
            if (Nzero(MG_.Line17))
                MG_.Line84 = DolMultiply(MG_.Line10, (MG_.Line82 / MG_.Line17));           
            else
                MG_.Line84 = 0.0;
            // Line87 is Line10 reduced through Sub by Line52, and it is the third cap on Line88.
            MG_.Line87 = Sub(MG_.Line10, MG_.Line52);
            // Line88 ends as the smallest of Line74, Line84 and Line87.
            MG_.Line88 = MG_.Line74;
            if (MG_.Line88 > MG_.Line84)
                MG_.Line88 = MG_.Line84;
            if (MG_.Line88 > MG_.Line87)
                MG_.Line88 = MG_.Line87;
            MG_.Line90 = MG_.Line88 + MG_.Line52;
            MG_.Line92 = Sub(MG_.Line90, MG_.Line91);
            MG.Line409 = MG_.Line92;
            // Line95 keeps the part of Line70 that Line88 did not use.
            MG_.Line95 = Sub(MG_.Line70, MG_.Line88);
        }
        #endregion

        #region TP965.32 Processing
        /// <summary>
        /// True when Line29 or any of L31C through L35C is nonzero per Nzero.
        /// </summary>
        public bool RequireTP965_32
        {
            get
            {
                TaxQCDataRep.TP965_32Row aR_ = KF.TP965_32[0] as TaxQCDataRep.TP965_32Row;
                if (Nzero(aR_.Line29))
                    return true;
                if (Nzero(aR_.L31C))
                    return true;
                if (Nzero(aR_.L32C))
                    return true;
                if (Nzero(aR_.L33C))
                    return true;
                if (Nzero(aR_.L34C))
                    return true;
                if (Nzero(aR_.L35C))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Fills TP965.32, settles Line29 against its 30% cap, then spreads Line29 over the source
        /// lines.
        /// </summary>
        private void VAR() {
            TaxQCDataRep.TP965_32Row aR_ = KF.TP965_32[0] as TaxQCDataRep.TP965_32Row;
            // Line1 to Line3 come from DF on each run. Line5 is Line1 less the sum of Line2 and
            // Line3 through Sub, and Line28 is 30% of Line5.
            aR_.Line1 = DF.Line275;
            aR_.Line2 = DF.Line292;
            aR_.Line3 = DF.Line148;
            aR_.Line4 = aR_.Line2 + aR_.Line3;
            aR_.Line5 = Sub(aR_.Line1, aR_.Line4);
            aR_.Line25 = aR_.Line20 + aR_.Line21 + aR_.Line22 + aR_.Line23 + aR_.Line24;
            // Line26 is taken from the RL7 rows for field N290 and is added on top of the sum of
            // Line20 to Line24.
            aR_.Line26 = GetMultiValue(KF.RL7, "N290");
            aR_.Line27 = aR_.Line25 + aR_.Line26;
            aR_.Line28 = DolMultiply(aR_.Line5, 0.3);
            double zz;
            // With Q18 checked, the entered Line29 is kept and capped at Line28, except while
            // engMgr.Loading is set, when it is left uncapped.
            if (IsChecked(aR_, "Q18")) {
                if (!engMgr.Loading) {
                    if (aR_.Line29 > aR_.Line28)
                        aR_.Line29 = aR_.Line28;
                }
            }
            else { // always cap at 30% of Line 5
                // Notification is switched on only around the Line29 write and then set back to
                // the value saved here.
                bool notifEnabled = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                aR_.Line29 = aR_.Line27;
                if (aR_.Line29 > aR_.Line28)
                    aR_.Line29 = aR_.Line28;
                engMgr.EnableInMemDbNotification = notifEnabled;
            }
            // update LINE 287.2
            DF.Line287_2 = aR_.Line29;
            // zz is the part of Line29 not yet allocated. It goes to Line20, Line21, Line22,
            // Line23, Line24 and then Line26, in that order, and each line takes its full amount
            // if that fits or the remainder otherwise. Example: Line29 1000, Line20 600 and Line21
            // 700 give L30B 600, L31B 400, and 0 for L32B to L35B.
            zz = aR_.Line29;
            if (aR_.Line20 <= zz) {
                aR_.L30B = aR_.Line20;
                zz -= aR_.L30B;
            }
            else {
                aR_.L30B = zz;
                // Once a line takes the remainder, zz drops to 0, so a later line gets 0, or its
                // own amount if that amount is 0 or less.
                zz = 0;
            }
            if (aR_.Line21 <= zz) {
                aR_.L31B = aR_.Line21;
                zz -= aR_.L31B;
            }
            else {
                aR_.L31B = zz;
                zz = 0;
            }
            if (aR_.Line22 <= zz) {
                aR_.L32B = aR_.Line22;
                zz -= aR_.L32B;
            }
            else {
                aR_.L32B = zz;
                zz = 0;
            }
            if (aR_.Line23 <= zz) {
                aR_.L33B = aR_.Line23;
                zz -= aR_.L33B;
            }
            else {
                aR_.L33B = zz;
                zz = 0;
            }
            if (aR_.Line24 <= zz) {
                aR_.L34B = aR_.Line24;
                zz -= aR_.L34B;
            }
            else {
                aR_.L34B = zz;
                zz = 0;
            }
            if (aR_.Line26 <= zz) {
                aR_.L35B = aR_.Line26;
                zz -= aR_.L35B;
            }
            else {
                aR_.L35B = zz;
                zz = 0;
            }
         
            // With nonnegative amounts, LTB equals the smaller of Line29 and the total of Line20
            // to Line24 plus Line26.
            aR_.LTB = aR_.L30B + aR_.L31B + aR_.L32B + aR_.L33B + aR_.L34B + aR_.L35B;
        }
        #endregion

        #region TP752_0_0_6 Processing
        /// <summary>
        /// True when Line36, the amount DAR returns, is nonzero per Nzero.
        /// </summary>
        public bool RequireTP752_0_0_6
        {
            get
            {
                TaxQCDataRep.TP752_0_0_6Row P_ = KF.TP752_0_0_6[0] as TaxQCDataRep.TP752_0_0_6Row;
                return Nzero(P_.Line36);        
            }
        }
        private double DAR() {
            TaxQCDataRep.TP752_0_0_6Row P752_0_6_ = KF.TP752_0_0_6[0] as TaxQCDataRep.TP752_0_0_6Row;
            // Outside the table named by strH, the stored Line36 is returned as is, with no
            // recalculation.
            if (!ProcessingTableName.Equals(strH)) 
                return P752_0_6_.Line36;     			
			int days = NumberOfDaysInYear;
			// Line6 and Line25 are overwritten with the fixed value 43.09 on every recalculation,
			// so entries there do not survive. MAX is the ceiling applied to Line36 at the end.
			P752_0_6_.Line6 = 43.09;
			P752_0_6_.Line25 = 43.09;
			double MAX = 15728;
			// Out-of-range inputs are reset to 0 rather than reported: percentages above 100 in
			// Line4 and Line14, and day counts above the year's day count in Line23 and Line34.
			if (P752_0_6_.Line4 > 100.0)
				P752_0_6_.Line4 = 0.0;
			if (P752_0_6_.Line14 > 100.0)
				P752_0_6_.Line14 = 0.0;
			if (P752_0_6_.Line23 > days)
				P752_0_6_.Line23 = 0;
			if (P752_0_6_.Line34 > days)
				P752_0_6_.Line34 = 0;
			// Line19 and Line30 hold the complement of Line4; for example, 30 in Line4 gives 70.
			P752_0_6_.Line19 = 100.0 - P752_0_6_.Line4;
			P752_0_6_.Line30 = P752_0_6_.Line19;
			// The cast forces floating-point division, so a yearly amount becomes a daily one
			// without truncation; for example, 36500 over 365 days gives 100.
			P752_0_6_.Line2 = (double)P752_0_6_.Line1/days;
			P752_0_6_.Line5 = DolMultiply(P752_0_6_.Line2, P752_0_6_.Line4 / 100.0);
			P752_0_6_.Line8 = DolMultiply(P752_0_6_.Line6, P752_0_6_.Line4 / 100.0);
			P752_0_6_.Line10 = (double)P752_0_6_.Line9/days;
			P752_0_6_.Line13 = (double)P752_0_6_.Line12/days;
			P752_0_6_.Line15 = DolMultiply(P752_0_6_.Line13, P752_0_6_.Line14 / 100.0);
			// Line18 is Line15 reduced through Sub by Line5. It is then scaled by Line19 percent
			// and reduced by the daily Line10 to give Line22, which times Line23 days gives
			// Line24.
			P752_0_6_.Line18 = Sub(P752_0_6_.Line15, P752_0_6_.Line5);
			P752_0_6_.Line20 = DolMultiply(P752_0_6_.Line18, P752_0_6_.Line19 / 100.0);
			P752_0_6_.Line22 = Sub(P752_0_6_.Line20, P752_0_6_.Line10);
			P752_0_6_.Line24 = DolMultiply(P752_0_6_.Line22, P752_0_6_.Line23);
			P752_0_6_.Line27 = DolMultiply(P752_0_6_.Line25, P752_0_6_.Line14 / 100.0);
			P752_0_6_.Line28 = P752_0_6_.Line5;
			// Line28 is the smaller of Line5 and Line8.
			if (P752_0_6_.Line28 > P752_0_6_.Line8) 
				P752_0_6_.Line28 = P752_0_6_.Line8;
			P752_0_6_.Line29 = Sub(P752_0_6_.Line27, P752_0_6_.Line28);
			P752_0_6_.Line31 = DolMultiply(P752_0_6_.Line30, P752_0_6_.Line29 / 100.0);
			P752_0_6_.Line33 = Sub(P752_0_6_.Line31, P752_0_6_.Line10);
			// Line34 takes Line23's value, so both day-based products use the same count.
			P752_0_6_.Line34 = P752_0_6_.Line23;
			P752_0_6_.Line35 = DolMultiply(P752_0_6_.Line33, P752_0_6_.Line34);
			P752_0_6_.Line36 = P752_0_6_.Line35;
			// Line36 ends as the smallest of Line35, Line24 and MAX; for example, Line35 20000 and
			// Line24 18000 give 15728.
			if (P752_0_6_.Line36 > P752_0_6_.Line24)
				P752_0_6_.Line36 = P752_0_6_.Line24;
            if (P752_0_6_.Line36 > MAX)
				P752_0_6_.Line36 = MAX;
            return P752_0_6_.Line36;
        }
        #endregion
 
        #region TP-SD Processing
        /// <summary>
        /// Determines whether SD for is required
        /// </summary>
        public bool RequireSD
        {
            // This getter writes the row. With Q1 checked, it fills Line1, Line2, Line6 and Line11
            // from userInfo unless Line1 already equals the last name; with Q1 unchecked, it
            // blanks those fields when Line1 has text. It returns the Q1 state either way.
            get
            {
                TaxQCDataRep.TP_SDRow C__SD_Row = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
				bool UseSection = IsChecked(C__SD_Row, "Q1");
				if (UseSection) {
                    if (!C__SD_Row.IsLine1Null())
						if (C__SD_Row.Line1.Equals(userInfo.LastName))
							return UseSection;	// Yes because it has already been defaulted
                    // When Line1 is null or differs from userInfo.LastName, all four identity
                    // fields are refreshed together, overwriting any edits.
                    C__SD_Row.Line1 = userInfo.LastName;
                    C__SD_Row.Line2 = userInfo.FirstName;
                    C__SD_Row.Line6 = userInfo.DateOfBirth;
                    C__SD_Row.Line11 = userInfo.SIN;
				}
				else
					if (!C__SD_Row.IsLine1Null())
						if (C__SD_Row.Line1.Length > 0) {
							C__SD_Row.Line1 = "";
							C__SD_Row.Line2 = "";
							C__SD_Row.Line6 = "";
							// Line11 is numeric and is reset to 0, while the text fields get empty
							// strings.
							C__SD_Row.Line11 = 0;
						}
				return UseSection;
            }
        }
		/// <summary>
		/// When Line13 is checked, the identity fields are blanked. ResetSDIdSection refills them
		/// from userInfo under the same Line13 condition.
		/// </summary>
		public void FixSDIdSectionForXml() {
            TaxQCDataRep.TP_SDRow C__SD_Row = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
            if (!C__SD_Row.IsLine13Null()) {
                if (IsChecked(C__SD_Row.Line13))
                {
                    C__SD_Row.Line1 = "";
                    C__SD_Row.Line2 = "";
                    C__SD_Row.Line6 = "";
                    C__SD_Row.Line11 = 0;
                }
            }
		}
		public void ResetSDIdSection() {
            TaxQCDataRep.TP_SDRow C__SD_Row = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
			if (!C__SD_Row.IsLine13Null())
                if (IsChecked(C__SD_Row.Line13))
				{
                    C__SD_Row.Line1 = userInfo.LastName;
                    C__SD_Row.Line2 = userInfo.FirstName;
                    C__SD_Row.Line6 = userInfo.DateOfBirth;
                    C__SD_Row.Line11 = userInfo.SIN;
				}
		}

        public string ValidSD { 
            get {
                // When RequireTP350_1 is true, no SD message is produced.
                if (RequireTP350_1)
                    return string.Empty;

                TaxQCDataRep.TP_SDRow C__SD_Row = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
                bool UseSection = IsChecked(C__SD_Row, "Q1");
				return string.Empty;
            }
        }

        /// <summary>
        /// With TP350_1 required, only ValidSD's text is considered. Otherwise an SD form without
        /// KQR adds ANN_D_NOT instead of the ValidSD text.
        /// </summary>
        private void YAR(StringCollection CC_FormList) {
            string msg = ValidSD;
            string C__ = msg;
            if (RequireTP350_1) {
                if (!msg.Equals(string.Empty))
                    CC_FormList.Add(C__);
            }
            else {
                if (RequireSD && !KQR) {
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.ANN_D_NOT));
				}
				else
					if (!msg.Equals(string.Empty))
						CC_FormList.Add(C__);
            }
			// RequireSD is read again here and may refill or blank the identity fields as a side
			// effect, so SDIdCheck sees the updated row.
			if (RequireSD)
				SDIdCheck(CC_FormList);
        }
		/// <summary>
		/// Runs every SD identity rule in sequence and appends one message per failed rule; a
		/// failed rule does not stop the later ones.
		/// </summary>
		private void SDIdCheck(StringCollection CC_FormList) {
			TaxQCDataRep.TP_SDRow aR = KF.TP_SD[0] as TaxQCDataRep.TP_SDRow;
						
			int L32_1_len = 0, L32_2_len = 0, L32_3_len = 0, L32_len = 0;
			string L32 = "";
			// A user under 18 gets ANN_D_NOT, and the remaining checks still run.
			int age = UserAge();
			if (age < 18)
				CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.ANN_D_NOT));

			// 2009 - 32
			bool IsHex = false;
			// The three Line32 parts are joined in order, and a null part adds nothing. The total
			// length must be 0 or 15: 5 + 5 + 5 passes, while 5 + 5 + 4 = 14 adds AnnexeD_L32.
			if (!aR.IsLine32_1Null()) { L32_1_len = aR.Line32_1.Length; L32 += aR.Line32_1;}
			if (!aR.IsLine32_2Null()) { L32_2_len = aR.Line32_2.Length; L32 += aR.Line32_2;}
			if (!aR.IsLine32_3Null()) { L32_3_len = aR.Line32_3.Length; L32 += aR.Line32_3;}
			L32_len = L32_1_len + L32_2_len + L32_3_len;
			switch(L32_len) {
				case 0:		// empty is ignored
					break;
				case 15:
					break;
				default:	// have to be either empty or 15 char. HEX
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeD_L32));
					break;
			}
			if (L32.Length == 15) {	// it's at least in HEX
				// IsHex depends only on length and is set before the character scan. The scan adds
				// AnnexeD_L32_2 at most once, because it stops at the first character outside 0-9,
				// a-f and A-F.
				IsHex = true;
				foreach (char c in L32.ToCharArray()) {
					if (c<'0' || c>'9') {
						if (c<'a' || c>'f') {
							if (c<'A' || c>'F') {
								CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeD_L32_2));
								break;
							}
						}
					}
				}
			}

			int L43_1_len = 0, L43_2_len = 0, L43_3_len = 0, L43_len = 0;
			string L43 = "";
			// 2009
			bool IsHex_Bdate = false;
			// The Line44 parts are checked the same way into L43, giving AnnexeD_L44 and
			// AnnexeD_L44_2, with IsHex_Bdate playing the role of IsHex.
			if (!aR.IsLine44_1Null()) { L43_1_len = aR.Line44_1.Length; L43 += aR.Line44_1;}
			if (!aR.IsLine44_2Null()) { L43_2_len = aR.Line44_2.Length; L43 += aR.Line44_2;}
			if (!aR.IsLine44_3Null()) { L43_3_len = aR.Line44_3.Length; L43 += aR.Line44_3;}
			L43_len = L43_1_len + L43_2_len + L43_3_len;
			switch(L43_len) {
				case 0:		// empty is ignored
					break;
				case 15:
					break;
				default:	// have to be either empty or 15 char. HEX
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeD_L44));
					break;
			}
			if (L43.Length == 15) {	// it's at least in HEX
				IsHex_Bdate = true;
				foreach (char c in L43.ToCharArray()) {
					if (c<'0' || c>'9') {
						if (c<'a' || c>'f') {
							if (c<'A' || c>'F') {
								CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeD_L44_2));
								break;
							}
						}
					}
				}
			}
			// int.TryParse leaves DepCount or Count at 0 when the text is not a valid integer.
			int DepCount = 0, Count = 0;
			if (!aR.IsLine33Null()) 
				if (aR.Line33.Length > 0) 
					int.TryParse(aR.Line33, out DepCount);
				
			if (!aR.IsLine36Null() && aR.Line36.Length > 0)
				int.TryParse(aR.Line36, out Count);

			// Line 12 (Legal Name) always needs to start with one of the expected prefixes
			if (aR.IsLine12Null() || (!aR.Line12.StartsWith(strL32) && !aR.Line12.StartsWith(strTC5_1)))
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H00D12));
            
			// HexBday needs a Line16 of exactly six characters that equals strMISSING or has
			// strSpace as its second character. The length test runs first, so Substring(1, 1) is
			// in range.
			bool HexBday = !aR.IsLine16Null() && (aR.Line16.Length == 6) && (aR.Line16.Equals(strMISSING) || aR.Line16.Substring(1, 1).Equals(strSpace));

			// AdrsOk is false only when the full address is present: HexBday or a nonempty
			// Line14_2, plus a nonempty Line14_3 and Line15, a two-character Line15_1 and a
			// six-character Line16. A00D16 is then added unless JQR accepts Line16, while a true
			// AdrsOk adds H00D13A below.
			bool AdrsOk = !((HexBday || (!aR.IsLine14_2Null() && aR.Line14_2.Length > 0)) && (!aR.IsLine14_3Null() && (aR.Line14_3.Length > 0) && 
				    (!aR.IsLine15Null()) && (aR.Line15.Length > 0) && (!aR.IsLine15_1Null()) && 
				    (aR.Line15_1.Length == 2) && (!aR.IsLine16Null()) && (aR.Line16.Length == 6)));
			
			if (!AdrsOk)
				if (!JQR(aR.Line16))
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.A00D16));
																	 
			// Line13 must start with strL32 or strTC5_1; the empty branch accepts it, and anything
			// else, null included, adds H00D13.
			if (!aR.IsLine13Null() && (aR.Line13.StartsWith(strL32) || aR.Line13.StartsWith(strTC5_1))) {
                // Allow !
            }
            else
				CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H00D13));			
            if (AdrsOk) 
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H00D13A));
			// Line33 must be filled, meaning not empty and not strZero, exactly when the Line32
			// code has 15 characters, and a mismatch either way adds H0D32A. The F, G and H blocks
			// apply the same both-or-neither rule to Line35 and Line36, IsHex_Bdate and Line46,
			// and Line50 and Line52, where strSpace also counts as empty on the required side.
			if ((IsHex && (aR.IsLine33Null() || aR.Line33.Length == 0 || aR.Line33.Equals(strZero))) ||
				(!IsHex && !aR.IsLine33Null() && aR.Line33.Length > 0 && !aR.Line33.Equals(strZero)))
				CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D32A));
			
			// F
			bool HexAdrsCode = !aR.IsLine35Null() && aR.Line35.Length > 0;
            if ((HexAdrsCode && (aR.IsLine36Null() || aR.Line36.Length == 0 || 
			     aR.Line36.Equals(strZero) || aR.Line36.Equals(strSpace))) ||
                (!HexAdrsCode && !aR.IsLine36Null() && aR.Line36.Length > 0 && !aR.Line36.Equals(strZero)))
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D35A));
			// G
            if ((IsHex_Bdate && (aR.IsLine46Null() || aR.Line46.Length == 0 || aR.Line46.Equals(strZero))) ||
                (!IsHex_Bdate && !aR.IsLine46Null() && aR.Line46.Length > 0 && !aR.Line46.Equals(strZero)))
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H00D44));
			// H
			bool HexBirth = !aR.IsLine50Null() && aR.Line50.Length > 0;
            if ((HexBirth && (aR.IsLine52Null() || aR.Line52.Length == 0 
				            || aR.Line52.Equals(strZero) || aR.Line52.Equals(strSpace))) ||
                (!HexBirth && !aR.IsLine52Null() && aR.Line52.Length > 0 && !aR.Line52.Equals(strZero)))
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H00D50));
			// Each pair is checked both ways against Line40. If Line40 starts with strL32, the
			// pair must be equal (H0D40A, C, E, G); if the pair is equal, Line40 must start with
			// strL32 (H0D40B, D, F, H).
			if (IsHex && IsHex_Bdate) {
				if (!aR.IsLine40Null())
					if (aR.Line40.StartsWith(strL32) && !L43.Equals(L32))
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40A));
			}
			if (IsHex && IsHex_Bdate) {
				if (L43.Equals(L32))
					if (aR.IsLine40Null() || !aR.Line40.StartsWith(strL32)) 
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40B));
			}
			if (!aR.IsLine33Null() && aR.Line33.Length > 0 && !aR.IsLine46Null() && aR.Line46.Length > 0) {
				if (!aR.IsLine40Null())
					if (aR.Line40.StartsWith(strL32) && !aR.Line33.Equals(aR.Line46))
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40C));
			}
			if (!aR.IsLine33Null() && aR.Line33.Length > 0 && !aR.IsLine46Null() && aR.Line46.Length > 0) {
				if (aR.Line33.Equals(aR.Line46))
					if (aR.IsLine40Null() || !aR.Line40.StartsWith(strL32)) 
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40D));
			}
			if (HexAdrsCode && HexBirth) {
				if (!aR.IsLine40Null())
					if (aR.Line40.StartsWith(strL32)) {
						if (!aR.Line35.Equals(aR.Line50))
							CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40E));
					}
			}
			if (HexAdrsCode && HexBirth)
				if (aR.Line35.Equals(aR.Line50))
					if (aR.IsLine40Null() || !aR.Line40.StartsWith(strL32)) 
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40F));
			if (!aR.IsLine36Null() && aR.Line36.Length > 0 && !aR.IsLine52Null() && aR.Line52.Length > 0) {
				if (!aR.IsLine40Null())
					if (aR.Line40.StartsWith(strL32) && !aR.Line36.Equals(aR.Line52))
						CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40G));
			}
			if (!aR.IsLine36Null() && (aR.Line36.Length > 0) && !aR.IsLine52Null() && (aR.Line52.Length > 0)) {
				if (aR.Line36.Equals(aR.Line52))
					if (aR.IsLine40Null() || !aR.Line40.StartsWith(strL32))
                        CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D40H));
            }
			// Filling both sides at once is also reported: a 15-character Line32 code with a
			// nonempty Line35 adds H0D32B, and a 15-character Line44 code with a nonempty Line50
			// adds H0D44A.
			if (IsHex && HexAdrsCode)
                CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D32B));
            if (IsHex_Bdate && HexBirth)
				CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.H0D44A));
			// Formatting
			if (!aR.IsLine16Null() && aR.Line16.Length == 6 && !aR.Line16.Equals(strMISSING) &&
			    !aR.Line16.Substring(1, 1).Equals(strSpace) && (aR.IsLine14_2Null() || aR.Line14_2.Length == 0))
				CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.AnnexeD_Line14_2Missing));
			// A nonempty Line14_2 must pass VQR, and the message is built with strB and strC as
			// arguments.
			if (!aR.IsLine14_2Null() && aR.Line14_2.Length > 0) {
				if (!VQR(aR.Line14_2))
					CC_FormList.Add(TaxEngineNLS.ErrorMessage2(MSGID.InvalidStreetNumb, strB, strC));
			}
			// Street and city names are only checked when nonempty, so a missing name produces no
			// message from these checks.
			if (!aR.IsLine14_3Null() && aR.Line14_3.Length > 0) {
				// check for special chars
				if (!IsValidPlainText(aR.Line14_3)) 
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.InvalidStreetName));
			}
			if (!aR.IsLine15Null() && aR.Line15.Length > 0) {
				if (!IsValidPlainText(aR.Line15)) 
					CC_FormList.Add(TaxEngineNLS.ErrorMessage(MSGID.InvalidCityName));
			}
		}
		// validation of letters and digits plus french accents and hyphen
		private bool IsValidPlainText(string s) {
            // Matches any character outside the allowed set; the '|' inside the brackets is a
            // literal pipe, so '|' itself also counts as allowed text. Input is trimmed first, and
            // a space between words is allowed.
            Regex re = new Regex(@"[^a-zA-Z|0-9|\-| |À|Ä|Â|Æ|à|ä|â|æ|É|È|Ê|Ë|Î|Ï|ô|ö|û|ù|ü|¨|´|`|Ç|Ô|œ|é|è|ê|ë|î|ï|ç|Ù|Û]", RegexOptions.CultureInvariant);
            // Returns true when no character outside the allowed set appears, so an empty or
            // all-space string passes. s must not be null, which the callers' null checks ensure.
            return !re.IsMatch(s.Trim ());
		}
        #endregion
    }
}
