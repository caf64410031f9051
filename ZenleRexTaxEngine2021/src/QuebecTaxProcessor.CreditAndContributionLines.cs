/*
 * Computes several Quebec return areas by filling typed data-table rows held in KF, JF and PF and
 * copying selected results into DF lines for later steps to read. MGR builds the TP_D462 child
 * activity credit from the dependant list. RGR chains the line-466 amounts from RL19 and schedule
 * J. SGR fills LE35 from the RC381 row and DF, then writes DF.Line452 and DF.Line445. UGR fills
 * the QCIS amounts and instalment lines. QGR sets each TP_1_R_2 total from its old amount and
 * delta.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public partial class QuebecTaxProcessor : ProvincialTaxProcessor
    {	
		/// <summary>
		/// Fills L25 with the credit and splits it across L31 and L32. If DF.Line275 plus DF.Line51
		/// exceeds UF, all three lines are zeroed and nothing else runs.
		/// </summary>
		private void MGR(TaxQCDataRep.TP_D462Row form)
		{
			if (DF.Line275 + DF.Line51 > UF) {
				form.L25 = 0;
				form.L31 = 0;
				form.L32 = 0;
				return;
			}
			// Only married linked returns face a test, and they may claim only when Line275 is
			// greater than Line51. All other returns can claim.
			bool canClaim = IsMariedNo5522 && engMgr.IsLinkedReturns ? (engMgr.IsLinkedReturns ? DF.Line275 > DF.Line51 : false) : true;
			double eligible = 0;
			form.L31 = 0;
			form.L32 = 0;
			// Only dependants with a first name and an eight-character dob are counted. The age is
			// 2021 minus the first four dob characters, so a dob starting 2010 gives age 11.
			foreach (TaxDataRep.DependantRow dependant in engMgr.DataCache.Dependant.Rows)
				if (!dependant.IsfnameNull() && dependant.fname.Length > 0 && (!dependant.IsdobNull() && dependant.dob.Length == 8)) {
					int birthYear = Convert.ToInt32(dependant.dob.Substring(0, 4));
					int age = 2021 - birthYear;
					double childTotal = 0;
					double amount = 0;
					double limit = QF;
					double infirmLimit = FF;
					// The infirm branch covers ages 6 to 18 and ends with continue. An infirm
					// child aged 6 to 16 is therefore never counted a second time by the branch
					// below.
					if (!dependant.IsinfirmNull() && dependant.infirm.Equals(global::A.MU.R(395)) && (age <= 18 && age >= 6)) {
						if (!dependant.IsFitnNull()) {
							amount = dependant.Fitn;
							if (amount > limit)
								amount = limit;
							if (amount > GF)
								amount = amount + limit;
							form.L31 = form.L31 + amount;
							childTotal = childTotal + amount;
						}
						if (!dependant.IsArtNull()) {
							amount = dependant.Art;
							if (amount > limit)
								amount = limit;
							if (amount > GF)
								amount = amount + limit;
							form.L32 = form.L32 + amount;
							childTotal = childTotal + amount;
						}
						// Each infirm child adds at most infirmLimit to eligible, while the
						// uncapped amounts stay on L31 and L32.
						if (childTotal <= infirmLimit) {
							eligible = eligible + childTotal;
							continue;
						}
						eligible = eligible + infirmLimit;
						continue;
					}
					// Each non-infirm child aged 6 to 16 has each activity capped at limit, and
					// the child's combined total is also capped at limit.
					if (age <= 16 && age >= 6) {
						if (!dependant.IsFitnNull()) {
							amount = dependant.Fitn;
							if (amount > limit)
								amount = limit;
							form.L31 = form.L31 + amount;
							childTotal = childTotal + amount;
						}
						if (!dependant.IsArtNull()) {
							amount = dependant.Art;
							if (amount > limit)
								amount = limit;
							form.L32 = form.L32 + amount;
							childTotal = childTotal + amount;
						}
						if (childTotal <= limit)
							eligible = eligible + childTotal;
						else
							eligible = eligible + limit;
					}
				}
			// The credit is 20% of the eligible total. For example, an eligible total of 500 gives
			// a credit of 100.
			double credit = DolMultiplyQC(eligible, 0.2);
			// With linked returns, the spouse's L25 from the first TP_D462 row in JF is taken off
			// this return's credit.
			if (engMgr.IsLinkedReturns) {
				TaxQCDataRep.TP_D462Row spouseForm = JF.TP_D462.Rows[0] as TaxQCDataRep.TP_D462Row;
				credit = Sub(credit, spouseForm.L25);
			}
			// When the override box is not checked, the computed credit is written into L25.
			// Notifications are switched on only for that write and then restored to their earlier
			// setting.
			if (!IsChecked(form, global::A.MU.R(24578))) {
				if (!canClaim)
					credit = 0;
				bool notify = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				if (!DblEqual(form.L25, credit))
					form.L25 = credit;
				engMgr.EnableInMemDbNotification = notify;
			}
			// This runs after the override test, so a value the user entered is still capped at
			// the computed credit.
			if (form.L25 > credit)
				form.L25 = credit;
			if (Zero(form.L25)) {
				form.L31 = 0;
				form.L32 = 0;
				return;
			}
			// L25 is split in proportion to the activity amounts. For example, L31 300, L32 100
			// and L25 80 give 60 and 20.
			double sum = form.L31 + form.L32;
			form.L31 = DolMultiplyQC(form.L25, form.L31 / sum);
			form.L32 = DolMultiplyQC(form.L25, form.L32 / sum);
		}
		
		/// <summary>
		/// Chains the PF line-466 amounts and copies the L466_30 total into DF.Line466. L466_10,
		/// L466_21 and L466_26 are read as they already stand in PF.
		/// </summary>
		private void RGR()
		{
			TaxQCDataRep.TP_JRow scheduleJ = KF.TP_J.Rows[0] as TaxQCDataRep.TP_JRow;
			PF.L466_1 = GetMultiValue(KF.RL19, global::A.MU.R(3919));
			PF.L466_2_1 = scheduleJ.Line89;
			PF.L466_2 = DolMultiplyQC(PF.L466_2_1, 1.0 / 12.0);
			PF.L466_3 = Sub(PF.L466_1, PF.L466_2);
			PF.L466_5 = scheduleJ.Line10;
			if (Zero(PF.L466_5)) PF.L466_5 = scheduleJ.Line31_1;
			PF.L466_6 = DolMultiplyQC(PF.L466_5, 0.35);
			PF.L466_7 = PF.L466_2;
			PF.L466_8 = Sub(PF.L466_6, PF.L466_7);
			PF.L466_9 = Sub(PF.L466_3, PF.L466_8);
			PF.L466_15 = DolMultiplyQC(PF.L466_9, PF.L466_10);
			PF.L466_20 = PF.L466_3;
			PF.L466_22 = DolMultiplyQC(PF.L466_21, 0.35);
			PF.L466_23 = PF.L466_2;
			PF.L466_24 = Sub(PF.L466_22, PF.L466_23);
			PF.L466_25 = Sub(PF.L466_20, PF.L466_24);
			PF.L466_27 = DolMultiplyQC(PF.L466_25, PF.L466_26);
			PF.L466_28 = PF.L466_15;
			PF.L466_29 = PF.L466_27;
			PF.L466_30 = PF.L466_28 + PF.L466_29;
			DF.Line466 = PF.L466_30;
		}
		
		/// <summary>
		/// Returns true as soon as any named dependant with an eight-character dob is 18 or
		/// younger, has no address and passes ValidChild2 on the relationship.
		/// </summary>
		private bool XGR
		{
			get
			{
				foreach (TaxDataRep.DependantRow dependant in engMgr.DataCache.Dependant.Rows)
					if (!dependant.IsfnameNull() && dependant.fname.Length > 0 && (!dependant.IsdobNull() && dependant.dob.Length == 8)) {
						int birthYear = Convert.ToInt32(dependant.dob.Substring(0, 4));
						if (2021 - birthYear <= 18 && (dependant.IsaddrNull() || dependant.addr.Length == 0) && (!dependant.IsrelatNull() && ValidChild2(dependant.relat)))
							return true;
					}
				return false;
			}
		}
		
		private void SGR()
		{
			TaxQCDataRep.LE35Row form = KF.LE35.Rows[0] as TaxQCDataRep.LE35Row;
			TaxDataRep.RC381Row rc381 = engMgr.DataCache.RC381.Rows[rowId] as TaxDataRep.RC381Row;
			TaxQCDataRep.TP_LRow scheduleL = KF.TP_L.Rows[0] as TaxQCDataRep.TP_LRow;
			form.Line1 = rc381.Line1_1;
			form.Line2 = rc381.Line1_2;
			form.Line3 = DF.Line96_1;
			form.Line5 = DF.Line98_1;
			form.Line6 = form.Line3 + form.Line5;
			// The ratio is set only when the sum is above 0.0001, which avoids dividing by zero.
			// For example, Line3 300 and Line5 700 give a Line7 of 0.3.
			if (form.Line6 > 0.0001)
				form.Line7 = Truncate6Decimal(form.Line3 / form.Line6);
			else
				form.Line7 = 0;
			form.Line8 = rc381.Line1_13;
			form.Line9 = form.Line7 * form.Line8;
			form.Line10 = form.Line7;
			form.Line13 = Sub(form.Line1, form.Line8);
			form.Line14 = form.Line10 * form.Line13;
			form.Line17 = Sub(form.Line3, form.Line9);
			form.Line18 = form.Line14;
			if (form.Line18 > form.Line17)
				form.Line18 = form.Line17;
			form.Line19 = DolMultiplyQC(form.Line18, YQ);
			form.Line21 = form.Line18;
			form.Line22 = DolMultiply(form.Line21, MF);
			form.Line30 = form.Line5;
			if (scheduleL.Line27 < 0)
				form.Line31 = 0;
			else
				form.Line31 = scheduleL.Line27;
			form.Line32 = scheduleL.Line40;
			// Line33 is added here but is not assigned in this method, so it keeps whatever value
			// the row already holds.
			form.Line34 = form.Line30 + form.Line31 + form.Line32 + form.Line33;
			form.Line35 = rc381.Line1_26;
			form.Line36 = form.Line9;
			form.Line37 = Sub(form.Line35, form.Line36);
			form.Line38 = Sub(form.Line34, form.Line37);
			form.Line39 = form.Line2;
			form.Line40 = form.Line35;
			form.Line41 = Sub(form.Line39, form.Line40);
			form.Line42 = form.Line18;
			form.Line43 = Sub(form.Line41, form.Line42);
			form.Line44 = form.Line38;
			// Line44 is capped at Line43, which is what is left of Line2 after Line1_26 and Line18
			// are taken off.
			if (form.Line44 > form.Line43)
				form.Line44 = form.Line43;
			form.Line46 = DolMultiply(form.Line44, NQ);
			form.Line47 = form.Line44;
			form.Line48 = DolMultiply(form.Line47, MF);
			form.Line50 = DF.Line96;
			form.Line51 = DF.Line98;
			form.Line52 = form.Line50 + form.Line51;
			form.Line53 = form.Line19;
			form.Line54 = form.Line46;
			form.Line55 = form.Line53 + form.Line54;
			form.Line53_1 = form.Line22;
			form.Line54_1 = form.Line48;
			form.Line56 = form.Line53_1 + form.Line54_1;
			form.Line57 = form.Line55 + form.Line56;
			form.Line58 = Sub(form.Line52, form.Line57);
			// The result of Line52 minus Line57 is copied into DF.Line452.
			DF.Line452 = form.Line58;
			form.Line60 = form.Line50;
			form.Line61 = DolMultiply(form.Line60, IQ);
			form.Line62 = form.Line51;
			form.Line63 = DolMultiply(form.Line62, LQ);
			form.Line64 = form.Line61 + form.Line63;
			form.Line65 = form.Line34;
			form.Line66 = form.Line37;
			form.Line67 = Sub(form.Line65, form.Line66);
			form.Line68 = form.Line43;
			if (form.Line68 > form.Line67)
				form.Line68 = form.Line67;
			form.Line69 = DolMultiply(form.Line68, MF);
			form.Line70 = form.Line53_1;
			form.Line71 = form.Line69 + form.Line70;
			form.Line72 = form.Line64;
			// Line72 is the smaller of Line64 and Line71, and it later feeds into Line114.
			if (form.Line72 > form.Line71)
				form.Line72 = form.Line71;
			form.Line80 = form.Line19;
			form.Line81 = form.Line22;
			form.Line82 = form.Line80 + form.Line81;
			form.Line83 = form.Line52;
			// Line83 is the smaller of Line52 and Line82. The part up to the cap is divided by HQ,
			// and the remainder in Line87 is divided by CQ.
			if (form.Line83 > form.Line82)
				form.Line83 = form.Line82;
			form.Line84 = DolMultiply(form.Line83, 1.0 / HQ);
			form.Line85 = form.Line52;
			form.Line86 = form.Line83;
			form.Line87 = Sub(form.Line85, form.Line86);
			form.Line88 = DolMultiply(form.Line87, 1.0 / CQ);
			form.Line89 = form.Line84 + form.Line88;
			form.Line90 = form.Line35;
			form.Line91 = form.Line89 + form.Line90;
			form.Line92 = form.Line6;
			form.Line93 = Sub(form.Line91, form.Line92);
			form.Line94 = form.Line31;
			form.Line95 = form.Line32;
			form.Line96 = form.Line33;
			form.Line97 = form.Line94 + form.Line95 + form.Line96;
			form.Line98 = form.Line93;
			form.Line99 = Sub(form.Line97, form.Line98);
			form.Line100 = form.Line41;
			form.Line101 = form.Line89;
			form.Line102 = Sub(form.Line100, form.Line101);
			form.Line103 = form.Line99;
			if (form.Line103 > form.Line102)
				form.Line103 = form.Line102;
			form.Line104 = form.Line103;
			form.Line105 = DolMultiply(form.Line104, OQ);
			form.Line106 = form.Line103;
			form.Line107 = DolMultiply(form.Line106, BQ);
			form.Line110 = form.Line105 + form.Line107;
			DF.Line445 = form.Line110;
			form.Line111 = form.Line105;
			form.Line112 = DolMultiply(form.Line111, 0.5);
			form.Line113 = form.Line107;
			form.Line114 = form.Line72;
			form.Line115 = form.Line113 + form.Line114;
			form.Line116 = form.Line112 + form.Line115;
			// ProcessSchedule8 runs only when the table being processed matches this code.
			if (ProcessingTableName.Equals(global::A.MU.R(15127)))
				ProcessSchedule8();
		}
		
		/// <summary>
		/// Rounds the amount to cents with halves away from zero, multiplies it by the rate,
		/// subtracts 0.001 and rounds again. For example, 10.005 becomes 10.01, times 0.5 gives
		/// 5.005, and subtracting 0.001 gives 5.004, which rounds to 5.00.
		/// </summary>
		private double AGR(double amount, double rate)
		{
			return Math.Round(Math.Round(amount, 2, MidpointRounding.AwayFromZero) * rate - 0.001, 2, MidpointRounding.AwayFromZero);
		}
		
		public override void ClaimCredits(bool claim)
		{
		}
		
		protected override void ProcessP479()
		{
		}
		
		private void UGR()
		{
			TaxQCDataRep.QCISRow form = KF.QCIS.Rows[0] as TaxQCDataRep.QCISRow;
			TaxQCDataRep.TP_SDRow details = KF.TP_SD.Rows[0] as TaxQCDataRep.TP_SDRow;
			TaxQCDataRep.TP_BRow scheduleB = KF.TP_B.Rows[0] as TaxQCDataRep.TP_BRow;
			form.Line32_1 = 35845;
			form.Line32_2 = 36790;
			// The rate used on Line34 starts at 3 per hundred. Later steps raise it to 6 when the
			// children section applies or when Line24_1 is nonzero.
			form.Line331_1 = form.Line331_2 = 3;
			// When this TP_SD box is not checked, every computed line and the rate are zeroed and
			// the method returns. Line32_1 and Line32_2 stay set.
			if (!IsChecked(details, global::A.MU.R(4035))) {
				form.Line1_1 = form.Line1_2 = form.Line2_1 = form.Line2_2 = form.Line3_1 = form.Line3_2 = form.Line4_1 = form.Line4_2 = form.Line12_1 = form.Line12_2 = form.Line13_1 = form.Line13_2 = form.Line14_1 = form.Line14_2 = form.Line15_1 = form.Line15_2 = form.Line20_1 = form.Line20_2 = form.Line21_1 = form.Line21_2 = form.Line22_1 = form.Line22_2 = form.Line23_1 = form.Line23_2 = form.Line24_1 = form.Line24_2 = form.Line30_1 = form.Line30_2 = form.Line31_1 = form.Line31_2 = form.Line33_1 = form.Line33_2 = form.Line34_1 = form.Line34_2 = form.Line40_1 = form.Line40_2 = form.Line50_1 = form.Line50_2 = form.Line51_1 = form.Line51_2 = form.Line52_1 = form.Line52_2 = form.Line53_1 = form.Line53_2 = form.Line54_1 = form.Line54_2 = form.Line55_1 = form.Line55_2 = 0;
				form.Line331_1 = form.Line331_2 = 0;
				return;
			}
			bool withSpouse = !details.IsLine40Null() && details.Line40.StartsWith(global::A.MU.R(899));
			int persons = 1;
			if (!details.IsLine33Null() && details.Line33.Length > 0) {
				int value = 0;
				if (int.TryParse(details.Line33, out value)) {
					if (value > persons)
						persons = value;
				}
			}
			if (!details.IsLine36Null() && details.Line36.Length > 0) {
				int value = 0;
				if (int.TryParse(details.Line36, out value)) {
					if (value > persons)
						persons = value;
				}
			}
			if (!details.IsLine46Null() && details.Line46.Length > 0) {
				int value = 0;
				if (int.TryParse(details.Line46, out value)) {
					if (value > persons)
						persons = value;
				}
			}
			if (!details.IsLine52Null() && details.Line52.Length > 0) {
				int value = 0;
				if (int.TryParse(details.Line52, out value)) {
					if (value > persons)
						persons = value;
				}
			}
			form.Line1_1 = 301;
			form.Line1_2 = 309;
			form.Line2_1 = form.Line2_2 = form.Line3_1 = form.Line3_2 = 0;
			if (withSpouse) {
				// The spouse amount copies the Line1 amount unless its own override box is
				// checked.
				form.Line2_1 = (!form.IsLine2_1OVNull() && IsChecked(form.Line2_1OV)) ? 0 : form.Line1_1;
				form.Line2_2 = (!form.IsLine2_2OVNull() && IsChecked(form.Line2_2OV)) ? 0 : form.Line1_2;
				form.Line3_1 = form.Line3_2 = 0;
			}
			// This TP_SD answer sets the Line3 amounts and cancels any spouse amount, because it
			// runs after the spouse step.
			if (!details.IsLine12Null() && details.Line12.StartsWith(global::A.MU.R(899))) {
				form.Line3_1 = 143;
				form.Line3_2 = 147;
				form.Line2_1 = form.Line2_2 = 0;
			}
			form.Line4_1 = form.Line1_1 + form.Line2_1 + form.Line3_1;
			form.Line4_2 = form.Line1_2 + form.Line2_2 + form.Line3_2;
			// The children section applies when any of these four TP_SD entries is longer than
			// three characters.
			if ((!details.IsLine32_1Null() && details.Line32_1.Length > 3)
				|| (!details.IsLine35Null() && details.Line35.Length > 3)
				|| (!details.IsLine44_1Null() && details.Line44_1.Length > 3)
				|| (!details.IsLine50Null() && details.Line50.Length > 3)) {
				bool childrenOverridden = !form.IsLine13ovNull() && IsChecked(form.Line13ov);
				bool otherChildrenOverridden = !form.IsLine14ovNull() && IsChecked(form.Line14ov);
				form.Line331_1 = form.Line331_2 = 6;
				int childrenHome = 0;
				int childrenAway = 0;
				// Dependants are counted only for counts that are not overridden. Children 18 or
				// younger who pass ValidChild2 are counted at home when they have no address and
				// away when they do.
				if (!childrenOverridden || !otherChildrenOverridden)
					foreach (TaxDataRep.DependantRow dependant in engMgr.DataCache.Dependant.Rows)
						if (!dependant.IsfnameNull() && dependant.fname.Length > 0 && (!dependant.IsdobNull() && dependant.dob.Length == 8)) {
							int birthYear = Convert.ToInt32(dependant.dob.Substring(0, 4));
							if (2021 - birthYear <= 18 && (!dependant.IsrelatNull() && ValidChild2(dependant.relat))) {
								if (dependant.IsaddrNull() || dependant.addr.Length == 0)
									childrenHome = childrenHome + 1;
								else
									childrenAway = childrenAway + 1;
							}
						}
				if (!childrenOverridden)
					form.Line13N = childrenHome;
				if (!otherChildrenOverridden)
					form.Line14N = childrenAway;
				// The Line12 amount depends on the household. With a spouse and 3 persons, 687 ×
				// 2/3 gives 458. Without a spouse and 3 persons, 687 × 1/3 gives 229.
				if (!withSpouse && persons == 1) {
					form.Line12_1 = 584;
					form.Line12_2 = 600;
					form.Line10 = global::A.MU.R(23869);
				}
				else if (withSpouse && persons <= 2) {
					form.Line12_1 = 699;
					form.Line12_2 = 708;
					form.Line10 = global::A.MU.R(23874);
				}
				else if (withSpouse && persons > 2) {
					form.Line12_1 = DolMultiply(687, 2.0 / persons);
					form.Line12_2 = DolMultiply(699, 2.0 / persons);
					form.Line10 = global::A.MU.R(24589);
				}
				else if (!withSpouse && persons > 1) {
					form.Line12_1 = DolMultiply(687, 1.0 / persons);
					form.Line12_2 = DolMultiply(699, 1.0 / persons);
					form.Line10 = global::A.MU.R(24589);
				}
				form.Line13_1 = 125 * form.Line13N;
				form.Line13_2 = 128 * form.Line13N;
				form.Line14_1 = 62.5 * form.Line14N;
				form.Line14_2 = 64 * form.Line14N;
				form.Line15_1 = form.Line12_1 + form.Line13_1 + form.Line14_1;
				form.Line15_2 = form.Line12_2 + form.Line13_2 + form.Line14_2;
			}
			else {
				form.Line15_1 = form.Line15_2 = form.Line14_1 = form.Line14_2 = form.Line13_1 = form.Line13_2 = form.Line12_1 = form.Line12_2 = 0;
				form.Line10 = global::A.MU.R(14271);
			}
			if (!form.IsLine20ovNull() && IsChecked(form.Line20ov)) {
				form.Line20_1 = 1771;
				form.Line20_2 = 1818;
			} else
				form.Line20_1 = form.Line20_2 = 0;
			if (!form.IsLine21ovNull() && IsChecked(form.Line21ov)) {
				form.Line21_1 = 1771;
				form.Line21_2 = 1818;
			} else
				form.Line21_1 = form.Line21_2 = 0;
			if (!form.IsLine22ovNull() && IsChecked(form.Line22ov)) {
				form.Line22_1 = form.Line13N * 383;
				form.Line22_2 = form.Line13N * 393;
			} else
				form.Line22_1 = form.Line22_2 = 0;
			if (!form.IsLine23ovNull() && IsChecked(form.Line23ov)) {
				form.Line23_1 = form.Line14N * 192;
				form.Line23_2 = form.Line14N * 197;
			} else
				form.Line23_1 = form.Line23_2 = 0;
			form.Line24_1 = form.Line20_1 + form.Line21_1 + form.Line22_1 + form.Line23_1;
			form.Line24_2 = form.Line20_2 + form.Line21_2 + form.Line22_2 + form.Line23_2;
			if (Nzero(form.Line24_1))
				form.Line331_1 = form.Line331_2 = 6;
			form.Line30_1 = form.Line4_1 + form.Line15_1 + form.Line24_1;
			form.Line30_2 = form.Line4_2 + form.Line15_2 + form.Line24_2;
			form.Line31_1 = form.Line31_2 = scheduleB.Line14;
			form.Line33_1 = Sub(form.Line31_1, form.Line32_1);
			form.Line33_2 = Sub(form.Line31_2, form.Line32_2);
			form.Line34_1 = DolMultiply(form.Line33_1, form.Line331_1 / 100d);
			form.Line34_2 = DolMultiply(form.Line33_2, form.Line331_2 / 100d);
			form.Line40_1 = Sub(form.Line30_1, form.Line34_1);
			form.Line40_2 = Sub(form.Line30_2, form.Line34_2);
			double instalment = 0;
			if (form.Line40_1 >= 800) {
				instalment = form.Line40_1 / 12;
				form.Line50_1 = form.Line51_1 = form.Line52_1 = form.Line53_1 = form.Line54_1 = form.Line55_1 = instalment;
			}
			else {
				if (form.Line40_1 > 240) {
					instalment = form.Line40_1 / 4;
					form.Line50_1 = form.Line53_1 = instalment;
					form.Line51_1 = form.Line52_1 = form.Line54_1 = form.Line55_1 = 0;
				}
				else {
					form.Line50_1 = form.Line40_1 < 2 ? 0 : form.Line40_1 / 2;
					form.Line55_1 = form.Line54_1 = form.Line53_1 = form.Line52_1 = form.Line51_1 = 0;
				}
			}
			// The second column follows the same bands as the first, returning early once its
			// lines are set.
			if (form.Line40_2 >= 800) {
				instalment = form.Line40_2 / 12;
				form.Line50_2 = form.Line51_2 = form.Line52_2 = form.Line53_2 = form.Line54_2 = form.Line55_2 = instalment;
				return;
			}
			if (form.Line40_2 > 240) {
				instalment = form.Line40_2 / 4;
				form.Line50_2 = form.Line53_2 = instalment;
				form.Line51_2 = form.Line52_2 = 0;
				form.Line54_2 = form.Line55_2 = 0;
				return;
			}
			form.Line50_2 = form.Line40_2 < 2 ? 0 : form.Line40_2 / 2;
			form.Line51_2 = form.Line52_2 = form.Line54_2 = form.Line55_2 = 0;
			form.Line53_2 = 0;
		}
		
		/// <summary>
		/// Sets Total for each TP_1_R_2 row from OldAmt and Delta. One AddMinus code adds the delta
		/// and the other subtracts it, and rows with any other code keep their Total.
		/// </summary>
		private void QGR()
		{
			DataRow firstRow = KF.TP_1_R_2.Rows[0];
			foreach (DataRow row in KF.TP_1_R_2.Rows) {
				TaxQCDataRep.TP_1_R_2Row entry = row as TaxQCDataRep.TP_1_R_2Row;
				if (entry == null) { } else if (!entry.IsAddMinusNull() && entry.AddMinus.Equals(global::A.MU.R(16366)))
					entry.Total = entry.OldAmt + entry.Delta;
				else if (!entry.IsAddMinusNull() && entry.AddMinus.Equals(global::A.MU.R(221)))
					entry.Total = entry.OldAmt - entry.Delta;
			}
		}
		
		public override bool HandleProvincialTax(string tableName)
		{
			// Always throws an ApplicationException, so callers must not route provincial tables
			// through this method for this processor.
			throw new ApplicationException(global::A.MU.R(24594));
		}
	}
}
