/*
 * Derives figures from the T4 slips and related tables, then writes them into Netfile and the user
 * result rows. RequireRC381 classifies T4 rows as BC-flagged or not. CalculateFederalTax fills the
 * UserT2204 worksheet from T4 and FS13 totals. Calculate produces two pensionable-earnings totals,
 * one for BC-flagged rows and one for the rest. The instance methods share engMgr, rowId, Netfile
 * and userTaxResult. CalculateFederalTax does nothing when its UserT2204 row is missing or the
 * optimizer is on.
 */
using System;
using System.Data;
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxProcessor : T5013ProcessorBase
	{
		/// <summary>
		/// Only T4 rows with a nonzero Line14+Line26 count. A row is BC-flagged when the province
		/// from Line10 is BC and Line16 is zero. If the T4 table is missing, the foreach over a
		/// null collection throws, and the catch returns false.
		/// </summary>
		public static bool RequireRC381(TaxEngineManager engMgr, string provSym = null)
		{
			bool flag = false;
			bool flag2 = false;
			bool result;
			try
			{
				DataRowCollection dataRowCollection = null;
                if (provSym == null)
					provSym = engMgr.ProvSymbol;
				bool flag3 = provSym.Equals("BC");
				DataTable dataTable = engMgr.FindTable("T4");
				if (dataTable != null)
					dataRowCollection = dataTable.Rows;
				foreach (DataRow dataRow in dataRowCollection)
				{
					TaxDataRep.T4Row t4Row = dataRow as TaxDataRep.T4Row;
					if (!TaxFormProcessor.IsZero(t4Row.Line14 + t4Row.Line26))
					{
						bool flag4 = engMgr.ProvicialSymbol(t4Row.IsLine10Null() ? "" : t4Row.Line10).Equals("BC") && TaxFormProcessor.IsZero(t4Row.Line16);
						if (!flag)
							flag = flag4;
						if (!flag2)
							flag2 = !flag4;
					}
				}
				// True when both kinds of row exist, when the province is BC and any other row
				// exists, or when it is not BC and a BC-flagged row exists. With province BC and
				// only BC-flagged rows the result is false.
				result = ((flag2 && flag) ? true : ((flag3 && flag2) ? true : (!flag3 && flag)));
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		private bool RC381 => RequireRC381(engMgr, ProvSymbol);

		/// <summary>
		/// w701 picks the DX rate with the YX cap or the NX rate with the PX cap, and decides
		/// whether Line55 amounts are added in.
		/// </summary>
		private void CalculateFederalTax(bool w701)
		{
			TaxDataRep.UserT2204Row userT2204Row = ((DataTable)engMgr.DataCache.UserT2204).Rows[rowId] as TaxDataRep.UserT2204Row;
			if (userT2204Row == null)
				return;
			if (TaxProcessor.OptimizerIsOn)
				return;
			TaxDataRep.FS13Row fs13Row = ((DataTable)engMgr.DataCache.FS13).Rows[rowId] as TaxDataRep.FS13Row;
			double num = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line24Column);
			if (Zero(num))
				num = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line14Column) + GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line81Column);
			double num2 = 0.0;
			DataRowCollection rows = ((DataTable)engMgr.DataCache.T4).Rows;
			bool flag = false;
			double num3 = 0.0;
			double num4 = 0.0;
			// Each row's amount is Line24, or Line14+Line81 when Line24 is zero. Rows with EHC
			// checked add nothing. After the loop, flag holds the EHC state of the last row only.
			foreach (DataRow dataRow in rows)
			{
				flag = IsChecked(dataRow, "EHC");
				num = Convert.ToDouble(dataRow[DataCache.T4.Line24Column.Ordinal]);
				// num3 collects Line24 only where Line14 and Line78 are zero and Line80 is
				// nonzero.
				if (Nzero(num) && Zero(Convert.ToDouble(dataRow[DataCache.T4.Line14Column.Ordinal])) && Nzero(Convert.ToDouble(dataRow[DataCache.T4.Line80Column.Ordinal])) && Zero(Convert.ToDouble(dataRow[DataCache.T4.Line78Column.Ordinal])))
					num3 += num;
				if (Zero(num))
					num = Convert.ToDouble(dataRow[DataCache.T4.Line14Column.Ordinal]) + Convert.ToDouble(dataRow[DataCache.T4.Line81Column.Ordinal]);
				if (flag)
					num = 0.0;
				num2 += num;
				if (w701)
					continue;
				// An EHC row's Line55 is skipped unless FS13 L5493 is nonzero.
				if (flag && fs13Row.L5493 == 0u)
					continue;
				num4 += Convert.ToDouble(dataRow[DataCache.T4.Line55Column.Ordinal]);
			}
			num2 = ((num2 > JX) ? JX : num2);
			userTaxResult.Line450_1 = num2;
			// A zero total with EHC checked is stored as 1 so that L5478 stays nonzero.
			if (Zero(num2) && flag)
				Netfile.L5478 = 1d;
			else
				Netfile.L5478 = num2;
			userTaxResult.Line450_2 = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line78Column) + num3;
			// Line450_2 is limited to the room left under JX. With JX=100, num2=80 and
			// Line450_2=30, the result is 20.
			if (num2 >= JX)
				userTaxResult.Line450_2 = 0.0;
			else if (JX - num2 < userTaxResult.Line450_2)
				userTaxResult.Line450_2 = Sub(JX, num2);
			userT2204Row.Ei1 = num2;
			userT2204Row.Ei2_1 = fs13Row.Line1;
			userT2204Row.Ei2 = userT2204Row.Ei2_1 + userT2204Row.Ei2_2;
			userT2204Row.Ei3 = userT2204Row.Ei1 + userT2204Row.Ei2;
			// Ei3 is clamped to JX at the top. Anything below VX becomes 0, and in that case Ei1
			// is zeroed too.
			userT2204Row.Ei3 = ((userT2204Row.Ei3 > JX) ? JX : userT2204Row.Ei3);
			userT2204Row.Ei3 = ((userT2204Row.Ei3 < VX) ? 0 : userT2204Row.Ei3);
			if (Zero(userT2204Row.Ei3))
				userT2204Row.Ei1 = 0.0;
			// Ei4 and Ei9 both start as the T4 Line18 total. When w701 is false, both are raised
			// by the Line55 sum.
			userT2204Row.Ei4 = userT2204Row.Ei9 = GetMultiValue((DataTable)engMgr.DataCache.T4, DataCache.T4.Line18Column);
			Netfile.L5028 = userT2204Row.Ei4;
			Netfile.L5027 = 0.0;
			if (!w701)
			{
				Netfile.L5027 = num4;
				userT2204Row.Ei4 += num4;
				userT2204Row.Ei9 = userT2204Row.Ei4;
			}
			userT2204Row.Ei5 = fs13Row.Line9;
			userT2204Row.Ei6 = userT2204Row.Ei4 + userT2204Row.Ei5;
			userT2204Row.Ei7 = Sub(userT2204Row.Ei3, VX);
			userT2204Row.Ei8 = Sub(userT2204Row.Ei6, userT2204Row.Ei7);
			double num5 = userT2204Row.Ei1;
			// The base for the rate is dropped when Ei1+Ei2 stays under VX.
			if (num5 + userT2204Row.Ei2 < VX)
				num5 = 0.0;
			if (!w701)
			{
				userT2204Row.Line10_1 = num5;
				userT2204Row.Line11_1 = userT2204Row.Line11 = 0.0;
				userT2204Row.Line10 = (userT2204Row.Ei10 = DolMultiply(num5, DX));
				if (userT2204Row.Ei10 > YX)
					userT2204Row.Ei10 = YX;
			}
			else
			{
				userT2204Row.Line11_1 = num5;
				userT2204Row.Line10_1 = userT2204Row.Line10 = 0.0;
				userT2204Row.Line11 = (userT2204Row.Ei10 = DolMultiply(num5, NX));
				if (userT2204Row.Ei10 > PX)
					userT2204Row.Ei10 = PX;
			}
			// num7 is the smallest of Ei7, Ei9, Ei10 and Ei4 minus Ei12. With 50, 40, 30 and 35 it
			// is 30.
			userT2204Row.Ei11 = Sub(userT2204Row.Ei9, userT2204Row.Ei10);
			userT2204Row.Ei12 = ((userT2204Row.Ei11 > userT2204Row.Ei8) ? userT2204Row.Ei11 : userT2204Row.Ei8);
			num = ((userT2204Row.Ei7 > userT2204Row.Ei9) ? userT2204Row.Ei9 : userT2204Row.Ei7);
			num = ((userT2204Row.Ei10 > num) ? num : userT2204Row.Ei10);
			double num6 = Sub(userT2204Row.Ei4, userT2204Row.Ei12);
			if (num > num6)
				num = num6;
			double num7 = num;
			// Line450 gets Ei12, capped at Ei9, only when Ei12 exceeds 1 and the filer is not
			// bankrupt.
			if (userT2204Row.Ei12 > 1.0 && !engMgr.IsBankrupt)
			{
				userTaxResult.Line450 = userT2204Row.Ei12;
				if (userT2204Row.Ei12 > userT2204Row.Ei9)
					userTaxResult.Line450 = userT2204Row.Ei9;
			}
			else
				userTaxResult.Line450 = 0.0;
			userFederalTax.Line312 = num7;
			if (!w701)
			{
				// When Line55 amounts were included, num7 goes to L5026 and not to Line312.
				if (!Zero(Netfile.L5027))
				{
					Netfile.Line312 = 0.0;
					Netfile.L5026 = num7;
				}
				else
				{
					Netfile.Line312 = num7;
					Netfile.L5026 = 0.0;
				}
			}
			else
			{
				Netfile.Line312 = num7;
				Netfile.L5026 = 0.0;
				Netfile.L5027 = 0.0;
			}
		}

		/// <summary>
		/// Walks T2124P1 and T2124P2 in step by index. It returns L9946 from the P2 row paired with
		/// the first P1 row whose L8299 matches totalIncome under DblEqual. It returns 0 when
		/// nothing matches or when a row is not of the expected type.
		/// </summary>
		private double ProvicialTaxRC381(double totalIncome)
		{
			int num = 0;
			while (num < ((DataTable)engMgr.DataCache.T2124P1).Rows.Count)
			{
				TaxDataRep.T2124P1Row t2124P1Row = ((DataTable)engMgr.DataCache.T2124P1).Rows[num] as TaxDataRep.T2124P1Row;
				TaxDataRep.T2124P2Row t2124P2Row = ((DataTable)engMgr.DataCache.T2124P2).Rows[num] as TaxDataRep.T2124P2Row;
				if (t2124P1Row == null || t2124P2Row == null)
					return 0.0;
				if (DblEqual(t2124P1Row.L8299, totalIncome))
					return t2124P2Row.L9946;
				num++;
			}
			return 0.0;
		}

		/// <summary>
		/// Sums earnings per T4 row, capped per row at CppPensionableInc, into BC-flagged (num4)
		/// and other (num3) totals. These become L5549 and L5548 and are returned through the out
		/// parameters.
		/// </summary>
		private void Calculate(int age, int ageSpouseB, int spouseDisabled, out double totalEarningA, out double totalEarningB)
		{
			double num = 0.0;
			double num2 = 0.0;
			bool flag = false;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			bool flag2 = false;
			Netfile.L5554 = 0.0;
			totalEarningA = 0.0;
			totalEarningB = 0.0;
			DataRowCollection rows = GetRows("T4");
			bool flag3 = false;
			for (int i = 0; i < rows.Count; i++)
			{
				DataRow dataRow = null;
				TaxDataRep.T4Row t4Row;
				try
				{
					dataRow = rows[i];
					t4Row = (dataRow as TaxDataRep.T4Row);
				}
				catch (Exception)
				{
					continue;
				}
				double line = t4Row.Line17;
				double line2 = t4Row.Line16;
				// A row is BC-flagged when CPD maps to BC and either Line17 is positive or Line16
				// is zero with Line14 above 1.
				bool flag4 = ProvicialSymbol(dataRow["CPD"].ToString()).Equals("BC") && (line > 0.0 || (Zero(line2) && t4Row.Line14 > 1.0));
				if (!flag2 && flag4)
					flag2 = true;
				double line3 = t4Row.Line14;
				line3 += t4Row.Line81;
				bool chk = IsChecked(dataRow, "RAA");
				if (Nzero(line3))
					flag = chk;
				num = 0.0;
				if (flag4)
				{
					// A BC-flagged row takes LineG from the RL1 row with the same Seq. When that
					// is zero or absent, Line26 is used.
					int j = 0;
					while (j < ((DataTable)engMgr.DataCache.RL1).Rows.Count)
					{
						TaxDataRep.RL1Row rL1Row = ((DataTable)engMgr.DataCache.RL1).Rows[j] as TaxDataRep.RL1Row;
						if (rL1Row.Seq == t4Row.Seq)
						{
							num = rL1Row.LineG;
							break;
						}
						j++;
					}
				}
				if (Zero(num))
					num = t4Row.Line26;
				// flag3 records whether any row had an amount above 1 before the fallback. It
				// blocks the 1.0 placeholder later.
				flag3 = (flag3 || num > 1.0);
				// The amount falls back to Line14+Line81 unless RAA is checked. RAA rows
				// contribute 0.
				if (Zero(num) && !chk)
					num += line3;
				if (chk)
					num = 0.0;
				// num2 feeds L5554. It counts a row when Line17 or Line16 is positive or age is 18
				// to 70.
				if (line > 0.0 || line2 > 0.0 || (age >= 18 && age <= 70))
					num2 += num;
				// Under 18, or over 70 on a non-BC row, the row adds nothing to the split totals.
				if (age < 18 || (!flag4 && age > 70))
				{
					num = 0.0;
					line3 = 0.0;
				}
				if (line3 > TaxProcessor.CppPensionableInc)
					line3 = TaxProcessor.CppPensionableInc;
				if (num > TaxProcessor.CppPensionableInc)
					num = TaxProcessor.CppPensionableInc;
				if (flag4)
					num4 += num;
				else
					num3 += num;
			}
			if (Netfile.L5030 == 5)
			{
				Netfile.L5549 = ((num3 > num5) ? num3 : num5);
				Netfile.L5548 = ((num4 > num6) ? num4 : num6);
			}
			else
			{
				Netfile.L5549 = num3;
				Netfile.L5548 = num4;
				if (Netfile.L5549 > num3)
					Netfile.L5549 = num3;
				if (Netfile.L5548 > num4)
					Netfile.L5548 = num4;
			}
			Netfile.L5033 = 0.0;
			Netfile.L5034 = 0.0;
			totalEarningA = Netfile.L5549;
			totalEarningB = Netfile.L5548;
			bool hasSE = HasSelfEmploymentN;
			if (Zero(num2) && flag)
				Netfile.L5554 = 1.0;
			else
				Netfile.L5554 = num2;
			// PPIP and P5001 totals are read only when L5554 is nonzero.
			if (Nzero(Netfile.L5554))
			{
				Netfile.L5033 = engMgr.GetMultiValue((DataTable)engMgr.DataCache.T4, "PPIP");
				Netfile.L5034 = engMgr.GetMultiValue((DataTable)engMgr.DataCache.T4, "P5001");
			}
			if (Netfile.L5554 > TaxProcessor.CppPensionableInc)
				Netfile.L5554 = TaxProcessor.CppPensionableInc;
			// A 0.01 marker keeps the self-employed case with earnings from losing L5549 just
			// below.
			if (Zero(Netfile.L5034) && !Zero(Netfile.L5549) && hasSE)
				Netfile.L5034 = 0.01;
			// Each earnings total is zeroed when its matching contribution total is zero.
			// Otherwise it is raised to at least 1, and for L5548 only when flag3 is false.
			if (Zero(Netfile.L5034))
				Netfile.L5549 = 0.0;
			else if (Zero(Netfile.L5549))
				Netfile.L5549 = 1.0;
			if (Zero(Netfile.L5033))
				Netfile.L5548 = 0.0;
			else if (Zero(Netfile.L5548) && !flag3)
				Netfile.L5548 = 1.0;
			// CS decides which side gets a 1.0 placeholder when the other side has values.
			if (CS && Zero(Netfile.L5548) && Nzero(Netfile.L5033) && Nzero(Netfile.L5549) && (hasSE || Nzero(Netfile.L373)))
			{
				Netfile.L5548 = 1.0;
			}
			else if (!CS && Zero(Netfile.L5549) && Nzero(Netfile.L5034) && Nzero(Netfile.L5548) && (hasSE || Nzero(Netfile.L373) || Nzero(Netfile.L399)))
			{
				Netfile.L5549 = 1.0;
			}
			// Any BC-flagged row forces L5548 to at least 1, and then L5033 to at least 0.01.
			if (flag2 && Zero(Netfile.L5548))
				Netfile.L5548 = 1.0;
			if (Nzero(Netfile.L5548) && Zero(Netfile.L5033))
				Netfile.L5033 = 0.01;
		}
        /// <summary>
        /// Truncates toward zero by scaling and casting to int, so 1.2345678 gives 1.234567. The
        /// scaled value must fit in int, which means about ±2147.
        /// </summary>
        protected double Truncate6Decimal(double value)
        {
            double num = 1000000.0;
            return (double)(int)Math.Truncate(num * value) / num;
        }

        /// <summary>
        /// Same as the six-place version with 100000 as the scale. Inputs must stay within about
        /// ±21474.
        /// </summary>
        protected double Truncate5Decimal(double value)
        {
            double num = 100000.0;
            return (double)(int)Math.Truncate(num * value) / num;
        }
    }
}
