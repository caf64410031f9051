/*
 * Computes a farming statement held in three page rows of the T1163P1, T1163P2 and T1163P3 tables
 * and in linked T1175P1/T1175P2 rows, then checks it and writes it out for electronic filing. The
 * constructor binds the three page rows for rowId. ProcessForm normalizes the fiscal date parts,
 * sums the income and expense lines, calls Compute1175 for the per-class amounts, derives the net
 * and adjusted results through ComputeZ and ends with SetFarmingFields. NetfileErrors only
 * collects messages. GenerateNetfileSFD and GenerateXMLNetfileSFD each rerun ProcessForm with
 * notifications disabled and then walk MapList in order, while the static ClearForm blanks the
 * three page tables without an instance.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Processor for the T1163 farming form.
    /// </summary>
    public class TaxFormT1163Processor : T5013ProcessorBase
    {
        #region private data
        /// <summary>
        /// Typed rows of the three page tables at rowId, bound once by the constructor and shared
        /// by every method. Writes through them change the cached rows directly. Each one is null
        /// when the as cast fails, and ProcessForm checks for that before computing anything.
        /// </summary>
        TaxDataRep.T1163P1Row page1;
        TaxDataRep.T1163P2Row page2;
        TaxDataRep.T1163P3Row page3;

        /// <summary>
        /// Each row holds three entries: the column that names the commodity or line code, the
        /// column that holds the amount, and the table where both live. A first entry that is "L"
        /// and digits is written out as the line code, without its "L". Any other first entry is a column
        /// whose cell holds the commodity code. The filing writers walk this list in order, so the
        /// row order becomes the record order. "L9600" appears twice, once for T1163P3 and once for
        /// T1163P2, and each produces its own record.
        /// </summary>
        private static string[,] MapList = new string[,]
        {
            { "Line_1_a", "A11", "T1175P2" },
            { "Line_1_b", "A21", "T1175P2" },
            { "Line_1_c", "A31", "T1175P2" },
            { "Line_1_d", "A41", "T1175P2" },
            { "Line_1_e", "A51", "T1175P2" },
            { "Line_2_a", "A12", "T1175P2" },
            { "Line_2_b", "A22", "T1175P2" },
            { "Line_2_c", "A32", "T1175P2" },
            { "Line_2_d", "A42", "T1175P2" },
            { "Line_2_e", "A52", "T1175P2" },
            { "Line_3_a", "A13", "T1175P2" },
            { "Line_3_b", "A23", "T1175P2" },
            { "Line_3_c", "A33", "T1175P2" },
            { "Line_3_d", "A43", "T1175P2" },
            { "Line_3_e", "A53", "T1175P2" },
            { "Line_4_a", "A14", "T1175P2" },
            { "Line_4_b", "A24", "T1175P2" },
            { "Line_4_c", "A34", "T1175P2" },
            { "Line_4_d", "A44", "T1175P2" },
            { "Line_4_e", "A54", "T1175P2" },
            { "Line_5_a", "B11", "T1175P2" },
            { "Line_5_b", "B21", "T1175P2" },
            { "Line_5_c", "B31", "T1175P2" },
            { "Line_5_d", "B41", "T1175P2" },
            { "Line_5_e", "B51", "T1175P2" },
            { "Line_6_a", "B12", "T1175P2" },
            { "Line_6_b", "B22", "T1175P2" },
            { "Line_6_c", "B32", "T1175P2" },
            { "Line_6_d", "B42", "T1175P2" },
            { "Line_6_e", "B52", "T1175P2" },
            { "Sell_1_a", "C11", "T1175P2" },
            { "Sell_1_b", "C21", "T1175P2" },
            { "Sell_1_c", "C31", "T1175P2" },
            { "Sell_1_d", "C41", "T1175P2" },
            { "Sell_1_e", "C51", "T1175P2" },
            { "Sell_2_a", "C12", "T1175P2" },
            { "Sell_2_b", "C22", "T1175P2" },
            { "Sell_2_c", "C32", "T1175P2" },
            { "Sell_2_d", "C42", "T1175P2" },
            { "Sell_2_e", "C52", "T1175P2" },
            { "Sell_3_a", "D11", "T1175P2" },
            { "Sell_3_b", "D21", "T1175P2" },
            { "Sell_3_c", "D31", "T1175P2" },
            { "Sell_3_d", "D41", "T1175P2" },
            { "Sell_3_e", "D51", "T1175P2" },
            { "Sell_4_a", "D12", "T1175P2" },
            { "Sell_4_b", "D22", "T1175P2" },
            { "Sell_4_c", "D32", "T1175P2" },
            { "Sell_4_d", "D42", "T1175P2" },
            { "Sell_4_e", "D52", "T1175P2" },
            { "L9940", "ps11", "T1163P3" },
            { "L9941", "ps21", "T1163P3" },
            { "L9942", "ps22", "T1163P3" },
            { "L9613", "ps33", "T1163P3" },
            { "L9501", "ps41", "T1163P3" },
            { "L9502", "ps42", "T1163P3" },
            { "L9614", "ps50", "T1163P3" },
            { "L9600", "ps30", "T1163P3" },
            { "L9541", "or21", "T1163P2" },
            { "L9542", "or22", "T1163P2" },
            { "L9571", "or31", "T1163P2" },
            { "L9572", "or32", "T1163P2" },
            { "L9573", "or33", "T1163P2" },
            { "L9580", "or40", "T1163P2" },
            { "L9600", "or30", "T1163P2" },
            { "L9601", "ps34", "T1163P3" },
            { "L9602", "ps35", "T1163P3" },
            { "L9603", "ps36", "T1163P3" },
            { "L9604", "ps37", "T1163P3" },
            { "L9605", "ps39", "T1163P3" },
            { "L9606", "ps40", "T1163P3" },
            { "L9607", "ps43", "T1163P3" },
            { "L9610", "ps49", "T1163P3" },
            { "L9611", "ps46", "T1163P3" },
            { "L9612", "ps47", "T1163P3" },
            { "L9560", "or60", "T1163P2" }
        };
        #endregion private data

        #region TaxFormT1163Processor public interface
        /// <summary>
        /// Initializes a new instance of the TaxFormProcessor.
        /// </summary>
        public TaxFormT1163Processor(TaxEngineManager currentEngineMgr)
            : base(currentEngineMgr)
        {
            // engMgr and rowId come from the base class. These lookups therefore depend on the
            // base constructor having run first.
            page1 = engMgr.DataCache.T1163P1.Rows[rowId] as TaxDataRep.T1163P1Row;
            page2 = engMgr.DataCache.T1163P2.Rows[rowId] as TaxDataRep.T1163P2Row;
            page3 = engMgr.DataCache.T1163P3.Rows[rowId] as TaxDataRep.T1163P3Row;
            // Overwrites C21 on every construction, whatever the row held before, so page3 must
            // already be non-null at this point.
            page3.C21 = 575;
        }

        /// <summary>
        /// Returns the percentage rate for a class number, or 0 when the number is not recognized.
        /// The fractional classes are tested first with DblEqual because the switch below truncates
        /// its argument. Without that, 14.1 would fall into case 14 and return 100 instead of 5,
        /// and 43.2 would return 30 from case 43 instead of 50. Compute1175 divides the result by
        /// 100, so a rate of 30 turns 10000 into 3000.
        /// </summary>
        private double ClassNum(double lineNum)
        {
            if (DblEqual(lineNum,10.1) || DblEqual(lineNum,43.1))
                return 30;
            else if (DblEqual(lineNum,43.2))
                return 50;
            else if (DblEqual(lineNum,14.1))
                return 5;
            else if (DblEqual(lineNum,14.11))
                return 7;
            // (int) truncates toward zero, so any value not caught above is matched on its whole
            // part. For example, 7.9 is treated as class 7 and returns 15.
            switch ((int) lineNum)
            {
                case 1: return 4;
                case 2:
                case 4: return 6;
                case 3:
                case 26: return 5;
                case 5:
                case 6: return 10;
                case 7: return 15;
                case 8: return 20;
                case 9:
                case 39:
                case 41:
                case 44: return 25;
                case 10:
                case 28:
                case 38:
                case 40:
                case 43:
                case 46: return 30;
                case 11: return 35;
                case 12:
                case 13:
                case 14:
                case 23:
                case 25:
                case 27:
                case 34:
                case 52: return 100;
                case 16: return 40;
                case 17: return 8;
                case 18: return 60;
                case 20: return 20;
                case 21:
                case 22:
                case 29:
                case 53: return 50;
                case 30: return 40;
                case 31: return 5;
                case 32: return 10;
                case 42: return 12;
                case 33:
                case 37: return 15;
                case 35: return 7;
                case 45: return 45;
                case 50: return 55;
                case 54: return 30;
                case 55: return 40;
            }
            // Reached for whole parts that have no case, such as 15, 19 or 24. The slot's rate is
            // then left at zero.
            return 0;
        }

        /// <summary>
        /// Fills two sums for slot i from the A and B rows of T1175P2. Each of the six rows pairs a
        /// code cell (A11..A14, B11, B12) with a column-5 amount (A51..A54, B51, B52). Every row
        /// whose code equals currentLine exactly adds its amount to tailly_a{i}. The second pass
        /// adds only the rows whose eligibility flag is non-null and checked, and stores that sum
        /// in tailly_p{i}_elg. Example: A11 = 8, A13 = 8, A51 = 1000, A53 = 500, with only Aelg3
        /// checked, gives 1500 and 500. Compute1175 must set the column-5 amounts before calling
        /// this.
        /// </summary>
        private void ComputeActiveFarm(TaxDataRep.T1175P1Row P1Row, TaxDataRep.T1175P2Row P2Row, double currentLine, int i)
        {
            double taillY = 0;

            if (P2Row.A11 == currentLine)
                taillY += P2Row.A51;
            if (P2Row.A12 == currentLine)
                taillY += P2Row.A52;
            if (P2Row.A13 == currentLine)
                taillY += P2Row.A53;
            if (P2Row.A14 == currentLine)
                taillY += P2Row.A54;
            if (P2Row.B11 == currentLine)
                taillY += P2Row.B51;
            if (P2Row.B12 == currentLine)
                taillY += P2Row.B52;
            // Written through the row indexer by column name, so columns tailly_a1..tailly_a6 must
            // exist. Compute1175 only passes slots 1 to 6.
            P1Row["tailly_a"+i] = taillY;

            // Reset so the eligible-only pass starts from zero instead of adding onto the full
            // sum.
            taillY = 0;

            // The Is...Null test guards the flag read, because a typed DataSet property throws
            // when its cell holds DBNull. A null flag simply leaves that row out of the eligible
            // sum.
            if (P2Row.A11 == currentLine)
                if (!P2Row.IsAelg1Null())
                    if (IsChecked(P2Row.Aelg1))
                        taillY += P2Row.A51;
            if (P2Row.A12 == currentLine)
                if (!P2Row.IsAelg2Null())
                    if (IsChecked(P2Row.Aelg2))
                        taillY += P2Row.A52;
            if (P2Row.A13 == currentLine)
                if (!P2Row.IsAelg3Null())
                    if (IsChecked(P2Row.Aelg3))
                        taillY += P2Row.A53;
            if (P2Row.A14 == currentLine)
                if (!P2Row.IsAelg4Null())
                    if (IsChecked(P2Row.Aelg4))
                        taillY += P2Row.A54;
            if (P2Row.B11 == currentLine)
                if (!P2Row.IsBelg1Null())
                    if (IsChecked(P2Row.Belg1))
                        taillY += P2Row.B51;
            if (P2Row.B12 == currentLine)
                if (!P2Row.IsBelg2Null())
                    if (IsChecked(P2Row.Belg2))
                        taillY += P2Row.B52;

            // Compute1175 reads this back as taillyp. It subtracts it when deriving future costs
            // and uses it in eligPQ.
            P1Row["tailly_p" + i + "_elg"] = taillY;
        }

        /// <summary>
        /// Sums the column-5 amounts of the C and D rows (C51, C52, D51, D52) whose code cells
        /// match currentLine exactly into tailly_p{i}. Unlike ComputeActiveFarm, it has no
        /// eligibility pass. It writes through SetValue by table and column name instead of the row
        /// indexer. Example: C11 = 10, D12 = 10, C51 = 400 and D52 = 600 give tailly_p = 1000 for
        /// class 10.
        /// </summary>
        private void QuotaFarm(TaxDataRep.T1175P2Row P2Row, double currentLine, int i)
        {
            double taillY = 0;

            if (P2Row.C11 == currentLine)
                taillY += P2Row.C51;
            if (P2Row.C12 == currentLine)
                taillY += P2Row.C52;
            if (P2Row.D11 == currentLine)
                taillY += P2Row.D51;
            if (P2Row.D12 == currentLine)
                taillY += P2Row.D52;

            // Compute1175 later reads this value back from the P1 row as eligp.
            SetValue("T1175P1", "tailly_p" + i, taillY);
        }

        /// <summary>
        /// Derives the per-class amounts of the T1175 rows and hands two results back to page3. It
        /// first sets every column-5 amount and section total. Then, for each of the six slots, it
        /// zeroes the slot's sums and rate and, for an accepted class not yet taken, fills them
        /// from ComputeActiveFarm, QuotaFarm and ClassNum. A second loop turns those sums into each
        /// slot's eligible amounts and c176 value. The tail totals c176 into E9i and writes
        /// page3.L9936 and page3.L9896_1, which ProcessForm reads only after this call.
        /// </summary>
        private void Compute1175()
        {
            // Both T1175 rows are looked up at the same rowId as the page rows.
            TaxDataRep.T1175P1Row P1Row = engMgr.DataCache.T1175P1.Rows[rowId] as TaxDataRep.T1175P1Row;
            TaxDataRep.T1175P2Row P2Row = engMgr.DataCache.T1175P2.Rows[rowId] as TaxDataRep.T1175P2Row;

            // These are the only class numbers accepted from Line_1..Line_6. A slot holding any
            // other value is left with zero sums and a zero Class_ rate by this loop.
            double[] lineNums = new double[]
            {
                1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11,
                16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 
                34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 53, 54, 55
            };

            // Each column-5 amount is Sub of columns 3 and 4 of the same row. These must be set
            // before the slot loop, because ComputeActiveFarm and QuotaFarm sum them.
            P2Row.A51 = Sub(P2Row.A31, P2Row.A41);
            P2Row.A52 = Sub(P2Row.A32, P2Row.A42);
            P2Row.A53 = Sub(P2Row.A33, P2Row.A43);
            P2Row.A54 = Sub(P2Row.A34, P2Row.A44);
            // The A rows total into L9925, the B rows into L9927, the C rows into L9926 and the D
            // rows into L9928. Each total is a plain sum of the column-5 values just derived.
            P2Row.L9925 = P2Row.A51 + P2Row.A52 + P2Row.A53 + P2Row.A54;

            P2Row.B51 = Sub(P2Row.B31, P2Row.B41);
            P2Row.B52 = Sub(P2Row.B32, P2Row.B42);
            P2Row.L9927 = P2Row.B51 + P2Row.B52;

            P2Row.C51 = Sub(P2Row.C31, P2Row.C41);
            P2Row.C52 = Sub(P2Row.C32, P2Row.C42);
            P2Row.L9926 = P2Row.C51 + P2Row.C52;

            P2Row.D51 = Sub(P2Row.D31, P2Row.D41);
            P2Row.D52 = Sub(P2Row.D32, P2Row.D42);
            P2Row.L9928 = P2Row.D51 + P2Row.D52;

            // Marks which class numbers have already been handled. If two slots name the same
            // class, only the first slot gets its sums and rate. The later slot is left with zero
            // tailly and Class_ values.
            bool[] lineChecks = new bool[lineNums.Length];

            // Every class starts unclaimed. The flags are local, so each run of Compute1175 starts
            // afresh.
            for (int i = 0; i < lineNums.Length; ++i)
                lineChecks[i] = false;

            // Slots 1 to 6 correspond to the Line_1..Line_6 columns of T1175P1.
            for (int j = 1; j < 7; ++j)
            {
                double currentLine = GetValue("T1175P1", "Line_" + j);
                // All four outputs of the slot are zeroed before the match. A slot whose class was
                // cleared, changed or is not in lineNums therefore keeps no sums from an earlier
                // run.
                P1Row["tailly_a" + j] = 0.0;
                P1Row["tailly_p" + j + "_elg"] = 0.0;
                SetValue("T1175P1", "tailly_p" + j, 0.0);
                SetValue("T1175P1", "Class_" + j, 0.0);
                // An empty or zero slot is skipped after its sums and rate are zeroed.
                if (Nzero(currentLine))
                {
                    for (int i = 0; i < lineNums.Length; ++i)
                    {
                        // Matching uses exact double equality, so a stored 10.1 must equal the
                        // literal 10.1 exactly. Every value in lineNums is distinct, so at most
                        // one index can match a slot. Example: with Line_1 = 8 and Line_3 = 8,
                        // slot 1 claims class 8 and gets rate 20, while slot 3 finds the flag
                        // already set and keeps its zeros.
                        if (lineChecks[i] == false && currentLine == lineNums[i])
                        {
                            lineChecks[i] = true;
                            // Both sums and then the rate land in the same slot j. QuotaFarm's
                            // result is read back by name in the second loop.
                            ComputeActiveFarm(P1Row, P2Row, currentLine, j);
                            QuotaFarm(P2Row, currentLine, j);
                            SetValue("T1175P1", "Class_" + j, ClassNum(currentLine));
                        }
                    }
                }
            }

            engMgr.FindTable("T1175P1");
            // UPDATE THE P1 DATAROW

            for (int j = 1; j <= 6; j++)
            {
                // All reads go through SafeDouble, so a DBNull or non-numeric cell counts as 0.
                // The locals map as follows: taillya holds eligpq{j}, tailly holds tailly_a{j},
                // taillyp holds tailly_p{j}_elg and eligp holds tailly_p{j}.
                double taillya = SafeDouble(P1Row["eligpq" + j]);
                double tailly = SafeDouble(P1Row["tailly_a" + j]);
                double taillyp = SafeDouble(P1Row["tailly_p" + j + "_elg"]);
                double eligp = SafeDouble(P1Row["tailly_p" + j]);
                // Example: eligpq = 10000, tailly_a = 3000, tailly_p = 1000 and tailly_p_elg = 500
                // give eligibleDiff = 10000 + 3000 - 1000 = 12000. They give eligPQ = 1000 - 3000
                // + 500 = -1500, which the next line clamps to 0.
                double eligibleDiff = taillya + tailly - eligp;
                double eligPQ = eligp - tailly + taillyp;
                if (eligPQ < 0) eligPQ = 0;

                P1Row["elig_p" + j] = eligibleDiff;
                P1Row["eligpd" + j + "_elg"] = eligPQ;

                // This factor scales the Class_elg amount. It is 0.5 by default, 2 1/3 for classes
                // 43.1 and 54, 1.5 for 55 and 1.0 for 43.2 and 53. The two if statements are
                // separate, but no class meets both tests, so at most one override applies.
                double eligableSales = 0.5;
                double currentLineNumber = SafeDouble(P1Row["Line_" + j]);


                if (DblEqual(currentLineNumber, 43.1) || DblEqual(currentLineNumber, 54))
                    eligableSales = 2 + (1.0 / 3.0);
                if (DblEqual(currentLineNumber, 55))
                    eligableSales = 1.5;
                else if (DblEqual(currentLineNumber, 43.2) || DblEqual(currentLineNumber, 53))
                    eligableSales = 1.0;

                // Class_{j}_elg is Sub of taillyp and the clamped eligPQ, scaled by the factor
                // through DolMultiply. It is added into eligpd below.
                double T1175P1_170 = DolMultiply(Sub(taillyp, eligPQ), eligableSales);
                P1Row["Class_" + j + "_elg"] = T1175P1_170;

                // future_costs compares the full active sum with the quota sum plus the eligible
                // sum. Half of it becomes tpc{j}, unless EligibleDB rejects the class, in which
                // case tpc stays 0.
                double future_costs = Sub(tailly, eligp + taillyp);

                double costs = 0;

                if (EligibleDB(P1Row, j, future_costs))
                    costs = future_costs / 2;

                P1Row["tpc" + j] = costs;

                // eligpd{j}, the base for the class rate, is the eligible difference plus the
                // Class_elg amount, less tpc, combined through Sub.
                P1Row["eligpd" + j] = Sub(eligibleDiff + T1175P1_170, costs);


                // This is the slot's maximum: eligpd times the ClassNum rate taken as a
                // percentage. Example: eligpd = 10000 and Class_ = 30 give 3000. A slot with an
                // unaccepted class has Class_ 0 and so a maximum of 0.
                double T1175P1_173 = SafeDouble(P1Row["eligpd" + j]) * SafeDouble(P1Row["Class_" + j]) / 100.0;

                // Without Use_Limit, the c176 cell is set to the full maximum. Notifications are
                // forced on only for this write, and the earlier setting is restored afterwards.
                // The DblEqual test skips the write, and so any notification, when the cell
                // already holds the value.
                if (!IsChecked(P1Row, "Use_Limit"))
                {
                    bool wasMod = engMgr.EnableInMemDbNotification;
                    engMgr.EnableInMemDbNotification = true;
                    if (!DblEqual(P1Row["c176" + j], T1175P1_173))
                        P1Row["c176" + j] = T1175P1_173;
                    engMgr.EnableInMemDbNotification = wasMod;
                }

                // This cap applies in both cases, so c176 never exceeds the maximum. A smaller
                // entered value is kept when Use_Limit is checked. Example: with a maximum of
                // 3000, an entered 4000 becomes 3000 and an entered 2000 stays.
                if (T1175P1_173 < SafeDouble(P1Row["c176" + j]))
                    P1Row["c176" + j] = T1175P1_173;

                // eligib{j} is what remains of elig_p after c176, with both read back through
                // SafeDouble.
                P1Row["eligib" + j] = SafeDouble(P1Row["elig_p" + j]) - SafeDouble(P1Row["c176" + j]);
            }

            // The six c176 values are summed through GetValue after the loop has capped them, and
            // the total is stored as E9i.
            double T1163P3_926 = 0;

            for (int i = 1; i < 7; ++i)
                T1163P3_926 += GetValue("T1175P1", "c176" + i);

            P1Row.E9i = T1163P3_926;

            // P61 and P62 apply the percentages P51 and P52 to P41 and P42. Example: P41 = 2000
            // and P51 = 25 give 500.
            P1Row.P61 = P1Row.P41 * P1Row.P51 / 100;
            P1Row.P62 = P1Row.P42 * P1Row.P52 / 100;

            P1Row.Pii = P1Row.P61 + P1Row.P62;

            // B_St adds eight B_ fields, and B_T then adds B_Bu on top.
            P1Row.B_St = P1Row.B_H + P1Row.B_E + P1Row.B_I + P1Row.B_M + P1Row.B_Mr + P1Row.B_P + P1Row.B_C + P1Row.B_O;

            P1Row.B_T = P1Row.B_St + P1Row.B_Bu;

            // The (int) casts truncate toward zero, so cents are dropped. L9936 is Sub of Pii plus
            // E9i and B_C, where B_C is also one of the eight parts of B_St. ProcessForm adds
            // L9936 into TotalE and L9896_1 into L9896.
            page3.L9936 = (int) Sub(P1Row.Pii + P1Row.E9i, P1Row.B_C);
            page3.L9896_1 = (int) P1Row.B_T;
        }

        private double SafeDouble(object inVal)
        {
            try
            {
                return Convert.ToDouble(inVal);
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Decides whether half of a slot's future costs is recorded in tpc. It looks only at the
        /// whole part of the slot's Line_ value. It answers false for 12, 13, 14, 27 and 34 and
        /// true for anything else, including empty slots, which read as 0. Because of the
        /// truncation, classes 14.1 and 14.11 are treated as 14 and answer false.
        /// </summary>
        private bool EligibleDB(TaxDataRep.T1175P1Row P1Row, int i, double futureCosts)
        {
            int val = (int) SafeDouble(P1Row["Line_" + i]);

            if (val == 12 || val == 13 || val == 14
                    || val ==  27 || val ==34
                )
                return false;
            
            return true;
        }

        /// <summary>
        ///  Main method of the Form. Computes the values for the fileds on the form
        /// </summary>
        public override string ProcessForm()
        {
            // With any page row missing, nothing is computed and an empty string is returned, the
            // same value a completed run returns.
            if (page1 == null || page2 == null || page3 == null)
                return "";

            // Each of the four date parts follows one pattern. A two-character value is parsed: it
            // is cleared with an error when above its maximum, and cleared silently when it is not
            // a number. A one-character value is padded, so "5" becomes "05". Values of other
            // lengths, and "00", pass unchanged. The month limit is 12 and the day limit is 31,
            // whatever the month.
            string s = GetString(page1, "FrmMon");
            if (s.Length == 2)
            {
                try
                {
                    // int.Parse throws FormatException on text such as "ab". The catch below turns
                    // that into an empty field without a message.
                    int n = int.Parse(s);

                    if (n > 12)
                    {
                        // An emptied part shortens the date string ComputeZ builds, so ComputeZ
                        // then skips its proration.
                        engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max,
                                "T1163Z", NLSTaxEngine.KeyFT1163MinMax);
                        page1.FrmMon = "";
                    }
                }
                catch (Exception)
                {
                    page1.FrmMon = "";
                }
            }
            else if (s.Length == 1)
                page1.FrmMon = "0" + page1.FrmMon;

            // Days follow the same rules as months, with a limit of 31 and the ToMax message key.
            s = GetString(page1, "FrmDay");
            if (s.Length == 2)
            {
                try
                {
                    int n = int.Parse(s);

                    if (n > 31)
                    {
                        engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max,
                                "T1163Z", NLSTaxEngine.KeyFT1163ToMax);
                        page1.FrmDay = "";
                    }
                }
                catch (Exception)
                {
                    page1.FrmDay = "";
                }
            }
            else if (s.Length == 1)
                page1.FrmDay = "0" + page1.FrmDay;

            // The end month repeats the start-month rules.
            s = GetString(page1, "ToMon");
            if (s.Length == 2)
            {
                try
                {
                    int n = int.Parse(s);
                    if (n > 12)
                    {
                        engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max,
                                "T1163Z", NLSTaxEngine.KeyFT1163MinMax);
                        page1.ToMon = "";
                    }
                }
                catch (Exception)
                {
                    page1.ToMon = "";
                }
            }
            else if (s.Length == 1)
                page1.ToMon = "0" + page1.ToMon;

            // The end day repeats the start-day rules.
            s = GetString(page1, "ToDay");
            if (s.Length == 2)
            {
                try
                {
                    int n = int.Parse(s);

                    if (n > 31)
                    {
                        engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.Min_To_Max,
                                "T1163Z", NLSTaxEngine.KeyFT1163ToMax);
                        page1.ToDay = "";
                    }
                }
                catch (Exception)
                {
                    page1.ToDay = "";
                }
            }
            else if (s.Length == 1)
                page1.ToDay = "0" + page1.ToDay;

            // Dsstr is set to the localized yes text only when CpPrd is non-null and starts with
            // "=". In every other case it keeps its previous value.
            if (!page1.IsCpPrdNull())
            {
                if (page1.CpPrd.StartsWith("="))
                    page1.Dsstr = NLSTaxEngine.FormText(FormTextID.FKeyRSYes);
            }

            int total_line = 0;
            // MyName joins the first and last names from userInfo with one space, so two empty
            // names give a single space.
            page1.MyName = GetString(userInfo, NLSTaxEngine.KeyFirstName) + " " +
                GetString(userInfo, NLSTaxEngine.KeyLastName);

            // L9950 is the sum of pstats1..pstats28 of T1163P2, each read with GetInt.
            for(int i = 1; i< 29; i++)
            {
                total_line += GetInt("T1163P2", "pstats" + i);
            }
            page2.L9950 = total_line;

            // LB starts from or32 and or33 and adds thirteen named P2 lines. Gross is then L9950
            // plus LB.
            total_line = page2.or32;
            total_line += page2.or33;

            page2.LB = total_line + page2.L9540 + page2.L9544 + page2.L9574 + page2.L9575 +
                page2.L9601 + page2.L9605 + page2.L9607 + page2.L9610 + 
                page2.L9611 + page2.L9612 + page2.L9613 + page2.L9614 + page2.L9600;

            page2.Gross = page2.L9950 + page2.LB;


            // The chained assignment writes Gross into both page1.L9959 and userIncome.Line168.
            userIncome.Line168 = page1.L9959 = page2.Gross;

            total_line = 0;

            // L9960 sums pstats1..pstats14 of T1163P3.
            for (int i = 1; i < 15; i++)
            {
                total_line += GetInt("T1163P3", "pstats" + i);
            }

            page3.L9960 = total_line;

            total_line = 0;

            // TotalD starts from COSTA_2..COSTA_17, sixteen fields, and adds fourteen named P3
            // lines.
            for (int i = 2; i < 18; i++)
            {
                total_line += GetInt("T1163P3","COSTA_"+i);
            }

            page3.TotalD = total_line + page3.L9661 + page3.L9662 + page3.L9663 + page3.L9665 +
                page3.L9713 + page3.L9714 + page3.L9764 + page3.L9799 + page3.L9801 + page3.L9802 +
                page3.L9815 + page3.L9836 + page3.L9953 + page3.L9822;

            // Must run before L9896 and TotalE are computed, because it writes page3.L9896_1 and
            // page3.L9936 and both are read just below.
            Compute1175();

            page3.L9896 = page3.L9896_1 + page3.L9896_2;

            total_line = 0;

            // TotalE begins with pstats1..pstats8 of T1163P3. It then adds twenty-seven named
            // lines, including L9936 and L9896, which come from Compute1175.
            for (int i = 1; i < 9; i++)
            {
                total_line += GetInt("T1163P3", "pstats" + i);
            }

            page3.TotalE = total_line + page3.L9760 + page3.L9765 + page3.L9792 +
                page3.L9795 + page3.L9796 + page3.L9798 + page3.L9804 + page3.L9805 + page3.L9807 + page3.L9808 +
                page3.L9809 + page3.L9810 + page3.L9811 + page3.L9816 + page3.L9819 + page3.L9820 + page3.L9821 +
                page3.L9823 + page3.L9824 + page3.L9825 + page3.L9826 + page3.L9827 + page3.L9829 + page3.L9936 +
                page3.L9937 + page3.L9938 + page3.L9896;

            // Total adds the three P3 parts and is copied into page1.L9968.
            page3.Total = page3.L9960 + page3.TotalD + page3.TotalE;

            page1.L9968 = page3.Total;


            // L9969 is L9959 minus L9968 and is also kept as L9969_sub. L9940_sub subtracts L9940
            // from it, and La adds L9941 plus L9942 back. Example: L9959 = 50000, L9968 = 30000,
            // L9940 = 2000, L9941 = 500 and L9942 = 0 give L9969 = 20000, L9940_sub = 18000 and La
            // = 18500.
            page1.L9969_sub = page1.L9969 = page1.L9959 - page1.L9968;

            page1.L9940_sub = page1.L9969_sub - page1.L9940;

            page1.L9942_tot = page1.L9941 + page1.L9942;

            page1.La = page1.L9940_sub + page1.L9942_tot;

            // ProcessT2043 runs with -1 before CHA_6 is read from row 0 of T2043Att, so that row
            // must exist.
            int resultT2043 = ProcessT2043(-1);

            TaxDataRep.T2043AttRow t2043AttRow = engMgr.DataCache.T2043Att.Rows[0] as TaxDataRep.T2043AttRow;

            int costE;

            // costE is 0 unless L_E is positive. In that case it is CHA_6 scaled by 0.147 and by
            // 0.01 through two DolMultiply calls, then truncated to int. It only feeds L9944 when
            // YourPer is 0.
            if (page1.L_E <= 0)
                costE = 0;
            else
                costE = (int) DolMultiply(DolMultiply(t2043AttRow.CHA_6, 0.147), 0.01);

            // With YourPer at 0, La plus costE becomes L9944 and Lb stays 0. Otherwise Lb is La's
            // share at YourPer percent, rounded with Math.Round, whose default rounds halves to
            // even, and both L9944 and L_F become Lb plus L_E. Example: La = 12345 and YourPer =
            // 50 give 6172.5, which rounds to 6172.
            if (page1.YourPer == 0)
            {
                page1.Lb = 0;
                page1.L9944 = page1.La + costE;
            }
            else
            {
                page1.Lb = (int) Math.Round((page1.La * page1.YourPer) / 100);
                page1.L9944 = page1.L_F = page1.Lb + page1.L_E;
            }
            // L99Tot adds L9934, and L9946 adds L9974 on top of that. ComputeZ then uses L9946 and
            // leaves its figure in page3.Result, which is truncated into L9946_1.
            page1.L99Tot = page1.L9944 + page1.L9934;
            page1.L9946 = page1.L99Tot + page1.L9974;
            ComputeZ(page1.L9946);
            page1.L9946_1 = (int) page3.Result;

            // Each N field copies its source, except when one of the pair is zero while the other
            // is not. L9959N becomes 1 when L9946 is non-zero but L9959 is zero. L9946N becomes 1
            // when L9946 is zero but L9959 is not. L9969N becomes 1 when L9969 is zero but L9959
            // is not.
            if (Nzero(page1.L9946) && Zero(page1.L9959))
                page1.L9959N = 1;
            else
                page1.L9959N = page1.L9959;

            if (Zero(page1.L9946) && Nzero(page1.L9959))
                page1.L9946N = 1;
            else
                page1.L9946N = page1.L9946;

            if (Zero(page1.L9969) && Nzero(page1.L9959))
                page1.L9969N = 1;
            else
                page1.L9969N = page1.L9969;

            // L9946_2 is reset on every run and is only set inside the loss branch below.
            page1.L9946_2 = 0;
            // The reduction applies only to a negative L9946_1, and only when virt50n is checked
            // on this form but not in userIncome.
            if (page1.L9946_1 < 0)
            {
                if (IsChecked(page1, "virt50n"))
                {
                    if (!IsChecked(userIncome, "virt50n"))
                    {
                        // The loss is capped at 32500, and the allowed part is 2500 plus half of
                        // the excess over 2500. Example: a loss of 10000 gives 2500 + 7500 * 0.5 =
                        // 6250, so L9946_1 becomes -6250. A loss of 40000 is capped to 32500 and
                        // becomes -17500. A loss of 2500 or less leaves tmp at or above the loss,
                        // so nothing changes.
                        double tmps3_1 = -page1.L9946_1;
                        if (tmps3_1 > 32500)
                        {
                            tmps3_1 = 32500;
                        }

                        double tmp = 2500 + Sub(tmps3_1, 2500) * 0.5;


                        if (tmps3_1 > tmp)
                        {
                            page1.L9946_1 = (int) -tmp;
                        }

                        // L9946_2 takes the negated L9946, not the reduced L9946_1.
                        page1.L9946_2 = -page1.L9946;
                    }
                }
            }

            // SetFarmingFields runs last, after every page value above is final.
            SetFarmingFields();

            return ("");
        }

        /// <summary>
        /// Builds page3's LineF to LineJ and Result from L_9946 and page3's other lines. LineG, a
        /// proration of L_9946, is only computed under three conditions: both dates are eight
        /// characters (year, month and day parts joined), PrDays is checked, and the period ends
        /// before 31 December 2021. The day count defaults to TaxFormProcessor.NumberOfDaysInYear.
        /// It becomes the length of the period when the period starts after 1 January 2021.
        /// Example: 2021-04-01 to 2021-06-30 gives 90 days and 184 days remaining, so LineG is
        /// L_9946 times 184 / 90.
        /// </summary>
        private void ComputeZ(double L_9946)
        {

            // These strings use the FrmYear and ToYear columns, while the filing writers use
            // FrmYear1 and ToYear1.
            string date_tmp = GetString(page1,"FrmYear") + GetString(page1,"FrmMon") + GetString(page1,"FrmDay");
            string date_to = GetString(page1, "ToYear") + GetString(page1, "ToMon") + GetString(page1, "ToDay");


            // LineG starts at 0, so any path that skips the proration, including a parse failure,
            // leaves it at 0.
            page3.LineG = 0;
            page3.LineF = L_9946;

            if (date_tmp.Length == 8 && date_to.Length == 8 && IsChecked(page3,"PrDays"))
            {
                int year_tmp = -1;
                int mon_tmp = -1;
                int day_tmp = -1;
                int year_to = -1;
                int mon_to = -1;
                int day_to = -1;
                // Any parse or DateTime failure, such as month 13 or 31 February, is swallowed by
                // the empty catch. LineG then stays 0 and LineI keeps its stored value.
                try
                {
                    year_tmp = Convert.ToInt32(date_tmp.Substring(0, 4));
                    mon_tmp = Convert.ToInt32(date_tmp.Substring(4, 2));
                    day_tmp = Convert.ToInt32(date_tmp.Substring(6, 2));
                    year_to = Convert.ToInt32(date_to.Substring(0, 4));
                    mon_to = Convert.ToInt32(date_to.Substring(4, 2));
                    day_to = Convert.ToInt32(date_to.Substring(6, 2));
                    DateTime dt_tmp = new DateTime(year_tmp, mon_tmp, day_tmp);
                    DateTime dt_to = new DateTime(year_to, mon_to, day_to);
                    DateTime st_date = new DateTime(2021, 1, 1);
                    DateTime end_date = new DateTime(2021, 12, 31);

                    // A period ending on or after 31 December 2021 takes the else branch, which
                    // zeroes LineI and leaves LineG at 0.
                    if (dt_to < end_date)
                    {
                        int TEMP_YEAR_DAYS = TaxFormProcessor.NumberOfDaysInYear;

                        // Only a start strictly after 1 January replaces the default day count. A
                        // start on or before that date keeps NumberOfDaysInYear.
                        if (dt_tmp > st_date)
                        {
                            TEMP_YEAR_DAYS = (int) (dt_to - dt_tmp).TotalDays;
                        }
                        if (dt_to < end_date)
                        {
                            // The days remaining from the end date to 31 December are divided by
                            // the period length as doubles. (int) on TotalDays is exact here
                            // because neither date has a time part.
                            double coeff = ((int) (end_date - dt_to).TotalDays) * 1.0 / (TEMP_YEAR_DAYS * 1.0);

                            page3.LineG = DolMultiply(L_9946, coeff);
                        }
                    }
                    else
                        page3.LineI = 0;
                       
                }
                catch(Exception) { }
            }
            else
            {
                // Without full dates, or with PrDays unchecked, LineI is zeroed as well.
                page3.LineI = 0;
            }
            

            // LineF is reassigned to L_9946, and the rest is plain arithmetic: H = G + F, J = H -
            // I, C = A + B, E = C - D and Result = E + J. ProcessForm truncates Result into
            // L9946_1.
            page3.LineF = L_9946;
            page3.LineH = page3.LineG + page3.LineF;
            page3.LineJ = page3.LineH - page3.LineI;
            page3.LineC = page3.LineA + page3.LineB;
            page3.LineE = page3.LineC - page3.LineD;
            page3.Result = page3.LineE + page3.LineJ;

        }

        /// <summary>
        /// Reports that there is data to file unless both page2.Gross and page3.Total are zero.
        /// NetfileErrors and GenerateNetfileSFD use the same test, so all three agree on when the
        /// form counts.
        /// </summary>
        public override bool HasSFDRecords
        {
            get
            {
                // Farming
                if (Zero(page2.Gross) && Zero(page3.Total))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Returns the list of filing messages, where an empty list means the form passes or has
        /// nothing to file. Most checks append and continue, so several messages can come back
        /// together. Only the province check returns early.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {

                if (Zero(page2.Gross) && Zero(page3.Total))
                    return new StringCollection();
                StringCollection errors = new StringCollection();

                // When the engine's province is not one of the four listed keys, that single
                // message is returned and no other check runs.
                string prStr = engMgr.ProvSymbol;
                if (!prStr.Equals(NLSTaxEngine.KeyQC)
                    && !prStr.Equals(NLSTaxEngine.KeyPE)
                    && !prStr.Equals(NLSTaxEngine.KeyYT)
                    && !prStr.Equals(NLSTaxEngine.KeyNU))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1163NotValid, GetString(NLSTaxEngine.KeyT1163Z, NLSTaxEngine.KeyHeadingText)));
                    return errors;
                }

                // CSel must be "1" or "2". When it is "1", a non-zero L9937, L9938, L9941 or L9942
                // adds the accounting-method message.
                if (!GetString(page1, NLSTaxEngine.KeyCSel).Equals("1") &&
                    !GetString(page1, NLSTaxEngine.KeyCSel).Equals("2"))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_59));
                }
                else if (!GetString(page1, NLSTaxEngine.KeyCSel).Equals("2"))
                {
                    if (Nzero(page3.L9937) ||
                        Nzero(page3.L9938) ||
                        Nzero(page1.L9941) ||
                        Nzero(page1.L9942))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SeAccountMethodCash, NLSTaxEngine.KeyT1163P1Document));
                    }
                }

                // Question7B must be answered "1" or "2".
                if (!GetString(page1, NLSTaxEngine.KeyQuestion7B).Equals("1"))
                    if (!GetString(page1, NLSTaxEngine.KeyQuestion7B).Equals("2"))
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_60));

                // The fiscal start and end strings are the concatenated year, month and day parts.
                // FiscalDateCheck receives them together with the final-year checkbox.
                string fiscStart = GetString(page1, NLSTaxEngine.KeyFrmYear1) +
                    GetString(page1, NLSTaxEngine.KeyFrmMon) +
                    GetString(page1, NLSTaxEngine.KeyFrmDay);

                string fiscEnd = GetString(page1, NLSTaxEngine.KeyToYear1) +
                    GetString(page1, NLSTaxEngine.KeyToMon) +
                    GetString(page1, NLSTaxEngine.KeyToDay);

                FiscalDateCheck(errors, fiscStart, fiscEnd, IsChecked(page1, NLSTaxEngine.KeyTfyChk),
                    NLSTaxEngine.KeyT1163P1Document);

                // The fiscal end year must be exactly the string "2021" or a message is added.
                if (!GetString(page1, NLSTaxEngine.KeyToYear1).Equals("2021"))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.ERROR_58, NLSTaxEngine.KeyT1163P1Document));
                }

                // A farm province that maps to KeyTE adds ERROR_62. Otherwise the farm province,
                // passed through ProvicialSymbol a second time, must match the symbol of the
                // KeyProvince/KeyKvcd value, or ERROR_64 is added.
                string provCodeT1163 = ProvicialSymbol(GetString(page1, NLSTaxEngine.KeyProv));
                if (provCodeT1163.Equals(NLSTaxEngine.KeyTE))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_62));
                }
                else
                {
                    string s_tmp = ProvicialSymbol(provCodeT1163);
                    string prov_tmp = ProvicialSymbol(GetString(NLSTaxEngine.KeyProvince, NLSTaxEngine.KeyKvcd));

                    if (!s_tmp.Equals(prov_tmp))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_64));
                    }
                }

                // PartId is only examined when the KeyPartNum value is present but is not nine
                // characters that long.TryParse accepts. In that case a non-empty PartId must be
                // nine characters and pass ValidPartNumber. An empty or null PartId adds nothing.
                string partNumber = GetString(page1, NLSTaxEngine.KeyPartNum);

                if (partNumber.Length != 0)
                {
                    long testItem = 0;
                    if ((partNumber.Length != 9) || !long.TryParse(partNumber, out testItem))
                    {
                        if (!page1.IsPartIdNull())
                        {
                            if (page1.PartId.Length != 0)
                            {
                                if ((page1.PartId.Length != 9) || !ValidPartNumber(page1.PartId))
                                {
                                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNumberError, NLSTaxEngine.KeyT1163P1Document));
                                }
                            }
                        }
                    }
                }

                string farmNum = GetString(page1, NLSTaxEngine.KeyFarm);

                // A non-empty farm number must be nine characters long and parse as a long.
                if (farmNum.Length != 0)
                {
                    long testItem = 0;
                    if ((farmNum.Length != 9) || !long.TryParse(farmNum, out testItem))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.BussNumberError, NLSTaxEngine.KeyT1163P1Document));
                    }
                }

                // Only the first failing address test is reported. The order is: a missing address
                // or a postal code that is not six characters, then ValidPostalCode, then
                // ValidPCForProv against the engine's province.
                string postalCode = GetString(page1, NLSTaxEngine.KeyCPostal);
                if (GetString(page1, NLSTaxEngine.KeyCAdr).Length == 0 ||
                    GetString(page1, NLSTaxEngine.KeyCPostal).Length != 6)
                {
                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SFDAddressMissing, NLSTaxEngine.KeyT1163P1Document));
                }
                else if (!ValidPostalCode(postalCode))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.SFDInvalidPostalCode,
                        NLSTaxEngine.KeyT1163P1Document,
                        postalCode));
                }
                else if (!ValidPCForProv(postalCode))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage3(MSGID.SFDInvalidPCForProv,
                        NLSTaxEngine.KeyT1163P1Document,
                        postalCode,
                        engMgr.ProvSymbol));
                }

                // NAICS must be non-empty and accepted by either ValidFarmingCode or
                // ValidBusProfCode.
                if (GetString(page1, NLSTaxEngine.KeyNaics1).Length == 0
                    || (!ValidFarmingCode(GetString(page1, NLSTaxEngine.KeyNaics1))
                    && !ValidBusProfCode(GetString(page1, NLSTaxEngine.KeyNaics1))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.NAICS_Not_Valid,
                        NLSTaxEngine.KeyT1163P1Document,
                        GetString(page1, NLSTaxEngine.KeyNaics1)));
                }

                // A non-empty spouse value must pass CheckMod10 and, when it parses as an int,
                // must not exceed 30000000. Each failure adds ERROR_63, so both messages can
                // appear. A value too long for int fails TryParse and skips the second test.
                string sTIN = GetString(page1, NLSTaxEngine.KeySpouseTIN);
                if (sTIN.Length != 0)
                {
                    if (!CheckMod10(sTIN))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_63));
                    }

                    int tmpTin = 0;
                    if (int.TryParse(sTIN, out tmpTin))
                    {
                        if (tmpTin > Convert.ToInt32(30000000))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_63));
                        }
                    }
                }

                // YearN must be non-null and, after trimming, neither empty nor "0". A value of
                // "00" passes this test.
                if (page1.IsYearNNull() ||
                                                    (page1.YearN.Trim().Equals("0")) ||
                                                    (page1.YearN.Trim().Length == 0))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.N_YEARS_FARM_MISSING));
                }

                // Question3 and Question6A must each be "1" or "2".
                string answer = GetString(page1, NLSTaxEngine.KeyQuestion3);
                if (!answer.Equals("1") && !answer.Equals("2"))
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1163QuestionAafc));

                answer = GetString(page1, NLSTaxEngine.KeyQuestion6A);
                if (!answer.Equals("1") && !answer.Equals("2"))
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1163QUESTION1));

                // Question62 is required when 6A is "1", and must be neither "1" nor "2" when 6A
                // is "2". When 6A is unanswered, Question62 is not checked.
                if (answer.Equals("1"))
                {
                    answer = GetString(page1, NLSTaxEngine.KeyQuestion62);
                    if (!answer.Equals("1") && !answer.Equals("2"))
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1163QUESTION1));
                }
                else if (answer.Equals("2"))
                {
                    answer = GetString(page1, NLSTaxEngine.KeyQuestion62);
                    if (answer.Equals("1") || answer.Equals("2"))
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1163QUESTION1));
                }


                // The first of partners 1 to 5 with a first name but no last name adds one message
                // and stops the scan, so at most one such message is returned.
                for (int j = 0; j < 5; j++)
                {
                    if (!GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + Convert.ToString(j + 1) + NLSTaxEngine.KeyFirstName).Equals(""))
                    {
                        if (GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + Convert.ToString(j + 1) + NLSTaxEngine.KeyLstName).Equals(""))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.PARTNER_NAME_ERROR));
                            break;
                        }
                    }
                }

                // The partner checks run only when KeyPartner1 equals KeyFarm. A partner slot
                // counts as present when its last name is non-empty.
                if (GetString(page1, NLSTaxEngine.KeyPartner1).Equals(NLSTaxEngine.KeyFarm))// Partnership
                {
                    bool hasPartner = false;
                    bool[] ownerSet;
                    ownerSet = new bool[5];

                    for (int i = 0; i < 5; i++)
                    {
                        if (!GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + Convert.ToString(i + 1) + NLSTaxEngine.KeyLstName).Equals(""))
                        {
                            ownerSet[i] = true;
                            hasPartner = true;
                        }
                        else
                        {
                            ownerSet[i] = false;
                        }
                    }

                    if (!hasPartner)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.PARTNER_NOT_FOUND, NLSTaxEngine.KeyT1163P1Document, NLSTaxEngine.Province[0]));
                    }
                    else
                    {
                        // excludeSINValue starts as Nisa, or as empty when Nisa is null. The first
                        // partner matching it is reported, and the value is then replaced by
                        // KeyNull so later partners are not compared against Nisa again.
                        string excludeSINValue = page1.IsNisaNull() ? "" : page1.Nisa;

                        // The sum starts from YourPer and adds the percent of all five slots.
                        // Slots without a last name are included, because the addition sits
                        // outside the ownerSet test.
                        double accumPercentage = page1.YourPer;

                        for (int i = 0; i < 5; i++)
                        {
                            string ordinal = Convert.ToString(i + 1);
                            double percent = GetValue(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyPercent);
                            if (ownerSet[i])
                            {
                                string sin_val = GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeySocial);

                                // Only eight-character values are checked for duplicates and by
                                // CheckMod10. Any other length skips these tests.
                                if (sin_val.Length == 8)
                                {

                                    if (sin_val.Equals(excludeSINValue))
                                    {
                                        errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.PARTNER_SIN_DUPLICATE,
                                                NLSTaxEngine.KeyT1163P1Document,
                                                sin_val));
                                        excludeSINValue = NLSTaxEngine.KeyNull;
                                    }

                                    if (!CheckMod10(sin_val))
                                    {
                                        errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.PARTNER_PIN_NOT_VALID,
                                                NLSTaxEngine.KeyT1163P1Document,
                                                GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + Convert.ToString(i + 1) + NLSTaxEngine.KeyLstName)));
                                    }

                                    // Each earlier slot is compared, whether or not it has a last
                                    // name, and every match adds its own message. A value repeated
                                    // in three slots therefore reports once for the second slot
                                    // and twice for the third.
                                    for (int k = 0; k < i; k++)
                                    {
                                        string ord_tmp = Convert.ToString(k + 1);
                                        string sin_tmp = GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + ord_tmp + NLSTaxEngine.KeySocial);

                                        if (sin_val.Equals(sin_tmp) || sin_val.Equals(excludeSINValue))
                                        {
                                            errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.PARTNER_SIN_DUPLICATE,
                                                    NLSTaxEngine.KeyT1163P1Document,
                                                    sin_val));
                                        }
                                    }
                                }

                                // A present partner with a zero percent adds a message naming that
                                // partner by last name.
                                if (Zero(percent))
                                {
                                    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.PARTNER_NO_PERC,
                                            NLSTaxEngine.KeyT1163P1Document,
                                              GetString(NLSTaxEngine.KeyPartner,NLSTaxEngine.KeyFarm + Convert.ToString(i + 1) + NLSTaxEngine.KeyLstName)));
                                }
                            }
                            accumPercentage += percent;
                        }

                        // The total must lie strictly between 99.99 and 100.01. Example: YourPer
                        // 50 with partners at 30 and 20 totals 100 and passes, while 50, 30 and
                        // 19.98 total 99.98 and fail.
                        if (!(accumPercentage > 99.99) || !(accumPercentage < 100.01))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PARTNER_PER_GT_100, NLSTaxEngine.KeyT1163P1Document));
                        }
                    }
                }


                // We run through our T1163P? tables looking at each element
                // of our "map" list
                for (int i = 0; i < MapList.GetLength(0); ++i)
                {
                    // Only T1163P2 and T1163P3 entries are checked here. A T1175P2 entry leaves
                    // row null and is skipped.
                    DataRow row = null;

                    switch (MapList[i, 2])
                    {
                        case "T1163P2": row = page2; break;
                        case "T1163P3": row = page3; break;
                    }

                    if (row != null)
                    {
                        // An amount counts only when its truncation to int is non-zero, so 0.75 is
                        // ignored while 1.2 is checked.
                        double val = ToDbl(row[MapList[i, 1]]);
                        // If the cell in question holds a non-zero value,
                        // then check the name/description for that cell
                        if (((int) val) != 0)
                        {
                            val = Math.Round(val, 2);
                            // TrimStart('L') strips the L from a line code. "L9940" therefore
                            // yields '9' and is skipped. "Line_1_a" yields 'i' and is treated as a
                            // commodity entry whose code cell must be non-empty and not "0". The
                            // message carries the truncated amount.
                            if (!Char.IsDigit(MapList[i, 0].TrimStart('L')[0]))
                            {
                                // Ok, we have a cell with a valid value
                                // in it and it is not one of our "special" cells
                                // whose names begin with a digit
                                string name = row[MapList[i, 0]].ToString();
                                if (name.Length == 0 || name.Equals("0"))
                                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T1163_AMNT_NO_COMD, Convert.ToString((int) val)));
                            }
                        }
                    }
                }

                return errors;
            }
        }

        /// <summary>
        /// Writes this form's text filing records to outStream and returns segCount increased by
        /// one for every record written, so the caller can keep a running count across forms. Each
        /// record is a prefix and value followed by a single carriage return, with no line feed.
        /// Nothing is written, and segCount comes back unchanged, when both Gross and Total are
        /// zero. Record order is fixed, and the MapList records follow the map's row order.
        /// </summary>
        public override int GenerateNetfileSFD(System.IO.StreamWriter outStream, int segCount, int nextSFDId)
        {
            // cr is character 13 and ends every record.
            char cr = Convert.ToChar(13);
            // The K record carries this constant, not the form's province.
            int iProvince = 6;
            string buf;

            string sfdId = Convert.ToString(nextSFDId);

            // This test reads Gross and Total as they were stored before the recompute below.
            if (Zero(page2.Gross) && Zero(page3.Total))
                return segCount;

            // ProcessForm is rerun with DisableNotification set, so values written during the
            // recompute raise no notifications. The previous setting is restored afterwards.
            bool wasDisableNotification = engMgr.DisableNotification;
            engMgr.DisableNotification = true;
            string retVal = ProcessForm();
            engMgr.DisableNotification = wasDisableNotification;

            // The A record carries nextSFDId exactly as given.
            outStream.Write("A" + sfdId + cr);

            segCount += 1;
            // Format "{0,1}" pads cr to a width of one, which leaves it unchanged, so the B record
            // is just "B" and the terminator.
            outStream.Write("B" + System.String.Format("{0,1}", cr));
            segCount += 1;

            // The C record appears only when the PrYear, PrMon and PrDay parts are not all empty.
            string dom_tmp = GetString(page1,NLSTaxEngine.KeyPrYear) +
                GetString(page1,NLSTaxEngine.KeyPrMon) +
                GetString(page1,NLSTaxEngine.KeyPrDay);

            if (dom_tmp.Length != 0)
            {
                outStream.Write("C" + dom_tmp + cr);
                ++segCount;
            }

            // The D record always appears, even when the NAICS value is empty.
            outStream.Write("D" + GetString(page1, NLSTaxEngine.KeyNaics1) + cr);
            ++segCount;

            // PartId is written as an E record only when it is non-null and exactly nine
            // characters.
            if (!page1.IsPartIdNull())
            {
                if (page1.PartId.Length == 9)
                {
                    outStream.Write("E" + page1.PartId + cr);
                    segCount += 1;
                }
            }

            // F and G always appear. They carry the concatenated year, month and day parts even
            // when some of them are empty.
            dom_tmp = GetString(page1,NLSTaxEngine.KeyFrmYear1) + GetString(page1,NLSTaxEngine.KeyFrmMon) +
                GetString(page1,NLSTaxEngine.KeyFrmDay);

            outStream.Write("F" + dom_tmp + cr);
            segCount += 1;

            dom_tmp = GetString(page1,NLSTaxEngine.KeyToYear1) + GetString(page1,NLSTaxEngine.KeyToMon) +
                GetString(page1,NLSTaxEngine.KeyToDay);

            outStream.Write("G" + dom_tmp + cr);
            segCount += 1;

            // The H record holds the KeyAdj text cut to 30 characters, or "0" when it is empty.
            buf = GetString(page1,NLSTaxEngine.KeyAdj);

            if (buf.Length == 0)
            {
                buf = "0";
            }
            else if (buf.Length > 30)
            {
                buf = buf.Substring(0, 30);
            }

            outStream.Write("H" + buf + cr);
            segCount += 1;
            try
            {
                if (GetString(page1,NLSTaxEngine.KeyCAdr).Length != 0)
                {
                    if (GetString(page1,NLSTaxEngine.KeyCPostal).Length == 6)
                    {
                        buf = GetString(page1,NLSTaxEngine.KeyCAdr);
                        buf = buf.ToUpper();
                        if (buf.Length > 30)
                        {
                            buf = buf.Substring(0, 30);
                        }
                        outStream.Write("I" + buf + " " + GetString(page1,NLSTaxEngine.KeyCPostal) + cr);
                        segCount += 1;
                    }
                }
            }
            catch { }

            // J carries CSel as stored, which NetfileErrors requires to be "1" or "2".
            outStream.Write("J" + GetString(page1,NLSTaxEngine.KeyCSel) + cr);
            segCount += 1;

            outStream.Write("K" + System.Convert.ToString(iProvince) + cr);
            segCount += 1;

            // L is a bare record, written only when the final-year box is checked.
            if (IsChecked(page1,NLSTaxEngine.KeyTfyChk))
            {
                outStream.Write("L" + cr);
                segCount += 1;
            }

            // M is written only for a non-null YourPer other than 0 and 100. Its value is the
            // percent times 100, truncated and left-padded to four digits. Example: 50 gives
            // "5000" and 7.5 gives "0750". A value that yields five digits, such as 100.5, is
            // dropped by the length test.
            if (!page1.IsYourPerNull())
            {
                if (Nzero(page1.YourPer))
                {
                    if (!DblEqual(page1.YourPer, 100.0))
                    {
                        string buf1 = System.Convert.ToString((int)(page1.YourPer * 100));
                        for (; buf1.Length < 4; buf1 = "0" + buf1) ;
                        if (buf1.Length == 4)
                        {
                            outStream.Write("M" + buf1 + cr);
                            segCount += 1;
                        }
                    }
                }
            }

            // Here a partner slot counts when its KeyPartner percent text is non-empty, whereas
            // NetfileErrors keys on the last name.
            bool[] ownerSet = new bool[5];
            bool hasInfo = false;
            for (int j = 0; j < 5; ++j)
            {
                string ordinal = Convert.ToString(j + 1);

                if (GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyPercent).Length != 0)
                {
                    ownerSet[j] = true;
                    hasInfo = true;
                }
                else
                    ownerSet[j] = false;
            }

            if (hasInfo)
            {
                // num_prat numbers the written partners from 1, so gaps between slots do not show
                // in the 933 records.
                int num_prat = 1;
                for (int j = 0; j < 5; ++j)
                {
                    if (ownerSet[j])
                    {
                        string ordinal = Convert.ToString(j + 1);

                        // The 94 record carries an eight-character number, or "9999" for any other
                        // length. Names go through MakeValidName with a limit of 30 and become "0"
                        // when empty.
                        string sin = GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeySocial);
                        if (sin.Length != 8)
                            sin = "9999";

                        outStream.Write("933" + Convert.ToString(num_prat) + cr);
                        segCount += 1;
                        outStream.Write("94" + sin + cr);
                        segCount += 1;
                        buf = MakeValidName(GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyFirstName), 30);
                        if (buf.Length == 0) buf = "0";
                        string lastName = MakeValidName(GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyLstName), 30);
                        if (lastName.Length == 0) lastName = "0";
                        outStream.Write("95" + buf + cr);
                        segCount += 1;
                        outStream.Write("96" + lastName + cr);
                        segCount += 1;

                        // The 97 value comes from page1's column, not the KeyPartner value used to
                        // select the slot. It is the percent times 10000, truncated, left-padded
                        // to six digits and cut to the first six. Example: 25 gives "250000" and 5
                        // gives "050000". A zero result writes no 97 record.
                        int val = (int)(ToDbl(page1[NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyPercent]) * 10000);

                        if (val != 0)
                        {

                            string buf1 = System.Convert.ToString(val);
                            for (; buf1.Length < 6; buf1 = "0" + buf1) ;
                            buf1 = buf1.Substring(0, 6);

                            outStream.Write("97" + buf1 + cr);
                            segCount += 1;
                        }
                        ++num_prat;
                    }
                }
            }
            
            // OP is always written.
            outStream.Write("OP" + cr);
            segCount += 1;
            try
            {
                // && binds tighter than ||, so the contact block runs when both contact names are
                // present, or when KeyCtPhone_3 alone is non-empty.
                if (GetString(page1, NLSTaxEngine.KeyCtname).Length != 0 &&
                    GetString(page1, NLSTaxEngine.KeyCtname2).Length != 0 ||
                    GetString(page1, NLSTaxEngine.KeyCtPhone_3).Length != 0
                    )
                {
                    // Q opens the block. Each non-empty field then follows as a 95, 96 or 93
                    // record, cut to 30 characters.
                    outStream.Write("Q" + cr);
                    segCount += 1;

                    string name = GetString(page1, NLSTaxEngine.KeyCtname);
                    if (name.Length > 30)
                    {
                        name = name.Substring(0, 30);
                    }
                    if (name.Length != 0)
                    {
                        outStream.Write("95" + MakeValidName(name, 30) + cr);
                        segCount += 1;
                    }

                    name = GetString(page1, NLSTaxEngine.KeyCtname2);
                    if (name.Length > 30)
                    {
                        name = name.Substring(0, 30);
                    }
                    if (name.Length != 0)
                    {
                        outStream.Write("96" + MakeValidName(name, 30) + cr);
                        segCount += 1;
                    }

                    name = GetString(page1, NLSTaxEngine.KeyCtPhone_3);
                    if (name.Length > 30)
                    {
                        name = name.Substring(0, 30);
                    }
                    if (name.Length != 0)
                    {
                        outStream.Write("93" + MakeValidName(name, 30) + cr);
                        segCount += 1;
                    }

                    if (GetString(page1, NLSTaxEngine.KeyCtAdr).Length != 0)
                    {
                        if (GetString(page1, NLSTaxEngine.KeyCtCity).Length != 0)
                        {
                            if (GetString(page1, NLSTaxEngine.KeyCtPr).Length != 0)
                            {
                                if (GetString(page1, NLSTaxEngine.KeyCtPC).Length != 0)
                                {
                                    name = page1.CtAdr;
                                    if (name.Length > 30)
                                    {
                                        name = name.Substring(0, 30);
                                    }
                                    outStream.Write("I" + MakeValidAddress(name, 50) + cr);
                                    segCount += 1;

                                    name = page1.Ctcity;
                                    if (name.Length > 28)
                                    {
                                        name = name.Substring(0, 28);
                                    }
                                    outStream.Write("99" + name + " " + ProvicialSymbol(page1.CtPr) + " " + page1.CtPC + cr);
                                    segCount += 1;
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // KeyTcdesc "125" gives a P record, and any other value gives a Q record.
            buf = GetString(page1, NLSTaxEngine.KeyTcdesc);
            if (buf.Equals("125"))
            {
                outStream.Write("P" + cr);
                segCount += 1;
            }
            else
            {
                outStream.Write("Q" + cr);
                segCount += 1;
            }

            try
            {
                if (page1.CtFax_1 != 0)
                {
                    if (page1.CtFax != 0)
                    {
                        buf = System.Convert.ToString(page1.CtFax_1) + System.Convert.ToString(page1.CtFax);
                        if (buf.Length == 10)
                        {
                            outStream.Write("I" + buf + cr);
                            segCount += 1;
                        }
                    }
                }
                if (page1.CtPh_1 != 0 && page1.CtPh != 0)
                {
                    buf = System.Convert.ToString(page1.CtPh_1) + System.Convert.ToString(page1.CtPh);
                    if (buf.Length == 10)
                    {
                        outStream.Write("J" + buf + cr);
                        segCount += 1;
                    }
                }
            }
            catch { }

            // S, T and U carry "1" for a checked box and "2" otherwise.
            buf = (IsChecked(page1, NLSTaxEngine.KeyYesP8)) ? "1" : "2";
            outStream.Write("S" + buf + cr);
            segCount += 1;
            buf = (IsChecked(page1,NLSTaxEngine.KeyQuestionG)) ? "1" : "2";
            outStream.Write("T" + buf + cr);
            segCount += 1;
            buf = (IsChecked(page1,NLSTaxEngine.KeyQuestionJ)) ? "1" : "2";
            outStream.Write("U" + buf + cr);
            segCount += 1;
            // The V value is left-padded with zeros to eight characters. An empty value first
            // becomes "0" and so ends as "00000000".
            buf = GetString(page1,NLSTaxEngine.KeySin);
            buf = (buf.Length == 0) ? "0" : buf;

            if(buf.Length != 8)
            {
                for (; buf.Length != 8; buf = "0" + buf) ;
            }

            outStream.Write("V" + buf + cr);
            segCount += 1;

            // W is a bare record, written when Question7C is "1".
            if (GetString(page1,NLSTaxEngine.KeyQuestion7C).Equals("1"))
            {
                outStream.Write("W" + cr);
                segCount += 1;
            }

            // X holds YearN with a leading zero added when it is one character, so 7 becomes "07".
            buf = System.Convert.ToString(page1.YearN);
            if (buf.Length < 2)
            {
                buf = "0" + buf;
            }

            outStream.Write("X" + buf + cr);
            segCount += 1;

            // Y holds the farm province after ProvicialSymbol.
            buf = GetString(page1,NLSTaxEngine.KeyProv);
            buf = ProvicialSymbol(buf);
            outStream.Write("Y" + buf + cr);
            segCount += 1;

            // Z and the second S invert the stored answers: "1" writes "2", and anything else
            // writes "1".
            buf = GetString(page1, NLSTaxEngine.KeyQuestion6A).Equals("1") ? "2" : "1";
            outStream.Write("Z" + buf + cr);
            segCount += 1;

            buf = GetString(page1, NLSTaxEngine.KeyQuestion3).Equals("1") ? "2" : "1";
            outStream.Write("S" + buf + cr);
            segCount += 1;

            // A second bare W is written when Question62 is "2".
            if (GetString(page1, NLSTaxEngine.KeyQuestion62).Equals("2"))
            {
                outStream.Write("W" + cr);
                segCount += 1;
            }

            outStream.Write("I" + cr);
            segCount += 1;

            // Question7B "1" writes the KeyT137 text as its own record, and any other answer
            // writes KeyT138. KeyT146 always follows.
            if (GetString(page1, NLSTaxEngine.KeyQuestion7B).Equals("1"))
            {
                outStream.Write(NLSTaxEngine.KeyT137 + cr);
                segCount += 1;
            }
            else
            {
                outStream.Write(NLSTaxEngine.KeyT138 + cr);
                segCount += 1;
            }

            outStream.Write(NLSTaxEngine.KeyT146 + cr);
            segCount += 1;

            // The T1175P2 row at rowId supplies the amounts for the Line_ and Sell_ map rows.
            TaxDataRep.T1175P2Row P2 = engMgr.DataCache.T1175P2.Rows[rowId] as TaxDataRep.T1175P2Row;
            for (int i = 0; i < MapList.GetLength(0); ++i)
            {
                DataRow table = null;

                // T1175P2 entries read P2, and T1163P2 entries read page2. Anything else,
                // including T1163P3, reads page3.
                switch (MapList[i, 2])
                {
                    case "T1163P1":
                        table = page1;
                        break;
                    case "T1163P2":
                        table = page2;
                        break;
                    case "T1175P2":
                        table = P2;
                        break;
                    default:
                        table = page3;
                        break;
                }

                // Entries whose amount truncates to zero write nothing. Otherwise the amount is
                // rounded to two places and then truncated, so 1200.75 is written as 1200 and
                // 1200.999 as 1201.
                double val = ToDbl(table[MapList[i, 1]]);

                if ((int)val != 0)
                {
                    val = Math.Round(val, 2);
                    buf = Convert.ToString((int)val);
                    // A line-code entry writes its digits, as in "T#9940#1200". Any other entry
                    // writes the code held in its own cell, left-padded with zeros to three
                    // characters, so a code of 5 with 1200 becomes "T#005#1200".
                    string code = MapList[i, 0].TrimStart('L');
                    if (Char.IsDigit(code[0]))
                    {
                        outStream.Write("T#" + code + "#" + buf + cr);
                    }
                    else
                    {
                        string name = table[MapList[i, 0]].ToString();

                        for (; name.Length < 3; name = "0" + name) ;
                        outStream.Write("T#" + name + "#" + buf + cr);
                    }
                    segCount += 1;
                }
            }
            // When L9944 is zero, a fixed V1074=5 record closes the list.
            if (page1.L9944 == 0)
            {
                outStream.Write("V1074=5" + cr);
                segCount += 1;
            }
            // The returned count includes every record written by this call.
            return segCount;
        }

        /// <summary>
        /// Builds the same filing as an XML data object and stores it in selectedFinancialData as
        /// the farming choice. Unlike GenerateNetfileSFD, it has no early exit for zero totals and
        /// returns nothing. It reruns ProcessForm the same way and fills the header, partner and
        /// contact fields. It then makes two passes over MapList, one to size the arrays and one to
        /// fill them, so both passes must keep identical tests.
        /// </summary>
        public override void GenerateXMLNetfileSFD(CRAXML.SelectedFinancialDataType selectedFinancialData, int id)
        {
            CRAXML.AgriStabilityAgriInvestProgramFarmingDataType fData = new CRAXML.AgriStabilityAgriInvestProgramFarmingDataType();

            bool wasDisableNotification = engMgr.DisableNotification;
            engMgr.DisableNotification = true;
            string retVal = ProcessForm();
            engMgr.DisableNotification = wasDisableNotification;

            // BN is only set when it is non-null and exactly nine characters.
            if (!page1.IsBNNull())
            {
                if (page1.BN.Length == 9)
                {
                    fData.AgriStabilityAgriInvestBusinessNumber = page1.BN;
                }
            }

            fData.NAICSCode = GetString(page1, NLSTaxEngine.KeyNaics1);

            if (!page1.IsPartIdNull())
            {
                if (page1.PartId.Length == 9)
                {
                    fData.PartnershipNumber = page1.PartId;
                }
            }

            string dom_tmp = GetString(page1, NLSTaxEngine.KeyFrmYear1) + GetString(page1, NLSTaxEngine.KeyFrmMon) +
                GetString(page1, NLSTaxEngine.KeyFrmDay);

            // ToXmlDate receives the same concatenated strings that the F and G records carry.
            fData.FiscalPeriodStartDate = ToXmlDate(dom_tmp);

            dom_tmp = GetString(page1, NLSTaxEngine.KeyToYear1) + GetString(page1, NLSTaxEngine.KeyToMon) +
                GetString(page1, NLSTaxEngine.KeyToDay);

            fData.FiscalPeriodEndDate = ToXmlDate(dom_tmp);

            // The farm name is cut to 30 characters and left unset when empty, where the text file
            // writes "0" instead.
            string buf = GetString(page1,NLSTaxEngine.KeyAdj);

            if (buf.Length > 30)
            {
                buf = buf.Substring(0, 30);
            }

            if (buf.Length != 0)
            {
                fData.FarmName = new CRAXML.FarmName();
                fData.FarmName.Value = buf;
            }

            try
            {
                if (GetString(page1, NLSTaxEngine.KeyCAdr).Length != 0)
                {
                    if (GetString(page1, NLSTaxEngine.KeyCPostal).Length == 6)
                    {
                        buf = GetString(page1, NLSTaxEngine.KeyCAdr).ToUpper();
                        if (!page1.IsFarmCityNull())
                        {
                            if (page1.FarmCity.Length > 0)
                            {
                                buf = buf + NLSTaxEngine.KeyApt + page1.FarmCity;
                            }
                        }
                        if (!page1.IsFarmProvNull())
                        {
                            if (page1.FarmProv.Length > 0)
                            {
                                buf = buf + " " + page1.FarmProv;
                            }
                        }
                        if (buf.Length > 30)
                        {
                            buf = buf.Substring(0, 30);
                        }

                        fData.FarmAddress = new CRAXML.BusinessAddressType();
                        fData.FarmAddress.AddressPostalCode = GetString(page1, NLSTaxEngine.KeyCPostal);
                        fData.FarmAddress.BusinessAddressStreetText = new CRAXML.BusinessAddressStreetText();
                        fData.FarmAddress.BusinessAddressStreetText.Value = buf;
                    }
                }
            }
            catch { }

            // CSel "2" maps to Item2. Every other value, including empty, maps to Item1.
            fData.AccountingMethodCode =
                (GetString(page1, NLSTaxEngine.KeyCSel).Equals("2") ? CRAXML.AccountingMethodCode.Item2 :
                         CRAXML.AccountingMethodCode.Item1);

            if (IsChecked(page1, NLSTaxEngine.KeyTfyChk))
            {
                fData.FinalBusinessYearIndicator = CRAXML.FinalBusinessYearIndicator.Item1;
                fData.FinalBusinessYearIndicatorSpecified = true;
            }

            // The same four-digit rule as the M record applies here.
            if (!page1.IsYourPerNull())
            {
                if (Nzero(page1.YourPer))
                {
                    if (!DblEqual(page1.YourPer, 100.0))
                    {
                        string buf1 = System.Convert.ToString((int)(page1.YourPer * 100));
                        for (; buf1.Length < 4; buf1 = "0" + buf1) ;
                        if (buf1.Length == 4)
                        {
                            fData.BusinessOwnershipPercent = buf1;
                            fData.BusinessOwnershipPercentSpecified = true;
                        }
                    }
                }
            }

            // Here a partner slot is kept only when its page1 percent times 10000 lies strictly
            // between 0 and 1000000, that is, above 0 and below 100 percent. hasInfo counts these
            // slots and sizes the array exactly.
            bool[] ownerSet = new bool[5];
            int hasInfo = 0;
            for (int j = 0; j < 5; ++j)
            {
                string ordinal = Convert.ToString(j + 1);

                int percentVal = (int)(ToDbl(page1[NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyPercent]) * 10000);

                if (percentVal > 0 && percentVal < 1000000)
                {
                    ownerSet[j] = true;
                    ++hasInfo;
                }
                else
                    ownerSet[j] = false;
            }

            if (hasInfo != 0)
            {
                int num_prat = 0;
                fData.PartnerCoOwnerData = new CRAXML.PartnerCoOwnerDataType[hasInfo];
                for (int j = 0; j < 5; ++j)
                {
                    if (ownerSet[j])
                    {
                        CRAXML.PartnerCoOwnerDataType pData = new CRAXML.PartnerCoOwnerDataType();
                        // Partners fill the array from index 0 in slot order.
                        fData.PartnerCoOwnerData[num_prat++] = pData;
                        string ordinal = Convert.ToString(j + 1);

                        // An eight-character number is used as it stands, and anything else gets
                        // KeyPIN9999.
                        string ss = GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeySocial);
                        if (ss.Length == 8)
                        {
                            pData.PartnerPIN = ss;
                        }
                        else
                        {
                            pData.PartnerPIN = NLSTaxEngine.KeyPIN9999;
                        }

                        // PartnerName is created only when a name part is non-empty. The last-name
                        // branch creates it if the first-name branch did not.
                        buf = MakeValidName(GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyFirstName), 30);
                        if (buf.Length != 0)
                        {
                            pData.PartnerName = new CRAXML.IndividualNameType();
                            pData.PartnerName.GivenName = new CRAXML.GivenName1();
                            pData.PartnerName.GivenName.Value = buf;
                        }

                        buf = MakeValidName(GetString(NLSTaxEngine.KeyPartner, NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyLstName), 30);
                        if (buf.Length != 0)
                        {
                            if (pData.PartnerName == null)
                            {
                                pData.PartnerName = new CRAXML.IndividualNameType();
                            }
                            pData.PartnerName.FamilyName = new CRAXML.FamilyName1();
                            pData.PartnerName.FamilyName.Value = buf;
                        }

                        // The percent string is this value padded to six digits. The range test
                        // keeps it at six digits or fewer, so no cut is needed.
                        int val = (int)(ToDbl(page1[NLSTaxEngine.KeyFarm + ordinal + NLSTaxEngine.KeyPercent]) * 10000);

                        if (val > 0 && val < 1000000)
                        {
                            string buf1 = System.Convert.ToString(val);
                            for (; buf1.Length < 6; buf1 = "0" + buf1) ;
                            pData.PartnerBusinessOwnershipPercent = buf1;
                        }
                    }
                }
            }

            try
            {
                // The condition matches the text contact block, with && binding tighter than ||.
                // Ctname goes to FamilyName, Ctname2 goes to GivenName, and KeyCtPhone_3 becomes
                // the business name.
                if (GetString(page1, NLSTaxEngine.KeyCtname).Length != 0 &&
                    GetString(page1, NLSTaxEngine.KeyCtname2).Length != 0 
                    || GetString(page1, NLSTaxEngine.KeyCtPhone_3).Length != 0
                    )
                {
                    fData.ContactData = new CRAXML.ContactDataType();

                    buf = GetString(page1, NLSTaxEngine.KeyCtname);
                    if (buf.Length > 30)
                    {
                        buf = buf.Substring(0, 30);
                    }
                    if (buf.Length != 0)
                    {
                        fData.ContactData.ContactName = new CRAXML.IndividualNameType();
                        fData.ContactData.ContactName.FamilyName = new CRAXML.FamilyName1();
                        fData.ContactData.ContactName.FamilyName.Value = MakeValidName(buf, 30);
                    }

                    buf = GetString(page1, NLSTaxEngine.KeyCtname2);
                    if (buf.Length > 30)
                    {
                        buf = buf.Substring(0, 30);
                    }
                    if (buf.Length != 0)
                    {
                        if (fData.ContactData.ContactName == null)
                        {
                            fData.ContactData.ContactName = new CRAXML.IndividualNameType();
                        }
                        fData.ContactData.ContactName.GivenName = new CRAXML.GivenName1();
                        fData.ContactData.ContactName.GivenName.Value = MakeValidName(buf, 30);
                    }

                    buf = GetString(page1, NLSTaxEngine.KeyCtPhone_3);
                    if (buf.Length > 30)
                    {
                        buf = buf.Substring(0, 30);
                    }
                    if (buf.Length != 0)
                    {
                        fData.ContactData.ContactBusinessName = new CRAXML.ContactBusinessName();
                        fData.ContactData.ContactBusinessName.Value = MakeValidName(buf, 30);
                    }

                    // The contact address is set only when all four parts are non-empty. The city
                    // is cut to 28 characters, and the province goes through XmlProvCode.
                    if (GetString(page1, NLSTaxEngine.KeyCtAdr).Length != 0)
                    {
                        if (GetString(page1, NLSTaxEngine.KeyCtCity).Length != 0)
                        {
                            if (GetString(page1, NLSTaxEngine.KeyCtPr).Length != 0)
                            {
                                if (GetString(page1, NLSTaxEngine.KeyCtPC).Length != 0)
                                {
                                    buf = page1.CtAdr;
                                    if (buf.Length > 30)
                                    {
                                        buf = buf.Substring(0, 30);
                                    }
                                    fData.ContactData.ContactAddress = new CRAXML.ContactAddressType();
                                    fData.ContactData.ContactAddress.BusinessAddressStreetText = new CRAXML.BusinessAddressStreetText();
                                    fData.ContactData.ContactAddress.BusinessAddressStreetText.Value = MakeValidAddress(buf, 50);
                                    buf = page1.Ctcity;
                                    if (buf.Length > 28)
                                    {
                                        buf = buf.Substring(0, 28);
                                    }
                                    fData.ContactData.ContactAddress.AddressMunicipalityName = new CRAXML.AddressMunicipalityName();
                                    fData.ContactData.ContactAddress.AddressMunicipalityName.Value = MakeValidAddress(buf);
                                    fData.ContactData.ContactAddress.AddressProvinceCode = XmlProvCode(page1.CtPr);
                                    fData.ContactData.ContactAddress.AddressPostalCode = page1.CtPC;
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // "125" selects Item1, and any other value selects Item2.
            buf = GetString(page1, NLSTaxEngine.KeyTcdesc);
            if (buf.Equals("125"))
            {
                fData.AgriStabilityAgriInvestProgramBusinessTypeCode = CRAXML.AgriStabilityAgriInvestProgramBusinessTypeCode.Item1;
            }
            else
            {
                fData.AgriStabilityAgriInvestProgramBusinessTypeCode = CRAXML.AgriStabilityAgriInvestProgramBusinessTypeCode.Item2;
            }
            // Fax and phone each need both parts non-zero and ten joined characters. Each creates
            // ContactData if the name block did not.
            try
            {
                if (page1.CtFax_1 != 0)
                {
                    if (page1.CtFax != 0)
                    {
                        buf = System.Convert.ToString(page1.CtFax_1) + System.Convert.ToString(page1.CtFax);
                        if (buf.Length == 10)
                        {
                            if(fData.ContactData == null)
                                fData.ContactData = new CRAXML.ContactDataType();
                            fData.ContactData.ContactFaxNumber = new CRAXML.NorthAmericanTelephoneNumberType();
                            fData.ContactData.ContactFaxNumber.TelephoneAreaCode = System.Convert.ToString(page1.CtFax_1);
                            fData.ContactData.ContactFaxNumber.TelephoneLocalNumber = System.Convert.ToString(page1.CtFax);
                        }
                    }
                }
                if (page1.CtPh_1 != 0)
                {
                    if (page1.CtPh != 0)
                    {
                        buf = System.Convert.ToString(page1.CtPh_1) + System.Convert.ToString(page1.CtPh);
                        if (buf.Length == 10)
                        {
                            if (fData.ContactData == null)
                                fData.ContactData = new CRAXML.ContactDataType();
                            fData.ContactData.ContactTelephoneNumber = new CRAXML.NorthAmericanTelephoneNumberType();
                            fData.ContactData.ContactTelephoneNumber.TelephoneAreaCode = System.Convert.ToString(page1.CtPh_1);
                            fData.ContactData.ContactTelephoneNumber.TelephoneLocalNumber = System.Convert.ToString(page1.CtPh);
                        }
                    }
                }

                // ContactPersonIndicator is set only when Question7A equals Verify[0]. An
                // exception anywhere in this try skips the fields that follow it in the block, but
                // nothing outside it.
                if (GetString(page1, NLSTaxEngine.KeyQuestion7A).Equals(NLSTaxEngine.Verify[0]))
                {
                    if (fData.ContactData == null)
                        fData.ContactData = new CRAXML.ContactDataType();
                    fData.ContactData.ContactPersonIndicator = CRAXML.ContactPersonIndicator.Item1;
                    fData.ContactData.ContactPersonIndicatorSpecified = true;
                }
            }
            catch { }

            // Checked boxes give "1" and unchecked boxes give "2", as in the S, T and U records.
            fData.FeederAssociationMemberIndicator = (IsChecked(page1, NLSTaxEngine.KeyYesP8)) ? "1" : "2";

            fData.LandlordCropShareIndicator = (IsChecked(page1, NLSTaxEngine.KeyQuestionG)) ? "1" : "2";

            fData.TenantCropShareIndicator = (IsChecked(page1, NLSTaxEngine.KeyQuestionJ)) ? "1" : "2";

            // The combined-operation indicator is always Item2.
            fData.CombinedFarmOperationData = new CRAXML.CombinedFarmOperationDataType();
            fData.CombinedFarmOperationData.CombinedFarmOperationIndicator = CRAXML.CombinedFarmOperationIndicator.Item2;

            // An empty value becomes "9999" before padding, giving "00009999", where the text V
            // record would give "00000000".
            buf = GetString(page1, NLSTaxEngine.KeySin);
            buf = (buf.Length == 0) ? "9999" : buf;

            if (buf.Length != 8)
            {
                for (; buf.Length != 8; buf = "0" + buf) ;
            }

            fData.AgriStabilityAgriInvestProgramParticipantIDNumber = buf;

            // YearN gets the same leading zero as the X record.
            buf = System.Convert.ToString(page1.YearN);
            if (buf.Length < 2)
            {
                buf = "0" + buf;
            }

            fData.FarmedYearCount = buf;

            buf = GetString(page1, NLSTaxEngine.KeyProv);
            buf = ProvicialSymbol(buf);
            fData.MainFarmsteadProvinceCode = XmlProvCode(buf);

            // Question6A equal to Verify[0] gives Item2, and anything else gives Item1. Question3
            // is mapped the same way below, and its indicator is always marked as specified.
            fData.ProductionCycleCompletionIndicator =
                (GetString(page1, NLSTaxEngine.KeyQuestion6A).Equals(NLSTaxEngine.Verify[0]) ? CRAXML.ProductionCycleCompletionIndicator.Item2 :
                CRAXML.ProductionCycleCompletionIndicator.Item1);

            // The disaster indicator is set and marked as specified only when Question62 equals
            // Verify[0].
            if (GetString(page1, NLSTaxEngine.KeyQuestion62).Equals(NLSTaxEngine.Verify[0]))
            {
                fData.ProductionCycleDisasterIndicator = CRAXML.ProductionCycleDisasterIndicator.Item1;
                fData.ProductionCycleDisasterIndicatorSpecified = true;
            }

            fData.PublicOfficeAAFCEmployeeIndicator =
                (GetString(page1, NLSTaxEngine.KeyQuestion3).Equals(NLSTaxEngine.Verify[0]) ? CRAXML.PublicOfficeAAFCEmployeeIndicator.Item2 :
                CRAXML.PublicOfficeAAFCEmployeeIndicator.Item1);
            fData.PublicOfficeAAFCEmployeeIndicatorSpecified = true;

            TaxDataRep.T1175P2Row P2 = engMgr.DataCache.T1175P2.Rows[rowId] as TaxDataRep.T1175P2Row;

            // First we count how many of each type of line we have
            // so we can prepare the appropriate number of record
            // structs to hold our line data.
            int total_count = 0;
            // total_count sizes the generic return lines. total_count_p sizes the T1163P2
            // commodities, and total_count_d sizes all other commodities.
            int total_count_p = 0;
            int total_count_d = 0;

            // The counting pass applies the same tests as the filling pass below. An entry needs a
            // non-zero truncated amount. It becomes a generic line when its first character is a
            // digit, with no L stripped, and it is not L9884 or L9885. Every other non-zero entry
            // is a commodity, split by table.
            for (int i = 0; i < MapList.GetLength(0); ++i)
            {
                DataRow table = null;

                switch (MapList[i, 2])
                {
                    case "T1163P1":
                        table = page1;
                        break;
                    case "T1163P2":
                        table = page2;
                        break;
                    case "T1175P2":
                        table = P2;
                        break;
                    default:
                        table = page3;
                        break;
                }

                double val = ToDbl(table[MapList[i, 1]]);

                if ((int)val != 0)
                {
                    if (Char.IsDigit(MapList[i, 0].ToCharArray()[0]))
                    {
                        if (!MapList[i, 0].Equals("L9884"))
                        {
                            if (!MapList[i, 0].Equals("L9885"))
                                ++total_count;
                        }
                    }
                    else
                    {
                        if (MapList[i, 2].Equals("T1163P2"))
                            ++total_count_p;
                        else
                            ++total_count_d;
                    }
                }
            }

            // One more generic slot is reserved for the RRG line added when L9944 is zero. The
            // same test guards that write.
            if (Zero(page1.L9944)) total_count++;

            int num_s = 0;
            CRAXML.CommodityType[] commodities_p = null;
            CRAXML.CommodityType[] commodities_d = null;
            CRAXML.CommodityTotalReturnLineType[] commodity_total_lines = null;
            CRAXML.GenericReturnLineType[] generic_ret_lines = null;

            // num_s counts the non-empty commodity groups, from 0 to 2, and sizes
            // commodity_total_lines.
            if (total_count_p != 0)
                num_s++;
            if (total_count_d != 0)
                num_s++;

            if (num_s != 0)
            {
                commodity_total_lines = new CRAXML.CommodityTotalReturnLineType[num_s];
                if (total_count_p != 0)
                    commodities_p = new CRAXML.CommodityType[total_count_p];
                if (total_count_d != 0)
                    commodities_d = new CRAXML.CommodityType[total_count_d];
            }


            // With no generic lines, the array stays null and ReturnLine is left unset.
            if (total_count != 0)
            {
                generic_ret_lines = new CRAXML.GenericReturnLineType[total_count];
            }

            // Now, for each line, create a record struct
            // of appropriate type that will hold the line
            // information and a pointer to the array in which
            // the record struct is to be stored.

            int ptr = 0;
            // Each array has its own write position. The positions end equal to the counts because
            // both passes share the same tests.
            int ptr_p = 0;
            int ptr_d = 0;

            for (int i = 0; i < MapList.GetLength(0); ++i)
            {
                DataRow table = null;

                switch (MapList[i, 2])
                {
                    case "T1163P1":
                        table = page1;
                        break;
                    case "T1163P2":
                        table = page2;
                        break;
                    case "T1175P2":
                        table = P2;
                        break;
                    default:
                        table = page3;
                        break;
                }

                double val = ToDbl(table[MapList[i, 1]]);

                if ((int)val != 0)
                {
                    // The amount is rounded to two places first. A generic line receives the
                    // rounded double, while a commodity amount is then truncated to int.
                    val = Math.Round(val, 2);
                    if (Char.IsDigit(MapList[i, 0].ToCharArray()[0]))
                    {
                        if (!MapList[i, 0].Equals("L9884"))
                            if (!MapList[i, 0].Equals("L9885"))
                            {
                                val = Math.Round(val, 2);
                                generic_ret_lines[ptr++] = RTLine(MapList[i, 0],
                                        val, NLSTaxEngine.KeyT1163P1Document, -1);
                            }
                    }
                    else
                    {
                        CRAXML.CommodityType t2 = new CRAXML.CommodityType();
                        t2.CommodityAmount = System.Convert.ToString((int)val);
                        string name = table[MapList[i, 0]].ToString();

                        // The commodity code is the entry's own cell, left-padded with zeros to
                        // three characters.
                        for (; name.Length < 3; name = "0" + name) ;
                        t2.CommodityCode = name;

                        if (MapList[i, 2].Equals("T1163P2"))
                        {
                            commodities_p[ptr_p++] = t2;
                        }
                        else
                        {
                            commodities_d[ptr_d++] = t2;
                        }
                    }
                }
            }

            // This fills the slot reserved during counting.
            if (page1.L9944 == 0)
            {
                generic_ret_lines[ptr++] = RTLineN(NLSTaxEngine.KeyRRG, 1);
            }

            // Now create record structs that hold pointers 
            // to the arrays of record structs we just set up

            if (num_s != 0)
            {
                // The T1163P2 group comes first, with field code 9950 and amount L9950. The other
                // group follows, with 9960 and L9960. total_ct places whichever groups exist at
                // indexes 0 and 1.
                int total_ct = 0;

                if (total_count_p != 0)
                {
                    commodity_total_lines[total_ct] = new CRAXML.CommodityTotalReturnLineType();
                    commodity_total_lines[total_ct].Commodity = commodities_p;
                    commodity_total_lines[total_ct].CommodityTotalFieldCode = CRAXML.CommodityTotalFieldCode.Item9950;
                    commodity_total_lines[total_ct].FieldAmount = System.Convert.ToString(page2.L9950);

                    ++total_ct;
                }

                if (total_count_d != 0)
                {
                    commodity_total_lines[total_ct] = new CRAXML.CommodityTotalReturnLineType();
                    commodity_total_lines[total_ct].Commodity = commodities_d;
                    commodity_total_lines[total_ct].CommodityTotalFieldCode = CRAXML.CommodityTotalFieldCode.Item9960;
                    commodity_total_lines[total_ct].FieldAmount = System.Convert.ToString(page3.L9960);
                }

                fData.CommodityTotalReturnLine = commodity_total_lines;
            }

            if (total_count != 0)
            {
                fData.ReturnLine = generic_ret_lines;
            }


            // The result is attached to the caller's object, and ItemElementName marks which
            // choice Item holds.
            selectedFinancialData.Item = fData;
            selectedFinancialData.ItemElementName = CRAXML.ItemChoiceType.AgriStabilityAgriInvestProgramFarmingData;
        }

        /// <summary>
        ///  Routine to clear the form before locking it.
        /// </summary>
        public static bool ClearForm(TaxEngineManager engMgr, int row_id)
        {
            // Needs no instance. It looks up the three page rows at row_id, sets every column
            // except myident to the empty string through SetData, and returns true. Processing is
            // suspended during the writes. In the finally block it is always resumed and the
            // T1163Z table refreshed, whether or not a write fails. Any exception inside the try
            // turns into false.
            TaxDataRep.T1163P1Row page1Row = engMgr.DataCache.T1163P1.Rows[row_id] as TaxDataRep.T1163P1Row;
            TaxDataRep.T1163P2Row page2Row = engMgr.DataCache.T1163P2.Rows[row_id] as TaxDataRep.T1163P2Row;
            TaxDataRep.T1163P3Row page3Row = engMgr.DataCache.T1163P3.Rows[row_id] as TaxDataRep.T1163P3Row;

            try
            {
                engMgr.SuspendProcessing(true);
                // The first table is addressed by the KeyT1163Z key and the other two by their
                // table names. A null row from an as cast throws inside the try and so returns
                // false.
                foreach (DataColumn col in page1Row.Table.Columns)
                {
                    if (!col.ColumnName.Equals("myident"))
                        engMgr.SetData(NLSTaxEngine.KeyT1163Z, col.ColumnName, "");
                }

                foreach (DataColumn col in page2Row.Table.Columns)
                {
                    if (!col.ColumnName.Equals("myident"))
                        engMgr.SetData("T1163P2", col.ColumnName, "");
                }

                foreach (DataColumn col in page3Row.Table.Columns)
                {
                    if (!col.ColumnName.Equals("myident"))
                        engMgr.SetData("T1163P3", col.ColumnName, "");
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                engMgr.ResumeProcessing();
                engMgr.RefreshTable(NLSTaxEngine.KeyT1163Z);
            }
            return true;
        }
        #endregion T1163Processor public interface
    }
}
