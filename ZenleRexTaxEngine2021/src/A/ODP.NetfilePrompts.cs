/*
 * Builds a list of TXT entries by running a fixed series of independent checks and appending one
 * entry for each check that passes, in the order the checks appear. The checks read values through
 * helpers such as HWK, LWK, PWK, BWK and WWK, and several read the row at index N of a table under
 * R.IP. When R.UH is true, some checks also read the matching record through R.WH. Two checks
 * compute totals before comparing: a sum over T2043Att rows tested against 25000, and a scan of
 * the ENT.P(1283) table that sets the income flags used by the age 65 to 69 checks. RO combines a
 * field test with ZO.
 */
using System;
using System.Collections;
using System.Data;
using ZenleRex.TaxEngine2021;
using ZenleRex.TaxEngine2021.TaxDataRep;
namespace A
{
    public abstract partial class ODP : LRT
    {
        /// <summary>
        /// Returns a new list that may be empty but is never null; the capacity of 6 is only a
        /// starting size, so more entries can be added. Each check only adds, so a change to one
        /// check does not affect the others.
        /// </summary>
        public virtual ArrayList FO()
        {
            ArrayList list = new ArrayList(6);
            // Adds PrincialRestPrompt only when the first HWK value is an empty string and the
            // second HWK value differs from ENT.P(646).
            if (HWK(ENT.P(1483), ENT.P(6764)).Length == 0)
            {
                if (!HWK(ENT.P(6779), ENT.P(6790)).Equals(ENT.P(646)))
                {
                    list.Add(new TXT(MET.E(QET.PrincialRestPrompt), ENT.P(6799), ENT.P(6808)));
                }
            }
            if (BWK(Q.U))
            {
                if (WWK(Q.B))
                {
                    list.Add(new TXT(MET.E(QET.WARNING_1), ENT.P(6799), ENT.P(6808)));
                }
            }
            if (MEK)
            {
                list.Add(new TXT(MET.E(QET.WARNING_2), ENT.P(6799), ENT.P(6808)));
            }
            if (BWK(CTK(ENT.P(3692))))
            {
                list.Add(new TXT(MET.E(QET.T3Box24), ENT.P(6799), ENT.P(6808)));
            }
            if (BWK(C.UK))
            {
                if (PWK(ENT.P(6172), ENT.P(6817)) == 0)
                {
                    if (!JEK(C, ENT.P(6832)))
                    {
                        list.Add(new TXT(MET.E(QET.Line453Student), ENT.P(6086), ENT.P(6832), ENT.P(569)));
                    }
                }
            }
            if (BWK(LWK(ENT.P(6849), ENT.P(6876))))
            {
                if (WWK(LWK(ENT.P(6889), ENT.P(6924))))
                {
                    list.Add(new TXT(MET.E(QET.ForeignPensionDeduc), ENT.P(6799), ENT.P(6808)));
                }
            }
            if (BWK(LWK(ENT.P(6849), ENT.P(6876))))
            {
                if (BWK(Q.V))
                {
                    if (WWK(LWK(ENT.P(6889), ENT.P(6924))))
                    {
                        if (WWK(NK.IH))
                        {
                            list.Add(new TXT(MET.E(QET.ForeignPensionDeduc2), ENT.P(6799), ENT.P(6808)));
                        }
                    }
                }
            }
            if (BWK(Q.V))
            {
                list.Add(new TXT(MET.E(QET.Line210Prompt), ENT.P(6799), ENT.P(6808)));
            }
            if (UWK(LWK(ENT.P(6048), ENT.P(6075))))
            {
                list.Add(new TXT(MET.E(QET.DisabilityClaimWarning357), ENT.P(6799), ENT.P(6808)));
            }
            if (R.UH)
            {
                if (EWK(YK.CK))
                {
                    list.Add(new TXT(MET.E(QET.LinkSpouceNetIncome), ENT.P(6799), ENT.P(6808)));
                }
            }
            // A deceased flag needs a value of exactly eight characters, and the spouse flag also
            // needs GEK to be true and YK.AU() to be false.
            bool taxpayerDeceased = !YK.VB() && YK.DK.Length == 8;
            bool hasSpouse = GEK && !YK.AU();
            bool spouseDeceased = hasSpouse && YK.MK.Length == 8;
            // Only one of the three entries is added. When both flags are set, the combined entry
            // wins, and it is built with MET.D from YK.P and YK.B joined by ENT.P(280).
            if (taxpayerDeceased && spouseDeceased)
            {
                list.Add(new TXT(MET.D(QET.TP_SP_DeceasedPromt, YK.P + ENT.P(280) + YK.B), ENT.P(6799), ENT.P(6808)));
            }
            else if (taxpayerDeceased)
            {
                list.Add(new TXT(MET.D(QET.TP_DeceasedPromt, YK.P + ENT.P(280) + YK.B), ENT.P(6799), ENT.P(6808)));
            }
            else if (spouseDeceased)
            {
                list.Add(new TXT(MET.E(QET.SP_DeceasedPromt), ENT.P(6799), ENT.P(6808)));
            }
            if (GEK)
            {
                if (!R.UH)
                {
                    if ((int)LWK(ENT.P(6048), ENT.P(5030)) == 1)
                    {
                        list.Add(new TXT(MET.E(QET.Line351IsNilPrompt), ENT.P(6799), ENT.P(6808)));
                    }
                }
            }
            if (GEK)
            {
                if (!R.UH)
                {
                    // Reads the field under ENT.P(5030) by default and switches to ENT.P(4229)
                    // when WYK equals ENT.P(3577). The entry is still suppressed when WYK equals
                    // ENT.P(1316).
                    int nilValue = (int)LWK(ENT.P(4105), ENT.P(5030));
                    if (WYK.Equals(ENT.P(3577)))
                    {
                        nilValue = (int)LWK(ENT.P(4105), ENT.P(4229));
                    }
                    if (nilValue == 1)
                    {
                        if (!WYK.Equals(ENT.P(1316)))
                        {
                            list.Add(new TXT(MET.E(QET.Line5912IsNilPrompt), ENT.P(6799), ENT.P(6808)));
                        }
                    }
                    if ((int)LWK(ENT.P(6048), ENT.P(5065)) == 1)
                    {
                        list.Add(new TXT(MET.E(QET.FS2_L361), ENT.P(6799), ENT.P(6808)));
                    }
                }
            }
            string province = R.VH;
            if (province.Equals(ENT.P(3572)) || province.Equals(ENT.P(3582)) || province.Equals(ENT.P(748)) || province.Equals(ENT.P(3577)))
            {
                // Applies only when R.VH matches one of the four values, and only when the row at
                // index N passes the IK() test and its P starts with ENT.P(1052).
                VCU t2043Row = R.IP.T2043.Rows[N] as VCU;
                if (!t2043Row.IK())
                {
                    if (t2043Row.P.StartsWith(ENT.P(1052)))
                    {
                        double total = 0d;
                        foreach (DataRow row in R.IP.T2043Att.Rows)
                        {
                            ACU attachment;
                            // Skips rows that are not ACU, rows where IL() is true, and rows whose
                            // L is 0.
                            if ((attachment = row as ACU) != null && !attachment.IL())
                            {
                                if (attachment.L != 0)
                                {
                                    // attachment.P is used as a row index into T2042P2, so it must
                                    // be in range for that table. The values copied from that row
                                    // feed TEK, and TEK's result is added to the total.
                                    int rowIndex = attachment.P;
                                    WCU partTwoRow = R.IP.T2042P2.Rows[rowIndex] as WCU;
                                    attachment.B = partTwoRow.NK;
                                    attachment.U = partTwoRow.GK;
                                    attachment.T = partTwoRow.IK;
                                    attachment.E = attachment.U + attachment.T + attachment.W;
                                    total += TEK(attachment.B, attachment.E);
                                    attachment.T = (attachment.E = (attachment.U = (attachment.B = 0d)));
                                }
                            }
                        }
                        // For example, contributions of 15000 and 12000 give 27000, which meets
                        // the 25000 threshold and adds T2043_Promt; 24999.99 adds nothing.
                        if (total >= 25000d)
                        {
                            list.Add(new TXT(MET.E(QET.T2043_Promt), ENT.P(6799), ENT.P(6808)));
                        }
                    }
                }
            }
            // At 67 both the 65-and-over and the under-70 branches run; at 72 only the WARNING_4
            // test runs.
            int age = QTK();
            if (age >= 65)
            {
                if (WWK(HK.V))
                {
                    list.Add(new TXT(MET.E(QET.WARNING_4), ENT.P(4407), ENT.P(6943), 1));
                }
                if (age < 70)
                {
                    if (BWK(HK.A))
                    {
                        bool hasIncome = false;
                        bool hasFlaggedIncome = false;
                        bool selfEmployed = MWK;
                        DataTable dataTable = R.JP(ENT.P(1283));
                        if (dataTable != null)
                        {
                            for (int index = 0; index < dataTable.Rows.Count; index++)
                            {
                                try
                                {
                                    CCU incomeRow;
                                    if ((incomeRow = dataTable.Rows[index] as CCU) != null)
                                    {
                                        // && binds tighter than ||, so a row counts if either the
                                        // E pair or the N pair passes.
                                        if (!incomeRow.HH() && BWK(incomeRow.E) || !incomeRow.JH() && BWK(incomeRow.N))
                                        {
                                            // A counted row whose OWK(W) equals ENT.P(1316) sets
                                            // hasFlaggedIncome, and continue skips hasIncome. Any
                                            // other counted row, including one where YH() is true,
                                            // sets hasIncome.
                                            if (!incomeRow.YH())
                                            {
                                                if (OWK(incomeRow.W).Equals(ENT.P(1316)))
                                                {
                                                    hasFlaggedIncome = true;
                                                    continue;
                                                }
                                            }
                                            hasIncome = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (!WYK.Equals(ENT.P(1316)))
                        {
                            // A zero PWK result is still treated as 1 when the ENT.P(5872) text
                            // starts with ENT.P(1052).
                            int electionFiled = PWK(ENT.P(4457), ENT.P(5840));
                            if (electionFiled == 0)
                            {
                                if (HWK(ENT.P(4457), ENT.P(5872)).StartsWith(ENT.P(1052)))
                                {
                                    electionFiled = 1;
                                }
                            }
                            string electionDate = HWK(ENT.P(4457), ENT.P(6954));
                            // Reduced case by case, this condition is electionFiled != 0 &&
                            // (!selfEmployed || hasIncome). For example, selfEmployed with only
                            // flagged income fails the second clause, and selfEmployed with no
                            // income at all fails the third.
                            if (electionFiled != 0
                                && !(hasFlaggedIncome && !hasIncome && selfEmployed)
                                && (!selfEmployed || hasIncome || hasFlaggedIncome))
                            {
                                list.Add(new TXT(MET.E(QET.Line372CPT30), ENT.P(6799), ENT.P(6808)));
                            }
                            else if (HWK(ENT.P(4457), ENT.P(5872)).StartsWith(ENT.P(1052)))
                            {
                                list.Add(new TXT(MET.E(QET.Line372LastYear), ENT.P(6799), ENT.P(6808)));
                            }
                            if (hasIncome)
                            {
                                // IncomeNoCPT30 is added when hasIncome is set and the ENT.P(6954)
                                // value is not exactly eight characters long.
                                if (electionDate.Length != 8)
                                {
                                    list.Add(new TXT(MET.E(QET.IncomeNoCPT30), ENT.P(6799), ENT.P(6808)));
                                }
                            }
                            if (selfEmployed)
                            {
                                // Only the two matching cases add an entry: an election with
                                // income, or no election and no income. The mixed cases add
                                // nothing.
                                if (electionFiled != 0 & hasIncome)
                                {
                                    list.Add(new TXT(MET.E(QET.EarlySelfEmplCPT30), ENT.P(6799), ENT.P(6808)));
                                }
                                else if (electionFiled == 0 && !hasIncome)
                                {
                                    list.Add(new TXT(MET.E(QET.SelfEmplNoCPT30), ENT.P(6799), ENT.P(6808)));
                                }
                            }
                        }
                    }
                }
            }
            if (WYK.Equals(ENT.P(748)))
            {
                if (BWK(WK.WL))
                {
                    if (WWK(WK.EL))
                    {
                        list.Add(new TXT(MET.E(QET.WARNING_17), ENT.P(6799), ENT.P(6808)));
                    }
                }
                if (!B)
                {
                    if (BWK(HK.IL))
                    {
                        if (BWK(C.XK))
                        {
                            if (HWK(WK, ENT.P(6442)).Length == 0)
                            {
                                // Unlike the other entries, this one is built with TXT.K instead
                                // of the ENT.P(6799) and ENT.P(6808) pair.
                                list.Add(new TXT(MET.E(QET.WARNING_18), TXT.K));
                            }
                        }
                    }
                }
            }
            if (WYK.Equals(ENT.P(3572)))
            {
                IQU benefitRow = R.IP.OnBen.Rows[N] as IQU;
                if (JEK(benefitRow, ENT.P(6971)))
                {
                    list.Add(new TXT(MET.E(QET.ON_BN_L6119), ENT.P(6799), ENT.P(6808)));
                }
            }
            // amount is read every time, but it is only tested when HK.BK or HK.TK is negative.
            double amount = KEK(ENT.P(191), ENT.P(3692));
            if (HK.BK < 0d || HK.TK < 0d)
            {
                if (WWK(amount))
                {
                    list.Add(new TXT(MET.E(QET.Line5354Prompt), ENT.P(6799), ENT.P(6808)));
                }
            }
            if (WYK.Equals(ENT.P(1316)))
            {
                double boxTotal = R.SU(ENT.P(6982), ENT.P(6991));
                // Sums three R.SU values. The comparison with boxTotal through FWK runs only when
                // WWK(slipTotal) is false.
                double slipTotal = R.SU(ENT.P(4065), ENT.P(7004)) + R.SU(ENT.P(4065), ENT.P(7011)) + R.SU(ENT.P(4065), ENT.P(7018));
                if (!WWK(slipTotal))
                {
                    if (FWK(boxTotal, slipTotal))
                    {
                        list.Add(new TXT(MET.E(QET.QC_BOX_RS_RO_X_VAL), ENT.P(6799), ENT.P(6808)));
                    }
                }
            }
            if (WYK.Equals(ENT.P(1027)))
            {
                KQU creditRow = R.IP.NL479.Rows[N] as KQU;
                // When R.UH is true, the entry needs DWK to pass on both this record's W and the W
                // of the row at index N from R.WH. Otherwise only this record's W is tested.
                if (R.UH)
                {
                    KQU spouseCreditRow = R.WH.IP.NL479.Rows[N] as KQU;
                    if (DWK(creditRow.W, 0d) && DWK(spouseCreditRow.W, 0d))
                    {
                        list.Add(new TXT(MET.E(QET.NL_ActivityCreditEmptyPrompt), ENT.P(6799), ENT.P(6808)));
                    }
                }
                else if (DWK(creditRow.W, 0d))
                {
                    list.Add(new TXT(MET.E(QET.NL_ActivityCreditEmptyPrompt), ENT.P(6799), ENT.P(6808)));
                }
            }
            return list;
        }
        /// <summary>
        /// Returns false here, so RO can only return true in a type that overrides ZO.
        /// </summary>
        public virtual bool ZO
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// b is true when JEK fails on this record. If JEK passes and R.UH is true, b comes from
        /// R.WH.BH with the same two keys instead. ZO is consulted only when b is true.
        /// </summary>
        public bool RO()
        {
            bool b = !JEK(ENT.P(4443), ENT.P(5921));
            if (!b && R.UH)
            {
                b = R.WH.BH(ENT.P(4443), ENT.P(5921));
            }
            if (b)
            {
                return ZO;
            }
            return false;
        }
    }
}
