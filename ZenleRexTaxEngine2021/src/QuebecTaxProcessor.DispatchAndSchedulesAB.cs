/*
 * Routes edits of provincial tables to the matching recalculation in QuebecTaxProcessor, and holds
 * the calculations for two schedules stored in TP_A and TP_B rows. HandleProvincialTax compares
 * the changed table name, and sometimes the column, against names from MU.R. It calls slip
 * handlers, refreshes the linked spouse engine, and returns true when it has run a recalculation
 * for that table. JER totals three person lists of TP_A into L367_22, L367_29 and L367_56, writes
 * their sum to DF.Line367, and totals a fourth list into DF.Line398_1. GGR fills BF line by line
 * from DF, spouse data in JF and YF, federal medical expense lines and AdjustedFamilyIncome, and
 * RequireSA and RequireSB test the totals these two write.
 */
using System;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
        /// <summary>
        /// The checks run top to bottom and the slip branches do not return, so one call can run a
        /// slip handler and then a returning branch. For example, a table equal to MU.R(21566) with
        /// column MU.R(3901) runs HandleRL2Update; that name is also in BE, so ProcessP428 runs
        /// next and the method returns true.
        /// </summary>
        public override bool HandleProvincialTax(string tableName, string colName, int rownumb)
        {
            // BE is built on the first call only and reused afterwards. It is the list of table
            // names that end in ProcessP428 and a true result.
            if (BE == null)
            {
                BE = new StringCollection();
                BE.Add(global::A.MU.R(24641));
                BE.Add(global::A.MU.R(9089));
                BE.Add(global::A.MU.R(21129));
                BE.Add(global::A.MU.R(21052));
                BE.Add(global::A.MU.R(20965));
                BE.Add(global::A.MU.R(15631));
                BE.Add(global::A.MU.R(21003));
                BE.Add(global::A.MU.R(20974));
                BE.Add(global::A.MU.R(20994));
                BE.Add(global::A.MU.R(21070));
                BE.Add(global::A.MU.R(21034));
                BE.Add(global::A.MU.R(21043));
                BE.Add(global::A.MU.R(15118));
                BE.Add(global::A.MU.R(21061));
                BE.Add(global::A.MU.R(24652));
                BE.Add(global::A.MU.R(15127));
                BE.Add(global::A.MU.R(21079));
                BE.Add(global::A.MU.R(17677));
                BE.Add(global::A.MU.R(21088));
                BE.Add(global::A.MU.R(21097));
                BE.Add(global::A.MU.R(21113));
                BE.Add(global::A.MU.R(24661));
                BE.Add(global::A.MU.R(3912));
                BE.Add(global::A.MU.R(21566));
                BE.Add(global::A.MU.R(21573));
                BE.Add(global::A.MU.R(24670));
                BE.Add(global::A.MU.R(23997));
                BE.Add(global::A.MU.R(23946));
                BE.Add(global::A.MU.R(24677));
                BE.Add(global::A.MU.R(24684));
                BE.Add(global::A.MU.R(22924));
                BE.Add(global::A.MU.R(24691));
                BE.Add(global::A.MU.R(24030));
                BE.Add(global::A.MU.R(24700));
                BE.Add(global::A.MU.R(21580));
                BE.Add(global::A.MU.R(23966));
                BE.Add(global::A.MU.R(24709));
                BE.Add(global::A.MU.R(24718));
                BE.Add(global::A.MU.R(17740));
                BE.Add(global::A.MU.R(20913));
                BE.Add(global::A.MU.R(20926));
                BE.Add(global::A.MU.R(20939));
                BE.Add(global::A.MU.R(20952));
                BE.Add(global::A.MU.R(23113));
                BE.Add(global::A.MU.R(23145));
                BE.Add(global::A.MU.R(23203));
                BE.Add(global::A.MU.R(24739));
                BE.Add(global::A.MU.R(23359));
                BE.Add(global::A.MU.R(23400));
                BE.Add(global::A.MU.R(24754));
                BE.Add(global::A.MU.R(24769));
                BE.Add(global::A.MU.R(24792));
                BE.Add(global::A.MU.R(24819));
                BE.Add(global::A.MU.R(20304));
                BE.Add(global::A.MU.R(24834));
                BE.Add(global::A.MU.R(20061));
                BE.Add(global::A.MU.R(24845));
                BE.Add(global::A.MU.R(19671));
                BE.Add(global::A.MU.R(24858));
                BE.Add(global::A.MU.R(24869));
                BE.Add(global::A.MU.R(24886));
                BE.Add(global::A.MU.R(24901));
                BE.Add(global::A.MU.R(20238));
                BE.Add(global::A.MU.R(24918));
                BE.Add(global::A.MU.R(24935));
                BE.Add(global::A.MU.R(24952));
                BE.Add(global::A.MU.R(24967));
                BE.Add(global::A.MU.R(24978));
                BE.Add(global::A.MU.R(24987));
                BE.Add(global::A.MU.R(20098));
                BE.Add(global::A.MU.R(22521));
                BE.Add(global::A.MU.R(25008));
                BE.Add(global::A.MU.R(17772));
                BE.Add(global::A.MU.R(25029));
                BE.Add(global::A.MU.R(25050));
                BE.Add(global::A.MU.R(25069));
                BE.Add(global::A.MU.R(17621));
                BE.Add(global::A.MU.R(25090));
                BE.Add(global::A.MU.R(25109));
            }
            // The four slip tables react only to the one column name MU.R(3901); edits to other
            // columns of these tables skip their handlers and reach the BE test below.
            if (tableName.Equals(global::A.MU.R(21566)))
            {
                if (colName.Equals(global::A.MU.R(3901)))
                {
                    HandleRL2Update();
                }
            }
            if (tableName.Equals(global::A.MU.R(21573)))
            {
                if (colName.Equals(global::A.MU.R(3901)))
                {
                    HandleT5Change();
                }
            }
            if (tableName.Equals(global::A.MU.R(23997)))
            {
                if (colName.Equals(global::A.MU.R(3901)))
                {
                    HandleT5007Change();
                }
            }
            if (tableName.Equals(global::A.MU.R(22924)))
            {
                if (colName.Equals(global::A.MU.R(3901)))
                {
                    HandleT3Change();
                }
            }
            // HQR runs for this table whatever the column. The name is also in BE, so ProcessP428
            // follows.
            if (tableName.Equals(global::A.MU.R(3912)))
            {
                HQR();
            }
            // MW is true while ProcessP428 and the spouse refresh run, so a nested call made
            // during them skips this block. Because MU.R(21088) is also in BE, ProcessP428 then
            // runs a second time below for the same table.
            if (!MW)
            {
                if (tableName.Equals(global::A.MU.R(21088)))
                {
                    MW = true;
                    ProcessP428();
                    if (engMgr.IsLinkedReturns)
                    {
                        // With linked returns, the spouse engine recomputes the same table, so
                        // both returns see the new result.
                        engMgr.SpouseEngineMgr.RefreshTable(global::A.MU.R(21088));
                    }
                }
            }
            // Clearing MW here means the guard lasts only for the block above, not across later
            // calls.
            MW = false;
            // The BE test comes before the single-name branches, so a name in BE never reaches
            // them.
            if (BE.Contains(tableName))
            {
                ProcessP428();
                return true;
            }
            // For these two names, the processor for MU.R(40) at rownumb recomputes its form
            // first. The `as` cast gives null when that processor is not a TP80Processor, and then
            // only ProcessP428 runs.
            if (tableName == global::A.MU.R(25126) || tableName == global::A.MU.R(25137))
            {
                TP80Processor tp80Processor = engMgr.GetProcessor(global::A.MU.R(40), rownumb) as TP80Processor;
                if (tp80Processor != null)
                {
                    tp80Processor.LocalProcessForm();
                }
                ProcessP428();
                return true;
            }
            // OAR runs alone here, with no ProcessP428 afterwards, unlike the GAR branch below.
            if (tableName == global::A.MU.R(20983))
            {
                OAR();
                return true;
            }
            if (tableName == global::A.MU.R(25150))
            {
                GAR();
                ProcessP428();
                return true;
            }
            if (tableName == global::A.MU.R(25161))
            {
                QGR();
                return true;
            }
            if (tableName == global::A.MU.R(25178))
            {
                UGR();
                return true;
            }
            // False only means that no returning branch matched; a slip handler or HQR may already
            // have run above.
            return false;
        }

        /// <summary>
        /// Slip data is refreshed once loading ends, so values computed during loading start from
        /// current slips.
        /// </summary>
        protected override void OnEndLoading()
        {
            RefreshSlipData();
        }

        /// <summary>
        /// RefreshSlipData runs before the base income pass so that the base reads slip totals that
        /// match the slip rows.
        /// </summary>
        protected override void ProcessIncome(bool processAll)
        {
            RefreshSlipData();
            base.ProcessIncome(processAll);
        }

        /// <summary>
        /// Reading this property also rewrites the split name fields of every TP_A_C row before the
        /// test, so each read changes those rows.
        /// </summary>
        public bool RequireSA
        {
            get
            {
                TaxQCDataRep.TP_ARow scheduleA = (TaxQCDataRep.TP_ARow)KF.TP_A.Rows[rowId];
                foreach (TaxQCDataRep.TP_A_CRow partCRow in KF.TP_A_C.Rows)
                {
                    if (partCRow.IsFnameNull())
                    {
                        partCRow.L31_1 = "";
                    }
                    else
                    {
                        string firstName = partCRow.Fname;
                        // Names longer than 10 characters are split. For example, a 16-character
                        // name puts its first 10 characters in L31_1 and the next 4 in L31_2 (the
                        // second part is capped at 4), and the last 2 characters are dropped.
                        if (firstName.Length <= 10)
                        {
                            partCRow.L31_1 = firstName;
                            partCRow.L31_2 = "";
                        }
                        else
                        {
                            int extraLength = firstName.Length - 10;
                            if (extraLength > 4) extraLength = 4;
                            partCRow.L31_1 = firstName.Substring(0, 10);
                            partCRow.L31_2 = firstName.Substring(10, extraLength);
                        }
                    }

                    if (partCRow.IsLnameNull())
                    {
                        partCRow.L32_1 = "";
                    }
                    else
                    {
                        string lastName = partCRow.Lname;
                        // The last name is split the same way into L32_1 and L32_2.
                        if (lastName.Length <= 10)
                        {
                            partCRow.L32_1 = lastName;
                            partCRow.L32_2 = "";
                        }
                        else
                        {
                            int extraLength = lastName.Length - 10;
                            if (extraLength > 4) extraLength = 4;
                            partCRow.L32_1 = lastName.Substring(0, 10);
                            partCRow.L32_2 = lastName.Substring(10, extraLength);
                        }
                    }
                }
                // The result depends on the three subtotals written by JER and on DF.Line398_1, so
                // it reflects the last JER run.
                if (Nzero(scheduleA.L367_22) || Nzero(scheduleA.L367_29) || Nzero(scheduleA.L367_56) || Nzero(DF.Line398_1))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Resets each total and UW, then walks the lists in a fixed order. Part B must run before
        /// part C because part C reads the UW count that part B builds. The three subtotals then
        /// feed DF.Line367, and part D feeds DF.Line398_1.
        /// </summary>
        private void JER()
        {
            TaxQCDataRep.TP_ARow scheduleA = (TaxQCDataRep.TP_ARow)KF.TP_A.Rows[rowId];
            scheduleA.L367_22 = 0;
            UW = 0;
            foreach (TaxQCDataRep.TP_A_ARow partARow in KF.TP_A_A.Rows)
            {
                // Line7 is clamped at RW in the stored row itself, so the user's entry above RW is
                // replaced.
                if (partARow.Line7 > RW)
                {
                    partARow.Line7 = RW;
                }

                // Age stays -1 unless Dob has exactly 8 characters and its first four parse as a
                // number. Age is the year coded in the method minus that birth year, so the birth
                // month plays no part in it.
                int age = -1;
                if (!partARow.IsDobNull())
                {
                    if (partARow.Dob.Length == 8)
                    {
                        int birthYear = 0;
                        if (int.TryParse(partARow.Dob.Substring(0, 4), out birthYear))
                        {
                            age = 2021 - birthYear;
                        }
                    }
                }

                // Part A takes only rows with both names and a known age under 18. Rejected rows
                // have their computed lines zeroed so that old results do not stay in the total.
                if (partARow.IsFnameNull() || string.IsNullOrEmpty(partARow.Fname) || partARow.IsLnameNull() || string.IsNullOrEmpty(partARow.Lname) || age == -1 || age >= 18)
                {
                    partARow.Line14 = 0;
                    partARow.Line18 = 0;
                    partARow.Line20 = 0;
                    partARow.Line21 = 0;
                    continue;
                }

                partARow.Line14 = partARow.Line10 + partARow.Line12;
                partARow.Line18 = Sub(partARow.Line14, partARow.Line16);
                partARow.Line21 = Sub(partARow.Line7, partARow.Line18);
                scheduleA.L367_22 += partARow.Line21;
            }

            // Part B takes only named rows with a known age of 18 or more. Rejected rows are
            // skipped without being zeroed.
            scheduleA.L367_29 = 0;
            foreach (TaxQCDataRep.TP_A_BRow partBRow in KF.TP_A_B.Rows)
            {
                int age = -1;
                if (!partBRow.IsDobNull())
                {
                    if (partBRow.Dob.Length == 8)
                    {
                        int birthYear = 0;
                        if (int.TryParse(partBRow.Dob.Substring(0, 4), out birthYear))
                        {
                            age = 2021 - birthYear;
                        }
                    }
                }

                if (partBRow.IsFnameNull() || string.IsNullOrEmpty(partBRow.Fname) || partBRow.IsLnameNull() || string.IsNullOrEmpty(partBRow.Lname) || age == -1 || age < 18)
                {
                    continue;
                }

                scheduleA.L367_29 += partBRow.Line28;
                // UW counts the part B rows whose Line28 passes Nzero; part C uses that count to
                // look for people already claimed here.
                if (Nzero(partBRow.Line28))
                    UW++;
            }

            scheduleA.L367_56 = 0;
            foreach (TaxQCDataRep.TP_A_CRow partCRow in KF.TP_A_C.Rows)
            {
                // Line37 is set on every part C row before the eligibility test, from SW scaled by
                // ProrateFactor.
                partCRow.Line37 = DolMultiply(SW, ProrateFactor);
                int age = -1;
                if (!partCRow.IsDobNull())
                {
                    if (partCRow.Dob.Length == 8)
                    {
                        int birthYear = 0;
                        if (int.TryParse(partCRow.Dob.Substring(0, 4), out birthYear))
                        {
                            age = 2021 - birthYear;
                        }
                    }
                }

                // Part C uses the same adult test as part B, and it zeroes the computed lines of
                // rejected rows.
                if (partCRow.IsFnameNull() || string.IsNullOrEmpty(partCRow.Fname) || partCRow.IsLnameNull() || string.IsNullOrEmpty(partCRow.Lname) || age == -1 || age < 18)
                {
                    partCRow.Line41 = 0;
                    partCRow.Line46 = 0;
                    partCRow.Line50 = 0;
                    partCRow.Line52 = 0;
                    partCRow.Line54 = 0;
                    continue;
                }

                // When UW is nonzero, a part C row whose first and last names both exactly equal
                // (case-sensitive) those of a named part B row is zeroed and skipped. The match
                // does not check that row's own Line28.
                if (UW != 0)
                {
                    bool alreadyClaimed = false;
                    foreach (TaxQCDataRep.TP_A_BRow partBRow in KF.TP_A_B.Rows)
                    {
                        if (!partBRow.IsFnameNull())
                        {
                            if (!string.IsNullOrEmpty(partBRow.Fname))
                            {
                                if (!partBRow.IsLnameNull())
                                {
                                    if (!string.IsNullOrEmpty(partBRow.Lname))
                                    {
                                        if (partCRow.Fname.Equals(partBRow.Fname))
                                        {
                                            if (partCRow.Lname.Equals(partBRow.Lname))
                                            {
                                                partCRow.Line41 = 0;
                                                partCRow.Line46 = 0;
                                                partCRow.Line50 = 0;
                                                partCRow.Line52 = 0;
                                                partCRow.Line54 = 0;
                                                alreadyClaimed = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (alreadyClaimed)
                        continue;
                }

                // Line40 is nonzero only when the age is exactly 18; it is the birth month from
                // Dob characters 5–6 times AW. For example, a month of 03 gives 3 × AW. Dob is
                // known to have 8 characters here because age is not -1.
                partCRow.Line40 = 0;
                if (age == 18)
                {
                    int birthMonth = 0;
                    if (int.TryParse(partCRow.Dob.Substring(4, 2), out birthMonth))
                    {
                        partCRow.Line40 = birthMonth * AW;
                    }
                }

                partCRow.Line41 = Sub(partCRow.Line37, partCRow.Line40);
                partCRow.Line46 = partCRow.Line42 + partCRow.Line44;
                partCRow.Line50 = Sub(partCRow.Line46, partCRow.Line48);
                partCRow.Line54 = Sub(partCRow.Line41, partCRow.Line50);
                scheduleA.L367_56 += partCRow.Line54;
            }

            DF.Line367 = scheduleA.L367_22 + scheduleA.L367_29 + scheduleA.L367_56;
            DF.Line398_1 = 0;
            // Part D counts Line65 for each row that has both names, with no age test.
            foreach (TaxQCDataRep.TP_A_DRow partDRow in KF.TP_A_D.Rows)
            {
                if (!partDRow.IsFnameNull())
                {
                    if (!string.IsNullOrEmpty(partDRow.Fname))
                    {
                        if (!partDRow.IsLnameNull())
                        {
                            if (!string.IsNullOrEmpty(partDRow.Lname))
                            {
                                DF.Line398_1 += partDRow.Line65;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when any of these five BF lines, or DF.Line361 or DF.Line381 written by GGR, passes
        /// Nzero.
        /// </summary>
        public bool RequireSB
        {
            get
            {
                if (Nzero(BF.Line33) || Nzero(BF.Line36) || Nzero(BF.Line30) || Nzero(BF.Line22) || Nzero(BF.Line50) || Nzero(DF.Line361) || Nzero(DF.Line381))
                    return true;
                return false;
            }
        }

        private void GGR()
        {
            BF.Line10 = DF.Line275 + DF.Line19;
            BF.Line12 = DF.Line51;
            BF.Line14 = BF.Line10 + BF.Line12;
            BF.Line16 = QW;
            BF.Line18 = Sub(BF.Line14, BF.Line16);
            // When VF holds and the current edit is table MU.R(20965), column MU.R(3849), the
            // spouse engine recomputes that table.
            if (VF)
            {
                if (ProcessingTableName.Equals(global::A.MU.R(20965)))
                {
                    if (ProcessingColName.Equals(global::A.MU.R(3849)))
                    {
                        engMgr.SpouseEngineMgr.RefreshTable(global::A.MU.R(20965));
                    }
                }
            }

            // Line20 gets FW only when box MU.R(25187) is checked, the taxpayer is unmarried or
            // box MU.R(25198) is checked, and the DF/RG test below passes. Line21 is zeroed first
            // and set only when box MU.R(25209) is also checked and the taxpayer is unmarried.
            bool isMarried = IsQcMaried;
            BF.Line21 = 0;
            bool livingAloneApplies = false;
            if (IsChecked(BF, global::A.MU.R(25187)))
            {
                if (!isMarried || IsChecked(BF, global::A.MU.R(25198)))
                {
                    // A null DF.Line13 passes the test alone. An empty DF.Line13 passes only if
                    // RG.Line57 is also null or empty.
                    if (DF.IsLine13Null() || (DF.Line13.Equals("") && (RG.IsLine57Null() || RG.Line57.Equals(""))))
                    {
                        BF.Line20 = FW;
                        if (IsChecked(BF, global::A.MU.R(25209)) && !isMarried)
                        {
                            BF.Line21 = Sub(GW, EW * BF.Line21_1);
                        }
                        livingAloneApplies = true;
                    }
                }
            }

            if (!livingAloneApplies)
            {
                BF.Line20 = 0;
            }

            if (UserAge() >= 65)
            {
                BF.Line22 = WW;
            }
            else
            {
                BF.Line22 = 0;
            }

            if (IsQcMaried && SpouseAge() >= 65)
            {
                BF.Line23 = TW;
            }
            else
            {
                BF.Line23 = 0;
            }

            // Line33 is zeroed for an unmarried taxpayer. For a married taxpayer it keeps its
            // stored value unless it is refilled from SPValue further down.
            if (!IsQcMaried)
            {
                BF.Line33 = 0;
            }

            // Part 1 is computed only when DF.Line122 or DF.Line123 passes Nzero. splitAmount is
            // Line10_2 × (Line22 / Line20) of a schedule Q row, and the ratio is 0 when Line22
            // fails Nzero. For example, 1000 × (300 / 1200) = 250.
            if (Nzero(DF.Line122) || Nzero(DF.Line123))
            {
                TaxQCDataRep.TP_D250Row line250Row = (TaxQCDataRep.TP_D250Row)KF.TP_D250.Rows[0];
                TaxQCDataRep.TP_D297Row line297Row = (TaxQCDataRep.TP_D297Row)KF.TP_D297.Rows[0];
                TaxQCDataRep.TP_QRow scheduleQ = (TaxQCDataRep.TP_QRow)KF.TP_Q.Rows[0];
                double splitAmount = 0;
                bool splitFromUser = false;
                if (Nzero(scheduleQ.Line10_2))
                {
                    double ratio = 0;
                    if (Nzero(scheduleQ.Line22))
                    {
                        ratio = scheduleQ.Line22 / scheduleQ.Line20;
                    }

                    splitAmount = scheduleQ.Line10_2 * ratio;
                    splitFromUser = true;
                }

                // When VF holds and the spouse's schedule Q has a Line10_2, the spouse's split
                // replaces the taxpayer's, and splitFromUser becomes false.
                if (VF)
                {
                    TaxQCDataRep.TP_QRow spouseScheduleQ = (TaxQCDataRep.TP_QRow)JF.TP_Q.Rows[0];
                    if (Nzero(spouseScheduleQ.Line10_2))
                    {
                        double ratio = 0;
                        if (Nzero(spouseScheduleQ.Line22))
                        {
                            ratio = spouseScheduleQ.Line22 / spouseScheduleQ.Line20;
                        }

                        splitAmount = spouseScheduleQ.Line10_2 * ratio;
                        splitFromUser = false;
                    }
                }

                // A split from the spouse is removed from Line1_1, while Line1_6 removes
                // splitAmount from DF.Line245 in every case. Line1_3 and Line1_4 are not set here
                // and enter Line1_7 as stored.
                BF.Line1_1 = Sub(DF.Line122 + DF.Line123, !splitFromUser ? splitAmount : 0);
                BF.Line1_2 = line250Row.L04;
                BF.Line1_5 = line297Row.Line9 + line297Row.Line12 + line297Row.Line18;
                BF.Line1_6 = Sub(DF.Line245, splitAmount);
                BF.Line1_7 = BF.Line1_2 + BF.Line1_3 + BF.Line1_4 + BF.Line1_5 + BF.Line1_6;
                BF.Line1_8 = Sub(BF.Line1_1, BF.Line1_7);
                // Line1_9 is Line1_8 scaled by KW, and it is replaced by JW when
                // DblGreater(Line1_9, JW) holds.
                BF.Line1_9 = DolMultiplyQC(BF.Line1_8, KW);
                if (DblGreater(BF.Line1_9, JW))
                {
                    BF.Line1_9 = JW;
                }
            }
            else
            {
                BF.Line1_1 = 0;
                BF.Line1_2 = 0;
                BF.Line1_3 = 0;
                BF.Line1_4 = 0;
                BF.Line1_5 = 0;
                BF.Line1_6 = 0;
                BF.Line1_7 = 0;
                BF.Line1_8 = 0;
                BF.Line1_9 = 0;
            }

            if (VF)
            {
                if (Nzero(YF.Line122) || Nzero(YF.Line123))
                {
                    TaxQCDataRep.TP_D250Row line250Row = (TaxQCDataRep.TP_D250Row)JF.TP_D250.Rows[0];
                    TaxQCDataRep.TP_D297Row line297Row = (TaxQCDataRep.TP_D297Row)JF.TP_D297.Rows[0];
                    TaxQCDataRep.TP_QRow scheduleQ = (TaxQCDataRep.TP_QRow)JF.TP_Q.Rows[0];
                    TaxQCDataRep.TP_BRow spouseScheduleB = (TaxQCDataRep.TP_BRow)JF.TP_B.Rows[0];
                    TaxQCDataRep.TP_QRow userScheduleQ = (TaxQCDataRep.TP_QRow)KF.TP_Q.Rows[0];
                    double splitAmount = 0;
                    bool splitFromSpouse = false;
                    if (Nzero(userScheduleQ.Line10_2))
                    {
                        double ratio = 0;
                        if (Nzero(userScheduleQ.Line22))
                        {
                            ratio = userScheduleQ.Line22 / userScheduleQ.Line20;
                        }

                        splitAmount = userScheduleQ.Line10_2 * ratio;
                        splitFromSpouse = false;
                    }

                    if (Nzero(scheduleQ.Line10_2))
                    {
                        double ratio = 0;
                        if (Nzero(scheduleQ.Line22))
                        {
                            ratio = scheduleQ.Line22 / scheduleQ.Line20;
                        }

                        splitAmount = scheduleQ.Line10_2 * ratio;
                        splitFromSpouse = true;
                    }

                    BF.Line2_1 = Sub(YF.Line122 + YF.Line123, !splitFromSpouse ? splitAmount : 0);
                    BF.Line2_2 = line250Row.L04;
                    BF.Line2_3 = spouseScheduleB.Line1_3;
                    BF.Line2_4 = spouseScheduleB.Line1_4;
                    BF.Line2_5 = line297Row.Line9 + line297Row.Line12 + line297Row.Line18;
                    BF.Line2_6 = Sub(YF.Line245, splitAmount);
                }
                else
                {
                    BF.Line2_1 = 0;
                    BF.Line2_2 = 0;
                    BF.Line2_3 = 0;
                    BF.Line2_4 = 0;
                    BF.Line2_5 = 0;
                    BF.Line2_6 = 0;
                    BF.Line2_7 = 0;
                    BF.Line2_8 = 0;
                    BF.Line2_9 = 0;
                }
            }
            else if (!IsQcMaried)
            {
                BF.Line2_1 = 0;
                BF.Line2_2 = 0;
                BF.Line2_3 = 0;
                BF.Line2_4 = 0;
                BF.Line2_5 = 0;
                BF.Line2_6 = 0;
            }

            BF.Line2_7 = BF.Line2_2 + BF.Line2_3 + BF.Line2_4 + BF.Line2_5 + BF.Line2_6;
            BF.Line2_8 = Sub(BF.Line2_1, BF.Line2_7);
            BF.Line2_9 = DolMultiplyQC(BF.Line2_8, KW);
            if (DblGreater(BF.Line2_9, JW))
            {
                BF.Line2_9 = JW;
            }

            BF.Line27 = BF.Line1_9;
            BF.Line28 = BF.Line2_9;
            BF.Line30 = BF.Line20 + BF.Line21 + BF.Line22 + BF.Line23 + BF.Line27 + BF.Line28;
            BF.Line31 = DolMultiply(BF.Line18, ZW);
            BF.Line32 = Sub(BF.Line30, BF.Line31);
            // With linked returns and box MU.R(19684) unchecked, Line33 is read from the spouse's
            // value through SPValue before Line34 is derived.
            if (IsLinked)
                if (!IsChecked(BF, global::A.MU.R(19684)))
                {
                    BF.Line33 = SPValue(global::A.MU.R(9089), global::A.MU.R(25220));
                }

            BF.Line34 = Sub(BF.Line32, BF.Line33);
            DF.Line361 = BF.Line34;
            if (Zero(BF.Line30))
            {
                BF.Line31 = 0;
            }

            // L36_2 adds the MU.R(23640) amounts of the RL1 slips and the MU.R(15205) amounts of
            // the RL22 rows.
            BF.L36_2 = GetMultiValue(engMgr.DataCache.RL1, global::A.MU.R(23640))
                + GetMultiValue(KF.RL22, global::A.MU.R(15205));

            BF.L36_1 = userFederalTax.Line330;
            // Each federal attendant amount is capped at MedicalExpAtt unless its box is checked.
            // Van and moving amounts are always capped at their own limits, and Line330_O enters
            // in full. An attendant amount above the limit with its box unchecked adds only the
            // limit.
            double attendantLimit = TaxGlobalContants.MedicalExpAtt;
            double vanLimit = TaxGlobalContants.MedicalExpVan;
            double movingLimit = TaxGlobalContants.MedicalExpMov;
            bool firstAttendantChecked = IsChecked(userFederalTax, global::A.MU.R(25235));
            bool secondAttendantChecked = IsChecked(userFederalTax, global::A.MU.R(25250));
            BF.L36_1 = (userFederalTax.Line330_A > attendantLimit && !firstAttendantChecked ? attendantLimit : userFederalTax.Line330_A)
                + (userFederalTax.Line330_A2 > attendantLimit && !secondAttendantChecked ? attendantLimit : userFederalTax.Line330_A2);

            BF.L36_1 += (userFederalTax.Line330_V > vanLimit ? vanLimit : userFederalTax.Line330_V) + (userFederalTax.Line330_V2 > vanLimit ? vanLimit : userFederalTax.Line330_V2);
            BF.L36_1 += (userFederalTax.Line330_M > movingLimit ? movingLimit : userFederalTax.Line330_M) + (userFederalTax.Line330_M2 > movingLimit ? movingLimit : userFederalTax.Line330_M2);
            BF.L36_1 += userFederalTax.Line330_O;

            BF.L36_1 += GetMultiValue(engMgr.DataCache.T4, global::A.MU.R(23612))
                            + GetMultiValue(engMgr.DataCache.UserT4A, global::A.MU.R(23625));
            // Line36 reduces L36_1 through L36_3 plus RG.Line98 by L36_4, then adds the federal
            // Line330_DP and Line330_PS.
            BF.Line36 = Sub(BF.L36_1 + BF.L36_2 + BF.L36_3 + RG.Line98, BF.L36_4);
            BF.Line36 += userFederalTax.Line330_DP;
            BF.Line36 += userFederalTax.Line330_PS;

            // CW keeps an entered Line330_TP that was cut down, so it can come back when Line36
            // grows. For example, with TP 5000 and Line36 3000 (not loading), CW becomes 5000, TP
            // becomes 3000 and Line36 ends at 0. Next time, if Line36 is 6000, TP is restored to
            // 5000, CW is cleared and Line36 ends at 1000.
            if (CW > userFederalTax.Line330_TP)
            {
                userFederalTax.Line330_TP = CW;
            }

            // While the engine is loading, TP is never cut and CW is cleared.
            if (userFederalTax.Line330_TP > BF.Line36 && !engMgr.Loading)
            {
                if (CW < userFederalTax.Line330_TP)
                {
                    CW = userFederalTax.Line330_TP;
                }

                userFederalTax.Line330_TP = BF.Line36;
            }
            else
            {
                CW = 0;
            }

            BF.Line36 -= userFederalTax.Line330_TP;
            if (BF.Line36 < 0)
            {
                BF.Line36 = 0;
            }

            if (BF.Line36 > 0)
            {
                BF.Line37 = BF.Line14;
                BF.Line39 = DolMultiply(BF.Line37, VW);
                BF.Line40 = Sub(BF.Line36, BF.Line39);
                DF.Line381 = BF.Line40;
            }
            else
            {
                BF.Line37 = BF.Line39 = BF.Line40 = DF.Line381 = 0;
            }

            BF.Line36N = BF.Line36;
            BF.Line46 = OW;
            bool supplementCalculated = false;
            if (!IsChecked(BF, global::A.MU.R(25267)))
            {
                if (BF.Line14 <= DW)
                {
                    if (UserAge() >= 18)
                    {
                        if (AdjustedFamilyIncome > YW)
                        {
                            if (IsQCResidentOnDec31)
                            {
                                TaxQCDataRep.TP_D250Row line250Row = (TaxQCDataRep.TP_D250Row)KF.TP_D250.Rows[0];
                                BF.Line41 = BF.Line40;
                                BF.Line42 = line250Row.L07;
                                BF.Line43 = BF.Line41 + BF.Line42;
                                BF.Line44 = DolMultiply(BF.Line43, NW);
                                if (DblGreater(BF.Line44, PW))
                                {
                                    BF.Line44 = PW;
                                }

                                if (BF.Line44 > 0)
                                {
                                    // The reduction scales by IW the part of Line14 that Sub
                                    // leaves after OW, and Line50 takes that from Line44.
                                    BF.Line45 = BF.Line14;
                                    BF.Line47 = Sub(BF.Line45, BF.Line46);
                                    BF.Line48 = DolMultiply(BF.Line47, IW);
                                    BF.Line50 = Sub(BF.Line44, BF.Line48);
                                }
                                else
                                {
                                    BF.Line45 = BF.Line47 = BF.Line48 = BF.Line50 = 0;
                                }

                                supplementCalculated = true;
                            }
                        }
                    }
                }
            }

            if (!supplementCalculated)
            {
                BF.Line41 = 0;
                BF.Line42 = 0;
                BF.Line43 = 0;
                BF.Line44 = 0;
                BF.Line45 = 0;
                BF.Line47 = 0;
                BF.Line48 = 0;
                BF.Line50 = 0;
            }

            BF.Line41N = BF.Line41;
            BF.Line42N = BF.Line42;
            // At 70 or over, Line64 reduces the stored Line60 by HW, Line67 adds the stored
            // Line66, and Line69 is Line67 scaled by 0.2. The early return skips the zeroing
            // below.
            if (UserAge() >= 70)
            {
                BF.Line62 = HW;
                BF.Line64 = Sub(BF.Line60, BF.Line62);
                BF.Line67 = BF.Line64 + BF.Line66;
                BF.Line69 = DolMultiply(BF.Line67, 0.2);
                return;
            }

            BF.Line62 = BF.Line64 = BF.Line67 = BF.Line69 = 0;
        }

        private double AdjustedFamilyIncome
        {
            get
            {
                TaxQCDataRep.TP_LRow scheduleL = (TaxQCDataRep.TP_LRow)KF.TP_L.Rows[0];
                TaxQCDataRep.TP_D107Row line107Row = (TaxQCDataRep.TP_D107Row)KF.TP_D107.Rows[0];
                TaxQCDataRep.TP_D154Row line154Row = (TaxQCDataRep.TP_D154Row)KF.TP_D154.Rows[0];
                double income = Sub(DF.Line101, DF.Line102) + DF.Line105 + DF.Line107;
                double excludedIncome = line107Row.Line107_2;
                double deductions = DF.Line205 + DF.Line207;
                double totalReductions = excludedIncome + deductions;
                double netIncome = Sub(income, totalReductions);
                double losses = 0;
                // Only schedule L amounts above zero are added; zero or negative lines add
                // nothing. For example, 500 on Line22 and -200 on Line23 add 500.
                if (scheduleL.Line22 > 0)
                {
                    losses += scheduleL.Line22;
                }

                if (scheduleL.Line23 > 0)
                {
                    losses += scheduleL.Line23;
                }

                if (scheduleL.Line24 > 0)
                {
                    losses += scheduleL.Line24;
                }

                if (scheduleL.Line25 > 0)
                {
                    losses += scheduleL.Line25;
                }

                if (scheduleL.Line26 > 0)
                {
                    losses += scheduleL.Line26;
                }

                double firstAddition = line154Row.Line2;
                double secondAddition = line154Row.Line12;
                return netIncome + losses + firstAddition + secondAddition;
            }
        }
    }
}
