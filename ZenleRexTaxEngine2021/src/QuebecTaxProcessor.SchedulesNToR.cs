/*
 * Fills in the rows of several Quebec worksheet tables held in KF (TP_N, TP_P with its per-column
 * companion TP_P1, and TP_Q) from amounts already on DF and related rows, and writes selected
 * results back into DF. VER, IER and ProcessScheduleQ each read earlier lines, derive totals, caps
 * and credits, and store them. IER relies on ResetScheduleP1, HasChildLivingAtHome and the
 * threshold fields it copies in at its start. When VF is set, spouse figures come from YF, JF and
 * spouseEngMgr. RequireSQ reads the DF lines that ProcessScheduleQ writes, and FilterAnnexeR
 * returns a blanked copy of an AnnexeR table.
 */
using System;
using System.Data;



namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        private void VER()
        {
            // Only the first TP_N row is used. Line10, Line14, Line16, Line24 and Line32 are never
            // assigned in this method, so they keep whatever the row already holds and are summed
            // as stored.
            TaxQCDataRep.TP_NRow tP_NRow = (TaxQCDataRep.TP_NRow)((DataTable)KF.TP_N).Rows[0];
            tP_NRow.Line12 = DF.Line231;
            tP_NRow.Line18 = tP_NRow.Line10 + tP_NRow.Line12 + tP_NRow.Line14 + tP_NRow.Line16;
            tP_NRow.Line20 = DF.Line128;
            tP_NRow.Line22 = DF.Line130;
            tP_NRow.Line26 = GetMultiValue("W;156,159,161;162,165;S", "29590");
            tP_NRow.Line28 = GetValue(KF.TP_D154, "5440") * CK;
            tP_NRow.Line30 = GetMultiValue("W;157;166,172;S", "4973");
            // Line34 is refreshed from DF only while box "22531" is unchecked; when it is checked,
            // the Line34 already on the row is kept and still enters the Line36 total below.
            if (!IsChecked(tP_NRow, "22531"))
            {
                tP_NRow.Line34 = Sub(DF.Line139, DF.Line292);
            }
            tP_NRow.Line36 = tP_NRow.Line20 + tP_NRow.Line22 + tP_NRow.Line24 + tP_NRow.Line26 + tP_NRow.Line28 + tP_NRow.Line30 + tP_NRow.Line32 + tP_NRow.Line34;
            // Line40 and DF.Line252 are the two opposite differences of the Line18 total and the
            // Line36 total, each taken with Sub, and DF.Line252 is then capped at Line70.
            tP_NRow.Line40 = Sub(tP_NRow.Line18, tP_NRow.Line36);
            DF.Line252 = Sub(tP_NRow.Line36, tP_NRow.Line18);
            // For example, with DF.Line252 at 800 and Line70 at 500, DF.Line252 becomes 500; with
            // Line70 at 0, any positive DF.Line252 drops to 0.
            if (DF.Line252 > tP_NRow.Line70)
            {
                DF.Line252 = tP_NRow.Line70;
            }
            tP_NRow.Line50 = DF.Line289;
            // Line52 is taken from DF.Line290 only while box "28335" is unchecked; otherwise the
            // stored Line52 is used in Line54.
            if (!IsChecked(tP_NRow, "28335"))
            {
                tP_NRow.Line52 = DF.Line290;
            }
            tP_NRow.Line54 = tP_NRow.Line50 + tP_NRow.Line52;
            // Line56 and Line58 carry the two totals only when Line54 is positive; otherwise both
            // are zeroed, so Line60 becomes Sub of two zeros and Line64 depends on Line54 alone.
            if (tP_NRow.Line54 > 0)
            {
                tP_NRow.Line56 = tP_NRow.Line36;
                tP_NRow.Line58 = tP_NRow.Line18;
            }
            else
            {
                tP_NRow.Line56 = 0.0;
                tP_NRow.Line58 = 0.0;
            }
            tP_NRow.Line60 = Sub(tP_NRow.Line56, tP_NRow.Line58);
            tP_NRow.Line64 = Sub(tP_NRow.Line54, tP_NRow.Line60);
            // Line72 and Line74 are added onto Line70 only when Line70 is positive; with Line70 at
            // zero or below, Line76 equals Line70 itself.
            if (tP_NRow.Line70 > 0)
            {
                tP_NRow.Line72 = tP_NRow.Line40;
                tP_NRow.Line74 = tP_NRow.Line64;
            }
            else
            {
                tP_NRow.Line72 = 0.0;
                tP_NRow.Line74 = 0.0;
            }
            tP_NRow.Line76 = tP_NRow.Line70 + tP_NRow.Line72 + tP_NRow.Line74;
            // Line78 repeats the capped DF.Line252, so this assignment has to come after the cap
            // above.
            tP_NRow.Line78 = DF.Line252;
            tP_NRow.Line80 = Sub(tP_NRow.Line76, tP_NRow.Line78);
            DF.Line260 = tP_NRow.Line40;
        }

        /// <summary>
        /// Returns false at once when box "29613" on OF is checked, and also when OF.Line18 and
        /// OF.Line38 are both zero with box "26475" unchecked. Past those checks it is true unless
        /// both withinLimits and otherReason end up false.
        /// </summary>
        public bool RequireSP
        {
            get
            {
                if (IsChecked(OF, "29613"))
                {
                    return false;
                }
                // The two help strings matter only through the blank test in the otherReason
                // condition below.
                string helpText = GetString("ZenleRexHelp", "3769");
                string helpText2 = GetString("ZenleRexHelp", "3786");
                if (Zero(OF.Line18))
                {
                    if (Zero(OF.Line38) && !IsChecked(OF, "26475"))
                    {
                        return false;
                    }
                }
                // withinLimits starts true and turns false when familyIncome is at or below the
                // branch's first threshold, or when OF.Line54 exceeds the second threshold chosen
                // by adoptionEligible. The married and unmarried branches compare against
                // different threshold fields. For example, a married filer with familyIncome 30000
                // and KJ 35000 gets false without Line54 being checked.
                double familyIncome = OF.Line29 + OF.Line49;
                // A null AdpElg counts as not eligible, so the null check must run before
                // IsChecked reads the field.
                bool adoptionEligible = !OF.IsAdpElgNull() && IsChecked(OF.AdpElg);
                bool withinLimits = true;
                if (IsMaried)
                {
                    if (familyIncome <= KJ)
                    {
                        withinLimits = false;
                    }
                    else
                    {
                        if (!adoptionEligible && OF.Line54 > VJ)
                        {
                            withinLimits = false;
                        }
                        if (adoptionEligible && OF.Line54 > YJ)
                        {
                            withinLimits = false;
                        }
                    }
                }
                else if (familyIncome <= ZJ)
                {
                    withinLimits = false;
                }
                else
                {
                    if (!adoptionEligible && OF.Line54 > JJ)
                    {
                        withinLimits = false;
                    }
                    if (adoptionEligible && OF.Line54 > DJ)
                    {
                        withinLimits = false;
                    }
                }
                bool otherReason;
                // otherReason is taken from OF.Line60 only when OF.Line90 and DF.Line460 are both
                // zero, at least one help string is blank, and Line5 is null or unchecked. Any
                // other combination makes otherReason true, which alone makes the property return
                // true.
                if (!Nzero(OF.Line90) && !Nzero(DF.Line460) && (helpText.Trim().Length == 0 || helpText2.Trim().Length == 0) && (OF.IsLine5Null() || !IsChecked(OF.Line5)))
                {
                    otherReason = Nzero(OF.Line60);
                }
                else
                {
                    otherReason = true;
                }
                if (!otherReason && !withinLimits)
                {
                    // Only when both tests fail does the result fall to box "26475", and only if
                    // at least one of the four IF.Line83 cells is non-zero; otherwise the result
                    // is false.
                    if (Nzero(IF.Line83_1_1) || Nzero(IF.Line83_1_2) || Nzero(IF.Line83_2_1) || Nzero(IF.Line83_2_2))
                    {
                        return IsChecked(OF, "26475");
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the same value as RequireSP under a second name; each read runs the whole getter
        /// again.
        /// </summary>
        public bool RequireSP_XML => RequireSP;

        private void SetShortLine50()
        {
            // L50_1 holds at most the first four characters of Line50_1: "ABCDEF" becomes "ABCD",
            // "AB" is copied whole, and a null Line50_1 gives an empty string.
            TaxQCDataRep.TP_PRow tP_PRow = (TaxQCDataRep.TP_PRow)((DataTable)KF.TP_P).Rows[rowId];
            if (!tP_PRow.IsLine50_1Null() && tP_PRow.Line50_1.Length > 4)
            {
                tP_PRow.L50_1 = tP_PRow.Line50_1.Substring(0, 4);
            }
            else if (!tP_PRow.IsLine50_1Null())
            {
                tP_PRow.L50_1 = tP_PRow.Line50_1;
            }
            else
            {
                tP_PRow.L50_1 = "";
            }
        }

        private bool HasChildLivingAtHome
        {
            get
            {
                // A dependant counts only if its addr is null or empty and its relat is non-null
                // and passes ValidChild2. The first such row returns true, rows with an address
                // are skipped, and an empty Dependant table gives false.
                foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows)
                {
                    if (!row.IsaddrNull() && row.addr.Length != 0)
                    {
                        continue;
                    }
                    if (!row.IsrelatNull() && ValidChild2(row.relat))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private void ResetScheduleP1()
        {
            // Column 0 is skipped. Double columns are set to 0, string columns to "", and columns
            // of other types are left alone. A double column named Line234_1 keeps its value,
            // because IER may have copied that amount in from the other spouse.
            for (int i = 1; i < KF.TP_P1.Columns.Count; i++)
            {
                if (KF.TP_P1.Columns[i].ColumnName.Equals("Line234_1") || KF.TP_P1.Columns[i].DataType != typeof(double))
                {
                    if (KF.TP_P1.Columns[i].DataType == typeof(string))
                    {
                        IF[i] = "";
                    }
                    continue;
                }
                IF[i] = 0.0;
            }
        }

        private void IER()
        {
            TaxQCDataRep.TP_PRow tP_PRow = (TaxQCDataRep.TP_PRow)KF.TP_P.Rows[rowId];
            TaxQCDataRep.TP_LRow tP_LRow = (TaxQCDataRep.TP_LRow)KF.TP_L.Rows[rowId];
            TaxQCDataRep.TP_D154Row tP_D154Row = (TaxQCDataRep.TP_D154Row)KF.TP_D154.Rows[0];
            TaxQCDataRep.TP_SRow tP_SRow = (TaxQCDataRep.TP_SRow)KF.TP_S.Rows[rowId];
            // The reset runs before the threshold fields are copied in, so the thresholds survive
            // while the other double cells written through IF[i] start this pass at zero. Cells
            // that IER does not fill, such as the second subcolumn when useSecondColumn is false,
            // therefore read as zero in the maximum taken for Line85 or Line87.
            ResetScheduleP1();
            tP_PRow.Line56 = BK;
            IF.Line66_1_2 = RJ;
            IF.Line66_1_1 = MJ;
            IF.Line66_2_1 = XJ;
            IF.Line66_2_2 = SJ;
            IF.Line70_1_1 = AJ;
            IF.Line70_1_2 = UJ;
            IF.Line70_2_1 = QJ;
            IF.Line70_2_2 = FJ;
            IF.Line80_1_1 = GJ;
            IF.Line80_1_2 = EJ;
            IF.Line80_2_1 = WJ;
            IF.Line80_2_2 = TJ;
            int schedule11Value = GetInt(engMgr.DataCache.UserSchedule11, "6664");
            bool isMarried = IsQcMaried;
            bool noChildAtHome;
            // The dependant scan runs only when the schedule 11 value exceeds 3 or T4061 equals
            // "11270"; in every other case noChildAtHome is false and does not block the credit.
            if (schedule11Value > 3 || (!HF.IsT4061Null() && HF.T4061.Equals("11270")))
            {
                noChildAtHome = !HasChildLivingAtHome;
            }
            else
            {
                noChildAtHome = false;
            }
            bool claimCredit;
            // The credit needs age 18 or more, or a married filer under 18, plus noChildAtHome
            // false; it then follows IsQCResidentOnDec31.
            if ((UserAge() >= 18 || (UserAge() < 18 && isMarried)) && !noChildAtHome)
            {
                claimCredit = IsQCResidentOnDec31;
            }
            else
            {
                claimCredit = false;
            }
            // When the edit that triggered this pass is box "29613" and that box is checked,
            // ClaimIt is cleared and the credit is switched off.
            if (TaxApplication.CurrentEngineManager.EntryColumnName.Equals("29613") && IsChecked(tP_PRow, "29613"))
            {
                tP_PRow.ClaimIt = "";
                claimCredit = false;
            }
            double otherIncome;
            // Any non-zero total of the four TP_S Line20 amounts overrides everything else:
            // ClaimIt is cleared and the credit is off. Otherwise, if neither "26475" nor "29613"
            // is checked and the credit still holds, ClaimIt is set and ClaimNot cleared.
            if (!Zero(tP_SRow.Line20_1 + tP_SRow.Line20_2 + tP_SRow.Line20_3 + tP_SRow.Line20_4))
            {
                tP_PRow.ClaimIt = "";
                claimCredit = false;
            }
            else if (!IsChecked(tP_PRow, "26475") && !IsChecked(tP_PRow, "29613") && claimCredit)
            {
                tP_PRow.ClaimIt = "11270";
                tP_PRow.ClaimNot = "";
            }
            else
            {
                // Outside loading, a checked "26475" forces the credit on and clears ClaimNot,
                // unless the triggering edit was box "29613".
                if (!engMgr.Loading && IsChecked(tP_PRow, "26475") && !TaxApplication.CurrentEngineManager.EntryColumnName.Equals("29613"))
                {
                    tP_PRow.ClaimNot = "";
                    claimCredit = true;
                }
                else if (!tP_PRow.IsClaimNotNull() && !tP_PRow.IsClaimItNull() && tP_PRow.ClaimNot.StartsWith("11270") && !tP_PRow.ClaimIt.StartsWith("11270") && !TaxApplication.CurrentEngineManager.EntryColumnName.Equals("26475"))
                {
                    // This path applies when ClaimNot starts with "11270" and ClaimIt does not,
                    // and the edit did not come from "26475". ClaimIt is cleared with in-memory
                    // notifications switched on for that one write, and the earlier setting is
                    // restored afterwards.
                    bool enableInMemDbNotification = engMgr.EnableInMemDbNotification;
                    engMgr.EnableInMemDbNotification = true;
                    tP_PRow.ClaimIt = "";
                    engMgr.EnableInMemDbNotification = enableInMemDbNotification;
                    claimCredit = false;
                }
            }
            // A negative DF.Line105 counts as zero. For example, Line101 at 40000 and Line105 at
            // -2000 give 40000 before the RL1 amount is subtracted with Sub.
            otherIncome = DF.Line105;
            if (otherIncome < 0)
            {
                otherIncome = 0.0;
            }
            tP_PRow.Line10 = Sub(DF.Line101 + otherIncome, GetMultiValue(engMgr.DataCache.RL1, "1383"));
            tP_PRow.Line12 = DF.Line107;
            tP_PRow.Line13 = tP_D154Row.Line3_1;
            tP_PRow.Line14 = 0.0;
            if (tP_LRow.Line22 > 0)
            {
                tP_PRow.Line14 += tP_LRow.Line22;
            }
            if (tP_LRow.Line23 > 0)
            {
                tP_PRow.Line14 += tP_LRow.Line23;
            }
            if (tP_LRow.Line24 > 0)
            {
                tP_PRow.Line14 += tP_LRow.Line24;
            }
            if (tP_LRow.Line25 > 0)
            {
                tP_PRow.Line14 += tP_LRow.Line25;
            }
            if (tP_LRow.Line26 > 0)
            {
                tP_PRow.Line14 += tP_LRow.Line26;
            }
            tP_PRow.Line15 = GetValue(KF.TP_D154, "2893");
            tP_PRow.Line18 = tP_PRow.Line10 + tP_PRow.Line12 + tP_PRow.Line13 + tP_PRow.Line14 + tP_PRow.Line15;
            // Line22 is copied from DF.Line293 unless the L22_ov override is checked. Outside
            // loading it is then capped at Line18, so a manual value larger than Line18 is cut
            // down on the next pass.
            if (tP_PRow.IsL22_ovNull() || !IsChecked(tP_PRow.L22_ov))
            {
                tP_PRow.Line22 = DF.Line293;
            }
            if (tP_PRow.Line22 > tP_PRow.Line18 && !engMgr.Loading)
            {
                tP_PRow.Line22 = tP_PRow.Line18;
            }
            tP_PRow.Line29 = Sub(tP_PRow.Line18, tP_PRow.Line22);
            if (VF)
            {
                TaxQCDataRep.TP_LRow tP_LRow2 = (TaxQCDataRep.TP_LRow)JF.TP_L.Rows[rowId];
                TaxQCDataRep.TP_D154Row tP_D154Row2 = (TaxQCDataRep.TP_D154Row)JF.TP_D154.Rows[0];
                tP_PRow.Line30 = Sub(YF.Line101 + YF.Line105, GetMultiValue(spouseEngMgr.DataCache.RL1, "1383"));
                tP_PRow.Line32 = YF.Line107;
                tP_PRow.Line33 = tP_D154Row2.Line3_1;
                tP_PRow.Line34 = 0.0;
                if (tP_LRow2.Line22 > 0)
                {
                    tP_PRow.Line34 += tP_LRow2.Line22;
                }
                if (tP_LRow2.Line23 > 0)
                {
                    tP_PRow.Line34 += tP_LRow2.Line23;
                }
                if (tP_LRow2.Line24 > 0)
                {
                    tP_PRow.Line34 += tP_LRow2.Line24;
                }
                if (tP_LRow2.Line25 > 0)
                {
                    tP_PRow.Line34 += tP_LRow2.Line25;
                }
                if (tP_LRow2.Line26 > 0)
                {
                    tP_PRow.Line34 += tP_LRow2.Line26;
                }
                tP_PRow.Line42 = YF.Line293;
            }
            else if (!IsQcMaried)
            {
                tP_PRow.Line30 = 0.0;
                tP_PRow.Line32 = 0.0;
                tP_PRow.Line33 = 0.0;
                tP_PRow.Line34 = 0.0;
                tP_PRow.Line35 = 0.0;
                tP_PRow.Line42 = 0.0;
                ((TaxQCDataRep.TP_P1Row)((DataTable)KF.TP_P1).Rows[rowId]).Line86_1_2 = 0.0;
            }
            // Line49 is the spouse's net amount and is counted only for a married filer, so Line64
            // below equals Line29 for anyone else.
            if (IsQcMaried)
            {
                tP_PRow.Line38 = tP_PRow.Line30 + tP_PRow.Line32 + tP_PRow.Line33 + tP_PRow.Line34 + tP_PRow.Line35;
                tP_PRow.Line49 = Sub(tP_PRow.Line38, tP_PRow.Line42);
            }
            else
            {
                tP_PRow.Line49 = 0.0;
            }
            tP_PRow.Line52 = DF.Line275 + DF.Line19;
            tP_PRow.Line53 = DF.Line51;
            tP_PRow.Line54 = ToDolCent(tP_PRow.Line52) + ToDolCent(tP_PRow.Line53);
            // Line57 is the larger RL5 value for "28768" when the credit is claimed, and 0
            // otherwise. Line59 is the smaller of Line57 and Line58, and Line60 multiplies it by
            // Line56, which was set from BK above. With Line57 at 5 and Line58 at 3, Line59 is 3.
            tP_PRow.Line57 = claimCredit ? GetLargerInt(KF.RL5, "28768") : 0;
            if (tP_PRow.Line57 > tP_PRow.Line58)
            {
                tP_PRow.Line59 = tP_PRow.Line58;
            }
            else
            {
                tP_PRow.Line59 = tP_PRow.Line57;
            }
            tP_PRow.Line60 = tP_PRow.Line56 * tP_PRow.Line59;
            // The second subcolumn is computed only when box "17644" on the federal worksheet or
            // box "17659" on TP_P is checked.
            bool useSecondColumn = IsChecked(engMgr.DataCache.UserFedWorkSheet, "17644") || IsChecked(tP_PRow, "17659");
            // P74 and P75 are cleared first, so P75 stays 0 whenever the second subcolumn is
            // skipped.
            tP_PRow.P74 = 0.0;
            tP_PRow.P75 = 0.0;
            if (IsQcMaried)
            {
                IF.Line64_1_1 = tP_PRow.Line29 + tP_PRow.Line49;
                // This takes the smaller of Line64 and its threshold Line66: with Line64 at 50000
                // and Line66 at 40000, Line68 is 40000.
                IF.Line68_1_1 = ((!(IF.Line64_1_1 < IF.Line66_1_1)) ? IF.Line66_1_1 : IF.Line64_1_1);
                IF.Line72_1_1 = Sub(IF.Line68_1_1, IF.Line70_1_1);
                // The rate depends only on whether Line50_1 is blank: 11.2% if it is, 25% if not,
                // with Line74_1_1 set to "11270" either way. For example, Line72_1_1 at 10000 and
                // 11.2% gives DolMultiply(10000, 0.112), about 1120.
                if (tP_PRow.IsLine50_1Null() || tP_PRow.Line50_1 == "")
                {
                    IF.Line74_1_1 = "11270";
                    tP_PRow.P74 = 11.2;
                    IF.Line76_1_1 = DolMultiply(IF.Line72_1_1, tP_PRow.P74 / 100.0);
                }
                else
                {
                    IF.Line74_1_1 = "11270";
                    tP_PRow.P74 = 25;
                    IF.Line76_1_1 = DolMultiply(IF.Line72_1_1, tP_PRow.P74 / 100.0);
                }
                IF.Line78_1_1 = tP_PRow.Line54;
                IF.Line82_1_1 = Sub(IF.Line78_1_1, IF.Line80_1_1);
                // Line83 is DolMultiply of Line82 by 0.1, so a Line82 of 2000 gives 200, which
                // Line84 then subtracts from Line76 with Sub.
                IF.Line83_1_1 = DolMultiply(IF.Line82_1_1, 0.1);
                IF.Line84_1_1 = Sub(IF.Line76_1_1, IF.Line83_1_1);
                // The second subcolumn repeats the same chain against its own thresholds, at 13.2%
                // when Line50_1 is blank and 20% when it is not.
                if (useSecondColumn)
                {
                    IF.Line64_1_2 = tP_PRow.Line29 + tP_PRow.Line49;
                    IF.Line68_1_2 = ((!(IF.Line64_1_2 < IF.Line66_1_2)) ? IF.Line66_1_2 : IF.Line64_1_2);
                    IF.Line72_1_2 = Sub(IF.Line68_1_2, IF.Line70_1_2);
                    if (tP_PRow.IsLine50_1Null() || tP_PRow.Line50_1 == "")
                    {
                        IF.Line75_1_2 = "11270";
                        tP_PRow.P75 = 13.2;
                        IF.Line76_1_2 = DolMultiply(IF.Line72_1_2, tP_PRow.P75 / 100.0);
                    }
                    else
                    {
                        tP_PRow.P75 = 20;
                        IF.Line75_1_2 = "11270";
                        IF.Line76_1_2 = DolMultiply(IF.Line72_1_2, tP_PRow.P75 / 100.0);
                    }
                    IF.Line78_1_2 = tP_PRow.Line54;
                    IF.Line82_1_2 = Sub(IF.Line78_1_2, IF.Line80_1_2);
                    IF.Line83_1_2 = DolMultiply(IF.Line82_1_2, 0.1);
                    IF.Line84_1_2 = Sub(IF.Line76_1_2, IF.Line83_1_2);
                }
                // Line85_1_2 is the larger of the two Line84 results. When the second subcolumn
                // was skipped, its Line84 cell is the zero left by ResetScheduleP1.
                IF.Line85_1_2 = IF.Line84_1_1;
                if (IF.Line85_1_2 < IF.Line84_1_2)
                {
                    IF.Line85_1_2 = IF.Line84_1_2;
                }
                // Without the Over86 override, Line86 is read from the spouse's TP_P value "85535"
                // when VF is set. With the override checked, an edit in column "29665" pushes
                // Over86 to the spouse's return.
                if (tP_PRow.IsOver86Null() || !IsChecked(tP_PRow.Over86))
                {
                    if (VF)
                    {
                        IF.Line86_1_2 = GetValue(JF.TP_P, "85535");
                    }
                }
                else if (VF)
                {
                    if (engMgr.EntryColumnName == "29665")
                    {
                        spouseEngMgr.SetData(JF.TP_P, "29665", tP_PRow.Over86);
                    }
                    // An edit of Line234_1 caps Line86 at Line85 and stores what is left in the
                    // spouse's TP_P1 Line234_1, which is why ResetScheduleP1 keeps that column.
                    if (engMgr.EntryColumnName == "Line234_1")
                    {
                        if (IF.Line86_1_2 > IF.Line85_1_2)
                        {
                            IF.Line86_1_2 = IF.Line85_1_2;
                        }
                        double remaining = Sub(IF.Line85_1_2, IF.Line86_1_2);
                        SetValue(JF.TP_P1, "Line234_1", remaining);
                    }
                }
                IF.Line87_1_2 = Sub(IF.Line85_1_2, IF.Line86_1_2);
                // Line89 carries Line87 only when the credit is claimed; the P fields below mirror
                // the worksheet cells, with second-subcolumn values forced to 0 when that
                // subcolumn is not in use.
                tP_PRow.Line89 = ((!claimCredit) ? 0.0 : IF.Line87_1_2);
                tP_PRow.P641 = IF.Line64_1_1;
                tP_PRow.P642 = (useSecondColumn ? IF.Line64_1_2 : 0.0);
                tP_PRow.P661 = IF.Line66_1_1;
                tP_PRow.P662 = (useSecondColumn ? IF.Line66_1_2 : 0.0);
                tP_PRow.P681 = IF.Line68_1_1;
                tP_PRow.P682 = (useSecondColumn ? IF.Line68_1_2 : 0.0);
                tP_PRow.P701 = IF.Line70_1_1;
                tP_PRow.P721 = IF.Line72_1_1;
                tP_PRow.P722 = (useSecondColumn ? IF.Line72_1_2 : 0.0);
                tP_PRow.P761 = IF.Line76_1_1;
                tP_PRow.P762 = (useSecondColumn ? IF.Line76_1_2 : 0.0);
                tP_PRow.P781 = IF.Line78_1_1;
                tP_PRow.P782 = (useSecondColumn ? IF.Line78_1_2 : 0.0);
                tP_PRow.P801 = IF.Line80_1_1;
                tP_PRow.P802 = (useSecondColumn ? IF.Line80_1_2 : 0.0);
                tP_PRow.P821 = IF.Line82_1_1;
                tP_PRow.P822 = (useSecondColumn ? IF.Line82_1_2 : 0.0);
                tP_PRow.P831 = IF.Line83_1_1;
                tP_PRow.P832 = (useSecondColumn ? IF.Line83_1_2 : 0.0);
                tP_PRow.P841 = IF.Line84_1_1;
                tP_PRow.P842 = (useSecondColumn ? IF.Line84_1_2 : 0.0);
                tP_PRow.P85 = IF.Line85_1_2;
                tP_PRow.P87 = IF.Line87_1_2;
            }
            else
            {
                // The unmarried column reads Line50_2 instead of Line50_1 and uses 11.2% or 30%,
                // writing "29211" to Line74_2_1 in the second case.
                IF.Line64_2_1 = tP_PRow.Line29 + tP_PRow.Line49;
                IF.Line68_2_1 = ((!(IF.Line64_2_1 < IF.Line66_2_1)) ? IF.Line66_2_1 : IF.Line64_2_1);
                IF.Line72_2_1 = Sub(IF.Line68_2_1, IF.Line70_2_1);
                if (tP_PRow.IsLine50_2Null() || tP_PRow.Line50_2 == "")
                {
                    IF.Line74_2_1 = "11270";
                    tP_PRow.P74 = 11.2;
                    IF.Line76_2_1 = DolMultiply(IF.Line72_2_1, tP_PRow.P74 / 100.0);
                }
                else
                {
                    IF.Line74_2_1 = "29211";
                    tP_PRow.P74 = 30;
                    IF.Line76_2_1 = DolMultiply(IF.Line72_2_1, tP_PRow.P74 / 100.0);
                }
                IF.Line78_2_1 = tP_PRow.Line54;
                IF.Line82_2_1 = Sub(IF.Line78_2_1, IF.Line80_2_1);
                IF.Line83_2_1 = DolMultiply(IF.Line82_2_1, 0.1);
                IF.Line84_2_1 = Sub(IF.Line76_2_1, IF.Line83_2_1);
                if (useSecondColumn)
                {
                    IF.Line64_2_2 = tP_PRow.Line29 + tP_PRow.Line49;
                    IF.Line68_2_2 = ((!(IF.Line64_2_2 < IF.Line66_2_2)) ? IF.Line66_2_2 : IF.Line64_2_2);
                    IF.Line72_2_2 = Sub(IF.Line68_2_2, IF.Line70_2_2);
                    if (tP_PRow.IsLine50_2Null() || tP_PRow.Line50_2 == "")
                    {
                        IF.Line75_2_2 = "11270";
                        tP_PRow.P75 = 13.2;
                        IF.Line76_2_2 = DolMultiply(IF.Line72_2_2, tP_PRow.P75 / 100.0);
                    }
                    else
                    {
                        IF.Line75_2_2 = "11270";
                        tP_PRow.P75 = 25;
                        IF.Line76_2_2 = DolMultiply(IF.Line72_2_2, tP_PRow.P75 / 100.0);
                    }
                    IF.Line78_2_2 = tP_PRow.Line54;
                    IF.Line82_2_2 = Sub(IF.Line78_2_2, IF.Line80_2_2);
                    IF.Line83_2_2 = DolMultiply(IF.Line82_2_2, 0.1);
                    IF.Line84_2_2 = Sub(IF.Line76_2_2, IF.Line83_2_2);
                }
                // Line87_2_2 is the larger of the two Line84 results. No amount is moved between
                // spouses here, so P85 is set to 0.
                IF.Line87_2_2 = IF.Line84_2_1;
                if (IF.Line87_2_2 < IF.Line84_2_2)
                {
                    IF.Line87_2_2 = IF.Line84_2_2;
                }
                tP_PRow.Line89 = ((!claimCredit) ? 0.0 : IF.Line87_2_2);
                tP_PRow.P641 = IF.Line64_2_1;
                tP_PRow.P642 = (useSecondColumn ? IF.Line64_2_2 : 0.0);
                tP_PRow.P661 = IF.Line66_2_1;
                tP_PRow.P662 = (useSecondColumn ? IF.Line66_2_2 : 0.0);
                tP_PRow.P681 = IF.Line68_2_1;
                tP_PRow.P682 = (useSecondColumn ? IF.Line68_2_2 : 0.0);
                tP_PRow.P701 = IF.Line70_2_1;
                tP_PRow.P721 = IF.Line72_2_1;
                tP_PRow.P722 = (useSecondColumn ? IF.Line72_2_2 : 0.0);
                tP_PRow.P761 = IF.Line76_2_1;
                tP_PRow.P762 = (useSecondColumn ? IF.Line76_2_2 : 0.0);
                tP_PRow.P781 = IF.Line78_2_1;
                tP_PRow.P782 = (useSecondColumn ? IF.Line78_2_2 : 0.0);
                tP_PRow.P801 = IF.Line80_2_1;
                tP_PRow.P802 = (useSecondColumn ? IF.Line80_2_2 : 0.0);
                tP_PRow.P821 = IF.Line82_2_1;
                tP_PRow.P822 = (useSecondColumn ? IF.Line82_2_2 : 0.0);
                tP_PRow.P831 = IF.Line83_2_1;
                tP_PRow.P832 = (useSecondColumn ? IF.Line83_2_2 : 0.0);
                tP_PRow.P841 = IF.Line84_2_1;
                tP_PRow.P842 = (useSecondColumn ? IF.Line84_2_2 : 0.0);
                tP_PRow.P85 = 0.0;
                tP_PRow.P87 = IF.Line87_2_2;
            }
            // Line88 and Line89 are both zero when the credit is not claimed, so Line90 is then 0.
            tP_PRow.Line88 = ((!claimCredit) ? 0.0 : tP_PRow.Line60);
            tP_PRow.Line90 = ToDolCent(tP_PRow.Line88) + ToDolCent(tP_PRow.Line89);
        }

        public bool RequireSQ
        {
            get
            {
                DataRow dataRow = ((DataTable)KF.TP_D250).Rows[0];
                // True when either DF.Line451_1 or DF.Line245 is non-zero. ProcessScheduleQ writes
                // both lines and zeroes them when its conditions fail, so this reflects its last
                // run.
                return Nzero(DF.Line451_1) || Nzero(DF.Line245);
            }
        }

        public bool HasEligibleAmounts(TaxQCDataRep.RL2Row rl2)
        {
            // A null slip line counts as zero; the result is true as soon as one of A, B1, B2 or
            // K1 is non-zero.
            if ((!rl2.IsLineANull() && Nzero(rl2.LineA))
                || (!rl2.IsLineB1Null() && Nzero(rl2.LineB1))
                || (!rl2.IsLineB2Null() && Nzero(rl2.LineB2))
                || (!rl2.IsLineK1Null() && Nzero(rl2.LineK1)))
            {
                return true;
            }
            return false;
        }

        public bool HasNonEligibleAmounts(TaxQCDataRep.RL2Row rl2)
        {
            // Works like HasEligibleAmounts over the remaining slip lines; a slip can pass both
            // tests.
            if ((!rl2.IsLineC1Null() && Nzero(rl2.LineC1))
                || (!rl2.IsLineC2Null() && Nzero(rl2.LineC2))
                || (!rl2.IsLineDNull() && Nzero(rl2.LineD))
                || (!rl2.IsLineENull() && Nzero(rl2.LineE))
                || (!rl2.IsLineFNull() && Nzero(rl2.LineF))
                || (!rl2.IsLineGNull() && Nzero(rl2.LineG))
                || (!rl2.IsLineHNull() && Nzero(rl2.LineH))
                || (!rl2.IsLineINull() && Nzero(rl2.LineI))
                || (!rl2.IsLineK2Null() && Nzero(rl2.LineK2))
                || (!rl2.IsLineLNull() && Nzero(rl2.LineL))
                || (!rl2.IsLineONull() && Nzero(rl2.LineO))
                || (!rl2.IsLineMNull() && Nzero(rl2.LineM))
                || (!rl2.IsLine235Null() && Nzero(rl2.Line235)))
            {
                return true;
            }
            return false;
        }

        private void ProcessScheduleQ()
        {
            TaxQCDataRep.TP_QRow tP_QRow = (TaxQCDataRep.TP_QRow)((DataTable)KF.TP_Q).Rows[0];
            int age = UserAge();
            // Every output, including DF.Line451_1 and DF.Line245, is zeroed unless the filer is
            // married, box "26236" is checked and the age is at least 65.
            if (!IsQcMaried || !IsChecked(tP_QRow, "26236") || age < 65)
            {
                tP_QRow.Line4 = 0;
                tP_QRow.Line10 = 0.0;
                tP_QRow.Line18 = 0.0;
                tP_QRow.Line20 = 0.0;
                tP_QRow.Line22 = 0.0;
                DF.Line451_1 = 0.0;
                DF.Line245 = 0.0;
                tP_QRow.Line50 = 0.0;
                tP_QRow.Line52 = 0.0;
                tP_QRow.Line53 = 0.0;
                tP_QRow.Line58 = 0.0;
                return;
            }
            tP_QRow.Line10_1 = DF.Line122;
            tP_QRow.Line10 = tP_QRow.Line10_1 + tP_QRow.Line10_2;
            tP_QRow.Line18 = tP_QRow.Line12 + tP_QRow.Line14 + tP_QRow.Line16;
            tP_QRow.Line20 = Sub(tP_QRow.Line10, tP_QRow.Line18);
            // Line22 is forced to half of Line20 unless box "8876" is checked and the entered
            // value does not exceed that half. With Line20 at 10000, the half is 5000: an entered
            // 3000 with the box checked stays, while 7000 becomes 5000.
            double halfAmount = DolMultiply(tP_QRow.Line20, 0.5);
            if (!IsChecked(tP_QRow, "8876") || tP_QRow.Line22 > halfAmount)
            {
                tP_QRow.Line22 = halfAmount;
            }
            DF.Line245 = tP_QRow.Line22;
            tP_QRow.Line52 = tP_QRow.Line22;
            tP_QRow.Line53 = tP_QRow.Line20;
            double eligibleTotal = 0.0;
            // Only slips with an eligible amount contribute, and each adds its LineJ to the total.
            foreach (TaxQCDataRep.RL2Row row in KF.RL2.Rows)
            {
                if (HasEligibleAmounts(row))
                {
                    eligibleTotal += row.LineJ;
                }
            }
            tP_QRow.Line50_1 = eligibleTotal;
            tP_QRow.Line50 = tP_QRow.Line50_1 + tP_QRow.Line50_2;
            // Line58 prorates Line50 by Line52 over Line53: Line50 1000, Line52 3000 and Line53
            // 10000 give 300. A zero Line53 gives 0 rather than a division by zero.
            if (!Zero(tP_QRow.Line53))
            {
                tP_QRow.Line58 = tP_QRow.Line50 * tP_QRow.Line52 / tP_QRow.Line53;
            }
            else
            {
                tP_QRow.Line58 = 0.0;
            }
            DF.Line451_1 = tP_QRow.Line58;
            // The spouse SIN is copied only when present, so a missing SIN leaves the stored Line4
            // unchanged.
            if (!userInfo.IsSpouseSINNull())
            {
                tP_QRow.Line4 = userInfo.SpouseSIN;
            }
        }

        public bool RequireSR
        {
            get
            {
                // Each read of this property rewrites CF.Line34P from CF.Line34, so it changes
                // data as well as returning a flag.
                CF.Line34P = CF.Line34;
                bool required;
                // The property is true when any of CF.Line26, Line24, Line30 or Line31 is
                // non-zero; otherwise CF.Line44 decides.
                if (!Nzero(CF.Line26) && !Nzero(CF.Line24) && !Nzero(CF.Line30) && !Nzero(CF.Line31))
                {
                    required = Nzero(CF.Line44);
                }
                else
                {
                    required = true;
                }
                // A non-zero CF.Line38 also makes it true, but in that case Line34P is zeroed with
                // notifications disabled for that single write.
                if (!required && Nzero(CF.Line38))
                {
                    engMgr.DisableNotification = true;
                    CF.Line34P = 0.0;
                    engMgr.DisableNotification = false;
                    return true;
                }
                return required;
            }
        }

        private DataTable FilterAnnexeR(QCNetfileDS.AnnexeRDataTable annexeR)
        {
            TaxQCDataRep.TP_LRow tP_LRow = (TaxQCDataRep.TP_LRow)KF.TP_L.Rows[rowId];
            // Blanking is done on a copy, so the table passed in is left unchanged.
            DataTable dataTable = ((DataTable)annexeR).Copy();
            // Filtering applies only when TP_L Line27 and Line40 are both zero, or when CF.Line32
            // is zero. Rows with ID up to 3048 are blanked when CF.Line12 and Line24 are zero, and
            // rows above 3048 when CF.Line44 and Line32 are zero.
            if ((Zero(tP_LRow.Line27) && Zero(tP_LRow.Line40)) || Zero(CF.Line32))
            {
                if (Zero(CF.Line12) && Zero(CF.Line24))
                {
                    foreach (QCNetfileDS.AnnexeRRow row3 in dataTable.Rows)
                    {
                        if (row3.ID <= 3048)
                        {
                            row3._Table = "";
                            row3.Col = "";
                        }
                    }
                }
                if (Zero(CF.Line44) && Zero(CF.Line32))
                {
                    foreach (QCNetfileDS.AnnexeRRow row in dataTable.Rows)
                    {
                        if (row.ID > 3048)
                        {
                            row._Table = "";
                            row.Col = "";
                        }
                    }
                }
            }
            // AcceptChanges marks every row of the copy as unchanged, so the blanked values carry
            // no pending edits; all rows stay in the table, only _Table and Col are emptied.
            dataTable.AcceptChanges();
            return dataTable;
        }
    }
}
