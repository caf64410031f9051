/*
 * Collects the rows of a TDFDataRep's slip tables into a sorted map keyed by integer ids, and
 * later renders any one entry as an HTML string. M scans the tables in a fixed order and keeps the
 * rows that pass a check for that table. For each row it builds a caption and gets an id from
 * RegisterTitle. The id comes from subscribers to event V, or else from the static counter nextId.
 * P switches on the entry's AO kind to pick a builder: most kinds share BuildSlipHtml with a
 * TSlipDefinitions table, and five have their own builders. Every builder reached from P starts
 * its output with Z and ends with K, and reads TaxApplication.taxFormLanguage on each call to
 * choose French or other labels.
 */
namespace A
{
    using ZenleRex;
    using ZenleRex.TDF;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Has only static state and members, and the public constructor does nothing, so an instance
    /// holds no data of its own.
    /// </summary>
    internal class FO
    {
        /// <summary>
        /// Backing field for event V; it holds null while there are no subscribers, and
        /// RegisterTitle then falls back to nextId.
        /// </summary>
        private static UO titleHandler;
        /// <summary>
        /// Opening fragment that every HTML builder puts first in its result.
        /// </summary>
        public static string Z = KE.K(555739);
        /// <summary>
        /// Closing fragment that every HTML builder reached from P appends last.
        /// </summary>
        public static string K = KE.K(48095);
        /// <summary>
        /// Fallback id source shared by all calls; M sets it back to 0, and it advances only when
        /// no subscriber supplies an id. With no subscribers, three kept rows get ids 0, 1 and 2.
        /// </summary>
        private static int nextId = 0;

