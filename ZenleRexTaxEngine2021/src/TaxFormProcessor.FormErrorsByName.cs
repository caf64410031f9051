/*
 * Collects validation error messages for a single named tax form. JI picks at most one checker
 * method for the form name and returns a new StringCollection that the checker has filled.
 * Checkers only append messages built by TaxEngineNLS; they never clear or reorder what is already
 * there. Most checkers read the current return through engMgr.DataCache rows, Netfile,
 * userIncome-style line objects, or GetValue/GetString/IsChecked key pairs, and test them with
 * Zero, Nzero, ZeroDol, NzeroDol and DblGreater. VI and DI instead copy the NetfileErrors of other
 * processors returned by engMgr.GetProcessor, and several form names share the same checker.
 */
using System;
using System.Data;
using System.Collections.Specialized;

using static ZenleRex.TaxEngine2021.TaxDataRep;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Returns a fresh collection on every call, so callers can keep or change it without
        /// touching later results; a name matching no case returns an empty collection. Dispatch
        /// has two steps: the switch narrows on the number global::A.CA.V returns for formName,
        /// then each case re-tests formName with ==, an ordinal case-sensitive comparison, and only
        /// an exact match runs a checker.
        /// </summary>
        StringCollection JI(string formName)
		{
            // Passed to at most one checker, because a switch runs a single case and every case
            // ends in break.
            StringCollection e = new StringCollection();
            
            // The number only selects a candidate case; the string test inside that case decides.
            // Adding a form therefore needs both a case label and its equality check, and a name
            // that lands on a label but differs in text adds nothing.
            switch (global::A.CA.V(formName))
            {
                case 25156362:
                    if (formName == global::A.MU.R(4026))
                        EH(e);
                    break;
                
                case 154070527:
                    if (formName == global::A.MU.R(4739))
                        DI(e);
                    break;
                
                case 624138049:
                    if (formName == global::A.MU.R(4701))
                        DI(e);
                    break;
                
                case 1048891264:
                    if (formName == global::A.MU.R(4514))
                        YI(e);
                    break;
                
                case 1209813592:
                    if (formName == global::A.MU.R(4667))
                        DI(e);
                    break;
                
                case 1410159282:
                    if (formName == global::A.MU.R(4633))
                        DI(e);
                    break;
                
                case 1410997925:
                    if (formName == global::A.MU.R(4684))
                        DI(e);
                    break;
                
                case 1421832359:
                    if (formName == global::A.MU.R(4384))
                        RH(e);
                    break;
                
                case 1451046487:
                    if (formName == global::A.MU.R(4397))
                        MH(e);
                    break;
                
                case 1547854291:
                    if (formName == global::A.MU.R(4775))
                        VI(e);
                    break;
                
                case 1572105786:
                    if (formName == global::A.MU.R(372))
                        AH(e);
                    break;
                
                case 1609091263:
                    if (formName == global::A.MU.R(4318))
                        QH(e);
                    break;
                
                case 1638938898:
                    if (formName == global::A.MU.R(4304))
                        TH(e);
                    break;
                
                case 1655716517:
                    if (formName == global::A.MU.R(4311))
                        WH(e);
                    break;
                
                case 1672494136:
                    if (formName == global::A.MU.R(4290))
                        KH(e);
                    break;
                
                case 1683342450:
                    if (formName == global::A.MU.R(4432))
                        HI(e);
                    break;
                
                case 1689271755:
                    if (formName == global::A.MU.R(4297))
                        ZH(e);
                    break;
                
                case 1692979358:
                    if (formName == global::A.MU.R(4329))
                        FH(e);
                    break;
                
                case 1709756977:
                    if (formName == global::A.MU.R(4340))
                        GH(e);
                    break;
                
                case 1722826993:
                    if (formName == global::A.MU.R(4283))
                        JH(e);
                    break;
                
                case 1739604612:
                    if (formName == global::A.MU.R(4269))
                        DH(e);
                    break;
                
                case 1756382231:
                    if (formName == global::A.MU.R(4276))
                        VH(e);
                    break;
                
                case 1786959405:
                    if (formName == global::A.MU.R(4531))
                        YI(e);
                    break;
                
                case 1879785519:
                    if (formName == global::A.MU.R(4650))
                        DI(e);
                    break;
                
                case 1923953175:
                    // The only dispatch that passes a second argument, here false, together with
                    // the collection.
                    if (formName == global::A.MU.R(4364))
                        CH(e, false);
                    break;
                
                case 2131630420:
                    if (formName == global::A.MU.R(4243))
                        YH(e);
                    break;
                
                case 2250819799:
                    if (formName == global::A.MU.R(4419))
                        CI(e);
                    break;
                
                case 2302047044:
                    if (formName == global::A.MU.R(4720))
                        DI(e);
                    break;
                
                case 3076896072:
                    if (formName == global::A.MU.R(4458))
                        OI(e);
                    break;

                case 3110451310:
                    if (formName == global::A.MU.R(4445))
                        II(e);
                    break;

                case 3242394670:
                    if (formName == global::A.MU.R(4375))
                        XH(e);
                    break;    

                case 3415701513:
                    if (formName == global::A.MU.R(4484))
                        NI(e);
                    break;    

                case 3422782014:
                    if (formName == global::A.MU.R(4565))
                        DI(e);
                    break;    
                
                case 3423620657:
                    if (formName == global::A.MU.R(4616))
                        DI(e);
                    break;    
                
                case 3690127415:
                    if (formName == global::A.MU.R(4408))
                        BI(e);
                    break;     
                
                case 3695830808:
                    if (formName == global::A.MU.R(4758))
                        VI(e);
                    break;            

                case 3732765851:
                    if (formName == global::A.MU.R(4497))
                        YI(e);
                    break;           

                case 3797469539:
                    if (formName == global::A.MU.R(4471))
                        PI(e);
                    break;

                case 3892408251:
                    if (formName == global::A.MU.R(4582))
                        DI(e);
                    break;    

                case 4027762036:
                    if (formName == global::A.MU.R(4599))
                        DI(e);
                    break;    

                case 4082829710:
                    if (formName == global::A.MU.R(4254))
                        SH(e);
                    break;

                case 4094033869:
                    if (formName == global::A.MU.R(4548))
                        DI(e);
                    break;

                case 4214095412:
                    if (formName == global::A.MU.R(4351))
                        UH(e);
                    break;
                
				// Case labels need not be in order; a switch matches each label on its own.
				case 2151995670:
                    if (formName == global::A.MU.R(4792))
                        VI(e);
                    break;
            }
            return e;
           
		}
        
        /// <summary>
        /// Asks engMgr for processors 0, 1 and 2 under one key and appends every string from their
        /// NetfileErrors in turn. The output is ordered by processor index, then by each
        /// processor's own order. Null processors are skipped, and duplicate strings are kept.
        /// </summary>
        void VI(StringCollection errors)
        {
            for (int i = 0; i < 3; i++)
            {
                TaxFormProcessor tmpProc = engMgr.GetProcessor(global::A.MU.R(83), i);
                if (tmpProc != null)
                {
                    foreach (string tmpStr in tmpProc.NetfileErrors)
                        errors.Add(tmpStr);
                }
            }
        }

        /// <summary>
        /// Works like VI, but runs up to TaxFormT776Processor.T776COUNT and skips any processor
        /// whose HasSFDRecords is false, even when it has errors.
        /// </summary>
        void DI(StringCollection errors) 
