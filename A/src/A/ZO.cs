/*
 * Imports slip data rows into the tables of the tax engine held in the TaxEngineManager passed to
 * the constructor. M copies a slip row into a new row of the table that matches its kind. L checks
 * whether the slip already matches a stored row. For the RL definitions that check merges the
 * slip's values into the first compatible row. For the T4E, T4AOAS and RC62 definitions it only
 * looks for an identical row and writes nothing. D reports whether a kind's table holds only blank
 * rows. Each definition is a string[,] whose row 0, column 3 names the table and whose later rows
 * name one column each in column 3.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZenleRex.TDF;
using System.Data;
using ZenleRex;
namespace A
{
    class ZO
    {
        public enum VO
        {
            V,
            Z,
            K
        }
        private bool flag;
        private TaxEngineManager data;
        public ZO(TaxEngineManager data)
        {
            this.data = data; flag = false;
        }
        public ZO.VO K;

        /// <summary>
        /// Copies the source's values into target, column by column, for each column the definition
        /// lists. Any failure inside is swallowed, so callers get no signal that the copy went
        /// wrong.
        /// </summary>
        private void CopySlipValues(System.Data.DataRow source, string[,] definition, System.Data.DataRow target)
        {
            try
            {
                // With no target, a new row is created and added to the definition's table. The
                // reassignment only changes this call's local reference.
                if (target == null)
                {
                    target = NewRow(definition[0, 3]);
                }
                // Starts at 1 because row 0 of the definition holds the table name, not a column.
                for (int i = 1; i < definition.GetLength(0); i++)
                {
                    try
                    {
                        // Columns missing from the source, one fixed excluded column and null
                        // source values are all skipped. In each of these cases the target keeps
                        // its current value, so merging into an existing row never blanks its
                        // fields.
                        if (!source.Table.Columns.Contains(definition[i, 3]))
                        {
                            continue;
                        }
                        else if (definition[i, 3].Equals(KE.K(271319)))
                        {
                            continue;
                        }
                        else if (source.IsNull(definition[i, 3]))
                        {
                            continue;
                        }
                        target[definition[i, 3]] = source[definition[i, 3]];
                    }
                    catch (System.Exception)
                    {
                        // A failed assignment, such as a type mismatch, skips only that column and
                        // the loop goes on with the rest.
                        continue;
                    }
                }
                // Runs once after the copy loop. It is skipped if NewRow throws, since the outer
                // catch then takes over.
                data.SetData(KE.K(17181), KE.K(532792), KE.K(27363));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Imports the slip by its kind, always into a newly created row, because the target passed
        /// is null. Each case casts slip.Z to DataRow and picks the definition for that kind.
        /// </summary>
        public void M(MO slip)
        {
            switch (slip.V)
            {
                case AO.Z:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL1Def, null);
                    break;
                case AO.K:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL2Def, null);
                    break;
                case AO.A:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL3Def, null);
                    break;
                case AO.M:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL5Def, null);
                    break;
                case AO.U:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL6Def, null);
                    break;
                case AO.Q:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL7Def, null);
                    break;
                case AO.L:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL8Def, null);
                    break;
                case AO.N:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL10Def, null);
                    break;
                case AO.B:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL16Def, null);
                    break;
                case AO.W:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL19Def, null);
                    break;
                case AO.D:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL20Def, null);
                    break;
                case AO.T:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL22Def, null);
                    break;
                case AO.P:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL25Def, null);
                    break;
                case AO.C:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RL26Def, null);
                    break;
                case AO.KZ:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.T4EDef, null);
                    break;
                case AO.VZ:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.T4AOASDef, null);
                    break;
                case AO.AZ:
                    CopySlipValues((DataRow)slip.Z, TSlipDefinitions.RC62Def, null);
                    break;
                case AO.MZ:
                    // This kind has no definition table and is written through U instead of
                    // CopySlipValues.
                    U((DataRow)slip.Z);
                    break;
                // These kinds, and any kind not listed, are ignored.
                case AO.O:
                case AO.S:
                case AO.E:
                case AO.R:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Casts the row to the engine's KI row type with as, then writes its Q value through
        /// SetData under two fixed keys.
        /// </summary>
        public void U(System.Data.DataRow row)
        {
            TaxFormLanguage mode = TaxApplication.taxFormLanguage;
            ZenleRex.TDF.TDFDataRep.KI slipRow = row as ZenleRex.TDF.TDFDataRep.KI;
            data.SetData(KE.K(17181), KE.K(532803), slipRow.Q);
        }
        /// <summary>
        /// The row is added to the table before it is returned. Values copied into it afterwards
        /// therefore land in a row that already belongs to the table.
        /// </summary>
        private System.Data.DataRow NewRow(string tableName)
        {
            // TaxEngineManager.RF (a new row added to the table) is not in 006's TaxEngineManager yet: the same here.
            System.Data.DataTable table = data.GetTable(tableName); System.Data.DataRow row = table.NewRow(); table.Rows.Add(row); return row;
        }
        /// <summary>
        /// Returns whether the slip matches stored data, with the same kind-to-definition mapping
        /// as M. For the RL kinds a true result means MergeIntoExisting has already copied the slip
        /// into the matched row, so the stored data has changed.
        /// </summary>
        public bool L(MO slip)
        {
            bool result;
            switch (slip.V)
            {
                case AO.Z:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL1Def)); break;
                case AO.K:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL2Def)); break;
                case AO.A:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL3Def)); break;
                case AO.M:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL5Def)); break;
                case AO.U:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL6Def)); break;
                case AO.Q:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL7Def)); break;
                case AO.L:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL8Def)); break;
                case AO.N:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL10Def)); break;
                case AO.B:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL16Def)); break;
                case AO.W:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL19Def)); break;
                case AO.D:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL20Def)); break;
                case AO.T:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL22Def)); break;
                case AO.P:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL25Def)); break;
                case AO.C:
                    result = (MergeIntoExisting((DataRow)slip.Z, TSlipDefinitions.RL26Def)); break;
                // These three kinds need an exact match in every field and never modify the table.
                case AO.KZ:
                    result = (HasIdenticalRow((DataRow)slip.Z, TSlipDefinitions.T4EDef)); break;
                case AO.VZ:
                    result = (HasIdenticalRow((DataRow)slip.Z, TSlipDefinitions.T4AOASDef)); break;
                case AO.AZ:
                    result = (HasIdenticalRow((DataRow)slip.Z, TSlipDefinitions.RC62Def)); break;
                case AO.MZ:
                    result = (CheckSpecialSlip((DataRow)slip.Z)); break;
                // The kinds that M ignores land here and always report no match.
                default:
                    result = false; break;
            }
            return result;
        }
        /// <summary>
        /// Returns true as soon as one existing row equals the source in every defined field,
        /// comparing ToString text, so null and an empty string count as equal. With no existing
        /// rows the loop never runs and the result stays false. Any exception, such as a field
        /// missing from either row, makes the result false.
        /// </summary>
        private bool HasIdenticalRow(System.Data.DataRow source, string[,] definition)
        {
            bool identical = false;
            try
            {
                string sourceText = "";
                foreach (DataRow existing in data.GetTable(definition[0, 3]).Rows)
                {
                    sourceText = "";
                    identical = true;
                    for (int i = 1; i < definition.GetLength(0); i++)
                    {
                        // Every defined column is compared here, including the ones
                        // MergeIntoExisting leaves out.
                        string existingText = existing[definition[i, 3]].ToString();
                        sourceText = source[definition[i, 3]].ToString();
                        if (existingText != sourceText)
                        {
                            identical = false;
                            break;
                        }
                    }
                    if (identical)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                identical = false;
            }
            return identical;
        }

        private bool CheckSpecialSlip(System.Data.DataRow row)
        {
            bool result = false;
            try
            {
                TaxFormLanguage mode = TaxApplication.taxFormLanguage;
            }
            catch (System.Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Treats a row as blank unless some column outside five excluded names holds a value. A
        /// null, empty text or either of two specific text values all count as blank. For example,
        /// a row with data only in excluded columns is empty.
        /// </summary>
        private bool IsRowEmpty(System.Data.DataRow row, string tableName)
        {
            bool empty = true;
            System.Data.DataTable DataTable = data.GetTable(tableName);
            // Indexes row and table columns by the same i, so the row must share the layout of the
            // named table. IsTableEmpty and MergeIntoExisting pass rows taken from that table.
            for (int i = 0; i < DataTable.Columns.Count; i++)
            {
                if (!DataTable.Columns[i].ColumnName.Equals(KE.K(54603)) &&
                    !DataTable.Columns[i].ColumnName.Equals(KE.K(143386)) &&
                    !DataTable.Columns[i].ColumnName.Equals(KE.K(526298)) &&
                    !DataTable.Columns[i].ColumnName.Equals(KE.K(526289)) &&
                    !DataTable.Columns[i].ColumnName.Equals(KE.K(532818)))
                {
                    if (!row.IsNull(i))
                    {
                        string text = row[i].ToString();
                        if (text.Length != 0)
                        {
                            if (!text.Equals(KE.K(116584)))
                            {
                                if (!text.Equals(KE.K(19957)))
                                {
                                    empty = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return empty;
        }
        /// <summary>
        /// Reports whether the kind's table has no meaningful content. Only the seven kinds listed
        /// read a table.
        /// </summary>
        public bool D(MO slip)
        {
            bool result;
            switch (slip.V)
            {
                case AO.Z:
                    result = (IsTableEmpty(ZenleRex.TSlipDefinitions.RL1Def));
                    break;
                case AO.K:
                    result = (IsTableEmpty(ZenleRex.TSlipDefinitions.RL2Def));
                    break;
                case AO.A:
                    result = (IsTableEmpty(ZenleRex.TSlipDefinitions.RL3Def));
                    break;
                case AO.M:
                    result = (IsTableEmpty(ZenleRex.TSlipDefinitions.RL5Def));
                    break;
                case AO.U:
                    result = (IsTableEmpty(ZenleRex.TSlipDefinitions.RL6Def));
                    break;
                case AO.B:
                    result = (IsTableEmpty(TSlipDefinitions.RL16Def));
                    break;
                case AO.P:
                    result = (IsTableEmpty(TSlipDefinitions.RL25Def));
                    break;
                // Every other kind returns false without looking at any table.
                default:
                    result = false;
                    break;
            }
            return result;
        }
        /// <summary>
        /// A table with zero rows counts as empty. Otherwise the loop stops at the first non-blank
        /// row. For example, with rows [blank, filled, blank] it stops at the second and returns
        /// false.
        /// </summary>
        private bool IsTableEmpty(string[,] definition)
        {
            bool empty = true;
            foreach (DataRow row in data.GetTable(definition[0, 3]).Rows)
            {
                empty = IsRowEmpty(row, definition[0, 3]);
                if (!empty)
                {
                    break;
                }
            }
            return empty;
        }
        /// <summary>
        /// Looks for the first non-blank stored row that agrees with the source on every field the
        /// stored row has filled. On finding one, it copies the source into that row and returns
        /// true. It returns true only when such a merge happened.
        /// </summary>
        private bool MergeIntoExisting(System.Data.DataRow source, string[,] definition)
        {
            bool matches = true;
            int matchedCount = 0;
            string sourceText;
            string existingText;
            DataTable dataTable;
            try
            {
                sourceText = "";
                existingText = "";
                dataTable = data.GetTable(definition[0, 3]);
                // Returns false when there is nothing to merge into, either no rows at all or only
                // blank ones.
                if (IsTableEmpty(definition))
                {
                    return false;
                }
                foreach (DataRow existing in dataTable.Rows)
                {
                    sourceText = "";
                    matches = true;
                    matchedCount = 0;
                    // Blank rows are never merge targets. The reset above still runs for them, so
                    // if such a row is the last one checked the final check sees a count of 0 and
                    // returns false.
                    if (!IsRowEmpty(existing, definition[0, 3]))
                    {
                        for (int i = 1; i < definition.GetLength(0); i++)
                        {
                            string column = definition[i, 3];
                            // These four columns never decide a match, even when both rows hold
                            // different values in them.
                            if (column.Equals(KE.K(532829)) ||
                                column.Equals(KE.K(532840)) ||
                                column.Equals(KE.K(271319)) ||
                                column.Equals(KE.K(532818)))
                            {
                                continue;
                            }
                            sourceText = source[column].ToString();
                            existingText = existing[column].ToString();
                            // A blank field in the stored row, or one holding a specific
                            // placeholder value, acts as a wildcard. It neither blocks the match
                            // nor counts toward it.
                            if (System.String.IsNullOrEmpty(existingText) || existingText == KE.K(116584))
                            {
                                continue;
                            }
                            if (!sourceText.Equals(existingText))
                            {
                                matches = false;
                                break;
                            }
                            matchedCount++;
                        }
                        // Example: the stored row has A="1" and B blank, and the source has A="1"
                        // and B="x". B is skipped, A matches and the count is 1, so the source
                        // values, including B="x", are copied into the stored row.
                        if (matches && matchedCount > 0)
                        {
                            CopySlipValues(source, definition, existing);
                            break;
                        }
                    }
                }
                // Without a merge, matches and matchedCount hold the state of the last row
                // examined. That is either a mismatch or a count of 0, and both give false. A row
                // that agrees only through wildcards, with nothing actually compared, also fails
                // here.
                if (matches && matchedCount == 0)
                {
                    matches = false;
                }
            }
            catch (System.Exception)
            {
                matches = false;
            }
            return matches;
        }
        public bool P(MO slip, out string message)
        {
            TaxFormLanguage mode = TaxApplication.taxFormLanguage;
            message = "";
            return true;
        }
    }
}
