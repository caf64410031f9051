/*
 * Computes the T778 form and several related return fields, all on the shared row at rowId and the
 * Netfile, userInfo and income objects. ProcessT778 compares this filer's net income with the
 * spouse's to decide who claims. It groups dependants by age and infirmity, caps the claim and
 * posts the results through SetValue. A reduced claim runs when any of the B11 to B15 boxes is
 * checked, and part D follows when the earned-income cap is binding. The other methods set
 * spouse-related Netfile lines, total moving expenses from the T1M rows, sum the T5004 and T4A
 * boxes, and run form processors chosen by income table.
 */
using ZenleRex;
using System;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region Public Methods

        /// <summary>
        /// True for linked returns or marital status code "1" or "2"; any other code gives false.
        /// </summary>
        public bool IsMariedForT778
        {
            get
            {
                if (engMgr.IsLinkedReturns) return true;
                if (userInfo.MaritalStatus.Equals("1") || userInfo.MaritalStatus.Equals("2")) return true;
                return false;
            }
        }

        /// <summary>
        /// Runs in one pass: decide who claims, classify dependants, cap the claim, then either the
        /// reduced path (part C) or the plain path. Part D and DependFinalAdjustment run after
        /// both, and also after the early exit that zeroes the form.
        /// </summary>
        private void ProcessT778()
        {
            // With no T778 row at rowId the method returns before touching any field.
            TaxDataRep.UserT778Row usert778 = (TaxDataRep.UserT778Row)engMgr.DataCache.UserT778.Rows[rowId];
            if (usert778 == null) return;

            // reductedClaim is set when any of the five boxes is checked on this return;
            // reductedResult tells part D to use LineC14 rather than LineB9 as the amount already
            // claimed.
            bool reductedClaim = false;
            bool reductedResult = false;

            // LineD21_1 below adds Line235 once more on top of this sum, e.g. 236=40000, 214=0,
            // 235=1000 gives net 41000 and LineD21_1 42000.
            double net = userNetIncome.Line236 + userNetIncome.Line214 + userNetIncome.Line235;
            double spouseNet = SpouseNetIncome;
            // With linked returns the spouse engine's "4150" and "4160" values are added to the
            // spouse net income already known.
            if (engMgr.IsLinkedReturns)
            {
                spouseNet += spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserNetIncome, "4150");
                spouseNet += spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserNetIncome, "4160");
            }

            // meetsLow means the spouse's net is below this filer's. On a tie the larger SIN sets
            // it, e.g. both 50000 with this SIN above the spouse's gives true.
            bool meetsLow = false;
            if (spouseNet < net)
            {
                meetsLow = true;
            }
            else if (spouseNet == net)
            {
                if (userInfo.SIN > userInfo.SpouseSIN)
                {
                    meetsLow = true;
                }
            }

            // An L5527_1 answer starting with "1" clears meetsLow whatever the incomes are, so
            // this filer claims.
            if (!Netfile.IsL5527_1Null())
            {
                if(Netfile.L5527_1.StartsWith("1"))
                    meetsLow = false;
            }

            {
                usert778.LineD21_1 = net + userNetIncome.Line235;

                // Any one of the five boxes switches the calculation to the reduced part C path.
                if (IsChecked(usert778, "B11") || IsChecked(usert778, "B12") || IsChecked(usert778, "B13_1")
                    || IsChecked(usert778, "B14") || IsChecked(usert778, "B15"))
                {
                    reductedClaim = true;
                }

                // The filer who is not meetsLow is marked as claiming, so on a tie only the one
                // with the smaller SIN claims.
                ClaimingT778Credit = !meetsLow;

                // Exp#6
                usert778.exp6 = 0;
                // Boarding weeks above 52 are reset to 0 with an error. exp_fedT is cleared on
                // every row before DependExp is called below.
                foreach (TaxDataRep.DependExpRow row in engMgr.DataCache.DependExp.Rows)
                {
                    if (!row.IsboardNull())
                    {
                        if (row.board > 52)
                        {
                            row.board = 0;
                            engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, "Education - Boarding exceeds limit.");   
                        }
                    }
                    row.exp_fedT = 0;
                }

                TaxDataRep.DependantRow depRow;
                // A married filer whose spouse has the lower net and who checked no box gets the
                // form cleared instead. During loading this branch is skipped and the full
                // calculation runs.
                if (IsMariedForT778 && meetsLow && !reductedClaim)
                {
                    if (!engMgr.Loading)
                    {
                        reductedResult = true;

                        // Clears every column whose name starts with "Line" except LineC16_2 and
                        // LineC16_4. The value is chosen by the runtime type of the current
                        // content: strings become "" and others 0.
                        foreach (DataColumn column in engMgr.DataCache.UserT778.Columns)
                        {
                            if (column.ColumnName.Length >= 4)
                            {
                                if (column.ColumnName.Substring(0, 4).Equals("Line"))
                                {
                                    if (!column.ColumnName.Equals(usert778.LineC16_2Column.ColumnName)
                                        && !column.ColumnName.Equals(usert778.LineC16_4Column.ColumnName))
                                    {
                                        if (usert778[column.ColumnName].GetType().Equals(System.Type.GetType("System.String")))
                                            usert778[column.ColumnName] = "";
                                        else
                                            usert778[column.ColumnName] = 0;
                                    }
                                }
                            }
                        }

                        // The three dependant expense totals and the three group counts are
                        // cleared with the form.
                        Netfile.L9971 = Netfile.L9972 = Netfile.L9903 = 0;
                        usert778.LineB3_1 = usert778.LineB2_2 = usert778.LineB1_1 = 0;
                        // LineB9 is a Line column, so this posts 0 before jumping past the
                        // calculation to SkipDepend.
                        SetValue("16530", "4150", usert778.LineB9);
                        goto SkipDepend;
                    }
                }

                // Counts and totals are reset so the loop below accumulates from zero on every
                // run.
                usert778.LineB3_1 = usert778.LineB2_2 = usert778.LineB1_1 = 0;
                try
                {
                    Netfile.L9971 = Netfile.L9972 = Netfile.L9903 = 0;

                    // A dependant counts only with a non-empty first name and a date of birth. The
                    // expense amount comes from DependExp by first name, and the age is the tax
                    // year minus the first four characters of dob.
                    foreach (DataRow row in engMgr.DataCache.Dependant.Rows)
                    {
                        depRow = row as TaxDataRep.DependantRow;
                        if (row != null)
                        {
                            if (!depRow.IsdobNull() && !depRow.IsfnameNull())
                            {
                                if (depRow.fname.Length != 0)
                                {
                                    string dobStr = depRow.dob;
                                    double amt = DependExp(depRow.fname);
                                    if (dobStr.Length != 0)
                                    {
                                        // Get age of dependant at the end of tax year
                                        int calWord = Convert.ToInt32(dobStr.Substring(0, 4));
                                        // A non-numeric year throws in Convert.ToInt32 and the
                                        // catch below absorbs it. The loop then stops with the
                                        // counts gathered so far, and DependAdjustment is skipped.
                                        int age = 2021 - calWord;
                                        if (calWord <= 2021)
                                        {
                                            if (!depRow.IsinfirmNull())
                                            {
                                                // Infirm code "2" puts the dependant in the B2_2
                                                // group when the relationship is empty or passes
                                                // ValidChildF305. The continue keeps such a
                                                // dependant out of the age groups even when the
                                                // relationship check fails.
                                                if (depRow.infirm.Equals("2"))
                                                {
                                                    if (depRow.IsrelatNull() || ValidChildF305(depRow.relat))
                                                    {
                                                        usert778.LineB2_2 += 1;
                                                        Netfile.L9972 += amt;
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                        // Age 6 or under counts in B1_1 with no relationship
                                        // check, e.g. born 2015 gives age 6.
                                        if (age <= 6)
                                        {
                                            usert778.LineB1_1 += 1;
                                            Netfile.L9903 += amt;
                                        }
                                        else if((age > 6 && age <= 16) || (age <= 17 && !depRow.IsinfirmNull() && depRow.infirm.Equals("1")))
                                        {
                                            // Ages 7 to 16, or up to 17 with infirm code "1",
                                            // count in B3_1 when the relationship is valid, e.g.
                                            // born 2004 with code "1" gives 17.
                                            if (depRow.IsrelatNull() || ValidChildF305(depRow.relat))
                                            {
                                                usert778.LineB3_1 += 1;
                                                Netfile.L9971 += amt;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // Runs only when the whole dependant loop finished without an exception.
                    DependAdjustment();
                }
                catch (Exception)
                {
                }

                // imd tax
                double staL2 = 0;
                // The total from DependExp goes to exp6, LineB5 and L6795, and its out value to
                // L6794. For province "IMD", LineB5 is also posted to "15615"/"54010".
                usert778.exp6 = usert778.LineB5 = usert778.L6795 = DependExp(null, out staL2);
                usert778.L6794 = staL2;
                if (ProvSymbol.Equals("IMD"))
                {
                    engMgr.SetData("15615", "54010", usert778.LineB5);
                }

                // With no expenses at all the counts are cleared, so LineB4 and the cap become 0.
                if (Zero(usert778.exp6))
                {
                    usert778.LineB1_1 = 0;
                    usert778.LineB2_2 = 0;
                    usert778.LineB3_1 = 0;
                }
                // Per-group limits times counts, e.g. two under 7, one infirm and one aged 7 to 16
                // give 16000 + 11000 + 5000 = 32000 in LineB4.
                usert778.LineB1 = 8000 * usert778.LineB1_1;
                usert778.Line6796 = 11000 * usert778.LineB2_2;
                usert778.LineB3 = 5000 * usert778.LineB3_1;
                usert778.LineB4 = usert778.LineB1 + usert778.LineB3 + usert778.Line6796;

                // LineB6 is two thirds of earned income plus LineB6_3, e.g. 30000 + 0 gives 20000.
                usert778.LineB6_2 = EarnedIncome;
                usert778.LineB6_1 = usert778.LineB6_2 + usert778.LineB6_3;
                usert778.LineB6 = usert778.LineB6_1 * 2 / 3;

                // LineB7 is the smallest of the limits, expenses and two thirds of income, e.g. B4
                // 32000, B5 9000 and B6 20000 give 9000.
                double staDbl = usert778.LineB4;
                if (staDbl > usert778.LineB5)
                    staDbl = usert778.LineB5;
                if (staDbl > usert778.LineB6)
                    staDbl = usert778.LineB6;

                usert778.LineB7 = staDbl;

                // Only for a linked, claiming filer: B8 takes the spouse's "4150" value when the
                // spouse checked a box, otherwise 0. In all other cases B8 keeps its stored value.
                if (engMgr.IsLinkedReturns && !meetsLow)
                {
                    TaxDataRep.UserT778Row oppUsert778 = (TaxDataRep.UserT778Row)engMgr.SpouseEngineMgr.DataCache.UserT778.Rows[rowId];
                    if (IsChecked(oppUsert778, "B11") || IsChecked(oppUsert778, "B12") || IsChecked(oppUsert778, "B13_1")
                        || IsChecked(oppUsert778, "B14") || IsChecked(oppUsert778, "B15"))
                    {
                        usert778.LineB8 = spouseEngMgr.GetValue(spouseEngMgr.DataCache.UserNetIncome, "4150");
                    }
                    else
                        usert778.LineB8 = 0;
                }

                // LineB9 = B7 − B8, floored at 0, e.g. 9000 − 2000 = 7000, and posted.
                staDbl = usert778.LineB7 - usert778.LineB8;
                usert778.LineB9 = staDbl < 0 ? 0 : staDbl;
                SetValue("16530", "4150", usert778.LineB9);

                // The reduced path clears B9 and B8 and posts LineC14 in place of the B9 amount
                // posted just above.
                if (reductedClaim)
                {
                    usert778.LineB9 = 0;
                    usert778.LineB8 = 0;
                    reductedResult = true;
                    usert778.LineC4 = usert778.LineB4;
                    // C10 is 2.5% of the limits, e.g. B4 32000 gives 800. C11 and C12 multiply it
                    // by their own _1 entries only when their boxes are checked.
                    usert778.LineC10 = DolMultiply(usert778.LineC4, 0.025);
                    
                    if (IsChecked(usert778, "B11"))
                        usert778.LineC11 = usert778.LineC11_1 * usert778.LineC10;
                    else
                        usert778.LineC11 = 0;

                    if (IsChecked(usert778, "B12") || IsChecked(usert778, "B13_1") || IsChecked(usert778, "B14") || IsChecked(usert778, "B15"))
                        usert778.LineC12 = usert778.LineC12_1 * usert778.LineC10;
                    else
                        usert778.LineC12 = 0;

                    usert778.Line6798 = usert778.LineC11 + usert778.LineC12;

                    // LineC14 = min(B7, 6798), e.g. B7 9000 and 6798 8000 give 8000.
                    usert778.LineC14 = usert778.LineB7 < usert778.Line6798 ? usert778.LineB7 : usert778.Line6798;

                    SetValue("16530", "4150", usert778.LineC14);
                }
                else
                    usert778.LineC10 = usert778.LineC4 = 0;
            }
            // Both the early zeroing exit and the full calculation reach this point.
            SkipDepend:

            DependFinalAdjustment();

            {
                // Part D runs only when the two-thirds income cap set B7 (B6 equals B7) and the
                // Schedule 11 value "3823" is nonzero.
                if (DblEqual(usert778.LineB6, usert778.LineB7))
                {
                    if (Nzero(GetValue(engMgr.DataCache.UserSchedule11, "3823")))
                    {
                        // D15 is 2.5% of B4, and D16 and D17 scale it by their _1 entries.
                        // Line6801 is their sum.
                        usert778.LineD15 = DolMultiply(usert778.LineB4, 0.025);
                        usert778.LineD16 = usert778.LineD16_1 * usert778.LineD15;
                        usert778.LineD17 = usert778.LineD17_1 * usert778.LineD15;
                        usert778.Line6801 = usert778.LineD16 + usert778.LineD17;
                        // D19 and D20 subtract the amount already claimed: C14 after the reduced
                        // path, B9 otherwise.
                        if (reductedResult)
                        {
                            usert778.LineD19 = Sub(usert778.LineB4, usert778.LineC14);
                            usert778.LineD20 = Sub(usert778.LineB5, usert778.LineC14);
                        }
                        else
                        {
                            usert778.LineD19 = Sub(usert778.LineB4, usert778.LineB9);
                            usert778.LineD20 = Sub(usert778.LineB5, usert778.LineB9);
                        }
                        // D21 is two thirds of LineD21_1 computed at the start. D22 applies only
                        // after the reduced path.
                        usert778.LineD21 = DolMultiply(usert778.LineD21_1, 0.66666666666666663);
                        if (reductedResult)
                            usert778.LineD22 = Sub(usert778.Line6798, usert778.LineB6);
                        else
                            usert778.LineD22 = 0;
                        // D23 is the smallest of 6801, D19, D20 and D21, and of D22 too when
                        // reductedResult is set.
                        usert778.LineD23 = usert778.Line6801;
                        if (usert778.LineD23 > usert778.LineD19)
                            usert778.LineD23 = usert778.LineD19;
                        if (usert778.LineD23 > usert778.LineD20)
                            usert778.LineD23 = usert778.LineD20;
                        if (usert778.LineD23 > usert778.LineD21)
                            usert778.LineD23 = usert778.LineD21;
                        if (reductedResult)
                        {
                            if (usert778.LineD23 > usert778.LineD22)
                                usert778.LineD23 = usert778.LineD22;
                        }
                        // D25 adds the amount already claimed back to D23 and replaces the earlier
                        // posting to "16530"/"4150".
                        if (reductedResult)
                            usert778.LineD24 = usert778.LineC14;
                        else
                            usert778.LineD24 = usert778.LineB9;
                        usert778.LineD25 = usert778.LineD23 + usert778.LineD24;
                        SetValue("16530", "4150", usert778.LineD25);
                    }
                }
            }
        }
        #endregion Public Methods

        private double EarnedIncome
        {
            get
            {
                double self = 0;
                self = 
                    userIncome.Line101 + userIncome.Line104 + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line104Column)
                    + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line197Column) + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line198Column) + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line199Column)
                    + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line200Column) + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line202Column) + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line203Column)
                    + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line204Column) + GetMultiValue(engMgr.DataCache.UserT4A, Data.UserT4A.Line211Column) + GetMultiValue(engMgr.DataCache.UserT4E, engMgr.DataCache.UserT4E.Line14Column) + userIncome.L13010 + userIncome.Line152;
                if (userIncome.Line135 > 0)
                    self += userIncome.Line135;
                if (userIncome.Line137 > 0)
                    self += userIncome.Line137;
                if (userIncome.Line139 > 0)
                    self += userIncome.Line139;
                if (userIncome.Line141 > 0)
                    self += userIncome.Line141;
                if (userIncome.Line143 > 0)
                    self += userIncome.Line143;

                return self;
            }
        }

        /// <summary>
        /// Without a spouse return id (−1) or spouse engine, the spouse net income from userInfo is
        /// returned. Otherwise the EarnedIncome formula runs on the spouse's data, with T4A and T4E
        /// codes passed as strings.
        /// </summary>
        private double SpouseEarnedIncome
        {
            get
            {
                if (engMgr.SpouseReturnId == -1 || _spouseEngMgr == null)
                    return userInfo.SpouceNetIncome;

                double self = 0;
                TaxDataRep.UserIncomeRow oppUserIncome = (TaxDataRep.UserIncomeRow)_spouseEngMgr.DataCache.UserIncome.Rows[rowId];

                self = 
                    oppUserIncome.Line101 + oppUserIncome.Line104 + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "104")
                    + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "197") + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "198") + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "199")
                    + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "200") + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "202") + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "203")
                    + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "204") + GetMultiValue(_spouseEngMgr.DataCache.UserT4A, "211") + GetMultiValue(_spouseEngMgr.DataCache.UserT4E, "14") + oppUserIncome.L13010 + oppUserIncome.Line152;
                if (oppUserIncome.Line135 > 0)
                    self += oppUserIncome.Line135;
                if (oppUserIncome.Line137 > 0)
                    self += oppUserIncome.Line137;
                if (oppUserIncome.Line139 > 0)
                    self += oppUserIncome.Line139;
                if (oppUserIncome.Line141 > 0)
                    self += oppUserIncome.Line141;
                if (oppUserIncome.Line143 > 0)
                    self += oppUserIncome.Line143;

                return self;
            }
        }

        /// <summary>
        /// InitMarriedStatus must run first because IsMaried is read below.
        /// </summary>
        private void ProcessNetfile()
        {
            InitMarriedStatus();

            // For an unmarried filer all spouse amounts are cleared, which makes L5230 0 below.
            if (!IsMaried)
            {
                Netfile.L5230_2 = 0;
                Netfile.L5230_3 = 0;
                Netfile.L5230_1 = 0;
                userInfo.SpouceUCCB = 0;
                userInfo.SpouceUCCR = 0;
            }

            // L5230 is the lesser of L5230_1 and half of _2 plus half of _3. A half that is not
            // positive is ignored when the other is positive, e.g. _2 1000, _3 600, _1 700 gives
            // min(700, 800) = 700.
            double line2 = Netfile.L5230_2 * 0.5;
            double line3 = Netfile.L5230_3 * 0.5;
            Netfile.L5230 = 0;


            // The netfile product clears L490; other products default it to "1" when it is null or
            // empty.
            if (TaxApplication.IsProductVersionNetfile)
                Netfile.L490 = "";
            else
                if (Netfile.IsL490Null() || Netfile.L490.Length == 0)
                    Netfile.L490 = "1";

            Netfile.L53650 = GetT3Value("38300");

            if (line2 <= 0 && line3 > 0)
            {
                if (line3 < Netfile.L5230_1)
                    Netfile.L5230 = line3;
                else
                    Netfile.L5230 = Netfile.L5230_1;
            }
            else if (line2 > 0 && line3 <= 0)
            {
                if (line2 < Netfile.L5230_1)
                    Netfile.L5230 = line2;
                else
                    Netfile.L5230 = Netfile.L5230_1;
            }
            else if (Netfile.L5230_1 <= line2 + line3)
                Netfile.L5230 = Netfile.L5230_1;
            else
                Netfile.L5230 = line2 + line3;

            if (Netfile.L5230 < 0)
                Netfile.L5230 = 0;

            // self employ deduction
            if ((int)Netfile.L9913 > (int)userNetIncome.Line221)
            {
                Netfile.L9913 = 0;
                engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.L9913);
            }

            if (GetString(Netfile, Netfile.StudentChargesColumn.ColumnName).Equals(TaxYearConstants.CONSTANT_TRUE))
            {
                Netfile.L5030 = 5;
            }
            else
            {
                Netfile.L5030 = 0;
            }

            // IMD
            if (IsMaried)
            {
                if (GetString(Netfile, Netfile.IMDforClearTaxAndProceedToPrintColumn.ColumnName).Equals("0"))
                {
                    Netfile.L5529 = 1;
                }
                else
                    Netfile.L5529 = 0;
            }
            else
                Netfile.L5529 = 0;


            if (IsMaried)
            {
                if (GetString(Netfile, Netfile.IMDforProceedtoReviewReturnColumn.ColumnName).Equals("0"))
                    Netfile.L5527 = 1;
                else
                    Netfile.L5527 = 0;
            }
            else
                Netfile.L5527 = 0;

            // tax credit
            if (GetString(Netfile, Netfile.TaxCreditsColumn.ColumnName).Equals(TaxYearConstants.CONSTANT_TRUE))
            {
                if (userInfo.MaritalStatus.Equals("1") || userInfo.MaritalStatus.Equals("2"))
                    Netfile.L5522_1 = "Y";   // legal spouse
                else
                { 
                    if (Netfile.L5522 == 0)
                        DependFinalAdjustment();
                    Netfile.L5522 = 1;      // common law spouse
                }
            }
            else
            {
                // On the change of L5522 from 1 to 0 the dependants are readjusted and Line303 is
                // cleared before the final adjustment.
                if (Netfile.L5522 == 1)
                {
                    DependAdjust();
                    userFederalTax.Line303 = 0;
                    DependFinalAdjustment();
                }

                Netfile.L5522 = 0;
            }

            // When this entry is the gifttaxBackFlag column and IndAct2 is checked, IndAct is set
            // and the method returns before the sync below.
            if (engMgr.EntryColumnName.Equals(Netfile.gifttaxBackFlagColumn.ColumnName))
            {
                if (!Netfile.IsIndAct2Null())
                {
                    if (IsChecked(Netfile.IndAct2))
                    {
                        Netfile.IndAct = TaxYearConstants.CONSTANT_TRUE;
                        return;
                    }
                }
            }

            // IndAct2 is set to the opposite of IndAct: "1" gives false and "0" gives true. Other
            // or null values leave it as is.
            if (!Netfile.IsIndActNull())
                if(Netfile.IndAct.StartsWith("1"))
                    Netfile.IndAct2 = TaxYearConstants.CONSTANT_FALSE;

               if (!Netfile.IsIndActNull())
                  if(Netfile.IndAct.StartsWith("0"))
                      Netfile.IndAct2 = TaxYearConstants.CONSTANT_TRUE;
                    
        }

        /// <summary>
        /// DependAdjust must run before RecalcDependants.
        /// </summary>
        private void AdjustDependants()
        {
            DependAdjust();
            RecalcDependants();
        }

        /// <summary>
        /// Line219 is rebuilt from zero as the sum of TaxT1M over every T1M row, then split by
        /// DivideM219(false).
        /// </summary>
        protected virtual void ProcessMovingExpenses()
        {
            userNetIncome.Line219 = 0;

            for (int rowIndex = 0; rowIndex < engMgr.DataCache.T1M.Rows.Count; rowIndex++)
            {
                userNetIncome.Line219 += TaxT1M(rowIndex);
            }
            DivideM219(false);
        }
        #region Processing T1M

        /// <summary>
        /// Returns the allowed amount for one T1M row. Name fields are copied from userInfo and
        /// Dst3 = Dst1 − Dst2.
        /// </summary>
        double TaxT1M(int T1MRowId)
        {
            TaxDataRep.T1MRow usert1m = (TaxDataRep.T1MRow)engMgr.DataCache.T1M.Rows[T1MRowId];
            if (usert1m == null) return 0;

            usert1m.Fname = userInfo.FirstName;
            usert1m.Lname = userInfo.LastName;
            usert1m.Dst3 = Sub(usert1m.Dst1, usert1m.Dst2);

            if (usert1m.Dst3 < 40)
            {
                usert1m.Line20 = 0;
                usert1m.Line18 = 0;
                return 0;
            }

            double staDbl = 0;
            // Sums the columns named "Line1" to "Line15" of this row, e.g. 5000, minus Line17 of
            // 1000 gives Line18 4000.
            for (int ctr = 1; ctr <= 15; ++ctr)
            {
                staDbl += GetValue(engMgr.DataCache.T1M, "Line" + ctr.ToString(), T1MRowId);
            }

            usert1m.Line16 = staDbl;
            usert1m.Line18 = Sub(usert1m.Line16, usert1m.Line17);
            // Line20 is Line18 capped at Line19, e.g. 3000. Line21 keeps the excess, 1000, and
            // Line20 is returned.
            usert1m.Line20 = usert1m.Line18;

            if (usert1m.Line20 > usert1m.Line19)
                usert1m.Line20 = usert1m.Line19;

            //total m19
            usert1m.Line21 = Sub(usert1m.Line18, usert1m.Line19);

            return usert1m.Line20;
        }

        #endregion Processing T1M

        #region Processing T5004

        /// <summary>
        /// With a row at rowId, Year is set from HS and L6765 is the sum of Amt1 to Amt9.
        /// </summary>
        private void ProcessT5004()
        {
            TaxDataRep.T5004Row usert5004 = (TaxDataRep.T5004Row)engMgr.DataCache.T5004.Rows[rowId];
            if (usert5004 == null) return;

            usert5004.Year = HS;
            usert5004.L6765 = usert5004.Amt1 + usert5004.Amt2 + usert5004.Amt3 + usert5004.Amt4 + usert5004.Amt5
                        + usert5004.Amt6 + usert5004.Amt7 + usert5004.Amt8 + usert5004.Amt9;
        }

        #endregion Processing T5004


        /// <summary>
        /// These virtual hooks do nothing here and can be overridden by a derived processor.
        /// </summary>
        protected virtual void HandleRL2Update()
        {
        }
        

        #region T5 Step of tax calculation v2015

        protected virtual void HandleT4AChange()
        {
        }

        protected virtual void HandleT4EChange()
        {
        }

        protected virtual void HandleT4PSChange()
        {
        }

        protected virtual void HandleT5Change()
        {
        }
        protected virtual void HandleT3Change()
        {
        }


        protected virtual void HandleT5007Change()
        {
        }

        protected virtual void HandleT5008Change()
        {
        }

        protected virtual void HandleT5013Change()
        {
        }
        #endregion T5 Step of tax calculation

        /// <summary>
        /// For each T4AP row whose Unlnk does not start with "1", Line20 is rebuilt as the sum of
        /// the non-null Line14 to Line19. Rows starting with "1" keep their Line20, and any
        /// exception is absorbed.
        /// </summary>
        private void ProcessT4A()
        {
            try
            {
                TaxDataRep.UserT4APDataTable usert4a = Data.UserT4AP;
                if (usert4a == null) return;

                foreach (TaxDataRep.UserT4APRow row in usert4a.Rows)
                {
                    if (row.IsUnlnkNull() || !row.Unlnk.StartsWith("1"))
                    {
                        row.Line20 = 0;
                        if (!row.IsLine14Null())
                            row.Line20 += row.Line14;
                        if (!row.IsLine15Null())
                            row.Line20 += row.Line15;
                        if (!row.IsLine16Null())
                            row.Line20 += row.Line16;
                        if (!row.IsLine17Null())
                            row.Line20 += row.Line17;
                        if (!row.IsLine18Null())
                            row.Line20 += row.Line18;
                        if (!row.IsLine19Null())
                            row.Line20 += row.Line19;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Runs the form processor for "904" with index 18 when one exists; the returned string is
        /// not used.
        /// </summary>
        private void DoNetfile()
        {
            TaxFormProcessor processor = engMgr.GetProcessor("904", 18);
            if (processor != null)
            {
                string str = processor.ProcessForm();
            }
        }

        /// <summary>
        /// Picks the "905" processor index by income table: 6 for T3, 0 for T5, 12 for T5007. A
        /// table name matching none of these does nothing.
        /// </summary>
        private void ProcessIncomeFinal(string incomeType)
        {
            if (incomeType.Equals(Data.UserT3.TableName))
            {
                TaxFormProcessor processor = engMgr.GetProcessor("905", 6);
                if (processor != null)
                {
                    string str = processor.ProcessForm();
                }
            }
            else if (incomeType.Equals(Data.UserT5.TableName))
            {
                TaxFormProcessor processor = engMgr.GetProcessor("905", 0);
                if (processor != null)
                {
                    string str = processor.ProcessForm();
                }
            }
            else if (incomeType.Equals(Data.UserT5007.TableName))
            {
                TaxFormProcessor processor = engMgr.GetProcessor("905", 12);
                if (processor != null)
                {
                    string str = processor.ProcessForm();
                }
            }
            else if (incomeType.Equals(Data.UserT4AP.TableName))
            {
                // For T4AP, up to three processors may run, each only when its T4A (or Apa) amount
                // is positive.
                double amount = GetMultiValue(engMgr.DataCache.UserT4A, "3680");
                if (amount > 0)
                {
                    TaxFormProcessor processor = engMgr.GetProcessor("905", 6);
                    if (processor != null)
                    {
                        string str = processor.ProcessForm();
                    }
                }
                if (GetMultiValue(engMgr.DataCache.UserT4A, "9809") > 0 || GetMultiValue(engMgr.DataCache.UserApa, "15615_2203") > 0)
                {
                    TaxFormProcessor processor = engMgr.GetProcessor("905", 0);
                    if (processor != null)
                    {
                        string str = processor.ProcessForm();
                    }
                }
                amount = GetMultiValue(engMgr.DataCache.UserT4A, "4546");
                if (amount > 0)
                {
                    TaxFormProcessor processor = engMgr.GetProcessor("905", 12);
                    if (processor != null)
                    {
                        string str = processor.ProcessForm();
                    }
                }
            }

        }
    }
}
