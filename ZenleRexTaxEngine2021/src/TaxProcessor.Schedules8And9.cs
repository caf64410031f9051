/*
 * Works out the pension contribution schedule for the current return from its T4 slips, writing
 * working figures into the FS8 and FS8Q rows and results into the user's net income, federal tax,
 * tax result and Netfile lines; a donations-style schedule routine and two CPT20 helpers follow.
 * ProcessSchedule8 exits or resets first, syncs the spouse's MarriageSupport flag on linked
 * returns, sums pensionable earnings per T4, gets the month count from CalcOasCppMonths, then
 * either hands off to ProcessQCSchedule8 or fills FS8 through an employee path or a
 * self-employed/elected path. That second path calls ProcessCPT20 when Netfile.L5030 is 5 and
 * ProcessCPT20_Line otherwise. All routines work on the row at rowId in engMgr.DataCache and share
 * the userNetIncome, userFederalTax, userTaxResult and Netfile objects.
 */
#region Using
using System;
using System.Text;
using ZenleRex;
using System.Data;
#endregion

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>
        /// Every result field this method owns is reset or rewritten on each run, so it can be
        /// called repeatedly; ProcessCPT20 reads BA, so BA must be settled here before that call.
        /// </summary>
        protected void ProcessSchedule8()
        {
            // With the optimizer on, the method returns before touching any figure, so earlier
            // results stay as they were.
            if (OptimizerIsOn)
                return;
            // On ERR, BA is raised and FS8 and the Netfile figures are reset instead of being
            // computed; otherwise BA is cleared.
            if (ERR)
            {
                BA = true;
                ResetFS8(CS);
                ResetNETFILE();
                return;
            }
            else
                BA = false;
            SetNETFILE();
            // Both rows are read by rowId with an as-cast, and later lines dereference FS8 and
            // FS8Q without a null check, so the rows must exist for this return.
            TaxDataRep.FS8Row FS8 = engMgr.DataCache.FS8[rowId] as TaxDataRep.FS8Row;
            TaxDataRep.FS8QRow FS8Q = engMgr.DataCache.FS8Q[rowId] as TaxDataRep.FS8QRow;

            bool am_I_selfEmployed = HasSelfEmployment;

            // The spouse return's MarriageSupport is set to "Yes" when this return has
            // self-employment or a positive T90 Line3, and cleared to "" otherwise; a write
            // happens only when the stored value disagrees, so an unchanged state causes no spouse
            // update.
            if (engMgr.IsLinkedReturns) // update CoupleOwnership
            {
                bool bHasSupport = engMgr.GetValue(engMgr.DataCache.T90, engMgr.DataCache.T90.Line3Column) > 0;
                bool marriageSupportInSpouseReturn = spouseEngMgr.GetString(
                    spouseEngMgr.DataCache.UserInfo,
                    "MarriageSupport").Equals("Yes");
                if ((am_I_selfEmployed || bHasSupport) &&
                    !marriageSupportInSpouseReturn)
                    spouseEngMgr.SetData(
                        spouseEngMgr.DataCache.UserInfo,
                        "MarriageSupport",
                        "Yes");
                else if (!(am_I_selfEmployed || bHasSupport) &&
                    marriageSupportInSpouseReturn)
                    spouseEngMgr.SetData(
                        spouseEngMgr.DataCache.UserInfo,
                        "MarriageSupport",
                        "");
            }

            // Widened only after the spouse sync, so the spouse flag depends on HasSelfEmployment
            // alone while the rest of the method also counts a nonzero Line122.
            am_I_selfEmployed |= Nzero(userIncome.Line122); // Self-employment income
            // These outputs are zeroed up front because some branches below never assign them, and
            // they must not keep values from an earlier run.
            userNetIncome.Line222 = 0;
            userNetIncome.L22215 = 0;
            userFederalTax.Line310 = 0;
            userTaxResult.Line421 = 0;
            userTaxResult.Line448 = 0;
            double pensionableSum = 0, quebecSum = 0;
            double pensionableInc, pensionBenefit = 0;
            TaxDataRep.T4Row t4Row;
            // L371 is only set again below when T4 Line81 amounts exist, so it starts at zero.
            Netfile.L371 = 0;
            DataRowCollection T4rows = GetRows(this.DataCache.T4.TableName);
            for (int i = 0; i < T4rows.Count; i++)
            {
                DataRow dataRow = null;
                // A row that cannot be read by index is skipped rather than stopping the loop.
                try
                {
                    dataRow = T4rows[i];
                }
                catch (System.Exception e)
                {
                    continue;
                }
                t4Row = dataRow as TaxDataRep.T4Row;
                pensionableInc = 0;

                // A T4 counts as Quebec when ProvicialSymbol maps its province symbol to "Q"; for
                // those, the first RL1 row with the same Seq supplies LineG as pensionable
                // earnings.
                bool isQuebecT4 = ProvicialSymbol(dataRow[Lookup.TaxForm.T4.Columns.Provincesymbol].ToString()).Equals("Q");
                if (isQuebecT4)
                {
                    for (int j = 0; j < engMgr.DataCache.RL1.Rows.Count; j++)
                    {
                        TaxDataRep.RL1Row rl1Row =
                            engMgr.DataCache.RL1.Rows[j] as TaxDataRep.RL1Row;
                        if (rl1Row.Seq == t4Row.Seq)
                        {
                            pensionableInc = rl1Row.LineG;
                            break;
                        }
                    }
                }
                // Falls back to T4 Line26 when no RL1 match gave a nonzero amount.
                if (Zero(pensionableInc))
                    pensionableInc = t4Row.Line26;
                // Still zero and not exempt: for ages 18 through 70, Box16 plus Box16A is used,
                // capped at CppPensionableInc; for example 3000 plus 500 gives 3500 unless the cap
                // is lower.
                if (Zero(pensionableInc) && !IsChecked(dataRow, "ExemptCPPQPP"))
                {
                    if (UserAge() >= 18)
                    {
                        if (UserAge() <= 70)
                        {
                            pensionableInc = Convert.ToDouble(dataRow["Box16"]);
                            pensionableInc += Convert.ToDouble(dataRow["Box16A"]);

                            if (pensionableInc > CppPensionableInc)
                                pensionableInc = CppPensionableInc;
                        }
                    }
                }
                // The exemption box wins over every earlier source and forces zero.
                if (IsChecked(dataRow, "ExemptCPPQPP"))
                    pensionableInc = 0;
                // Line14 and Line81 from every T4 are summed into pensionBenefit, which later
                // becomes ProcessCPT20's first argument.
                if (t4Row != null)
                    if (!t4Row.IsLine14Null())
                        pensionBenefit += t4Row.Line14;
                if (t4Row != null)
                    if (!t4Row.IsLine81Null())
                        pensionBenefit += t4Row.Line81;

                // Quebec and other T4 earnings are kept apart; pensionableSum is later checked for
                // nonzero when choosing the month count.
                if (isQuebecT4)
                    quebecSum += pensionableInc;
                else
                    pensionableSum += pensionableInc;
            }

            bool is_Quebec = CS;
            int age = UserAge();
            bool userIsDeceased = IsDeceased;
            // Outside ages 18 to 70 the deceased flag is dropped, so the 12-month substitution
            // used later never applies to those ages.
            if (age > 70 || age < 18)
                userIsDeceased = false;
            bool spDeceased = false;

            double benefit_before_65_180_dat_limit;
            // Defaults apply if CalcOasCppMonths does not change them; pctCpp1_PreviousVersion of
            // -1 marks that no earlier month count is available.
            int pctCpp1 = 12;
            int pctCpp1_PreviousVersion = -1;
            bool IsuserDeceasedPrev = false;
            int sameMonthOfDeath = 12;


            // The out argument replaces this value; T2204MaxLine2 is put back when the user is not
            // treated as deceased, so the returned limit is kept only for a deceased user.
            benefit_before_65_180_dat_limit = T2204MaxLine2;
            int pctRet = CalcOasCppMonths(false, is_Quebec,
                out spDeceased, out benefit_before_65_180_dat_limit, out sameMonthOfDeath, out IsuserDeceasedPrev
                , out pctCpp1_PreviousVersion);
            FS8.LineA = FS8Q.LineA = 12; //default is 12
            // The month count only moves off 12 when the spouse is deceased or CalcOasCppMonths
            // returns nonzero.
            if (spDeceased || pctRet != 0)
            {
                if (!userIsDeceased)
                    benefit_before_65_180_dat_limit = T2204MaxLine2;

                // A self-employed user with T4 earnings and an earlier count gets that earlier
                // count on FS8.LineA, while pctCpp1, later used as top_months, takes pctRet;
                // otherwise both take pctRet.
                if (Nzero(pensionableSum) && am_I_selfEmployed && pctCpp1_PreviousVersion != -1)
                {
                    FS8.LineA = pctCpp1_PreviousVersion;
                    pctCpp1 = pctRet;
                }
                else
                {
                    pctCpp1 = FS8.LineA = pctRet;
                }
                if (is_Quebec)
                {
                    // The Quebec row takes the death month rather than pctRet.
                    FS8Q.LineA = sameMonthOfDeath;
                }
            }

            // The ceiling is prorated by months; dividing by 12.0 keeps the fraction, so LineA of
            // 6 gives half the ceiling, where integer 6/12 would give zero.
            if (is_Quebec)
                FS8Q.Line2_1 = DolMultiply(CppPensionableInc, FS8Q.LineA / 12.0);
            else
                FS8.Line3_1 = DolMultiply(CppPensionableInc, FS8.LineA / 12.0);

            double benefit_before_65 = 0;
            double benefit_65_180 = 0;

            // Calculate fills the two benefit amounts from age and both month counts; they land in
            // FS8.Line3_2 and FS8Q.Line2_2.
            Calculate(age, FS8.LineA,
                        FS8Q.LineA,
                        out benefit_before_65, out benefit_65_180);
            FS8.Line3_2 = benefit_before_65;
            FS8Q.Line2_2 = benefit_65_180;

            // Both sums are capped at the annual ceiling before the branch.
            if (quebecSum > CppPensionableInc)
                quebecSum = CppPensionableInc;
            if (pensionableSum > CppPensionableInc)
                pensionableSum = CppPensionableInc;
            if (is_Quebec)
                ProcessQCSchedule8(am_I_selfEmployed);
            else
            {
                TaxDataRep.CPT20Row CPT20row = engMgr.DataCache.CPT20[rowId] as TaxDataRep.CPT20Row;
                // L373 is taken from CPT20 Line11, so the CPT20 row must exist; ProcessCPT20 may
                // lower that Line11 later.
                FS8.L373 = CPT20row.Line11;

                // Line3_3 is the smaller of the prorated ceiling and benefit_before_65.
                FS8.Line3_3 = FS8.Line3_1;
                if (FS8.Line3_3 > FS8.Line3_2)
                    FS8.Line3_3 = FS8.Line3_2;

                // The prorated limit from CalcOasCppMonths or T2204MaxLine2 is taken off Line3_3
                // with Sub to give Line3_5.
                FS8.Line3_4 = DolMultiply(benefit_before_65_180_dat_limit, FS8.LineA / 12.0);
                FS8.Line3_5 = Sub(FS8.Line3_3, FS8.Line3_4);
                // Line3_6 and Netfile.L5034 both get the T4 Line46 total across all slips.
                Netfile.L5034 = FS8.Line3_6 = engMgr.GetMultiValue(engMgr.DataCache.T4, engMgr.DataCache.T4.Line46Column);
                // Income from the six userIncome lines, less the positive T4 Line81 amounts summed
                // below, gives all_pension_inc.
                double all_pension_inc = userIncome.Line122 +
                                        userIncome.Line135 +
                                        userIncome.Line137 +
                                        userIncome.Line139 +
                                        userIncome.Line141 +
                                        userIncome.Line143;
                double totalPensionNumber = 0;

                if (engMgr.DataCache.T4 != null)
                    for (int j = 0; j < engMgr.DataCache.T4.Rows.Count; j++)
                    {
                        try
                        {
                            TaxDataRep.T4Row r = engMgr.DataCache.T4.Rows[j] as TaxDataRep.T4Row;
                            if (r.Line81 > 0)
                                totalPensionNumber += ToDolCent(r.Line81);
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                all_pension_inc -= totalPensionNumber;
                // Only Netfile.L5034 becomes 0.01 here; FS8.Line3_6 keeps its zero for the math
                // below.
                if (Zero(Netfile.L5034) && Netfile.L5549 > 1 && am_I_selfEmployed)
                    Netfile.L5034 = 0.01;
                // Line3_6 is split by UX into Line3_7 and the remainder Line3_8; Line3_5 times AX
                // (capped at QX) and times FX (capped at CPPS8Line3_10Max) give Line3_9 and
                // Line3_10, and whatever Line3_6 exceeds their sum by becomes Line3_12.
                FS8.Line3_7 = DolMultiply(FS8.Line3_6, UX);
                FS8.Line3_8 = Sub(FS8.Line3_6, FS8.Line3_7);
                FS8.Line3_9 = DolMultiply(FS8.Line3_5, AX);
                if (FS8.Line3_9 > QX)
                    FS8.Line3_9 = QX;
                FS8.Line3_10 = DolMultiply(FS8.Line3_5, FX);
                if (FS8.Line3_10 > CPPS8Line3_10Max)
                    FS8.Line3_10 = CPPS8Line3_10Max;
                FS8.Line3_11 = FS8.Line3_9 + FS8.Line3_10;
                FS8.Line3_12 = Sub(FS8.Line3_6, FS8.Line3_11);
                // Line308 starts at Line3_7 and drops to Line3_9 only for a non-self-employed user
                // with no L373 or L399 amounts.
                userFederalTax.Line308 = FS8.Line3_7;
                if (userFederalTax.Line308 > FS8.Line3_9)
                    if (!am_I_selfEmployed)
                        if (Zero(FS8.L373) && Zero(FS8.L399))
                            userFederalTax.Line308 = FS8.Line3_9;
                // The employee path runs when not bankrupt, with no L373 or L399, and either not
                // self-employed, no positive remaining income, or zero months; otherwise Line448
                // stays zero.
                if (!engMgr.IsBankrupt &&
                    (!am_I_selfEmployed || Zero(all_pension_inc) || all_pension_inc < 0 || FS8.LineA == 0) &&
                    Zero(FS8.L373) && Zero(FS8.L399))
                {
                    userNetIncome.L22215 = FS8.Line3_8;
                    if (userNetIncome.L22215 > FS8.Line3_10)
                        userNetIncome.L22215 = FS8.Line3_10;
                    // The excess Line3_12 goes to Line448 only when positive, and L22215 is
                    // Line3_8 capped at Line3_10.
                    userTaxResult.Line448 = FS8.Line3_12 > 0 ? FS8.Line3_12 : 0;
                    if (FS8.LineA == 0)
                        userFederalTax.Line308 = 0;
                }
                else
                    userTaxResult.Line448 = 0;
                // Amounts under two cents are dropped, so a 0.01 residue becomes 0.
                if (userTaxResult.Line448 < 0.02)
                    userTaxResult.Line448 = 0;

                // With Line81 amounts present, L371 gets the remaining income when it is above 1,
                // gets 1 when it is zero, and stays 0 in between.
                if (Nzero(totalPensionNumber))
                {
                    if (all_pension_inc > 1)
                        Netfile.L371 = all_pension_inc;
                    else if (Zero(all_pension_inc))
                        Netfile.L371 = 1;
                }
                Netfile.L373 = 0;
                Netfile.L399 = 0;
                // A zero benefit_before_65 selects the Part 4 calculation; otherwise Part 5 runs
                // only for self-employed users or those with L373 or L399 amounts.
                if (Zero(FS8.Line3_2))
                {
                    FS8.Line5_1 = 0;
                    // A user deceased this year and not in an earlier period is given the full 12
                    // months; otherwise FS8.LineA months are used, here and in the two prorations
                    // below.
                    FS8.Line4_1 = DolMultiply(all_pension_inc,
                        ((userIsDeceased && !IsuserDeceasedPrev) ? 12 : FS8.LineA) / 12.0);
                    Netfile.L373 = FS8.L373;
                    FS8.Line4_3 = FS8.Line4_1 + FS8.L373;
                    double limit65_180 = DolMultiply(CppPensionableInc,
                        ((userIsDeceased && !IsuserDeceasedPrev) ? 12 : FS8.LineA) / 12.0);

                    // Line4_3 is kept between zero and the prorated ceiling.
                    if (FS8.Line4_3 > limit65_180)
                        FS8.Line4_3 = limit65_180;
                    if (FS8.Line4_3 < 0)
                        FS8.Line4_3 = 0;

                    FS8.Line4_4 = DolMultiply(benefit_before_65_180_dat_limit,
                        ((userIsDeceased && !IsuserDeceasedPrev) ? 12 : FS8.LineA) / 12.0);

                    FS8.Line4_5 = Sub(FS8.Line4_3, FS8.Line4_4);
                    // Line4_5 times ZX gives Line4_7, split by UX; half of the UX part goes to
                    // Line310 and the rest adds to Line222. For Line4_7 of 1000 and UX of 0.5:
                    // Line4_8 500, Line4_9 500, Line4_10 250, Line4_11 750.
                    FS8.Line4_7 = DolMultiply(FS8.Line4_5, ZX);
                    FS8.Line4_8 = DolMultiply(FS8.Line4_7, UX);
                    FS8.Line4_9 = Sub(FS8.Line4_7, FS8.Line4_8);
                    FS8.Line4_10 = DolMultiply(FS8.Line4_8, 0.5);
                    userFederalTax.Line310 = FS8.Line4_10;
                    FS8.Line4_11 = FS8.Line4_9 + FS8.Line4_10;
                    userNetIncome.Line222 = FS8.Line4_11;
                    userTaxResult.Line421 = FS8.Line4_7;

                    // Part 5 fields are zeroed so values from a previous run on the other path do
                    // not remain.
                    FS8.Line5_1 = FS8.L399
                        = FS8.Line5_4 = FS8.Line5_5 = FS8.Line5_8 = FS8.Line5_9
                        = FS8.Line5_10
                        = FS8.Line5_13 = FS8.Line5_15 = FS8.Line5_16
                        = FS8.Line5_17 = FS8.Line5_18 = FS8.Line5_19
                        = FS8.Line5_20 = FS8.Line5_21 = FS8.Line5_22 = FS8.Line5_23 = FS8.Line5_24 = 0;
                }
                else if (am_I_selfEmployed || ((!Zero(FS8.L373)) || (!Zero(FS8.L399))))
                {

                    int top_months = pctCpp1;

                    FS8.Line5_1 = DolMultiply(all_pension_inc,
                        ((userIsDeceased && !IsuserDeceasedPrev) ? 12 : top_months) / 12.0);
                    Netfile.L373 = FS8.L373;
                    // When Netfile.L5030 is 5, ProcessCPT20 computes L399 from pensionBenefit and
                    // the months; otherwise L399 is zero and the CPT20 computed lines are cleared.
                    if (Netfile.L5030 == 5)
                    {
                        Netfile.L399 = FS8.L399 = ProcessCPT20(pensionBenefit, FS8.LineA,
                            userIsDeceased);
                    }
                    else
                    {
                        Netfile.L399 = FS8.L399 = 0;
                        ProcessCPT20_Line();
                    }

                    // Total earnings from income, L373 and L399, floored at zero.
                    FS8.Line5_4 = FS8.Line5_1 + FS8.L373 + FS8.L399;
                    if (FS8.Line5_4 < 0)
                        FS8.Line5_4 = 0;
                    FS8.Line5_5 = FS8.Line3_6;
                    // Line5_6 is the positive excess from Part 3; what remains of contributions is
                    // scaled by WX and, with the prorated ceiling, shapes the room Line5_15 and
                    // the capped earnings Line5_16.
                    FS8.Line5_6 = FS8.Line3_12 > 0 ? FS8.Line3_12 : 0;
                    FS8.Line5_7 = Sub(FS8.Line5_5, FS8.Line5_6);
                    FS8.Line5_10 = DolMultiply(FS8.Line5_7, WX);
                    FS8.Line5_13 = Sub(FS8.Line3_1, FS8.Line3_4);
                    FS8.Line5_15 = Sub(FS8.Line5_13, FS8.Line5_10);
                    FS8.Line5_16 = FS8.Line5_4;
                    if (FS8.Line5_16 > FS8.Line5_15)
                        FS8.Line5_16 = FS8.Line5_15;
                    FS8.Line5_17 = Sub(FS8.Line3_4, FS8.Line3_2);
                    FS8.Line5_18 = Sub(FS8.Line5_4, FS8.Line5_13);
                    FS8.Line5_19 = Sub(FS8.Line5_17, FS8.Line5_18);
                    // Line5_20 times ZX, less twice Line5_6, gives Line5_23, whose sign picks one
                    // of three outcomes below.
                    FS8.Line5_20 = Sub(FS8.Line5_16, FS8.Line5_19);
                    FS8.Line5_21 = DolMultiply(FS8.Line5_20, ZX);
                    FS8.Line5_22 = DolMultiply(FS8.Line5_6, 2);
                    FS8.Line5_23 = FS8.Line5_21 - FS8.Line5_22;
                    FS8.Line5_30 = 0;
                    // Zero-ness is captured before the negative value is moved to Line5_30, so
                    // exactly zero and negative stay distinct.
                    bool isLine524Zero = DblEqual(FS8.Line5_23, 0);

                    // A negative Line5_23 becomes a positive Line5_30; for example -300 gives
                    // Line5_30 300 and Line5_23 0.
                    if (FS8.Line5_23 < 0)
                    {
                        FS8.Line5_30 = -FS8.Line5_23;
                        FS8.Line5_23 = 0;
                    }

                    FS8.Line5_24 = FS8.Line3_7;
                    FS8.Line5_25 = FS8.Line3_9;
                    FS8.Line5_26 = Sub(FS8.Line5_24, FS8.Line5_25);

                    // Line308 gets the smaller of Line3_7 and Line3_9, and L22215 below gets the
                    // smaller of Line3_8 and Line3_10.
                    FS8.Line5_308 = FS8.Line5_24;
                    if (FS8.Line5_308 > FS8.Line5_25)
                        FS8.Line5_308 = FS8.Line5_25;
                    userFederalTax.Line308 = FS8.Line5_308;
                    FS8.Line5_27 = FS8.Line3_8;
                    FS8.Line5_28 = FS8.Line3_10;
                    FS8.Line5_29 = Sub(FS8.Line5_27, FS8.Line5_28);

                    FS8.Line5_22215 = FS8.Line5_27;
                    if (FS8.Line5_22215 > FS8.Line5_28)
                        FS8.Line5_22215 = FS8.Line5_28;
                    userNetIncome.L22215 = FS8.Line5_22215;
                    // Exactly zero: Line310 and Line222 get the plain differences, and both later
                    // field groups are cleared.
                    if (isLine524Zero)
                    {
                        userFederalTax.Line310 = FS8.Line5_26;
                        userNetIncome.Line222 = FS8.Line5_29;

                        FS8.Line5_30
                            = FS8.Line5_31 = FS8.Line5_32 = FS8.Line5_33 = FS8.Line5_34 =
                                FS8.Line5_35 = 0;
                        FS8.Line5_36 = FS8.Line5_37 = FS8.Line5_38 = FS8.Line5_39 =
                            FS8.Line5_40 = FS8.Line5_41 = FS8.Line5_42 = 0;
                    }
                    else if (FS8.Line5_30 > 0)
                    {
                        // Overpaid: half of Line5_30 goes to Line448 and is split by UX, and each
                        // part reduces Line310 and Line222.
                        FS8.Line5_31 = DolMultiply(FS8.Line5_30, 0.5);
                        userTaxResult.Line448 = FS8.Line5_31;
                        FS8.Line5_32 = DolMultiply(FS8.Line5_31, UX);
                        FS8.Line5_33 = Sub(FS8.Line5_31, FS8.Line5_32);
                        FS8.Line5_34 = Sub(FS8.Line5_26, FS8.Line5_32);
                        userFederalTax.Line310 = FS8.Line5_34;
                        FS8.Line5_35 = Sub(FS8.Line5_29, FS8.Line5_33);
                        userNetIncome.Line222 = FS8.Line5_35;

                        FS8.Line5_36 = FS8.Line5_37 = FS8.Line5_38 = FS8.Line5_39 =
                            FS8.Line5_40 = FS8.Line5_41 = FS8.Line5_42 = 0;
                    }
                    else
                    {
                        // Owing: Line5_23 goes to Line421, split by UX; half the UX part adds to
                        // Line310 and the rest plus that half adds to Line222.
                        FS8.Line5_36 = FS8.Line5_23;
                        userTaxResult.Line421 = FS8.Line5_23;
                        FS8.Line5_37 = DolMultiply(FS8.Line5_36, UX);
                        FS8.Line5_38 = Sub(FS8.Line5_36, FS8.Line5_37);
                        FS8.Line5_39 = DolMultiply(FS8.Line5_37, 0.5);
                        FS8.Line5_40 = FS8.Line5_38 + FS8.Line5_39;
                        FS8.Line5_41 = FS8.Line5_26 + FS8.Line5_39;
                        userFederalTax.Line310 = FS8.Line5_41;
                        FS8.Line5_42 = FS8.Line5_29 + FS8.Line5_40;
                        userNetIncome.Line222 = FS8.Line5_42;

                        FS8.Line5_30 = FS8.Line5_31 = FS8.Line5_32 =
                            FS8.Line5_33 = FS8.Line5_34 = FS8.Line5_35 = 0;
                    }
                    // Part 4 fields are cleared because this path does not use them.
                    FS8.Line4_1 =
                        FS8.Line4_3 = FS8.Line4_4 = FS8.Line4_5 =
                            FS8.Line4_7 = FS8.Line4_8 =
                                FS8.Line4_9 = FS8.Line4_10 = FS8.Line4_11 = 0;
                }
            }
        }

        #region properties

        /// <summary>
        /// True when the user's Line236 exceeds SpouseNetIncome; on a tie the larger SIN wins, so
        /// exactly one of two linked returns sees true.
        /// </summary>
        protected bool MyIncMoreSpInc
        {
            get
            {
                if (SpouseNetIncome < userNetIncome.Line236)
                    return true;
                if (SpouseNetIncome == userNetIncome.Line236)
                {
                    if (userInfo.SIN > userInfo.SpouseSIN)
                        return true;
                }

                return false;
            }
        }
        #endregion properties
        #region old code
        /// <summary>
        /// Clears the computed CPT20 lines but leaves Line11 and the input lines, so FS8.L373 still
        /// reads the stored Line11.
        /// </summary>
        private void ProcessCPT20_Line()
        {
            TaxDataRep.CPT20Row CPT20row = engMgr.DataCache.CPT20[rowId] as TaxDataRep.CPT20Row;
            CPT20row.L3_1 = 0;
            CPT20row.L5_1 = 0;
            CPT20row.Line1 = CPT20row.L3_4 = 0;
            CPT20row.Line2 = CPT20row.L4_4 = 0;
            CPT20row.L5_4 = 0;
            CPT20row.Line3 = 0;
            CPT20row.Line4 = 0;
            CPT20row.Line5 = 0;
            CPT20row.Line6 = 0;
            CPT20row.Line7 = 0;
            CPT20row.Line8_1 = 0;
            CPT20row.Line8 = 0;
            CPT20row.Line10 = 0;
            CPT20row.Line12 = 0;
        }
        /// <summary>
        /// Builds CPT20 from earnings totals and returns Line12, which the caller stores as L399;
        /// the months argument is ignored and 12 used when routine_optimizer is true.
        /// </summary>
        private double ProcessCPT20(double benefitBelow65, int netfile_months,
            bool routine_optimizer)
        {
            TaxDataRep.CPT20Row CPT20row = engMgr.DataCache.CPT20[rowId] as TaxDataRep.CPT20Row;
            TaxDataRep.FS8Row FS8 = engMgr.DataCache.FS8[rowId] as TaxDataRep.FS8Row;
            TaxDataRep.RC381Row rc381Row = engMgr.DataCache.RC381[rowId] as TaxDataRep.RC381Row;
            CPT20row.L3_1 = benefitBelow65;
            CPT20row.L5_1 = GetMultiValue(engMgr.DataCache.T4,
                engMgr.DataCache.T4.Line46Column);
            CPT20row.Line1 = CPT20row.L3_4 = CPT20row.L3_1 + CPT20row.L3_2 + CPT20row.L3_3;
            CPT20row.Line2 = CPT20row.L4_4 = CPT20row.L4_1 + CPT20row.L4_2 + CPT20row.L4_3;
            CPT20row.L5_4 = CPT20row.L5_1 + CPT20row.L5_2 + CPT20row.L5_3;
            CPT20row.Line3 = CPT20row.L2_9;
            CPT20row.Line4 = CPT20row.Line2 + CPT20row.Line3;
            CPT20row.Line5 = CPT20row.Line1 + CPT20row.Line4;
            // The combined earnings are capped at the annual ceiling before proration, so
            // proration can only lower the cap.
            if (CPT20row.Line5 > CppPensionableInc)
                CPT20row.Line5 = CppPensionableInc;
            CPT20row.Line5 = DolMultiply(CPT20row.Line5, (routine_optimizer ? 12 : netfile_months) / 12.0);
            // With BA set, RC381 Line1_13 replaces FS8.Line3_4 as the limit, which is then capped
            // at Line1.
            if (BA)
                CPT20row.Line6 = rc381Row.Line1_13;
            else
                CPT20row.Line6 = FS8.Line3_4;
            if (CPT20row.Line6 > CPT20row.Line1)
                CPT20row.Line6 = CPT20row.Line1;
            CPT20row.Line7 = Sub(CPT20row.Line5, CPT20row.Line6);
            CPT20row.Line8_1 = CPT20row.L5_4;
            // Line8 and Line9 divide the L5_4 and T4 Box19 totals by CPT20_line8 and CPT20_line9.
            CPT20row.Line8 = DolMultiply(CPT20row.Line8_1, 1 / CPT20_line8);
            CPT20row.Line9Tot = CPT20row.Line7 - CPT20row.Line8;
            CPT20row.Line9_1 = GetMultiValue(engMgr.DataCache.T4,
                engMgr.DataCache.T4.Box19Column);
            CPT20row.Line9 = DolMultiply(CPT20row.Line9_1, 1 / CPT20_line9);
            CPT20row.Line10 = Sub(CPT20row.Line9Tot, CPT20row.Line9);
            CPT20row.Line12_1 = CPT20row.Line4;
            if (CPT20row.Line12_1 > CPT20row.Line10)
                CPT20row.Line12_1 = CPT20row.Line10;
            // Line11 is lowered to the Line12_1 maximum only outside loading, with in-memory
            // notification turned on for that write and restored after.
            if (CPT20row.Line11 > CPT20row.Line12_1 && false == engMgr.Loading)
            {
                bool oldvalue = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                CPT20row.Line11 = CPT20row.Line12_1;
                engMgr.EnableInMemDbNotification = oldvalue;
            }
            CPT20row.Line12 = Sub(CPT20row.Line10, CPT20row.Line11);
            return CPT20row.Line12;
        }

        #region process SC9

        private void ProcessScheduleOntario358()
        {
            // Returns with nothing changed when no UserSchedule9 row exists.
            TaxDataRep.UserSchedule9Row ObjS9 = engMgr.DataCache.UserSchedule9[rowId] as TaxDataRep.UserSchedule9Row;
            if (ObjS9 == null)
                return;
            // Adding back a business loss: Line236 of 40000 with Line127 of -5000 gives 45000,
            // floored at zero.
            double selfEmployed = userNetIncome.Line236;
            if (userIncome.Line127 < 0)
                // businessLoss
                selfEmployed -= userIncome.Line127;
            if (selfEmployed < 0)
                selfEmployed = 0;

            // NonElig is forced to zero unless CS is set.
            if (!CS)
            {
                ObjS9.NonElig = 0;
            }

            // Line1_1 totals T4 and T4A Line46 with T5013 Line103 across all slips.
            ObjS9.Line1_1 = GetMultiValue(engMgr.DataCache.T4, DataCache.T4.Line46Column) +
                GetMultiValue(engMgr.DataCache.UserT4A, DataCache.UserT4A.Line46Column) +
                GetMultiValue(engMgr.DataCache.T5013, DataCache.T5013.Line103Column);

            double m = GetDetailedAmount(engMgr.DataCache.S9Items);
            ObjS9.Line1_2 = m;
            // ToSp and then ToNextY are capped at what remains of the pool, but not while loading,
            // so stored values load unchanged.
            m = ObjS9.Line1_1 + m + ObjS9.FromSp + ObjS9.FromLastY;
            if (ObjS9.ToSp > m && false == engMgr.Loading)
                ObjS9.ToSp = m;

            m = Sub(m, ObjS9.ToSp);
            if (ObjS9.ToNextY > m)
                if (false == engMgr.Loading)
                    ObjS9.ToNextY = m;

            ObjS9.Claim = Sub(m, ObjS9.ToNextY + ObjS9.NonElig);
            ObjS9.Line1 = ObjS9.Claim;

            // Amounts moved to the spouse are written into the spouse return's FromSp, so this
            // must run after ToSp is capped.
            if (engMgr.IsLinkedReturns)
            {
                spouseEngMgr.SetData(spouseEngMgr.DataCache.UserSchedule9,
                    DataCache.UserSchedule9.FromSpColumn, ObjS9.ToSp);
            };

            ObjS9.Line10 = ObjS9.Line9_1 = ObjS9.Line9 = 0;
            ObjS9.Line5 = ObjS9.Line1 + ObjS9.Line2 + ObjS9.Line333 + ObjS9.Line334;
            // A deceased user's limit is the full adjusted income; otherwise 75 percent of it.
            if (engMgr.IsDead)
                ObjS9.Line6 = selfEmployed;
            else
                ObjS9.Line6 = DolMultiply(selfEmployed, 0.75);

            ObjS9.Line9_1 = ObjS9.Line337 + ObjS9.Line339;
            ObjS9.Line9 = DolMultiply(ObjS9.Line9_1, 0.25);
            ObjS9.Line10 = ObjS9.Line9 + ObjS9.Line6;
            // The limit is capped at the adjusted income, and Line340 at Line5.
            if (ObjS9.Line10 > selfEmployed)
                ObjS9.Line10 = selfEmployed;
            ObjS9.Line12 = ObjS9.Line6 + ObjS9.Line9;
            ObjS9.Line340 = ObjS9.Line10;
            if (ObjS9.Line340 > ObjS9.Line5)
                ObjS9.Line340 = ObjS9.Line5;
            ObjS9.Line15 = ObjS9.Line340 + ObjS9.Line342;

            // The first 200 is taxed at 0.15; the rest splits at a fixed threshold on taxable
            // income. Line17 of 1000 with Line25 of 400 gives 0.33 on 400, 0.29 on 600 and 0.15 on
            // 200: 132 + 174 + 30 = 336.
            ObjS9.Line16 = ObjS9.Line15 < 200 ? ObjS9.Line15 : 200;
            ObjS9.Line17 = Sub(ObjS9.Line15, ObjS9.Line16);

            ObjS9.Line20 = Sub(ObjS9.Line17, ObjS9.Line354);
            ObjS9.Line23 = userTaxableIncome.Line260;
            ObjS9.Line24 = 216511;
            ObjS9.Line25 = Sub(ObjS9.Line23, ObjS9.Line24);
            ObjS9.Line26 = ObjS9.Line20;
            if (ObjS9.Line26 > ObjS9.Line25)
                ObjS9.Line26 = ObjS9.Line25;
            ObjS9.Line28 = Sub(ObjS9.Line17, ObjS9.Line26);
            ObjS9.Line30 = ObjS9.Line16;
            ObjS9.Line27 = DolMultiply(ObjS9.Line26, 0.33);
            ObjS9.Line29 = DolMultiply(ObjS9.Line28, 0.29);
            ObjS9.Line31 = DolMultiply(ObjS9.Line30, 0.15);
            ObjS9.Line32 = ObjS9.Line27 + ObjS9.Line29 + ObjS9.Line31;
            userFederalTax.Line349 = ObjS9.Line32;
        }
        #endregion process SC9
        #region IL444
        /// <summary>
        /// Zeroes the FS10 row and related federal and Netfile lines; returns early when no FS10
        /// row exists.
        /// </summary>
        private void ProcessScheduleAnnex444()
        {
            TaxDataRep.FS10Row Schedule444 = engMgr.DataCache.FS10[rowId] as TaxDataRep.FS10Row;
            if (Schedule444 == null)
                return;
            Netfile.L5029 = 0;
            userFederalTax.Line375 = 0;
            userFederalTax.Line376 = 0;
            Schedule444.L1 = 0;
            Schedule444.L377 = 0;
            Schedule444.L380 = 0;
            Schedule444.L379 = 0;
            userFederalTax.Line378 = 0;
        }

        #endregion

        #endregion old code

    }
}
