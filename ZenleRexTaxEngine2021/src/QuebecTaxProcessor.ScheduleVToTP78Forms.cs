/*
 * Computes Quebec form lines as methods of the partial QuebecTaxProcessor, reading and writing
 * typed DataSet rows and the shared KF, DF, PF, SG and MG objects. Most methods follow one
 * pattern: read row 0 (or an indexed row) of a form table, fill derived lines from entered lines,
 * then copy a final figure onto a line of another form or of DF. The Require* members test a line
 * that an earlier fill step wrote, so they only reflect current data after that step has run. Some
 * outputs feed later steps: ProcessTP232_1 writes DF.Line234, which EAR reads, and FillTP75_2
 * writes TP_D154.Line13, which RequireTP75_2 tests.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
        /// <summary>
        /// Fills the TP_V row at rowId from UserSchedule9 and the TP_V inputs. When no override is
        /// set and every listed input is zero, it takes a short path that puts its results in the
        /// PF L395_* fields. Otherwise it takes the full path, which clears those PF fields and
        /// writes the same kind of results into the Row lines. Both paths set DF.Line393 and
        /// DF.Line395.
        /// </summary>
        void QAR()
        {
            // Both tables are indexed by the same rowId, so the TP_V row and the UserSchedule9 row
            // at that index are treated as a pair.
            TaxQCDataRep.TP_VRow Row = ((TaxQCDataRep.TP_VRow)KF.TP_V.Rows[rowId]);
            TaxDataRep.UserSchedule9Row SRow = (TaxDataRep.UserSchedule9Row)engMgr.DataCache.UserSchedule9.Rows[rowId];

            // Computed before the branch because both paths need this base amount; the full path
            // recomputes the same expression into Row.Line1.
            double UsedAbatement = Sub(SRow.Line1 + SRow.NonElig, DF.Line393_1);
            bool HaveExpense;

            // The short path is allowed only when the IsL407_6Ov override is unchecked and every
            // one of these lines is zero, so any single nonzero input, Line80 included, sends
            // control to the full path below.
            if (IsChecked(Row, "IsL407_6Ov") == false)
            {
                if (Zero(SRow.Line2))
                {
                    if (Zero(SRow.Line334))
                    {
                        if (Zero(Row.Line80))
                        {
                            if (Zero(Row.Line3))
                            {
                                if (Zero(Row.Line5a))
                                {
                                    if (Zero(Row.Line6))
                                    {
                                        if (Zero(Row.Line8))
                                        {
                                            if (Zero(Row.Line10))
                                            {
                                                if (Zero(Row.Line12))
                                                {
                                                    if (Zero(Row.Line17))
                                                    {
                                                        if (Zero(Row.Line21))
                                                        {
                                                            if (Zero(Row.Line22))
                                                            {
                                                                if (Zero(Row.Line25))
                                                                {
                                                                    if (Zero(Row.Line27))
                                                                    {
                                                                        if (Zero(Row.Line29))
                                                                        {
                                                                            if (Zero(Row.Line41))
                                                                            {
                                                                                if (Zero(Row.Line43))
                                                                                {
                                                                                    if (Zero(Row.Line51))
                                                                                    {
                                                                                        // Clears the Row totals so that Row lines left over
                                                                                        // from an earlier run through the full path do not
                                                                                        // still show a claim.
                                                                                        Row.Line1 = 0.0;
                                                                                        Row.Line34 = Row.Line63 = Row.Line33 = 0.0;

                                                                                        // Splits UsedAbatement into a first 200 at 20%, a
                                                                                        // slice capped by how far DF.Line299 exceeds AQ at
                                                                                        // 25.75%, and the rest at 24%.
                                                                                        PF.L395_1 = UsedAbatement;
                                                                                        DF.Line393 = UsedAbatement;
                                                                                        PF.L395_1_1 = 200.0;
                                                                                        PF.L395_3_1 = AQ;

                                                                                        // Worked example: UsedAbatement 500, AQ 1000,
                                                                                        // DF.Line299 1300 gives L395_2 = 300, L395_4 = 300,
                                                                                        // L395_5 = 0, L395_6 = 200.
                                                                                        if (UsedAbatement > 200.0)
                                                                                        {
                                                                                            PF.L395_2 = UsedAbatement - PF.L395_1_1;
                                                                                            PF.L395_3 = DF.Line299;
                                                                                            PF.L395_4 = Sub(PF.L395_3, PF.L395_3_1);
                                                                                            PF.L395_5 = Sub(PF.L395_2, PF.L395_4);

                                                                                            PF.L395_6 = PF.L395_1;
                                                                                            if (PF.L395_6 > 200.0)
                                                                                                PF.L395_6 = 200.0;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            PF.L395_6 = PF.L395_1;
                                                                                            PF.L395_2 = PF.L395_3 = PF.L395_4 = PF.L395_5 = 0.0;
                                                                                        }

                                                                                        // Continuing the example: L395_7 = 40, L395_8 =
                                                                                        // min(300, 300) = 300, L395_9 = 77.25, L395_11 = 0,
                                                                                        // so L395_12 and DF.Line395 come to 117.25.
                                                                                        PF.L395_7 = DolMultiply(PF.L395_6, 0.2);
                                                                                        PF.L395_8 = PF.L395_2;

                                                                                        if (PF.L395_8 > PF.L395_4)
                                                                                            PF.L395_8 = PF.L395_4;

                                                                                        PF.L395_9 = DolMultiply(PF.L395_8, 0.2575);
                                                                                        PF.L395_10 = PF.L395_5;

                                                                                        PF.L395_11 = DolMultiply(PF.L395_10, 0.24);

                                                                                        PF.L395_12 = PF.L395_7 + PF.L395_9 + PF.L395_11;
                                                                                        DF.Line395 = PF.L395_12;

                                                                                        // A zero result also clears DF.Line393, so no base
                                                                                        // amount is carried forward without a matching
                                                                                        // amount on DF.Line395.
                                                                                        if (Zero(DF.Line395))
                                                                                            DF.Line393 = 0.0;
                                                                                        return;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The full path starts here. It clears every PF L395_* field so that values from an
            // earlier short-path run are not left behind.
            Row.Line35_1_1 = 200.0;
            Row.Line35_2_1 = AQ;
            PF.L395_1 = PF.L395_2 = PF.L395_3 = PF.L395_4 = PF.L395_5 = PF.L395_6 =
            PF.L395_7 = PF.L395_8 = PF.L395_9 = PF.L395_10 = PF.L395_11 = PF.L395_12 = 0.0;

            Row.Line1 = Sub(SRow.Line1 + SRow.NonElig, DF.Line393_1);
            Row.Line2 = SRow.Line2;
            Row.Line4 = SRow.Line333 + SRow.Line334;
            Row.Line5 = DolMultiply(Row.Line5a, 1.5);
            Row.Line7 = DolMultiply(Row.Line6, 1.5);
            Row.Line9 = DolMultiply(Row.Line8, 1.25);
            Row.Line11 = DolMultiply(Row.Line10, 1.25);
            Row.Line13 = DolMultiply(Row.Line12, 1.25);

            Row.Line14 = Row.Line1 + Row.Line2 + Row.Line3 + Row.Line4 + Row.Line5 + Row.Line7 + Row.Line9 + Row.Line11 + Row.Line13;

            Row.Line26 = DolMultiply(Row.Line25, 1.5);
            Row.Line28 = DolMultiply(Row.Line27, 1.25);
            Row.Line30 = DolMultiply(Row.Line29, 1.25);

            Row.Line31 = Row.Line21 + Row.Line22 + Row.Line23 + Row.Line26 + Row.Line28 + Row.Line30;

            // With the override unchecked, Line33 follows Line14. With it checked, the entered
            // value is kept but capped at Line14, and the cap is skipped while engMgr.Loading is
            // true so that stored values load unchanged.
            if (IsChecked(Row, "IsL407_3Ov") == false)
            {
                Row.Line33 = Row.Line14;
            }
            else if ((Row.Line33 > Row.Line14) && (engMgr.Loading == false))
                Row.Line33 = Row.Line14;

            // Same rule for Line34 against Line31, under the IsL407_6Ov override.
            if (IsChecked(Row, "IsL407_6Ov") == false)
            {
                Row.Line34 = Row.Line31;
            }
            else if (Row.Line34 > Row.Line31)
            {
                if (engMgr.Loading == false)
                    Row.Line34 = Row.Line31;
            }

            // Line35 is split in the same way as the short path: the first 200 at 20%, the part
            // above 200 that is capped by DF.Line299 less AQ at 25.75% (Line37_1), and the rest
            // (Line35_4) at 24%.
            Row.Line35 = Row.Line33 + Row.Line34;
            DF.Line393 = Row.Line35;
            Row.Line35_1 = Sub(Row.Line35, Row.Line35_1_1);
            Row.Line35_2 = DF.Line299;
            Row.Line35_3 = Sub(Row.Line35_2, Row.Line35_2_1);
            Row.Line35_4 = Sub(Row.Line35_1, Row.Line35_3);
            Row.Line36 = Row.Line35;
            if (Row.Line36 > 200.0)
                Row.Line36 = 200.0;

            // Line37_1 takes the smaller of the excess over 200 and the DF.Line299 excess over AQ,
            // the same as L395_8 in the short path.
            Row.Line37_1 = Row.Line35_1;
            if (Row.Line37_1 > Row.Line35_3)
                Row.Line37_1 = Row.Line35_3;

            Row.Line38 = Row.Line35_4;
            Row.Line37 = DolMultiply(Row.Line36, 0.2);
            Row.Line37_2 = DolMultiply(Row.Line37_1, 0.2575);
            Row.Line39 = DolMultiply(Row.Line38, 0.24);
            Row.Line40 = Row.Line37 + Row.Line37_2 + Row.Line39;
            Row.Line60 = Row.Line40;

            // Line41 counts only from 5000 to 25000 inclusive. For example, 4000 or 30000 becomes
            // 0, while 5000 is kept.
            if ((Row.Line41 < 5000.0) || (Row.Line41 > 25000.0))
                Row.Line41 = 0.0;

            // Line42 is the larger of Line41 and Line43, so Line44 is 25% of that larger amount.
            // For example, Line41 0 and Line43 8000 gives Line42 8000 and Line44 2000.
            Row.Line42 = Row.Line41;
            if (Row.Line42 < Row.Line43)
                Row.Line42 = Row.Line43;

            HaveExpense = !(Zero(Row.Line41) && Zero(Row.Line43));
            Row.Line44 = DolMultiply(Row.Line42, 0.25);
            // Line50 is Line44 capped by Line49, which is DF.Line401 less the DF amounts summed in
            // Line46 and Line47; with Line44 zero, every line in this part is cleared.
            if (Nzero(Row.Line44))
            {
                Row.Line45 = (HaveExpense == true ? DF.Line401 : 0.0);
                Row.Line46_1 = DF.Line378 + DF.Line381;
                Row.Line46 = DolMultiply(Row.Line46_1, 0.2);
                Row.Line47 = (HaveExpense == true ? DF.Line377_1 + DF.Line390 + DF.Line391 + DF.Line392 + DF.Line396 + DF.Line397 + DF.Line398_1 : 0.0);
                Row.Line48 = (HaveExpense == true ? Row.Line46 + Row.Line47 : 0.0);
                Row.Line49 = (HaveExpense == true ? Sub(Row.Line45, Row.Line48) : 0.0);
                Row.Line50 = Row.Line44;
                if (Row.Line50 > Row.Line49)
                    Row.Line50 = Row.Line49;
            }
            else
            {
                Row.Line45 = Row.Line46 = Row.Line46_1 = 0.0;
                Row.Line47 = Row.Line48 = Row.Line49 = Row.Line50 = 0.0;
            }
            Row.Line61 = Row.Line50;

            // Line51 below 25000 clears the whole Line51–Line59 part. Otherwise Line59 is 30% of
            // Line51, for example 30000 gives 9000.
            if (Row.Line51 < 25000.0)
            {
                Row.Line51 = 0.0;
                Row.Line53_1 = Row.Line53 = Row.Line54 = Row.Line55 = Row.Line57 = Row.Line59 = 0.0;
            }
            else
                Row.Line59 = DolMultiply(Row.Line51, 0.3);

            Row.Line62 = Row.Line59;
            Row.Line63 = Row.Line60 + Row.Line61 + Row.Line62;
            DF.Line395 = Row.Line63;

            // As in the short path, a zero total clears DF.Line393 as well.
            if (Zero(DF.Line395))
                DF.Line393 = 0.0;
        }
        /// <summary>
        /// Adds the ScheduleVL80NoClaim error when TP_V Line80 is nonzero but Line63 is zero. Since
        /// a nonzero Line80 forces QAR onto its full path, Line63 here is the total QAR computed
        /// there, and this check is only current after QAR has run for row 0.
        /// </summary>
        void FAR(StringCollection Messages)
        {
            TaxQCDataRep.TP_VRow Row = ((TaxQCDataRep.TP_VRow)KF.TP_V.Rows[0]);

            if (Nzero(Row.Line80))
            {
                if (Zero(Row.Line63))
                {
                    Messages.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleVL80NoClaim));
                }
            }
            return;

        }
        /// <summary>
        /// True unless both Line3 and Line22 of TP232_1 are zero, so it reflects ProcessTP232_1's
        /// last run.
        /// </summary>
        public bool RequireTP232_1
        {
            get
            {
                TaxQCDataRep.TP232_1Row Row = ((TaxQCDataRep.TP232_1Row)KF.TP232_1.Rows[0]);
                bool RetBool = true;

                if ((Nzero(Row.Line3) == false) && (Nzero(Row.Line22) == false))
                    RetBool = false;
                return RetBool;

            }
        }

        /// <summary>
        /// Totals the A, B and C columns into Line3, then reduces Line3 by the weighted sum in
        /// Line37 less Line38, and posts half of what remains. Its results go to DF.Line233 and
        /// DF.Line234.
        /// </summary>
        public void ProcessTP232_1()
        {
            TaxQCDataRep.TP232_1Row Row = ((TaxQCDataRep.TP232_1Row)KF.TP232_1.Rows[0]);
            Row.AT = Row.A1 + Row.A2 + Row.A3 + Row.A4;
            Row.BT = Row.B1 + Row.B2 + Row.B3 + Row.B4;
            Row.CT = Row.C1 + Row.C2 + Row.C3 + Row.C4;
            // The B column is added and the C column is subtracted: Line1 = Sub(AT + BT, CT).
            Row.Line1 = Sub(Row.AT + Row.BT, Row.CT);
            Row.Line3 = Row.Line1 + Row.Line2;
            DF.Line233 = Row.Line3;

            // Each *_1 input is scaled by its own factor (2, 1.5 or 1.3333333333333333) before the
            // weighted amounts are summed into Line37.
            Row.Line30 = Row.Line30_1 * 2;
            Row.Line31 = DolMultiply(Row.Line31_1, 1.5);
            Row.Line32 = DolMultiply(Row.Line32_1, 1.3333333333333333);
            Row.Line33 = DolMultiply(Row.Line33_1, 1.3333333333333333);
            Row.Line34 = DolMultiply(Row.Line34_1, 1.3333333333333333);

            // Line35 divides Line35_1 by Line35_2. A zero or negative Line35_2 gives 0 instead of
            // dividing.
            if (Row.Line35_2 > 0.0)
                Row.Line35 = DolMultiply(Row.Line35_1, 1.0 / Row.Line35_2);
            else
                Row.Line35 = 0.0;

            Row.Line36 = Row.Line36_1 * 2;
            Row.Line37 = Row.Line30 + Row.Line31 + Row.Line32 + Row.Line33 + Row.Line34 + Row.Line35 + Row.Line36;
            Row.Line39 = Sub(Row.Line37, Row.Line38);
            Row.Line20 = Row.Line39;

            // Line20 is Line39 capped at Line3. Example: Line3 1000 and Line39 400 give Line20
            // 400, Line21 600, Line22 300, and that 300 goes to DF.Line234.
            if (Row.Line20 > Row.Line3)
                Row.Line20 = Row.Line3;
            Row.Line21 = Sub(Row.Line3, Row.Line20);
            Row.Line22 = DolMultiply(Row.Line21, 0.5);
            DF.Line234 = Row.Line22;
        }
        /// <summary>
        /// Reports whether the TP348 row at index has a nonzero Line24. An index past the last row
        /// returns false instead of throwing.
        /// </summary>
        public bool RequireTP348(int index)
        {
            bool RetBool;
            TaxQCDataRep.TP348Row Row;

            RetBool = false;
            if (((TaxQCDataRep.TP348DataTable)KF.TP348).Rows.Count > index)
            {
                Row = (((TaxQCDataRep.TP348Row)((TaxQCDataRep.TP348DataTable)KF.TP348).Rows[index]));
                RetBool = Nzero(Row.Line24);
            }
            return RetBool;
        }

        /// <summary>
        /// Runs the TP348 pass before the base moving-expense processing, so DF.Line228 is already
        /// filled when the base method runs.
        /// </summary>
        protected override void ProcessMovingExpenses()
        {
            ProcessQTravel();
            base.ProcessMovingExpenses();
        }

        /// <summary>
        /// Rebuilds DF.Line228 as the sum of ProcessQTravelRow over every T1M row. While UQ is true
        /// it returns at once and leaves DF.Line228 untouched.
        /// </summary>
        private void ProcessQTravel()
        {
            if (UQ == true)
                return;

            // The total is reset before the loop so that repeated runs do not add up earlier
            // results.
            DF.Line228 = 0.0;

            for (int i = 0; i < engMgr.DataCache.T1M.Rows.Count; i++)
            {
                DF.Line228 += ProcessQTravelRow(i);
            }
        

            return;
        }

        /// <summary>
        /// Computes one TP348 row from the T1M row with the same index and returns its Line24 as
        /// that row's share of DF.Line228.
        /// </summary>
        private double ProcessQTravelRow(int ndx)
        {
            TaxQCDataRep.TP348Row TP348Row;
            TaxDataRep.T1MRow T1mRow;

            // Rows[ndx] below needs a TP348 row at ndx, so when the table is too short the SIN is
            // first written at ndx. UQ is set to true around that call and set back to false
            // afterwards.
            if (((TaxQCDataRep.TP348DataTable)KF.TP348).Rows.Count <= ndx)
            {
                UQ = true;
                engMgr.SetData(KF.TP348, "SIN", ndx, engMgr.SIN);
            }
            UQ = false;
            TP348Row = ((TaxQCDataRep.TP348Row)((TaxQCDataRep.TP348DataTable)KF.TP348).Rows[ndx]);
            T1mRow = ((TaxDataRep.T1MRow)engMgr.DataCache.T1M.Rows[ndx]);
            // If Dst1 less Dst2 is under 40, the row adds nothing and the T1M Line18 and Line20
            // are cleared. For example, 55 and 20 give 35, so the row returns 0.
            T1mRow.Dst3 = Sub(T1mRow.Dst1, T1mRow.Dst2);
            if (T1mRow.Dst3 < 40)
            {
                T1mRow.Line20 = 0.0d;
                T1mRow.Line18 = 0.0d;
                return (0.0d);
            }
            double ExpTtl = 0.0;
            // Sums T1M Line1 through Line15 by column name, then adds TP348 Line13 and Line17.
            for (int i = 1; i <= 15; i++)
            {
                ExpTtl += GetValue(engMgr.DataCache.T1M, "Line" + i.ToString(), ndx);
            }

            ExpTtl += TP348Row.Line13;
            ExpTtl += TP348Row.Line17;

            // Line23 follows T1M Line19 unless the L23Ov override is set; a null override counts
            // as unset.
            if (TP348Row.IsL23OvNull() || IsChecked(TP348Row.L23Ov) == false)
                TP348Row.Line23 = T1mRow.Line19;
            TP348Row.Line18 = ExpTtl;
            TP348Row.Line19 = Sub(TP348Row.LD + TP348Row.LE, TP348Row.LG);
            TP348Row.Line21 = TP348Row.Line19 + TP348Row.Line20;
            // Line24 is expenses less Line21, capped at Line23. Example: ExpTtl 5000, Line21 1000
            // and Line23 3000 give Line22 4000 and return 3000.
            TP348Row.Line22 = Sub(TP348Row.Line18, TP348Row.Line21);
            TP348Row.Line24 = TP348Row.Line22;
            if (TP348Row.Line24 > TP348Row.Line23)
                TP348Row.Line24 = TP348Row.Line23;

            return (TP348Row.Line24);
        }

        /// <summary>
        /// MG.Line15 is written by EAR from SG.L34, so this is only current after EAR has run.
        /// </summary>
        public bool RequireTP776_42
        {
            get
            {
                return (Nzero(MG.Line15));
            }
        }

        /// <summary>
        /// Runs one long fixed sequence of SG lines from TP_G, TP_N, DF and MG inputs. It writes
        /// MG.Line15 and MG.Line13, and reads DF.Line234, which ProcessTP232_1 sets. Several steps
        /// use plain subtraction rather than Sub, so those results can be negative.
        /// </summary>
        void EAR()
        {

            TaxQCDataRep.TP_GRow TP_GRow = ((TaxQCDataRep.TP_GRow)KF.TP_G.Rows[0]);
            TaxQCDataRep.TP_NRow Row = ((TaxQCDataRep.TP_NRow)KF.TP_N.Rows[0]);
            // SG.L23 is always reset to 40000 and is then subtracted from SG.L22 to give SG.L24.
            SG.L23 = 40000.0;
            // L86 floors TP_G Line98 + L85 at zero and L87 floors Line98 at zero. L88 is the
            // difference between them, so a negative Line98 is not counted twice.
            SG.L86 = TP_GRow.Line98 + SG.L85;
            if (SG.L86 < 0.0D)
                SG.L86 = 0.0D;
            if (TP_GRow.Line98 < 0.0D)
                SG.L87 = 0.0D;
            else
                SG.L87 = TP_GRow.Line98;
            SG.L88 = Sub(SG.L86, SG.L87);
            SG.L97 = Sub(SG.L95, SG.L96);
            SG.L101 = SG.L99 + SG.L100;
            SG.L102 = Sub(SG.L98, SG.L101);
            SG.L104 = SG.L97 + SG.L102 + SG.L103;
            SG.L109 = SG.L107 + SG.L108;
            SG.L117 = SG.L112 + SG.L113 + SG.L116;
            SG.L119 = Sub(SG.L117, SG.L118);
            SG.L126 = GetValue(KF.TP_D297, "Line1");
            SG.L127 = SG.L122 + DF.Line241 + GetValue(KF.TP_D250, "Line13") + SG.L126;
            SG.L130 = SG.L128 + SG.L129;
            SG.L131 = Sub(SG.L127, SG.L130);
            SG.L137 = SG.L135 + SG.L136;
            SG.L139 = Sub(SG.L137, SG.L138);
            SG.L155 = SG.L150 + SG.L151 + SG.L153 + SG.L154;
            SG.L158 = DolMultiply(SG.L158_1, 0.5);
            SG.L160 = DF.Line287_2 + SG.L155 + SG.L158;
            SG.L163_1 = DF.Line166 + DF.Line167;
            SG.L163_2 = DF.Line128 - SG.L163_1;
            SG.L166 = DF.Line234 + DF.Line290;
            SG.L170 = SG.L166 - SG.L168;
            SG.L171 = DolMultiply(SG.L170, 0.6);
            SG.L172 = SG.L162 + SG.L163_2 + SG.L171;
            SG.L182 = Row.Line18 + Row.Line54;
            SG.L189 = SG.L117;
            if (SG.L189 > SG.L119)
                SG.L189 = SG.L119;
            SG.L192 = Row.Line14 + SG.L122;
            SG.L194 = SG.L192;
            if (SG.L194 > SG.L131)
                SG.L194 = SG.L131;
            SG.L198 = Row.Line52 + SG.L168;
            SG.L199 = DolMultiply(SG.L198, 0.6);
            SG.L200 = SG.L104 + SG.L109 + SG.L189 +
            SG.L194 + SG.L154 + SG.L199;
            // L215 and L233 take the difference between L201 and L213 in both directions, so which
            // side is larger decides whether L224 or L235 picks up the amount.
            SG.L201 = SG.L182 - SG.L200;
            SG.L209 = Row.Line34 + SG.L88;
            SG.L210 = DolMultiply(SG.L209, 0.6);
            SG.L211 = Row.Line36 + SG.L88 + SG.L210;
            SG.L213 = SG.L211 - SG.L163_2;
            SG.L215 = Sub(SG.L201, SG.L213);
            SG.L222 = Row.Line40 + Row.Line64;
            SG.L224 = SG.L222 - SG.L215;
            SG.L233 = Sub(SG.L213, SG.L201);
            SG.L235 = SG.L233;
            // L235 is capped by both L234 and DF.Line252; L244 then carries the part of DF.Line252
            // that is left.
            if (SG.L235 > SG.L234)
                SG.L235 = SG.L234;
            if (SG.L235 > DF.Line252)
                SG.L235 = DF.Line252;
            SG.L244 = DF.Line252 - SG.L235;
            SG.L1 = DF.Line299;
            SG.L8 = SG.L86;
            SG.L10 = DolMultiply(SG.L8, 0.6);
            SG.L18 = SG.L1 + SG.L88 + SG.L104 + SG.L109 +
            SG.L119 + SG.L131 + SG.L139 + SG.L10 + SG.L244 + SG.L16 +
            SG.L160;
            SG.L21 = SG.L172 + SG.L224;
            SG.L22 = SG.L18 - SG.L21;
            // Example: L22 100000 gives L24 60000 and L26 9000. If L27 is 4000, then L30 is 5000.
            SG.L24 = Sub(SG.L22, SG.L23);
            SG.L26 = DolMultiply(SG.L24, 0.15);
            SG.L26_2 = DF.Line398_1;
            SG.L27 = DF.Line399 - SG.L26_2;
            SG.L30 = Sub(SG.L26, SG.L27);
            // L31 is a percentage that defaults to 100 unless the IsL30PcOv override is checked.
            // With an override of 50, the L30 of 5000 above becomes L32 2500.
            if (IsChecked(SG, "IsL30PcOv") == false)
                SG.L31 = 100.0;
            SG.L32 = (SG.L30 * SG.L31) / 100.0;
            SG.L34 = Sub(SG.L32, MG.Line409);
            MG.Line15 = SG.L34;
            SG.L40 = DF.Line430;
            if (SG.L40 < 0.0D)
                SG.L40 = 0.0D;
            SG.L42 = Sub(SG.L40, DF.Line431);
            SG.L43 = MG.Line405;
            SG.L47 = DF.Line399 + MG.Line411 + DF.Line415 + DF.Line431 + SG.L30;
            SG.L47_1 = Sub(SG.L43, SG.L47);
            SG.L48 = (SG.L47_1 * SG.L31) / 100.0;
            // L50 is the smallest of L42, L48 and L49 and becomes MG.Line13. L49 and L62 are read
            // here but not set in this method.
            SG.L50 = SG.L42;
            if (SG.L50 > SG.L48)
                SG.L50 = SG.L48;
            if (SG.L50 > SG.L49)
                SG.L50 = SG.L49;
            MG.Line13 = SG.L50;
            SG.L51 = SG.L32;
            SG.L56 = SG.L42 + MG.Line409 + DF.Line414 + DF.Line422 + DF.Line424;
            SG.L58 = Sub(SG.L56, SG.L50);
            SG.L59 = Sub(SG.L51, SG.L58);
            SG.L60 = Sub(SG.L49, SG.L50);

            SG.L61 = SG.L59 + SG.L60;
            SG.L63 = SG.L61 + SG.L62;
        }

        /// <summary>
        /// Line12 is set by FillTP78_4, so this test only reflects that method's last run.
        /// </summary>
        public bool RequireTP78_4
        {
            get
            {
                TaxQCDataRep.TP78_4Row Row = ((TaxQCDataRep.TP78_4Row)KF.TP78_4.Rows[0]);

                return (Nzero(Row.Line12));
            }
        }

        /// <summary>
        /// Derives the TP78_4 amounts. Line12 is capped at Line4 and copied to TP_D207 Line3.
        /// </summary>
        void FillTP78_4()
        {
            TaxQCDataRep.TP78_4Row Row = ((TaxQCDataRep.TP78_4Row)KF.TP78_4.Rows[0]);
            TaxQCDataRep.TP_D207Row TP_D207Row = ((TaxQCDataRep.TP_D207Row)KF.TP_D207.Rows[0]);

            Row.Line4 = Row.Line1 + Row.Line2;
            bool DisOv90k = IsChecked(Row , "IsL3_7Ov");
            double t4136Pcnt = 0.50;
            // Example: L3_2 1000, L3_3 400, L3_4 100, L3_3_1 300 gives L3_5 1300, L3_5_1 0
            // (floored), L3_5_2 150, L3_6 0 and L3_7 1450.
            Row.L3_5 = Sub(Row.L3_2 + Row.L3_3, Row.L3_4);
            // L3_5_1, L3_5_2 and L3_6 are each floored at zero after plain arithmetic, so a
            // negative intermediate value never lowers L3_7.
            Row.L3_5_1 = Row.L3_4 - Row.L3_3 + Row.L3_3_1;

            if (Row.L3_5_1 < 0.0D)
                Row.L3_5_1 = 0.0D;

            Row.L3_5_2 = t4136Pcnt * (Row.L3_3_1 - Row.L3_5_1);

            if (Row.L3_5_2 < 0.0D)
                Row.L3_5_2 = 0.0D;

            Row.L3_6 = 0.50 * (Row.L3_3 - Row.L3_3_1 - Row.L3_4);

            if (Row.L3_6 < 0.0D)
                Row.L3_6 = 0.0D;

            Row.L3_7 = Sub(Row.L3_5 + Row.L3_5_2, Row.L3_6);

            // Abat is 20% of L3_7, a plain multiplication rather than DolMultiply; in the example
            // it is 290.
            double Abat = 0.20 * Row.L3_7;

            // Without the IsL3_7Ov override, L3_9 takes Abat. With the override the entered L3_9
            // is kept, but it is still capped at Abat.
            if (DisOv90k == false)
                Row.L3_9 = Abat;
            if (Row.L3_9 > Abat)
                Row.L3_9 = Abat;

            Row.L3_10 = Sub(Row.L3_5, Row.L3_9);

            Row.Line8 = Row.L3_9;
            Row.Line9 = Row.Line5 + Row.Line6 + Row.Line7 + Row.Line8;
            Row.Line11 = Sub(Row.Line9, Row.Line10);
            // Line12 is the smaller of Line11 and Line4.
            Row.Line12 = Row.Line11;
            if (Row.Line12 > Row.Line4)
                Row.Line12 = Row.Line4;
            TP_D207Row.Line3 = Row.Line12;
        }

        /// <summary>
        /// True when TP_D207 Line6 or TP_D154 Line13 is nonzero. TP_D154 Line13 is written by
        /// FillTP75_2, so this depends on that method's last run.
        /// </summary>
        public bool RequireTP75_2
        {
            get
            {
                TaxQCDataRep.TP_D207Row TP_D207Row = ((TaxQCDataRep.TP_D207Row)KF.TP_D207.Rows[0]);
                TaxQCDataRep.TP_D154Row TP_D154Row = ((TaxQCDataRep.TP_D154Row)KF.TP_D154.Rows[0]);
                TaxQCDataRep.TP75_2Row Row = ((TaxQCDataRep.TP75_2Row)KF.TP75_2.Rows[0]);

                bool ReqP752 = (Nzero(TP_D207Row.Line6) || Nzero(TP_D154Row.Line13));
                if (ReqP752)
                {
                    // As a side effect, when both Id1 and Id2 are non-null and non-empty, TQS is
                    // set to them joined with a hyphen.
                    if (Row.IsId1Null() == false)
                    {
                        if ((Row.IsId2Null() == false) && Row.Id1.Length > 0 && Row.Id2.Length > 0)
                            Row.TQS = Row.Id1 + "-" + Row.Id2;
                    }
                }
                return ReqP752;
            }
        }

        /// <summary>
        /// Fills TP75_2 and posts Line6 and Line33 to TP_D207 and Line44 to TP_D154.
        /// </summary>
        void FillTP75_2()
        {
            TaxQCDataRep.TP75_2Row Row = ((TaxQCDataRep.TP75_2Row)KF.TP75_2.Rows[0]);
            TaxQCDataRep.TP_D207Row TP_D207Row = ((TaxQCDataRep.TP_D207Row)KF.TP_D207.Rows[0]);
            TaxQCDataRep.TP_D154Row TP_D154Row = ((TaxQCDataRep.TP_D154Row)KF.TP_D154.Rows[0]);

            // The address and Q23 text fields are rebuilt only while the table being processed is
            // "P75_2". Addr1 gets ", " plus Pc only when Pc is non-null, and Q23 is "X" only for a
            // non-empty Q23c.
            if ((ProcessingTableName.Equals("P75_2", StringComparison.Ordinal) == true))
            {
                if (Row.IsAddrNull() == false)
                    Row.Addr1 = Row.Addr + (Row.IsPcNull() ? "" : ", " + Row.Pc);
                if (Row.IsQ23cNull() == false)
                {
                    if (Row.Q23c.Length > 0)
                        Row.Q23 = "X";
                    else
                        Row.Q23 = "";
                }
                else
                    Row.Q23 = "";
            }

            // Line3 is the smaller of Line1 and Line2, less QQ, capped at FQ, and the result goes
            // to TP_D207 Line6_1.
            Row.Line4 =  QQ;
            Row.Line3 = Row.Line1;
            if (Row.Line3 > Row.Line2)
                Row.Line3 = Row.Line2;
            Row.Line5 = Sub(Row.Line3, Row.Line4);
            Row.Line6 = Row.Line5;
            if (Row.Line6 > FQ) Row.Line6 = FQ;
            
            TP_D207Row.Line6_1 = Row.Line6;
            // Line29 is 5% of Line22, raised to GQ if that is larger, and is then subtracted from
            // Line21.
            Row.Line24 = Row.Line22 * 0.05;
            Row.Line29 = Row.Line24;
            if (Row.Line29 < GQ)
                Row.Line29 = GQ;

            Row.Line30 = Sub(Row.Line21, Row.Line29);
            Row.Line32 = Row.Line30 + Row.Line31;

            Row.Line20 = DF.Line275;

            // When Line32 is zero, Line20_1 and Line29_1 are shown as 0 instead of their source
            // values.
            Row.Line20_1 = (Nzero(Row.Line32) == false) ? 0 : Row.Line20;
            Row.Line29_1 = (Nzero(Row.Line32) == false) ? 0 : Row.Line29;

            // Without the IsL33Ov override, Line33 follows Line32. In both cases it is capped at
            // Line20, and unlike QAR there is no engMgr.Loading exception.
            if (IsChecked(Row, "IsL33Ov") == false)
            {
                Row.Line33 = Row.Line32;
            }
            if (Row.Line33 > Row.Line20)
                Row.Line33 = Row.Line20;

            TP_D207Row.Line6_2 = Row.Line33;
            Row.Line34 = Sub(Row.Line32, Row.Line33);

            // The three possible Line42 sources are cleared first. Line42 itself changes only
            // inside a branch below, and otherwise keeps its earlier value.
            Row.Line50 = Row.Line51 = 0.0;
            Row.Line52 = Row.Line52_1 = Row.Line52_2 = 0.0;
            if (Nzero(Row.Line41))
            {
                // Line41 is prorated by the share of Line6, Line30 or both over Line1, Line21 or
                // the smaller of the two. Each division needs a divisor above 1.
                if (Nzero(Row.Line6) && Nzero(Row.Line30))
                {
                    Row.Line52_1 = Row.Line6 + Row.Line30;
                    Row.Line52_2 = Row.Line1;
                    if (Row.Line52_2 > Row.Line21)
                        Row.Line52_2 = Row.Line21;
                    if (Row.Line52_2 > 1)
                    {
                        Row.Line52 = Row.Line41 * Row.Line52_1 / Row.Line52_2;
                        Row.Line42 = Row.Line52;
                    }
                }
                else if (Nzero(Row.Line6))
                {
                    // Example: Line41 1000, Line6 300 and Line1 1200 give Line50 250 and Line42
                    // 250, then Line43 750.
                    if (Row.Line1 > 1)
                    {
                        Row.Line50 = Row.Line41 * Row.Line6 / Row.Line1;
                        Row.Line42 = Row.Line50;
                    }
                }
                else if (Nzero(Row.Line30))
                {
                    if (Row.Line21 > 1)
                    {
                        Row.Line51 = Row.Line41 * Row.Line30 / Row.Line21;
                        Row.Line42 = Row.Line51;
                    }
                }
            }

            // Line44, which is Line40 less the part of Line41 that was not prorated, goes to
            // TP_D154 Line13.
            Row.Line43 = Sub(Row.Line41, Row.Line42);
            Row.Line44 = Sub(Row.Line40, Row.Line43);
            TP_D154Row.Line13 = Row.Line44;
        }

        /// <summary>
        /// Adds one message for each of Dt, DTo and DFrom that is non-null, longer than one
        /// character and does not start with "1970". Null and shorter values are skipped.
        /// </summary>
        void ChkFldsTP75_2(StringCollection Messages)
        {
            TaxQCDataRep.TP75_2Row Row = ((TaxQCDataRep.TP75_2Row)KF.TP75_2.Rows[0]);

            string MissingFld = "Field '{0}' must be '{1}'";

            // The French message text is used when the form language is French; both texts take
            // the field value and "1970" as format arguments.
            if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
            {
                MissingFld = "la case '{0}' ne pouvez pas être '{1}'";
            }

            if (Row.IsDtNull() == false)
            {
                if (Row.Dt.Length > 1)
                {
                    if (!Row.Dt.StartsWith("1970", StringComparison.Ordinal))
                        Messages.Add(string.Format(MissingFld, Row.Dt, "1970"));
                }
            }

            if (Row.IsDToNull() == false)
            {
                if (Row.DTo.Length > 1)
                {
                    if (!Row.DTo.StartsWith("1970", StringComparison.Ordinal))
                        Messages.Add(string.Format(MissingFld, Row.DTo, "1970"));
                }
            }

            if (Row.IsDFromNull() == false)
            {
                if (Row.DFrom.Length > 1)
                {
                    if (!Row.DFrom.StartsWith("1970", StringComparison.Ordinal))
                        Messages.Add(string.Format(MissingFld, Row.DFrom, "1970"));
                }
            }

        }



        /// <summary>
        /// True when TP78 Line42 is nonzero.
        /// </summary>
        public bool RequireTP78
        {
            get
            {
                TaxQCDataRep.TP78Row Row = ((TaxQCDataRep.TP78Row)KF.TP78.Rows[0]);

                return (Nzero(Row.Line42));
            }
        }

	}
}
