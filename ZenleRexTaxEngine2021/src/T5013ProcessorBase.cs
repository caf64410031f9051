/*
 * Handles T5013 partnership slips. It totals slip amounts by activity into the user's T1 income
 * fields, recomputes the T2043 allocation for ON, MB, SK and AB, adds NETFILE validation messages,
 * and renders each slip's selected financial data as CRA XML or as a fixed-layout barcode string.
 * ProcessT5013 drives the calculation. It walks every slip, compares the new activity totals with
 * those stored on userIncome, and calls the matching Set...Fields method only for totals that
 * changed. Farming slips carrying Line237 also call ProcessT2043. PZR assigns each slip an
 * activity category (1 rental, 2 business, 3 professional, 4 fishing, 5 farming), and the
 * validation, XML and barcode code all branch on it. State is shared through the cached T5013
 * table in HP, other DataCache tables, and the inherited userIncome and userTaxResult objects.
 */
using A;
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine2021.CRAXML;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// Base for province-specific T5013 processors. The constructor reads the province once, and
    /// every later method relies on the flags it sets.
    /// </summary>
    public abstract class T5013ProcessorBase : TaxFormProcessor
    {
        /// <summary>
        /// Cached T5013 slip rows. A row's position in this table is the id or rowIdx that the
        /// validation, XML and barcode methods receive.
        /// </summary>
        private TaxDataRep.T5013DataTable HP;
        /// <summary>
        /// This flag and _useT2043 both become true for the same four provinces. _useT1163 gates
        /// the T1163 amounts in SetFarmingFields, and _useT2043 gates the T2043 calculation and its
        /// NETFILE checks.
        /// </summary>
        protected bool _useT1163 = false;
        protected bool _useT2043 = false;
        /// <summary>
        /// At most one province flag is true. ProcessT2043 uses them to pick which provincial line
        /// of T2043 receives the computed amount.
        /// </summary>
        protected bool isON = false;
        protected bool isMB = false;
        protected bool isSK = false;
        protected bool isAB = false;
        
        public T5013ProcessorBase(TaxEngineManager currentEngineMgr)
            : base(currentEngineMgr)
        {
            HP = engMgr.DataCache.T5013;
            // ProvSymbol is compared with Equals, so case matters. Any other province leaves every
            // flag false.
            string prov = currentEngineMgr.ProvSymbol;
            _useT1163 = prov.Equals("ON") || prov.Equals("AB") || prov.Equals("MB") || prov.Equals("SK");
            isON = prov.Equals("ON");
            isMB = prov.Equals("MB");
            isSK = prov.Equals("SK");
            isAB = prov.Equals("AB");
            _useT2043 = isON || isMB || isSK || isAB;

        }

        /// <summary>
        /// Recomputes the T2043 row picked by the inherited rowId. The remaining Line237 amount
        /// goes first to the T1163 attachment (T2043Att row 0) and then to each attached return
        /// with a SIN. Amounts left unallocated are summed into L67061, the provincial rate is
        /// applied, and the total is written to userTaxResult.L47556_1. Returns id + 1 when the
        /// T1163 attachment received an allocation, otherwise id. With the default -1 that is 0 or
        /// -1.
        /// </summary>
        protected int ProcessT2043(int id = -1)
        {         
            TaxDataRep.T2043Row row = (TaxDataRep.T2043Row)engMgr.DataCache.T2043.Rows[rowId];
            int nid = id;
            // The T2043 total is the combined Line237 amount that GetMultiValue reads over all
            // slips, plus L67077_2. Outside the four provinces, the total and L47556_1 are zeroed,
            // and the rest still runs with clear forced true.
            if (_useT2043)
            {
                row.L67077_1 = GetMultiValue(HP, HP.Line237Column);
                row.L67077 = row.L67077_1 + row.L67077_2;
            }
            else
            {
                row.L67077_1 = 0;
                row.L67077 = userTaxResult.L47556_1 = 0;
            }
            // When clear is true, the CHA_1 to CHA_3 amounts copied from the T1163 and spouse
            // forms are written as 0. This happens when T2043 doesn't apply or when the row's
            // Clear text starts with "Y".
            bool clear = !_useT2043 || (!row.IsClearNull() && row.Clear.StartsWith("Y"));
            // Every provincial line is reset here so that only the current province's line keeps a
            // value further down.
            row.L67061 = row.L67065 = row.L67066 = row.L67064 = row.L67063 = 0;
            // Amount still available for allocation: the T2043 total less the Line237Used amounts
            // already marked on the slips. bZero is taken from this value once, before any
            // allocation lowers it.
            double remAmt = row.L67077 - GetMultiValue(HP, HP.Line237UsedColumn);
            bool bZero = Zero(remAmt);
            double sv2Result = 0;
            TaxDataRep.T1163P1Row T = (TaxDataRep.T1163P1Row)engMgr.DataCache.T1163P1.Rows[0] as TaxDataRep.T1163P1Row;
            // A "Y" in L_E_OV keeps a user-entered L_E, unless that entry exceeds what remains.
            bool byOver = !T.IsL_E_OVNull() && T.L_E_OV.StartsWith("Y");
            // The T1163 attachment is handled only when T1163 L9959 is positive and T2043Att has
            // at least one row. Its figures always go into row 0.
            if (T.L9959 > 0 && engMgr.DataCache.T2043Att.Rows.Count > 0)
            {
                TaxDataRep.T2043AttRow Att = (TaxDataRep.T2043AttRow)engMgr.DataCache.T2043Att.Rows[0] as TaxDataRep.T2043AttRow;
                Att.CHA_1 = clear? 0:T.L9968;
                Att.CHA_2 = clear ? 0 : T.L9942;
                Att.CHA_3 = clear ? 0 : T.L9941;
                // CHA_4 is not written here, so its stored value enters CHA_5. CHA_6 is CHA_1 less
                // CHA_5, computed through Sub.
                Att.CHA_5 = Att.CHA_2 + Att.CHA_3 + Att.CHA_4;
                Att.CHA_6 = Sub(Att.CHA_1, Att.CHA_5);
                if (!bZero)
                {
                    // Allocation needs a positive CHA_6 and a positive T1163 Lb. Without override,
                    // L_E takes the remainder truncated to int: remAmt 1250.75 gives L_E 1250 and
                    // leaves 0.75. With override, a larger L_E is cut down to remAmt, except while
                    // the engine is loading, when the saved value stays.
                    if (Att.CHA_6 > 0 && T.Lb>0)
                    {
                        if (!byOver)
                        {
                            T.L_E = (int)remAmt;
                        }
                        else if (T.L_E > (int)remAmt)
                        {
                            if (!engMgr.Loading)
                                T.L_E = (int)remAmt;
                        }
                        remAmt = Sub(remAmt,T.L_E);
                        // After an allocation, this attachment adds nothing to the unallocated
                        // sum, and nid signals the allocation to the caller.
                        Att.CHA_6 = 0;
                        nid = id + 1;
                    }
                }
                sv2Result += Att.CHA_6;
            }
            // Visits every T2043Att row, including row 0, and skips rows without a nonzero SIN.
            // Seq selects the matching T2042P1 and T2042P2 rows of that return.
            foreach (TaxDataRep.T2043AttRow Att in engMgr.DataCache.T2043Att.Rows)
            {
                if (Att != null)
                {
                    if (!Att.IsSINNull() && Att.SIN != 0)
                    {
                        int seq = Att.Seq; //will be the 2042P2 index
                        TaxDataRep.T2042P2Row spouseReturn = (TaxDataRep.T2042P2Row)engMgr.DataCache.T2042P2.Rows[seq] as TaxDataRep.T2042P2Row;
                        TaxDataRep.T2042P1Row spouseResult = (TaxDataRep.T2042P1Row)engMgr.DataCache.T2042P1.Rows[seq] as TaxDataRep.T2042P1Row;
                        // CHA amounts are refreshed from the return only when its partperc is
                        // zero. Otherwise the values already on the attachment are kept.
                        if (Zero(spouseResult.partperc))
                        {
                            Att.CHA_1 = clear ? 0 : spouseReturn.L9898;
                            Att.CHA_2 = clear ? 0 : spouseReturn.L9937;
                            Att.CHA_3 = clear ? 0 : spouseReturn.L9938;
                            Att.CHA_5 = Att.CHA_2 + Att.CHA_3 + Att.CHA_4;
                            Att.CHA_6 = Sub(Att.CHA_1, Att.CHA_5);
                        }
                        // The override flag is re-read per return from L5B_OV, replacing the T1163
                        // one.
                        byOver = !spouseReturn.IsL5B_OVNull() && spouseReturn.L5B_OV.StartsWith("Y");
                        if (!bZero)
                        {
                            // Allocation to this return needs a positive sum of L9898, L9937 and
                            // L9938 and a positive partperc. L9974b receives the whole remainder,
                            // not truncated to int as L_E is. When overridden and not loading, it
                            // is only clamped to the remainder.
                            if ((spouseReturn.L9898+ spouseReturn.L9937+ spouseReturn.L9938) > 0 && spouseResult.partperc>0)
                            {
                                if (!byOver)
                                {
                                    spouseReturn.L9974b = remAmt;
                                }
                                else if (spouseReturn.L9974b > remAmt)
                                {
                                    if (!engMgr.Loading)
                                        spouseReturn.L9974b = remAmt;
                                }
                                remAmt = Sub(remAmt, spouseReturn.L9974b);
                                Att.CHA_6 = 0;
                            }
                        }
                        sv2Result += Att.CHA_6;
                    }
                }
                
            }
            // L67061 holds the total that no form absorbed.
            row.L67061 = sv2Result;
            // The provincial amount is sv2Result times 0.147 and then times 0.01, which is 0.147
            // percent. For example, 10000 gives 1470 and then 14.70, before any rounding
            // DolMultiply applies.
            var sv3Result = DolMultiply(DolMultiply(sv2Result, 0.147), 0.01);
            // Only the current province's Line2A to Line2D receives the amount. Line2E is their
            // sum, so it equals that single value.
            row.Line2D = row.Line2C = row.Line2B = row.Line2A = 0;
            if (isON)
            {
                row.L67063 = sv2Result;
                row.Line2A = sv3Result;
            }
            else if (isMB)
            {
                row.L67064 = sv2Result;
                row.Line2B = sv3Result;
            }
            else if (isSK)
            {
                row.L67065 = sv2Result;
                row.Line2C = sv3Result;
            }
            else if (isAB)
            {
                row.L67066 = sv2Result;
                row.Line2D = sv3Result;
            }
            row.Line2E = row.Line2A + row.Line2B + row.Line2C + row.Line2D;
            row.Line5A = row.Line2E;
            // Line4E is taken as stored; this method does not compute it.
            row.Line5B = row.Line4E;
            // L67078 = T2043 total + provincial amount + Line5B. It also becomes the user's
            // L47556_1 tax result.
            row.L67078 = row.L67077 + row.Line5A + row.Line5B;
            userTaxResult.L47556_1 = row.L67078;
            return nid;
            
        }
        
        /// <summary>
        /// Tells whether slip rowIdx carries any financial amount. Returns false for an index past
        /// the last row. Returns true as soon as any listed line is non-null and nonzero: Line26,
        /// Line23, Line34, Line35, Line162, Line37, Line164, Line39, Line166, Line20, Line20_1,
        /// Line124, Line168, Line21 or Line170. Line41 and Line43, which PZR counts, are not among
        /// them.
        /// </summary>
        protected override bool T5013HasSFDRecords(int rowIdx)
        {
            if (HP.Rows.Count <= rowIdx) return false;
            TaxDataRep.T5013Row M = HP.Rows[rowIdx] as TaxDataRep.T5013Row;
            // Each null test comes first because a typed DataSet property throws when read on a
            // DBNull cell.
            if ((!M.IsNull("Line26") && Nzero(M.Line26)) || (!M.IsNull("Line34") && Nzero(M.Line34)))
            {
                return true;
            }
            if ((!M.IsNull("Line23") && Nzero(M.Line23)) || (!M.IsNull("Line34") && Nzero(M.Line34)))
            {
                return true;
            }
            if ((!M.IsNull("Line35") && Nzero(M.Line35)) || (!M.IsNull("Line162") && Nzero(M.Line162)))
            {
                return true;
            }
            if ((!M.IsNull("Line37") && Nzero(M.Line37)) || (!M.IsNull("Line164") && Nzero(M.Line164)))
            {
                return true;
            }
            if ((!M.IsNull("Line39") && Nzero(M.Line39)) || (!M.IsNull("Line166") && Nzero(M.Line166)))
            {
                return true;
            }
            if ((!M.IsNull("Line20") && Nzero(M.Line20)) || ((!M.IsNull("Line20_1") && Nzero(M.Line20_1)) || (!M.IsNull("Line124") && Nzero(M.Line124)) || (!M.IsNull("Line168") && Nzero(M.Line168))))
            {
                return true;
            }
            if ((!M.IsNull("Line21") && Nzero(M.Line21)) || (!M.IsNull("Line170") && Nzero(M.Line170)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends this form's NETFILE messages to the base list. T2043 checks run when the
        /// province uses T2043. Per-slip checks then run for every slip that T5013HasSFDRecords
        /// reports as having amounts.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {
                StringCollection T = base.NetfileErrors;
                if (_useT2043)
                {
                    TaxDataRep.T2043Row F = engMgr.DataCache.T2043.Rows[rowId] as TaxDataRep.T2043Row;
                    TaxDataRep.T1163P1Row B = (TaxDataRep.T1163P1Row)engMgr.DataCache.T1163P1.Rows[0] as TaxDataRep.T1163P1Row;
                    // result starts as the unallocated amount. T1163 L9968 is added only when
                    // T1163 has an L_E allocation and the T2043 total is zero.
                    double result = F.L67061;
                    if (B.L_E > 0)
                    {
                        if (Zero(F.L67077))
                        {
                            result = result + B.L9968;
                        }

                    }
                    // A nonzero provincial amount with this figure under 25000 adds the
                    // not-required message.
                    if (!Zero(F.Line5A) && result < 25000)
                    {
                        int nn = T.Add(TaxEngineNLS.ErrorMessage(MSGID.T2043_Not_required));
                    }
                    // Three user-entered amounts are read through keys built by MKeys.A and
                    // summed. The sum is compared with the value GetValue returns for L67061 and
                    // L67065.
                    double userEntered = GetMultiValue("L1GY", MKeys.A("4800398A3A7238")) +
                                GetMultiValue("L146Z", MKeys.A("49333F45463F")) +
                                GetInt("L1GZ", MKeys.A("3E472C40403A2F4447"));
                    double computed = GetValue("L67061", "L67065");
                    if (!DblEqual(userEntered, computed))
                    {
                        // The message shows both values with the "#.00" format, so 1234.5 prints
                        // as 1234.50 and 0 prints as .00.
                        T.Add(TaxEngineNLS.ErrorMessage2(MSGID.T2043_L67077_Error, string.Format("{0:#.00}", computed), string.Format("{0:#.00}", userEntered)));
                    }
                }
                for (int i = 0; i < HP.Rows.Count; i++)
                {
                    if (T5013HasSFDRecords(i))
                    {
                        TaxDataRep.T5013Row M = HP.Rows[i] as TaxDataRep.T5013Row;
                        // Slips are numbered from 1 in messages (i + 1), placed between the
                        // ERRORNL and ERRORRQ texts.
                        string rowinfo = TaxEngineNLS.ERRORNL + (i + 1).ToString() + TaxEngineNLS.ERRORRQ;
                        // Null fiscal start and end dates are passed as empty strings.
                        FiscalDateCheck(T, M.IsLine1_sNull() ? "" : M.Line1_s, M.IsLine1_eNull() ? "" : M.Line1_e, IsChecked(M, "L3201"), rowinfo);
                        int category = PZR(M);
                        // A missing LNUMBER, or a NAICS code that OZR rejects for the slip's
                        // category, gives an error. Rental slips (category 1) get their own
                        // message.
                        if ((GetString(M, "LNUMBER").Length == 0 || !OZR(category, M.Naics)))
                        {
                            if (category == 1)
                            {
                                T.Add(TaxEngineNLS.ErrorMessage(MSGID.RENTAL_NAICS));
                            }
                            else
                            {
                                T.Add(TaxEngineNLS.ErrorMessage2(MSGID.NAICS_Not_Valid, rowinfo, GetString(M, "LNUMBER")));
                            }
                        }
                        // At least one identifier is required. The error is added only when Line2
                        // is not exactly 9 characters and Line3 is not exactly 8.
                        if (M.IsLine2Null() || M.Line2.Length != 9)
                        {
                            if (M.IsLine3Null() || M.Line3.Length != 8)
                            {
                                T.Add(TaxEngineNLS.ErrorMessage1(MSGID.T5013_PARTNER_ID_TSID, rowinfo));
                            }
                        }
                        if (!M.IsLine2Null())
                        {
                            if (M.Line2.Length > 0)
                            {
                                int pn;
                                // A non-empty Line2 must be 9 characters and must either pass
                                // ValidPartNumber or parse as an int. For example, "123456789"
                                // passes by parsing even if ValidPartNumber rejects it.
                                if (M.Line2.Length != 9 || (!ValidPartNumber(M.Line2) && !int.TryParse(M.Line2, out pn)))
                                {
                                    T.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNumberError, rowinfo));
                                }
                            }
                        }
                        if (!M.IsLine3Null())
                        {
                            if (M.Line3.Length > 0)
                            {
                                // A non-empty Line3 must be exactly 8 characters and pass
                                // ValidPartNumber.
                                if (!(M.Line3.Length == 8 && ValidPartNumber(M.Line3)))
                                {
                                    T.Add(TaxEngineNLS.ErrorMessage1(MSGID.TaxShelterNumberError, rowinfo));
                                }
                            }
                        }
                        // Every category except rental needs a name. A name made only of spaces
                        // fails after Trim.
                        if (category != 1)
                        {
                            if (M.IsNameNull() || M.Name.Trim().Length == 0)
                            {
                                T.Add(TaxEngineNLS.ErrorMessage1(MSGID.SFDBusinessNameMissing, rowinfo));
                            }
                        }
                        // The expense-side lines must not be negative. Each violation uses the
                        // F5013L24 message with a suffix that names the line.
                        if (!M.IsLine34Null() && DblLess(M.Line34, 0))
                        {
                            T.Add(TaxEngineNLS.ErrorMessage2(MSGID.F5013L24, TaxEngineNLS.F5013_Line24_A, rowinfo));
                        }
                        if (!M.IsLine162Null())
                        {
                            if (DblLess(M.Line162, 0))
                            {
                                T.Add(TaxEngineNLS.ErrorMessage2(MSGID.F5013L24, TaxEngineNLS.F5013_Line24_B, rowinfo));
                            }
                        }
                        if (!M.IsLine166Null())
                        {
                            if (DblLess(M.Line166, 0))
                            {
                                T.Add(TaxEngineNLS.ErrorMessage2(MSGID.F5013L24, TaxEngineNLS.F5013_Line24_D, rowinfo));
                            }
                        }
                        if (!M.IsLine164Null())
                        {
                            if (DblLess(M.Line164, 0))
                            {
                                T.Add(TaxEngineNLS.ErrorMessage2(MSGID.F5013L24, TaxEngineNLS.F5013_Line24_C, rowinfo));
                            }
                        }
                        if (!M.IsLine170Null())
                        {
                            if (DblLess(M.Line170, 0))
                            {
                                T.Add(TaxEngineNLS.ErrorMessage2(MSGID.F5013L24, TaxEngineNLS.F5013_Line24_E, rowinfo));
                            }
                        }
                    }
                }
                return T;
            }
        }

        /// <summary>
        /// Picks the slip's category from the first group, in this order, that has a nonzero
        /// amount: 1 rental (Line26, Line23 or Line34), 2 business (Line35 or Line162), 3
        /// professional (Line37 or Line164), 2 again for Line39 or Line166, 5 farming (Line20,
        /// Line124, Line41 or Line168), 4 fishing (Line21, Line43 or Line170). Returns 0 when no
        /// group has an amount.
        /// </summary>
        private int PZR(TaxDataRep.T5013Row M)
        {
            int T = 0;
            // A is a running total that carries across groups, and T is set only while it is still
            // 0, so the first match wins. Example: with only Line37 = 500, A stays 0 through the
            // rental and business checks, reaches 500 at the professional check, and T becomes 3.
            double A = 0;
            if (!M.IsNull("Line26")) A += M.Line26;
            if (!M.IsNull("Line23")) A += M.Line23;
            if (Nzero(A) || (!M.IsNull("Line34") && Nzero(M.Line34)))
            {
                if (T == 0) T = 1;
            }
            if (!M.IsNull("Line35")) A += M.Line35;
            if (Nzero(A) || (!M.IsNull("Line162") && Nzero(M.Line162)))
            {
                if (T == 0) T = 2;
            }
            if (!M.IsNull("Line37")) A += M.Line37;
            if (Nzero(A) || (!M.IsNull("Line164") && Nzero(M.Line164)))
            {
                if (T == 0) T = 3;
            }
            if (!M.IsNull("Line39")) A += M.Line39;
            if (Nzero(A) || (!M.IsNull("Line166") && Nzero(M.Line166)))
            {
                if (T == 0) T = 2;
            }
            if (!M.IsNull("Line20")) A += M.Line20;
            if (!M.IsNull("Line124")) A += M.Line124;
            if (!M.IsNull("Line41")) A += M.Line41;
            if (Nzero(A) || (!M.IsNull("Line168") && Nzero(M.Line168)))
            {
                if (T == 0) T = 5;
            }
            if (!M.IsNull("Line21")) A += M.Line21;
            if (!M.IsNull("Line43")) A += M.Line43;
            if (Nzero(A) || (!M.IsNull("Line170") && Nzero(M.Line170)))
            {
                if (T == 0) T = 4;
            }
            return T;
        }

        /// <summary>
        /// Checks NAICS code R against category M. Rental codes must start with "53" and be in the
        /// T5013 NAICS table. Categories 2 to 5 pass if any of the three validators accepts the
        /// code. Category 0, and any other value, always passes.
        /// </summary>
        private bool OZR(int M, string R)
        {
            switch (M)
            {
                case 1:
                    if (R.StartsWith("53"))
                    {
                        return ValidBusProfCode(R);
                    }
                    return false;
                case 2:
                case 3:
                case 4:
                case 5:
                    if (ValidBusProfCode(R))
                    {
                        return true;
                    }
                    if (ValidFishingCode(R))
                    {
                        return true;
                    }
                    return ValidFarmingCode(R);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Scans the T5013 NAICS table in order, comparing the third column (index 2) of each row
        /// with codeStr through Equals. Returns true on the first match and false when the table
        /// has no match or no rows.
        /// </summary>
        protected bool ValidCodeAll(string codeStr)
        {
            foreach (DataRow TABLERow in TaxFormProcessor.GetNAICStable("T5013").Rows)
            {
                if (TABLERow[2].Equals(codeStr))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The farming, business/professional and fishing validators all delegate to ValidCodeAll,
        /// so they accept the same codes.
        /// </summary>
        protected bool ValidFarmingCode(string codeStr)
        {
            return ValidCodeAll(codeStr);
        }

        protected bool ValidBusProfCode(string codeStr)
        {
            return ValidCodeAll(codeStr);
        }

        protected bool ValidFishingCode(string codeStr)
        {
            return ValidCodeAll(codeStr);
        }

        /// <summary>
        /// Fills selectedFinancialData with the XML block for slip id. PZR's category picks the
        /// element type, and that category's income total is passed along. Farming includes Line237
        /// here, unlike the barcode total. For category 0, neither Item nor ItemElementName is set.
        /// </summary>
        protected override void GenerateXMLT5013NetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
        {
            TaxDataRep.T5013Row M = HP.Rows[id] as TaxDataRep.T5013Row;
            double amt = 0;
            switch (PZR(M))
            {
                case 1:
                    amt += M.Line26;
                    amt += M.Line23;
                    selectedFinancialData.Item = IZR(M, amt);
                    selectedFinancialData.ItemElementName = ItemChoiceType.RealEstateRentalData;
                    break;
                case 2:
                    amt += M.Line35;
                    amt += M.Line39;
                    selectedFinancialData.Item = HZR(M, amt);
                    selectedFinancialData.ItemElementName = ItemChoiceType.BusinessActivityData;
                    break;
                case 3:
                    amt += M.Line37;
                    selectedFinancialData.Item = CZR(M, amt);
                    selectedFinancialData.ItemElementName = ItemChoiceType.ProfessionalActivityData;
                    break;
                case 4:
                    amt += M.Line21;
                    amt += M.Line43;
                    selectedFinancialData.Item = BZR(M, amt);
                    selectedFinancialData.ItemElementName = ItemChoiceType.FishingActivityData;
                    break;
                case 5:
                    amt += M.Line20;
                    amt += M.Line124;
                    amt += M.Line41;
                    amt += M.Line237;
                    selectedFinancialData.Item = LZR(M, amt);
                    selectedFinancialData.ItemElementName = ItemChoiceType.FarmingActivityData;
                    break;
            }
        }

        /// <summary>
        /// Builds the rental XML element. Optional identifiers are copied only at their exact
        /// lengths: 15 characters for the business number and 9 for the partnership number. No tax
        /// shelter number or business name is written for rental.
        /// </summary>
        private RealEstateRentalDataType IZR(TaxDataRep.T5013Row M, double R)
        {
            RealEstateRentalDataType realEstateRentalDataType = new RealEstateRentalDataType();
            if (!M.IsBNumbNull() && M.BNumb.Length == 15)
            {
                realEstateRentalDataType.BusinessNumber = M.BNumb;
            }
            // The NAICS code is copied as stored; NetfileErrors is where it gets checked.
            realEstateRentalDataType.NAICSCode = M.Naics;
            if (!M.IsLine2Null() && M.Line2.Length == 9)
            {
                realEstateRentalDataType.PartnershipNumber = M.Line2;
            }
            realEstateRentalDataType.FiscalPeriodStartDate = ToXmlDate(M.Line1_s);
            realEstateRentalDataType.FiscalPeriodEndDate = ToXmlDate(M.Line1_e);
            // The address is written only when it is non-empty after MakeValidAddress and the
            // postal code is exactly 6 characters. It is cut to its first 30 characters.
            string text = MakeValidAddress(GetString(M, "LADDRESS"));
            string @string = GetString(M, "LPOSTAL");
            if (text.Length > 0 && @string.Length == 6)
            {
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                realEstateRentalDataType.BusinessAddress = new BusinessAddressType();
                realEstateRentalDataType.BusinessAddress.AddressPostalCode = @string;
                realEstateRentalDataType.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                realEstateRentalDataType.BusinessAddress.BusinessAddressStreetText.Value = text;
            }
            // The final-year indicator is emitted only when L3201 is checked; otherwise it is left
            // unspecified.
            if (IsChecked(M, "L3201"))
            {
                realEstateRentalDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                realEstateRentalDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            // The percent is Line10 times 100, truncated to int and left-padded with zeros to 4
            // digits. For example, 7.5 gives 750 and then "0750", and 50 gives "5000". Values of
            // 100 or more produce five or more digits, so the percentage is omitted.
            if (Nzero(M.Line10))
            {
                string text2 = Convert.ToString((int)(M.Line10 * 100.0));
                while (text2.Length < 4)
                {
                    text2 = "0" + text2;
                }
                if (text2.Length > 0 && text2.Length == 4)
                {
                    realEstateRentalDataType.BusinessOwnershipPercent = text2;
                    realEstateRentalDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            // Two return lines are always present. "122" carries the income total R and "NL"
            // carries Line34. Either falls back to 1.0 when its amount is zero by NzeroDol.
            realEstateRentalDataType.ReturnLine = new GenericReturnLineType[2]
            {
                RTLine("122", NzeroDol(R) ? R : 1.0, "I", M.Seq),
                null
            };
            double num = 1.0;
            if (!M.IsNull("Line34") && NzeroDol(M.Line34))
            {
                num = M.Line34;
            }
            realEstateRentalDataType.ReturnLine[1] = RTLine("NL", num, "I", M.Seq);
            return realEstateRentalDataType;
        }

        /// <summary>
        /// Business XML element. Unlike rental, it adds the 8-character tax shelter number and the
        /// business name, cleaned by MakeValidName and cut to 30 characters.
        /// </summary>
        private BusinessActivityDataType HZR(TaxDataRep.T5013Row M, double R)
        {
            BusinessActivityDataType businessActivityDataType = new BusinessActivityDataType();
            if (!M.IsBNumbNull() && M.BNumb.Length > 0 && M.BNumb.Length == 15)
            {
                businessActivityDataType.BusinessNumber = M.BNumb;
            }
            businessActivityDataType.NAICSCode = M.Naics;
            if (!M.IsLine2Null() && M.Line2.Length == 9)
            {
                businessActivityDataType.PartnershipNumber = M.Line2;
            }
            if (!M.IsLine3Null() && M.Line3.Length == 8)
            {
                businessActivityDataType.TaxShelterNumber = M.Line3;
            }
            businessActivityDataType.FiscalPeriodStartDate = ToXmlDate(M.Line1_s);
            businessActivityDataType.FiscalPeriodEndDate = ToXmlDate(M.Line1_e);
            string text = string.Empty;
            if (!M.IsNameNull() && M.Name.Length > 0)
            {
                text = MakeValidName(M.Name);
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                businessActivityDataType.BusinessName = new BusinessName();
                businessActivityDataType.BusinessName.Value = text;
            }
            text = MakeValidAddress(GetString(M, "LADDRESS"));
            string @string = GetString(M, "LPOSTAL");
            if (text.Length > 0 && @string.Length == 6)
            {
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                businessActivityDataType.BusinessAddress = new BusinessAddressType();
                businessActivityDataType.BusinessAddress.AddressPostalCode = @string;
                businessActivityDataType.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                businessActivityDataType.BusinessAddress.BusinessAddressStreetText.Value = text;
            }
            if (IsChecked(M, "L3201"))
            {
                businessActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                businessActivityDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            if (Nzero(M.Line10))
            {
                string text3 = Convert.ToString((int)(M.Line10 * 100.0));
                while (text3.Length < 4)
                {
                    text3 = ("0" + text3);
                }
                if (text3.Length > 0 && text3.Length == 4)
                {
                    businessActivityDataType.BusinessOwnershipPercent = text3;
                    businessActivityDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            // NL takes Line162, but a nonzero Line166 replaces it. The value is 1.0 when both are
            // zero.
            double num = 1.0;
            if (!M.IsNull("Line162") && NzeroDol(M.Line162))
            {
                num = M.Line162;
            }
            if (!M.IsNull("Line166") && NzeroDol(M.Line166))
            {
                num = M.Line166;
            }
            businessActivityDataType.ReturnLine = new GenericReturnLineType[2]
            {
                RTLine("122", NzeroDol(R) ? R : 1.0, "I", M.Seq),
                RTLine("NL", num, "I", M.Seq)
            };
            return businessActivityDataType;
        }

        /// <summary>
        /// Professional XML element, built the same way as the business one, with Line164 feeding
        /// the NL line.
        /// </summary>
        private ProfessionalActivityDataType CZR(TaxDataRep.T5013Row M, double R)
        {
            ProfessionalActivityDataType professionalActivityDataType = new ProfessionalActivityDataType();
            if (!M.IsBNumbNull() && M.BNumb.Length > 0 && M.BNumb.Length == 15)
            {
                professionalActivityDataType.BusinessNumber = M.BNumb;
            }
            professionalActivityDataType.NAICSCode = M.Naics;
            if (!M.IsLine2Null() && M.Line2.Length == 9)
            {
                professionalActivityDataType.PartnershipNumber = M.Line2;
            }
            if (!M.IsLine3Null() && M.Line3.Length == 8)
            {
                professionalActivityDataType.TaxShelterNumber = M.Line3;
            }
            professionalActivityDataType.FiscalPeriodStartDate = ToXmlDate(M.Line1_s);
            professionalActivityDataType.FiscalPeriodEndDate = ToXmlDate(M.Line1_e);
            string text = string.Empty;
            if (!M.IsNameNull() && M.Name.Length > 0)
            {
                text = MakeValidName(M.Name);
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                professionalActivityDataType.BusinessName = new BusinessName();
                professionalActivityDataType.BusinessName.Value = text;
            }
            text = MakeValidAddress(GetString(M, "LADDRESS"));
            string @string = GetString(M, "LPOSTAL");
            if (text.Length > 0 && @string.Length == 6)
            {
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                professionalActivityDataType.BusinessAddress = new BusinessAddressType();
                professionalActivityDataType.BusinessAddress.AddressPostalCode = @string;
                professionalActivityDataType.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                professionalActivityDataType.BusinessAddress.BusinessAddressStreetText.Value = text;
            }
            if (IsChecked(M, "L3201"))
            {
                professionalActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                professionalActivityDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            if (Nzero(M.Line10))
            {
                string text3 = Convert.ToString((int)(M.Line10 * 100.0));
                while (text3.Length < 4)
                {
                    text3 = "0" + text3;
                }
                if (text3.Length > 0 && text3.Length == 4)
                {
                    professionalActivityDataType.BusinessOwnershipPercent = text3;
                    professionalActivityDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            double num = 1.0;
            if (!M.IsNull("Line164") && NzeroDol(M.Line164))
            {
                num = M.Line164;
            }
            professionalActivityDataType.ReturnLine = new GenericReturnLineType[2]
            {
                RTLine("122", NzeroDol(R) ? R : 1.0, "I", M.Seq),
                RTLine("NL", num, "I", M.Seq)
            };
            return professionalActivityDataType;
        }

        /// <summary>
        /// Fishing XML element. The name goes into BoatName, no address is written, and NL comes
        /// from Line170.
        /// </summary>
        private FishingActivityDataType BZR(TaxDataRep.T5013Row M, double R)
        {
            FishingActivityDataType fishingActivityDataType = new FishingActivityDataType();
            if (!M.IsBNumbNull() && M.BNumb.Length > 0 && M.BNumb.Length == 15)
            {
                fishingActivityDataType.BusinessNumber = M.BNumb;
            }
            fishingActivityDataType.NAICSCode = M.Naics;
            if (!M.IsLine2Null() && M.Line2.Length == 9)
            {
                fishingActivityDataType.PartnershipNumber = M.Line2;
            }
            if (!M.IsLine3Null() && M.Line3.Length == 8)
            {
                fishingActivityDataType.TaxShelterNumber = M.Line3;
            }
            fishingActivityDataType.FiscalPeriodStartDate = ToXmlDate(M.Line1_s);
            fishingActivityDataType.FiscalPeriodEndDate = ToXmlDate(M.Line1_e);
            string @string = string.Empty;
            if (!M.IsNameNull() && M.Name.Length > 0)
            {
                @string = MakeValidName(M.Name);
                if (@string.Length > 30)
                {
                    @string = @string.Substring(0, 30);
                }
                fishingActivityDataType.BoatName = new BoatName();
                fishingActivityDataType.BoatName.Value = @string;
            }
            if (IsChecked(M, "L3201"))
            {
                fishingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                fishingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            if (Nzero(M.Line10))
            {
                string text3 = Convert.ToString((int)(M.Line10 * 100.0));
                while (text3.Length < 4)
                {
                    text3 = "0" + text3;
                }
                if (text3.Length > 0 && text3.Length == 4)
                {
                    fishingActivityDataType.BusinessOwnershipPercent = text3;
                    fishingActivityDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            double num = 1.0;
            if (!M.IsNull("Line170") && NzeroDol(M.Line170))
            {
                num = M.Line170;
            }
            fishingActivityDataType.ReturnLine = new GenericReturnLineType[2]
            {
                RTLine("122", NzeroDol(R) ? R : 1.0, "I", M.Seq),
                RTLine("NL", num, "I", M.Seq)
            };
            return fishingActivityDataType;
        }

        /// <summary>
        /// Farming XML element. The name goes into FarmName, the address into FarmAddress, and NL
        /// comes from Line168.
        /// </summary>
        private FarmingActivityDataType LZR(TaxDataRep.T5013Row M, double R)
        {
            FarmingActivityDataType farmingActivityDataType = new FarmingActivityDataType();
            if (!M.IsBNumbNull() && M.BNumb.Length > 0 && M.BNumb.Length == 15)
            {
                farmingActivityDataType.BusinessNumber = M.BNumb;
            }
            farmingActivityDataType.NAICSCode = M.Naics;
            if (!M.IsLine2Null() && M.Line2.Length == 9)
            {
                farmingActivityDataType.PartnershipNumber = M.Line2;
            }
            if (!M.IsLine3Null() && M.Line3.Length == 8)
            {
                farmingActivityDataType.TaxShelterNumber = M.Line3;
            }
            farmingActivityDataType.FiscalPeriodStartDate = ToXmlDate(M.Line1_s);
            farmingActivityDataType.FiscalPeriodEndDate = ToXmlDate(M.Line1_e);
            string text = string.Empty;
            if (!M.IsNameNull() && M.Name.Length > 0)
            {
                text = MakeValidName(M.Name);
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                farmingActivityDataType.FarmName = new FarmName();
                farmingActivityDataType.FarmName.Value = text;
            }
            // AccountingMethodCode is always set: Item2 when L5201 is checked, otherwise Item1.
            if (IsChecked(M, "L5201"))
            {
                farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            else
            {
                farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item1;
            }
            text = MakeValidAddress(GetString(M, "LADDRESS"));
            string @string = GetString(M, "LPOSTAL");
            if (text.Length > 0 && @string.Length == 6)
            {
                if (text.Length > 30)
                {
                    text = text.Substring(0, 30);
                }
                farmingActivityDataType.FarmAddress = new BusinessAddressType();
                farmingActivityDataType.FarmAddress.AddressPostalCode = @string;
                farmingActivityDataType.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                farmingActivityDataType.FarmAddress.BusinessAddressStreetText.Value = text;
            }
            if (IsChecked(M, "L3201"))
            {
                farmingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                farmingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
            }
            if (Nzero(M.Line10))
            {
                string text3 = Convert.ToString((int)(M.Line10 * 100.0));
                while (text3.Length < 4)
                {
                    text3 = "0" + text3;
                }
                if (text3.Length > 0 && text3.Length == 4)
                {
                    farmingActivityDataType.BusinessOwnershipPercent = text3;
                    farmingActivityDataType.BusinessOwnershipPercentSpecified = true;
                }
            }
            // As in the other builders, a zero or null amount on either return line is written as
            // 1.0.
            farmingActivityDataType.ReturnLine = new GenericReturnLineType[2]
            {
                RTLine("122", NzeroDol(R) ? R : 1.0, "I", M.Seq),
                RTLine("NL", (M.IsNull("Line168") || !NzeroDol(M.Line168)) ? 1.0 : M.Line168, "I", M.Seq)
            };
            return farmingActivityDataType;
        }
        
        /// <summary>
        /// Builds the barcode text for slip id by appending fields in a fixed order, most of them
        /// sized with FixStrSize. A width change therefore moves every field after it.
        /// </summary>
        protected override string GenerateT5013BarCode(int id)
        {
            TaxDataRep.T5013Row M = HP.Rows[id] as TaxDataRep.T5013Row;
            // Income total for the category. Unlike the XML path, farming leaves out Line237, and
            // category 0 stays 0.
            double sv7 = 0;
            int cat = PZR(M);
            switch (cat)
            {
                case 1:
                    sv7 += M.Line26;
                    sv7 += M.Line23;
                    break;
                case 2:
                    sv7 += M.Line35;
                    sv7 += M.Line39;
                    break;
                case 3:
                    sv7 += M.Line37;
                    break;
                case 4:
                    sv7 += M.Line21;
                    sv7 += M.Line43;
                    break;
                case 5:
                    sv7 += M.Line20;
                    sv7 += M.Line124;
                    sv7 += M.Line41;
                    break;
            }
            // The header is "D", the category digit and "A" (for example "D3A" for professional),
            // followed by "Y" or "N" from L5201.
            string barCodeStr = "D" + Convert.ToString(cat);
            barCodeStr += "A";
            if (IsChecked(M, "L5201"))
            {
                barCodeStr += "Y";
            }
            else
            {
                barCodeStr += "N";
            }
            // Then come the NAICS code fitted to 6 with '0', the user's SIN, the L1GM name fitted
            // to 30, blank fields of 30 and 6, the postal code and revenue as stored, and L1VJ
            // fitted to 9 with '0'.
            barCodeStr += FixStrSize(M.Naics, 6, '0');
            barCodeStr += userInfo.SIN.ToString();
            barCodeStr += FixStrSize(MakeValidName(GetString(M, "L1GM")), 30);
            barCodeStr += FixStrSize("", 30);
            barCodeStr += FixStrSize("", 6, ' ');
            barCodeStr += GetString(M, "LPOSTAL");
            barCodeStr += GetString(M, "Lrevenue");
            barCodeStr += FixStrSize(GetString(M, "L1VJ"), 9, '0');
            // The percentage defaults to "1000". That default is kept for a null or zero Line10
            // and for exactly 100. Otherwise the value is Line10 times 100, truncated and
            // zero-padded to 4: 25 gives "2500" and 2.5 gives "0250".
            string formatPerc = "1000";
            if (!M.IsLine10Null())
            {
                if (Nzero(M.Line10))
                {
                    if (!DblEqual(M.Line10, 100.0))
                    {
                        formatPerc = Convert.ToString((int)(M.Line10 * 100.00));
                        while (formatPerc.Length < 4)
                        {
                            formatPerc = "0" + formatPerc;
                        }
                    }
                }
            }
            barCodeStr += formatPerc;
            barCodeStr += FixStrSize(GetString(M, "L1VK"), 8, '0');
            // A checked L3201 writes "N"; an unchecked one writes "Y".
            if (IsChecked(M, "L3201"))
            {
                barCodeStr += "N";
            }
            else
            {
                barCodeStr += "Y";
            }
            string longS = GetString(M, "LNUMBER");
            barCodeStr += FixStrSize(longS, 15);
            // Three repeated groups, each made of two blank FixStrSize(30) fields, a space and
            // "I".
            for (int i = 0; i < 3; i++)
            {
                barCodeStr += FixStrSize("", 30);
                barCodeStr += FixStrSize("", 30);
                barCodeStr += " ";
                barCodeStr += "I";
            }
            // Income is rounded to cents and then truncated to whole dollars after the AmtFloor
            // text. For example, 1234.567 rounds to 1234.57 and writes 1234. A zero total writes
            // the Amt_0000000000 text.
            if (Nzero(sv7))
            {
                sv7 = Math.Round(sv7, 2);
                barCodeStr += (TaxEngineNLS.AmtFloor + Convert.ToString((int)sv7));
            }
            else
            {
                barCodeStr += TaxEngineNLS.Amt_0000000000;
            }
            // formatPerc is reused for the expense. It is "N" when the category's rounded expense
            // is zero; otherwise it holds the whole-dollar part. Business sums Line162 and
            // Line166, and category 0 stays "N".
            formatPerc = "N";
            sv7 = 0;
            switch (cat)
            {
                case 1:
                    sv7 = Math.Round(M.Line34, 2);
                    break;
                case 2:
                    sv7 = Math.Round(M.Line162, 2);
                    sv7 += Math.Round(M.Line166, 2);
                    break;
                case 3:
                    sv7 = Math.Round(M.Line164, 2);
                    break;
                case 4:
                    sv7 = Math.Round(M.Line170, 2);
                    break;
                case 5:
                    sv7 = Math.Round(M.Line168, 2);
                    break;
            }
            if (NzeroDol(sv7))
            {
                formatPerc = Convert.ToString((int)sv7);
            }
            if (cat == 5)
            {
                barCodeStr += TaxEngineNLS.Amt_0000000000 + formatPerc;
            }
            else
            {
                barCodeStr += TaxEngineNLS.Amt_0000000000 + formatPerc;
            }
            // The string always ends with BarCode_Extension.
            barCodeStr += TaxEngineNLS.BarCode_Extension;
            return barCodeStr;
        }

        /// <summary>
        /// Recomputes the T1 rental lines from the T776 forms plus the T5013 rental totals stored
        /// on userIncome.
        /// </summary>
        protected void SetT1RentalFields()
        {

            // Each of the T776COUNT processors runs in turn, starting from the T776P1 L9938
            // amount. Each processor receives the value the previous one returned.
            double sumL160 = GetMultiValue(engMgr.DataCache.T776P1, "L9938");

            for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
            {
                sumL160 = (engMgr.GetProcessor("776", i) as TaxFormT776Processor).AdjustCCAAndComputeResult(sumL160);
            }
            double rentalIncome = GetMultiValue(engMgr.DataCache.T776P1, "L9945") + userIncome.T5013RN;
            double expense = GetMultiValue(engMgr.DataCache.T776P1, "L9898") + userIncome.T5013RG;

            // The N fields put a placeholder 1 on one side when only the other side has an amount.
            // Income 500 with expense 0 gives L160N = 1 and L126N = 500. When both are zero, both
            // N fields are 0.
            if (NzeroDol(rentalIncome) && ZeroDol(expense))
            {
                userIncome.L160N = 1;
            }
            else
            {
                userIncome.L160N = expense;
            }

            if (ZeroDol(rentalIncome) && NzeroDol(expense))
            {
                userIncome.L126N = 1;
            }
            else
            {
                userIncome.L126N = rentalIncome;
            }

            // Line126 and Line160 always receive the raw sums, without the placeholder.
            userIncome.Line126 = rentalIncome;
            userIncome.Line160 = expense;
        }

        /// <summary>
        /// Line168 combines T2042P1 L9659, the T1163 T1163L5A74 value when T1163 applies, and the
        /// T5013 farming expense total T5013FG. Line141 combines the T1A21 amounts with the farming
        /// income total T5013FN. Line141_1 combines the T1A42 amounts.
        /// </summary>
        protected void SetFarmingFields()
        {
            DataRow drk = (DataRow)engMgr.DataCache.T2043.Rows[rowId];
            userIncome.Line168 = GetMultiValue(engMgr.DataCache.T2042P1, engMgr.DataCache.T2042P1.L9659Column) +
                (_useT1163 ? (GetInt(engMgr.DataCache.T1163P1, "T1163L5A74")): 0)+ userIncome.T5013FG;
            userIncome.Line141 = GetMultiValue(engMgr.DataCache.T2042P2, "T1A21") + (_useT1163 ? GetInt(engMgr.DataCache.T1163P1, "T1A21") : 0) + userIncome.T5013FN;
            userIncome.Line141_1 = GetMultiValue(engMgr.DataCache.T2042P2, "T1A42") + (_useT1163 ? GetInt(engMgr.DataCache.T1163P1, "T1A42") : 0);
            // Line168N is the placeholder 1 when Line168 is zero but Line141 is not; otherwise it
            // equals Line168.
            if (ZeroDol(userIncome.Line168) && NzeroDol(userIncome.Line141))
            {
                userIncome.Line168N = 1;
            }
            else
            {
                userIncome.Line168N = userIncome.Line168;
            }
        }
        /// <summary>
        /// Returns the first row whose column at index 1 holds the int rs, or null when no row
        /// does. The cell is unboxed directly to int, so a non-int value throws, and GetValues
        /// catches that.
        /// </summary>
        private DataRow FindRow(DataRowCollection rows, int rs)
        {
            foreach (DataRow row in rows)
            {
                if ((int)row[1] == rs)
                {
                    return row;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Sums ColName over row numbers startRow through startRow + 5, locating each row through
        /// its index-1 value with FindRow rather than by position. Callers use block 0 and block 24
        /// for business, 6 for commission, 12 for professional and 18 for fishing.
        /// </summary>
        protected double GetValues(int startRow, DataRowCollection rows, string ColName)
        {
            double val = 0;
            // The loop also stops at rows.Count. With 10 rows, GetValues(6, ...) reads only
            // numbers 6 to 9, and GetValues(24, ...) returns 0.
            for (int i = startRow; i < rows.Count && i < startRow + 6; ++i)
            {
                try
                {
                    DataRow dr = FindRow(rows, i);
                    if (dr != null && !dr.IsNull(ColName))
                    {
                        val += System.Convert.ToDouble(dr[ColName]);
                    }
                }
                catch (Exception)
                {
                    // A failing row, such as one with a non-numeric cell, is skipped and the
                    // remaining rows are still summed.
                    continue;
                }
            }
            return val;
        }

        /// <summary>
        /// Line162 sums T2124P1 L9898 over blocks 0 and 24 plus T5013BG. Line135 sums T2124P4 L1GU
        /// over the same blocks plus T5013BN.
        /// </summary>
        protected void SetBusinessFields()
        {
            userIncome.Line162 = GetValues(0, engMgr.DataCache.T2124P1.Rows, "L9898") + GetValues(24, engMgr.DataCache.T2124P1.Rows, "L9898") + userIncome.T5013BG;
            userIncome.Line135 = GetValues(0, engMgr.DataCache.T2124P4.Rows, "L1GU") + GetValues(24, engMgr.DataCache.T2124P4.Rows, "L1GU") + userIncome.T5013BN;

            // Line135N becomes 1 when Line162 has an amount and Line135 does not.
            if (NzeroDol(userIncome.Line162) && ZeroDol(userIncome.Line135))
            {
                userIncome.Line135N = 1;
            }
            else
            {
                userIncome.Line135N = userIncome.Line135;
            }
            // Line162N becomes 1 when Line162 is zero or negative and Line135 has an amount. For
            // example, Line162 -300 with Line135 500 gives Line162N 1 and Line135N 500.
            if ((ZeroDol(userIncome.Line162) || userIncome.Line162 < 0) && NzeroDol(userIncome.Line135))
            {
                userIncome.Line162N = 1;
            }
            else
            {
                userIncome.Line162N = userIncome.Line162;
            }
            // If either raw amount is nonzero by Zero, any side that is zero by ZeroDol gets the
            // placeholder 1.
            if (!Zero(userIncome.Line162) || !Zero(userIncome.Line135))
            {
                if (ZeroDol(userIncome.Line162))
                {
                    userIncome.Line162N = 1;
                }
                if (ZeroDol(userIncome.Line135))
                {
                    userIncome.Line135N = 1;
                }
            }
        }

        /// <summary>
        /// Same scheme as SetBusinessFields for commission. Block 6 of T2124P1 L9898 plus T5013CG
        /// gives Line166, and block 6 of T2124P4 L1GU plus T5013CN gives Line139. Line139N and
        /// Line166N follow the same placeholder rules.
        /// </summary>
        protected void SetCommisionFields()
        {
            userIncome.Line166 = GetValues(6, engMgr.DataCache.T2124P1.Rows, "L9898") + userIncome.T5013CG;
            userIncome.Line139 = GetValues(6, engMgr.DataCache.T2124P4.Rows, "L1GU") + userIncome.T5013CN;
            if (NzeroDol(userIncome.Line166) && ZeroDol(userIncome.Line139))
            {
                userIncome.Line139N = 1;
            }
            else
            {
                userIncome.Line139N = userIncome.Line139;
            }
            if ((ZeroDol(userIncome.Line166) || userIncome.Line166 < 0) && NzeroDol(userIncome.Line139))
            {
                userIncome.Line166N = 1;
            }
            else
            {
                userIncome.Line166N = userIncome.Line166;
            }
            if (!Zero(userIncome.Line166) || !Zero(userIncome.Line139))
            {
                if (ZeroDol(userIncome.Line166))
                {
                    userIncome.Line166N = 1;
                }
                if (ZeroDol(userIncome.Line139))
                {
                    userIncome.Line139N = 1;
                }
            }
        }

        /// <summary>
        /// Same scheme for professional income: block 12 feeds Line164 and Line137, with T5013PG
        /// and T5013PN added.
        /// </summary>
        protected void SetProfessionalFields()
        {
            userIncome.Line164 = GetValues(12, engMgr.DataCache.T2124P1.Rows, "L9898") + userIncome.T5013PG;
            userIncome.Line137 = GetValues(12, engMgr.DataCache.T2124P4.Rows, "L1GU") + userIncome.T5013PN;
            if (NzeroDol(userIncome.Line164) && ZeroDol(userIncome.Line137))
            {
                userIncome.Line137N = 1;
            }
            else
            {
                userIncome.Line137N = userIncome.Line137;
            }
            if ((ZeroDol(userIncome.Line164) || userIncome.Line164 < 0) && NzeroDol(userIncome.Line137))
            {
                userIncome.Line164N = 1;
            }
            else
            {
                userIncome.Line164N = userIncome.Line164;
            }
            if (!Zero(userIncome.Line164) || !Zero(userIncome.Line137))
            {
                if (ZeroDol(userIncome.Line164))
                {
                    userIncome.Line164N = 1;
                }
                if (ZeroDol(userIncome.Line137))
                {
                    userIncome.Line137N = 1;
                }
            }
        }
        
        /// <summary>
        /// Same scheme for fishing: block 18 feeds Line170 and Line143, with T5013FiG and T5013FiN
        /// added.
        /// </summary>
        protected void SetFishingFields()
        {
            //Line 170 
            userIncome.Line170 = GetValues(18, engMgr.DataCache.T2124P1.Rows, "L9898") + userIncome.T5013FiG;
            //Line 143 
            userIncome.Line143 = GetValues(18, engMgr.DataCache.T2124P4.Rows, "L1GU") + userIncome.T5013FiN;

            if (NzeroDol(userIncome.Line170) && ZeroDol(userIncome.Line143))
            {
                userIncome.Line143N = 1;
            }
            else
            {
                userIncome.Line143N = userIncome.Line143;
            }

            if ((ZeroDol(userIncome.Line170) || userIncome.Line170 < 0) && NzeroDol(userIncome.Line143))
            {
                userIncome.Line170N = 1;
            }
            else
            {
                userIncome.Line170N = userIncome.Line170;
            }
            if (!Zero(userIncome.Line170) || !Zero(userIncome.Line143))
            {
                if (ZeroDol(userIncome.Line170))
                {
                    userIncome.Line170N = 1;
                }
                if (ZeroDol(userIncome.Line143))
                {
                    userIncome.Line143N = 1;
                }
            }
        }

        /// <summary>
        /// Totals every T5013 slip by activity and pushes changed totals into userIncome. Returns
        /// "Line126" or "Line162" for the last income total that changed, or an empty string when
        /// none did. A change in expenses alone still recomputes the fields but leaves the return
        /// value unchanged.
        /// </summary>
        protected string ProcessT5013(string colName, int rowIdx)
        {
            double rentalIncome = 0.0;
            double totalExpenses = 0.0;
            double businessIncome = 0.0;
            double businessExpenses = 0.0;
            double commissionIncome = 0.0;
            double commissionExpenses = 0.0;
            double professionalIncome = 0.0;
            double professionalExpenses = 0.0;
            double fishingIncome = 0.0;
            double fishingExpenses = 0.0;
            double farmingIncome = 0.0;
            double farmingExpenses = 0.0;
            DataRow T5013Row = HP.Rows[rowIdx];
            // All slips are summed on every call, not only slip rowIdx.
            foreach(TaxDataRep.T5013Row M in HP.Rows)
            {
                double rentalExpenses = 0;
                // Rental: Line34 is added to rental expenses at most once per slip, when Line34 or
                // either rental income line is nonzero.
                bool bother = (!M.IsNull("Line34") && Nzero(M.Line34)) ? true : false;
                bool add = false; //Once for 34 entires
                if (!M.IsNull("Line26"))
                {
                    if (Nzero(M.Line26))
                    {
                        rentalIncome += M.Line26;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line23"))
                {
                    if (Nzero(M.Line23))
                    {
                        rentalIncome += M.Line23;
                        bother = true;
                    }
                }
                if (bother && !add)
                {
                    totalExpenses += M.Line34;
                    add = true;
                }
                //34
                bother = false;
                if (!M.IsNull("Line35"))
                {
                    if (Nzero(M.Line35))
                    {
                        businessIncome += M.Line35;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line162"))
                {
                    if (Nzero(M.Line162))
                    {
                        businessExpenses += M.Line162;
                        bother = true;
                    }
                }
                //162
                bother = false;
                if (!M.IsNull("Line37"))
                {
                    if (Nzero(M.Line37))
                    {
                        professionalIncome += M.Line37;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line164"))
                {
                    if (Nzero(M.Line164))
                    {
                        professionalExpenses += M.Line164;
                        bother = true;
                    }
                }
                //164
                bother = false;
                // Line39 and Line166 are kept apart from business so that SetCommisionFields
                // receives them.
                if (!M.IsNull("Line39"))
                {
                    if (Nzero(M.Line39))
                    {
                        commissionIncome += M.Line39;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line166"))
                {
                    if (Nzero(M.Line166))
                    {
                        commissionExpenses += M.Line166;
                        bother = true;
                    }
                }
                //166
                bother = false;
                // Farming income is Line20 + Line124 + Line20_1. rentalExpenses is reset for each
                // slip and collects the same per-slip sum.
                if (!M.IsNull("Line20"))
                {
                    if (Nzero(M.Line20))
                    {
                        rentalExpenses += M.Line20;
                        farmingIncome += M.Line20;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line124"))
                {
                    if (Nzero(M.Line124))
                    {
                        farmingIncome += M.Line124;
                        rentalExpenses += M.Line124;
                        bother = true;
                    }
                }
            
                if(!M.IsNull("Line20_1"))
                {
                    if(Nzero(M.Line20_1))
                    {
                        farmingIncome += M.Line20_1;
                        rentalExpenses += M.Line20_1;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line168"))
                {
                    if (Nzero(M.Line168))
                    {
                        farmingExpenses += M.Line168;
                        bother = true;
                    }
                }
                // Line237 counts only on a slip that also has farming income. It joins
                // farmingIncome, is marked fully used in Line237Used, and ProcessT2043 then
                // reallocates T2043. Line237Used must be set before that call, because
                // ProcessT2043 subtracts the used amounts from its total.
                if (!M.IsLine237Null() && Nzero(M.Line237))
                {
                    if (Nzero(rentalExpenses))
                    {
                        farmingIncome += M.Line237;
                        bother = true;
                        M.Line237Used = M.Line237;
                        ProcessT2043();
                    }
                }
                bother = false;
                if (!M.IsNull("Line21"))
                {
                    if (Nzero(M.Line21))
                    {
                        fishingIncome += M.Line21;
                        bother = true;
                    }
                }
                if (!M.IsNull("Line170"))
                {
                    if (Nzero(M.Line170))
                    {
                        fishingExpenses += M.Line170;
                        bother = true;
                    }
                }
            }
            //170
            string autores = "";
            // Each total is compared with the value stored on the previous run. On a change it is
            // stored first and the matching Set...Fields method is called, because those methods
            // read the stored T5013 totals.
            if (!DblEqual(userIncome.T5013RN, rentalIncome))
            {
                userIncome.T5013RN = rentalIncome;
                // autores ends as the last changed income group in this order. Rental gives
                // "Line126"; every other group gives "Line162".
                autores = "Line126";
                SetT1RentalFields();
            }
            // If both rental totals changed, SetT1RentalFields runs twice, and the second run sees
            // both new values.
            if (!DblEqual(userIncome.T5013RG, totalExpenses))
            {
                userIncome.T5013RG = totalExpenses;
                SetT1RentalFields();
            }
            if (!DblEqual(userIncome.T5013BN, businessIncome))
            {
                userIncome.T5013BN = businessIncome;
                autores = "Line162";
                SetBusinessFields();
            }
            if (!DblEqual(userIncome.T5013BG, businessExpenses))
            {
                userIncome.T5013BG = businessExpenses;
                SetBusinessFields();
            }
            if (!DblEqual(userIncome.T5013CN, commissionIncome))
            {
                userIncome.T5013CN = commissionIncome;
                SetCommisionFields();
                autores = "Line162";
            }
            if (!DblEqual(userIncome.T5013CG, commissionExpenses))
            {
                userIncome.T5013CG = commissionExpenses;
                SetCommisionFields();
            }
            if (!DblEqual(userIncome.T5013PN, professionalIncome))
            {
                userIncome.T5013PN = professionalIncome;
                SetProfessionalFields();
                autores = "Line162";
            }
            if (!DblEqual(userIncome.T5013PG, professionalExpenses))
            {
                userIncome.T5013PG = professionalExpenses;
                SetProfessionalFields();
            }
            if (!DblEqual(userIncome.T5013FN, farmingIncome))
            {
                userIncome.T5013FN = farmingIncome;
                SetFarmingFields();
                autores = "Line162";
            }
            if (!DblEqual(userIncome.T5013FG, farmingExpenses))
            {
                userIncome.T5013FG = farmingExpenses;
                SetFarmingFields();
            }
            if (!DblEqual(userIncome.T5013FiN, fishingIncome))
            {
                userIncome.T5013FiN = fishingIncome;
                SetFishingFields();
                autores = "Line162";
            }
            if (!DblEqual(userIncome.T5013FiG, fishingExpenses))
            {
                userIncome.T5013FiG = fishingExpenses;
                SetFishingFields();
            }
            return autores;
        }
    }
}
