using System;
using System.Data;
using System.Linq;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <PURPOSE> 处理套用模块各个回合</PURPOSE>
        protected virtual void ProcessIncome(bool processAll)
        {
            // The three rows are typed views into cached tables at the current rowId, so each
            // assignment below changes the cached data directly and nothing needs to be copied
            // back.
            TaxEngine2021.TaxDataRep.UserIncomeRow income = (TaxEngine2021.TaxDataRep.UserIncomeRow)(engMgr.DataCache.UserIncome).Rows[rowId];
            ZenleRex.TaxEngine2021.TaxDataRep.UserSchedule4Row schedule4 = (ZenleRex.TaxEngine2021.TaxDataRep.UserSchedule4Row)(engMgr.DataCache.UserSchedule4).Rows[rowId];
            ZenleRex.TaxEngine2021.TaxDataRep.T1212Row t1212 = (ZenleRex.TaxEngine2021.TaxDataRep.T1212Row)(engMgr.DataCache.T1212).Rows[rowId];
            if (!OptimizerIsOn)
            {
                PXR();
                ProcessT1212();
                income.Line101 = GetMultiValue(Data.T4, Data.T4.Line14Column) + t1212.Line4 - GetMultiValue(engMgr.DataCache.UserT1Line104, global::A.MU.R(14362)); // CAL14
                income.L10105 = GetMultiValue(engMgr.DataCache.T4, global::A.MU.R(6895));
                // When either federal tax line is positive, the separately held L10105 amount is
                // moved into Line101 and cleared, so it is counted only once in the total.
                if (userFederalTax.Line362 > 0 || userFederalTax.Line395 > 0)
                {
                    income.Line101 += income.L10105;
                    income.L10105 = 0;
                }
                if (!OptimizerIsOn)
                {
                    // Line103 is taken off Line101 through Sub and not through a plain minus.
                    income.Line101 = Sub(income.Line101, income.Line103);
                }
                income.Line102 = GetMultiValue(engMgr.DataCache.T4, global::A.MU.R(14420)); // CAL14
                if (!OptimizerIsOn)
                    income.Line104 = T1104Value();
                income.Line113 = GetMultiValue(engMgr.DataCache.UserT4AOAS, global::A.MU.R(3875));
                income.Line146 = GetMultiValue(engMgr.DataCache.UserT4AOAS, global::A.MU.R(3621));
                // A negative sum from the OAS slips is floored at zero, so it never lowers total
                // income.
                if (income.Line146 < 0) {
                    income.Line146 = 0;
                }
                income.Line114 = GetMultiValue(engMgr.DataCache.UserT4AP, global::A.MU.R(3515));
                income.Line115 = QuebecT1115();
                income.Line152 = GetMultiValue(engMgr.DataCache.UserT4AP, global::A.MU.R(3795));
                // Line119 is the difference of two T4E column totals.
                income.Line119 = Sub(GetMultiValue(engMgr.DataCache.UserT4E, global::A.MU.R(3769)), GetMultiValue(engMgr.DataCache.UserT4E, global::A.MU.R(3875)));
                income.L11905_1 = GetMultiValue(engMgr.DataCache.UserT4E, global::A.MU.R(3862)) + GetMultiValue(engMgr.DataCache.UserT4E, global::A.MU.R(5474));
                // L11905 combines the slip-derived part _1 with the stored part _2 and is then
                // capped at Line119; for example _1 = 300, _2 = 200 and Line119 = 400 give L11905
                // = 400.
                income.L11905 = income.L11905_1 + income.L11905_2;
                if (income.L11905 > income.Line119)
                {
                    income.L11905 = income.Line119;
                }
                CalcSchedule4();
                income.Line120 = schedule4.Line120;
                income.Line121 = schedule4.Line121;
                income.Line122 = GetMultiValue(engMgr.DataCache.T5013, global::A.MU.R(8744));
                income.Line125 = GetMultiValue(engMgr.DataCache.UserT4A, global::A.MU.R(5847));
                YMR();
                // Line129_1 adds seven T4RSP column totals; Line129 then adds the three stored
                // parts _2 to _4.
                income.Line129_1 = GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(3795)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(3875)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(8718)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(5444)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(3515)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(8744)); // CAL14
                income.Line129_1 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(7341)); // CAL14
                income.Line129 = income.Line129_1 + income.Line129_2 + income.Line129_3 + income.Line129_4;
                income.Line130 = GetLine130Income();

                // 2012-dec-18
                double transferAmount = GetMultiValue(engMgr.DataCache.UserT4AP, global::A.MU.R(3875));
                if (transferAmount > 0)
                {
                    if (!IsDeceased)
                    {
                        ((TaxDataRep.UserT1Line130Row)(engMgr.DataCache.UserT1Line130).Rows[rowId]).Line01 += transferAmount;
                        income.Line130 += transferAmount;
                        income.Line114 = Sub(income.Line114, transferAmount);
                    }
                }
                // Line144 and NA are reset before the loop because both are built with +=; without
                // the reset a second pass would add the T5007 amounts twice.
                income.Line144 = 0;
                NA = 0;
                DataTable incomeTable = engMgr.DataCache.UserT5007;
                if ((object)incomeTable != null)
                {
                    int iRow = 0;
                    // Each T5007 row that has a value in the amount column goes to Line144 when
                    // the row's checkbox is clear, or to NA when it is checked. A row that throws
                    // while being read is skipped, and the loop still moves on.
                    while (iRow < incomeTable.Rows.Count)
                    {
                        DataRow incomeRow = incomeTable.Rows[iRow];
                        try
                        {
                            if (!incomeRow.IsNull(incomeTable.Columns[global::A.MU.R(4076)]))
                            {
                                if (!IsChecked(incomeRow, global::A.MU.R(14433))) // NIL
                                {
                                    income.Line144 += (double)incomeRow[global::A.MU.R(4076)];
                                }
                                else
                                {
                                    NA += (double)incomeRow[global::A.MU.R(4076)];
                                }
                            }
                        }
                        catch (Exception) { }
                        iRow++;
                    }//while
                }
            }
            // OA takes net income Line236 as it stands when this method is called.
            OA = userNetIncome.Line236;
            double ownAmount = GetMultiValue(engMgr.DataCache.UserT5007, global::A.MU.R(3576)); // CAL14
            // On a single return Line145 is just this person's T5007 total. On linked returns the
            // code below decides which spouse reports both spouses' amounts.
            if (!engMgr.IsLinkedReturns)
            {
                income.Line145 = ownAmount;
            }
            else
            {
                double spouseAmount = spouseEngMgr.GetMultiValue(spouseEngMgr.DataCache.UserT5007, global::A.MU.R(3576)); // CAL14
                if (Nzero(ownAmount) || Nzero(spouseAmount))
                {
                    double spouseDeductions = Sub(spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserNetIncome, global::A.MU.R(7037)), spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserNetIncome, global::A.MU.R(7052))) + spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserIncome, global::A.MU.R(6995));
                    // ownDeductions uses the Line145 already in the row, which is the value left
                    // by an earlier pass, because Line145 is only reassigned further down.
                    double ownDeductions = Sub(userNetIncome.Line214, userNetIncome.Line235) + income.Line145;
                    double ownBalance = userNetIncome.Line236 - ownDeductions;
                    double spouseBalance = SpouseNetIncome - spouseDeductions;
                    // The spouse with the higher balance of net income minus deductions takes both
                    // amounts, the lower one takes zero, and on a tie each keeps its own. For
                    // example, balances of 40000 against 30000 with amounts of 500 and 700 give
                    // this return 1200.
                    if (ownBalance > spouseBalance)
                        income.Line145 = ownAmount + spouseAmount;
                    else
                        if (ownBalance < spouseBalance)
                            income.Line145 = 0;
                        else
                            income.Line145 = ownAmount;
                }
                else
                {
                    // On linked returns where neither spouse has a T5007 amount, Line145 is set to
                    // zero.
                    income.Line145 = 0;
                }
            }
            // The processor is looked up by key and can be missing; only when it exists is the
            // form processed and YRR called.
            global::ZenleRex.TaxEngine2021.TaxFormS3Processor formS3 = engMgr.GetProcessor(global::A.MU.R(1330), 0) as TaxFormS3Processor;
            if (formS3 != null)
            {
                string str = formS3.ProcessForm(true);
                YRR();
            }
            if (!OptimizerIsOn)
            {
                income.Line117_1 = GetMultiValue(engMgr.DataCache.RC62, global::A.MU.R(4076)); // CAL15
                if (Nzero(income.Line117_1))
                {
                    // When both this return and the spouse have a nonzero value here, an error is
                    // reported and this return's Line117_1 and the matching stored value are set
                    // to zero.
                    if (Nzero(userInfo.SpouceUCCB))
                    {
                        engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.UCCBError);
                        // In-memory notification is turned on only for the SetValue call and then
                        // put back to its earlier state, so code that runs later still sees the
                        // original setting.
                        bool notify = engMgr.EnableInMemDbNotification;
                        engMgr.EnableInMemDbNotification = true;
                        if (!DblEqual(income.Line117_1, 0))
                            income.Line117_1 = 0;
                        SetValue(global::A.MU.R(14444), global::A.MU.R(4076), 0); // CAL14
                        engMgr.EnableInMemDbNotification = notify;
                    }
                }
                if (engMgr.IsLinkedReturns)
                {
                    // On linked returns four of this person's amounts are written into the
                    // spouse's UserInfo. RMR reads the matching Spouce fields of userInfo, so the
                    // order in which the two engines run decides whether those fields are current.
                    spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, global::A.MU.R(14453), income.Line117_1); //spouse UCCB$
                    spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, global::A.MU.R(14474), userNetIncome.Line213); //spouse UCCR$
                    spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, global::A.MU.R(14495), userNetIncome.Line232_9); // spouse RDSPR$
                    spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, global::A.MU.R(14518), userIncome.Line125); // spouse RDSPI$
                }
                // Line117 is Line117_1 less Line185, taken through Sub.
                income.Line117 = Sub(income.Line117_1, income.Line185);
            }
            double line147 = 0;
            line147 += income.Line144;
            line147 += income.Line145;
            line147 += income.Line146;
            ZenleRex.TaxEngine2021.TaxDataRep.T1032Row t1032 = (ZenleRex.TaxEngine2021.TaxDataRep.T1032Row)(engMgr.DataCache.T1032).Rows[rowId];
            // Pension splitting runs only when the T1032 split field is set and checked.
            if (!t1032.IsLSplitNull())
                if (IsChecked(t1032.LSplit))
                    ProcessT1032();

            // Line141 adds the T2042 part 2 value, the T1163 part 1 value only when _useT1163 is
            // set, and the T5013 amount.
            userIncome.Line141 = GetMultiValue(engMgr.DataCache.T2042P2, global::A.MU.R(14541)) + (_useT1163 ? GetInt(engMgr.DataCache.T1163P1, global::A.MU.R(14541)) : 0) + userIncome.T5013FN; // CAL14 CAL15 line141
            if (userIncome.Line141 < 0) // 2012-Dec-18 CAPITAL GAINS DEDUCTION
                if (IsChecked(userIncome, global::A.MU.R(14556)))
            {
                // A net loss is capped at 32500 and then limited to 2500 plus half of what exceeds
                // 2500. For example, a loss of 10000 gives a limit of 6250, so Line141 becomes
                // -6250; a loss of 40000 is capped at 32500 and gives -17500. A loss of 2500 or
                // less is left unchanged.
                double loss = -userIncome.Line141;
                if (loss > 32500) loss = 32500;
                double limit;
                limit = 2500 + Sub(loss, 2500) * 0.5; // capital gain limit
                if (loss > limit)
                    userIncome.Line141 = -limit;
                // Line141_1 is the negated total of a second column from the same sources, and a
                // negative result is set back to zero.
                userIncome.Line141_1 = -(GetMultiValue(engMgr.DataCache.T2042P2, global::A.MU.R(14567)) + (_useT1163 ? GetInt(engMgr.DataCache.T1163P1, global::A.MU.R(14567)) : 0) + userIncome.T5013FN); // CAL14
                //Line141-1, roll back if losses = negative
                if (userIncome.Line141_1 < 0)
                {
                    userIncome.Line141_1 = 0;
                }
            }
            //July 09, 2012
            if (NzeroDol(userIncome.Line168) && ZeroDol(userIncome.Line141))
                userIncome.Line141N = 1;
            else
                userIncome.Line141N = userIncome.Line141;

            double total = 0;
            total += income.Line101;
            total += income.Line104;
            total += income.Line113;
            total += income.Line114;
            total += income.Line115;
            total += income.Line116;
            total += income.Line117;
            total += income.Line119;
            total += income.Line120;
            total += income.Line121;
            total += income.Line122;
            total += income.Line125;
            total += income.Line126;
            total += income.Line127;
            total += income.Line128;
            total += income.Line129;
            total += income.Line130;
            total += income.L13010;
            income.Tot1 = total;
            total = 0;
            total += income.Line135;
            total += income.Line137;
            total += income.Line139;
            total += income.Line141;
            total += income.Line143;
            income.Tot2 = total;
            double totalIncome = income.Tot3 = income.Tot1 + income.Tot2;
            totalIncome += line147;
            // LineSE repeats the Tot2 sum on its own field.
            income.LineSE = income.Line135 + income.Line137 + income.Line139 + income.Line141 + income.Line143;
            income.Line147 = line147;

            // ML runs only when the new total differs from the stored Line150, and it runs before
            // Line150 is overwritten, so it can still read the old value.
            if (!DblEqual(income.Line150, totalIncome))
            {
                ML();
            }
            income.Line150 = totalIncome;
            // With processAll false the method stops after the income total, and the net-income
            // and pension-adjustment steps below are skipped.
            if (!processAll)
                return;

            AXR();
            double line232Before = userNetIncome.Line232_2_1;
            
            // XL(true) runs only when DependExp has rows. XL(false) runs again when the first
            // XL(false) pass changed Line232_2_1, so later values use the updated amount.
            if (engMgr.DataCache.DependExp.Rows.Count > 0)
            {
                XL(true);
            }
            XL(false);
            if (!DblEqual(line232Before, userNetIncome.Line232_2_1))
            {
                XL(false);
            }

            double pensionAdjustment, pensionPlanAmount;
            pensionAdjustment = GetMultiValue(engMgr.DataCache.T4, Data.T4.Line71Column);
            pensionPlanAmount = (int)GetMultiValue(engMgr.DataCache.T4, Data.T4.Line81Column);
            //2021/Feb/16... To fix issue for "Reimbursements under T4"
            if (Nzero(pensionPlanAmount))
            {
                pensionPlanAmount = 0;
                DataTable incomeTable = engMgr.FindTable(global::A.MU.R(1130)); // T4 Table
                int iRow = 0;
                while (incomeTable != null && iRow < incomeTable.Rows.Count)
                {
                    try
                    {
                        if (!incomeTable.Rows[iRow].IsNull(incomeTable.Columns[global::A.MU.R(4013)]))
                        {
                            if (incomeTable.Rows[iRow][global::A.MU.R(4013)].ToString().Equals(global::A.MU.R(251))) //Emploee?
                            {
                                pensionPlanAmount += GetValue(engMgr.DataCache.T4, global::A.MU.R(1135), iRow); // Pension
                            }
                        }
                    }
                    catch (Exception ae)
                    {
                        // Added to ignore datarow Empty Field exception.
                        // DataBase handles all other errors
                    }
                    iRow++;
                }//while
            }
            if (Nzero(pensionAdjustment) || Nzero(pensionPlanAmount))
            {
                double line22Total = GetMultiValue(engMgr.DataCache.T4, Data.T4.Line22Column);
                if ((Nzero(userIncome.Line150) && userIncome.Line150 != userIncome.Line101)
                    || (Nzero(line22Total) && Zero(userIncome.Line101)))
                    Netfile.L5347_1 = pensionAdjustment;
                else
                    Netfile.L5347_1 = 0;
                Netfile.L5347_1 += pensionPlanAmount;
            }
            else
            {
                Netfile.L5347_1 = 0;
            }
            // L5347 adds both parts and is floored at zero.
            Netfile.L5347 = Netfile.L5347_1+Netfile.L5347_2;
            if (Netfile.L5347 < 0)
                Netfile.L5347 = 0;
        }
        /// <PURPOSE> 处理残障扣除</PURPOSE>
        /// <INPUT>	row  残障扣除数据行</INPUT>
        private void YL(TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row)
        {
            // YL stores the federal disability transfer in IA. ProcessDisabilityTransfer also
            // resets IA and returns it.
            IA = ProcessDisabilityTransfer(row, true);
        }
        protected double ProcessDisabilityTransfer(ZenleRex.TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row, bool forFed)
        {
            // CAL15
            System.Data.DataRow incomeRow = (engMgr.DataCache.UserT778).Rows[rowId];
            double lineA, lineB, amount, lineC, lineD, lineE, lineF, lineG, lineH, lineI, lineJ, lineK;

            // Only one factor is changed: the bankrupt factor when engMgr.IsBankrupt is set,
            // otherwise the general prorate factor. The general factor is used only for new
            // immigrants.
            double factor = 1;
            double bankruptFactor = 1;
            if (engMgr.IsBankrupt)
                bankruptFactor = ProrateBankRuptFactor;
            else
                factor = ProrateFactor;

            IA = 0;
            double prorate;
            if (IsNewImmigrant)
                prorate = factor;
            else
                prorate = 1;
            // The three base amounts are prorated once, before the loop, and every qualifying
            // dependant shares them.
            row.Line318_1 = DolMultiply(FS, prorate);
            row.Line318_2 = DolMultiply(GS, prorate);
            row.Line318_4 = DolMultiply(ES, prorate);

                foreach (System.Data.DataRow dependRow in engMgr.DataCache.Dependant.Rows)
            {
                ZenleRex.TaxEngine2021.TaxDataRep.DependantRow dependant = dependRow as ZenleRex.TaxEngine2021.TaxDataRep.DependantRow;
                // A dependant counts only if it has both names, an infirm value that matches the
                // given key and a claim value that matches another key; any null among these skips
                // it.
                if (dependant != null)
                    if (!dependant.IslnameNull())
                        if (!dependant.IsfnameNull())
                            if (!dependant.IsinfirmNull())
                                if (dependant.infirm.Equals(global::A.MU.R(395))) // YES
                                    if (!dependant.IsclaimNull() &&
                                        (dependant.claim.Equals(global::A.MU.R(416))))
                                    {
                                        lineD = dependant.FWS_2;
                                        lineA = row.Line318_1;
                                        lineB = row.Line318_2;
                                        lineC = row.Line318_4;
                                        lineE = dependant.FWS_4;
                                        double zero = 0;
                                        lineG = lineH = lineI = zero;
                                        if (!dependant.IsdobNull())
                                        {
                                            // The age test reads the first four characters of dob
                                            // as the birth year and subtracts it from the fixed
                                            // year in the code. Convert.ToInt32 throws on
                                            // non-digits, and nothing here catches it. When dob is
                                            // null or four characters or shorter, lineI stays
                                            // zero.
                                            if (dependant.dob.Length > 4) // year 2012 see it is @ least XXXX022102
                                            {                                                      // It could be 0000
                                                // See age @ this year
                                                int birthYear = Convert.ToInt32(dependant.dob.Substring(0, 4));
                                                // AGE >= 18
                                                if ((2021 - birthYear) >= 18)
                                                {
                                                    lineI = 0;
                                                }
                                                else
                                                {
                                                    // Under 18, lineG is lineD less lineC through Sub,
                                                    // and lineH and lineI are lineB less lineG through
                                                    // Sub.
                                                    lineG = Sub(lineD, lineC);
                                                    lineI = lineH = Sub(lineB, lineG);
                                                }
                                            }
                                        }
                                        lineF = lineA + lineI;
                                        lineJ = lineF + lineE;
                                        if (forFed == true)
                                        {
                                            // For the federal case L6836 is scaled by 0.33/0.15,
                                            // which is 2.2, so FWS_6 = 1000 and L6836 = 150 give
                                            // lineK = 1330. Other callers scale it by the T1206
                                            // column ratio instead.
                                            lineK = dependant.FWS_6 + dependant.L6836 * 0.33 / 0.15;
                                        }
                                        else
                                        {
                                            lineK = dependant.FWS_6 + dependant.L6836 * T1206LineCol2 / T1206LineCol3;
                                        }
                                        double lineM = Sub(lineJ, lineK);
                                        // The amount is the smaller of lineF and lineM; the
                                        // bankrupt factor is applied next, and the result is added
                                        // to IA.
                                        amount = lineF;
                                        if (amount > lineM)
                                            amount = lineM;

                                        amount = DolMultiply(amount, bankruptFactor);
                                        // Sum
                                        IA += amount;

                                        // update worksSheet
                                        if (forFed == true)
                                        {
                                            // The worksheet lines are written only for the federal
                                            // case. With several qualifying dependants each one
                                            // overwrites them, so the row shows the last one while
                                            // IA holds the sum.
                                            row.Line318_3 = lineD;
                                            row.Line318_5 = lineG;
                                            row.Line318_6 = lineH;
                                            row.Line318_7 = lineI;
                                            row.Line318_8 = lineF;
                                            row.Line318_9 = lineE;
                                            row.Line318_10 = lineJ;
                                            row.Line318_11 = lineK;
                                            row.Line318_12 = lineM;
                                            row.Line318_13 = amount;
                                        }
                                    }
            }
            return IA;
        }
        /// <PURPOSE> 计算消费减免偏移</PURPOSE>
        protected double S3Line124Offset
        {
            get
            {
                // CAL15
                double offset = 0;
                // The offset is half the sum of the two Schedule 3 values, counting each only when
                // it is positive. The result is zero when Line127 is zero or negative, and it is
                // capped at Line127. For example, 4000 and 2000 give 3000, and with Line127 = 2500
                // the property returns 2500.
                double value = GetValue(engMgr.DataCache.UserSchedule3, global::A.MU.R(14578));
                if (value > 0)
                {
                    offset += value;
                }
                value = GetValue(engMgr.DataCache.UserSchedule3, global::A.MU.R(14593));
                if (value > 0)
                {
                    offset += value;
                }
                offset *= 0.5;
                double line127 = userIncome.Line127;
                if (Zero(line127) || offset < 0 || line127 < 0)
                {
                    return 0;
                }
                if (line127 < offset)
                {
                    return line127;
                }
                return offset;
            }
        }
        public bool IsDeceased // 2012-Dec -18
        {
            get
            {
                // The date of death is expected as eight characters with the year first. A missing
                // date falls back to a fixed string, and any length other than eight gives false.
                string dateOfDeath = !userInfo.IsDateOfDeathNull() ? userInfo.DateOfDeath : global::A.MU.R(400); // CAL14
                if (dateOfDeath.Length == 8)
                {
                    return dateOfDeath.Substring(0, 4).Equals(global::A.MU.R(313)); // CAL14
                }
                return false;
            }
        }
        /// <PURPOWSE> 处理第1行</PURPOWSE>
        private void PL()
        {
            TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row = (TaxEngine2021.TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            double reduction = 0;
            double amount = GetValue(Data.UserSchedule3, Data.UserSchedule3.Line124Column);
            if (amount > 0)
            {
                reduction += amount;
            }
            amount = GetValue(Data.UserSchedule3, Data.UserSchedule3.Line155Column);
            if (amount > 0)
            {
                reduction += amount;
            }
            reduction *= 0.5;
            double line127 = userIncome.Line127;
            if (Zero(line127) || reduction < 0)
            {
                reduction = 0;
            }
            if (line127 < reduction)
            {
                reduction = line127;
            }
            row.Line300_1 = ZR;
            row.Line300_2 = VR;
            row.Line300_4 = DR;
            // Line300_3 is net income on the TOSI basis plus post-bankruptcy income, less the
            // reduction. Line300_5 is the part above Line300_4.
            row.Line300_3 = Sub((userNetIncome.Line236TOSI + userInfo.PostBankruptInc), reduction);
            row.Line300_5 = Sub(row.Line300_3, row.Line300_4);
            row.Line300_6 = YR;
            // The ratio is rounded to five decimals before the multiply, and the product to cents.
            // Keeping the rounding at these points keeps the result stable to the cent.
            row.Line300_7 = row.Line300_5 / YR;
            row.Line300_7 = Math.Round(row.Line300_7, 5, MidpointRounding.AwayFromZero);
            row.Line300_8 = NR;
            row.Line300_9 = row.Line300_7 * NR;
            row.Line300_9 = Math.Round(row.Line300_9, 2, MidpointRounding.AwayFromZero);
            row.Line300_10 = Sub(row.Line300_2, row.Line300_9);
            row.Line300_11 = row.Line300_1 + row.Line300_10;
            // Two clamps run in order: first to s1L300MaxAmnt, then to WR. When both conditions
            // hold, the second one wins and the line ends at WR.
            if (row.Line300_11 > s1L300MaxAmnt || row.Line300_3 <= JR)
            {
                row.Line300_11 = s1L300MaxAmnt;
            }
            if (row.Line300_11 < WR || row.Line300_3 >= KR)
            {
                row.Line300_11 = WR;
            }
            double prorateFactor = ProrateFactor;
            double prorate = IsNewImmigrant ? prorateFactor : 1;
            row.Line301_1 = DolMultiply(FWSLine301_1, prorate);

            int UserAgeAsOF31Dec = UserAge();
            bool yearOfDeath = true;
            // At exactly 65, and when the year of death matches the given value, the month-and-day
            // parts of the death and birth dates are compared as numbers. The 65-and-over amount
            // is kept only if death came on or after the birthday; for example a birth at 615 and
            // a death at 310 skip it. A part that does not parse counts as 0.
            if (UserAgeAsOF31Dec == 65)
            {
                string dateOfDeath = !userInfo.IsDateOfDeathNull() ? userInfo.DateOfDeath : global::A.MU.R(400); // CAL14
                if (dateOfDeath.Length == 8)
                {
                    if (dateOfDeath.Substring(0, 4).Equals(global::A.MU.R(313))) // CAL14
                    {
                        int deathMonth = 0, iMonth = 0;
                        Int32.TryParse(dateOfDeath.Substring(4), out deathMonth);
                        Int32.TryParse(userInfo.DateOfBirth.Substring(4), out iMonth);
                        yearOfDeath = deathMonth >= iMonth;
                    }
                }
            }
            if (UserAgeAsOF31Dec >= 65 && yearOfDeath)
            {
                double tmpBaseFactor = 1;
                if (engMgr.IsBankrupt)
                {
                    tmpBaseFactor = ProrateBankRuptFactor;
                    // Bankrupt Jan-31 2023: (To Display IT code) ... CRA design to deduct full amount for 65+ and deceased
                    row.Line301_1 = FWSLine301_1;
                    row.Line301_3 = MS;
                }
                else
                    row.Line301_3 = DolMultiply(MS, prorate);
                OL(row, reduction, tmpBaseFactor);
                row.Line301_6S = row.Line301_6;
            }
            else
            {
                row.Line301_2 = row.Line301_4 = row.Line301_5 = row.Line301_6 = row.Line301_6S = 0;
            }
        }
        private void OL(ZenleRex.TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row, double reduction, double factor)
        {
            // Needed to change to TOSI
            row.Line301_2 = Sub((userNetIncome.Line236TOSI + userInfo.PostBankruptInc), reduction);
            // The part of income above Line301_3 is reduced at 15 percent. For example, an excess
            // of 10000 gives 1500, which is taken off Line301_1 through Sub before the factor is
            // applied.
            row.Line301_4 = Sub(row.Line301_2, row.Line301_3);

            row.Line301_5 = row.Line301_4 * 0.15;  // Personal Credit rate
            row.Line301_6 = Sub(row.Line301_1, row.Line301_5);
            row.Line301_6 = DolMultiply(row.Line301_6, factor);
        }
        /// <PURPOSE> 处理55行以上养老收入金额</PURPOSE>
        private void IL()
        {
            TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row = (TaxEngine2021.TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            // The flag in the first row of the table decides, further down, which row gives the
            // amount used under 65. A table without rows throws here, before any try block.
            string firstFlag = engMgr.FindTable(global::A.MU.R(14608)).Rows[0][global::A.MU.R(14627)].ToString(); // CAL14
            try
            {
                if (engMgr.FindTable(global::A.MU.R(14608)).Rows.Count > 1) // CAL14
                {
                    string secondFlag = engMgr.FindTable(global::A.MU.R(14608)).Rows[1][global::A.MU.R(14627)].ToString(); // CAL14
                }
            }
            catch (Exception) { }
            row.Line314_1 = GetValue(engMgr.DataCache.UserIncome, global::A.MU.R(14644));
            row.L314_1 = GetValue(engMgr.DataCache.UserT1Line115, global::A.MU.R(5318)) * 0.15 + GetValue(engMgr.DataCache.UserT1Line115, global::A.MU.R(14109)) * 0.5 + GetValue(engMgr.DataCache.UserTaxableIncome, global::A.MU.R(6771));
            row.Line314_7 = 0;
            try
            {
                if (UserAge() < 65)
                {
                    try
                    {
                        string amountText = "";
                        // Under 65 the amount comes from the first row when its flag matches,
                        // otherwise from the second row if there is one. Text that cannot be
                        // converted leaves Line314_7 at zero.
                        if (firstFlag.Equals(global::A.MU.R(899))) // CAL21
                        {
                            amountText = engMgr.FindTable(global::A.MU.R(14608)).Rows[0][global::A.MU.R(3795)].ToString();
                        }
                        else
                        {
                            if (engMgr.FindTable(global::A.MU.R(14608)).Rows.Count > 1) // CAL21
                            {
                                amountText = engMgr.FindTable(global::A.MU.R(14608)).Rows[1][global::A.MU.R(3795)].ToString();
                            }
                        }
                        if (amountText.Length != 0)
                        {
                            row.Line314_7 = Convert.ToDouble(amountText);
                        }
                    }
                    catch (Exception)
                    {
                        row.Line314_7 = 0;
                    }
                }
                else
                {
                    // At 65 or over Line314_7 is the T4RSP column total.
                    row.Line314_7 = GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(3795)); // CAL14 CAL21
                }

                // total before pension splitting (but after line 128 reduction, as this amount will be used in calculating line 314_7)
                row.Line314_2 = row.L314_1 + row.L314_2;
                row.Line314_5 = row.Line314_2 + row.Line314_3 + row.Line314_4;
                row.Line314_6 = Sub(row.Line314_1, row.Line314_5);
                row.Line314_8 = row.Line314_6 + row.Line314_7;

            }
            catch (Exception) { }
        }
        private void HL()
        {
            // Prorate Bankrupt included 
            // CAL15
            TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row = (TaxEngine2021.TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            try
            {
                if (!row.IsLine316Null())
                {
                    if (row.Line316.Equals(global::A.MU.R(899))) // 逻辑有变until Apr 17 2017 CAL14 CAL21
                    {
                        if (UserAge() < 18) // CAL15
                        {

                            // Under 18 the amount is Line316_1 plus the room left after the two
                            // reductions, capped at line316Max2. From 18 on it is just Line316_1.
                            // Either way it is then scaled by the bankrupt prorate factor.
                            row.Line316_5 = Sub(row.Line316_3, row.Line316_4);
                            row.Line316_6 = Sub(row.Line316_2, row.Line316_5);
                            row.Line316_7 = row.Line316_1 + row.Line316_6;
                            if (row.Line316_7 > line316Max2)
                            {
                                row.Line316_7 = line316Max2;
                            }

                        }
                        else
                        {
                            row.Line316_3 = row.Line316_5 = row.Line316_6 = 0;
                            row.Line316_7 = row.Line316_1;
                        }
                        row.Line316_7 = DolMultiply(row.Line316_7, ProrateBankRuptFactor);
                    }
                    else
                    {
                        row.Line316_3 = row.Line316_5 = row.Line316_6 = row.Line316_7 = 0;
                    }
                }
                else
                {
                    row.Line316_3 = row.Line316_5 = row.Line316_6 = row.Line316_7 = 0;
                }
            }
            catch (Exception) { }
        }
        private void BL()
        {
            // CAL15
            TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row = (TaxEngine2021.TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            // When the optimizer is on, the row and Line410 are left unchanged.
            if (OptimizerIsOn)
            {
                return;
            }

            // line 410 of NFS (2023 Jan 30)
            for (int i = 1; i < 4; i++)
            {
                // The loop clears the computed cells of three rows of seven columns, column 4
                // excepted, through column names built from i and j. The fixed thresholds of rows
                // 2 and 3 are then set again.
                for (int j = 1; j < 8; j++)
                {
                    if (j != 4)
                        row[global::A.MU.R(14659) + i.ToString()
                        + global::A.MU.R(14676)
                        + j.ToString()] = 0d;
                }
            }

            row.Line410_2_2 = 400;
            row.Line410_2_6 = 300;
            row.Line410_3_2 = 750;
            row.Line410_3_6 = 475;

            double netFederalTax = userNetFederalTax.Line409;

            // The result rises through three bands of net federal tax: 75 percent up to 400; 300
            // plus half of the excess over 400 up to 750; and 475 plus a third of the excess over
            // 750 below 1275. For example 300 gives 225, 600 gives 400, and 1000 gives about
            // 558.33. At 1275 and above the result is 650, and it is zero when the tax is zero or
            // negative.
            if (netFederalTax > 0 && netFederalTax < 1275)
            {
                if (netFederalTax <= row.Line410_2_2) // 400
                {
                    row.Line410_1_1 = row.Line410_1_3 = netFederalTax;
                    row.Line410_1_5 = row.Line410_1_7 = DolMultiply(row.Line410_1_3, 0.75);
                    userNetFederalTax.Line410 = row.Line410_1_7;
                }
                else if (netFederalTax > row.Line410_2_2 && netFederalTax <= row.Line410_3_2) // 750
                {
                    row.Line410_2_1 = netFederalTax;
                    row.Line410_2_3 = row.Line410_2_1 - row.Line410_2_2;
                    row.Line410_2_5 = DolMultiply(row.Line410_2_3, 0.5);
                    row.Line410_2_7 = row.Line410_2_5 + row.Line410_2_6;
                    userNetFederalTax.Line410 = row.Line410_2_7;
                }
                else
                {
                    row.Line410_3_1 = netFederalTax;
                    row.Line410_3_3 = row.Line410_3_1 - row.Line410_3_2;
                    row.Line410_3_5 = DolMultiply(row.Line410_3_3, 0.3333);
                    row.Line410_3_7 = row.Line410_3_5 + row.Line410_3_6;
                    userNetFederalTax.Line410 = row.Line410_3_7;
                }
            }
            else if (netFederalTax >= 1275)
            {
                userNetFederalTax.Line410 = 650;
            }
            else
            {
                userNetFederalTax.Line410 = 0;
            }
        }

        private void RMR()
        {
            TaxEngine2021.TaxDataRep.UserFedWorkSheetRow row = (TaxEngine2021.TaxDataRep.UserFedWorkSheetRow)(engMgr.DataCache.UserFedWorkSheet).Rows[rowId];
            // Earned income is employment income less the listed deductions, floored at zero.
            // After that only the positive self-employment lines are added, so a loss on one of
            // them does not reduce it.
            double earnedIncome = userIncome.Line101 + userIncome.Line104
                - GetMultiValue(engMgr.DataCache.UserT4A, global::A.MU.R(8770)) // Workers compensation
               - userNetIncome.Line207 - userNetIncome.Line212 - userNetIncome.Line229 - userNetIncome.Line231;
            if (earnedIncome < 0)
                earnedIncome = 0;
            if (userIncome.Line135 > 0)
                earnedIncome += userIncome.Line135;
            if (userIncome.Line137 > 0)
                earnedIncome += userIncome.Line137;
            if (userIncome.Line139 > 0)
                earnedIncome += userIncome.Line139;
            if (userIncome.Line141 > 0)
                earnedIncome += userIncome.Line141;
            if (userIncome.Line143 > 0)
                earnedIncome += userIncome.Line143;
            row.Line452_1 = Sub(userNetIncome.Line236TOSI, S3Line124Offset); // 2015-Apr-30 needs to be changed to TOSI
            // When the Netfile checkbox is set, the spouse's income is left out of the family
            // total.
            if (IsChecked(Netfile, global::A.MU.R(8548))) // CAL15
            {
                row.Line452_2 = 0;
            }
            else
            {
                row.Line452_2 = Sub(SpouseNetIncomeTOSI, Netfile.L5230); // CAL15
            }
            row.Line452_3 = row.Line452_1 + row.Line452_2;
            //FDTact logic updated
            bool rt = false;
            if (userNetIncome.Line215 + userFederalTax.Line332 > 0 || userNetIncome.Line215 > 0)
            {
                if (UserAge() >= 18)
                {
                    if (earnedIncome >= KS)
                    {
                        if (!rt)
                        {
                            if (row.Line452_3 < WS)
                            {
                                // Calc line 452_4
                                double amount = userIncome.Line117;
                                // Line452_4 is the smaller of Line117 and Line452_1. When Line117
                                // is zero it is instead the smaller of the spouse's value and
                                // Line452_2.
                                if (row.Line452_1 < userIncome.Line117)
                                {
                                    amount = row.Line452_1;
                                }
                                if (Zero(userIncome.Line117))
                                {
                                    amount = userInfo.SpouceUCCB;
                                    if (row.Line452_2 < amount)
                                    {
                                        amount = row.Line452_2;
                                    }
                                }
                                row.Line452_4 = amount;
                                // Calc line 452_5
                                row.Line452_5 = userIncome.Line125 + userInfo.SpouceRDSPI;
                                // Calc line 452_6
                                row.Line452_6 = row.Line452_4 + row.Line452_5;
                                // Calc line 452_7
                                row.Line452_7 = Sub(row.Line452_3, row.Line452_6);
                                // Calc line 452_8
                                row.Line452_8 = userInfo.SpouceUCCR + userNetIncome.Line213;

                                // Calc line 452_9
                                row.Line452_9 = userInfo.SpouceRDSPR + userNetIncome.Line232_9;

                                // Calc line 452_10
                                row.Line452_10 = row.Line452_8 + row.Line452_9;
                                // Calc line 452_11
                                row.Line452_11 = row.Line452_7 + row.Line452_10;
                                // Calc line 452_13
                                row.Line452_13 = Sub(row.Line452_11, row.Line452_12);
                                row.Line452_14 = DolMultiply(userNetIncome.Line215 + userFederalTax.Line332, 0.25);

                                if (row.Line452_14 > ZS)
                                    row.Line452_14 = ZS;

                                // Calc line 452_15
                                row.Line452_15 = DolMultiply(row.Line452_13, 0.05);

                                // Calc line 452_16
                                row.Line452_16 = Sub(row.Line452_14, row.Line452_15);
                                return; // Omit clearing out the variables
                            }
                        }
                    }
                }
            }
            // On the zero path Line452_6, _8 and _12 are not reset and keep their earlier values.
            row.Line452_1 = row.Line452_2 = row.Line452_3 = row.Line452_4 = row.Line452_5 = row.Line452_7 = row.Line452_14 = row.Line452_15 = row.Line452_16 = 0;
            row.Line452_9 = row.Line452_10 = row.Line452_11 = row.Line452_13 = 0;
        }
    }
}
