/*
 * Computes and files one numbered slot of a business, commission, professional or fishing income
 * statement, stored in four linked data rows (income, partner and home, asset classes, vehicle)
 * plus an optional fishing-asset row. The constructor finds the rows whose Seq equals the slot
 * number and uses the slot's range to choose a title and a filing-line table. ProcessForm then
 * recomputes the derived fields in a fixed order: asset classes and their claims, income by type,
 * vehicle expenses, net income, owner share, home expenses and the extra-income schedule.
 * NetfileErrors, HasSFDRecords and three record builders read those results, and the builders
 * share one line table. Static helpers copy a slot to a linked spouse return or blank it.
 */
using System.IO;
using System;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine2021.CRAXML;
using MU = global::A.MU;

namespace ZenleRex.TaxEngine2021
{
	public partial class TaxFormT2124Processor : T5013ProcessorBase
	{
		/// <summary>
		/// Slot numbers fall into ranges of six. Slots 0-5 and 24-29 are business, 6-11 commission,
		/// 12-17 professional and 18-23 fishing. The Is* properties test these bounds. Only slots
		/// 0, 6, 12 and 18 pull amounts from other slips.
		/// </summary>
		public const int BUSINESS = 0;
		public const int COMMISSION = 6;
		public const int PROFESSIONAL = 12;
		public const int FISHING = 18;
		public const int BUSINESS_TWO = 24;
		/// <summary>
		/// Exclusive upper bound of the second business range. A slot of 30 or more matches none of
		/// the Is* tests, so the constructor leaves the title and line table unset.
		/// </summary>
		public const int LAST_BUSINESS_ID = 30;

		/// <summary>
		/// These are the slot's rows, found by Seq in the constructor. Every calculation reads and
		/// writes these row objects directly, so results are stored in the data cache's tables.
		/// </summary>
		private TaxDataRep.T2124P1Row incomeRow;
		private TaxDataRep.T2124P2Row partnerRow;
		private TaxDataRep.T2124P3Row ccaRow;
		private TaxDataRep.T2124P4Row vehicleRow;
		/// <summary>
		/// The fishing-asset row is looked up only for fishing slots. For other slots it stays
		/// null, and ProcessForm tests for null before the fishing-asset step.
		/// </summary>
		private TaxDataRep.FCCA1972Row fishingCcaRow;
		/// <summary>
		/// Built in the constructor from a prefix and the slot's position within its range. Error
		/// messages quote it, and NetfileErrors skips the name and address checks when it starts
		/// with one particular prefix.
		/// </summary>
		private string formTitle;
		/// <summary>
		/// Points at one of the three static line tables. Each entry holds the code written into
		/// filing records, the column to read, and a selector saying which of the four rows holds
		/// that column.
		/// </summary>
		private string[,] sfdLines;

		/// <summary>
		/// Number of class slots on the asset row; column names use slot indexes 1 through 10.
		/// </summary>
		private static int classCount = 10;
		/// <summary>
		/// Accepted class numbers. A slot whose class is not in this list gets no rate, additions
		/// or dispositions. Matching uses exact double equality, so a class such as 10.1 must be
		/// stored as exactly the same double.
		/// </summary>
		private static double[] ccaClasses = new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10.1, 11, 12, 13, 14, 14.1, 14.11, 16, 17, 18, 20, 21, 22, 23, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 37, 38, 39, 40, 41, 42, 43, 43.1, 43.2, 44, 45, 46, 50, 52, 53, 54, 55 };
		/// <summary>
		/// Line table for business and commission slots. The record builders compare the third
		/// string of each entry against three selector values, in order, to pick the income,
		/// partner or asset row; any other value falls through to the vehicle row.
		/// </summary>
		private static string[,] businessLines = new string[,] {
			{MU.R(445501), MU.R(445510), MU.R(392)},
			{MU.R(445521), MU.R(445530), MU.R(392)},
			{MU.R(445541), MU.R(445550), MU.R(392)},
			{MU.R(437550), MU.R(445565), MU.R(392)},
			{MU.R(445578), MU.R(445587), MU.R(392)},
			{MU.R(445598), MU.R(445607), MU.R(392)},
			{MU.R(445618), MU.R(445627), MU.R(392)},
			{MU.R(445638), MU.R(445647), MU.R(392)},
			{MU.R(445658), MU.R(445667), MU.R(392)},
			{MU.R(445678), MU.R(445687), MU.R(392)},
			{MU.R(445698), MU.R(445707), MU.R(392)},
			{MU.R(13735), MU.R(445718), MU.R(392)},
			{MU.R(445729), MU.R(445738), MU.R(392)},
			{MU.R(445749), MU.R(445758), MU.R(392)},
			{MU.R(445769), MU.R(445778), MU.R(392)},
			{MU.R(445789), MU.R(445798), MU.R(392)},
			{MU.R(445809), MU.R(445818), MU.R(392)},
			{MU.R(445829), MU.R(445838), MU.R(392)},
			{MU.R(445849), MU.R(445858), MU.R(392)},
			{MU.R(445869), MU.R(445878), MU.R(392)},
			{MU.R(445889), MU.R(445898), MU.R(392)},
			{MU.R(212), MU.R(445909), MU.R(392)},
			{MU.R(445920), MU.R(430085), MU.R(392)},
			{MU.R(8091), MU.R(430096), MU.R(392)},
			{MU.R(445929), MU.R(445938), MU.R(392)},
			{MU.R(445949), MU.R(445958), MU.R(392)},
			{MU.R(445969), MU.R(445978), MU.R(392)},
			{MU.R(445989), MU.R(445998), MU.R(392)},
			{MU.R(446009), MU.R(446018), MU.R(392)},
			{MU.R(233), MU.R(430107), MU.R(392)},
			{MU.R(446029), MU.R(446038), MU.R(392)},
			{MU.R(8100), MU.R(446049), MU.R(392)},
			{MU.R(443520), MU.R(443529), MU.R(392)},
			{MU.R(8118), MU.R(446060), MU.R(392)},
			{MU.R(13744), MU.R(446071), MU.R(392)},
			{MU.R(443911), MU.R(443920), MU.R(395)},
			{MU.R(445122), MU.R(430244), MU.R(395)},
			{MU.R(8109), MU.R(430200), MU.R(395)},
			{MU.R(13771), MU.R(443931), MU.R(395)},
			{MU.R(444024), MU.R(444033), MU.R(395)},
			{MU.R(444044), MU.R(444053), MU.R(395)},
			{MU.R(444064), MU.R(444073), MU.R(395)},
			{MU.R(445131), MU.R(445140), MU.R(398)},
			{MU.R(445151), MU.R(445160), MU.R(398)},
			{MU.R(445171), MU.R(445180), MU.R(398)},
			{MU.R(445191), MU.R(445200), MU.R(398)},
			{MU.R(443944), MU.R(443953), MU.R(398)},
			{MU.R(443964), MU.R(443973), MU.R(398)}
		};
		/// <summary>
		/// Line table for professional slots. Most entries match the business table, but it leaves
		/// out a block of entries that business slots file.
		/// </summary>
		private static string[,] professionalLines = new string[,] {
			{MU.R(445501), MU.R(445510), MU.R(392)},
			{MU.R(445521), MU.R(445530), MU.R(392)},
			{MU.R(445541), MU.R(445550), MU.R(392)},
			{MU.R(437550), MU.R(445565), MU.R(392)},
			{MU.R(445729), MU.R(445738), MU.R(392)},
			{MU.R(445749), MU.R(445758), MU.R(392)},
			{MU.R(445769), MU.R(445778), MU.R(392)},
			{MU.R(445789), MU.R(445798), MU.R(392)},
			{MU.R(445809), MU.R(445818), MU.R(392)},
			{MU.R(445829), MU.R(445838), MU.R(392)},
			{MU.R(445849), MU.R(445858), MU.R(392)},
			{MU.R(445869), MU.R(445878), MU.R(392)},
			{MU.R(445889), MU.R(445898), MU.R(392)},
			{MU.R(212), MU.R(445909), MU.R(392)},
			{MU.R(445920), MU.R(430085), MU.R(392)},
			{MU.R(8091), MU.R(430096), MU.R(392)},
			{MU.R(445929), MU.R(445938), MU.R(392)},
			{MU.R(445949), MU.R(445958), MU.R(392)},
			{MU.R(445969), MU.R(445978), MU.R(392)},
			{MU.R(445989), MU.R(445998), MU.R(392)},
			{MU.R(446009), MU.R(446018), MU.R(392)},
			{MU.R(233), MU.R(430107), MU.R(392)},
			{MU.R(446029), MU.R(446038), MU.R(392)},
			{MU.R(8100), MU.R(446049), MU.R(392)},
			{MU.R(443520), MU.R(443529), MU.R(392)},
			{MU.R(8118), MU.R(446060), MU.R(392)},
			{MU.R(13744), MU.R(446071), MU.R(392)},
			{MU.R(443911), MU.R(443920), MU.R(395)},
			{MU.R(445122), MU.R(430244), MU.R(395)},
			{MU.R(8109), MU.R(430200), MU.R(395)},
			{MU.R(13771), MU.R(443931), MU.R(395)},
			{MU.R(444024), MU.R(444033), MU.R(395)},
			{MU.R(444044), MU.R(444053), MU.R(395)},
			{MU.R(444064), MU.R(444073), MU.R(395)},
			{MU.R(445131), MU.R(445140), MU.R(398)},
			{MU.R(445151), MU.R(445160), MU.R(398)},
			{MU.R(445171), MU.R(445180), MU.R(398)},
			{MU.R(445191), MU.R(445200), MU.R(398)},
			{MU.R(443944), MU.R(443953), MU.R(398)},
			{MU.R(443964), MU.R(443973), MU.R(398)}
		};
		/// <summary>
		/// Line table for fishing slots. It has its own leading entries and a different set of
		/// expense lines, and rows are selected the same way as in the business table.
		/// </summary>
		private static string[,] fishingLines = new string[,] {
			{MU.R(442380), MU.R(446084), MU.R(392)},
			{MU.R(437550), MU.R(445565), MU.R(392)},
			{MU.R(446093), MU.R(446102), MU.R(392)},
			{MU.R(446113), MU.R(446122), MU.R(392)},
			{MU.R(445809), MU.R(445818), MU.R(392)},
			{MU.R(446133), MU.R(446142), MU.R(392)},
			{MU.R(445829), MU.R(445838), MU.R(392)},
			{MU.R(445849), MU.R(445858), MU.R(392)},
			{MU.R(212), MU.R(445909), MU.R(392)},
			{MU.R(445769), MU.R(445778), MU.R(392)},
			{MU.R(445920), MU.R(430085), MU.R(392)},
			{MU.R(8091), MU.R(430096), MU.R(392)},
			{MU.R(446153), MU.R(446162), MU.R(392)},
			{MU.R(445949), MU.R(445958), MU.R(392)},
			{MU.R(446009), MU.R(446018), MU.R(392)},
			{MU.R(446173), MU.R(446182), MU.R(392)},
			{MU.R(8100), MU.R(446049), MU.R(392)},
			{MU.R(443520), MU.R(443529), MU.R(392)},
			{MU.R(8118), MU.R(446060), MU.R(392)},
			{MU.R(13744), MU.R(446071), MU.R(392)},
			{MU.R(445122), MU.R(430244), MU.R(395)},
			{MU.R(8109), MU.R(430200), MU.R(395)},
			{MU.R(13771), MU.R(443931), MU.R(395)},
			{MU.R(444024), MU.R(444033), MU.R(395)},
			{MU.R(444044), MU.R(444053), MU.R(395)},
			{MU.R(444064), MU.R(444073), MU.R(395)},
			{MU.R(445131), MU.R(445140), MU.R(398)},
			{MU.R(445151), MU.R(445160), MU.R(398)},
			{MU.R(445171), MU.R(445180), MU.R(398)},
			{MU.R(445191), MU.R(445200), MU.R(398)},
			{MU.R(443944), MU.R(443953), MU.R(398)},
			{MU.R(443964), MU.R(443973), MU.R(398)}
		};

		/// <summary>
		/// Slot number given to the constructor. Every Is* test and every first-slot check reads
		/// this field.
		/// </summary>
		protected int row;
		/// <summary>
		/// Protected aliases of the four private rows, assigned once in the constructor, so derived
		/// code works on the same row objects.
		/// </summary>
		protected TaxDataRep.T2124P1Row T2124P1;
		protected TaxDataRep.T2124P2Row T2124P2;
		protected TaxDataRep.T2124P3Row T2124P3;
		protected TaxDataRep.T2124P4Row T2124P4;

		/// <summary>
		/// Each of the four scans stops at the first row whose Seq equals the slot number. The slot
		/// type then fixes the line table, the title and the two Part fields on the income row.
		/// Business and commission write one pair of values, professional writes the same pair
		/// swapped, and fishing writes the second value into both.
		/// </summary>
		public TaxFormT2124Processor(TaxEngineManager currentEngineMgr, int row)
			: base(currentEngineMgr)
		{
			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P1.Rows)
			{
				incomeRow = dataRow as TaxDataRep.T2124P1Row;
				if (incomeRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P2.Rows)
			{
				partnerRow = dataRow as TaxDataRep.T2124P2Row;
				if (partnerRow.Seq == row)
					break;
			}


			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P3.Rows)
			{
				ccaRow = dataRow as TaxDataRep.T2124P3Row;
				if (ccaRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P4.Rows)
			{
				vehicleRow = dataRow as TaxDataRep.T2124P4Row;
				if (vehicleRow.Seq == row)
					break;
			}

			T2124P1 = incomeRow;
			T2124P2 = partnerRow;
			T2124P3 = ccaRow;
			T2124P4 = vehicleRow;
			// Cleared here so that non-fishing slots keep null; only the fishing branch below
			// looks up this row.
			fishingCcaRow = null;
			// Must be assigned before the Is* checks below, because they all read this field.
			this.row = row;

			if (IsBusiness)
			{
				sfdLines = businessLines;
				// Business titles run 1-6 for slots 0-5 and 7-12 for slots 24-29. For example,
				// slot 25 gives 25 - 24 + 7 = 8.
				int titleNumber = ((row < BUSINESS_TWO) ? (row + 1) : (row - BUSINESS_TWO + 7));
				formTitle = MU.R(445405) + titleNumber + MU.R(2276);
				incomeRow.Part1 = MU.R(416);
				incomeRow.Part2 = MU.R(13985);
				return;
			}

			if (IsCommission)
			{
				sfdLines = businessLines;
				// Commission slots are numbered from 1 within their range, so slot 8 gives 8 - 6 +
				// 1 = 3.
				formTitle = MU.R(445428) + (row - COMMISSION + 1) + MU.R(2276);
				incomeRow.Part1 = MU.R(416);
				incomeRow.Part2 = MU.R(13985);
				return;
			}

			if (IsProfessional)
			{
				sfdLines = professionalLines;
				// Professional slots are numbered the same way, so slot 12 is titled 1 and slot 17
				// is titled 6.
				formTitle = MU.R(445465) + (row - PROFESSIONAL + 1) + MU.R(2276);
				incomeRow.Part2 = MU.R(416);
				incomeRow.Part1 = MU.R(13985);
				return;
			}

			if (IsFishing)
			{
				sfdLines = fishingLines;
				formTitle = MU.R(445488) + (row - FISHING + 1) + MU.R(2276);
				incomeRow.Part2 = MU.R(13985);
				incomeRow.Part1 = MU.R(13985);
				// The fishing-asset scan also stops at the first Seq match.
				foreach (System.Data.DataRow dataRow in engMgr.DataCache.FCCA1972.Rows)
				{
					fishingCcaRow = dataRow as TaxDataRep.FCCA1972Row;
					if (fishingCcaRow.Seq == row)
						break;
				}
			}
		}

