/*
 * Builds the Quebec electronic-filing XML for the 2021 provincial processor and maintains the
 * state around it. GenQCNetFile temporarily adjusts a few return values, calls AUR to build the
 * document, then restores those values and runs post-processing while engine notifications are
 * suppressed. AddSFDForms gathers SFD entries from T2124, T2042, TP80 and TP128 processors into
 * one ordered list, then splits that list into typed arrays on the declaration. Next_QC_ISA and
 * DCN_Number keep their values in ApplicationStorage and combine them with a two-digit ComputerId.
 * Other members recompute schedule G lines, clear T2017 flags, and map form or slip codes to
 * validation routines or indicators.
 */
namespace ZenleRex.TaxEngine2021
{
	using System;
	using System.Data;
	using System.IO;
	using System.Xml.Serialization;
	using System.Xml;
	using System.Collections.Specialized;
	using System.Reflection;
	public partial class QuebecTaxProcessor: ProvincialTaxProcessor
	{
		#region Internal Methods

		/// <summary>
		/// Numbers SFD entries from 1 in the order processors are visited: T2124 slots 18–23, then
		/// T2042 slots 0–5, then TP80 instances under "T2124" slots 0–17, then TP128 instances
		/// under "T776Processor1". A declaration array is assigned only when its type produced at
		/// least one entry, so types with no entries leave the declaration untouched.
		/// </summary>
		private void AddSFDForms(ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1D declaration, NetfileProgress progress) {
			// The capacity of 30 + T776COUNT equals the 6 + 6 + 18 slots scanned by the first
			// three loops plus one per T776 slot, so count cannot run past the array.
			object[] forms = new object[30 + TaxFormT776Processor.T776COUNT];
			int count = 0;
			byte sequence = 1;
			int federalCount = 0;
			int tp80Count = 0;
			int tp128Count = 0;
			for (int j = 18; j < 24; j++)
			{
				if (engMgr.GetProcessor("T2124", j) is TaxFormT2124Processor t2124Processor && t2124Processor.HasSFDRecords)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DFederales federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales();
					forms[count++] = federales;
					t2124Processor.GenerateQCXMLNetfileSFD(federales, sequence++);
					federalCount++;
					progress.NewStep();
				}
			}
			for (int k = 0; k < 6; k++)
			{
				if (engMgr.GetProcessor("T2042", k) is TaxFormT2042Processor t2042Processor && t2042Processor.HasSFDRecords)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DFederales federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales();
					forms[count++] = federales;
					t2042Processor.GenerateQCXMLNetfileSFD(federales, sequence++);
					federalCount++;
					progress.NewStep();
				}
			}
			for (int l = 0; l < 18; l++)
			{
				// The "T2124" key is reused here, but only slots 0–17 holding a TP80Processor
				// contribute; slots 18–23 were already handled above as TaxFormT2124Processor.
				if (engMgr.GetProcessor("T2124", l) is TP80Processor tp80Processor && tp80Processor.HasSFDRecords)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DTP_80 tp80 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_80();
					// Unlike the federal case, the object returned by GenerateQCXMLNetfileSFD is
					// the one stored in the list.
					tp80 = tp80Processor.GenerateQCXMLNetfileSFD(tp80, sequence++);
					forms[count++] = tp80;
					tp80Count++;
					progress.NewStep();
				}
			}
			for (int m = 0; m < TaxFormT776Processor.T776COUNT; m++)
			{
				if (engMgr.GetProcessor("T776Processor1", m) is TP128Processor tp128Processor && tp128Processor.HasSFDRecords)
				{
					MRQXML.TP1DDeclarationFormulaire_TP1DTP_128 tp128 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_128();
					forms[count++] = tp128Processor.GenerateQCXMLNetfileSFD(tp128, sequence++);
					tp128Count++;
					progress.NewStep();
				}
			}
			if (count != 0)
			{
				if (federalCount > 0)
				{
					declaration.Federales = new MRQXML.TP1DDeclarationFormulaire_TP1DFederales[federalCount];
				}
				if (tp80Count > 0)
				{
					declaration.TP_80 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_80[tp80Count];
				}
				if (tp128Count > 0)
				{
					declaration.TP_128 = new MRQXML.TP1DDeclarationFormulaire_TP1DTP_128[tp128Count];
				}
				int federalIndex = 0;
				int tp80Index = 0;
				int tp128Index = 0;
				// Distributes the mixed list into the typed arrays and keeps each type's
				// collection order; the index checks prevent writes past each array. Example: two
				// T2124 entries followed by one TP80 entry give Federales from forms[0] and
				// forms[1], and TP_80 from forms[2].
				for (int n = 0; n < count; n++)
				{
					if (federalCount > 0 && federalIndex < federalCount && forms[n] is MRQXML.TP1DDeclarationFormulaire_TP1DFederales)
					{
						declaration.Federales[federalIndex++] = forms[n] as MRQXML.TP1DDeclarationFormulaire_TP1DFederales;
					}
					if (tp80Count > 0 && tp80Index < tp80Count && forms[n] is MRQXML.TP1DDeclarationFormulaire_TP1DTP_80)
					{
						declaration.TP_80[tp80Index++] = forms[n] as MRQXML.TP1DDeclarationFormulaire_TP1DTP_80;
					}
					if (tp128Count > 0 && tp128Index < tp128Count && forms[n] is MRQXML.TP1DDeclarationFormulaire_TP1DTP_128)
					{
						declaration.TP_128[tp128Index++] = forms[n] as MRQXML.TP1DDeclarationFormulaire_TP1DTP_128;
					}
				}
			}
		}

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		private string ToNetfileText(string value) {
			return value;
		}

		/// <summary>
		/// The sixteen codes here are exactly those that GetSlipIndicator maps to "Y" or "X".
		/// </summary>
		private bool IsSlipCode(string code) {
			return code == global::A.MU.R(7120)
				|| code == global::A.MU.R(7137)
				|| code == global::A.MU.R(7148)
				|| code == global::A.MU.R(7155)
				|| code == global::A.MU.R(7164)
				|| code == global::A.MU.R(7191)
				|| code == global::A.MU.R(7216)
				|| code == global::A.MU.R(7233)
				|| code == global::A.MU.R(15976)
				|| code == global::A.MU.R(16000)
				|| code == global::A.MU.R(15987)
				|| code == global::A.MU.R(16011)
				|| code == global::A.MU.R(15926)
				|| code == global::A.MU.R(15939)
				|| code == global::A.MU.R(15950)
				|| code == global::A.MU.R(15965);
		}

		/// <summary>
		/// Resets T2017 flags L6734 and L7810 from 1 to 0 when the net-income lines contradict
		/// them. Each later check re-reads L7810, so a flag already cleared is not tested again.
		/// </summary>
		public void ClearT691_1_Fields()
		{
			if (NzeroDol(userNetIncome.Line221) || NzeroDol(userNetIncome.Line232))
			{
				if (GetValue("T2017", "L6734") == 1.0)
				{
					SetValue("T2017", "L6734", 0.0);
				}
				if (GetValue("T2017", "L7810") == 1.0)
				{
					SetValue("T2017", "L7810", 0.0);
				}
			}
			if (GetValue("T2017", "L7810") == 1.0 && NzeroDol(userNetIncome.Line224))
			{
				SetValue("T2017", "L7810", 0.0);
			}
			// Amounts are truncated to int before the comparison. For example, Line224 0, Line232
			// 100.40 and Line232_5 100.90 give 100 − 100 = 0, so L7810 is kept.
			if (GetValue("T2017", "L7810") == 1.0 && (int)userNetIncome.Line224 + (int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0.0)
			{
				SetValue("T2017", "L7810", 0.0);
			}
			// L6734 is cleared here only when L1794 is zero and truncated Line232 exceeds
			// truncated Line232_5.
			if (ZeroDol(GetValue("T2017", "L1794")) && GetValue("T2017", "L6734") == 1.0 && (int)userNetIncome.Line232 - (int)userNetIncome.Line232_5 > 0.0)
			{
				SetValue("T2017", "L6734", 0.0);
			}
		}

		/// <summary>
		/// Returns false only when TP_G L9522, capital gain L8641 and Schedule 3 lines L9449,
		/// L6403, L9454, L9457, L9460 and L9463 all fail Nzero; if any one of them passes, the
		/// result is true.
		/// </summary>
		public bool RequireSG
		{
			get
			{
				if (!Nzero(GetValue(KF.TP_G, "L9522")) && !Nzero(GetValue(engMgr.DataCache.UserCapitalGain, "L8641")) && !Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L9449")) && !Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L6403")) && !Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L9454")) && !Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L9457")) && !Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L9460")))
				{
					return Nzero(GetValue(engMgr.DataCache.UserSchedule3, "L9463"));
				}
				return true;
			}
		}

		/// <summary>
		/// Recomputes TP_G row 0 in dependency order, because each subtotal feeds a later line:
		/// income lines, then the GC split, then Line54 through Line96_2, and finally DF.Line139.
		/// It reads Schedule 3 row 0 and the T2017 row at rowId, and uses inputs such as Line24,
		/// Line28, Line32 and Line58 as they already stand.
		/// </summary>
		private void FQR() {
			TaxDataRep.UserSchedule3Row schedule3 = engMgr.DataCache.UserSchedule3.Rows[0] as TaxDataRep.UserSchedule3Row;
			KF.TP_G[0].Line11 = KF.TP_G[0].Line11A - KF.TP_G[0].Line11B - KF.TP_G[0].Line11C;
			KF.TP_G[0].Line36 = (engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6691 + (engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6696;
			KF.TP_G[0].Line38 = Sub((engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6692 + (engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6699, KF.TP_G[0].Line32);
			KF.TP_G[0].Line77 = (engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6684 + (engMgr.DataCache.T2017[rowId] as TaxDataRep.T2017Row).L6685;
			KF.TP_G[0].Line94 = (engMgr.DataCache.UserSchedule3 as TaxDataRep.UserSchedule3DataTable)[0].Line161;
			KF.TP_G[0].Line22 = GetMultiValue(KF.RL3, "L1220") + GetMultiValue(engMgr.DataCache.T5013, "L5006") + (GetMultiValue(KF.RL16, "MONTANTPENSIONALIMENTAIREXRL16") - GetMultiValue(KF.RL16, "MONTANTPENSIONALIMIEXRL16")) + GetMultiValue(KF.RL25, "MONTANTSECTION70XRL25");
			KF.TP_G[0].Line26 = KF.TP_G[0].Line11 + (engMgr.DataCache.UserCapitalGain as TaxDataRep.UserCapitalGainDataTable)[0].Line132 + (engMgr.DataCache.UserSchedule3 as TaxDataRep.UserSchedule3DataTable)[0].Line153 + (engMgr.DataCache.UserSchedule3 as TaxDataRep.UserSchedule3DataTable)[0].Line138 + (engMgr.DataCache.UserSchedule3 as TaxDataRep.UserSchedule3DataTable)[0].Line158 + (engMgr.DataCache.UserSchedule3 as TaxDataRep.UserSchedule3DataTable)[0].Line159 + KF.TP_G[0].Line22 + KF.TP_G[0].Line24;
			KF.TP_G[0].Line30 = KF.TP_G[0].Line26 - KF.TP_G[0].Line28;
			KF.TP_G[0].Line34 = KF.TP_G[0].Line30 - KF.TP_G[0].Line32;
			KF.TP_G[0].Line40 = KF.TP_G[0].Line36 - KF.TP_G[0].Line38;
			KF.TP_G[0].Line44 = KF.TP_G[0].Line34 + KF.TP_G[0].Line40;
			KF.TP_G[0].Line46 = KF.TP_G[0].Line46A - (KF.TP_G[0].Line46B + KF.TP_G[0].Line46C);
			KF.TP_G[0].Line50 = KF.TP_G[0].Line46 + KF.TP_G[0].Line47 + KF.TP_G[0].Line48;
			// GC01–GC04 are zeroed first so the += additions below start from zero, and all four
			// stay 0 when Line110 fails Nzero.
			KF.TP_G[0].GC01 = 0.0;
			KF.TP_G[0].GC02 = 0.0;
			KF.TP_G[0].GC03 = 0.0;
			KF.TP_G[0].GC04 = 0.0;
			if (Nzero(schedule3.Line110))
			{
				// Each of the two entries goes to GC01/GC02 when its checkbox is unchecked and to
				// GC03/GC04 when it is checked. Example: entry 1 unchecked with 109_1 = 500 and
				// 110_1 = 200, and entry 2 checked with 109_2 = 300 and 110_2 = 100, give GC01
				// 500, GC02 200, GC03 300, GC04 100.
				if (!IsChecked(schedule3, "L105Q_1"))
				{
					KF.TP_G[0].GC01 = schedule3.Line109_1;
					KF.TP_G[0].GC02 = schedule3.Line110_1;
				}
				else if (IsChecked(schedule3, "L105Q_1"))
				{
					KF.TP_G[0].GC03 = schedule3.Line109_1;
					KF.TP_G[0].GC04 = schedule3.Line110_1;
				}
				if (!IsChecked(schedule3, "L105_2Q_2"))
				{
					KF.TP_G[0].GC01 += schedule3.Line109_2;
					KF.TP_G[0].GC02 += schedule3.Line110_2;
				}
				else if (IsChecked(schedule3, "L105_2Q_2"))
				{
					KF.TP_G[0].GC03 += schedule3.Line109_2;
					KF.TP_G[0].GC04 += schedule3.Line110_2;
				}
			}
			KF.TP_G[0].Line54 = schedule3.Line110_1 + schedule3.Line110_2 + schedule3.Line107_1 + schedule3.Line107_2 + KF.TP_G[0].Line54_1;
			KF.TP_G[0].Line56 = GetMultiValue(KF.RL16, "MONTANTPENSIONALIMIEXRL16") + GetMultiValue(KF.RL25, "REMBOURSEMENTSAUXITEMS849EXRL25");
			KF.TP_G[0].Line60 = KF.TP_G[0].Line54 + KF.TP_G[0].Line56 + KF.TP_G[0].Line58;
			KF.TP_G[0].Line68 = KF.TP_G[0].Line60 - KF.TP_G[0].Line63;
			KF.TP_G[0].Line80 = KF.TP_G[0].Line74 - KF.TP_G[0].Line77;
			KF.TP_G[0].Line84 = KF.TP_G[0].Line68 + KF.TP_G[0].Line80;
			KF.TP_G[0].Line88 = KF.TP_G[0].Line44 + KF.TP_G[0].Line50 + KF.TP_G[0].Line84;
			KF.TP_G[0].Line96 = KF.TP_G[0].Line88 - KF.TP_G[0].Line94;
			KF.TP_G[0].Line96_2 = KF.TP_G[0].Line96 + KF.TP_G[0].Line96_1;
			// DF.Line139 receives half of Line96_2, as computed by DolMultiplyQC, and is floored
			// at 0 when that half is not positive.
			KF.TP_G[0].Line98 = DolMultiplyQC(KF.TP_G[0].Line96_2, 0.5);
			if (KF.TP_G[0].Line98 > 0.0)
			{
				DF.Line139 = KF.TP_G[0].Line98;
			}
			else
			{
				DF.Line139 = 0.0;
			}
		}

		/// <summary>
		/// Builds the shared dataset on first access by reading the embedded resource named
		/// assemblyName + ".QCNetfileDS.xsd" through ReadXml; later reads return the same instance
		/// cached in the static field ZQ.
		/// </summary>
		public static QCNetfileDS DS
		{
			get
			{
				if (QuebecTaxProcessor.ZQ != null)
				{
					return QuebecTaxProcessor.ZQ;
				}
				QuebecTaxProcessor.ZQ = new QCNetfileDS();
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(TaxFormProcessor.assemblyName + ".QCNetfileDS.xsd");
				XmlReadMode readMode = QuebecTaxProcessor.ZQ.ReadXml(manifestResourceStream);
				return QuebecTaxProcessor.ZQ;
			}
		}

		/// <summary>
		/// Each read advances and stores the counter. With nothing stored it starts at 1, a
		/// parsable value is incremented, and an unparsable value is replaced by a random number
		/// from 1 to 9998.
		/// </summary>
		public string Next_QC_ISA
		{
			get
			{
				int isaId = 1;
				string storedId = ApplicationStorage.GetProperty("QC_ISA_ID");
				if (!string.IsNullOrEmpty(storedId))
				{
					if (int.TryParse(storedId, out isaId))
					{
						isaId++;
					}
					else
					{
						isaId = new Random().Next(1, 9999);
					}
				}
				string isaText = Convert.ToString(isaId);
				ApplicationStorage.SetProperty("QC_ISA_ID", isaText);
				// FixStrSize fits the counter text to 9 characters using '0', and the first two of
				// those characters are then replaced by ComputerId.
				string isa = FixStrSize(isaText, 9, '0');
				isa = ComputerId + isa.Substring(2);
				return isa;
			}
		}

		/// <summary>
		/// Accepts the stored "QC_COMP_ID" only when it is exactly two characters that parse to a
		/// value from 10 to 99. Anything else, including a missing value or "09", gives "00".
		/// </summary>
		public string ComputerId
		{
			get
			{
				string storedId = ApplicationStorage.GetProperty("QC_COMP_ID");
				string computerId = ((storedId != null && storedId.Length == 2) ? storedId : "00");
				int result = 0;
				if (int.TryParse(computerId, out result) && result > 9 && result < 100)
				{
					return computerId;
				}
				return "00";
			}
		}

		public int DCN_Number
		{
			get
			{
				// Returns a stored base plus ComputerId followed by six zeros. For example,
				// computer id 37 adds 37000000, so a base of 111111 gives 37111111.
				string storedDcn = ApplicationStorage.GetProperty("QC_FILE_DCN");
				if (storedDcn == null || storedDcn.Equals(string.Empty))
				{
					int initialDcn = 111111;
					if(int.TryParse(ComputerId + "000000", out int prefix))
					{
						initialDcn += prefix;
					}
					// Subtracting prefix stores the unprefixed base of 111111. TryParse sets
					// prefix to 0 when it fails, so the subtraction is also correct in that case.
					ApplicationStorage.SetProperty("QC_FILE_DCN", Convert.ToString(initialDcn - prefix));
					return initialDcn;
				}
				// The getter never increments the stored value. The 11000000 fallback is used only
				// when the prefix text fails to parse.
				if (int.TryParse(storedDcn, out var dcn))
				{
					if (int.TryParse(ComputerId + "000000", out int storedPrefix))
					{
						dcn += storedPrefix;
					}
					else
					{
						dcn += 11000000;
					}
					return dcn;
				}
				// An unparsable stored value yields a random base from 111111 to 999998 plus the
				// prefix, and this value is not written back to storage.
				dcn = new Random().Next(111111, 999999);
				if (int.TryParse(ComputerId + "000000", out int randomPrefix))
				{
					dcn += randomPrefix;
				}
				else
				{
					dcn += 11000000;
				}
				return dcn;
			}
			// Normalizes the value to 8 digits, keeping the last 8 or left-padding with zeros,
			// then replaces the first two digits with a fixed prefix before storing it. For
			// example, 37111112 keeps "111112" after that prefix.
			set
			{
				string dcnText = value.ToString();
				if (dcnText.Length > 8)
				{
					dcnText = dcnText.Substring(dcnText.Length - 8);
				}
				else if (dcnText.Length < 8)
				{
					dcnText = dcnText.PadLeft(8, '0');
				}
				dcnText = global::A.MU.R(600) + dcnText.Substring(2);
				ApplicationStorage.SetProperty("QC_FILE_DCN", dcnText);
			}
		}

		public void ProcessForNetfile()
		{
			// Line437_1 is set only when Line437 is non-null and non-empty.
			if (!DF.IsLine437Null() && DF.Line437.Length != 0)
			{
				DF.Line437_1 = "P" + DF.Line437;
			}
		}


		/// <summary>
		/// Adds up DependExp for dependants that have both a dob and a first name and whose age is
		/// at most 6. Age is 2021 minus the year taken from the first four characters of dob.
		/// Dependants marked infirm with "X" are skipped.
		/// </summary>
		private double YoungChildrenExpenses
		{
			get
			{
				double total = 0.0;
				foreach (DataRow row in engMgr.DataCache.Dependant.Rows)
				{
					if (row is TaxDataRep.DependantRow dependantRow && !dependantRow.IsdobNull() && !dependantRow.IsfnameNull())
					{
						string dob = dependantRow.dob;
						double expense = DependExp(dependantRow.fname);
						if (dob.Length != 0)
						{
							// Substring or Convert.ToInt32 throws here if dob is shorter than four
							// characters or does not start with a number.
							int birthYear = Convert.ToInt32(dob.Substring(0, 4));
							int age = 2021 - birthYear;
							// The infirm exclusion applies only when the birth year is not after
							// 2021. A later year gives a negative age, so that dependant is still
							// counted.
							if (birthYear <= 2021)
							{
								if (!dependantRow.IsinfirmNull() && dependantRow.infirm.Equals("X"))
								{
									continue;
								}
							}
							if (age <= 6)
							{
								total += expense;
							}
						}
					}
				}
				return total;
			}
		}

		public override XmlDocument GenQCNetFile(NetfileProgress progress, bool forPrint, bool forRefile)
		{
			try
			{
				// Notifications stay off until the finally block, so the temporary edits below do
				// not trigger recalculation.
				engMgr.DisableNotification = true;
				ProcessNetfileOnlyLines();
				ProcessForNetfile();
				// Line476 is zeroed unless Line470 is negative.
				if (!(DF.Line470 < 0.0))
				{
					DF.Line476 = 0.0;
				}
				// The originals are saved so that values substituted only for the file can be
				// restored after AUR. If AUR throws, those restores are skipped, but the finally
				// block still runs.
				double savedL9903 = Netfile.L9903;
				double savedLine214 = userNetIncome.Line214;
				if (Zero(Netfile.L9903))
				{
					// When L9903 is zero, it is filled from YoungChildrenExpenses. If that result
					// is nonzero while Line214 is zero, Line214 is set to 10 for the file.
					Netfile.L9903 = YoungChildrenExpenses;
					if (Nzero(Netfile.L9903) && Zero(userNetIncome.Line214))
					{
						userNetIncome.Line214 = 10.0;
					}
				}
				double savedLine450 = userTaxResult.Line450;
				// Line450 is zeroed for the file when none of the five CF lines passes Nzero.
				if (!Nzero(CF.Line26) && !Nzero(CF.Line24) && !Nzero(CF.Line30) && !Nzero(CF.Line31) && !Nzero(CF.Line44))
				{
					userTaxResult.Line450 = 0.0;
				}
				XmlDocument result = AUR(progress, forPrint, forRefile);
				Netfile.L9903 = savedL9903;
				userNetIncome.Line214 = savedLine214;
				userTaxResult.Line450 = savedLine450;
				return result;
			}
			finally
			{
				PostProcessNetfile();
				engMgr.DisableNotification = false;
			}
		}

		/// <summary>
		/// Matches fullName exactly against "lname, fname" and stops at the first matching row.
		/// Both outputs are empty strings when nothing matches.
		/// </summary>
		private void FindDependantName(string fullName, ref string firstName, ref string lastName) {
			firstName = "";
			lastName = "";
			foreach (DataRow row in engMgr.DataCache.Dependant.Rows) {
				if (row is TaxDataRep.DependantRow dependantRow && !dependantRow.IslnameNull() && !dependantRow.IsfnameNull() && fullName.Equals(dependantRow.lname + ", " + dependantRow.fname)) {
					firstName = dependantRow.fname;
					lastName = dependantRow.lname;
					break;
				}
			}
		}

		/// <summary>
		/// Tests the fixed code groups in order and returns the value for the first group that
		/// matches: "Y" for the first group, "X" for the second, stored strings for the remaining
		/// groups, and "" for an unmatched code.
		/// </summary>
		private string GetSlipIndicator(string code) {
			if (code == global::A.MU.R(7120) || code == global::A.MU.R(7137) || code == global::A.MU.R(7148) || code == global::A.MU.R(7155)
				|| code == global::A.MU.R(7164) || code == global::A.MU.R(7191) || code == global::A.MU.R(7216) || code == global::A.MU.R(7233))
			{
				return "Y";
			}
			if (code == global::A.MU.R(15976) || code == global::A.MU.R(16000) || code == global::A.MU.R(15987) || code == global::A.MU.R(16011)
				|| code == global::A.MU.R(15926) || code == global::A.MU.R(15939) || code == global::A.MU.R(15950) || code == global::A.MU.R(15965))
			{
				return "X";
			}
			if (code == global::A.MU.R(15647) || code == global::A.MU.R(15660) || code == global::A.MU.R(15669) || code == global::A.MU.R(15682))
			{
				return global::A.MU.R(398);
			}
			if (code == global::A.MU.R(15691) || code == global::A.MU.R(15700) || code == global::A.MU.R(15711) || code == global::A.MU.R(15732))
			{
				return global::A.MU.R(1883);
			}
			if (code == global::A.MU.R(15751) || code == global::A.MU.R(15786))
			{
				return global::A.MU.R(1891);
			}
			if (code == global::A.MU.R(15821) || code == global::A.MU.R(15842) || code == global::A.MU.R(15865) || code == global::A.MU.R(15888))
			{
				return global::A.MU.R(1907);
			}
			if (code == global::A.MU.R(15909))
			{
				return global::A.MU.R(22856);
			}
			return "";
		}

		/// <summary>
		/// Sends each known form name to its validation routine, which appends messages to a fresh
		/// collection. Two names share XAR, and an unknown name returns an empty collection.
		/// </summary>
		protected override StringCollection GetProvincialFormErrors(string formName)
		{
			StringCollection stringCollection = new StringCollection();
			if (formName == global::A.MU.R(22859))
			{
				YAR(stringCollection);
			}
			else if (formName == global::A.MU.R(22864))
			{
				QER(stringCollection);
			}
			else if (formName == global::A.MU.R(22869) || formName == global::A.MU.R(22894))
			{
				XAR(stringCollection);
			}
			else if (formName == global::A.MU.R(22919))
			{
				XER(stringCollection);
			}
			else if (formName == global::A.MU.R(17621))
			{
				KSR(stringCollection);
			}
			else if (formName == global::A.MU.R(3424))
			{
				TER(stringCollection);
			}
			else if (formName == global::A.MU.R(17740))
			{
				NSR(stringCollection);
			}
			return stringCollection;
		}

		#endregion
	}
}