        /// <summary>
        /// Custom accessors update titleHandler without a lock. Each loop reads the field, builds a
        /// new delegate and swaps it in only if the field still holds what was read; otherwise it
        /// retries with the newer value. This way, two concurrent add or remove calls cannot drop
        /// each other's change.
        /// </summary>
        public static event UO V
        {
            add
            {
                UO current = titleHandler;
                UO previous;
                do
                {
                    previous = current;
                    UO combined = (UO)Delegate.Combine(previous, value);
                    // CompareExchange returns whatever the field held before the call, so equality
                    // with previous means the swap took effect and the loop ends.
                    current = System.Threading.Interlocked.CompareExchange<UO>(ref titleHandler, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                UO current = titleHandler;
                UO previous;
                do
                {
                    previous = current;
                    // Removing the last subscriber yields null, which puts RegisterTitle back on
                    // the nextId fallback.
                    UO reduced = (UO)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<UO>(ref titleHandler, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }

        public FO()
        {
        }

        /// <summary>
        /// Tables are read in a fixed order: OtherInfo, RL1, RL2, RL3, RL5, RL6, RL7, RL8, RL10,
        /// RL16, RL19, RL22, RL24, RL25, RL26, T4AOAS, T4E, RC62, Installments, InteretVerseQc,
        /// then LoadLogs. With only the nextId fallback, the sorted keys follow this scan order.
        /// With handler-supplied ids, the handler's numbers decide the order instead.
        /// SortedDictionary.Add throws ArgumentException if two rows end up with the same id.
        /// </summary>
        public static SortedDictionary<int, MO> M(TDFDataRep dataRep)
        {
            SortedDictionary<int, MO> entries = new SortedDictionary<int, MO>();
            // Read once per call; it picks between paired titles only for T4A, T4E, RC62,
            // installments, interest and load logs, while the RL tables use one title whatever the
            // language.
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            // Restarting the counter makes fallback ids begin at 0 for each map built, rather than
            // continuing from the previous call.
            nextId = 0;

            // A table whose Rows is null or empty adds nothing; the same guard precedes every
            // table below.
            if ((dataRep.OtherInfo.Rows != null) && (dataRep.OtherInfo.Rows.Count > 0))
            {
                foreach (TDFDataRep.UI slip in dataRep.OtherInfo.Rows)
                {
                    // A row is kept only when slip.UZ() is false and slip.M equals 1. A skipped
                    // row does not call RegisterTitle, so it uses up no id.
                    if (!slip.UZ() && (slip.M == 1))
                    {
                        string title = KE.K(550253);
                        // The caption is the title alone when slip.AZ() is true or slip.A is
                        // empty; otherwise it is the title, then KE.K(198925), then slip.A. Most
                        // later tables build their captions the same way.
                        int id = RegisterTitle((!slip.AZ() && (slip.A.Length > 0)) ? (title + KE.K(198925) + slip.A) : title);
                        entries.Add(id, new MO(AO.V, slip));
                    }
                }
            }

            if ((dataRep.RL1.Rows != null) && (dataRep.RL1.Rows.Count > 0))
            {
                foreach (TDFDataRep.XI slip in dataRep.RL1.Rows)
                {
                    // RL1, T4AOAS, T4E and RC62 reverse the roles of A and M used by the other
                    // tables: they test A == 1 and take the caption suffix from M.
                    if (!slip.TK() && (slip.A == 1))
                    {
                        string title = KE.K(550306);
                        string caption = (slip.YK() || (slip.M.Length <= 0)) ? title : (title + KE.K(198925) + slip.M);
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.Z, slip));
                    }
                }
            }

            if ((dataRep.RL2.Rows != null) && (dataRep.RL2.Rows.Count > 0))
            {
                foreach (TDFDataRep.WI slip in dataRep.RL2.Rows)
                {
                    // The nested ifs here, and in the RL8, RL16, RL24, RL25, T4E and interest
                    // loops, test the same two conditions that other loops join with &&.
                    if (!slip.TZ())
                    {
                        if (slip.M == 1)
                        {
                            string title = KE.K(550323);
                            string caption;
                            if (slip.WZ() || (slip.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.K, slip));
                        }
                    }
                }
            }

            if ((dataRep.RL3.Rows != null) && (dataRep.RL3.Rows.Count > 0))
            {
                foreach (TDFDataRep.OI slip in dataRep.RL3.Rows)
                {
                    if (!slip.QZ() && (slip.M == 1))
                    {
                        string title = KE.K(550340);
                        string caption;
                        if (slip.XZ() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.A, slip));
                    }
                }
            }

            if ((dataRep.RL5.Rows != null) && (dataRep.RL5.Rows.Count > 0))
            {
                foreach (TDFDataRep.CI slip in dataRep.RL5.Rows)
                {
                    if (!slip.IZ() && (slip.M == 1))
                    {
                        string title = KE.K(550357);
                        string caption;
                        if (slip.DZ() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.M, slip));
                    }
                }
            }

            if ((dataRep.RL6.Rows != null) && (dataRep.RL6.Rows.Count > 0))
            {
                foreach (TDFDataRep.HI slip in dataRep.RL6.Rows)
                {
                    if (!slip.S() && (slip.M == 1))
                    {
                        string title = KE.K(550374);
                        string caption;
                        if (slip.P() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.U, slip));
                    }
                }
            }

            if ((dataRep.RL7.Rows != null) && (dataRep.RL7.Rows.Count > 0))
            {
                foreach (TDFDataRep.EI slip in dataRep.RL7.Rows)
                {
                    if (!slip.C() && (slip.M == 1))
                    {
                        string title = KE.K(550391);
                        string caption;
                        if (slip.O() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.Q, slip));
                    }
                }
            }

            if ((dataRep.RL8.Rows != null) && (dataRep.RL8.Rows.Count > 0))
            {
                foreach (TDFDataRep.RI slip in dataRep.RL8.Rows)
                {
                    if (!slip.E())
                    {
                        if (slip.M == 1)
                        {
                            string title = KE.K(550408);
                            string caption;
                            if (slip.C() || (slip.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.L, slip));
                        }
                    }
                }
            }