		protected TaxDataRep.T2124P1Row T2125Row1
		{
			get {
				return incomeRow;
			}
		}

		/// <summary>
		/// True for slots below 6 and for slots 24-29. A negative slot also passes the first test.
		/// </summary>
		protected bool IsBusiness
		{
			get {
				return (row < COMMISSION || (row >= BUSINESS_TWO && row < LAST_BUSINESS_ID));
			}
		}

		protected bool IsCommission
		{
			get {
				return (row >= COMMISSION && row < PROFESSIONAL);
			}
		}

		protected bool IsProfessional
		{
			get {
				return (row >= PROFESSIONAL && row < FISHING);
			}
		}

		protected bool IsFishing
		{
			get {
				return (row >= FISHING && row < BUSINESS_TWO);
			}
		}

		/// <summary>
		/// Reads the class stored in slot index and passes it to Is50PercentApply. The slot's class
		/// alone decides the answer.
		/// </summary>
		private bool IsHalfAmountApplicable(int index, double amount)
		{
			return Is50PercentApply(ToDouble(ccaRow[MU.R(23869) + index]), amount);
		}

		protected virtual bool IsT3Income
		{
			set
			{
			}
		}

		/// <summary>
		/// Returns false only when the class truncates to 52, so 52.x values also skip halving.
		/// Every other class, including 0, is halved.
		/// </summary>
		protected bool Is50PercentApply(double cls, double amount)
		{
			if ((int)cls == 52)
				return false;
			return true;
		}

