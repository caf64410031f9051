/*
 * Fills the numbered line fields of the DF row in one ordered pass, reading amounts from slip
 * tables through GetValue and GetMultiValue and summing them into an income total, deduction and
 * net income totals, a tax total, credit totals and a final signed balance. ProcessP428 drives the
 * pass. It calls ComputeNetIncome twice around TAR, and ComputeNetIncome in turn calls
 * ComputeDeductions twice around IAR. Each step reads fields that earlier steps wrote, so the
 * order of statements matters. DF.Line430 and DF.Line439 are read before this pass rewrites them,
 * so at that point they still hold the values from the previous pass. The DF and PF rows and the
 * first QC_NETFILE row are shared by all three methods.
 */
using System;
using System.Data;
using A;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        /// <summary>
        /// Recomputes every DF line from the current tables in a fixed order, and each total is
        /// built only after the lines it sums. Several nested calls write fields that later
        /// statements read, so moving a block can change the results.
        /// </summary>
        protected override void ProcessP428()
        {
            // With no row there is nothing to fill, so the whole pass is skipped.
            if (DF == null) return;

            DF.Line350 = DolMultiplyQC(DQ, ProrateFactor);
            DQR();
            // When VF is set, lines are copied from the YF row. Line51 is YF.Line275 plus
            // YF.Line19, and a zero result sets the L511 marker.
            if (VF)
            {
                DF.Line51 = YF.Line275 + YF.Line19;
                if (Zero(DF.Line51)) DF.L511 = MyR.SpoU;
                else DF.L511 = "";
                DF.Line123 = GetValue((DataTable)JF.TP_Q, JF.TP_Q.L15_1Column);
                // The Line431 step is skipped while loading. Line431 is the magnitude of a
                // negative YF.Line430, or zero otherwise, capped at DF.Line430 as it stood from
                // the previous pass. For example, YF.Line430 = -500 and DF.Line430 = 300 give 500,
                // which is capped to 300.
                if (!engMgr.Loading)
                {
                    if (YF.Line430 < 0) DF.Line431 = -YF.Line430;
                    else DF.Line431 = 0;
                    if (DF.Line431 > DF.Line430) DF.Line431 = DF.Line430;
                }
                DF.Line451_3 = GetValue((DataTable)JF.TP_Q, JF.TP_Q.Line637Column);
                DF.Line477 = YF.Line476;
            }
            else if (!IsQcMaried)
            {
                DF.Line51 = 0;
                DF.Line123 = 0;
                DF.Line37 = DF.Line52 = "";
                DF.Line476 = DF.Line477 = DF.Line451_3 = 0;
            }

            // UFR runs only when the change being processed is the UserSchedule7 Line28_8 column
            // and the processing table name matches the T4 table.
            if (ProcessingTableName.Equals(((DataTable)engMgr.DataCache.T4).TableName))
                if (ProcessingColName.Equals(DataCache.UserSchedule7.Line28_8Column.ColumnName))
                    UFR();
            DF.Line97 = GetMultiValue((System.Data.DataTable)engMgr.DataCache.RL1,
                Data.RL1.Line15Column);

            // The base amount comes from FS10 Line10 and falls back to the T4 Line24 total when
            // that is zero. Est is this base times the employee rate, capped at KQ. Line457 is the
            // excess of Line97 over Est. When there is no excess and the base is under 2000,
            // Line457 is Line97 less the Line439 value left from the previous pass. Otherwise it
            // is zero. For example, Line97 = 800 with Est = 700 gives 100.
            double dAn = GetValue((DataTable)engMgr.DataCache.FS10, DataCache.FS10.Line10Column);
            if (Zero(dAn)) dAn = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line24Column);
            double Est = DolMultiplyQC(dAn, TaxProcessor.PPIPRatefEmply);
            if (Est > KQ) Est = KQ;
            if (DblGreater(DF.Line97, Est))
                DF.Line457 = Sub(DF.Line97, Est);
            else if ( dAn < 2000)
            {
                DF.Line457 = DF.Line97;
                DF.Line457 = Sub(DF.Line457, DF.Line439);
            }
            else
                DF.Line457 = 0;

            DF.Line96 = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line16Column);
            DF.Line98 = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line17Column);

            DF.Line98_1 = 0;
            DF.Line96_1 = 0;
            // Walks the T4 rows to build Line96_1 and Line98_1, the per-row amounts capped at JE.
            // A row that cannot be read is skipped. A T4 row is paired with the RL1 row at the
            // same index, so the two tables must keep their rows in matching order.
            DataRowCollection rows = GetRows(((DataTable)engMgr.DataCache.T4).TableName);
            bool HaveUserInput = false;
            for (int i = 0; i < rows.Count; i++)
            {
                System.Data.DataRow dr = null;
                try { dr = rows[i]; }
                catch (System.Exception) { continue; }
                double v = 0;
                TaxDataRep.T4Row T4 = dr as TaxDataRep.T4Row;
                // YesRL is true only when Line10 is present and its province symbol equals
                // MyR.Q196. Only then is the paired RL1 LineG tried, and any exception leaves v at
                // zero.
                bool YesRL = !T4.IsLine10Null() && ProvicialSymbol(T4.Line10) == MyR.Q196;
                if (YesRL && i < ((DataTable)engMgr.DataCache.RL1).Rows.Count)
                {
                    try { v = ((TaxDataRep.RL1Row)((DataTable)engMgr.DataCache.RL1).Rows[i]).LineG; }
                    catch (System.Exception) { }
                }

                // HaveUserInput records whether any row got a nonzero amount from RL1 LineG or T4
                // Line26, before the computed fallback below is applied.
                if (Zero(v)) v = T4.Line26;
                if (!HaveUserInput) HaveUserInput = Nzero(v);

                // The fallback is Line14 plus Line81, used only for a user aged 18 or over when
                // AgingQ is unchecked. A checked AgingQ forces the row to zero in every case.
                if (Zero(v) && !IsChecked(dr, DataCache.T4.AgingQColumn) )
                {
                    if (UserAge() >= 18)
                    {
                        v = T4.Line14 + T4.Line81;
                    }
                }
                if (IsChecked(dr, DataCache.T4.AgingQColumn)) v = 0;

                if (v > JE)
                    v = JE;
                // A row goes to Line98_1 only when it is YesRL and has a zero Line16. Every other
                // row adds to Line96_1.
                if (!YesRL || Nzero(T4.Line16))
                {
                    DF.Line96_1 += v;
                }
                else
                {
                    DF.Line98_1 += v;
                }

            }

            // When every amount came from the fallback, a combined total under 3500 is dropped.
            // For example, fallbacks of 1200 and 2000 give 3200, so both totals become zero. A
            // single row with a Line26 of 100 would keep the totals.
            if (!HaveUserInput)
            {
                if (DF.Line98_1 + DF.Line96_1 < 3500.00)
                {
                    DF.Line98_1 = 0; DF.Line96_1 = 0;
                }
            }
            DF.Line100 = GetMultiValue((DataTable)engMgr.DataCache.RL1, DataCache.RL1.LineMColumn);
            rows = ((DataTable)engMgr.DataCache.T4).Rows;
            DataRowCollection rows1 = ((DataTable)engMgr.DataCache.RL1).Rows;
            TaxQCDataRep.QC_NETFILERow qCNETFILE = ((TaxQCDataRep.QC_NETFILERow)((DataTable)KF.QC_NETFILE).Rows[0]);

            // Sets LineG1 on each RL1 row paired by index, stopping at the shorter of the two
            // tables. A nonzero LineG is copied. Otherwise, with AgingQ unchecked and LineA above
            // KE, LineA is used, capped at JE. In all remaining cases LineG1 becomes 0. L981E is
            // rewritten by each row that reaches one of these branches, so the last such row
            // decides its final value.
            for (int i = 0; i < rows.Count && i < rows1.Count; i++)
            {
                TaxDataRep.RL1Row RL1 = ((TaxDataRep.RL1Row)((DataTable)engMgr.DataCache.RL1).Rows[i]);
                System.Data.DataRow E = rows[i];
                if (!RL1.IsLineGNull()) if (Nzero(RL1.LineG)) { RL1.LineG1 = RL1.LineG; qCNETFILE.L981E = ""; continue; }
                if (!IsChecked(E, DataCache.T4.AgingQColumn))
                    if (RL1.LineA > KE)
                    {
                        RL1.LineG1 = RL1.LineA; if (RL1.LineG1 > JE) RL1.LineG1 = JE;
                        qCNETFILE.L981E = "";
                        continue;
                    }

                if (IsChecked(E, DataCache.T4.AgingQColumn))
                    if (!DblEqual(RL1.LineA, RL1.LineJ))
                    {
                        qCNETFILE.L981E = MyR.NO;
                    }
                RL1.LineG1 = 0;
            }

            DF.Line100 = GetMultiValue((DataTable)engMgr.DataCache.RL1, DataCache.RL1.LineMColumn);
            // Line101_1 adds AFR, the RL1 LineA and LineR2 totals, and RL25 LineD less LineD2. The
            // T4 Line87 total is added only when federal Line362 or Line395 is positive.
            DF.Line101_1 = AFR + GetMultiValue((DataTable)engMgr.DataCache.RL1, DataCache.RL1.LineAColumn) +
                       GetMultiValue((DataTable)engMgr.DataCache.RL1, DataCache.RL1.LineR2Column) +
                       Sub( GetMultiValue((DataTable)KF.RL25, KF.RL25.LineDColumn), 
                            GetMultiValue((DataTable)KF.RL25, KF.RL25.LineD2Column));
            if (userFederalTax.Line362 > 0 || userFederalTax.Line395 > 0)
                DF.Line101_1 += GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line87Column);
            double Foreign = GetValue((DataTable)engMgr.DataCache.UserT1Line104, DataCache.UserT1Line104.ForeignColumn);
            if (Nzero(Foreign)) DF.Line94 = MyR.NO;
            double TP_Union = GetValue((DataTable)KF.QC_NETFILE, KF.QC_NETFILE.Line101_3Column);
            // Line101 includes the Foreign amount, and any nonzero Foreign amount also sets
            // Line94. TP_Union is counted in both Line101 and Line102.
            DF.Line101 = DF.Line101_1 + DF.Line101_2 + Foreign + TP_Union;

            DF.Line102_1 = EFR;
            DF.Line102 = DF.Line102_1 + DF.Line102_2 + TP_Union;
            // Line102 never exceeds Line101. For example, 52000 against 50000 becomes 50000.
            if (DF.Line102 > DF.Line101) DF.Line102 = DF.Line101;

            DF.Line105 = OQR;
            // This snapshot of Line105 is what both ComputeNetIncome passes add into Line199.
            double m = DF.Line105;
            DF.Line107 = MFR;

            DF.Line110 = GetMultiValue((DataTable)KF.RL6, KF.RL6.LineAColumn);
            DF.Line111 = Sub(GetMultiValue((DataTable)engMgr.DataCache.UserT4E, DataCache.UserT4E.Line14Column),
                       GetMultiValue((DataTable)engMgr.DataCache.UserT4E, DataCache.UserT4E.Line36Column));
            DF.Line114 = GetMultiValue((DataTable)engMgr.DataCache.UserT4AOAS, DataCache.UserT4AOAS.Line18Column) +
                       GetMultiValue((DataTable)KF.RL1O, KF.RL1O.LineRYColumn);
            DF.Line119 = GetMultiValue((DataTable)KF.RL2, KF.RL2.LineC1Column);

            DF.Line122 = GetMultiValue((DataTable)KF.RL2, KF.RL2.LineAColumn) +
                            GetMultiValue((DataTable)KF.RL2, KF.RL2.LineB1Column) +
                            GetMultiValue((DataTable)KF.RL2, KF.RL2.LineB2Column) +
                            GetMultiValue((DataTable)KF.RL2, KF.RL2.LineK1Column) +
                            GetMultiValue((DataTable)KF.RL3, KF.RL3.LineJColumn) +
                            GetMultiValue((DataTable)KF.RL16, KF.RL16.LineDColumn) +
                            GetValue((DataTable)engMgr.DataCache.UserT1Line115, DataCache.UserT1Line115.Line05Column) +
                            GetValue((DataTable)engMgr.DataCache.UserT1Line115, DataCache.UserT1Line115.Line05_1Column) +
                            GetValue((DataTable)engMgr.DataCache.UserT1Line115, DataCache.UserT1Line115.Line06Column) +
                            GetValue((DataTable)engMgr.DataCache.UserT1Line115, DataCache.UserT1Line115.Line07Column);
            if (engMgr.IsDeceased)
                DF.Line122 += GetMultiValue((DataTable)KF.RL2, MyR.Line75);
            // a and b each sum slip amounts and two DF lines, rounded to cents with midpoints away
            // from zero. In each, only the fourth term is divided, by dividDeterm for a and by
            // dividOrdin for b. Both are kept in locals because Line415 reuses them further down.
            double a = Math.Round(GetMultiValue((DataTable)KF.RL3, MyR.Q21980) +
                GetMultiValue((DataTable)KF.RL16, MyR.Q22933) +
                GetMultiValue((DataTable)KF.RL25, MyR.Q21980) +
                GetMultiValue(MyR.Q29, OntarioMattchTP212) / dividDeterm +
                DF.Line128_1 + DF.Line1286a1, 2, MidpointRounding.AwayFromZero);

            double b = Math.Round(GetMultiValue((DataTable)KF.RL3, MyR.Q23014) +
                       GetMultiValue((DataTable)KF.RL16, MyR.Q22961) +
                       GetMultiValue((DataTable)KF.RL25, MyR.Q23014) +
                       GetMultiValue(MyR.Q29, MyR.Q21181) / dividOrdin +
                       DF.Line128_2 + DF.Line1286b1, 2, MidpointRounding.AwayFromZero);

            DF.Line166 = a;
            DF.Line167 = b;

            // Line128 re-multiplies the rounded a by dividDeterm and the rounded b by dividOrdin,
            // then rounds the sum to cents again.
            double c = Math.Round(DF.Line166, 2, MidpointRounding.AwayFromZero) * dividDeterm +
                       Math.Round(DF.Line167, 2, MidpointRounding.AwayFromZero) * dividOrdin;

            DF.Line128 = Math.Round(c, 2, MidpointRounding.AwayFromZero);

            DF.Line130_1 = GetMultiValue((DataTable)KF.RL3, MyR.Q16501) + GetMultiValue((DataTable)KF.RL3, MyR.Line75) +
                       GetMultiValue((DataTable)KF.RL3, MyR.Q16512) + GetMultiValue((DataTable)KF.RL3, MyR.Q162) +
                       GetMultiValue((DataTable)KF.RL16, MyR.Line75) + GetMultiValue((DataTable)KF.RL16, MyR.Q16512) +
                       GetMultiValue((DataTable)KF.RL16, MyR.Q23664) + GetMultiValue((DataTable)KF.RL1O, MyR.Q24419) +
                       GetMultiValue((DataTable)KF.RL1O, MyR.Q24432) +
                       GetT5008Amount();
            TaxDataRep.UserSchedule4Row US4 = ((TaxDataRep.UserSchedule4Row)((System.Data.DataTable)engMgr.DataCache.UserSchedule4).Rows[rowId]);
            DF.Line130_3 = Sub(US4.Line121_4 + US4.Line121_5 + US4.Line121_6 + US4.Line121_7 + US4.Line121_8, US4.Line121_10);
            DF.Line130 = DF.Line130_1 + DF.Line130_2 + DF.Line130_3;
            FQR();
            VFR();
            // A zero or negative PF.L142_5 yields zero.
            if (PF.L142_5 > 0) DF.Line142 = PF.L142_5;
            else DF.Line142 = 0;
            DF.Line147 = GetMultiValue((DataTable)KF.RL5, MyR.Q3930) + GetMultiValue((DataTable)KF.RL5, MyR.Line140);
            TaxQCDataRep.TP_D289Row TP_D289 = ((TaxQCDataRep.TP_D289Row)((DataTable)KF.TP_D289).Rows[0]);

            // Line289T adds five parts. Line289C codes which part is present: 1 to 5 when exactly
            // one is nonzero, 99 when two or more are, and 0 when none is. For example, only
            // TP_D289.Line2 nonzero gives 3, while Line289_1 and Line289 both nonzero give 99.
            DF.Line289T = DF.Line289 + DF.Line289_1 + TP_D289.Line1 + TP_D289.Line2 + TP_D289.Line3;
            int ln = Nzero(DF.Line289_1) ? 1 : 0;
            if (Nzero(TP_D289.Line1)) ln = ln == 0 ? 2 : 99;
            if (Nzero(TP_D289.Line2)) ln = ln == 0 ? 3 : 99;
            if (Nzero(TP_D289.Line3)) ln = ln == 0 ? 4 : 99;
            if (Nzero(DF.Line289)) ln = ln == 0 ? 5 : 99;
            DF.Line289C = ln;
            DF.Line148 = LQR;
            TaxQCDataRep.TP_D207Row D207 = ((TaxQCDataRep.TP_D207Row)((DataTable)KF.TP_D207).Rows[0]);
            System.Data.DataRow D154 = ((DataTable)KF.TP_D154).Rows[0];
            // D207.Line6_2 is reset before net income is computed.
            D207.Line6_2 = 0;

            // Net income is computed once before TAR and once after it. The second pass rebuilds
            // every total from the current fields, so the values left on DF are the ones computed
            // after TAR.
            ComputeNetIncome(m);
            TAR();
            ComputeNetIncome(m);

            // For a married return where own Line275 differs from Line51, a higher own Line275
            // drops the amount to zero. Otherwise a zero amount is replaced by
            // userInfo.SpouceUCCB. When the two are equal, userIncome.Line117_1 is kept.
            double TF27a = userIncome.Line117_1;
            if (IsMariedNo5522)
                if (!DblEqual(DF.Line275, DF.Line51))
                {
                    if (DF.Line275 > DF.Line51) TF27a = 0;
                    else
                    {
                        if (Zero(TF27a))
                        {
                            TF27a = userInfo.SpouceUCCB;
                        }
                    }
                }
            DF.Line278 = TF27a + GetMultiValue(KG, MyR.RC381);
            DF.Line276 = KFR;
            // Each part is rounded to dollars and cents before adding, and the same holds for
            // Line298 below.
            DF.Line279 = ToDolCent(DF.Line275) + ToDolCent(DF.Line276) + ToDolCent(DF.Line278);
            VAR();



            // Line286 codes which part of Line287 is present: 1, 3 or 4 when exactly one is
            // nonzero, 80 for more than one, and 0 for none.
            DF.Line287 = DF.Line287_1 + DF.Line287_2 + DF.Line287_3;
            int j = Nzero(DF.Line287_1) ? 1 : 0;
            if (Nzero(DF.Line287_2)) j = j == 0 ? 3 : 80;
            if (Nzero(DF.Line287_3)) j = j == 0 ? 4 : 80;
            DF.Line286 = j;

            XUR();

            DF.Line293_1 = GetMultiValue((DataTable)Data.RL1, Data.RL1.LineR1Column);
            DF.Line293 = DF.Line293_1 + DF.Line293_2;
            DF.Line295_2 = GetValue((DataTable)KF.TP_D154, MyR.Q4842);
            DF.Line295_4 = GetValue((DataTable)engMgr.DataCache.T1206, DataCache.T1206.Line39Column);
            DF.Line295 = DF.Line295_1 + DF.Line295_2 + DF.Line295_3 + DF.Line295_4 + DF.Line295_5;
            DF.Line297 = GFR;
            DF.Line298 = ToDolCent(DF.Line287) + ToDolCent(DF.Line289T) + ToDolCent(DF.Line290) + ToDolCent(DF.Line292) + ToDolCent(DF.Line293) + ToDolCent(DF.Line295) +
               ToDolCent(DF.Line297);
            DF.Line299 = Sub(DF.Line279, DF.Line298);
            
            LER();

            // Line358 is capped at VQ before it is taken from Line350.
            DF.Line358 = GetMultiValue((DataTable)KF.RL5, MyR.Q16523) + DAR();
            if (DblGreater(DF.Line358, VQ)) DF.Line358 = VQ;
            DF.Line359 = Sub(DF.Line350, DF.Line358);

            GGR();
            // Line376 is zero unless WorkingIncome324 is checked. With ZeroUCC unchecked it
            // becomes SF prorated. With ZeroUCC checked, an existing value is kept unless it
            // exceeds SF, in which case it is replaced by SF prorated.
            if (!IsChecked((DataTable)engMgr.DataCache.UserFedWorkSheet, DataCache.UserFedWorkSheet.WorkingIncome324Column))
                DF.Line376 = 0;
            else if (!IsChecked(DF, Data428.ZeroUCCColumn))
                DF.Line376 = DolMultiplyQC(SF, ProrateFactor);
            else if (DF.Line376 > SF)
            {
                DF.Line376 = DolMultiplyQC(SF, ProrateFactor);
            }
            NFR();
            XWR();
            JER();
            DF.Line377 = DF.Line359 + DF.Line361 + DF.Line367 + DF.Line376;
            DF.Line377_1 = DolMultiplyQC(DF.Line377, .15);
            DF.Line388 = DF.Line378 + DF.Line381 + DF.Line385;
            DF.Line389 = DolMultiplyQC(DF.Line388, .2);
            QAR();
            // Line390 is capped at AF. The marker and both QC_NETFILE splits are cleared first, so
            // at most one split holds Line390. Line362 takes precedence over Line395 and L10105.
            // If none of the three is positive, both splits stay zero even when Line390 is
            // nonzero.
            if (DF.Line390 > AF)
                DF.Line390 = AF;
            DF.Line3901 = "";
            qCNETFILE.L390_2 = qCNETFILE.L390_3 = 0;
            if (Nzero(DF.Line390))
            {
                if (userFederalTax.Line362 > 0)
                {
                    DF.Line3901 = MyR.L390_2;
                    qCNETFILE.L390_2 = DF.Line390;
                }
                else if (userFederalTax.Line395 > 0 || userIncome.L10105 > 0)
                {
                    DF.Line3901 = MyR.L390_3;
                    qCNETFILE.L390_3 = DF.Line390;
                }
            }

            AWR();
            DF.Line397_1 = Sub(userNetIncome.Line212 + userNetIncome.Line212_2, DF.L397_1);
            DF.Line397 = DolMultiplyQC(DF.Line397_1, .1);
            SAR();
            WSR();
            DF.Line399 = DF.Line377_1 + DF.Line389 + DF.Line390 + DF.Line391 + DF.Line392 + DF.Line395 + DF.Line396 + DF.Line397 +
               DF.Line398 + DF.Line398_1;

            DF.Line406 = DF.Line399;
            DF.Line413 = Sub(DF.Line401, DF.Line406);

            VGR();
            PFR();

            // Line415 applies RF and XF to the same rounded a and b that built Line128.
            DF.Line415 = Math.Round(a, 2, MidpointRounding.AwayFromZero) * RF +
                       Math.Round(b, 2, MidpointRounding.AwayFromZero) * XF;
            DF.Line415 = Math.Round(DF.Line415, 2, MidpointRounding.AwayFromZero);

            DF.Line422 = GetMultiValue((DataTable)KF.RL26, MyR.Line140) +
                       GetMultiValue((DataTable)KF.RL26, MyR.Q16501);

            JFR();
            DF.Line425 = DF.Line414 + DF.Line415 + DF.Line422 + DF.Line424;

            // Line430 is a plain signed difference. Line431 is zeroed when it is negative under
            // VF, and is always zeroed for a return that is not married.
            DF.Line430 = DF.Line413 - DF.Line425;
            if (VF)
            {
                if (DF.Line430 < 0) DF.Line431 = 0;
            }
            if (!IsQcMaried) DF.Line431 = 0;


            DGR();
            // Line438 takes ZF only when Line437 is present and non-empty and NoO56 is unchecked.
            if ( !DF.IsLine437Null() && DF.Line437.Length != 0 && !IsChecked(DF, Data428.NoO56Column))
                DF.Line438 = ZF;
            else
                DF.Line438 = 0;

            DF.Line439 = GetValue((DataTable)KF.TP_R, KF.TP_R.L64Column) + GetValue((DataTable)KF.TP_R, KF.TP_R.PSLine64Column);
            
            DF.Line441 = GetMultiValue((DataTable)KF.RL19, MyR.Q3930) +
                       GetMultiValue((DataTable)KF.RL19, MyR.Line140) +
                       GetMultiValue((DataTable)KF.RL19, MyR.Line150) +
                       GetMultiValue((DataTable)KF.RL19, MyR.Q16501) +
                       GetMultiValue((DataTable)KF.RL19, MyR.Q191) +
                       GetMultiValue((DataTable)KF.RL19, MyR.Q162);
            DF.Line443 = DF.Line443_1 + DF.Line443_2 + DF.Line443_3 + DF.Line443_4 + DF.Line443_5 + DF.Line443_6;
            DF.Line442 = HFR;
            DF.Line445 = 0;

            double add445 = 0;
            // IsUsingRC381 selects the source for Line445 and for the extra amount passed to OGR:
            // the first LE35 row or the PF worksheet fields.
            if (IsUsingRC381)
            {
                TaxQCDataRep.LE35Row LE35 = (TaxQCDataRep.LE35Row)((DataTable)KF.LE35).Rows[0];
                DF.Line445 = LE35.Line110;
                add445 = LE35.Line107 + LE35.Line112;
            }
            else
            {
                DF.Line445 = PF.L445_21;
                add445 = PF.L445_37 + PF.L445_41;
            }

            OGR(add445);
            FER();
            DF.Line447 = RG.Line98; 
            DF.Line450 = DF.Line432 + DF.Line438 + DF.Line439 + DF.Line441 + DF.Line443 + DF.Line445 + DF.Line446 + DF.Line447;

            // When the UserT4E amount equals the RL6 LineG1 amount, it is dropped, so Line451 adds
            // that value once. For example, 250 and 250 contribute 250, not 500.
            double Q196 = GetMultiValue((DataTable)engMgr.DataCache.UserT4E, DataCache.UserT4E.Line36_6Column);
            double O196 = GetMultiValue((DataTable)KF.RL6, KF.RL6.LineG1Column);
            if (DblEqual(Q196, O196)) Q196 = 0;
            DF.Line451 = GetMultiValue((DataTable)engMgr.DataCache.RL1, Data.RL1.Line56_2Column) +
                       GetMultiValue((DataTable)KF.RL2, KF.RL2.LineSColumn) + O196 +
                       GetMultiValue((DataTable)KF.RL25, KF.RL25.Line66Column) + Q196 +
                       GetMultiValue((DataTable)engMgr.DataCache.UserT4AOAS, DataCache.UserT4AOAS.Line56_2Column);
            DF.Line451_2 = Sub(DF.Line451, DF.Line451_1);
            if (IsUsingRC381) SGR();
            DF.Line454 = userTaxResult.Line438;

            ZGR();
            IER();

            DF.Line456 = OF.Line90;
            AER();
            BAR();
            DF.Line462 = LFR;
            YSR();

            DF.Line465 = DF.Line451_2 + DF.Line451_3 + DF.Line452 + DF.Line453 + DF.Line454 + DF.Line455 + DF.Line456 +
               DF.Line457 + DF.Line458 + DF.Line459 + DF.Line460 + DF.Line462 + DF.Line463;

            RGR();

            DF.Line468 = DF.Line465 + DF.Line466;

            // Line470 is signed. A negative value fills the Line474 side and a positive or zero
            // value fills the Line475 side. Neither side is recalculated while loading.
            DF.Line470 = DF.Line450 - DF.Line468;
            if (!engMgr.Loading)
                if (DF.Line470 < 0)
                {
                    DF.Line475 = DF.Line479 = DF.Line477 = DF.Line481 = 0;
                    DF.Line474 = -DF.Line470;
                    // Line476 is capped at Line474 only while the CREL1415fed column is being
                    // processed. Notifications are switched on around that write and then restored
                    // to their saved setting.
                    if (DF.Line476 > DF.Line474)
                    {
                        if (ProcessingColName.Equals(MyR.CREL1415fed))
                        {
                            bool saveF = engMgr.DisableNotification;
                            engMgr.DisableNotification = false;
                            DF.Line476 = DF.Line474;
                            engMgr.DisableNotification = saveF;
                        }
                    }
                    // Under VF, Line476 is further capped at YF.Line475, but only when the spouse
                    // engine is not loading and the same column is being processed.
                    if (VF)
                    {
                        if (!spouseEngMgr.Loading)
                            if (ProcessingColName.Equals(MyR.CREL1415fed))
                                if (DF.Line476 > YF.Line475)
                                {
                                    bool saveF = engMgr.DisableNotification;
                                    engMgr.DisableNotification = false;
                                    DF.Line476 = YF.Line475;
                                    engMgr.DisableNotification = saveF;
                                }
                    }
                    // Line480 takes Line478 only when QcManOnly is checked, Line478 is 3000 or
                    // less and Line476 is zero. Otherwise it is zero.
                    DF.Line478 = Sub(DF.Line474, DF.Line476);
                    if (IsChecked(DF, Data428.QcManOnlyColumn) && DF.Line478 <= 3000 && Zero(DF.Line476))
                    {
                        DF.Line480 = DF.Line478;
                    }
                    else DF.Line480 = 0;

                }
                else
                {
                    // A zero or positive balance clears the refund-side lines. Line477 is capped
                    // at Line475 only while the GSTCreditAmounts column is processed, and then
                    // Line479 is what remains.
                    DF.Line474 = DF.Line478 = DF.Line480 = DF.Line476 = DF.Line474 = 0;
                    DF.Line475 = DF.Line470;
                    if (DF.Line477 > DF.Line475) 
                    {
                        if (ProcessingColName.Equals(MyR.GSTCreditAmounts))
                        {
                                bool saveF = engMgr.DisableNotification;
                                engMgr.DisableNotification = false;
                                DF.Line477 = DF.Line475;
                                engMgr.DisableNotification = saveF;
                            
                        }
                    }
                    DF.Line479 = Sub(DF.Line475, DF.Line477);
                }
            UGR();
        }

        /// <summary>
        /// Builds the Line199 total from line105 and the DF income lines, each rounded to cents. It
        /// then fills the deduction lines and runs ComputeDeductions once before IAR and once after
        /// it, so the final Line254, Line256 and Line275 reflect the state after IAR.
        /// </summary>
        private void ComputeNetIncome(double line105)
        {
            TaxQCDataRep.QC_NETFILERow qCNETFILE = ((TaxQCDataRep.QC_NETFILERow)((DataTable)KF.QC_NETFILE).Rows[0]);
            DF.Line154 = RFR;
            KER();

            DF.Line164 = GetValue(MyR.F56, MyR.QPSupGItem);

            DF.Line199 = ToDolCent(DF.Line101) + ToDolCent(line105) + ToDolCent(DF.Line107) +
                       ToDolCent(DF.Line110) + ToDolCent(DF.Line111) + ToDolCent(DF.Line114) +
                       ToDolCent(DF.Line119) + ToDolCent(DF.Line122) + ToDolCent(DF.Line123) +
                       ToDolCent(DF.Line128) + ToDolCent(DF.Line130) + ToDolCent(DF.Line136) +
                       ToDolCent(DF.Line139) + ToDolCent(DF.Line142) + ToDolCent(DF.Line147) +
                       ToDolCent(DF.Line148) + ToDolCent(DF.Line154) + ToDolCent(DF.Line164);

            DF.Line201 = SFR;
            DF.Line205_1 = Sub(GetMultiValue((DataTable)engMgr.DataCache.RL1, Data.RL1.LineDColumn), 
                               GetMultiValue((DataTable)engMgr.DataCache.RL1, Data.RL1.LineD1Column));
            DF.Line205 = DF.Line205_1 + DF.Line205_2;
            DF.Line207 = XFR;
            DF.Line214 = GetValue((DataTable)engMgr.DataCache.UserSchedule7, DataCache.UserSchedule7.Line28_8Column);
            DF.Line212 = GetValue((DataTable)engMgr.DataCache.UserSchedule7, DataCache.UserSchedule7.MealLine5Column) +
                         GetValue((DataTable)engMgr.DataCache.UserSchedule7, DataCache.UserSchedule7.Line5TravelsColumn);
            DFR();

            DF.Line225 = PF.L225_5;
            DF.Line231_1 = GetMultiValue((DataTable)KF.RL15, MyR.Q3823);
            // L231D mirrors Line231_2 plus Line231_3. Line231 adds those two, the RL15 amount and
            // the three other QC_NETFILE parts.
            qCNETFILE.L231D = DF.Line231_2 + DF.Line231_3;
            DF.Line231 = DF.Line231_1 + DF.Line231_2 + DF.Line231_3 + qCNETFILE.L231A + qCNETFILE.L231B + qCNETFILE.L231C;

            ProcessTP232_1();
            // Line236 enters the first deduction pass as zero.
            DF.Line236 = 0;
            ComputeDeductions(qCNETFILE);

            IAR();
            ComputeDeductions(qCNETFILE);
        }

        /// <summary>
        /// Computes Line241 and the Line248 amount and code, sums the deductions into Line254,
        /// takes them from Line199 to give Line256, and derives Line275, which is never below zero.
        /// It reads the first rows of TP_L, TP_F and LE35 and the FS8Q row at rowId.
        /// </summary>
        private void ComputeDeductions(TaxQCDataRep.QC_NETFILERow netFile)
        {
            TaxQCDataRep.TP_LRow TP_L = ((TaxQCDataRep.TP_LRow)((DataTable)KF.TP_L).Rows[0]);

            DF.Line241_1 = userNetIncome.Line224;
            DF.Line241 = Sub(DF.Line241_1 + DF.Line241_2, netFile.Line241_3);

            System.Data.DataRow TPF = ((DataTable)KF.TP_F).Rows[0];
            BER();
            IFR();

            if (IsUsingRC381)
            {
                TaxQCDataRep.LE35Row LE35 = (TaxQCDataRep.LE35Row)((DataTable)KF.LE35).Rows[0];
                // In the RC381 case, the code is 14 when TP_L Line27 or Line40 is nonzero and 1
                // otherwise. Code 1 adds LE35.Line72 to CF.Line26, and code 14 adds LE35.Line116.
                DF.Line248_1 = (Nzero(TP_L.Line27) || Nzero(TP_L.Line40) ? (14) : 1);
                DF.Line248 = CF.Line26 + (DF.Line248_1 == 1 ? LE35.Line72 : LE35.Line116);
            }
            else if (Nzero(TP_L.Line27) || Nzero(TP_L.Line40))
            {
                DF.Line248 = CF.Line26 + PF.L445_50;
                // When Line98 is zero the code is 2. Otherwise it is 14 for a Line27 above 0.0001
                // and 1 otherwise. For example, Line27 = 0 and Line40 = 500 with a nonzero Line98
                // give code 1.
                DF.Line248_1 = Nzero(DF.Line98) ? (TP_L.Line27 > 0.0001 ? 14 : 1) : 2;
            }
            else
            {
                TaxDataRep.FS8QRow TQq = (TaxDataRep.FS8QRow)((DataTable)engMgr.DataCache.FS8Q).Rows[rowId];
                // The worksheet takes the smaller of two amounts. One is Line98 capped at the sum
                // of the two maximum contributions, times LQ. The other is Line98_1 from the T4
                // loop, capped at the pensionable income limit, less FS8Q Line2_4, times MF.
                PF.L248_1 = DF.Line98;
                double V = TaxProcessor.QPPMaxContrib + TaxProcessor.CPPS8Line3_10Max;
                if (PF.L248_1 > V) PF.L248_1 = V;
                PF.L248_2 = DolMultiply(PF.L248_1, LQ);
                PF.L248_3 = DF.Line98_1;
                if (PF.L248_3 > TaxProcessor.CppPensionableInc) PF.L248_3 = TaxProcessor.CppPensionableInc;
                PF.L248_4 = TQq.Line2_4;
                PF.L248_5 = Sub(PF.L248_3, PF.L248_4);
                PF.L248_6 = DolMultiply(PF.L248_5, MF);
                PF.L248_7 = PF.L248_2;
                if (PF.L248_7 > PF.L248_6) PF.L248_7 = PF.L248_6;
                DF.Line248_1 = 1;
                DF.Line248 = CF.Line26 + PF.L248_7;
            }
            // A zero Line248 resets its code to 0, whichever branch set the code.
            if (Zero(DF.Line248)) DF.Line248_1 = 0;
            HER();
            DF.Line246 = TFR;
            DF.Line250 = ZFR;
            VER();

            DF.Line254 = ToDolCent(DF.Line201) + ToDolCent(DF.Line205) + ToDolCent(DF.Line207) +
               ToDolCent(DF.Line214) + ToDolCent(DF.Line225) + ToDolCent(DF.Line228) +
               ToDolCent(DF.Line231) + ToDolCent(DF.Line234) + ToDolCent(DF.Line236) +
               ToDolCent(DF.Line241) + ToDolCent(DF.Line245) + ToDolCent(DF.Line246) +
               ToDolCent(DF.Line248) + ToDolCent(DF.Line250) + ToDolCent(DF.Line252);

            DF.Line256 = DF.Line199 - DF.Line254;

            // Negative results are floored at zero. For example, Line256 = -1200 and Line260 = 300
            // give -900, which becomes 0.
            DF.Line275 = ToDolCent(DF.Line256) + ToDolCent(DF.Line260);
            if (DF.Line275 < 0) DF.Line275 = 0;
            UGR();
        }

    }


}