//Build netfile errors strings for T776
        {
            for (int i = 0; i < TaxFormT776Processor.T776COUNT; i++)
            {
                TaxFormProcessor tmpProc = engMgr.GetProcessor(global::A.MU.R(70), i);//T776
                if (tmpProc != null && tmpProc.HasSFDRecords)
                {
                    foreach (string tmpStr in tmpProc.NetfileErrors)
                        errors.Add(tmpStr);
                }
            }
        }

        /// <summary>
        /// Counts the T2091 rows that carry data, checks the address and fields of each counted
        /// row, and then reconciles that count with Line179 of the first UserSchedule3 row.
        /// </summary>
        void YI(StringCollection errors) // 179 limit string - Line179T2091
        {
            int numNonresidentEntries = 0;

            // Always reads row 0, whatever rowId is, so UserSchedule3 must hold at least one row
            // before this runs.
            UserSchedule3Row tRow = (UserSchedule3Row )engMgr.DataCache.UserSchedule3.Rows[0];
            // Stays 0 when Line179 is null, empty or not an integer, because TryParse writes 0 to
            // its out argument when it fails.
            int tmpVal = 0;


            for (int j = 0; j < engMgr.DataCache.T2091.Rows.Count; j++)
            {
                T2091Row tRow2091 = (T2091Row)engMgr.DataCache.T2091.Rows[j];
                if (tRow2091 != null)
                {
                    // A row counts when L9954 is nonzero, when L9955 is present and exactly four
                    // characters long after trimming, or when L9956 is nonzero. Any one of the
                    // three is enough.
                    if (!Zero(tRow2091.L9954) || 
                        (!tRow2091.IsL9955Null() && (tRow2091.L9955.Trim().Length == 4) || tRow2091.L9956 != 0))
                    {
                        numNonresidentEntries++;
                        // A missing or empty street, city, country or postal code, or a province
                        // that is not exactly two characters, adds T2091Error1 once for the row.
                        // The row number is 1-based (j + 1), so the third row reports "3".
                        if (tRow2091.IsStreetNull() || tRow2091.Street.Length == 0 ||
                            tRow2091.IsProvNull() || tRow2091.Prov.Length != 2 ||
                            tRow2091.IsCityNull() || tRow2091.City.Length == 0 ||
                            tRow2091.IsCntryNull() || tRow2091.Cntry.Length == 0 ||
                            tRow2091.IsPCNull() || tRow2091.PC.Length == 0
                            )
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T2091Error1, Convert.ToString((j + 1))));

                        }

                        // A null country becomes "", which has length 0 and so also fails the
                        // three-character test. The message carries whatever CountryCode returned,
                        // possibly empty.
                        string tCntry = tRow2091.IsCntryNull() ? "" : CountryCode(tRow2091.Cntry);
                        if (tCntry.Length != 3)
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.T2091Error3, Convert.ToString((j+1)), tCntry));
                        }

                        // Unless ProvSymbol equals this string, a counted row needs all three
                        // fields: nonzero L9954, a four-character L9955 and nonzero L9956. Any gap
                        // adds T2091Error2.
                        if (!ProvSymbol.Equals(global::A.MU.R(1163)))
                        {
                            if (Zero(tRow2091.L9954) || tRow2091.IsL9955Null() || tRow2091.L9955.Length != 4 || tRow2091.L9956 == 0)
                            {
                                errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T2091Error2, Convert.ToString(j + 1)));
                            }
                        }
                        
                    }
                }

            }


            if (!tRow.IsLine179Null() && tRow.Line179.Length != 0)
                int.TryParse(tRow.Line179, out tmpVal);

            // These four rules are independent, so more than one can fire. Example: two counted
            // rows with Line179 blank gives tmpVal 0, which adds L179T2091_2 here and L179T2091_3
            // below.
            if (numNonresidentEntries > 0 && tmpVal == 0)
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L179T2091_2));

            // Line179 is positive but no row was counted.
            if (numNonresidentEntries == 0 && tmpVal > 0)
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L179T2091_1));

            // Covers Line179 values of 0, 1 or 2 (negatives too) when at least two rows were
            // counted. Values above 2 never reach this message.
            if (tmpVal <= 2 && numNonresidentEntries > 1)
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L179T2091_3));

            // Fires only for exactly 3 with a single counted row. Line179 of 4 or more triggers
            // none of the count rules.
            if (tmpVal == 3 && numNonresidentEntries == 1)
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L179T2091_4));
        }

        /// <summary>
        /// Reads the T2017 row and the UserSchedule3 row at the same rowId, so both tables must
        /// have a row at that index. L6684 is paired with L6708, L6694 and Schedule 3 Line110, and
        /// L6685 with L6709, L6695 and Line107.
        /// </summary>
        void NI(StringCollection errors) // T2017
        {
            T2017Row tRow = (T2017Row)engMgr.DataCache.T2017.Rows[rowId];
            UserSchedule3Row sch3 = (UserSchedule3Row)engMgr.DataCache.UserSchedule3.Rows[rowId];
           
            // The gate "L6684 positive and above L6708" is repeated for Error1, Error5 and Error7.
            // Example: L6684 1000, L6708 400, L6694 0 adds Error7, plus Error1 if Line110 is zero
            // or Error5 if it is nonzero.
            if (tRow.L6684 > 0)
            {
                if (tRow.L6684 > tRow.L6708)
                {
                    if (Zero(sch3.Line110))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error1));
                    }
                }
            }

            // Mirrors the L6684 gate for L6685 against L6709, with Schedule 3 Line107 in place of
            // Line110.
            if (tRow.L6685 > 0)
            {
                if (tRow.L6685 > tRow.L6709)
                {
                    if (Zero(sch3.Line107))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error2));
                    }
                }
            }

            // Not gated: L6694 may never exceed L6684, and L6695 may never exceed L6685, whatever
            // the other lines hold.
            if (tRow.L6694 > tRow.L6684)
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error3));
            }
            if (tRow.L6695 > tRow.L6685)
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error4));
            }


            // Same gate as Error1, but here Line110 is nonzero; together with a zero L6694 this
            // adds Error5.
            if (tRow.L6684 > 0)
            {
                if (tRow.L6684 > tRow.L6708)
                {
                    if (Nzero(sch3.Line110))
                    {
                        if (Zero(tRow.L6694))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error5));
                        }
                    }
                }
            }

            // L6685 counterpart of Error5, testing Line107 and L6695.
            if (tRow.L6685 > 0)
            {
                if (tRow.L6685 > tRow.L6709)
                {
                    if (Nzero(sch3.Line107))
                    {
                        if (Zero(tRow.L6695))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error6));
                        }
                    }
                }
            }

            // Adds Error7 whenever the gate holds and L6694 is zero, whatever Line110 holds, so it
            // can appear next to Error5.
            if (tRow.L6684 > 0)
            {
                if (tRow.L6684 > tRow.L6708)
                {
                    if (Zero(tRow.L6694))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error7));
                    }
                }
            }

            // L6685 counterpart of Error7, which can appear next to Error6.
            if (tRow.L6685 > 0)
            {
                if (tRow.L6685 > tRow.L6709)
                {
                    if (Zero(tRow.L6695))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error8));
                    }
                }
            }


            // Any positive L6702 requires a nonzero Schedule 3 Line110_2.
            if (tRow.L6702 > 0)
            {
                if (Zero(sch3.Line110_2))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T2017Error9));
                }
            }

           
        }
        /// <summary>
        /// Adds ERROR_27 only when the first amount is nonzero and the second, read under a
        /// different form key, is zero in dollar terms.
        /// </summary>
        void PI(StringCollection errors)
        {
            if (NzeroDol(GetValue(global::A.MU.R(4809), global::A.MU.R(4820))))
            {
                if (ZeroDol(GetValue(global::A.MU.R(1255), global::A.MU.R(1286))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_27));
                }

            }
        }
        /// <summary>
        /// Adds two values read under the same form key and adds T1172 when DblGreater holds for
        /// that sum against the GetMultiValue result.
        /// </summary>
        void OI(StringCollection errors)
        {
            if (DblGreater(GetValue(global::A.MU.R(4831), global::A.MU.R(4842)) + GetValue(global::A.MU.R(4831), global::A.MU.R(3576)), GetMultiValue(global::A.MU.R(3500), global::A.MU.R(4853))))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1172));
            }
        }
        
        /// <summary>
        /// Each pair must be both zero or both nonzero. Example: L6822 500 with L6823 0 adds
        /// T1170_F6822_F6823, while 500 with 200 adds nothing.
        /// </summary>
        void II(StringCollection errors) // T1170
        {
            T1170Row T1170 = (T1170Row)engMgr.DataCache.T1170.Rows[rowId];
            if ((Nzero(T1170.L6822) && Zero(T1170.L6823)) || (Nzero(T1170.L6823) && Zero(T1170.L6822)))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1170_F6822_F6823));
            }
            if ((Nzero(T1170.L6824) && Zero(T1170.L6825)) || (Nzero(T1170.L6825) && Zero(T1170.L6824)))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1170_F6824_F6825));
            }
        }
        /// <summary>
        /// Takes the T1206 row at rowId. The checks run one after another, so message order follows
        /// code order.
        /// </summary>
        void HI(StringCollection errors)
        // T1206
        {
            T1206Row T1206 = (T1206Row)engMgr.DataCache.T1206.Rows[rowId];
            // Compares T1206 Line1 with userIncome Line120 using DblGreater.
            if (DblGreater(T1206.Line1, userIncome.Line120))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1206_F6835));
            }
            // L6834 is tested against income Line180 and, just below, against T1206 Line1, so one
            // value can add two messages.
            if (DblGreater(T1206.L6834, userIncome.Line180))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1206_F6834));
            }
            if (DblGreater(T1206.L6834, T1206.Line1))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1206_F6835_F6834));
            }
            // A nonzero L6836 needs a nonzero net income Line232.
            if (Nzero(T1206.L6836))
            {
                if (Zero(userNetIncome.Line232))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1206_F6836_F232));
                }
            }
        }
        /// <summary>
        /// Two independent rules on one form key: in each, a nonzero first amount with a zero
        /// second amount adds its message, ERROR_23 or ERROR_24.
        /// </summary>
        void CI(StringCollection errors)
        {
            if (NzeroDol(GetValue(global::A.MU.R(4866), global::A.MU.R(4877))))
            {
                if (ZeroDol(GetValue(global::A.MU.R(4866), global::A.MU.R(4888))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_23));
                }
            }
            if (NzeroDol(GetValue(global::A.MU.R(4866), global::A.MU.R(4899))) && ZeroDol(GetValue(global::A.MU.R(4866), global::A.MU.R(4912))))
            {
                
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_24));
                
            }
        }

        /// <summary>
        /// Line214 must pass DblGreater against both values before ERROR_20 is added. Example:
        /// values 300 and 500 with Line214 at 400 pass only the first test, so nothing is added.
        /// </summary>
        void BI(StringCollection errors)
        {
            if (DblGreater(userNetIncome.Line214, GetValue(global::A.MU.R(4925), global::A.MU.R(4942))))
            {
                if (DblGreater(userNetIncome.Line214, GetValue(global::A.MU.R(4925), global::A.MU.R(4955))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_20));
                }
            }
        }

        /// <summary>
        /// Four independent rules, each triggered by a nonzero dollar amount under the same form
        /// key and each adding its own message.
        /// </summary>
        void MH(StringCollection errors)
        {
            if (NzeroDol(GetValue(global::A.MU.R(4970), global::A.MU.R(4979))))
            {
                if (ZeroDol(userNetIncome.Line232))
                {
                    if (ZeroDol(userIncome.Line141))
                    {
                        if (ZeroDol(userIncome.Line143))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_16));
                        }
                    }
                }
            }
            if (NzeroDol(GetValue(global::A.MU.R(4970), global::A.MU.R(3576))))
            {
                if (ZeroDol(userIncome.Line114))
                {
                    if (ZeroDol(userIncome.Line115))
                    {
                        if (ZeroDol(userIncome.Line130))
                        {
                            if (ZeroDol(userIncome.Line141))
                            {
                                if (ZeroDol(userIncome.Line143))
                                {
                                    if (ZeroDol(userTaxableIncome.Line251))
                                    {
                                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_17));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (NzeroDol(GetValue(global::A.MU.R(4970), global::A.MU.R(4912))))
            {
                if (ZeroDol(userIncome.Line130))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_18));
                }
            }
            // The second amount is read under a different form key.
            if (NzeroDol(GetValue(global::A.MU.R(4970), global::A.MU.R(4990))))
            {
                if (ZeroDol(GetValue(global::A.MU.R(1330), global::A.MU.R(4999))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_19));
                }
            }
        }
        /// <summary>
        /// The checkbox block covers the split rules and the age rules. The Line116/Line210 rule
        /// and the linked-returns comparison after it run whether or not the box is checked.
        /// </summary>
        void RH(StringCollection errors)
        {
            if (IsChecked(global::A.MU.R(5016), global::A.MU.R(5027)))
            {
                // The else-if runs only when this amount is nonzero. It adds T1032L6802L6804 when
                // the whole-number part of the first value is nonzero and equals the whole-number
                // part of the sum of three others, for example 1200 against 700 + 300 + 200.
                if (Zero(GetValue(global::A.MU.R(5016), global::A.MU.R(5040))))
                {
                    //NO pension income can be splitted
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032NoPensionToSplit));
                }
                else if ( (int)GetValue(global::A.MU.R(5016), global::A.MU.R(5049)) != 0 &&
                            (int)GetValue(global::A.MU.R(5016), global::A.MU.R(5049)) == 
                            (int)(GetValue(global::A.MU.R(5016), global::A.MU.R(5060)) + 
                            GetValue(global::A.MU.R(5016), global::A.MU.R(5071)) + 
                            GetValue(global::A.MU.R(5016), global::A.MU.R(5082))))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6802L6804));
                }

                // With the second box unchecked and the first amount truncating to 0, the next
                // amount's whole-number part may not exceed income Line130.
                if (!IsChecked(global::A.MU.R(5016), global::A.MU.R(5093)))
                {
                    if ((int)GetValue(global::A.MU.R(5016), global::A.MU.R(5060)) == 0)
                    {
                        if ((int)GetValue(global::A.MU.R(5016), global::A.MU.R(5071)) > userIncome.Line130)
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6806L130));
                        }
                    }
                }
                                
                // Both thresholds are strict: an age of 64 can trigger the messages, while 65 and
                // above cannot.
                int userAge = this.UserAge();
                int spouseAge = this.SpouseAge();
                // For the user, net income Line210 together with either of the two amounts adds
                // the message.
                if (userAge < 65)
                {
                    if (Nzero(userNetIncome.Line210))
                    {
                        if (Nzero(GetValue(global::A.MU.R(5016), global::A.MU.R(5071)))
                            || Nzero(GetValue(global::A.MU.R(5016), global::A.MU.R(5082))))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6806_L6807Age65));
                        }
                    }
                }

                // The spouse rule tests income Line116 instead of Line210 and uses the same two
                // amounts.
                if (spouseAge < 65)
                {
                    if (Nzero(userIncome.Line116))
                    {
                        if (Nzero(GetValue(global::A.MU.R(5016), global::A.MU.R(5071)))
                            || Nzero(GetValue(global::A.MU.R(5016), global::A.MU.R(5082))))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6806_L6807SpAge65));
                        }
                    }
                }
            }

            // Read outside the checkbox block because the linked-returns comparison below needs
            // L6803 in every case, so a T1032 row must exist at rowId.
            T1032Row T1032 = (T1032Row)engMgr.DataCache.T1032.Rows[rowId];
            // Independent of the checkbox: income Line116 and net income Line210 both nonzero add
            // LINES_MISSMATCH.
            if (Nzero(userIncome.Line116))
            {
                if (Nzero(userNetIncome.Line210))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage3(MSGID.LINES_MISSMATCH, global::A.MU.R(5016), global::A.MU.R(5100), global::A.MU.R(5111)));
                }
            }

            if (engMgr.IsLinkedReturns)
            {
                int spouseReturnId = engMgr.SpouseReturnId;
                int spouseL6803Amount = 0;
                // Reads the same field from the spouse's linked return as text.
                string spouseL6803String = engMgr.GetData(spouseReturnId, global::A.MU.R(5016), global::A.MU.R(5122)).ToString();
                
                // Text that is not an integer, such as a blank or "12.50", counts as 0, so any
                // nonzero L6803 on this return then mismatches.
                if (!int.TryParse(spouseL6803String, out spouseL6803Amount))
                    spouseL6803Amount = 0;

                if(T1032.L6803 != spouseL6803Amount)
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.Linked_L6803));
                }
			}
        }
        /// <summary>
        /// hasStatus means the string under one key starts with the R(899) prefix; hasExemptIncome
        /// means any of four amounts is nonzero. Three rules compare these two facts.
        /// </summary>
        void XH(StringCollection errors)
        {
            DataRow tRow = this.engMgr.DataCache.T90.Rows[this.rowId];
            bool hasStatus = this.GetString(global::A.MU.R(4290), global::A.MU.R(5133)).StartsWith(global::A.MU.R(899));
            bool hasExemptIncome = Nzero(GetValue(global::A.MU.R(4290), global::A.MU.R(5146))) ||
                Nzero(GetValue(global::A.MU.R(4290), global::A.MU.R(5155))) ||
                Nzero(GetValue(global::A.MU.R(4290), global::A.MU.R(5164))) ||
                Nzero(GetValue(global::A.MU.R(4290), global::A.MU.R(5173)));
            
            if (hasStatus && !hasExemptIncome)
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.F38105_no_ExmpIncome));
            }
            
            // Exempt amounts without the status add a message only when userTaxResult Line453 is
            // nonzero.
            if (!hasStatus && hasExemptIncome && Nzero(this.userTaxResult.Line453))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ExmpIncome_no_F38105));
            }

            // A null IndAct counts as not starting with the prefix, so any exempt amount then adds
            // ExmpIncome_no_IndianActT.
            if (hasExemptIncome && !(!this.Netfile.IsIndActNull() && this.Netfile.IndAct.StartsWith(global::A.MU.R(899))))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ExmpIncome_no_IndianActT));
            }
        }
        /// <summary>
        /// Runs independent checks against the Netfile row and income lines, appending one message
        /// for each rule that fails.
        /// </summary>
        void SH(StringCollection errors)
        {
            if (IsChecked((System.Data.DataRow)this.Netfile, global::A.MU.R(5182)))
            {
                if (Zero(userTaxResult.Line484))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_3));
                }
            }
        
            // ERROR_5 is added only when neither of the two Netfile fields equals that same value;
            // one match is enough to suppress it.
            if ( GetString(global::A.MU.R(817), global::A.MU.R(5191)).Equals(global::A.MU.R(416)))
            {
                if ( !GetString((System.Data.DataRow)this.Netfile, global::A.MU.R(5212)).Equals(global::A.MU.R(416)))
                {
                    if ( !GetString((System.Data.DataRow)this.Netfile, global::A.MU.R(1102)).Equals(global::A.MU.R(416)))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_5));
                    }
                }
            }

            // Any non-empty value under this key triggers the same two-field test, with ERROR_6 as
            // the message.
            if ( !GetString(global::A.MU.R(4283), global::A.MU.R(5227)).Equals(""))
            {
                if ( !GetString((System.Data.DataRow)this.Netfile, global::A.MU.R(5212)).Equals(global::A.MU.R(416)))
                {
                    if ( !GetString((System.Data.DataRow)this.Netfile, global::A.MU.R(1102)).Equals(global::A.MU.R(416)))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_6));
                    }
                }
            }
            // The checkbox tested for ERROR_3 also adds BankRupt_L488 when the return is bankrupt.
            if (engMgr.IsBankrupt)
            {
                if (IsChecked((System.Data.DataRow)this.Netfile, global::A.MU.R(5182)))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.BankRupt_L488));
                }
            }
            // IndianActQst is added when IndAct2 is null or unchecked and IndAct is null or starts
            // with neither prefix. Because of else, IndianActT90Missing is tested only when that
            // fails, and only when IndAct starts with the first prefix and all three amounts are
            // zero.
            if ((this.Netfile.IsIndAct2Null() || !IsChecked(this.Netfile.IndAct2)) &&
                (this.Netfile.IsIndActNull() || (!this.Netfile.IndAct.StartsWith(global::A.MU.R(899)) &&
                !this.Netfile.IndAct.StartsWith(global::A.MU.R(5242)))))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.IndianActQst));
            }
            else if (!this.Netfile.IsIndActNull() &&
                this.Netfile.IndAct.StartsWith(global::A.MU.R(899)) &&
                !Nzero(GetValue(global::A.MU.R(5245), global::A.MU.R(5252))) && 
                !Nzero(GetValue(global::A.MU.R(5245), global::A.MU.R(5265))) && 
                !Nzero(GetValue(global::A.MU.R(5245), global::A.MU.R(5278))) )
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.IndianActT90Missing));
            }

            // A nonzero L5507 requires HasSelfEmployment.
            if (Nzero(Netfile.L5507))
            {
                if (!HasSelfEmployment)
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L5507NoSelfEmployment));                
            }
            if (Nzero(Netfile.L5345))
            {
                if (Zero(GetValue(global::A.MU.R(5291), global::A.MU.R(5318))))
                {
                    if (Zero(userIncome.Line130))
                    {
                        if (userIncome.Line135 <= 0)
                        {
                            if ((userIncome.Line137 <= 0) && (userIncome.Line139 <= 0))
                            {
                                if (userIncome.Line141 <= 0)
                                {
                                    if (userIncome.Line141 <= 0)
                                    {
                                        if (Zero(userTaxResult.Line437))
                                        {
                                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_8));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Both sides are truncated to whole numbers first. Example: Line121 of 99.9 becomes 99
            // and a field sum of 100.2 becomes 100, so ERROR_15 is added.
            if ((int)userIncome.Line121 < (int)(Netfile.L9909 + Netfile.L9910 + Netfile.L9912 + Netfile.L9911))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_15));
            }

            // Age-gated from 18 through 70 inclusive, so a user aged 71 or 17 gets no ERROR_25
            // even with both amounts set.
            if (Nzero(GetMultiValue(global::A.MU.R(1130), global::A.MU.R(3795))) || Nzero(GetMultiValue(global::A.MU.R(1130), global::A.MU.R(3836))))
            {
                if (Zero(Netfile.L5554))
                {
                    if (this.UserAge() >= 18 && this.UserAge() <= 70)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_25));
                    }
                }
            }

            // EI_AND_NO_INC also needs Netfile L5478 and userTaxResult Line450_2 to be zero, under
            // the same 18 through 70 age gate.
            if (Nzero(GetMultiValue(global::A.MU.R(1130), global::A.MU.R(3875))))
            {
                if (Zero(Netfile.L5478))
                {
                    if (Zero(userTaxResult.Line450_2))
                    {
                        if (this.UserAge() >= 18 && this.UserAge() <= 70)
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.EI_AND_NO_INC));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The whole check is skipped when the product version is NETFILE.
        /// </summary>
        void AH(StringCollection errors)
        {
            if (TaxApplication.ProductVersion != ProductVersion.NETFILE)
            {
                bool IsEFile = Nzero(GetValue(global::A.MU.R(372), global::A.MU.R(381)));
                string statusCode = GetString(global::A.MU.R(5331), global::A.MU.R(5350));
                // The bankruptcy and deceased messages apply only when the status code is exactly
                // two characters and differs from the given value.
                if ((statusCode.Length == 2) && (!statusCode.Equals(global::A.MU.R(600))))
                {
                    if (engMgr.IsBankrupt)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.AltBankrupt));
                    }

                    if (engMgr.IsDeceased)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.AltDead));
                    }
                }

                // IsEFile is true when the value read above is nonzero.
                if (IsEFile)
                {
                    // The null test comes first so that DiscounterNumber is read only when
                    // settings exist. Any length other than 8, empty included, adds
                    // DiscountNumbEmpty.
                    if ((TaxApplication.EfileSettings == null) || (TaxApplication.EfileSettings.DiscounterNumber.Length != 8))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.DiscountNumbEmpty));
                    }
                    
                    // Checks only the lengths of the three date parts (4, 2 and 2 characters), not
                    // their values.
                    if ((GetString(global::A.MU.R(372), global::A.MU.R(1533)).Length != 4)//Year
                        || (GetString(global::A.MU.R(372), global::A.MU.R(1546)).Length != 2)//Month
                        || GetString(global::A.MU.R(372), global::A.MU.R(1559)).Length != 2)//Day
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.DiscountSignDt));
                    }
                }
            }
        }
	}
}
