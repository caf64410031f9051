/*
 * Runs consistency checks on one return's cached form rows and field values, and adds localized
 * error messages to a StringCollection supplied by the caller. Most checks read the row at rowId
 * from engMgr.DataCache, or fetch single fields by key through GetValue, GetInt, GetString and
 * IsChecked. When returns are linked, several checks also read the spouse's return through engMgr.
 * No method clears the collection, so messages build up across calls in the order the checks run.
 * YE runs five of the builders in a fixed sequence, which fixes the order of their messages.
 */
using System;
using System.Data;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
		/// <summary>
		/// Checks paired foreign tax and income amounts on three slots in each of two sections,
		/// then gathers country errors from several slip tables into one message per section. A
		/// section's prefix is chosen by form language and labels every message raised for that
		/// section.
		/// </summary>
		private void ForeignTax(StringCollection e)
		{
			string prefix;
			string error;

			TaxDataRep.T2209Row T2209Row = engMgr.DataCache.T2209[rowId] as TaxDataRep.T2209Row;

			// IF T2209 FTC INCOME IS NULL BUT TAX IS SET
			prefix = global::A.MU.R(5357);
			// The default prefix stays unless the form language is French. Section A messages
			// reuse it until it is reassigned for Section B.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
			{
				prefix = global::A.MU.R(5382);
			}

			// One message covers all three slots. For example, ForTcn2 = 50 with ForIcn2 = 0
			// raises ForeignTaxNoInc once, even if other slots fail as well.
			if (((Nzero(T2209Row.ForTcn1) && Zero(T2209Row.ForIcn1))
					|| (Nzero(T2209Row.ForTcn2) && Zero(T2209Row.ForIcn2))
					|| (Nzero(T2209Row.ForTcn3) && Zero(T2209Row.ForIcn3))))
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignTaxNoInc, global::A.MU.R(5433), prefix));
			}

			// IF T2209 INCOME SET BUT TAX IS NULL

			if ((Zero(T2209Row.ForTcn1N) && Nzero(T2209Row.ForIcn1))
				|| (Zero(T2209Row.ForTcn2N) && Nzero(T2209Row.ForIcn2))
				|| (Zero(T2209Row.ForTcn3N) && Nzero(T2209Row.ForIcn3)))
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignIncNoTax, global::A.MU.R(5433), prefix));
			}

			// T2209_TslipInError is a member string. Any non-empty content is passed as the
			// message detail in place of the fixed text used above.
			if (T2209_TslipInError.Length > 0)
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignTaxNoInc, T2209_TslipInError, prefix));
			}

			// IF T2209 INCOME NOT SET, BUT TAX IS SET ON T3, 5, 101, 101P, R101R3, Old R105R3, T5013
			String countryError = "";
			// GetCountryError returns text when it finds a problem; a non-empty result is appended
			// here. Appending lets all slip sources share one ForeignTslipTaxNoCountry2 message,
			// and the call order sets the order of the text. UserT3 is queried twice, with
			// different first keys.
			error = GetCountryError(engMgr.DataCache.UserT3, global::A.MU.R(4094), global::A.MU.R(5444), global::A.MU.R(3669));

			if (error.Length > 0)
			{
				countryError += error;
			}
			
			error = GetCountryError(engMgr.DataCache.UserT3, global::A.MU.R(5457), global::A.MU.R(5444), global::A.MU.R(3669));

			if (error.Length > 0)
			{
				countryError += error;
			}

			error = GetCountryError(engMgr.DataCache.T5, global::A.MU.R(3823), global::A.MU.R(3795), global::A.MU.R(3490));

			if (error.Length > 0)
			{
				countryError += error;
			}

			error = GetCountryError(engMgr.DataCache.UserT4PS, global::A.MU.R(5474), global::A.MU.R(5487), global::A.MU.R(5500));

			if (error.Length > 0)
			{
				countryError += error;
			}

			error = GetCountryError(engMgr.DataCache.T5013, global::A.MU.R(5509), global::A.MU.R(1135), global::A.MU.R(29));

			if (error.Length > 0)
			{
				countryError += error;
			}

			if (countryError.Length > 0)
			{
				// The arguments here are prefix, then detail, which is the reverse of the
				// ErrorMessage2 calls above.
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignTslipTaxNoCountry2, prefix, countryError));
			}

			// SECTION B

			prefix = global::A.MU.R(5522);
			// Switches the label for the Section B checks that follow.
			if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
			{
				prefix = global::A.MU.R(5539);
			}

			// IF T2209 INCOME IS NULL BUT SECTION B TAX IS SET

			if (((Nzero(T2209Row.ForBTcn1) && Zero(T2209Row.ForBIcn1))
					|| (Nzero(T2209Row.ForBTcn2) && Zero(T2209Row.ForBIcn2))
					|| (Nzero(T2209Row.ForBTcn3) && Zero(T2209Row.ForBIcn3))))
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignTaxNoInc, global::A.MU.R(5433), prefix));
			}

			// IF T2209 INCOME SET BUT SECTION B TAX IS NULL

			if ((Zero(T2209Row.ForBTcn1) && Nzero(T2209Row.ForBIcn1))
				|| (Zero(T2209Row.ForBTcn2) && Nzero(T2209Row.ForBIcn2))
				|| (Zero(T2209Row.ForBTcn3) && Nzero(T2209Row.ForBIcn3)))
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignIncNoTax, global::A.MU.R(5433), prefix));
			}

			// IF T2209 INCOME NOT SET, BUT SECTION B TAX IS SET ON T3,R101B
			countryError = "";
			// countryError was reset just above so that Section A text is not repeated. Only
			// UserT3 is consulted for Section B.
			error = GetCountryError(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), global::A.MU.R(3669));

			if (error.Length > 0)
			{
				countryError += error;
			}
			
			if (countryError.Length > 0)
			{
				e.Add(TaxEngineNLS.ErrorMessage2(MSGID.ForeignTslipTaxNoCountry2, prefix, countryError));
			}
		}

		/// <summary>
		/// Validates the RC267 row at rowId. Each rule adds its own message, so one row can raise
		/// both.
		/// </summary>
		private void RC267CapitalGain(StringCollection e)
		{
			TaxDataRep.RC267Row RC267Row = engMgr.DataCache.RC267[rowId] as TaxDataRep.RC267Row;

			// Exclusive-or test: an error is raised when exactly one of L5124 and L5122 is zero.
			// L5124 = 100 with L5122 = 0 fails, while both zero or both non-zero passes.
			if (((!ZeroDol(RC267Row.L5124) && ZeroDol(RC267Row.L5122))
					|| (ZeroDol(RC267Row.L5124) && !ZeroDol(RC267Row.L5122))))
			{
				e.Add(TaxEngineNLS.ErrorMessage(MSGID.RC267_L5124_5122));
			}

			// A non-zero L5123 requires a non-zero L5124.
			if (!ZeroDol(RC267Row.L5123))
			{
				if (ZeroDol(RC267Row.L5124))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.RC267_L5123_5124));
				}
			}
		}

		/// <summary>
		/// A non-zero L5123 on the RC268 row requires a non-zero L5125.
		/// </summary>
		private void RC268CapitalGain(StringCollection e)
		{
			TaxDataRep.RC268Row RC268Row = engMgr.DataCache.RC268[rowId] as TaxDataRep.RC268Row;

			if (!ZeroDol(RC268Row.L5123))
			{
				if (ZeroDol(RC268Row.L5125))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.RC268_L5123_5125));
				}
			}
		}

		/// <summary>
		/// Validates the RC269 row at rowId. The same message id is raised from two places, each
		/// with a different detail string.
		/// </summary>
		private void RC269CapitalGain(StringCollection e)
		{
			TaxDataRep.RC269Row RC269Row = engMgr.DataCache.RC269[rowId] as TaxDataRep.RC269Row;

			// L5118 and L5119 must be both zero or both non-zero, and L5119 may not exceed L5118.
			// For example, L5118 = 500 with L5119 = 700 raises the error.
			if (((ZeroDol(RC269Row.L5118) && !ZeroDol(RC269Row.L5119))
						|| (!ZeroDol(RC269Row.L5118) && ZeroDol(RC269Row.L5119))
						|| (RC269Row.L5119 > RC269Row.L5118)))
			{
				e.Add(TaxEngineNLS.ErrorMessage(MSGID.RC269_L5118_L5119));
			}

			// When L5122 is zero, an error is raised if L5119 exceeds L5120 or if L5121 is
			// non-zero.
			if (ZeroDol(RC269Row.L5122))
			{
				if ((RC269Row.L5119 > RC269Row.L5120) || (!ZeroDol(RC269Row.L5121)))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.RC269_L5122_Zero));
				}
			}

			// A non-zero L5122 is flagged when L5119 and L5121 are both zero. The check for L5123
			// below uses the same condition and differs only in its detail string.
			if (!ZeroDol(RC269Row.L5122))
			{
				if (ZeroDol(RC269Row.L5119))
				{
					if (ZeroDol(RC269Row.L5121))
					{
						e.Add(TaxEngineNLS.ErrorMessage1(MSGID.RC269_L5122_L5123_NotZero, global::A.MU.R(5582)));
					}
				}
			}

			if (!ZeroDol(RC269Row.L5123))
			{
				if (ZeroDol(RC269Row.L5119) && ZeroDol(RC269Row.L5121))
				{
					e.Add(TaxEngineNLS.ErrorMessage1(MSGID.RC269_L5122_L5123_NotZero, global::A.MU.R(5591)));
				}
			}
		}

		/// <summary>
		/// Checks the FS13 row at rowId against income lines on userIncome.
		/// </summary>
		private void FS13EligibleDividend(StringCollection e)
		{
			TaxDataRep.FS13Row FS13 = engMgr.DataCache.FS13[rowId] as TaxDataRep.FS13Row;

			if (FS13.L5493 > userIncome.Line101)
			{
				e.Add(TaxEngineNLS.ErrorMessage(MSGID.FS13_Line101));
			}

			// Only whether v is zero matters. The six income lines are summed so that one zero
			// test covers all of them.
			double v = 0.0;

			v += userIncome.Line122;
			v += userIncome.Line135N;
			v += userIncome.Line137N;
			v += userIncome.Line139N;
			v += userIncome.Line141N;
			v += userIncome.Line143N;

			// Raises FS13_Line5355 only when Line1_2 is set, none of those incomes is present, and
			// L5478 is at most 1.0.
			if (Nzero(FS13.Line1_2) && Zero(v))
			{
				if (FS13.L5478 <= 1.0)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.FS13_Line5355));
				}
			}
		}

		private void FS9AttendantCareExp(StringCollection e)
		{
			// Flags a value from one table that exceeds the sum of two other values from the same
			// table.
			if (GetValue(global::A.MU.R(5600), global::A.MU.R(5627)) > GetValue(global::A.MU.R(5600), global::A.MU.R(5642)) + GetValue(global::A.MU.R(5600), global::A.MU.R(5657)))
			{
				e.Add(TaxEngineNLS.ErrorMessage(MSGID.FS9L354));
			}

			// On linked returns, the same field from both returns is combined. 600 + 500 = 1100
			// exceeds 1000.0 and raises FS9L343, while a total of exactly 1000 passes.
			if (engMgr.IsLinkedReturns)
			{
				int s = engMgr.SpouseReturnId;

				double FS9ExpReturn = GetValue(global::A.MU.R(5600), global::A.MU.R(5672));
				double FS9ExpSpouse = engMgr.GetValue(s, global::A.MU.R(5600), global::A.MU.R(5672));

				if ((FS9ExpReturn + FS9ExpSpouse) > 1000.0)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.FS9L343));
				}
			}
		}

		/// <summary>
		/// Election checks run only for ages 65 through 69. The pension check at the end of the
		/// method runs at any age.
		/// </summary>
		private void F3020PPlan(StringCollection e)
		{
			int age = UserAge();

			if (age >= 65 && age < 70)
			{
				bool selfEmployee = HasSelfEmployment;
				TaxDataRep.FS8Row fs8 = (engMgr.DataCache.FS8)[rowId] as TaxDataRep.FS8Row;

				// The year stays at the 2021 default when a date is null or not 8 characters long.
				// If the first four characters do not parse, the year becomes 0, which falls
				// outside both prior-election ranges.
				int S372ElecYr = 2021;
				int S374ElecYr = 2021;

				if (fs8.IsCPT30dt1Null() == false)
				{
					if (fs8.CPT30dt1.Length == 8)
					{
						if (!int.TryParse(fs8.CPT30dt1.Substring(0, 4), out S372ElecYr))
						{
							S372ElecYr = 0;
						}
					}
				}
				if (fs8.IsCPT30dt2Null() == false)
				{
					if (fs8.CPT30dt2.Length == 8)
					{
						if (!int.TryParse(fs8.CPT30dt2.Substring(0, 4), out S374ElecYr))
						{
							S374ElecYr = 0;
						}
					}
				}

				// A current election means the date's first four characters equal a fixed string.
				// A prior election means the parsed year is 2012–2020 for the first date, or
				// 2013–2020 for the second. For example, a first date whose leading characters
				// parse to 2015 sets S372PriorElec.
				bool S372Elec = (fs8.IsCPT30dt1Null() == false && fs8.CPT30dt1.Length == 8 ? fs8.CPT30dt1.Substring(0, 4).Equals(global::A.MU.R(313)) : false);
				bool S374Elec = (fs8.IsCPT30dt2Null() == false && fs8.CPT30dt2.Length == 8 ? fs8.CPT30dt2.Substring(0, 4).Equals(global::A.MU.R(313)) : false);
				bool S372PriorElec = ((fs8.IsCPT30dt1Null() == false && fs8.CPT30dt1.Length == 8 ? (S372ElecYr >= 2012 && S372ElecYr < 2021) : false));
				bool S374PriorElec = ((fs8.IsCPT30dt2Null() == false && fs8.CPT30dt2.Length == 8 ? (S374ElecYr >= 2013 && S374ElecYr < 2021) : false));

				if (S372Elec && S374Elec)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.CPT30ElecRevoke));
				}

				if (S372PriorElec && S374PriorElec)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.CPT30PriorElecRevoke));
				}

				// The remaining checks are skipped for one province symbol.
				if (!ProvSymbol.Equals(global::A.MU.R(1163)))
				{
					// S372 and S374 are read from the same table. A non-zero value means the line
					// was entered.
					int S372 = GetInt(global::A.MU.R(4304), global::A.MU.R(5687));
					int S374 = GetInt(global::A.MU.R(4304), global::A.MU.R(5696));

					if (!selfEmployee)
					{
						if (S372 != 0)
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L372NoSelfEmplNoEmpl));
						}

						if (S374 != 0)
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L374NoSelfEmplNoEmpl));
						}
					}

					// A prior election on the first date, without a current second date, makes any
					// S374 entry an error.
					if (S372PriorElec)
					{
						if (!S374Elec)
						{
							if (S374 != 0)
							{
								e.Add(TaxEngineNLS.ErrorMessage(MSGID.L374WithElecNoRevoc));
							}
						}
					}

					if ((S374 != 0) && (S372 != 0))
					{
						e.Add(TaxEngineNLS.ErrorMessage(MSGID.L372And374));
					}

					// Values above 12 are rejected, and 12 itself passes. The detail string
					// identifies which line failed.
					if (fs8.L372 > 12)
					{
						e.Add(TaxEngineNLS.ErrorMessage1(MSGID.L372L374GT12, global::A.MU.R(5705)));
					}
					if (fs8.L374 > 12)
					{
						e.Add(TaxEngineNLS.ErrorMessage1(MSGID.L372L374GT12, global::A.MU.R(5712)));
					}
					// NETFILE ELECTION CODE IN ERROR
					if (Netfile.L5030 == (int) ElectionCode5030.POPAndERNoSIN)
					{
						// Under this election code, the error is raised by a current first-date
						// election, or by a current second-date election when Netfile.L5034 is
						// zero.
						if (S372Elec || (S374Elec && (Zero(Netfile.L5034))))
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.CPT30ElecRevokeL5030));
						}
					}
					
					// SCHEDULE 20 TRANSACTION CODE REVOCK VERIFICATION
					if (fs8.IsCPT30dt2Null() == false)
					{
						// A well-formed second date whose year part differs from the fixed string
						// is reported as an invalid revocation.
						if (fs8.CPT30dt2.Length == 8)
						{
							if (!fs8.CPT30dt2.Substring(0, 4).Equals(global::A.MU.R(313)))
							{
								e.Add(TaxEngineNLS.ErrorMessage(MSGID.CPT30InvalidRevocation));
							}
						}
					}
					
					// This reads the same keys as S372 and S374 again. A checked box or a prior
					// election makes a non-zero first value an error; otherwise a non-zero second
					// value is an error.
					bool line372Set = IsChecked(global::A.MU.R(4304), global::A.MU.R(5719));

					if (line372Set || S372PriorElec)
					{
						if (GetInt(global::A.MU.R(4304), global::A.MU.R(5687)) != 0)
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L372_AndPrevElec));
						}
					}
					else
					{
						if (GetInt(global::A.MU.R(4304), global::A.MU.R(5696)) != 0)
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L374_NoPrevElec));
						}
					}

					if (IsChecked(global::A.MU.R(4304), global::A.MU.R(5719)))
					{
						if (IsChecked(global::A.MU.R(4304), global::A.MU.R(5730)))
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.PrevElecAndPrevRevoc));
						}
					}

					// An S374 entry conflicts with a checked revocation box or with a prior
					// second-date election.
					if (S374 != 0)
					{
						if ((IsChecked(global::A.MU.R(4304), global::A.MU.R(5730)) || S374PriorElec))
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L374_WithPrevRevoc));
						}
					}

					// Scans T4 rows only when S372 is entered without a current first-date
					// election.
					if (!S372Elec && S372 != 0)
					{
						bool noSelfEmplNeeded = false;
						// When FindTable returns null, the scan is skipped and no message is
						// added.
						DataTable T4Table = engMgr.FindTable(global::A.MU.R(1130));

						if (T4Table != null)
						{
							for (int x = 0; x < T4Table.Rows.Count; x++)
							{
								// Exceptions from a row are swallowed, so the loop moves on to the
								// next row. Rows that are not T4Row are skipped. Once one row sets
								// the flag, it is never reset.
								try
								{
									TaxDataRep.T4Row T4 = T4Table.Rows[x] as TaxDataRep.T4Row;

									if (T4 != null)
									{
										// A row counts when Line14 or Line26 is non-zero and its
										// Line10 is null or maps to a province symbol other than
										// the excluded one.
										if ((!T4.IsLine14Null() && Nzero(T4.Line14)) || (!T4.IsLine26Null() && Nzero(T4.Line26)))
										{
											if (T4.IsLine10Null() || !ProvicialSymbol(T4.Line10).Equals(global::A.MU.R(1163)))
											{
												noSelfEmplNeeded = true;
											}
										}
									}
								}
								catch(Exception)
								{
								}
							}
						}

						if (noSelfEmplNeeded)
						{
							e.Add(TaxEngineNLS.ErrorMessage(MSGID.L372NoElection));
						}
					}
				}
			}

			// Runs at any age: a non-zero S372 value requires both a non-zero Line114 and a
			// non-zero Netfile.L5540.
			if (GetInt(global::A.MU.R(4304), global::A.MU.R(5687)) != 0)
			{
				if (ZeroDol(userIncome.Line114) || Netfile.L5540 == 0)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.L372_NoPension));
				}
			}
		}

		private void F2087PensionCapital(StringCollection e)
		{
			// The check runs only when the value is positive. It then compares that value against
			// Line115 + Line129 plus the result of Sub applied to Line130 and a second value.
			if (DblGreater(GetValue(global::A.MU.R(5741), global::A.MU.R(3576)), 0))
			{
				if (DblGreater(GetValue(global::A.MU.R(5741), global::A.MU.R(3576)), 
					(userIncome.Line115 + userIncome.Line129 + Sub(userIncome.Line130, GetValue(global::A.MU.R(4970), global::A.MU.R(3576))))))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_28));
				}
			}
		}

		/// <summary>
		/// Reads FS6 row 0 rather than the row at rowId.
		/// </summary>
		private void FundedPswAndFSW6(StringCollection e)
		{
			TaxDataRep.FS6Row FS6 = engMgr.DataCache.FS6[0] as TaxDataRep.FS6Row;

			if (Nzero(FS6.L385) && Zero(FS6.L388))
			{
				e.Add(TaxEngineNLS.ErrorMessage(MSGID.L385_388));

			}

			// When the box is checked, the string field must equal one of two fixed values.
			if (IsChecked(FS6, global::A.MU.R(5768)))
			{
				string v = GetString(global::A.MU.R(4290), global::A.MU.R(5777));

				if (!v.Equals(global::A.MU.R(416)) && !v.Equals(global::A.MU.R(493)))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.LQ382));
				}
			}

			// On linked returns, an error is raised if both spouses checked the same box.
			if (engMgr.IsLinkedReturns)
			{
				bool th = IsChecked(global::A.MU.R(4290), global::A.MU.R(5768));
				bool sp = engMgr.SpouseEngineMgr.IsChecked(global::A.MU.R(4290), global::A.MU.R(5768));

				if (th && sp)
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.BothReturnsClmS6));
				}
			}
		}

		private void F349FS5DependentAmount(StringCollection e)
		{
			// Dependant checks run only when Line305 or Line5816_3 is non-zero.
			if (((NzeroDol(userFederalTax.Line305) || NzeroDol(PWS.Line5816_3)) == true))
			{
				TaxDataRep.FS5Row FS5 = engMgr.DataCache.FS5[rowId] as TaxDataRep.FS5Row;

				// Both name parts must be non-null and non-empty. FindT778Index turns the name
				// into a position, which then indexes the GetValue and GetString lookups.
				if (FS5.IsL305FNNull() == false && FS5.IsL305LNNull() == false)
				{
					if (FS5.L305FN.Length != 0 && FS5.L305LN.Length != 0)
					{
						int pos = FindT778Index(FS5.L305FN, FS5.L305LN);
						double amt = GetValue(global::A.MU.R(5786), global::A.MU.R(5805), pos);

						// Amounts from -0.001 up to, but not including, 0.01 count as nil; for
						// example, 0.005 is nil and 0.01 is not. A nil amount is an error unless
						// the string starts with a fixed prefix.
						if (amt < 0.01 && amt > -0.001)
						{
							if (!GetString(global::A.MU.R(5786), global::A.MU.R(5812), pos).StartsWith(global::A.MU.R(899)))
							{
								e.Add(TaxEngineNLS.ErrorMessage(MSGID.DEPEND_INC_NIL));
							}
						}
						
						// CHECK DEPENDANT SIN
						if (!FS5.IsL305sinNull())
						{
							// SIN values of one character or less skip the SIN checks.
							if (FS5.L305sin.Length > 1)
							{
								bool errorSIN = false;
								int sin = 0;

								// A dependant SIN that does not fit in an Int32 fails to parse and
								// is reported as an error, as is one equal to the filer's own SIN.
								// The match against userInfo.SpouseSIN is made only when married and
								// that SIN is positive.
								if (!Int32.TryParse(FS5.L305sin, out sin))
								{
									errorSIN = true;
								}
										
								// DEPENDENT SIN CANNOT BE OWN SIN
								else if (sin == engMgr.SIN)
								{
									errorSIN = true;
								}

								// DEPENDENT SIN CANNOT BE SPOUSE SIN
								else if ((IsMaried == true) && (userInfo.SpouseSIN > 0))
								{
									if (sin == userInfo.SpouseSIN)
									{
										errorSIN = true;
									}
								}

								if (errorSIN == true)
								{
									e.Add(TaxEngineNLS.ErrorMessage(MSGID.DEPEND_SIN_ERROR));
								}
							}
						}
					}
				}
			}

			// The two values must not both be non-zero.
			if (NzeroDol(GetValue(global::A.MU.R(4283), global::A.MU.R(5825))))
			{
				if (NzeroDol(GetValue(global::A.MU.R(4283), global::A.MU.R(5836))))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.L5109_5110));
				}
			}
		}

		private void S3Verification(StringCollection e)
		{
			// Compares a value from one table against the sum of Schedule 3 lines plus one
			// looked-up field.
			TaxDataRep.UserSchedule3Row S3 = (engMgr.DataCache.UserSchedule3)[rowId] as TaxDataRep.UserSchedule3Row;

			double incomeS3 = S3.Line106 + S3.Line109 + S3.Line123 + GetValue(global::A.MU.R(1255), global::A.MU.R(5847)) + S3.Line136 + S3.Line151 + S3.Line154 + S3.Line159Pd + S3.Line158Pd + S3.Line153_3;

			// Both sides are cast to int, which drops fractions. For example, testIncome 100
			// against an incomeS3 of 99.9 compares 100 with 99 and raises ERROR_29.
			int testIncome = (int) GetValue(global::A.MU.R(5600), global::A.MU.R(5862));

			if (Nzero(testIncome))
			{
				if (DblGreater(testIncome, (int) incomeS3))
				{
					e.Add(TaxEngineNLS.ErrorMessage1(MSGID.ERROR_29, global::A.MU.R(5877)));
				}
			}
		}

		private void CProEternalMms(StringCollection e)
		{
			// Each field pair compared across the two tables must be both zero or both non-zero.
			// The first pair is skipped for one province, and the second pair for two provinces.
			double v = GetValue(global::A.MU.R(3952), global::A.MU.R(5884));

			if (!ProvSymbol.Equals(global::A.MU.R(1163)))
			{
				if (NzeroDol(v) && ZeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(5884))))
				{
					e.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_30));
				}
				else if (ZeroDol(v))
				{
					if (NzeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(5884))))
					{
						e.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_30));
					}
				}
			}

			// v is reassigned so the second pair can be checked with the same pattern.
			v = GetValue(global::A.MU.R(3952), global::A.MU.R(5922));
		
			if (!ProvSymbol.Equals(global::A.MU.R(1163)))
			{
				if (!ProvSymbol.Equals(global::A.MU.R(595)))
				{
					if (NzeroDol(v) && ZeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(5922))))
					{
						e.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_33));
					}
					else
					{
						if (ZeroDol(v))
						{
							if (NzeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(5922))))
							{
								e.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_33));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the year-end builders in a fixed order, and that order is the order their messages
		/// appear in StrCol.
		/// </summary>
		private void YE(StringCollection StrCol)
		{
			buildNetincomeErrors(StrCol);
			buildS15Errors(StrCol);
			buildNetIncomeErrorsS11(StrCol);
			buildS2ElectionDates(StrCol);
			buildLinkAndDecerdErrors(StrCol);
		}

		private void buildLinkAndDecerdErrors(StringCollection StrCol)
		{
			if (engMgr.IsLinkedReturns)
			{
				int spouseReturnId = engMgr.SpouseReturnId;

				// A spouse return id of -1 means there is no spouse return, so the linked checks
				// are skipped.
				if (spouseReturnId != -1)
				{
					bool isSpouse1Checked = IsChecked(engMgr.DataCache.UserFedWorkSheet, engMgr.DataCache.UserFedWorkSheet.Line316Column);
					bool isSpouse2Checked = IsChecked(
						engMgr.SpouseEngineMgr.DataCache.UserFedWorkSheet, 
						engMgr.SpouseEngineMgr.DataCache.UserFedWorkSheet.Line316Column);
					double balRefund = engMgr.GetValue(spouseReturnId, global::A.MU.R(5933), global::A.MU.R(5960));

					// If Line453 and the spouse's balance are both non-zero, an error is raised
					// unless both returns have Line316 checked. When both are checked, the error
					// is raised only if both FS6 row 0 L391 values start with a fixed prefix.
					if (Nzero(userTaxResult.Line453))
					{
						if (Nzero(balRefund))
						{
							if (!isSpouse1Checked || !isSpouse2Checked)
							{
								StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.Line453LNK));
							}
							else
							{
								if (isSpouse1Checked && isSpouse2Checked)
								{
									TaxDataRep.FS6Row FS6_1 = engMgr.DataCache.FS6[0] as TaxDataRep.FS6Row; 
									TaxDataRep.FS6Row FS6_2 = engMgr.SpouseEngineMgr.DataCache.FS6[0] as TaxDataRep.FS6Row; 

									if (!FS6_1.IsL391Null())
									{
										if (FS6_1.L391.StartsWith(global::A.MU.R(899)))
										{
											if (!FS6_2.IsL391Null())
											{
												if (FS6_2.L391.StartsWith(global::A.MU.R(899)))
												{
													StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.Line453LNK));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// DateOfDeath is read as fixed-width text with the month at offsets 4–5.
			// Convert.ToInt32 or Substring throws on a non-numeric or too-short value. A month of
			// 6 or less with a non-zero Line453 raises DeceasedNo453.
			if (engMgr.IsDeceased)
			{
				if (!Zero(userTaxResult.Line453))
				{
					string DoB = userInfo.DateOfBirth;
					string DoD = userInfo.DateOfDeath;

					int Month = Convert.ToInt32(DoD.Substring(4, 2));
					int Day = Convert.ToInt32(DoD.Substring(6, 2));

					if (Month <= 6)
					{
						StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.DeceasedNo453));
					}
				}

				if (GC())
				{
					StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.DeceasedNoDD));
				}
			}
		}

		private void buildS2ElectionDates(StringCollection StrCol)
		{
			// v gets the spouse's Line313 only on linked returns, so an unlinked total uses the
			// filer's own Line313 alone.
			double v = 0;

			if (engMgr.IsLinkedReturns)
			{
				// The combined Line369 of both returns must not exceed 5000.0.
				if ((userFederalTax.Line369 +
					engMgr.SpouseEngineMgr.GetValue(global::A.MU.R(5975), global::A.MU.R(6004))) > 5000.0)
				{
					StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.Line369Error));
				}

				if ((Nzero(spUserFederalTax.Line303) || Nzero(spUserFederalTax.Line326)))
				{
					if (Nzero(GetValue(global::A.MU.R(6019), global::A.MU.R(3539))))
					{
						if (!IsChecked(GetString(global::A.MU.R(6019), global::A.MU.R(6048))))
						{
							StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.Line303_326S11Tr));
						}
					}
				}

				// When either return is checked, the combined Line318 may exceed the combined
				// worksheet value by at most 0.50. For example, 1200.75 against 1200.00 differs by
				// 0.75, so the error is raised and shows the worksheet value.
				if (IsChecked(userFederalTax, global::A.MU.R(6065)) || IsChecked(engMgr.SpouseEngineMgr.DataCache.UserFederalTax, global::A.MU.R(6065)))
				{
					double workSheetCalc = GetMultiValue(engMgr.DataCache.UserFedWorkSheet, global::A.MU.R(6084)) +
						engMgr.SpouseEngineMgr.GetMultiValue(engMgr.SpouseEngineMgr.DataCache.UserFedWorkSheet, global::A.MU.R(6084));

					double F318 = userFederalTax.Line318;
					double F318SP2 = engMgr.SpouseEngineMgr.GetValue(global::A.MU.R(5975), global::A.MU.R(6105));
					double TF318 = F318 + F318SP2;

					if (TF318 - workSheetCalc > 0.50)
					{
						if (!Zero(TF318))
						{
							StrCol.Add(TaxEngineNLS.ErrorMessage1(MSGID.Line318Error, string.Format(global::A.MU.R(6120), workSheetCalc)));
						}
					}
				}

				v = spUserFederalTax.Line313;
				// && binds tighter than ||, so each null test pairs only with its own IsChecked
				// call.
				if ((!P428.IsL5848OverNull()) && IsChecked(P428.L5848Over) || 
					(!SP428.IsL5848OverNull()) && IsChecked(SP428.L5848Over))
				{
					double workSheetCalc = L5848 + SPL5848;
					double F5848_Total = P428.L5848Tot + SP428.L5848Tot;

					// This direction is the reverse of the Line318 check: the worksheet total may
					// exceed the form total by at most 0.50.
					if (workSheetCalc - F5848_Total > 0.50)
					{
						if (!Zero(workSheetCalc))
						{
							StrCol.Add(TaxEngineNLS.ErrorMessage1(MSGID.Line5848Error, string.Format(global::A.MU.R(6120), F5848_Total)));
						}
					}
				}
			}

			// CHECK IF L45350 (0006 DATE OF FMLY MOVE) IS SET CORRECTLY
			if (Nzero(GetValue(global::A.MU.R(6019), global::A.MU.R(4820))))
			{
				if (Nzero(GetValue(global::A.MU.R(6019), global::A.MU.R(5922))))
				{
					if (Zero(userTaxResult.L45350))
					{
						StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.LineS11Line4NotNeeded));
					}
				}
			}

			// CHECK IF MOVE WITHIN CANADA (0006) IS SET
			if (Zero(GetValue(global::A.MU.R(6019), global::A.MU.R(5884))))
			{
				if (IsChecked(global::A.MU.R(6019), global::A.MU.R(6137)))
				{
					StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.LineS11L32005NotNeeded));
				}
			}

			double s2Adoption = GetAdoptionExpenses();
			double totalS2 = userFederalTax.Line313 + v;

			// The combined Line313 may not exceed the adoption expenses. Linked returns use a
			// different message id, and both amounts go into the message.
			if (totalS2 > s2Adoption)
			{
				StrCol.Add(TaxEngineNLS.ErrorMessage2(
					(engMgr.IsLinkedReturns ? MSGID.ERROR_43 : MSGID.ERROR_42),
					string.Format(global::A.MU.R(6146), totalS2), string.Format(global::A.MU.R(6146), s2Adoption)));
			}

			// Values of Line352 above 22 are rejected.
			if (userFederalTax.Line352 > 22)
			{
				StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.F366_F352));
			}

			// Raised when T4 amounts exist with no code, no Line101 income and a non-zero Line308.
			if (Nzero(GetMultiValue(global::A.MU.R(1130), global::A.MU.R(1135))))
			{
				if (Zero(GetMultiInt(global::A.MU.R(1130), global::A.MU.R(4013))))
				{
					if (Zero(userIncome.Line101))
					{
						if (Nzero(userFederalTax.Line308))
						{
							StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.AGENCY_INC_NO_CODE));
						}
					}
				}
			}
		}

		private void buildNetIncomeErrorsS11(StringCollection StrCol)
		{
			// Any negative component raises a single F232Error.
			if (userNetIncome.Line232_3 < 0.0 || userNetIncome.Line232_2_1 < 0.0 || userNetIncome.Line232_7 < 0.0
				|| userNetIncome.Line232_5 < 0.0 || userNetIncome.Line232_1 < 0.0 || userNetIncome.Line232_2 < 0.0
				|| userNetIncome.Line232_4 < 0.0 || userNetIncome.Line232_3 < 0.0 || userNetIncome.Line232_8 < 0.0
				|| userNetIncome.Line232_9 < 0.0 || userNetIncome.Line232_10 < 0.0)
			{
				StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.F232Error));
			}

			// Line116 or Line210 requires a spouse SIN that is present and non-zero.
			if (Nzero(userIncome.Line116) || Nzero(userNetIncome.Line210))
			{
				if (userInfo.IsSpouseSINNull() || userInfo.SpouseSIN == 0)
				{
					StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032SpouceSinMissing));
				}
			}

			if (!ZeroDol(userNetIncome.Line232_8))
			{
				if (ZeroDol(userIncome.Line114))
				{
					StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.F5363F114));
				}
			}

			// The looked-up value requires Line221 or Line232 to be non-zero.
			if (NzeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(1878))))
			{
				if (ZeroDol(userNetIncome.Line221))
				{
					if (ZeroDol(userNetIncome.Line232))
					{
						StrCol.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_21));
					}
				}
			}
		}
    }
}
