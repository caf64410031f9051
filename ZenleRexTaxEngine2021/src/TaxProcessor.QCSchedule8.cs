/*
 * Works out the Quebec schedule 8 row (FS8Q) for the current rowId from T4 totals and schedule 7
 * values, and writes the results into the federal tax, net income, tax result and Netfile fields.
 * ProcessQCSchedule8 first fills section 2 from Line2_1, Line2_2 and the T4 amount. It then runs
 * section 3 when Line2_2 is zero, or section 4 otherwise. NMR sums several income lines less the
 * T4R8 total. PMR and OMR zero out the FS8/FS8Q and RC381 rows when certain lines hold positive
 * amounts. All of them read and write shared rows in engMgr.DataCache indexed by rowId.
 */
using System;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
	{

		/// <summary>
		/// The four outputs are zeroed first, so any branch below that leaves one unassigned
		/// reports zero rather than a leftover value; Line421 is only ever reset here.
		/// </summary>
		protected void ProcessQCSchedule8(bool hasSelfEmployment)
		{
			TaxDataRep.FS8QRow fs8QRow = engMgr.DataCache.FS8Q.Rows[rowId] as TaxDataRep.FS8QRow;
			userNetIncome.Line222 = 0;
			userFederalTax.Line310 = 0;
			userTaxResult.Line421 = 0;
			userTaxResult.Line448 = 0;

			// Line2_3 ends up as the smaller of Line2_1 and Line2_2, e.g. 50000 and 40000 give
			// 40000.
			fs8QRow.Line2_3 = fs8QRow.Line2_1;
			if (fs8QRow.Line2_3 > fs8QRow.Line2_2) { fs8QRow.Line2_3 = fs8QRow.Line2_2; }

			// T2204MaxLine2 is prorated by LineA over 12, so a LineA of 6 gives half of it.
			fs8QRow.Line2_4 = DolMultiply(T2204MaxLine2, fs8QRow.LineA / 12);
			fs8QRow.Line2_5 = Sub(fs8QRow.Line2_3, fs8QRow.Line2_4);

			// The T4 "XIQPPXBS" total feeds both Line2_6 and Netfile.L5033.
			Netfile.L5033 = fs8QRow.Line2_6 = engMgr.GetMultiValue(engMgr.DataCache.T4, "XIQPPXBS");

			fs8QRow.Line2_7 = DolMultiply(fs8QRow.Line2_6, GX);
			fs8QRow.Line2_8 = Sub(fs8QRow.Line2_6, fs8QRow.Line2_7);


			// Line2_9 is capped at QPPMaxContrib, while the FX portion on the next line is not
			// capped.
			fs8QRow.Line2_9 = DolMultiply(fs8QRow.Line2_5, EX);
			if (fs8QRow.Line2_9 > QPPMaxContrib) { fs8QRow.Line2_9 = QPPMaxContrib; }
			fs8QRow.Line2_10 = DolMultiply(fs8QRow.Line2_5, FX);
			fs8QRow.Line2_11 = fs8QRow.Line2_9 + fs8QRow.Line2_10;

			fs8QRow.Line2_12 = Sub(fs8QRow.Line2_6, fs8QRow.Line2_11);

			fs8QRow.L373 = GetValue("S7-72-.(C)-441", "S7C-1.03-0441");
			// use schedule 8 QC
			userFederalTax.Line308 = fs8QRow.Line2_7;
			// Line308 starts at the full Line2_7 and drops to the Line2_9 cap only when there is
			// no self-employment and L373 is zero.
			if (userFederalTax.Line308 > fs8QRow.Line2_9)
			{
				if (!hasSelfEmployment)
				{
					if (Zero(fs8QRow.L373))
					{
						userFederalTax.Line308 = fs8QRow.Line2_9;
					}
				}
			}

			// Same pattern as Line308: L22215 is limited to Line2_10 only with no self-employment
			// and a zero L373.
			userNetIncome.L22215 = fs8QRow.Line2_8;
			if (userNetIncome.L22215 > fs8QRow.Line2_10)
			{
				if (!hasSelfEmployment)
				{
					if (Zero(fs8QRow.L373))
					{
						userNetIncome.L22215 = fs8QRow.Line2_10;
					}
				}
			}

			// Line448 takes Line2_12 only if the filer is not bankrupt, has no self-employment and
			// L373 is zero; anything under 0.02, negatives included, is stored as zero.
			bool line448Set = false;
			if (!engMgr.IsBankrupt)
			{
				if (!hasSelfEmployment)
				{
					if (Zero(fs8QRow.L373))
					{
						userTaxResult.Line448 = fs8QRow.Line2_12;
						line448Set = true;
					}
				}
			}

			if (!line448Set) userTaxResult.Line448 = 0;
			if (userTaxResult.Line448 < 0.02) userTaxResult.Line448 = 0;
			SetValue("S8-448", "S8C-5-. 2-448", userTaxResult.Line448);

			
			double holdOrHNOrHO = GetMultiValue(engMgr.DataCache.T4, "T4R8");
			// L371 is the schedule 7 amount less the T4R8 total, prorated by LineA/12 and floored
			// at zero. L373 is read from schedule 7 before the employment checks above use it.
			Netfile.L371 = Sub(GetValue("S7-71-.(C)-427", "S7C-1.02-0427"), holdOrHNOrHO);
			fs8QRow.L371 = DolMultiply(Netfile.L371, fs8QRow.LineA / 12);
			// The prorated amount is floored at zero, so a T4R8 total above the schedule 7 amount
			// yields zero.
			if (fs8QRow.L371 < 0) fs8QRow.L371 = 0;
			fs8QRow.L373 = GetValue("S7-72-.(C)-441", "S7C-1.03-0441");
			Netfile.L373 = fs8QRow.L373;

			// A zero Line2_2 selects section 3; any other value takes the section 4 path.
			if (Zero(fs8QRow.Line2_2))
			{
				fs8QRow.Line3_3 = fs8QRow.L371 + fs8QRow.L373;
				double l3ex = DolMultiply(CppPensionableInc, fs8QRow.LineA / 12);
				// The sum of L371 and L373 is capped at CppPensionableInc prorated by LineA over
				// 12.
				if (fs8QRow.Line3_3 > l3ex) fs8QRow.Line3_3 = l3ex;
				fs8QRow.Line3_4 = DolMultiply(T2204MaxLine2, fs8QRow.LineA / 12);
				fs8QRow.Line3_5 = Sub(fs8QRow.Line3_3, fs8QRow.Line3_4);
				fs8QRow.Line3_7 = DolMultiply(fs8QRow.Line3_5, KX);
				fs8QRow.Line3_8 = DolMultiply(fs8QRow.Line3_7, GX);
				fs8QRow.Line3_9 = Sub(fs8QRow.Line3_7, fs8QRow.Line3_8);
				// Half of the GX part goes to Line310, and Line222 gets the rest plus that half;
				// if Line3_7 were 1000 and Line3_8 were 100, Line3_10 is 50 and Line3_11 is 950.
				fs8QRow.Line3_10 = DolMultiply(fs8QRow.Line3_8, 0.5);
				userFederalTax.Line310 = fs8QRow.Line3_10;
				fs8QRow.Line3_11 = fs8QRow.Line3_9 + fs8QRow.Line3_10;
				userNetIncome.Line222 = fs8QRow.Line3_11;
			}
			else
			{
				fs8QRow.Line4_3 = fs8QRow.L371 + fs8QRow.L373;

				fs8QRow.Line4_4 = fs8QRow.Line2_6;
				// Negative Line2_12 is treated as zero here.
				fs8QRow.Line4_7 = fs8QRow.Line2_12 > 0 ? fs8QRow.Line2_12 : 0;
				fs8QRow.Line4_8 = Sub(fs8QRow.Line4_4, fs8QRow.Line4_7);
				fs8QRow.Line4_9 = DolMultiply(fs8QRow.Line4_8, TX);

				fs8QRow.Line4_12 = Sub(fs8QRow.Line2_1, fs8QRow.Line2_4);
				if (fs8QRow.Line4_12 > QPPPensionableAmout) fs8QRow.Line4_12 = QPPPensionableAmout;
				fs8QRow.Line4_13 = fs8QRow.Line4_9;
				fs8QRow.Line4_14 = Sub(fs8QRow.Line4_12, fs8QRow.Line4_13);
				fs8QRow.Line4_15 = fs8QRow.Line4_3;
				if (fs8QRow.Line4_15 > fs8QRow.Line4_14) fs8QRow.Line4_15 = fs8QRow.Line4_14;

				fs8QRow.Line4_16 = Sub(fs8QRow.Line2_4, fs8QRow.Line2_2);
				fs8QRow.Line4_17 = Sub(fs8QRow.Line4_3, fs8QRow.Line4_12);
				fs8QRow.Line4_18 = Sub(fs8QRow.Line4_16, fs8QRow.Line4_17);
				fs8QRow.Line4_19 = Sub(fs8QRow.Line4_15, fs8QRow.Line4_18);
				fs8QRow.Line4_20 = DolMultiply(fs8QRow.Line4_19, KX);
				// Line4_22 is Line4_20 minus twice Line4_7, e.g. 300 minus 400 gives -100.
				fs8QRow.Line4_21 = DolMultiply(fs8QRow.Line4_7, 2);
				fs8QRow.Line4_22 = fs8QRow.Line4_20 - fs8QRow.Line4_21;

				fs8QRow.Line4_29 = 0;
				// A negative result moves into Line4_29 as a positive amount and Line4_22 becomes
				// zero, so at most one of the two is nonzero.
				if (fs8QRow.Line4_22 < 0)
				{
					fs8QRow.Line4_29 = -fs8QRow.Line4_22;
					fs8QRow.Line4_22 = 0;
				}

				fs8QRow.Line4_23 = fs8QRow.Line2_7;
				fs8QRow.Line4_24 = fs8QRow.Line2_9;
				fs8QRow.Line4_25 = Sub(fs8QRow.Line4_23, fs8QRow.Line4_24);
				// Unlike section 2, Line308 and L22215 are capped here without any self-employment
				// or L373 condition.
				userFederalTax.Line308 = fs8QRow.Line4_23;
				if (userFederalTax.Line308 > fs8QRow.Line4_24) userFederalTax.Line308 = fs8QRow.Line4_24;

				fs8QRow.Line4_26 = fs8QRow.Line2_8;
				fs8QRow.Line4_27 = fs8QRow.Line2_10;
				fs8QRow.Line4_28 = Sub(fs8QRow.Line4_26, fs8QRow.Line4_27);

				userNetIncome.L22215 = fs8QRow.Line4_26;
				if (userNetIncome.L22215 > fs8QRow.Line4_27) userNetIncome.L22215 = fs8QRow.Line4_27;

				// Three cases: neither amount is set, a shortfall in Line4_29, or an excess in
				// Line4_22.
				if (Zero(fs8QRow.Line4_29) && Zero(fs8QRow.Line4_22))
				{
					userNetIncome.Line222 = fs8QRow.Line4_28;
					userFederalTax.Line310 = fs8QRow.Line4_25;
				}
				else if (!Zero(fs8QRow.Line4_29))
				{
					fs8QRow.Line4_30 = DolMultiply(fs8QRow.Line4_29, 0.5);
					// Half the shortfall overwrites the S8-448 value stored earlier, with amounts
					// at or below 0.01 stored as zero.
					SetValue("S8-448", "S8C-5-. 2-448", (fs8QRow.Line4_30 > 0.01) ? fs8QRow.Line4_30 : 0);
					fs8QRow.Line4_31 = DolMultiply(fs8QRow.Line4_30, GX);
					fs8QRow.Line4_32 = Sub(fs8QRow.Line4_30, fs8QRow.Line4_31);
					fs8QRow.Line4_33 = Sub(fs8QRow.Line4_25, fs8QRow.Line4_31);
					fs8QRow.Line4_34 = Sub(fs8QRow.Line4_28, fs8QRow.Line4_32);

					userFederalTax.Line310 = fs8QRow.Line4_33;
					userNetIncome.Line222 = fs8QRow.Line4_34;
				}
				else
				{
					// The excess is split like section 3: half the GX part is added to Line4_25
					// for Line310, and the remainder plus that half is added to Line4_28 for
					// Line222.
					fs8QRow.Line4_35 = fs8QRow.Line4_22;
					fs8QRow.Line4_36 = DolMultiply(fs8QRow.Line4_35, GX);
					fs8QRow.Line4_37 = Sub(fs8QRow.Line4_35, fs8QRow.Line4_36);
					fs8QRow.Line4_38 = DolMultiply(fs8QRow.Line4_36, 0.5);
					fs8QRow.Line4_39 = fs8QRow.Line4_37 + fs8QRow.Line4_38;

					fs8QRow.Line4_40 = fs8QRow.Line4_25 + fs8QRow.Line4_38;
					userFederalTax.Line310 = fs8QRow.Line4_40;

					fs8QRow.Line4_41 = fs8QRow.Line4_28 + fs8QRow.Line4_39;
					userNetIncome.Line222 = fs8QRow.Line4_41;
				}
			}
		}

		/// <summary>
		/// The result is not floored, so a large T4R8 total can make it negative.
		/// </summary>
		double NMR
		{
			get
			{
				double line_14 = GetMultiValue(engMgr.DataCache.T4, "T4R8");
				double d = userIncome.Line122 + userIncome.Line135 +
						   userIncome.Line137 + userIncome.Line139 + userIncome.Line141 + userIncome.Line143 - line_14;

				return d;
			}
		}

		public bool IsUsingRC381 { get { return BA; } }

		/// <summary>
		/// Rows are fetched before the optimizer check. Every column except NetworkXYZ is set to 0d
		/// when any listed line is positive, and FS8 and FS8Q are checked independently.
		/// </summary>
		private void PMR()
		{
			TaxDataRep.FS8Row fs8Row = engMgr.DataCache.FS8.Rows[rowId] as TaxDataRep.FS8Row;
			TaxDataRep.FS8QRow fs8QRow = engMgr.DataCache.FS8Q.Rows[rowId] as TaxDataRep.FS8QRow;

			if (OptimizerIsOn) { return; }

			if (fs8Row.Line3_2 > 0 || fs8Row.L373 > 0 || fs8Row.L399 > 0)
			{
				foreach (DataColumn dc in engMgr.DataCache.FS8.Columns)
				{
					if (!dc.ColumnName.Equals("NetworkXYZ"))
					{
						fs8Row[dc] = 0d;
					}
				}
			}

			if (fs8QRow.Line2_2 > 0 || fs8QRow.L371 > 0 || fs8QRow.L373 > 0)
			{
				foreach (DataColumn dc in engMgr.DataCache.FS8Q.Columns)
				{
					if (!dc.ColumnName.Equals("NetworkXYZ"))
					{
						fs8QRow[dc] = 0d;
					}
				}
			}

		}

		/// <summary>
		/// Returns untouched when all four lines are zero or negative; otherwise every column but
		/// NetworkXYZ is set to 0d.
		/// </summary>
		private void OMR()
		{
			TaxDataRep.RC381Row row = engMgr.DataCache.RC381.Rows[rowId] as TaxDataRep.RC381Row;
			if (row.Line1_3 <= 0 && row.Line1_4 <= 0 && row.Line3_4 <= 0 && row.Line4_3 <= 0)
			{
				return;
			}
			foreach (DataColumn column in engMgr.DataCache.RC381.Columns)
			{
				if (!column.ColumnName.Equals("NetworkXYZ"))
				{
					row[column] = 0d;
				}
			}
		}
	}
}