		/// <summary>
		/// Returns the annual rate, as a percent, for a class number, or 0 for an unlisted one. The
		/// fractional classes are tested first with DblEqual because the switch works on the
		/// truncated class. Without those tests, 43.2 would fall to case 43 and get 30 instead of
		/// 50, and 14.1 would fall to case 14 and get 100 instead of 5.
		/// </summary>
		protected double percentForClass(double classNumber)
		{
			if (DblEqual(classNumber, 10.1) || DblEqual(classNumber, 43.1))
				return 30;
			if (DblEqual(classNumber, 43.2))
				return 50;
			if (DblEqual(classNumber, 8.1))
				return 33.333;

			if (DblEqual(classNumber, 14.1))
				return 5;
			if (DblEqual(classNumber, 14.11))
				return 7;

			// Cases are grouped by rate, so a class sharing a rate with others is a fall-through
			// label in that group.
			switch ((int)classNumber)
			{
				case 1:
					return 4;
				case 2:
				case 4:
					return 6;
				case 3:
				case 26:
					return 5;
				case 5:
				case 6:
					return 10;
				case 7:
					return 15;
				case 8:
					return 20;
				case 9:
				case 39:
				case 41:
				case 44:
					return 25;
				case 10:
				case 28:
				case 38:
				case 40:
				case 43:
				case 46:
				case 54:
					return 30;
				case 11:
					return 35;
				case 12:
				case 13:
				case 14:
				case 23:
				case 25:
				case 27:
				case 34:
				case 52:
					return 100;
				case 16:
					return 40;
				case 17:
					return 8;
				case 18:
					return 60;
				case 20:
					return 20;
				case 21:
				case 22:
				case 29:
				case 53:
					return 50;
				case 50:
					return 55;
				case 30:
				case 55:
					return 40;
				case 31:
					return 5d;
				case 32:
					return 10;
				case 42:
					return 12;
				case 33:
				case 37:
					return 15;
				case 35:
					return 7;
				case 45:
					return 45;
				// An unknown class gets a rate of 0, so its computed claim is 0.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Fishing slots are checked against the fishing code list; all other slots use the
		/// business and professional list.
		/// </summary>
		bool IsValidIndustryCode(string code)
		{
			if (IsFishing)
				return ValidFishingCode(code);

			return ValidBusProfCode(code);
		}

		/// <summary>
		/// Fills two per-slot totals for one class: all additions whose class field equals
		/// ccaClass, and the subset flagged as eligible. The asset row has six B entries (class in
		/// B11-B16, amount in B51-B56) and four C entries (C11-C14 and C51-C54). ProcessForm
		/// computes those amount fields before calling this. Example: B11 = 8 with B51 = 500 and
		/// C12 = 8 with C52 = 300 give an additions total of 800 for class 8. If only Belg1 is
		/// checked, the eligible total is 500.
		/// </summary>
		void SumAdditions(double ccaClass, int index)
		{
			double total = 0;

			if (ccaRow.B11 == ccaClass) total += ccaRow.B51;
			if (ccaRow.B12 == ccaClass) total += ccaRow.B52;
			if (ccaRow.B13 == ccaClass) total += ccaRow.B53;
			if (ccaRow.B14 == ccaClass) total += ccaRow.B54;
			if (ccaRow.B15 == ccaClass) total += ccaRow.B55;
			if (ccaRow.B16 == ccaClass) total += ccaRow.B56;

			if (ccaRow.C11 == ccaClass) total += ccaRow.C51;
			if (ccaRow.C12 == ccaClass) total += ccaRow.C52;
			if (ccaRow.C13 == ccaClass) total += ccaRow.C53;
			if (ccaRow.C14 == ccaClass) total += ccaRow.C54;

			// Written into slot index's additions column, which ProcessForm cleared just before
			// this call.
			ccaRow[MU.R(24589) + index] = total;

			// A null eligibility flag counts as unchecked, because IsChecked is reached only when
			// the flag holds a value.
			total = 0;
			if (ccaRow.B11 == ccaClass)
			{
				if(!ccaRow.IsBelg1Null())
					if (IsChecked(ccaRow.Belg1))
						total += ccaRow.B51;
			}

			if (ccaRow.B12 == ccaClass)
			{
				if (!ccaRow.IsBelg2Null())
					if (IsChecked(ccaRow.Belg2))
						total += ccaRow.B52;
			}

			if (ccaRow.B13 == ccaClass)
			{
				if (!ccaRow.IsBelg3Null())
					if (IsChecked(ccaRow.Belg3))
						total += ccaRow.B53;
			}

			if (ccaRow.B14 == ccaClass)
			{
				if (!ccaRow.IsBelg4Null())
					if (IsChecked(ccaRow.Belg4))
						total += ccaRow.B54;
			}

			if (ccaRow.B15 == ccaClass)
			{
				if (!ccaRow.IsBelg5Null())
					if (IsChecked(ccaRow.Belg5))
						total += ccaRow.B55;
			}

			if (ccaRow.B16 == ccaClass)
			{
				if (!ccaRow.IsBelg6Null())
					if (IsChecked(ccaRow.Belg6))
						total += ccaRow.B56;
			}

			if (ccaRow.C11 == ccaClass)
			{
				if (!ccaRow.IsCelg1Null())
					if (IsChecked(ccaRow.Celg1))
						total += ccaRow.C51;
			}

			if (ccaRow.C12 == ccaClass)
			{
				if (!ccaRow.IsCelg2Null() && IsChecked(ccaRow.Celg2))
					total += ccaRow.C52;
			}

			if (ccaRow.C13 == ccaClass)
			{
				if (!ccaRow.IsCelg3Null())
					if (IsChecked(ccaRow.Celg3))
						total += ccaRow.C53;
			}

			if (ccaRow.C14 == ccaClass)
			{
				if (!ccaRow.IsCelg4Null())
					if (IsChecked(ccaRow.Celg4))
						total += ccaRow.C54;
			}
		
			// The eligible total goes to the column built from the prefix that SumDispositions
			// uses, plus index, plus a suffix. ProcessForm reads the same column as c.
			ccaRow[MU.R(430309) + index + MU.R(430304)] = total;
		}

		/// <summary>
		/// Totals one class's dispositions from three D entries and three E entries, matched by
		/// exact class equality. Example: D11 = 8 with D51 = 1000 and E12 = 8 with E52 = 200 give
		/// 1200.
		/// </summary>
		void SumDispositions(double ccaClass, int index)
		{
			double total = 0;

			if (ccaRow.D11 == ccaClass) total += ccaRow.D51;
			if (ccaRow.D12 == ccaClass) total += ccaRow.D52;
			if (ccaRow.D13 == ccaClass) total += ccaRow.D53;

			if (ccaRow.E11 == ccaClass) total += ccaRow.E51;
			if (ccaRow.E12 == ccaClass) total += ccaRow.E52;
			if (ccaRow.E13 == ccaClass) total += ccaRow.E53;

			ccaRow[MU.R(430309) + index] = total;
		}

		/// <summary>
		/// Recomputes the expense schedule for both vehicles and posts the combined total to
		/// incomeRow.L9281. The net-income sums add that field as an expense, so ProcessForm must
		/// call this method before the net-income step.
		/// </summary>
		void CalculateVehicleExpenses()
		{
			double num = 0;
			// The first figure is capped at ten times the second. For example, Lba1 = 900 with
			// Lbii1 = 50 gives a cap of 500, so LbT1 and La41 become 500.
			vehicleRow.Lbb1 = 10d * vehicleRow.Lbii1;
			vehicleRow.LbT1 = vehicleRow.Lba1;
			if (vehicleRow.LbT1 > vehicleRow.Lbb1)
				vehicleRow.LbT1 = vehicleRow.Lbb1;
			vehicleRow.La41 = vehicleRow.LbT1;

			vehicleRow.Lbb2 = 10d * vehicleRow.Lbii2;
			vehicleRow.LbT2 = vehicleRow.Lba2;
			if (vehicleRow.LbT2 > vehicleRow.Lbb2)
				vehicleRow.LbT2 = vehicleRow.Lbb2;
			vehicleRow.La42 = vehicleRow.LbT2;

			vehicleRow.Lc51 = vehicleRow.Lci1 * 0.85;
			// LcT1 is the smaller of Sub(Lcii1, Lc21) and Lc71, and it is copied to La81.
			vehicleRow.Lc61 = Sub(vehicleRow.Lcii1, vehicleRow.Lc21);
			vehicleRow.LcT1 = vehicleRow.Lc61;
			if (vehicleRow.LcT1 > vehicleRow.Lc71)
				vehicleRow.LcT1 = vehicleRow.Lc71;
			vehicleRow.La81 = vehicleRow.LcT1;

			vehicleRow.Lc52 = vehicleRow.Lci2 * 0.85;
			vehicleRow.Lc62 = Sub(vehicleRow.Lcii2, vehicleRow.Lc22);
			vehicleRow.LcT2 = vehicleRow.Lc62;
			if (vehicleRow.LcT2 > vehicleRow.Lc72)
				vehicleRow.LcT2 = vehicleRow.Lc72;
			vehicleRow.La82 = vehicleRow.LcT2;

			num = 0;
			for (int i = 3; i <= 10; i++)
				num += ToDouble(vehicleRow[MU.R(431303) + i + MU.R(392)]);
			num += vehicleRow.La991;
			vehicleRow.La111 = num;
			num = 0;
			// The use fraction is La11 / La21, capped at 1, and it stays 0 when La21 is zero, so
			// there is no division by zero. Example: 12000 over 20000 gives 0.6, so 5000 of
			// expenses becomes 3000 before La131 and La141 are added.
			if (Nzero(vehicleRow.La21))
			{
				num = vehicleRow.La11 / vehicleRow.La21;
				if (num > 1)
					num = 1;
			}
			vehicleRow.La121 = vehicleRow.La111 * num;
			vehicleRow.La151 = vehicleRow.La121 + vehicleRow.La131 + vehicleRow.La141;

			num = 0;
			// Same sum for the second vehicle, using the other column suffix.
			for (int i = 3; i <= 10; i++)
				num += ToDouble(vehicleRow[MU.R(431303) + i + MU.R(395)]);
			num += vehicleRow.La992;
			vehicleRow.La112 = num;
			num = 0;
			// Vehicle 2 uses the same fraction, also capped at 1.
			if (Nzero(vehicleRow.La22))
			{
				num = vehicleRow.La12 / vehicleRow.La22;
				if (num > 1)
					num = 1;
			}
			vehicleRow.La122 = vehicleRow.La112 * num;
			vehicleRow.La152 = vehicleRow.La122 + vehicleRow.La132 + vehicleRow.La142;

			// The two vehicle totals are combined and copied into the income row, where the
			// net-income step picks them up.
			vehicleRow.LaT = vehicleRow.La151 + vehicleRow.La152;
			incomeRow.L9281 = vehicleRow.LaT;
		}

		protected double HeatElec
		{
			get {
				return (partnerRow.Heat + partnerRow.Elec);
			}
		}

		/// <summary>
		/// Ratio of Sub2 to Pers. It returns 1 when either value is zero, so callers never divide
		/// by zero.
		/// </summary>
		protected double HomePerc
		{
			get {
				if (Nzero(partnerRow.Sub2))
					if (Nzero(partnerRow.Pers))
						return partnerRow.Sub2 / partnerRow.Pers;
				return 1;
			}
		}

		/// <summary>
		/// Home expenses are capped by the income left after the partner share. Ninc is Lj floored
		/// at 0, and Total is the smaller of Sub3 and Ninc. ProcessForm sets Lj just before calling
		/// this and reads L9945 right after. Example: Sub3 = 4000 and Lj = 2500 give a Total of
		/// 2500. A negative Lj gives Ninc = 0, so Total is 0 whenever Sub3 is not negative.
		/// </summary>
		void CalculateHomeExpenses()
		{
			partnerRow.Sub1 = partnerRow.Heat + partnerRow.Elec + partnerRow.Ins + partnerRow.Maint + partnerRow.Morg + partnerRow.Prop + partnerRow.Other;
			partnerRow.Sub2 = Sub(partnerRow.Sub1, partnerRow.Pers);
			partnerRow.Sub3 = partnerRow.Sub2 + partnerRow.Capit + partnerRow.Carried;
			if (partnerRow.Lj < 0d)
				partnerRow.Ninc = 0;
			else
				partnerRow.Ninc = partnerRow.Lj;
			partnerRow.BusUse = Sub(partnerRow.Sub3, partnerRow.Ninc);
			if (partnerRow.Sub3 < partnerRow.Ninc)
				partnerRow.Total = partnerRow.Sub3;
			else
				partnerRow.Total = partnerRow.Ninc;
			partnerRow.L9945 = partnerRow.Total;
		}

		private double ToDouble(object value)
		{
			try
			{
				return Convert.ToDouble(value);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Clears the professional-only fields, then builds gross sales and the cost-of-goods
		/// result. Only slots 0 and 6 pull amounts from other slips. Other business and commission
		/// slots start OInc1 at 0 and rely on OInc2 and typed entries.
		/// </summary>
		void CalculateBusinessIncome()
		{
			incomeRow.OInc1 = 0d;
			incomeRow.OIncP1 = incomeRow.OIncP2 = 0d;
			incomeRow.LD = 0d;
			incomeRow.Ldii = 0;
			incomeRow.Ldiii = 0;
			incomeRow.LE = 0;
			incomeRow.LF1 = 0;
			incomeRow.LF2 = 0;
			incomeRow.L8000P = incomeRow.LF = 0d;
			if (IsCommission)
			{
				if (row == COMMISSION)
					incomeRow.OInc1 = GetMultiValue(MU.R(3500), MU.R(3515));
			}
			else if (IsBusiness)
			{
				if (row == BUSINESS)
				{
					// Slot 0 adds two T3 amounts to the slip total, and it sets the T3 flag when
					// their sum is nonzero.
					double employmentIncome = GetT3Value(MU.R(3539)) + GetT3Value(MU.R(16245));
					incomeRow.OInc1 = GetMultiValue(MU.R(3500), MU.R(16307)) + employmentIncome;
					if (Nzero(employmentIncome))
						IsT3Income = true;
				}
			}

			// Gross sales less Lb gives Lc1, and Lciv is Sub(Lcii, Lciii). Their sum is stored
			// both as L8000 and as L8000B.
			incomeRow.La = incomeRow.OInc1 + incomeRow.OInc2;
			incomeRow.Lc1 = Sub(incomeRow.La, incomeRow.Lb);
			incomeRow.Lciv = Sub(incomeRow.Lcii, incomeRow.Lciii);
			incomeRow.L8000 = incomeRow.Lc1 + incomeRow.Lciv;
			incomeRow.L8000B = incomeRow.Lc1 + incomeRow.Lciv;

			incomeRow.L8230_2 = incomeRow.L8230 + incomeRow.L8230_1;

			incomeRow.LH = incomeRow.L8290 + incomeRow.L8230_2;

			incomeRow.L8299 = incomeRow.LH + incomeRow.L8000;

			// For business and commission, L8518 is the opening-plus-purchases total L8450T less
			// closing inventory L8500, taken through Sub.
			if (IsBusiness || IsCommission)
			{
				incomeRow.L8450T = incomeRow.L8300 + incomeRow.L8320 + incomeRow.L8360 + incomeRow.L8340 + incomeRow.L8450;
				incomeRow.L8518 = Sub(incomeRow.L8450T, incomeRow.L8500);
			}
			else
			{
				incomeRow.L8450T = incomeRow.L8300 = incomeRow.L8320 = incomeRow.L8360 = incomeRow.L8340 = incomeRow.L8450 = incomeRow.L8518 = 0;
			}
			// Gross income less cost of goods. Example: L8299 = 50000 and L8518 = 12000 give L8519
			// = 38000.
			incomeRow.L8519 = incomeRow.L8299 - incomeRow.L8518;
		}

		/// <summary>
		/// Clears the business-only sales fields, then builds professional fees from OIncP1 and
		/// OIncP2. Only slot 12 reloads OIncP1 from other slips; later professional slots keep
		/// whatever OIncP1 already holds.
		/// </summary>
		void CalculateProfessionalIncome()
		{
			incomeRow.OInc1 = incomeRow.OInc2 = incomeRow.La = incomeRow.L8000B = 0d;
			incomeRow.Lcii = 0d;
			incomeRow.Lciii = 0d;
			if (row == PROFESSIONAL)
				incomeRow.OIncP1 = GetMultiValue(MU.R(3500), MU.R(16320));

			incomeRow.LD = incomeRow.OIncP1 + incomeRow.OIncP2;
			incomeRow.LF1 = incomeRow.LD - incomeRow.LE;
			incomeRow.Ldiv = incomeRow.Ldii - incomeRow.Ldiii;
			incomeRow.L8000 = incomeRow.LF1 + incomeRow.LF2 + incomeRow.Ldiv;
			incomeRow.L8000P = incomeRow.L8000;

			// A negative fee total is floored at 0 in both L8000 and L8000P. For example, LD =
			// 1000, LE = 3000 and Ldiv = 0 give -2000, which is stored as 0.
			if (incomeRow.L8000 < 0)
			{
				incomeRow.L8000 = incomeRow.L8000P = 0d;
			}

			incomeRow.L8230_2 = incomeRow.L8230 + incomeRow.L8230_1;

			incomeRow.LH = incomeRow.L8290 + incomeRow.L8230_2;

			incomeRow.L8299 = incomeRow.LH + incomeRow.L8000;
		}

		/// <summary>
		/// Only slot 18 pulls amounts from slips. Sharinc1 is one slip amount, and OInc1 is another
		/// slip total less Sharinc1, taken through Sub. Other fishing slots set OInc1 to 0 and
		/// leave Sharinc1 as entered. L8299 then sums all the fishing income fields.
		/// </summary>
		void CalculateFishingIncome()
		{
			if (row == FISHING)
			{
				incomeRow.Sharinc1 = GetMultiValue(MU.R(1130), MU.R(14005));
				incomeRow.OInc1 = Sub(GetMultiValue(MU.R(1130), MU.R(17414)), incomeRow.Sharinc1);
			}
			else
				incomeRow.OInc1 = 0;

			incomeRow.OInc = incomeRow.OInc1 + incomeRow.OInc2;

			incomeRow.L8299 = incomeRow.FishPr + incomeRow.OMarPr + incomeRow.Grant + incomeRow.Subs + incomeRow.Comp + incomeRow.OInc + incomeRow.Sharinc1 + incomeRow.Sharinc2;

		}

		/// <summary>
		/// Total expenses L9270T plus L9936 give L9368. ProcessForm sets L9936 before this runs.
		/// Net income L9369 is L8519 less L9368.
		/// </summary>
		void CalculateBusinessNetIncome()
		{
			incomeRow.L9270T = incomeRow.L8521 + incomeRow.L8590 + incomeRow.L8760 + incomeRow.L9275 + incomeRow.L9224 + incomeRow.L8690
			+ incomeRow.L8710 + incomeRow.L8960 + incomeRow.L8871 + incomeRow.L8523 + incomeRow.L9281 + incomeRow.L8810 + incomeRow.L8811 + incomeRow.L8860
			+ incomeRow.L9180 + incomeRow.L8910 + incomeRow.L9060 + incomeRow.L9200 + incomeRow.L9220 + incomeRow.L9270;
			incomeRow.L9368 = incomeRow.L9270T + incomeRow.L9936;
			incomeRow.L9369 = incomeRow.L8519 - incomeRow.L9368;
			// The int cast truncates toward zero, so any result strictly between -1 and 1, such as
			// 0.75 or -0.5, counts as zero and L9369N becomes 1.
			if ((int)incomeRow.L9369 == 0)
			{
				incomeRow.L9369N = 1;//negative is ok
			}
			else
				incomeRow.L9369N = incomeRow.L9369;

			incomeRow.L8299I = incomeRow.L8299;	//D term
			incomeRow.L8299K = incomeRow.L8519;	//K term
		}

		/// <summary>
		/// Uses the same expense total as business, but net income starts from L8299, because
		/// professional slots have no cost-of-goods step.
		/// </summary>
		void CalculateProfessionalNetIncome()
		{
			incomeRow.L8299I = 0d;
			incomeRow.L9270T = incomeRow.L8521 + incomeRow.L8590 + incomeRow.L8760 + incomeRow.L9275 + incomeRow.L9224 + incomeRow.L8690
			+ incomeRow.L8710 + incomeRow.L8960 + incomeRow.L8871 + incomeRow.L8523 + incomeRow.L9281 + incomeRow.L8810 + incomeRow.L8811 + incomeRow.L8860
			+ incomeRow.L9180 + incomeRow.L8910 + incomeRow.L9060 + incomeRow.L9200 + incomeRow.L9220 + incomeRow.L9270;
			incomeRow.L9368 = incomeRow.L9270T + incomeRow.L9936;
			incomeRow.L9369 = incomeRow.L8299 - incomeRow.L9368;
			if ((int)incomeRow.L9369 == 0)
			{
				incomeRow.L9369N = 1;//negative is ok
			}
			else
				incomeRow.L9369N = incomeRow.L9369;

			incomeRow.L8299I = 0d;	//D term
			incomeRow.L8299K = incomeRow.L8299;	//K term
		}

		/// <summary>
		/// Fishing uses its own expense list. RIns is subtracted from the sum of Rboat, REng and
		/// RElec to give L8963, which is added to L9270T.
		/// </summary>
		void CalculateFishingNetIncome()
		{
			incomeRow.RTot = incomeRow.Rboat + incomeRow.REng + incomeRow.RElec;
			incomeRow.L8963 = incomeRow.RTot - incomeRow.RIns;
			incomeRow.L9270T = incomeRow.L9138 + incomeRow.L9062 + incomeRow.L9224 + incomeRow.L9136 + incomeRow.L8690 + incomeRow.L8710 + incomeRow.L8523 + incomeRow.L8760 + incomeRow.L9281 + incomeRow.L8810 + incomeRow.L9137 + incomeRow.L8860 + incomeRow.L9060 + incomeRow.L8963 + incomeRow.L9270;
			incomeRow.L9368 = incomeRow.L9270T + incomeRow.L9936;
			incomeRow.L9369 = incomeRow.L8299 - incomeRow.L9368;
			if ((int)incomeRow.L9369 == 0)
			{
				incomeRow.L9369N =	1;//negative is ok
			}
			else
				incomeRow.L9369N = incomeRow.L9369;
		}

		/// <summary>
		/// Checks the dates, recomputes the slot in a fixed order and returns a result string. If a
		/// date has the wrong length, it reports an error, blanks that date and returns an empty
		/// string before anything else is computed. Later steps depend on earlier ones: L9936 must
		/// be set before net income, L9281 from the vehicle step before net income, and Lj before
		/// the home-expense step.
		/// </summary>
		public override string ProcessForm()
		{
			//Part 1

			string s = GetString(incomeRow, MU.R(445211));
			// A date must be exactly eight characters or empty. A length of 7 or 9 stops
			// processing here.
			if (s.Length != 8 && s.Length != 0)
			{
				engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.DateNotValid);
				incomeRow.Fdate = "";
				return "";
			}

			string s1 = GetString(incomeRow, MU.R(445222));
			if (s1.Length != 8 && s1.Length != 0)
			{
				engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.DateNotValid);
				incomeRow.Tdate = "";
				return "";
			}

			//part 2
			if (IsBusiness || IsCommission)
			{
				// If a slot of one type has the other type's box checked, it gets an error and its
				// Part fields are reset to the values the constructor wrote for its type.
				if (IsChecked(incomeRow, MU.R(445233)))//if professional check then error
				{
					engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.UseT2125Professional);
					incomeRow.Part1 = MU.R(416);
					incomeRow.Part2 = MU.R(13985);
				}
			}
			else if (IsProfessional)
			{
				if (IsChecked(incomeRow, MU.R(445244)))
				{
					engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.UseT2125Business);
					incomeRow.Part2 = MU.R(416);
					incomeRow.Part1 = MU.R(13985);
				}
			}
			// A percentage over 100 is reported and reset to 0. Later, a percent of 0 means the
			// whole net income is kept.
			if (incomeRow.perc > 100)
			{
				engMgr.ReportError1(TaxEngineSeverity.ERROR, MSGID.InvaliPerValue, formTitle);
				incomeRow.perc = 0;
			}
			if (incomeRow.IsnameNull() || incomeRow.name.Length == 0)
			{
				incomeRow.UpdTrg = userInfo.SIN;//for autopaulate
				incomeRow.UpdTrg = 0;
			}
			// The name is rebuilt from the user record on every pass, so a value typed into this
			// field is replaced.
			incomeRow.name = GetString(userInfo, MU.R(438488)) + MU.R(118) + GetString(userInfo, MU.R(438507));
			//Part 4
			ccaRow.B51 = Sub(ccaRow.B31, ccaRow.B41);
			ccaRow.B52 = Sub(ccaRow.B32, ccaRow.B42);
			ccaRow.B53 = Sub(ccaRow.B33, ccaRow.B43);
			ccaRow.B54 = Sub(ccaRow.B34, ccaRow.B44);
			ccaRow.B55 = Sub(ccaRow.B35, ccaRow.B45);
			ccaRow.B56 = Sub(ccaRow.B36, ccaRow.B46);
			ccaRow.L9925 = ccaRow.B51 + ccaRow.B52 + ccaRow.B53 + ccaRow.B54 + ccaRow.B55 + ccaRow.B56;

			ccaRow.C51 = Sub(ccaRow.C31, ccaRow.C41);
			ccaRow.C52 = Sub(ccaRow.C32, ccaRow.C42);
			ccaRow.C53 = Sub(ccaRow.C33, ccaRow.C43);
			ccaRow.C54 = Sub(ccaRow.C34, ccaRow.C44);
			ccaRow.L9927 = ccaRow.C51 + ccaRow.C52 + ccaRow.C53 + ccaRow.C54;

			ccaRow.D51 = Sub(ccaRow.D31, ccaRow.D41);
			ccaRow.D52 = Sub(ccaRow.D32, ccaRow.D42);
			ccaRow.D53 = Sub(ccaRow.D33, ccaRow.D43);
			ccaRow.L9926 = ccaRow.D51 + ccaRow.D52 + ccaRow.D53;

			ccaRow.E51 = Sub(ccaRow.E31, ccaRow.E41);
			ccaRow.E52 = Sub(ccaRow.E32, ccaRow.E42);
			ccaRow.E53 = Sub(ccaRow.E33, ccaRow.E43);
			ccaRow.L9928 = ccaRow.E51 + ccaRow.E52 + ccaRow.E53;

			// One flag per entry of ccaClasses, recording that some slot has already taken that
			// class.
			bool[] classUsed = new bool[ccaClasses.Length];

			for (int i = 0; i < ccaClasses.Length; i++)
				classUsed[i] = false;

			// Each slot's class is matched against the list. The first slot that uses a class
			// takes it. A later slot with the same class is reported and has its class reset to 0,
			// so it contributes nothing. The rate, additions and dispositions for each slot are
			// cleared before matching, so a slot whose class is unmatched keeps a rate of 0 and no
			// additions or dispositions.
			for (int i = 1; i <= classCount; i++)
			{
				// A null, unreadable or zero class skips matching, and the slot keeps the zeros
				// written just below.
				double value = ToDouble(ccaRow[MU.R(23869) + i]);

				ccaRow[MU.R(430286) + i] = (double)0;
				ccaRow[MU.R(24589) + i] = (double)0;
				ccaRow[MU.R(430309) + i + MU.R(430304)] = (double)0;
				ccaRow[MU.R(430309) + i] = (double)0;

				if (Nzero(value))
				{
					for (int j = 0; j < ccaClasses.Length; j++)
					{
						// Example: slots 1 and 3 both hold class 8. Slot 1 marks class 8 as used
						// and gets additions, dispositions and a 20 percent rate, while slot 3
						// takes the duplicate branch.
						if (!classUsed[j] && value == ccaClasses[j])
						{
							classUsed[j] = true;
							SumAdditions(value, i);
							SumDispositions(value, i);
							ccaRow[MU.R(430286) + i] = percentForClass(value);
							break;
						}
						else if (classUsed[j] && value == ccaClasses[j])
						{
							engMgr.ReportError1(TaxEngineSeverity.ERROR, MSGID.CCA_CLASS_DUP, System.Convert.ToString(value));
							ccaRow[MU.R(23869) + i] = 0d;
							break;
						}
					}
				}
			}
			// The second pass computes each slot's balance and claim. Here a comes from the slot's
			// first amount column, b is the additions total, c the eligible-additions total and d
			// the dispositions total, all as filled by the first pass.
			for (int i = 1; i <= classCount; i++)
			{
				double a = ToDouble(ccaRow[MU.R(23874)+ i]);
				double b = ToDouble(ccaRow[MU.R(24589) + i]);
				double c = ToDouble(ccaRow[MU.R(430309) + i + MU.R(430304)]);
				double d = ToDouble(ccaRow[MU.R(430309) + i]);  //i.e E + F on the spreadsheet
				double co = a + b - d; //i.e. G
				double ch = d - b + c;//i.e. H
				// ch is floored at 0. For example, b = 200, c = 0 and d = 0 give -200, which is
				// stored as 0.
				if (ch < 0) ch = 0;
				ccaRow[MU.R(430314) + i] = co;
				ccaRow[MU.R(430329) + i + MU.R(430304)] = ch;
				// The factor applied to Sub(c, ch) is 0.5 by default, 2 1/3 for classes 43.1 and
				// 54, 1.5 for 55, and 1 for 43.2 and 53. The first test is not chained to the
				// others, but no class matches two of them.
				double perc = .5;
				double val = ToDouble(ccaRow[MU.R(23869) + i]);

				if (DblEqual(val, 43.1) || DblEqual(val, 54))
					perc = 2 + (1d/3);
				if (DblEqual(val,55))
					perc = 1.5;
				else if(DblEqual(val, 43.2) || DblEqual(val,53))
					perc = 1d;

				double l = DolMultiply(Sub(c, ch), perc);
				ccaRow[MU.R(430286) + i + MU.R(430304)] = l;

				// m is the additions left after dispositions and eligible additions. Half of m is
				// taken off the base unless the class is 52; for example, m = 200 gives n = 100.
				double m = Sub(b, d+c );

				double n = 0;

				if ( IsHalfAmountApplicable(i, m) )
					n = m / 2;

				ccaRow[MU.R(430324) + i] = n;
				// The claim base is Sub(co + l, n), and islc is that base times the class rate.
				// For example, a base of 1100 at class 8's 20 percent gives 220.
				ccaRow[MU.R(430329) + i] = Sub(co + l, n);

				double islc = ToDouble(ccaRow[MU.R(430329) + i]) * ToDouble(ccaRow[MU.R(430286) + i]) /100;

                if (!IsChecked(ccaRow, MU.R(20070))) //checkbox override
                {
					// Notifications are switched on only for this write and then restored to their
					// saved state, so only this update of the stored claim runs with them on.
					bool enbig = engMgr.EnableInMemDbNotification;
					engMgr.EnableInMemDbNotification = true;
					if (!DblEqual(ccaRow[MU.R(430334) + i], islc))
						ccaRow[MU.R(430334) + i] = islc;
					engMgr.EnableInMemDbNotification = enbig;
				}

				// With the override box checked, the entered claim is kept, but this cap still
				// lowers it to islc. An override can therefore only reduce a claim.
				if (islc < ToDouble(ccaRow[MU.R(430334) + i]))
					ccaRow[MU.R(430334) + i] = islc;

				// The slot's closing figure is co less the claim actually stored.
				ccaRow[MU.R(21404) + i] = ToDouble(ccaRow[MU.R(430314) + i]) - ToDouble(ccaRow[MU.R(430334) + i]);
			}

			// Sums every slot's stored claim, overridden claims included.
			double totval = 0;

			for (int i = 1; i <= classCount; i++)
				totval += ToDouble(ccaRow[MU.R(430334) + i]);

			// Without the total-override box, A9T is set to the sum under the same notification
			// handling as above. With the box checked, A9T is lowered to the sum only when the sum
			// is below A95. The else branch also runs when A9T already equals the sum.
			if (!IsChecked(ccaRow, MU.R(445255)) && !DblEqual(ccaRow.A9T, totval))
			{
				bool enbig = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				if (!DblEqual(ccaRow.A9T, totval))
					ccaRow.A9T = totval;
				engMgr.EnableInMemDbNotification = enbig;
			}
			else
			{
				if (DblLess(totval, ccaRow.A95))
					ccaRow.A9T = totval;
			}

			double d9919 = 0;
			// A fishing slot with an asset row adds each line's amount times its rate. For
			// example, Line41 = 5000 at Line51 = 10 gives Line61 = 500, and Line71 keeps the rest
			// through Sub. The combined amount joins A9T in L9936.
			if (fishingCcaRow != null)
			{
				if (IsFishing)
				{
					double d51 = fishingCcaRow.Line51 / 100d;
					double d52 = fishingCcaRow.Line52 / 100d;
					fishingCcaRow.Line61 = fishingCcaRow.Line41 * d51;
					fishingCcaRow.Line62 = fishingCcaRow.Line42 * d52;
					fishingCcaRow.Line6T = fishingCcaRow.Line61 + fishingCcaRow.Line62;
					fishingCcaRow.Line71 = Sub(fishingCcaRow.Line41, fishingCcaRow.Line61);
					fishingCcaRow.Line72 = Sub(fishingCcaRow.Line42, fishingCcaRow.Line62);
					d9919 = fishingCcaRow.Line6T;
				}
			}
			// L9936 must be set here, before the net-income step adds it to expenses.
			incomeRow.L9936 = ccaRow.A9T + d9919;
			// Gross income by type; each helper writes L8299 and the lines it depends on.
			if (IsBusiness || IsCommission)
			{
				CalculateBusinessIncome();
			}
			else if (IsProfessional)
			{
				CalculateProfessionalIncome();
			}
			else if (IsFishing)
			{
				CalculateFishingIncome();
			}

			CalculateVehicleExpenses();	//Part 5

			if (IsBusiness || IsCommission)
			{
				CalculateBusinessNetIncome();
			}
			else if (IsProfessional)
			{
				CalculateProfessionalNetIncome();
			}
			else if (IsFishing)
			{
				CalculateFishingNetIncome();
			}

			// The owner share is L9369 times perc over 100, or the whole amount when perc is 0.
			// For example, 40000 at 25 percent gives 10000.
			partnerRow.Lg = incomeRow.L9369;
			if (incomeRow.perc == 0)
				partnerRow.Lh = partnerRow.Lg;
			else
				partnerRow.Lh = partnerRow.Lg * incomeRow.perc / 100;

			partnerRow.Lh1 = partnerRow.Lh + partnerRow.L9974;
			partnerRow.LiT = partnerRow.Li1 + partnerRow.Li2 + partnerRow.Li3 + partnerRow.Li4 + partnerRow.Li5;
			partnerRow.L9943 = partnerRow.LiT;
			// Lj must be set before CalculateHomeExpenses, which caps home expenses by it.
			partnerRow.Lj = partnerRow.Lh1 - partnerRow.L9943;
			CalculateHomeExpenses();//Part 6

			// Net income after home expenses. This is the amount passed to the extra-income
			// schedule and tested to decide whether the slot is filed.
			partnerRow.L9946 = partnerRow.Lj - partnerRow.L9945;

			// Set before CalculateAdditionalIncome runs, then revised by the combined test below.
			if (NzeroDol(partnerRow.L9946) && ZeroDol(incomeRow.L8299))//abnormality 
				incomeRow.L8299N = 1;
			else
				incomeRow.L8299N = incomeRow.L8299;
			CalculateAdditionalIncome(partnerRow.L9946);

			if (ZeroDol(partnerRow.L9946) && NzeroDol(incomeRow.L8299))//abnormality 
				partnerRow.L9946N = 1;
			else
				partnerRow.L9946N = partnerRow.L9946;

			// Whenever either L8299 or L9946 is nonzero, the one that is zero in dollars gets 1 in
			// its N field instead of 0.
			if (!Zero(incomeRow.L8299) || !Zero(partnerRow.L9946))
			{
				if (ZeroDol(incomeRow.L8299))
					incomeRow.L8299N = 1;
				if (ZeroDol(partnerRow.L9946))
					partnerRow.L9946N = 1;
			}

			// Each type's field setter runs after the totals are final.
			if(IsBusiness)
				SetBusinessFields();
			else if (IsCommission)
				SetCommisionFields();
			else if(IsProfessional)
				SetProfessionalFields();
			else if (IsFishing)
				SetFishingFields();
            
			// Each of the five partners' shares is net income before the owner share, times that
			// partner's percent over 100. For example, 30 percent of 40000 is 12000.
			partnerRow.P1shr = incomeRow.L9369 * partnerRow.P1per / 100;
			partnerRow.P2shr = incomeRow.L9369 * partnerRow.P2per / 100;
			partnerRow.P3shr = incomeRow.L9369 * partnerRow.P3per / 100;
			partnerRow.P4shr = incomeRow.L9369 * partnerRow.P4per / 100;
			partnerRow.P5shr = incomeRow.L9369 * partnerRow.P5per / 100;

			return MU.R(6974);
		}

