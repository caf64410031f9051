    /*
     * Computes worksheet and schedule rows in the engine's data-cache tables for the current
     * return row (rowId), and for linked returns it also reads amounts from the spouse's engine
     * manager. CalcFederalWorksheet fills the first five worksheet lines, then runs
     * CalcSocialBenefitsRepayment and a fixed chain of further calculations. CalcSchedule2 copies
     * spouse amounts through FillSpouseTransferAmounts when returns are linked, then calls
     * ValidateSchedule2, which caps or clears entries and totals the schedule. CalcSchedule4
     * totals slip amounts, including the T5008 result from GetT5008Amount, and writes them back
     * into the shared income, net-income and Netfile rows. The remaining helpers copy dependant
     * details into form fields, derive a dependant's age and add rows to the PWS table.
     */
    using System.Data;
using System;
using System.Linq;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>
        /// Builds the Line235 block of the current worksheet row in two stages: an optional
        /// sub-block (Line235_1_x) that applies only when a T4E row carries a rate of 30, and the
        /// main chain Line235_1 to Line235_31. Each later line reads lines set earlier in the
        /// method, so the statement order is the computation order.
        /// </summary>
        private void CalcSocialBenefitsRepayment()
        {
            TaxDataRep.UserFedWorkSheetRow worksheet = (TaxDataRep.UserFedWorkSheetRow)((DataTable)engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            // Holds the rate column of the last T4E row read whose value is not null. The loop
            // stops at the first row equal to 30, so a 30 anywhere wins over later rows, while a
            // null column leaves the previous value in place.
            double percent = 0;
            DataTable ab = engMgr.DataCache.UserT4E;
            for (int i = 0; i < ((InternalDataCollectionBase)ab.Rows).Count; i++)
            {
                // Any exception from a row, such as a missing column or a value that is not a
                // double, is swallowed and the scan moves on to the next row.
                try
                {
                    if (!ab.Rows[i].IsNull(ab.Columns[global::A.MU.R(4888)]))
                    {
                        percent = (double)ab.Rows[i][global::A.MU.R(4888)];
                    }
                    if (DblEqual(percent, 30.0))
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }


            // Starts from Line234. When Line236TOSI is greater than Line236, the L6836 amount from
            // the first T1206 row is added, for example 50000 + 2000 = 52000.
            double netIncome = userNetIncome.Line234;
            if (DblGreater(userNetIncome.Line236TOSI, userNetIncome.Line236))
            {
                TaxDataRep.T1206Row t1206 = (TaxDataRep.T1206Row)((DataTable)engMgr.DataCache.T1206).Rows[0];
                netIncome += t1206.L6836;
            }


            // The repayment sub-block runs only when all three hold: the 30 rate was found, the
            // T4E total read by GetMultiValue is non-zero, and the adjusted income exceeds XX.
            if (DblEqual(percent, 30.0) && Nzero(GetMultiValue((DataTable)engMgr.DataCache.UserT4E, global::A.MU.R(3823))) && netIncome - userIncome.Line117 - userIncome.Line125 + userNetIncome.Line213 + userNetIncome.Line232_9 > XX)
            {

                worksheet.Line235_1_1 = Sub(GetMultiValue((DataTable)engMgr.DataCache.UserT4E, global::A.MU.R(3823)), GetMultiValue((DataTable)engMgr.DataCache.UserT4E, global::A.MU.R(13992)));
                worksheet.Line235_1_2 = Sub(netIncome, XX);
                // Line235_1_2 is rebuilt in three Sub steps, starting from netIncome minus XX and
                // then taking away Line117 and Line125 in turn.
                worksheet.Line235_1_2 = Sub(worksheet.Line235_1_2, userIncome.Line117);
                worksheet.Line235_1_2 = Sub(worksheet.Line235_1_2, userIncome.Line125);
                worksheet.Line235_1_3 = worksheet.Line235_1_1;
                // Line235_1_3 becomes the smaller of the two preceding lines. For example, 5000
                // and 3000 give 3000, and then Line235_1_4 is 3000 × 0.3 = 900.
                if (worksheet.Line235_1_3 > worksheet.Line235_1_2)
                {
                    worksheet.Line235_1_3 = worksheet.Line235_1_2;
                }
                worksheet.Line235_1_4 = worksheet.Line235_1_3 * 0.3;
            }
            else
            {
                // When the condition fails, all four sub-block lines are reset to zero. This keeps
                // a value from an earlier run from reaching Line235_7.
                worksheet.Line235_1_1 = (worksheet.Line235_1_2 = (worksheet.Line235_1_3 = (worksheet.Line235_1_4 = 0.0)));
            }


            worksheet.Line235_1 = userIncome.Line113;
            worksheet.Line235_2 = userIncome.Line146;
            worksheet.Line235_3 = worksheet.Line235_1 + worksheet.Line235_2;

            worksheet.Line235_4 = GetMultiValue((DataTable)Data.UserT4AOAS, Data.UserT4AOAS.Line20Column) + userNetIncome.Line232_7;
            worksheet.Line235_5 = Sub(worksheet.Line235_3, worksheet.Line235_4);

            worksheet.Line235_6 = Sub(netIncome, S3Line124Offset);

            worksheet.Line235_7 = worksheet.Line235_1_4;
            worksheet.Line235_8 = userIncome.Line117;
            worksheet.Line235_9 = userIncome.Line125;
            worksheet.Line235_10 = worksheet.Line235_7 + worksheet.Line235_8 + worksheet.Line235_9;
            worksheet.Line235_11 = Sub(worksheet.Line235_6, worksheet.Line235_10);

            worksheet.Line235_12 = userNetIncome.Line213;
            worksheet.Line235_13 = userNetIncome.Line232_9;
            worksheet.Line235_14 = worksheet.Line235_12 + worksheet.Line235_13;

            worksheet.Line235_15 = worksheet.Line235_11 + worksheet.Line235_14;

            // Line235_16 is not assigned anywhere in this method, so the value already stored in
            // the row is subtracted here.
            worksheet.Line235_17 = Sub(worksheet.Line235_15, worksheet.Line235_16);

            worksheet.Line235_18 = DolMultiply(worksheet.Line235_17, 0.15);

            // Takes the smaller of Line235_18 and Line235_5. For example, 1200 and 800 give 800.
            worksheet.Line235_19 = ((worksheet.Line235_18 <= worksheet.Line235_5) ? worksheet.Line235_18 : worksheet.Line235_5);

            worksheet.Line235_20 = worksheet.Line235_7;

            worksheet.Line235_21 = worksheet.Line235_19 + worksheet.Line235_20;

            worksheet.Line235_27 = 38000.0;

            worksheet.Line235_24 = worksheet.Line235_15 + worksheet.Line235_7;

            worksheet.Line235_25 = GetMultiValue((DataTable)Data.UserT4A, Data.UserT4A.Line202Column);

            worksheet.Line235_27_1 = Sub(worksheet.Line235_25, worksheet.Line235_26_1);

            worksheet.Line235_26 = Sub(worksheet.Line235_24, worksheet.Line235_27_1);

            worksheet.Line235_28 = Sub(worksheet.Line235_26, worksheet.Line235_27);

            worksheet.Line235_29 = DolMultiply(worksheet.Line235_28, 0.5);

            worksheet.Line235_30 = worksheet.Line235_27_1;
            // Line235_30 is capped at Line235_29. For example, 27_1 = 4000 and 29 = 2500 give
            // 2500.
            if (worksheet.Line235_30 > worksheet.Line235_29)
            {
                worksheet.Line235_30 = worksheet.Line235_29;
            }

            worksheet.Line235_31 = worksheet.Line235_21 + worksheet.Line235_30;
        }

        private void CalcFederalWorksheet()
        {
            TaxDataRep.UserFedWorkSheetRow worksheet = (TaxDataRep.UserFedWorkSheetRow)((DataTable)engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            if (worksheet == null)
            {
                return;
            }
            double difference = 0.0;
            worksheet.Line1 = userTaxResult.Line435;
            worksheet.Line2 = userTaxResult.Line482;
            worksheet.Line3 = userTaxResult.Line448 + userTaxResult.Line450 + userTaxResult.Line457 + userTaxResult.Line476;
            difference = worksheet.Line2 - worksheet.Line3;
            // Negative differences are floored at zero. For example, Line2 = 500 and Line3 = 700
            // give -200, so Line4 = 0. Line5 applies the same floor to Line1 minus Line4.
            worksheet.Line4 = ((!(difference > 0.0)) ? 0.0 : difference);
            difference = worksheet.Line1 - worksheet.Line4;
            worksheet.Line5 = ((!(difference > 0.0)) ? 0.0 : difference);
            CalcSocialBenefitsRepayment();
            PL();
            IL();
            YL(worksheet);
            HL();
            BL();
            RMR();
        }

        /// <summary>
        /// When returns are linked and the given checkbox on Schedule 2 is not ticked, copies the
        /// spouse's transfer amounts into Schedule 2. In every other case it zeroes those lines.
        /// The spouse data always comes from row 0 of the spouse's worksheet.
        /// </summary>
        private void FillSpouseTransferAmounts(TaxDataRep.UserSchedule2Row schedule2, bool linked)
        {
            if (linked && !IsChecked(schedule2, global::A.MU.R(14679)))
            {
                TaxDataRep.UserFedWorkSheetRow spouseWorksheet = (TaxDataRep.UserFedWorkSheetRow)((DataTable)spouseEngMgr.DataCache.UserFedWorkSheet).Rows[0];
                // The factor stays at 1.0 when the engine is marked bankrupt, and otherwise takes
                // ProrateFactor. It is applied only to a new immigrant, and only when the two
                // Line301_1 amounts match.
                double factor = 1.0;
                if (!engMgr.IsBankrupt)
                {
                    factor = ProrateFactor;
                }
                schedule2.Line1 = spouseWorksheet.Line301_6S;
                // Compares the spouse's Line301_1 with this return's FWSLine301_1. Proration is
                // applied to Line1 and L361 only when the two are equal.
                bool differs = !DblEqual(spouseWorksheet.Line301_1, FWSLine301_1);
                if (!differs)
                {
                    schedule2.Line1 = DolMultiply(spouseWorksheet.Line301_6S, IsNewImmigrant ? factor : 1.0);
                }
                schedule2.Line2 = spUserFederalTax.Line314;
                schedule2.Line3 = spUserFederalTax.Line316;
                schedule2.L361 = spUserFederalTax.Line367;
                if (!differs)
                {
                    schedule2.L361 = DolMultiply(schedule2.L361, IsNewImmigrant ? factor : 1.0);
                }
                // Line4 is copied from the spouse's Schedule 11 only when the given string field
                // equals the expected text. Otherwise it is zero.
                if (spouseEngMgr.GetString((DataTable)spouseEngMgr.DataCache.UserSchedule11, global::A.MU.R(6048)).Equals(global::A.MU.R(899)))
                {
                    schedule2.Line4 = spouseEngMgr.GetValue((DataTable)spouseEngMgr.DataCache.UserSchedule11, global::A.MU.R(3539));
                }
                else
                {
                    schedule2.Line4 = 0.0;
                }


                double taxableIncome = spUserTaxableIncome.Line260;
                // When the spouse's taxable income exceeds Line3_2, Line7_1 records the spouse's
                // Line8, and the income used becomes Line8 scaled by 6.666666666666667, which
                // equals 1 divided by 0.15.
                if (taxableIncome > userFederalTax.Line3_2)
                {
                    schedule2.Line7_1 = spUserFederalTax.Line8;
                    taxableIncome = DolMultiply(spUserFederalTax.Line8, 6.666666666666667);
                }

                schedule2.Line7 = taxableIncome + spUserTaxableIncome.Line260TOSI;
                schedule2.Line8 = spUserFederalTax.Line300;
                schedule2.Line9 = spUserFederalTax.Tot2;
                schedule2.Line10 = spouseEngMgr.GetValue((DataTable)spouseEngMgr.DataCache.UserSchedule11, DataCache.UserSchedule11.Line16Column) + SP_L5120;
            }
            else
            {
                schedule2.Line1 = (schedule2.Line2 = (schedule2.Line3 = (schedule2.Line4 = (schedule2.Line6 = (schedule2.Line7 = 0.0)))));
                schedule2.Line9 = (schedule2.Line10 = 0.0);
                schedule2.Line8 = (schedule2.Line7_1 = 0.0);
                schedule2.L361 = 0.0;
            }
        }

        protected virtual double L5864
        {
            get
            {
                return GetValue((DataTable)engMgr.DataCache.PS2, global::A.MU.R(14690));
            }
        }

        /// <summary>
        /// Spouse amounts are pulled in only for linked returns. Validation and totalling run
        /// either way, so manually entered amounts are also checked.
        /// </summary>
        private void CalcSchedule2()
        {
            TaxDataRep.UserSchedule2Row schedule2 = (TaxDataRep.UserSchedule2Row)((DataTable)engMgr.DataCache.UserSchedule2).Rows[rowId];
            if (schedule2 == null)
            {
                return;
            }
            if (engMgr.IsLinkedReturns)
            {
                FillSpouseTransferAmounts(schedule2, true);
            }
            ValidateSchedule2(schedule2);
        }

        /// <summary>
        /// Gives false when IsMariedNo5522 is set. It also gives false when both the marital status
        /// and the Netfile field match their expected strings. In every other case the result is
        /// the inverse of F5773.
        /// </summary>
        protected bool PreventSpouseTransfers
        {
            get
            {
                if (!IsMariedNo5522 && (!userInfo.MaritalStatus.Equals(global::A.MU.R(398)) || !GetString(Netfile, global::A.MU.R(1102)).Equals(global::A.MU.R(416))))
                {
                    return !F5773;
                }
                return false;
            }
        }

        private void ValidateSchedule2(TaxDataRep.UserSchedule2Row schedule2)
        {
            if (PreventSpouseTransfers)
            {
                // During loading, the clearing is skipped and execution falls through to the limit
                // checks and totals below. Outside loading, the method returns early and the
                // totals are not recomputed.
                if (!engMgr.Loading)
                {
                    userInfo.SpouceUCCB = 0.0;
                    userInfo.SpouceUCCR = 0.0;
                    if (Nzero(schedule2.Line9))
                    {
                        schedule2.Line8 = (schedule2.Line9 = 0.0);
                        // Line5 receives the just-zeroed Line8, so it is zero as well.
                        schedule2.Line5 = schedule2.Line8;
                    }
                    if (Nzero(schedule2.Line1 + schedule2.Line2 + schedule2.Line3 + schedule2.Line4) || Nzero(schedule2.Line6 + schedule2.Line7))
                    {
                        string message = global::A.MU.R(14701);
                        if (TaxEngineNLS.IsFrensh)
                        {
                            message = global::A.MU.R(14738);
                        }
                        // An error is reported only when the table being processed matches the
                        // given name. The clearing below happens regardless.
                        if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                        {
                            engMgr.ReportError1(TaxEngineSeverity.ERROR, MSGID.NotMarried, message);
                        }
                        // Notifications are forced on while the lines are zeroed, and the previous
                        // setting is restored afterwards so the caller's state is unchanged.
                        bool enableInMemDbNotification = engMgr.EnableInMemDbNotification;
                        engMgr.EnableInMemDbNotification = true;
                        schedule2.Line6 = (schedule2.Line7 = 0.0);
                        schedule2.Line4 = (schedule2.Line3 = (schedule2.Line2 = (schedule2.Line1 = 0.0)));
                        engMgr.EnableInMemDbNotification = enableInMemDbNotification;
                    }
                    return;
                }
            }

            // If the spouse is under 65 and the given userInfo string is non-empty, Line1 is
            // cleared silently with no error. Otherwise Line1 is checked against FWSLine301_1.
            if (SpouseAge() < 65 && GetString(userInfo, global::A.MU.R(14773)).Length != 0)
            {
                schedule2.Line1 = 0.0;
            }
            else if (schedule2.Line1 > FWSLine301_1 + 0.0001)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                {
                    // The limit is cast to int before formatting, which truncates toward zero. For
                    // example, 2000.75 is shown as 2000.
                    engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, global::A.MU.R(102), Convert.ToString((int)FWSLine301_1));
                }
                bool enableInMemDbNotification2 = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                schedule2.Line1 = 0.0;
                engMgr.EnableInMemDbNotification = enableInMemDbNotification2;
            }


            if (schedule2.Line2 > OR)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                {
                    engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, global::A.MU.R(102), Convert.ToString((int)OR));
                }

                schedule2.Line2 = 0.0;
            }
            // The Line3 cap depends on the spouse's age: Line316_1 applies at 18 or older and
            // line316Max2 applies under 18.
            if (schedule2.Line3 > userFedWorkSheet.Line316_1 && SpouseAge() >= 18)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                {
                    engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, global::A.MU.R(102), Convert.ToString((int)userFedWorkSheet.Line316_1));
                }
                schedule2.Line3 = 0.0;
            }
            else if (schedule2.Line3 > line316Max2 && SpouseAge() < 18)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                {
                    engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, global::A.MU.R(102), Convert.ToString((int)line316Max2));
                }
                schedule2.Line3 = 0.0;
            }
            if (schedule2.Line4 > SX)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(5895)))
                {
                    engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, global::A.MU.R(102), Convert.ToString((int)SX));
                }
                schedule2.Line4 = 0.0;
            }
            // Totals the validated entries plus L361. Line12 is Line7 reduced by Line11, and
            // Line13 is Line5 reduced by Line12, both computed through Sub.
            schedule2.Line5 = schedule2.Line1 + schedule2.Line2 + schedule2.Line3 + schedule2.Line4 + schedule2.L361;
            schedule2.Line11 = schedule2.Line8 + schedule2.Line9 + schedule2.Line10;
            schedule2.Line12 = Sub(schedule2.Line7, schedule2.Line11);
            schedule2.Line13 = Sub(schedule2.Line5, schedule2.Line12);
        }

        

        /// <summary>
        /// Sums the T5008 rows whose CapG field qualifies. Each row contributes its proceeds minus
        /// its book cost and outlays, all scaled by the row's share and exchange rate. The method
        /// returns 0 when the table is absent, and 0 as well when no row qualifies.
        /// </summary>
        public double GetT5008Amount()
        {
            double total = 0.0;
            double cost = 0.0;
            DataTable t5008 = engMgr.DataCache.T5008;
            if (t5008 == null)
            {
                return 0.0;
            }
            foreach (TaxDataRep.T5008Row item in t5008.Rows)
            {
                try
                {
                    // A row qualifies only if CapG is not null and either contains the first
                    // marker or starts with the second. All other rows are skipped.
                    if (item.IsCapGNull() || (!item.CapG.Contains(global::A.MU.R(14792)) && !item.CapG.StartsWith(global::A.MU.R(5242))))
                    {
                        continue;
                    }

                    // Perc is a percentage, so 50 becomes a share of 0.5. A null or zero Perc
                    // means the full amount (1.0), and a negative Perc contributes nothing (0.0).
                    double share = (item.IsPercNull() ? 1.0 : (item.Perc / 100.0));
                    if (DblPercEqual(share, 0.0))
                    {
                        share = 1.0;
                    }
                    if (share < 0.0)
                    {
                        share = 0.0;
                    }
                    // A missing, zero or negative exchange rate falls back to 1.0, which leaves
                    // the amounts in their own units.
                    double rate = (item.IsExRateNull() ? 1.0 : item.ExRate);
                    if (DblPercEqual(rate, 0.0) || rate < 0.0)
                    {
                        rate = 1.0;
                    }
                    double proceeds = DolMultiply(item.Line21, share * rate);
                    double bookCost = DolMultiply(item.Line20, share * rate);
                    double outlays = DolMultiply(item.Line21_1, share * rate);
                    cost = bookCost + outlays;
                    // The shares are added up one row at a time. An exception inside a row drops
                    // that row's contribution and the loop moves on.
                    total += Sub(proceeds, cost);
                }
                catch (Exception)
                {
                }
            }


            return total;
        }

        /// <summary>
        /// Fills the Line120, Line121 and Line221 blocks of Schedule 4 and writes the results into
        /// the shared income, net-income and Netfile rows. It does nothing when the row is missing
        /// or the optimizer is on.
        /// </summary>
        private void CalcSchedule4()
        {
            TaxDataRep.UserSchedule4Row schedule4 = (TaxDataRep.UserSchedule4Row)((DataTable)engMgr.DataCache.UserSchedule4).Rows[rowId];
            if (schedule4 == null || OptimizerIsOn)
            {
                return;
            }
            schedule4.Line120_1 = GetT3Value(global::A.MU.R(4112));
            schedule4.Line120_2 = GetMultiValue((DataTable)engMgr.DataCache.UserT4PS, DataCache.UserT4PS.Line25Column);
            schedule4.Line120_3 = GetT5Value(global::A.MU.R(3576));
            schedule4.Line120_4 = GetMultiValue((DataTable)engMgr.DataCache.T5013, DataCache.T5013.Line51Column);
            schedule4.Line120_5 = schedule4.Line120_1 + schedule4.Line120_2 + schedule4.Line120_3 + schedule4.Line120_4;


            schedule4.Line120_6 = schedule4.Line120_1 + GetT3Value(global::A.MU.R(4148));
            schedule4.Line120_7 = schedule4.Line120_2 + GetMultiValue((DataTable)engMgr.DataCache.UserT4PS, DataCache.UserT4PS.Line31Column);
            schedule4.Line120_8 = schedule4.Line120_3 + GetT5Value(global::A.MU.R(4094));
            schedule4.Line120_9 = schedule4.Line120_4 + GetMultiValue((DataTable)engMgr.DataCache.T5013, DataCache.T5013.Line52Column);
            schedule4.Line120_10 = schedule4.Line120_6 + schedule4.Line120_7 + schedule4.Line120_8 + schedule4.Line120_9;

            schedule4.Line120_13 = DolMultiply(schedule4.Line120_11, VS);
            schedule4.Line120_16 = DolMultiply(schedule4.Line120_14, JS);
            // Line180 combines the first group total with Line120_16. Line120 instead uses the
            // second group total plus both computed lines.
            userIncome.Line180 = schedule4.Line120_5 + schedule4.Line120_16;
            schedule4.Line120 = schedule4.Line120_10 + schedule4.Line120_13 + schedule4.Line120_16;


            Netfile.L9911 = GetT3Value(global::A.MU.R(4094));
            Netfile.L9919 = 0.0;
            Netfile.L9919 = Sub(GetMultiValue((DataTable)engMgr.DataCache.UserT3, global::A.MU.R(4094)), Netfile.L9911);
            Netfile.L9909_1 = GetT5Value(global::A.MU.R(4899));
            Netfile.L9909 = Netfile.L9909_1 + Netfile.L9909_2;
            Netfile.L9910 = GetT5Value(global::A.MU.R(14813));
            Netfile.L9912 = GetT5Value(global::A.MU.R(14830));
            // Interest gathered from seven T5 values, three of which are also stored in Netfile.
            // This total feeds both the L9919 adjustment and Line121_2.
            double t5Interest = Netfile.L9909_1 + Netfile.L9910 + Netfile.L9912 + GetT5Value(global::A.MU.R(3769)) + GetT5Value(global::A.MU.R(3836)) + GetT5Value(global::A.MU.R(3823)) + GetT5Value(global::A.MU.R(13992));
            double t5Total = GetMultiValue((DataTable)engMgr.DataCache.T5, global::A.MU.R(4899)) + GetMultiValue((DataTable)engMgr.DataCache.T5, global::A.MU.R(14813)) + GetMultiValue((DataTable)engMgr.DataCache.T5, global::A.MU.R(14830));
            TaxDataRep.NETFILERow netfile = Netfile;
            netfile.L9919 += Sub(t5Total + GetMultiValue((DataTable)engMgr.DataCache.T5, global::A.MU.R(3769)) + GetMultiValue((DataTable)engMgr.DataCache.T5, global::A.MU.R(3823)), t5Interest);
            schedule4.Line121_1 = GetT3Value(global::A.MU.R(5457)) + Netfile.L9911;
            schedule4.Line121_2 = t5Interest;
            // The extra T5 amount is added to Line121_2 only when SL() returns false.
            if (!SL())
            {
                schedule4.Line121_2 += GetT5Value(global::A.MU.R(3888));
            }
            // Includes the T5008 total from GetT5008Amount alongside three T5013 amounts.
            schedule4.Line121_3 = GetMultiValue((DataTable)engMgr.DataCache.T5013, global::A.MU.R(4148)) + GetMultiValue((DataTable)engMgr.DataCache.T5013, global::A.MU.R(5509)) + GetMultiValue((DataTable)engMgr.DataCache.T5013, global::A.MU.R(14847)) + GetT5008Amount();
            schedule4.Line121_9 = schedule4.Line121_1 + schedule4.Line121_2 + schedule4.Line121_3 + schedule4.Line121_4 + schedule4.Line121_5 + schedule4.Line121_6 + schedule4.Line121_7 + schedule4.Line121_8;
            schedule4.Line121 = Sub(schedule4.Line121_9, schedule4.Line121_10);
            userIncome.Line121 = schedule4.Line121;
            // Records a change: when Line121 differs from the stored Old121, L121S is set to the
            // given flag text and Old121 is updated, so an unchanged value sets nothing.
            if (!DblEqual(Netfile.Old121, schedule4.Line121))
            {
                Netfile.L121S = global::A.MU.R(493);
                Netfile.Old121 = schedule4.Line121;
            }
            schedule4.Line221_3 = GetMultiValue((DataTable)engMgr.DataCache.T5013, global::A.MU.R(14860)) + GetMultiValue((DataTable)engMgr.DataCache.T5013, global::A.MU.R(14873));
            schedule4.Line221_2 = GetDetailedAmount((DataTable)engMgr.DataCache.L221_2Items);
            schedule4.Line221 = schedule4.Line221_1 + schedule4.Line221_2 + schedule4.Line221_3;
            userNetIncome.Line221 = schedule4.Line221;
        }

        



        /// <summary>
        /// dependantNo is 1-based. Values below 1, a null dob, a dob whose length is not 8, or a
        /// year that cannot be parsed all give 0. For example, a dob of "20150304" gives 2021 −
        /// 2015 = 6.
        /// </summary>
        private int GetDependantAge(int dependantNo)
        {
            if (dependantNo < 1)
            {
                return 0;
            }
            TaxDataRep.DependantRow dependant = (TaxDataRep.DependantRow)((DataTable)engMgr.DataCache.Dependant).Rows[dependantNo - 1];
            if (!dependant.IsdobNull())
            {
                if (dependant.dob.Length == 8)
                {
                    try
                    {
                        return 2021 - Convert.ToInt32(dependant.dob.Substring(0, 4));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies one dependant's fields into row 0 of the target table. Each field name is built
        /// as prefix + base name + suffix, so a suffixNo of 0 or less yields names without a
        /// number.
        /// </summary>
        private void CopyDependantInfo(string prefix, int suffixNo, int dependantNo)
        {
            if (OptimizerIsOn)
            {
                return;
            }
            int index = dependantNo - 1;
            string suffix = "";
            if (suffixNo > 0)
            {
                suffix = Convert.ToString(suffixNo);
            }
            engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14886) + suffix, 0, engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(7102), index));
            engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14891) + suffix, 0, engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(7109), index));
            engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14896) + suffix, 0, engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(5805), index));
            engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14901) + suffix, 0, engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(14906), index));
            string value = engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(14921), index).ToString();
            // Values of up to 25 characters fit in a single field. Longer values are split, and
            // the search for the separator starts at position 20 and runs to the end.
            if (value.Length > 25)
            {
                // The long value is split at the first occurrence of the separator at or after
                // position 20, and the second part keeps the separator. If no separator is found,
                // the whole value goes to the first field and the second part is empty.
                int splitAt = value.IndexOf(global::A.MU.R(118), 20, value.Length - 20);
                if (splitAt < 0) splitAt = value.Length;
                // For example, a 30-character value with the separator at index 22 puts characters
                // 0 to 21 in the first field and the remaining 8 in the second.
                engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14930) + suffix, 0, value.Substring(0, splitAt));
                engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14937) + suffix, 0, value.Substring(splitAt));
            }
            else
            {
                engMgr.SetData(global::A.MU.R(4283), prefix + global::A.MU.R(14930) + suffix, 0, value);
            }
        }

        /// <summary>
        /// Writes a dependant's fields into the given row of the form table. A dob of 8 characters
        /// is cut down to its first four characters.
        /// </summary>
        private void CopyDependantToForm(int row, int dependantNo)
        {
            int index = dependantNo - 1;
            if (OptimizerIsOn)
            {
                return;
            }

            engMgr.SetData(global::A.MU.R(14944), global::A.MU.R(14959), row, engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(7109), index));
            string text = engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(7102), index).ToString();
            if (text.Length == 8)
            {
                text = text.Substring(0, 4);
            }
            engMgr.SetData(global::A.MU.R(14944), global::A.MU.R(14972), row, text);
            text = engMgr.GetData((DataTable)engMgr.DataCache.Dependant, global::A.MU.R(14921), index).ToString();
            if (text.Length > 25)
            {
                int splitAt = text.IndexOf(global::A.MU.R(118), 20, text.Length - 20);
                if (splitAt < 0) splitAt = text.Length;
                engMgr.SetData(global::A.MU.R(14944), global::A.MU.R(14989), row, text.Substring(0, splitAt));
                engMgr.SetData(global::A.MU.R(14944), global::A.MU.R(15004), row, text.Substring(splitAt));
            }
            else
            {
                engMgr.SetData(global::A.MU.R(14944), global::A.MU.R(15004), row, text);
            }
        }

        /// <summary>
        /// Returns the value last stored by SetCanClainEligibleDependant.
        /// </summary>
        protected virtual bool CanClainEligibleDependant { get { return HA; } }

        /// <summary>
        /// dob must have at least four characters, otherwise Substring throws. The result is true
        /// only if CA is true and either a Netfile flag condition holds or the marital status is
        /// neither of the two given values.
        /// </summary>
        protected virtual bool SetCanClainEligibleDependant(String dob)
        {

            DataRow dataRow = ((DataTable)engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            // Qualifies when L5529 is 1 and the first four characters of dob differ from the given
            // text, or when L5527 is 1 and Line303Over is set and checked.
            bool qualifies = ((Netfile.L5529 == 1 && !dob.Substring(0, 4).Equals(global::A.MU.R(313))) || (Netfile.L5527 == 1 && (!userFederalTax.IsLine303OverNull() && IsChecked(userFederalTax.Line303Over))));
            HA = CA && (qualifies || (!userInfo.MaritalStatus.Equals(global::A.MU.R(392)) && !userInfo.MaritalStatus.Equals(global::A.MU.R(395))));
            return HA;
        }

        /// <summary>
        /// Linear scan that returns true at the first match. An empty array gives false, and a null
        /// array throws when foreach begins.
        /// </summary>
        private bool ContainsValue(int[] values, int value)
        {
            int[] array = values;
            foreach (int item in array)
            {
                if (item == value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any row count other than three causes two rows (Seq 1 and 2) to be appended with the
        /// engine's SIN. For example, an empty table ends with 2 rows and a table with 1 row ends
        /// with 3.
        /// </summary>
        protected void AddTempProvWorkSheetColumns()
        {
            if (((InternalDataCollectionBase)((DataTable)engMgr.DataCache.PWS).Rows).Count != 3)
            {
                TaxDataRep.PWSRow pWSRow = engMgr.DataCache.PWS.NewPWSRow();
                pWSRow.SIN = engMgr.SIN;
                pWSRow.Seq = 1;
                ((DataTable)engMgr.DataCache.PWS).Rows.Add(pWSRow);
                pWSRow = engMgr.DataCache.PWS.NewPWSRow();
                pWSRow.SIN = engMgr.SIN;
                pWSRow.Seq = 2;
                ((DataTable)engMgr.DataCache.PWS).Rows.Add(pWSRow);
            }
        }
    }
}
