/*
 * Imports tax data items into the current return. CanApply rejects some item types with a
 * language-chosen message, IsAlreadyApplied looks for an equal existing entry, and Apply writes
 * the item. Apply dispatches on the item's YO type: slip types are copied field by field through a
 * definition table, contribution and pension types append named amount rows to the PH, PI or PP
 * tables, and limit types update the UserSchedule7 row and recompute its deduction split. The
 * duplicate checks rebuild the same names and amounts that the apply methods write, so the two
 * sides must stay in step. Writes go partly through the injected manager and partly through
 * TaxApplication.CurrentEngineManager, and the first Apply on an instance also stamps the
 * estimation time.
 */
using System;
using System.Linq;
using static ZenleRex.TDD.Schema.TDDDataRep;
using System.Data;
using static ZenleRex.TaxEngine2021.TaxDataRep;
using ZenleRex;
using GC = ZenleRex.TDD.Schema.TDDDataRep.GC;

namespace A
{
    /// <summary>
    /// Holds the manager passed in and a per-instance stamp flag; each public method takes one
    /// TaxDataItem and switches on its Type.
    /// </summary>
    class TaxDataImporter
    {


        public enum ImportState
        {
            NotStarted,
            InProgress,
            Completed
        };
        /// <summary>
        /// Manager used for the slip tables, the UserSchedule7, UserNetIncome and RC383 rows, and
        /// the PH, PI and PP row counters.
        /// </summary>
        TaxEngineManager dataManager;
        /// <summary>
        /// False until the first Apply call writes EstimationDateTime; it is never reset, so one
        /// importer stamps the time once.
        /// </summary>
        bool estimationStamped;
        public ImportState State;

        public TaxDataImporter(TaxEngineManager dataManager)
        {
            this.dataManager = dataManager;
            this.estimationStamped = false;
        }

        /// <summary>
        /// Returns false with a message for types that cannot be imported; message stays empty
        /// whenever true is returned.
        /// </summary>
        public bool CanApply(TaxDataItem item, out string message)
        {
            // Each message pair uses its first string when the form language is French, otherwise
            // the second.
            bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            message = "";
            // O, GZ, QZ, LZ, TZ, RZ and EZ are rejected unconditionally; every type not listed
            // falls to default and is accepted.
            switch (item.Type)
            {
                case YO.O:
                    message = isFirstLanguage ? "شما باید حداقل یک مورد برگه T4 کارمند تقبلاتی را درج نمایید." : "You must have at least one tuition T4 slip record";
                    return false;
                case YO.GZ:
                    message = isFirstLanguage ? "شما باید حداقل یک مورد برگه T4E خدمات اضافی روزانه را درج نمایید." : "You must have at least one Supplementary EI T4E slip record";
                    return false;
                case YO.QZ:
                    message = isFirstLanguage ? "شما باید حداقل یک مورد برگه T4E خدمات اضافی سرپرست را درج نمایید" : "You must have at least one Supplementary Babysitter T4E slip record";
                    return false;
                case YO.LZ:
                    message = isFirstLanguage ? "شما باید حداقل یک مورد برگه نفقه T5S را درج نمایید." : "You must have at least one T5S record";
                    return false;
                case YO.TZ:
                    message = isFirstLanguage ? "شما باید حداقل به یکی از برگه های T4E وچه غیرمالیات پرداختنی وارد شده و وستعفی را درج نمایید" : "You must have at least one exempt T4E or EI non-taxable Payment record";
                    return false;
                case YO.RZ:
                    message = isFirstLanguage ? KE.K(586287) : KE.K(586194);
                    return false;
                case YO.EZ:
                    message = isFirstLanguage ? KE.K(586469) : KE.K(586364);
                    return false;
                case YO.BZ:
                    {
                        // BZ is accepted only when the current engine manager's BA equals "VT001";
                        // any other value rejects it.
                        if (!TaxApplication.CurrentEngineManager.BA.Equals("VT001"))
                        {
                            message = isFirstLanguage ? "این قسمت هنوز در دست توسعه است." : "This feature is under development.";
                            return false;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Writes one item by its Type; a type with no case writes nothing but still triggers the
        /// one-time stamp below. Exceptions from the casts, or from methods without their own try
        /// such as ApplyPreviousYear or ApplyCarryForward, propagate to the caller.
        /// </summary>
        public void Apply(TaxDataItem item)
        {
            switch (item.Type)
            {
                // Each slip type pairs with its own TSlipDefinitions table, and IsAlreadyApplied
                // uses the same pairing, so a new slip type needs a case in both switches.
                case YO.V:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4Def);
                    break;

                case YO.Z:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4ADef);
                    break;

                case YO.K:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4EDef);
                    break;

                case YO.A:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4AOASDef);
                    break;

                case YO.M:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4APDef);
                    break;

                case YO.U:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4RSPDef);
                    break;

