/*
 * Computes derived form lines and income totals by reading rows from engMgr.DataCache tables,
 * writing intermediate results back into those rows, and returning totals to the caller.
 * ProcessT777S recalculates the T777S row at rowId. It keeps the two "Yes" options from both
 * staying set when one of them is edited, then computes either a doubled, capped amount or a
 * longer chain of line totals. GetT4AEmploymentIncome, GetLine130Income, QuebecT1115 and
 * T1104Value add up amounts across the T4A, T4, T4ARCA, T4RIF, T3 and T5 tables, and as a side
 * effect store subtotals on UserT1Line104/130/115, RRSPLimit, Netfile and userIncome. Small
 * helpers scan every row of one table and add an amount when a flag column is nonzero or starts
 * with "Yes". Call order matters: PrepareT4RIF runs before T4RIF amounts are read, and
 * GetT4AEmploymentIncome writes Line02 before T1104Value finishes its sum.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine2021 {
    public abstract partial class TaxProcessor : T5013ProcessorBase {

        // START FORM 777S

        protected virtual void ProcessT777S() {
            // Both outputs are zeroed first, so every early return below leaves them at 0 unless a
            // branch sets them.
            TaxDataRep.T777SRow t777sDocument = this.engMgr.DataCache.T777S.Rows[this.rowId] as TaxDataRep.T777SRow;
            t777sDocument.L9939 = 0;
            t777sDocument.L9368 = 0;
            // An option counts as chosen only when its column is non-null and its text starts with
            // "Yes". The null check comes first, so a null column is read as not chosen.
            var f60Option1 = !t777sDocument.IsOPT1Null() && t777sDocument.OPT1.StartsWith("Yes");
            var f60Option2 = !t777sDocument.IsOPT2Null() && t777sDocument.OPT2.StartsWith("Yes");
            // With neither option chosen there is nothing to compute, and both outputs stay 0.
            if (!f60Option1 && !f60Option2) {
                t777sDocument.L9939 = t777sDocument.L9368 = 0;
                return;
            }
            // The options are made exclusive only when the edit that started this run was on OPT1
            // or OPT2, so runs started by other columns never change either option. The edited
            // option wins; for example, setting OPT1 to Yes forces OPT2 to "No".
            if (engMgr.EntryColumnName.Equals("OPT1") || engMgr.EntryColumnName.Equals("OPT2")) {
                // The notification setting is saved and restored in finally. The forced write to
                // the other option then runs with notifications on, and the earlier setting comes
                // back even if that write throws.
                bool state = engMgr.EnableInMemDbNotification;
                try {
                    if (f60Option1) {
                        if (engMgr.EntryColumnName.Equals("OPT1")) {
                            engMgr.EnableInMemDbNotification = true;
                            t777sDocument.OPT2 = "No";
                        }
                    }
                    if (f60Option2) {
                        if (engMgr.EntryColumnName.Equals("OPT2")) {
                            engMgr.EnableInMemDbNotification = true;
                            t777sDocument.OPT1 = "No";
                        }
                    }
                } finally {
                    engMgr.EnableInMemDbNotification = state;
                }
            }
            // When both locals are true (they hold the values read on entry), only this first
            // branch runs, and L9368 stays 0 on this path.
            if (f60Option1) {
                // L9939 is twice L9939_1, capped at 500. For example, 180 gives 360, and 300 gives
                // 600, which is cut to 500.
                t777sDocument.L9939 = (t777sDocument.L9939_1 * 2);
                if (t777sDocument.L9939 > 500) {
                    t777sDocument.L9939 = 500;
                    return;
                }
            } else if (f60Option2) {
                // The option 2 calculation runs only when CONF1 and CONF2 are both non-null and
                // start with "Yes"; otherwise both outputs stay at the 0 set on entry.
                if (!t777sDocument.IsCONF1Null()) {
                    if (t777sDocument.CONF1.StartsWith("Yes")) {
                        if (!t777sDocument.IsCONF2Null()) {
                            if (t777sDocument.CONF2.StartsWith("Yes")) {
                                if (!t777sDocument.IsCONF2Null()) {
                                    if (t777sDocument.CONF2.StartsWith("Yes")) {
                                        // This repeats the OPT1 = "No" write outside the
                                        // notification block, so it runs with whatever
                                        // notification setting is current.
                                        if (engMgr.EntryColumnName.Equals("OPT2")) {
                                            t777sDocument.OPT1 = "No";
                                        }
                                        // The order matters: Line11 sums Line6_2 and Line7_2, so
                                        // those pair totals must be refreshed before it.
                                        t777sDocument.Line3 = t777sDocument.L8810 + t777sDocument.L9270;
                                        t777sDocument.Line6_2 = t777sDocument.Line6_1 + t777sDocument.Line6;
                                        t777sDocument.Line7_2 = t777sDocument.Line7_1 + t777sDocument.Line7;
                                        t777sDocument.Line11 = t777sDocument.Line6_2 + t777sDocument.Line7_2 + t777sDocument.Line8 + t777sDocument.Line9 + t777sDocument.Line10;
                                        // d is the ratio L12_1 / L12_2. It stays 0 when L12_2 is
                                        // zero or negative, so no division by zero can happen.
                                        double d = 0;
                                        if (t777sDocument.L12_2 > 0) {
                                            d = (t777sDocument.L12_1 / t777sDocument.L12_2);
                                        }
                                        // d2 defaults to 1, which leaves amounts unscaled, unless
                                        // L12_3 is above 0.0001; then it is L12_3 / 168. For
                                        // example, L12_3 = 84 gives 0.5.
                                        double d2 = 1;
                                        if (t777sDocument.L12_3 > 0.0001) {
                                            d2 = (t777sDocument.L12_3 / 168);
                                        }
                                        // d3 combines both ratios, rounded to 3 decimals when CS
                                        // is true and to 5 otherwise. For example, d = 0.4 and d2
                                        // = 0.5 give 0.2.
                                        double d3 = System.Math.Round((d2 * d), CS ? 3 : 5);
                                        // Line12 handles Line11 in two parts. The part of Line11
                                        // other than Line6_1 + Line7_1 is scaled by the combined
                                        // factor d3, while Line6_1 + Line7_1 is scaled by d2
                                        // alone.
                                        t777sDocument.Line12 = DolMultiply(Sub(t777sDocument.Line11, t777sDocument.Line6_1 + t777sDocument.Line7_1), d3);
                                        t777sDocument.Line12 += DolMultiply(t777sDocument.Line6_1 + t777sDocument.Line7_1, d2);
                                        t777sDocument.L14 = t777sDocument.L13 + t777sDocument.Line12;
                                        // Line13 is refreshed from the T4 Line14 total only when
                                        // L13Ov is not "Yes", so a value the user entered with the
                                        // override set is kept.
                                        double d4 = GetMultiValue(Data.T4, Data.T4.Line14Column);
                                        if (t777sDocument.IsL13OvNull() || !t777sDocument.L13Ov.StartsWith("Yes")) {
                                            t777sDocument.Line13 = d4;
                                        }
                                        // Line14_1 must mirror Line3 before Line14 is summed,
                                        // because Line15 and Line16 are derived from these results
                                        // in turn.
                                        t777sDocument.Line14_1 = t777sDocument.Line3;
                                        t777sDocument.Line14 = t777sDocument.Line14_1 + t777sDocument.Line14_2;
                                        t777sDocument.Line15 = Sub(t777sDocument.Line13, t777sDocument.Line14);
                                        t777sDocument.Line16 = Sub(t777sDocument.L14, t777sDocument.Line15);
                                        // L9945 is the smaller of L14 and Line15; for example, L14
                                        // = 900 and Line15 = 600 give 600. L9368 then adds Line3
                                        // to it.
                                        t777sDocument.L9945 = t777sDocument.L14;
                                        if (t777sDocument.L9945 > t777sDocument.Line15) {
                                            t777sDocument.L9945 = t777sDocument.Line15;
                                        }
                                        t777sDocument.L9368 = t777sDocument.Line3 + t777sDocument.L9945;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // END FORM 777S

        private double GetT4AEmploymentIncome() {
            // The total from the first UserT4A row (AmountEnteredByUser) is kept apart from the
            // later rows (AmountFromOtherEntry), and parts are recorded on RRSPLimit. Both tables
            // are indexed at row 0 here, so each needs at least one row before this runs.
            TaxDataRep.RRSPLimitRow _766_2RRSPLimit = this.engMgr.DataCache.RRSPLimit.Rows[0] as TaxDataRep.RRSPLimitRow;
            DataRow userT4ADocument = this.engMgr.DataCache.UserT4A.Rows[0];
            double AmountInEntryRow = 0;
            double AmountEnteredByUser = 0;
            double AmountFromOtherEntry = 0;
            #region Sum Rows
            // Rows that do not cast to UserT4ARow are skipped. An exception inside the loop is
            // caught and ignored, leaving the sums at whatever had been added so far.
            DataTable FormRows = this.engMgr.DataCache.UserT4A;
            if (FormRows != null) {
                try {
                    TaxDataRep.UserT4ARow FormRow;
                    // for each row
                    for (int formRowId = 0; formRowId < FormRows.Rows.Count; ++formRowId) {
                        FormRow = this.engMgr.DataCache.UserT4A.Rows[formRowId] as TaxDataRep.UserT4ARow;
                        if (FormRow != null) {
                            // Row 0 also keeps its own Line132 in AmountInEntryRow, which becomes
                            // RRSPLimit.L4. For the other rows, Line132 only adds to
                            // AmountFromOtherEntry.
                            if (formRowId == 0) {
                                AmountEnteredByUser += FormRow.Line28_1;
                                AmountEnteredByUser += FormRow.Line104;
                                AmountEnteredByUser += FormRow.Line107;
                                AmountEnteredByUser += FormRow.Line118;
                                AmountEnteredByUser += FormRow.Line119;
                                AmountEnteredByUser += FormRow.Line127;
                                AmountInEntryRow = FormRow.Line132;
                                AmountEnteredByUser += AmountInEntryRow;
                                AmountEnteredByUser += FormRow.Line152;
                                AmountEnteredByUser += FormRow.Line156;
                            } else {
                                AmountFromOtherEntry += FormRow.Line28_1;
                                AmountFromOtherEntry += FormRow.Line104;
                                AmountFromOtherEntry += FormRow.Line107;
                                AmountFromOtherEntry += FormRow.Line118;
                                AmountFromOtherEntry += FormRow.Line119;
                                AmountFromOtherEntry += FormRow.Line127;
                                AmountFromOtherEntry += FormRow.Line132;
                                AmountFromOtherEntry += FormRow.Line152;
                                AmountFromOtherEntry += FormRow.Line156;
                            }
                        }
                    }
                } catch (Exception) {
                }
            }
            #endregion Sum Rows

            // L4 is stored before AmountInEntryRow is reused. It is 0 if the loop never reached
            // row 0.
            _766_2RRSPLimit.L4 = AmountInEntryRow;
            // The Line104 and Line107 totals for all rows are taken back out of the first-row sum.
            // Each is later added back only as its net after GetValue of its expense column; for
            // example, Line104 = 5000 and GrantExp = 1200 add back Sub(5000, 1200) rather than
            // 5000.
            AmountInEntryRow = GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line104Column);
            AmountEnteredByUser -= AmountInEntryRow;
            AmountEnteredByUser -= GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line107Column);

            #region Grant SE Expenses
            // Line02 receives the total at this point, with the Line104 and Line107 amounts
            // removed and not yet added back.
            SetValue(this.engMgr.DataCache.UserT1Line104, this.engMgr.DataCache.UserT1Line104.Line02Column, AmountEnteredByUser + AmountFromOtherEntry);
            AmountInEntryRow = Sub(AmountInEntryRow, GetValue(this.engMgr.DataCache.UserT1Line104, this.engMgr.DataCache.UserT1Line104.GrantExpColumn));
            AmountEnteredByUser += AmountInEntryRow;
            // L3 keeps the net Line104 figure, and L5 below keeps the net Line107 figure.
            _766_2RRSPLimit.L3 = AmountInEntryRow;
            #endregion Grant SE Expenses

            #region WL & Apprentice Expenses
            AmountInEntryRow = GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line107Column);
            AmountInEntryRow = Sub(AmountInEntryRow, GetValue(this.engMgr.DataCache.UserT1Line104, this.engMgr.DataCache.UserT1Line104.WLPPExpColumn));
            _766_2RRSPLimit.L5 = AmountInEntryRow;
            AmountEnteredByUser += AmountInEntryRow;
            #endregion WL & Apprentice Expenses


            // The result is both groups together after the net Line104 and Line107 amounts are
            // added back.
            return AmountEnteredByUser + AmountFromOtherEntry;
        }

        private double GetLine130Income() {
            double d = 0;
            double d2 = 0;
            // L13010 is written to userIncome, Line01 to Line05 are filled on the UserT1Line130
            // row at rowId, and Line01 + Line02 + Line03 + Line04 is returned. Three tables are
            // read at rowId, so each needs that row.
            TaxDataRep.UserSchedule11Row schedule11Document = this.engMgr.DataCache.UserSchedule11.Rows[this.rowId] as TaxDataRep.UserSchedule11Row;
            TaxDataRep.UserT1Line130Row userT1Line130Document = this.engMgr.DataCache.UserT1Line130.Rows[this.rowId] as TaxDataRep.UserT1Line130Row;
            TaxDataRep.T1Line13010Row _L130010Document = this.engMgr.DataCache.T1Line13010.Rows[this.rowId] as TaxDataRep.T1Line13010Row;
            // L105_1 defaults to 500 and becomes the full L105 total when Schedule 11 Line6_1 or
            // Line3_1 is nonzero. For example, L105 = 2000 with both schedule lines at 0 leaves
            // Sub(2000, 500) before L105_2 is taken off and L105_3 is added.
            _L130010Document.L105 = GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line105Column);
            d = _L130010Document.L105;
            _L130010Document.L105_1 = 500;
            if (schedule11Document.Line6_1 != 0 || schedule11Document.Line3_1 != 0) {
                _L130010Document.L105_1 = _L130010Document.L105;
            }
            d = Sub(d, _L130010Document.L105_1);
            // L105_2 is cut down to the remaining amount only when not loading, so values read in
            // during a load are kept as stored.
            if (_L130010Document.L105_2 > d && !this.engMgr.Loading) {
                _L130010Document.L105_2 = d;
            }
            d = Sub(d, _L130010Document.L105_2);
            d += _L130010Document.L105_3;
            this.userIncome.L13010 = d;
            // d is reset here, so L13010 goes only to userIncome and is not part of the returned
            // total.
            d = 0;
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line18Column);
            // Boxes 24 and 133 count only when Residency is false; the T4RIF boxes 16 and 20 below
            // follow the same rule.
            if (!this.Residency) {
                d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line24Column);
                d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line133Column);
            }
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line26Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line27Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line30Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line40Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line42Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line106Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line109Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line117Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line123Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line125Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line129Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line130Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line134Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line150Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line154Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line28Column);
            d += GetMultiValue(this.engMgr.DataCache.T4, this.engMgr.DataCache.T4.Line66Column);
            d += GetMultiValue(this.engMgr.DataCache.T4, this.engMgr.DataCache.T4.Line67Column);
            d += GetMultiValue(this.engMgr.DataCache.T4ARCA, this.engMgr.DataCache.T4ARCA.Line14Column);
            d += GetMultiValue(this.engMgr.DataCache.T4ARCA, this.engMgr.DataCache.T4ARCA.Line16Column);
            d += GetMultiValue(this.engMgr.DataCache.T4ARCA, this.engMgr.DataCache.T4ARCA.Line18Column);
            d += GetMultiValue(this.engMgr.DataCache.T4ARCA, this.engMgr.DataCache.T4ARCA.Line20Column);
            d += GetMultiValue(this.engMgr.DataCache.T5013, this.engMgr.DataCache.T5013.Line30Column);
            // d2 collects a separate group of T4A boxes. The group is stored alone in Line05 and
            // is also added into Line01.
            d2 = GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line197Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line198Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line199Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line200Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line202Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line203Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line204Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line205Column);
            d2 += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line211Column);
            userT1Line130Document.Line05 = d2;
            d += d2;
            userT1Line130Document.Line01 = d;
            // The T3 amount is Line22 plus how far Line26 exceeds Line31, never below 0. For
            // example, 26 = 500 and 31 = 300 add 200, while 26 = 300 and 31 = 500 add nothing.
            d2 = GetT3Value(this.engMgr.DataCache.UserT3.Line22Column);
            double d3 = GetT3Value(this.engMgr.DataCache.UserT3.Line26Column);
            d3 -= GetT3Value(this.engMgr.DataCache.UserT3.Line31Column);
            if (d3 < 0) {
                d3 = 0;
            }
            d2 += d3;
            userT1Line130Document.Line02 = d2;
            d += d2;
            // PrepareT4RIF refreshes the Netfile L5345 totals before T4RIF amounts are read.
            // GetT4RIFValue(false) supplies the Line22 sum of rows not counted under the age-65
            // "Yes" rule.
            PrepareT4RIF();
            d2 = GetMultiValue(this.engMgr.DataCache.UserT4RIF, this.engMgr.DataCache.UserT4RIF.Line18Column);
            if (!this.Residency) {
                d2 += GetMultiValue(this.engMgr.DataCache.UserT4RIF, this.engMgr.DataCache.UserT4RIF.Line16Column);
                d2 += GetMultiValue(this.engMgr.DataCache.UserT4RIF, this.engMgr.DataCache.UserT4RIF.Line20Column);
            }
            d2 += GetT4RIFValue(false);
            SetValue(this.engMgr.DataCache.UserT1Line130, this.engMgr.DataCache.UserT1Line130.Line03Column, d2);
            d += d2;

            // saveUserInput is true when L6811 is nonzero, or otherwise when L6810 is. It is
            // decided before Line04 is added, and it calls OPAObligationRepaymentProcessed only
            // after the total is complete.
            bool saveUserInput = false;
            d2 = GetValue(this.engMgr.DataCache.UserT1Line130, this.engMgr.DataCache.UserT1Line130.L6811Column);
            if (Nzero(d2)) {
                saveUserInput = true;
            } else {
                d2 = GetValue(this.engMgr.DataCache.UserT1Line130, this.engMgr.DataCache.UserT1Line130.L6810Column);
                saveUserInput = Nzero(d2);
            }
            d2 = GetDetailedAmount(this.engMgr.DataCache.L130Items);
            userT1Line130Document.Line04 = d2;
            d += d2;

            if (saveUserInput) {
                OPAObligationRepaymentProcessed();
            }
            return d;
        }

        private double GetT4RIFValue(bool ageCheck) {
            // Line22 of every T4RIF row goes into one of two sums: d when the user is 65 or older
            // and Line22_1 starts with "Yes", and d2 otherwise. ageCheck picks which sum is
            // returned, so a true call and a false call together count each row once. For example,
            // at age 70 with rows 100 (Yes) and 50 (No), true gives 100 and false gives 50; at age
            // 60, true gives 0 and false gives 150.
            double d = 0;
            double d2 = 0;
            bool CheckA = UserAge() >= 65;
            foreach (TaxDataRep.UserT4RIFRow userT4RIFDocument in ((TaxDataRep.UserT4RIFDataTable)this.engMgr.DataCache.UserT4RIF).Rows) {
                if (CheckA) {
                    if (!userT4RIFDocument.IsLine22_1Null()) {
                        if (userT4RIFDocument.Line22_1.StartsWith("Yes")) {
                            d += userT4RIFDocument.Line22;
                            continue;
                        }
                    }
                }
                d2 += userT4RIFDocument.Line22;
            }
            if (!ageCheck) {
                return d2;
            }
            return d;
        }

        private void PrepareT4RIF() {
            // L5345_1 is rebuilt from zero on each call, so repeated calls do not double count.
            // Each UserT4A row with a nonzero Line22 adds the sum of its listed boxes, and each
            // UserT4RIF row with a nonzero Line28 adds its Line22. L5345 is then L5345_1 plus
            // L5345_2, which is left as stored.
            this.Netfile.L5345_1 = 0;
            foreach (TaxDataRep.UserT4ARow userT4ADocument in ((TaxDataRep.UserT4ADataTable)this.engMgr.DataCache.UserT4A).Rows) {
                if (userT4ADocument != null && Nzero(userT4ADocument.Line22)) {
                    double d = (userT4ADocument.Line18 + userT4ADocument.Line28 + userT4ADocument.Line28_1 + userT4ADocument.Line20 + userT4ADocument.Line30 + userT4ADocument.Line48 + userT4ADocument.Line48P + userT4ADocument.Line118 + userT4ADocument.Line119 + userT4ADocument.Line127 + userT4ADocument.Line132 + userT4ADocument.Line152 + userT4ADocument.Line156 + userT4ADocument.Line202 + userT4ADocument.Line203 + userT4ADocument.Line204 + userT4ADocument.Line205 + userT4ADocument.Line211);
                    if (Nzero(d)) {
                        this.Netfile.L5345_1 += d;
                    }
                }
            }
            foreach (TaxDataRep.UserT4RIFRow userT4RIFDocument in ((TaxDataRep.UserT4RIFDataTable)this.engMgr.DataCache.UserT4RIF).Rows) {
                if (userT4RIFDocument != null && Nzero(userT4RIFDocument.Line28)) {
                    double d = userT4RIFDocument.Line22;
                    if (Nzero(d)) {
                        this.Netfile.L5345_1 += d;
                    }
                }
            }
            this.Netfile.L5345 = this.Netfile.L5345_1 + this.Netfile.L5345_2;
        }

        private double GetT4RSPSpousalValue(bool q) {
            // Line22 of each UserT4A row with a nonzero Line16 is added. When q is true, rows with
            // a nonzero Line24 or Line133 also qualify, and a row that passes several tests still
            // counts once.
            double d = 0;
            foreach (TaxDataRep.UserT4ARow userT4ADocument in ((TaxDataRep.UserT4ADataTable)this.engMgr.DataCache.UserT4A).Rows) {
                if (userT4ADocument != null && (Nzero(userT4ADocument.Line16) || (q && Nzero(userT4ADocument.Line24)) || (q && Nzero(userT4ADocument.Line133)))) {
                    d += userT4ADocument.Line22;
                }
            }
            return d;
        }

        private double L20Value {
            get {
                // The sum is recomputed on each read: Line28 of every T4RIF row whose Line16 or
                // Line20 is nonzero.
                double d = 0;
                foreach (TaxDataRep.UserT4RIFRow userT4RIFDocument in ((TaxDataRep.UserT4RIFDataTable)this.engMgr.DataCache.UserT4RIF).Rows) {
                    if (userT4RIFDocument != null && (Nzero(userT4RIFDocument.Line16) || Nzero(userT4RIFDocument.Line20))) {
                        d += userT4RIFDocument.Line28;
                    }
                }
                return d;
            }
        }

        private double L30Value {
            get {
                // This follows the same pattern for T4RSP rows, adding Line30 wherever Line16 is
                // nonzero.
                double d = 0;
                foreach (TaxDataRep.UserT4RSPRow userT4RSPDocument in ((TaxDataRep.UserT4RSPDataTable)this.engMgr.DataCache.UserT4RSP).Rows) {
                    if (userT4RSPDocument != null && Nzero(userT4RSPDocument.Line16)) {
                        d += userT4RSPDocument.Line30;
                    }
                }
                return d;
            }
        }

        private double L32Value {
            get {
                // This follows the same pattern for T4ARCA rows, adding Line22 wherever Line17 is
                // nonzero.
                double d = 0;
                foreach (TaxDataRep.T4ARCARow fT4ARCADocument in ((TaxDataRep.T4ARCADataTable)this.engMgr.DataCache.T4ARCA).Rows) {
                    if (fT4ARCADocument != null && Nzero(fT4ARCADocument.Line17)) {
                        d += fT4ARCADocument.Line22;
                    }
                }
                return d;
            }
        }

        private double QuebecT1115() {    // T1 115
            double d = 0;
            double d2 = 0;
            DA = 0;
            YA = 0;
            // CheckBHAS is true only when LSplit is checked and LSp is not. It gates every DA and
            // YA update, so when it is false both stay at 0.
            bool CheckBHAS = IsChecked(this.engMgr.DataCache.T1032, this.engMgr.DataCache.T1032.LSplitColumn) && !IsChecked(this.engMgr.DataCache.T1032, this.engMgr.DataCache.T1032.LSpColumn);
            bool R = Residency;

            // Three boxes always count, and two more count only when Residency is true, which is
            // the reverse of the Residency tests in GetLine130Income.
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, this.engMgr.DataCache.UserT4A.Line16Column);
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, "Line104T4A");
            d += GetMultiValue(this.engMgr.DataCache.UserT4A, "T4A01_155M");
            if (R) {
                d += GetMultiValue(this.engMgr.DataCache.UserT4A, "T4A01_119");
                d += GetMultiValue(this.engMgr.DataCache.UserT4A, "T4A01_158M");
            }
            SetValue(this.engMgr.DataCache.UserT1Line115, this.engMgr.DataCache.UserT1Line115.Line01Column, d);
            // DA grows by the spousal value only when this first group's total is nonzero; R also
            // widens which rows qualify.
            if (CheckBHAS) {
                if (Nzero(d)) {
                    DA += GetT4RSPSpousalValue(R);
                }
            }

            // The T3 amount is stored on T1_OTHER and also added into the running total.
            d2 = GetT3Value("T1_L212");
            SetValue("T1_OTHER", "T1_MEDS", d2);
            d += d2;

            double OPAAmtReceived = GetT5Value("T1_L151");

            // GetT4RIFValue(true) gives the age-65 "Yes" share. When R is true, two more T4RIF
            // columns and a second T5 amount join it.
            d2 = GetT4RIFValue(true);
            if (R) {
                d2 += GetMultiValue(this.engMgr.DataCache.UserT4RIF, "T4MLine1");
                d2 += GetMultiValue(this.engMgr.DataCache.UserT4RIF, "T4LLine1");
                SetValue("T1_OTHER", "T1_DHLUX", d2);
                d += d2;
                if (CheckBHAS) {
                    if (Nzero(d2)) {
                        DA += L20Value;
                    }
                }
                // Only this Residency branch adds the T5 amounts into d; the else branch records
                // OPARECD without adding it.
                OPAAmtReceived += GetT5Value("T1-L152");
                d += OPAAmtReceived;
                SetValue("T1_OTHER", "OPARECD", OPAAmtReceived);
            } else {
                d += d2;
                SetValue("T1_OTHER", "T1_DHLUX", d2);
                SetValue("T1_OTHER", "OPARECD", OPAAmtReceived);
            }

            // WETCO
            d += GetValue(this.engMgr.DataCache.UserT1Line115, "Line115WETCO");
            // Wage Loss Replacement Plan
            d += GetValue(this.engMgr.DataCache.UserT1Line115, "WageLossReplacementPlan");

            // Net employers QPIP
            d += GetValue(this.engMgr.DataCache.UserT1Line115, "NetEmployerQPIP");
            // Line115Item, like the three lines above, is read from UserT1Line115 and added
            // unchanged.
            d += GetValue(this.engMgr.DataCache.UserT1Line115, "Line115Item");

            // At 65 or older, DA also gains L30Value and YA is set, not added to, from L32Value.
            // DA is written to MSCON whether or not the age test passes.
            if (CheckBHAS) {
                if (UserAge() >= 65) {
                    DA += L30Value;
                    YA = L32Value;
                }
                SetValue("T1_MEDS", "MSCON", DA);
            }
            return d;
        }
        private double T1104Value() {
            TaxDataRep.UserT1Line104Row userT1Line104Document = this.engMgr.DataCache.UserT1Line104.Rows[0] as TaxDataRep.UserT1Line104Row;
            double d = 0;
            double d2 = 0;
            double d3 = d;
            d3 += GetT4AEmploymentIncome();
            d2 = GetDetailedAmount(this.engMgr.DataCache.L104Items);
            userT1Line104Document.Line05 = d2;
            double d4 = d3;
            d4 += d2;
            d2 = GetMultiValue(this.engMgr.DataCache.UserT4PS, "T1_01_Ptrt");
            userT1Line104Document.Line03 = d2;
            double d5 = d4;
            d5 += d2;
            d2 = GetT5Value("T1_01_T1_5M");
            userT1Line104Document.Line04 = d2;
            return d5 + d2 + userT1Line104Document.Line06 + userT1Line104Document.Foreign;
        }

        private void ProcessIncome() {
            // When GU is true nothing is processed; otherwise the work passes to the overload with
            // true.
            if (GU) {
                return;
            }
            ProcessIncome(true);
        }
    }
}
