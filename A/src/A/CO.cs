/*
 * Turns the tables of a TDDDataRep into an ordered set of tree branches, and later turns each
 * branch back into display text. U walks the tables in a fixed order and filters rows by their
 * flag and value fields. For each branch it builds a title in the current form language, gets an
 * integer key from NewBranchTitle, and stores an OO that pairs a YO value with either one row or a
 * whole row collection. Q switches on that YO value, casts the stored object back to DataRow or
 * DataRowCollection, and hands it to a builder. The builders start from CO.Z and mostly end with
 * CO.K. They read TaxApplication.taxFormLanguage, so the language should not change between
 * building the tree and rendering it. The static key counter is shared by every call, so U resets
 * it and the keys restart for each representation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenleRex;
using ZenleRex.TDD.Schema;

namespace A
{
    /// <summary>
    /// Builds the tree branches of the return data and the rich text
    /// shown for each branch.
    /// </summary>
    public class CO
    {
        /// <summary>
        /// Opening fragment placed first in every text Q returns, except the default case. It is a
        /// public, non-readonly static field read on every call, so assigning it changes all later
        /// output.
        /// </summary>
        public static string Z = KE.K(555739);
        /// <summary>
        /// Closing fragment appended after each builder's body; BuildSlipBody leaves it off so that
        /// BuildSlipText and BuildT4apText can add their own tail before it.
        /// </summary>
        public static string K = KE.K(48095);

        /// <summary>
        /// Handler shape for supplying a branch key: it receives the full title and writes the key
        /// through the out parameter. Leaving the key at -1 is read as no answer.
        /// </summary>
        public delegate void PO(string title, out int id);
        /// <summary>
        /// Optional hook that lets outside code choose branch keys. With several subscribers, all
        /// run against the same out variable, so the value written by the last one invoked is the
        /// one used.
        /// </summary>
        public static event PO V;

        /// <summary>
        /// Fallback key counter, shared across all calls because it is static. U resets it to 0,
        /// and NewBranchTitle post-increments it whenever no handler supplies a key.
        /// </summary>
        private static int id = 0;

        /// <summary>
        /// Returns the key for the next branch. It asks the V event first and falls back to the
        /// static counter. The returned key becomes the SortedDictionary key in U, so it decides
        /// where the branch sorts, and it must not repeat within one call of U, because
        /// SortedDictionary.Add throws ArgumentException on a duplicate key.
        /// </summary>
        private static int NewBranchTitle(string title)
        {
            int id = -1;
            // Copying the event to a local before invoking keeps the null check and the invocation
            // on the same delegate, even if a handler is removed in between.
            PO evt = V;
            evt?.Invoke(title, out id);

            // The -1 sentinel covers both no subscriber and a handler that left the value
            // unchanged. In that case the counter is used: with no subscribers, three branches get
            // keys 0, 1 and 2 in the order U creates them. If handler keys and counter keys are
            // mixed in one call, they share the same key space.
            if (id == -1)
            {
                return CO.id++;
            }

            return id;
        }

        /// <summary>
        /// Create a SortedDictionary of tree branches, that include 
        /// the id and the title. The order of the branches in the 
        /// dictionary keys is the order in which the branches are to
        /// appear in the tree.
        /// </summary>
        public static SortedDictionary<int, OO> U(TDDDataRep V)
        {
            // A SortedDictionary orders by key, not by insertion. With counter keys, key order
            // equals the order of the blocks below, so reordering those blocks reorders the tree.
            SortedDictionary<int, OO> dictionary = new SortedDictionary<int, OO>();

            // The language is read once here and used for every title in this call.
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            // Resets the shared counter so fallback keys for this representation start at 0
            // whatever earlier calls produced.
            id = 0;

            // Both guards skip the table: a null Rows collection, or an empty one. The same
            // two-level guard opens every table block below.
            if (V.T4.Rows != null)
            {
                if (V.T4.Rows.Count > 0)
                {
                    // foreach casts each DataRow to the typed ZS row, so a row of another type
                    // throws InvalidCastException here. Later blocks do the same with their own
                    // row types.
                    foreach (TDDDataRep.ZS dataRow in V.T4.Rows)
                    {
                        // A row makes a branch only when TK() is false and A equals 1. Any other
                        // value of A, including 0, skips the row.
                        if (!dataRow.TK() && 
                            dataRow.A == 1)
                        {
                            // The title pair chosen by language; the later blocks use their own
                            // pairs from KE.K in the same way.
                            string title = isEnglish ? KE.K(587117) : KE.K(587102);
                            // The suffix is added only when EK() is false and Q is not empty. For
                            // example, with Q = "7" the title becomes the base title, then the
                            // KE.K(198925) separator, then "7"; with Q empty it stays the base
                            // title. Later blocks do the same with their own flag and text fields.
                            string fullTitle = dataRow.EK() || dataRow.Q.Length <= 0 ? title
                                : title + KE.K(198925) + dataRow.Q;
                            // The key is taken from the full title, including any suffix, so an
                            // event handler can tell apart rows whose base titles are equal.
                            int key = CO.NewBranchTitle(fullTitle);
                            // Each qualifying row becomes its own branch, holding that single row.
                            // Q later casts it back to DataRow for YO.V.
                            dictionary.Add(key, new OO(YO.V, dataRow));
                        }
                    }
                }
            }

            // T4A rows follow the same pattern: ZA() must be false and A must be 1, and the suffix
            // comes from AA() and M.
            if (V.T4A.Rows != null)
            {
                if (V.T4A.Rows.Count > 0)
                {
                    foreach (TDDDataRep.KS dataRow in V.T4A.Rows)
                    {
                        if (!dataRow.ZA())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587159) : KE.K(587142);
                                string fullTitle = dataRow.AA() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.Z, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T4E: GZ() false and A == 1, with the suffix controlled by
            // LZ() and M.
            if (V.T4E.Rows != null)
            {
                if (V.T4E.Rows.Count > 0)
                {
                    foreach (TDDDataRep.XS dataRow in V.T4E.Rows)
                    {

                        if (!dataRow.GZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(550639) : KE.K(550622);
                                string fullTitle = dataRow.LZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.K, dataRow));
                            }
                        }
                    }
                }
            }

            // Same pattern for T4AOAS, with S() as the skip flag and R() controlling the suffix.
            if (V.T4AOAS.Rows != null)
            {
                if (V.T4AOAS.Rows.Count > 0)
                {
                    foreach (TDDDataRep.AS dataRow in V.T4AOAS.Rows)
                    {
                        if (!dataRow.S())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(550585) : KE.K(550558);
                                string fullTitle = dataRow.R() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.A, dataRow));
                            }
                        }
                    }
                }
            }

            // T4AP rows get the base title only, with no suffix, so several qualifying rows
            // produce identical titles. They still receive distinct keys from the counter.
            if (V.T4AP.Rows != null)
            {
                if (V.T4AP.Rows.Count > 0)
                {
                    foreach (TDDDataRep.MS dataRow in V.T4AP.Rows)
                    {
                        if (!dataRow.AZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587209) : KE.K(587186);
                                // No suffix here, unlike most slip blocks: the key is requested
                                // with the bare title.
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.M, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T4RSP: XZ() is the skip flag and QZ() controls the suffix
            // from M.
            if (V.T4RSP.Rows != null)
            {
                if (V.T4RSP.Rows.Count > 0)
                {
                    foreach (TDDDataRep.LS dataRow in V.T4RSP.Rows)
                    {
                        if (!dataRow.XZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587263) : KE.K(587242);
                                string fullTitle = dataRow.QZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.U, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T4RIF: R() is the skip flag and KZ() controls the suffix.
            if (V.T4RIF.Rows != null)
            {
                if (V.T4RIF.Rows.Count > 0)
                {
                    foreach (TDDDataRep.QS dataRow in V.T4RIF.Rows)
                    {
                        if (!dataRow.R())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587315) : KE.K(587294);
                                string fullTitle = dataRow.KZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.Q, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T5007: O() is the skip flag and C() controls the suffix.
            if (V.T5007.Rows != null)
            {
                if (V.T5007.Rows.Count > 0)
                {
                    foreach (TDDDataRep.BS dataRow in V.T5007.Rows)
                    {
                        if (!dataRow.O())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587367) : KE.K(587346);
                                string fullTitle = dataRow.C() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.L, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T3: IZ() is the skip flag and OZ() controls the suffix.
            if (V.T3.Rows != null)
            {
                if (V.T3.Rows.Count > 0)
                {
                    foreach (TDDDataRep.VS dataRow in V.T3.Rows)
                    {
                        if (!dataRow.IZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587413) : KE.K(587398);
                                string fullTitle = dataRow.OZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.N, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T5: TZ() is the skip flag and YZ() controls the suffix.
            if (V.T5.Rows != null)
            {
                if (V.T5.Rows.Count > 0)
                {
                    foreach (TDDDataRep.JS dataRow in V.T5.Rows)
                    {
                        if (!dataRow.TZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587453) : KE.K(587438);
                                string fullTitle = dataRow.YZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.B, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for T5008: AZ() is the skip flag and UZ() controls the suffix.
            if (V.T5008.Rows != null)
            {
                if (V.T5008.Rows.Count > 0)
                {
                    foreach (TDDDataRep.WS dataRow in V.T5008.Rows)
                    {
                        if (!dataRow.AZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587499) : KE.K(587478);
                                string fullTitle = dataRow.UZ() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.W, dataRow));
                            }
                        }
                    }
                }
            }

            // T5013 differs from the other slip blocks: the row is kept when M equals 1, not A,
            // and the title does not depend on language.
            if (V.T5013.Rows != null)
            {
                if (V.T5013.Rows.Count > 0)
                {
                    foreach (TDDDataRep.TS dataRow in V.T5013.Rows)
                    {
                        if (!dataRow.R())
                        {
                            if (dataRow.M == 1)
                            {
                                // A single KE.K value is used as the title in both languages, with
                                // no suffix.
                                int key = CO.NewBranchTitle(KE.K(13984));
                                dictionary.Add(key, new OO(YO.D, dataRow));
                            }
                        }
                    }
                }
            }

            // T1204, T2202, PRPP and RentAssist each add one branch per qualifying row, titled
            // with the bare language title and no suffix.
            if (V.T1204.Rows != null)
            {
                if (V.T1204.Rows.Count > 0)
                {
                    foreach (TDDDataRep.HC dataRow in V.T1204.Rows)
                    {
                        if (!dataRow.O())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587647) : KE.K(587530);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.O, dataRow));
                            }
                        }
                    }
                }
            }

            if (V.T2202.Rows != null)
            {
                if (V.T2202.Rows.Count > 0)
                {
                    foreach (TDDDataRep.RC dataRow in V.T2202.Rows)
                    {
                        if (!dataRow.CZ())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587855) : KE.K(587736);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.T, dataRow));
                            }
                        }
                    }
                }
            }

            if (V.PRPP.Rows != null)
            {
                if (V.PRPP.Rows.Count > 0)
                {
                    foreach (TDDDataRep.DC dataRow in V.PRPP.Rows)
                    {
                        if (!dataRow.S())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(587987) : KE.K(587940);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.JZ, dataRow));
                            }
                        }
                    }
                }
            }

            // RRSP rows take their suffix from Q, guarded by MZ(), rather than from M as most
            // other slip blocks do.
            if (V.RRSP.Rows != null)
            {
                if (V.RRSP.Rows.Count > 0)
                {
                    foreach (TDDDataRep.CC dataRow in V.RRSP.Rows)
                    {
                        if (!dataRow.S())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(588085) : KE.K(588038);
                                string fullTitle = dataRow.MZ() || dataRow.Q.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.Q;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.P, dataRow));
                            }
                        }
                    }
                }
            }

            if (V.RentAssist.Rows != null)
            {
                if (V.RentAssist.Rows.Count > 0)
                {
                    foreach (TDDDataRep.OC dataRow in V.RentAssist.Rows)
                    {
                        if (!dataRow.T())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(588227) : KE.K(588136);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.BZ, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for RC210: D() is the skip flag and O() controls the suffix. Q
            // renders it with BuildRc210Text rather than BuildSlipText.
            if (V.RC210.Rows != null)
            {
                if (V.RC210.Rows.Count > 0)
                {
                    foreach (TDDDataRep.TC dataRow in V.RC210.Rows)
                    {
                        if (!dataRow.D())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(588323) : KE.K(588302);
                                string fullTitle = dataRow.O() || dataRow.M.Length <= 0 ? title
                                : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.S, dataRow));
                            }
                        }
                    }
                }
            }

            // Same per-row pattern for RC62: T() is the skip flag and P() controls the suffix.
            if (V.RC62.Rows != null)
            {
                if (V.RC62.Rows.Count > 0)
                {
                    foreach (TDDDataRep.YC dataRow in V.RC62.Rows)
                    {
                        if (!dataRow.T())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(550685) : KE.K(550666);
                                string fullTitle = dataRow.P() || dataRow.M.Length <= 0 ? title
                                    : title + KE.K(198925) + dataRow.M;
                                int key = CO.NewBranchTitle(fullTitle);
                                dictionary.Add(key, new OO(YO.C, dataRow));
                            }
                        }
                    }
                }
            }

            // Each carry-over row can add up to sixteen branches, one per test below. Each gets
            // its own key but holds the same row, and each YO value selects a different builder in
            // Q.
            if (V.CarryOvers.Rows != null)
            {
                if (V.CarryOvers.Rows.Count > 0)
                {
                    foreach (TDDDataRep.GC dataRow in V.CarryOvers.Rows)
                    {
                        int key;
                        // && binds tighter than ||, so this reads as (FK() false and T > 0) or
                        // (GK() false and O > 0). For example, T = 0 and O = 5 with GK() false
                        // still adds the branch.
                        if (!dataRow.FK() && dataRow.T > 0.0 ||
                            !dataRow.GK() && dataRow.O > 0.0)
                        {
                            string title = isEnglish ? KE.K(588373) : KE.K(588354);
                            key = CO.NewBranchTitle(title);
                            dictionary.Add(key, new OO(YO.E, dataRow));
                        }

                        // Any one of the three flag and amount pairs is enough.
                        // BuildCarryOverText2 then prints each pair that is positive, plus Q.
                        if (!dataRow.WZ() && dataRow.A > 0.0 ||
                            !dataRow.TZ() && dataRow.M > 0.0 ||
                            !dataRow.YZ() && dataRow.U > 0.0)
                        {
                            string title = isEnglish ? KE.K(588409) : KE.K(588392);
                            key = CO.NewBranchTitle(title);
                            dictionary.Add(key, new OO(YO.R, dataRow));
                        }

                        // Any one of the three pairs is enough. BuildCarryOverText3 prints each
                        // positive pair and also W.
                        if (!dataRow.SZ() && dataRow.L > 0.0 ||
                            !dataRow.EZ() && dataRow.N > 0.0 ||
                            !dataRow.VK() && dataRow.B > 0.0)
                        {
                            string title = isEnglish ? KE.K(588445) : KE.K(588426);
                            key = CO.NewBranchTitle(title);
                            dictionary.Add(key, new OO(YO.VZ, dataRow));
                        }

                        // One branch when MK() is false and D is positive; BuildCarryOverText4
                        // repeats the same test.
                        if (!dataRow.MK())
                        {
                            if (dataRow.D > 0.0)
                            {
                                string title = isEnglish ? KE.K(349773) : KE.K(339875);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.KZ, dataRow));
                            }
                        }

                        // Text fields such as VZ, MZ, E, XZ and GZ are tested with Length, so a
                        // null value throws NullReferenceException when the guard flag is false.
                        if (!dataRow.HK())
                        {
                            if (dataRow.VZ.Length > 0)
                            {
                                string title = isEnglish ? KE.K(588551) : KE.K(588462);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.OZ, dataRow));
                            }
                        }

                        if (!dataRow.AA())
                        {
                            if (dataRow.MZ.Length > 0)
                            {
                                string title = isEnglish ? KE.K(588655) : KE.K(588610);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.PZ, dataRow));
                            }
                        }

                        if (!dataRow.BK())
                        {
                            // Fields tested with StartsWith against KE.K(19954) must not be null
                            // when their guard flag is false, or StartsWith throws. The same test
                            // recurs below and in BuildClientText and BuildRrspText.
                            if (dataRow.C.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(588723) : KE.K(588694);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.AZ, dataRow));
                            }
                        }

                        if (!dataRow.RK())
                        {
                            if (dataRow.KZ.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(588801) : KE.K(588748);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.UZ, dataRow));
                            }
                        }

                        if (!dataRow.DK())
                        {
                            if (dataRow.S.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(588832) : KE.K(340929);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.MZ, dataRow));
                            }
                        }

                        if (!dataRow.IK())
                        {
                            if (dataRow.E.Length > 0)
                            {
                                string title = isEnglish ? KE.K(588914) : KE.K(588861);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.WZ, dataRow));
                            }
                        }

                        if (!dataRow.PK())
                        {
                            if (dataRow.R.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(589014) : KE.K(588945);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.IZ, dataRow));
                            }
                        }

                        if (!dataRow.ZA())
                        {
                            if (dataRow.AZ.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(589071) : KE.K(589071);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.YZ, dataRow));
                            }
                        }

                        // FZ is an amount, and only a strictly positive value adds the branch;
                        // BuildCarryOverText13 prints it through the KE.K(14353) format.
                        if (!dataRow.QA())
                        {
                            if (dataRow.FZ > 0.0)
                            {
                                string title = isEnglish ? KE.K(589195) : KE.K(589098);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.CZ, dataRow));
                            }
                        }

                        if (!dataRow.XA())
                        {
                            if (dataRow.UZ.StartsWith(KE.K(19954)))
                            {
                                string title = isEnglish ? KE.K(589325) : KE.K(589252);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.SZ, dataRow));
                            }
                        }

                        if (!dataRow.JA())
                        {
                            if (dataRow.XZ.Length > 0)
                            {
                                string title = isEnglish ? KE.K(589386) : KE.K(345587);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.HZ, dataRow));
                            }
                        }

                        if (!dataRow.WA())
                        {
                            if (dataRow.GZ.Length > 0)
                            {
                                string title = isEnglish ? KE.K(589522) : KE.K(589425);
                                key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.EZ, dataRow));
                            }
                        }
                    }
                }
            }

            // Whole-collection branches start here: the first qualifying row adds one branch
            // holding V.BusinessInvestmentLossAmounts.Rows, and the break stops the scan. The
            // table therefore adds at most one branch however many rows qualify.
            if (V.BusinessInvestmentLossAmounts.Rows != null)
            {
                if (V.BusinessInvestmentLossAmounts.Rows.Count > 0)
                {
                    foreach (TDDDataRep.UC dataRow in V.BusinessInvestmentLossAmounts.Rows)
                    {
                        if (!dataRow.T())
                        {
                            if (dataRow.M.Length > 0)
                            {
                                string title = isEnglish ? KE.K(589662) : KE.K(589577);
                                int key = CO.NewBranchTitle(title);
                                // The OO holds the row collection, not dataRow, so Q must cast Z
                                // to DataRowCollection for YO.RZ. The builder then applies its own
                                // row test (W() and A == 1), not the one used here.
                                dictionary.Add(key, new OO(YO.RZ, V.BusinessInvestmentLossAmounts.Rows));
                                break;
                            }
                        }
                    }
                }
            }

            // One branch for the whole table as soon as any row has O() false and a non-empty M.
            // BuildTuitionText then lists every row in the collection.
            if (V.TuitionEducationTextBook.Rows != null)
            {
                if (V.TuitionEducationTextBook.Rows.Count > 0)
                {
                    foreach (TDDDataRep.IS dataRow in V.TuitionEducationTextBook.Rows)
                    {
                        if (!dataRow.O())
                        {
                            if (dataRow.M.Length > 0)
                            {
                                string title = isEnglish ? KE.K(589786) : KE.K(589731);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.FZ, V.TuitionEducationTextBook.Rows));
                                break;
                            }
                        }
                    }
                }
            }

            // One branch when any row has A == 1; BuildCapitalGainDeductionText lists only the
            // rows with A == 1.
            if (V.CapitalGainDeduction.Rows != null)
            {
                if (V.CapitalGainDeduction.Rows.Count > 0)
                {
                    foreach (TDDDataRep.FC dataRow in V.CapitalGainDeduction.Rows)
                    {
                        if (!dataRow.O())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(589874) : KE.K(589811);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.GZ, V.CapitalGainDeduction.Rows));
                                break;
                            }
                        }
                    }
                }
            }

            // Same single-branch rule for capital gain and loss rows, with P() as the skip flag.
            // The builder again filters on A == 1.
            if (V.CapitalGainLoss.Rows != null)
            {
                if (V.CapitalGainLoss.Rows.Count > 0)
                {
                    foreach (TDDDataRep.XC dataRow in V.CapitalGainLoss.Rows)
                    {
                        if (!dataRow.P())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(589974) : KE.K(589921);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.QZ, V.CapitalGainLoss.Rows));
                                break;
                            }
                        }
                    }
                }
            }

            // Same single-branch rule for non-capital loss rows, with T() as the skip flag.
            if (V.NonCapitalLoss.Rows != null)
            {
                if (V.NonCapitalLoss.Rows.Count > 0)
                {
                    foreach (TDDDataRep.WC dataRow in V.NonCapitalLoss.Rows)
                    {
                        if (!dataRow.T())
                        {
                            if (dataRow.A == 1)
                            {
                                string title = isEnglish ? KE.K(590102) : KE.K(590023);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.LZ, V.NonCapitalLoss.Rows));
                                break;
                            }
                        }
                    }
                }
            }

            // Only the first client row with DZ() false and K == 1 gets a branch; unlike the
            // collection blocks, this one stores that single row.
            if (V.Client.Rows != null)
            {
                if (V.Client.Rows.Count > 0)
                {
                    foreach (TDDDataRep.NC dataRow in V.Client.Rows)
                    {
                        if (!dataRow.DZ())
                        {
                            if (dataRow.K == 1)
                            {
                                string title = isEnglish ? KE.K(590214) : KE.K(590139);
                                int key = CO.NewBranchTitle(title);
                                dictionary.Add(key, new OO(YO.XZ, dataRow));
                                break;
                            }
                        }
                    }
                }
            }

            if (V.LoadLogs.Rows != null)
            {
                if (V.LoadLogs.Rows.Count > 0)
                {
                    // Rows[0] is safe because the count is above 0. A branch is added when there
                    // are two or more rows, or when the single row's KE.K(246023) column is not
                    // null. For example, one row with that column null adds nothing.
                    if (V.LoadLogs.Rows.Count > 1 || !V.LoadLogs.Rows[0].IsNull(KE.K(246023)))
                    {
                        string title = isEnglish ? KE.K(550877) : KE.K(550824);
                        int key = CO.NewBranchTitle(title);
                        dictionary.Add(key, new OO(YO.DZ, V.LoadLogs.Rows));
                    }
                }
            }

            // Only the first row decides whether the branch exists, but the whole collection is
            // stored, and BuildRrspInfoText filters every row again with S() and A == 1.
            if (V.RRSPInfo.Rows != null)
            {
                if (V.RRSPInfo.Rows.Count > 0)
                {
                    // An explicit cast, so a first row that is not an SC throws
                    // InvalidCastException.
                    TDDDataRep.SC dataRow = (TDDDataRep.SC)V.RRSPInfo.Rows[0];
                    if (dataRow.A == 1)
                    {
                        string title = isEnglish ? KE.K(590350) : KE.K(590277);
                        int key = CO.NewBranchTitle(title);
                        dictionary.Add(key, new OO(YO.TZ, V.RRSPInfo.Rows));
                    }
                }
            }

            // An empty dictionary is returned when no table yields a branch.
            return dictionary;
        }

        /// <summary>
        /// Creates the RTF of the data of a branch
        /// </summary>
        public static string Q(OO V)
        {
            // V.V is the YO value set by U, and V.Z is the row or collection stored with it. Each
            // case casts Z to the type that U stores for that YO value, so changing what U stores
            // for a value requires changing its cast here, or InvalidCastException follows.
            switch (V.V)
            {
                case YO.V:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4Def);
                case YO.Z:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4ADef);
                case YO.K:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4EDef);
                case YO.A:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4AOASDef);
                case YO.M:
                    // T4AP uses BuildT4apText, which adds an extra paragraph after the shared slip
                    // body; the other standard slips use BuildSlipText.
                    return BuildT4apText((DataRow)V.Z, TSlipDefinitions.T4APDef);
                case YO.U:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4RSPDef);
                case YO.Q:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T4RIFDef);
                case YO.L:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T5007Def);
                case YO.N:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T3Def);
                case YO.B:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T5Def);
                case YO.W:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T5008Def);
                case YO.D:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T5013Def);
                case YO.O:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.T1204Def);
                case YO.P:
                    return BuildRrspText((DataRow)V.Z);
                case YO.T:
                    return BuildT2202Text((DataRow)V.Z);
                case YO.BZ:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.RentAssitDef);
                case YO.JZ:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.PRPPDef);
                case YO.C:
                    return BuildSlipText((DataRow)V.Z, TSlipDefinitions.RC62Def);
                case YO.S:
                    return BuildRc210Text((DataRow)V.Z);
                case YO.E:
                    return BuildCarryOverText1((DataRow)V.Z);
                case YO.R:
                    return BuildCarryOverText2((DataRow)V.Z);
                case YO.VZ:
                    return BuildCarryOverText3((DataRow)V.Z);
                case YO.KZ:
                    return BuildCarryOverText4((DataRow)V.Z);
                case YO.OZ:
                    return BuildCarryOverText5((DataRow)V.Z);
                case YO.PZ:
                    return BuildCarryOverText6((DataRow)V.Z);
                case YO.AZ:
                    return BuildCarryOverText7((DataRow)V.Z);
                // The builder numbers do not follow the case order: YO.MZ renders through
                // BuildCarryOverText9 and YO.UZ through BuildCarryOverText8, and likewise HZ maps
                // to 15 and SZ to 14.
                case YO.MZ:
                    return BuildCarryOverText9((DataRow)V.Z);
                case YO.UZ:
                    return BuildCarryOverText8((DataRow)V.Z);
                case YO.WZ:
                    return BuildCarryOverText10((DataRow)V.Z);
                case YO.FZ:
                    return BuildTuitionText((DataRowCollection)V.Z);
                case YO.XZ:
                    return BuildClientText((DataRow)V.Z);
                case YO.GZ:
                    return BuildCapitalGainDeductionText((DataRowCollection)V.Z);
                case YO.QZ:
                    return BuildCapitalGainLossText((DataRowCollection)V.Z);
                case YO.LZ:
                    return BuildNonCapitalLossText((DataRowCollection)V.Z);
                case YO.DZ:
                    return BuildLoadLogsText((DataRowCollection)V.Z);
                case YO.TZ:
                    return BuildRrspInfoText((DataRowCollection)V.Z);
                case YO.IZ:
                    return BuildCarryOverText11((DataRow)V.Z);
                case YO.YZ:
                    return BuildCarryOverText12((DataRow)V.Z);
                case YO.CZ:
                    return BuildCarryOverText13((DataRow)V.Z);
                case YO.HZ:
                    return BuildCarryOverText15((DataRow)V.Z);
                case YO.SZ:
                    return BuildCarryOverText14((DataRow)V.Z);
                case YO.EZ:
                    return BuildCarryOverText16((DataRow)V.Z);
                case YO.RZ:
                    return BuildBusinessInvestmentLossText((DataRowCollection)V.Z);
                // U never stores a YO value that reaches this case. The fallback string is
                // returned without the CO.Z and CO.K wrapping.
                default:
                    return KE.K(8);
            }
        }

        /// <summary>
        /// Builds one section: a language title through the KE.K(552068) format, a header fragment
        /// for the language, then one formatted line per populated field. Fields that are empty,
        /// flagged or not positive are left out.
        /// </summary>
        private static string BuildRrspText(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(590401);
            text += string.Format(KE.K(552068), isEnglish ? KE.K(588085) : KE.K(590581));
            if (isEnglish)
            {
                text += KE.K(590630);
            }
            else
            {
                text += KE.K(590717);
            }

            string format = KE.K(590808);
            // The as cast yields null when the row is not a CC, and the rrsp calls below would
            // then throw NullReferenceException. U stores only CC rows under YO.P.
            TDDDataRep.CC rrsp = row as TDDDataRep.CC;
            // The IsNull check is needed because casting a DBNull value to string throws
            // InvalidCastException; BuildRc210Text and BuildSlipBody guard the same column this
            // way.
            if (!row.IsNull(KE.K(590875)))
            {
                text += string.Format(format, isEnglish ? KE.K(590917) : KE.K(590890),
                    (string)row[KE.K(590875)]);
            }
            if (!rrsp.FZ() && rrsp.L.Length > 0)
            {
                text += string.Format(format, isEnglish ? KE.K(591003) : KE.K(590934), rrsp.L);
            }
            if (!rrsp.GZ() && rrsp.N.Length > 0)
            {
                text += string.Format(format, isEnglish ? KE.K(591089) : KE.K(591054), rrsp.N);
            }
            if (!rrsp.MZ() && rrsp.Q.Length > 0)
            {
                text += string.Format(format, isEnglish ? KE.K(591149) : KE.K(591120), rrsp.Q);
            }
            if (!rrsp.LZ() && rrsp.B.Length > 0)
            {
                // B becomes one of two fixed answers per language, depending on whether it starts
                // with KE.K(19954), so the raw field value is never printed.
                string answer = rrsp.B.StartsWith(KE.K(19954))
                    ? (isEnglish ? KE.K(27363) : KE.K(36356))
                    : (isEnglish ? KE.K(33599) : KE.K(36349));
                text += string.Format(format, isEnglish ? KE.K(591231) : KE.K(591174), answer);
            }
            // W and D print only when strictly positive; zero and negative amounts are omitted.
            if (rrsp.W > 0.0)
            {
                text += string.Format(format, isEnglish ? KE.K(591341) : KE.K(591282), JD.U(rrsp.W));
            }
            if (rrsp.D > 0.0)
            {
                text += string.Format(format, isEnglish ? KE.K(591435) : KE.K(591380), JD.U(rrsp.D));
            }

            // Closes the section opened by the two KE.K fragments above; CO.K then ends the whole
            // text.
            text += KE.K(45802);
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Builds two sections. The first holds single fields with their codes; the second is a
        /// table of up to four numbered entry groups read from columns named by a KE.K prefix plus
        /// "1" to "4".
        /// </summary>
        private static string BuildT2202Text(DataRow row)
        {
            TDDDataRep.RC slip = row as TDDDataRep.RC;
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(551820);
            text += string.Format(KE.K(552068), isEnglish ? KE.K(591581) : KE.K(591478));
            if (isEnglish)
            {
                text += KE.K(591648);
            }
            else
            {
                text += KE.K(591759);
            }

            // The KE.K(274247) format takes three arguments: a code, a label and a value. Each
            // line below fills them in that order.
            string format = KE.K(274247);
            if (!slip.RZ())
            {
                text += string.Format(format, KE.K(549164),
                    isEnglish ? KE.K(591949) : KE.K(591874), slip.U);
            }

            if (!slip.QK())
            {
                string program = "";
                // W from 1 to 5 selects a program text by language; any other value leaves program
                // empty, and the line is still written with an empty value.
                switch (slip.W)
                {
                    case 1:
                        program = isEnglish ? KE.K(592033) : KE.K(592012);
                        break;
                    case 2:
                        program = isEnglish ? KE.K(592069) : KE.K(592054);
                        break;
                    case 3:
                        program = isEnglish ? KE.K(592248) : KE.K(592086);
                        break;
                    case 4:
                        program = isEnglish ? KE.K(592548) : KE.K(592406);
                        break;
                    case 5:
                        program = isEnglish ? KE.K(592739) : KE.K(592688);
                        break;
                }
                text += string.Format(format, KE.K(86960),
                    isEnglish ? KE.K(592807) : KE.K(592782), program);
            }

            if (!slip.JK())
            {
                string kind = "";
                // D from 1 to 6 selects a text the same way; other values give an empty value on a
                // line that is still written.
                switch (slip.D)
                {
                    case 1:
                        kind = isEnglish ? KE.K(592877) : KE.K(592830);
                        break;
                    case 2:
                        kind = isEnglish ? KE.K(592987) : KE.K(592924);
                        break;
                    case 3:
                        kind = isEnglish ? KE.K(593121) : KE.K(593040);
                        break;
                    case 4:
                        kind = isEnglish ? KE.K(593263) : KE.K(593182);
                        break;
                    case 5:
                        kind = isEnglish ? KE.K(593389) : KE.K(593316);
                        break;
                    case 6:
                        kind = isEnglish ? KE.K(593424) : KE.K(173572);
                        break;
                }
                text += string.Format(format, KE.K(86965),
                    isEnglish ? KE.K(592739) : KE.K(592688), kind);
            }

            if (!slip.WK())
            {
                text += string.Format(format, KE.K(86970), isEnglish ? KE.K(593494) : KE.K(593437), slip.T);
            }
            if (!slip.TK())
            {
                text += string.Format(format, KE.K(86980), isEnglish ? KE.K(593602) : KE.K(593545), slip.O);
            }
            if (!slip.UK())
            {
                text += string.Format(format, KE.K(87025), isEnglish ? KE.K(593720) : KE.K(593643), slip.N);
            }
            if (!slip.XK())
            {
                text += string.Format(format, KE.K(87030), isEnglish ? KE.K(593862) : KE.K(593789), slip.B);
            }
            if (!slip.AK())
            {
                text += string.Format(format, KE.K(87035), isEnglish ? KE.K(593931) : KE.K(76402), slip.L);
            }

            // Ends the first section and opens the second with its own title and header fragments.
            text += KE.K(45802);
            text += KE.K(552368);
            text += KE.K(273616);
            text += KE.K(552385);
            text += string.Format(KE.K(552068), isEnglish ? KE.K(594011) : KE.K(593970));
            if (isEnglish)
            {
                text += KE.K(594044);
            }
            else
            {
                text += KE.K(594316);
            }

            string lineFormat = KE.K(594600);
            // i runs from 0 to 3, so suffix runs from "1" to "4" and picks the column group, for
            // example prefix plus "2" on the second pass.
            for (int i = 0; i < 4; i++)
            {
                string first = "";
                string second = "";
                string amount = "";
                string third = "";
                string fourth = "";
                string suffix = (i + 1).ToString();

                // The DataRow indexer returns DBNull.Value for a null column, not null. This test
                // therefore passes, and DBNull's ToString() gives an empty string, so a null
                // column still ends up as "".
                if (slip[KE.K(242362) + suffix] != null)
                {
                    first = slip[KE.K(242362) + suffix].ToString();
                }
                if (slip[KE.K(242371) + suffix] != null)
                {
                    second = slip[KE.K(242371) + suffix].ToString();
                }
                if (slip[KE.K(242380) + suffix] != null)
                {
                    third = slip[KE.K(242380) + suffix].ToString();
                }
                if (slip[KE.K(242389) + suffix] != null)
                {
                    fourth = slip[KE.K(242389) + suffix].ToString();
                }
                // The amount needs IsNull, because casting DBNull to double throws. When the
                // column is null, amount stays "".
                if (!slip.IsNull(KE.K(242398) + suffix))
                {
                    amount = FormatAmount((double)slip[KE.K(242398) + suffix]);
                }

                // A group is skipped when first and second are empty, amount is empty or
                // FormatAmount's zero text, and third and fourth are empty or KE.K(116584). For
                // example, a group whose columns are all null produces no line.
                if (first == "" && second == "" &&
                    (amount == "" || amount == KE.K(553560)) &&
                    (third == "" || third == KE.K(116584)) &&
                    (fourth == "" || fourth == KE.K(116584)))
                {
                    continue;
                }

                // The order of the arguments is fixed by the lineFormat placeholders: amount is
                // passed last, after third and fourth.
                text += string.Format(lineFormat, new object[] { first, second, third, fourth, amount });
            }

            text += KE.K(45802);
            text += CO.K;
            return text;
        }

        /// <summary>
        /// One section holding an optional name line and one amount line. The amount line is
        /// written even when Q is zero, because JD.U is called without a test.
        /// </summary>
        private static string BuildRc210Text(DataRow row)
        {
            TDDDataRep.TC slip = row as TDDDataRep.TC;
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(550914);
            text += string.Format(KE.K(594752), isEnglish ? KE.K(594935) : KE.K(594906));
            if (isEnglish)
            {
                text += KE.K(594956);
            }
            else
            {
                text += KE.K(595067);
            }

            string format = KE.K(274247);
            if (!row.IsNull(KE.K(590875)))
            {
                text += string.Format(format, KE.K(198925),
                    isEnglish ? KE.K(590917) : KE.K(590890), (string)row[KE.K(590875)]);
            }
            // Not guarded by a flag method or a positive test, unlike most amount lines in this
            // class.
            text += string.Format(format, KE.K(86955),
                isEnglish ? KE.K(595322) : KE.K(595182), JD.U(slip.Q));

            text += KE.K(45802);
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Each printed line is wrapped as KE.K(553571), label, KE.K(553863), value, then an end
        /// fragment. Earlier lines end with KE.K(595521) and the last possible one with
        /// KE.K(158129). The tests repeat U's trigger for YO.E.
        /// </summary>
        private static string BuildCarryOverText1(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // Only strictly positive amounts print. If U added the branch because of O alone, only
            // the second line appears.
            if (!carryOver.FK() && carryOver.T > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(595476) : KE.K(595399)) +
                    KE.K(553863) + FormatAmount(carryOver.T) + KE.K(595521);
            }
            if (!carryOver.GK() && carryOver.O > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(595643) : KE.K(595556)) +
                    KE.K(553863) + FormatAmount(carryOver.O) + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText2(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // Q is text and prints whenever PZ() is false and Q is not empty, although U's trigger
            // for this branch looks only at A, M and U.
            if (!carryOver.PZ() && carryOver.Q.Length > 0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(595775) : KE.K(595698)) +
                    KE.K(553863) + carryOver.Q + KE.K(595521);
            }
            if (!carryOver.YZ() && carryOver.U > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(595875) : KE.K(595820)) +
                    KE.K(553863) + FormatAmount(carryOver.U) + KE.K(595521);
            }
            if (!carryOver.WZ() && carryOver.A > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596076) : KE.K(595922)) +
                    KE.K(553863) + FormatAmount(carryOver.A) + KE.K(595521);
            }
            if (!carryOver.TZ() && carryOver.M > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596254) : KE.K(596189)) +
                    KE.K(553863) + FormatAmount(carryOver.M) + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText3(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // W is printed as text, like Q in BuildCarryOverText2. The three amounts follow the
            // same positive-only rule as U's trigger.
            if (!carryOver.KK() && carryOver.W.Length > 0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596398) : KE.K(596319)) +
                    KE.K(553863) + carryOver.W + KE.K(595521);
            }
            if (!carryOver.VK() && carryOver.B > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596500) : KE.K(596443)) +
                    KE.K(553863) + FormatAmount(carryOver.B) + KE.K(595521);
            }
            if (!carryOver.SZ() && carryOver.L > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596703) : KE.K(596547)) +
                    KE.K(553863) + FormatAmount(carryOver.L) + KE.K(595521);
            }
            if (!carryOver.EZ() && carryOver.N > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(596865) : KE.K(596798)) +
                    KE.K(553863) + FormatAmount(carryOver.N) + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText4(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // The single line for D, under the same MK() and positive test that U used to add the
            // branch.
            if (!carryOver.MK() && carryOver.D > 0.0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(553770) : KE.K(553614)) +
                    KE.K(553863) + FormatAmount(carryOver.D) + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText5(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // The guard repeats U's test on VZ, so the line normally prints; the raw text of VZ is
            // inserted as the value.
            if (!carryOver.HK() && carryOver.VZ.Length > 0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(598512) : KE.K(598425)) +
                    KE.K(553863) + carryOver.VZ + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText6(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // Same single-line form as BuildCarryOverText5, using MZ and its AA() flag.
            if (!carryOver.AA() && carryOver.MZ.Length > 0)
            {
                text = text + KE.K(553571) + (isEnglish ? KE.K(598654) : KE.K(598587)) +
                    KE.K(553863) + carryOver.MZ + KE.K(158129);
            }
            text += CO.K;
            return text;
        }

        /// <summary>
        /// The output depends only on the language. U adds this branch only when the row's C field
        /// passed its StartsWith test, so the branch's presence is itself the information shown.
        /// </summary>
        private static string BuildCarryOverText7(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(598709);
            }
            else
            {
                arg2 = KE.K(598770);
            }

            return string.Concat(text, arg, arg2, KE.K(158129),
                CO.K);
        }

        /// <summary>
        /// Two fixed lines per language and no row data; U adds this branch from the KZ field's
        /// StartsWith test.
        /// </summary>
        private static string BuildCarryOverText8(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(598825);
            }
            else
            {
                arg2 = KE.K(598959);
            }

            return string.Concat(text, arg, arg2, KE.K(158129),
                KE.K(599048), isEnglish ? KE.K(600069) : KE.K(599091), KE.K(158129), CO.K);
        }

        /// <summary>
        /// Fixed text per language; the branch comes from the S field's StartsWith test in U.
        /// </summary>
        private static string BuildCarryOverText9(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(600691);
            }
            else
            {
                arg2 = KE.K(600754);
            }

            return string.Concat(text, arg, arg2, KE.K(158129), CO.K);
        }

        /// <summary>
        /// Appends E exactly as stored after the language text, with no separating fragment. U adds
        /// this branch only when E is not empty.
        /// </summary>
        private static string BuildCarryOverText10(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(602144);
            }
            else
            {
                arg2 = KE.K(602296);
            }

            // carryOver must be a GC, because the as cast gives null otherwise and reading E would
            // throw.
            text = string.Concat(text, arg, arg2, carryOver.E, KE.K(158129));
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Fixed text per language ending with KE.K(601104) rather than KE.K(158129); the branch
        /// comes from the R field's test in U.
        /// </summary>
        private static string BuildCarryOverText11(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(600821);
            }
            else
            {
                arg2 = KE.K(600985);
            }

            return string.Concat(text, arg, arg2, KE.K(601104), CO.K);
        }

        /// <summary>
        /// Same fixed-text form as BuildCarryOverText11, for the branch added from AZ.
        /// </summary>
        private static string BuildCarryOverText12(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(601121);
            }
            else
            {
                arg2 = KE.K(601194);
            }

            return string.Concat(new string[]
            {
                text,
                arg,
                arg2,
                KE.K(601104),
                CO.K
            });
        }

        /// <summary>
        /// FZ goes through the KE.K(14353) format string, not FormatAmount, so zero is not replaced
        /// by the zero placeholder. U only adds this branch for FZ above zero.
        /// </summary>
        private static string BuildCarryOverText13(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(601237);
            }
            else
            {
                arg2 = KE.K(601338);
            }

            text = string.Concat(text, arg, arg2, string.Format(KE.K(14353), carryOver.FZ), KE.K(601104));
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Fixed text for the branch that U adds from UZ's StartsWith test.
        /// </summary>
        private static string BuildCarryOverText14(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            string arg = KE.K(553571);
            string arg2;
            if (!isEnglish)
            {
                arg2 = KE.K(601910);
            }
            else
            {
                arg2 = KE.K(602037);
            }

            return string.Concat(text, arg, arg2, KE.K(601104), CO.K);
        }

        /// <summary>
        /// No guard here: it relies on U having added this branch only when JA() is false and XZ is
        /// not empty.
        /// </summary>
        private static string BuildCarryOverText15(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            text = text + KE.K(553571) + (isEnglish ? KE.K(601448) : KE.K(601399)) +
                KE.K(553863) + carryOver.XZ + KE.K(158129);
            text += CO.K;
            return text;
        }

        private static string BuildCarryOverText16(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.GC carryOver = row as TDDDataRep.GC;

            string text = CO.Z;
            // GZ is a comma-separated list of codes, and each code is compared with three KE.K
            // values and replaced by its text in the current language. KE.K(564945) goes between
            // entries, so two matched codes give text1, separator, text2.
            if (!carryOver.WA() && carryOver.GZ.Length > 0)
            {
                string[] items = carryOver.GZ.Split(',');
                string list = "";
                foreach (string item in items)
                {
                    if (!list.Equals(""))
                    {
                        list += KE.K(564945);
                    }

                    if (item == KE.K(234259))
                    {
                        list += isEnglish ? KE.K(601508) : KE.K(601491);
                    }
                    else if (item == KE.K(234252))
                    {
                        list += isEnglish ? KE.K(601576) : KE.K(601533);
                    }
                    else if (item == KE.K(234268))
                    {
                        list += isEnglish ? KE.K(601622) : KE.K(601599);
                    }
                }
                // The same list is put into both language variants, and FormatClientLine keeps the
                // one for the current language. The value part is empty.
                text += CO.FormatClientLine(KE.K(601643) + list, KE.K(601750) + list, "");
            }
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Writes one line per row in the collection, with no filtering. The code column joins K
        /// and A between KE.K(42018) and KE.K(42021), and the label is M or U depending on the
        /// language.
        /// </summary>
        private static string BuildLoadLogsText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(550914);
            text += string.Format(KE.K(555161), isEnglish ? KE.K(555398) : KE.K(555258));
            if (isEnglish)
            {
                text += KE.K(555499);
            }
            else
            {
                text += KE.K(555618);
            }

            string format = KE.K(274247);
            foreach (TDDDataRep.JC dataRow in rows)
            {
                string value;
                // The text field L is preferred. Only when AZ() is true or L is empty does the
                // numeric Q go through JD.U instead.
                if (!dataRow.AZ() && dataRow.L.Length > 0)
                {
                    value = dataRow.L;
                }
                else
                {
                    value = JD.U(dataRow.Q);
                }
                
                text += string.Format(format,
                    dataRow.K + KE.K(42018) + dataRow.A + KE.K(42021), 
                    isEnglish ? dataRow.M : dataRow.U, value);
            }

            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Builds a table with a label column plus one column per included row, and seven table
        /// rows: the header and six amounts. Each row string grows one cell per included data row
        /// inside the loop and is closed with KE.K(598014) at the end.
        /// </summary>
        private static string BuildRrspInfoText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(596930);
            string arg2 = KE.K(597057);
            string arg3;
            if (!isEnglish)
            {
                arg3 = KE.K(597100);
            }
            else
            {
                arg3 = KE.K(597137);
            }

            // Each row string starts with its label cell, KE.K(597057), the language label and
            // KE.K(597154), so the later cells line up after it.
            string headerRow = arg2 + arg3 + KE.K(597154);
            string text2 = KE.K(597057) + (isEnglish ? KE.K(597218) : KE.K(597165)) + KE.K(597154);
            string text3 = KE.K(597057) + (isEnglish ? KE.K(597334) : KE.K(597267)) + KE.K(597154);
            string text4 = KE.K(597057) + (isEnglish ? KE.K(597458) : KE.K(597387)) + KE.K(597154);
            string text5 = KE.K(597057) + (isEnglish ? KE.K(597566) : KE.K(597517)) + KE.K(597154);
            string text6 = KE.K(597057) + (isEnglish ? KE.K(597652) : KE.K(597607)) + KE.K(597154);
            string text7 = KE.K(597057) + (isEnglish ? KE.K(597778) : KE.K(597697)) + KE.K(597154);
            // columnCount counts the label column plus each included row. For example, three rows with two
            // passing give columnCount = 3, the column count written into the header.
            int columnCount = 1;
            foreach (TDDDataRep.SC dataRow in rows)
            {
                // Nested ifs without braces: a row is included only when S() is false and A equals
                // 1. Both conditions must hold before columnCount and every row string grow.
                if (!dataRow.S())
                    if (dataRow.A == 1)
                    {
                        columnCount++;
                        headerRow = headerRow + KE.K(597847) + dataRow.U + KE.K(597154);

                        // Every included data row adds exactly one cell to each of the six amount
                        // rows. A flagged or non-positive amount writes the KE.K(597856) filler
                        // instead of a value, which keeps the columns aligned.
                        text2 += !dataRow.MZ() && dataRow.Q > 0.0 ? KE.K(597881) + FormatAmount(dataRow.Q) +
                            KE.K(597154) : KE.K(597856);
                        text3 += !dataRow.FZ() && dataRow.L > 0.0 ? KE.K(597881) + FormatAmount(dataRow.L) +
                            KE.K(597154) : KE.K(597856);
                        text4 += !dataRow.GZ() && dataRow.N > 0.0 ? KE.K(597881) + FormatAmount(dataRow.N) +
                            KE.K(597154) : KE.K(597856);
                        text5 += !dataRow.LZ() && dataRow.B > 0.0 ? KE.K(597881) + FormatAmount(dataRow.B) +
                            KE.K(597154) : KE.K(597856);
                        text6 += !dataRow.BZ() && dataRow.W > 0.0 ? KE.K(597881) + FormatAmount(dataRow.W) +
                            KE.K(597154) : KE.K(597856);
                        text7 += !dataRow.DZ() && dataRow.D > 0.0 ? KE.K(597881) + FormatAmount(dataRow.D) +
                            KE.K(597154) : KE.K(597856);
                    }

            }

            // The table header takes columnCount and the title, so the same title text appears
            // here as in U's branch title.
            text = text + KE.K(597918) + columnCount.ToString() + KE.K(597967) + 
                (isEnglish ? KE.K(590350) : KE.K(590277)) 
                + KE.K(554356);
            text = text + headerRow + KE.K(598014);
            text = text + text2 + KE.K(598014);
            text = text + text3 + KE.K(598014);
            text = text + text4 + KE.K(598014);
            text = text + text5 + KE.K(598014);
            text = text + text6 + KE.K(598014);
            text = text + text7 + KE.K(598014);
            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Same table layout as BuildRrspInfoText, with only a header row and one amount row. Rows
        /// are included when W() is false and A equals 1, which is not the test U used to add the
        /// branch.
        /// </summary>
        private static string BuildBusinessInvestmentLossText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(598025);
            string arg2 = KE.K(597057);
            string arg3;
            if (!isEnglish)
            {
                arg3 = KE.K(597100);
            }
            else
            {
                arg3 = KE.K(597137);
            }

            string headerRow = arg2 + arg3 + KE.K(597154);
            string text2 = KE.K(597057) + (isEnglish ? KE.K(598265) : KE.K(598152)) + KE.K(597154);
            int columnCount = 1;
            foreach (TDDDataRep.UC dataRow in rows)
            {
                if (!dataRow.W())
                    if (dataRow.A == 1)
                    {
                        columnCount++;
                        headerRow = headerRow + KE.K(597847) + dataRow.M + KE.K(597154);
                        // A flagged or non-positive U fills the cell with KE.K(597856), so each
                        // included row still adds one cell.
                        text2 += !dataRow.P() && dataRow.U > 0.0 ? KE.K(597881) + FormatAmount(dataRow.U) +
                            KE.K(597154) : KE.K(597856);
                    }
            }

            // The header is written after the loop, once columnCount holds the column count.
            text = text + KE.K(597918) + columnCount.ToString() + KE.K(597967) + 
                (isEnglish ? KE.K(598334) : KE.K(598152))
                + KE.K(554356);
            text = text + headerRow + KE.K(598014);
            text = text + text2 + KE.K(598014);
            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Writes one line per row with A == 1, using the KE.K(614641) format with five arguments:
        /// the text M and four amounts. A zero amount becomes FormatAmount's placeholder.
        /// </summary>
        private static string BuildCapitalGainDeductionText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(613185);
            string titleFormat = KE.K(613597);
            string title;
            if (!isEnglish)
            {
                title = KE.K(589811);
            }
            else
            {
                title = KE.K(589874);
            }

            text = text + string.Format(titleFormat, title);
            if (isEnglish)
            {
                text += KE.K(613751);
            }
            else
            {
                text += KE.K(614171);
            }

            string format = KE.K(614641);
            foreach (TDDDataRep.FC dataRow in rows)
            {
                if (dataRow.A == 1)
                {
                    text += string.Format(format, new object[]
                    {
                        dataRow.M,
                        FormatAmount(dataRow.U),
                        FormatAmount(dataRow.Q),
                        FormatAmount(dataRow.L),
                        FormatAmount(dataRow.N)
                    });
                }
            }

            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Same layout as the deduction table with one more column. U goes through FormatNumber
        /// rather than FormatAmount, so it uses the KE.K(617073) numeric format instead of JD.U.
        /// </summary>
        private static string BuildCapitalGainLossText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(614931);
            string titleFormat = KE.K(615383);
            string title;
            if (!isEnglish)
            {
                title = KE.K(589921);
            }
            else
            {
                title = KE.K(589974);
            }

            text = text + string.Format(titleFormat, title);
            if (isEnglish)
            {
                text += KE.K(615539);
            }
            else
            {
                text += KE.K(616103);
            }

            string format = KE.K(616729);
            foreach (TDDDataRep.XC dataRow in rows)
            {
                if (dataRow.A == 1)
                {
                    text += string.Format(format, new object[]
                    {
                        dataRow.M,
                        FormatNumber(dataRow.U),
                        FormatAmount(dataRow.Q),
                        FormatAmount(dataRow.L),
                        FormatAmount(dataRow.N),
                        FormatAmount(dataRow.B)
                    });
                }
            }

            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Zero maps to the fixed KE.K(553560) text, and the T2202 group test compares against that
        /// same text. Negative values go to JD.U unchanged, and -0.0 equals 0.0, so it also gets
        /// the placeholder.
        /// </summary>
        private static string FormatAmount(double value)
        {
            if (value == 0.0)
            {
                return KE.K(553560);
            }

            return JD.U(value);
        }

        /// <summary>
        /// Shares FormatAmount's zero placeholder, but formats other values with string.Format and
        /// the current culture rather than JD.U.
        /// </summary>
        private static string FormatNumber(double value)
        {
            if (value == 0.0)
            {
                return KE.K(553560);
            }

            return string.Format(KE.K(617073), value);
        }

        /// <summary>
        /// Writes one line per row with A == 1: the text M and three amounts in the KE.K(618170)
        /// format.
        /// </summary>
        private static string BuildNonCapitalLossText(DataRowCollection rows)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(617094);
            string titleFormat = KE.K(617410);
            string title;
            if (!isEnglish)
            {
                title = KE.K(590023);
            }
            else
            {
                title = KE.K(590102);
            }

            text = text + string.Format(titleFormat, title);
            if (isEnglish)
            {
                text += KE.K(617566);
            }
            else
            {
                text += KE.K(617860);
            }

            string format = KE.K(618170);
            foreach (TDDDataRep.WC dataRow in rows)
            {
                if (dataRow.A == 1)
                {
                    text += string.Format(format, new object[]
                    {
                        dataRow.M,
                        FormatAmount(dataRow.U),
                        FormatAmount(dataRow.Q),
                        FormatAmount(dataRow.L)
                    });
                }
            }

            text += KE.K(45802);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Lists every row in the collection. The flags C() and E() do not drop a row; they replace
        /// U or Q with 0.0, which FormatAmount prints as its zero text. For example, C() true gives
        /// the placeholder in the first amount column.
        /// </summary>
        private static string BuildTuitionText(DataRowCollection rows)
        {
            string text = CO.Z;
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            text += KE.K(273616);
            text += KE.K(602405);
            text += string.Format(KE.K(594752), isEnglish ? KE.K(602734) : KE.K(602653));
            if (isEnglish)
            {
                text += KE.K(602769);
            }
            else
            {
                text += KE.K(602917);
            }

            string format = KE.K(274247);
            foreach (TDDDataRep.IS dataRow in rows)
            {
                text += string.Format(format, dataRow.M,
                    FormatAmount(!dataRow.C() ? dataRow.U : 0.0),
                    FormatAmount(!dataRow.E() ? dataRow.Q : 0.0));
            }

            text += KE.K(45802);
            text += CO.K;
            return text;
        }

        /// <summary>
        /// Builds a title line, then optional sections for the client fields, each shown only under
        /// its own flag and value test. The text ends with KE.K(609885) before CO.K, not with
        /// KE.K(45802) as the tabular builders do.
        /// </summary>
        private static string BuildClientText(DataRow row)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;
            TDDDataRep.NC client = row as TDDDataRep.NC;

            string text = CO.Z;
            text += KE.K(603113);
            string arg = KE.K(157754);
            string title;
            if (!isEnglish)
            {
                title = KE.K(590139);
            }
            else
            {
                title = KE.K(590214);
            }

            text = text + arg + title + KE.K(158129);
            text += KE.K(158144);

            // The amount line appears only when S is strictly positive.
            if (!client.YK() && client.S > 0.0)
            {
                text += CO.FormatClientLine(KE.K(603150),
                                KE.K(603235),
                                FormatAmount(client.S));
            }

            // The list in Q is printed only when M is also non-empty, because M or U supplies the
            // line that comes before the list.
            if (!client.HZ() && client.Q.Length > 0)
            {
                if (!client.OZ() && client.M.Length > 0)
                {
                    text += CO.FormatClientLine(KE.K(603316),
                                     KE.K(603359),
                                     "");
                    text = text + (isEnglish ? client.M : client.U) + KE.K(275155);

                    // Q holds comma-separated items of the form name:amount. Each item needs a
                    // colon, or parts[1] throws IndexOutOfRangeException.
                    string[] items = client.Q.Split(',');
                    for (int i = 0; i < items.Length; i++)
                    {
                        string[] parts = items[i].Split(':');
                        double amount = 0;
                        // TryParse uses the current culture and leaves amount at 0 on failure, so
                        // an unparsable amount prints as FormatAmount's zero text. For example,
                        // "x: 12.5" gives parts "x" and " 12.5", and the value 12.5 after Trim.
                        double.TryParse(parts[1].Trim(), out amount);
                        // English places KE.K(12845) before the formatted amount; the other
                        // language replaces this with the amount followed by KE.K(12845).
                        string value = KE.K(12845) + FormatAmount(amount);
                        if (!isEnglish)
                        {
                            value = FormatAmount(amount) + KE.K(12845);
                        }

                        text = text + KE.K(603456) + value + KE.K(234086) +
                                BX.Q(parts[0]) + KE.K(275155);
                    }
                }
            }

            // N is inserted between two KE.K(275285) fragments, with a language-specific lead-in
            // before and closing text after.
            if (!client.ZK() && client.N.Length > 0)
            {
                text += CO.FormatClientLine(KE.K(603469),
                                 KE.K(603667),
                                 "");
                text += isEnglish ? KE.K(604060) : KE.K(603977);
                text += KE.K(275285);
                text += client.N;
                text += KE.K(275285);
                text += isEnglish ? KE.K(600069) : KE.K(604145);
            }

            if (!client.AK() && client.B.Length > 0)
            {
                // B is inserted into both language format strings before FormatClientLine chooses
                // one of them.
                text += CO.FormatClientLine(string.Format(KE.K(605125), client.B),
                                 string.Format(KE.K(605226), client.B),
                                 "");
            }
            // Each flag line below is shown when its field starts with KE.K(19954) and its guard
            // flag is false, and it carries no value.
            if (!client.JK() && client.O.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(605364),
                                 KE.K(605498),
                                 "");
            }
            if (!client.WK() && client.P.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(605664),
                                 KE.K(605828),
                                 "");
            }
            if (!client.TK() && client.C.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(606106),
                                 KE.K(606233),
                                 "");
            }
            if (!client.QK() && client.T.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(606373),
                                 KE.K(606420),
                                 "");
            }
            // D and W appear as the value after the label; the other client lines pass an empty
            // value.
            if (!client.XK() && client.D.Length > 0)
            {
                text += CO.FormatClientLine(KE.K(606485),
                                 KE.K(606572),
                                 client.D);
            }
            if (!client.UK() && client.W.Length > 0)
            {
                text += CO.FormatClientLine(KE.K(606685),
                                 KE.K(606768),
                                 client.W);
            }
            if (!client.CK() && client.E.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(606871),
                                 KE.K(606970),
                                 "");
            }
            if (!client.EK() && client.R.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(607073),
                    KE.K(607345),
                    "");
            }
            if (!client.VA() && client.VZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(607627),
                    KE.K(607720),
                    "");
            }
            if (!client.KA() && client.KZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(607817),
                    KE.K(607868),
                    "");
            }
            if (!client.FA() && client.AZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(607941),
                                 KE.K(608034),
                                 "");
            }
            if (!client.GA() && client.MZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(608186),
                    KE.K(608468),
                    "");
            }
            if (!client.NA() && client.UZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(608792),
                    KE.K(608877),
                    "");
            }
            if (!client.CA() && client.LZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(608996),
                    KE.K(609304),
                    "");
            }
            if (!client.EA() && client.JZ.StartsWith(KE.K(19954)))
            {
                text += CO.FormatClientLine(KE.K(609634),
                    KE.K(609747),
                    "");
            }

            text += KE.K(609885);
            text += CO.K;

            return text;
        }

        /// <summary>
        /// Picks the text for the current language, joins it to the value with KE.K(609977), and
        /// wraps the result in the KE.K(609896) format. The value is appended even when empty, so
        /// the joining fragment is always present.
        /// </summary>
        private static string FormatClientLine(string englishText, string frenchText, string value)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string line = string.Format(KE.K(609896),
                        (isEnglish ? englishText : frenchText) + KE.K(609977) + value);
            return line;
        }

        /// <summary>
        /// Adds only the closing CO.K to the shared body; BuildT4apText is the variant that adds
        /// content in between.
        /// </summary>
        private static string BuildSlipText(DataRow row, string[,] definition)
        {
            return BuildSlipBody(row, definition) + CO.K;
        }

        /// <summary>
        /// After the shared body, adds one fixed paragraph per language when the KE.K(271382)
        /// column is not null and greater than zero. The paragraph goes before CO.K so it stays
        /// inside the text.
        /// </summary>
        private static string BuildT4apText(DataRow row, string[,] definition)
        {
            string text = BuildSlipBody(row, definition);
            if (!row.IsNull(KE.K(271382)))
            {
                // The explicit cast requires the column to hold a double; the IsNull check above
                // stops DBNull from reaching it.
                double num = (double)row[KE.K(271382)];
                if (num > 0.0)
                {
                    if (TaxApplication.taxFormLanguage == TaxFormLanguage.English)
                    {
                        text += KE.K(610034);
                    }
                    else
                    {
                        text += KE.K(611458);
                    }
                }
            }
            text += CO.K;
            return text;
        }

        /// <summary>
        /// definition row 0 holds the titles, [0,0] for English and [0,1] for the other language.
        /// Each later row holds the English label, the other label, a code, a column name and a
        /// type tag in columns 0 to 4. The body ends with KE.K(45802) but not CO.K, which the
        /// callers append.
        /// </summary>
        private static string BuildSlipBody(DataRow row, string[,] definition)
        {
            string title = definition[0, 0];

            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.English;

            string text = CO.Z;
            text += KE.K(273616);
            text += KE.K(550914);
            text += string.Format(KE.K(551162), definition[0, isEnglish ? 0 : 1]);
            if (isEnglish)
            {
                text += KE.K(551318);
            }
            else
            {
                text += KE.K(551492);
            }
            string format = KE.K(551668);
            // When the English title starts with KE.K(613180), the name line from the KE.K(590875)
            // column is left out.
            if (!title.StartsWith(KE.K(613180)))
            {
                if (!row.IsNull(KE.K(590875)))
                {
                    text += string.Format(format, KE.K(198925), 
                        isEnglish ? KE.K(590917) : KE.K(590890),
                        (string)row[KE.K(590875)]);
                }
            }
            // Starts at 1 because row 0 is the title row. GetLength(0) counts the definition rows.
            for (int i = 1; i < definition.GetLength(0); i++)
            {
                // Three guards in turn: the definition names a column, the table has that column,
                // and the value is not null. Only then is the value cast, so DBNull never reaches
                // the casts.
                if (definition[i, 3] != null)
                {
                    if (row.Table.Columns.Contains(definition[i, 3]))
                    {
                        if (!row.IsNull(definition[i, 3]))
                        {
                            string column = definition[i, 3];
                            string label = isEnglish ? definition[i, 0] : definition[i, 1];
                            string typeTag = definition[i, 4];

                            // The type tag selects how the value is read and when it is shown. A
                            // tag that matches none of the branches writes nothing for that row.
                            if (typeTag == KE.K(147784))
                            {
                                string textValue = (string)row[column];
                                // An empty string and the KE.K(116584) value are both treated as
                                // blank, as in the T2202 group test.
                                if (textValue.Length > 0 && !textValue.Equals(KE.K(116584)))
                                {
                                    text += string.Format(format, definition[i, 2], label, textValue);
                                }
                            }
                            else if (typeTag == KE.K(12845) || typeTag == KE.K(271280))
                            {
                                // Two tags share this branch, and both require a double column or
                                // the cast throws InvalidCastException. Only a non-zero amount
                                // prints, negatives included, unlike the positive-only tests
                                // elsewhere.
                                double amount = (double)row[column];
                                if (amount != 0.0)
                                {
                                    text += string.Format(format, definition[i, 2], label, JD.U(amount));
                                }
                            }
                            else if (typeTag == KE.K(271283))
                            {
                                double percentage = (double)row[column];
                                if (percentage != 0.0)
                                {
                                    // The same KE.K(271283) value that selects this branch is
                                    // appended after the formatted number.
                                    text += string.Format(format, definition[i, 2], label,
                                        JD.U(percentage) + KE.K(271283));
                                }
                            }
                            else if (typeTag == KE.K(157650))
                            {
                                // Prints a fixed answer per language when the text starts with
                                // KE.K(19954); otherwise the row prints nothing rather than a
                                // negative answer.
                                if (((string)row[column]).StartsWith(KE.K(19954)))
                                {
                                    text += string.Format(format, definition[i, 2], label,
                                        isEnglish ? KE.K(27363) : KE.K(36356));
                                }
                            }
                            else if (typeTag == KE.K(270887))
                            {
                                // Requires an int column; zero is omitted and other values print
                                // through Convert.ToString.
                                int intValue = (int)row[column];
                                if (intValue != 0)
                                {
                                    text += string.Format(format, definition[i, 2], label,
                                        Convert.ToString(intValue));
                                }
                            }
                            else if (typeTag == KE.K(271286))
                            {
                                // This tag prints the string even when it is empty.
                                string arg = (string)row[column];
                                text += string.Format(format, definition[i, 2], label, arg);
                            }
                        }
                    }
                }
            }
            // Closes the body's section; the caller adds any extra paragraph and then CO.K.
            text += KE.K(45802);
            return text;
        }
    }
}
