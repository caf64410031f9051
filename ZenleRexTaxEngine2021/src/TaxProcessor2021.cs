using System;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxProcessor : T5013ProcessorBase //processing
	{
		private void KRR(bool isQuebecResident)
		{
			TaxDataRep.RC381Row rc381 = engMgr.DataCache.RC381[rowId];
			TaxDataRep.FS8Row fs8 = engMgr.DataCache.FS8[rowId];
			if (OptimizerIsOn) return;

			// 515 Net Income - 530 NetBusinessIncome
			double netBusinessIncome = userIncome.Line122 + userIncome.Line135 + userIncome.Line137 +
				userIncome.Line139 + userIncome.Line141 + userIncome.Line143;
			double t4Amount = GetMultiValue(engMgr.DataCache.T4, 1135);
			netBusinessIncome -= t4Amount;

			bool hasSelfEmployment = HasSelfEmployment;
			if (hasSelfEmployment)
			{
				if (!isQuebecResident)
				{
					// Outside Quebec the self-employment flag is dropped only when business income
					// is zero or negative, L5030 is not 5, and fs8.L373 is zero. fs8.L373 is read
					// here before it is refreshed from CPT20 further down.
					if (Zero(netBusinessIncome) || (netBusinessIncome < 0))
					{
						if (Netfile.L5030 != 5)
						{
							if (Zero(fs8.L373))
							{
								hasSelfEmployment = false;
							}
						}
					}
				}
				else
				{
					// LineB is read before it is reset to 12 below, so this proration uses the
					// month count stored on the row from the previous run. For example, LineB 6
					// halves the amount.
					rc381.Line4_1 = DolMultiply(GetValue(15118, 15105) - t4Amount, rc381.LineB / 12d);
					rc381.Line4_2 = GetValue(15127, 8883);
					rc381.Line4_3 = rc381.Line4_1 + rc381.Line4_2;
					// A negative Quebec total clears the flag and is clamped to zero, which later
					// makes the part 4 block skip.
					if (rc381.Line4_3 < 0)
					{
						hasSelfEmployment = false;
						rc381.Line4_3 = 0;
					}
				}
			}

			// Outputs are cleared first so that each early return leaves the branches it did not
			// reach at zero. Line308 and L22215 are not cleared because they are assigned
			// unconditionally further down.
			userNetIncome.Line222 = 0;
			userFederalTax.Line310 = 0;
			userTaxResult.Line421 = 0;
			userTaxResult.Line448 = 0;

			// 聯合申報
			if (engMgr.IsLinkedReturns)
			{
				bool spouseLinked = spouseEngMgr.GetString(spouseEngMgr.DataCache.UserInfo, "LinkWithSelfEmployment").Equals("是");
				if (hasSelfEmployment && !spouseLinked)
				{
					spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, "LinkWithSelfEmployment", "是");
				}
				else if (!hasSelfEmployment & spouseLinked)
				{
					spouseEngMgr.SetData(spouseEngMgr.DataCache.UserInfo, "LinkWithSelfEmployment", "否");
				}
			}

			hasSelfEmployment |= Nzero(userIncome.Line122);
			double cppEarnings = 0;
			double qppEarnings = 0;
			double pensionableEarnings = 0;
			double t4Contributions = 0;
			Netfile.L371 = 0;
			DataRowCollection t4Rows = GetRows(1130);
			for (int i = 0; i < t4Rows.Count; i++)
			{
				DataRow row = null;
				// A row that cannot be fetched is skipped and adds nothing to earnings or
				// contributions.
				try { row = t4Rows[i]; }
				catch (Exception) { continue; }
				TaxDataRep.T4Row t4 = row as TaxDataRep.T4Row;
				pensionableEarnings = 0;
				bool isQuebec = ProvicialSymbol(row[4076].ToString()).Equals("魁北克");

				if (isQuebec)
				{
					// Quebec T4 rows are paired with RL1 rows by position, so T4 row i takes LineG
					// from RL1 row i when that row exists.
					if (i < engMgr.DataCache.RL1.Rows.Count)
					{
						try
						{
							pensionableEarnings = (engMgr.DataCache.RL1.Rows[i] as TaxDataRep.RL1Row).LineG;
						}
						catch (Exception) { }
					}
				}
				if (Zero(pensionableEarnings))
				{
					pensionableEarnings = t4.Line26;
				}

				// With no reported pensionable earnings and box 7354 unchecked, earnings fall back
				// to columns 3769 plus 1135 for ages 18 to 70, capped at CppPensionableInc.
				if (Zero(pensionableEarnings) && !IsChecked(row, 7354))
				{
					if (UserAge() >= 18 && UserAge() <= 70)
					{
						pensionableEarnings = Convert.ToDouble(row[3769]);
						pensionableEarnings += Convert.ToDouble(row[1135]);
						if (pensionableEarnings > CppPensionableInc)
						{
							pensionableEarnings = CppPensionableInc;
						}
					}
				}
				if (t4 != null && !t4.IsLine14Null())
				{
					t4Contributions += t4.Line14;
				}
				if (t4 != null)
				{
					if (!t4.IsLine81Null()) t4Contributions += t4.Line81;
				}

				// A checked box 7354 overrides every earlier source and zeroes the row's earnings.
				if (IsChecked(row, 7354))
				{
					pensionableEarnings = 0;
				}

				if (isQuebec)
				{
					qppEarnings += pensionableEarnings;
				}
				else
				{
					cppEarnings += pensionableEarnings;
				}
			}

			int age = UserAge();
			bool isDeceased = IsDeceased;
			bool hasMonthChange = false;
			double maxAmount = T2204MaxLine2;
			int totalMonths = 12;
			bool otherFlag = false;
			int cppMonths = -1;
			// The out arguments overwrite the defaults assigned just above.
			int grrMonths = CalcOasCppMonths(false, isQuebecResident, out hasMonthChange, out maxAmount, out totalMonths, out otherFlag, out cppMonths);
			rc381.LineA = 12;
			rc381.LineB = 12;
			int contributionMonths = 12;
			// With CPP earnings, self-employment and a known cppMonths, LineA takes cppMonths
			// while contributionMonths keeps grrMonths. Otherwise both take grrMonths. LineB takes
			// totalMonths in either case.
			if (grrMonths != 0 | hasMonthChange)
			{
				if (Nzero(cppEarnings) & hasSelfEmployment && cppMonths != -1)
				{
					rc381.LineA = cppMonths;
					contributionMonths = grrMonths;
				}
				else
				{
					contributionMonths = rc381.LineA = grrMonths;
				}
				rc381.LineB = totalMonths;
			}
			rc381.Line1_1 = DolMultiply(CppPensionableInc, rc381.LineA / 12d);
			rc381.Line1_2 = DolMultiply(CppPensionableInc, rc381.LineB / 12d);

			double amount3 = 0;
			double amount4 = 0;
			Calculate(age,
				rc381.LineA, (int)rc381.LineB,
				out amount3, out amount4);
			rc381.Line1_3 = amount3;
			rc381.Line1_4 = amount4;

			if (qppEarnings > CppPensionableInc)
			{
				qppEarnings = CppPensionableInc;
			}
			if (cppEarnings > CppPensionableInc)
			{
				cppEarnings = CppPensionableInc;
			}

			rc381.Line1_5 = rc381.Line1_3 + rc381.Line1_4;
			rc381.Line1_6 = rc381.Line1_3;
			rc381.Line1_7 = rc381.Line1_5;
			if (rc381.Line1_7 > 0.0001)
			{
				rc381.Line1_8 = Truncate5Decimal(rc381.Line1_6 / rc381.Line1_7);
			}
			else
			{
				rc381.Line1_8 = 0;
			}
			rc381.Line1_9 = rc381.Line1_1;
			rc381.Line1_10 = DolMultiply(rc381.Line1_9, rc381.Line1_8);
			rc381.Line1_11 = rc381.Line1_3;
			if (rc381.Line1_11 > rc381.Line1_10)
			{
				rc381.Line1_11 = rc381.Line1_10;
			}
			rc381.Line1_13 = DolMultiply(T2204MaxLine2, rc381.LineA / 12d);
			rc381.Line1_14 = DolMultiply(rc381.Line1_13, rc381.Line1_8);
			rc381.Line1_15 = Sub(rc381.Line1_11, rc381.Line1_14);
			rc381.Line1_16 = engMgr.GetMultiValue(engMgr.DataCache.T4, 3795);
			rc381.Line1_17 = DolMultiply(rc381.Line1_16, UX);
			rc381.Line1_18 = Sub(rc381.Line1_16, rc381.Line1_17);
			rc381.Line1_19 = DolMultiply(rc381.Line1_15, AX);
			if (rc381.Line1_19 > QX) rc381.Line1_19 = QX;
			rc381.Line1_20 = DolMultiply(rc381.Line1_15, FX);
			if (rc381.Line1_20 > CPPS8Line3_10Max) rc381.Line1_20 = CPPS8Line3_10Max;
			rc381.Line1_21 = rc381.Line1_19 + rc381.Line1_20;
			rc381.Line1_22 = rc381.Line1_2;
			rc381.Line1_23 = rc381.Line1_10;
			rc381.Line1_24 = Sub(rc381.Line1_22, rc381.Line1_23);
			rc381.Line1_25 = rc381.Line1_4;
			if (rc381.Line1_25 > rc381.Line1_24)
			{
				rc381.Line1_25 = rc381.Line1_24;
			}
			rc381.Line1_26 = DolMultiply(T2204MaxLine2, rc381.LineB / 12d);
			rc381.Line1_27 = rc381.Line1_14;
			rc381.Line1_28 = Sub(rc381.Line1_26, rc381.Line1_27);
			rc381.Line1_29 = Sub(rc381.Line1_25, rc381.Line1_28);
			rc381.Line1_30 = engMgr.GetMultiValue(engMgr.DataCache.T4, 3836);
			rc381.Line1_31 = DolMultiply(rc381.Line1_30, GX);
			rc381.Line1_32 = Sub(rc381.Line1_30, rc381.Line1_31);
			rc381.Line1_33 = DolMultiply(rc381.Line1_29, EX);
			if (rc381.Line1_33 > QPPMaxContrib) rc381.Line1_33 = QPPMaxContrib;
			rc381.Line1_34 = DolMultiply(rc381.Line1_29, FX);
			if (rc381.Line1_34 > CPPS8Line3_10Max) rc381.Line1_34 = CPPS8Line3_10Max;
			rc381.Line1_35 = rc381.Line1_33 + rc381.Line1_34;
			rc381.Line1_36 = rc381.Line1_17;
			rc381.Line1_37 = rc381.Line1_31;
			rc381.Line1_38 = rc381.Line1_36 + rc381.Line1_37;
			rc381.Line1_39 = rc381.Line1_18;
			rc381.Line1_40 = rc381.Line1_32;
			rc381.Line1_41 = rc381.Line1_39 + rc381.Line1_40;
			rc381.Line1_42 = rc381.Line1_38 + rc381.Line1_41;
			rc381.Line1_43 = rc381.Line1_19;
			rc381.Line1_44 = rc381.Line1_33;
			rc381.Line1_45 = rc381.Line1_43 + rc381.Line1_44;
			rc381.Line1_46 = rc381.Line1_20;
			rc381.Line1_47 = rc381.Line1_34;
			rc381.Line1_48 = rc381.Line1_46 + rc381.Line1_47;
			rc381.Line1_49 = rc381.Line1_45 + rc381.Line1_48;
			rc381.Line1_50 = Sub(rc381.Line1_42, rc381.Line1_49);
			userFederalTax.Line308 = rc381.Line1_38;
			// Line308 is capped at the required amount here only without self-employment or with
			// negative business income. The part 3 and part 4 paths apply their own cap.
			if (userFederalTax.Line308 > rc381.Line1_45)
			{
				if (!hasSelfEmployment || netBusinessIncome < 0)
				{
					userFederalTax.Line308 = rc381.Line1_45;
				}
			}

			userNetIncome.L22215 = rc381.Line1_41;
			if (userNetIncome.L22215 > rc381.Line1_48)
			{
				userNetIncome.L22215 = rc381.Line1_48;
			}
			if (!engMgr.IsBankrupt && !hasSelfEmployment)
			{
				userTaxResult.Line448 = rc381.Line1_50;
			}
			else
			{
				userTaxResult.Line448 = 0;
			}

			if (userTaxResult.Line448 < 0.02)
			{
				userTaxResult.Line448 = 0;
			}

			if (isQuebecResident)
			{
				SetValue(9089, 9098, userTaxResult.Line448);
			}

			if (!isQuebecResident)
			{
				Netfile.L371 = 0;
				// L371 receives business income only when there is a T4 amount and the income
				// exceeds 1.
				if (Nzero(t4Amount) && (netBusinessIncome > 1)) Netfile.L371 = netBusinessIncome;

				TaxDataRep.CPT20Row cpt20 = engMgr.DataCache.CPT20[rowId];
				fs8.L373 = cpt20.Line11;

				rc381.Line3_1 = DolMultiply(netBusinessIncome, rc381.LineA / 12d);

				if (Netfile.L5030 == 5)
				{
					rc381.Line3_3 = HMR(t4Contributions, rc381.LineA, isDeceased);
				}
				else
				{
					rc381.Line3_3 = 0;
					IMR();
				}

				Netfile.L373 = fs8.L373;
				Netfile.L399 = rc381.Line3_3;
				rc381.Line3_4 = rc381.Line3_1 + fs8.L373 + rc381.Line3_3;
				if (rc381.Line3_4 < 0)
				{
					rc381.Line3_4 = 0;
				}
				if (!Zero(rc381.Line3_4))
				{
					rc381.Line3_5 = rc381.Line1_16;
					if (rc381.Line1_50 > 0)
					{
						rc381.Line3_6 = rc381.Line3_5;
						rc381.Line3_7 = rc381.Line1_21;
						rc381.Line3_8 = Sub(rc381.Line3_6, rc381.Line3_7);
					}
					else
					{
						rc381.Line3_6 = rc381.Line3_7 = rc381.Line3_8 = 0;
					}
					rc381.Line3_9 = Sub(rc381.Line3_5, rc381.Line3_8);
					rc381.Line3_10 = DolMultiply(rc381.Line3_9, WX);
					rc381.Line3_11 = rc381.Line1_30;
					if (rc381.Line1_50 > 0)
					{
						rc381.Line3_12 = rc381.Line3_11;
						rc381.Line3_13 = rc381.Line1_35;
						rc381.Line3_14 = Sub(rc381.Line3_12, rc381.Line3_13);
					}
					else
					{
						rc381.Line3_12 = rc381.Line3_13 = rc381.Line3_14 = 0;
					}
					rc381.Line3_15 = Sub(rc381.Line3_11, rc381.Line3_14);
					rc381.Line3_16 = DolMultiply(rc381.Line3_15, TX);
					rc381.Line3_17 = rc381.Line3_10 + rc381.Line3_16;
					rc381.Line3_18 = rc381.Line1_1;
					rc381.Line3_19 = rc381.Line1_13;
					rc381.Line3_20 = Sub(rc381.Line3_18, rc381.Line3_19);
					rc381.Line3_21 = rc381.Line3_17;
					rc381.Line3_22 = Sub(rc381.Line3_20, rc381.Line3_21);
					rc381.Line3_23 = rc381.Line3_4;
					if (rc381.Line3_23 > rc381.Line3_22)
					{
						rc381.Line3_23 = rc381.Line3_22;
					}
					rc381.Line3_25 = Sub(rc381.Line1_13, rc381.Line1_5);
					rc381.Line3_26 = rc381.Line3_4;
					rc381.Line3_27 = rc381.Line3_20;
					rc381.Line3_28 = Sub(rc381.Line3_26, rc381.Line3_27);
					rc381.Line3_29 = Sub(rc381.Line3_25, rc381.Line3_28);
					rc381.Line3_30 = Sub(rc381.Line3_23, rc381.Line3_29);
					rc381.Line3_31 = DolMultiply(rc381.Line3_30, ZX);
					rc381.Line3_32 = DolMultiply(rc381.Line1_50, 2);
					rc381.Line3_33 = rc381.Line3_31 - rc381.Line3_32;
					rc381.Line3_40 = 0;
					if (rc381.Line3_33 < 0)
					{
						rc381.Line3_40 = -rc381.Line3_33;
						rc381.Line3_33 = 0;
					}
					rc381.Line3_34 = rc381.Line1_38;
					rc381.Line3_35 = rc381.Line1_45;
					rc381.Line3_36 = Sub(rc381.Line3_34, rc381.Line3_35);
					// In this path Line308 is capped at the required amount regardless of
					// self-employment.
					userFederalTax.Line308 = rc381.Line3_34;
					if (userFederalTax.Line308 > rc381.Line3_35)
					{
						userFederalTax.Line308 = rc381.Line3_35;
					}
					rc381.Line3_37 = rc381.Line1_41;
					rc381.Line3_38 = rc381.Line1_48;
					rc381.Line3_39 = Sub(rc381.Line3_37, rc381.Line3_38);
					userNetIncome.L22215 = rc381.Line3_37;
					if (userNetIncome.L22215 > rc381.Line3_38)
					{
						userNetIncome.L22215 = rc381.Line3_38;
					}

					if (Zero(rc381.Line3_33))
					{
						if (Zero(rc381.Line3_40))
						{
							userFederalTax.Line310 = rc381.Line3_36;
							userNetIncome.Line222 = rc381.Line3_39;
							return;
						}
					}
					if (rc381.Line3_40 > 0)
					{
						rc381.Line3_41 = DolMultiply(rc381.Line3_40, 0.5);
						userTaxResult.Line448 = rc381.Line3_41;
						rc381.Line3_42 = DolMultiply(rc381.Line3_41, UX);
						rc381.Line3_43 = Sub(rc381.Line3_41, rc381.Line3_42);
						rc381.Line3_44 = Sub(rc381.Line3_36, rc381.Line3_42);
						userFederalTax.Line310 = rc381.Line3_44;
						rc381.Line3_45 = Sub(rc381.Line3_39, rc381.Line3_43);
						userNetIncome.Line222 = rc381.Line3_45;
						return;
					}
					rc381.Line3_46 = rc381.Line3_33;
					userTaxResult.Line421 = rc381.Line3_46;
					rc381.Line3_47 = DolMultiply(rc381.Line3_46, UX);
					rc381.Line3_48 = Sub(rc381.Line3_46, rc381.Line3_47);
					rc381.Line3_49 = DolMultiply(rc381.Line3_47, 0.5);
					rc381.Line3_50 = rc381.Line3_48 + rc381.Line3_49;
					rc381.Line3_51 = rc381.Line3_36 + rc381.Line3_49;
					userFederalTax.Line310 = rc381.Line3_51;
					rc381.Line3_52 = rc381.Line3_39 + rc381.Line3_50;
					userNetIncome.Line222 = rc381.Line3_52;
					return;
				}
			}
			else if (!Zero(rc381.Line4_3))
			{
				// The Quebec path follows the part 3 steps but uses LineB prorations, KX for the
				// rate and GX for the split.
				fs8.L1 = rc381.Line4_1;
				fs8.L2 = rc381.Line4_2;
				Netfile.L371 = fs8.L1;
				Netfile.L373 = rc381.Line4_2;
				rc381.Line4_4 = rc381.Line1_16;
				if (rc381.Line1_50 > 0)
				{
					rc381.Line4_5 = rc381.Line4_4;
					rc381.Line4_6 = rc381.Line1_21;
					rc381.Line4_7 = Sub(rc381.Line4_5, rc381.Line4_6);
				}
				else
				{
					rc381.Line4_5 = rc381.Line4_6 = rc381.Line4_7 = 0;
				}
				rc381.Line4_8 = Sub(rc381.Line4_4, rc381.Line4_7);
				rc381.Line4_9 = DolMultiply(rc381.Line4_8, WX);
				rc381.Line4_10 = rc381.Line1_30;
				if (rc381.Line1_50 > 0)
				{
					rc381.Line4_11 = rc381.Line4_10;
					rc381.Line4_12 = rc381.Line1_35;
					rc381.Line4_13 = Sub(rc381.Line4_11, rc381.Line4_12);
				}
				else
				{
					rc381.Line4_11 = rc381.Line4_12 = rc381.Line4_13 = 0;
				}
				rc381.Line4_14 = Sub(rc381.Line4_10, rc381.Line4_13);
				rc381.Line4_15 = DolMultiply(rc381.Line4_14, TX);
				rc381.Line4_16 = rc381.Line4_9 + rc381.Line4_15;
				rc381.Line4_17 = rc381.Line1_2;
				rc381.Line4_18 = rc381.Line1_26;
				rc381.Line4_19 = Sub(rc381.Line4_17, rc381.Line4_18);
				rc381.Line4_20 = rc381.Line4_16;
				rc381.Line4_21 = Sub(rc381.Line4_19, rc381.Line4_20);
				rc381.Line4_22 = rc381.Line4_3;
				if (rc381.Line4_22 > rc381.Line4_21)
				{
					rc381.Line4_22 = rc381.Line4_21;
				}
				rc381.Line4_23 = rc381.Line4_22;
				rc381.Line4_24 = Sub(rc381.Line1_26, rc381.Line1_5);
				rc381.Line4_25 = rc381.Line4_3;
				rc381.Line4_26 = rc381.Line4_19;
				rc381.Line4_27 = Sub(rc381.Line4_25, rc381.Line4_26);
				rc381.Line4_28 = Sub(rc381.Line4_24, rc381.Line4_27);
				rc381.Line4_29 = Sub(rc381.Line4_23, rc381.Line4_28);
				rc381.Line4_30 = DolMultiply(rc381.Line4_29, KX);
				rc381.Line4_31 = DolMultiply(rc381.Line1_50, 2);
				rc381.Line4_32 = rc381.Line4_30 - rc381.Line4_31;
				rc381.Line4_39 = 0;
				if (rc381.Line4_32 < 0)
				{
					rc381.Line4_39 = -rc381.Line4_32;
					rc381.Line4_32 = 0;
				}
				rc381.Line4_33 = rc381.Line1_38;
				rc381.Line4_34 = rc381.Line1_45;
				rc381.Line4_35 = Sub(rc381.Line4_33, rc381.Line4_34);
				userFederalTax.Line308 = rc381.Line4_33;
				if (userFederalTax.Line308 > rc381.Line4_34)
				{
					userFederalTax.Line308 = rc381.Line4_34;
				}
				rc381.Line4_36 = rc381.Line1_41;
				rc381.Line4_37 = rc381.Line1_48;
				rc381.Line4_38 = Sub(rc381.Line4_36, rc381.Line4_37);
				userNetIncome.L22215 = rc381.Line4_36;
				if (userNetIncome.L22215 > rc381.Line4_37)
				{
					userNetIncome.L22215 = rc381.Line4_37;
				}

				if (Zero(rc381.Line4_39))
				{
					if (Zero(rc381.Line4_32))
					{
						userFederalTax.Line310 = rc381.Line4_35;
						userNetIncome.Line222 = rc381.Line4_38;
						return;
					}
				}
				if (rc381.Line4_39 > 0)
				{
					rc381.Line4_40 = DolMultiply(rc381.Line4_39, 0.5);
					rc381.Line4_41 = DolMultiply(rc381.Line4_40, GX);
					rc381.Line4_42 = Sub(rc381.Line4_40, rc381.Line4_41);
					rc381.Line4_43 = Sub(rc381.Line4_35, rc381.Line4_41);
					userFederalTax.Line310 = rc381.Line4_43;
					rc381.Line4_44 = Sub(rc381.Line4_38, rc381.Line4_42);
					userNetIncome.Line222 = rc381.Line4_44;
					return;
				}
				rc381.Line4_45 = rc381.Line4_32;
				rc381.Line4_46 = DolMultiply(rc381.Line4_45, GX);
				rc381.Line4_47 = Sub(rc381.Line4_45, rc381.Line4_46);
				rc381.Line4_48 = DolMultiply(rc381.Line4_46, 0.5);
				rc381.Line4_49 = rc381.Line4_47 + rc381.Line4_48;
				rc381.Line4_50 = rc381.Line4_35 + rc381.Line4_48;
				userFederalTax.Line310 = rc381.Line4_50;
				rc381.Line4_51 = rc381.Line4_38 + rc381.Line4_49;
				userNetIncome.Line222 = rc381.Line4_51;
			}
		}

		private void JRR()
		{
			// Without T2043 use, only ProcessT2043 runs and DL is skipped.
			if (!_useT2043)
			{
				int i = ProcessT2043(-1);
				return;
			}

			if (_useT1163)
			{
				TaxFormProcessor processor = engMgr.GetProcessor(14, 0);
				if (processor != null)
				{
					string result = processor.ProcessForm();
				}
			}

			for (int i=0; i<6; i++)
			{
				TaxDataRep.T2042P1Row part1;
				TaxDataRep.T2042P2Row part2;
				part1 = engMgr.DataCache.T2042P1[i];
				part2 = engMgr.DataCache.T2042P2[i];

				// A slot is processed only when either part 2 L9946 or part 1 L9659 has a nonzero
				// dollar amount. Empty slots among the six are skipped.
				if (!NzeroDol(part2.L9946))
				{
					if (!NzeroDol(part1.L9659))
					{
						continue;
					}
				}

				TaxFormProcessor processor = engMgr.GetProcessor(55, i);
				if (processor != null)
				{
					string result = processor.ProcessForm();
				}
			}
			DL();
		}

		private void VRR()
		{
			double limit;
			TaxDataRep.T2038Row t2038 = engMgr.DataCache.T2038[rowId];
			if (t2038 == null) return;
			// Lines are weighted at 15, 15, 10 and 5 percent, and L6725 enters total A unweighted.
			t2038.L6712_1 = t2038.L6712 * 0.15;
			t2038.L6715_1 = t2038.L6715 * 0.15;
			t2038.L6714_1 = t2038.L6714 * 0.1;
			t2038.L6723_1 = t2038.L6723 * .05;
			t2038.LA = t2038.L6712_1 + t2038.L6715_1 + t2038.L6725 + t2038.L6714_1 + t2038.L6723_1;

			t2038.L6717_1 = t2038.L6717 * .15;
			// Each of C11 to C14 is capped at 20000 and the capped value is stored back on the
			// row.
			if (t2038.C11 > 20000) t2038.C11 = 20000;
			if (t2038.C12 > 20000) t2038.C12 = 20000;
			if (t2038.C13 > 20000) t2038.C13 = 20000;
			if (t2038.C14 > 20000) t2038.C14 = 20000;
			t2038.L6718 = 0;
			if (!t2038.IsNull(15432))
			{
				if (t2038.A11.Length != 0)
				{
					t2038.L6718 += t2038.C11;
				}
			}
			if (!t2038.IsNull(15439))
			{
				if (t2038.A12.Length != 0)
				{
					t2038.L6718 += t2038.C12;
				}
			}
			if (!t2038.IsNull(15446))
			{
				if (t2038.A13.Length != 0)
				{
					t2038.L6718 += t2038.C13;
				}
			}
			if (!t2038.IsNull(15453))
			{
				if (t2038.A14.Length != 0)
				{
					t2038.L6718 += t2038.C14;
				}
			}

			t2038.L6718_1 = t2038.L6718 * .1;
			t2038.L6730_6 = t2038.L6730_4;
			// L6730_6 is the smaller of L6730_4 and L6730_5.
			if (t2038.L6730_6 > t2038.L6730_5) t2038.L6730_6 = t2038.L6730_5;
			t2038.L6730 = t2038.L6730_3 + t2038.L6730_6;
			t2038.LB = t2038.L6717_1 + t2038.L6718_1;
			t2038.L_i = t2038.L6726 * .15;
			t2038.L_ii = t2038.L6713 * .2;
			t2038.L_iiiT = t2038.L_i + t2038.L_ii;
			t2038.L_iii = t2038.L6730 + t2038.L_iiiT;
			userNetFederalTax.L2038 = t2038.L_iii;

			t2038.Col2 = t2038.LA;
			t2038.Col3 = t2038.LB;
			// Col5 is the total available: Col1 plus the computed totals A and B, less Col4.
			t2038.Col5 = Sub(t2038.Col1 + t2038.Col2 + t2038.Col3, t2038.Col4);

			t2038.L_F = t2038.Col7 = 0;

			// 最大可能
			limit = t2038.Col5;
			t2038.LSub = Sub(userNetFederalTax.Tot2, userNetFederalTax.Line410);
			t2038.L_D = Sub(t2038.LSub, userNetFederalTax.Line414);
			if (limit > t2038.L_D) limit = t2038.L_D;

			// With box 15460 unchecked, L_E follows the limit. Notification is switched on only
			// for this write and then restored.
			if (!IsChecked(t2038, 15460))
			{
				var savedNotification = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				if (!DblEqual(t2038.L_E, limit))
				{
					t2038.L_E = limit;
				}
				engMgr.EnableInMemDbNotification = savedNotification;
			}

			// With the box checked, an entered value above the limit is cut back except while
			// loading, so a stored larger value survives the load.
			if (t2038.L_E > limit)
			{
				if (!engMgr.Loading)
				{
					var savedNotification = engMgr.EnableInMemDbNotification;
					engMgr.EnableInMemDbNotification = true;
					if (!DblEqual(t2038.L_E, limit))
					{
						t2038.L_E = limit;
					}
					engMgr.EnableInMemDbNotification = savedNotification;
				}
			}

			t2038.Col6 = t2038.L_E;
			userNetFederalTax.Line412 = t2038.L_E;

			string formResult = engMgr.GetProcessor(6163, 0)?.ProcessForm();

			double t691Amount;
			t691Amount = GetValue(engMgr.DataCache.T691, 6888);
			if (Nzero(t691Amount))
			{
				t2038.Col6 = 0;

				t2038.L_F_T = userNetFederalTax.Line405 + t2038.L_D;

				t2038.L_F = Sub(t2038.L_F_T, GetValue(engMgr.DataCache.T691, 15475));

				limit = t2038.Col5;
				if (limit > t2038.L_F)
				{
					limit = t2038.L_F;
				}
				t2038.Col7 = limit;
				userNetFederalTax.Line412 = limit;
			}

			t2038.G1 = Sub(t2038.Col5, t2038.Col1);
			t2038.G2 = Sub(t2038.Col6 + t2038.Col7, t2038.Col1);

			t2038.G = Sub(t2038.G1, t2038.G2);
			t2038.H = t2038.L6720 + t2038.L6721 + t2038.L6722;
			if (t2038.H > t2038.G) t2038.H = t2038.G;

			t2038.I1 = Sub(t2038.Col2, t2038.Col4);
			t2038.I2 = Sub(t2038.Col6 + t2038.Col7, t2038.Col1);
			t2038.I3 = t2038.H;
			t2038.I4 = t2038.I2 + t2038.I3;
			t2038.I5 = t2038.Col3;
			t2038.I6 = Sub(t2038.I4, t2038.I5);
			t2038.I = Sub(t2038.I1, t2038.I6);

			t2038.J1 = t2038.I;
			if (!IsChecked(t2038, 15482))
			{
				var savedNotification = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				if (!DblEqual(t2038.J2, t2038.I))
				{
					t2038.J2 = t2038.I;
				}
				engMgr.EnableInMemDbNotification = savedNotification;
			}
			if (t2038.J2 > t2038.I)
			{
				if (!engMgr.Loading)
				{
					t2038.J2 = t2038.I;
				}
			}
			t2038.J = t2038.J2 * .4;
			userTaxResult.Line454 = t2038.J;

			t2038.Col8 = t2038.H + t2038.J;
			// Col9 is what remains after all uses, floored at zero.
			t2038.Col9 = t2038.Col5 - t2038.Col6 - t2038.Col7 - t2038.Col8;
			if (t2038.Col9 < 0) t2038.Col9 = 0;
		}

		private void DRR()
		{
			TaxDataRep.T929Row t929 = engMgr.DataCache.T929[rowId];
			if (t929 == null) return;

			t929.Line1 = t929.amt1 + t929.amt2 + t929.amt3 + t929.amt4;
			t929.Line2 = t929.amtR1 + t929.amtR2 + t929.amtR3 + t929.amtR4;
			if (Zero(t929.Line1))
			{
				if (Zero(t929.Line3))
				{
					userNetIncome.Line215 = 0;
					t929.Line9 = t929.Line10 = 0;
					t929.Line3 = t929.Line4 = t929.Line6 = t929.Line7 = t929.Line11 = 0;
					return;
				}
			}
			t929.Line3 = Sub(t929.Line1, t929.Line2);
			t929.Line4 = userIncome.Line101 + userIncome.Line104 + userIncome.Line122 + userIncome.Line130 + userIncome.Line135 +
				userIncome.Line137 + userIncome.Line139 + userIncome.Line141 + userIncome.Line143;
			t929.Line5 = userNetIncome.Line236;
			t929.Line6 = t929.Line4;
			t929.Line7 = Sub(t929.Line5, t929.Line6);
			t929.Line8 = t929.Line8_1 * 375;
			t929.Line9 = t929.Line7 < t929.Line8 ? t929.Line7 : t929.Line8;
			if (t929.Line9 > 15000) t929.Line9 = 15000;
			t929.Line10 = t929.Line4 + t929.Line9;
			t929.Line11 = t929.Line3;
			if (t929.Line11 > t929.Line10) t929.Line11 = t929.Line10;
			userNetIncome.Line215 = t929.Line11;
		}
	}
}
