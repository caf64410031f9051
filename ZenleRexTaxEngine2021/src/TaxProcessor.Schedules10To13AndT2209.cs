/*
 * Computes several federal schedule amounts and adds foreign slip amounts into a T2209 row.
 * ProcessFS13, ProcessSchedule10 and ProcessSchedule11 each read the row at rowId from the data
 * cache and write results into the shared userFederalTax, userTaxResult, userNetIncome and
 * userIncome-derived lines. ProcessSchedule11 builds its tax total from Line312, Line317 and
 * Line375–378, which ProcessSchedule10 and ProcessFS13 write, so it uses whatever values those
 * left. FormatTable builds a bit flag from jurisdiction codes. The T2209 helpers use that flag to
 * decide which slip rows add gross and income amounts into one of three ForIts/ForTts column
 * pairs.
 */
namespace ZenleRex.TaxEngine2021
{
    using System;
    using System.Data;
    using A;

    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>
        /// Defaults to zero. Because it is virtual, a derived processor can return its own value.
        /// </summary>
        protected virtual double Line440NoMinimumTax { get { return 0; } }
        protected virtual double Line441NoMinimumTax { get { return 0; } }

        /// <summary>
        /// Fills the FS13 row and copies the capped credit into userFederalTax.Line317 and
        /// userTaxResult.Line430. Every path that passes the optimizer check ends in WriteResult,
        /// so the written figures are always followed by that call.
        /// </summary>
        private void ProcessFS13()
        {
            TaxDataRep.FS13Row FS13Row = this.engMgr.DataCache.FS13.Rows[rowId] as TaxDataRep.FS13Row;
            TaxDataRep.UserT2204Row employeeRow = this.engMgr.DataCache.UserT2204.Rows[rowId] as TaxDataRep.UserT2204Row;

            // The rows are fetched before this check, but nothing is written while the optimizer
            // runs.
            if (OptimizerIsOn) { return; }

            FS13Row.Line5 = 56300;

            bool isQue = this.ProvSymbol.Equals(S.QUE);

            // When the claim box is unchecked, every computed line, both outputs and the
            // L5493/L5494 amounts are zeroed, so no stale credit survives unclaiming.
            if (!IsChecked(FS13Row, S.FS13Claim))
            {
                FS13Row.Line1 = 0;
                FS13Row.Line4 = FS13Row.Line5 = 0;
                FS13Row.Line7 = 0;
                FS13Row.Line8 = FS13Row.Line9 = FS13Row.Line9_1 = 0;
                FS13Row.Line10 = FS13Row.Line10_1 = 0;

                userFederalTax.Line317 = 0;

                userTaxResult.Line430 = 0;

                FS13Row.L5493 = FS13Row.L5494 = 0;
                WriteResult(isQue);
            }
            else
            {
                // Line5 is the overall ceiling JX. Line7 below is the room left under it.
                FS13Row.Line5 = JX;

                // Line1_1 is the sum of six userIncome lines. Line1_2 is then taken off through
                // Sub.
                double line1 = 0;
                line1 += userIncome.Line122;
                line1 += userIncome.Line135;
                line1 += userIncome.Line137;
                line1 += userIncome.Line139;
                line1 += userIncome.Line141;
                line1 += userIncome.Line143;
                FS13Row.Line1_1 = line1;
                FS13Row.Line1 = this.Sub(FS13Row.Line1_1, FS13Row.Line1_2);

                // Line4 is the amount that competes for the room: Line1 plus L5493 and L5494.
                FS13Row.Line4 = FS13Row.Line1 + FS13Row.L5493 + FS13Row.L5494;

                double dk = 0; //divider
                // The Ei5 threshold depends on isQue: PX when it is set, YX otherwise. The same
                // values also cap Line10 and Line9 further down.
                dk = isQue ? PX : YX;
                // If Ei5 exceeds the threshold, only the credit lines and the two outputs are
                // cleared before returning. Line1, Line4, Line5 and Line7 keep the values just
                // computed.
                if (employeeRow.Ei5 > dk)
                {
                    FS13Row.Line8 = FS13Row.Line9 = FS13Row.Line9_1 = 0;
                    FS13Row.Line10 = FS13Row.Line10_1 = 0;

                    userFederalTax.Line317 = 0;

                    userTaxResult.Line430 = 0;

                    WriteResult(isQue);
                    return;
                }

                // L5478 is the part of the ceiling already used, taken from Line450_1 plus
                // L5478_1, and it is capped at JX so Line7 cannot go below what Sub yields for
                // zero room.
                FS13Row.L5478 = userTaxResult.Line450_1 + FS13Row.L5478_1;

                if (FS13Row.L5478 > JX)
                    FS13Row.L5478 = JX;

                FS13Row.Line7 = Sub(FS13Row.Line5, FS13Row.L5478);

                // Line8 is the smaller of Line4 and Line7. For example, Line4 3000 and Line7 2500
                // give 2500.
                FS13Row.Line8 = FS13Row.Line4;
                if (FS13Row.Line8 > FS13Row.Line7)
                    FS13Row.Line8 = FS13Row.Line7;

                // Only one of the two line pairs is used. When isQue is set, the Line10 pair
                // applies rate NX with cap PX. Otherwise the Line9 pair applies DX with cap YX.
                // The unused pair's _1 line is zeroed, and both outputs receive the same figure.
                if (isQue)
                {
                    FS13Row.Line9_1 = 0;
                    FS13Row.Line10_1 = FS13Row.Line8;
                    FS13Row.Line10 = DolMultiply(FS13Row.Line10_1, NX);
                    if (FS13Row.Line10 > PX)
                        FS13Row.Line10 = PX;
                    
                    userFederalTax.Line317 = userTaxResult.Line430 = FS13Row.Line10;
                }
                else
                {
                    FS13Row.Line10_1 = 0;
                    FS13Row.Line9_1 = FS13Row.Line8;
                    FS13Row.Line9 = DolMultiply(FS13Row.Line9_1, DX);
                    if (FS13Row.Line9 > YX)
                        FS13Row.Line9 = YX;
                
                    userFederalTax.Line317 = userTaxResult.Line430 = FS13Row.Line9;
                }

                WriteResult(isQue);
            }
        }