        /// <summary>
        /// Fills the extra-income schedule on the vehicle row from netIncome and the fiscal dates.
        /// Each of its two parts needs both dates at eight characters and its own checkbox;
        /// otherwise that part's lines are zeroed. Result is LineE + LineJ when either part ran,
        /// and just netIncome when neither did.
        /// </summary>
        private void CalculateAdditionalIncome(double netIncome)
		{
			string fdate = GetString(incomeRow, MU.R(445211));
			string tdate = GetString(incomeRow, MU.R(445222));
			vehicleRow.LineG = 0;
			vehicleRow.LineF = netIncome;

			// BN is set only when all three parts are non-null; otherwise it keeps its old value.
			if (!incomeRow.Isbn1Null())
				if (!incomeRow.Isbn2Null())
					if (!incomeRow.Isbn3Null())
						vehicleRow.BN = incomeRow.bn1 + incomeRow.bn2 + incomeRow.bn3;

			bool nres = false;
			// A value of -1 marks the day counts as not computed. They stay -1 unless both dates
			// parse into valid dates.
			vehicleRow.DayY1 = vehicleRow.DayY2 = -1;

			if (fdate.Length == 8)
			{
				if (tdate.Length == 8)
				{
					if (IsChecked(vehicleRow, MU.R(440581)))
					{
						int fyear = -1;
						int fmonth = -1;
						int fday = -1;
						int tyear = -1;
						int tmonth = -1;
						int tday = -1;

						try
						{
							// Dates are read as a four-digit year, a two-digit month and a
							// two-digit day. A non-digit character or an impossible date throws,
							// and the catch leaves LineG at 0 and both day counts at -1.
							fyear = Convert.ToInt32(fdate.Substring(0, 4));
							fmonth = Convert.ToInt32(fdate.Substring(4, 2));
							fday = Convert.ToInt32(fdate.Substring(6, 2));
							tyear = Convert.ToInt32(tdate.Substring(0, 4));
							tmonth = Convert.ToInt32(tdate.Substring(4, 2));
							tday = Convert.ToInt32(tdate.Substring(6, 2));

							DateTime fiscalDate = new DateTime(fyear, fmonth, fday);
							DateTime term = new DateTime(tyear, tmonth, tday);
							DateTime end = new DateTime(2021, 12, 31);
							// Both counts include the start day, so a period whose start and end
							// fall on the same day counts as 1.
							vehicleRow.DayY1 = (int)(end - fiscalDate).TotalDays + 1;
							vehicleRow.DayY2 = (int)(term - fiscalDate).TotalDays + 1;

							// When the period ends before the fixed year-end, LineG is net income
							// times the days from the period end to the year-end, over the days in
							// the period, floored at 0. For example, a 200-day period ending 100
							// days before the year-end gives a factor of 100 / 200 = 0.5, which
							// DolMultiply applies to net income.
							if (term < end)
							{
								int days = TaxFormProcessor.NumberOfDaysInYear;
								days = (int)(term - fiscalDate).TotalDays + 1;
								TimeSpan ts = end - term;
								
								// The int cast drops any fraction of a day before the division.
								double dd = (double)(int)ts.TotalDays / (double)days;

								vehicleRow.LineG = DolMultiply(netIncome, dd);

								if (vehicleRow.LineG < 0)
									vehicleRow.LineG = 0;
							}

							// A period that reaches the year-end clears LineI; otherwise LineI
							// keeps its entered value.
							if (term >= end)
								vehicleRow.LineI = 0;

						}
						catch (Exception)
						{
						}

						// LineJ is LineG plus netIncome, less LineI.
						vehicleRow.LineF = netIncome;
						vehicleRow.LineH = vehicleRow.LineG + vehicleRow.LineF;
						vehicleRow.LineJ = vehicleRow.LineH - vehicleRow.LineI;
						nres = true;
					}
					else
					{
						vehicleRow.LineI = 0;
						vehicleRow.LineF = 0;
						vehicleRow.LineH = 0;
						vehicleRow.LineJ = 0;
					}
				}
				else
				{
					vehicleRow.LineI = 0;
					vehicleRow.LineF = 0;
					vehicleRow.LineH = 0;
					vehicleRow.LineJ = 0;
				}
			} else
			{
				vehicleRow.LineI = 0;
				vehicleRow.LineF = 0;
				vehicleRow.LineH = 0;
				vehicleRow.LineJ = 0;
			}

			// The second part needs only its checkbox and both dates. LineC is LineA + LineB, and
			// LineE is LineC less LineD.
			if (fdate.Length == 8)
			{
				if (tdate.Length == 8)
				{
					if (IsChecked(vehicleRow, MU.R(445270)))
					{
						
						vehicleRow.LineC = vehicleRow.LineA + vehicleRow.LineB;
						vehicleRow.LineE = vehicleRow.LineC - vehicleRow.LineD;
						nres = true;
					}
					else
					{
						vehicleRow.LineC = 0;
						vehicleRow.LineE = 0;
					}
				}
				else
				{
					vehicleRow.LineC = 0;
					vehicleRow.LineE = 0;
				}
			}

			if (fdate.Length != 8)
			{
				vehicleRow.LineC = 0;
				vehicleRow.LineE = 0;
			}

			// nres stays false when neither checkbox part ran, and Result is then just netIncome.
			vehicleRow.Result = vehicleRow.LineE + vehicleRow.LineJ;

			if (!nres)
				vehicleRow.Result = netIncome;			
		}

