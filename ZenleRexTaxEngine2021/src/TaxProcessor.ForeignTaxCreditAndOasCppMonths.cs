/*
 * Computes several return schedules on rows of engMgr.DataCache picked by rowId. These are a
 * three-column foreign tax credit worksheet (federal, then provincial), T1212 and T1223
 * arithmetic, copying T1032 election flags onto a linked spouse return, a business loss carry-back
 * schedule, and the OAS/CPP month count with a prorated CPP maximum. CalcForeignTaxCredit fills
 * the T2209 columns from slip tables and carried amounts, limits each column by its share of
 * federal tax, and pushes totals into userNetFederalTax. ProvincialForeignTax reads the T2209
 * lines that calculation produced, so it must run after it. CalcForeignTaxCredit's rebuild step,
 * ProcessT1223 and CalcBusinessLossCarryBack skip their work when OptimizerIsOn. Most results go
 * into row fields and shared objects such as userNetIncome, userNetFederalTax and Netfile rather
 * than return values.
 */
using System;
using System.Data;
using System.Linq;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>
        /// Returns the sum over UserT3 rows of L34 scaled by the row's SHL1 percentage share, and
        /// accumulates the same rows' scaled L44 into taxPaid. A row counts only when its scaled
        /// L44 is nonzero and its scaled L34 is at least 1. When scaled L34 is zero, the row's
        /// 1-based slip number goes into T2209_TslipInError. Rows whose scaled L34 is below 1 but
        /// not zero add nothing and set no message. A null table returns 0 with taxPaid 0.
        /// </summary>
        private double GetT3ForeignIncomeTotal(out double taxPaid)
        {
            double supplOwnWWTaxTot = 0;
            double tmpShare = 1.0;
            double tmpActualTaxPaid = 0;
            double tmpWW = 0;
            taxPaid = 0;
            DataTable td = engMgr.DataCache.UserT3;
            if (td == null)
            {
                return supplOwnWWTaxTot;
            }
            int tmpRowIndex = 0;
            foreach (DataRow dr in td.Rows)
            {
                // An exception in a row, such as a value that is not a Double, is swallowed and
                // the loop moves on. The row adds nothing, because both totals are updated
                // together as its last step.
                try
                {
                    // Incremented before anything that can throw, so the number in the message
                    // stays the row's 1-based position even after earlier rows failed.
                    tmpRowIndex++;
                    // nulls are checked here, exceptions are caught at the end of each cycle
                    tmpShare = 1.0;
                    // SHL1 holds a percentage: 50 becomes a share of 0.5, and a null SHL1 keeps
                    // the full share of 1.0 set just above.
                    if (!dr.IsNull("SHL1"))
                    {
                        tmpShare = ((Double)dr["SHL1"]) / 100.0;
                    }
                    // A negative share becomes 0, which makes the scaled L44 zero so the row is
                    // skipped. A zero share, or one above 100%, is treated as the full share: SHL1
                    // of 0 or 150 both give 1.0.
                    if (tmpShare < 0.0)
                    {
                        tmpShare = 0.0;
                    }
                    else if (DblPercEqual(tmpShare, 0.0) || tmpShare > 1.0)
                    {
                        tmpShare = 1.0;
                    }
                    if (!dr.IsNull("L44"))
                    {
                        // Worked example: L44 = 200 and SHL1 = 50 give tmpActualTaxPaid = 100.
                        tmpActualTaxPaid = ((Double)dr["L44"]) * tmpShare;
                        if (!DblEqual(tmpActualTaxPaid, 0.0))
                        {
                            // Reset per row so that a null L34 leaves 0 and produces the message
                            // instead of reusing the previous row's amount.
                            tmpWW = 0.0;
                            if (!dr.IsNull("L34"))
                            {
                                tmpWW += ((Double)dr["L34"]) * tmpShare;
                            }
                            if (DblEqual(tmpWW, 0.0))
                            {
                                // Each such row overwrites the message, so only the last failing
                                // row's number remains.
                                T2209_TslipInError = "T3-slip #" + tmpRowIndex + ": total invstmnt loss < 1";
                            }
                            else if (tmpWW >= 1.0)
                            {
                                // Tax and income are added as a pair, so both totals always come
                                // from the same set of rows.
                                taxPaid += tmpActualTaxPaid;
                                supplOwnWWTaxTot += tmpWW;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            return supplOwnWWTaxTot;
        }
        

        /// <summary>
        /// Fills the current T2209 row and the federal tax lines it feeds. With the optimizer off,
        /// it rebuilds three per-country columns (suffixes _1 to _3) for two groups: ForIcn/ForTcn
        /// into L21_x and L1_x, and ForBIcn/ForBTcn into L51_x and L4_x. In every case it then
        /// computes each column's limit as income / Line2_2 × tax and takes the lesser of tax and
        /// limit. A second group limit is added on top, the total is capped at Line429, and the
        /// results go to userNetFederalTax.
        /// </summary>
        private void CalcForeignTaxCredit()
        {
            // The as-cast yields null when the row is not a T2209Row, and then nothing at all is
            // computed.
            TaxDataRep.T2209Row dr220 = ((DataTable)engMgr.DataCache.T2209).Rows[rowId] as TaxDataRep.T2209Row;
            if (dr220 == null)
            {
                return;
            }
            uint tmpFlags = 0;
            // Everything in this block rebuilds the per-country input columns. With OptimizerIsOn
            // the columns from the previous pass are kept and only the limit arithmetic after the
            // block is rerun.
            if (!OptimizerIsOn)
            {
                tmpFlags = 0;
                // The per-country accumulators are zeroed before the FormatTable and CalcT2209
                // helpers add slip amounts into them.
                dr220.ForIts2 =
                    dr220.ForIts3 =
                    dr220.ForIts1 = 0.0;  // not used here
                dr220.ForTts2 =
                    dr220.ForTts3 =
                    dr220.ForTts1 = 0.0;  // not used here

                dr220.ForIcn1N =
                    dr220.ForIcn1N =  // not used here
                    dr220.ForIcn1N = 0.0;


                dr220.ForTcn1N =
                    dr220.ForTcn1N =
                    dr220.ForTcn1N = 0.0;

                // The Sub11 amounts survive only when Sub11O is checked. They are later subtracted
                // from each column's income and tax and summed into userNetIncome.Line232_2_1.
                if (dr220.IsSub11ONull() || !IsChecked(dr220.Sub11O))
                {
                    dr220.Sub11_2 =
                     dr220.Sub11_3 =
                     dr220.Sub11_1 = 0.0;
                }

                // All four slip tables are formatted into the same tmpFlags before any CalcT2209
                // helper reads it, so each helper sees the flags gathered from every slip type.
                FormatTable((DataTable)engMgr.DataCache.UserT3, ref tmpFlags);  // flag checking is done inside, use result
                FormatTable((DataTable)engMgr.DataCache.T5, ref tmpFlags);  // flag checking is done inside, use result

                FormatTable((DataTable)engMgr.DataCache.UserT4PS, ref tmpFlags);  // flag checking is done inside, use result
                FormatTable((DataTable)engMgr.DataCache.T5013, ref tmpFlags);  // flag checking is done inside, use result

                // Cleared before the slip helpers run, so only a message produced during this pass
                // remains.
                T2209_TslipInError = "";
                CalcT2209T5Values(dr220, tmpFlags);

                // Taken after the T5 helper and before the T3, T4PS and T5013 helpers, so these
                // totals reflect the Sub11 and Sub12 amounts as they stand at this point.
                userNetIncome.Line232_2_1 = dr220.Sub11_1 + dr220.Sub11_2 + dr220.Sub11_3;
                userNetIncome.Line232_2_2 = dr220.Sub12_1 + dr220.Sub12_2 + dr220.Sub12_3;
                T2209_CalcT3(dr220, tmpFlags);  // again, flags are checked at certain points inside, no need to do it here

                CalcT2209T4PSValue(dr220, tmpFlags);  // flags are checked inside
                CalcT2209T5013Value(dr220, tmpFlags);  // flags are checked inside

                if (dr220.ForTts1 > DolMultiply(dr220.ForIts1, 0.15))
                {
                    dr220.ForTcn1N = DolMultiply(dr220.ForIts1, 0.15);
                }
                else
                {
                    dr220.ForTcn1N = dr220.ForTts1;
                }
                if (dr220.ForTts2 > DolMultiply(dr220.ForIts2, 0.15))
                {
                    dr220.ForTcn2N = DolMultiply(dr220.ForIts2, 0.15);
                }
                else
                {
                    dr220.ForTcn2N = dr220.ForTts2;
                }
                if (dr220.ForTts3 > DolMultiply(dr220.ForIts3, 0.15))
                {
                    dr220.ForTcn3N = DolMultiply(dr220.ForIts3, 0.15);
                }
                else
                {
                    dr220.ForTcn3N = dr220.ForTts3;
                }

                // Each column's income and tax are reduced by that column's Sub11 plus Sub12
                // through Sub. The slip-derived ForIts and ForTts are the starting figures.
                dr220.ForIcn1N = Sub(dr220.ForIts1, dr220.Sub11_1 + dr220.Sub12_1);
                dr220.ForIcn2N = Sub(dr220.ForIts2, dr220.Sub11_2 + dr220.Sub12_2);
                dr220.ForIcn3N = Sub(dr220.ForIts3, dr220.Sub11_3 + dr220.Sub12_3);
                dr220.ForTcn1N = Sub(dr220.ForTts1, dr220.Sub11_1 + dr220.Sub12_1);
                dr220.ForTcn2N = Sub(dr220.ForTts2, dr220.Sub11_2 + dr220.Sub12_2);
                dr220.ForTcn3N = Sub(dr220.ForTts3, dr220.Sub11_3 + dr220.Sub12_3);

                // Amounts already held on the row (ForIcn1, ForTcn1 and so on) are added on top of
                // the slip-derived figures.
                dr220.ForIcn1N += dr220.ForIcn1;
                dr220.ForTcn1N += dr220.ForTcn1;
                dr220.ForIcn2N += dr220.ForIcn2;
                dr220.ForTcn2N += dr220.ForTcn2;
                dr220.ForIcn3N += dr220.ForIcn3;
                dr220.ForTcn3N += dr220.ForTcn3;

                // A column with no tax has its income zeroed too, so that income neither enters
                // the Line2_1 total nor gets its own limit.
                if (DblEqual(dr220.ForTcn1N, 0.0))
                {
                    dr220.ForIcn1N = 0.0;
                }
                if (DblEqual(dr220.ForTcn2N, 0.0))
                {
                    dr220.ForIcn2N = 0.0;
                }
                if (DblEqual(dr220.ForTcn3N, 0.0))
                {
                    dr220.ForIcn3N = 0.0;
                }

                // L1_x (tax) and L21_x (income) are the per-column figures read by the limit
                // calculation below and by ProvincialForeignTax.
                dr220.L1_1 = dr220.ForTcn1N;
                dr220.L1_2 = dr220.ForTcn2N;
                dr220.L1_3 = dr220.ForTcn3N;
                dr220.L21_1 = dr220.ForIcn1N;
                dr220.L21_2 = dr220.ForIcn2N;
                dr220.L21_3 = dr220.ForIcn3N;

                // Line1 and L431 both hold total tax across the three columns, and Line2_1 and
                // L433 hold total income.
                dr220.Line1 = dr220.L431 = dr220.ForTcn1N + dr220.ForTcn2N + dr220.ForTcn3N;
                dr220.Line2_1 = dr220.L433 = dr220.ForIcn1N + dr220.ForIcn2N + dr220.ForIcn3N;

                // The two calls per column differ only in the fourth argument: empty for the
                // income figure, T3TaxPaid for the tax figure. The last argument matches the
                // column being filled: 0 for _1, 1 for _2, 2 for _3.
                double tmpForBIncT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
                        Data.T3.ForTaxPaid, "", 0);
                double tmpForBTaxT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
                    Data.T3.ForTaxPaid, Data.T3.T3TaxPaidCР, 0);

                // ForBIncT and ForBTaxT start from column 0 and are accumulated by the two blocks
                // that follow.
                dr220.ForBIncT = tmpForBIncT;
                dr220.ForBTaxT = tmpForBTaxT;
                dr220.ForBIcn1N = dr220.ForBIcn1 + tmpForBIncT;
                dr220.ForBTcn1N = dr220.ForBTcn1 + tmpForBTaxT;
                // Pair rule: zero tax clears the income, then an income whose int cast is 0 clears
                // the tax. For example, ForBIcn1N = 0.6 and ForBTcn1N = 20 give a cast of 0, so
                // the tax becomes 0.
                if (Zero(dr220.ForBTcn1N))
                {
                    dr220.ForBIcn1N = 0;
                }
                if ((int)dr220.ForBIcn1N == 0)
                {
                    dr220.ForBTcn1N = 0;
                }

                tmpForBIncT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
    Data.T3.ForTaxPaid, "", 1);
                tmpForBTaxT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
                    Data.T3.ForTaxPaid, Data.T3.T3TaxPaidCР, 1);

                dr220.ForBIncT += tmpForBIncT;
                dr220.ForBTaxT += tmpForBTaxT;
                dr220.ForBIcn2N = dr220.ForBIcn2 + tmpForBIncT;
                dr220.ForBTcn2N = dr220.ForBTcn2 + tmpForBTaxT;
                if (Zero(dr220.ForBTcn2N))
                {
                    dr220.ForBIcn2N = 0;
                }
                if ((int)dr220.ForBIcn2N == 0)
                {
                    dr220.ForBTcn2N = 0;
                }

                tmpForBIncT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
    Data.T3.ForTaxPaid, "", 2);
                tmpForBTaxT = GetValueForCountry(engMgr.DataCache.UserT3, Data.T3.OtherIncome,
                    Data.T3.ForTaxPaid, Data.T3.T3TaxPaidCР, 2);

                dr220.ForBIncT += tmpForBIncT;
                dr220.ForBTaxT += tmpForBTaxT;
                dr220.ForBIcn3N = dr220.ForBIcn3 + tmpForBIncT;
                dr220.ForBTcn3N = dr220.ForBTcn3 + tmpForBTaxT;
                if (Zero(dr220.ForBTcn3N))
                {
                    dr220.ForBIcn3N = 0;
                }
                if ((int)dr220.ForBIcn3N == 0)
                {
                    dr220.ForBTcn3N = 0;
                }

                dr220.L51_1 = dr220.ForBIcn1N;
                dr220.L51_2 = dr220.ForBIcn2N;
                dr220.L51_3 = dr220.ForBIcn3N;

                // Line5_1 and L439 total the group's income across columns, and Line4 and L434
                // total its tax.
                dr220.L439 = dr220.Line5_1 = dr220.ForBIcn1N + dr220.ForBIcn2N + dr220.ForBIcn3N;
                dr220.L4_1 = dr220.ForBTcn1N;
                dr220.L4_2 = dr220.ForBTcn2N;
                dr220.L4_3 = dr220.ForBTcn3N;
                dr220.L434 = dr220.Line4 = dr220.ForBTcn1N + dr220.ForBTcn2N + dr220.ForBTcn3N;

                // Countries is rebuilt only while ProcessingTableName is "T2209". Nonempty names
                // are joined with ", ", so names "A", "" and "C" give "A, C".
                if (ProcessingTableName.Equals("T2209"))
                {
                    dr220.Countries = "";
                    if (!dr220.IsForNm1Null())
                    {
                        if (dr220.ForNm1.Length > 0)
                        {
                            dr220.Countries += dr220.ForNm1;
                        }
                    }
                    if (!dr220.IsForNm2Null())
                    {
                        if (dr220.ForNm2.Length > 0)
                        {
                            if (dr220.Countries.Length > 0)
                            {
                                dr220.Countries += ", ";
                            }
                            dr220.Countries += dr220.ForNm2;
                        }
                    }
                    if (!dr220.IsForNm3Null())
                    {
                        if (dr220.ForNm3.Length > 0)
                        {
                            if (dr220.Countries.Length > 0)
                            {
                                dr220.Countries += ", ";
                            }
                            dr220.Countries += dr220.ForNm3;
                        }
                    }
                }
            }

            // Runs on every call, optimizer on or off, whenever taxable income Line253 differs
            // from T657P1 Line343. It comes before Line253 is used in the denominator below.
            if (!DblEqual(userTaxableIncome.Line253, GetValue((DataTable)engMgr.DataCache.T657P1, Data.T657P1.Line343)))
            {
                YRR();
            }

            // Line2_2, also stored as Line5_2, is the denominator of every limit ratio. It is net
            // income Line236 plus T1206 Line230, less the listed taxable-income deductions.
            dr220.Line5_2 = dr220.Line2_2 = userNetIncome.Line236 + GetValue((DataTable)engMgr.DataCache.T1206, Data.T1206.Line230) -
                userTaxableIncome.Line244 - userTaxableIncome.Line249 - userTaxableIncome.Line250 -
                userTaxableIncome.Line253 - userTaxableIncome.Line254 - userTaxableIncome.Line256_2 -
                userTaxableIncome.Line256_5 - userTaxableIncome.Line256_4 - userTaxableIncome.Line256_7;
            // Line2_3 is federal tax Line429 + Line425 less the Line440 and Line441 amounts
            // without minimum tax, floored at zero just after.
            dr220.Line2_3 = userNetFederalTax.Line429 + userNetFederalTax.Line425 - Line440NoMinimumTax - Line441NoMinimumTax;

            if (dr220.Line2_3 < 0)
            {
                dr220.Line2_3 = 0;
            }

            // Each income figure is capped at Line2_2, so when the denominator is positive every
            // ratio below is at most 1.
            if (dr220.Line2_1 > dr220.Line2_2)
            {
                dr220.Line2_1 = dr220.Line2_2;
            }
            if (dr220.L21_1 > dr220.Line2_2)
            {
                dr220.L21_1 = dr220.Line2_2;
            }
            if (dr220.L21_2 > dr220.Line2_2)
            {
                dr220.L21_2 = dr220.Line2_2;
            }
            if (dr220.L21_3 > dr220.Line2_2)
            {
                dr220.L21_3 = dr220.Line2_2;
            }

            // Defaults of zero mean that a zero or negative denominator yields no limit. Worked
            // example: L21_1 = 2,000, Line2_2 = 50,000 and Line2_3 = 8,000 give L2_1 = 2,000 /
            // 50,000 × 8,000 = 320.
            dr220.Line2 = 0;
            dr220.L2_1 = dr220.L2_2 = dr220.L2_3 = 0;
            if (dr220.Line2_2 > 0)
            {
                dr220.Line2 = dr220.Line2_1 / dr220.Line2_2 * dr220.Line2_3;
                dr220.L2_1 = dr220.L21_1 / dr220.Line2_2 * dr220.Line2_3;
                dr220.L2_2 = dr220.L21_2 / dr220.Line2_2 * dr220.Line2_3;
                dr220.L2_3 = dr220.L21_3 / dr220.Line2_2 * dr220.Line2_3;
            }

            // The first-group credit is the lesser of tax paid and limit: L1_1 = 500 with L2_1 =
            // 320 gives L3_1 = 320.
            dr220.Line3 = (dr220.Line1 < dr220.Line2) ? dr220.Line1 : dr220.Line2;
            dr220.L3_1 = (dr220.L1_1 < dr220.L2_1) ? dr220.L1_1 : dr220.L2_1;
            dr220.L3_2 = (dr220.L1_2 < dr220.L2_2) ? dr220.L1_2 : dr220.L2_2;
            dr220.L3_3 = (dr220.L1_3 < dr220.L2_3) ? dr220.L1_3 : dr220.L2_3;

            // The second group's tax base is Line429 + Line425 without the Line440 and Line441
            // deductions, and Line5_1 is capped at the same denominator.
            dr220.Line5_3 = userNetFederalTax.Line429 + userNetFederalTax.Line425;
            if (dr220.Line5_1 > dr220.Line5_2)
            {
                dr220.Line5_1 = dr220.Line5_2;
            }
            dr220.Line5 = 0;
            // Per-column limit for the second group: L51_x / Line5_2 × Line5_3.
            if (dr220.Line5_2 > 0)
            {
                dr220.L5_1 = dr220.L51_1 / dr220.Line5_2 * dr220.Line5_3;
                dr220.L5_2 = dr220.L51_2 / dr220.Line5_2 * dr220.Line5_3;
                dr220.L5_3 = dr220.L51_3 / dr220.Line5_2 * dr220.Line5_3;
            }

            // L6_x is read as it stands on the row and added to each column's limit.
            dr220.L7_1 = dr220.L5_1 + dr220.L6_1;
            dr220.L7_2 = dr220.L5_2 + dr220.L6_2;
            dr220.L7_3 = dr220.L5_3 + dr220.L6_3;

            // L8_x is L6_x plus the full tax base, less the first-group credit already taken in
            // that column.
            dr220.L81_1 = dr220.L6_1 + dr220.Line5_3;
            dr220.L81_2 = dr220.L6_2 + dr220.Line5_3;
            dr220.L81_3 = dr220.L6_3 + dr220.Line5_3;

            dr220.L8_1 = Sub(dr220.L81_1, dr220.L3_1);
            dr220.L8_2 = Sub(dr220.L81_2, dr220.L3_2);
            dr220.L8_3 = Sub(dr220.L81_3, dr220.L3_3);

            // L9_x is the least of tax L4_x, limit L7_x and remaining tax L8_x. With values 400,
            // 600 and 350 the result is 350.
            dr220.L9_1 = (dr220.L4_1 < dr220.L7_1) ? dr220.L4_1 : dr220.L7_1;
            if (dr220.L8_1 < dr220.L9_1)
            {
                dr220.L9_1 = dr220.L8_1;
            }
            dr220.L9_2 = (dr220.L4_2 < dr220.L7_2) ? dr220.L4_2 : dr220.L7_2;
            if (dr220.L8_2 < dr220.L9_2)
            {
                dr220.L9_2 = dr220.L8_2;
            }
            dr220.L9_3 = (dr220.L4_3 < dr220.L7_3) ? dr220.L4_3 : dr220.L7_3;
            if (dr220.L8_3 < dr220.L9_3)
            {
                dr220.L9_3 = dr220.L8_3;
            }

            // Each column's credit is its first-group amount plus L9_x, and the overall Line10 is
            // capped at Line429.
            dr220.L10_1 = dr220.L3_1 + dr220.L9_1;
            dr220.L10_2 = dr220.L3_2 + dr220.L9_2;
            dr220.L10_3 = dr220.L3_3 + dr220.L9_3;
            dr220.Line10 = dr220.L10_1 + dr220.L10_2 + dr220.L10_3;
            if (dr220.Line10 > userNetFederalTax.Line429)
            {
                dr220.Line10 = userNetFederalTax.Line429;
            }

            // Pushes totals of both groups to the federal lines: tax paid, income, the credit in
            // Line10, and the denominator Line2_2.
            userNetFederalTax.Line431 = dr220.Line1 + dr220.Line4;
            userNetFederalTax.Line433 = dr220.Line2_1 + dr220.Line5_1;
            userNetFederalTax.Line433_2 = dr220.Line10;
            userNetFederalTax.Line433_3 = dr220.Line2_2;
        }

        /// <summary>
        /// Provincial counterpart for each column, using figures left on the same row by
        /// CalcForeignTaxCredit. P3_x is Sub(L1_x, L3_x), the tax left after the federal credit.
        /// P41_x is L21_x / LP4_2 × provTax. The credit P5_x is the lesser of the two, and LP5 is
        /// their total. Example: L21_1 = 2,000, LP4_2 = 50,000 and provTax = 3,000 give P41_1 =
        /// 120, so P5_1 is at most 120.
        /// </summary>
        protected void ProvincialForeignTax(double provTax)
        {
            TaxDataRep.T2209Row dr = ((DataTable)engMgr.DataCache.T2209).Rows[rowId] as TaxDataRep.T2209Row;
            if (dr == null)
            {
                return;
            }
            dr.LP1 = dr.Line1;
            // LP2 comes from T691 Line2DecisionSubset when T691 Line1DecisionSubset is nonzero.
            if (Nzero(GetValue((DataTable)engMgr.DataCache.T691, Data.T691.Line1DecisionSubset)))
            {
                dr.LP2 = GetValue((DataTable)engMgr.DataCache.T691, Data.T691.Line2DecisionSubset);
            }
            else
            {
                dr.LP2 = dr.Line3;  // taking existing calc of Federal from same form
            }
            dr.LP4_2 = dr.Line2_2;
            dr.LP4_3 = provTax;
            dr.P3_1 = Sub(dr.L1_1, dr.L3_1);
            dr.P3_2 = Sub(dr.L1_2, dr.L3_2);
            dr.P3_3 = Sub(dr.L1_3, dr.L3_3);

            // With a zero or negative LP4_2 these limits stay 0, so each P5_x is at most 0.
            dr.P41_1 = dr.P41_2 = dr.P41_3 = 0;
            if (dr.LP4_2 > 0)
            {
                dr.P41_1 = dr.L21_1 / dr.LP4_2 * dr.LP4_3;
                dr.P41_2 = dr.L21_2 / dr.LP4_2 * dr.LP4_3;
                dr.P41_3 = dr.L21_3 / dr.LP4_2 * dr.LP4_3;
            }

            dr.P5_1 = dr.P3_1;
            if (dr.P5_1 > dr.P41_1)
            {
                dr.P5_1 = dr.P41_1;
            }
            dr.P5_2 = dr.P3_2;
            if (dr.P5_2 > dr.P41_2)
            {
                dr.P5_2 = dr.P41_2;
            }
            dr.P5_3 = dr.P3_3;
            if (dr.P5_3 > dr.P41_3)
            {
                dr.P5_3 = dr.P41_3;
            }
            dr.LP5 = dr.P5_1 + dr.P5_2 + dr.P5_3;
        }

        /// <summary>
        /// Stamps the T1212 row's Date with HS and sets Line5 to Sub(Line1, Line4). A missing or
        /// non-T1212 row is left alone.
        /// </summary>
        protected void ProcessT1212()
        {
            TaxDataRep.T1212Row dr1212 = ((DataTable)engMgr.DataCache.T1212).Rows[rowId] as
                TaxDataRep.T1212Row;
            if (dr1212 == null)
            {
                return;
            }
            dr1212.Date = HS;
            dr1212.Line5 = Sub(dr1212.Line1, dr1212.Line4);
        }

        protected void ProcessT1223()
        {
            TaxDataRep.T1223Row dr1223 = ((DataTable)engMgr.DataCache.T1223).Rows[rowId] as
                TaxDataRep.T1223Row;
            if (dr1223 == null)
            {
                return;
            }
            if (OptimizerIsOn)
            {
                return;
            }

            dr1223.Line2 = dr1223.Line1 / 3;
            dr1223.Line4 = 1000 * dr1223.Line3;
            if (dr1223.Line4 > 10000.0)
            {
                dr1223.Line4 = 10000.0;
            }
            dr1223.Line5 = dr1223.Line2;
            if (dr1223.Line5 < dr1223.Line4)
            {
                dr1223.Line5 = dr1223.Line4;
            }
            dr1223.Line8 = Sub(dr1223.Line6, dr1223.Line7);
            dr1223.Line9 = dr1223.Line5;
            if (dr1223.Line9 > dr1223.Line8)
            {
                dr1223.Line9 = dr1223.Line8;
            }
            dr1223.Line10 = dr1223.Line6;
            if (dr1223.Line10 > dr1223.Line9)
            {
                dr1223.Line10 = dr1223.Line9;
            }
            dr1223.Line11 = dr1223.Line1;
            if (dr1223.Line11 > dr1223.Line10)
            {
                dr1223.Line11 = dr1223.Line10;
            }
            userNetIncome.Line231 = dr1223.Line11 + dr1223.T4L30;
        }

        /// <summary>
        /// Works only for linked returns and writes through SetData on the spouse's engine. When
        /// the user's L12Recipient is unchecked or PreventSpouseTransfers is set, it clears the
        /// user's L12Payer and both spouse flags, then stops. Otherwise the spouse's L12Recipient
        /// becomes "YES", the spouse's L12Payer is the opposite of the user's, and L10Recipient is
        /// mirrored to the spouse.
        /// </summary>
        protected void PreProcessT1032OLD()
        {
            TaxDataRep.T1032Row dr1032 = ((DataTable)engMgr.DataCache.T1032).Rows[rowId] as
                TaxDataRep.T1032Row;
            if (dr1032 == null || !engMgr.IsLinkedReturns)
            {
                return;
            }
            if (!IsChecked(dr1032, Data.T1032.L12Recipient) || PreventSpouseTransfers)
            {
                engMgr.SetData((DataTable)engMgr.DataCache.T1032, Data.T1032.L12Payer, 
                    "0");
                spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, 
                    Data.T1032.L12Recipient, "0");
                spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, 
                    Data.T1032.L12Payer, "0");
                return;
            }

            if (IsChecked(dr1032, Data.T1032.L12Recipient))
            {
                spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, Data.T1032.L12Recipient, ("YES"));
                if (IsChecked(dr1032, Data.T1032.L12Payer))
                {
                    spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, Data.T1032.L12Payer, ("0"));
                }
                else
                {
                    spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, Data.T1032.L12Payer, ("YES"));
                }
            }
            if (IsChecked(dr1032, Data.T1032.L10Recipient))
            {
                spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, Data.T1032.L10Recipient, ("YES"));
            }
            else
            {
                spouseEngMgr.SetData((DataTable)spouseEngMgr.DataCache.T1032, Data.T1032.L10Recipient, ("0"));
            }
        }

        /// <summary>
        /// Linked-return counterpart working on typed rows. The spouse row is fetched from
        /// spouseEngMgr at the same rowId. When LSplit is null or unchecked, or
        /// PreventSpouseTransfers is set, the user's LSp and the spouse's LSplit and LSp become
        /// "0". Otherwise the spouse gets LSplit "YES", an LSp opposite to the user's ("0" when the
        /// user's is checked), and an L_E_1 that mirrors the user's.
        /// </summary>
        protected void PreProcessT1032()
        {
            TaxDataRep.T1032Row dr1032 = ((DataTable)engMgr.DataCache.T1032).Rows[rowId] as
                TaxDataRep.T1032Row;
            if (dr1032 == null || !engMgr.IsLinkedReturns)
            {
                return;
            }
            TaxDataRep.T1032Row spouseDr = ((DataTable)spouseEngMgr.DataCache.T1032).Rows[rowId] as
                TaxDataRep.T1032Row;
            if (dr1032.IsLSplitNull() || !IsChecked(dr1032.LSplit) || PreventSpouseTransfers)
            {
                dr1032.LSp = "0";
                spouseDr.LSplit = "0";
                spouseDr.LSp = "0";
            }
            else
            {
                if (!dr1032.IsLSplitNull())
                {
                    if (IsChecked(dr1032.LSplit))
                    {
                        spouseDr.LSplit = "YES";
                        spouseDr.LSp = (!dr1032.IsLSpNull() && IsChecked(dr1032.LSp))
                            ? "0" : "YES";
                    }
                }
                spouseDr.L_E_1 = (!dr1032.IsL_E_1Null() && IsChecked(dr1032.L_E_1)) ?
                    "YES" : "0";
            }
        }

        /// <summary>
        /// Builds the carry-back schedule. L1 to L4 scale their inputs by 2, 1.5, 4/3 and 4/3, L5
        /// divides L5_1 by L5_2, and L6 doubles L6_1; L7 sums L1 to L6 and L13 sums L8 to L12. L14
        /// = Sub(L7, L13) becomes LB and L15, LC = Sub(LA, LB), and LD is half of LC. L15 is capped
        /// at LA. The order matters: the T2123 value is stored first, then the net income lines,
        /// and only then is T2123 reprocessed, followed by XL(false).
        /// </summary>
        private void CalcBusinessLossCarryBack()
        {
            TaxDataRep.BusLossRow drBusLoss = ((DataTable)engMgr.DataCache.BusLoss).Rows[rowId] as
                TaxDataRep.BusLossRow;
            if (drBusLoss == null)
            {
                return;
            }
            if (OptimizerIsOn)
            {
                return;
            }
            drBusLoss.L1 = DolMultiply(drBusLoss.L1_1, 2);
            drBusLoss.L2 = DolMultiply(drBusLoss.L2_1, 1.5);
            drBusLoss.L3 = DolMultiply(drBusLoss.L3_1, 4d / 3d);
            drBusLoss.L4 = DolMultiply(drBusLoss.L4_1, 4d / 3d);

            // A zero or negative divisor gives L5 = 0 instead of dividing. L5_1 = 900 with L5_2 =
            // 3 gives DolMultiply(900, 1/3).
            if (drBusLoss.L5_2 > 0)
            {
                drBusLoss.L5 = DolMultiply(drBusLoss.L5_1, 1 / drBusLoss.L5_2);
            }
            else
            {
                drBusLoss.L5 = 0;
            }

            drBusLoss.L6 = drBusLoss.L6_1 * 2;
            drBusLoss.L7 = drBusLoss.L1 + drBusLoss.L2 +
                drBusLoss.L3 + drBusLoss.L4 +
                drBusLoss.L5 + drBusLoss.L6;

            drBusLoss.L13 = drBusLoss.L8 + drBusLoss.L9 +
                drBusLoss.L10 + drBusLoss.L11 +
                drBusLoss.L12;

            drBusLoss.L14 = Sub(drBusLoss.L7, drBusLoss.L13);
            drBusLoss.LB = drBusLoss.L14;

            drBusLoss.LC = Sub(drBusLoss.LA, drBusLoss.LB);
            drBusLoss.LD = drBusLoss.LC * 0.5;
            drBusLoss.L15 = drBusLoss.L14;

            // L15 can never exceed LA, so the amount stored on T2123 is limited by LA even when
            // L14 is larger.
            if (drBusLoss.L15 > drBusLoss.LA)
            {
                drBusLoss.L15 = drBusLoss.LA;
            }

            SetValue("T2123", "Business/Professional Loss carry back", drBusLoss.L15);

            userNetIncome.Line228 = drBusLoss.LA;
            userNetIncome.Line217 = drBusLoss.LD;
            TaxFormProcessor tf2123 = engMgr.GetProcessor("T2123", 0);
            if (tf2123 != null)
            {
                // The string returned by ProcessForm is discarded.
                string tmp = tf2123.ProcessForm();  // flags need not be checked -  page1 calc is done inside
            }
            XL(false);
        }

        /// <summary>
        /// Returns the month count C and sets outputs. A 2021 date of death limits months to the
        /// death month; CPT30dt1 and CPT30dt2 dates and the L372 and L374 entries give a
        /// restriction month RSTR; age picks among 0, a partial count, or RSTR. For ages 60 to 70,
        /// unless skipCppLimit is set, cppMax is prorated by the disability and survivor months on
        /// T4AP slips. Months on those slips then reduce C when survivor benefit amounts are
        /// present. forceZero always ends with deferralElected true.
        /// </summary>
        private int CalcOasCppMonths(bool needsT4Amount, bool skipCppLimit, out bool monthsLimited, out Double cppMax, out Int32 oasMonths, out bool deferralElected, out Int32 lastMonth)
        {
            Int32 C = 0;
            monthsLimited = false;
            bool IsD = IsDeceased;
            int PMMax = 0;
            oasMonths = 12;
            int Age = UserAge();
            deferralElected = false;
            bool forceZero = false;
            lastMonth = -1;

            if (IsD)
            {
                // The death date is read as a string whose first four characters are the year and
                // next two the month. A death in 2021 gives, for example, PMMax = lastMonth = 8
                // for month 8. Any other year clears IsD, so the rest of the method treats the
                // person as living.
                string o = (engMgr.GetData((DataTable)engMgr.DataCache.UserInfo,
                    Data.UserInfo.Fs1120180826DtDateOfDeath))
                    .ToString();
                int Y = System.Convert.ToInt32(o.Substring(0, 4));
                int MM = System.Convert.ToInt32(o.Substring(4, 2));
                if (Y == 2021)
                {
                    PMMax = MM;
                    lastMonth = MM;
                }
                else
                {
                    IsD = false;
                }
            }

            // Starts at the full T2204MaxLine2, and only the age 60 to 70 block below lowers it.
            cppMax = (Double)T2204MaxLine2;

            // Characters 4 and 5 of tdf are parsed as a month at age 18 or 70. A shorter or
            // non-numeric value throws inside the try and ends the calculation early with C as it
            // stood.
            string tdf = ((DataTable)engMgr.DataCache.UserInfo).Rows[
                0][Data.UserInfo.Fs1120180826OasCppCalculation]
                .ToString();

            try
            {
                TaxDataRep.FS8Row dr = ((DataTable)engMgr.DataCache.FS8).Rows[rowId] as
                    TaxDataRep.FS8Row;
                // Outside ages 65 to 70, or when CS is set, L372 and L374 are zeroed on the row
                // itself, so the cleared values persist after the call.
                if (Age < 65 || Age > 70 || CS)
                {
                    dr.L372 = 0;
                    dr.L374 = 0;
                }
                Int32 DMM = dr.L372;
                Int32 DMMR = dr.L374;
                // With no L374 entry but a checked Pr_el and nonzero userIncome.Line114, DMM is
                // forced to 1 and forceZero later drives C and C2 to 0.
                if (DMMR == 0 && !dr.IsPr_elNull() && IsChecked(dr.Pr_el)
                    && Nzero(userIncome.Line114))
                {
                    DMM = 1;  // Nothing made in the year, BUT there is an election for CCP deferral 
                    forceZero = true;
                }

                SetF5565();

                // -1 means no restriction month; a positive DMM becomes the restriction month.
                Int32 RSTR = -1;
                if (DMM > 0)
                {
                    RSTR = DMM;
                }

                Int32 RSR = DMMR;

                // A 2021 date sets RSTR to the month after the date, so "20210415" gives 5. A
                // smaller positive DMM wins and sets lastMonth to the date's month; otherwise a
                // positive L372 is cleared. A date in 2011 to 2020 marks an earlier deferral,
                // setting RSTR to 0 and clearing L372.
                if (!dr.IsCPT30dt1Null() && (dr.CPT30dt1.Length == 8))
                {
                    if (dr.CPT30dt1.Substring(0, 4).Equals("2021", StringComparison.Ordinal))
                    {
                        RSTR = System.Convert.ToInt32(dr.CPT30dt1.Substring(4, 2)) + 1;
                        if (DMM > 0 && DMM < RSTR)
                        {
                            lastMonth = RSTR - 1;
                            RSTR = DMM;
                        }
                        else if (dr.L372 > 0 && DMM >= RSTR)
                        {
                            dr.L372 = 0;
                        }
                    }
                    else
                    {
                        int DTurningOasRecovWhilePrev1ce01Year = -1;
                        if (int.TryParse(dr.CPT30dt1.Substring(0, 4), out DTurningOasRecovWhilePrev1ce01Year))
                        {
                            if ((DTurningOasRecovWhilePrev1ce01Year < 2021)
                                &&
                                (DTurningOasRecovWhilePrev1ce01Year > 2010))
                            {
                                deferralElected = true;
                                RSTR = 0;
                                dr.L372 = 0;
                            }
                        }
                    }
                }

                //take also the 2nd year returns into account
                if (!dr.IsCPT30dt2Null() && (dr.CPT30dt2.Length == 8))
                {
                    // A 2021 date sets RSR to the month after the date and lastMonth to 13 - RSR:
                    // "20210915" gives RSR = 10 and lastMonth = 3. A smaller positive L374
                    // replaces RSR; a positive L374 that is not smaller is cleared on the row.
                    if (dr.CPT30dt2.Substring(0, 4).Equals("2021", StringComparison.Ordinal))
                    {
                        RSR = System.Convert.ToInt32(dr.CPT30dt2.Substring(4, 2)) + 1;
                        if (RSR >= 1)
                        {
                            lastMonth = 13 - RSR;
                        }
                        if (DMMR > 0 && DMMR < RSR)
                        {
                            RSR = dr.L374;
                        }
                        else if (DMMR > 0 && DMMR >= RSR)
                        {
                            dr.L374 = 0;
                        }
                    }
                }

                // Converts to a month count. With RSR = 10, RSTR becomes 3; with no RSR and RSTR =
                // 5, it becomes 4. Values outside -1 to 12 are reset to -1 just below.
                if (RSR >= 1)
                {
                    RSTR = 13 - RSR;
                }
                else if (RSTR >= 1)
                {
                    RSTR = RSTR - 1;
                }

                if (RSTR > 12 || RSTR < -1)
                {
                    RSTR = -1;
                }

                // C2 is the 12-month base that the survivor adjustments later subtract slip months
                // from.
                int C2 = 12;

                C = 12;
                if (IsD)
                {
                    C = PMMax;
                }
                // At age 70, C is capped at the month parsed from tdf.
                if (Age == 70)
                {
                    int PRMMax = System.Convert.ToInt32(tdf.Substring(4, 2));
                    if (C > PRMMax) { C = PRMMax; }
                }
                // Under 18 gives no months. At 18 the count is 12 less the tdf month, so a month
                // of 4 allows at most 8.
                if (Age < 18)
                {
                    oasMonths = 0;
                    C = 0;
                    monthsLimited = true;
                }
                else if (Age == 18)
                {
                    Int32 UMMax = 12 - System.Convert.ToInt32(tdf.Substring(4, 2));
                    if (C > UMMax) { C = UMMax; }
                    oasMonths = C;
                    monthsLimited = true;
                }
                else
                {
                    // For ages 65 to 70 with a restriction month, an earlier deferral and no RSR,
                    // or forceZero, C equals RSTR, or 0 for the deferral and forceZero cases. C2
                    // follows it so the survivor subtraction uses the same base.
                    if ((Age >= 65 && Age <= 70)
                        && (RSTR != -1 || deferralElected && RSR == 0 || forceZero))
                    {
                        if (forceZero || deferralElected && RSR == 0)
                        {
                            C = 0;
                            C2 = 0;
                        }
                        else
                        {
                            C = RSTR;
                            C2 = C;
                        }
                        monthsLimited = true;	// OAS full year deferral			
                    }
                    else
                    {
                        // Otherwise, over 70 gives 0, and a deceased person keeps at most PMMax. A
                        // living person under 70 gets 0, while at 70 C keeps the tdf cap applied
                        // above.
                        if (Age > 70)
                        {
                            C = 0;
                            monthsLimited = true; // Taxpayer is over age 70 and no OAS received				
                        }
                        else
                        {
                            if (IsD)
                            {
                                if (PMMax < C) { C = PMMax; }
                                oasMonths = C;
                                monthsLimited = true;	// Taxpayer is deceased					
                            }
                            else
                            {
                                if (Age < 70)
                                {
                                    C = 0; 		  // Younger than age 70				
                                }
                            }
                        }
                    }
                }

                //partial month assumed as full month if disability or survivor
                if (Age >= 60 && Age <= 70 && !skipCppLimit)
                {
                    // Disability months (Box14) and survivor months (Box15) are summed over T4AP
                    // slips and each capped at 12. NFrR is the fraction of the year left: 3
                    // disability months and no survivor months give (12 - 3) / 12 = 0.75.
                    Double MP_Dis_ = GetMultiInt((DataTable)engMgr.DataCache.UserT4AP,
                        Data.T4AP.Box14DisOAF);
                    if (MP_Dis_ > 12) { MP_Dis_ = 12; }
                    Double RB_Sur_ = GetMultiInt((DataTable)engMgr.DataCache.UserT4AP, Data.T4AP.Box15SurOAF);
                    if (RB_Sur_ > 12) { RB_Sur_ = 12; }
                    Double M2 = 12 - RB_Sur_;
                    if (IsD)
                    {
                        M2 = C - RB_Sur_;
                    }
                    Double MO = 0;
                    if (IsD)
                    {
                        MO = PMMax;
                    }
                    else if (Age == 70 && !skipCppLimit)
                    {
                        Int32 PRMMax = System.Convert.ToInt32(tdf.Substring(4, 2));
                        MO = 12 - PRMMax;
                    }
                    Double NFrR = (M2 - MP_Dis_) / 12;

                    Double P_NMR = GetMultiValue((DataTable)engMgr.DataCache.T4, Data.T4.Line14Column)
                        + GetMultiValue((DataTable)engMgr.DataCache.T4, Data.T4.Line71Column);

                    Double PR_NMR = NMR;
                    // When T4 earnings plus NMR fit within the prorated pensionable income, cppMax
                    // is simply prorated, e.g. 0.75 × T2204MaxLine2.
                    if (P_NMR + PR_NMR <= CppPensionableInc * NFrR)
                    {
                        cppMax = T2204MaxLine2 * NFrR;
                    }
                    else
                    {
                        // Otherwise the excess over the prorated income, capped at P_NMR_, is
                        // added to the prorated maximum. This applies only when the excess is
                        // positive and NFrR is positive; in any other case cppMax keeps its
                        // earlier value.
                        Double W_NMR = 0;
                        if (RSTR > -1)
                        {
                            W_NMR = 12 - RSTR;
                        }

                        Double PR_NMR_ = P_NMR + PR_NMR - CppPensionableInc * NFrR;
                        Double RB_NMR = ((W_NMR) < (MO)) ? MO : W_NMR;

                        Double P_NMR_ = T2204MaxLine2 * (RB_Sur_ - RB_NMR) / 12;
                        Double W_NMR_ = PR_NMR_;
                        if (W_NMR_ > P_NMR_)
                        {
                            W_NMR_ = P_NMR_;
                        }
                        if (W_NMR_ > 0 && NFrR > 0)
                        {
                            cppMax = T2204MaxLine2 * NFrR + W_NMR_;
                        }
                    }
                    // cppMax never exceeds T2204MaxLine2, and a negative result falls back to the
                    // full maximum rather than zero.
                    if (cppMax > T2204MaxLine2)
                    {
                        cppMax = T2204MaxLine2;
                    }
                    if (cppMax < 0)
                    {
                        cppMax = T2204MaxLine2;
                    }
                }

                //set max month nums from form to be added into FS8606 for correction of taxes and OAS if needed
                Int32 HASM1 = 0, HASM2 = 0;
                // HASM1 and HASM2 are the largest single-slip Box14 and Box15 values, not sums.
                // Rows that fail conversion are skipped, and both values are capped at 12 before
                // being stored on Netfile.
                DataTable t4apDataTable = engMgr.DataCache.UserT4AP;
                DataColumn dc1 = t4apDataTable.Columns[Data.T4AP.Box14DisOAF];
                DataColumn dc2 = t4apDataTable.Columns[Data.T4AP.Box15SurOAF];

                if ((t4apDataTable != null))
                {
                    for (Int32 i = 0; i < t4apDataTable.Rows.Count; i++)
                    {
                        try
                        {
                            if (!t4apDataTable.Rows[i].IsNull(dc1))
                            {
                                Int32 dc1_ = System.Convert.ToInt32(t4apDataTable.Rows[i][dc1.Ordinal]);
                                if (dc1_ > HASM1) { HASM1 = dc1_; }
                            }
                            if (!t4apDataTable.Rows[i].IsNull(dc2))
                            {
                                Int32 dc2_ = System.Convert.ToInt32(t4apDataTable.Rows[i][dc2.Ordinal]);
                                if (dc2_ > HASM2) { HASM2 = dc2_; }
                            }
                        }
                        catch (Exception) { continue; }
                    }
                }

                if (HASM1 > 12) { HASM1 = 12; }
                if (HASM2 > 12) { HASM2 = 12; }

                Netfile.L5555 = HASM1;
                Netfile.L5540 = HASM2;

                Int32 AT1 = HASM1;
                if (Age >= 70 && !skipCppLimit)
                {
                    AT1 = HASM1;
                }

                // With slip disability months present, survivor benefit amounts cut C to C2 less
                // those months, floored at 0. Example: C2 = 12 and AT1 = 4 give C = oasMonths = 8.
                if (!(AT1 == 0))
                {
                    bool survivorMonthsSet = false;
                    Double IR_Sur_T4 = GetMultiValue((DataTable)engMgr.DataCache.UserT4AP, Data.T4AP.Box16SuperCost)
                        + GetMultiValue((DataTable)engMgr.DataCache.UserT4AP, Data.T4AP.Box17S1Cost);
                    Double Q5106A5P =
                        GetMultiValue((DataTable)engMgr.DataCache.T4, Data.T4.Line18aTaxS1Cost);
                    // When T4 Line18a is zero and needsT4Amount is set, this branch changes
                    // nothing and the Box17-only test below still runs.
                    if (Nzero(IR_Sur_T4))	//has spouse benefits for survivors in USER
                    {
                        if (!Nzero(Q5106A5P) && needsT4Amount)
                        { }
                        else
                        {
                            // At age 70 with RSTR = 0, C is left as is unless it is already 12,
                            // although monthsLimited is still set.
                            if (Age != 70 || RSTR != 0 || C == 12)
                            {
                                oasMonths = C = C2 - AT1;
                                if (C < 0)
                                {
                                    oasMonths = 0; C = 0;
                                }
                            }
                            monthsLimited = true;
                            survivorMonthsSet = true;
                        }
                    }
                    // The second test uses Box17 alone and has no age-70 exception.
                    if (!survivorMonthsSet)
                    {
                        IR_Sur_T4 = GetMultiValue((DataTable)engMgr.DataCache.UserT4AP, Data.T4AP.Box17S1Cost);
                        Q5106A5P = GetMultiValue((DataTable)engMgr.DataCache.T4, Data.T4.Line18aTaxS1Cost);
                        if (Nzero(IR_Sur_T4))	//Has benefits for divorce-survivor 50-59 in USER
                        {
                            if (!Nzero(Q5106A5P) && needsT4Amount)
                            { }
                            else
                            {
                                oasMonths = C = C2 - AT1;
                                if (C < 0)
                                {
                                    oasMonths = 0; C = 0;
                                }
                                monthsLimited = true;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            // Any exception inside the try ends processing silently, leaving C and the outputs as
            // they stood at that point.
            if (forceZero)
            {
                deferralElected = true;
            }
            return C;
        }

    }
}
