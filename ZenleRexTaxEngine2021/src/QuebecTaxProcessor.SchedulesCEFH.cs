/*
 * Computes several Quebec return schedules and writes their results back to shared form objects.
 * The child-care steps count dependants by age group, cap claimed expenses by per-child limits,
 * apply an income-based rate, split the credit with a linked spouse, and write the result to
 * DF.Line455. Other steps derive MG and TP_F lines from DF totals; the TP_F health step writes
 * DF.Line446 or zero. A date and period step fills spouse fields, counts days per year and sets
 * "A" flags. Schedule rows come from KF tables at row 0, so each routine must run after the DF
 * lines it reads are filled.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
		/// <summary>
		/// Turns a family income into a whole-number percent rate by walking threshold rows of RT;
		/// the result is later divided by 100.
		/// </summary>
		private static int GetChildCareRate(double familyIncome)
		{
			int rowCount = RT.GetLength(0);
			// RT must be sorted by ascending threshold in column 0. Income above RT[i-1,0] and up
			// to RT[i,0] inclusive takes rate RT[i,1]. Income up to the first threshold gets 78,
			// and income at or above the last gets 67.
			if (familyIncome <= RT[0, 0])
				return 78;
			if (familyIncome >= RT[rowCount - 1, 0])
				return 67;
			for (int i = 1; i < rowCount; i++)
			{
				if (familyIncome > RT[i - 1, 0])
				{
					if (familyIncome <= RT[i, 0])
						return RT[i, 1];
				}
			}
			// Reached only when no band matches, such as a NaN income (every comparison is false)
			// or an RT table that is not ascending.
			return 0;
		}

		private void ZGR()
		{
			TaxQCDataRep.TP_CRow TP_C = (TaxQCDataRep.TP_CRow)KF.TP_C.Rows[0];
			int NumberOfKidsAged5orYounger = 0;
			int NumberOfKidsAged16orOlder = 0;
			int NumberOfOther = 0;
			// XT is rebuilt from zero on each run, so repeated calculations do not accumulate.
			XT = 0;
			// Any exception thrown while reading dependants ends the scan silently; counts
			// gathered before it are kept and the calculation carries on.
			try
			{
				IEnumerator enumerator = engMgr.DataCache.Dependant.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow r = (DataRow)enumerator.Current;
						TaxDataRep.DependantRow TheRow = r as TaxDataRep.DependantRow;
						if (TheRow == null)
						{
							continue;
						}
						if (!TheRow.IsdobNull())
						{
							if (!TheRow.IsfnameNull())
							{
								if (TheRow.fname.Length != 0)
								{
									string dob = TheRow.dob;
									double exp = DependExp(TheRow.fname, true);
									int age = 0;
									int lDob = 0;
									if (dob.Length != 0)
									{
										// The first four characters of dob are read as the birth
										// year, so a dob starting with 2015 gives age 6.
										lDob = Convert.ToInt32(dob.Substring(0, 4));
										age = 2021 - lDob;
										// XT counts every dependant under 18 with a date of birth,
										// whether or not an expense was entered.
										if (age < 18)
											XT++; // Total number of dependant children and grandchildren
									}
									// Only dependants with a date and a nonzero expense from
									// DependExp enter the three capped groups.
									if ((dob.Length != 0) && Nzero(exp))
									{
										// A dependant whose infirm value matches this marker goes
										// to the "other" group and skips the age tests.
										if (lDob <= 2021 &&
											 (!TheRow.IsinfirmNull() && TheRow.infirm.Equals(A.MU.R(395))))
										{
											NumberOfOther++;
											continue;
										}
										// Age here is only year difference, so a child born in
										// 2015 counts as 6 regardless of birth month.
										if (age <= 6)
										{
											NumberOfKidsAged5orYounger++; // kids aged 6 & younger
										}
										else if ((((age <= 16 && age > 6) || (age <= 17 && (!TheRow.IsinfirmNull() && TheRow.infirm.Equals(A.MU.R(392))))) && (TheRow.IsrelatNull() || (!TheRow.relat.Equals(A.MU.R(15647))
												 && !TheRow.relat.Equals(A.MU.R(15669))
												 && !TheRow.relat.Equals(A.MU.R(15842))
												 && !TheRow.relat.Equals(A.MU.R(15865))
												 && !TheRow.relat.Equals(A.MU.R(15660))
												 && !TheRow.relat.Equals(A.MU.R(15682))
												 && !TheRow.relat.Equals(A.MU.R(15821))
												 && !TheRow.relat.Equals(A.MU.R(15888)))))
											)
										{
											NumberOfKidsAged16orOlder++; // kids aged 7 to 16, or 17 with infirmity
										}
									}
								}
							}
						}
					}
				}
				finally
				{
					// Disposes the enumerator when it supports it, even if the scan threw.
					if (enumerator is IDisposable)
						(enumerator as IDisposable).Dispose();
				}
			}
			catch (Exception ex)
			{
			}

			TP_C.L39 = DependExp((string)null, true);
			TP_C.L40 = GetMultiValue(A.MU.R(23997), A.MU.R(23640)) + GetMultiValue(A.MU.R(3912), A.MU.R(24397));
			//
			if (VF)
				TP_C.L40 += spouseEngMgr.GetMultiValue(A.MU.R(23997), A.MU.R(23640)) + spouseEngMgr.GetMultiValue(A.MU.R(3912), A.MU.R(24397));
			TP_C.L41 = Sub(TP_C.L39, TP_C.L40);
			//
			TP_C.L43 = NumberOfOther * BW;
			// Each group's cap is its count times a per-child limit (BW, LW, MT); the counts are
			// stored next to the caps.
			TP_C.L45 = NumberOfKidsAged5orYounger * LW;
			TP_C.L47 = NumberOfKidsAged16orOlder * MT;
			TP_C.L42 = NumberOfOther;
			TP_C.L44 = NumberOfKidsAged5orYounger;
			TP_C.L46 = NumberOfKidsAged16orOlder;
			//
			TP_C.L50 = TP_C.L43 + TP_C.L45 + TP_C.L47;
			TP_C.L76 = DF.Line275 + DF.Line19;
			TP_C.L78 = DF.Line51;
			TP_C.L80 = TP_C.L76 + TP_C.L78;
			TP_C.L85 = TP_C.L41;
			if (TP_C.L85 > TP_C.L50)
				TP_C.L85 = TP_C.L50;
			TP_C.L92 = GetChildCareRate(TP_C.L80);
			TP_C.L94 = DolMultiply(TP_C.L85, TP_C.L92 / 100d);
			if (TP_C.L96 > TP_C.L94)
			{
				if (!engMgr.Loading)
				{
					TP_C.L96 = TP_C.L94;
				}
			}
			// With L96_1 unchecked, a linked return keeps the whole credit unless
			// ClaimingT778Credit is set; an unlinked return keeps none.
			if (!IsChecked(TP_C, "L96_1"))
			{
				if (IsLinked == true)
				{
					if (!ClaimingT778Credit)
						TP_C.L96 = TP_C.L94;
					else
						TP_C.L96 = 0;
				}
				else
					TP_C.L96 = 0;
			}
			else if (IsLinked)
			{
				// remember the spouse entered value
				if (engMgr.EntryColumnName.Equals("L96_1"))
				{
					// Copies the entered share to the spouse's engine so both returns show the
					// same L96_1 value.
					spouseEngMgr.SetData(JF.TP_C, "L96_1", TP_C.L96_1);
				}
				// if the user entered L96_2 value then calculate and set L96
				if (engMgr.EntryColumnName.Equals("L96_2"))
				{
					if (TP_C.L96 > TP_C.L94)
					{
						TP_C.L96 = TP_C.L94;
					}
					double entered = Sub(TP_C.L94, TP_C.L96);
					spouseEngMgr.SetData(JF.TP_C, "L96_2", entered);
				}
			}

			TP_C.L98 = Sub(ToDolCent(TP_C.L94), ToDolCent(TP_C.L96));
			DF.Line455 = TP_C.L98;
		}

		/// <summary>
		/// Needed when the schedule shows any credit kept or passed on; it rereads the first TP_C
		/// row on each call.
		/// </summary>
		public bool RequireSC
		{
			get
			{
				TaxQCDataRep.TP_CRow TP_C = (TaxQCDataRep.TP_CRow)KF.TP_C.Rows[0];
				return Nzero(TP_C.L98) || Nzero(TP_C.L96);
			}
		}

		/// <summary>
		/// Adds error messages for the child-care schedule only when RequireSC is true; each
		/// message is added at most once however many rows fail.
		/// </summary>
		private void ValidateChildCareExpenses(StringCollection errMsg)
		{
			// Check RequireSC
			if (!RequireSC)
				return;
			// The annexe C is required
			TaxQCDataRep.TP_CRow TP_C = (TaxQCDataRep.TP_CRow)KF.TP_C.Rows[0];
			// At least one of these nine checkboxes must be ticked, otherwise the first message is
			// added.
			bool hasNonPropSelected = (
				IsChecked(TP_C, "L90_C1")
				 || IsChecked(TP_C, "L90_C2")
				 || IsChecked(TP_C, "L90_C3")
				 || IsChecked(TP_C, "L90_C4")
				 || IsChecked(TP_C, "L90_U1")
				 || IsChecked(TP_C, "L90_I1")
				 || IsChecked(TP_C, "L90_I2")
				 || IsChecked(TP_C, "L90_T1")
				 || IsChecked(TP_C, "L90_S1")
				);
			if (!hasNonPropSelected)
			{
				int nadd27 = errMsg.Add(TaxEngineNLS.ErrorMessage(MSGID.ANNEXEC_ERROR1));
			}
			bool hasProvincialIdWithAmount = false;
			bool hasSinWithAmount = false;
			int dependentExpenseCount = 0;
			// Each DependExp row with a name and a nonzero exp is checked for a valid number and
			// for a match with either spouse's SIN.
			IEnumerator enumerator = engMgr.DataCache.DependExp.Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataRow row = (DataRow)enumerator.Current;
					TaxDataRep.DependExpRow TheRow = row as TaxDataRep.DependExpRow;
					// Skips rows that are not typed, have no name, or whose exp is null or zero.
					if (TheRow == null || (!TheRow.IsfnameNull() && !TheRow.IsexpNull() && !DblEqual(TheRow.exp, 0.0)) == false)
						continue;
					string fName = TheRow.fname;
					// The amount tested from here on is exp_qcT, not exp.
					double amt = TheRow.exp_qcT;
					if (fName.Trim().Length == 0 || !NzeroDol(amt))
					{
						continue;
					}
					UInt64 prNum = 0;
					dependentExpenseCount++;
					// Removes two separator strings before parsing; a missing value becomes empty
					// and fails the parse.
					string prov = (TheRow.IsprovNull() ? "" : TheRow.prov).Replace(A.MU.R(118), "").Replace(A.MU.R(221), "");
					bool isValidProvInsNum = UInt64.TryParse(prov, out prNum) && prNum > 0;

					// A number that does not parse or is zero raises the second message, and the
					// row skips the SIN comparison.
					if (!isValidProvInsNum)
					{
						if (NzeroDol(amt))
						{
							hasProvincialIdWithAmount = true;
							continue;
						}
					}

					// A number equal to the taxpayer's or spouse's SIN raises the fourth message.
					if ((long)prNum == userInfo.SIN ||
						 (prNum != 0 && ((long)prNum == userInfo.SpouseSIN)))
					{
						hasSinWithAmount = true;
					}

				}
			}
			finally
			{
				if (enumerator is IDisposable)
					(enumerator as IDisposable).Dispose();
			}

			if (hasProvincialIdWithAmount)
			{
				int nadd28 = errMsg.Add(TaxEngineNLS.ErrorMessage(MSGID.ANNEXEC_ERROR2));
			}
			if (hasSinWithAmount)
			{
				int nadd29 = errMsg.Add(TaxEngineNLS.ErrorMessage(MSGID.ANNEXEC_ERROR4));
			}

			// More than 13 counted expense rows raise the third message.
			if (dependentExpenseCount > 13)
			{
				int nadd30 = errMsg.Add(TaxEngineNLS.ErrorMessage(MSGID.ANNEXEC_ERROR3));
			}
		}

		/// <summary>
		/// True when any of these MG lines holds a nonzero value.
		/// </summary>
		public bool RequireSE
		{
			get
			{
				return (Nzero(MG.Line402) || Nzero(MG.Line409) || Nzero(MG.Line411)
						  || Nzero(MG.Line13) || Nzero(MG.Line15) || Nzero(MG.Line17) || Nzero(MG.Line21)
						  || Nzero(MG.Line22) || Nzero(MG.Line60));
			}
		}

		public bool RequireSE_att
		{
			get
			{
				return Nzero(MG.Line30_1);
			}
		}

		/// <summary>
		/// Returns a copy of the table; when TP_E.Line30_1 is not positive, rows without a Line30_1
		/// value have _Table and Col blanked first.
		/// </summary>
		private DataTable GetAnnexeETable(QCNetfileDS.AnnexeEDataTable table)
		{
			TaxQCDataRep.TP_ERow TP_E = (TaxQCDataRep.TP_ERow)KF.TP_E.Rows[0];
			DataTable EAndAttach = table.Copy();
			if (TP_E.Line30_1 > 0d)
			{
				EAndAttach.AcceptChanges();
				return EAndAttach;
			}
			DataRow[] e = EAndAttach.Select("Line30_1 Is NULL");
			for (int i = 0; i < e.Length; i++)
			{
				QCNetfileDS.AnnexeERow r = (QCNetfileDS.AnnexeERow)e[i];
				r._Table = "";
				r.Col = "";
			}
			// AcceptChanges marks the copied rows as unchanged, so the blanking is not tracked as
			// a pending edit.
			EAndAttach.AcceptChanges();
			return EAndAttach;
		}

		private void VGR()
		{
			MG.Line401 = DF.Line401;
			MG.Line405 = MG.Line401 + MG.Line402;
			MG.Line406 = DF.Line399;
			JAR();
			if (Zero(userNetFederalTax.Line429)) MG.E4092= "A";
			else MG.E4092= "B";
			MG.Line412 = MG.Line406 + MG.Line409 + MG.Line411;
			MG.Line413 = MG.Line405 - MG.Line412;
			DF.Line413 = MG.Line413;
		}

		private void DGR()
		{
			MG.Line10 = DF.Line430;
			MG.Line11 = DF.Line431;
			MG.Line12 = Sub(MG.Line10, MG.Line11);
			MG.Line14 = Sub(MG.Line12, MG.Line13);
			EAR();
			if (MG.Line14 > MG.Line15)
			{
				MG.Line16 = MG.Line14;
				MG.Line15 = 0.0;
			}
			else
			{
				MG.Line16 = MG.Line15;
			}
			MG.Line18 = Sub(MG.Line16, MG.Line17);
			MG.Line18_1 = MG.Line18;
			DF.Line432 = MG.Line18;
			if (Zero(MG.Line13) && Zero(MG.Line15) && Zero(MG.Line17))
			{
				MG.Line18 = (MG.Line18_1 = (MG.Line12 = (MG.Line10 = (MG.Line11 = (MG.Line14 = (MG.Line16 = 0.0))))));
			}
		}

		private void YGR()
		{
			MG.Line23 = MG.Line21 + MG.Line22;
			MG.Line24 = 0d;
			MG.Line25 = Sub(MG.Line23, MG.Line24);
			double AmtFactor = 0d;
			if (Nzero(MG.Line28))
			{
				if (MG.Line28 >= MG.Line27) AmtFactor = Math.Round(MG.Line27 / MG.Line28, 4, MidpointRounding.AwayFromZero);
			}
			MG.Line29 = DolMultiply(AmtFactor, 100d);
			MG.Line30 = DolMultiply(MG.Line26, AmtFactor);
			MG.Line31 = Sub(MG.Line25, MG.Line30);
			// Payment in attachment to F6005-V
			MG.Line24_1 = MG.Line30;
			MG.Line21_1 = MG.Line21;
			MG.Line22_1 = MG.Line22;
			MG.Line23_1 = MG.Line21_1 + MG.Line22_1;
			MG.Line25_1 = Sub(MG.Line23_1, MG.Line24_1);
			AmtFactor = 0d;
			if (Nzero(MG.Line28_1))
			{
				if (MG.Line28_1 >= MG.Line27_1) AmtFactor = Math.Round(MG.Line27_1 / MG.Line28_1, 4, MidpointRounding.AwayFromZero);
			}
			MG.Line29_1 = DolMultiply(AmtFactor, 100d);
			MG.Line30_1 = DolMultiply(MG.Line26_1, AmtFactor);
			MG.Line31_1 = Sub(MG.Line25_1, MG.Line30_1);
			MG.Line32 = 0d;
			MG.Line60 = 0d;
			if (Nzero(MG.Line31))
			{
				MG.Line32 = MG.Line30;
			}
			if (Nzero(MG.Line31_1))
			{
				MG.Line32 += MG.Line30_1;
			}
			MG.Line60 = DolMultiply(MG.Line32, 0.85);
		}

		/// <summary>
		/// True whenever DF.Line446 holds a nonzero amount.
		/// </summary>
		public bool RequireSF
		{
			get
			{
				return Nzero(DF.Line446);
			}
		}

		public bool RequireSF_A
		{
			get
			{
				TaxQCDataRep.TP_FRow TP_F = (TaxQCDataRep.TP_FRow)KF.TP_F.Rows[0];
				// Never needed when DF.Line446 is zero; otherwise any listed nonzero line requires
				// it.
				if (Zero(DF.Line446))
					return false;
				return (Nzero(TP_F.Line20) || Nzero(TP_F.Line30) || Nzero(TP_F.Line31) || Nzero(TP_F.Line33) || Nzero(TP_F.Line41) || Nzero(TP_F.Line42) || Nzero(TP_F.Line44) || Nzero(TP_F.Line45) || Nzero(TP_F.Line60) || Nzero(TP_F.Line62));
			}
		}

		private DataTable GetAnnexeFTable(QCNetfileDS.AnnexeFDataTable table)
		{
			TaxQCDataRep.TP_FRow TP_F = (TaxQCDataRep.TP_FRow)KF.TP_F.Rows[0];
			DataTable FAndA = table.Copy();
			if (DblGreater(TP_F.Line80A, WT))
			{
				DataRow[] e = FAndA.Select("Line70B Is NULL");
				for (int i = 0; i < e.Length; i++)
				{
					QCNetfileDS.AnnexeFRow r = (QCNetfileDS.AnnexeFRow)e[i];
					r._Table = "";
					r.Col = "";
				}
			}
			FAndA.AcceptChanges();
			return FAndA;
		}

		private void ClearHealthContribution(TaxQCDataRep.TP_FRow TP_F)
		{
			TP_F.Line68 = 0.0;
			TP_F.Line70 = 0.0;
			TP_F.Line76A = 0.0;
			TP_F.Line78A = 0.0;
			TP_F.Line80A = 0.0;
			TP_F.Line82A = 0.0;
			TP_F.Line76B = 0.0;
			TP_F.Line78B = 0.0;
			TP_F.Line80B = 0.0;
			TP_F.Line82B = 0.0;
		}

		private void OGR(double mVar)
		{
			TaxQCDataRep.TP_FRow TP_F;
			TaxQCDataRep.TP_D250Row TP_D250;
			TaxQCDataRep.TP_D276Row TP_D276;
			TP_F = (TaxQCDataRep.TP_FRow)KF.TP_F.Rows[0];
			TP_D250 = (TaxQCDataRep.TP_D250Row)KF.TP_D250.Rows[0];
			TP_D276 = (TaxQCDataRep.TP_D276Row)KF.TP_D276.Rows[0];
			TP_F.Line10 = DF.Line199 + TP_D276.Line8;
			if (!IsChecked(TP_F, "L12"))
			{
				TP_F.Line12 = DF.Line101;
			}
			else if (TP_F.Line12 > DF.Line101)
			{
				if (!engMgr.Loading)
					TP_F.Line12 = DF.Line101;
			}
			TP_F.Line14 = DF.Line105;
			TP_F.Line16 = TP_F.Line12 + TP_F.Line14;
			TP_F.Line18 = Sub(TP_F.Line10, TP_F.Line16);
			TP_F.Line22 = DF.Line114;
			TP_F.Line23 = DF.Line128;
			TP_F.Line24 = DF.Line166 + DF.Line167;
			TP_F.Line25 = Sub(TP_F.Line23, TP_F.Line24);
			TP_F.Line26 = DF.Line142;
			TP_F.Line28 = DF.Line147;
			TP_F.Line29 = DF.Line148;
			TP_F.Line30 = DF.Line295_2;
			TP_F.Line34 = TP_F.Line20 + TP_F.Line22 + TP_F.Line25 + TP_F.Line26 + TP_F.Line28 + TP_F.Line29 + TP_F.Line30 + TP_F.Line31 + TP_F.Line33;
			TP_F.Line36 = Sub(TP_F.Line18, TP_F.Line34);
			TP_F.Line77A = FT;
			TP_F.Line81B = ET;
			TP_F.Line81A = 0.0;
			TP_F.Line77B = GT;
			if (!DblGreater(TP_F.Line36, ST))
			{
				DF.Line446 = 0.0;
				ClearHealthContribution(TP_F);
				return;
			}


			TP_F.Line43 = CF.Line26;
			TP_F.Line43_1 = mVar;
			TP_F.Line45 = TP_D250.L04 + TP_D250.L05 + TP_D250.L06 + TP_D250.L11 + TP_D250.L14 + TP_D250.L15;
			TP_F.Line46 = DF.Line245;
			TP_F.Line54 = DF.Line225;
			TP_F.Line56 = DF.Line231;
			TP_F.Line58 = DF.Line234;
			TP_F.Line68 = TP_F.Line41 + TP_F.Line42 + TP_F.Line43 + TP_F.Line43_1 + TP_F.Line44 + TP_F.Line45 + TP_F.Line46 + TP_F.Line54 + TP_F.Line56 + TP_F.Line58 + TP_F.Line60 + TP_F.Line62;
			TP_F.Line70 = Sub(TP_F.Line36, TP_F.Line68);
			if (DblGreater(TP_F.Line70, ST))
			{
				if (DblGreater(TP_F.Line70, QT))
				{
					// use 818B process
					TP_F.Line76B = TP_F.Line70;
					TP_F.Line78B = Sub(TP_F.Line76B, TP_F.Line77B);
					TP_F.Line80B = DolMultiply(TP_F.Line78B, 1d / 100d);
					TP_F.Line82B = TP_F.Line80B + TP_F.Line81B;
					if (DblGreater(TP_F.Line82B, TT))
					{
						TP_F.Line82B = TT;
					}
					//
					DF.Line446 = TP_F.Line82B;
					TP_F.Line76A = 0.0;
					TP_F.Line78A = 0.0;
					TP_F.Line80A = 0.0;
					TP_F.Line82A = 0.0;
					return;
				}


				// use 818A process
				TP_F.Line76A = TP_F.Line70;
				double Thres80A;
				Thres80A = DolMultiply(WT, 100d) + TP_F.Line77A;
				if (TP_F.Line76A > Thres80A)
				{
					TP_F.Line76A = Thres80A;
				}
				TP_F.Line78A = Sub(TP_F.Line76A, TP_F.Line77A);
				TP_F.Line80A = DolMultiply(TP_F.Line78A, 1d / 100d);
				if (DblGreater(TP_F.Line80A, WT))
				{
					TP_F.Line80A = WT;
				}
				TP_F.Line82A = TP_F.Line80A + TP_F.Line81A;
				if (DblGreater(TP_F.Line82A, WT))
				{
					TP_F.Line82A = WT;
				}
				//
				DF.Line446 = TP_F.Line82A;
				TP_F.Line76B = 0.0;
				TP_F.Line78B = 0.0;
				TP_F.Line80B = 0.0;
				TP_F.Line82B = 0.0;
				return;
			}

			TP_F.Line76A = 0.0;
			TP_F.Line78A = 0.0;
			TP_F.Line80A = 0.0;
			TP_F.Line82A = 0.0;
			TP_F.Line76B = 0.0;
			TP_F.Line78B = 0.0;
			TP_F.Line80B = 0.0;
			TP_F.Line82B = 0.0;
			DF.Line446 = 0.0;
		}

		public bool TP1029_AN_A
		{
			get
			{
				TaxQCDataRep.TP1029_AN_ARow TP1029_AN_A = (TaxQCDataRep.TP1029_AN_ARow)KF.TP1029_AN_A.Rows[rowId];
				return (!TP1029_AN_A.IsLine15Null()
							&& TP1029_AN_A.Line15.Length == 8
							&& !TP1029_AN_A.IsLine16Null()
							&& TP1029_AN_A.Line16.Length > 0
							&& !TP1029_AN_A.IsLine17Null()
							&& TP1029_AN_A.Line17.Length > 0);
			}
		}

		/// <summary>
		/// Returns whether any of three XG lines is nonzero. As a side effect it splits each
		/// non-empty date field into its a and b parts on every read.
		/// </summary>
		public bool RequireSH
		{
			get
			{
				bool retract = (Nzero(XG.Line268) || Nzero(XG.Line365) || Nzero(XG.Line454));
				string dadt = "";
				if (!XG.IsL10_1Null())
					if (XG.L10_1.Length > 0)
					{
						XG.L10_1a = SplitDATE_BC(XG.L10_1, out dadt);
						XG.L10_1b = dadt;
					}
				if (!XG.IsL12_1Null())
					if (XG.L12_1.Length > 0)
					{
						XG.L12_1a = SplitDATE_BC(XG.L12_1, out dadt);
						XG.L12_1b = dadt;
					}
				if (!XG.IsL10_2Null())
					if (XG.L10_2.Length > 0)
					{
						XG.L10_2a = SplitDATE_BC(XG.L10_2, out dadt);
						XG.L10_2b = dadt;
					}
				if (!XG.IsL12_2Null())
					if (XG.L12_2.Length > 0)
					{
						XG.L12_2a = SplitDATE_BC(XG.L12_2, out dadt);
						XG.L12_2b = dadt;
					}
				if (!XG.IsL100_1Null())
					if (XG.L100_1.Length > 0)
					{
						XG.L100_1a = SplitDATE_BC(XG.L100_1, out dadt);
						XG.L100_1b = dadt;
					}
				if (!XG.IsL102_1Null())
					if (XG.L102_1.Length > 0)
					{
						XG.L102_1a = SplitDATE_BC(XG.L102_1, out dadt);
						XG.L102_1b = dadt;
					}
				if (!XG.IsL100_2Null())
					if (XG.L100_2.Length > 0)
					{
						XG.L100_2a = SplitDATE_BC(XG.L100_2, out dadt);
						XG.L100_2b = dadt;
					}
				if (!XG.IsL102_2Null())
					if (XG.L102_2.Length > 0)
					{
						XG.L102_2a = SplitDATE_BC(XG.L102_2, out dadt);
						XG.L102_2b = dadt;
					}
				if (!XG.IsL410_1Null())
					if (XG.L410_1.Length > 0)
					{
						XG.L410_1a = SplitDATE_BC(XG.L410_1, out dadt);
						XG.L410_1b = dadt;
					}
				if (!XG.IsL412_1Null())
					if (XG.L412_1.Length > 0)
					{
						XG.L412_1a = SplitDATE_BC(XG.L412_1, out dadt);
						XG.L412_1b = dadt;
					}
				if (!XG.IsL410_2Null())
					if (XG.L410_2.Length > 0)
					{
						XG.L410_2a = SplitDATE_BC(XG.L410_2, out dadt);
						XG.L410_2b = dadt;
					}
				if (!XG.IsL412_2Null())
					if (XG.L412_2.Length > 0)
					{
						XG.L412_2a = SplitDATE_BC(XG.L412_2, out dadt);
						XG.L412_2b = dadt;
					}
				return retract;
			}
		}

		/// <summary>
		/// Returns the first 11 characters, and in dadt up to the next 9. A 15-character value
		/// gives 4 characters in dadt; characters past 20 are dropped.
		/// </summary>
		private string SplitDATE_BC(string LA, out string dadt)
		{
			string date;
			dadt = "";
			if (LA.Length <= 11)
			{
				date = LA;
			}
			else
			{
				date = LA.Substring(0, 11);
				if (LA.Length > 20)
				{
					dadt = LA.Substring(11, 9);
				}
				else
				{
					dadt = LA.Substring(11);
				}
			}
			return date;
		}

		/// <summary>
		/// Reads two XG columns as MMDD strings and counts days from start to end inclusive in the
		/// given year. For example 0101 to 0131 gives 31, and 0101 to 1231 gives 365, or 366 in
		/// 2020.
		/// </summary>
		private int CalculateDays(int year, string start, string end)
		{
			int S_mm = 0, S_dd = 0, E_mm = 0, E_dd = 0;
			if (!XG.IsNull(start))
			{
				if (!XG.IsNull(end))
				{
					string mm_dd1 = (string)XG[start];
					string mm_dd2 = (string)XG[end];
					// Values that are not exactly four characters or not numeric give 0.
					if (mm_dd1.Length == 4)
					{
						if (mm_dd2.Length == 4)
						{
							if (int.TryParse(mm_dd1.Substring(0, 2), out S_mm))
							{
								if (int.TryParse(mm_dd1.Substring(2), out S_dd))
								{
									if (int.TryParse(mm_dd2.Substring(0, 2), out E_mm))
									{
										if (int.TryParse(mm_dd2.Substring(2), out E_dd))
										{
											if ((S_mm > 12) || (S_dd > 31) || (E_mm > 12) || (E_dd > 31))
												return 0;
											// Impossible dates such as 0230 make DateTime throw,
											// and the catch returns 0.
											try
											{
												DateTime d1 = new DateTime(year, S_mm, S_dd);
												DateTime d2 = new DateTime(year, E_mm, E_dd);
												// An end on or before the start gives 0, so a
												// single-day period counts as 0.
												if (d2 > d1)
												{
													TimeSpan s = d2 - d1;
													return s.Days + 1;
												}
												else
												{
													return 0;
												}
											}
											catch (Exception ex)
											{
												return 0;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Fills the spouse identity fields when a married return carries a marker in L8SP_1. It
		/// counts days in three yearly periods for each of two people and sets the "A" flags from
		/// those counts, then runs LGR and MER.
		/// </summary>
		private void CGR()
		{
			int FirstPeriodDays = 0, SecondPeriodDays = 0, ThirdPeriodDays = 0, S2_2020 = 0, S2_2021 = 0, S2_2022 = 0;
			bool areaFilled;
			//sub02
			if (!IsQcMaried)
			{
				// Unmarried returns clear L2_2 and skip spouse filling.
				XG.L2_2 = "";
			}
			else
			{
				if (!XG.IsL8SP_1Null())
				{
					if (XG.L8SP_1.Length != 0)
					{
						// Notifications are forced on while the spouse column was just entered,
						// and the previous setting is restored afterwards.
						areaFilled = engMgr.EnableInMemDbNotification;
						bool spouseColumnEntered = engMgr.EntryColumnName.Equals(A.MU.R(25579));
						if (spouseColumnEntered)
						{
							engMgr.EnableInMemDbNotification = true;
						}
						// A marker at the start copies the spouse's names, SIN, birth date and
						// DF.Line51 into the first column.
						if (XG.L8SP_1.StartsWith(A.MU.R(899)))
						{
							if (TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH)
							{
								XG.L8_1 = A.MU.R(15909);
							}
							else
							{
								XG.L8_1 = A.MU.R(25592);
							}
							XG.L12_1 = (userInfo.IsSpouseFirstNameNull() ? "" : userInfo.SpouseFirstName);
							XG.L10_1 = (userInfo.IsSpouseLastNameNull() ? "" : userInfo.SpouseLastName);
							XG.L14_1 = (userInfo.IsSpouseSINNull() ? 0 : userInfo.SpouseSIN);
							XG.L18_1 = (userInfo.IsSpouseDOBNull() ? "" : userInfo.SpouseDOB);
							XG.Line42_1 = DF.Line51;
						}
						else if (spouseColumnEntered)
						{
							// Without the marker, the copied spouse fields are cleared only when
							// the user just edited that column.
							XG.L14_1 = 0;
							XG.L12_1 = (XG.L10_1 = (XG.L18_1 = (XG.L8_1 = "")));
						}
						if (spouseColumnEntered)
						{
							engMgr.EnableInMemDbNotification = areaFilled;
						}
					}
				}
			}
			//sub03
			FirstPeriodDays = 0;
			SecondPeriodDays = 0;
			ThirdPeriodDays = 0;
			// Periods are counted only when L10_1 is non-empty; otherwise all three stay 0.
			if (!XG.IsL10_1Null())
			{
				if (XG.L10_1.Length != 0)
				{
					FirstPeriodDays = CalculateDays(2020, A.MU.R(25605), A.MU.R(25618));
					SecondPeriodDays = CalculateDays(2021, A.MU.R(25631), A.MU.R(25644));
					ThirdPeriodDays = CalculateDays(2022, A.MU.R(25657), A.MU.R(25670));
				}
			}

			// The N copies are capped at 365, since a full 2020 counts 366.
			XG.L24N_1 = (XG.L24_1 = FirstPeriodDays);
			XG.L26N_1 = (XG.L26_1 = SecondPeriodDays);
			XG.L28N_1 = (XG.L28_1 = ThirdPeriodDays);
			if (XG.L24N_1 > 365)
			{
				XG.L24N_1 = 365;
			}
			if (XG.L26N_1 > 365)
			{
				XG.L26N_1 = 365;
			}
			if (XG.L28N_1 > 365)
			{
				XG.L28N_1 = 365;
			}

			S2_2020 = 0;
			S2_2021 = 0;
			S2_2022 = 0;
			if (!XG.IsL10_2Null())
			{
				if (XG.L10_2.Length != 0)
				{
					S2_2020 = CalculateDays(2020, A.MU.R(25683), A.MU.R(25696));
					S2_2021 = CalculateDays(2021, A.MU.R(25709), A.MU.R(25722));
					S2_2022 = CalculateDays(2022, A.MU.R(25735), A.MU.R(25748));
				}
			}

			XG.L24N_2 = (XG.L24_2 = S2_2020);
			XG.L26N_2 = (XG.L26_2 = S2_2021);
			XG.L28N_2 = (XG.L28_2 = S2_2022);
			if (XG.L24N_2 > 365)
			{
				XG.L24N_2 = 365;
			}
			if (XG.L26N_2 > 365)
			{
				XG.L26N_2 = 365;
			}
			if (XG.L28N_2 > 365)
			{
				XG.L28N_2 = 365;
			}
			// The full 2021 year sets L36_1; more than 182 days sets L34_1 instead.
			if (SecondPeriodDays == 365 || SecondPeriodDays == 366)
			{
				XG.L34_1 = "";
				XG.L36_1 = "A";
			}
			else if (SecondPeriodDays > 182)
			{
				XG.L34_1 = "A";
				XG.L36_1 = "";
			}
			else
			{
				XG.L34_1 = (XG.L36_1 = "");
			}
			// L38_1 is set when the first two periods cover at least 365 days without a full 2021
			// and both markers match, or when the last two periods cover at least 365 days with
			// their markers.
			if (FirstPeriodDays + SecondPeriodDays >= 365 && SecondPeriodDays != 365 && SecondPeriodDays != 366 && !XG.IsL24T_1Null() && XG.L24T_1.Equals(A.MU.R(25761)) && !XG.IsL26F_1Null() && XG.L26F_1.Equals(A.MU.R(15268)) || SecondPeriodDays + ThirdPeriodDays >= 365 && !XG.IsL26T_1Null() && XG.L26T_1.Equals(A.MU.R(25761)) && !XG.IsL28F_1Null() && XG.L28F_1.Equals(A.MU.R(15268)))
			{
				XG.L38_1 = "A";
			}
			else
			{
				XG.L38_1 = "";
			}
			// The second person's flags follow the same rules as the first.
			if (S2_2021 == 365 || S2_2021 == 366)
			{
				XG.L34_2 = "";
				XG.L36_2 = "A";
			}
			else
				if (S2_2021 > 182)
			{
				XG.L34_2 = "A";
				XG.L36_2 = "";
			}
			else
			{
				XG.L34_2 = (XG.L36_2 = "");
			}
			if (S2_2020 + S2_2021 >= 365 && S2_2021 != 365 && S2_2021 != 366 && !XG.IsL24T_2Null() && XG.L24T_2.Equals(A.MU.R(25761)) && !XG.IsL26F_2Null() && XG.L26F_2.Equals(A.MU.R(15268)) || S2_2021 + S2_2022 >= 365 && !XG.IsL26T_2Null() && XG.L26T_2.Equals(A.MU.R(25761)) && !XG.IsL28F_2Null() && XG.L28F_2.Equals(A.MU.R(15268)))
			{
				XG.L38_2 = "A";
			}
			else
			{
				XG.L38_2 = "";
			}
			//sub04
			LGR();
			//sub10
			MER();

		}

	}
}
