/*
 * Computes worksheet lines for several forms whose rows sit in engMgr.DataCache. Most Process
 * methods take the row picked by rowId, derive totals from the user's income, net income, taxable
 * income and schedule rows, and write results back into the row, into other tables, or into other
 * forms whose processors are rerun through engMgr.GetProcessor(...)?.ProcessForm(). ProcessTL2,
 * ReprocessLinkedForm and ProcessT1172 return early when OptimizerIsOn is set. The dependant
 * helpers scan the Dependant and DependExp tables by exact first name and take an age from the
 * first four characters of dob. DependExp stores per-row totals that FillDependExpDisplay later
 * copies into the display table.
 */
using System;
using A;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        #region T936
        private void ProcessT936()
        {
            // The UserSchedule3 row and the T936 row are both fetched with the same rowId, so they
            // are paired by position.
            var row = engMgr.DataCache.UserSchedule3[(int)rowId] as TaxDataRep.UserSchedule3Row;
            var row8 = engMgr.DataCache.T936[(int)rowId] as TaxDataRep.T936Row;
            if (row8 == null)
                return;
            row8.LA1 = row.Line199;
            row8.LA2 = row.Line107;
            row8.LA3 = row.Line110;
            row8.LA4 = row.Line124;
            // LA5 adds the three schedule amounts copied just above. LA1 stays outside this sum
            // and is reduced by LA8 further down.
            row8.LA5 = row8.LA2 + row8.LA3 + row8.LA4;
            if (Nzero(row.Line192))
                row8.LA6 = GetValue(engMgr.DataCache.T2017, global::A.MU.R(15493)) + GetValue(engMgr.DataCache.T2017, global::A.MU.R(15504));
            else
                row8.LA6 = 0.00;

            row8.LA7 = row8.LA5 + row8.LA6;

            // Clamping LA7 at zero before it is halved keeps LA8 from going negative. For example,
            // LA5 = -300 and LA6 = 100 give LA7 = -200, which becomes 0, so LA8 = 0 and LA9 =
            // Sub(LA1, 0).
            if (row8.LA7 < 0)
                row8.LA7 = 0;

            row8.LA8 = DolMultiply(row8.LA7, 0.50);

            row8.LA9 = Sub(row8.LA1, row8.LA8);

            // The LA11 to LA14 block repeats the same pattern on T3 values: LA13 is LA11 less LA12
            // through Sub, and LA14 is LA13 halved through DolMultiply.
            row8.LA11 = GetT3Value(global::A.MU.R(3621));
            row8.LA12 = GetT3Value(global::A.MU.R(13992)) + GetT3Value(global::A.MU.R(15511));
            row8.LA13 = Sub(row8.LA11, row8.LA12);
            row8.LA14 = DolMultiply(row8.LA13, 0.50);

            // LA15 feeds both Line7 on side A and Line13 on side B. Line7 is capped just below,
            // but Line13 is not.
            row8.LA15 = Sub(row8.LA9, row8.LA14);

            row8.Line1 = userNetIncome.Line221;
            row8.Line2 = userIncome.Line126 < 0 ? -userIncome.Line126 : 0;
            row8.Line3 = userIncome.Line122 < 0 ? -userIncome.Line122 : 0;
            row8.Line4 = userTaxableIncome.Line251;
            row8.Line5 = DolMultiply(userNetIncome.Line224, 0.50);
            row8.Line7 = row8.LA15;
            if (row8.Line7 > userTaxableIncome.Line253)
                row8.Line7 = userTaxableIncome.Line253;

            // Line6 is not assigned in this method, so LineA uses whatever value the row already
            // holds.
            row8.LineA = row8.Line1 + row8.Line2 + row8.Line3 + row8.Line4 + row8.Line5 + row8.Line6 + row8.Line7;

            row8.Line8 = userIncome.Line120 + userIncome.Line121;
            row8.Line9 = userIncome.Line126 > 0 ? userIncome.Line126 : 0;
            row8.Line10 = userIncome.Line122 > 0 ? userIncome.Line122 : 0;
            row8.Line13 = row8.LA15;
            // Line12 and Line11 each add a UserT1Line130 lookup to the row's own Line12_1 and
            // Line11_1, which are kept from earlier input and not computed here.
            row8.Line12 = GetValue(engMgr.DataCache.UserT1Line130, global::A.MU.R(6267)) + row8.Line12_1;
            row8.Line11 = GetValue(engMgr.DataCache.UserT1Line130, global::A.MU.R(6278)) + row8.Line11_1;
            row8.LineB = row8.Line8 + row8.Line9 + row8.Line10 + row8.Line11 + row8.Line12 + row8.Line13;

            row8.Line14 = row8.LineA;
            // Line15 and Line18 are likewise taken as stored in the row, so Line16 and Line19 are
            // the section totals plus those entered amounts.
            row8.Line16 = row8.Line14 + row8.Line15;
            row8.Line17 = row8.LineB;
            row8.Line19 = row8.Line17 + row8.Line18;

            row8.L5334 = row8.LA11;
            row8.L5365 = row8.LA13;
            // L5365 is forced to 1 when it comes out zero while L5334 does not, so a zero LA13
            // paired with a non-zero LA11 never leaves L5365 at zero.
            if (ZeroDol(row8.L5365) && NzeroDol(row8.L5334))
                row8.L5365 = 1;

            // LineC is the side A total less the side B total, through Sub.
            row8.LineC = Sub(row8.Line16, row8.Line19);

            // With the null-conditional call, nothing happens when no processor is registered
            // under that key.
            var p936 = engMgr.GetProcessor(global::A.MU.R(15528));
            p936?.ProcessForm();
        }
        #endregion

        /// <summary>
        /// Pads TL2 so it has at least as many rows as TL2_1, then computes the first three TL2
        /// rows from their own columns and from the TL2_1 row with the same index.
        /// </summary>
        private void ProcessTL2()
        {
            if (OptimizerIsOn)
                return;

            if (engMgr.DataCache.TL2_1.Rows.Count > engMgr.DataCache.TL2.Rows.Count)
            {
                // New TL2 rows copy SIN and Seq from the TL2_1 row at the same index, so rows in
                // both tables line up by position.
                for (var i = engMgr.DataCache.TL2.Rows.Count; i < engMgr.DataCache.TL2_1.Rows.Count; i++)
                {
                    var row1 = engMgr.DataCache.TL2_1.Rows[i] as TaxDataRep.TL2_1Row;
                    var row = engMgr.DataCache.TL2.NewRow() as TaxDataRep.TL2Row;

                    row.SIN = row1.SIN;
                    row.Seq = row1.Seq;

                    // The derived lines start at zero so the sums and Sub calls below read numbers
                    // on a freshly added row.
                    row.Line2 = row.Line3 = row.Line3_1 = row.Line5 = row.Line6 = row.Line6_1 = row.Line7 = row.Line8 = row.Line9 = row.Line10 = row.Line12 = 0.00;

                    engMgr.DataCache.TL2.Rows.Add(row);
                }
            }

            // Only indexes 0 to 2 are computed. Any later TL2 rows are left as they are.
            for (var i = 0; i < 3 && i < engMgr.DataCache.TL2.Rows.Count; i++)
            {
                var row = engMgr.DataCache.TL2.Rows[i] as TaxDataRep.TL2Row;
                TaxDataRep.TL2_1Row row2 = null;
                // row2 stays null when TL2 has more rows than TL2_1. In that case L_iii and L_iv
                // stay 0.
                if (i < engMgr.DataCache.TL2_1.Rows.Count)
                    row2 = engMgr.DataCache.TL2_1.Rows[i] as TaxDataRep.TL2_1Row;

                if (row == null)
                    break;

                row.year = HS;

                // Column names are built as a fixed prefix plus the digits 1 to 7, and each cell
                // goes through ToDbl before it is added.
                var val = 0.00;
                for (var iLine = 1; iLine <= 7; iLine++)
                    val += ToDbl(row[global::A.MU.R(15541) + iLine.ToString()]);
                row.L_i = val;

                val = 0.00;
                // The TL2_1 columns use the same prefix and digit plus an extra suffix, so each
                // total mirrors the matching TL2 total.
                if (row2 != null)
                    for (var iLine = 1; iLine <= 7; iLine++)
                        val += ToDbl(row2[global::A.MU.R(15541) + iLine.ToString() + global::A.MU.R(392)]);
                row.L_iii = val;

                row.L8523 = row.L_i;
                row.L8528 = row.L_iii;

                val = 0.00;
                for (var iLine = 1; iLine <= 7; iLine++)
                    val += ToDbl(row[global::A.MU.R(15546) + iLine.ToString()]);
                // The second prefix's total is written both to L_ii and to Line7, and the TL2_1
                // counterpart to L_iv and Line8.
                row.L_ii = row.Line7 = val;
                val = 0.00;
                if (row2 != null)
                    for (var iLine = 1; iLine <= 7; iLine++)
                        val += ToDbl(row2[global::A.MU.R(15546) + iLine.ToString() + global::A.MU.R(392)]);
                row.L_iv = row.Line8 = val;

                // Line3 is half of L8523 less Line2, and Line6 is 0.8 of L8528 less Line5. For
                // example, L8528 = 1000 and Line5 = 200 give Line6_1 = Sub(1000, 200), which is
                // then scaled by 0.8 through DolMultiply.
                row.Line3_1 = Sub(row.L8523, row.Line2);
                row.Line3 = DolMultiply(row.Line3_1, 0.5);
                row.Line6_1 = Sub(row.L8528, row.Line5);
                row.Line6 = DolMultiply(row.Line6_1, 0.8);
                row.Line9 = row.Line7 + row.Line8;
                row.L9200 = Sub(row.Line9, row.Line10);

                // Line12 totals the two scaled amounts and L9200, which is Line9 less Line10.
                row.Line12 = row.Line3 + row.Line6 + row.L9200;

            }

        }

        #region BEGIN Special

        private void ProcessT2017()
        {
            // Returns quietly when rowId has no T2017 row, and then Line192 is left unchanged.
            var row = engMgr.DataCache.T2017[(int)rowId] as TaxDataRep.T2017Row;

            if (row == null)
                return;

            // Reset if line not checked
            if (row.IsL6694OvNull() || !IsChecked(row.L6694Ov))
                row.L6694 = 0.00;

            // Each subtotal nets one line against another. For example, L6708 = 500 and L6684 =
            // 200 give Tot1 = 300. L6705 adds Tot3, L_G and L_C, and L6706 adds L6703 on top.
            row.Tot1 = row.L6708 - row.L6684;
            row.Tot2 = row.L6701 - row.L6702;
            row.L6683 = row.Tot1 + row.Tot2;
            row.L_F = row.L6709 - row.L6685;
            row.Tot3 = row.L6683 + row.L_F;
            row.L_G = row.L6691 - row.L6692;
            row.L_C = row.L6696 - row.L6699;
            row.L6705 = row.Tot3 + row.L_G + row.L_C;
            row.L6706 = row.L6705 + row.L6703;

            SetValue(Data.UserSchedule3, Data.UserSchedule3.Line192Column, row.L6706);
        }

        private void ProcessT1170()
        {
            var row = engMgr.DataCache.T1170[(int)rowId] as TaxDataRep.T1170Row;

            if (row == null)
                return;

            row.LA5_1 = Sub(row.LA2_1, row.LA3_1 + row.LA4_1);
            row.LA5_2 = Sub(row.LA2_2, row.LA3_2 + row.LA4_2);
            row.LA5_3 = Sub(row.LA2_3, row.LA3_3 + row.LA4_3);

            // LA7 prorates LA5 by LA6 over LA2 and is set to zero when LA2 is zero, so there is
            // never a division by zero. For example, LA2 = 1000, LA5 = 800 and LA6 = 250 give LA7
            // = 200, and LA8 = Sub(800, 200).
            if (Nzero(row.LA2_1))
                row.LA7_1 = row.LA5_1 * row.LA6_1 / row.LA2_1;
            else
                row.LA7_1 = 0.00;
            if (Nzero(row.LA2_2))
                row.LA7_2 = row.LA5_2 * row.LA6_2 / row.LA2_2;
            else
                row.LA7_2 = 0.00;
            if (Nzero(row.LA2_3))
                row.LA7_3 = row.LA5_3 * row.LA6_3 / row.LA2_3;
            else
                row.LA7_3 = 0.00;


            row.LA8_1 = Sub(row.LA5_1, row.LA7_1);
            row.LA8_2 = Sub(row.LA5_2, row.LA7_2);
            row.LA8_3 = Sub(row.LA5_3, row.LA7_3);

            row.L6823 = row.LA7_1 + row.LA7_2 + row.LA7_3;
            row.Line1 = row.LA8_1 + row.LA8_2 + row.LA8_3;
            row.L6822 = row.LA2_1 + row.LA2_2 + row.LA2_3;

            row.LB5_1 = Sub(row.LB2_1, row.LB3_1 + row.LB4_1);
            row.LB5_2 = Sub(row.LB2_2, row.LB3_2 + row.LB4_2);
            row.LB5_3 = Sub(row.LB2_3, row.LB3_3 + row.LB4_3);
            row.LB5_4 = Sub(row.LB2_4, row.LB3_4 + row.LB4_4);

            if (Nzero(row.LB2_1))
                row.LB7_1 = row.LB5_1 * row.LB6_1 / row.LB2_1;
            else
                row.LB7_1 = 0.00;
            if (Nzero(row.LB2_2))
                row.LB7_2 = row.LB5_2 * row.LB6_2 / row.LB2_2;
            else
                row.LB7_2 = 0.00;
            if (Nzero(row.LB2_3))
                row.LB7_3 = row.LB5_3 * row.LB6_3 / row.LB2_3;
            else
                row.LB7_3 = 0.00;
            if (Nzero(row.LB2_4))
                row.LB7_4 = row.LB5_4 * row.LB6_4 / row.LB2_4;
            else
                row.LB7_4 = 0.00;

            row.LB8_1 = Sub(row.LB5_1, row.LB7_1);
            row.LB8_2 = Sub(row.LB5_2, row.LB7_2);
            row.LB8_3 = Sub(row.LB5_3, row.LB7_3);
            row.LB8_4 = Sub(row.LB5_4, row.LB7_4);

            row.L6825 = row.LB7_1 + row.LB7_2 + row.LB7_3 + row.LB7_4;
            row.Line2 = row.LB8_1 + row.LB8_2 + row.LB8_3 + row.LB8_4;
            row.L6824 = row.LB2_1 + row.LB2_2 + row.LB2_3 + row.LB2_4;

            // Target values are written only when the total is positive. Otherwise they are set to
            // zero, so values from an earlier run do not remain in the target.
            if (row.Line1 > 0)
            {
                SetValue(global::A.MU.R(1255), global::A.MU.R(15551), row.Line1);
                SetValue(global::A.MU.R(1255), global::A.MU.R(15572), row.L6822);
            } else
            {
                SetValue(global::A.MU.R(1255), global::A.MU.R(15551), 0.00);
                SetValue(global::A.MU.R(1255), global::A.MU.R(15572), 0.00);
            }

            if (row.Line2 > 0)
            {
                SetValue(global::A.MU.R(1330), global::A.MU.R(15593), row.Line2);
                SetValue(global::A.MU.R(1330), global::A.MU.R(15612), row.L6824);
            }
            else
            {
                SetValue(global::A.MU.R(1330), global::A.MU.R(15593), 0.00);
                SetValue(global::A.MU.R(1330), global::A.MU.R(15612), 0.00);
            }

            // The first processor rerun has the same key as the table that receives Line2 and
            // L6824, so that form recalculates with the new values.
            var FP = engMgr.GetProcessor(global::A.MU.R(1330));
            FP?.ProcessForm();

            FP = engMgr.GetProcessor(global::A.MU.R(6163));
            FP?.ProcessForm();

        }

        /// <summary>
        /// Reruns that same linked processor, but only outside the optimizer pass.
        /// </summary>
        private void ReprocessLinkedForm()
        {
            if (OptimizerIsOn)
                return;

            var FP = engMgr.GetProcessor(global::A.MU.R(1330));
            FP?.ProcessForm();
        }

        /// <summary>
        /// Line 3 = Line 1, but not greater than Line 2
        /// </summary>
        private void ProcessT1172()
        {
            var row = engMgr.DataCache.T1172[(int)rowId] as TaxDataRep.T1172Row;

            if (row == null)
                return;

            if (OptimizerIsOn)
                return;

            // h1 starts as a separator string. When the userInfo field is not empty, it becomes
            // that value wrapped in the same separator on both sides, and the result sits between
            // the street address and the city.
            var h1 = global::A.MU.R(118);
            if (GetString(userInfo, global::A.MU.R(6583)).Length > 0)
            {
                h1 = global::A.MU.R(118) + GetString(userInfo, global::A.MU.R(6583)) + global::A.MU.R(118);
            }

            // processUserInfo runs first when FullAddress is null. The second null test is needed
            // because the address can still be missing after that call, and then Adress is left
            // unchanged.
            if (userInfo.IsFullAddressNull())
                processUserInfo(global::A.MU.R(6583));

            if (!userInfo.IsFullAddressNull())
                row.Adress = userInfo.FullAddress + h1 + userInfo.City + global::A.MU.R(256) + userInfo.ProvTerr + global::A.MU.R(118) + userInfo.PostalCode;

            // Line Line 4 = 50000
            row.Line4 = 50000;

            row.Line3 = row.Line1;

            if (row.Line3 > row.Line2)
                row.Line3 = row.Line2;

            // Line6 is the 50000 limit less Line5, and Line7 is the smaller of Line3 and Line6.
            // For example, Line1 = 70000, Line2 = 60000 and Line5 = 10000 give Line3 = 60000,
            // Line6 = 40000, Line7 = 40000 and Line8 = 30000, and Line10 is DolMultiply(30000,
            // 0.20).
            row.Line6 = row.Line4 - row.Line5;

            row.Line7 = row.Line3;
            if (row.Line7 > row.Line6)
                row.Line7 = row.Line6;

            row.Line8 = row.Line1 - row.Line7;

            row.Line10 = DolMultiply(row.Line8, 0.20);
            // Line418_1 is overwritten in stages: first Line10, then Line13 when Line10 is zero,
            // then Line16 when CS is set. The last assignment wins.
            userNetFederalTax.Line418_1 = row.Line10;

            if (Zero(row.Line10))
            {
                row.Line13 = DolMultiply(row.Line11, 0.20);
                userNetFederalTax.Line418_1 = row.Line13;
            }

            if (CS)
            {
                // When Line10 is non-zero, Line13 is not recomputed in this run, so Line14 uses
                // Line13 only in the case where it was just set.
                if (!Zero(row.Line10))

                    row.Line14 = row.Line10;
                else
                    row.Line14 = row.Line13;

                row.Line16 = DolMultiply(row.Line14, 0.60);
                userNetFederalTax.Line418_1 = row.Line16;
            }

        }

        /// <summary>
        /// Overload that throws away the age.
        /// </summary>
        private bool IsDependantWithTaxpayer(string name)
        {
            var age = 0;
            return IsDependantWithTaxpayer(name, out age);
        }
        /// <summary>
        /// The first row whose fname equals the name exactly decides the result. Age stays 0 when
        /// dob is missing, is not eight characters, or does not start with four digits that parse,
        /// because the conversion error is swallowed.
        /// </summary>
        private bool IsDependantWithTaxpayer(string name, out int age)
        {
            age = 0;
            foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows)
                if (!row.IsfnameNull() && row.fname.Equals(name))
                {
                    if (!row.IsdobNull() && row.dob.Length == 8)
                        try
                        {
                            age = 2021 - Convert.ToInt32(row.dob.Substring(0, 4));
                        }
                        catch (Exception)
                        {
                        }

                    // A missing withTP counts as living with the taxpayer, and so does a value
                    // starting with the given prefix. The method returns false only when no row
                    // has that name or the prefix does not match.
                    return row.IswithTPNull() || row.withTP.StartsWith(global::A.MU.R(899));
                }

            return false;
        }

        /// <summary>
        /// Unlike IsDependantWithTaxpayer, this loop can move past a matching row, so a later row
        /// with the same name can still decide the result.
        /// </summary>
        public static bool EligibleDepend(TaxEngineManager engMgr, string fname)
        {
            foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows)
                if (!row.IsfnameNull() && row.fname.Equals(fname))
                {
                    var age = 0;
                    if (!row.IsdobNull() && row.dob.Length == 8)
                        try
                        {
                            age = 2021 - Convert.ToInt32(row.dob.Substring(0, 4));
                        }
                        catch (Exception)
                        {
                        }

                    // If under 18 or infirm then elliigible
                    if (!row.IsrelatNull())
                        if (ValidChildF305(row.relat))
                        {
                            // For child relations, eligibility needs age 18 or less or an infirm
                            // flag equal to either of two values. An age left at 0 by an unusable
                            // dob counts as 18 or less. Because ValidChildF305 returns true for an
                            // empty relat, an empty relation is also handled here as a child.
                            if (age <= 18)
                                return true;

                            if (!row.IsinfirmNull() && (row.infirm.Equals(global::A.MU.R(395)) || row.infirm.Equals(global::A.MU.R(392))))
                                return true;

                            return false;
                        }

                    // A null relation or a parent relation makes the dependant eligible. Any other
                    // relation skips to the next row.
                    if (!row.IsrelatNull() && !ValidParentF305(row.relat))
                        continue;

                    return true;
                }

            return false;
        }

        /// <summary>
        /// Forwards with ForQC false, so the federal total is returned and L6794 is passed back.
        /// </summary>
        protected double DependExp(string fname, out double L6794)
        {
            return DependExp(fname, false, out L6794);
        }

        protected double DependExp(string fname)
        {
            return DependExp(fname, false);
        }

        /// <summary>
        /// A row with the matching name but an unusable dob does not stop the scan. The method
        /// returns 0 only when no matching row yields an age.
        /// </summary>
        protected int DependAge(string fname)
        {
            foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows)
                if (!row.IsfnameNull() && row.fname.Equals(fname))
                    if (!row.IsdobNull() && row.dob.Length == 8)
                        try
                        {
                            return 2021 - Convert.ToInt32(row.dob.Substring(0, 4));
                        }
                        catch (Exception)
                        {
                        }
            return 0;
        }

        /// <summary>
        /// Forwards with a local out value, so the L6794 total is discarded.
        /// </summary>
        protected double DependExp(string fname, bool ForQC)
        {
            double val;
            return DependExp(fname, ForQC, out val);
        }

        /// <summary>
        /// Returns the federal or the other total of expense less exp_fed or exp_qc. It writes
        /// exp_fedT and exp_qcT back into each counted DependExp row, and FillDependExpDisplay
        /// later reads those stored values.
        /// </summary>
        protected double DependExp(string fname, bool ForQC, out double L6794)
        {
            var val = 0.00;
            var valQC = 0.00;
            var valQCQC = 0.00;
            L6794 = 0;
            // QC is set when ProvSymbol equals a fixed string, and it controls the split written
            // after the loop.
            var QC = ProvSymbol.Equals(global::A.MU.R(1163));

            var count = 0;

            foreach (var j in engMgr.DataCache.DependExp.Rows)
            {
                var row = j as TaxDataRep.DependExpRow;
                if (row == null)
                    continue;

                // Rows without fname or exp, or whose exp equals zero, are skipped and do not
                // advance count.
                if (row.IsfnameNull() || row.IsexpNull())
                    continue;

                if (DblEqual(row.exp, 0))
                    continue;
                
                var age = 0;
                // When fname is null, every row naming a dependant who lives with the taxpayer is
                // included, and L6794 also collects rows where that dependant's age is 6 or less.
                // When a name is given, only rows with that exact name are summed, and L6794 stays
                // 0.
                if (fname == null)
                {
                    if (IsDependantWithTaxpayer(row.fname, out age))
                    {
                        row.exp_fedT = Sub(row.exp, row.exp_fed);
                        val += row.exp_fedT;
                        if (age <= 6)
                            L6794 = L6794 + row.exp_fedT;
                        row.exp_qcT = Sub(row.exp, row.exp_qc);
                        valQC += row.exp_qcT;
                    }
                }
                else if (fname.Equals(row.fname))
                {
                    row.exp_fedT = Sub(row.exp, row.exp_fed);
                    val += row.exp_fedT;

                    row.exp_qcT = Sub(row.exp, row.exp_qc);
                    valQC += row.exp_qcT;
                }

                // count advances for every row that passed the skips, whether or not it matched.
                // While the pre-increment value is 7 or less, valQCQC snapshots the running valQC.
                // For example, ten such matching rows of 100 each leave valQCQC = 800 and valQC =
                // 1000, so 200 is stored below.
                if (count++ <= 7 && QC) // First 8 Boader Childern Expenses belong to first parent 
                    valQCQC = valQC;
            }

            // Stores the part of the total that came after the first eight counted rows.
            if (QC)
                engMgr.SetData(global::A.MU.R(15631), global::A.MU.R(15640), valQC - valQCQC);

            if (ForQC)
                return valQC;

            return val;
        }

        /// <summary>
        /// Copies DependExp rows into DepExpDspl by position, using the totals from the last
        /// DependExp run, so that method has to run before this one.
        /// </summary>
        private void FillDependExpDisplay()
        {
            var j = 0;
            // Only display if amount is not zero
            foreach (var i in engMgr.DataCache.DependExp.Rows)
            {
                var row = i as TaxDataRep.DependExpRow;
                if (row == null)
                    continue;

                if (row.IsfnameNull() || row.IsexpNull())
                    continue;

                // Rows are filtered on the stored exp_fedT, not on exp, so a row with a zero
                // federal total is left out even if its other total is not zero.
                if (DblEqual(row.exp_fedT, 0))
                    continue;

                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.fnameColumn, j, row.fname);
                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.exp_fedTColumn, j, row.exp_fedT);
                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.boardColumn, j, row.board);
                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.dobColumn, j, row.dob);
                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.exp_qcTColumn, j, row.exp_qcT);
                // A missing prov is shown as an empty string, so the display cell still gets a
                // value.
                engMgr.SetData(engMgr.DataCache.DepExpDspl, engMgr.DataCache.DepExpDspl.provColumn, j, row.IsprovNull() ? "" : row.prov);

                j++;
            }

            // Rows from index j onward are blanked, so entries from an earlier, longer list do not
            // stay on screen.
            for (var i = j; i < engMgr.DataCache.DepExpDspl.Rows.Count; i++)
            {
                var row = engMgr.DataCache.DepExpDspl.Rows[i] as TaxDataRep.DepExpDsplRow;
                if (row == null)
                    continue;

                // clear the display
                row.fname = "";
                row.exp_fedT = 0;
                row.board = 0;
                row.dob = "";
                row.exp_qcT = 0;
                row.prov = "";
            }
        }
        #endregion END Special

        #region From SR-XR

        /// <summary>
        /// Returns false when rel matches one of the listed strings and true for anything else. The
        /// list includes every string that ValidParentF305 accepts.
        /// </summary>
        private bool IsOtherRelation(string rel)
        {
            // Each case pairs a value of global::A.CA.V(rel) with an exact string comparison, so a
            // match needs both. Any other value reaches the final return true.
            switch (global::A.CA.V(rel))
            {
                case 330923322u:
                    if (rel == global::A.MU.R(15647))
                        return false;
                    break;
                case 1724796400u:
                    if (rel == global::A.MU.R(15660))
                        return false;
                    break;
                case 592539011u:
                    if (rel == global::A.MU.R(15669))
                        return false;
                    break;
                case 1758608665u:
                    if (rel == global::A.MU.R(15682))
                        return false;
                    break;
                case 226161249u:
                    if (rel == global::A.MU.R(15691))
                        return false;
                    break;
                case 111129296u:
                    if (rel == global::A.MU.R(15700))
                        return false;
                    break;
                case 3353455432u:
                    if (rel == global::A.MU.R(15711))
                        return false;
                    break;
                case 167610075u:
                    if (rel == global::A.MU.R(15751))
                        return false;
                    break;
                case 2610201913u:
                    if (rel == global::A.MU.R(15732))
                        return false;
                    break;
                case 3679380582u:
                    if (rel == global::A.MU.R(15786))
                        return false;
                    break;
                case 1021934865u:
                    if (rel == global::A.MU.R(15821))
                        return false;

                    break;
                case 1365030530u:
                    if (rel == global::A.MU.R(15842))
                        return false;

                    break;
                case 2419897131u:
                    if (rel == global::A.MU.R(15865))
                        return false;

                    break;
                case 3715440920u:
                    if (rel == global::A.MU.R(15888))
                        return false;

                    break;
                case 3068810637u:
                    if (rel == global::A.MU.R(15909))
                        return false;

                    break;
            }

            return true;
        }

        /// <summary>
        /// A null or empty relation counts as valid. Otherwise only four exact strings are
        /// accepted, and the comparison is case-sensitive.
        /// </summary>
        protected bool ValidChild2(string rel)
        {
            if (string.IsNullOrEmpty(rel))
                return true;

            if (rel == global::A.MU.R(7120) || rel == global::A.MU.R(7137)
                || rel == global::A.MU.R(7148) || rel == global::A.MU.R(7155))
                return true;

            return false;
        }

        /// <summary>
        /// Static so EligibleDepend can call it. It accepts null or empty input, the four strings
        /// ValidChild2 accepts, and eight more, each guarded by its own case value.
        /// </summary>
        public static bool ValidChildF305(string rel)
        {
            if (string.IsNullOrEmpty(rel))
                return true;

            switch (global::A.CA.V(rel))
            {
                case 1565576625:
                    if (rel == global::A.MU.R(7120))
                        return true;
                    break;
                case 3912132471u:
                    if (rel == global::A.MU.R(7137))
                        return true;
                    break;
                case 1119932955u:
                    if (rel == global::A.MU.R(7148))
                        return true;
                    break;
                case 555230885u:
                    if (rel == global::A.MU.R(7155))
                        return true;
                    break;
                case 1891343937u:
                    if (rel == global::A.MU.R(15926))
                        return true;
                    break;
                case 1943842097u:
                    if (rel == global::A.MU.R(15939))
                        return true;
                    break;
                case 3160308133u:
                    if (rel == global::A.MU.R(15950))
                        return true;
                    break;
                case 1449373271u:
                    if (rel == global::A.MU.R(15965))
                        return true;
                    break;
                case 3920828921u:
                    if (rel == global::A.MU.R(7164))
                        return true;
                    break;
                case 1185313839u:
                    if (rel == global::A.MU.R(7191))
                        return true;
                    break;
                case 3041410595u:
                    if (rel == global::A.MU.R(7216))
                        return true;
                    break;
                case 3985004774u:
                    if (rel == global::A.MU.R(7233))
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Null or empty input is accepted. EligibleDepend tests IsrelatNull first, so for that
        /// caller this check only matters for an empty string, and an empty string is already
        /// handled as a child there.
        /// </summary>
        public static bool ValidParentF305(string rel)
        {
            if (string.IsNullOrEmpty(rel))
                return true;

            switch (global::A.CA.V(rel))
            {
                case 330923322u:
                    if (rel == global::A.MU.R(15647))
                        return true;
                    break;
                case 1724796400u:
                    if (rel == global::A.MU.R(15660))
                        return true;
                    break;
                case 592539011u:
                    if (rel == global::A.MU.R(15669))
                        return true;
                    break;
                case 1758608665u:
                    if (rel == global::A.MU.R(15682))
                        return true;
                    break;
                case 1021934865u:
                    if (rel == global::A.MU.R(15821))
                        return true;
                    break;
                case 1365030530u:
                    if (rel == global::A.MU.R(15842))
                        return true;
                    break;
                case 2419897131u:
                    if (rel == global::A.MU.R(15865))
                        return true;
                    break;
                case 3715440920u:
                    if (rel == global::A.MU.R(15888))
                        return true;
                    break;
            }

            return false;
        }
        #endregion
    }
}
