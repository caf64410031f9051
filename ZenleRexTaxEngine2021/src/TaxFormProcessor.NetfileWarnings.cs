/*
 * Works out WITB eligibility and gathers advisory messages for a return in the partial
 * TaxFormProcessor class. GetNetfileWarnings runs a long, fixed sequence of mostly independent
 * checks over the user's rows, the engine manager's DataCache and, when returns are linked, the
 * spouse's engine. Each check that matches appends one localized message from TaxEngineNLS to the
 * collection taken from NetfileWarnings, and that collection is returned. The order of checks sets
 * the order of messages, and no check stops the others. The instance field rowId selects the
 * Schedule 11 row, and IsMAC exposes S statically.
 */
using System;
using System.Collections.Specialized;
using System.CodeDom.Compiler;
using System.Data;
using A;
using System.Text;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
	/// The base class for all TaxFormProcessor classes
	/// </summary>
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// Check if user is eligible to claim WITB ...
		/// </summary>
		/// <returns>if the user is eligible to clain WITB</returns>
		public bool IsEligibleForWITB()
		{
			// Eligibility starts true only when the flag read by IsChecked(MU.F90163, MU.F91629)
			// is not set.
			bool isEligible = !IsChecked(MU.F90163, MU.F91629);	// logical not

			if (!isEligible)
			{
				// To be eligible for the WITB for a tax year, an individual must:
				// ... not be deceased at the end of the year, unless the individual is survived by a spouse or common-law partner at the end of the year;
				// (If the person is deceased at the end of the year, WITB is claimed by the person's survivor, and the claim contains
				// the requested Working Income Tax Benefit for the year, for the person and/or, if applicable, his or her spouse
				if (engMgr.IsLinkedReturns)
				{
					// With the flag set, eligibility passes to the spouse: a linked spouse whose
					// same flag is checked makes the user eligible again. Without linked returns
					// the user stays ineligible.
					isEligible = engMgr.SpouseEngineMgr.IsChecked(MU.F90163, MU.F91629);
				}
			}

			if (isEligible)
			{
				// CanClaimWITB is a final gate, so both the flag test and CanClaimWITB must pass
				// for the method to return true.
				isEligible = CanClaimWITB;
			}

			return isEligible;
		}

		public StringCollection GetNetfileWarnings()
		{
			// Every later branch appends to this collection, so messages appear in the order the
			// checks run below.
			StringCollection netfileWarnings = NetfileWarnings;

			// Checks the mailing preference only when the product is not the Netfile version.
			if (!TaxApplication.IsProductVersionNetfile)
			{
				string mailingPreferences = GetString(MU.F88721, MU.F88811);
				if (mailingPreferences.Contains(MU.F2450))
				{
					// An email longer than five characters selects the email message. A null or
					// shorter email selects the paper message, so exactly one of the two is added.
					if (!userInfo.IsEmailNull() && userInfo.Email.Length > 5)
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.NOAemail));
					}
					else
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.NOApaper));
					}
				}
			}

			// Warns when last year's marker starts with MU.F1741 but this year's Line316 is zero.
			if (!userFederalTax.IsL316_lstYerNull() && userFederalTax.L316_lstYer.StartsWith(MU.F1741))
			{
				if (Zero(userFederalTax.Line316))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.F316ClaimedLastYear));
				}
			}
			// The cast truncates before the comparison, so 1.9 becomes 1 and adds nothing, while
			// 2.0 or more adds the minimum-tax message.
			if ((int)GetValue(MU.F87925, MU.F93107) > 1)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.MINIMUM_TAX));
			}

			// Last year's marker is set, but this year's foreign property answer is null or
			// different from MU.F1637.
			if (!userIncome.IsPrevYF266Null() && userIncome.PrevYF266.StartsWith(MU.F1741))
			{
				if (userIncome.IsForeignPropertyNull() || !userIncome.ForeignProperty.Equals(MU.F1637))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.ForeignPropPrevYearSet));
				}
			}
			// Runs separately from the check above, so for a given answer at most one of the two
			// foreign-property messages is added.
			if (!userIncome.IsForeignPropertyNull() &&
				userIncome.ForeignProperty.Equals(MU.F1637))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.ForeignPropYes));
			}
			// A nonzero amount whose code column totals zero triggers the message.
			if (Nzero(GetMultiValue(MU.F23190, MU.F23290)))
			{
				if (Zero(GetMultiInt(MU.F23190, MU.F63011)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.AGENCY_INC_NO_CODE));
				}
			}
			if (Nzero(GetMultiValue(MU.F23190, MU.F93108)))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.FIRE_FIGHTER_CREDIT));
			}

			// Applies when the string field holds at least four characters. Each of the six income
			// lines below that is nonzero adds its own message, so up to six can be added.
			if (GetString(MU.F93109, MU.F93110).Length >= 4)
			{
				if (Nzero(userIncome.Line113))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93111));
				}
				if (Nzero(userIncome.Line114))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93112));
				}
				if (Nzero(userIncome.Line115))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93113));
				}
				if (Nzero(userIncome.Line119))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93114));
				}
				if (Nzero(userIncome.Line126))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93115));
				}
				if (Nzero(userIncome.Line129))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.NewComerPartialInc, MU.F93117));
				}
			}

		  //If user is maried
		  if (IsMaried) 
		  {
			  // Spouse comparisons below need both a married status and linked returns.
			  if(engMgr.IsLinkedReturns)
			  {	
				  double line236, line303_dn, line303_up, line_145_dn;
				  line236 = 0;
				  line303_dn = 0;
				  line303_up = 0;
				  // spouse info
				  TaxDataRep.UserNetFederalTaxRow spousenetFederalTaxRow = (TaxDataRep.UserNetFederalTaxRow)engMgr.SpouseEngineMgr.DataCache.UserNetFederalTax.Rows[0];
  
				  // The else-if means at most one of the two dividend messages is added.
				  if (userNetFederalTax.Line425>0 && spUserFederalTax.Line303>0) //If both claim dividend tax credits line 425 iff
				  {
					  netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DividendBetterOnSPRet));
				  }
				  else if (spousenetFederalTaxRow.Line425>0 && userFederalTax.Line303>0 )
				  {
					  netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.SpDividentBetterOnMyRet));
				  }
  
					// combine net income = Line214-Line235
				  line236 = Sub(userNetIncome.Line214, userNetIncome.Line235);
				  line303_dn = engMgr.GetValue(  // Spouce pension income, add if user deducted for spouse
					  engMgr.SpouseReturnId,
					  MU.F93118,
					  MU.F93119);
				  line303_up = Sub( engMgr.GetValue(
					  engMgr.SpouseReturnId,
					  MU.F93120,
					  MU.F93121),
					  engMgr.GetValue(
					  engMgr.SpouseReturnId,
					  MU.F93120,
					  MU.F93123));
				  // The spouse side is SpouceNetIncome minus line303_dn plus line303_up, and the
				  // user side is Line236 minus Line145 plus line236. It warns when Line145 is
				  // claimed and the spouse side is larger, or when line303_dn is nonzero and the
				  // spouse side is smaller.
				  if ((Nzero(userIncome.Line145) && userInfo.SpouceNetIncome - line303_dn + line303_up > userNetIncome.Line236 - userIncome.Line145 + line236)
						  ||(Nzero(line303_dn) && userInfo.SpouceNetIncome - line303_dn + line303_up < userNetIncome.Line236 - userIncome.Line145 + line236)) 
				  {
					  netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.F145_NOT_ON_Higher_INC));
				  }

					// judge field 117
					line_145_dn = userIncome.Line117 + userIncome.Line145;
					// Follows the same pattern for Line117: the spouse side also subtracts
					// SpouceUCCB, and the user side subtracts Line117 together with Line145.
					double line303_Spouce_add = userInfo.SpouceUCCB + line303_dn;
					if( (Nzero(userIncome.Line117) && userInfo.SpouceNetIncome - line303_Spouce_add + line303_up < userNetIncome.Line236 - line_145_dn + line236) 
						||(Nzero(userInfo.SpouceUCCB) && userInfo.SpouceNetIncome - line303_Spouce_add + line303_up > userNetIncome.Line236 - line_145_dn + line236))
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.UCCB_NOT_ON_LOWER_INC));
					}

					// Judge the F398 in line net income
					double My_total_398 = GetValue(MU.F68888, MU.F42220); 
					double Spouse_total_398 = engMgr.SpouseEngineMgr.GetValue(MU.F68888, MU.F42220);
					// Runs only when both spouses carry an equal value. For example, with both at
					// 300 and a combined total of 301, 301 > 300.5 adds the sanity message. The
					// 0.5 margin ignores rounding differences.
					if( DblEqual(My_total_398, Spouse_total_398) )
					{
						double Total_398 = GetValue(MU.F68888, MU.F42215) + engMgr.SpouseEngineMgr.GetValue(MU.F68888, MU.F42215);
						if(Total_398 > My_total_398 + 0.5)
						{
							netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.Linked_F398_Sanity));
						}
					}
				}
			}

			if (userTaxResult.Line448 > 0)
			{
				double t4_T4_total = engMgr.GetMultiValue(engMgr.DataCache.T4, MU.F23930) + engMgr.GetMultiValue(engMgr.DataCache.T4, MU.F23971);
				// The cast truncates the summed value, and the flag is true only when the integer
				// part is exactly 12. In that case no message is added.
				bool amb = (int)engMgr.GetMultiValue(engMgr.DataCache.UserT4AP, MU.F23730) == 12;
				// Warns when the Line448 repayment equals the sum of the two T4 columns.
				if (DblEqual(t4_T4_total, userTaxResult.Line448) && !amb)
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.AllT4CPPRepayment));
				}
			}

			if (Nzero(userIncome.Line117))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.CCBAustinProof));
			}
			// Both carry-forward checks apply only when Line420 is zero, and each adds its own
			// message.
			if (Zero(userNetFederalTax.Line420))
            {
				if (Nzero(userFederalTax.Line319))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.Line319NotNeeded));
				}
				if (Nzero(userFederalTax.Line324))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.Line324NotNeeded));
				}
			}
			// An age under 5 is reported as a warning.
			if (UserAge() < 5)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.AGE_WARNING));
			}

			if (Nzero(userIncome.Line115))
			{
				// Needs Line115 nonzero, a married status and an unchecked T1032 box.
				if (!IsChecked(MU.F94259, MU.F22410) && IsMaried)
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.SavingT1032));
				}
			}

			if (Nzero(userFederalTax.Line330))
            {
				if (IsMaried)
				{
					// Warns only when Line330 is nonzero, the user is married, and both Line330_TF
					// and Line330_FS are zero.
					if (Zero(userFederalTax.Line330_TF))
					{
						if (Zero(userFederalTax.Line330_FS))
						{
							netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.SavingMedical));
						}
					}
				}
			}

			if (NzeroDol(userIncome.Line125))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DisabilityClaimWarning125));
			}
			// Line152 is checked only when Line316 is zero in dollars, so at most one of these two
			// disability messages is added.
			if (NzeroDol(userFederalTax.Line316))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DisabilityClaimWarning316));
			}
			else if (NzeroDol(userIncome.Line152))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DisabilityLine152_316));
			}

  			// The rowId field picks the Schedule 11 row, so it must be a valid row index before
  			// this method runs.
  			TaxDataRep.UserSchedule11Row currentSchedule11Row = (TaxDataRep.UserSchedule11Row)engMgr.DataCache.UserSchedule11.Rows[rowId];
			if (Nzero(GetValue(MU.F94260, MU.F93122)))
			{
				if (Zero(GetValue(MU.F94260, MU.F93124)))
				{
					// Line6_1 and Line3_1 are compared directly with zero, not through Zero/Nzero.
					if (currentSchedule11Row.Line6_1 != 0 || currentSchedule11Row.Line3_1 != 0)
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T778_S11));
					}
				}
			}
			if (currentSchedule11Row.Line6_1 != 0 || currentSchedule11Row.Line3_1 != 0)
			{
				if (Nzero(GetMultiValue(engMgr.DataCache.UserT4A, engMgr.DataCache.UserT4A.Line105Column)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.L13010_S11));
				}
			}

			// Line 331 cannot ZERO over 18 year old
			for (int i = 0; i < engMgr.DataCache.Dependant.Rows.Count; ++i)
			{
				// Rows that are not DependantRow give null and are skipped. Any exception inside a
				// dependant's check is swallowed and moves on to the next dependant.
				TaxDataRep.DependantRow row = engMgr.DataCache.Dependant.Rows[i] as TaxDataRep.DependantRow;
				if (row != null)
				{
					try
					{
						if (!row.IsMedClmNull() && row.MedClm.Equals(MU.F630))
						{
							if (NzeroDol(userFederalTax.Line331))
							{
								// The i argument reads the matching dependant row of the same
								// table.
								string sdob = engMgr.GetString(MU.F13500, MU.F63090, i);
								int agex = 0;
								// Takes the age as 2021 minus the first four characters: a value
								// "20100512" gives 11. A string that is not 8 characters long, or
								// a failed parse, leaves agex at 0, which still passes the
								// under-18 test.
								if (sdob.Length == 8)
								{
									if (Int32.TryParse(sdob.Substring(0, 4), out agex))
									{
										agex = 2021 - agex;
									}
								}

								if (agex < 18)
								{
									// RDSP, Disability tax credit (Form T2201), Canada Disability Savings Grant, 
									// Medical Expense (S.11, S.12), Child Disability Benefit, Child Care and UCCB
									string rel = engMgr.GetString(MU.F13500, MU.F94266, i);
									// Only these eight relationship values produce the message.
									// Any other value, including an empty one, adds nothing.
									bool flgAllowed = rel == MU.F94261 ||
										rel == MU.F94262 ||
										rel == MU.F62110 ||
										rel == MU.F103600 ||
										rel == MU.F23180 ||
										rel == MU.F94263 ||
										rel == MU.F86380 ||
										rel == MU.F94265;

									// One message is added per qualifying dependant, so several
									// dependants can add the same message more than once.
									if (flgAllowed)
									{
										netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DEPEND331LS18));
									}
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}

			foreach (TaxDataRep.DependExpRow row in engMgr.DataCache.DependExp.Rows)
			{
				if (!row.IsboardNull() && !row.IsexpNull())
				{
					if (row.board > 0)
					{
						// For example, with board 2 and exp 250, 250 > 200 adds the message. The
						// break ensures at most one message for all rows.
						if(row.exp > 100*row.board)
						{
							netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DEPENDBORDING_INC));
							break;
						}
					}
				}
			}

			if (NzeroDol(userFederalTax.Line318))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.DisabilityClaimWarning318));
			}

			if (IsChecked(MU.F94259, MU.F22410))
			{
				if (Zero(GetValue(MU.F94259, MU.F63104)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6804));
				}
				if (engMgr.IsLinkedReturns)
				{
					int spouceRowId = engMgr.SpouseReturnId;
					// A SpouseReturnId of -1 skips the comparison with the spouse.
					if (spouceRowId != -1)
					{
						double transTot = engMgr.GetValue(spouceRowId, MU.F94259, MU.F63104);
						// Warns when the spouse's total differs from the user's, using DblEqual
						// rather than exact equality.
						if (!(DblEqual(transTot, GetValue(MU.F94259, MU.F63104))))
						{
							netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032L6804LNK));
						}
					}
				}
			}

			// Warns when the first multi-value is zero in dollars, the second is not, and
			// ProvSymbol differs from MU.F4124.
			if (ZeroDol(GetMultiValue(MU.F65260, MU.F65440)))
			{
				if (NzeroDol(GetMultiValue(MU.F65260, MU.F65450)))
				{
					if (!ProvSymbol.Equals(MU.F4124))
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_31_1));
					}
				}
			}

			// If Netfile.L5349 < Netfile.L5350*0.01
			if (!ProvSymbol.Equals(MU.F4124) &&
				Nzero(Netfile.L5349) &&
				Netfile.L5349 < Netfile.L5350 * 0.01)
			{
				// For example, with L5350 at 1000, an L5349 of 5 is below 10 and is warned. A zero
				// L5349 is excluded.
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.F5349_F5350));
			}

			// The trailing 0 argument reads index 0 of each field.
			if (Nzero(GetValue(MU.F87926, MU.F87927, 0)) ||
				Nzero(GetValue(MU.F87926, MU.F93125, 0)))
			{
				if (Zero(GetValue(MU.F87926, MU.F93126, 0)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T1MNotCompleted));
				}
			}

			// Repeats the IsEligibleForWITB logic inline, so a change to either copy needs the
			// same change in the other to keep the SavingS6 message consistent with the method.
			bool isElg = !IsChecked(MU.F90163, MU.F91629);	// logical not
			if (!isElg && engMgr.IsLinkedReturns)
			{
				isElg = engMgr.SpouseEngineMgr.IsChecked(MU.F90163, MU.F91629);
			}
			if (isElg)
			{
				if (CanClaimWITB)
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.SavingS6));
				}
			}

			if (HasSelfEmployment)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_6));
			}

			// Uses two separate age thresholds, 65 for one multi-value and 60 for the other.
			// Either branch adds the same message once.
			if ((UserAge() < 65 && Nzero(GetMultiValue(MU.F36000, MU.F93125)))
			   || (UserAge() < 60 && Nzero(GetMultiValue(MU.F36000, MU.F23730))))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_7));
			}

			if (Nzero(userIncome.Line141))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_8));
			}

			// The L9913 test is an exact comparison with 0.0.
			if (Nzero(userNetIncome.Line221) && Netfile.L9913 == 0.0)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_10));
			}

			if (!IsMaried && Zero(userFederalTax.Line303) && Zero(userFederalTax.Line305))
			{
				uint depcount = 0;
				// Counts only dependants with both a date of birth and a first name. Any count
				// above zero adds a single message.
				foreach (DataRow depRow in engMgr.DataCache.Dependant.Rows)
				{
					TaxDataRep.DependantRow row = depRow as TaxDataRep.DependantRow;
					if (row != null)
					{
						if (!row.IsdobNull() && !row.IsfnameNull())
						{
							depcount++;
						}
					}
				}
				if (depcount != 0)
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.EligDependSaving));
				}
			}

			// Warns when the T4 column is nonzero but the Schedule 7 value is zero.
			if (Nzero(GetMultiValue(engMgr.DataCache.T4, MU.F93127)))
            {
				if (Zero(GetValue(MU.F23960, MU.F83070)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.S7Transfers));
				}
			}

			// Each of these two Schedule 7 checks pairs a nonzero amount with an unchecked box.
			if (Nzero(GetValue(MU.F23960, MU.F62800)))
			{
				if (!IsChecked(MU.F23960, MU.F23930))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.S7HBP_Same_Address));
				}
			}
			if (Nzero(GetValue(MU.F23960, MU.F23971)))
			{
				if (!IsChecked(MU.F23960, MU.F93125))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.S7LLP_For_spouse));
				}
			}

			if (Nzero(userIncome.Line122))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_11));
			}
			if (Nzero(userIncome.Line126))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_12));
			}

			if (Nzero(userNetIncome.Line221))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_13));
			}
			if (Nzero(userNetIncome.Line224))
			{
				if (Zero(GetValue(MU.F87925, MU.F93129)))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_14));
				}
			}
			if (Nzero(userNetIncome.Line232))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_15));
			}

			// Excludes five province symbols, then warns when exactly one of the two values is
			// nonzero. Both zero or both nonzero pass.
			if (!ProvSymbol.Equals(MU.F4124) &&
				!ProvSymbol.Equals(MU.F7402) &&
				!ProvSymbol.Equals(MU.F1378) &&
				!ProvSymbol.Equals(MU.F4048) &&
				!ProvSymbol.Equals(MU.F1604)

				 && 
				((Nzero(GetValue(MU.F94264, MU.F62280)) && Zero(GetValue(MU.F68301, MU.F62630))) ||
				 (Zero(GetValue(MU.F94264, MU.F62280)) && Nzero(GetValue(MU.F68301, MU.F62630)))))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_16));
			}

			// A nonzero first value warns when either of the two other values is zero.
			if (Nzero(GetValue(MU.F90701, MU.F92642)) &&
				(Zero(GetValue(MU.F84852, MU.F83070)) || Zero(GetValue(MU.F84852, MU.F91697))))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_21));
			}

			if (Nzero(userNetIncome.L23210))
			{
				// The EFILE product gets its own message ID. Every other product version gets the
				// print one.
				MSGID mid = TaxApplication.ProductVersion == ProductVersionType.EFILE ?
							MSGID.IEDDisallowedCreditL23210_EFILE :
							MSGID.IEDDisallowedCreditL23210_PRINT;
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(mid));
			}

			// Applies when the spouse's string field is empty while the user still records a
			// nonzero spouse net income.
			if (engMgr.IsLinkedReturns && 
				engMgr.SpouseEngineMgr.GetString(MU.F93109, MU.F93519).Length == 0)
			{
				if (!ZeroDol(userInfo.SpouceNetIncome))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.LinkSpouceNetIncomeW));
				}
			}

			// Uses the same one-sided pattern as above on F42220, limited to provinces other than
			// MU.F4124.
			if( (Nzero(GetValue(MU.F94264, MU.F42220)) && Zero(GetValue(MU.F68301, MU.F42220))) ||
				(Zero(GetValue(MU.F94264, MU.F42220)) && Nzero(GetValue(MU.F68301, MU.F42220))))
			{
				if( !ProvSymbol.Equals(MU.F4124))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.TUITION_CARRYFORWARD));
				}
			}

			// All three conditions must hold: a zero integer, a nonzero amount and an L5522 equal
			// to 1.
			if (GetInt(MU.F94259, MU.F22030) == 0 && Nzero(GetValue(MU.F94259, MU.F2204)) && Netfile.L5522==1 )
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.L6803_6802));
			}
			DataTable table = engMgr.FindTable(MU.F23190);
			// Each flag is set by any matching T4 row and reported once after the loop, so several
			// matching rows still give one message per flag.
			bool flgT4_L13_IsProvOK = false;
			bool b_T4_L16_OK = false;
			bool b_T4_CPP_OK = false;
			bool b_T4_EI_OK = false;
			bool T4_CPP_INSANITY_OK = false;
			if (table != null)
			{
				for (int rid = 0; rid < table.Rows.Count; ++rid)
				{
					try
					{
						// The casts throw on DBNull cells. The catch then skips the rest of that
						// row, but flags already set from earlier steps of the row stay set.
						DataRow dataRow = (DataRow)table.Rows[rid];
						double earnings = (double)table.Rows[rid][MU.F93528];
						// A code of 11 with zero earnings sets the flag.
						if (System.Convert.ToInt32(table.Rows[rid][MU.F63011]) == 11)
						{
							if (Zero(earnings))
							{
								flgT4_L13_IsProvOK = true;
							}
						}

						double dt = (double)table.Rows[rid][MU.F23110];
						if (Nzero(dt))
						{
							// The row's province cell goes through ProvicialSymbol, and any result
							// other than MU.F4124 with a nonzero amount sets the flag.
							if (!ProvicialSymbol(table.Rows[rid][MU.F23350].ToString()).Equals(MU.F4124))
							{
								b_T4_L16_OK = true;
							}
						}

						dt = (double)table.Rows[rid][MU.F94267];
						// This checkbox drives both the exempt flag and the consistency flag
						// below. Checked with a nonzero amount means exempt.
						bool ischecked = IsChecked((DataRow)dataRow, MU.F93116);
						if (Nzero(dt) && ischecked)
						{
							b_T4_CPP_OK = true;
						}

						// Unchecked rows are flagged when earnings reach CppPensionableInc but the
						// amount is below it, or when earnings lie between T2204MaxLine2 and
						// CppPensionableInc but the amount is below the earnings.
						if ( (!ischecked)																	&&
							((earnings >= TaxProcessor.CppPensionableInc && DblLess(dt, TaxProcessor.CppPensionableInc)) ||
							(earnings < TaxProcessor.CppPensionableInc && earnings > TaxProcessor.T2204MaxLine2 && DblLess(dt, earnings))))
						{
							T4_CPP_INSANITY_OK = true;
						}

						dt = (double)table.Rows[rid][MU.F62630];
						if (Nzero(dt))
						{
							// A nonzero amount with the checkbox set marks the row as exempt.
							if (IsChecked((DataRow)dataRow, MU.F83105))
							{
								b_T4_EI_OK = true;
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			if (T4_CPP_INSANITY_OK)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.Box26CPPWarning));
			}
			if (flgT4_L13_IsProvOK)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_22));
			}
			if (b_T4_L16_OK)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T4PROVOK));
			}
			if (b_T4_CPP_OK)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T4CPPExempt));
			}
			if (b_T4_EI_OK)
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T4EIExempt));
			}
			if (IsChecked((DataRow)Netfile, MU.F53018))
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.L488_CHECKED));
			}
		
			// A value above 20 warns. Provinces other than MU.F4124 pass an empty argument, while
			// MU.F4124 embeds the text of a second message into the first.
			if( userNetIncome.Line232_2_1>20 ) //Excess
			{
				if (!ProvSymbol.Equals(MU.F4124))
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.L232ForTaxExcessWarning, ""));
				}
				else
				{
					string stxt = TaxEngineNLS.ErrorMessage(MSGID.QC250ForTaxExcessWarning);
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.L232ForTaxExcessWarning, stxt));
				}
			}

			// Both designated-payment messages need Line208 positive. Each then depends on its own
			// repayment line.
			if (userNetIncome.Line208>0 && userIncome.Line129_2>0 )
			{
				netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.HBPdesignatePayment));
			}
			if( userNetIncome.Line208>0 )
			{
				if( userIncome.Line129_3>0 )
				    netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.LLPdesignatePayment));
			}

			DataTable T2222AttTable = engMgr.FindTable(MU.F84070);
            bool flgT2222Att = false;
			// Sums one T4 column and one column of a second table. The sum decides between the two
			// messages below.
			double flgT2222Att_L214_L255 = engMgr.GetMultiValue(MU.F23190, MU.F88371) + engMgr.GetMultiValue(MU.F32910, MU.F78810);
			if(T2222AttTable!=null)// Attendant care for people with disabilities
			{
				try 
				{
					// Examines rows from index 8 onward and stops at the first with a positive
					// Col7 or Col6. An exception in the scan is swallowed, and the flag keeps its
					// value at that point.
					for( int relid =8; relid<T2222AttTable.Rows.Count; ++relid)
					{
						TaxDataRep.T2222AttRow row = engMgr.DataCache.T2222Att.Rows[relid] as TaxDataRep.T2222AttRow;
						if (row != null)
						{
							if (row.Col7 > 0 || row.Col6 > 0)
							{
								flgT2222Att = true;
								break;
							}
						}
					}
				} 
				catch (Exception)
				{
				}

				// A flagged row with a zero sum adds one message. With no flagged row, a nonzero
				// sum and a positive Line255 add the other. The two are never both added.
				if (flgT2222Att)
				{
					if (Zero(flgT2222Att_L214_L255)) 
					{
						netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T2222MedTravel));
					}
				}
				else if (Nzero(flgT2222Att_L214_L255) && userTaxableIncome.Line255>0) 
				{
					netfileWarnings.Add(TaxEngineNLS.ErrorMessage(MSGID.T2222MedTravel2));
				}
			}

			foreach (TaxDataRep.T2042P1Row p1row in engMgr.DataCache.T2042P1.Rows)
			{
				if (p1row.partperc > 0)
				{
					// Seq indexes the matching T2042P2 row. It is shown plus one, so a Seq of 0 is
					// reported as 1.
					int partIndex = p1row.Seq;
					TaxDataRep.T2042P2Row p2row = engMgr.DataCache.T2042P2.Rows[partIndex] as TaxDataRep.T2042P2Row;
					if (Zero(p2row.L9974b))
					{
						// Warns when the part has zero L9974b but a positive total of the three
						// amounts.
						if (p2row.L9898 + p2row.L9937 + p2row.L9938 > 0)
						{
							netfileWarnings.Add(TaxEngineNLS.ErrorMessage1(MSGID.T2042PartNoFuelCredit, Convert.ToString(partIndex + 1)));
						}
					}
				}
			}

            return netfileWarnings;
        }

		/// <summary>
		/// Reads and writes S directly with no other logic. Being static, its value is not tied to
		/// any one processor instance.
		/// </summary>
		public static bool IsMAC
		{
			set
			{
				S = value;
			}
			get
			{
				return S;
			}
		}
	}
}