		/// <summary>
		/// True only when IC has six characters and both dates have eight.
		/// </summary>
		bool HasIdentification()
		{
			if (incomeRow.IC.Length == 6)
				if (incomeRow.Fdate.Length == 8)
					if (incomeRow.Tdate.Length == 8)
						return true;

			return false;
		}

		/// <summary>
		/// Returns 2 for business or commission, 3 for professional and 4 for fishing. It returns 0
		/// when both L8299 and L9946 are zero in dollars, or when the slot is in no range.
		/// </summary>
		int ActivityCode
		{
			get {
                if (IsBusiness || IsCommission)
                {
                    if (!ZeroDol(incomeRow.L8299) || !ZeroDol(partnerRow.L9946))
                        return 2;
                }
                else if (IsProfessional)
                {
                    if (!ZeroDol(incomeRow.L8299) || !ZeroDol(partnerRow.L9946))
                        return 3;
                }
                else if (IsFishing)
				{
					if (!ZeroDol(incomeRow.L8299) || !ZeroDol(partnerRow.L9946))
						return 4;
				}
				return 0;
			}
		}

		/// <summary>
		/// A slot has filing records only when ActivityCode is nonzero.
		/// </summary>
		public override bool HasSFDRecords
		{
			get {
				return ActivityCode != 0;
			}
		}

