/*
 * Computes worksheet lines by copying amounts from data tables and earlier results into the first
 * row of several KF tables and into PF, then returns totals or writes them to DF. Most members are
 * property getters or void methods with side effects. Reading GFR, ZFR, TFR, KFR or LFR rewrites
 * the rows it touches, so reading one twice recomputes and rewrites the same fields. Call order
 * matters: GFR calls YFR before copying PF.L297_7, KFR reads D246 and D250 values that TFR and ZFR
 * set, and OFR reads D297.Line1, which GFR sets. A recurring pattern turns a set of lines into one
 * code: the number of the only nonzero line, 0 when none is nonzero, and a fixed marker value when
 * two or more are.
 */
using System;
using System.Data;
using System.Linq;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        /// <summary>
        /// IFR writes this default to DF.Line444 when the condition for "2" is not met; being
        /// static, it is shared by every instance of the processor.
        /// </summary>
        static string PPTT3;

        /// <summary>
        /// Fills the D297 row, writes a single-line code to DF.Line296 and returns the sum of the
        /// row's lines. Line1 is half of userTaxableIncome.Line249 and reaches the total only
        /// through Line2_1 and then Line2. YFR must run before Line16 is copied, because Line16
        /// takes PF.L297_7, which YFR computes. Lines not assigned here, such as Line3 to Line9,
        /// keep whatever the row already holds.
        /// </summary>
        double GFR
        {
            get
            {
                TaxQCDataRep.TP_D297Row Obj_D297Line_Of_TP_D297 = KF.TP_D297[0] as TaxQCDataRep.TP_D297Row;
                Obj_D297Line_Of_TP_D297.Line1 = DolMultiplyQC(userTaxableIncome.Line249, 0.5);
                Obj_D297Line_Of_TP_D297.Line2_1 = Obj_D297Line_Of_TP_D297.Line1 + Obj_D297Line_Of_TP_D297.Line2_1_1;
                Obj_D297Line_Of_TP_D297.Line2 = Obj_D297Line_Of_TP_D297.Line2_1 + Obj_D297Line_Of_TP_D297.Line2_2 + Obj_D297Line_Of_TP_D297.Line2_3 + Obj_D297Line_Of_TP_D297.Line2_4;
                YFR();
                Obj_D297Line_Of_TP_D297.Line12 = userTaxableIncome.Line256_2 + userTaxableIncome.Line256_5 + userTaxableIncome.Line256_7;
                Obj_D297Line_Of_TP_D297.Line16 = PF.L297_7;
                Obj_D297Line_Of_TP_D297.Line24 = userNetIncome.Line213;
                Obj_D297Line_Of_TP_D297.Line25 = userNetIncome.Line232_9;

                double vResult = Obj_D297Line_Of_TP_D297.Line2 + Obj_D297Line_Of_TP_D297.Line3 + Obj_D297Line_Of_TP_D297.Line4 + Obj_D297Line_Of_TP_D297.Line5
                                + Obj_D297Line_Of_TP_D297.Line6 + Obj_D297Line_Of_TP_D297.Line7 + Obj_D297Line_Of_TP_D297.Line8 + Obj_D297Line_Of_TP_D297.Line9 + Obj_D297Line_Of_TP_D297.Line12
                                + Obj_D297Line_Of_TP_D297.Line13 + Obj_D297Line_Of_TP_D297.Line14 + Obj_D297Line_Of_TP_D297.Line16 + Obj_D297Line_Of_TP_D297.Line17 + Obj_D297Line_Of_TP_D297.Line19
                                + Obj_D297Line_Of_TP_D297.Line20 + Obj_D297Line_Of_TP_D297.Line21 + Obj_D297Line_Of_TP_D297.Line22 + Obj_D297Line_Of_TP_D297.Line23 + Obj_D297Line_Of_TP_D297.Line24
                                + Obj_D297Line_Of_TP_D297.Line25 + Obj_D297Line_Of_TP_D297.Other;
                // vCount holds a code rather than a count: each nonzero line sets it to that
                // line's number if nothing was found before, or to 88 if something was. Example:
                // only Line12 nonzero gives 12, Line2 and Line12 nonzero give 2 and then 88, and
                // all lines zero leave 0.
                int vCount = 0;
                if (Nzero(Obj_D297Line_Of_TP_D297.Line2))
                {
                    vCount = 2;
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line3))
                {
                    vCount = (vCount == 0 ? 3 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line4))
                {
                    vCount = (vCount == 0 ? 4 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line5))
                {
                    vCount = (vCount == 0 ? 5 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line6))
                {
                    vCount = (vCount == 0 ? 6 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line7))
                {
                    vCount = (vCount == 0 ? 7 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line8))
                {
                    vCount = (vCount == 0 ? 8 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line9))
                {
                    vCount = (vCount == 0 ? 9 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line12))
                {
                    vCount = (vCount == 0 ? 12 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line13))
                {
                    vCount = (vCount == 0 ? 13 : 88);
                }

                if (Nzero(Obj_D297Line_Of_TP_D297.Line14))
                {
                    vCount = (vCount == 0 ? 14 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line16))
                {
                    vCount = (vCount == 0 ? 16 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line17))
                {
                    vCount = (vCount == 0 ? 17 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line19))
                {
                    vCount = (vCount == 0 ? 19 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line20))
                {
                    vCount = (vCount == 0 ? 20 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line21))
                {
                    vCount = (vCount == 0 ? 21 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line22))
                {
                    vCount = (vCount == 0 ? 22 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line23))
                {
                    vCount = (vCount == 0 ? 23 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line24))
                {
                    vCount = (vCount == 0 ? 24 : 88);
                }
                if (Nzero(Obj_D297Line_Of_TP_D297.Line25))
                {
                    vCount = (vCount == 0 ? 25 : 88);
                }
                // Other has no line number of its own, so any nonzero amount in it forces 88, even
                // when no other line is set.
                if (Nzero(Obj_D297Line_Of_TP_D297.Other))
                {
                    vCount = 88;
                }

                // Rewritten on every read of GFR, so DF.Line296 matches the row as last computed
                // here.
                DF.Line296 = vCount;
                return vResult;
            }
        }
        /// <summary>
        /// Sums one capped amount per RL1 row. Each row starts from Line_G1 and adds LineL2 only
        /// when DF.Line290 is positive. It adds LineA itself when LineB is zero and LineA equals
        /// the sum of LineJ, LineK, LineL, LineP, LineV, LineW and L211. The row's amount is then
        /// capped at LineA. Example: Line_G1 200, LineB 0 and LineA 1000 equal to that sum give
        /// 1200, capped to 1000.
        /// </summary>
        double EFR
        {
            get
            {
                double vSum = 0;
                // Read once before the loop, so every row uses the same decision on adding LineL2.
                bool vIsLine290Exist = DF.Line290 > 0;
                foreach (TaxDataRep.RL1Row Obj_RL1Line in engMgr.DataCache.RL1.Rows)
                {
                    double vAmount = Obj_RL1Line.Line_G1;
                    if (vIsLine290Exist)
                    {
                        vAmount += Obj_RL1Line.LineL2;
                    }

                    if (ZeroDol(Obj_RL1Line.LineB))
                    {
                        if (DblEqual(Obj_RL1Line.LineA, Obj_RL1Line.LineJ + Obj_RL1Line.LineK + Obj_RL1Line.LineL + Obj_RL1Line.LineP + Obj_RL1Line.LineV + Obj_RL1Line.LineW + Obj_RL1Line.L211))
                        {
                            vAmount += Obj_RL1Line.LineA;
                        }
                    }

                    if (vAmount > Obj_RL1Line.LineA)
                    {
                        vAmount = Obj_RL1Line.LineA;
                    }

                    vSum += vAmount;
                }

                return vSum;
            }
        }

        /// <summary>
        /// Returns a single-line code for the D250 row: the number tied to the only nonzero line, 0
        /// if none, and 77 if two or more. Numbers mostly follow the field names, but L16_1 maps to
        /// 16 and L16 to 17. L10 and L12_1 are not examined. ZFR calls this after filling the row.
        /// </summary>
        int WFR(TaxQCDataRep.TP_D250Row Obj_TP_D250)
        {
            int vResult = 0;

            if (Nzero(Obj_TP_D250.L03))
            {
                vResult = 3;
            }
            if (Nzero(Obj_TP_D250.L04))
            {
                vResult = (vResult == 0 ? 4 : 77);
            }
            if (Nzero(Obj_TP_D250.L05))
            {
                vResult = (vResult == 0 ? 5 : 77);
            }
            if (Nzero(Obj_TP_D250.L06))
            {
                vResult = (vResult == 0 ? 6 : 77);
            }
            if (Nzero(Obj_TP_D250.L07))
            {
                vResult = (vResult == 0 ? 7 : 77);
            }
            if (Nzero(Obj_TP_D250.L08))
            {
                vResult = (vResult == 0 ? 8 : 77);
            }
            if (Nzero(Obj_TP_D250.L09))
            {
                vResult = (vResult == 0 ? 9 : 77);
            }
            if (Nzero(Obj_TP_D250.L11))
            {
                vResult = (vResult == 0 ? 11 : 77);
            }
            if (Nzero(Obj_TP_D250.L12))
            {
                vResult = (vResult == 0 ? 12 : 77);
            }
            if (Nzero(Obj_TP_D250.L14))
            {
                vResult = (vResult == 0 ? 14 : 77);
            }
            if (Nzero(Obj_TP_D250.L15))
            {
                vResult = (vResult == 0 ? 15 : 77);
            }
            if (Nzero(Obj_TP_D250.L16_1))
            {
                vResult = (vResult == 0 ? 16 : 77);
            }
            if (Nzero(Obj_TP_D250.L16))
            {
                vResult = (vResult == 0 ? 17 : 77);
            }

            return vResult;
        }

        /// <summary>
        /// Fills selected D246 lines from the UserT4AOAS, RL5, RL6, T4E and RL1 tables and returns
        /// the sum of all eighteen D246 lines. Lines not assigned here keep the row's existing
        /// values.
        /// </summary>
        double TFR
        {
            get
            {
                TaxQCDataRep.TP_D246Row Obj_TP_D246Line_Of_TP_D246 = KF.TP_D246[0] as TaxQCDataRep.TP_D246Row;
                Obj_TP_D246Line_Of_TP_D246.L011 = GetMultiValue(engMgr.DataCache.UserT4AOAS, Data.UserT4AOAS.Line20Column);
                Obj_TP_D246Line_Of_TP_D246.L012 = GetMultiValue(KF.RL5, KF.RL5.LineHColumn);
                // RL6 LineD is read once and used twice: it is subtracted from the T4E Line30
                // total to give L0111, and it is also stored on its own as L0114.
                double vL0114 = GetMultiValue(KF.RL6, KF.RL6.LineDColumn);
                Obj_TP_D246Line_Of_TP_D246.L0111 = Sub(GetMultiValue(engMgr.DataCache.UserT4E, Data.UserT4E.Line30Column), vL0114);
                Obj_TP_D246Line_Of_TP_D246.L0113 = GetMultiValue(KF.RL5, KF.RL5.LinePColumn);
                Obj_TP_D246Line_Of_TP_D246.L0114 = vL0114;
                Obj_TP_D246Line_Of_TP_D246.L0117 = GetMultiValue(engMgr.DataCache.RL1, Data.RL1.LO8Column);
                Obj_TP_D246Line_Of_TP_D246.L0118 = GetMultiValue(engMgr.DataCache.RL1, Data.RL1.LO9Column);

                return Obj_TP_D246Line_Of_TP_D246.L011 + Obj_TP_D246Line_Of_TP_D246.L012 + Obj_TP_D246Line_Of_TP_D246.L013 + Obj_TP_D246Line_Of_TP_D246.L014 + Obj_TP_D246Line_Of_TP_D246.L015 + Obj_TP_D246Line_Of_TP_D246.L016 + Obj_TP_D246Line_Of_TP_D246.L017 + Obj_TP_D246Line_Of_TP_D246.L018 + Obj_TP_D246Line_Of_TP_D246.L019 + Obj_TP_D246Line_Of_TP_D246.L0110 + Obj_TP_D246Line_Of_TP_D246.L0111 + Obj_TP_D246Line_Of_TP_D246.L0112 + Obj_TP_D246Line_Of_TP_D246.L0113 + Obj_TP_D246Line_Of_TP_D246.L0114 + Obj_TP_D246Line_Of_TP_D246.L0115 + Obj_TP_D246Line_Of_TP_D246.L0116 + Obj_TP_D246Line_Of_TP_D246.L0117 + Obj_TP_D246Line_Of_TP_D246.L0118;
            }
        }
        /// <summary>
        /// Fills the D250 row, stores its single-line code in DF.Line249 through WFR and returns
        /// the sum of thirteen lines. L10 reaches the total only through L16. L12_1 is not summed
        /// here, but KFR reads it later.
        /// </summary>
        double ZFR
        {
            get
            {
                TaxQCDataRep.TP_D250Row Obj_TP_D250Line_Of_TP_D250 = KF.TP_D250[0] as TaxQCDataRep.TP_D250Row;

                Obj_TP_D250Line_Of_TP_D250.L03 = userNetIncome.Line235;
                Obj_TP_D250Line_Of_TP_D250.L04 = GetValue(Data.Netfile.L5741, Data.Netfile.L5740) + userNetIncome.Line232_11;
                Obj_TP_D250Line_Of_TP_D250.L05 = GetMultiValue(KF.RL2, "L200");
                Obj_TP_D250Line_Of_TP_D250.L06 = userNetIncome.Line232_10;
                Obj_TP_D250Line_Of_TP_D250.L08 = Obj_TP_D250Line_Of_TP_D250.L081 + Obj_TP_D250Line_Of_TP_D250.L082 + Obj_TP_D250Line_Of_TP_D250.L083 + Obj_TP_D250Line_Of_TP_D250.L084;
                // L10 must be set before the next line because L16 includes it; in the reverse
                // order L16 would take the previous L10.
                Obj_TP_D250Line_Of_TP_D250.L10 = GetMultiValue(KF.RL20, "L15205");
                Obj_TP_D250Line_Of_TP_D250.L16 = Obj_TP_D250Line_Of_TP_D250.L161 + Obj_TP_D250Line_Of_TP_D250.L162 + Obj_TP_D250Line_Of_TP_D250.L10;

                // Unless the user has checked the L12_1 checkbox, L12_1 follows L12. A checked
                // value is kept but never allowed above L12: with L12 at 500, a checked 700 ends
                // as 500 and a checked 300 stays 300.
                if (!IsChecked(Obj_TP_D250Line_Of_TP_D250, "L12_1_CheckBox"))
                {
                    Obj_TP_D250Line_Of_TP_D250.L12_1 = Obj_TP_D250Line_Of_TP_D250.L12;
                }
                if (Obj_TP_D250Line_Of_TP_D250.L12_1 > Obj_TP_D250Line_Of_TP_D250.L12)
                    Obj_TP_D250Line_Of_TP_D250.L12_1 = Obj_TP_D250Line_Of_TP_D250.L12;

                DF.Line249 = WFR(Obj_TP_D250Line_Of_TP_D250);
                return Obj_TP_D250Line_Of_TP_D250.L03 + Obj_TP_D250Line_Of_TP_D250.L04 + Obj_TP_D250Line_Of_TP_D250.L05 + Obj_TP_D250Line_Of_TP_D250.L06 + Obj_TP_D250Line_Of_TP_D250.L07 + Obj_TP_D250Line_Of_TP_D250.L08 + Obj_TP_D250Line_Of_TP_D250.L09 + Obj_TP_D250Line_Of_TP_D250.L11 + Obj_TP_D250Line_Of_TP_D250.L12 + Obj_TP_D250Line_Of_TP_D250.L14 + Obj_TP_D250Line_Of_TP_D250.L15 + Obj_TP_D250Line_Of_TP_D250.L16_1 + Obj_TP_D250Line_Of_TP_D250.L16;
            }
        }
        double KFR
        {
            get
            {
                TaxQCDataRep.TP_D276Row Obj_TR_D27 = KF.TP_D276[0] as TaxQCDataRep.TP_D276Row;
                TaxQCDataRep.TP_D250Row Obj_TP_D250 = KF.TP_D250[0] as TaxQCDataRep.TP_D250Row;
                TaxQCDataRep.TP_D246Row Obj_TP_D246Line_Of_TP_D246 = KF.TP_D246[0] as TaxQCDataRep.TP_D246Row;

                Obj_TR_D27.Line1 = GetMultiValue(KF.RL5, "L200");
                Obj_TR_D27.Line2 = Obj_TP_D246Line_Of_TP_D246.L014 + Obj_TP_D246Line_Of_TP_D246.L0113;
                Obj_TR_D27.Line3 = Obj_TP_D246Line_Of_TP_D246.L017;
                Obj_TR_D27.Line4 = Obj_TP_D250.L12_1;
                Obj_TR_D27.Line9 = GetValue(KF.TP_N, "TP_D276_OASClawBack");

                int vResult = 0;
                if (Nzero(Obj_TR_D27.Line1))
                {
                    vResult = 1;
                }
                if (Nzero(Obj_TR_D27.Line2))
                {
                    vResult = (vResult == 0 ? 2 : 28);
                }
                if (Nzero(Obj_TR_D27.Line3))
                {
                    vResult = (vResult == 0 ? 3 : 28);
                }
                if (Nzero(Obj_TR_D27.Line4))
                {
                    vResult = (vResult == 0 ? 4 : 28);
                }
                if (Nzero(Obj_TR_D27.Line5))
                {
                    vResult = (vResult == 0 ? 5 : 28);
                }
                if (Nzero(Obj_TR_D27.Line6))
                {
                    vResult = (vResult == 0 ? 6 : 28);
                }
                if (Nzero(Obj_TR_D27.Line7))
                {
                    vResult = (vResult == 0 ? 7 : 28);
                }
                if (Nzero(Obj_TR_D27.Line8))
                {
                    vResult = (vResult == 0 ? 8 : 28);
                }
                if (Nzero(Obj_TR_D27.Line9))
                {
                    vResult = (vResult == 0 ? 9 : 28);
                }
                DF.Line277 = vResult;

                return Obj_TR_D27.Line1 + Obj_TR_D27.Line2 + Obj_TR_D27.Line3 + Obj_TR_D27.Line4
                    + Obj_TR_D27.Line5 + Obj_TR_D27.Line6 + Obj_TR_D27.Line7 + Obj_TR_D27.Line8 + Obj_TR_D27.Line9;
            }
        }

        /// <summary>
        /// Computes DF.Line424 from RL10 rows, or sets it to 0 when UserAge() is 65 or more. When a
        /// row's LineG or LineG1 exceeds 1, those two values go into two separate totals; otherwise
        /// the row's LineA1 and LineA2 go into the second total. Null columns count as 0.
        /// </summary>
        void JFR()
        {
            double vTotalOGAmount = 0;
            double vTotalAutoAmount = 0;

            if (UserAge() >= 65)
            {
                DF.Line424 = 0;
                return;
            }

            DataTable Obj_RL10Table = KF.RL10;
            int vCount = 0;
            while (vCount < Obj_RL10Table.Rows.Count)
            {
                TaxQCDataRep.RL10Row Obj_RL10Line = Obj_RL10Table.Rows[vCount] as TaxQCDataRep.RL10Row;

                double vLineG = !Obj_RL10Line.IsLineGNull() ? Obj_RL10Line.LineG : 0;
                double vLineG1 = !Obj_RL10Line.IsLineG1Null() ? Obj_RL10Line.LineG1 : 0;
                if (vLineG > 1 || vLineG1 > 1)
                {
                    vTotalOGAmount += vLineG;
                    vTotalAutoAmount += vLineG1;
                }
                else
                {
                    double vLineA1 = !Obj_RL10Line.IsLineA1Null() ? Obj_RL10Line.LineA1 : 0;
                    vTotalAutoAmount += vLineA1;

                    double vLineA2 = !Obj_RL10Line.IsLineA2Null() ? Obj_RL10Line.LineA2 : 0;
                    vTotalAutoAmount += vLineA2;
                }

                vCount++;
            }

            // Each total is capped at 5000, and then the combined total is capped by lowering the
            // LineG1 side, so the LineG side keeps priority. Example: 3000 and 4000 become 3000
            // and 2000, giving 0.2 × 3000 + 0.15 × 2000 = 900.
            if (vTotalOGAmount > 5000.0)
                vTotalOGAmount = 5000.0;

            if (vTotalAutoAmount > 5000.0)
                vTotalAutoAmount = 5000.0;

            if ((vTotalOGAmount + vTotalAutoAmount) > 5000.0)
                vTotalAutoAmount = Sub(5000.0, vTotalOGAmount);

            DF.Line424 = DolMultiplyQC(vTotalAutoAmount, 0.15) + DolMultiplyQC(vTotalOGAmount, 0.2);
            // Final cap of 1000. A full 5000 on the LineG side reaches it exactly (0.2 × 5000),
            // while a full 5000 on the other side gives only 750.
            if (DF.Line424 > 1000)
            {
                DF.Line424 = 1000;
            }
        }
        /// <summary>
        /// L142_5 is L142_1 less the sum of L142_2 and L142_3; plain subtraction is used, so it can
        /// be negative.
        /// </summary>
        void VFR()
        {
            PF.L142_1 = userIncome.Line128;
            PF.L142_4 = PF.L142_2 + PF.L142_3;
            PF.L142_5 = PF.L142_1 - PF.L142_4;
        }
        /// <summary>
        /// Keeps PF.L225_1 in step with userNetIncome.Line220 unless the user has checked its
        /// checkbox, then derives L225_4 and L225_5 from it.
        /// </summary>
        void DFR()
        {
            if (!DblEqual(PF.L225_1, userNetIncome.Line220))
            {
                if (!IsChecked(PF, "L225_1_CheckBox"))
                {
                    // Notification on engMgr is switched on for this one write and then set back
                    // to its previous value.
                    bool vSaveNotify = this.engMgr.EnableInMemDbNotification;

                    this.engMgr.EnableInMemDbNotification = true;
                    PF.L225_1 = userNetIncome.Line220;
                    this.engMgr.EnableInMemDbNotification = vSaveNotify;
                }
            }
            PF.L225_4 = PF.L225_2 + PF.L225_3;
            PF.L225_5 = Sub(PF.L225_1, PF.L225_4);
        }
        /// <summary>
        /// L297_7 is the smaller of L297_2 and L297_6, where L297_6 is JG less DG times (JG less
        /// L297_2). GFR copies L297_7 into D297.Line16 right after calling this. L297_3 is set from
        /// VG but takes no part in the calculation.
        /// </summary>
        void YFR()
        {
            PF.L297_1 = JG;
            PF.L297_3 = VG;
            PF.L297_4 = Sub(PF.L297_1, PF.L297_2);
            PF.L297_5 = DolMultiplyQC(PF.L297_4, DG);
            PF.L297_6 = Sub(PF.L297_1, PF.L297_5);
            if (PF.L297_2 > PF.L297_6)
            {
                PF.L297_7 = PF.L297_6;
            }
            else
            {
                PF.L297_7 = PF.L297_2;
            }
        }

        void NFR()
        {
            PF.L401D_2 = 0;
            PF.L401D_3 = PG;
            PF.L401D_4 = 0;
            PF.L401D_6 = 0;
            PF.L401D_7 = RE;
            PF.L401D_8 = 0;

            PF.L401C_2 = 0;
            PF.L401C_3 = NG;
            PF.L401C_4 = 0;
            PF.L401C_6 = 0;
            PF.L401C_7 = ME;
            PF.L401C_8 = 0;

            PF.L401B_2 = 0;
            PF.L401B_3 = YG;
            PF.L401B_4 = 0;
            PF.L401B_6 = 0;
            PF.L401B_7 = BG;
            PF.L401B_8 = 0;

            PF.L401A_2 = 0;
            PF.L401A_3 = 0;
            PF.L401A_4 = 0;
            PF.L401A_6 = 0;
            PF.L401A_7 = 0;
            PF.L401A_8 = 0;
            PF.L401_1 = DF.Line299;

            // Thresholds are tested from the highest (PG) down with strict comparisons, so an
            // amount exactly equal to PG falls into bracket C and one equal to YG into bracket A.
            if (PF.L401_1 > PG)
            {
                PF.L401D_2 = PF.L401_1;
                PF.L401D_4 = Sub(PF.L401D_2, PF.L401D_3);
                PF.L401D_6 = DolMultiply(PF.L401D_4, CG);
                PF.L401D_8 = PF.L401D_6 + PF.L401D_7;
                DF.Line401 = PF.L401D_8;
            }
            else if (PF.L401_1 > NG)
            {
                PF.L401C_2 = PF.L401_1;
                PF.L401C_4 = Sub(PF.L401C_2, PF.L401C_3);
                PF.L401C_6 = DolMultiplyQC(PF.L401C_4, HG);
                PF.L401C_8 = PF.L401C_6 + PF.L401C_7;
                DF.Line401 = PF.L401C_8;
            }
            else if (PF.L401_1 > YG)
            {
                PF.L401B_2 = PF.L401_1;
                PF.L401B_4 = Sub(PF.L401B_2, PF.L401B_3);
                PF.L401B_6 = DolMultiplyQC(PF.L401B_4, IG);
                PF.L401B_8 = PF.L401B_6 + PF.L401B_7;
                DF.Line401 = PF.L401B_8;
            }
            else
            {
                // With threshold and base both 0, DF.Line401 here is simply L401_1 times OG.
                PF.L401A_2 = PF.L401_1;
                PF.L401A_4 = Sub(PF.L401A_2, PF.L401A_3);
                PF.L401A_6 = DolMultiplyQC(PF.L401A_4, OG);
                PF.L401A_8 = PF.L401A_6 + PF.L401A_7;
                DF.Line401 = PF.L401A_8;
            }

            // L401A becomes "2" exactly when DF.Line401 is zero, for example when DF.Line299 is
            // zero in bracket A; otherwise it is cleared.
            if (Zero(DF.Line401))
            {
                DF.L401A = "2";
            }
            else
            {
                DF.L401A = "";
            }
        }
        /// <summary>
        /// Caps the user's L414_1 at XE in place and splits it into a part up to AE and the
        /// remainder. The two parts are taxed at UE and QE, and the total is capped at FE before it
        /// is written to DF.Line414. Example: an L414_1 of AE plus 100, below XE, gives L414_2 = AE
        /// and L414_3 = 100.
        /// </summary>
        void PFR()
        {
            if (DblGreater(PF.L414_1, XE))
            {
                PF.L414_1 = XE;
            }
            PF.L414_2 = PF.L414_1;
            if (PF.L414_2 > AE)
            {
                PF.L414_2 = AE;
            }
            PF.L414_3 = Sub(PF.L414_1, PF.L414_2);
            PF.L414_10 = DolMultiplyQC(PF.L414_2, UE);
            PF.L414_11 = DolMultiplyQC(PF.L414_3, QE);
            PF.L414_14 = PF.L414_10 + PF.L414_11;
            if (PF.L414_14 > FE)
            {
                PF.L414_14 = FE;
            }
            DF.Line414 = PF.L414_14;
        }
        void OFR()
        {
            TaxQCDataRep.TP_D250Row Obj_TP_D250 = KF.TP_D250[0] as TaxQCDataRep.TP_D250Row;
            TaxQCDataRep.TP_D297Row Obj_TP_D297 = KF.TP_D297[0] as TaxQCDataRep.TP_D297Row;

            PF.L432_1 = DF.Line139;
            PF.L432_2 = DolMultiplyQC(PF.L432_1, GE);
            PF.L432_5 = DF.Line241;
            PF.L432_6 = Obj_TP_D250.L09;
            PF.L432_7 = Sub(DF.Line287, DF.Line287_3);
            PF.L432_8 = Obj_TP_D297.Line1 + Obj_TP_D297.Line13;
            PF.L432_10 = DF.Line399;
            PF.L432_11 = PF.L432_2 + PF.L432_4 + PF.L432_5 + PF.L432_6 + PF.L432_7 + PF.L432_8 + PF.L432_9 + PF.L432_10;
            PF.L432_14 = DF.Line128;
            PF.L432_15 = DF.Line166 + DF.Line167;
            PF.L432_16 = Sub(PF.L432_14, PF.L432_15);
            PF.L432_17 = DolMultiplyQC(DF.Line234, EE);
            PF.L432_19 = WE;
            PF.L432_20 = PF.L432_16 + PF.L432_17 + PF.L432_18 + PF.L432_19;
            PF.L432_21 = Sub(PF.L432_11, PF.L432_20);
            PF.L432_24 = DolMultiplyQC(PF.L432_21, TE);
            PF.L432_25 = DF.Line399;
            PF.L432_26 = DF.Line398_1;
            PF.L432_27 = Sub(PF.L432_25, PF.L432_26);
            PF.L432_28 = Sub(PF.L432_24, PF.L432_27);
            PF.L432_29 = DF.Line430;
            PF.L432_30 = DF.Line431;
            PF.L432_31 = Sub(PF.L432_29, PF.L432_30);
            // Plain subtraction is used here, so L432_32 can be negative.
            PF.L432_32 = (PF.L432_28 - PF.L432_31);
        }

        void IFR()
        {
            TaxQCDataRep.LE35Row Obj_LE35Obj_LE35Row = KF.LE35[0] as TaxQCDataRep.LE35Row;
            TaxQCDataRep.TP_LRow Obj_TP_LRow = KF.TP_L[0] as TaxQCDataRep.TP_LRow;
            TaxDataRep.RC381Row Obj_RC381 = engMgr.DataCache.RC381[this.rowId] as TaxDataRep.RC381Row;
            TaxDataRep.FS8QRow Obj_FS8Q = engMgr.DataCache.FS8Q[this.rowId] as TaxDataRep.FS8QRow;

            // When IsUsingRC381 is set, the method returns before writing any PF or DF value.
            if (IsUsingRC381)
            {
                return;
            }

            // vQuebec takes RC381.LineB when that is positive, but FS8Q.LineA replaces it whenever
            // FS8Q.LineA is positive. L445_1 is TP_L.Line27 scaled by vQuebec / 12 and floored at
            // 0; for example, vQuebec 6 gives half of Line27.
            double vQuebec = 0;
            if (Obj_RC381.LineB > 0)
            {
                vQuebec = Obj_RC381.LineB;
            }
            if (Obj_FS8Q.LineA > 0)
            {
                vQuebec = Obj_FS8Q.LineA;
            }

            PF.L445_1 = DolMultiplyQC(Obj_TP_LRow.Line27, vQuebec / 12);
            if (PF.L445_1 < 0)
            {
                PF.L445_1 = 0;
            }
            PF.L445_3 = Obj_LE35Obj_LE35Row.Line22_1;
            PF.L445_4 = DF.Line98;
            PF.L445_5 = DolMultiplyQC(PF.L445_4, ZE);
            PF.L445_6 = KE;
            PF.L445_7 = PF.L445_5 + PF.L445_6;
            PF.L445_8 = DF.Line98_1;

            // L445_15 is 0 when both DF.Line98 and DF.Line98_1 are zero. Otherwise it is
            // DF.Line98_1 capped at L445_7, which is DF.Line98 times ZE plus KE.
            if (Zero(DF.Line98) && Zero(DF.Line98_1))
            {
                PF.L445_15 = 0;
            }
            else
            {
                PF.L445_15 = PF.L445_8;
                if (PF.L445_15 > PF.L445_7)
                {
                    PF.L445_15 = PF.L445_7;
                }
            }

            // From here the chain caps the sum at JE, subtracts VE, applies YE with a cap of NE,
            // subtracts DF.Line98 times IE, and treats any result at or below CE as zero.
            PF.L445_16 = PF.L445_1 + Obj_TP_LRow.Line40 + PF.L445_3 + PF.L445_15;
            if (DblGreater(PF.L445_16, JE))
            {
                PF.L445_16 = JE;
            }
            PF.L445_17 = VE;
            PF.L445_18 = Sub(PF.L445_16, PF.L445_17);
            PF.L445_19 = DolMultiplyQC(PF.L445_18, YE);
            if (PF.L445_19 > NE)
            {
                PF.L445_19 = NE;
            }
            PF.L445_20 = DolMultiplyQC(PF.L445_4, IE);
            PF.L445_21 = Sub(PF.L445_19, PF.L445_20);
            if (PF.L445_21 <= CE)
            {
                PF.L445_21 = 0;
            }

            double vLine445_39_Qc = PF.L445_21;
            // Without a TP_L.Line40 amount, L445_21 is used directly. Otherwise the same chain is
            // recomputed without Line40 in the sum, and that result sets both L445_37 and
            // vLine445_39_Qc. Line40 therefore affects L445_21 but not these lines.
            if (Zero(Obj_TP_LRow.Line40))
            {
                PF.L445_37 = DolMultiplyQC(PF.L445_21, HE);
            }
            else
            {
                double vInternal1 = PF.L445_1 + PF.L445_3 + PF.L445_15;
                if (DblGreater(vInternal1, JE))
                {
                    vInternal1 = JE;
                }

                double vInternal2 = DolMultiplyQC(Sub(vInternal1, PF.L445_17), YE);
                if (vInternal2 > NE)
                {
                    vInternal2 = NE;
                }

                vLine445_39_Qc = Sub(vInternal2, DolMultiplyQC(PF.L445_4, IE));
                if (vLine445_39_Qc <= CE)
                {
                    vLine445_39_Qc = 0;
                }

                PF.L445_37 = DolMultiplyQC(vLine445_39_Qc, HE);
            }

            // DF.Line444 is "2" only when L445_2 is nonzero and L445_21 exceeds CE; otherwise it
            // gets the static PPTT3.
            string vPPT = PPTT3;
            if (Nzero(PF.L445_2) && (PF.L445_21 > CE))
            {
                vPPT = "2";
            }

            DF.Line444 = vPPT;

            PF.L445_40 = vLine445_39_Qc;

            PF.L445_41 = DolMultiply(PF.L445_40, LQ);
            PF.L445_42 = PF.L445_4;
            PF.L445_43 = DolMultiply(PF.L445_42, LQ);
            PF.L445_44 = PF.L445_18;
            PF.L445_45 = DolMultiply(PF.L445_44, MF);
            // L445_46 is the smaller of DF.Line98 times LQ and L445_18 times MF; L445_50 then adds
            // it to L445_37 and L445_41.
            PF.L445_46 = PF.L445_43;
            if (PF.L445_46 > PF.L445_45)
            {
                PF.L445_46 = PF.L445_45;
            }

            PF.L445_50 = PF.L445_37 + PF.L445_41 + PF.L445_46;

            // ProcessSchedule8 runs only when Netfile.L5549 or Netfile.L5548 is zero and the
            // processing table name is exactly "DBTB_ON".
            if (Zero(Netfile.L5549) || Zero(Netfile.L5548))
            {
                if (ProcessingTableName.Equals("DBTB_ON"))
                {
                    ProcessSchedule8();
                }
            }
        }

        /// <summary>
        /// Per-dependant cap that GetProvAdoptionExpenses applies to each halved amount.
        /// </summary>
        protected override double AdoptionExpenseMax => TaxGlobalContants.AdoptionExpQCMax;

        /// <summary>
        /// Single-line code over DF.Line443_1 to DF.Line443_6: the index of the only nonzero line,
        /// 0 if none, and 55 if two or more. Example: only Line443_4 set gives 4.
        /// </summary>
        int HFR
        {
            get
            {
                int result = 0;
                if (Nzero(DF.Line443_1))
                {
                    result = 1;
                }
                if (Nzero(DF.Line443_2))
                {
                    result = (result == 0 ? 2 : 55);
                }
                if (Nzero(DF.Line443_3))
                {
                    result = (result == 0 ? 3 : 55);
                }
                if (Nzero(DF.Line443_4))
                {
                    result = (result == 0 ? 4 : 55);
                }
                if (Nzero(DF.Line443_5))
                {
                    result = (result == 0 ? 5 : 55);
                }
                if (Nzero(DF.Line443_6))
                {
                    result = (result == 0 ? 6 : 55);
                }
                return result;
            }
        }
        /// <summary>
        /// Single-line code for the D462 row, with 99 marking two or more nonzero lines. A nonzero
        /// LO returns 99 at once, even when no other line is set. L_RV maps to 32 and L_AE to 33;
        /// the other lines map to their own numbers. LFR calls this after all lines are filled.
        /// </summary>
        int CFR(TaxQCDataRep.TP_D462Row Obj_TP_D462)
        {
            int vResult = 0;

            if (Nzero(Obj_TP_D462.LO))
            {
                return 99;
            }
            if (Nzero(Obj_TP_D462.L01))
            {
                vResult = 1;
            }
            if (Nzero(Obj_TP_D462.L02))
            {
                vResult = (vResult == 0 ? 2 : 99);
            }
            if (Nzero(Obj_TP_D462.L03))
            {
                vResult = (vResult == 0 ? 3 : 99);
            }
            if (Nzero(Obj_TP_D462.L05))
            {
                vResult = (vResult == 0 ? 5 : 99);
            }
            if (Nzero(Obj_TP_D462.L06))
            {
                vResult = (vResult == 0 ? 6 : 99);
            }
            if (Nzero(Obj_TP_D462.L07))
            {
                vResult = (vResult == 0 ? 7 : 99);
            }
            if (Nzero(Obj_TP_D462.L08))
            {
                vResult = (vResult == 0 ? 8 : 99);
            }
            if (Nzero(Obj_TP_D462.L09))
            {
                vResult = (vResult == 0 ? 9 : 99);
            }
            if (Nzero(Obj_TP_D462.L10))
            {
                vResult = (vResult == 0 ? 10 : 99);
            }
            if (Nzero(Obj_TP_D462.L11))
            {
                vResult = (vResult == 0 ? 11 : 99);
            }
            if (Nzero(Obj_TP_D462.L15))
            {
                vResult = (vResult == 0 ? 15 : 99);
            }
            if (Nzero(Obj_TP_D462.L18))
            {
                vResult = (vResult == 0 ? 18 : 99);
            }
            if (Nzero(Obj_TP_D462.L19))
            {
                vResult = (vResult == 0 ? 19 : 99);
            }
            if (Nzero(Obj_TP_D462.L24))
            {
                vResult = (vResult == 0 ? 24 : 99);
            }
            if (Nzero(Obj_TP_D462.L25))
            {
                vResult = (vResult == 0 ? 25 : 99);
            }
            if (Nzero(Obj_TP_D462.L28))
            {
                vResult = (vResult == 0 ? 28 : 99);
            }
            if (Nzero(Obj_TP_D462.L29))
            {
                vResult = (vResult == 0 ? 29 : 99);
            }
            if (Nzero(Obj_TP_D462.L30))
            {
                vResult = (vResult == 0 ? 30 : 99);
            }
            if (Nzero(Obj_TP_D462.L_RV))
            {
                vResult = (vResult == 0 ? 32 : 99);
            }
            if (Nzero(Obj_TP_D462.L_AE))
            {
                vResult = (vResult == 0 ? 33 : 99);
            }

            return vResult;
        }

        /// <summary>
        /// Sums Adp_p over dependants whose fname is present and non-empty, skipping a null Adp_p.
        /// Unlike GetProvAdoptionExpenses, it neither halves nor caps the amounts. LFR stores this
        /// total in D462.L06A.
        /// </summary>
        double BFR()
        {
            double vTotal = 0;
            foreach (object LineObj in engMgr.DataCache.Dependant.Rows)
            {
                TaxDataRep.DependantRow Obj_DependantLine = LineObj as TaxDataRep.DependantRow;

                if (!(Obj_DependantLine.IsfnameNull()))
                {
                    if (Obj_DependantLine.fname.Length > 0 ? true : false)
                    {
                        if (!(Obj_DependantLine.IsAdp_pNull()))
                        {
                            vTotal += Obj_DependantLine.Adp_p;
                        }
                    }
                }
            }

            return vTotal;
        }

        /// <summary>
        /// Uses the same dependant filter as BFR, but halves each Adp_p and caps each half at
        /// AdoptionExpenseMax before adding it. The cap applies per dependant: one dependant whose
        /// half is 2000 and another whose half exceeds the maximum contribute 2000 plus
        /// AdoptionExpenseMax.
        /// </summary>
        protected override double GetProvAdoptionExpenses()
        {
            double vTotal = 0;
            foreach (object LineObj in engMgr.DataCache.Dependant.Rows)
            {
                TaxDataRep.DependantRow Obj_DependantLine = LineObj as TaxDataRep.DependantRow;

                if (!(Obj_DependantLine.IsfnameNull()))
                {
                    if (Obj_DependantLine.fname.Length > 0 ? true : false)
                    {
                        if (!(Obj_DependantLine.IsAdp_pNull()))
                        {
                            double vLine6A = DolMultiplyQC(Obj_DependantLine.Adp_p, 0.50);

                            if (vLine6A > AdoptionExpenseMax)
                            {
                                vTotal += AdoptionExpenseMax;
                            }
                            else
                            {
                                vTotal += vLine6A;
                            }
                        }
                    }
                }
            }

            return vTotal;
        }
        /// <summary>
        /// Fills the D462 row, returns its total and writes the single-line code to DF.Line461 at
        /// the end. L01, L02, L05 and L11 are added to vResult as each is computed and are left out
        /// of the final sum, so each counts once. L24 is set early but added only in the final sum.
        /// EGR, RER and YGR are each called just before the BF, XG and MG lines are read.
        /// </summary>
        double LFR
        {
            get
            {
                TaxQCDataRep.TP_D462Row Obj_TP_D462 = KF.TP_D462[0] as TaxQCDataRep.TP_D462Row;
                double vResult = 0;

                EGR();
                Obj_TP_D462.L01 = BF.Line50;
                vResult += Obj_TP_D462.L01;

                Obj_TP_D462.L24 = BF.Line69;

                RER();
                Obj_TP_D462.L02 = XG.Line268 + XG.Line365 + XG.Line454;
                vResult += Obj_TP_D462.L02;

                YGR();
                Obj_TP_D462.L05 = MG.Line60;
                vResult += Obj_TP_D462.L05;

                // Notification is switched on while L06 may be rewritten and restored in finally,
                // so the previous setting returns even if the adoption calculation throws.
                bool vSaveNotify = this.engMgr.EnableInMemDbNotification;
                this.engMgr.EnableInMemDbNotification = true;

                try
                {
                    double vAdoptionExpenses = GetProvAdoptionExpenses();
                    // With the checkbox checked, the user's L06 is kept unless it exceeds the
                    // computed adoption expenses, and even then it is lowered only while engMgr is
                    // not loading. With it unchecked, L06 is replaced whenever it differs from the
                    // computed amount.
                    if (IsChecked(Obj_TP_D462, "L06_CheckBox"))
                    {
                        if (Obj_TP_D462.L06 > vAdoptionExpenses)
                        {
                            if (!engMgr.Loading)
                                Obj_TP_D462.L06 = vAdoptionExpenses;
                        }
                    }
                    else if (!DblEqual(Obj_TP_D462.L06, vAdoptionExpenses))
                    {
                        Obj_TP_D462.L06 = vAdoptionExpenses;
                    }

                    // L06A is refreshed only while L06 is nonzero; when L06 is zero, L06A keeps
                    // its earlier value.
                    if (!DblEqual(Obj_TP_D462.L06, 0))
                    {
                        Obj_TP_D462.L06A = BFR();
                    }
                }
                finally
                {
                    this.engMgr.EnableInMemDbNotification = vSaveNotify;
                }


                Obj_TP_D462.L11 = PSR();
                vResult += Obj_TP_D462.L11;

                Obj_TP_D462.L_AE = HSR();

                MGR(Obj_TP_D462);

                // L28 is 20% of L28_1 plus L28_2, capped at TF, and applies only when UserAge() is
                // 70 or more and DF.Line275 is at most WF; in every other case L28 and both shares
                // are zeroed. Example: 300 and 100 give 80, split in proportion into 60 and 20.
                if (UserAge() >= 70)
                {
                    if (DF.Line275 <= WF)
                    {
                        double vTotal = Obj_TP_D462.L28_1 + Obj_TP_D462.L28_2;
                        Obj_TP_D462.L28 = DolMultiplyQC(vTotal, 0.20);
                        if (Obj_TP_D462.L28 > TF)
                        {
                            Obj_TP_D462.L28 = TF;
                        }
                        // The zero check avoids dividing by zero when both inputs are empty.
                        if (vTotal != 0)
                        {
                            Obj_TP_D462.L28_1N = DolMultiplyQC(Obj_TP_D462.L28, Obj_TP_D462.L28_1 / vTotal);
                            Obj_TP_D462.L28_2N = DolMultiplyQC(Obj_TP_D462.L28, Obj_TP_D462.L28_2 / vTotal);
                        }
                        else
                        {
                            Obj_TP_D462.L28_1N = 0;
                            Obj_TP_D462.L28_2N = 0;
                        }
                    }
                    else
                    {
                        Obj_TP_D462.L28 = 0;
                        Obj_TP_D462.L28_1N = 0;
                        Obj_TP_D462.L28_2N = 0;
                    }
                }
                else
                {
                    Obj_TP_D462.L28 = 0;
                    Obj_TP_D462.L28_1N = 0;
                    Obj_TP_D462.L28_2N = 0;
                }

                Obj_TP_D462.L29 = ZSR();

                AAR();
                FSR();

                // Adds the lines not already counted above; L06A and the L28 shares are not part
                // of the total.
                vResult += Obj_TP_D462.L03 + Obj_TP_D462.L04 + Obj_TP_D462.L06 + Obj_TP_D462.L07 + Obj_TP_D462.L08 + Obj_TP_D462.L09 + Obj_TP_D462.L10 + Obj_TP_D462.L15 + Obj_TP_D462.L18 + Obj_TP_D462.L19 + Obj_TP_D462.L24 + Obj_TP_D462.L25 + Obj_TP_D462.L28 + Obj_TP_D462.L29 + Obj_TP_D462.L30 + Obj_TP_D462.L_AE + Obj_TP_D462.LO;

                // Computed last so the code reflects every line assigned above.
                DF.Line461 = CFR(Obj_TP_D462);

                return vResult;
            }
        }
    }
}
