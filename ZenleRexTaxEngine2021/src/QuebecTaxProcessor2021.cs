/*
 * Works on two tables: TP1029_AE, with one row per person (Seq 0 and Seq 10), and TP1029_AE1,
 * whose detail rows go to the first person when Seq is below 10 and to the second otherwise. HSR
 * picks one of three RType sections for each person row. It computes that section's lines from the
 * detail amounts L36 and L44 plus the row's L52, and returns the total of the final lines. When an
 * RType column is being edited, HSR first resets the other two RType fields. CSR splits the L30
 * and L41 text of detail rows into two shorter fields, and BSR reads the same tables to fill the
 * co-owner, contractor and merchant arrays of a TP1D form object for XML serialization.
 */
using System;
using System.Xml.Serialization;
using A;
using ZenleRex.TaxEngine2021.MRQXML;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {
        /// <summary>
        /// Returns the sum, over the Seq 0 and Seq 10 rows of TP1029_AE, of the final line of
        /// whichever section that row's checked RType selects, and writes every intermediate line
        /// back onto the row.
        /// </summary>
        double HSR()
        {
            // The rows with Seq 0 and Seq 10 are the two persons handled below; if several rows
            // share a Seq, the last one in table order wins.
            TaxQCDataRep.TP1029_AERow taxpayer = null;
            TaxQCDataRep.TP1029_AERow spouse = null;

            TaxQCDataRep.TP1029_AERow row = null;

            foreach(TaxQCDataRep.TP1029_AERow item in KF.TP1029_AE.Rows)
            {
                if (item.Seq == 0)
                    taxpayer = item;

                if (item.Seq == 10)
                    spouse = item;
            }

            // A missing person row leads to a SetData call on engMgr with row id 0 (or 10 below)
            // and value 1 before the table is searched again.
            if (taxpayer == null)
                engMgr.SetData(MU.R(17772), MU.R(17791), 0, 1D);

            if (spouse == null)
                engMgr.SetData(MU.R(17772), MU.R(17791), 10, 1D);

            // The second scan picks up any Seq 0 or Seq 10 row present after those calls; a person
            // still not found stays null and that pass of the loop below is skipped.
            if (taxpayer == null || spouse == null)
            {
                foreach (TaxQCDataRep.TP1029_AERow item in KF.TP1029_AE.Rows)
                {
                    if (item.Seq == 0)
                        taxpayer = item;

                    if (item.Seq == 10)
                        spouse = item;
                }
            }

            // When the edited column starts with the shared prefix, one of three compared names
            // decides the reset: the first leaves RType1 alone, the second leaves RType2 alone and
            // the third leaves RType3 alone, while the other two are set to MU.R(5242).
            if (ProcessingTableName.Equals(MU.R(17772)))
            {
                if (ProcessingColName.StartsWith(MU.R(17800)))
                {
                    TaxQCDataRep.TP1029_AERow target;

                    // ProcessingRowId 0 selects the Seq 0 row; any other id selects the Seq 10
                    // row.
                    if (ProcessingRowId == 0)
                        target = taxpayer;
                    else
                        target = spouse;

                    // Notification is forced on while the RType fields are rewritten, and the
                    // caller's previous setting is restored once the rewrites are done.
                    bool notify = engMgr.EnableInMemDbNotification;
                    engMgr.EnableInMemDbNotification = true;

                    string colName = ProcessingColName;

                    if (colName == MU.R(17807))
                    {
                        // RType fields that are null stay null; only fields that already hold a
                        // value are overwritten.
                        if (!target.IsRType2Null())
                            target.RType2 = MU.R(5242);

                        if (!target.IsRType3Null())
                            target.RType3 = MU.R(5242);
                    }
                    else if (colName == MU.R(17820))
                    {
                        if (!target.IsRType1Null())
                            target.RType1 = MU.R(5242);

                        if (!target.IsRType3Null())
                            target.RType3 = MU.R(5242);
                    }
                    else if (colName == MU.R(17833))
                    {
                        if (!target.IsRType2Null())
                            target.RType2 = MU.R(5242);

                        if (!target.IsRType1Null())
                            target.RType1 = MU.R(5242);
                    }

                    engMgr.EnableInMemDbNotification = notify;
                }
            }

            // Running total of each person's final line (L121, L221 or L321), returned at the end.
            double L5190 = 0D;

            // Pass 0 handles the Seq 0 row and pass 1 the Seq 10 row; a pass whose row was not
            // found continues without adding anything.
            for (int i = 0; i < 2; ++i)
            {
                double L1010 = 0D;

                if (taxpayer != null && i == 0)
                {
                    row = taxpayer;
                }
                else
                {
                    if (spouse != null && i == 1)
                        row = spouse;
                    else
                        continue;
                }

                // Fixed inputs are written before any section runs: L104 is 2500 and L112 is 5500.
                // L12_1 gets MU.R(1163) only when L10 equals MU.R(395), and is otherwise empty.
                row.L104 = 2500D;
                row.L112 = 5500D;
                row.L12_1 = row.IsL10Null() ? "" : row.L10.Equals(MU.R(395)) ? MU.R(1163) : "";              
                            
                // Detail rows are attributed by Seq, because && binds tighter than ||: below 10 to
                // pass 0, 10 or more to pass 1. For example, first-person rows with L36 100, L44
                // 50 and L36 200, L44 0 give L1010 = 350.
                foreach (TaxQCDataRep.TP1029_AE1Row detail in KF.TP1029_AE1.Rows)
                    if (detail.Seq < 10 && i == 0 || detail.Seq >= 10 && i == 1)
                    {
                        L1010 += detail.L36;
                        L1010 += detail.L44;
                    }

                // Sections are tried in the order RType1, RType2, RType3. The first checked one is
                // computed and its continue skips the rest, so at most one section adds to the
                // total per person.
                if (!row.IsRType1Null())
                {
                    if (IsChecked(row.RType1))
                    {                    
                        // Entering section 1 zeroes the section 2 and section 3 lines when Nzero
                        // holds for their first line (L201, L301), so amounts from another section
                        // are not left on the row.
                        if (Nzero(row.L201))
                            row.L203 = row.L204 = row.L206 = row.L210 = row.L211_2 = row.L211_1 = row.L211 =  row.L212 = row.L215 = row.L216 = row.L217 = row.L213N = row.L214N = row.L205N = row.L217 = row.L216 = row.L215 = row.L212 = row.L206 = row.L204 = row.L204_1N = row.L220N = row.L202N = row.L221 = row.L211 = row.L210 = row.L203 = row.L201 = 0D;

                        if (Nzero(row.L301))
                            row.L303 = row.L304 = row.L306 = row.L310 = row.L311_2 = row.L311_1 = row.L311 = row.L312 = row.L315 = row.L316 = row.L317 = row.L313N = row.L314N = row.L305N = row.L317 = row.L316 = row.L315 = row.L312 = row.L306 = row.L304 = row.L304_1N = row.L320N = row.L302N = row.L321 = row.L311 = row.L310 = row.L303 = row.L301 = 0D;

                        row.L102N = row.L102;
                        row.L105N = row.L105;
                        row.L113N = row.L113;
                        row.L114N = row.L114;
                        row.L120N = row.L120;

                        // L101 is the attributed detail total plus the row's own L52; the lines
                        // below chain through Sub and DolMultiply, with L111 being 0.2 of L110.
                        row.L101 = L1010 + row.L52;
                        row.L103 = Sub(row.L101, row.L102);
                        row.L106 = Sub(row.L104, row.L105);
                        row.L110 = Sub(row.L103, row.L106);
                        row.L111 = DolMultiply(row.L110, 0.2);
                        row.L115 = row.L113 + row.L114;
                        row.L116 = Sub(row.L112, row.L115);

                        // Seuil de l'abattement
                        row.L117 = row.L116;

                        // L117 ends as the smaller of L116 and L111: with L116 4000 and L111 3000
                        // it becomes 3000, and with L116 2000 it stays 2000.
                        if (row.L117 > row.L111)
                            row.L117 = row.L111;

                        // The Sub result against L120 is then capped at 5500; a value of 6000
                        // would be stored as 5500, while 4200 stays as it is.
                        row.L121 = Sub(row.L117, row.L120);

                        // Abattement
                        if (row.L121 > 5500D)
                            row.L121 = 5500D;

                        L5190 += row.L121;
                        continue;
                    }
                }

                if (!row.IsRType2Null())
                {
                    if (IsChecked(row.RType2))
                    {
                        // Section 2 clears the section 1 lines (checked through L101) and the
                        // section 3 lines, the same way section 1 clears the others.
                        if (Nzero(row.L101))
                            row.L103 = row.L106 = row.L110 = row.L111 = row.L115 = row.L116 = row.L117 = row.L114N = row.L113N = row.L105N = row.L120N = row.L102N = row.L121 = row.L106 = row.L111 = row.L110 = row.L103 = row.L101 = 0D;

                        if (Nzero(row.L301))
                            row.L303 = row.L304 = row.L306 = row.L310 = row.L311_2 = row.L311_1 = row.L311 = row.L312 = row.L315 = row.L316 = row.L317 = row.L313N = row.L314N = row.L305N = row.L317 = row.L316 = row.L315 = row.L312 = row.L306 = row.L304 = row.L304_1N = row.L320N = row.L302N = row.L321 = row.L311 = row.L310 = row.L303 = row.L301 = 0D;

                        row.L202N = row.L202;
                        row.L205N = row.L205;
                        row.L213N = row.L213;
                        row.L214N = row.L214;
                        row.L220N = row.L220;
                        row.L204_1N = row.L204_1;

                        row.L201 = L1010 + row.L52;
                        row.L203 = Sub(row.L201, row.L202);
                        // Section 2 scales both fixed amounts by the percentage in L204_1. With
                        // L204_1 at 50, L204 is DolMultiply(2500, 0.5) and L212 is
                        // DolMultiply(5500, 0.5); L211_2 holds the same product as L212.
                        row.L204 = DolMultiply(2500D, (row.L204_1 / 100D));
                        row.L206 = Sub(row.L204, row.L205);
                        row.L210 = Sub(row.L203, row.L206);
                        row.L211_1 = row.L204_1;
                        row.L211 = DolMultiply(row.L210, 0.2);
                        row.L211_1 = row.L204_1;
                        row.L211_2 = DolMultiply(5500D, (row.L211_1 / 100D));
                        row.L212 = DolMultiply(5500D, (row.L211_1 / 100D));
                        row.L215 = row.L213 + row.L214;
                        // L216 and L217 start from the same Sub result; only L217 is then limited
                        // to L211, as L117 is in section 1.
                        row.L216 = Sub(row.L212, row.L215);

                        // Seuil de l'abattement
                        row.L217 = Sub(row.L212, row.L215);

                        if (row.L217 > row.L211)
                            row.L217 = row.L211;

                        row.L221 = Sub(row.L217, row.L220);

                        // The section 2 result is added as computed, and the continue keeps
                        // section 3 from also running for this person.
                        L5190 += row.L221;                                                

                        continue;
                    }
                }

                if (!row.IsRType3Null())
                {
                    if (IsChecked(row.RType3))
                    {
                        // Section 3 clears the section 2 lines when L201 passes Nzero and the
                        // listed section 1 lines when L101 does.
                        if (Nzero(row.L201))
                            row.L203 = row.L204 = row.L206 = row.L210 = row.L211_2 = row.L211_1 = row.L211 = row.L212 = row.L215 = row.L216 = row.L217 = row.L213N = row.L214N = row.L205N = row.L217 = row.L216 = row.L215 = row.L212 = row.L206 = row.L204 = row.L204_1N = row.L220N = row.L202N = row.L221 = row.L211 = row.L210 = row.L203 = row.L201 = 0D;

                        if (Nzero(row.L101))
                            row.L103 = row.L110 = row.L111 = row.L120N = row.L102N = row.L121 = row.L111 = row.L110 = row.L103 = row.L101 = 0D;

                        row.L302N = row.L302;
                        row.L305N = row.L305;
                        row.L313N = row.L313;
                        row.L314N = row.L314;
                        row.L320N = row.L320;
                        row.L304_1N = row.L304_1;

                        // Same chain as section 2 on the 300 lines: the percentage comes from
                        // L304_1 and L317 is limited to L311.
                        row.L301 = L1010 + row.L52;
                        row.L303 = Sub(row.L301, row.L302);
                        row.L304 = DolMultiply(2500D, (row.L304_1 / 100D));
                        row.L306 = Sub(row.L304, row.L305);
                        row.L310 = Sub(row.L303, row.L306);
                        row.L311 = DolMultiply(row.L310, 0.2);
                        row.L311_1 = row.L304_1;
                        row.L311_2 = DolMultiply(5500D, (row.L311_1 / 100D));
                        row.L312 = DolMultiply(5500D, (row.L311_1 / 100D));
                        row.L315 = row.L313 + row.L314;
                        row.L316 = Sub(row.L312, row.L315);

                        // Seuil de l'abattement
                        row.L317 = Sub(row.L312, row.L315);

                        if (row.L317 > row.L311)
                            row.L317 = row.L311;

                        row.L321 = Sub(row.L317, row.L320);

                        // Section 3 is last, so no continue is needed after it.
                        L5190 += row.L321;
                    }
                }
            }

            // Zero when neither person row exists or neither has a checked section.
            return L5190;
        }

        /// <summary>
        /// Splits each detail row's L30 and L41 text into the _1 and _2 fields. Text under 18
        /// characters goes whole into _1; longer text is broken at the last MU.R(118) separator
        /// found within its first 18 characters.
        /// </summary>
        void CSR()
        {
            // The catch discards any exception, so a failure stops the pass and leaves the rows
            // after it unsplit without reporting an error.
            try
            {
                foreach (TaxQCDataRep.TP1029_AE1Row row in KF.TP1029_AE1.Rows)
                {
                    if (!row.IsL30Null())
                        if (row.L30.Length > 0)
                        {
                            // Short text leaves L30_2 with whatever it held before.
                            if (row.L30.Length < 18)
                                row.L30_1 = row.L30;
                            else
                            {
                                // With a 25-character L30 and the separator at index 12, L30_1 is
                                // characters 0 to 11 and L30_2 starts at index 13. With no
                                // separator, L30_1 keeps 18 characters and i = 17 makes L30_2
                                // start at index 18, here 7 characters. A separator at index 0
                                // gives an empty L30_1.
                                row.L30_1 = row.L30.Substring(0, 18);

                                int i = row.L30_1.LastIndexOf(MU.R(118));

                                if (i != -1)
                                    row.L30_1 = row.L30.Substring(0, i);
                                else
                                    i = 17;

                                row.L30_2 = row.L30.Substring(i + 1);

                                // The second part is cut to 17 characters and nothing beyond that
                                // is kept.
                                if (row.L30_2.Length > 17)
                                    row.L30_2 = row.L30_2.Substring(0, 17);
                            }
                        }

                    // L41 is split by the same rule into L41_1 and L41_2.
                    if (!row.IsL41Null())
                        if (row.L41.Length > 0)
                        {
                            if (row.L41.Length < 18)
                                row.L41_1 = row.L41;
                            else
                            {
                                row.L41_1 = row.L41.Substring(0, 18);

                                int i = row.L41_1.LastIndexOf(MU.R(118));

                                if (i != -1)
                                    row.L41_1 = row.L41.Substring(0, i);
                                else
                                    i = 17;

                                row.L41_2 = row.L41.Substring(i + 1);

                                if (row.L41_2.Length > 17)
                                    row.L41_2 = row.L41_2.Substring(0, 17);
                            }
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the TP1D form with co-owner entries taken from the Seq 0 row and from first-person
        /// detail rows. It then adds contractor entries (L36 positive) and merchant entries (L44
        /// positive) built from the same detail rows.
        /// </summary>
        void BSR(TP1DDeclarationFormulaire_TP1D form)
        {
            // The last row with Seq 0 is used as the main row.
            TaxQCDataRep.TP1029_AERow main = null;

            foreach (TaxQCDataRep.TP1029_AERow row in KF.TP1029_AE.Rows)
                if (row.Seq == 0)
                    main = row;

            // A first pass counts co-owner entries so the array can be allocated at that size. It
            // counts up to two name pairs on the main row plus one per detail row with Seq below
            // 10 and non-empty L22 and L23.
            int i = 0;

            if (!main.IsL21_1Null())
                if (main.L21_1.Length > 0 && !main.IsL22_1Null())
                    if (main.L22_1.Length > 0)
                        ++i;

            if (!main.IsL21_2Null())
                if (main.L21_2.Length > 0)
                    if (!main.IsL22_2Null())
                        if (main.L22_2.Length > 0)
                            ++i;
            
            foreach (TaxQCDataRep.TP1029_AE1Row row in KF.TP1029_AE1.Rows)
                if (row.Seq < 10)
                    if (!row.IsL22Null())
                        if (row.L22.Length > 0)
                            if (!row.IsL23Null())
                                if (row.L23.Length > 0)
                                    ++i;

            // With no co-owner entry, this method does not touch the form's co-owner array.
            if (i > 0)
            {
                TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1 owner = null;

                form.TP1D_Coproprietaires_EauxUsées_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1[i];

                // The counter is reused as the write position, and the second pass walks the
                // entries in the same order as the count.
                i = 0;

                if (!main.IsL21_1Null())
                {
                    if (main.L21_1.Length > 0)
                    {
                        if (!main.IsL22_1Null() && main.L22_1.Length > 0)
                        {
                            owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();

                            // Names from the first pair are limited to 30 characters; the other
                            // entries use MakeQCValidName's other overload.
                            owner.AE220 = MakeQCValidName(main.L21_1, 30);
                            owner.AE230 = MakeQCValidName(main.L22_1, 30);

                            if (!main.IsL23_1Null())
                                if (main.L23_1 > 0)
                                {
                                    // AE240 is filled only when the number's text is exactly 9
                                    // characters: 123456789 qualifies, while 12345678 leaves AE240
                                    // unset.
                                    string number = Convert.ToString(main.L23_1);

                                    if (number.Length == 9)
                                        owner.AE240 = number;
                                }

                            form.TP1D_Coproprietaires_EauxUsées_Formulaire_1[i++] = owner;
                        }
                    }
                }

                if (!main.IsL21_2Null())
                {
                    if (main.L21_2.Length > 0)
                    {
                        if (!main.IsL22_2Null())
                        {
                            if (main.L22_2.Length > 0)
                            {
                                owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();

                                owner.AE220 = MakeQCValidName(main.L21_2);
                                owner.AE230 = MakeQCValidName(main.L22_2);

                                if (!main.IsL23_2Null() && main.L23_2 > 0)
                                {
                                    string number = Convert.ToString(main.L23_2);

                                    if (number.Length == 9)
                                        owner.AE240 = number;
                                }

                                form.TP1D_Coproprietaires_EauxUsées_Formulaire_1[i++] = owner;
                            }
                        }
                    }
                }

                // Each first-person detail row adds one entry; here emptiness is judged after
                // Trim.
                foreach (TaxQCDataRep.TP1029_AE1Row row in KF.TP1029_AE1.Rows)
                {
                    if (row.Seq < 10)
                    {
                        if (!row.IsL22Null() && !row.IsL23Null())
                        {
                            if (!row.IsL23Null())
                            {
                                if (row.L22.Trim().Length > 0)
                                {
                                    if (row.L23.Trim().Length > 0)
                                    {
                                        owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1();

                                        owner.AE220 = MakeQCValidName(row.L22);
                                        owner.AE230 = MakeQCValidName(row.L23);

                                        if (!row.IsL24Null() && row.L24 > 0)
                                        {
                                            string number = Convert.ToString(row.L24);

                                            if (number.Length == 9)
                                                owner.AE240 = number;
                                        }

                                        form.TP1D_Coproprietaires_EauxUsées_Formulaire_1[i++] = owner;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Contractor and merchant entries are gathered in buffers of ten and copied into
            // exact-size arrays at the end.
            TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[] contractors = new TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[10];
            TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[] merchants = new TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[10];

            int contractorCount = 0, merchantCount = 0;

            // Each first-person detail row can yield a contractor entry, a merchant entry, both or
            // neither.
            foreach (TaxQCDataRep.TP1029_AE1Row row in KF.TP1029_AE1.Rows)
            {
                if (row.Seq < 10)
                {
                    if (row.L36 > 0D)
                    {
                        TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1 contractor = new TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1();

                        // Amounts are formatted with the MU.R(6146) pattern and their Specified
                        // flag is set. XmlSerializer writes such a value only when its matching
                        // Specified property is true, so L35 and L43 appear only when positive.
                        contractor.AE360 = string.Format(MU.R(6146), row.L36);
                        contractor.AE360Specified = true;

                        if (row.L35 > 0D)
                        {
                            contractor.AE350 = string.Format(MU.R(6146), row.L35);
                            contractor.AE350Specified = true;
                        }

                        // Text fields are copied only when they pass a length check: L30 over 2
                        // characters, L31 exactly 10, L33 over 5, and L34 exactly 8 (converted by
                        // ToQCDate).
                        if (!row.IsL30Null())
                            if (row.L30.Length > 2)
                                contractor.AE300 = row.L30;

                        if (!row.IsL31Null())
                            if (row.L31.Length == 10)
                            {
                                contractor.AE310 = row.L31;
                                contractor.AE310Specified = true;
                            }

                        // AE320 joins a 10-character L32_1 and a 4-character L32_2 with the
                        // MU.R(17846) separator; if either length differs, AE320 stays unset.
                        if (!row.IsL32_1Null())
                            if (row.L32_1.Length == 10)
                                if (!row.IsL32_2Null())
                                    if (row.L32_2.Length == 4)
                                        contractor.AE320 = row.L32_1 + MU.R(17846) + row.L32_2;

                        if (!row.IsL33Null())
                            if (row.L33.Length > 5)
                                contractor.AE330 = row.L33;

                        if (!row.IsL34Null())
                            if (row.L34.Length == 8)
                                contractor.AE340 = ToQCDate(row.L34);

                        contractors[contractorCount++] = contractor;
                    }

                    if (row.L44 > 0D)
                    {
                        TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1 merchant = new TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1();

                        merchant.AE440 = string.Format(MU.R(6146), row.L44);
                        merchant.AE440Specified = true;

                        if (row.L43 > 0D)
                        {
                            merchant.AE430 = string.Format(MU.R(6146), row.L43);
                            merchant.AE430Specified = true;
                        }

                        // Merchant fields follow the contractor rules: L41 must be over 2
                        // characters, and L42_1 and L42_2 are joined only when they are 10 and 4
                        // characters long.
                        if (!row.IsL41Null())
                            if (row.L41.Length > 2)
                                merchant.AE410 = row.L41;

                        if (!row.IsL42_1Null())
                            if (row.L42_1.Length == 10)
                                if (!row.IsL42_2Null())
                                    if (row.L42_2.Length == 4)
                                        merchant.AE420 = row.L42_1 + MU.R(17846) + row.L42_2;

                        merchants[merchantCount++] = merchant;
                    }
                }
            }

            // When a count is zero, this method leaves the matching form array unassigned.
            if (contractorCount > 0)
            {
                form.TP1D_Entrepreneurs_EauxUsées_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[contractorCount];

                for (int i2 = 0; i2 < contractorCount; ++i2)
                    form.TP1D_Entrepreneurs_EauxUsées_Formulaire_1[i2] = contractors[i2];
            }

            if (merchantCount > 0)
            {
                form.TP1D_Commercants_EauxUsées_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[merchantCount];

                for (int i2 = 0; i2 < merchantCount; ++i2)
                    form.TP1D_Commercants_EauxUsées_Formulaire_1[i2] = merchants[i2];
            }
        }
    }
}
