/*
 * Computes the Quebec TP1 credit worksheet and Schedules L, LM53 and M, and reports whether
 * schedules L, LM53, M and N need to be produced. TP_DTC first settles a code in DF.Line449, then
 * fills RG with income, deductions, counts of checked boxes and a credit column chosen by marital
 * status and the PK threshold. The XML pruning and text methods read RG.Line48, Line62, Line76 and
 * Line97, which TP_DTC writes, so they give current results only after it has run.
 * ProcessSchedulesL_M53 may re-run federal schedules, with the HK flag preventing re-entry.
 */
using System;
using System.Collections.Specialized;
using System.Xml;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
		/// <summary>
		/// Static, so one value is shared by every processor instance.
		/// </summary>
		// private static double YK; (declared with its value in QuebecTaxProcessor.cs)

		// Processes the TP1 TP_DTC worksheet

		void TP_DTC()
		{
			// Only row 0 is read; its Line7 is compared with a different threshold in each age
			// rule below.
			TaxQCDataRep.TP_D148Row TP_D148 = KF.TP_D148.Rows[0] as TaxQCDataRep.TP_D148Row;
			// isMarried needs both IsQcMaried and the Line25 box, and is narrower than IsQcMaried,
			// which several branches below use instead.
			bool isMarried = IsQcMaried && IsChecked(RG, "Line25");

			int line34TC = DF.Line449;
			// The stored code is recomputed only when it is 0 or less, 22, or 27 and above other
			// than 33 and 35. Example: 14 or 33 stays as entered, while 28 is recomputed.
			if (line34TC <= 0 || line34TC == 22 || (line34TC >= 27 && line34TC != 33 && line34TC != 35))
			{
				// Starting from 0 means that when no rule below matches, the code ends up 0.
				line34TC = 0;

				int age, spouseAge;
				bool canGetTuitionCredit = RG.IsLine28Null() || !IsChecked(RG.Line28);
				age = UserAge();
				spouseAge = SpouseAge();
				if (IsQcMaried)
				{
					// The three spouse bands (over 65, 60 to 65, under 60) are exclusive, and each
					// needs the filer over 65, which means 66 or older.
					if (age > 65 && spouseAge > 65 && TP_D148.Line7 > PZ && canGetTuitionCredit) line34TC = 28;
					else if (age > 65 && TP_D148.Line7 > OZ && spouseAge >= 60 && spouseAge <= 65 && canGetTuitionCredit) line34TC = 29;
					else if (age > 65 && TP_D148.Line7 > IZ && spouseAge < 60 && canGetTuitionCredit) line34TC = 31;

					// This runs after the age rules and overrides them: combined Line275 and
					// Line51 at or below CZ sets 34 even if 28, 29 or 31 was chosen.
					if (DF.Line275 + DF.Line51 <= CZ)
						line34TC = 34;
				}
				else
				{
					// The first match wins. A code of 22 falls in the recompute set above, so it
					// is re-derived on every call.
					if (age < 18)
						line34TC = 22;
					else if (age > 65 && TP_D148.Line7 > YZ && canGetTuitionCredit)
						line34TC = 27;
					else if (DF.Line275 <= HZ)
						line34TC = 32;
				}
			}

			DF.Line449 = line34TC;

			// Either box forces the code to 0, whatever was kept or computed above.
			if (IsChecked(RG, "L27Type2") || IsChecked(RG, "Line27"))
				DF.Line449 = 0;

			if (IsQcMaried)
				RG.Line41 = BZ;
			else
				RG.Line41 = LZ;

			int dependantCount = DependantCount;
			// Both lines are cleared first, so only one of them carries a dependant amount: Line42
			// when Quebec-married, Line44 otherwise. With no dependants, both stay 0.
			RG.Line42 = RG.Line44 = 0;
			if (IsQcMaried)
			{
				if (dependantCount == 1)
					RG.Line42 = MK;
				else if (dependantCount > 1)
					RG.Line42 = RK;
			}
			else
			{
				if (dependantCount == 1)
					RG.Line44 = XK;
				else if (dependantCount > 1)
					RG.Line44 = AK;
			}
			// The L44Ov box zeroes Line44 only; Line42 is kept.
			if (!RG.IsL44OvNull())
			{
				if (IsChecked(RG.L44Ov))
					RG.Line44 = 0;
			}
			// With a code of 14 or more and not isMarried, Line40 becomes 0 and Line41 and Line44
			// are cleared.
			if (DF.Line449 >= 14 && !isMarried)
			{
				RG.Line36 = 0;
				RG.Line37 = 0;
				RG.Line41 = 0;
				RG.Line44 = 0;
			}
			else
			{
				RG.Line36 = DF.Line275;
				RG.Line37 = DF.Line51;
			}
			RG.Line40 = RG.Line36 + RG.Line37;

			RG.Line46 = RG.Line41 + RG.Line42 + RG.Line44;

			RG.Line48 = Sub(RG.Line40, RG.Line46);
			// A zero Line48 clears the counts used by Line85 and Line92, so no fraction is removed
			// later.
			if (Zero(RG.Line48))
			{
				RG.Line74 = 0;
				RG.Line61 = 0;
				RG.Line62 = 0;
				RG.Line75 = 0;
				RG.Line76 = 0;
			}
			else
			{
				// Any of these ten boxes enables the counts. Line60 and Line61 each count six
				// boxes (0 to 6), so Line62 is 0 to 12 and is used later as twelfths.
				if (IsChecked(RG, "FStmtType1") || IsChecked(RG, "L26Type2") || IsChecked(RG, "FstmtType3") || IsChecked(RG, "FStmtType4") ||
					IsChecked(RG, "L19Type2") || IsChecked(RG, "L19Type3") || IsChecked(RG, "L19Type4") || IsChecked(RG, "L24Type2") ||
					IsChecked(RG, "L24Type3") || IsChecked(RG, "L27Type2"))
				{
					RG.Line60 = 0;
					if (IsChecked(RG, "FStmtType11"))
						RG.Line60++;
					if (IsChecked(RG, "FStmtType12"))
						RG.Line60++;
					if (IsChecked(RG, "FstmtType13"))
						RG.Line60++;
					if (IsChecked(RG, "FStmtType14"))
						RG.Line60++;
					if (IsChecked(RG, "FStmtType15"))
						RG.Line60++;
					if (IsChecked(RG, "FStmtType16"))
						RG.Line60++;

					RG.Line61 = 0;
					if (IsChecked(RG, "Fstmt20Type1"))
						RG.Line61++;
					if (IsChecked(RG, "FStmt20Type2"))
						RG.Line61++;
					if (IsChecked(RG, "FStmt20Type3"))
						RG.Line61++;
					if (IsChecked(RG, "Fstmt20Type4"))
						RG.Line61++;
					if (IsChecked(RG, "FstmtType25"))
						RG.Line61++;
					if (IsChecked(RG, "Line27"))
						RG.Line61++;

					RG.Line62 = RG.Line60 + RG.Line61;
				}
				else
				{
					RG.Line60 = 0;
					RG.Line61 = 0;
					RG.Line62 = 0;
				}
				if (isMarried)
				{
					// Spouse counts are kept only for isMarried. Line74 and Line75 are 0 to 6
					// each, and "Line27" is counted in both Line61 and Line75.
					if (IsChecked(RG, "isTS1") || IsChecked(RG, "Is54_1") || IsChecked(RG, "isL54_2") || IsChecked(RG, "isL54_3") ||
						IsChecked(RG, "isL54_5") || IsChecked(RG, "isL54_6") || IsChecked(RG, "IsPress1") || IsChecked(RG, "IsPress2") ||
						IsChecked(RG, "isL58_1") || IsChecked(RG, "Line27"))
					{	// 74/75 -- sum the type values
						RG.Line74 = 0;
						if (IsChecked(RG, "TStype1"))
							RG.Line74++;
						if (IsChecked(RG, "Type2"))
							RG.Line74++;
						if (IsChecked(RG, "Type3"))
							RG.Line74++;
						if (IsChecked(RG, "isL54_5t"))
							RG.Line74++;
						if (IsChecked(RG, "isL54_6t"))
							RG.Line74++;
						if (IsChecked(RG, "IsPress1t"))
							RG.Line74++;

						RG.Line75 = 0;
						if (IsChecked(RG, "Is58_tfa"))
							RG.Line75++;
						if (IsChecked(RG, "won_fines"))
							RG.Line75++;
						if (IsChecked(RG, "can_repat"))
							RG.Line75++;
						if (IsChecked(RG, "that_other"))
							RG.Line75++;
						if (IsChecked(RG, "Press2"))
							RG.Line75++;
						if (IsChecked(RG, "Line27"))
							RG.Line75++;

						RG.Line76 = RG.Line74 + RG.Line75;
					}
					else
					{
						RG.Line74 = 0;
						RG.Line75 = 0;
						RG.Line76 = 0;
					}
				}
				else
				{
					RG.Line74 = 0;
					RG.Line75 = 0;
					RG.Line76 = 0;
				}
			}

			RG.Line78B1 = UK;
			RG.Line78B2 = QK;
			RG.Line82B1 = TK;
			RG.Line82B2 = ZK;

			RG.Line78A1 = 0;
			RG.Line78A2 = 0;

			ProcessLines77to84();

			if (RG.Line48 <= PK)
			{
				if (!IsQcMaried)
				{
					RG.Line77A1 = RG.Line48;
					RG.Line79A1 = Sub(RG.Line77A1, RG.Line78A1);

					RG.Line81A1 = DolMultiply(RG.Line79A1, FK);
					RG.Line83A1 = RG.Line81A1 + 0;
					if (RG.Line83A1 > IK)
						RG.Line83A1 = IK; // maximum;
					RG.Line84 = RG.Line83A1;

					RG.Line78 = RG.Line78A1;
					// The rate is stored as a percentage; for example, a rate of 0.2 is shown as
					// 20.
					RG.Line80 = FK * 100;
					RG.Line82 = 0;
					RG.Line77 = RG.Line77A1;
					RG.Line79 = RG.Line79A1;
					RG.Line81 = RG.Line81A1;
					RG.Line83 = RG.Line83A1;

					RG.L771 = RG.L791 = RG.L811 = RG.L831 = 0;
					RG.Line64 = RG.Line65 = RG.Line66 = RG.Line67 = RG.Line68 = RG.Line69 = RG.Line70 = RG.Line71 = RG.Line72 = RG.Line73 = "";
				}
				else
				{
					// Quebec-married results go to the L771 to L831 lines, and Line77 to Line83
					// are zeroed.
					RG.Line77A2 = RG.Line48;
					RG.Line79A2 = Sub(RG.Line77A2, RG.Line78A2);

					RG.Line81A2 = DolMultiply(RG.Line79A2, EK);
					RG.Line83A2 = RG.Line81A2 + 0;
					if (RG.Line83A2 > IK)
						RG.Line83A2 = IK; // maximum;
					RG.Line84 = RG.Line83A2;

					RG.Line80 = 0;
					RG.L771 = RG.Line77A2;
					RG.L791 = RG.Line79A2;
					RG.L811 = RG.Line81A2;
					RG.L831 = RG.Line83A2;

					RG.Line77 = RG.Line79 = RG.Line81 = RG.Line83 = 0;

					RG.L781 = RG.Line78A2;
					RG.L801 = EK * 100;
					RG.L821 = 0;
				}
			}
			else
			{
				if (!IsQcMaried)
				{
					RG.Line77B1 = RG.Line48;
					RG.Line79B1 = Sub(RG.Line77B1, RG.Line78B1);

					RG.Line81B1 = DolMultiply(RG.Line79B1, GK);
					RG.Line82 = RG.Line82B1;
					RG.Line83B1 = RG.Line81B1 + RG.Line82;
					if (RG.Line83B1 > IK)
						RG.Line83B1 = IK; // maximum;
					RG.Line84 = RG.Line83B1;

					RG.Line78 = RG.Line78B1;
					RG.Line80 = GK * 100;
					RG.Line77 = RG.Line77B1;
					RG.Line79 = RG.Line79B1;
					RG.Line81 = RG.Line81B1;
					RG.Line83 = RG.Line83B1;

					RG.L801 = RG.L821 = RG.L781 = RG.L831 = RG.L811 = RG.L791 = RG.L771 = 0;
				}
				else
				{
					RG.Line77B2 = RG.Line48;
					RG.Line79B2 = Sub(RG.Line77B2, RG.Line78B2);

					RG.Line81B2 = DolMultiply(RG.Line79B2, WK);
					RG.Line83B2 = RG.Line81B2 + RG.Line82B2;
					if (RG.Line83B2 > IK)
						RG.Line83B2 = IK; // maximum;
					RG.Line84 = RG.Line83B2;

					RG.Line80 = 0;
					RG.L771 = RG.Line77B2;
					RG.L791 = RG.Line79B2;
					RG.L811 = RG.Line81B2;
					RG.L831 = RG.Line83B2;
					RG.Line77 = RG.Line79 = RG.Line81 = RG.Line83 = 0;

					RG.L781 = RG.Line78B2;
					RG.L801 = WK * 100;
					RG.L821 = RG.Line82B2;
				}
			}

			// This block runs only for a code of 0. Otherwise Line90 keeps the 0 set by
			// ProcessLines77to84, and Line94 keeps its previous value.
			if (DF.Line449 == 0)
			{
				// Example: with Line62 = 5, five twelfths of Line84 go to Line85, and Line86 is
				// computed from Line84 and Line85.
				RG.Line85 = DolMultiply(RG.Line84, (RG.Line62 / 12.0));
				RG.Line86 = Sub(RG.Line84, RG.Line85);
				// KK applies only when Line84 is nonzero.
				RG.Line87 = Nzero(RG.Line84) ? KK : 0;

				RG.Line88_1 = DolMultiply(RG.Line60, JK);
				RG.Line88_2 = DolMultiply(RG.Line61, VK);

				RG.Line88 = RG.Line88_1 + RG.Line88_2;
				RG.Line89 = Sub(RG.Line87, RG.Line88);

				// Line90 takes the smaller of Line86 and Line89.
				if (RG.Line86 > RG.Line89)
					RG.Line90 = RG.Line89;
				else
					RG.Line90 = RG.Line86;

				RG.Line94 = DK;
			}

			if (isMarried)
			{
				// The spouse part reuses Line84 as its base, and Line76 twelfths are taken out of
				// it the same way.
				RG.Line91 = RG.Line84;
				RG.Line92 = DolMultiply(RG.Line91, (RG.Line76 / 12.0));
				RG.Line93 = Sub(RG.Line91, RG.Line92);

				RG.Line95_1 = DolMultiply(RG.Line74, YK);
				RG.Line95_2 = DolMultiply(RG.Line75, NK);
				RG.Line95 = RG.Line95_1 + RG.Line95_2;

				RG.Line96 = Sub(RG.Line94, RG.Line95);
				if (RG.Line93 < RG.Line96)
					RG.Line97 = RG.Line93;
				else
					RG.Line97 = RG.Line96;

				if (IsLinked)
				{
					// When the return is linked, 20 is written to the spouse's TP_NK Line39.
					spouseEngMgr.SetData("TP_NK", "Line39", 20);
				}
			}
			else
			{
				RG.Line91 = RG.Line92 = RG.Line93 = RG.Line95 = RG.Line96 = RG.Line97 = RG.Line95_1 = RG.Line95_2 = 0;
			}

			RG.Line98 = RG.Line90 + RG.Line97;
			// The code survives in Line449N only when the total credit Line98 is zero.
			DF.Line449N = (Nzero(RG.Line98)) ? 0 : DF.Line449;
		}

		// Processes the blank lines on the TP1 TK form

		private void UpdateTP_KTCBlank(XmlDocument doc)
		{
			bool isMarried = IsQcMaried && IsChecked(RG, "Line25");
			// Nodes are kept, via an early return, when Line48 is nonzero and either the code is
			// below 14 or isMarried is true.
			if (DF.Line449 < 14 || isMarried)
			{
				if (!Zero(RG.Line48))
					return;
			}

			string[] blankLines = { "P135", "P136", "P137", "P138", "P139", "P140", "P141", "P142", "P143", "P144", "P144G" };
			foreach (string lineName in blankLines)
			{
				XmlElement root = doc.DocumentElement;
				// The XPath finds the first matching descendant anywhere, but XmlNode.RemoveChild
				// throws unless the node is a direct child of the root.
				XmlNode node = root.SelectSingleNode("//" + root.Name + "//" + lineName);
				if (node != null)
				{
					XmlNode oldChild = root.RemoveChild(node);
				}
			}

			// The second list is removed only when the spouse count total Line76 is 0.
			if (RG.Line76 == 0)
			{
				blankLines = new string[] {"P160", "P161", "P162", "P163", "P164", "P165", "P166", "P192", "P197", "P197G" };
				foreach (string lineName in blankLines)
				{
					XmlElement root = doc.DocumentElement;
					XmlNode node = root.SelectSingleNode("//" + root.Name + "//" + lineName);
					if (node != null)
					{
						XmlNode oldChild = root.RemoveChild(node);
					}
				}
			}
		}

		private void XQR(XmlDocument doc)
		{
			// This repeats only the Line76 part of UpdateTP_KTCBlank and skips its Line48 and code
			// checks.
			if (RG.Line76 == 0)
			{
				string[] blankLines = { "P160", "P161", "P162", "P163", "P164", "P165", "P166", "P192", "P197", "P197G" };
				foreach (string lineName in blankLines)
				{
					XmlElement root = doc.DocumentElement;
					XmlNode node = root.SelectSingleNode("//" + root.Name + "//" + lineName);
					if (node != null)
					{
						XmlNode oldChild = root.RemoveChild(node);
					}
				}
			}
		}

		int DependantCount
		{
			get
			{
				int n = 0;
				// Only dependants with an 8-character dob count. Its first four characters are
				// parsed as the year; Convert.ToInt32 throws if they are not digits.
				foreach (TaxDataRep.DependantRow dep in engMgr.DataCache.Dependant.Rows)
				{
					if (!dep.IsdobNull())
					{
						if (dep.dob.Length == 8)
						{
							// convert dob string to integer year
							int intYear = System.Convert.ToInt32(dep.dob.Substring(0, 4));
							// Example: dob "20100315" gives 11, which counts only with a null or
							// empty addr. "19990101" gives 22, which counts only with a nonzero
							// TuiTr_p.
							if (2021 - intYear < 18)
							{
								if (dep.IsaddrNull() || dep.addr.Length == 0)
								{
									n++;
									// This skips the adult test; the two age tests cannot both
									// hold anyway.
									continue;
								}
							}
							if (2021 - intYear >= 18)
							{
								if (!dep.IsTuiTr_pNull())
								{
									if (Nzero(dep.TuiTr_p))
										n++;
								}
							}
						}
					}
				}
				return n;
			}
		}

		private void UpdateBlank(StringCollection lines)
		{
			bool isEnglish = (TaxApplication.taxFormLanguage == TaxFormLanguage.ENGLISH);
			string outputText = (isEnglish) ? "Other credits from line 612, from Schedule K" : "Autres crédits du poste 504, de l'Annexe K";
			// With a code of 14 or more, any spouse count, own count or positive Line97 adds the
			// generic credit text.
			if (DF.Line449 >= 14)
			{
				if (RG.Line62 != 0 || RG.Line76 != 0 || RG.Line97 > 0)
				{
					int n = lines.Add(outputText);
				}
			}

			// Add text if md credits are claimed
			if (RG.Line62 == 0)
			{
				if (IsChecked(RG, "FStmtType1") || IsChecked(RG, "L26Type2") || IsChecked(RG, "FstmtType3") || IsChecked(RG, "FStmtType4") ||
						IsChecked(RG, "L19Type2") || IsChecked(RG, "L19Type3") || IsChecked(RG, "L19Type4") || IsChecked(RG, "L24Type2") ||
						IsChecked(RG, "L24Type3") || IsChecked(RG, "L27Type2"))
				{
					if (DF.Line449 >= 14)
					{
						int n = lines.Add(outputText);
					}
					else
					{
						int n = lines.Add(isEnglish ? "Expenses relating to a medical service or device (Schedule K, line 614)" : "Frais relatifs à un service médical ou appareil (Annexe K, poste 655)");
					}
				}
			}

			// Add text if medical credits are claimed
			if (RG.Line76 == 0)
			{
				if (IsChecked(RG, "isTS1") || IsChecked(RG, "Is54_1") || IsChecked(RG, "isL54_2") || IsChecked(RG, "isL54_3") ||
						IsChecked(RG, "isL54_5") || IsChecked(RG, "isL54_6") || IsChecked(RG, "IsPress1") || IsChecked(RG, "IsPress2") ||
						IsChecked(RG, "isL58_1") || IsChecked(RG, "Line27"))
				{
					if (DF.Line449 >= 14)
					{
						int n = lines.Add(outputText);
					}
					else
					{
						int n = lines.Add(isEnglish ? "Amount of eligible medical expenses paid in or held in reserve during the year (Schedule K" : "Montants des frais admissibles au crédit pour frais médicaux payés au cours de l'année ou détenus en réserve (Annexe K");
					}
				}
			}

			// Add text if child care credits are claimed
			if (IsChecked(RG, "L19Type2"))
			{
				// The note is added for ages below 18 or above 26.
				int age = UserAge();
				if (age < 18 || age > 26)
				{
					int n = lines.Add(isEnglish ? "1 adult authorized to care for each child (1 Y)" : "1 adulte habilité à prendre soin de chaque enfant (1 O)");
				}
			}
		}

		// Sets values to 0 to initialize the schedule properly

		private void ProcessLines77to84()
		{
			// TP_DTC calls this before choosing a column; it relies on the Line90 and Line97 reset
			// because those lines are recomputed only conditionally.
			RG.Line77A1 = 0;
			RG.Line79A1 = 0;
			RG.Line81A1 = 0;
			RG.Line83A1 = 0;
			RG.Line77A2 = 0;
			RG.Line79A2 = 0;
			RG.Line81A2 = 0;
			RG.Line83A2 = 0;
			RG.Line77B1 = 0;
			RG.Line79B1 = 0;
			RG.Line81B1 = 0;
			RG.Line83B1 = 0;
			RG.Line77B2 = 0;
			RG.Line79B2 = 0;
			RG.Line81B2 = 0;
			RG.Line83B2 = 0;
			RG.Line97 = 0;
			RG.Line90 = 0;
			RG.Line86 = 0;
			RG.Line89 = 0;
			RG.Line77 = RG.Line79 = RG.Line81 = RG.Line83 = 0;
			RG.L771 = RG.L791 = RG.L811 = RG.L831 = RG.L781 = RG.L801 = RG.L821 = 0;
		}
		public bool RequireSL
		{
			get
			{
				// Schedule L is needed if any of the twelve listed row-0 lines is nonzero.
				TaxQCDataRep.TP_LRow TP_L = (TaxQCDataRep.TP_LRow)KF.TP_L.Rows[0];
				return
					Nzero(TP_L.Line34) ||
					Nzero(TP_L.Line40) ||
					Nzero(TP_L.Line12) ||
					Nzero(TP_L.Line22) ||
					Nzero(TP_L.Line13) ||
					Nzero(TP_L.Line23) ||
					Nzero(TP_L.Line14) ||
					Nzero(TP_L.Line24) ||
					Nzero(TP_L.Line15) ||
					Nzero(TP_L.Line25) ||
					Nzero(TP_L.Line16) ||
					Nzero(TP_L.Line26);
			}
		}

		public bool RequireLM53
		{
			get
			{
				TaxQCDataRep.LM53Row LM53 = (TaxQCDataRep.LM53Row)KF.LM53.Rows[0];
				return Nzero(LM53.Line1);
			}
		}

		void ProcessSchedulesL_M53()
		{
			TaxQCDataRep.TP_LRow TP_L = (TaxQCDataRep.TP_LRow)KF.TP_L.Rows[0];

			// pull contents of userIncome to population TP LL
			TP_L.Line13 = userIncome.Line168;
			// L1006 is "M" when ZeroDol reports Line168 as zero while Line168N is nonzero.
			TP_L.L1006 = (ZeroDol(userIncome.Line168) && Nzero(userIncome.Line168N)) ? "M" : "";

			TP_L.Line23 = userIncome.Line141;
			TP_L.Line14 = userIncome.Line170;
			TP_L.Line24 = userIncome.Line143;
			TP_L.Line12 = TP_L.Line12_1 + TP_L.Line12_2;
			TP_L.Line22 = TP_L.Line22_1 + TP_L.Line22_2;
			TP_L.Line15 = TP_L.Line15_1 + TP_L.Line15_2;
			TP_L.Line25 = TP_L.Line25_1 + TP_L.Line25_2;

			TP_L.Line27 = TP_L.Line22 + TP_L.Line23 + TP_L.Line24 + TP_L.Line25 + TP_L.Line26;

			// Unless FS10 Line12G is checked, a mismatch with FS10 Line6 re-runs schedules 8 and
			// 10 and federal tax. Example: Line27 500 against Line6 400 re-runs them, and a
			// negative Line27 with a nonzero Line6 also re-runs them.
			if (!IsChecked(engMgr.DataCache.FS10.Rows[0], "Line12G"))
			{
				double value = GetValue(engMgr.DataCache.FS10, "Line6");
				if ((TP_L.Line27 > 0 && !DblEqual(value, TP_L.Line27)) || (TP_L.Line27 < 0 && Nzero(value)))
				{
					if (!HK)
					{
						// HK stays true during the re-run, so a nested call into this method skips
						// the recomputation. It is reset afterwards.
						HK = true;
						ProcessSchedule8();
						ProcessSchedule10();
						ProcessFederalTax();
						HK = false;
					}
				}
			}

			TP_L.Line29 = TP_L.Line29_2;

			TP_L.Line34 = TP_L.Line27 + TP_L.Line28 + TP_L.Line29;

			// calcualtions for Schedule LM53
			TaxQCDataRep.LM53Row LM53 = (TaxQCDataRep.LM53Row)KF.LM53.Rows[0];
			LM53.Line5 = LM53.Line2 + LM53.Line3 + LM53.Line4;
			LM53.Line6 = Sub(LM53.Line1, LM53.Line5);
			// Line7 is a percentage; for example, Line6 1,000 with Line7 25 multiplies 1,000 by
			// 0.25. The result goes to both LM53.Line8 and TP_L.Line40.
			TP_L.Line40 = LM53.Line8 = DolMultiply(LM53.Line6, LM53.Line7 / 100.0);
		}

		public bool RequireSM
		{
			get
			{
				return Nzero(GetValue(KF.TP_M, "Line46")) || Nzero(GetValue(KF.TP_M, "Line48"));
			}
		}

		void ProcessScheduleM()
		{
			TaxQCDataRep.TP_MRow TP_M = (TaxQCDataRep.TP_MRow)KF.TP_M.Rows[0];
			// While loading, the stored Line48 and Line60 are kept rather than overwritten.
			if (!IsChecked(TP_M, "QconnectFed1Read"))
			{
				if (!engMgr.Loading)
					TP_M.Line48 = userFederalTax.Line319;
			}

			TP_M.Line52 = TP_M.Line46 + TP_M.Line48;
			// Line60 defaults to Line52 unless not_make_payroll is checked.
			if (!IsChecked(TP_M, "not_make_payroll"))
			{
				if (!engMgr.Loading)
					TP_M.Line60 = TP_M.Line52;
			}

			// Outside loading, Line60 is capped at Line52.
			if (TP_M.Line60 > TP_M.Line52 && !engMgr.Loading)
				TP_M.Line60 = TP_M.Line52;

			TP_M.Line62 = Sub(TP_M.Line52, TP_M.Line60);
			DF.Line385 = TP_M.Line60;
		}
		public bool RequireSN
		{
			get
			{
				TaxQCDataRep.TP_NRow TP_N = (TaxQCDataRep.TP_NRow)KF.TP_N.Rows[0];
				// Line36 counts toward the result only when Line20 and Line22 are both zero.
				return
					Nzero(TP_N.Line10) ||
					Nzero(TP_N.Line14) ||
					Nzero(TP_N.Line16) ||
					Nzero(TP_N.Line18) ||
					(Nzero(TP_N.Line36) && Zero(TP_N.Line20) && Zero(TP_N.Line22)) ||
					Nzero(TP_N.Line24) ||
					Nzero(TP_N.Line32) ||
					Nzero(TP_N.Line34) ||
					Nzero(TP_N.Line40) ||
					IsChecked(TP_N, "line50_1") ||
					Nzero(TP_N.Line80) ||
					Nzero(TP_N.Line70);
			}
		}
	}
}
