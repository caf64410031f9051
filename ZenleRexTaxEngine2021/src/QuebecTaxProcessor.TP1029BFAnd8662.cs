/*
 * Computes the TP1029.BF form from the first rows of several KF tables, and of JF tables when
 * IsLinked, filling lines in form order and writing the final Line98 into DF.Line460. A second
 * calculation fills TP1029.8.66.2 using an income-banded rate table. BAR and
 * CalculateTP1029_8_66_2 each read lines they set earlier in the same pass, so their steps must
 * run in the written order. BAR also depends on the IsLinked and IsQcMaried flags and on an
 * override box read from the BF row. The Require members answer from stored row values, or through
 * RAR for TP1029_AE, and NSR cross-checks the linked BF rows, adding error messages to the
 * caller's collection.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    partial class QuebecTaxProcessor 
    {
        #region private E. - final calculation
        #region 1029.BF - Final Tax Calculation
        /// <summary>
        /// Fills the first TP1029_BF row from top to bottom, each block reading lines set by the
        /// blocks before it. It leaves through VSR at three points: the no-claim or zero-amount
        /// test, a zero Line50, and a zero Line60. The last two first zero DF.Line460 and Line98.
        /// Otherwise it ends by copying Line98 into DF.Line460.
        /// </summary>
        private void BAR()
        {
            // Every lookup indexes Rows[0], so an empty table throws here, and the 'as' cast
            // yields null for a row of another type, which then fails at its first member access.
            var bfRow = KF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
            var c154 = KF.TP_D154.Rows[0] as TaxQCDataRep.TP_D154Row;
            var lrow = KF.TP_L.Rows[0] as TaxQCDataRep.TP_LRow;
            var crow = KF.TP_C.Rows[0] as TaxQCDataRep.TP_CRow;
            bool isZeroQCTax = Zero(crow.L94);
            bool isZeroQCBalance = Zero(IF.Line85_1_2);
            // Only when both own amounts are zero and IsLinked does the test switch to the JF C
            // and P1 rows, so the early exit below then rests on the JF amounts instead.
            if (isZeroQCTax && isZeroQCBalance)
            {
                if (IsLinked)
                {
                    var SMRow = JF.TP_C.Rows[0] as TaxQCDataRep.TP_CRow;
                    var sp9ARow = JF.TP_P1.Rows[0] as TaxQCDataRep.TP_P1Row;
                    isZeroQCTax = Zero(SMRow.L94);
                    isZeroQCBalance = Zero(sp9ARow.Line85_1_2);
                }
            }

            // 2021 NOCLAIMOVERRIDE
            bool isQcMaried = IsQcMaried;
            // Can only become true for IsQcMaried without IsLinked, and only when L80Ove is
            // non-null and checked; while true, Line71_1_1, Line80, Line82 and Line85 keep their
            // stored values instead of being copied from IF and crow.
            bool isNoClaimQcBalanceOveride = false;
            if (isQcMaried && !IsLinked)
            {
                isNoClaimQcBalanceOveride = !bfRow.IsL80OveNull() && IsChecked(bfRow.L80Ove);
            }

            // A checked NoClm box exits unconditionally. Otherwise the exit needs both zero flags,
            // RequireSP false, and either no override or an override with a zero Line80. Example:
            // override on with Line80 = 250 does not exit, so the calculation continues.
            if ((!bfRow.IsNoClmNull() && IsChecked(bfRow.NoClm)) || (isZeroQCTax && isZeroQCBalance && ((!RequireSP) && (!isNoClaimQcBalanceOveride || (isNoClaimQcBalanceOveride && Zero(bfRow.Line80))))))
            {
                // Returns before any line below is assigned by this method.
                VSR();
                return;
            }

            // Line 10 TP1029.BF
            bfRow.Line10 = Sub((DF.Line101 + DF.Line107 + DF.Line105),
                GetMultiValue(engMgr.DataCache.RL1, A.MU.R(17640)));
            // Line 11 TP1029.BF
            bfRow.Line11 = c154.Line2;
            // Line 12 TP1029.BF
            bfRow.Line12 = c154.Line3_1;
            // Line 13 TP1029.BF
            bfRow.Line13 = c154.Line12;
            // Line 14 TP1029.BF
            bfRow.Line14 = lrow.Line27 < 0 ? 0 : lrow.Line27;
            // Line 18 TP1029.BF
            bfRow.Line18 = bfRow.Line10 +
                bfRow.Line11 +
                bfRow.Line12 +
                bfRow.Line13 +
                bfRow.Line14; ;
            // Line 28 TP1029.BF
            bfRow.Line28 = bfRow.Line20 +
                bfRow.Line21 +
                bfRow.Line22 +
                bfRow.Line23 +
                bfRow.Line24;
            // Line 29 - TP1029.BF
            bfRow.Line29 = Sub(bfRow.Line18, bfRow.Line28);

            // 2021 only married have SPOUSE
            if (isQcMaried)
            {
                if (IsLinked)
                {
                    var c154ARow = JF.TP_D154.Rows[0] as TaxQCDataRep.TP_D154Row;
                    var spouLrow = JF.TP_L.Rows[0] as TaxQCDataRep.TP_LRow;
                    var tp1029BF = JF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;

                    // Line 30
                    bfRow.Line30 = Sub(YF.Line101 + YF.Line107 + YF.Line105,
                        GetMultiValue(engMgr.SpouseEngineMgr.DataCache.RL1, A.MU.R(17640)));
                    // Line 31
                    bfRow.Line31 = c154ARow.Line2;
                    // Line 32
                    bfRow.Line32 = c154ARow.Line3_1;
                    // Line 33
                    bfRow.Line33 = c154ARow.Line12;
                    // Line 34
                    bfRow.Line34 = spouLrow.Line27 < 0 ? 0 : spouLrow.Line27;
                    // Line 40
                    bfRow.Line40 = tp1029BF.Line20;
                    // Line 41
                    bfRow.Line41 = tp1029BF.Line21;
                    // Line 42
                    bfRow.Line42 = tp1029BF.Line22;
                    // Line 43
                    bfRow.Line43 = tp1029BF.Line23;
                    // Line 44
                    bfRow.Line44 = tp1029BF.Line24;
                    // Line 57
                    bfRow.Line57 = tp1029BF.Line56;
                }

                // Line 38
                bfRow.Line38 = bfRow.Line30 +
                    bfRow.Line31 +
                    bfRow.Line32 +
                    bfRow.Line33 +
                    bfRow.Line34;

                // Line 48
                bfRow.Line48 = bfRow.Line40 +
                    bfRow.Line41 +
                    bfRow.Line42 +
                    bfRow.Line43 +
                    bfRow.Line44;
                // Line49 feeds both Line50 and the capped Line66 further down.
                bfRow.Line49 = Sub(bfRow.Line38, bfRow.Line48);
            }
            else
            {
                // The chained assignment zeroes every second-column line. Line53 is overwritten
                // from DF.Line51 if the calculation gets past Line50. Line57 stays zero, so Line59
                // then equals Line56.
                bfRow.Line53 = bfRow.Line57 =
                bfRow.Line49 = bfRow.Line48 = bfRow.Line38 =
                bfRow.Line33 = bfRow.Line34 = bfRow.Line32 = bfRow.Line31 = bfRow.Line30 =
                bfRow.Line43 = bfRow.Line44 = bfRow.Line42 = bfRow.Line41 = bfRow.Line40 = 0;
                // Zeroing Line97 here means the later cap against Line96 starts from zero for an
                // unmarried return.
                bfRow.Line97 = 0;
            }

            // Line 50
            bfRow.Line50 = bfRow.Line29 + bfRow.Line49;
            // A zero combined total ends the calculation with a zero result in both Line98 and
            // DF.Line460.
            if (Zero(bfRow.Line50))
            {
                DF.Line460 = bfRow.Line98 = 0;
                VSR();
                return;
            }

            // Line 52
            bfRow.Line52 = DF.Line275;
            // Line 53
            bfRow.Line53 = DF.Line51;
            // Line 55
            bfRow.Line55 = bfRow.Line52 + bfRow.Line53;
            // Line 59
            bfRow.Line59 = bfRow.Line56 + bfRow.Line57;
            // Line 60
            bfRow.Line60 = Sub(bfRow.Line55, bfRow.Line59);
            // Same zero-result exit as above, now when the Line55 total less the Line59 amounts
            // comes to zero.
            if (Zero(bfRow.Line60))
            {
                DF.Line460 = bfRow.Line98 = 0;
                VSR();
                return;
            }

            // Line 65
            bfRow.Line65 = bfRow.Line29;
            // Line65 is capped at IU and Line66 at HU, and their sum Line67 later limits Line68.
            if (bfRow.Line65 > IU)
                bfRow.Line65 = IU;

            // Line 66
            bfRow.Line66 = bfRow.Line49;
            if (bfRow.Line66 > HU)
                bfRow.Line66 = HU;

            // Line 67
            bfRow.Line67 = bfRow.Line65 + bfRow.Line66;
            // Line 68
            bfRow.Line68 = bfRow.Line60;
            // Line68 is the smaller of Line60 and Line67. Example: Line60 = 5,000 and Line67 =
            // 3,000 give Line68 = 3,000, which is then multiplied by CU into Line69.
            if (bfRow.Line68 > bfRow.Line67)
                bfRow.Line68 = bfRow.Line67;

            // Line 69
            bfRow.Line69 = DolMultiply(bfRow.Line68, CU);

            // Line 70
            bfRow.Line70 = bfRow.Line55 - bfRow.Line69;

            // worksheet one, Line 77 /ws
            bool max = IsChecked(engMgr.DataCache.UserFedWorkSheet, A.MU.R(17649)) ||
                       IsChecked(OF, A.MU.R(17664));

            // All worksheet mirror fields are reset on every run, so values from a previous pass
            // cannot leak into the L fields of a column that is not filled this time.
            bfRow.L71_1_1 = 0;
            bfRow.L73_1_1 = 0;
            bfRow.L72_1 = 0;
            bfRow.L74_1_1 = 0;
            bfRow.L75_1_1 = 0;
            bfRow.L77_1_1 = 0;

            bfRow.L71_1_2 = 0;
            bfRow.L73_1_2 = 0;
            bfRow.L72_2 = 0;
            bfRow.L74_1_2 = 0;
            bfRow.L75_1_2 = 0;
            bfRow.L77_1_2 = 0;
            // Both second-column Line77 values are zeroed so that, when max is false, the Line78
            // comparison sees zero for the unfilled column.
            bfRow.Line77_1_2 = 0;
            bfRow.Line77_2_2 = 0;

            // The married branch fills the _1_x lines against BU and LU; the other branch fills
            // the _2_x lines against MQ and RQ. Both write the same L71 to L77 mirror fields.
            if (isQcMaried)
            {
                // Line 71-1-1 /ws
                if (!isNoClaimQcBalanceOveride)
                    bfRow.Line71_1_1 = IF.Line76_1_1;
                // With the override on, Line71_1_1 is not refreshed from IF, so the mirror takes
                // the stored value.
                bfRow.L71_1_1 = bfRow.Line71_1_1;

                // When IsLinked, the larger of the own Line71_1_1 and the JF P1 Line76_1_1 is
                // kept. Example: own 400 and JF 600 set both fields to 600.
                if (IsLinked)
                {
                    var spouSp9ARow = JF.TP_P1.Rows[0] as TaxQCDataRep.TP_P1Row;
                    if (spouSp9ARow.Line76_1_1 > bfRow.L71_1_1)
                    {
                        // spouse sp9A Line76-1-1 value replaces
                        bfRow.L71_1_1 = bfRow.Line71_1_1 = spouSp9ARow.Line76_1_1;
                    }
                }

                // Line 73-1-1
                bfRow.L73_1_1 = bfRow.Line73_1_1 = BU;

                // Line 72-1
                bfRow.L72_1 = bfRow.Line70;

                // Line 74-1-1
                bfRow.L74_1_1 = bfRow.Line74_1_1 = Sub(bfRow.L72_1, bfRow.Line73_1_1);

                // Line 75-1-1 /ws
                bfRow.L75_1_1 = bfRow.Line75_1_1 = DolMultiply(bfRow.Line74_1_1, 0.1d);

                // Line 77-1-1 /ws
                bfRow.L77_1_1 = bfRow.Line77_1_1 = Sub(bfRow.Line71_1_1, bfRow.Line75_1_1);

                // The second worksheet column is filled only when the federal worksheet box or the
                // OF box is checked. Otherwise its Line77 stays at the zero set above for the
                // comparison below.
                if (max)
                {
                    // Second column follows the same steps as the first, but with LU as the
                    // threshold; the override again keeps the stored Line71_1_2.
                    if (!isNoClaimQcBalanceOveride)
                        bfRow.Line71_1_2 = IF.Line76_1_2;
                    bfRow.L71_1_2 = bfRow.Line71_1_2;

                    bfRow.L73_1_2 = bfRow.Line73_1_2 = LU;

                    bfRow.L72_2 = bfRow.Line70;

                    bfRow.L74_1_2 = bfRow.Line74_1_2 = Sub(bfRow.L72_2, bfRow.Line73_1_2);

                    // Line75 is 10 percent of Line74 through DolMultiply. Example: Line74 = 2,000
                    // gives 200, and Line77 becomes Sub(Line71, 200).
                    bfRow.L75_1_2 = bfRow.Line75_1_2 = DolMultiply(bfRow.Line74_1_2, 0.1d);

                    bfRow.L77_1_2 = bfRow.Line77_1_2 = Sub(bfRow.Line71_1_2, bfRow.Line75_1_2);
                }

                // Line78_1 starts from the first column and is replaced below by the second column
                // if that one is larger.
                bfRow.L78 = bfRow.Line78_1 = bfRow.Line77_1_1;

                // When max is false the second column is the zero set earlier, so this keeps the
                // first column unless it is below zero.
                if (bfRow.Line78_1 < bfRow.Line77_1_2)
                    bfRow.L78 = bfRow.Line78_1 = bfRow.Line77_1_2;

                // Line79 carries the chosen column into Line81.
                bfRow.Line79 = bfRow.Line78_1;
            }
            else
            {
                // Line 71-2-1 /ws
                bfRow.L71_1_1 = bfRow.Line71_2_1 = IF.Line76_2_1;

                // Line 73-2-1
                bfRow.L73_1_1 = bfRow.Line73_2_1 = MQ;

                // Line 72-1
                bfRow.L72_1 = bfRow.Line70;

                // Line 74-2-1
                bfRow.L74_1_1 = bfRow.Line74_2_1 = Sub(bfRow.L72_1, bfRow.Line73_2_1);

                // Line 75-2-1
                bfRow.L75_1_1 = bfRow.Line75_2_1 = DolMultiply(bfRow.Line74_2_1, 0.1d);

                // Line 77-2-1
                bfRow.L77_1_1 = bfRow.Line77_2_1 = Sub(bfRow.Line71_2_1, bfRow.Line75_2_1);
                // The unmarried second column is filled only when max is set, just as in the
                // married branch.
                if (max)
                {
                    bfRow.L71_1_2 = bfRow.Line71_2_2 = IF.Line76_2_2;

                    // Line 73-2-2
                    bfRow.L73_1_2 = bfRow.Line73_2_2 = RQ;

                    // Line 72-2
                    bfRow.L72_2 = bfRow.Line70;
                    // Line 74-2-2
                    bfRow.L74_1_2 = bfRow.Line74_2_2 = Sub(bfRow.L72_2, bfRow.Line73_2_2);

                    // Line 75-2-2
                    bfRow.L75_1_2 = bfRow.Line75_2_2 = DolMultiply(bfRow.Line74_2_2, 0.1d);

                    // Line 77-2-2
                    bfRow.L77_1_2 = bfRow.Line77_2_2 = Sub(bfRow.Line71_2_2, bfRow.Line75_2_2);
                }

                // Line 78
                bfRow.L78 = bfRow.Line78_2 = bfRow.Line77_2_1;

                // Same larger-of-two choice as the married branch, here between Line77_2_1 and
                // Line77_2_2.
                if (bfRow.Line78_2 < bfRow.Line77_2_2)
                    bfRow.L78 = bfRow.Line78_2 = bfRow.Line77_2_2;

                // Line79 carries the chosen column into Line81.
                bfRow.Line79 = bfRow.Line78_2;
            }

            // Line 80
            if (isQcMaried)
            {
                // The married Line80 comes from IF.Line85_1_2 unless the override keeps the stored
                // value; the unmarried Line80 comes from IF.Line87_2_2 with no floor.
                if (!isNoClaimQcBalanceOveride)
                    bfRow.Line80 = IF.Line85_1_2;

                // When IsLinked, Line80 is raised to at least the value spouseEngMgr returns for
                // these keys. Example: own 100 and returned 300 give 300.
                if (IsLinked)
                {
                    double cutoff = spouseEngMgr.GetValue(A.MU.R(17677), A.MU.R(17688));
                    if (bfRow.Line80 < cutoff)
                        bfRow.Line80 = cutoff;
                }
            }
            else
                bfRow.Line80 = IF.Line87_2_2;

            // Line 81
            bfRow.Line81 = Sub(bfRow.Line79, bfRow.Line80);

            // Line81 is capped at SQ for IsQcMaried and at XQ otherwise. Example: Line81 = 900
            // with a cap of 700 becomes 700.
            double maxCredit = isQcMaried ? SQ : XQ;

            if (bfRow.Line81 > maxCredit)
                bfRow.Line81 = maxCredit;

            // The override keeps the stored Line82 and Line85 rather than copying crow.L85 and
            // crow.L94.
            if (!isNoClaimQcBalanceOveride)
            {
                bfRow.Line82 = crow.L85;
                bfRow.Line85 = crow.L94;
            }

            // When IsLinked, both Line82 and Line85 are raised to floors read from spouseEngMgr
            // under two different keys.
            if (IsLinked)
            {
                double cutoff= spouseEngMgr.GetValue(A.MU.R(15631), A.MU.R(17709));
                if (bfRow.Line82 < cutoff)
                    bfRow.Line82 = cutoff;

                cutoff = spouseEngMgr.GetValue(A.MU.R(15631), A.MU.R(17716));
                if (bfRow.Line85 < cutoff)
                    bfRow.Line85 = cutoff;
            }

            // Line83 is recomputed by TGR only for a positive Line82; otherwise the stored rate
            // stays, though a zero Line82 still makes Line84 zero. Example: Line82 = 1,000 and
            // Line83 = 25 give Line84 = 250.
            if (bfRow.Line82 > 0)
                bfRow.Line83 = TGR(bfRow.Line70);
            bfRow.Line84 = DolMultiply(bfRow.Line82, bfRow.Line83 / 100);

            bfRow.Line90 = Sub(bfRow.Line84, bfRow.Line85);

            // Line 96  calculate first, for calc Line 97 need check Line 97 Box
            bfRow.Line96 = bfRow.Line81 + bfRow.Line90;

            // The cap on Line97 is skipped while engMgr.Loading, so during loading a stored Line97
            // may exceed Line96.
            if (bfRow.Line97 > bfRow.Line96)
            {
                if (!engMgr.Loading)
                    bfRow.Line97 = bfRow.Line96;
            }

            // No claim - QC TAX SHARE
            if (IsLinked)
            {
                var spouseBfRow = JF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
                // When the entry column matches this key, the Line97_1 box is sent to spouseEngMgr
                // only if the JF BF row's box is null or differs, so an unchanged box sends
                // nothing.
                if (engMgr.EntryColumnName.Equals(A.MU.R(17723)))
                {
                    if ((spouseBfRow.IsLine97_1Null() || !spouseBfRow.Line97_1.Equals(bfRow.Line97_1)))
                        spouseEngMgr.SetData(A.MU.R(17740), A.MU.R(17723), bfRow.Line97_1);
                }

                // With the Line97_1 box null or unchecked, Line97 is set to 0 when DSR is true and
                // to all of Line96 otherwise.
                if (bfRow.IsLine97_1Null() || !IsChecked(bfRow.Line97_1))
                {
                    if (DSR)
                        bfRow.Line97 = 0;
                    else
                        bfRow.Line97 = bfRow.Line96;
                }
                else
                {
                    // With the box checked and the entry column matching this key, Line97 is
                    // capped at Line96 and the remainder goes to spouseEngMgr. Example: Line96 =
                    // 1,000 and Line97 = 600 send 400.
                    if (engMgr.EntryColumnName.Equals(A.MU.R(17759)))
                    {
                        if (bfRow.Line97 > bfRow.Line96)
                            bfRow.Line97 = bfRow.Line96;
                        spouseEngMgr.SetData(A.MU.R(17740), A.MU.R(17759), Sub(bfRow.Line96, bfRow.Line97));
                    }
                }
            }

            // Line98 is the Line96 total minus the Line97 share, and it becomes DF.Line460 on the
            // next line.
            bfRow.Line98 = Sub(bfRow.Line96, bfRow.Line97);

            DF.Line460 = bfRow.Line98;
        }
        #endregion

        #region RequireTP1029_8_66_2
        /// <summary>
        /// True when the stored Line20 of the first TP1029_8_66_2 row is non-zero, so the answer
        /// reflects the last CalculateTP1029_8_66_2 run or an entered value.
        /// </summary>
        public bool RequireTP1029_8_66_2
        {
            get
            {
                var tpl829 = KF.TP1029_8_66_2.Rows[0] as TaxQCDataRep.TP1029_8_66_2Row;
                return Nzero(tpl829.Line20);

            }
        }
        #endregion

        #region TP1029.8.66.2 - CustomForm

        /// <summary>
        /// Sums the B amounts into Line9_B, caps them at 20,000 in Line12, and applies the banded
        /// rate from GetCreditRate to get Line16. It then subtracts Line19 through Sub to return
        /// Line20. Example: Line9_B = 25,000 with an unmarried Line3 of 30,000 gives a rate of 75,
        /// Line12 = 20,000 and Line16 = 15,000.
        /// </summary>
        private double CalculateTP1029_8_66_2()
        {
            var tpl829 = KF.TP1029_8_66_2.Rows[0] as TaxQCDataRep.TP1029_8_66_2Row;
            tpl829.Line3 = DF.Line275 + DF.Line51;
            tpl829.Line9_B = tpl829.Line4_B + tpl829.Line5_B + tpl829.Line6_B + tpl829.Line7_B + tpl829.Line8_B;
            // No positive B amount means a zero rate, so Line16 is zero whatever Line12 holds.
            if (tpl829.Line9_B > 0)
                tpl829.Line15 = GetCreditRate(tpl829.Line3);
            else
                tpl829.Line15 = 0;
            // Line15N mirrors the rate just chosen.
            tpl829.Line15N = tpl829.Line15;
            tpl829.Line12 = tpl829.Line9_B;
            if (tpl829.Line12 > 20000)
                tpl829.Line12 = 20000;
            tpl829.Line16 = DolMultiply(tpl829.Line12, tpl829.Line15 / 100d);

            if (IsLinked)
            {
                // Line19 is copied from the JF row's Line20 only when IsLinked and Line19_1 is
                // non-null and unchecked; a null or checked box keeps the stored Line19.
                if (!tpl829.IsLine19_1Null())
                    if (!IsChecked(tpl829.Line19_1))
                    {
                        var tpl8291 = JF.TP1029_8_66_2.Rows[0]as TaxQCDataRep.TP1029_8_66_2Row;
                        tpl829.Line19 = tpl8291.Line20;

                    }
            }

            tpl829.Line20 = Sub(tpl829.Line16, tpl829.Line19);
            return tpl829.Line20;
        }

        /// <summary>
        /// Looks up a whole-number percentage from one of two tables of ascending income limits,
        /// each paired with a rate from 80 down to 20. The table is chosen by IsMaried, not
        /// IsQcMaried.
        /// </summary>
        private int GetCreditRate(double income)
        {
            int[,] GXGR =
            {
                {53782,80},
                {55057,79},
                {56335,78},
                {57610,77},
                {58887,76},
                {60163,75},
                {61440,74},
                {62715,73},
                {63992,72},
                {65267,71},
                {66543,70},
                {67821,69},
                {69096,68},
                {70372,67},
                {71647,66},
                {72924,65},
                {74200,64},
                {75476,63},
                {76754,62},
                {78030,61},
                {79306,60},
                {80582,59},
                {81859,58},
                {83132,57},
                {84410,56},
                {85686,55},
                {86961,54},
                {88238,53},
                {89515,52},
                {90791,51},
                {92067,50},
                {93345,49},
                {94619,48},
                {95895,47},
                {97172,46},
                {98448,45},
                {99725,44},
                {101000,43},
                {102276,42},
                {103552,41},
                {104829,40},
                {106105,39},
                {107382,38},
                {108658,37},
                {109933,36},
                {111209,35},
                {112485,34},
                {113763,33},
                {115038,32},
                {116315,31},
                {117591,30},
                {118867,29},
                {120143,28},
                {121419,27},
                {122696,26},
                {123971,25},
                {125246,24},
                {126523,23},
                {127800,22},
                {129076,21},
                {129076,20}
            };

            int[,] XXGR =
            {
                {26892,80},
                {27529,79},
                {28166,78},
                {28805,77},
                {29444,76},
                {30081,75},
                {30718,74},
                {31358,73},
                {31995,72},
                {32634,71},
                {33271,70},
                {33909,69},
                {34548,68},
                {35187,67},
                {35824,66},
                {36462,65},
                {37102,64},
                {37738,63},
                {38377,62},
                {39013,61},
                {39652,60},
                {40291,59},
                {40929,58},
                {41566,57},
                {42206,56},
                {42843,55},
                {43482,54},
                {44120,53},
                {44757,52},
                {45395,51},
                {46033,50},
                {46672,49},
                {47309,48},
                {47948,47},
                {48585,46},
                {49223,45},
                {49862,44},
                {50499,43},
                {51138,42},
                {51777,41},
                {52415,40},
                {53053,39},
                {53690,38},
                {54329,37},
                {54967,36},
                {55606,35},
                {56243,34},
                {56881,33},
                {57521,32},
                {58157,31},
                {58796,30},
                {59432,29},
                {60071,28},
                {60709,27},
                {61347,26},
                {61985,25},
                {62624,24},
                {63262,23},
                {63900,22},
                {64538,21},
                {64538,20}
            };

            int[,] GXQZB = GXGR;
            // GXLD is taken before the swap; both tables have 61 rows, so it fits either one.
            int GXLD = GXQZB.GetLength(0);
            if (!IsMaried)
                GXQZB = XXGR;
            // An income at or below the first limit gets the top rate of 80.
            if (income <= GXQZB[0, 0])
                return GXQZB[0, 1];
            // Both tables repeat their last limit, so the loop never returns the final row;
            // incomes above that limit get its rate of 20 here.
            if (income > GXQZB[GXLD - 1, 0])
                return GXQZB[GXLD - 1, 1];
            // Finds the band with previous limit < income <= current limit. Example: unmarried
            // 30,000 is above 29,444 and at most 30,081, giving 75; 30,082 gives 74.
            for (int i = 1;i < GXLD;i++)
                if ((income > GXQZB[i - 1, 0]) && (income <= GXQZB[i, 0]))
                    return GXQZB[i, 1];
            // Reached only when none of the comparisons hold, as for a NaN income, giving a rate
            // of 0.
            return 0;
        }

        /// <summary>
        /// Picks the TP1029_AE rows with Seq 0 and Seq 10, the last match winning if a Seq repeats,
        /// and passes the one chosen by id to RAR; a missing row passes null. Any id other than 0
        /// or 1 returns false without calling RAR, and CSR runs only on a true result.
        /// </summary>
        public bool RequireTP1029_AE(int id)
        {
            bool gxsm = false;

            TaxQCDataRep.TP1029_AERow tpl829ARow_1 = null;
            TaxQCDataRep.TP1029_AERow tpl829ARow_2 = null;
            foreach (TaxQCDataRep.TP1029_AERow row in KF.TP1029_AE.Rows)
            {
                if (row.Seq == 0)
                    tpl829ARow_1 = row;

                if (row.Seq == 10)
                    tpl829ARow_2 = row;
            }

            if (id == 0)
                gxsm = RAR(tpl829ARow_1);
            else if (id == 1)
                gxsm = RAR(tpl829ARow_2);

            if (gxsm)
                CSR();

            return gxsm;
        }

        /// <summary>
        /// Scans every TP1029_AE1 row against three Seq ranges per id: 0-3, 5-8 and 5-9 for id 0,
        /// and 10-13, 15-18 and 15-19 for any other id. It returns true at the first row that
        /// matches.
        /// </summary>
        public bool RequireTP1029_AE1(int id)
        {
            int start = 0;
            int end = 0;

            foreach (DataRow dr in KF.TP1029_AE1.Rows)
            {
                if (id == 0)
                {
                    start = 0;
                    end = 3;
                }
                else
                {
                    start = 10;
                    end = 13;
                }
                var row = dr as TaxQCDataRep.TP1029_AE1Row;
                // First range: both L22 and L23 must be non-null and non-empty. Example: a Seq 2
                // row with only L22 filled does not match.
                if (row.Seq >= start && row.Seq <= end)
                {
                    if (!row.IsL22Null() && row.L22.Length > 0 &&
                        !row.IsL23Null() && row.L23.Length > 0)
                        return true;
                }

                if (id == 0)
                {
                    start = 5;
                    end = 8;
                }
                else
                {
                    start = 15;
                    end = 18;
                }
                // Second range: a positive L35 or L36 matches.
                if (row.Seq >= start && row.Seq <= end)
                {
                    if (row.L35 > 0 || row.L36 > 0)
                        return true;
                }

                if (id == 0)
                {
                    start = 5;
                    end = 9;
                }
                else
                {
                    start = 15;
                    end = 19;
                }
                // Third range reaches one Seq further than the second, so a Seq 9 or 19 row counts
                // only through L43 or L44.
                if (row.Seq >= start && row.Seq <= end)
                {
                    if (row.L43 > 0 || row.L44 > 0)
                        return true;
                }
            }

            return false;
        }

        #endregion

        #endregion

        #region private E. - Automation Check
        /// <summary>
        /// When VF is set, checks that the Line98 values of the KF and JF BF rows add up to each
        /// non-zero Line96, and that a checked Line98_1 box on either row comes with equal Line96
        /// values. Example: both Line96 = 1,000 with Line98 values of 600 and 300 sum to 900, so
        /// T1029BFL98 is added. When VF is clear and not IsQcMaried, it flags non-zero
        /// second-column amounts and also zeroes the stored Line97 and Line57. Nothing is checked
        /// when VF is clear and IsQcMaried is true.
        /// </summary>
        private void NSR(StringCollection messages)
        {
            if (this.VF)
            {
                var bfRow = KF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
                var objBf2 = JF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
                double more = 0;
                more = (bfRow.Line98 + objBf2.Line98);
                if ((Nzero(bfRow.Line96) && !DblEqual(more, bfRow.Line96)) ||
                    (Nzero(objBf2.Line96) && !DblEqual(more, objBf2.Line96)))
                {
                    messages.Add(TaxEngineNLS.ErrorMessage(MSGID.T1029BFL98));
                }

                if ((!bfRow.IsLine98_1Null() && IsChecked(bfRow.Line98_1) && !DblEqual(bfRow.Line96, objBf2.Line96)) ||
                    (!objBf2.IsLine98_1Null() && IsChecked(objBf2.Line98_1) && !DblEqual(bfRow.Line96, objBf2.Line96)))
                {
                    int n = messages.Add(TaxEngineNLS.ErrorMessage(MSGID.T1029BFL96));
                }
            }
            else if (!IsQcMaried)
            {
                // no spouse amounts allowed when not married
                var bfRow = KF.TP1029_BF.Rows[0] as TaxQCDataRep.TP1029_BFRow;
                // The two sums cover the same second-column lines that BAR zeroes for an unmarried
                // return; a non-zero value in either group adds T1029BFL38_48.
                double sp30_34 = bfRow.Line30 + bfRow.Line31 + bfRow.Line32 + bfRow.Line33 + bfRow.Line34;
                double sp40_44 = bfRow.Line40 + bfRow.Line41 + bfRow.Line42 + bfRow.Line43 + bfRow.Line44;
                if (Nzero(sp30_34) || Nzero(sp40_44))
                {
                    int n = messages.Add(TaxEngineNLS.ErrorMessage(MSGID.T1029BFL38_48));
                }

                // This check writes to the row as well as adding messages: a non-null Line97 or
                // Line57 is reset to zero.
                if (!bfRow.IsLine97Null())
                    bfRow.Line97 = 0;
                if (!bfRow.IsLine57Null())
                    bfRow.Line57 = 0;

            }
        }
        #endregion
    }
}