		/// <summary>
		/// Collects filing errors for a slot that has income. If slip income exists but every
		/// identifying field is blank, only the not-filled messages are returned. Otherwise each
		/// field check adds its own message, and all messages are returned together.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection NetfileErrors
		{
			get {
				System.Collections.Specialized.StringCollection colOfErrors = new System.Collections.Specialized.StringCollection();

				if (ActivityCode == 0)
					return colOfErrors;

                // This branch needs slip income on OInc1 or OIncP1, with the dates, code, name and
                // address all blank or missing.
                if ((Nzero(incomeRow.OInc1) || Nzero(incomeRow.OIncP1)) && (incomeRow.IsFdateNull() || incomeRow.Fdate.Length != 8) && (incomeRow.IsTdateNull() || incomeRow.Tdate.Length != 8) && (incomeRow.IsICNull() || incomeRow.IC.Length == 0) && (incomeRow.IsBnameNull() || incomeRow.Bname.Length == 0) && (incomeRow.IsBaddrNull() || incomeRow.Baddr.Length == 0))
                {
                    string type = MU.R(23527);
                    string incRow = MU.R(13570);
                    if (row == COMMISSION)
                    {
                        type = MU.R(28802);
                        incRow = MU.R(13603);
                    }
                    else if (row == PROFESSIONAL)
                        incRow = MU.R(13581);

                    // Slot 0 with a T3 amount gets the T3 message instead of the general one.
                    if (row == BUSINESS && Nzero(GetMultiValue(engMgr.DataCache.UserT3, MU.R(3539))))
                        colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.BusFormNotFilled_T3, formTitle));
                    else
                        colOfErrors.Add(TaxEngineNLS.ErrorMessage3(MSGID.BusFormNotFilled, formTitle, type, incRow));

                    if (row == COMMISSION)
                    {
                        // Applies to the commission slot only, when the user is 60 or older and
                        // the UserT4AP amount is zero.
                        if (UserAge() >= 60)
                        {
                            if (Zero(GetMultiValue(engMgr.DataCache.UserT4AP, MU.R(3515))) && row == COMMISSION)
                                colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.BusFormNotFilledT4AP, formTitle));
                        }
                    }
                    return colOfErrors;
                }
                // The three parts are joined, and a nonblank result must be exactly 15 characters
                // long.
                string sin = GetString(incomeRow, MU.R(445281)) + GetString(incomeRow, MU.R(445288)) + GetString(incomeRow, MU.R(445295));
				if (sin.Length != 0)
					if (sin.Length != 15)
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.InvalidBN, formTitle));

				// FiscalDateCheck receives the two dates, the final-year box and the title, and
				// adds its own messages.
				FiscalDateCheck(colOfErrors, GetString(incomeRow, MU.R(445211)), GetString(incomeRow, MU.R(445222)), IsChecked(incomeRow, MU.R(440616)), formTitle);

				string naics = GetString(incomeRow, MU.R(440690));
				bool res = IsValidIndustryCode(naics);

                // Runs only when no error has been collected yet. The year is read from the first
                // four characters of the end date, and Substring throws on a shorter string. A
                // period ending outside the fixed tax year needs the vehicle-row checkbox that the
                // extra-income schedule also tests.
                if (colOfErrors.Count == 0)
                {
                    if (Convert.ToInt32(GetString(incomeRow, MU.R(445222)).Substring(0, 4)) != 2021)
                    {
                        if (!IsChecked(vehicleRow, MU.R(440581)))
                        {
                            colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.EndFisNotDec31NoT1139, formTitle));
                        }
                    }
                }

                if (naics.Length == 0 || !res)
                    colOfErrors.Add(TaxEngineNLS.ErrorMessage2(MSGID.NAICS_Not_Valid, formTitle, naics));

				// Name and address checks are skipped for titles that begin with one particular
				// prefix. The address check stops at the first failure: first a missing street or
				// a postal code that is not six characters, then the postal format, then the match
				// with the province.
				if (!formTitle.StartsWith(MU.R(445302)))
                {
                    string postalCode = GetString(incomeRow, MU.R(437545));
                    if (MakeValidName(GetString(incomeRow, MU.R(445313))).Length == 0)
                        colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SFDBusinessNameMissing, formTitle));
                    if (GetString(incomeRow, MU.R(437534)).Length == 0 || GetString(incomeRow, MU.R(437545)).Length != 6)
                        colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SFDAddressMissing, formTitle));
                    else if (!TaxFormProcessor.ValidPostalCode(postalCode))
					    colOfErrors.Add(TaxEngineNLS.ErrorMessage2(MSGID.SFDInvalidPostalCode, formTitle, postalCode));
                    else if (!ValidPCForProv(postalCode))
                        colOfErrors.Add(TaxEngineNLS.ErrorMessage3(MSGID.SFDInvalidPCForProv, formTitle, postalCode, engMgr.ProvSymbol));
                }

                string part = GetString(incomeRow, MU.R(445324)).Trim();
				if (part.Length != 0)
				{
					int val = 0;
					// The partnership number must be nine characters that parse as an int;
					// 123456789 passes and 12345678A does not.
					if (!(part.Length == 9 && int.TryParse(part, out val)))
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNumberError, formTitle));
				}

				part = GetString(incomeRow, MU.R(445331)).Trim();
				if (part.Length != 0)
				{
					// The tax shelter number must be eight characters long and pass
					// ValidPartNumber.
					if (!(part.Length == 8 && TaxFormProcessor.ValidPartNumber(part)))
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.TaxShelterNumberError, formTitle));
				}

				double asperc = 0;

				// Checks the five partner slots. Giving the first name without the second is an
				// error. So is a whole percent of 100 or more, or a whole percent of 0 when either
				// name is present. For example, 0.5 percent truncates to 0, so a named partner
				// with 0.5 is flagged.
				for (int i = 1; i <= 5; i++)
				{
					string index = System.Convert.ToString(i);
					string in1 = MU.R(427845) + index + MU.R(444326);
					string in2 = MU.R(427845) + index + MU.R(21292);

					if (!partnerRow.IsNull(in1))
						if (partnerRow[in1].ToString().Length != 0)
							if (partnerRow.IsNull(in2) || partnerRow[in2].ToString().Length == 0)
								colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNameError, formTitle));

					double perc = ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]);
					asperc += perc;
					int wholePercent = (int)perc;

					if (wholePercent >= 100 || (wholePercent == 0 && !((partnerRow.IsNull(in1) || partnerRow[in1].ToString().Length == 0) && (partnerRow.IsNull(in2) || partnerRow[in2].ToString().Length == 0))))
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartPercError, formTitle));


				}
				// Partner percentages without an owner percentage are an error. The owner's
				// percent is then added, and a total over 100 is reported; for example, partners
				// at 40 and 30 with an owner at 35 give 105.
				if (DblGreater(asperc, 0))
				{
					if (DblEqual(incomeRow.perc, 0))
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.TPPercIsMissing, formTitle));
				}
				asperc += incomeRow.perc;

				if (asperc > 100)
					colOfErrors.Add( TaxEngineNLS.ErrorMessage2(MSGID.TotPercError, formTitle, string.Format(MU.R(6146), asperc)));

				if (IsBusiness || IsCommission)
				{
					// Closing inventory above the opening-plus-purchases total is an error.
					if (incomeRow.L8500 > incomeRow.L8450T)
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.ClosInvNoOpenInv, formTitle));
				}

				// Use above the total is reported here, even though the vehicle calculation caps
				// the fraction at 1.
				if (Nzero(vehicleRow.La21))
					if (vehicleRow.La11 > vehicleRow.La21)
					{
						colOfErrors.Add(TaxEngineNLS.ErrorMessage1(MSGID.T2125ChartA, formTitle));
					}

				return colOfErrors;
			}
		}

		/// <summary>
		/// Delegates to the overload that takes the stream, the segment count and the next id.
		/// </summary>
		public override int GenerateNetfileSFD(StreamWriter outStream, bool isForMRQ, int segCount, int nextSFDId)
		{
			return GenerateNetfileSFD(outStream,segCount, nextSFDId);
		}

		/// <summary>
		/// Builds the business activity element from the income and partner rows. Each optional
		/// field is set only when its value has the length or form checked below, and each
		/// Specified flag is set together with its value.
		/// </summary>
		ZenleRex.TaxEngine2021.CRAXML.BusinessActivityDataType CreateBusinessActivityData()
		{
			ZenleRex.TaxEngine2021.CRAXML.BusinessActivityDataType businessActivityDataType = new ZenleRex.TaxEngine2021.CRAXML.BusinessActivityDataType();

			// The business number is sent only when its three parts join to exactly 15 characters.
			string s = GetString(incomeRow, MU.R(445281)) + GetString(incomeRow, MU.R(445288)) + GetString(incomeRow, MU.R(445295));
			if (s.Length != 0)
				if (s.Length == 15)
					businessActivityDataType.BusinessNumber = s;

			businessActivityDataType.NAICSCode = incomeRow.IC;

			// Only commission slots send an accounting method, and a value matching neither
			// keyword leaves it unset.
			if(IsCommission)
				if (!incomeRow.IsAccMethodNull())
				{
					if (incomeRow.AccMethod.Equals(MU.R(445347)))
						businessActivityDataType.AccountingMethodCode = AccountingMethodCode.Item1;
					else if (incomeRow.AccMethod.Equals(MU.R(444229)))
						businessActivityDataType.AccountingMethodCode = AccountingMethodCode.Item2;
				}

			s = GetString(incomeRow, MU.R(445324));
			if (s.Length == 9)
				businessActivityDataType.PartnershipNumber = s;

			s = GetString(incomeRow, MU.R(445331));
			if (s.Length == 8)
				businessActivityDataType.TaxShelterNumber = s;

			businessActivityDataType.FiscalPeriodStartDate = ToXmlDate(incomeRow.Fdate);

			businessActivityDataType.FiscalPeriodEndDate = ToXmlDate(incomeRow.Tdate);

			// The name is cleaned by MakeValidName and cut to 30 characters; an empty result sends
			// no name element.
			s = MakeValidName(GetString(incomeRow, MU.R(445313)));
			if (s.Length > 30)
				s = s.Substring(0, 30);
			if (s.Length != 0)
			{
				businessActivityDataType.BusinessName = new BusinessName();
				businessActivityDataType.BusinessName.Value = s;
			}

            // The street and, when present, the city field are joined by a separator and then cut
            // to 30 characters. The address is sent only with a six-character postal code.
            s = MakeValidAddress(GetString(incomeRow, MU.R(437534)));

			if (!incomeRow.IscityProvNull())
			{
				if (incomeRow.cityProv.Length != 0)
					s += MU.R(256) + incomeRow.cityProv;
			}

			string postalCode = GetString(incomeRow, MU.R(437545));
			if (s.Length != 0)
			{
				if (postalCode.Length == 6)
				{
					if (s.Length > 30)
						s = s.Substring(0, 30);
					businessActivityDataType.BusinessAddress = new BusinessAddressType();

					businessActivityDataType.BusinessAddress.AddressPostalCode = postalCode;

					businessActivityDataType.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
					businessActivityDataType.BusinessAddress.BusinessAddressStreetText.Value = s;
				}
			}

			// A checked box gives the first indicator value. Otherwise a Last value matching the
			// keyword gives the second, and any other value sends no indicator.
			if (IsChecked(incomeRow, MU.R(440616)))
			{
				businessActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
				businessActivityDataType.FinalBusinessYearIndicatorSpecified = true;
			}
			else if (!incomeRow.IsLastNull())
			{
				if (incomeRow.Last.Equals(MU.R(445354)))
				{
					businessActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
					businessActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
			}



			// The ownership percent is sent as hundredths, padded on the left to four characters:
			// 25 becomes 2500, and 5.5 becomes 550 padded to four. A value of 100 gives 10000,
			// which has five characters and is not sent.
			if (Nzero(incomeRow.perc))
			{
				string perc = System.Convert.ToString((int)(incomeRow.perc * 100d));

				while (perc.Length < 4)
					perc = MU.R(102) + perc;

				if (perc.Length == 4)
				{
					businessActivityDataType.BusinessOwnershipPercent = perc;
					businessActivityDataType.BusinessOwnershipPercentSpecified = true;
				}
			}

			// The page count is sent only when it parses as a nonzero int. The web-income percent
			// is then clamped to 100, truncated and padded to three characters, so 12.7 becomes 12
			// padded.
			int num = 0;

			if (!incomeRow.IsWbCNull())
			{
				if (incomeRow.WbC.Length != 0)
				{
					if (int.TryParse(incomeRow.WbC, out num))
					{
						if (num != 0)
						{
							businessActivityDataType.IncomeEarnedWebPageCount = incomeRow.WbC;
							
							double perc = 0;
							if (!incomeRow.IsWbPercNull())
							{
								if (incomeRow.WbPerc.Length > 0)
								{
									if (double.TryParse(incomeRow.WbPerc, out perc))
									{
										if (perc > 0)
										{
											if (perc > 100)
												perc = 100;

											string intPercStr = Convert.ToString((int)perc);
											while (intPercStr.Length < 3)
												intPercStr = MU.R(102) + intPercStr;
											businessActivityDataType.InternetGrossIncomePercentage = intPercStr;
											businessActivityDataType.InternetGrossIncomePercentageSpecified = true;
										}
									}
								}
							}
						}
					}
				}
			}

			// Web addresses longer than five characters are counted first, so the array has
			// exactly that many entries, and a second pass fills it in order. A blank or short
			// entry is skipped without leaving a gap. In this builder, addresses are sent whatever
			// the page count is.
			num = 0;
			if (!incomeRow.IsWbSt1Null())
				if (incomeRow.WbSt1.Length > 5)
					num++;
			if (!incomeRow.IsWbSt2Null())
				if (incomeRow.WbSt2.Length > 5)
					num++;
			if (!incomeRow.IsWbSt3Null())
				if (incomeRow.WbSt3.Length > 5)
					num++;
			if (!incomeRow.IsWbSt4Null())
				if (incomeRow.WbSt4.Length > 5)
					num++;
			if (!incomeRow.IsWbSt5Null())
				if (incomeRow.WbSt5.Length > 5)
					num++;

			businessActivityDataType.WebPageAddressText = new WebPageAddressText[num];

			num = 0;
			if (!incomeRow.IsWbSt1Null())
				if (incomeRow.WbSt1.Length > 5)
				{
					businessActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
					businessActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt1;
					num++;
				}
			if (!incomeRow.IsWbSt2Null())
				if (incomeRow.WbSt2.Length > 5)
				{
					businessActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
					businessActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt2;
					num++;
				}

			if (!incomeRow.IsWbSt3Null())
				if (incomeRow.WbSt3.Length > 5)
				{
					businessActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
					businessActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt3;
					num++;
				}

			if (!incomeRow.IsWbSt4Null())
				if (incomeRow.WbSt4.Length > 5)
				{
					businessActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
					businessActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt4;
					num++;
				}

			if (!incomeRow.IsWbSt5Null())
				if (incomeRow.WbSt5.Length > 5)
				{
					businessActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
					businessActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt5;
				}

			// Partners with either name are counted, then built in the same order. A partner with
			// both names empty is skipped in both passes, so z never runs past the array.
			num = 0;

			for (int i = 1; i <= 5; i++)
			{
				string index = System.Convert.ToString(i);
				string nam1 = MU.R(427845) + index + MU.R(444326);
				string nam2 = MU.R(427845) + index + MU.R(21292);

				if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
					if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
						continue;

				num++;
			}

			if (num != 0)
			{
				businessActivityDataType.PartnerCoOwnerData = new PartnerCoOwnerDataType[num];
				int z = 0;
				for (int i = 1; i <= 5; i++)
				{
					string index = System.Convert.ToString(i);
					string nam1 = MU.R(427845) + index + MU.R(444326);
					string nam2 = MU.R(427845) + index + MU.R(21292);

					if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
						if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
							continue;

					PartnerCoOwnerDataType partnerCoOwnerDataType = new PartnerCoOwnerDataType();
					businessActivityDataType.PartnerCoOwnerData[z++] = partnerCoOwnerDataType;

					if(!partnerRow.IsNull(nam1))
						if (partnerRow[nam1].ToString().Length != 0)
						{
							partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.GivenName = new GivenName1();
							partnerCoOwnerDataType.PartnerName.GivenName.Value = MaxStrSize(partnerRow[nam1].ToString(), 30);
						}

					if (!partnerRow.IsNull(nam2))
						if (partnerRow[nam2].ToString().Length != 0)
						{
							if (partnerCoOwnerDataType.PartnerName == null)
								partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.FamilyName = new FamilyName1();
							partnerCoOwnerDataType.PartnerName.FamilyName.Value = MaxStrSize(partnerRow[nam2].ToString(), 30);
						}

					// The percent is multiplied by 10000, truncated and padded to six characters:
					// 12.5 gives 125000, and 0.5 gives 5000 padded to six. A zero percent sends no
					// percent field.
					int val = (int)(ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]) * 10000d);

                    if (val != 0)
                    {
						string aintStr = System.Convert.ToString(val);
						while (aintStr.Length < 6)
							aintStr = MU.R(102) + aintStr;
						partnerCoOwnerDataType.PartnerBusinessOwnershipPercent = aintStr;
                    }
				}
			}
			return businessActivityDataType;
		}

		/// <summary>
		/// Builds the professional activity element with the business builder's rules, with four
		/// differences. Any nonblank business number up to 15 characters is sent. No accounting
		/// method is set. The address has no city part. Web addresses are sent only when the page
		/// count is a nonzero number.
		/// </summary>
		private ZenleRex.TaxEngine2021.CRAXML.ProfessionalActivityDataType CreateProfessionalActivityData()
		{
			ZenleRex.TaxEngine2021.CRAXML.ProfessionalActivityDataType professionalActivityDataType = new ZenleRex.TaxEngine2021.CRAXML.ProfessionalActivityDataType();

			string s = GetString(incomeRow, MU.R(445281)) + GetString(incomeRow, MU.R(445288)) + GetString(incomeRow, MU.R(445295));
			if (s.Length != 0)
				if (s.Length <= 15)
					professionalActivityDataType.BusinessNumber = s;

			professionalActivityDataType.NAICSCode = incomeRow.IC;

			s = GetString(incomeRow, MU.R(445324));
			if (s.Length == 9)
				professionalActivityDataType.PartnershipNumber = s;

			s = GetString(incomeRow, MU.R(445331));
			if (s.Length == 8)
				professionalActivityDataType.TaxShelterNumber = s;

			professionalActivityDataType.FiscalPeriodStartDate = ToXmlDate(incomeRow.Fdate);

			professionalActivityDataType.FiscalPeriodEndDate = ToXmlDate(incomeRow.Tdate);

			s = MakeValidName(GetString(incomeRow, MU.R(445313)));
			if (s.Length > 30)
				s = s.Substring(0, 30);
			if (s.Length != 0)
			{
				professionalActivityDataType.BusinessName = new BusinessName();
				professionalActivityDataType.BusinessName.Value = s;
			}

            s = MakeValidAddress(GetString(incomeRow, MU.R(437534)));
			string postalCode = GetString(incomeRow, MU.R(437545));
			if (s.Length != 0)
			{
				if (postalCode.Length == 6)
				{
					if (s.Length > 30)
						s = s.Substring(0, 30);
					professionalActivityDataType.BusinessAddress = new BusinessAddressType();

					professionalActivityDataType.BusinessAddress.AddressPostalCode = postalCode;

					professionalActivityDataType.BusinessAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
					professionalActivityDataType.BusinessAddress.BusinessAddressStreetText.Value = s;
				}
			}

			if (IsChecked(incomeRow, MU.R(440616)))
			{
				professionalActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
				professionalActivityDataType.FinalBusinessYearIndicatorSpecified = true;
			}
			else if (!incomeRow.IsLastNull())
			{
				if (incomeRow.Last.Equals(MU.R(445354)))
				{
					professionalActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
					professionalActivityDataType.FinalBusinessYearIndicatorSpecified =true;
				}
			}

			if (Nzero(incomeRow.perc))
			{
				string perc = System.Convert.ToString((int)(incomeRow.perc * 100d));

				while (perc.Length < 4)
					perc = MU.R(102) + perc;

				if (perc.Length == 4)
				{
					professionalActivityDataType.BusinessOwnershipPercent = perc;
					professionalActivityDataType.BusinessOwnershipPercentSpecified = true;
				}
			}

			if (!incomeRow.IsWbCNull())
			{
				int num = 0;
				if (incomeRow.WbC.Length != 0)
				{
					if (int.TryParse(incomeRow.WbC, out num))
					{
						if (num != 0)
						{
							professionalActivityDataType.IncomeEarnedWebPageCount = incomeRow.WbC;

							double perc = 0;
							if (!incomeRow.IsWbPercNull())
							{
								if (incomeRow.WbPerc.Length > 0)
								{
									if (double.TryParse(incomeRow.WbPerc, out perc))
									{
										if (perc > 0)
										{
											if (perc > 100)
												perc = 100;

											string intPercStr = Convert.ToString((int)perc);
											while (intPercStr.Length < 3)
												intPercStr = MU.R(102) + intPercStr;
											professionalActivityDataType.InternetGrossIncomePercentage = intPercStr;
											professionalActivityDataType.InternetGrossIncomePercentageSpecified = true;
										}
									}
								}
							}

							num = 0;
							if (!incomeRow.IsWbSt1Null())
								if (incomeRow.WbSt1.Length > 5)
									num++;
							if (!incomeRow.IsWbSt2Null())
								if (incomeRow.WbSt2.Length > 5)
									num++;
							if (!incomeRow.IsWbSt3Null())
								if (incomeRow.WbSt3.Length > 5)
									num++;
							if (!incomeRow.IsWbSt4Null())
								if (incomeRow.WbSt4.Length > 5)
									num++;
							if (!incomeRow.IsWbSt5Null())
								if (incomeRow.WbSt5.Length > 5)
									num++;


							professionalActivityDataType.WebPageAddressText = new WebPageAddressText[num];

							num = 0;
							if (!incomeRow.IsWbSt1Null())
								if (incomeRow.WbSt1.Length > 5)
								{
									professionalActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									professionalActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt1;
									num++;
								}
							if (!incomeRow.IsWbSt2Null())
								if (incomeRow.WbSt2.Length > 5)
								{
									professionalActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									professionalActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt2;
									num++;
								}

							if (!incomeRow.IsWbSt3Null())
								if (incomeRow.WbSt3.Length > 5)
								{
									professionalActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									professionalActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt3;
									num++;
								}

							if (!incomeRow.IsWbSt4Null())
								if (incomeRow.WbSt4.Length > 5)
								{
									professionalActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									professionalActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt4;
									num++;
								}

							if (!incomeRow.IsWbSt5Null())
								if (incomeRow.WbSt5.Length > 5)
								{
									professionalActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									professionalActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt5;
								}

						}
					}
				}
			}

			int partnerCount = 0;

			for (int i = 1; i <= 5; i++)
			{
				string index = System.Convert.ToString(i);
				string nam1 = MU.R(427845) + index + MU.R(444326);
				string nam2 = MU.R(427845) + index + MU.R(21292);

				if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
					if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
						continue;

				partnerCount++;
			}

			if (partnerCount != 0)
			{
				professionalActivityDataType.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
				int z = 0;
				for (int i = 1; i <= 5; i++)
				{
					string index = System.Convert.ToString(i);
					string nam1 = MU.R(427845) + index + MU.R(444326);
					string nam2 = MU.R(427845) + index + MU.R(21292);

					if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
						if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
							continue;

					PartnerCoOwnerDataType partnerCoOwnerDataType = new PartnerCoOwnerDataType();
					professionalActivityDataType.PartnerCoOwnerData[z++] = partnerCoOwnerDataType;

					if (!partnerRow.IsNull(nam1))
						if (partnerRow[nam1].ToString().Length != 0)
						{
							partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.GivenName = new GivenName1();
							partnerCoOwnerDataType.PartnerName.GivenName.Value = MaxStrSize(partnerRow[nam1].ToString(), 30);
						}

					if (!partnerRow.IsNull(nam2))
						if (partnerRow[nam2].ToString().Length != 0)
						{
							if (partnerCoOwnerDataType.PartnerName == null)
								partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.FamilyName = new FamilyName1();
							partnerCoOwnerDataType.PartnerName.FamilyName.Value = MaxStrSize(partnerRow[nam2].ToString(), 30);
						}

					int val = (int)(ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]) * 10000d);

                    if (val != 0)
                    {
						string aintStr = System.Convert.ToString(val);
						while (aintStr.Length < 6)
							aintStr = MU.R(102) + aintStr;

						partnerCoOwnerDataType.PartnerBusinessOwnershipPercent = aintStr;
                    }
				}
			}

			return professionalActivityDataType;
		}

		/// <summary>
		/// Builds the fishing element. The business number needs exactly 15 characters. A missing
		/// accounting method defaults to the second code, and any value other than the keyword
		/// becomes the first code. The name field fills the boat name, and no business address is
		/// built.
		/// </summary>
		private ZenleRex.TaxEngine2021.CRAXML.FishingActivityDataType CreateFishingActivityData()
		{
			ZenleRex.TaxEngine2021.CRAXML.FishingActivityDataType fishingActivityDataType = new ZenleRex.TaxEngine2021.CRAXML.FishingActivityDataType();

			string s = GetString(incomeRow, MU.R(445281)) + GetString(incomeRow, MU.R(445288)) + GetString(incomeRow, MU.R(445295));
			if (s.Length == 15)
				fishingActivityDataType.BusinessNumber = s;

			fishingActivityDataType.NAICSCode = incomeRow.IC;

			if (!incomeRow.IsAccMethodNull())
			{
				if (incomeRow.AccMethod.Equals(MU.R(444229)))
					fishingActivityDataType.AccountingMethodCode = ZenleRex.TaxEngine2021.CRAXML.AccountingMethodCode.Item2;
				else
					fishingActivityDataType.AccountingMethodCode = ZenleRex.TaxEngine2021.CRAXML.AccountingMethodCode.Item1;
			}
			else
			{
				fishingActivityDataType.AccountingMethodCode = ZenleRex.TaxEngine2021.CRAXML.AccountingMethodCode.Item2;
			}

			s = GetString(incomeRow, MU.R(445324));
			if (s.Length == 9)
				fishingActivityDataType.PartnershipNumber = s;

			s = GetString(incomeRow, MU.R(445331));
			if (s.Length == 8)
				fishingActivityDataType.TaxShelterNumber = s;

			fishingActivityDataType.FiscalPeriodStartDate = ToXmlDate(incomeRow.Fdate);

			fishingActivityDataType.FiscalPeriodEndDate = ToXmlDate(incomeRow.Tdate);

			s = MakeValidName(GetString(incomeRow, MU.R(445313)));
			if (s.Length > 30)
				s = s.Substring(0, 30);
			if (s.Length != 0)
			{
				fishingActivityDataType.BoatName = new ZenleRex.TaxEngine2021.CRAXML.BoatName();
				fishingActivityDataType.BoatName.Value = s;
			}

			if (IsChecked(incomeRow, MU.R(440616)))
			{
				fishingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
				fishingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
			}
			else if (!incomeRow.IsLastNull())
			{
				if (incomeRow.Last.Equals(MU.R(445354)))
				{
					fishingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item2;
					fishingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
				}
			}

			if (Nzero(incomeRow.perc))
			{
				string perc = System.Convert.ToString((int)(incomeRow.perc * 100d));

				while (perc.Length < 4)
					perc = MU.R(102) + perc;

				if (perc.Length == 4)
				{
					fishingActivityDataType.BusinessOwnershipPercent = perc;
					fishingActivityDataType.BusinessOwnershipPercentSpecified = true;
				}
			}

			if (!incomeRow.IsWbCNull())
			{
				int num = 0;
				if (incomeRow.WbC.Length != 0)
				{
					if (int.TryParse(incomeRow.WbC, out num))
					{
						if (num != 0)
						{
							fishingActivityDataType.IncomeEarnedWebPageCount = incomeRow.WbC;

							double perc = 0;
							if (!incomeRow.IsWbPercNull())
							{
								if (incomeRow.WbPerc.Length > 0)
								{
									if (double.TryParse(incomeRow.WbPerc, out perc))
									{
										if (perc > 0)
										{
											if (perc > 100)
												perc = 100;

											string intPercStr = Convert.ToString((int)perc);
											while (intPercStr.Length < 3)
												intPercStr = MU.R(102) + intPercStr;
											fishingActivityDataType.InternetGrossIncomePercentage = intPercStr;
											fishingActivityDataType.InternetGrossIncomePercentageSpecified = true;
										}
									}
								}
							}

							num = 0;
							if (!incomeRow.IsWbSt1Null())
								if (incomeRow.WbSt1.Length > 5)
									num++;
							if (!incomeRow.IsWbSt2Null())
								if (incomeRow.WbSt2.Length > 5)
									num++;
							if (!incomeRow.IsWbSt3Null())
								if (incomeRow.WbSt3.Length > 5)
									num++;
							if (!incomeRow.IsWbSt4Null())
								if (incomeRow.WbSt4.Length > 5)
									num++;
							if (!incomeRow.IsWbSt5Null())
								if (incomeRow.WbSt5.Length > 5)
									num++;


							fishingActivityDataType.WebPageAddressText = new WebPageAddressText[num];

							num = 0;
							if (!incomeRow.IsWbSt1Null())
								if (incomeRow.WbSt1.Length > 5)
								{
									fishingActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									fishingActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt1;
									num++;
								}
							if (!incomeRow.IsWbSt2Null())
								if (incomeRow.WbSt2.Length > 5)
								{
									fishingActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									fishingActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt2;
									num++;
								}

							if (!incomeRow.IsWbSt3Null())
								if (incomeRow.WbSt3.Length > 5)
								{
									fishingActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									fishingActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt3;
									num++;
								}

							if (!incomeRow.IsWbSt4Null())
								if (incomeRow.WbSt4.Length > 5)
								{
									fishingActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									fishingActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt4;
									num++;
								}

							if (!incomeRow.IsWbSt5Null())
								if (incomeRow.WbSt5.Length > 5)
								{
									fishingActivityDataType.WebPageAddressText[num] = new WebPageAddressText();
									fishingActivityDataType.WebPageAddressText[num].Value = incomeRow.WbSt5;
								}

						}
					}
				}
			}

			// Fishing partners are counted and built only when their percent times 10000 is above
			// 0 and below 999999.99. So 100 percent, which gives 1000000, and 0 percent are both
			// skipped. The same test in both passes keeps the array exactly full.
			int partnerCount = 0;

			for (int i = 1; i <= 5; i++)
			{
				string index = System.Convert.ToString(i);
				int val = (int)(ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]) * 10000d);
                if (val <= 0 || val >= 999999.99)
                    continue;

                string nam1 = MU.R(427845) + index + MU.R(444326);
				string nam2 = MU.R(427845) + index + MU.R(21292);

				if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
					if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
						continue;

				partnerCount++;
			}
			if (partnerCount != 0)
			{
				fishingActivityDataType.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
				int z = 0;
				for (int i = 1; i <= 5; i++)
				{
					string index = System.Convert.ToString(i);
					int val = (int)(ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]) * 10000d);
					if (val <= 0 || val >= 999999.99)
						continue;

					string nam1 = MU.R(427845) + index + MU.R(444326);
					string nam2 = MU.R(427845) + index + MU.R(21292);

					if (partnerRow.IsNull(nam1) || partnerRow[nam1].ToString().Length == 0)
						if (partnerRow.IsNull(nam2) || partnerRow[nam2].ToString().Length == 0)
							continue;

					PartnerCoOwnerDataType partnerCoOwnerDataType = new PartnerCoOwnerDataType();
					fishingActivityDataType.PartnerCoOwnerData[z++] = partnerCoOwnerDataType;

					if (!partnerRow.IsNull(nam1))
						if (partnerRow[nam1].ToString().Length != 0)
						{
							partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.GivenName = new GivenName1();
							partnerCoOwnerDataType.PartnerName.GivenName.Value = MaxStrSize(partnerRow[nam1].ToString(), 30);
						}

					if (!partnerRow.IsNull(nam2))
						if (partnerRow[nam2].ToString().Length != 0)
						{
							if (partnerCoOwnerDataType.PartnerName == null)
								partnerCoOwnerDataType.PartnerName = new IndividualNameType();
							partnerCoOwnerDataType.PartnerName.FamilyName = new FamilyName1();
							partnerCoOwnerDataType.PartnerName.FamilyName.Value = MaxStrSize(partnerRow[nam2].ToString(), 30);
						}

					// The percent is always sent here, because the filter above left only positive
					// values.
					string aintStr = System.Convert.ToString(val);
					while (aintStr.Length < 6)
						aintStr = MU.R(102) + aintStr;
					partnerCoOwnerDataType.PartnerBusinessOwnershipPercent = aintStr;
				}
			}

			return fishingActivityDataType;
		}

		/// <summary>
		/// Counts the table lines whose value is nonzero after truncation, builds exactly that many
		/// return lines, then attaches them to the activity element for the slot type. Nothing is
		/// attached when both L8299 and L9946 are zero.
		/// </summary>
		public override void GenerateXMLNetfileSFD(ZenleRex.TaxEngine2021.CRAXML.SelectedFinancialDataType selectedFinancialData, int id)
		{
            int lineCount = 0;

			for (int i = 0; i < sfdLines.GetLength(0); i++)
			{
				// This local hides the slot field only inside the loop; IsBusiness and the other
				// tests after the loops still read the field.
				System.Data.DataRow row;
				
				string type = sfdLines[i, 2];
                if (type == MU.R(392))
                    row = incomeRow;
                else if(type == MU.R(395))
                    row = partnerRow;
                else if(type == MU.R(398))
                    row = ccaRow;
                else
                    row= vehicleRow;

				double value = ToDbl(row[sfdLines[i, 1]]);

				// Because of truncation, a value such as 0.99 or -0.5 is not filed. Both passes
				// must use this same test so that z fills the array exactly.
				if ((int)value != 0)
					lineCount++;
			}

			ZenleRex.TaxEngine2021.CRAXML.GenericReturnLineType[] genericReturnLineTypeArray = new ZenleRex.TaxEngine2021.CRAXML.GenericReturnLineType[lineCount];
			int z = 0;

			for (int i = 0; i < sfdLines.GetLength(0); i++)
			{
				System.Data.DataRow row;

				string type = sfdLines[i, 2];
				if (type == MU.R(392))
					row = incomeRow;
				else if (type == MU.R(395))
					row = partnerRow;
				else if (type == MU.R(398))
					row = ccaRow;
				else
					row = vehicleRow;

				double value = ToDbl(row[sfdLines[i, 1]]);

				if ((int)value != 0)
				{
					// Each value is rounded to cents before its line is built, and the slot's Seq
					// is passed along.
					value = Math.Round(value, 2);
					genericReturnLineTypeArray[z++] = RTLineTR(sfdLines[i, 0], value, MU.R(445359), incomeRow.Seq);
				}
			}


			// Business and commission slots both use the business element.
			if (IsBusiness || IsCommission)
			{
				if (!Zero(incomeRow.L8299) || !Zero(partnerRow.L9946))
				{
					BusinessActivityDataType businessActivityDataType = CreateBusinessActivityData();
					businessActivityDataType.ReturnLine = genericReturnLineTypeArray;
					selectedFinancialData.Item = businessActivityDataType;
					selectedFinancialData.ItemElementName = ItemChoiceType.BusinessActivityData;
				}
			}
			else if (IsProfessional)
			{
				if (!Zero(incomeRow.L8299) || !Zero(partnerRow.L9946))
				{
					ZenleRex.TaxEngine2021.CRAXML.ProfessionalActivityDataType professionalActivityDataType = CreateProfessionalActivityData();
					professionalActivityDataType.ReturnLine = genericReturnLineTypeArray;
					selectedFinancialData.Item = professionalActivityDataType;
					selectedFinancialData.ItemElementName = ItemChoiceType.ProfessionalActivityData;
				}
			}
			else if (IsFishing)
			{
				if (!Zero(incomeRow.L8299) || !Zero(partnerRow.L9946))
				{
					ZenleRex.TaxEngine2021.CRAXML.FishingActivityDataType fishingActivityDataType = CreateFishingActivityData();
					fishingActivityDataType.ReturnLine = genericReturnLineTypeArray;
					selectedFinancialData.Item = fishingActivityDataType;
					selectedFinancialData.ItemElementName = ItemChoiceType.FishingActivityData;
				}
			}
		}

		/// <summary>
		/// Builds one fixed-layout text record. It holds a header with the activity and accounting
		/// codes, identifying fields padded or cut to fixed widths, up to three partners, and then
		/// every nonzero line as a code and a whole-dollar amount.
		/// </summary>
		public override string GetBarCode()
		{
			string rec = MU.R(102) + Convert.ToString(ActivityCode);

			rec += MU.R(97);

            // Any accounting method other than the keyword gives the first code; a missing or
            // empty one gives the fixed default.
            if (!incomeRow.IsAccMethodNull() && incomeRow.AccMethod.Length > 0)
			{
				if(!incomeRow.AccMethod.Equals(MU.R(444229)))
					rec += MU.R(392);
                else
                    rec += MU.R(395);
			}
			else
				rec += MU.R(102);
			rec += FixStrSize(incomeRow.IC, 6, '0');
			rec += userInfo.SIN.ToString();
			rec += FixStrSize(MakeValidName(GetString(incomeRow, MU.R(445313))), 30);
			string city = GetString(incomeRow, MU.R(437534));

			if (!incomeRow.IscityProvNull())
			{
				if (incomeRow.cityProv.Length != 0)
					city += MU.R(256) + incomeRow.cityProv;
			}

			rec += FixStrSize(MakeValidAddress(city), 30);
			rec += FixStrSize(GetString(incomeRow, MU.R(437545)), 6, ' ');
			rec += incomeRow.Fdate;
			rec += incomeRow.Tdate;
			rec += FixStrSize(GetString(incomeRow, MU.R(445324)), 9, '0');
            // The owner percent is written as hundredths only when it is nonzero and below 100: 25
            // gives 2500, and 7.5 gives 750 padded to four. A percent of 100 or more, or of 0,
            // keeps the default string.
            string perc = MU.R(170);
            if (Nzero(incomeRow.perc))
            {
                if (incomeRow.perc < 100)
                    perc = Convert.ToString((int)(incomeRow.perc * 100));
            }
			rec += FixStrSize(perc, 4,'0');
			rec += FixStrSize(GetString(incomeRow, MU.R(445331)), 8, ' ');
			if(IsChecked(incomeRow, MU.R(440616)))
				rec += MU.R(392);
			else
				rec += MU.R(395);
			string sin = GetString(incomeRow, MU.R(445281)) + GetString(incomeRow, MU.R(445288)) + GetString(incomeRow, MU.R(445295));
			rec += FixStrSize(sin, 15);

            // A missing or empty page count writes a fixed filler; otherwise the value is aligned
            // in four places.
            if (!incomeRow.IsWbCNull())
            {
                if (incomeRow.WbC.Length > 0)
                {
                    rec += FixStrSizeRight(incomeRow.WbC, 4, ' ');
                }
                else
                    rec += MU.R(196);
            }
            else
                rec += MU.R(196);

            rec += FixStrSizeRight(GetString(incomeRow, MU.R(431091)), 96, ' ');
			rec += FixStrSizeRight(GetString(incomeRow, MU.R(431109)), 96, ' ');

            // The web percent is clamped to 100 and truncated, and a missing or unparsable value
            // writes a fixed filler.
            double percent = 0;
			if (!incomeRow.IsWbPercNull())
			{
				if (incomeRow.WbPerc.Length > 0)
				{
					if (double.TryParse(incomeRow.WbPerc, out percent))
					{
						if (percent > 100)
							percent = 100;

						perc = Convert.ToString((int)percent);
						rec += FixStrSize(perc, 3, ' ');
					}
					else
						rec += MU.R(205);
				}
				else
					rec += MU.R(205);
			}
			else
				rec += MU.R(205);

			// Only the first three of the five partner slots go into this record. Each one gets
			// two 30-character name fields, a separator and a six-character percent.
			for (int i = 1; i <= 3; i++)
			{
				string index = System.Convert.ToString(i);

				string in1 = MU.R(427845) + index + MU.R(444326);
				string in2 = MU.R(427845) + index + MU.R(21292);

				if (!partnerRow.IsNull(in1))
					if (partnerRow[in1].ToString().Length != 0)
						rec += FixStrSize(partnerRow[in1].ToString(), 30);
					else
						rec += FixStrSize(MU.R(118), 30);
				else
					rec += FixStrSize(MU.R(118), 30);

				if (!partnerRow.IsNull(in2))
					if (partnerRow[in2].ToString().Length != 0)
						rec += FixStrSize(partnerRow[in2].ToString(), 30);
					else
						rec += FixStrSize(MU.R(118), 30);
				else
					rec += FixStrSize(MU.R(118), 30);

				rec += MU.R(134);

				string intStr = MU.R(105);
				// The percent is multiplied by 10000, padded to six characters, then cut to its
				// first six: 12.5 gives 125000, and 100 gives 1000000, cut to 100000.
				int val = (int)(ToDbl(partnerRow[MU.R(427845) + index + MU.R(445340)]) * 10000d);

				if (val != 0)
				{
					intStr = System.Convert.ToString(val);
					while (intStr.Length < 6)
						intStr = MU.R(102) + intStr;
					intStr = intStr.Substring(0, 6);
				}
				rec += intStr;
			}

			// res stays true until the first line is written, so a separator goes between entries
			// but not before the first one.
			bool res = true;

			for (int i = 0; i < sfdLines.GetLength(0); i++)
			{
				System.Data.DataRow row;

				string type = sfdLines[i, 2];
				if (type == MU.R(392))
					row = incomeRow;
				else if (type == MU.R(395))
					row = partnerRow;
				else if (type == MU.R(398))
					row = ccaRow;
				else
					row = vehicleRow;

				double value = ToDbl(row[sfdLines[i, 1]]);

				if (Nzero(value))
				{
					// Each value is rounded to cents, and only the whole-dollar part of its
					// absolute value is written, with a sign marker for negatives. For example,
					// -1234.56 is written as the code, the marker and 1234.
					value = Math.Round(value, 2);
					if ((int)value != 0)
					{
						if (!res)
							rec += MU.R(221);
						else
							res = false;

						string amount = Convert.ToString((int)Math.Abs(value));
						rec += sfdLines[i, 0] + (value < 0 ? MU.R(10250) : "") + amount;
					}
				}
			}

			rec += MU.R(242);
			return rec;
		}

		/// <summary>
		/// Fills a declaration section of the other filing format. Header fields come from the user
		/// and income rows, and the financial lines come last. The financial section is built by
		/// serializing an empty typed object, appending one element per nonzero table line to the
		/// XML, and deserializing the result, so elements named from the table codes land in typed
		/// properties.
		/// </summary>
		public void GenerateQCXMLNetfileSFD(ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DFederales t2121, byte nextSFDId)
		{
			t2121.DF9002 = nextSFDId;
			t2121.DF9002Specified = true;
			t2121.DF9003 = System.Convert.ToString(incomeRow.SIN);
			t2121.DF9006 = MU.R(1883);

			string str = MakeQCValidName(userInfo.FirstName);
			if (str.Length > 30)
				str = str.Substring(0, 30);
			t2121.DF9004 = str;

			str = MakeQCValidName(userInfo.LastName);
			if (str.Length > 30)
				str = str.Substring(0, 30);
			t2121.DF9005 = str;

			uint val = 0;

			// The industry code is set only when it parses as an unsigned int.
			if (uint.TryParse(GetString(incomeRow, MU.R(440690)), out val))
				t2121.DF9007 = val;

			str = GetString(incomeRow, MU.R(445313));
			if (str.Length != 0)
				t2121.DF9008 = str;

			str = MakeValidAddress(GetString(incomeRow, MU.R(437534)));
			if (str.Length != 0)
			{
				if (str.Length > 30)
					str = str.Substring(0, 30);
				t2121.DF9009 = str;
			}

			// The city is cut to 30 characters, and the province is converted by ProvForQC.
			string prov = GetString(incomeRow, MU.R(445370));
			str = GetString(incomeRow, MU.R(445379));
			if (str.Length > 30)
				str = str.Substring(0, 30);
			t2121.DF900A = str;

			t2121.DF900B = ProvForQC(prov);

			str = GetString(incomeRow, MU.R(437545));
			if (str.Length == 6)
				t2121.DF9010 = str;

			t2121.DF9011 = ToQCDate(GetString(incomeRow, MU.R(445211)));
			t2121.DF9012 = ToQCDate(GetString(incomeRow, MU.R(445222)));
			t2121.DF9015 = MU.R(392);

			str = GetString(incomeRow, MU.R(445331));
			if (str.Length == 8)
				t2121.DF9018 = str;
			// The percent is written only when it is present and nonzero.
			if (!incomeRow.IspercNull())
			{
				if (Nzero(incomeRow.perc))
				{
					t2121.DF9017Specified = true;
					t2121.DF9017 = string.Format(MU.R(440328), incomeRow.perc);
				}
			}

			if (IsChecked(incomeRow, MU.R(440616)))
				t2121.DF9019 = ZenleRex.TaxEngine2021.MRQXML.indicateur.Item1;

			str = GetString(incomeRow, MU.R(444314));
			// This field is sent only when the value has exactly 16 characters.
			if (str.Length == 16)
				t2121.DF9020 = str;
			ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres informations_FinancieresType = new ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
			t2121.Informations_financieres = informations_FinancieresType;

			System.Xml.XmlDocument xmlDocument = TaxFormProcessor.XmlDoc(SerializeObject(t2121.Informations_financieres));
			System.Xml.XmlElement xmlElement1 = xmlDocument.DocumentElement;

			for (int i = 0; i < sfdLines.GetLength(0); i++)
			{
				System.Data.DataRow row;

				string type = sfdLines[i, 2];
				if (type == MU.R(392))
					row = incomeRow;
				else if (type == MU.R(395))
					row = partnerRow;
				else if (type == MU.R(398))
					row = ccaRow;
				else
					row = vehicleRow;

				double value = ToDbl(row[sfdLines[i, 1]]);

				// A line is sent when its value is beyond 0.02 in either direction. So 0.5 is sent
				// here, although the truncation test in the other builders drops it.
				if (value > 0.02d || value < -0.02d)
				{
					System.Xml.XmlNode xmlNode = xmlDocument.CreateElement(MU.R(444321) + sfdLines[i, 0]);
					xmlNode.InnerText = string.Format(MU.R(440328), value);
					xmlElement1.AppendChild(xmlNode);
				}
			}
			// The deserialized object replaces the empty one assigned above.
			t2121.Informations_financieres = (DeserializeObject(xmlDocument, new XmlSerializer(typeof(ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as ZenleRex.TaxEngine2021.MRQXML.TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
		}

		/// <summary>Rebinds the processors of the forms a freshly loaded return holds.</summary>
		public static void RefreshLoadedForms(TaxEngineManager engMgr)
		{
			engMgr.RefreshProcessors("T2124", engMgr.DataCache.T2124P1);
		}

		/// <summary>
		/// Copies one slot to the linked spouse return and rewrites the partner entry so that each
		/// return lists the other person. It needs linked returns and a partner among the first
		/// three slots whose name matches the spouse; otherwise it reports an error and returns
		/// false. Processing on the spouse return is suspended per table during the copy. Any
		/// exception returns false after the finally block has run.
		/// </summary>
		public static bool CopyToSpouceReturn(TaxEngineManager engMgr, int row)
		{
			// Income columns left out of the copy. The last one is set separately below from the
			// matched partner's percent.
			string[] excludedColumns = new string[] { MU.R(3381), MU.R(444326), MU.R(445281), MU.R(445288), MU.R(445295), MU.R(445396) };

			TaxDataRep.T2124P1Row incomeRow = null;
			TaxDataRep.T2124P2Row partnerRow = null;
			TaxDataRep.T2124P3Row ccaRow = null;
			TaxDataRep.T2124P4Row vehicleRow = null;

            if (!engMgr.IsLinkedReturns)
            {
                engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.FormCopyLinkError);
                return false;
            }

			TaxEngineManager engMgrSpouse = TaxApplication.EngineForId(engMgr.SpouseReturnId);

			// Each scan stops at the first row whose Seq equals the slot number.
			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P1.Rows)
			{
				incomeRow = dataRow as TaxDataRep.T2124P1Row;
				if (incomeRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P2.Rows)
			{
				partnerRow = dataRow as TaxDataRep.T2124P2Row;
				if (partnerRow.Seq == row)
					break;
			}


			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P3.Rows)
			{
				ccaRow = dataRow as TaxDataRep.T2124P3Row;
				if (ccaRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P4.Rows)
			{
				vehicleRow = dataRow as TaxDataRep.T2124P4Row;
				if (vehicleRow.Seq == row)
					break;
			}

			// The spouse's name is read from the spouse return, using the field that ProcessForm
			// puts first in the income name.
			string spouseName = engMgrSpouse.GetString(MU.R(817), MU.R(438488)).Trim();
			string partnerIndex = "";

			// A partner matches when its trimmed name equals the spouse's name ignoring case, or
			// when it contains the spouse's name exactly. An empty spouse name matches the first
			// non-null partner name, because Contains of an empty string is true.
			if (!partnerRow.IsP1nameNull() && (partnerRow.P1name.Trim().Equals(spouseName, StringComparison.OrdinalIgnoreCase) || partnerRow.P1name.Contains(spouseName)))
				partnerIndex = MU.R(392);
			else if (!partnerRow.IsP2nameNull() && (partnerRow.P2name.Trim().Equals(spouseName, StringComparison.OrdinalIgnoreCase) || partnerRow.P2name.Contains(spouseName)))
				partnerIndex = MU.R(395);
			else if (!partnerRow.IsP3nameNull() && (partnerRow.P3name.Trim().Equals(spouseName, StringComparison.OrdinalIgnoreCase) || partnerRow.P3name.Contains(spouseName)))
				partnerIndex = MU.R(398);

			if(partnerIndex.Length == 0)
			{
				engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.FormCopyPartError, MU.R(22856), spouseName);
				return false;
			}

			try
			{
				engMgrSpouse.SuspendProcessing(MU.R(40));
				foreach (System.Data.DataColumn dataColumn in incomeRow.Table.Columns)
				{
					bool val = false;
					foreach (string columnName in excludedColumns)
					{
						if (columnName.Equals(dataColumn.ColumnName))
							val = true;
					}

					if(!val)
						engMgrSpouse.SetData(MU.R(40), dataColumn.ColumnName, row, engMgr.GetData(MU.R(40), dataColumn.ColumnName, row));
				}
				// The spouse's copy takes the matched partner's percent from this return in place
				// of the owner percent.
				engMgrSpouse.SetData(MU.R(40), MU.R(445396), row, engMgr.GetValue(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(445340), row));

				engMgrSpouse.SuspendProcessing(MU.R(17457));
				foreach (System.Data.DataColumn dataColumn in partnerRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgrSpouse.SetData(MU.R(17457), dataColumn.ColumnName, row, engMgr.GetData(MU.R(17457), dataColumn.ColumnName, row));
				}

				// The matched partner slot on the spouse return is overwritten with this user's
				// names, this return's owner percent and one more field read from this return's
				// same partner slot.
				engMgrSpouse.SetData(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(444326), row, engMgr.GetString(MU.R(817), MU.R(438488)));
				engMgrSpouse.SetData(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(21292), row, engMgr.GetString(MU.R(817), MU.R(438507)));
				engMgrSpouse.SetData(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(445340), row, incomeRow.perc);
				engMgrSpouse.SetData(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(444352), row, engMgr.GetString(MU.R(17457), MU.R(427845) + partnerIndex + MU.R(444352), row));

				engMgrSpouse.SuspendProcessing(MU.R(30249));
				foreach (System.Data.DataColumn dataColumn in ccaRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgrSpouse.SetData(MU.R(30249), dataColumn.ColumnName, row, engMgr.GetData(MU.R(30249), dataColumn.ColumnName, row));
				}

				engMgrSpouse.SuspendProcessing(MU.R(1181));
				foreach (System.Data.DataColumn dataColumn in vehicleRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgrSpouse.SetData(MU.R(1181), dataColumn.ColumnName, row, engMgr.GetData(MU.R(1181), dataColumn.ColumnName, row));
				}

			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// Runs on both success and failure: processing resumes, notifications are turned
				// off, and the industry code is refreshed on the spouse return.
				engMgrSpouse.ResumeProcessing(MU.R(40));
				engMgrSpouse.EnableInMemDbNotification = false;
				engMgrSpouse.RefreshTable(MU.R(40), MU.R(440690), row, engMgr.GetString(MU.R(40), MU.R(440690), row));
			}
			return true;
		}

		/// <summary>
		/// Blanks every column of the slot's four rows except two per table, suspending processing
		/// per table. It returns false if any write throws.
		/// </summary>
		public static bool ClearForm(TaxEngineManager engMgr, int row)
		{
			TaxDataRep.T2124P1Row incomeRow = null;
			TaxDataRep.T2124P2Row partnerRow = null;
			TaxDataRep.T2124P3Row ccaRow = null;
			TaxDataRep.T2124P4Row vehicleRow = null;

			// Each scan stops at the first row whose Seq equals the slot number.
			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P1.Rows)
			{
				incomeRow = dataRow as TaxDataRep.T2124P1Row;
				if (incomeRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P2.Rows)
			{
				partnerRow = dataRow as TaxDataRep.T2124P2Row;
				if (partnerRow.Seq == row)
					break;
			}


			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P3.Rows)
			{
				ccaRow = dataRow as TaxDataRep.T2124P3Row;
				if (ccaRow.Seq == row)
					break;
			}

			foreach (System.Data.DataRow dataRow in engMgr.DataCache.T2124P4.Rows)
			{
				vehicleRow = dataRow as TaxDataRep.T2124P4Row;
				if (vehicleRow.Seq == row)
					break;
			}

			try
			{
				engMgr.SuspendProcessing(MU.R(40));
				foreach (System.Data.DataColumn dataColumn in incomeRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgr.SetData(MU.R(40), dataColumn.ColumnName, row, "");
				}

				engMgr.SuspendProcessing(MU.R(17457));
				foreach (System.Data.DataColumn dataColumn in partnerRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgr.SetData(MU.R(17457), dataColumn.ColumnName, row, "");
				}

				engMgr.SuspendProcessing(MU.R(30249));
				foreach (System.Data.DataColumn dataColumn in ccaRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgr.SetData(MU.R(30249), dataColumn.ColumnName, row, "");
				}

				engMgr.SuspendProcessing(MU.R(1181));
				foreach (System.Data.DataColumn dataColumn in vehicleRow.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(MU.R(3381)) && !dataColumn.ColumnName.Equals(MU.R(3374)))
						engMgr.SetData(MU.R(1181), dataColumn.ColumnName, row, "");
				}

			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// Runs on both success and failure. After processing resumes and notifications are
				// turned off, the industry code is refreshed with an empty value.
				engMgr.ResumeProcessing(MU.R(40));
				engMgr.EnableInMemDbNotification = false;
				engMgr.RefreshTable(MU.R(40), MU.R(440690), row, "");
			}
			return true;
		}
	}
}
