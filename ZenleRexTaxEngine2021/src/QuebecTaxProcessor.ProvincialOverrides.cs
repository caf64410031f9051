/*
 * Implements the Quebec side of the tax engine by overriding the provincial processor's hooks. It
 * derives provincial values, such as the marginal rate, identification fields and slip amounts
 * copied into RL tables, and it builds the Quebec NETFILE warnings and errors. Many federal-only
 * overrides return fixed constants so the base processor's shared code adds nothing for Quebec.
 * NetfileWarnings starts from NetfileQCWarnings and appends T5/RL3 checks. NetfileQCErrors starts
 * from NetfileErrors, which starts from the base errors, and then adds TQR's results. The slip
 * handlers do nothing while engMgr is loading and rewrite their RL rows on every other call.
 */
using A;
using ZenleRex.TaxEngine2021;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
		private bool IsLine437CodeAtLeast4
		{
			get
			{
				// Only the first character of DF.Line437 is parsed. If it is not a digit, TryParse
				// leaves num at 0 and the result is false; for example "5xx" gives 5, which is
				// true.
				string text3 = Convert.ToString(DF.Line437);
				int num = 0;
				int.TryParse(text3.Substring(0, 1), out num);
				bool result;
				if (num >= 4)
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

        private bool IsBelowIncomeThreshold
		{
			get
			{
				// Any failure while computing the age returns false, the same as a minor who is
				// not married.
				string text = Convert.ToString(engMgr.DataCache.UserInfo.Rows[rowId][MU.R(15409)]);
				try
				{
					if (UserAge() < 18 && !IsMaried)
					{
						return false;
					}
				}
				catch (Exception ex)
				{
					return false;
				}
				// Worked example: with XT = 1, UW = 0 and not married, the limit is 1 × 2146 +
				// 54568 = 56714, and DF.Line275 + DF.Line51 must not exceed it.
				double num = (double)this.XT * 2146;
				if (IsQcMaried)
				{
					num += 59409.0;
				}
				else
				{
					num += 54568.0;
				}
				double num2 = num + (double) UW * 2146;
				return DF.Line275 + DF.Line51 <= num2;
			}
		}

		public bool RequiredLM
		{
			get
			{
				// Only the first LM_3_M row is read.
				TaxQCDataRep.LM_3_MRow lm_3_MRow = KF.LM_3_M[0] as TaxQCDataRep.LM_3_MRow;
				return IsChecked(lm_3_MRow, MU.R(4035));
			}
		}

		/// <summary>
		/// Each test below is independent and appends its own message, so one return can produce
		/// several warnings in this fixed order.
		/// </summary>
		public override StringCollection NetfileQCWarnings
		{
			get
			{
				TaxQCDataRep.TP_D107Row tp_D107Row = KF.TP_D107[0] as TaxQCDataRep.TP_D107Row;
				StringCollection stringCollection = new StringCollection();
				// The range is inclusive at both ends, so values 27 through 31 warn.
				if (DF.Line449 >= 27 && DF.Line449 <= 31)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage1(MSGID.Line449Exception, Convert.ToString(DF.Line449)));
				}
				if (MG.Line14 < MG.Line15)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_MINIMUM_TAX));
				}
				if (BF.Line50 > 0.0)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_B_PartD));
				}
				// These two checks mirror each other: amounts on one side with nothing on the
				// other side produce a warning in either direction.
				if (userIncome.Line116 > 1.0 || (userNetIncome.Line210 > 1.0 && UserAge() >= 65))
				{
					if (Zero(DF.Line245))
					{
						if (Zero(DF.Line123))
						{
							stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.T1032NoSQ));
						}
					}
				}
				if (DF.Line245 > 1.0 || DF.Line123 > 1.0)
				{
					if (Zero(userIncome.Line116))
					{
						if (Zero(userNetIncome.Line210))
						{
							stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.SQNoT1032));
						}
					}
				}
				if (UserAge() >= 65 && DF.Line275 + DF.Line51 <= 50.0)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_1029_TM));
				}
				// A Line449 warning is added when any of the three slip amounts is present and
				// DF.Line449 is still 0.
				if (GetMultiValue(engMgr.DataCache.T4, MU.R(23612)) > 1.0 || GetMultiValue(engMgr.DataCache.UserT4A, MU.R(23625)) > 1.0 || Nzero(GetMultiValue(engMgr.DataCache.RL1, MU.R(23640))))
				{
					if (DF.Line449 == 0)
					{
						stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_K_Line14Required));
					}
				}
				if (GetMultiValue(engMgr.DataCache.T4, MU.R(14174)) > 1.0 && (DF.IsL397_DNull() || DF.L397_D.Length == 0))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.Line397_1UnionName));
				}
				if (Nzero(GetValue(engMgr.DataCache.UserT1Line104, MU.R(5318))) && Zero(tp_D107Row.Line107_6))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.Line104_TPD_Line107));
				}
				// The T4 scan runs only while DF.Line454 is zero.
				if (Zero(DF.Line454))
				{
					double num = 0.0;
					DataTable dataTable = engMgr.FindTable(MU.R(1130));
					if (dataTable != null)
					{
						try
						{
							for (int i = 0; i < dataTable.Rows.Count; i++)
							{
								try
								{
									TaxDataRep.T4Row t4Row = dataTable.Rows[i] as TaxDataRep.T4Row;
									// flag is true when the row's province symbol equals the value
									// ProvSymbol returns, so only T4 rows for other provinces are
									// summed or flagged.
									bool flag = ProvicialSymbol(dataTable.Rows[i][MU.R(4076)].ToString()).Equals(MU.R(1163));
									if (!dataTable.Rows[i].IsNull(dataTable.Columns[MU.R(8744)]) && !flag)
									{
										num += Convert.ToDouble(dataTable.Rows[i][MU.R(8744)]);
									}
									if (!flag && Nzero(t4Row.Line55))
									{
										// This adds once per matching row, so several non-Quebec
										// T4s with Line55 amounts repeat the same message.
										stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.T4L55NoQC));
									}
								}
								catch (Exception ex)
								{
								}
							}
						}
						catch (Exception ex)
						{
						}
					}
					if (Nzero(num))
					{
						stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D_Line454));
					}
				}
				double multiValue = GetMultiValue(KF.RL5, MU.R(15216));
				double multiValue2 = GetMultiValue(engMgr.DataCache.UserT5007, MU.R(4076));
				// The check warns only when at least one total is nonzero and the RL5 and T5007
				// totals differ.
				if ((Nzero(multiValue) || Nzero(multiValue2)) && !DblEqual(multiValue, multiValue2))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.T5007_RL5));
				}
				if (Nzero(DF.Line122) && Nzero(GetValue(MU.R(21088), MU.R(4148))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.ANN_Q_RL2));
				}
				if (Nzero(GetMultiValue(KF.RL10, MU.R(21980)) + GetMultiValue(KF.RL10, MU.R(23014))) && Zero(userNetIncome.Line208))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_RRSP_WRN));
				}
				// This is an exclusive test: it warns when the sum of the two RL10 columns is
				// nonzero while the third is zero, or the reverse.
				if ((Nzero(GetMultiValue(KF.RL10, MU.R(21980)) + GetMultiValue(KF.RL10, MU.R(23014))) && Zero(GetMultiValue(KF.RL10, MU.R(15205)))) || (Nzero(GetMultiValue(KF.RL10, MU.R(15205))) && Zero(GetMultiValue(KF.RL10, MU.R(21980)) + GetMultiValue(KF.RL10, MU.R(23014)))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.RL10_WRN));
				}
				if (Nzero(GetMultiValue(KF.RL10, MU.R(21980)) + GetMultiValue(KF.RL10, MU.R(23014))) && Zero(userNetFederalTax.Line413))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.RL10_L413));
				}
				if (!RequireSD && IsBelowIncomeThreshold && !engMgr.IsDead)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.ANN_D_WRN));
				}
				if (RequireSD && !RequiredLM)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.ANN_D_WRN2));
				}
				if (Zero(DF.Line293) && Nzero(GetMultiValue(engMgr.DataCache.RL1, MU.R(23651))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.L293_RL1_WARNING));
				}
				if (userInfo.IsStreetNumbNull() || userInfo.StreetNumb.Length == 0)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDRESS_STNUMB_WARNING));
				}
				if (Zero(DF.Line241_2) && Nzero(DF.Line241))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_D_L241_WARNING));
				}
				if (UserAge() >= 70 && Zero(BF.Line60) && Zero(BF.Line66))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.TP_B_LINE60));
				}
				double multiValue3 = engMgr.GetMultiValue(MU.R(3656), MU.R(7341));
				double num2 = engMgr.GetMultiValue(MU.R(22924), MU.R(23664)) + engMgr.GetMultiValue(MU.R(22924), MU.R(23677)) + engMgr.GetMultiValue(MU.R(22924), MU.R(23690));
				// The check warns when exactly one of the two totals is nonzero.
				if ((Nzero(multiValue3) && Zero(num2)) || (Zero(multiValue3) && Nzero(num2)))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.RL16DataMismatch2));
				}
				if (!Zero(DF.Line462))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.Qc_ImpairementCert));
				}
				return stringCollection;
			}
		}

		public bool IsQcMaried
		{
			get
			{
				// A null status is not married. Either of the first two values counts as married.
				// The third value depends on a checkbox, and any other value is not married.
				if (!userInfo.IsMaritalStatusNull())
				{
					if (!userInfo.MaritalStatus.Equals(MU.R(392)))
					{
						if (!userInfo.MaritalStatus.Equals(MU.R(395)))
						{
							if (userInfo.MaritalStatus.Equals(MU.R(398)))
							{
								return IsChecked(MU.R(8235), MU.R(401));
							}
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}

		public bool IsQCResidentOnDec31
		{
			get
			{
				// A null or empty departure date means the user is treated as resident.
				if (!userInfo.IsDepartureDateNull())
				{
					return userInfo.DepartureDate.Length == 0;
				}
				return true;
			}
		}

		private void LinkSpouseData()
		{
			// The spouse data is linked only once. When JF is already set, nothing runs, even if
			// the returns are still linked.
			if (JF == null && engMgr.IsLinkedReturns)
			{
				JF = (engMgr.SpouseEngineMgr.QCDataRep as TaxQCDataRep);
				if (JF != null)
				{
					YF = (JF.TP_D.Rows[rowId] as TaxQCDataRep.TP_DRow);
					VF = true;
					// L33_1 is written only when neither spouse has the box checked. Notifications
					// are switched on for that single write, and the finally block restores the
					// previous setting even if the write throws.
					if (!IsChecked(BF, MU.R(19684)) && !IsChecked(JF.TP_B, MU.R(19684)))
					{
						bool enableInMemDbNotification = engMgr.EnableInMemDbNotification;
						engMgr.EnableInMemDbNotification = true;
						try
						{
							BF.L33_1 = MU.R(899);
						}
						finally
						{
							engMgr.EnableInMemDbNotification = enableInMemDbNotification;
						}
					}
				}
			}
			else
			{
				if (!engMgr.IsLinkedReturns)
				{
					// Unlinking clears VF but leaves JF and YF as they were.
					VF = false;
				}
			}
		}

		protected override void ComputeAlimony()
		{
			userNetIncome.Line230 = GetMultiValue(engMgr.DataCache.Alimony, MU.R(4842));
			userNetIncome.Line220 = GetMultiValue(engMgr.DataCache.Alimony, MU.R(5884));
			// GetInt falls back to 0 when no value is found.
			DF.Line224 = GetInt(engMgr.DataCache.Alimony, MU.R(21303), 0);
		}

		protected override void processUserInfo(string colName)
		{
			// The base processing runs first, so the identification fields are filled from user
			// info it has already handled. OAR and WSR run only for a named column change, not for
			// an empty or null colName.
			base.processUserInfo(colName);
			FillIdentificationFields();
			if (!string.IsNullOrEmpty(colName))
			{
				OAR();
                WSR();
            }
		}

		public override string ProvSymbol
		{
			get
			{
				return MU.R(1163);
			}
		}

		private string ApplicationSerialNumber
		{
			get
			{
				return TaxApplication.SerialNumber;
			}
		}

		protected override double ComputeL449()
		{
			return 0.0;
		}

		protected override double MarginalRate(double netinc)
		{
			// The result is the base rate plus the Quebec bracket rate as a percentage. The
			// bracket is chosen by PF.L401_1, not by netinc.
			double num = base.MarginalRate(netinc);

			double result = 0.0;
			// The thresholds are tested from PG downward, and the first one that PF.L401_1 exceeds
			// picks the rate. For example, a value above NG but not above PG gives HG × 100 + num.
			if (PF.L401_1 > PG)
			{
				result = CG * 100.0;
			}
			else if (PF.L401_1 > NG)
			{
				result = HG * 100.0;
			}
			else if (PF.L401_1 > YG)
			{
				result = IG * 100.0;
			}
			else
			{
				result = OG * 100.0;
			}

			return result + num;
		}

		private void FillIdentificationFields()
		{
			if (!userInfo.IsLanguageNull())
			{
				if (userInfo.Language.Equals(MU.R(557)))
				{
					DF.Lg = MU.R(395);
				}
				else if (userInfo.Language.Equals(MU.R(6594)))
				{
					DF.Lg = MU.R(392);
				}
			}
			if (!userInfo.IsSpouseFirstNameNull() && !userInfo.IsSpouseLastNameNull())
			{
				// The name is written last name first and only when both parts exist; otherwise
				// the previous Line31 stays.
				DF.Line31 = userInfo.SpouseLastName + MU.R(256) + userInfo.SpouseFirstName;
			}
			if (IsQcMaried)
			{
				DF.SP = MU.R(395);
			}
			else
			{
				DF.SP = MU.R(392);
			}

			DF.SN = ApplicationSerialNumber;
			// This is the default value. Efile, iOS and Android each replace it, and any other
			// platform keeps it.
			DF.AuthNum = MU.R(23721);
			if (TaxApplication.CurrentPlatform != Platform.Efile)
			{
				if (TaxApplication.CurrentPlatform == Platform.iOS)
				{
					DF.AuthNum = MU.R(23804);
				}
				else if (TaxApplication.CurrentPlatform == Platform.Android)
				{
					DF.AuthNum = MU.R(23823);
				}
			}
			else
			{
				((KF.MR69.Rows[0] as TaxQCDataRep.MR69Row)).Auth = MU.R(23740);
				DF.AuthNum = MU.R(23785);
			}
			if (!userInfo.IsEntryDateNull())
			{
				string @string = GetString(userInfo, MU.R(6375));
				// Only a 4-character year string is prefixed; any other length blanks the line.
				if (@string.Length == 4)
				{
					DF.Line18_1 = MU.R(313) + @string;
				}
				else
				{
					DF.Line18_1 = "";
				}
			}
			if (!userInfo.IsDepartureDateNull())
			{
				string string2 = GetString(userInfo, MU.R(9205));
				if (string2.Length == 4)
				{
					DF.Line18_2 = MU.R(313) + string2;
					return;
				}
				DF.Line18_2 = "";
			}
		}

		private void RefreshSlipData()
		{
			// The two result lines and T1163 are reset before the handlers run, so each handler
			// rebuilds its slip data from a cleared state. UFR runs last, after every slip type is
			// copied.
			userTaxResult.Line428 = 0.0;
			userTaxResult.Line479 = 0.0;
			ClearT1163();
			HandleT4EChange();
			HandleT4PSChange();
			HandleT4AChange();
			HandleT3Change();
			HandleT5Change();
			HandleT5007Change();
			HandleT5008Change();
			HandleT5013Change();
			UFR();
		}

		public override void ClearInputFields()
		{
			// Each form processor runs ProcessForm, up to 30 T2124 and T776COUNT T776 instances;
			// indexes with no processor are skipped.
			for (int i = 0; i < 30; i++)
			{
				TaxFormT2124Processor taxFormT2124Processor = engMgr.GetProcessor(MU.R(40), i) as TaxFormT2124Processor;
				if (taxFormT2124Processor != null)
				{
					string text = taxFormT2124Processor.ProcessForm();
				}
			}
			for (int j = 0; j < TaxFormT776Processor.T776COUNT; j++)
			{
				TaxFormT776Processor taxFormT776Processor = engMgr.GetProcessor(MU.R(70), j) as TaxFormT776Processor;
				if (taxFormT776Processor != null)
				{
					taxFormT776Processor.ProcessForm();
				}
			}
		}

		public override double Line5860
		{
			get
			{
				// The getter always reports -1, and the setter discards any value.
				return -1.0;
			}
			set
			{
			}
		}

		/// <summary>
		/// These overrides give fixed values so base computations that use them add nothing for
		/// Quebec.
		/// </summary>
		protected override double PoliticalContribution
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol2
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol3
		{
			get
			{
				return 1.0;
			}
		}

		protected override double T1206LineCol4
		{
			set
			{
			}
		}

		protected override double T1206LineCol5
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol6
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol7
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol8
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol9
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206LineCol10
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206L5844
		{
			get
			{
				return 0.0;
			}
		}

		protected override double T1206L5848
		{
			get
			{
				return 0.0;
			}
		}

		protected override double L5848
		{
			get
			{
				return 0.0;
			}
		}

		protected override double SPL5848
		{
			get
			{
				return 0.0;
			}
		}

		protected override double L6150
		{
			get
			{
				return 0.0;
			}
		}

		protected override double RC359_PROV_PER
		{
			get
			{
				return 33.0;
			}
		}

		protected override string ProvNetfile
		{
			get
			{
				return MU.R(23842);
			}
		}

		protected override double SpS2Line1()
		{
			return 0.0;
		}

		protected override double SpS2Line3()
		{
			return 0.0;
		}

		protected override double SpS2Line6()
		{
			return 0.0;
		}

		protected override double SpS2Line7()
		{
			return 0.0;
		}

		protected override double SpS2Line6_1()
		{
			return 0.0;
		}

		protected override double SpS2Line8()
		{
			return 0.0;
		}

		protected override double SpS2Line9()
		{
			return 0.0;
		}

		protected override double S11Line8()
		{
			return 0.0;
		}

		protected override double S11TaxOnTaxableIncome
		{
			get
			{
				return 0.0;
			}
		}

		private static bool JQR(string postalCode)
		{
			// Codes that fail the general format check are rejected before any character is
			// indexed.
			if (!TaxFormProcessor.ValidPostalCode(postalCode))
			{
				return false;
			}
			string[] array = new string[]
			{
				MU.R(23703),
				MU.R(369),
				MU.R(23706),
				MU.R(20870),
				MU.R(23709),
				MU.R(23712)
			};
			// Only the first, third and fifth characters are tested. The first must match one of
			// three letters, and neither of the other two may appear in the excluded list.
			string text = postalCode.Substring(0, 1).ToUpper();
			string text2 = postalCode.Substring(2, 1).ToUpper();
			string text3 = postalCode.Substring(4, 1).ToUpper();
			if (!text.Equals(MU.R(310)))
			{
				if (!text.Equals(MU.R(23715)))
				{
					if (!text.Equals(MU.R(23718)))
					{
						return false;
					}
				}
			}
			foreach (string str in array)
			{
				if (text2.Equals(str) || text3.Equals(str))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true as soon as any digit appears; an empty string returns false.
		/// </summary>
		private static bool VQR(string text)
		{
			foreach (char c in text.ToCharArray())
			{
				if (char.IsDigit(c))
				{
					return true;
				}
			}
			return false;
		}

		public override ArrayList GetNetfilePrompts()
		{
			return base.GetNetfilePrompts();
		}

		public ArrayList QCNetfilePrompts()
		{
			// Returns a new, empty list; the 5 is only the initial capacity.
			return new ArrayList(5);
		}

		protected override StringCollection NetfileWarnings
		{
			get
			{
				// The Quebec warnings come first, and the T5/RL3 comparisons are appended to that
				// same collection.
				StringCollection stringCollection = NetfileQCWarnings;
				bool t5Amount1 = Nzero(GetMultiValue(engMgr.DataCache.T5, MU.R(4094)));
				bool t5Amount2 = Nzero(GetMultiValue(engMgr.DataCache.T5, MU.R(3576)));
				bool rl3Amount1 = Nzero(GetMultiValue(KF.RL3, MU.R(15205)));
				bool rl3Amount2 = Nzero(GetMultiValue(KF.RL3, MU.R(21980)));
				bool rl3Amount3 = Nzero(GetMultiValue(KF.RL3, MU.R(23014)));
				bool rl3Amount4 = Nzero(GetMultiValue(KF.RL3, MU.R(15216)));
				bool anyT5Amount = t5Amount1 || t5Amount2;
				// Each comparison warns when the T5 side and the RL3 side disagree about having an
				// amount; both present or both absent is accepted.
				if (t5Amount1 != rl3Amount2)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage2(MSGID.QC_T5_RL3_MISSMATCH, MU.R(4107), MU.R(23869)));
				}
				if (t5Amount2 != rl3Amount3)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage2(MSGID.QC_T5_RL3_MISSMATCH, MU.R(251), MU.R(23874)));
				}
				if (anyT5Amount != rl3Amount1)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage2(MSGID.QC_T5_RL3_MISSMATCH, MU.R(23879), MU.R(1860)));
				}
				if (anyT5Amount != rl3Amount4)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage2(MSGID.QC_T5_RL3_MISSMATCH, MU.R(23879), MU.R(23890)));
				}
				return stringCollection;
			}
		}

		protected override StringCollection NetfileErrors
		{
			get
			{
				StringCollection stringCollection = base.NetfileErrors;
				if (Nzero(userFederalTax.Line375) && Zero(GetValue(MU.R(7910), MU.R(1873))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.QC_PPIP_375_380));
				}
				if (GetValue(MU.R(7910), MU.R(1863)) > userIncome.Line101 + userIncome.Line104)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.S10_LINE377));
				}
				if (Nzero(GetValue(MU.R(7910), MU.R(23893))) && Zero(userIncome.Line101) && Zero(GetMultiValue(engMgr.DataCache.T4, MU.R(16656))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.S10_LINE380_101));
				}
				// Both this rule and the previous one can fire for the same amount.
				if (GetValue(MU.R(7910), MU.R(23893)) > 2000.0 && Zero(userFederalTax.Line375))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.S10_LINE380_375));
				}
				// Any nonzero amount among the five income lines counts.
				bool hasSelfEmploymentIncome = Nzero(userIncome.Line135N) || Nzero(userIncome.Line137N) || Nzero(userIncome.Line139N) || Nzero(userIncome.Line141N) || Nzero(userIncome.Line143N);
				// A missing value on the first form is an error only when the second form's amount
				// is at least 2000. The reverse case uses NzeroDol.
				if (hasSelfEmploymentIncome && Zero(GetValue(MU.R(7910), MU.R(7919))) && GetValue(MU.R(15118), MU.R(15105)) >= 2000.0)
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.S10_LINE379));
				}
				if (!hasSelfEmploymentIncome && NzeroDol(GetValue(MU.R(7910), MU.R(7919))))
				{
					stringCollection.Add(TaxEngineNLS.ErrorMessage(MSGID.S10_LINE379_2));
				}
				return stringCollection;
			}
		}

		protected override StringCollection NetfileQCErrors
		{
			get
			{
				StringCollection stringCollection = NetfileErrors;
				try
				{
					// Exceptions from TQR become one error message carrying a prefix, so the
					// caller still gets every error collected before the failure.
					TQR(stringCollection);
				}
				catch (Exception ex)
				{
					stringCollection.Add(MU.R(23902) + ex.Message);
				}
				return stringCollection;
			}
		}

		public override void ClaimProvSpousalCredits(bool claim)
		{
		}

		private double Line105Difference
		{
			get
			{
				// Reading this property also overwrites PF.L105_1 to L105_3. For example, 500 on
				// RL22 and 300 on RL1 store and return 200.
				PF.L105_1 = GetMultiValue(KF.RL22, MU.R(3930));
				PF.L105_2 = GetMultiValue(engMgr.DataCache.RL1, MU.R(23935));
				PF.L105_3 = PF.L105_1 - PF.L105_2;
				return PF.L105_3;
			}
		}

		protected override double Line440NoMinimumTax
		{
			get
			{
				// The processor runs first so the T691 value read next is current; its returned
				// text is not used.
				string text = engMgr.GetProcessor(MU.R(6163), 0)?.ProcessForm();
				if (Zero(GetValue(Data.T691, Data.T691.L95Column)))
				{
					return userTaxResult.Line440;
				}
				// For example, a Line429 of 1000 gives about 165, subject to DolMultiplyQC's
				// rounding.
				return DolMultiplyQC(userNetFederalTax.Line429, 0.165);
			}
		}

		protected override void HandleT4EChange()
		{
			if (engMgr.Loading)
			{
				return;
			}
			DataTable dataTable = engMgr.FindTable(MU.R(3808));
			DataTable rl = KF.RL6;
			// First pass: RL6 rows that have a matching T4E slip are reset to 0 in that column, so
			// a slip whose amount is now empty does not keep an earlier copy. Rows with no slip
			// are left alone.
			for (int i = 0; i < rl.Rows.Count; i++)
			{
				int num = i;
				if (engMgr.GetSeq(engMgr.DataCache.UserT4E, i) != -1 && !rl.Rows[num].IsNull(rl.Columns[MU.R(3930)]))
				{
					rl.Rows[num][MU.R(3930)] = 0.0;
				}
			}
			// Second pass: each T4E row with a valid sequence copies up to two values to the same
			// row index. Null source values are skipped, and the second column is not cleared
			// beforehand.
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				int num2 = j;
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT4E, j);
				if (seq != -1)
				{
					object data = engMgr.GetData(MU.R(3808), MU.R(3862), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23946), MU.R(3930), num2, data);
					}
					data = engMgr.GetData(MU.R(3808), MU.R(2053), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23946), MU.R(2053), num2, data);
					}
				}
			}
		}

		protected override void HandleT4PSChange()
		{
			if (engMgr.Loading)
			{
				return;
			}
			DataTable dataTable = engMgr.FindTable(MU.R(4209));
			DataTable rl = KF.RL25;
			for (int i = 0; i < rl.Rows.Count; i++)
			{
				int num = i;
				// RL25 rows whose checkbox is set are left alone in both passes.
				if (engMgr.GetSeq(engMgr.DataCache.UserT4PS, i) != -1 && (i >= rl.Rows.Count || !IsChecked(rl.Rows[num], MU.R(3901))))
				{
					string[] array = new string[]
					{
						MU.R(15205),
						MU.R(16501),
						MU.R(23953),
						MU.R(3919),
						MU.R(16545)
					};
					for (int j = 0; j < array.Length; j++)
					{
						string text = array[j];
						// Only the five listed columns are zeroed; the column copied last in the
						// second pass is not cleared here.
						if (num < rl.Rows.Count && !rl.Rows[num].IsNull(rl.Columns[text]))
						{
							rl.Rows[num][text] = 0.0;
						}
					}
				}
			}
			for (int k = 0; k < dataTable.Rows.Count; k++)
			{
				int num2 = k;
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT4PS, k);
				// T4PS rows beyond the end of RL25 have no checkbox to read, so their values are
				// always copied.
				if (seq != -1 && (num2 >= rl.Rows.Count || !IsChecked(rl.Rows[num2], MU.R(3901))))
				{
					// Six source columns map to target columns in fixed pairs, and each pair is
					// copied only when its source value is not null.
					object data = engMgr.GetData(MU.R(4209), MU.R(5444), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(15205), num2, data);
					}
					data = engMgr.GetData(MU.R(4209), MU.R(14390), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(16501), num2, data);
					}
					data = engMgr.GetData(MU.R(4209), MU.R(5474), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(23953), num2, data);
					}
					data = engMgr.GetData(MU.R(4209), MU.R(3862), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(3919), num2, data);
					}
					data = engMgr.GetData(MU.R(4209), MU.R(5487), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(16545), num2, data);
					}
					data = engMgr.GetData(MU.R(4209), MU.R(2053), seq);
					if (data != null)
					{
						engMgr.SetData(MU.R(23966), MU.R(2053), num2, data);
					}
				}
			}
		}
	}

}