                case YO.Q:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T4RIFDef);
                    break;

                case YO.L:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T5007Def);
                    break;

                case YO.N:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T3Def);
                    break;

                case YO.B:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T5Def);
                    break;

                case YO.W:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T5008Def);
                    break;

                case YO.D:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T5013Def);
                    break;

                case YO.T:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.T2202Def);
                    break;
                case YO.P:
                    ApplyContributionReceipt((DataRow)item.Data);
                    break;
                case YO.JZ:
                    ApplyPlanContribution((DataRow)item.Data);
                    break;
                case YO.C:
                    ApplySlip((DataRow)item.Data, TSlipDefinitions.RC62Def);
                    break;
                case YO.S:
                    ApplyPreviousYear((DataRow)item.Data);
                    break;

                case YO.E:
                    ApplyCarryForward((DataRow)item.Data);
                    break;

                case YO.R:
                    ApplyDeductionLimit((DataRow)item.Data);
                    break;

                case YO.VZ:
                    ApplySecondaryLimit((DataRow)item.Data);
                    break;

                case YO.KZ:
                    ApplyPensionContribution((DataRow)item.Data);
                    break;

                case YO.FZ:
                    ApplyCharityCredits((DataRowCollection)item.Data);
                    break;
                case YO.XZ:
                    SkipRow((DataRow)item.Data);
                    break;
                case YO.GZ:
                    SkipFirstGroup((DataRowCollection)item.Data);
                    break;
                case YO.QZ:
                    SkipSecondGroup((DataRowCollection)item.Data);
                    break;
                case YO.LZ:
                    SkipThirdGroup((DataRowCollection)item.Data);
                    break;
                case YO.DZ:
                    SkipFourthGroup((DataRowCollection)item.Data);
                    break;


                case YO.BZ:
                    {
                        DataRow sourceRow = (DataRow)item.Data;
                        // Copies the EKYNDKPF value from the source row unchanged into the same
                        // field of T1.
                        TaxApplication.CurrentEngineManager.SetData("T1", "EKYNDKPF", sourceRow["EKYNDKPF"]);
                        break;

                    }

                case YO.AZ:
                    TaxApplication.CurrentEngineManager.SetData("TaxDataRep", "dsStatus", "1");
                    // V is appended only when absent, so applying this type again leaves
                    // TaxSimFlags as it was: "AB" becomes "ABV", and "ABV" stays "ABV".
                    string flags = TaxApplication.CurrentEngineManager.GetString("CustomInfo", "TaxSimFlags");
                    if (!flags.Contains("V"))
                    {
                        flags = flags + "V";
                        TaxApplication.CurrentEngineManager.SetData("CustomInfo", "TaxSimFlags", flags);
                    }
                    break;

                case YO.MZ:
                    DataRow resultRow = ((DataTable)this.dataManager.DM.UserTaxResult).Rows[0];
                    TaxApplication.CurrentEngineManager.SetData("TaxDataRep", "dsStatus", "1");
                    break;

                case YO.IZ:
                    TaxApplication.CurrentEngineManager.SetData("SC514", "dsStatus", "1");
                    break;

                case YO.HZ:
                    TaxApplication.CurrentEngineManager.SetData("T1", "F-CSCVH", ((DataRow)item.Data)["F-CSCVH"]);
                    break;

                case YO.CZ:
                    // Copies OCEDK from the source row into FCCPF09, so the field name differs on
                    // each side.
                    TaxApplication.CurrentEngineManager.SetData("tCharityProvincialTax", "FCCPF09", ((DataRow)item.Data)["OCEDK"]);
                    break;

                case YO.SZ:
                    // Writes the constant "1" and does not read item.Data.
                    TaxApplication.CurrentEngineManager.SetData("T1", "BARCODE_NET_INCOME", "1");
                    break;
            }

            // Runs after every case, so the first Apply call stamps the time whatever the item
            // type; later calls skip it.
            if (!estimationStamped)
            {
                this.estimationStamped = true;
                TaxApplication.CurrentEngineManager.SetData("T1", "EstimationDateTime", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss"));
            }


        }

        /// <summary>
        /// Checks for an equal entry only for slip types, P, JZ and KZ; every other type returns
        /// false and is never reported as applied.
        /// </summary>
        public bool IsAlreadyApplied(TaxDataItem item)
        {
            switch (item.Type)
            {
                case YO.V:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4Def);

                case YO.Z:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4ADef);

                case YO.K:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4EDef);

                case YO.A:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4AOASDef);

                case YO.M:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4APDef);

                case YO.U:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4RSPDef);

                case YO.Q:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T4RIFDef);

                case YO.L:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T5007Def);

                case YO.D:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T5013Def);

                case YO.N:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T3Def);

                case YO.B:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T5Def);

                case YO.W:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T5008Def);

                case YO.T:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.T2202Def);

                case YO.C:
                    return IsSlipApplied((DataRow)item.Data, TSlipDefinitions.RC62Def);
                case YO.P:
                    return IsContributionReceiptApplied((DataRow)item.Data);

                case YO.JZ:
                    return IsPlanContributionApplied((DataRow)item.Data);

                case YO.KZ:
                    return IsPensionContributionApplied((DataRow)item.Data);
                default:
                    return false;
            }

        }

        /// <summary>
        /// Looks for a PP row whose name and amount equal what ApplyPensionContribution would write
        /// for this row.
        /// </summary>
        private bool IsPensionContributionApplied(DataRow row)
        {
            bool applied = false;
            try
            {
                bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
                // If the row is not a GC, contribution is null and reading D throws, which the
                // catch turns into false.
                GC contribution = row as GC;
                // Must match the name written in ApplyPensionContribution character for character,
                // since AllRowsMatch compares names exactly.
                string name = isFirstLanguage ? "محل کسر حق بیمه های بازنشستگی:KEYA" : "KEYA:Registration of Pension Plan Contributions";
                if (this.AllRowsMatch("PP", name, contribution.D))
                {
                    applied = true;
                }
            }
            catch (Exception ex)
            {

            }
            return applied;
        }

        /// <summary>
        /// Returns true when any row in the table has both this name and this exact amount.
        /// An empty table returns false, and any exception returns false.
        /// </summary>
        private bool AllRowsMatch(string tableName, string name, double amount)
        {
            bool matches = false;
            try
            {
                // Each row's ROW_IDX is cast to int and passed back to the engine getters, so name
                // and amount are read through the engine, not from the DataTable row itself.
                DataTable table = TaxApplication.CurrentEngineManager.GetTable(tableName);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    int rowIndex = (int)table.Rows[i]["ROW_IDX"];
                    double rowAmount = TaxApplication.CurrentEngineManager.GetValue(tableName, "AMOUNT_ROS", rowIndex);
                    string rowName = TaxApplication.CurrentEngineManager.GetString(tableName, "NAME_ROS", rowIndex);

                    // Both comparisons are exact: names are compared ordinally and
                    // case-sensitively, amounts as doubles, so 100.0 does not match 100.004.
                    if (name == rowName)
                    {
                        if (amount == rowAmount)
                        {
                            matches = true;
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // A missing table, a ROW_IDX that is not an int, or a failing getter makes the
                // whole search report no match.
                matches = false;
            }

            return matches;
        }

        /// <summary>
        /// Rebuilds the name that ApplyPlanContribution writes, then checks Q against PH and L
        /// against PI; either match is enough.
        /// </summary>
        private bool IsPlanContributionApplied(DataRow row)
        {
            bool applied = false;
            try
            {
                DC contribution = row as DC;
                string name = TaxApplication.taxFormLanguage == TaxFormLanguage.French ? "جزء مسکونی:KEYS" : "KEYS:Registration of Household Insurance";

                // The suffix with M is added only when R() is false and M has more than two
                // characters, mirroring ApplyPlanContribution.
                if (!contribution.R())
                {
                    {
                        if (contribution.M.Length > 2)
                        {
                            name = name + " سایر:" + contribution.M;
                        }
                    }
                }

                // Amounts of zero or less are skipped, since ApplyPlanContribution writes no row
                // for them; with Q 0 and L 50, only PI is searched.
                if (contribution.Q > 0)
                {
                    if (this.AllRowsMatch("PH", name, contribution.Q))
                    {
                        applied = true;
                    }
                }

                if (contribution.L > 0)
                {
                    if (this.AllRowsMatch("PI", name, contribution.L))
                    {
                        applied = true;
                    }
                }

            }
            catch (Exception ex)
            {

            }
            return applied;
        }

        /// <summary>
        /// Rebuilds the receipt name the way ApplyContributionReceipt does, then checks W against
        /// PH and D against PI.
        /// </summary>
        private bool IsContributionReceiptApplied(DataRow row)
        {
            bool applied = false;
            // The cast sits outside the try, but a null result only fails at the MZ call inside
            // it, which yields false.
            CC receipt = row as CC;
            try
            {
                string name = "";
                if (!receipt.MZ())
                {
                    {
                        if (receipt.Q.Length > 2)
                        {
                            name = receipt.Q;
                        }
                    }
                }

                // N is appended with the " , " separator even when name is still empty: with Q too
                // short and N "ABC", the name is " , ABC".
                if (!receipt.GZ())
                {
                    {
                        if (receipt.N.Length > 2)
                        {
                            name = name + " , " + receipt.N;
                        }
                    }
                }

                if (receipt.W > 0)
                {
                    if (this.AllRowsMatch("PH", name, receipt.W))
                    {
                        applied = true;
                    }
                }

                if (receipt.D > 0)
                {
                    if (this.AllRowsMatch("PI", name, receipt.D))
                    {
                        applied = true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return applied;
        }

        /// <summary>
        /// Returns true as soon as one existing row equals the incoming row on every defined field.
        /// Definition column 3 holds field names, row 0 holds the table name, and column 4 marks
        /// "M:I" fields. When the table has no rows, the result stays false.
        /// </summary>
        private bool IsSlipApplied(DataRow row, string[,] definition)
        {
            // matches is reset to true for each existing row, so after the loop it is true only if
            // some row passed every field.
            bool matches = false;
            try
            {
                string value = "";
                string existingValue = "";
                foreach (DataRow existingRow in this.dataManager.GetTable(definition[0, 3]).Rows)
                {
                    value = "";
                    matches = true;

                    // Starts at 1 because definition row 0 holds the table name; with no field
                    // rows, any existing row matches.
                    for (int j = 1; j < definition.GetLength(0); j++)
                    {
                        // The existing value is read before the skip checks, so every defined
                        // field, including ROW_IDX and DEFINITION_TYPE, must exist in the target
                        // table or the catch returns false.
                        existingValue = existingRow[definition[j, 3]].ToString();

                        if (definition[j, 4].Equals("M:I"))
                        {
                            value = MapCode(row[definition[j, 3]].ToString());
                        }

                        else if (definition[j, 3].Equals("ROW_IDX"))
                        {
                            // ApplySlip never copies ROW_IDX or DEFINITION_TYPE, so both are left
                            // out of the comparison.
                            continue;
                        }

                        else if (definition[j, 3].Equals("DEFINITION_TYPE"))
                        {
                            continue;
                        }


                        else
                        {
                            // Values are compared as strings, so a stored double and a source
                            // double match only when their ToString forms are equal.
                            value = row[definition[j, 3]].ToString();
                        }
                        if (existingValue != value)
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (matches)
                    {
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                matches = false;
            }
            return matches;
        }

        private void ApplySlip(DataRow row, string[,] definition)
        {
            try
            {
                DataRow target = NewRow(definition[0, 3]);
                // Each field has its own try, so a bad value skips only that field; fields absent
                // from the source or null there keep whatever the target holds.
                for (int i = 1; i < definition.GetLength(0); i++)
                {
                    try
                    {
                        if (!row.Table.Columns.Contains(definition[i, 3]))
                        {
                            continue;
                        }

                        // ROW_IDX and DEFINITION_TYPE belong to the target row and are never
                        // overwritten from the source.
                        if (definition[i, 3].Equals("ROW_IDX") || definition[i, 3].Equals("DEFINITION_TYPE"))
                        {
                            continue;
                        }

                        else if (row.IsNull(definition[i, 3]))
                        {
                            continue;
                        }

                        else if (definition[i, 4].Equals("M:I"))
                        {
                            target[definition[i, 3]] = MapCode(row[definition[i, 3]].ToString());
                        }

                        else
                        {
                            target[definition[i, 3]] = row[definition[i, 3]];
                        }

                        // The cons_credit checks run inside the field loop and fire only when the
                        // loop reaches that field and copies it, since absent or null fields
                        // continue earlier.
                        if (definition[0, 3].Equals("COMPLETION"))
                        {
                            if (definition[i, 3].Equals("EKYDNKYK"))
                            {
                                if (!row.IsNull("EKYDNKYK"))
                                {
                                    // The cast needs a double; any other type throws, and the
                                    // inner catch drops only this check, after the field itself
                                    // was already copied.
                                    if ((double)row["EKYDNKYK"] > 0)
                                    {
                                        if (!row.IsNull("BEDK"))
                                        {
                                            // BEDK must be the string "1"; a boxed numeric 1 fails
                                            // this Equals.
                                            if (row["BEDK"].Equals("1"))
                                            {
                                                target["cons_credit"] = "1020";
                                            }
                                        }

                                    }
                                }
                            }
                        }

                        // This test reads column 2 of the header row, while the COMPLETION test
                        // above reads column 3.
                        if (definition[0, 2].Equals("CALCULATIONS"))
                        {
                            if (definition[i, 3].Equals("OND-BEDK"))
                            {
                                if (!row.IsNull("OND-BEDK"))
                                {
                                    if ((double)row["OND-BEDK"] > 0)
                                    {
                                        // Set whenever OND-BEDK is above zero, replacing any
                                        // cons_credit set earlier in the loop.
                                        target["cons_credit"] = "1022";
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {

                    }

                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Translates a code through a fixed chain of comparisons where the first match wins. Six
        /// results depend on the form language, one branch returns the same lookup it compares
        /// against, and a code matching none gets a single fallback.
        /// </summary>
        private static string MapCode(string code)
        {
            bool isSecondLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            if (code == KE.K(2470))
                return KE.K(2540);
            if (code == KE.K(2475))
                return KE.K(2555);
            if (code == KE.K(2480))
                return KE.K(2570);
            if (code == KE.K(2485))
                return isSecondLanguage ? KE.K(161) : KE.K(409);
            if (code == KE.K(2490))
                return isSecondLanguage ? KE.K(202) : KE.K(442);
            if (code == KE.K(2495))
                return isSecondLanguage ? KE.K(249) : KE.K(493);
            if (code == KE.K(2500))
                return isSecondLanguage ? KE.K(292) : KE.K(534);
            if (code == KE.K(2505))
                return isSecondLanguage ? KE.K(323) : KE.K(557);
            if (code == KE.K(2510))
                return isSecondLanguage ? KE.K(358) : KE.K(584);
            if (code == KE.K(2515))
                return KE.K(2587);
            if (code == KE.K(2520))
                return KE.K(2602);
            if (code == KE.K(2525))
                return KE.K(2615);
            if (code == KE.K(2530))
                return KE.K(2626);
            if (code == KE.K(2535))
                return KE.K(2535);
            return KE.K(2651);
        }

        /// <summary>
        /// Reserves the next row index: the value KF returns for systemInfo and the table name
        /// becomes the index, and that value plus one is written back first, so a counter of 3
        /// gives row 3 and leaves 4 for the next call.
        /// </summary>
        private DataRow AddTableRow(string tableName)
        {
            DataTable table = this.dataManager.GetTable(tableName);
            int nextIndex = this.dataManager.KF("systemInfo", tableName);
            this.dataManager.SetData("systemInfo", tableName, nextIndex + 1);
            return InitializeRow(table, nextIndex);
        }

        private DataRow InitializeRow(DataTable table, int rowIndex)
        {
            // Index 0 reuses the table's existing first row instead of adding one, so the table
            // must already hold a row; only its ROW_IDX and DEFINITION_TYPE are set.
            if (rowIndex == 0)
            {
                table.Rows[0]["ROW_IDX"] = 0;
                table.Rows[0]["DEFINITION_TYPE"] = this.dataManager.SIN;
                return table.Rows[0];
            }

            DataRow newRow;
            newRow = table.NewRow();
            // Double and Int32 columns start at zero; columns of any other type keep the default
            // that NewRow gives them.
            foreach (DataColumn column in table.Columns)
            {
                if (column.DataType.ToString().Equals("System.Double"))
                {
                    newRow[column.ColumnName] = 0.0;
                }

                else if (column.DataType.ToString().Equals("System.Int32"))
                {
                    newRow[column.ColumnName] = 0;
                }

            }
            newRow["ROW_IDX"] = rowIndex;
            newRow["DEFINITION_TYPE"] = this.dataManager.SIN;
            // The row is added only after its index fields are set.
            table.Rows.Add(newRow);
            return newRow;
        }

        private DataRow NewRow(string tableName)
        {
            return this.dataManager.RF(tableName);
        }

        /// <summary>
        /// Adds one PH row for W and one PI row for D under the same name, then raises schedule P
        /// by both and recomputes the deduction split.
        /// </summary>
        private void ApplyContributionReceipt(DataRow row)
        {
            // Read outside the try, so an empty UserSchedule7 table throws to the caller, unlike
            // errors raised inside.
            TaxDataRep.UserSchedule7Row schedule = ((DataTable)this.dataManager.DM.UserSchedule7).Rows[0] as TaxDataRep.UserSchedule7Row;
            CC receipt = row as CC;
            try
            {
                string name = "";
                // Name built exactly as IsContributionReceiptApplied builds it; changing one
                // without the other breaks the duplicate check.
                if (!receipt.MZ())
                {
                    {
                        if (receipt.Q.Length > 2)
                        {
                            name = receipt.Q;
                        }
                    }
                }

                if (!receipt.GZ())
                {
                    {
                        if (receipt.N.Length > 2)
                        {
                            name = name + " , " + receipt.N;
                        }
                    }
                }

                if (receipt.W > 0)
                {
                    DataRow entry = AddTableRow("PH");
                    entry["NAME_ROS"] = name;
                    entry["AMOUNT_ROS"] = receipt.W;
                }

                if (receipt.D > 0)
                {
                    DataRow entry = AddTableRow("PI");
                    entry["NAME_ROS"] = name;
                    entry["AMOUNT_ROS"] = receipt.D;
                }

                // P grows by W plus D even when one of them wrote no row: W 100 and D 0 give one
                // PH row and raise P by 100.
                schedule.P += receipt.W + receipt.D;
                RecalculateDeductions(schedule);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same row-writing pattern as ApplyContributionReceipt, with Q going to PH and L to PI; it
        /// also adds W to net income K, and N and B to the RC383 row.
        /// </summary>
        private void ApplyPlanContribution(DataRow row)
        {
            TaxDataRep.UserSchedule7Row schedule = ((DataTable)this.dataManager.DM.UserSchedule7).Rows[0] as TaxDataRep.UserSchedule7Row;
            TaxDataRep.UserNetIncomeRow netIncome = ((DataTable)this.dataManager.DM.UserNetIncome).Rows[0] as TaxDataRep.UserNetIncomeRow;
            TaxDataRep.RC383Row rc383 = ((DataTable)this.dataManager.DM.RC383).Rows[0] as TaxDataRep.RC383Row;
            DC contribution = row as DC;
            bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            try
            {
                // Name must stay identical to the one IsPlanContributionApplied builds.
                string name = isFirstLanguage ? "جزء مسکونی:KEYS" : "KEYS:Registration of Household Insurance";


                if (!contribution.R())
                {
                    {
                        if (contribution.M.Length > 2)
                        {
                            name = name + " سایر:" + contribution.M;
                        }
                    }
                }



                if (contribution.Q > 0)
                {
                    DataRow entry = AddTableRow("PH");
                    entry["NAME_ROS"] = name;
                    entry["AMOUNT_ROS"] = contribution.Q;
                }

                if (contribution.L > 0)
                {
                    DataRow entry = AddTableRow("PI");
                    entry["NAME_ROS"] = name;
                    entry["AMOUNT_ROS"] = contribution.L;
                }

                schedule.P += contribution.Q + contribution.L;
                netIncome.K += contribution.W;
                rc383.N += contribution.N;
                rc383.B += contribution.B;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores Q as taxYear previousYear; there is no try here, so a row that is not a TC throws
        /// to the caller.
        /// </summary>
        private void ApplyPreviousYear(DataRow row)
        {
            TC taxYear = row as TC;
            this.dataManager.SetData("taxYear", "previousYear", taxYear.Q);
        }

        /// <summary>
        /// Applies carried-forward limits to the UserSchedule7 row: T replaces QZ, and O replaces K
        /// while P moves by the change in K.
        /// </summary>
        private void ApplyCarryForward(DataRow row)
        {
            TaxDataRep.UserSchedule7Row schedule = ((DataTable)this.dataManager.DM.UserSchedule7).Rows[0] as TaxDataRep.UserSchedule7Row;
            GC limits = row as GC;
            // The old K is captured first so P can be shifted by the difference rather than by the
            // full new amount.
            double previousAmount = schedule.K;
            // FK() and GK() gate each part separately, and zero or negative values leave the field
            // untouched.
            if (!limits.FK())
            {
                if (limits.T > 0)
                {
                    schedule.QZ = limits.T;
                }
            }

            if (!limits.GK())
            {
                if (limits.O > 0)
                {
                    // With K 200 and O 500, the difference is 300, so K becomes 500 and P rises by
                    // 300; a smaller O lowers P.
                    double difference = limits.O - previousAmount;
                    schedule.K = limits.O;
                    schedule.P = schedule.P + difference;
                }
            }
        }

        /// <summary>
        /// Splits P into W, capped at DZ, and D, capped at TZ: with P 1000, DZ 600 and TZ 300, W is
        /// 600 and the remaining 400 is cut to D 300.
        /// </summary>
        private void RecalculateDeductions(TaxDataRep.UserSchedule7Row schedule)
        {
            // When P is negative, W keeps its previous value, and D is then updated only if P
            // minus that old W is not negative.
            if (schedule.P >= 0)
            {
                schedule.W = schedule.P > schedule.DZ ? schedule.DZ : schedule.P;
            }

            double remaining = schedule.P - schedule.W;
            if (remaining >= 0)
            {
                schedule.D = remaining > schedule.TZ ? schedule.TZ : remaining;
            }

        }

        /// <summary>
        /// Replaces the DZ cap with A and recomputes, so W and D reflect the new cap at once.
        /// </summary>
        private void ApplyDeductionLimit(DataRow row)
        {
            TaxDataRep.UserSchedule7Row schedule = ((DataTable)this.dataManager.DM.UserSchedule7).Rows[0] as TaxDataRep.UserSchedule7Row;
            GC limits = row as GC;
            schedule.DZ = limits.A;
            RecalculateDeductions(schedule);

        }

        /// <summary>
        /// Replaces the TZ cap with L and recomputes the split.
        /// </summary>
        private void ApplySecondaryLimit(DataRow row)
        {
            TaxDataRep.UserSchedule7Row schedule = ((DataTable)this.dataManager.DM.UserSchedule7).Rows[0] as TaxDataRep.UserSchedule7Row;
            GC limits = row as GC;
            schedule.TZ = limits.L;
            RecalculateDeductions(schedule);
        }

        /// <summary>
        /// Appends a new PP row on every call; IsPensionContributionApplied is what detects an
        /// earlier identical row.
        /// </summary>
        private void ApplyPensionContribution(DataRow row)
        {
            bool isFirstLanguage = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            GC contribution = row as GC;
            DataRow entry = AddTableRow("PP");
            // The name must match IsPensionContributionApplied's name exactly.
            entry["NAME_ROS"] = isFirstLanguage ? "محل کسر حق بیمه های بازنشستگی:KEYA" : "KEYA:Registration of Pension Plan Contributions";
            entry["AMOUNT_ROS"] = contribution.D;
        }

        /// <summary>
        /// Only rows whose M equals "2021" write credits; the foreach casts each row to IS, so a
        /// row of another type throws.
        /// </summary>
        private void ApplyCharityCredits(DataRowCollection rows)
        {
            foreach (IS donation in rows)
            {
                string year = donation.M;
                // C() and E() force the matching amount to zero, and zero amounts write nothing.
                double provincialAmount = donation.C() ? 0 : donation.U;
                double otherAmount = donation.E() ? 0 : donation.Q;
                if (year.Equals(Convert.ToString(2021)))
                {
                    if (provincialAmount > 0)
                    {
                        // Each qualifying row calls SetData on the same field again, so with
                        // several 2021 rows the last positive amount is written last.
                        this.dataManager.SetData("tCharityProvincialTax", "credit", provincialAmount);
                    }

                    if (otherAmount > 0)
                    {
                        this.dataManager.SetData("Q047", "credit", otherAmount);
                    }

                }
            }
        }

        private void SkipRow(DataRow row)
        {
        }

        private void SkipFirstGroup(DataRowCollection rows)
        {
        }

        private void SkipSecondGroup(DataRowCollection rows)
        {
        }

        private void SkipThirdGroup(DataRowCollection rows)
        {
        }

        private void SkipFourthGroup(DataRowCollection rows)
        {
        }
    }
}
