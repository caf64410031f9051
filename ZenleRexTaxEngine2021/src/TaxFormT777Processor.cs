/*
 * Recomputes the derived amounts of one row of the T777 table in the engine's data cache, then
 * exports the results as a barcode string and as XML return lines. The constructor binds the
 * processor to a row. ProcessForm writes every calculated column back into that row in a fixed
 * order: four A columns, then three B columns, then the totals that read them. HasSFDRecords,
 * GetBarCode and GenerateXMLNetfileSFD read those results, so they show the state left by the last
 * ProcessForm run. Col2Barcode is shared by both exporters and sets which columns are exported and
 * in what order, while ClearForm blanks a row through the engine manager without needing an
 * instance.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine2021.CRAXML;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Form processor tied to a single T777 row; the manager passed to the base constructor is
    /// reached as engMgr for the data cache, the loading state and the notification switch.
    /// </summary>
    public class TaxFormT777Processor : TaxFormProcessor
    {
        /// <summary>
        /// Typed row that every calculation reads and writes; null when the cached row is not a
        /// T777Row, which ProcessForm reports as ErrorNoForm.
        /// </summary>
        private TaxDataRep.T777Row T777RecordRow;

        /// <summary>
        /// Looks the row up by index in DataCache.T777; an index outside the table throws from the
        /// DataRowCollection indexer, while a row of another type leaves the field null.
        /// </summary>
        public TaxFormT777Processor(TaxEngineManager currentEngineMgr, int rowid)
            : base(currentEngineMgr)
        {
            T777RecordRow = engMgr.DataCache.T777.Rows[rowid] as TaxDataRep.T777Row;
        }//TaxFormT777Processor()

        /// <summary>
        /// Returns SUCCESS after writing all derived columns, or ErrorNoForm without touching
        /// anything when no row is bound. Each block reads columns written by earlier blocks, so
        /// reordering the blocks changes the results.
        /// </summary>
        public override string ProcessForm()
        {
            if (T777RecordRow == null)
                return StringConstantsTE2021.ErrorNoForm;

            // A4_1_1 is capped at A3_1 before anything reads it, so A7_1_1, A8_1_1 and A6_1 all
            // see the capped value; only column 1 has this cap, and A4_1_2 to A4_1_4 are used as
            // entered.
            if (T777RecordRow.A4_1_1 > T777RecordRow.A3_1)
                T777RecordRow.A4_1_1 = T777RecordRow.A3_1;
            // Clamped at zero, e.g. A2_1 = 100, A3_1 = 50 and A4_1 = 200 give -50, which is stored
            // as 0.
            T777RecordRow.A5_1 = T777RecordRow.A2_1 + T777RecordRow.A3_1 - T777RecordRow.A4_1;
            if (T777RecordRow.A5_1 < 0)
                T777RecordRow.A5_1 = 0;
            T777RecordRow.A7_1_1 = T777RecordRow.A4_1 - T777RecordRow.A3_1 + T777RecordRow.A4_1_1;
            if (T777RecordRow.A7_1_1 < 0)
                T777RecordRow.A7_1_1 = 0;
            // The factor on A4_1_x minus A7_1_x is 0.5 here, and columns 2 to 4 each use their
            // own; the A6 factor is 0.5 in all four columns.
            T777RecordRow.A8_1_1 = DolMultiply(T777RecordRow.A4_1_1 - T777RecordRow.A7_1_1, 0.5);
            if (T777RecordRow.A8_1_1 < 0)
                T777RecordRow.A8_1_1 = 0;
            // Read once and reused for all four A columns: when NorCAR is unchecked each A9 is
            // overwritten with its cap, and when checked the entered A9 is kept and only clamped
            // to the cap.
            bool tempnorcar = IsChecked(T777RecordRow, StringConstantsTE2021.FK_T777_NorCAR);
            T777RecordRow.A6_1 = DolMultiply(T777RecordRow.A3_1 - T777RecordRow.A4_1_1 - T777RecordRow.A4_1, 0.5);
            if (T777RecordRow.A6_1 < 0)
                T777RecordRow.A6_1 = 0;
            T777RecordRow.A7_1 = T777RecordRow.A5_1 + T777RecordRow.A8_1_1 - T777RecordRow.A6_1;
            // The cap is taken from A7_1 after it is final; A7_1 itself is not clamped at zero, so
            // the cap can be negative.
            double maxCarExpense = T777RecordRow.A7_1 * 0.2;   //20%
            if (tempnorcar == false)
            {
                // A9_1 is written with EnableInMemDbNotification forced on, and the earlier
                // setting is then restored so the change does not carry over to later writes.
                bool tempEnable8 = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                T777RecordRow.A9_1 = maxCarExpense;
                engMgr.EnableInMemDbNotification = tempEnable8;
            }
            // Applies only while the engine is not loading, so a stored A9_1 above the cap
            // survives a load and is clamped on a later run. Example: A7_1 = 1000 gives a cap of
            // 200, and an entered A9_1 of 350 becomes 200.
            if (T777RecordRow.A9_1 > maxCarExpense)
                if (!engMgr.Loading)
                    T777RecordRow.A9_1 = maxCarExpense;
            // A10_1 comes from Sub(A5_1, A9_1), using A9_1 after the cap.
            T777RecordRow.A10_1 = Sub(T777RecordRow.A5_1, T777RecordRow.A9_1);

            // Column 2 repeats column 1's steps with a 30% cap on A9_2 and without the A4_1_x cap.
            T777RecordRow.A5_2 = T777RecordRow.A2_2 + T777RecordRow.A3_2 - T777RecordRow.A4_2;
            if (T777RecordRow.A5_2 < 0)
                T777RecordRow.A5_2 = 0;
            T777RecordRow.A7_1_2 = T777RecordRow.A4_2 - T777RecordRow.A3_2 + T777RecordRow.A4_1_2;
            if (T777RecordRow.A7_1_2 < 0)
                T777RecordRow.A7_1_2 = 0;
            T777RecordRow.A8_1_2 = DolMultiply(T777RecordRow.A4_1_2 - T777RecordRow.A7_1_2, 0.5);
            if (T777RecordRow.A8_1_2 < 0)
                T777RecordRow.A8_1_2 = 0;
            T777RecordRow.A6_2 = DolMultiply(T777RecordRow.A3_2 - T777RecordRow.A4_1_2 - T777RecordRow.A4_2, 0.5);
            if (T777RecordRow.A6_2 < 0)
                T777RecordRow.A6_2 = 0;
            T777RecordRow.A7_2 = T777RecordRow.A5_2 + T777RecordRow.A8_1_2 - T777RecordRow.A6_2;
            maxCarExpense = T777RecordRow.A7_2 * 0.3;  //30%
            if (tempnorcar == false)
            {
                bool tempEnable8 = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                T777RecordRow.A9_2 = maxCarExpense;
                engMgr.EnableInMemDbNotification = tempEnable8;
            }
            if (T777RecordRow.A9_2 > maxCarExpense)
                if (!engMgr.Loading)
                    T777RecordRow.A9_2 = maxCarExpense;
            T777RecordRow.A10_2 = Sub(T777RecordRow.A5_2, T777RecordRow.A9_2);

            // Column 3 follows column 2's pattern; only the A8_1_3 factor differs.
            T777RecordRow.A5_3 = T777RecordRow.A2_3 + T777RecordRow.A3_3 - T777RecordRow.A4_3;
            if (T777RecordRow.A5_3 < 0)
                T777RecordRow.A5_3 = 0;
            T777RecordRow.A7_1_3 = T777RecordRow.A4_3 - T777RecordRow.A3_3 + T777RecordRow.A4_1_3;
            if (T777RecordRow.A7_1_3 < 0)
                T777RecordRow.A7_1_3 = 0;
            T777RecordRow.A8_1_3 = DolMultiply(T777RecordRow.A4_1_3 - T777RecordRow.A7_1_3, 2.3333333333333335);
            if (T777RecordRow.A8_1_3 < 0)
                T777RecordRow.A8_1_3 = 0;
            T777RecordRow.A6_3 = DolMultiply(T777RecordRow.A3_3 - T777RecordRow.A4_1_3 - T777RecordRow.A4_3, 0.5);
            if (T777RecordRow.A6_3 < 0)
                T777RecordRow.A6_3 = 0;
            T777RecordRow.A7_3 = T777RecordRow.A5_3 + T777RecordRow.A8_1_3 - T777RecordRow.A6_3;
            maxCarExpense = T777RecordRow.A7_3 * 0.3;  //30%
            if (tempnorcar == false)
            {
                bool tempEnable8 = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                T777RecordRow.A9_3 = maxCarExpense;
                engMgr.EnableInMemDbNotification = tempEnable8;
            }
            if (T777RecordRow.A9_3 > maxCarExpense)
                if (!engMgr.Loading)
                    T777RecordRow.A9_3 = maxCarExpense;
            T777RecordRow.A10_3 = Sub(T777RecordRow.A5_3, T777RecordRow.A9_3);

            // Column 4 uses a 1.5 factor for A8_1_4 and a 40% cap on A9_4.
            T777RecordRow.A5_4 = T777RecordRow.A2_4 + T777RecordRow.A3_4 - T777RecordRow.A4_4;
            if (T777RecordRow.A5_4 < 0)
                T777RecordRow.A5_4 = 0;
            T777RecordRow.A7_1_4 = T777RecordRow.A4_4 - T777RecordRow.A3_4 + T777RecordRow.A4_1_4;
            if (T777RecordRow.A7_1_4 < 0)
                T777RecordRow.A7_1_4 = 0;
            T777RecordRow.A8_1_4 = DolMultiply(T777RecordRow.A4_1_4 - T777RecordRow.A7_1_4, 1.5);
            if (T777RecordRow.A8_1_4 < 0)
                T777RecordRow.A8_1_4 = 0;
            T777RecordRow.A6_4 = DolMultiply(T777RecordRow.A3_4 - T777RecordRow.A4_1_4 - T777RecordRow.A4_4, 0.5);
            if (T777RecordRow.A6_4 < 0)
                T777RecordRow.A6_4 = 0;
            T777RecordRow.A7_4 = T777RecordRow.A5_4 + T777RecordRow.A8_1_4 - T777RecordRow.A6_4;
            maxCarExpense = T777RecordRow.A7_4 * 0.4;  //40%
            if (tempnorcar == false)
            {
                bool tempEnable8 = engMgr.EnableInMemDbNotification;
                engMgr.EnableInMemDbNotification = true;
                T777RecordRow.A9_4 = maxCarExpense;
                engMgr.EnableInMemDbNotification = tempEnable8;
            }
            if (T777RecordRow.A9_4 > maxCarExpense)
                if (!engMgr.Loading)
                    T777RecordRow.A9_4 = maxCarExpense;
            T777RecordRow.A10_4 = Sub(T777RecordRow.A5_4, T777RecordRow.A9_4);


            //handle B5
            string leasedesc = "";
            // forceall picks B3_x instead of B2_x as the base of B8_x; it is reset for each B
            // column from whether B3_x is nonzero.
            bool forceall = false;
            if (!T777RecordRow.IsBd1Null())
                leasedesc = T777RecordRow.Bd1;
            // An eight-character description is cut to its first four characters before the
            // comparison, so it matches "Bike" when those four letters lead; a description of any
            // other length must equal "Bike" exactly.
            if (leasedesc.Length == 8)
                leasedesc = leasedesc.Substring(0, 4);

            // Read once from B5_ov and applied to all three B columns: when checked, the entered
            // B5 values are kept, and when unchecked, each B5 is rebuilt below.
            bool isOver = false;
            if (!T777RecordRow.IsB5_ovNull())
                isOver = IsChecked(T777RecordRow.B5_ov);

            forceall = !Zero(T777RecordRow.B3_1);

            if (isOver == false)
            {
                // Starts at zero and stays zero when no branch matches, e.g. a Bike entry with
                // B3_1 zero, or B2_1 zero while B4_1 is nonzero.
                T777RecordRow.B5_1 = 0;
                if (leasedesc.Equals("Bike"))
                {
                    if (!Zero(T777RecordRow.B3_1))

                    {
                        forceall = true;
                        // A Bike entry takes half of B3_1, e.g. B3_1 = 800 gives B5_1 = 400.
                        T777RecordRow.B5_1 = T777RecordRow.B3_1 /2;
                    }
                }
                else if (Zero(T777RecordRow.B4_1))
                {
                    // With no B4_1, B5_1 takes all of B2_1; with both B2_1 and B4_1 nonzero it
                    // takes half of B2_1.
                    T777RecordRow.B5_1=T777RecordRow.B2_1;
                }
                else if ( Nzero(T777RecordRow.B2_1) && Nzero(T777RecordRow.B4_1))
                { 
                    T777RecordRow.B5_1 = T777RecordRow.B2_1 / 2;
                }
            }
            // B7_1 is clamped to 30% of B5_1 whether B5_1 was rebuilt or kept, e.g. B5_1 = 1000
            // caps B7_1 at 300.
            maxCarExpense = T777RecordRow.B5_1 * 0.3;   //30%
            if (T777RecordRow.B7_1 > maxCarExpense) T777RecordRow.B7_1 = maxCarExpense;

            // Any nonzero B4_1 sets B8_1 to 0; otherwise B8_1 is Sub of the base chosen by
            // forceall and the capped B7_1, e.g. B2_1 = 1000, B3_1 = 0 and B7_1 = 300 give
            // Sub(1000, 300).
            if (Nzero(T777RecordRow.B4_1))
                T777RecordRow.B8_1 = 0;
            else if (forceall)
                T777RecordRow.B8_1 = Sub(T777RecordRow.B3_1, T777RecordRow.B7_1);
            else
                T777RecordRow.B8_1 = Sub(T777RecordRow.B2_1, T777RecordRow.B7_1);

            //handle B5_2
            leasedesc = "";
            // The second B column repeats the first; isOver is not read again.
            if (!T777RecordRow.IsBd2Null())
                leasedesc = T777RecordRow.Bd2;
            if (leasedesc.Length == 8)
                leasedesc = leasedesc.Substring(0, 4);

            forceall = !Zero(T777RecordRow.B3_2);
            if (isOver == false)
            {
                T777RecordRow.B5_2 = 0;
                if (leasedesc.Equals("Bike"))
                {
                    if (!Zero(T777RecordRow.B3_2))
                    {
                        forceall = true;

                        T777RecordRow.B5_2 = T777RecordRow.B3_2/2;
                    }
                }
                else if (Zero(T777RecordRow.B4_2))
                {
                    T777RecordRow.B5_2 = T777RecordRow.B2_2;
                }
                else if ( Nzero(T777RecordRow.B2_2) && Nzero(T777RecordRow.B4_2))
                {
                    T777RecordRow.B5_2 = T777RecordRow.B2_2 /2;
                }
            }
            maxCarExpense = T777RecordRow.B5_2 * 0.3;   //30%
            if (T777RecordRow.B7_2 > maxCarExpense) T777RecordRow.B7_2 = maxCarExpense;
            if (Nzero(T777RecordRow.B4_2))
                T777RecordRow.B8_2 = 0;
            else if (forceall)
                T777RecordRow.B8_2 = Sub(T777RecordRow.B3_2, T777RecordRow.B7_2);
            else
                T777RecordRow.B8_2 = Sub(T777RecordRow.B2_2, T777RecordRow.B7_2);

            //handle B5_3
            forceall = !Zero(T777RecordRow.B3_3);
            // In the third B column forceall is set before the description is read, which gives
            // the same result because neither step depends on the other.
            leasedesc = "";
            if (!T777RecordRow.IsBd3Null())
                leasedesc = T777RecordRow.Bd3;
            if (leasedesc.Length == 8)
                leasedesc = leasedesc.Substring(0, 4);
            if (isOver == false)
            {
                T777RecordRow.B5_3 = 0;
                if (leasedesc.Equals("Bike"))
                {
                    if (!Zero(T777RecordRow.B3_3))   
                    {
                        forceall = true;
                        T777RecordRow.B5_3 = T777RecordRow.B3_3/2;
                    }
                }
                else if (Zero(T777RecordRow.B4_3))
                {
                    T777RecordRow.B5_3 = T777RecordRow.B2_3;
                }
                else if (Nzero(T777RecordRow.B2_3) && Nzero(T777RecordRow.B4_3))
                    T777RecordRow.B5_3 = T777RecordRow.B2_3 /2;
            }
            maxCarExpense = T777RecordRow.B5_3 * 0.3;   //30%
            if (T777RecordRow.B7_3 > maxCarExpense) T777RecordRow.B7_3 = maxCarExpense;
            if (Nzero(T777RecordRow.B4_3))
                T777RecordRow.B8_3 = 0;
            else if (forceall)
                T777RecordRow.B8_3 = Sub(T777RecordRow.B3_3, T777RecordRow.B7_3);
            else
                T777RecordRow.B8_3 = Sub(T777RecordRow.B2_3, T777RecordRow.B7_3);

            //handle line 7 
            T777RecordRow.B7_4 = T777RecordRow.B7_1 + T777RecordRow.B7_2 + T777RecordRow.B7_3;
            // Line9 adds A9_2 to A9_4 and the capped B7 total; A9_1 is not part of it and reaches
            // Line2 through L1777 instead.
            T777RecordRow.Line9 = T777RecordRow.A9_2 + T777RecordRow.A9_3 + T777RecordRow.A9_4 + T777RecordRow.B7_4;
            // Line13 sums Line5 through Line12, including the Line9 just computed.
            T777RecordRow.Line13 = T777RecordRow.Line5 + T777RecordRow.Line6 + T777RecordRow.Line7 + T777RecordRow.Line8 + T777RecordRow.Line9 + T777RecordRow.Line10 + T777RecordRow.Line11 + T777RecordRow.Line12;

            // Line14 prorates Line13 by Line3 / Line4 with the ratio capped at 1, and is 0 when
            // Nzero(Line4) is false. Example: Line3 = 30000 and Line4 = 20000 give 1.5, capped to
            // 1, so Line14 equals Line13.
            if (Nzero(T777RecordRow.Line4))
            {
                double ratio = T777RecordRow.Line3 / T777RecordRow.Line4;
                if (ratio > 1)
                    ratio = 1;
                T777RecordRow.Line14 = ratio * T777RecordRow.Line13;
            }
            else
                T777RecordRow.Line14 = 0;

            // Line16 is copied into L9281 below, which feeds Line2.
            T777RecordRow.Line16 = Sub(T777RecordRow.Line14, T777RecordRow.Line15);
            T777RecordRow.Line17_2 = T777RecordRow.Line17 + T777RecordRow.Line17_1;
            T777RecordRow.Line18_2 = T777RecordRow.Line18 + T777RecordRow.Line18_1;
            // Line22 includes Line17_1 and Line18_1 through the _2 subtotals; the Line23_1 steps
            // below take those two out before prorating and add them back afterwards.
            T777RecordRow.Line22 = T777RecordRow.Line17_2 + T777RecordRow.Line18_2 + T777RecordRow.Line19 + T777RecordRow.Line20 + T777RecordRow.Line21;
            // fullament is L37_1 / L37_2, or 0 when L37_2 is not positive, in which case only
            // Line17_1 and Line18_1 remain in Line23_1 before scaling. Example: L37_1 = 3 and
            // L37_2 = 12 give 0.25.
            double fullament = 0;
            if (T777RecordRow.L37_2 > 0)
                fullament = T777RecordRow.L37_1 / T777RecordRow.L37_2;

            // workongave stays 1, leaving Line23_1 unscaled, unless L37_3 exceeds 0.0001, in which
            // case it becomes L37_3 / 168.
            double workongave = 1;
            if (T777RecordRow.L37_3 > 0.0001)
                workongave = T777RecordRow.L37_3 / 168;

            // Only the part of Line22 beyond Line17_1 + Line18_1 is scaled by fullament, the two
            // are added back whole, and the sum is then scaled by workongave. Example: with
            // fullament 0.25, workongave 1 and Line17_1 + Line18_1 = 200, Line23_1 is
            // DolMultiply(Sub(Line22, 200), 0.25) + 200.
            T777RecordRow.Line23_1 = DolMultiply(Sub(T777RecordRow.Line22, T777RecordRow.Line18_1 + T777RecordRow.Line17_1), fullament);
            T777RecordRow.Line23_1 = T777RecordRow.Line23_1 + T777RecordRow.Line18_1 + T777RecordRow.Line17_1;
            
            T777RecordRow.Line23_1 = DolMultiply(T777RecordRow.Line23_1, workongave);

            T777RecordRow.Line24 = T777RecordRow.Line23_2 + T777RecordRow.Line23_1;
            // These three must be set before Line2, which sums them; L8523 is half of L8523_1, and
            // L1777 copies A9_1.
            T777RecordRow.L9281 = T777RecordRow.Line16;
            T777RecordRow.L8523 = T777RecordRow.L8523_1 * 0.5;
            T777RecordRow.L1777 = T777RecordRow.A9_1;

            // Line2 sums thirteen L columns, and Line25_3 then adds Line25_2 to it.
            T777RecordRow.Line2 = T777RecordRow.L8862 + T777RecordRow.L8520 + T777RecordRow.L9281 + T777RecordRow.L8523 + T777RecordRow.L9200 + T777RecordRow.L8910 + T777RecordRow.L8810 + T777RecordRow.L9270 + T777RecordRow.L1770 + T777RecordRow.L9131 + T777RecordRow.L1776 + T777RecordRow.L1777 + T777RecordRow.L9973;
            T777RecordRow.Line25_3 = T777RecordRow.Line2 + T777RecordRow.Line25_2;
            // Line25 is Sub(Line25_1, Line25_3), and Line26 is Sub(Line24, Line25).
            T777RecordRow.Line25 = Sub(T777RecordRow.Line25_1, T777RecordRow.Line25_3);
            T777RecordRow.Line26 = Sub(T777RecordRow.Line24, T777RecordRow.Line25);
            // L9945 ends as the smaller of Line24 and Line25; L9368 adds it to Line2 and is the
            // amount HasSFDRecords tests.
            T777RecordRow.L9945 = T777RecordRow.Line24;
            if (T777RecordRow.L9945 > T777RecordRow.Line25)
                T777RecordRow.L9945 = T777RecordRow.Line25;
            T777RecordRow.L9368 = T777RecordRow.Line2 + T777RecordRow.L9945;

            return StringConstantsTE2021.SUCCESS;
        }//ProcessForm()
        
        /// <summary>
        /// Reads L9368 as left by the last ProcessForm and tests it with NzeroDol.
        /// </summary>
        public override bool HasSFDRecords { get { return NzeroDol(T777RecordRow.L9368); } }

        /// <summary>
        /// Builds a new collection and returns it without adding any entries.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {
                // this one does not sync with the FedFootprint so always return without checking that indicator
                StringCollection formErrors = new StringCollection();
                bool anyrecords = HasSFDRecords;
                return formErrors;
            }
        }//NetfileErrors()

        //(barcode code, column name, size)
        private static string[,] Col2Barcode = new string[15, 3]
      {
         { "9281", StringConstantsTE2021.FORM2021_FIELD_9281, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ "8523", StringConstantsTE2021.FORM2021_FIELD_8523, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L1776.ToString(), StringConstantsTE2021.FORM2021_FIELD_1776, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L1777.ToString(), StringConstantsTE2021.FORM2021_FIELD_1777, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L9200.ToString(), StringConstantsTE2021.FORM2021_FIELD_9200, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L8910.ToString(), StringConstantsTE2021.FORM2021_FIELD_8910, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L8810.ToString(), StringConstantsTE2021.FORM2021_FIELD_8810, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L9270.ToString(), StringConstantsTE2021.FORM2021_FIELD_9270, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L1770.ToString(), StringConstantsTE2021.FORM2021_FIELD_1770, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ "8520", StringConstantsTE2021.FORM2021_FIELD_8520, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L9131.ToString(), StringConstantsTE2021.FORM2021_FIELD_9131, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ EBarcodeField.L8862.ToString(), StringConstantsTE2021.FORM2021_FIELD_8862, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ "9973", StringConstantsTE2021.FORM2021_FIELD_9973, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ StringConstantsTE2021.FORM2021_T777_CODE_14, StringConstantsTE2021.FORM2021_T777_FIELD_14, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
         ,{ StringConstantsTE2021.FORM2021_T777_CODE_15, StringConstantsTE2021.FORM2021_T777_FIELD_15, StringConstantsTE2021.FORM2021_BARCODE_FIELD_SIZE }
      };
        /// <summary>
        /// Builds the barcode in three stages: a fixed header of constants with the SIN and zero
        /// padding from FixStrSize, then the exported amounts, then the end constant.
        /// </summary>
        public override string GetBarCode()
        {
            string retval = StringConstantsTE2021.FORM2021_BARCODE_FORM; //form number
            retval += StringConstantsTE2021.SEPARATOR_TILDE;
            retval += StringConstantsTE2021.SEPARATOR_F;
            retval += StringConstantsTE2021.SEPARATOR_ID;
            // The SIN comes from the base class's userInfo and is appended via ToString.
            retval += this.userInfo.SIN.ToString();
            retval += FixStrSize(StringConstantsTE2021.ZERO, 30);
            retval += FixStrSize(StringConstantsTE2021.ZERO, 30);
            retval += StringConstantsTE2021.SEPARATOR_0;
            retval += StringConstantsTE2021.SEPARATOR_N;
            retval += StringConstantsTE2021.SEPARATOR_N;
            retval += StringConstantsTE2021.SEPARATOR_Z;
            retval += StringConstantsTE2021.SEPARATOR_I;
            retval += StringConstantsTE2021.FORM2021_T777_BARCODE_PART_1;
            retval += StringConstantsTE2021.SEPARATOR_F;
            retval += FixStrSize(StringConstantsTE2021.ZERO, 15);
            retval += StringConstantsTE2021.FORM2021_T777_BARCODE_PART_2;
            retval += FixStrSize(StringConstantsTE2021.ZERO, 96);
            retval += FixStrSize(StringConstantsTE2021.ZERO, 96);
            retval += StringConstantsTE2021.FORM2021_T777_BARCODE_PART_3;
            // Three identical groups, each made of two 30-wide zero fields followed by the N and
            // ID separators.
            for (int i = 0; i < 3; ++i)
            {
                retval += FixStrSize(StringConstantsTE2021.ZERO, 30);
                retval += FixStrSize(StringConstantsTE2021.ZERO, 30);
                retval += StringConstantsTE2021.SEPARATOR_N;
                retval += StringConstantsTE2021.SEPARATOR_ID;
            }

            // first makes FORM2021_BARCODE_ITEM_SEPARATOR appear only between entries, never
            // before the first one.
            bool first = true;
           for (int i = 0; i < Col2Barcode.GetLength(0); ++i)
            {
                // Columns are read by name through the row indexer and converted with ToDbl in
                // Col2Barcode order, so that order is the barcode order.
                double val = ToDbl(T777RecordRow[Col2Barcode[i, 1]]);
                if (Nzero(val))
                {
                    // The value is rounded to cents before the integer test, then the cast
                    // truncates toward zero, so cents never reach the barcode. Example: 123.456
                    // rounds to 123.46 and is written as the code plus 123, while 0.4 passes Nzero
                    // but truncates to 0 and is skipped.
                    val = Math.Round(val, 2);
                    if ((int)val != 0)
                    {
                        if (!first)
                            retval += StringConstantsTE2021.FORM2021_BARCODE_ITEM_SEPARATOR;
                        else
                            first = false;
                        // The sign is written as MINUS_SIGN before the magnitude, e.g. -57.8 in
                        // the 9281 column becomes "9281" + MINUS_SIGN + "57".
                        int valint = (int)Math.Abs(val);
                        retval += Col2Barcode[i, 0] + (val < 0 ? StringConstantsTE2021.MINUS_SIGN : "") + valint;
                    }//if val is valid
                }  //if there is a value in the column
            }//for each barcode field in the list
            retval += StringConstantsTE2021.FORM2021_T777_BARCODE_END;
            return retval;
        }//GetBarCode()

        /// <summary>
        /// Puts one EmploymentExpenseDataType into selectedFinancialData, and its ReturnLine holds
        /// one line for each exported column.
        /// </summary>
        public override void GenerateXMLNetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
        {
            EmploymentExpenseDataType tempItem = new EmploymentExpenseDataType();

            //count how many rows to add to line
            int num = 0;
            // The first pass only sizes the array; both passes use the same (int)val != 0 test on
            // the unrounded value, so realnum ends exactly at num and every slot is filled.
            // Truncation leaves out amounts strictly between -1 and 1.
            for (int i = 0; i < Col2Barcode.GetLength(0); ++i)
            {
                double val = ToDbl(T777RecordRow[Col2Barcode[i, 1]]);
                if ((int)val != 0)
                    ++num;
            }
            GenericReturnLineType[] xmllines = new GenericReturnLineType[num];
            int realnum = 0;
            for (int i = 0; i < Col2Barcode.GetLength(0); ++i)
            {
                double val = ToDbl(T777RecordRow[Col2Barcode[i, 1]]);
                if ((int)val != 0)
                {
                    // The value passed to RTLineTR is rounded to two decimals but not truncated,
                    // unlike the barcode.
                    val = Math.Round(val, 2);
                    // Each line carries the Col2Barcode code, the T777 form name and the row's
                    // Seq.
                    xmllines[realnum++] = RTLineTR(Col2Barcode[i, 0], val, StringConstantsTE2021.T777, T777RecordRow.Seq);
                }
            }
            tempItem.ReturnLine = xmllines;
            selectedFinancialData.Item = tempItem;
            selectedFinancialData.ItemElementName = ItemChoiceType.EmploymentExpenseData;
        }//GenerateXMLNetfileSFD(SelectedFinancialDataType selectedFinancialData,int id)

        /// <summary>
        /// Blanks a row through engMgr.SetData and returns true when every SetData call completes,
        /// or false on any exception inside the try. The row is looked up before the try, so an
        /// out-of-range row_id throws instead of returning false.
        /// </summary>
        public static bool ClearForm(TaxEngineManager engMgr, int row_id)
        {
            TaxDataRep.T777Row T777Row = engMgr.DataCache.T777.Rows[row_id] as TaxDataRep.T777Row;
            try
            {
                // Processing stays suspended across all SetData calls, and the finally block
                // resumes it even when an exception makes the method return false.
                engMgr.SuspendProcessing(true);
                foreach (System.Data.DataColumn column_i in T777Row.Table.Columns)
                {
                    // Every column except the key column and Year is set to an empty string.
                    if (!(column_i.ColumnName.Equals(StringConstantsTE2021.T777_KEY_COLUMN) ||
                        (column_i.ColumnName.Equals(StringConstantsTE2021.Year))))
                    {
                        engMgr.SetData(StringConstantsTE2021.T777, column_i.ColumnName, row_id, "");
                    }
                }//foreach(column_i in columns)    

            }//try
            catch (Exception)
            {
                //since we did not clear record, return false
                return false;
            }//catch
            finally
            {
                // Runs on success and failure alike, so a failed clear still resumes processing
                // and refreshes the row, with the refresh keyed on the NorCAR column.
                engMgr.ResumeProcessing();
                //refresh the table
                 engMgr.RefreshTable(StringConstantsTE2021.T777, StringConstantsTE2021.FK_T777_NorCAR, row_id, "");
            }//finally
            return true;
        }//ClearForm(TaxEngineManager engMgr,int row_id)

    }//class TaxFormT777Processor
}//namespace