        /// <summary>
        /// Sums T4 slip columns into the FS10 row, then derives FS10 lines and writes Line375,
        /// Line376, Line378, Line223, Line312 and Line450. It returns without changes when there is
        /// no FS10 row, when CS is false, or when the optimizer is on.
        /// </summary>
        protected void ProcessSchedule10()
        {
            TaxDataRep.FS10Row fs10Row = this.engMgr.DataCache.FS10.Rows[rowId] as TaxDataRep.FS10Row;
            if (fs10Row == null) return;

            if (!CS) return;

            if (OptimizerIsOn) { return; }

            // These local caps bound L7 (JX) and L8 (PX) near the end of the method.
            double line4Max = JX;
            double line14Max = PX;

            // L2 and L13 both start at OX. L3 is also capped at OX below, so L4 = L2 − L3 is the
            // room left under that same limit.
            fs10Row.L2 = fs10Row.L13 = OX;

            // t1L104Amt starts from the UserT1Line104 entries, and non-S.QUE T4 rows add to it in
            // the loop.
            double t1L104Amt = this.GetMultiValue(this.engMgr.DataCache.UserT1Line104, S.R10436);
            double l1_2Param = 0;
            double l3_2Param = 0;
            double l9_2Param = 0;
            double l14Param = 0;

            // Line375 is reset before the loop adds to it, so repeated runs do not compound the
            // amount.
            userFederalTax.Line375 = 0;

            double l12;

            if (this.engMgr.DataCache.T4 != null)
            {
                // Each T4 row is classified by its R14928 province. Rows where it is null or not
                // S.QUE add _1.S4555 to t1L104Amt. S.QUE rows feed l1_2Param and Line375. Every
                // row, whatever its province, feeds l3_2Param, l9_2Param and l14Param.
                for (int i = 0; i < this.engMgr.DataCache.T4.Rows.Count; i++)
                {
                    // If any conversion in a row throws, the rest of that row is skipped. Sums
                    // already added for that row stay in place.
                    try
                    {
                        if (this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R14928])
                            || !ProvicialSymbol(this.engMgr.DataCache.T4.Rows[i][S.R14928].ToString()).Equals(S.QUE))
                        {
                            if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[_1.S4555]))
                                t1L104Amt += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][_1.S4555]);
                        }
                        else
                        {
                            // Unless R10506 is checked, R24264 is used when present and nonzero,
                            // and _1.S4555 is used otherwise. The same choice is repeated for
                            // l14Param below, but for all rows.
                            bool isS10calc = IsChecked(this.engMgr.DataCache.T4.Rows[i], S.R10506);
                            if (!isS10calc)
                            {
                                if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R24264])
                                    && !ZeroDol(Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24264])))
                                {
                                    l1_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24264]);
                                }
                                else if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[_1.S4555]))
                                {
                                    l1_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][_1.S4555]);
                                }
                            }

                            if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R9788]))
                            {
                                userFederalTax.Line375 += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R9788]);
                            }

                            // The cap is applied after each row's addition, so the running Line375
                            // never exceeds RX between rows.
                            if (userFederalTax.Line375 > RX)
                                userFederalTax.Line375 = RX;
                        }

                        if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R24360]))
                            l3_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24360]);

                        // Unless R24276 is checked, l9_2Param takes R24008 when present and
                        // nonzero. Otherwise it takes _1.S4555 plus R24005; R24005 is added only
                        // in that fallback.
                        bool isL9Calc = IsChecked(this.engMgr.DataCache.T4.Rows[i], S.R24276);
                        if (!isL9Calc)
                        {
                            if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R24008])
                                && !ZeroDol(Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24008])))
                            {
                                l9_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24008]);
                            }
                            else if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[_1.S4555]))
                            {
                                l9_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][_1.S4555]);
                                if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R24005]))
                                    l9_2Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24005]);
                            }
                        }

                        bool isL14Calc = IsChecked(this.engMgr.DataCache.T4.Rows[i], S.R10506);
                        if (!isL14Calc)
                        {
                            if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[S.R24264])
                                && !ZeroDol(Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24264])))
                            {
                                l14Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][S.R24264]);
                            }
                            else if (!this.engMgr.DataCache.T4.Rows[i].IsNull(this.engMgr.DataCache.T4.Columns[_1.S4555]))
                            {
                                l14Param += Convert.ToDouble(this.engMgr.DataCache.T4.Rows[i][_1.S4555]);
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }

            if (Zero(t1L104Amt) && Nzero(userIncome.Line101))
            {
                Netfile.L5029 = 2;
            }
            else
            {
                Netfile.L5029 = 0;
            }

            // The sums land in differently numbered fields: l1_2Param goes to L3_1 and l3_2Param
            // goes to L9_1.
            fs10Row.L1_1 = t1L104Amt;
            fs10Row.L3_1 = l1_2Param;
            fs10Row.L9_1 = l3_2Param;

            fs10Row.L3 = fs10Row.L3_1 + fs10Row.L3_2;
            if (fs10Row.L3 > OX)
                fs10Row.L3 = OX;


            bool l5Calc = false;
            l12 = 0;
            // L14 is computed here from this run's sums so that this test uses the current L14.
            fs10Row.L14 = l14Param + fs10Row.L1_2 + fs10Row.L3_2;
            // When R24279 is unchecked, l12 is fetched fresh. When it is checked, the stored L12
            // is used. In both cases a combined l12 + L14 + L1_1 below 2000 zeroes L3. For
            // example, 1500 + 400 + 0 = 1900 zeroes L3, and on this branch it also zeroes L12.
            if (!IsChecked(fs10Row, S.R24279))
            {
                l12 = GetValue(S.R24272, _1.S4555);
                
                if (l12 + fs10Row.L14 + fs10Row.L1_1 >= 2000)
                {
                    fs10Row.L12 = l12;

                    fs10Row.L379Nil = "";
                }
                else
                {
                    fs10Row.L12 = 0;
                    fs10Row.L3 = 0;
                }

                //added Nil code Feb 4, 2011
                double sumNilAmounts = 0;
                sumNilAmounts += userIncome.Line135N;
                sumNilAmounts += userIncome.Line137N;
                sumNilAmounts += userIncome.Line139N;
                sumNilAmounts += userIncome.Line141N;
                sumNilAmounts += userIncome.Line143N;

                // The Nil flag is set after the 2000 test, so it overrides the clearing above
                // whenever l12 is not positive and any nil income amount is nonzero.
                if (l12 < 0 || Zero(l12))
                    if (Nzero(sumNilAmounts))
                        fs10Row.L379Nil = "Nil";
            }
            else
            {
                // On this branch, a total below 2000 also sets l5Calc, which later forces L5 to
                // zero.
                l12 = fs10Row.L12;
                if (fs10Row.L12 + fs10Row.L14 + fs10Row.L1_1 < 2000) //normal
                {
                    fs10Row.L3 = 0;
                    l5Calc = true;
                }
            }

            fs10Row.L13 = OX;

            // L15 is the room left under OX after L14. L16 is then the smaller of L12 and that
            // room, floored at zero. For example, L12 10000 and L15 6000 give L16 6000.
            fs10Row.L14 = l14Param + fs10Row.L1_2 + fs10Row.L3_2;
            fs10Row.L15 = Sub(fs10Row.L13, fs10Row.L14);

            fs10Row.L16 = fs10Row.L12;
            if (fs10Row.L16 > fs10Row.L15)
                fs10Row.L16 = fs10Row.L15;

            if (fs10Row.L16 < 0)
                fs10Row.L16 = 0;

            // L17 is L16 times HX, capped at CX. L18, which is L17 times IX, becomes the Line223
            // deduction. L21, the remainder of L17, becomes Line378, capped at RX.
            fs10Row.L17 = DolMultiply(fs10Row.L16, HX);
            
            if (fs10Row.L17 > CX)
                fs10Row.L17 = CX;
        
            fs10Row.L18 = DolMultiply(fs10Row.L17, IX);

            userNetIncome.Line223 = fs10Row.L18;

            fs10Row.L19 = fs10Row.L17;
            fs10Row.L20 = fs10Row.L18;
            fs10Row.L21 = Sub(fs10Row.L19, fs10Row.L20);

            userFederalTax.Line378 = fs10Row.L21;
            if (userFederalTax.Line378 > RX)
                userFederalTax.Line378 = RX;

            // L380 is reassigned further down, so this test reads the value stored by the
            // preceding run.
            if (fs10Row.L380 < 2000)
                userFederalTax.Line375 = 0;

            // L1 and L377 both start as L1_1 + L1_2. Only L1 is zeroed by the 2000 test, while
            // L377 keeps the sum and is only floored at zero.
            fs10Row.L377 = fs10Row.L1 = fs10Row.L1_1 + fs10Row.L1_2;

            if (fs10Row.L1 + fs10Row.L3 + fs10Row.L12 < 2000)
            {
                fs10Row.L1 = 0;
            }
            if (fs10Row.L377 < 0)
                fs10Row.L377 = 0;

            fs10Row.L380 = fs10Row.L3;
            if (Zero(fs10Row.L380))
                if (userIncome.Line101 > 1) // make sure we don't have an accounting error
                    fs10Row.L380 = 1;

            // The reset to 1 happens only when R24273 is checked. Otherwise a zero or negative l12
            // is stored as is.
            fs10Row.L379 = l12;
            if (fs10Row.L379 < 0 || ZeroDol(fs10Row.L379))
                if (IsChecked(fs10Row, S.R24273))
                    fs10Row.L379 = 1; //reset l379 so that assessment can go through.

            // Line375 is limited to L3 times PPIPRatefEmply, and that limit is itself capped at
            // RX.
            double dk = DolMultiply(fs10Row.L3, PPIPRatefEmply);
            if (dk > RX)
                dk = RX;

            if (userFederalTax.Line375 > dk) //maximum for schedule 10
                userFederalTax.Line375 = dk;

            fs10Row.L9 = fs10Row.L9_1 + fs10Row.L9_2;

            // L5 is the smaller of L1 and the room L4. L6 applies PPIPRatefEmply, is capped at RX,
            // and becomes Line376.
            fs10Row.L4 = Sub(fs10Row.L2, fs10Row.L3);

            fs10Row.L5 = fs10Row.L1;
            if (fs10Row.L5 > fs10Row.L4)
                fs10Row.L5 = fs10Row.L4;

            if (l5Calc)
                fs10Row.L5 = 0;
            fs10Row.L6 = DolMultiply(fs10Row.L5, PPIPRatefEmply);
            if (fs10Row.L6 > RX)
                fs10Row.L6 = RX;

            userFederalTax.Line376 = fs10Row.L6;
            if (Nzero(userFederalTax.Line376))
                Netfile.L5029 = 0;

            // L7 is capped at line4Max first and then zeroed if below 2000. With that order, a cap
            // under 2000 would always yield zero.
            fs10Row.L7 = l9_2Param + fs10Row.L1_2 + fs10Row.L3_2;
            if (fs10Row.L7 > line4Max)
                fs10Row.L7 = line4Max;

            if (fs10Row.L7 < 2000)
                fs10Row.L7 = 0;

            // L8 is L7 times NX, capped at line14Max. L11 = L9 − L8 goes to Line450 unless the
            // return is bankrupt, in which case Line450 is zero.
            fs10Row.L8 = DolMultiply(fs10Row.L7, NX);
           
            if (fs10Row.L8 > line14Max)
                fs10Row.L8 = line14Max;

            fs10Row.L10 = fs10Row.L8;

            fs10Row.L11 = Sub(fs10Row.L9, fs10Row.L10);

            if (!this.engMgr.IsBankrupt)
                userTaxResult.Line450 = fs10Row.L11;
            else
                userTaxResult.Line450 = 0;

            // Line312 is L8 limited to L9.
            userFederalTax.Line312 = fs10Row.L8;
            if (userFederalTax.Line312 > fs10Row.L9)
                userFederalTax.Line312 = fs10Row.L9;
        }

        /// <summary>
        /// Clamps the Schedule 11 month counts, derives the Schedule 11 lines, and writes L45350
        /// and Line323. Line24 is finalized against a prorated limit only when the engine is not
        /// loading.
        /// </summary>
        private void ProcessSchedule11()
        {
            TaxDataRep.UserSchedule11Row s11Row = this.engMgr.DataCache.UserSchedule11.Rows[rowId] as TaxDataRep.UserSchedule11Row;
            if (s11Row == null) return;

            double c167;

            // The month limit is 12 unless the return is bankrupt. In that case it is the two
            // characters at offset 4 of the R2466 string, parsed as an integer; a shorter or
            // non-numeric string throws.
            int s11l3max = 12;

            s11Row.Line3_3 = GetMultiInt(this.engMgr.DataCache.T2202, S._7633); //Full time

            //Line3 = sum of 301-303
            s11Row.Line3_1 = s11Row.Line3_2 + s11Row.Line3_3 + s11Row.Line3_4;


            s11Row.Line6_3 = GetMultiInt(this.engMgr.DataCache.T2202, S._7844); //Full time

            //Line6 = sum of 301-303
            s11Row.Line6_1 = s11Row.Line6_2 + s11Row.Line6_3 + s11Row.Line6_4;

            if (this.engMgr.IsBankrupt)
                s11l3max = Convert.ToInt32(GetString(S.R2466, _1.S4555).Substring(4, 2));

            // Each count is clamped to the limit. The error is reported only when the column
            // currently being processed is one of that count's inputs, and ProcessingColName is
            // cleared after reporting.
            if (s11Row.Line3_1 > s11l3max)
            {
                if (ProcessingTableName == S.R7855 && ProcessingColName == S._7633 || ProcessingTableName == S.R15097 && ProcessingColName == S._7563)
                {
                    this.engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, S.S2511, Convert.ToString(s11l3max));
                    ProcessingColName = "";
                }
                s11Row.Line3_1 = s11l3max;
            }

            if (s11Row.Line6_1 > s11l3max)
            {
                if (ProcessingTableName == S.R7855 && ProcessingColName == S._7844 || ProcessingTableName == S.R15097 && ProcessingColName == S._7724)
                {
                    this.engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max, S.S2511, Convert.ToString(s11l3max));
                    ProcessingColName = "";
                }
                s11Row.Line6_1 = s11l3max;
            }

            //added Oct 19 2007, to make sure the total equal to or less than the max
            if (s11Row.Line3_1 + s11Row.Line6_1 > s11l3max)
            {
                // When the two counts together exceed the limit, Line3_1 gives way and Line6_1 is
                // kept. For example, with limit 12, Line3_1 8 and Line6_1 7, Line3_1 becomes 5.
                if (ProcessingTableName == S.R7855 && ProcessingColName == S._7633
                    || ProcessingTableName == S.R15097 && ProcessingColName == S._7563
                    || ProcessingTableName == S.R7855 && ProcessingColName == S._7844
                    || ProcessingTableName == S.R15097 && ProcessingColName == S._7724
                    )
                {
                    this.engMgr.ReportError1(TaxEngineSeverity.ERROR, MSGID.S11_C_B, Convert.ToString(s11l3max));
                    ProcessingColName = "";
                }
                s11Row.Line3_1 = s11l3max - s11Row.Line6_1;
            }

            //Caculation
            //Line2 = sum of 204 through 304
            s11Row.Line2_1 = GetMultiValue(this.engMgr.DataCache.T2202, S._2191);

            //s11 line 2 = Sum  204 thru 304 for folks without NE
            s11Row.Line2 = s11Row.Line2_1 + s11Row.Line2_2;

            // A Line2 total of 100 or less counts as zero.
            if (s11Row.Line2 <= 100)
                s11Row.Line2 = 0;

            //============================
            //Changed Jan 2009, under Budget 2008
            s11Row.Line3 = DolMultiply(s11Row.Line2, 0.5);
            // Line5 is half of Line2, limited to Line4.
            s11Row.Line5 = s11Row.Line3;

            if (s11Row.Line5 > s11Row.Line4)
                s11Row.Line5 = s11Row.Line4;

            // Line5 is zeroed when age is under 26 or 66 or over, or when an entry date is set and
            // differs from S.R24754.
            if (Nzero(s11Row.Line5))
            {
                int age = this.UserAge();
                s11Row.Line5 = (age < 26 || age >= 66 || (!userInfo.IsEntryDateNull() && userInfo.EntryDate.Length != 0 && !userInfo.EntryDate.Equals(S.R24754))) ? 0 : s11Row.Line5;
            }

            userTaxResult.L45350 = s11Row.Line5;
            //============================

            s11Row.Line6 = Sub(s11Row.Line2, s11Row.Line5);

            //Line8 = carry over from elsewhere and re-allocation 339 to 304
            s11Row.Line8 = s11Row.Line6 + s11Row.L32001;


            // Line2P normally equals Line8. When Line5 exceeds Line2 it takes only the L32001
            // carry amount.
            s11Row.Line2P = s11Row.Line8;
            if (s11Row.Line5 > s11Row.Line2)
            {
                s11Row.Line2P = s11Row.L32001;
            }

            //------------------------

            s11Row.Line9 = s11Row.Line1 + s11Row.Line8;


            // Line10 is taxable income, but when that exceeds userFederalTax.Line3_2 it is rebuilt
            // from Line8 instead. For example, Line8 1500 gives 10000.
            s11Row.Line10 = userTaxableIncome.Line260;
            if (s11Row.Line10 > userFederalTax.Line3_2)
                s11Row.Line10 = DolMultiply(userFederalTax.Line8, 6.666666666666667); // Artf3795665, divide by 0.15 instead of multiply with 13.333 for error caused by division during round-up : s11line10 - 15.25

            double totalTax;

            AMal();

            // AMal runs first, so the total includes any lines it updates, plus L5120.
            totalTax = userFederalTax.Tot1 + userFederalTax.Line308 + userFederalTax.Line310 + userFederalTax.Line312 +
                userFederalTax.Line317 + userFederalTax.Line362 + userFederalTax.Line395 + userFederalTax.Line363 +
                userFederalTax.Line369 + userFederalTax.Line398 + userFederalTax.Line313 + userFederalTax.L31350 +
                userFederalTax.Line314 + userFederalTax.Line316 + userFederalTax.Line318 + L5120;

            // When CS is false, Line375, Line376 and Line378 are zeroed on userFederalTax itself,
            // not just left out of the total.
            if (CS)
            {
                totalTax += userFederalTax.Line375 + userFederalTax.Line376 + userFederalTax.Line378;
            }
            else
            {
                userFederalTax.Line375 = 0;
                userFederalTax.Line376 = 0;
                userFederalTax.Line378 = 0;
            }

            s11Row.Line11 = totalTax;

            // Line12 is the room for the claim: Line10 less the tax total, plus Line260TOSI. The
            // current-year Line1 is used first, then Line8 fills what remains. For example, Line12
            // 5000, Line1 2000 and Line8 4000 give Line13 2000, Line15 3000 and Line16 5000.
            s11Row.Line12 = Sub(s11Row.Line10, s11Row.Line11) + userTaxableIncome.Line260TOSI;

            s11Row.Line13 = s11Row.Line1;
            if (s11Row.Line13 > s11Row.Line12)
                s11Row.Line13 = s11Row.Line12;

            s11Row.Line14 = Sub(s11Row.Line12, s11Row.Line13);

            s11Row.Line15 = s11Row.Line8;
            if (s11Row.Line15 > s11Row.Line14)
                s11Row.Line15 = s11Row.Line14;

            s11Row.Line16 = s11Row.Line13 + s11Row.Line15;

            userFederalTax.Line323 = s11Row.Line16;


            // Line20 is the amount left over from Line9 after the claim in Line16.
            s11Row.Line18 = s11Row.Line9;
            s11Row.Line19 = s11Row.Line16;
            s11Row.Line20 = Sub(s11Row.Line18, s11Row.Line19);

            //--------------------------------
            s11Row.Line21 = s11Row.Line8 > SX ? SX : s11Row.Line8;
            //--------------------------------

            s11Row.Line22 = s11Row.Line15;
            // Line23 is the smaller of Line8 and SX, minus what Line15 used. The prorate factor
            // scales it into c167.
            s11Row.Line23 = Sub(s11Row.Line21, s11Row.Line22);

            c167 = s11Row.Line23 * ProrateBankRuptFactor;
            // While loading, a stored Line24 is kept even above c167. Otherwise it is lowered to
            // c167 before Line25 is derived.
            if (!this.engMgr.Loading)
            {
                if (s11Row.Line24 > c167)
                {
                    s11Row.Line24 = c167; //FInalize
                }
            }

            s11Row.Line25 = Sub(s11Row.Line20, s11Row.Line24);
        }

        /// <summary>
        /// Totals every FS12Att row, not just one for rowId, and returns Line4. It returns 0
        /// without writing anything when the FS12 row is missing.
        /// </summary>
        private double ProcessFS12()
        {
            TaxDataRep.FS12Row F12Row = this.engMgr.DataCache.FS12.Rows[rowId] as TaxDataRep.FS12Row;
            if (F12Row == null)
                return 0;

            double tot1 = 0;
            double totT = 0;

            foreach (TaxDataRep.FS12AttRow rw in this.engMgr.DataCache.FS12Att.Rows)
            {
                tot1 += rw.Amount;

                // Rows with Seq above 15 are counted twice: once in the full total and again in
                // LineT.
                if (rw.Seq > 15)
                    totT += rw.Amount;
            }

            F12Row.LineT = totT;

            F12Row.Line2 = F12Row.Line1 = tot1;
            // Line2 caps the total at 10000, and Line3 is limited to Line2. For example, a total
            // of 12000 with Line3 3000 returns 7000.
            if (F12Row.Line2 > 10000)
                F12Row.Line2 = 10000;

            if (F12Row.Line3 > F12Row.Line2)
                F12Row.Line3 = F12Row.Line2;

            F12Row.Line4 = Sub(F12Row.Line2, F12Row.Line3);

            return F12Row.Line4;
        }

        /// <summary>
        /// ORs a bit into cnflag for each row whose R16737 code is N2362, N2363 or N2364. Null or
        /// other codes add nothing. Because cnflag is passed by ref and never cleared, bits already
        /// set stay set and calls can accumulate. For example, rows with N2362 and N2364 leave
        /// _mask1 | XU set.
        /// </summary>
        private void FormatTable(DataTable T, ref uint cnflag)
        {
            if (T == null)
                return;

            foreach (DataRow rw in T.Rows)
            {
                if (!rw.IsNull(S.R16737))
                {
                    string jrt = (string)rw[S.R16737];

                    switch (jrt)
                    {
                        case S.N2362: cnflag = cnflag | _mask1; break;
                        case S.N2363: cnflag = cnflag | RU; break;
                        case S.N2364: cnflag = cnflag | XU; break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds T3 row amounts into the T2209 ForIts/ForTts pair for each row's jurisdiction. A row
        /// contributes only if its jurisdiction bit is set in cnflag.
        /// </summary>
        private void T2209_CalcT3(TaxDataRep.T2209Row t2209, uint cnflag)
        {
            double dl_OwnershipPerc = 1;
            double d_S6IncomeAmount, d_S6GrossAmount;
            int i_IntRow_Id = 0;

            if (engMgr.DataCache.UserT3 == null)
                return;

            foreach (DataRow rw in engMgr.DataCache.UserT3.Rows)
            {
                try
                {
                    // The counter is incremented first, so a row that throws still advances it and
                    // later error labels keep their row position, starting at 1.
                    i_IntRow_Id++;
                    dl_OwnershipPerc = 1;
                    if (!rw.IsNull(S.R24544))
                    {
                        // The ownership percent becomes a fraction. Negative becomes 0, while
                        // zero, missing or above 100 becomes 1. For example, 50 gives 0.5 and 150
                        // gives 1.
                        dl_OwnershipPerc = (double)rw[S.R24544] / 100;
                    }

                    if (dl_OwnershipPerc < 0)
                        dl_OwnershipPerc = 0;
                    else
                        if (DblPercEqual(dl_OwnershipPerc, 0) || dl_OwnershipPerc > 1)
                        dl_OwnershipPerc = 1;

                    // Rows with no jurisdiction code, or any code other than N2364 or N2363, are
                    // allocated to the _mask1 jurisdiction.
                    uint T3indicator = _mask1;
                    // T3indicator holds exactly one of _mask1, RU or XU, chosen from the code.
                    if (!rw.IsNull(S.R16737))
                    {
                        string T3_ct = (string)rw[S.R16737];
                        if (T3_ct.Equals(S.N2364))
                        {
                            T3indicator = XU;
                        }
                        else if (T3_ct.Equals(S.N2363))
                        {
                            T3indicator = RU;
                        }
                    }

                    // Income is read when present, but nothing reaches t2209 unless the
                    // jurisdiction bit is set in cnflag.
                    if (!rw.IsNull(S.R14587) || (cnflag & T3indicator) != 0)
                    {
                        d_S6IncomeAmount = 0;
                        if (!rw.IsNull(S.R14587))
                        {
                            d_S6IncomeAmount = (double)rw[S.R14587] * dl_OwnershipPerc;
                        }

                        if ((cnflag & T3indicator) != 0)
                        {
                            d_S6GrossAmount = 0;
                            if (!rw.IsNull(S.R22557))
                            {
                                // Gross is the sum of R22557 and R14703, each scaled by ownership.
                                d_S6GrossAmount += (double)rw[S.R22557] * dl_OwnershipPerc;
                            }

                            if (!rw.IsNull(S.R14703))
                            {
                                d_S6GrossAmount += (double)rw[S.R14703] * dl_OwnershipPerc;
                            }

                            if (DblEqual(d_S6GrossAmount, 0) && !DblEqual(d_S6IncomeAmount, 0))
                            {
                                // Zero gross with nonzero income records this row's label. Later
                                // failing rows overwrite it, so only the last one remains.
                                T2209_TslipInError = S.R7170 + i_IntRow_Id.ToString() + " ";
                            }

                            //Allocate amounts to the target T2209 record
                            if ((T3indicator & _mask1) != 0)
                            {
                                // Gross goes to the ForIts column and income to the ForTts column
                                // of the matching pair.
                                t2209.ForIts1 += d_S6GrossAmount;
                                t2209.ForTts1 += d_S6IncomeAmount;
                            }
                            else if ((T3indicator & RU) != 0)
                            {
                                t2209.ForIts2 += d_S6GrossAmount;
                                t2209.ForTts2 += d_S6IncomeAmount;
                            }
                            else if ((T3indicator & XU) != 0)
                            {
                                t2209.ForIts3 += d_S6GrossAmount;
                                t2209.ForTts3 += d_S6IncomeAmount;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }// foreach T3 loop
        }

        /// <summary>
        /// Works like the T3 helper for T5 rows, then turns the per-jurisdiction totals into Sub11
        /// additions. The Sub11 step uses the ForIts/ForTts totals as they stand at the end of this
        /// call, so only amounts added to t2209 before it are included.
        /// </summary>
        protected void CalcT2209T5Values(TaxDataRep.T2209Row t2209, uint cnflag)
        {
            double dl_OwnershipPerc = 1;
            double dl_ExpenseCRatio = 1;
            double d_S7IncomeAmount, d_S7GrossAmount;
            int i_IntRow_Id = 0;

            if (engMgr.DataCache.T5 == null)
                return;

            foreach (DataRow rw in engMgr.DataCache.T5.Rows)
            {
                try
                {
                    i_IntRow_Id++;
                    dl_OwnershipPerc = 1;
                    if (!rw.IsNull(S.R24544))
                    {
                        dl_OwnershipPerc = (double)rw[S.R24544] / 100;
                    }

                    if (dl_OwnershipPerc < 0)
                        dl_OwnershipPerc = 0;
                    else if (DblPercEqual(dl_OwnershipPerc, 0) || dl_OwnershipPerc > 1)
                        dl_OwnershipPerc = 1;

                    // The ratio from R19179 scales both amounts. Zero, negative or missing becomes
                    // 1, and there is no upper limit.
                    dl_ExpenseCRatio = 1;
                    if (!rw.IsNull(S.R19179))
                    {
                        dl_ExpenseCRatio = (double)(rw[S.R19179]);
                    }

                    if (DblPercEqual(dl_ExpenseCRatio, 0) || dl_ExpenseCRatio < 0)
                        dl_ExpenseCRatio = 1;

                    uint T3indicator = _mask1;
                    if (!rw.IsNull(S.R16737))
                    {
                        string T3_ct = (string)rw[S.R16737];

                        if (T3_ct.Equals(S.N2364))
                        {
                            T3indicator = XU;
                        }
                        else if (T3_ct.Equals(S.N2363))
                        {
                            T3indicator = RU;
                        }
                    }

                    if (!rw.IsNull(S.R21671) || (cnflag & T3indicator) != 0)
                    {
                        d_S7IncomeAmount = 0;
                        if (!rw.IsNull(S.R21671))
                        {
                            d_S7IncomeAmount = (double)rw[S.R21671] * dl_OwnershipPerc * dl_ExpenseCRatio;
                        }

                        if ((cnflag & T3indicator) != 0)
                        {
                            d_S7GrossAmount = 0;
                            if (!rw.IsNull(S.R21719))
                            {
                                // Gross is assigned from R21719 alone. When that column is null,
                                // gross stays zero.
                                d_S7GrossAmount = (double)rw[S.R21719] * dl_OwnershipPerc * dl_ExpenseCRatio;
                            }

                            if (DblEqual(d_S7GrossAmount, 0))
                            {
                                if (!DblEqual(d_S7IncomeAmount, 0))
                                {
                                    T2209_TslipInError = S.R7190 + i_IntRow_Id.ToString() + " ";
                                }
                            }

                            //Allocate amounts to the target T2209 record
                            if ((T3indicator & _mask1) != 0)
                            {
                                t2209.ForIts1 += d_S7GrossAmount;
                                t2209.ForTts1 += d_S7IncomeAmount;
                            }
                            else if ((T3indicator & RU) != 0)
                            {
                                t2209.ForIts2 += d_S7GrossAmount;
                                t2209.ForTts2 += d_S7IncomeAmount;
                            }
                            else if ((T3indicator & XU) != 0)
                            {
                                t2209.ForIts3 += d_S7GrossAmount;
                                t2209.ForTts3 += d_S7IncomeAmount;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }// foreach T5 loop

            // Unless Sub11O is checked, each jurisdiction adds ForTts less 15% of ForIts to its
            // Sub11 field when the excess exceeds 1. For example, ForIts1 1000 and ForTts1 200
            // give 50, which is added to Sub11_1.
            if (t2209.IsSub11ONull() || !IsChecked(t2209.Sub11O))
            {
                double d_Temp = DolMultiply(t2209.ForIts1, 0.15);
                double d_Temp2 = Sub(t2209.ForTts1, d_Temp);

                if (d_Temp2 >  1)
                    t2209.Sub11_1 += d_Temp2;

                d_Temp = DolMultiply(t2209.ForIts2, 0.15);
                d_Temp2 = Sub(t2209.ForTts2, d_Temp);

                if (d_Temp2 > 1)
                    t2209.Sub11_2 += d_Temp2;

                d_Temp = DolMultiply(t2209.ForIts3, 0.15);
                d_Temp2 = Sub(t2209.ForTts3, d_Temp);

                if (d_Temp2 > 1)
                    t2209.Sub11_3 += d_Temp2;
            }
        }

        /// <summary>
        /// Adds T4PS amounts into t2209 by jurisdiction. R23815 goes to the ForTts columns and
        /// R23797 to the ForIts columns, with no ownership scaling.
        /// </summary>
        protected void CalcT2209T4PSValue(TaxDataRep.T2209Row t2209, uint cnflag)
        {
            double t2209Amt;
            double t4psAmt;

            DataTable rtnTable = engMgr.DataCache.UserT4PS;
            if (rtnTable == null)
                return;

            int idx = 0;
            foreach (DataRow rw in rtnTable.Rows)
            {
                try
                {
                    idx++;

                    uint T3indicator;
                    bool isNull;

                    T3indicator = _mask1;
                    if (!rw.IsNull(S.R16737))
                    {
                        string T3_ct = (string)rw[S.R16737];

                        if (T3_ct.Equals(S.N2364))
                        {
                            T3indicator = XU;
                        }
                        else if (T3_ct.Equals(S.N2363))
                        {
                            T3indicator = RU;
                        }
                    }

                    isNull = rw.IsNull(S.R23815);
                    if (!isNull || (cnflag & T3indicator) != 0)
                    {
                        t2209Amt = 0;
                        if (!isNull)
                        {
                            t2209Amt = (double)rw[S.R23815];
                        }

                        if ((cnflag & T3indicator) != 0)
                        {
                            t4psAmt = 0;
                            if (!rw.IsNull(S.R23797))
                            {
                                t4psAmt = (double)rw[S.R23797];
                            }

                            if (DblEqual(t4psAmt, 0))
                            {
                                if (!DblEqual(t2209Amt, 0))
                                {
                                    T2209_TslipInError = S.R1004 + idx.ToString() + " ";
                                }
                            }

		                    //Allocate amounts to the target T2209 record
		                    if ((T3indicator & _mask1) != 0)
                            {
                                t2209.ForIts1 += t4psAmt;
                                t2209.ForTts1 += t2209Amt;
                            }
                            else if ((T3indicator & RU) != 0)
                            {
                                t2209.ForIts2 += t4psAmt;
                                t2209.ForTts2 += t2209Amt;
                            }
                            else if ((T3indicator & XU) != 0)
                            {
                                t2209.ForIts3 += t4psAmt;
                                t2209.ForTts3 += t2209Amt;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }// foreach T4PS loop
        }

        /// <summary>
        /// Adds T5013 amounts into t2209 by jurisdiction. R14573 goes to the ForTts columns. The
        /// ForIts columns get R16534 plus R24755 less R16542, where each part is used only when its
        /// column is present.
        /// </summary>
        protected void CalcT2209T5013Value(TaxDataRep.T2209Row t2209, uint cnflag)
        {
            double t2209Amt;
            double t5013Amt;

            DataTable rtnTable = engMgr.DataCache.T5013;
            if (rtnTable == null)
                return;

            int idx = 0;
            foreach (DataRow rw in rtnTable.Rows)
            {
                try
                {
                    idx++;

                    uint T3indicator;
                    bool isNull;

                    T3indicator = _mask1;
                    if (!rw.IsNull(S.R16737))
                    {
                        string T3_ct = (string)rw[S.R16737];

                        if (T3_ct.Equals(S.N2364))
                        {
                            T3indicator = XU;
                        }
                        else if (T3_ct.Equals(S.N2363))
                        {
                            T3indicator = RU;
                        }
                    }

                    isNull = rw.IsNull(S.R14573);
                    if (!isNull || (cnflag & T3indicator) != 0)
                    {
                        t2209Amt = 0;
                        if (!isNull)
                        {
                            t2209Amt = (double)rw[S.R14573];
                        }

                        if ((cnflag & T3indicator) != 0)
                        {
                            t5013Amt = 0;
                            double L5129 = 0;
                            if (!rw.IsNull(S.R16542))
                            {
                                L5129 = (double)rw[S.R16542];
                            }

                            if (!rw.IsNull(S.R16534))
                            {
                                t5013Amt += (double)rw[S.R16534];
                            }

                            if (!rw.IsNull(S.R24755))
                            {
                                t5013Amt += Sub((double)rw[S.R24755], L5129);
                            }

                            if (DblEqual(t5013Amt, 0))
                            {
                                if (!DblEqual(t2209Amt, 0))
                                {
                                    // A null R24755 counts as zero.
                                    if (rw.IsNull(S.R24755) || DblEqual((double)rw[S.R24755], 0))
                                    {
                                        // The label is recorded only when the combined amount is
                                        // zero, income is nonzero, and R24755 is also zero. For
                                        // example, R24755 500 offset by R16542 500 gives zero but
                                        // records no label.
                                        T2209_TslipInError = S.R2918 + idx.ToString() + " ";
                                    }
                                }
                            }

                            //Allocate amounts to the target T2209 record
                            if ((T3indicator & _mask1) != 0)
                            {
                                t2209.ForIts1 += t5013Amt;
                                t2209.ForTts1 += t2209Amt;
                            }
                            else if ((T3indicator & RU) != 0)
                            {
                                t2209.ForIts2 += t5013Amt;
                                t2209.ForTts2 += t2209Amt;
                            }
                            else if ((T3indicator & XU) != 0)
                            {
                                t2209.ForIts3 += t5013Amt;
                                t2209.ForTts3 += t2209Amt;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }// foreach 5013 loop
        }
    }
}
