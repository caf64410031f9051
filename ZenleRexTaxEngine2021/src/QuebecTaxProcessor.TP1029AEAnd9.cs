/*
 * Fills, checks and exports several Quebec forms held in the KF data set. TP-1029.AE rows are
 * copied into MRQ XML declaration arrays (LSR) and validated into an error list (XAR, where RAR
 * decides whether a row needs the form). TP-776.1-ND is computed from DF lines, and the result is
 * written back to DF.Line392 (SAR). TP-1029.9 is computed, with its total passed to TP_D462 (AAR),
 * and its permit and participation lines are exported (UAR). TP1029_AE rows are told apart by Seq
 * 0 or 10, and TP1029_AE1 rows by Seq below 10 or from 10 up. The XML builders count qualifying
 * rows first, then fill arrays sized to that count, and leave an array property unset when nothing
 * qualifies.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using ZenleRex.TaxEngine2021.MRQXML;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{

//////////////////////////////
///////// TP-1029.AE /////////
//////////////////////////////

		///////////////////////////
		/// TP-1029.AE - Xml E2 ///
		///////////////////////////

		private void LSR(TP1DDeclarationFormulaire_TP1D declaration)
		{
			TaxQCDataRep.TP1029_AERow i_AE = null;
			// Only the Seq 10 row is kept; if several rows have Seq 10, the last one wins. The Seq
			// 0 row is ignored for the XML output.
			foreach (TaxQCDataRep.TP1029_AERow row in KF.TP1029_AE.Rows)
			{
				switch (row.Seq)
				{
					case 0:
						break;
					case 10:
						i_AE = row;
						break;
				}
			}

			// First pass only counts co-owners so the output array can be sized exactly. A pair
			// counts only when both the first and second name strings are non-empty: up to two
			// pairs from the Seq 10 row, plus one per TP1029_AE1 row with Seq 10 or more.
			int ownerCount = 0;
			if (!i_AE.IsL21_1Null())
			{
				if (i_AE.L21_1.Length > 0)
				{
					if (!i_AE.IsL22_1Null())
					{
						if (i_AE.L22_1.Length > 0)
						{
							ownerCount++;
						}
					}
				}
			}

			if (!i_AE.IsL21_2Null())
			{
				if (i_AE.L21_2.Length > 0)
				{
					if (!i_AE.IsL22_2Null())
					{
						if (i_AE.L22_2.Length > 0)
						{
							ownerCount++;
						}
					}
				}
			}

			foreach (TaxQCDataRep.TP1029_AE1Row C_AE1 in KF.TP1029_AE1.Rows)
			{
				if (C_AE1.Seq >= 10)
				{
					if (!C_AE1.IsL22Null())
					{
						if (C_AE1.L22.Length > 0)
						{
							if (!C_AE1.IsL23Null())
							{
								if (C_AE1.L23.Length > 0)
								{
									ownerCount++;
								}
							}
						}
					}
				}
			}

			if (ownerCount != 0)
			{
				TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2 owner = null;
				declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_2 = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2[ownerCount];
				// The counter is reset and reused as the write index for the second pass, which
				// repeats the same tests in the same order.
				ownerCount = 0;
				if (!i_AE.IsL21_1Null())
				{
					if (i_AE.L21_1.Length > 0)
					{
						if (!i_AE.IsL22_1Null())
						{
							if (i_AE.L22_1.Length > 0)
							{
								owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
								owner.AE221 = MakeQCValidName(i_AE.L21_1);
								owner.AE231 = MakeQCValidName(i_AE.L22_1);
								if (!i_AE.IsL23_1Null())
								{
									if (i_AE.L23_1 > 0)
									{
										// The number is turned into text and kept only if it has
										// exactly nine characters. For example, 123456789 is kept.
										// A value below 100000000 gives eight or fewer digits, so
										// AE241 is left unset.
										string socialInsuranceNumber = Convert.ToString(i_AE.L23_1);
										if (socialInsuranceNumber.Length == 9)
										{
											owner.AE241 = socialInsuranceNumber;
										}
									}
								}
								declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_2[ownerCount++] = owner;
							}
						}
					}
				}

				if (!i_AE.IsL21_2Null())
				{
					if (i_AE.L21_2.Length > 0)
					{
						if (!i_AE.IsL22_2Null())
						{
							if (i_AE.L22_2.Length > 0)
							{
								owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
								owner.AE221 = MakeQCValidName(i_AE.L21_2);
								owner.AE231 = MakeQCValidName(i_AE.L22_2);
								if (!i_AE.IsL23_2Null())
								{
									if (i_AE.L23_2 > 0)
									{
										string socialInsuranceNumber = Convert.ToString(i_AE.L23_2);
										if (socialInsuranceNumber.Length == 9)
										{
											owner.AE241 = socialInsuranceNumber;
										}
									}
								}
								declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_2[ownerCount++] = owner;
							}
						}
					}
				}

				foreach (TaxQCDataRep.TP1029_AE1Row C_AE1 in KF.TP1029_AE1.Rows)
				{
					if (C_AE1.Seq >= 10)
					{
						if (!C_AE1.IsL22Null() && !C_AE1.IsL23Null())
						{
							// This pass tests trimmed lengths, while the counting pass tests raw
							// lengths.
							if (C_AE1.L22.Trim().Length != 0)
							{
								if (C_AE1.L23.Trim().Length != 0)
								{
									owner = new TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
									owner.AE221 = MakeQCValidName(C_AE1.L22);
									owner.AE231 = MakeQCValidName(C_AE1.L23);
									if (!C_AE1.IsL24Null())
									{
										if (C_AE1.L24 > 0)
										{
											string socialInsuranceNumber = Convert.ToString(C_AE1.L24);
											if (socialInsuranceNumber.Length == 9)
											{
												owner.AE241 = socialInsuranceNumber;
											}
										}
									}
									declaration.TP1D_Coproprietaires_EauxUsées_Formulaire_2[ownerCount++] = owner;
								}
							}
						}
					}
				}
			}

			// Contractors and merchants go into fixed ten-slot scratch arrays, then are copied
			// into exactly sized declaration arrays at the end.
			TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[] contractors = new TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[10];
			TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[] merchants = new TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[10];
			int contractorCount = 0;
			int merchantCount = 0;
			foreach (TaxQCDataRep.TP1029_AE1Row C_AE1 in KF.TP1029_AE1.Rows)
			{
				if (C_AE1.Seq >= 10)
				{
					// A contractor entry exists only when L36 is positive. Both amounts are
					// written with two decimals, so 1250.5 becomes "1250.50".
					if (C_AE1.L36 > 0)
					{
						TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2 contractor = new TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2();
						contractor.AE361 = String.Format("{0:0.00}", C_AE1.L36); contractor.AE361Specified = true;
						if (C_AE1.L35 > 0)
						{
							contractor.AE351 = String.Format("{0:0.00}", C_AE1.L35); contractor.AE351Specified = true;
						}

						if (!C_AE1.IsL30Null())
						{
							if (C_AE1.L30.Length > 2)
							{
								contractor.AE301 = C_AE1.L30;
							}
						}

						if (!C_AE1.IsL31Null())
						{
							if (C_AE1.L31.Length == 10)
							{
								contractor.AE311 = C_AE1.L31; contractor.AE311Specified = true;
							}
						}

						if (!C_AE1.IsL32_1Null())
						{
							if (C_AE1.L32_1.Length == 10)
							{
								if (!C_AE1.IsL32_2Null())
								{
									if (C_AE1.L32_2.Length == 4)
									{
										// The two parts are joined only when the first has exactly
										// 10 characters and the second exactly 4, e.g.
										// "1234567890" and "0001" give "1234567890-0001".
										contractor.AE321 = C_AE1.L32_1 + "-" + C_AE1.L32_2;
									}
								}
							}
						}

						if (!C_AE1.IsL33Null())
						{
							if (C_AE1.L33.Length > 5)
							{
								contractor.AE331 = C_AE1.L33;
							}
						}

						if (!C_AE1.IsL34Null())
						{
							if (C_AE1.L34.Length == 8)
							{
								// L34 is passed to ToQCDate only when it is exactly eight
								// characters long.
								contractor.AE341 = ToQCDate(C_AE1.L34);
							}
						}

						contractors[contractorCount++] = contractor;
					}

					// A merchant entry is built independently of the contractor entry, so one
					// TP1029_AE1 row can yield both.
					if (C_AE1.L44 > 0)
					{
						TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2 merchant = new TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2();
						merchant.AE441 = String.Format("{0:0.00}", C_AE1.L44); merchant.AE441Specified = true;
						if (C_AE1.L43 > 0)
						{
							merchant.AE431 = String.Format("{0:0.00}", C_AE1.L43); merchant.AE431Specified = true;
						}

						if (!C_AE1.IsL41Null())
						{
							if (C_AE1.L41.Length > 2)
							{
								merchant.AE411 = C_AE1.L41;
							}
						}

						if (!C_AE1.IsL42_1Null())
						{
							if (C_AE1.L42_1.Length == 10)
							{
								if (!C_AE1.IsL42_2Null())
								{
									if (C_AE1.L42_2.Length == 4)
									{
										merchant.AE421 = C_AE1.L42_1 + "-" + C_AE1.L42_2;
									}
								}
							}
						}

						merchants[merchantCount++] = merchant;
					}
				}
			}

			if (contractorCount > 0)
			{
				declaration.TP1D_Entrepreneurs_EauxUsées_Formulaire_2 = new TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[contractorCount];
				for (int index = 0; index < contractorCount; index++)
				{
					declaration.TP1D_Entrepreneurs_EauxUsées_Formulaire_2[index] = contractors[index];
				}
			}

			if (merchantCount > 0)
			{
				declaration.TP1D_Commercants_EauxUsées_Formulaire_2 = new TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[merchantCount];
				for (int index = 0; index < merchantCount; index++)
				{
					declaration.TP1D_Commercants_EauxUsées_Formulaire_2[index] = merchants[index];
				}
			}
		}

		private bool RAR(TaxQCDataRep.TP1029_AERow row)
		{
			// Returns true as soon as any of RType1, RType2 or RType3 is present and checked. A
			// null or unchecked type falls through to the next one, and false is returned when all
			// three fail.
			if (row == null) return false; // no such row: the form is not required
			if (row.IsRType1Null() || !IsChecked(row.RType1))
			{
				if (row.IsRType2Null() || !IsChecked(row.RType2))
				{
					if (!row.IsRType3Null())
					{
						return IsChecked(row.RType3);
					}

					return false;
				}
			}

			return true;
		}

		private void XAR(StringCollection errors)
		{
			// Locates the Seq 0 and Seq 10 rows; when there are duplicates, the last row with each
			// Seq is used.
			TaxQCDataRep.TP1029_AERow C_AE0 = null, C_AE10 = null;
			foreach (TaxQCDataRep.TP1029_AERow C_AE in KF.TP1029_AE.Rows)
			{
				switch (C_AE.Seq)
				{
					case 0:
						C_AE0 = C_AE;
						break;
					case 10:
						C_AE10 = C_AE;
						break;
				}
			}

			if (C_AE0 == null && C_AE10 == null)
			{
				return;
			}

			if (C_AE10 != null)
			{
				// When the Seq 10 row requires the form, the Seq 0 row must also exist and require
				// it. Otherwise a message in the current form language is added.
				if (RAR(C_AE10))
				{
					if (C_AE0 == null || !RAR(C_AE0))
					{
						errors.Add(TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH ? "Vous devez remplir le formulaire TP-1029.AE.0." : "TP-1029.AE.0 Form required.");
					}
				}
			}

			// Runs the same checks for form 0 and form 10, but only for a row that exists and for
			// which RAR returns true. Messages are prefixed with the form number.
			for (int i = 0; i < 2; i++)
			{
				string formNumber = (i == 0 ? "0" : "10");
				TaxQCDataRep.TP1029_AERow C_AE = i == 0 ? C_AE0 : C_AE10;
				if (C_AE != null && RAR(C_AE))
				{
					string formPrefix = "Formulaire TP-1029.AE." + formNumber + " - ";
					string emptyField = formPrefix + "{0} vide";
					string invalidField = formPrefix + "invalide";
					if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
					{
						emptyField = formPrefix + "{0} vide.";
						invalidField = formPrefix + "{0} invalide.";
					}

					if (C_AE.IsL10Null() || C_AE.L10.Length == 0)
					{
						errors.Add(String.Format(emptyField, "L10"));
					}

					// Unless L10 is exactly "0", L11_2, L11_3 and L12 must be non-empty and L13
					// must be six characters long.
					if (C_AE.IsL10Null() || !C_AE.L10.Equals("0"))
					{
						if (C_AE.IsL11_2Null() || C_AE.L11_2.Length == 0 || C_AE.IsL11_3Null() || C_AE.L11_3.Length == 0 || C_AE.IsL12Null() || C_AE.L12.Length == 0 || C_AE.IsL13Null() || C_AE.L13.Length != 6)
						{
							errors.Add(String.Format(emptyField, "L10"));
						}
					}

					if (!C_AE.IsL13Null())
					{
						if (C_AE.L13.Length == 6)
						{
							// The postal code goes through JQR only when it has exactly six
							// characters; shorter or longer values were already handled by the
							// emptiness check above.
							if (!JQR(C_AE.L13))
							{
								errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.SFDInvalidPostalCode, formPrefix, C_AE.L13));
							}
						}
					}

					if (C_AE.IsL14Null() || C_AE.L14.Length != 4)
					{
						errors.Add(String.Format(emptyField, "L14"));
					}
					else
					{
						int year = 0;
						// When L14 is not numeric, the parse leaves year at 0, so the year == 0
						// test also catches unparsable text.
						bool parsed = Int32.TryParse(C_AE.L14, out year);
						if (year == 0 || year > 2016)
						{
							errors.Add(invalidField);
						}
					}

					// Starts as true, so the message is also added when no TP1029_AE1 row of this
					// form has a nonzero L35 or L36. The loop stops at the first such row that
					// lacks L30, an eight-character L34, or positive L35 and L36. If the last
					// examined row is complete, the flag ends false.
					bool missingFields = true;
					foreach (TaxQCDataRep.TP1029_AE1Row C_AE1 in KF.TP1029_AE1.Rows)
					{
						// Rows with Seq below 10 belong to form 0, and rows from 10 up belong to
						// form 10.
						if (((C_AE1.Seq < 10 && formNumber.Equals("0")) || (C_AE1.Seq >= 10 && formNumber.Equals("10"))) && (!Zero(C_AE1.L36) || !Zero(C_AE1.L35)))
						{
							missingFields = !(!C_AE1.IsL30Null() && C_AE1.L30.Length != 0 && !C_AE1.IsL34Null() && C_AE1.L34.Length == 8 && !C_AE1.IsL35Null() && C_AE1.L35 > 0 && !C_AE1.IsL36Null() && C_AE1.L36 > 0);
							if (missingFields)
							{
								break;
							}
						}
					}

					if (missingFields)
					{
						errors.Add(String.Format(emptyField, "L30,L34,L35,L36"));
					}
				}
			}

			// The date check runs on every TP1029_AE1 row regardless of RAR. It applies only to
			// eight-character L34 values.
			foreach (TaxQCDataRep.TP1029_AE1Row C_AE1 in KF.TP1029_AE1.Rows)
			{
				bool invalidDate = false;
				if (!C_AE1.IsL34Null())
				{
					if (C_AE1.L34.Length == 8)
					{
						string lastCleaning = C_AE1.L34;
						DateTime parsedDate;
						bool outOfRange = false;
						string formNumber = (C_AE1.Seq < 10 ? "0" : "10");
						// The date must match yyyyMMdd exactly in the invariant culture. For
						// example, "20211301" fails because there is no month 13.
						invalidDate = !DateTime.TryParseExact(lastCleaning, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate);
						if (!invalidDate)
						{
							// Both period bounds are inclusive, running from 2017-04-01 to
							// 2022-03-31. For example, "20170315" parses and starts with 2017, but
							// it falls before the start, so the range test adds a message.
							DateTime periodStart = new DateTime(2017, 04, 01), periodEnd = new DateTime(2022, 03, 31);
							outOfRange = parsedDate < periodStart || parsedDate > periodEnd;
						}

						if (lastCleaning.Length == 8)
						{
							// && binds tighter than ||. The date is rejected if it fails to parse,
							// or if it starts with none of the six listed years.
							if (!C_AE1.L34.StartsWith("2017") && !C_AE1.L34.StartsWith("2018") && !C_AE1.L34.StartsWith("2019") && !C_AE1.L34.StartsWith("2021") && !C_AE1.L34.StartsWith(Convert.ToString(2022)) && !C_AE1.L34.StartsWith(Convert.ToString(2020)) || invalidDate)
							{
								errors.Add(TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH ? "Formulaire TP-1029.AE." + formNumber + " - Demandeur - Format 'Date de la dernière vidange ou mise à jour d'un système de traitement: YYYY/MM/DD.'" : "Formulaire TP-1029.AE." + formNumber + " - Service Provider - Valid date format is '2021' for last cleaning or update on a water treatment system or septic tank N.B.: '2021' is the max date.");
							}
						}

						// The message is the same as the format message above. For example,
						// "20160101" fails the year prefix test and is also out of range, so it is
						// added twice.
						if (outOfRange)
						{
							errors.Add(TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH ? "Formulaire TP-1029.AE." + formNumber + " - Demandeur - Format 'Date de la dernière vidange ou mise à jour d'un système de traitement: YYYY/MM/DD.'" : "Formulaire TP-1029.AE." + formNumber + " - Service Provider - Valid date format is '2021' for last cleaning or update on a water treatment system or septic tank N.B.: '2021' is the max date.");
						}
					}
				}
			}
		}

/////////////////////////////
/////////// TP-776.1-ND /////
/////////////////////////////

		public bool RequireTP776_1_ND
		{
			get
			{
				// Reads only the first TP776_1_ND row, so that row must exist. The form is
				// required when Line22, as last set by SAR or by the user, is nonzero.
				TaxQCDataRep.TP776_1_NDRow C_ND = KF.TP776_1_ND.Rows[0] as TaxQCDataRep.TP776_1_NDRow;
				return Nzero(C_ND.Line22);
			}
		}

		private void SAR()
		{
			TaxQCDataRep.TP776_1_NDRow C_ND = KF.TP776_1_ND.Rows[0] as TaxQCDataRep.TP776_1_NDRow;
			C_ND.Line8 = 8000;
			C_ND.Line14 = 10000;
			C_ND.Line21 = 3000;
			C_ND.Line1 = DF.Line401;
			C_ND.Line2_1 = DF.Line359 + DF.Line361 + DF.Line367;
			C_ND.Line2 = DolMultiply(C_ND.Line2_1, .15);
			C_ND.Line3 = DF.Line391 + DF.Line397;
			C_ND.Line4 = C_ND.Line2 + C_ND.Line3;
			C_ND.Line5 = Sub(C_ND.Line1, C_ND.Line4);
			C_ND.Line7 = DolMultiply(C_ND.Line6, .4);
			C_ND.Line10 = Sub(C_ND.Line8, C_ND.Line9);
			C_ND.Line11 = C_ND.Line10;
			// Line11 is the smaller of Line10 and 40% of Line6.
			if (C_ND.Line11 > C_ND.Line7)
			{
				C_ND.Line11 = C_ND.Line7;
			}

			C_ND.Line13 = DolMultiply(C_ND.Line12, .4);
			C_ND.Line16 = C_ND.Line11;
			C_ND.Line17 = C_ND.Line15 + C_ND.Line16;
			C_ND.Line18 = Sub(C_ND.Line14, C_ND.Line17);
			C_ND.Line19 = C_ND.Line18;
			// Line19 is the smaller of Line18 and 40% of Line12. Line18 depends on Line16, which
			// is Line11, so the first part reduces the room left for the second.
			if (C_ND.Line19 > C_ND.Line13)
			{
				C_ND.Line19 = C_ND.Line13;
			}

			C_ND.Line20 = C_ND.Line11 + C_ND.Line19;
			// The deduction is Line20 capped first by Line5 and then by Line21. For example, with
			// Line20 at 5000 and Line5 at 4000, it becomes 4000 and then 3000.
			double deduction = C_ND.Line20;
			if (deduction > C_ND.Line5)
			{
				deduction = C_ND.Line5;
			}

			if (deduction > C_ND.Line21)
			{
				deduction = C_ND.Line21;
			}

			// Without a checked override flag, Line22 always takes the computed deduction. With
			// the flag, the user's value is kept unless it exceeds the deduction while data is not
			// being loaded.
			if (C_ND.IsL22OvNull() || !IsChecked(C_ND.L22Ov))
			{
				C_ND.Line22 = deduction;
			}

			if (C_ND.Line22 > deduction)
			{
				if (!engMgr.Loading)
				{
					C_ND.Line22 = deduction;
				}
			}

			// The final Line22 is passed back to DF.Line392, so SAR must run before anything that
			// reads that line.
			DF.Line392 = C_ND.Line22;
		}


/////////////////////////
/////////// TP-1029.9  //
/////////////////////////

		public bool RequireTP1029_9(int index)
		{
			TaxQCDataRep.TP1029_9Row TP = KF.TP1029_9.Rows[index] as TaxQCDataRep.TP1029_9Row;
			// Reads the TP1029_9 row at the given index and treats the form as required when
			// either credit result, L28 or L64, is nonzero.
			return Nzero(TP.L28) || Nzero(TP.L64);
		}

		private void AAR()
		{
			TaxQCDataRep.TP1029_9Row C_9s = KF.TP1029_9.Rows[0] as TaxQCDataRep.TP1029_9Row;
			TaxQCDataRep.TP_D462Row D_462 = KF.TP_D462.Rows[0] as TaxQCDataRep.TP_D462Row;
			if (!C_9s.IsL11Null())
			{
				// Part one applies only when L11 is present and checked; otherwise all its lines
				// are zeroed.
				if (IsChecked(C_9s.L11))
				{
					C_9s.L21 = 301;
					C_9s.L25 = C_9s.L22 + C_9s.L23 + C_9s.L24;
					// L27 is 1% of L25 as computed by DolMultiplyQC, and L26 flags whether it is
					// positive. L27a is the smaller of 301 and L27: if L27 is 200, then L27a and
					// L28 are 200; if L27 is 500, they are 301.
					C_9s.L27 = DolMultiplyQC(C_9s.L25, .01);
					C_9s.L26 = (C_9s.L27 > 0) ? 1 : 0;
					C_9s.L27a = C_9s.L21;
					if (C_9s.L27a > C_9s.L27)
					{
						C_9s.L27a = C_9s.L27;
					}

					C_9s.L27b = 0;
					C_9s.L27c = 0;
					C_9s.L27d = 0;
					C_9s.L27f = 0;
					C_9s.L28 = C_9s.L27a;
				}
				else
				{
					C_9s.L21 = C_9s.L25 = C_9s.L27 = C_9s.L27a = C_9s.L27b = C_9s.L27c = C_9s.L27d = C_9s.L27f = C_9s.L28 = 0;
				}
			}
			else
			{
				C_9s.L21 = C_9s.L25 = C_9s.L27 = C_9s.L27a = C_9s.L27b = C_9s.L27c = C_9s.L27d = C_9s.L27f = C_9s.L28 = 0;
			}

			// Multiplies together each nonzero percentage among L50E1, L50E2, L50E3 and L51E. For
			// example, 50 and 50 give 0.25, so L52 and L63 become 25.
			double share = 1;
			if (Nzero(C_9s.L50E1))
			{
				share *= C_9s.L50E1 / 100;
			}

			if (Nzero(C_9s.L50E2))
			{
				share *= C_9s.L50E2 / 100;
			}

			if (Nzero(C_9s.L50E3))
			{
				share *= C_9s.L50E3 / 100;
			}

			if (Nzero(C_9s.L51E))
			{
				share *= C_9s.L51E / 100;
			}

			// A share of exactly 1 stores 0 instead of 100. That happens when no percentage is
			// given or when each given one is 100, and later makes L64 take the full L62.
			if (!DblEqual(share, 1))
			{
				C_9s.L52 = C_9s.L63 = share * 100;
			}
			else
			{
				C_9s.L52 = C_9s.L63 = 0;
			}

			if (!C_9s.IsL12Null())
			{
				if (IsChecked(C_9s.L12))
				{
					// L55 is 594 times L54, and L62 is the smaller of L55 and 2% of the sum of
					// L56, L57 and L58.
					C_9s.L53 = 594;
					C_9s.L55 = DolMultiply(C_9s.L53, C_9s.L54);
					C_9s.L59 = C_9s.L56 + C_9s.L57 + C_9s.L58;
					C_9s.L61 = DolMultiplyQC(C_9s.L59, .02);
					C_9s.L62 = C_9s.L55;
					if (C_9s.L62 > C_9s.L61)
					{
						C_9s.L62 = C_9s.L61;
					}

					if (Nzero(C_9s.L63))
					{
						// With a participation percentage, L64 is that part of L62. For example,
						// an L62 of 400 at 25% gives 100.
						C_9s.L64 = DolMultiply(C_9s.L62, C_9s.L63 / 100);
					}
					else
					{
						C_9s.L64 = C_9s.L62;
					}
				}
				else
				{
					C_9s.L53 = C_9s.L55 = C_9s.L59 = C_9s.L61 = C_9s.L62 = C_9s.L64 = 0;
				}
			}
			else
			{
				C_9s.L53 = C_9s.L55 = C_9s.L59 = C_9s.L61 = C_9s.L62 = C_9s.L64 = 0;
			}

			// Both parts are summed into TP_D462, so AAR must run before any step that reads
			// D_462.L03.
			D_462.L03 = C_9s.L28 + C_9s.L64;
		}

		private void UAR(TP1DDeclarationFormulaire_TP1D declaration)
		{
			TaxQCDataRep.TP1029_9Row C_9s = KF.TP1029_9.Rows[0] as TaxQCDataRep.TP1029_9Row;
			int i = 0;
			// Column names are built as "L30" followed by 1 through 8, giving L301 to L308. Each
			// column is read as a double, so these columns must hold double values.
			for (int j = 1; j <= 8; j++)
			{
				string columnName = "L30" + j.ToString();
				if (!C_9s.IsNull(columnName))
				{
					if (Nzero((double)C_9s[columnName]))
					{
						i++;
					}
				}
			}

			// A second pass over the same columns fills an array sized by the first pass, with one
			// entry per nonzero amount. Its matching L31j to L34j columns are copied as text when
			// they are not null.
			if (i != 0)
			{
				declaration.TP10299_Permis_proprietaire_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP10299_Permis_proprietaire_Formulaire_1[i];
				int permitIndex = 0;
				for (int j = 1; j <= 8; j++)
				{
					string columnName = "L30" + j.ToString();
					if (!C_9s.IsNull(columnName))
					{
						if (Nzero((double)C_9s[columnName]))
						{
							TP1DDeclarationFormulaire_TP1DTP10299_Permis_proprietaire_Formulaire_1 x_TP10299_Permis_proprietaire_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP10299_Permis_proprietaire_Formulaire_1();
							declaration.TP10299_Permis_proprietaire_Formulaire_1[permitIndex++] = x_TP10299_Permis_proprietaire_Formulaire_1;
							double amount = (double)C_9s[columnName];
							x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31E0 = String.Format("{0:0.00}", amount);
							x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31E0Specified = true;
							columnName = "L31" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31A0 = C_9s[columnName].ToString();
							}

							columnName = "L32" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31B0 = C_9s[columnName].ToString();
							}

							columnName = "L33" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31C0 = C_9s[columnName].ToString();
							}

							columnName = "L34" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Permis_proprietaire_Formulaire_1.TAXI31D0 = C_9s[columnName].ToString();
							}
						}
					}
				}
			}

			// Same two-pass pattern for participation percentages L491 to L493. Their L50j and
			// L51j columns are copied as text, and the L52j column is converted with ToQCDate.
			int participationCount = 0;
			for (int j = 1; j <= 3; j++)
			{
				string columnName = "L49" + j.ToString();
				if (!C_9s.IsNull(columnName))
				{
					if (Nzero((double)C_9s[columnName]))
					{
						participationCount++;
					}
				}
			}

			if (participationCount != 0)
			{
				declaration.TP10299_Pourcentage_participation_SP_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP10299_Pourcentage_participation_SP_Formulaire_1[participationCount];
				int participationIndex = 0;
				for (int j = 1; j <= 3; j++)
				{
					string columnName = "L49" + j.ToString();
					if (!C_9s.IsNull(columnName))
					{
						if (Nzero((double)C_9s[columnName]))
						{
							TP1DDeclarationFormulaire_TP1DTP10299_Pourcentage_participation_SP_Formulaire_1 x_TP10299_Pourcentage_participation_SP_Formulaire_1 = new TP1DDeclarationFormulaire_TP1DTP10299_Pourcentage_participation_SP_Formulaire_1();
							declaration.TP10299_Pourcentage_participation_SP_Formulaire_1[participationIndex++] = x_TP10299_Pourcentage_participation_SP_Formulaire_1;
							double percentage = (double)C_9s[columnName];
							x_TP10299_Pourcentage_participation_SP_Formulaire_1.TAXI50E0 = String.Format("{0:0.00}", percentage);
							x_TP10299_Pourcentage_participation_SP_Formulaire_1.TAXI50E0Specified = true;
							columnName = "L50" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Pourcentage_participation_SP_Formulaire_1.TAXI50B0 = C_9s[columnName].ToString();
							}

							columnName = "L51" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Pourcentage_participation_SP_Formulaire_1.TAXI50C0 = C_9s[columnName].ToString();
							}

							columnName = "L52" + j.ToString();
							if (!C_9s.IsNull(columnName))
							{
								x_TP10299_Pourcentage_participation_SP_Formulaire_1.TAXI50D0 = ToQCDate(C_9s[columnName].ToString());
							}
						}
					}
				}
			}
		}

		public bool RequireSV
		{
			get
			{
				// Uses the TP_V row at rowId and returns true only when Line63 is nonzero and
				// DF.Line395 is above 40.
				TaxQCDataRep.TP_VRow V_SV = KF.TP_V.Rows[rowId] as TaxQCDataRep.TP_VRow;
				if (Nzero(V_SV.Line63))
				{
					return DF.Line395 > 40;
				}
				else
				{
					return false;
				}
			}
		}
	}
}
