/*
 * Validates a tax return before electronic filing by appending error messages to a
 * StringCollection. ValidateForNetfile chooses either the QC error list or the ordinary error list
 * held by this processor. It runs a fixed series of check helpers on that list, then adds inline
 * cross-checks over slips, dependants, provincial rules and paired T4/RL1 rows, and returns the
 * same collection it appended to. For returns not marked bankrupt, it also copies in the
 * NetfileErrors of other processors from engMgr that hold SFD records. isDividendBelowOneDollar
 * and GetCountryError are row-level helpers, and GetFormErrors sends a form name to a federal or a
 * provincial error lookup.
 */
namespace ZenleRex.TaxEngine2021
{
	using System;
	using System.Data;
	using System.Collections.Specialized; 
	using ZenleRex;
	using static ZenleRex.TaxEngine2021.TaxDataRep;

	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
        /// <summary>
        /// Returns the processor's own collection rather than a new one, and nothing here clears
        /// it. Errors collect in NetfileQCErrors when forQC is true and in NetfileErrors otherwise.
        /// When engMgr.IsBankrupt, it returns right after the T4 checks and skips the SFD, UC,
        /// disability, dividend, T5013 and COVID checks.
        /// </summary>
        public StringCollection ValidateForNetfile(bool forQC) {
            StringCollection list = this.NetfileErrors;
            if (forQC)
            {
                list = this.NetfileQCErrors;
            }
            else
            {
                list = this.NetfileErrors;
            }

            // addCommonErrors is the only step given forQC; each helper after it receives just the
            // list.
            addCommonErrors(list, forQC);

            // These helpers run in this fixed order and all append to the same list, so the order
            // of messages follows this sequence.
            checkT5008 (list);
            checkT5 (list);
            checkNetfile(list);
            check4 (list);
            checkT1 (list);
            checkT1_1 (list);
            check3 (list);

            check29(list);
            check29_2(list);
            check34(list);
            check38(list);
            check8(list);
            check61(list);
            check31_2_32_34(list);

            check11(list);
            check13(list);
            check15(list);
            check44(list);
            check25(list);
            check32(list);

            check76(list);
            
            checkT4E(list);
            checkT5E(list);
            checkRemainingSlips(list);

            // IsDeadTaxtIndNull guards StartsWith against a null value. isReachedA is any non-zero
            // L52080. isFully is non-zero but not greater than 1 per DblGreater, so 0.5 or 1 gives
            // true and 1.5 gives false.
            bool isDeceased = !Netfile.IsDeadTaxtIndNull() && Netfile.DeadTaxtInd.StartsWith(global::A.MU.R(899));
            bool isReachedA = Nzero(Netfile.L52080);
            bool isFully = Nzero (Netfile.L52080) && !DblGreater (Netfile.L52080, 1);

            bool isEligible = checkIfAmountIsGreaterThanLimit(); 

            // Only the first matching arm adds a message. If either flag is set while
            // engMgr.IsDeceased is false, MSG1 wins whatever the eligibility. Trace for deceased,
            // L52080 zero and eligible: arms 2 to 4 fail, the isFully arm fails because isFully
            // needs a non-zero L52080, and the last arm adds MSG5.
            if ((isDeceased || isReachedA) && !engMgr.IsDeceased) {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.SubSect104_13_4Elct_MSG1));
            } else if (isDeceased && isReachedA  && isEligible) {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.SubSect104_13_4Elct_MSG2));
            } else if (isDeceased && !isReachedA  && !isEligible) {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.SubSect104_13_4Elct_MSG3));
            } else if (!isDeceased && isReachedA  && !isEligible) {
                list.Add(TaxEngineNLS.ErrorMessage(MSGID.SubSect104_13_4Elct_MSG4));
            } else if (isDeceased && isFully) {
				list.Add(TaxEngineNLS.ErrorMessage (MSGID.SubSect104_13_4Elct_MSG5));
			} else if (isDeceased && !isReachedA) {
				list.Add(TaxEngineNLS.ErrorMessage (MSGID.SubSect104_13_4Elct_MSG5));
			}

            string provSymbol = engMgr.ProvSymbol;

            // When L80000 on form R(3395) is non-zero, the province must equal one of four
            // symbols. The nested ifs act as an AND of four inequalities, so T2043_NoValidProv is
            // added only when the province matches none of them.
            double L80000 = GetValue(global::A.MU.R(3395), global::A.MU.R(3406));
            if (Nzero (L80000)) {
                if (!provSymbol.Equals (global::A.MU.R(3419)))
                    if (!provSymbol.Equals (global::A.MU.R(595)))
                        if (!provSymbol.Equals (global::A.MU.R(3424)))
                            if (!provSymbol.Equals (global::A.MU.R(3429)))
                                list.Add (TaxEngineNLS.ErrorMessage (MSGID.T2043_NoValidProv));
            }
            // T2043_NoFarm is added only when this field is non-zero and both userIncome.Line141
            // and Line168 are zero dollars.
            if (Nzero (GetValue(global::A.MU.R(3395), global::A.MU.R(3434)))) 
                if (ZeroDol (userIncome.Line141))
                    if (ZeroDol (userIncome.Line168))
                        list.Add (TaxEngineNLS.ErrorMessage (MSGID.T2043_NoFarm));


            // Looks at T5008 rows whose Line13 is non-empty and, trimmed and upper-cased, differs
            // from R(3447). Rows that have a non-zero ExRate are skipped by continue. The rest are
            // joined as one-based positions (Seq + 1) with separator R(256), so at most one
            // TSlips_Req_ExchRate error is added for the table. For example, Seq 0 and 2 without
            // rates give entries 1 and 3.
            if (engMgr.DataCache.T5008 != null) {
                if (engMgr.DataCache.T5008.Rows.Count > 0) {
					string message = "";
                    foreach (T5008Row row in engMgr.DataCache.T5008.Rows) {
                        if (!row.IsLine13Null ()) {
                            if (row.Line13.Length != 0) {
                                if (!row.Line13.Trim ().ToUpper ().Equals (global::A.MU.R(3447))) {
                                    if (!row.IsExRateNull ()) {
                                        if (!Zero (row.ExRate)) {
                                            continue;
                                        }
                                    }
                                    if (message.Length != 0)
                                        message += global::A.MU.R(256);
                                    message = message + global::A.MU.R(3454) + Convert.ToString (row.Seq + 1) + global::A.MU.R(2276);
                                }
                            }
                        }
                    }
					if (message.Length != 0)
						list.Add (TaxEngineNLS.ErrorMessage3 (MSGID.TSlips_Req_ExchRate, global::A.MU.R(3467), global::A.MU.R(3478), message));

				}
			}

            // The same scan for T5 slips, keyed on Line27, builds its own single message.
            if (engMgr.DataCache.T5 != null) {
                if (engMgr.DataCache.T5.Rows.Count > 0) {
					string message = "";
                    foreach (T5Row row in engMgr.DataCache.T5.Rows) {
                        if (!row.IsLine27Null ()) {
                            if (row.Line27.Length != 0) {
                                if (!row.Line27.Trim ().ToUpper ().Equals (global::A.MU.R(3447))) {
                                    if (!row.IsExRateNull ()) {
                                        if (!Zero (row.ExRate)) {
                                            continue;
                                        }
                                    }
                                    if (message.Length != 0)
                                        message += global::A.MU.R(256);
                                    message = message + global::A.MU.R(3483) + Convert.ToString (row.Seq + 1) + global::A.MU.R(2276);
                                }
                            }
                        }
                    }
					if (message.Length != 0)
						list.Add (TaxEngineNLS.ErrorMessage3 (MSGID.TSlips_Req_ExchRate, global::A.MU.R(3490), global::A.MU.R(3495), message));

				}
			}

			if (engMgr.IsLinkedReturns) {
				double inclusion = 0;
				double nonInclusion = 0;
				double claimed = 0;
				double transferred = 0;
                foreach (DependantRow row in engMgr.DataCache.Dependant.Rows) {
					if (!row.IsdobNull ()) {
						if (row.dob.Length == 8) {
							int year = Convert.ToInt32 (row.dob.Substring (0, 4));
							if (!row.IsinfirmNull ()) {
								if (row.infirm.Equals (global::A.MU.R(395)) && (2021 - year) <= 18) {
									inclusion += 1500;
									nonInclusion += 1000;
									continue;
								}
							}
							if ((2021 - year) <= 16) {
								inclusion += 1000;
								nonInclusion += 500;
							}
						}
					}
					if (!row.IsTuiTrNull ())
						claimed += row.TuiTr;
					if (!row.IsTuiTr_pNull ())
						transferred += row.TuiTr_p;
				}

			}


            // ERROR_7 is added when the R(3500) field is non-zero but GetValue2 on form R(40) at
            // index 6 is zero.
            if (Nzero (GetValue(global::A.MU.R(3500), global::A.MU.R(3515)))) {
                if (Zero (engMgr.GetValue2(global::A.MU.R(40), global::A.MU.R(3528), 6)))
                    list.Add (TaxEngineNLS.ErrorMessage (MSGID.ERROR_7));
            }

            // Each of these four checks adds F5013L24 when its multi-value field is negative. The
            // last two read the same field R(3621) from different tables.
            if (GetMultiValue(global::A.MU.R(29), global::A.MU.R(3539)) < 0) {
                list.Add (TaxEngineNLS.ErrorMessage2 (MSGID.F5013L24, global::A.MU.R(3552), global::A.MU.R(29)));
            }
            if (GetMultiValue(global::A.MU.R(3557), global::A.MU.R(3576)) < 0) {
                list.Add (TaxEngineNLS.ErrorMessage2 (MSGID.F5013L24, global::A.MU.R(251), global::A.MU.R(3589)));
            }
            if (GetMultiValue(global::A.MU.R(3600), global::A.MU.R(3621)) < 0) {
                list.Add (TaxEngineNLS.ErrorMessage2 (MSGID.F5013L24, global::A.MU.R(3634), global::A.MU.R(3639)));
            }
            if (GetMultiValue(global::A.MU.R(3656), global::A.MU.R(3621)) < 0) {
                list.Add (TaxEngineNLS.ErrorMessage2 (MSGID.F5013L24, global::A.MU.R(3634), global::A.MU.R(3669)));
            }

            // Walks the federal netfile rule table and skips rows whose R(3674) field name is
            // empty. R(3700) equal to R(3721) selects GetMultiValue instead of GetValue. The
            // amount is rounded to cents before it is tested.
            foreach (TaxRow row in GetFedNetFileTable().Rows) {
                if (row[global::A.MU.R(3674)].ToString().Length != 0) {
                    double fValue;
                    string checkType = row[global::A.MU.R(3681)].ToString();
                    if (checkType == global::A.MU.R(3690)) {
                            if (row[global::A.MU.R(3700)].Equals(global::A.MU.R(3721)))
                                fValue = GetMultiValue (row[global::A.MU.R(3730)].ToString(), row[global::A.MU.R(3674)].ToString());
                            else
                                fValue = GetValue (row[global::A.MU.R(3730)].ToString(), row[global::A.MU.R(3674)].ToString());
                            fValue = Math.Round(fValue, 2);
                            // In this check type the int cast truncates toward zero, so -0.40
                            // becomes 0 and is not reported. -1.25 becomes -1 and is reported
                            // unless CanBeNegative allows that line.
                            if (!((int)fValue == 0 || !(fValue < 0 ) || CanBeNegative(row[global::A.MU.R(3741)].ToString())))
                                list.Add(TaxEngineNLS.ErrorMessage1(MSGID.NegativeAmountLine2, row[global::A.MU.R(3741)].ToString()));
                    } else if (checkType == global::A.MU.R(3693)) {
                            if (row[global::A.MU.R(3700)].Equals(global::A.MU.R(3721)))
                                fValue = GetMultiValue (row[global::A.MU.R(3730)].ToString(), row[global::A.MU.R(3674)].ToString());
                            else
                                fValue = GetValue (row[global::A.MU.R(3730)].ToString(), row[global::A.MU.R(3674)].ToString());
                            fValue = Math.Round(fValue, 2);
                            // This type reports any negative amount that Nzero treats as non-zero.
                            // So -0.40 is reported here unless the line may be negative.
                            if (Nzero(fValue) && fValue < 0) { 
                                if (!CanBeNegative(row[global::A.MU.R(3741)].ToString())) 
                                    list.Add(TaxEngineNLS.ErrorMessage1(MSGID.NegativeAmountLine2, row[global::A.MU.R(3741)].ToString()));
                            }
                    }
                }
            }

			// ERROR_10_16 is added when the R(3769) amount is zero but the integer field R(3782)
			// in the same table is non-zero.
			if (Zero (GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3769)))) {
                if (GetMultiInt(global::A.MU.R(3752), global::A.MU.R(3782)) != 0)
                    list.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_10_16));
			}
			// The same rule for the pair R(3795) and R(3621) adds ERROR_10_14.
			if (Zero (GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3795)))) {
                if (GetMultiInt(global::A.MU.R(3752), global::A.MU.R(3621)) != 0)
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.ERROR_10_14));
			}

			// dependents
            foreach (DependantRow depRow in engMgr.DataCache.Dependant.Rows) {
                // Names that are blank or start with R(102) are ignored. The break means only the
                // first dependant with a missing dob, or one that is not eight characters, is
                // reported.
                if (!depRow.IsfnameNull()) {
                    if (depRow.fname.Trim().Length != 0 && !depRow.fname.StartsWith(global::A.MU.R(102))) {
                        if (depRow.IsdobNull() || depRow.dob.Length != 8) {
                            list.Add(TaxEngineNLS.ErrorMessage1(MSGID.DEP_DOB_NOT, depRow.fname));
                            break;
                        }
                    }
                }
            }


            // The converse of the first check above: a non-zero R(3769) amount with a zero R(3782)
            // adds ERROR_13_B14.
            if (GetMultiInt(global::A.MU.R(3752), global::A.MU.R(3782)) == 0) {
                if (Nzero(GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3769)))) {
                    list.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_13_B14));
                }
            }
			// fed sums four fields of table R(3808). T4EB14_INVALID is added when that table's
			// R(3769) amount is less than fed per DblLess.
			double fed = GetMultiValue(global::A.MU.R(3808), global::A.MU.R(3823));
			fed = fed + GetMultiValue(global::A.MU.R(3808), global::A.MU.R(3836));
			fed = fed + GetMultiValue(global::A.MU.R(3808), global::A.MU.R(3849));
			fed = fed + GetMultiValue(global::A.MU.R(3808), global::A.MU.R(3862));

            if (DblLess( GetMultiValue(global::A.MU.R(3808), global::A.MU.R(3769)),fed)) {
				list.Add (TaxEngineNLS.ErrorMessage (MSGID.T4EB14_INVALID));
			}
			// prov and pension are compared only when either of the first two R(3901) strings
			// starts with R(899).
			double prov = GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3515));
			double pension = GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3769));
			pension = pension + GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3823));
			pension = pension + GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3795));
			pension = pension + GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3836));
			pension = pension + GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3875));
			pension = pension + GetMultiValue(global::A.MU.R(3752), global::A.MU.R(3888));
            if (engMgr.GetString (global::A.MU.R(3752), global::A.MU.R(3901), 0).StartsWith (global::A.MU.R(899)) || engMgr.GetString (global::A.MU.R(3752), global::A.MU.R(3901), 1).StartsWith (global::A.MU.R(899))) {
				// Both the truncated values and DblGreater must show prov below pension. For
				// example, prov 100.40 and pension 100.90 both truncate to 100, so no error is
				// added, while prov 99 and pension 100.90 give ERROR_14. A zero pension with a
				// non-zero prov also gives ERROR_14.
				if (((int)prov < (int)pension && DblGreater (pension, prov)) ||  (Zero (pension) && Nzero (prov))) {
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.ERROR_14));
				}
			}

			// Outside province R(1163), ERROR_31 is added when R(3919) has dollars but R(3930) has
			// none.
			if (!ProvSymbol.Equals (global::A.MU.R(1163))) {
                if (NzeroDol(GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3919))))
                {
                    if (ZeroDol(GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3930))))
						list.Add (TaxEngineNLS.ErrorMessage (MSGID.ERROR_31));
				}
                // When both R(3919) and R(3930) are non-zero, ERROR_32 is added if R(3919) exceeds
                // R(3930) plus R(3941).
                if (Nzero(GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3919))))
                {
                    if (Nzero(GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3930))))
                    {
                        if (DblGreater(GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3919)),
							GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3930)) +
                            GetMultiValue(global::A.MU.R(3912), global::A.MU.R(3941))))
                        {

                            list.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_32));
                        }
					}
				}
			
			} else {

				// For province R(1163), each T4 row is paired with the first RL1 row that has the
				// same Seq. Unpaired T4 rows are skipped. Any exception ends the remaining
				// pairings without adding an error.
				try {
					// T4's for Quebec

					DataTable dt = engMgr.FindTable (global::A.MU.R(1130));
					DataTable rl1s = engMgr.FindTable (global::A.MU.R(3912));
					int total = dt.Rows.Count;
					for (int i = 0; i < total; i++) {
						T4Row row = dt.Rows [i] as T4Row;
						RL1Row rl1 = null;
						for (int y = 0; y < engMgr.DataCache.RL1.Rows.Count; y++) {
							RL1Row r = engMgr.DataCache.RL1.Rows [y] as RL1Row;
							if (r.Seq == row.Seq) {
								rl1 = r;
								break;
							}

						}
						if (rl1 != null) {
							if (!row.IsLine10Null ()) {
								// Only T4s whose Line10 maps to R(1163) are compared. A null
								// indicator counts as an empty string. A mismatch is reported only
								// if one side starts with R(899), using the one-based RL1 number.
								string province = ProvicialSymbol (row.Line10.ToString ());
								if (province.Equals (global::A.MU.R(1163))) {
									string rl1Val = (!rl1.IsLineG_1Null ()) ? rl1.LineG_1 : "";
									string t4Val = (!row.IsLine28_1Null ()) ? row.Line28_1 : "";

									if (!rl1Val.Equals (t4Val)) {
										if (rl1Val.StartsWith (global::A.MU.R(899)) || t4Val.StartsWith (global::A.MU.R(899))) {
											list.Add (TaxEngineNLS.ErrorMessage1 (MSGID.T4RL1_LineG_1, Convert.ToString (rl1.Seq + 1)));
										}
									}
									rl1Val = (!rl1.IsLineI_1Null ()) ? rl1.LineI_1 : "";
									t4Val = (!row.IsLine28_3Null ()) ? row.Line28_3 : "";

									if (!rl1Val.Equals (t4Val)) {
										if (rl1Val.StartsWith (global::A.MU.R(899)) || t4Val.StartsWith (global::A.MU.R(899))) {
											list.Add (TaxEngineNLS.ErrorMessage1 (MSGID.T4RL1_LineI_1, Convert.ToString (rl1.Seq + 1)));
										}
									}
								}

							}
						}
					}
				} catch (Exception) {
				}
			}
			// ERROR_34 is added for province R(3424) when both P428.Line14 and the R(3952) value
			// have dollars.
			if (ProvSymbol.Equals (global::A.MU.R(3424))) {
				if (NzeroDol (P428.Line14)) {
					if (NzeroDol (GetValue (global::A.MU.R(3952), global::A.MU.R(3959)))) {
						list.Add (TaxEngineNLS.ErrorMessage (MSGID.ERROR_34));
					}
				}
			}
            // For either of these two provinces, ERROR_35 is added when P428.Line53 and Line51 are
            // both non-zero.
            if (ProvSymbol.Equals(global::A.MU.R(3970)) || ProvSymbol.Equals(global::A.MU.R(3975))) {
                if (Nzero(P428.Line53)) {
                    if (Nzero(P428.Line51)) {
                        list.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_35));
                    }
                }
            }

            // For these four provinces, the three P479 strings must all be empty in two cases.
            // L5527 equal to 1 triggers ERROR_54, and a false IsMariedNo5522 triggers
            // F6089_not_married; both messages can be added.
            if (ProvSymbol.Equals(global::A.MU.R(3419)) || ProvSymbol.Equals(global::A.MU.R(595)) || ProvSymbol.Equals(global::A.MU.R(812)) || ProvSymbol.Equals(global::A.MU.R(3975))) {
                if (Netfile.L5527 == 1) {
                    if (GetString (P479, global::A.MU.R(3980)).Length != 0 || GetString (P479, global::A.MU.R(3991)).Length != 0 || GetString (P479, global::A.MU.R(4002)).Length != 0)
                    {
                        list.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_54));
                    }
                }

                if (!IsMariedNo5522)
                {
                    if (GetString(P479, global::A.MU.R(3980)).Length != 0 || GetString(P479, global::A.MU.R(3991)).Length != 0 || GetString(P479, global::A.MU.R(4002)).Length != 0)
                    {
                        list.Add(TaxEngineNLS.ErrorMessage(MSGID.F6089_not_married));
                    }

                }
            }

            

            
			// One pass over the T4 table sets flags, and the messages come after the loop, so each
			// is added at most once. Each row has its own try, so a failing row is skipped and the
			// scan goes on.
			DataTable table = engMgr.FindTable (global::A.MU.R(1130));
			bool t4Found81 = false;
			bool t4Found14 = false;
			bool t4Found11 = false;
			bool t4c11MultiProves = true;
			bool t4c11Found14 = false;
			bool box17NonQc = false;
			int t4c11Row = -1;
			if (table != null) {
				for (int y = 0; y < table.Rows.Count; y++) {
					try {
						T4Row row = table.Rows [y] as T4Row;

						if (row != null) {
							// When L5548 or L5549 is non-zero, a T4 with a box 14, 16 or 17 amount
							// but no Line10 clears t4c11MultiProves. t4c11Row keeps the last such
							// index, which is reported one-based.
							if (Nzero (Netfile.L5548) || Nzero (Netfile.L5549)) {
								if ((!row.IsLine14Null () && Nzero (row.Line14)) || (!row.IsLine16Null () && Nzero (row.Line16))
								    || (!row.IsLine17Null () && Nzero (row.Line17))) {
									if (row.IsLine10Null () || row.Line10.Length == 0) {
										t4c11MultiProves = false;
										t4c11Row = y;
									}
								}
							}
						}

                        // Code 11 rows with a zero R(1135) set t4Found81. Other code 11 rows set
                        // t4Found11, and also t4c11Found14 when R(3769) is non-zero.
                        int code = Convert.ToInt32 (table.Rows [y] [global::A.MU.R(4013)]);
						if (code == 11) {
							if (Zero ((double)table.Rows [y] [global::A.MU.R(1135)])) {
								t4Found81 = true;
							} else {
								t4Found11 = true;
								if (Nzero ((double)table.Rows [y] [global::A.MU.R(3769)])) {
									t4c11Found14 = true;
								}
							}
						}


                        // The guard latches t4Found14 once any coded row has a non-zero R(3875),
                        // so later rows cannot reset it to false.
                        if (code != 0) {
                            if (!t4Found14) {
                                t4Found14 = Nzero((double)table.Rows[y][global::A.MU.R(3875)]);
							}
						}
						// box17NonQc is set by a non-zero Line17 with no Line10, or with a Line10
						// that maps to a province other than R(1163).
						if (!row.IsLine17Null ()) {
							if (Nzero (row.Line17)) {
								if (row.IsLine10Null () || !ProvicialSymbol (row.Line10.ToString ()).Equals (global::A.MU.R(1163))) {
									box17NonQc = true;
								}
							}
						}

					} catch (Exception) {
					}
				}

				if (t4Found81) {
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.T4L81Missing));
				}

				if (t4c11Found14) {
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.T4C11L14Extra));
				}
                // F5355Missing needs all three conditions: the latched flag, a checked R(4035) box
                // and a zero R(4046).
                if (t4Found14)
                {
                    if (IsChecked(global::A.MU.R(4026), global::A.MU.R(4035)))
                    {
                        if (Zero(GetValue(global::A.MU.R(4026), global::A.MU.R(4046))))
                        {
                            list.Add(TaxEngineNLS.ErrorMessage(MSGID.F5355Missing));
                        }
                    }
                }



				if (!t4c11MultiProves) {
					list.Add (TaxEngineNLS.ErrorMessage1 (MSGID.F5548_5549_Prov, Convert.ToString (t4c11Row + 1)));
				}
				if (box17NonQc) {
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.Box17SetNonQC));
				}
			}

			// A bankrupt return leaves here with only the messages gathered so far.
			if (engMgr.IsBankrupt) {
				return list;
			}
			// An UC value above 12 adds ERROR_57 carrying that value.
			int months = UC;
			bool isSfd = false;
			bool sfdError = false;



			if (months > 12) {
				list.Add (TaxEngineNLS.ErrorMessage1 (MSGID.ERROR_57, Convert.ToString (months)));
			}

			// The 30 R(40) processors (indexes 0 to 29) are the only ones that set sfdError. The
			// R(55) and R(14) processors below set only isSfd. All of them copy NetfileErrors,
			// even when forQC is true.
			for (int i = 0; i <= 29; i++) {
				TaxFormProcessor proc = engMgr.GetProcessor (global::A.MU.R(40), i);
				if (proc != null && proc.HasSFDRecords) {
					isSfd = true;
					sfdError = true;
					foreach (string error in proc.NetfileErrors) {
						list.Add (error);
					}


				}
			}
			for (int i = 0; i < 6; i++) {
				TaxFormProcessor proc = engMgr.GetProcessor (global::A.MU.R(55), i);
				if (proc != null) {
					if (proc.HasSFDRecords) {
						isSfd = true;
						foreach (string error in proc.NetfileErrors) {
							list.Add (error);
						}
					}

				}
			}

			TaxFormProcessor p47 = engMgr.GetProcessor (global::A.MU.R(14), 0);

			if (p47 != null) {
				if (p47.HasSFDRecords) {
					isSfd = true;
					foreach (string error in p47.NetfileErrors) {
						list.Add (error);
					}
				}

			}


			// checkSfdSlips runs whether or not any SFD processor was found.
			checkSfdSlips (list);


			// SelfProvMissing is added when any processor had SFD records and the R(4061) value in
			// userInfo is empty.
			if (isSfd) {
				if (GetString(userInfo, global::A.MU.R(4061)).Length == 0) {
					list.Add (TaxEngineNLS.ErrorMessage (MSGID.SelfProvMissing));
				}

			}

			// T4box81SfdError is added when some code 11 T4 had a non-zero R(1135) but no R(40)
			// processor had SFD records.
			if (!sfdError && t4Found11) {
				list.Add (TaxEngineNLS.ErrorMessage(MSGID.T4box81SfdError));
			}


			checkDisabilty (list);
			checkT47_1(list);

			// Scans T5, then UserT3, then T5013, and stops at the first row that
			// isDividendBelowOneDollar flags. The assignment inside the condition keeps found true
			// after break, so at most one DividEntryError is added. An exception ends the search
			// without adding a message.
			try {
				T5DataTable t5 = engMgr.DataCache.T5;
				bool found = false;
				string entryError = "";
				foreach (DataRow row in t5.Rows) {
					if ((found = isDividendBelowOneDollar (row, global::A.MU.R(4076)
							, global::A.MU.R(3576), global::A.MU.R(3490),global::A.MU.R(4089), global::A.MU.R(251), out entryError)) ||
					    (found = isDividendBelowOneDollar (row, global::A.MU.R(3539), global::A.MU.R(4094),
							global::A.MU.R(3490),global::A.MU.R(3552), global::A.MU.R(4107), out entryError))) {
						break;
					}
				}
				if (!found) {
					foreach (DataRow row in engMgr.DataCache.UserT3.Rows) {
						if ((found = isDividendBelowOneDollar (row, global::A.MU.R(3782), global::A.MU.R(4112),
								global::A.MU.R(3669),global::A.MU.R(4125), global::A.MU.R(4130), out entryError)) ||
						    (found = isDividendBelowOneDollar (row, global::A.MU.R(4135), global::A.MU.R(4148),
								global::A.MU.R(3669),global::A.MU.R(4161), global::A.MU.R(4166), out entryError))) {
							break;
						}
					}
				}
				if (!found) {
					foreach (DataRow row in engMgr.DataCache.T5013.Rows) {
						if ((found = isDividendBelowOneDollar (row, global::A.MU.R(1286),
								global::A.MU.R(4171), global::A.MU.R(29),global::A.MU.R(4184), global::A.MU.R(4191), out entryError)))
							break;
					}

				}
				if (found) {
					list.Add (entryError);
				}

			} catch (Exception) {

			}

			// T5013L156 is added once, for the first row that passes the filter with |Line156| >
			// |Line70|. For example, Line70 10 and Line156 -20 is reported. Line70 0 and Line156
			// -5 fails both filter terms and is skipped.
			foreach (T5013Row row in engMgr.DataCache.T5013.Rows) {
				if (!Zero (row.Line70) || !DblLess (row.Line156, 0)) {
					if (Math.Abs (row.Line156) > Math.Abs (row.Line70)) {
						list.Add (TaxEngineNLS.ErrorMessage (MSGID.T5013L156));
						break;
					}
				}
			}

            checkCovidInformation (list);

			return list;

		}

		/// <summary>
		/// Flags a row whose colName amount exceeds 1 while colField is null or DblEqual to zero.
		/// For example, amount 5.00, a null field and R(3374) sequence 2 return true with row
		/// number 3. An amount of exactly 1 returns false, with entryError empty.
		/// </summary>
		private bool isDividendBelowOneDollar (DataRow row, string colName, string colField,
												string tname, string tableName, string colEntry, out string entryError)
		{
			double e = 0;
			if (!row.IsNull (colName)) {
				e = (double)row [colName];
			}
			if (e > 1) {
				e = 0;
				bool isNull = row.IsNull (colField);
					
				if (!isNull) {
					e = (double)row [colField];
				}
				if (isNull || DblEqual (e, 0)) {
					// The message is built from tname, the one-based sequence, tableName and
					// colEntry.
					int seq = (int)row [global::A.MU.R(3374)] + 1;
					string str = tname + global::A.MU.R(2273) + seq.ToString () + global::A.MU.R(2276);
					entryError = TaxEngineNLS.ErrorMessage3 (MSGID.DividEntryError, str, tableName, colEntry);
					return true;
				}
			}
			entryError = "";
			return false;

		}

        /// <summary>
        /// Returns one string listing rows whose colName amount is at least 1 and whose colNameT
        /// amount is above 0 after scaling. Each row is listed as tname plus its one-based R(3374)
        /// sequence. A null dt returns an empty string.
        /// </summary>
        protected string GetCountryError (DataTable dt, string colName, string colNameT, string tname)
        {
            double val = 1.0;
            string errors = "";
            if (dt == null) {
				return errors;
			}
            // An exception stops the scan and returns the rows gathered so far.
            try {
                foreach (DataRow row in dt.Rows) {

                    // Rows with a non-empty R(4198) value are not checked.
                    if (!row.IsNull (global::A.MU.R(4198)) && ((string)row [global::A.MU.R(4198)]).Length > 0) {
                        continue;
                    }
                    // The weight is reset for each row. Tables named R(4209) or R(29) always use
                    // the full weight of 1.
                    val = 1.0;
                    if (!dt.TableName.Equals (global::A.MU.R(4209)) && !dt.TableName.Equals (global::A.MU.R(29))) {


                        if (!row.IsNull (global::A.MU.R(4226))) {
                            // R(4226) is a percentage. For example, 25 gives 0.25, so 8.00 scales
                            // to 2.00 and is listed, while 2.00 scales to 0.50 and is not.
                            val = (double)row [global::A.MU.R(4226)] / 100;
                        }


                        // A negative weight becomes 0 and excludes the row. A zero weight, or one
                        // above 1, becomes 1 so the full amount is used.
                        if (val < 0) {
                            val = 0;
                        } else if (DblPercEqual (val, 0) || val > 1) {
                            val = 1;
                        }
                    }

                    if (!row.IsNull (colName) && !row.IsNull (colNameT)) {
                        double pValue = (double)row [colName] * val;
                        double fValue = (double)row [colNameT] * val;

                        if (pValue >= 1 && fValue > 0) {
                            int seq = (int)row [global::A.MU.R(3374)] + 1;
                            errors = errors + tname + global::A.MU.R(4235) + Convert.ToString (seq) + global::A.MU.R(4238);
                        }
                    }
                }
            } catch (Exception) {
                
            }
            return errors;
        }


        /// <summary>
        /// When isFed is true the form name goes to JI; otherwise it goes to
        /// GetProvincialFormErrors.
        /// </summary>
        public StringCollection GetFormErrors(string formName, bool isFed) {
            if (isFed)
                return JI(formName);
            else
                return GetProvincialFormErrors(formName);
        }

    }
}