            if ((dataRep.RL10.Rows != null) && (dataRep.RL10.Rows.Count > 0))
            {
                foreach (TDFDataRep.GI slip in dataRep.RL10.Rows)
                {
                    if (!slip.QZ() && (slip.M == 1))
                    {
                        string title = KE.K(550425);
                        string caption;
                        if (slip.XZ() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.N, slip));
                    }
                }
            }

            if ((dataRep.RL16.Rows != null) && (dataRep.RL16.Rows.Count > 0))
            {
                foreach (TDFDataRep.QI slip in dataRep.RL16.Rows)
                {
                    if (!slip.DZ())
                    {
                        if (slip.M == 1)
                        {
                            string title = KE.K(550444);
                            string caption;
                            if (slip.BZ() || (slip.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.B, slip));
                        }
                    }
                }
            }

            if ((dataRep.RL19.Rows != null) && (dataRep.RL19.Rows.Count > 0))
            {
                foreach (TDFDataRep.JI slip in dataRep.RL19.Rows)
                {
                    if (!slip.AZ() && (slip.M == 1))
                    {
                        string title = KE.K(550463);
                        string caption;
                        if (slip.VZ() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.W, slip));
                    }
                }
            }

            if ((dataRep.RL22.Rows != null) && (dataRep.RL22.Rows.Count > 0))
            {
                foreach (TDFDataRep.DI slip in dataRep.RL22.Rows)
                {
                    if (!slip.C() && (slip.M == 1))
                    {
                        string title = KE.K(550482);
                        string caption;
                        if (slip.O() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.T, slip));
                    }
                }
            }

            if ((dataRep.RL24.Rows != null) && (dataRep.RL24.Rows.Count > 0))
            {
                foreach (TDFDataRep.TI slip in dataRep.RL24.Rows)
                {
                    if (!slip.CZ())
                    {
                        if (slip.M == 1)
                        {
                            string title = KE.K(550501);
                            string caption;
                            if (slip.OZ() || (slip.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.O, slip));
                        }
                    }
                }
            }

            if ((dataRep.RL25.Rows != null) && (dataRep.RL25.Rows.Count > 0))
            {
                foreach (TDFDataRep.II slip in dataRep.RL25.Rows)
                {
                    if (!slip.JZ())
                    {
                        if (slip.M == 1)
                        {
                            string title = KE.K(550520);
                            string caption;
                            if (slip.QZ() || (slip.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.P, slip));
                        }
                    }
                }
            }

            if ((dataRep.RL26.Rows != null) && (dataRep.RL26.Rows.Count > 0))
            {
                foreach (TDFDataRep.YI slip in dataRep.RL26.Rows)
                {
                    if (!slip.E() && (slip.M == 1))
                    {
                        string title = KE.K(550539);
                        string caption;
                        if (slip.C() || (slip.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.C, slip));
                    }
                }
            }

            if ((dataRep.T4AOAS.Rows != null) && (dataRep.T4AOAS.Rows.Count > 0))
            {
                foreach (TDFDataRep.VY slip in dataRep.T4AOAS.Rows)
                {
                    if (!slip.C() && (slip.A == 1))
                    {
                        // From here on, titles depend on the language read at the start of the
                        // call; the suffix rule stays the same.
                        string title = isFrench ? KE.K(550585) : KE.K(550558);
                        string caption;
                        if (slip.E() || (slip.M.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + slip.M;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.VZ, slip));
                    }
                }
            }

            if ((dataRep.T4E.Rows != null) && (dataRep.T4E.Rows.Count > 0))
            {
                foreach (TDFDataRep.ZY slip in dataRep.T4E.Rows)
                {
                    if (!slip.QZ())
                    {
                        if (slip.A == 1)
                        {
                            string title = isFrench ? KE.K(550639) : KE.K(550622);
                            string caption;
                            if (slip.JZ() || (slip.M.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + slip.M;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.KZ, slip));
                        }
                    }
                }
            }

            if ((dataRep.RC62.Rows != null) && (dataRep.RC62.Rows.Count > 0))
            {
                foreach (TDFDataRep.FI slip in dataRep.RC62.Rows)
                {
                    if (!slip.T() && (slip.A == 1))
                    {
                        string title = isFrench ? KE.K(550685) : KE.K(550666);
                        int id = RegisterTitle((!slip.P() && (slip.M.Length > 0)) ? (title + KE.K(198925) + slip.M) : title);
                        entries.Add(id, new MO(AO.AZ, slip));
                    }
                }
            }

            // Installment rows follow the same pattern as the slips: keep when P() is false and M
            // is 1, and use T() and A for the suffix.
            if ((dataRep.Installments.Rows != null) && (dataRep.Installments.Rows.Count > 0))
            {
                foreach (TDFDataRep.KI installment in dataRep.Installments.Rows)
                {
                    if (!installment.P() && (installment.M == 1))
                    {
                        string title = isFrench ? KE.K(532662) : KE.K(339875);
                        string caption;
                        if (installment.T() || (installment.A.Length <= 0))
                        {
                            caption = title;
                        }
                        else
                        {
                            caption = title + KE.K(198925) + installment.A;
                        }
                        int id = RegisterTitle(caption);
                        entries.Add(id, new MO(AO.MZ, installment));
                    }
                }
            }

            if ((dataRep.InteretVerseQc.Rows != null) && (dataRep.InteretVerseQc.Rows.Count > 0))
            {
                foreach (TDFDataRep.AI interest in dataRep.InteretVerseQc.Rows)
                {
                    if (!interest.O())
                    {
                        if (interest.M == 1)
                        {
                            string title = isFrench ? KE.K(550779) : KE.K(550714);
                            string caption;
                            if (interest.D() || (interest.A.Length <= 0))
                            {
                                caption = title;
                            }
                            else
                            {
                                caption = title + KE.K(198925) + interest.A;
                            }
                            int id = RegisterTitle(caption);
                            entries.Add(id, new MO(AO.UZ, interest));
                        }
                    }
                }
            }

            // Load logs make a single entry for the whole collection, not one per row. The entry
            // is added when there are two or more rows, or when the only row has a non-null value
            // in column KE.K(246023). Rows[0] is read only after Count > 0 has passed, because &&
            // stops at the first false test. Example: one row whose column is null adds no entry.
            if ((dataRep.LoadLogs.Rows != null) && (dataRep.LoadLogs.Rows.Count > 0) && ((dataRep.LoadLogs.Rows.Count > 1) || !dataRep.LoadLogs.Rows[0].IsNull(KE.K(246023))))
            {
                int id = RegisterTitle(isFrench ? KE.K(550877) : KE.K(550824));

                // The payload here is the DataRowCollection itself; P casts it back in its AO.FZ
                // case, while every other kind carries a single row.
                entries.Add(id, new MO(AO.FZ, dataRep.LoadLogs.Rows));
            }
            // The map is empty when every table is null or empty, or every row fails its check.
            return entries;
        }

        /// <summary>
        /// Copying the field to a local means a concurrent remove cannot null it between the check
        /// and the call. With several subscribers, each runs in turn on the same out variable, so
        /// the id left by the last one is the one used. A result of -1 (no subscriber, or a
        /// subscriber that returned -1) takes nextId++, which hands back the current value and then
        /// increments it; for example, nextId 3 returns 3 and leaves 4. An id from a subscriber
        /// leaves nextId unchanged.
        /// </summary>
        private static int RegisterTitle(string title)
        {
            int id = -1;
            UO handler = titleHandler;
            if (handler != null)
            {
                handler(title, out id);
            }
            return (id == -1) ? nextId++ : id;
        }

        /// <summary>
        /// Appends the closing fragment K after the body.
        /// </summary>
        private static string BuildSlipHtml(DataRow row, string[,] definition) => BuildSlipBody(row, definition) + K;

        /// <summary>
        /// Row 0 of definition gives the header label in column 0 (French) or column 1 (other).
        /// Each later row gives, in order, the French label, the other label, the first argument
        /// for lineFormat, the DataRow column name, and a value-type code. A line is emitted only
        /// when the column name is non-null, the table has that column, the value is not DBNull,
        /// and the value passes the test for its type. A type code that matches no branch emits
        /// nothing.
        /// </summary>
        private static string BuildSlipBody(DataRow row, string[,] definition)
        {
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            string html = Z;
            html += KE.K(273616);
            html += KE.K(550914);
            string headerFormat = KE.K(551162);
            // The same index selects the header label; per-line labels are picked with isFrench
            // directly below.
            int labelColumn = isFrench ? 0 : 1;
            html += string.Format(headerFormat, definition[0, labelColumn]);
            if (isFrench)
            {
                html += KE.K(551318);
            }
            else
            {
                html += KE.K(551492);
            }
            string lineFormat = KE.K(551668);
            // Starts at 1 because row 0 holds the header, not a field.
            for (int i = 1; i < definition.GetLength(0); i++)
            {
                string column = definition[i, 3];
                if (column != null)
                {
                    // Checking Contains first keeps row[column] from throwing when the definition
                    // names a column this table lacks.
                    if (row.Table.Columns.Contains(column))
                    {
                        if (!row.IsNull(column))
                        {
                            string valueType = definition[i, 4];
                            string label = isFrench ? definition[i, 0] : definition[i, 1];

                            if (valueType == KE.K(147784))
                            {
                                string text = (string)row[column];
                                // Empty text and text equal to KE.K(116584) are both left out.
                                if (text.Length > 0 && !text.Equals(KE.K(116584)))
                                {
                                    html += string.Format(lineFormat, definition[i, 2], label, text);
                                }
                            }
                            else if (valueType == KE.K(12845) || valueType == KE.K(271280))
                            {
                                // The unboxing cast needs the column to hold a double; two type
                                // codes share this branch, and a value of exactly 0.0 emits no
                                // line.
                                double amount = (double)row[column];
                                if (amount != 0.0)
                                {
                                    html += string.Format(lineFormat, definition[i, 2], label, JD.U(amount));
                                }
                            }
                            else if (valueType == KE.K(271283))
                            {
                                double rate = (double)row[column];
                                if (rate != 0.0)
                                {
                                    // The rate is formatted like an amount, and KE.K(271283), the
                                    // same string as its type code, is appended after it.
                                    html += string.Format(lineFormat, definition[i, 2], label, JD.U(rate) + KE.K(271283));
                                }
                            }
                            else if (valueType == KE.K(157650))
                            {
                                // A fixed word that depends on language is emitted only when the
                                // stored text starts with KE.K(19954); other text emits no line.
                                if (((string)row[column]).StartsWith(KE.K(19954)))
                                {
                                    html += string.Format(lineFormat, definition[i, 2], label, isFrench ? KE.K(27363) : KE.K(36356));
                                }
                            }
                            else if (valueType == KE.K(270887))
                            {
                                // The value must be a boxed int for this cast; zero emits no line.
                                int number = (int)row[column];
                                if (number != 0)
                                {
                                    html += string.Format(lineFormat, definition[i, 2], label, Convert.ToString(number));
                                }
                            }
                            else if (valueType == KE.K(271286))
                            {
                                // Unlike the first string type, this one is emitted even when the
                                // text is empty.
                                string text = (string)row[column];
                                html += string.Format(lineFormat, definition[i, 2], label, text);
                            }
                        }
                    }
                }
            }
            // Appended after all field lines; BuildSlipHtml then appends K.
            html += KE.K(45802);
            return html;
        }

        /// <summary>
        /// The cast to TDFDataRep.TI throws InvalidCastException for a row of another type. The
        /// output has two parts: a header with an optional slip.Q line (left out when slip.RZ() is
        /// true), then up to three program lines. Each program line reads columns whose names are a
        /// prefix from KE.K, then the number 1 to 3, then, for most fields, a suffix.
        /// </summary>
        private static string BuildRl24Html(DataRow row)
        {
            TDFDataRep.TI slip = (TDFDataRep.TI)row;
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            string html = Z;
            html += KE.K(273616);
            html += KE.K(551820);
            string headerFormat = KE.K(552068);
            string title = !isFrench ? KE.K(552222) : KE.K(552271);
            html += string.Format(headerFormat, title);
            string lineFormat = KE.K(274247);
            if (!slip.RZ())
            {
                html += string.Format(lineFormat, KE.K(549164), isFrench ? KE.K(552343) : KE.K(552308), slip.Q);
            }
            html += KE.K(45802);
            html += KE.K(552368);
            html += KE.K(273616);
            html += KE.K(552385);
            html += KE.K(552769);
            string programFormat = KE.K(553129);
            // i runs 0 to 2, so the number passed into each column name is "1", "2", then "3".
            for (int i = 0; i < 3; i++)
            {
                string number = (i + 1).ToString();
                // Every field defaults to the empty string and is replaced only when the indexer
                // gives back a non-null value, so the skip test below can compare against "".
                string code = "";
                string name = "";
                string typeA = "";
                string typeB = "";
                string typeC = "";
                string amountA = "";
                string amountB = "";
                string amountC = "";
                if (slip[KE.K(314657) + number] != null)
                {
                    code = slip[KE.K(314657) + number].ToString();
                }
                if (slip[KE.K(553357) + number] != null)
                {
                    name = slip[KE.K(553357) + number].ToString();
                }
                if (slip[KE.K(553370) + number + KE.K(553375)] != null)
                {
                    typeA = slip[KE.K(553370) + number + KE.K(553375)].ToString();
                }
                if (slip[KE.K(553402) + number + KE.K(553409)] != null)
                {
                    typeB = slip[KE.K(553402) + number + KE.K(553409)].ToString();
                }
                if (slip[KE.K(553434) + number + KE.K(553441)] != null)
                {
                    typeC = slip[KE.K(553434) + number + KE.K(553441)].ToString();
                }
                if (slip[KE.K(553472) + number + KE.K(553477)] != null)
                {
                    // Amounts go through FormatAmount, so a zero becomes the KE.K(553560) marker
                    // that the skip test compares against.
                    amountA = FormatAmount((double)slip[KE.K(553472) + number + KE.K(553477)]);
                }
                if (slip[KE.K(553498) + number + KE.K(553503)] != null)
                {
                    amountB = FormatAmount((double)slip[KE.K(553498) + number + KE.K(553503)]);
                }
                if (slip[KE.K(553532) + number + KE.K(553537)] != null)
                {
                    amountC = FormatAmount((double)slip[KE.K(553532) + number + KE.K(553537)]);
                }
                // A line is skipped only when amountB and amountC both hold the zero marker and at
                // least one of these also holds: code and name are both empty, typeA is empty,
                // amountA is the zero marker, or typeB and typeC are each empty or KE.K(116584).
                // Example: empty code and name with all amounts zero is skipped; the same with a
                // non-zero amountB is printed.
                if ((code == "" && name == "") || typeA == "" || amountA == KE.K(553560)
                    || ((typeC == "" || typeC == KE.K(116584)) && (typeB == "" || typeB == KE.K(116584))))
                {
                    if (amountB == KE.K(553560))
                    {
                        if (amountC == KE.K(553560))
                        {
                            continue;
                        }
                    }
                }
                // The eight values fill format items {0} to {7} of programFormat in this order:
                // code, name, the three types, then the three amounts.
                html += string.Format(programFormat, new object[] { code, name, typeA, typeB, typeC, amountA, amountB, amountC });
            }
            html += KE.K(45802);
            html += K;
            return html;
        }

        /// <summary>
        /// Only an exact 0.0 maps to the fixed KE.K(553570) marker; any other value, even a tiny
        /// one, goes through JD.U.
        /// </summary>
        private static string FormatAmount(double amount)
        {
            if (amount == 0.0)
            {
                return KE.K(553560);
            }
            return JD.U(amount);
        }

        /// <summary>
        /// The cast requires a TDFDataRep.KI row. The output is one block with no field table. It
        /// includes Q through ToString(), which uses the current culture, only when R() is false
        /// and Q is above zero. Zero, a negative Q, or R() true give the fixed text instead.
        /// </summary>
        private static string BuildInstallmentsHtml(DataRow row)
        {
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            TDFDataRep.KI installment = (TDFDataRep.KI)row;
            string html = Z;
            if (!installment.R() && installment.Q > 0.0)
            {
                html = html + KE.K(553571) + (isFrench ? KE.K(553770) : KE.K(553614)) + KE.K(553863) + installment.Q.ToString() + KE.K(158129);
            }
            else
            {
                html = html + KE.K(553571) + (isFrench ? KE.K(554017) : KE.K(553920)) + KE.K(554088);
            }
            html += K;
            return html;
        }

        /// <summary>
        /// The label and value are joined into the format string itself, and no arguments are
        /// passed to string.Format.
        /// </summary>
        private static string InfoLine(string label, string value)
        {
            return string.Format(KE.K(554236) + label + value + KE.K(554356), new object[0]);
        }

        /// <summary>
        /// The cast requires a TDFDataRep.UI row. After a heading picked by language, up to ten
        /// info lines follow in a fixed order. Each is emitted only when its paired check returns
        /// false and its value is non-empty.
        /// </summary>
        private static string BuildRl14Html(DataRow row)
        {
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            TDFDataRep.UI slip = (TDFDataRep.UI)row;
            string html = Z;
            html += string.Format(KE.K(157754) + (isFrench ? KE.K(550253) : KE.K(554159)) + KE.K(158129), new object[0]);
            html += KE.K(273616);
            html += KE.K(550914);
            if (!slip.XZ() && slip.U != "")
            {
                html += InfoLine(isFrench ? KE.K(554333) : KE.K(399567), slip.U);
            }
            if (!slip.QZ() && slip.Q != "")
            {
                html += InfoLine(isFrench ? KE.K(554424) : KE.K(554407), slip.Q);
            }
            if (!slip.JZ() && slip.L != "")
            {
                html += InfoLine(isFrench ? KE.K(554470) : KE.K(554449), slip.L);
            }
            if (!slip.WZ() && slip.N != "")
            {
                html += InfoLine(isFrench ? KE.K(554512) : KE.K(554491), slip.N);
            }
            if (!slip.TZ() && slip.B != "")
            {
                html += InfoLine(isFrench ? KE.K(554558) : KE.K(554531), slip.B);
            }
            if (!slip.YZ() && slip.W != "")
            {
                html += InfoLine(isFrench ? KE.K(554616) : KE.K(554585), slip.W);
            }
            if (!slip.PZ() && slip.D != "")
            {
                html += InfoLine(isFrench ? KE.K(554666) : KE.K(554651), slip.D);
            }
            if (!slip.SZ() && slip.T != "")
            {
                html += InfoLine(isFrench ? KE.K(554724) : KE.K(554679), slip.T);
            }
            if (!slip.EZ() && slip.O != "")
            {
                html += InfoLine(isFrench ? KE.K(554796) : KE.K(554763), slip.O);
            }
            if (!slip.VK() && slip.P != "")
            {
                html += InfoLine(isFrench ? KE.K(554862) : KE.K(554825), slip.P);
            }
            html += KE.K(45802);
            html += K;
            return html;
        }

        /// <summary>
        /// Same shape as BuildInstallmentsHtml, but uses E() and Q of a TDFDataRep.AI row: the
        /// amount text appears only when E() is false and Q is above zero.
        /// </summary>
        private static string BuildInterestHtml(DataRow row)
        {
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            TDFDataRep.AI interest = (TDFDataRep.AI)row;
            string html = Z;
            if (!interest.E() && interest.Q > 0.0)
            {
                html = html + KE.K(553571) + (isFrench ? KE.K(554966) : KE.K(554897)) + KE.K(553863) + interest.Q.ToString() + KE.K(158129);
            }
            else
            {
                html = html + KE.K(553571) + (isFrench ? KE.K(555092) : KE.K(555011)) + KE.K(554088);
            }
            html += K;
            return html;
        }

        /// <summary>
        /// Emits one line per row, with a heading and an extra fragment that depend on language.
        /// Each row's value is log.L when AZ() is false and L is non-empty. Otherwise it is
        /// KE.K(19957) when VZ() is true, or JD.U(log.Q) when it is not.
        /// </summary>
        private static string BuildLoadLogHtml(DataRowCollection rows)
        {
            bool isFrench = TaxApplication.taxFormLanguage == TaxFormLanguage.French;
            string html = Z;
            html += KE.K(273616);
            html += KE.K(550914);
            string headerFormat = KE.K(555161);
            string title = !isFrench ? KE.K(555258) : KE.K(555398);
            html += string.Format(headerFormat, title);
            if (isFrench)
            {
                html += KE.K(555499);
            }
            else
            {
                html += KE.K(555618);
            }
            string lineFormat = KE.K(274247);
            // The foreach casts each row to TDFDataRep.MI, so a row of any other type throws
            // InvalidCastException.
            foreach (TDFDataRep.MI log in rows)
            {
                string value;
                if (!log.AZ() && log.L.Length > 0)
                {
                    value = log.L;
                }
                else
                {
                    value = log.VZ() ? KE.K(19957) : JD.U(log.Q);
                }
                // A row whose value equals KE.K(19957), whether it came from VZ() or from L
                // itself, adds nothing. Otherwise the first argument joins log.K and log.A with
                // two fixed fragments, and the label is M in French and U otherwise.
                html += (value != KE.K(19957)) ? string.Format(lineFormat, log.K + KE.K(42018) + log.A + KE.K(42021), isFrench ? log.M : log.U, value) : "";
            }
            html += KE.K(45802);
            html += K;
            return html;
        }

        /// <summary>
        /// Relies on the pairing M sets up between an entry's kind and its payload. Every case
        /// casts entry.Z to DataRow except AO.FZ, which casts it to DataRowCollection; a payload of
        /// the wrong type throws InvalidCastException.
        /// </summary>
        public static string P(MO entry)
        {
            switch (entry.V)
            {
                case AO.V:
                    return BuildRl14Html((DataRow)entry.Z);

                case AO.Z:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL1Def);

                case AO.K:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL2Def);

                case AO.A:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL3Def);

                case AO.M:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL5Def);

                case AO.U:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL6Def);

                case AO.Q:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL7Def);

                case AO.L:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL8Def);

                case AO.N:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL10Def);

                case AO.B:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL16Def);

                case AO.W:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL19Def);

                case AO.D:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL20Def);

                case AO.T:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL22Def);

                case AO.O:
                    return BuildRl24Html((DataRow)entry.Z);

                case AO.P:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL25Def);

                case AO.C:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RL26Def);

                case AO.VZ:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.T4ADef);

                case AO.KZ:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.T4EDef);

                case AO.AZ:
                    return BuildSlipHtml((DataRow)entry.Z, TSlipDefinitions.RC62Def);

                case AO.MZ:
                    return BuildInstallmentsHtml((DataRow)entry.Z);

                case AO.UZ:
                    return BuildInterestHtml((DataRow)entry.Z);

                case AO.FZ:
                    return BuildLoadLogHtml((DataRowCollection)entry.Z);
            }
            // Any kind without a case renders as the empty string.
            return "";
        }

        /// <summary>
        /// Subscribers to V get each caption and set id; leaving -1 makes RegisterTitle use the
        /// nextId fallback.
        /// </summary>
        public delegate void UO(string title, out int id);
    }
}
