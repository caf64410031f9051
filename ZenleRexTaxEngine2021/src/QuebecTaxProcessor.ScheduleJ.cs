using System;
using System.Collections.Specialized;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
		/// <summary>
		/// A box starting with this counts as marked but not as checked, so it can lead to WZ, TZ
		/// or GZ but never to KZ or EZ.
		/// </summary>
		private const string AltChkCh = "ALT_CHECK_MARK";		// second check mark accepted in boxes 4 and 5

		private void AER()
		{
			// Quebec - schedule P
			// ===================
			TaxQCDataRep.TP_JRow record = (TaxQCDataRep.TP_JRow) KF.TP_J.Rows[0];
			// GZ stays when neither box is marked, and also when one box is marked only with
			// AltChkCh.
			double maxChild5 = GZ;
			SER(record);

			//  .. maximum amount to transfer
			string userDesc = record.Isck4Null() ? "" : record.ck4;
			string spouseDesc = record.Isck5Null() ? "" : record.ck5;
			// Marked means the box starts with either check character; checked means it starts
			// with Localization.ChkCh only.
			bool userMarked = userDesc.StartsWith(Localization.ChkCh) || userDesc.StartsWith(AltChkCh);
			bool spouseMarked = spouseDesc.StartsWith(Localization.ChkCh) || spouseDesc.StartsWith(AltChkCh);
			bool userChecked = userDesc.StartsWith(Localization.ChkCh);
			bool spouseChecked = spouseDesc.StartsWith(Localization.ChkCh);
			// Example: ck4 starts with ChkCh and ck5 with AltChkCh, so both are marked and one is
			// checked, giving TZ. If ck4 starts with ChkCh and ck5 is empty, only one box is
			// marked and it is checked, giving EZ.
			if (userMarked && spouseMarked)
			{
				if (userChecked && spouseChecked)
					maxChild5 = KZ;
				else if (userChecked || spouseChecked)
					maxChild5 = TZ;
				else
					maxChild5 = WZ;
			}
			else if (userMarked || spouseMarked)
				if (userChecked || spouseChecked)
					maxChild5 = EZ;
				else
					maxChild5 = GZ;
			// The unmarried-with-ck3 branch wins even when both ages are 70 or more. AZ replaces
			// SZ only inside the age branch.
			double maxFrac = RZ;
			if (!IsMaried && IsChecked(record, "ck3"))
				maxFrac = XZ;
			else if (UserAge() >= 70 && SpouseAge() >= 70)
			{
				maxFrac = SZ;
				if (IsChecked(record, "ck3") || IsChecked(record, "ck6"))
					maxFrac = AZ;
			}

			// divide by 12 and check 1/12th rule
			int selectCount = 0;								// counter - count the number of fractions that match
			double selectFrac = 0;								// Keep fraction for checking number of fractions.
			int fracCount = 0;									// number of times fraction is reported
			// Stays true until the first nonzero month that differs from January is taken as
			// selectFrac.
			bool anyFrac = true;								// Did we find any fracions that are reported yet
			// cut off at 
			if (record.Line30_1 > DZ) record.Line30_1 = DZ;
			if (record.Line30_2 > DZ) record.Line30_2 = DZ;
			// child care
			record.Line22_2 = record.Jan2 + record.Feb2 + record.Mar2 + record.Apr2 + record.May2 + record.Jun2 + record.Jul2 + record.Aug2 + record.Sep2 + record.Oct2 + record.Nov2 + record.Dec2;
			// These per-column yearly totals ignore the monthly caps, so their sum can exceed
			// Line22.
			record.Line22_3 = record.Jan3 + record.Feb3 + record.Mar3 + record.Apr3 + record.May3 + record.Jun3 + record.Jul3 + record.Aug3 + record.Sep3 + record.Oct3 + record.Nov3 + record.Dec3;
			record.Line22_4 = record.Jan4 + record.Feb4 + record.Mar4 + record.Apr4 + record.May4 + record.Jun4 + record.Jul4 + record.Aug4 + record.Sep4 + record.Oct4 + record.Nov4 + record.Dec4;
			record.Line22_5 = record.Jan5 + record.Feb5 + record.Mar5 + record.Apr5 + record.May5 + record.Jun5 + record.Jul5 + record.Aug5 + record.Sep5 + record.Oct5 + record.Nov5 + record.Dec5;
			record.Line22_6 = record.Jan6 + record.Feb6 + record.Mar6 + record.Apr6 + record.May6 + record.Jun6 + record.Jul6 + record.Aug6 + record.Sep6 + record.Oct6 + record.Nov6 + record.Dec6;
			record.Line22_7 = record.Jan7 + record.Feb7 + record.Mar7 + record.Apr7 + record.May7 + record.Jun7 + record.Jul7 + record.Aug7 + record.Sep7 + record.Oct7 + record.Nov7 + record.Dec7;
			// january
			record.Line10 = record.Jan2 + record.Jan3 + record.Jan4 + record.Jan5 + record.Jan6 + record.Jan7;
			// Example: Jan1 = 10, maxFrac = 0.5 and columns 2 to 7 summing to 8 give Line10 = 5.
			if (DblGreater(record.Line10, record.Jan1 * maxFrac))
				record.Line10 = record.Jan1 * maxFrac;

			// isNotZero is true when January's capped total is zero dollars. When January has an
			// amount, selectCount starts at 1 and each later month equal to it adds one.
			bool isNotZero = !NzeroDol(record.Line10);
			if (!isNotZero) selectCount = 1;
			// february
			record.Line11 = record.Feb2 + record.Feb3 + record.Feb4 + record.Feb5 + record.Feb6 + record.Feb7;
			if (DblGreater(record.Line11, record.Feb1 * maxFrac)) 
				record.Line11 = record.Feb1 * maxFrac;
			// A month equal to a nonzero January only adds to selectCount. Otherwise a nonzero
			// February becomes selectFrac with no anyFrac test, because nothing can have been
			// selected before it.
			if (!isNotZero && DblEqual(record.Line10, record.Line11))
				selectCount++;
			else
				if (NzeroDol(record.Line11))
				{
					selectFrac = record.Line11;
					anyFrac = false;
					fracCount = 1;
				}

			// march
			record.Line12 = record.Mar2 + record.Mar3 + record.Mar4 + record.Mar5 + record.Mar6 + record.Mar7;
			if (DblGreater(record.Line12, record.Mar1 * maxFrac)) record.Line12 = record.Mar1 * maxFrac;
			// March to December repeat the same pattern. A month equal to January counts toward
			// selectCount. Otherwise the first nonzero differing month becomes selectFrac, and a
			// later month equal to selectFrac raises fracCount.
			if (!isNotZero && DblEqual(record.Line10, record.Line12)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line12))
				{
					selectFrac = record.Line12;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line12))
					{
						// The Nzero test stops zero months from counting while selectFrac is still
						// 0.
						if (Nzero(selectFrac)) fracCount++;
					}

			// april
			record.Line13 = record.Apr2 + record.Apr3 + record.Apr4 + record.Apr5 + record.Apr6 + record.Apr7;
			if (DblGreater(record.Line13, record.Apr1 * maxFrac)) record.Line13 = record.Apr1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line13))
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line13))
				{
					selectFrac = record.Line13;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line13))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// may
			record.Line14 = record.May2 + record.May3 + record.May4 + record.May5 + record.May6 + record.May7;
			if (DblGreater(record.Line14, record.May1 * maxFrac)) record.Line14 = record.May1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line14)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line14))
				{
					selectFrac = record.Line14;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line14))
						if (Nzero(selectFrac)) fracCount++;

			// june
			record.Line15 = record.Jun2 + record.Jun3 + record.Jun4 + record.Jun5 + record.Jun6 + record.Jun7;
			if (DblGreater(record.Line15, record.Jun1 * maxFrac)) record.Line15 = record.Jun1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line15))
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line15))
				{
					selectFrac = record.Line15;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line15))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// july
			record.Line16 = record.Jul2 + record.Jul3 + record.Jul4 + record.Jul5 + record.Jul6 + record.Jul7;
			if (DblGreater(record.Line16, record.Jul1 * maxFrac)) record.Line16 = record.Jul1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line16)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line16))
				{
					selectFrac = record.Line16;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line16))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// august
			record.Line17 = record.Aug2 + record.Aug3 + record.Aug4 + record.Aug5 + record.Aug6 + record.Aug7;
			if (DblGreater(record.Line17, record.Aug1 * maxFrac)) record.Line17 = record.Aug1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line17)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line17))
				{
					selectFrac = record.Line17;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line17))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// september
			record.Line18 = record.Sep2 + record.Sep3 + record.Sep4 + record.Sep5 + record.Sep6 + record.Sep7;
			if (DblGreater(record.Line18, record.Sep1 * maxFrac)) record.Line18 = record.Sep1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line18)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line18))
				{
					selectFrac = record.Line18;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line18))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// october
			record.Line19 = record.Oct2 + record.Oct3 + record.Oct4 + record.Oct5 + record.Oct6 + record.Oct7;
			if (DblGreater(record.Line19, record.Oct1 * maxFrac)) record.Line19 = record.Oct1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line19)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line19))
				{
					selectFrac = record.Line19;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line19))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// november
			record.Line20 = record.Nov2 + record.Nov3 + record.Nov4 + record.Nov5 + record.Nov6 + record.Nov7;
			if (DblGreater(record.Line20, record.Nov1 * maxFrac)) record.Line20 = record.Nov1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line20)) 
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line20))
				{
					selectFrac = record.Line20;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line20))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// december
			record.Line21 = record.Dec2 + record.Dec3 + record.Dec4 + record.Dec5 + record.Dec6 + record.Dec7;
			if (DblGreater(record.Line21, record.Dec1 * maxFrac)) record.Line21 = record.Dec1 * maxFrac;
			if (!isNotZero && DblEqual(record.Line10, record.Line21))
				selectCount++;
			else 
				if (anyFrac && NzeroDol(record.Line21))
				{
					selectFrac = record.Line21;
					anyFrac = false;
					fracCount = 1;
				}
				else 
					if (DblEqual(selectFrac, record.Line21))
					{
						if (Nzero(selectFrac)) fracCount++;
					}

			// Example: Jan 100, Feb 100, Mar 50, Apr 50 and the rest 0 give selectCount 2,
			// selectFrac 50 and fracCount 2.
			PF.L466_21 = selectFrac;
			PF.L466_10 = selectCount;
			PF.L466_26 = fracCount;

			// Sums the capped month totals, unlike the uncapped per-column Line22_2 to Line22_7.
			record.Line22 = record.Line10 + record.Line11 + record.Line12 + record.Line13 + record.Line14 + record.Line15 + record.Line16 + record.Line17 + record.Line18 + record.Line19 + record.Line20 + record.Line21;

			// Line23 is kept only for a Quebec-married filer whose spouse is 70 or older.
			if (!IsQcMaried || SpouseAge() < 70)
				record.Line23 = 0;
			// ck5 is cleared after it has already chosen maxChild5, so this run's cap still
			// reflects box 5. Later reads, such as monthRatio in InternalDoReview, see it empty.
			if (!IsQcMaried)
				record.ck5 = "";
			record.Line24 = record.Line22 + record.Line23;

			// form 2
			// ------
			record.Line31_1 = record.Line30_1 * UZ;
			// Each Line32 value multiplies its Line31. The review flags their sum when it is above
			// 12.
			record.Line33_1 = record.Line31_1 * record.Line32_1;
			record.Line31_2 = record.Line30_2 * UZ;
			record.Line33_2 = record.Line31_2 * record.Line32_2;
			record.Line34 = record.Line33_1 + record.Line33_2;
			
			// form 3
			// ------
			record.Line36 = AllocatedExpenses;
			record.Line74 = record.Line50 + record.Line52 + record.Line54 + record.Line56;

			record.Line75 = record.Line24 + record.Line34 + record.Line36 + record.Line74;

			// form 4
			// ------
			if (Zero(record.Line2))
				record.Line80 = DF.Line275;
			else
				record.Line80 = 0;
			if (IsQcMaried && Zero(record.Line2))
				record.Line81 = DF.Line51;
			else
				record.Line81 = 0;
			record.Line82 = record.Line80 + record.Line81;
			record.Line83 = QZ;
			if (Zero(record.Line2))
				record.Line84 = Sub(record.Line82, record.Line83);
			else
				record.Line84 = 0;

			record.Line87 = record.Line75;
			record.Line88 = DolMultiply(record.Line87, FZ);
			if (record.Line88 > maxChild5) record.Line88 = maxChild5;

			if (IsChecked(record, "ck3") || IsChecked(record, "ck6"))
				record.Line89_1 = 0;
			else
				record.Line89_1 = record.Line84;
			record.Line89 = DolMultiply(record.Line89_1, VZ);
			record.Line90 = Sub(record.Line88, record.Line89);
			// Line90 is capped at JZ before it becomes DF.Line458.
			if (record.Line90 > JZ) record.Line90 = JZ;
			DF.Line458 = record.Line90;

			// Special Credit if Line 90 in Schedule P is 0
			double reportedQCTaxIns = GetMultiValue(KF.RL19, "1386");
			if (Nzero(reportedQCTaxIns) && Zero(record.Line90))
			{
				if (!record.Isck1Null())
					if (record.ck1.Equals("Q"))
						if (!record.Isck2Null())
							if (record.ck2.Equals("Q"))
								if (!record.Isck3Null())
									if (record.ck3.Equals("Q"))
									{
										DF.Line458 = reportedQCTaxIns;
									}
			}
		}

		private double AllocatedExpenses
		{
			get 
			{
				double ER = 0;								// allocated expenses sum
				int i;
				for (i = 0; i < KF.TPZ1029MD5.Rows.Count; i++)
				{
					TaxQCDataRep.TPZ1029MD5Row TR = (TaxQCDataRep.TPZ1029MD5Row) KF.TPZ1029MD5.Rows[i];

					// A Line17 at or below 0.001 gives 0 percent instead of dividing by it.
					if (TR.Line17 > 0.001)
						TR.Line18 = TR.Line16 / TR.Line17 * 100;
					else
						TR.Line18 = 0;
					// Truncates the percentage to two decimals toward zero. Example: Line16 = 1
					// and Line17 = 3 give 33.333…, then 3333, then 33.33.
					TR.Line18 = (int) (TR.Line18 * 100) / 100.0;
					// Example: Line15 = 900 and Line18 = 33.33 give about 299.97, before any
					// rounding DolMultiply applies.
					TR.Line19 = DolMultiply(TR.Line15, TR.Line18 / 100);
					ER += TR.Line19;

					if (Nzero(TR.Line19))
					{
						string tmp;
						tmp = "";
						// Non-empty parts are joined in order. Localization.Comma follows L8_1 and
						// L8_2 but not L8_3.
						if (!TR.IsL8_1Null())
							if (TR.L8_1.Length > 0) tmp = TR.L8_1 + Localization.Comma;
						if (!TR.IsL8_2Null())
							if (TR.L8_2.Length > 0) tmp = tmp + TR.L8_2 + Localization.Comma;
						if (!TR.IsL8_3Null())
							if (TR.L8_3.Length > 0) tmp = tmp + TR.L8_3;
						TR.L8 = tmp;

						tmp = "";
						if (!TR.IsL9_1Null())
							if (TR.L9_1.Length > 0) tmp = TR.L9_1 + Localization.Comma;
						if (!TR.IsL9_2Null())
							if (TR.L9_2.Length > 0) tmp = tmp + TR.L9_2;
						TR.L9 = tmp;
					}
				}
				return ER;
			}
		}


		/// <summary>
		/// Appends localized error messages to errList. It changes no record values.
		/// </summary>
		private void InternalDoReview(StringCollection errList)
		{
			// Quebec - schedule P
			// ===================
			TaxQCDataRep.TP_JRow record = (TaxQCDataRep.TP_JRow) KF.TP_J.Rows[0];					// Quebec schedule P record 

			// Errors
			// ------

			string Desc = record.Isck4Null() ? "" : record.ck4;
			string SpouseDesc = record.Isck5Null() ? "" : record.ck5;

			// Flags any DF.Line458 above 1 when the user is under 70.
			if (DF.Line458 > 1)
				if (UserAge() < 70)
					errList.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleJAndLess70));

			// Schedule P line 2 with line 36
			if (Nzero(record.Line2) && Nzero(record.Line36))
			{
				errList.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleJLine2TPZ1029));
			}
			// Line 2 with address or amounts entered
			else if (Nzero(record.Line2))
				if (!(record.IsPCNull() || record.PC.Length <= 0)
					|| (!record.Isck6Null() && IsChecked(record.ck6))
					|| (!record.IsAdNumNull() && record.AdNum.Length > 0)
					|| (!record.IsAdStrNull() && record.AdStr.Length > 0)
					|| (!record.IsAdCityNull() && record.AdCity.Length > 0)
					|| (!record.IsAdCityNull() && record.AdCity.Length > 0)
					|| (!record.IsPhoneNull() && record.Phone.Length > 0)
					|| Nzero(record.Line22) || Nzero(record.Line34) || Nzero(record.Line75) || Nzero(record.Line90))
				{
					errList.Add(TaxEngineNLS.ErrorMessage(MSGID.ScheduleJLine2Error));
				}

			// Form 2 error checks
			// -------------------
			if (!record.Isck3Null() && record.ck3.StartsWith(Localization.ChkCh))
				if (!record.Isck6Null() && record.ck6.StartsWith(Localization.ChkCh))
				{
					// Only the standard check character counts here. AltChkCh in ck3 or ck6 does
					// not trigger Box6Error.
					errList.Add(TaxEngineNLS.ErrorMessage(MSGID.Box6Error));
				}

			// Form 2
			// ------
			if (record.Line32_1 + record.Line32_2 > 12)
				errList.Add(TaxEngineNLS.ErrorMessage(MSGID.SchedJLine32Error));

			// TPZ1029 Specific Errors
			// -----------------------
			double EmpSal   = 150;
			// Each pair is the lower and upper bound for one monthly field. SelfEmpH also grows
			// inside the loop.
			double EmpSalH  = 375;
			double EmpTax   = 50;
			double EmpTaxH  = 125;
			double EmpIns   = 50;
			double EmpInsH  = 125;
			double SinSal   = 100;
			double SelfSelH = 800;
			double SelfPen  = 100;
			double SelfPenH = 250;
			double SelfEmp  = 100;
			double SelfEmpH = 600;

			// The ratio is 0.2 only when both ck4 and ck5 start with ChkCh. An empty box or
			// AltChkCh gives 0.1.
			double monthRatio = (!Desc.StartsWith(Localization.ChkCh) || !SpouseDesc.StartsWith(Localization.ChkCh)) ? 0.1 : 0.2;
			// Chooses only the label shown in messages. Value lookups always use the descList
			// keys.
			bool isQcZ = TaxApplication.taxFormLanguage == TaxFormLanguage.FRENCH;
			string[] descZList = {"1agosto", "2setiembre", "3octobre", "4novembre", "5decembre", "6janvier", "7fevrier", "8mars", "9avril", "10mai", "11juin", "12juillet"};
			string[] descList = { "sch51b1_01", "sch51b1_02", "sch51b1_03", "sch51b1_04", "sch51b1_05", "sch51b1_06", "sch51b1_07", "sch51b1_08", "sch51b1_09", "sch51b1_10", "sch51b1_11", "sch51b1_12" };
			string[] descYFList = { "sch51b1_erl_a2e_01", "sch51b1_erl_s2o_02", "sch51b1_erl_o2n_03", "sch51b1_erl_n2d_04", "sch51b1_erl_d2j_05", "sch51b1_erl_j2f_06", "sch51b1_erl_f2m_07", "sch51b1_erl_m2a_08", "sch51b1_erl_a2m_09", "sch51b1_erl_m2j_10", "sch51b1_erl_j2j_11", "sch51b1_erl_j2a_12" };

		
			for (int i = 0; i < 12; i++)		// Month by month
			{
				double QPPArea = GetValue(KF.TP_J, descList[i] + "_qpp_payv");
				// SelfEmpH is never reset, so its bound loosens month after month. Example: at
				// ratio 0.1, QPPArea 1000 in each of the first two months raises it from 600 to
				// 700, then to 800.
				SelfEmpH += (QPPArea * monthRatio);

				string displayDesc = isQcZ ? descZList[i] : descList[i];
					
				// Employment Income
				double valueOf = GetValue(KF.TP_J, descList[i] + "_fed6_b4e_value");
				// Each range check runs only when both the month's QPPArea and the field are
				// nonzero. A value outside [low, high] adds TPJ_ERR1 with the month label and
				// field suffix.
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < EmpSal || valueOf > EmpSalH) 
							errList.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, "_fed6_b4e_value"));

				valueOf = GetValue(KF.TP_J, descList[i] + "_fed6_b8_value");
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < EmpTax || valueOf > EmpTaxH) 
							errList.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, "_fed6_b8_value"));

				valueOf = GetValue(KF.TP_J, descList[i] + "_fed6_b10_value");
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < EmpIns || valueOf > EmpInsH) 
							errList.Add( TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, "_fed6_b10_value"));

				// Self employment
				valueOf = GetValue(KF.TP_J, descList[i] + "_fed6_b14_value");
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < SinSal || valueOf > SelfSelH) 
							errList.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, "_fed6_b14_value"));

				// The localized suffix serves both as the lookup key and as the field named in the
				// message.
				valueOf = GetValue(KF.TP_J, descList[i] + Localization.TPJ_fedB_40);
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < SelfPen || valueOf > SelfPenH) 
							errList.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, Localization.TPJ_fedB_40));

				valueOf = GetValue(KF.TP_J, descList[i] + "_fed6_b20_value");
				if (Nzero(QPPArea))
					if (Nzero(valueOf))
						if (valueOf < SelfEmp || valueOf > SelfEmpH) 
							errList.Add(TaxEngineNLS.ErrorMessage2(MSGID.TPJ_ERR1, displayDesc, "_fed6_b20_value"));

				// This check has no QPPArea guard, so with QPPArea 0 any positive value gives an
				// error. The month is reported as 10 + i, from 10 to 21.
				if (GetValue(KF.TP_J, descYFList[i]) > QPPArea * 0.8)
					errList.Add(TaxEngineNLS.ErrorMessage1(MSGID.TPJ_ERR2, Convert.ToString(10 + i)));
		
			} // month loop
		}

		/// <summary>
		/// True when RG.Line98 is nonzero. Otherwise it is true only when DF.Line449 is exactly 0
		/// and DF.Line447 is zero.
		/// </summary>
		public bool RequireSK
		{
			get
			{
				if (Nzero(RG.Line98))
					return true;
				if (DF.Line449 == 0)
					return Zero(DF.Line447);
				return false;
			}
		}
	}
}
