/*
 * Computes capital-gain and schedule totals on shared data rows, then passes the result to other
 * calculators. NO(bool) drives the flow. Unless told to skip, it first runs CalculateCapitalGain,
 * which sums one table's rows, calls AUL to total the T5008 slips, and derives per-column
 * differences and sums. It then runs CalculateSchedule, which combines schedule fields and reads
 * DH back from the cached capitalGain row. NO then adds the T3 slip amounts, derives KT and HK.EK,
 * and reruns the calculators that R.DT returns. The constructor reads capitalGain once and several
 * methods write to it, so the calls must follow this order.
 */
using System;
using System.Data;


namespace A
{
	public class EXT : ODP
	{
		public EXT(KXT calculator) : base(calculator)
		{
			// Caches the row at index N of UserCapitalGain. AUL and CalculateCapitalGain write
			// into it and CalculateSchedule reads its DH, so all three depend on this field being
			// set first.
			this.capitalGain = R.IP.UserCapitalGain.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.SOU;
		}

		public void AUL()
		{
			double proceeds = 0.0;
			double cost = 0.0;
			double outlays = 0.0;
			double gain = 0.0;
			// When there are no slips, JL, FL, VL and ZL are all reset to 0.
			if (R.IP.T5008 == null || (R.IP.T5008.Rows == null || R.IP.T5008.Rows.Count == 0))
			{
				this.capitalGain.JL = cost;
				this.capitalGain.FL = outlays;
				this.capitalGain.VL = proceeds;
				this.capitalGain.ZL = gain;
				return;
			}
			// Only slips that pass the filter below add to the totals. An exception on a row is
			// swallowed and that row adds nothing, because the sums are updated only after all
			// three WEK calls return.
			foreach (System.Data.DataRow dr in R.IP.T5008.Rows)
			{
				try
				{
					ZenleRex.TaxEngine2021.TaxDataRep.LOU slip = dr as ZenleRex.TaxEngine2021.TaxDataRep.LOU;
					if (slip.DK() || slip.E.Length == 0 || slip.E.Contains(ENT.P(442180)) || slip.E.StartsWith(ENT.P(1052)))
					{
						// Share comes from U as a percentage unless PK() holds. For example, U =
						// 25 gives 0.25, U = 150 gives 1.5, which is clamped to 1.0, and a
						// negative U gives 0.0.
						double share = slip.PK() ? 1.0 : (slip.U / 100.0);
						if (WWK(share) || share > 1.0)
						{
							share = 1.0;
						}
						if (share < 0.0)
						{
							share = 0.0;
						}
						// The factor is T unless UK() holds. It falls back to 1.0 when WWK flags
						// it or it is negative, and is then scaled by the share; for example, T =
						// 4 with share 0.25 gives 1.0.
						double factor = slip.UK() ? 1.0 : slip.T;
						if (WWK(factor) || factor < 0.0)
						{
							factor = 1.0;
						}
						factor *= share;
						double slipProceeds = WEK(slip.Q, factor);
						double slipCost = WEK(slip.N, factor);
						double slipOutlays = WEK(slip.S, factor);
						proceeds += slipProceeds;
						cost += slipCost;
						outlays += slipOutlays;
						// Gain is summed slip by slip, so ZL equals VL - JL - FL over the included
						// slips, up to rounding.
						gain += slipProceeds - slipCost - slipOutlays;
					}
				}
				catch (Exception)
				{
				}
			}
			this.capitalGain.JL = cost;
			this.capitalGain.FL = outlays;
			this.capitalGain.VL = proceeds;
			this.capitalGain.ZL = gain;
		}

		private double CalculateCapitalGain()
		{
			// Reads the row at the same table and index the constructor cached. With no row,
			// nothing is written and 0 is returned.
			ZenleRex.TaxEngine2021.TaxDataRep.SOU gainRow = R.IP.UserCapitalGain.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.SOU;
			if (gainRow == null)
			{
				return 0.0;
			}
			System.Data.DataTable table = R.IP.Tables[ENT.P(29537)];
			double proceeds = 0.0;
			double gain = 0.0;
			double cost = 0.0;
			double outlays = 0.0;
			if (table != null)
			{
				// Rows where UK(), KK() or PK() holds are left out. Each included row has its own
				// V set to D - W - E before V is added; for example, D = 1000, W = 600 and E = 50
				// give V = 350.
				for (int i = 0; i < table.Rows.Count; i++)
				{
					try
					{
						ZenleRex.TaxEngine2021.TaxDataRep.CRU item = table.Rows[i] as ZenleRex.TaxEngine2021.TaxDataRep.CRU;
						if (!item.UK())
						{
							if (!item.KK() && !item.PK())
							{
								proceeds += item.D;
								cost += item.W;
								outlays += item.E;
								item.V = item.D - item.W - item.E;
								gain += item.V;
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			this.capitalGain.SL = proceeds;
			this.capitalGain.YH = gain;
			this.capitalGain.ML = cost;
			this.capitalGain.OL = outlays;
			// AUL runs after SL, YH, ML and OL are stored, and fills JL, FL, VL and ZL of the
			// cached row.
			this.AUL();
			// Columns 1 to 8 of the first set are rebuilt as the first of the other three sets
			// minus the remaining two. The sums below run to 10, so columns 9 and 10 enter with
			// whatever values they already hold.
			for (int j = 1; j <= 8; j++)
			{
				gainRow[ENT.P(442191) + j.ToString()] = Convert.ToDouble(gainRow[ENT.P(442208) + j.ToString()]) - Convert.ToDouble(gainRow[ENT.P(442225) + j.ToString()]) - Convert.ToDouble(gainRow[ENT.P(442232) + j.ToString()]);
			}
			double result = 0.0;
			for (int k = 1; k <= 10; k++)
			{
				result += Convert.ToDouble(gainRow[ENT.P(442208) + k.ToString()]);
			}
			gainRow[ENT.P(6000)] = result;
			result = 0.0;
			for (int l = 1; l <= 10; l++)
			{
				result += Convert.ToDouble(gainRow[ENT.P(442191) + l.ToString()]);
			}
			// The sum of the difference columns is both stored in the row and returned.
			gainRow[ENT.P(1439)] = result;
			// When EH is positive and WWK holds for DH, DH is set to a small positive value.
			// CalculateSchedule adds the cached row's DH into EU.
			if (gainRow.EH > 0.0 && WWK(gainRow.DH))
			{
				gainRow.DH = 5e-06;
			}
			return result;
		}

		private void CalculateSchedule()
		{
			ZenleRex.TaxEngine2021.TaxDataRep.WYT schedule = R.IP.UserSchedule3.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.WYT;
			if (schedule == null)
			{
				return;
			}
			// Most groups below follow one pattern: a total of parts, nets that are a part minus
			// two deductions, and a group result that is the sum of the nets plus any extra term.
			// The group results then roll up into QL and EU.
			schedule.A = schedule.D + schedule.V;
			schedule.M = schedule.D - schedule.R - schedule.Q;
			schedule.C = schedule.V - schedule.N - schedule.S;
			schedule.O = CTK(ENT.P(14379)) + KEK(ENT.P(191), ENT.P(1510));
			schedule.YK = schedule.M + schedule.C + schedule.O;
			schedule.VK = schedule.GK + schedule.IK;
			schedule.XK = schedule.GK - schedule.JK - schedule.ZK;
			schedule.NK = schedule.IK - schedule.FK - schedule.RK;
			schedule.QK = CTK(ENT.P(15797)) + KEK(ENT.P(191), ENT.P(442239));
			schedule.MK = schedule.XK + schedule.NK + schedule.QK;
			schedule.EL = schedule.TL + schedule.WL;
			schedule.FL = schedule.TL - schedule.GL - schedule.VL;
			schedule.ZL = schedule.WL - schedule.IL - schedule.JL;
			schedule.RL = schedule.FL + schedule.ZL;
			schedule.QL = schedule.YK + schedule.MK + schedule.RL;
			schedule.DH = schedule.UH + schedule.TH + schedule.WH + schedule.EH;
			schedule.NH = schedule.UH - schedule.IH - schedule.FH;
			schedule.QH = schedule.TH - schedule.VH - schedule.ZH;
			schedule.SH = schedule.WH - schedule.AH - schedule.RH;
			schedule.MH = schedule.EH - schedule.JH - schedule.XH;
			schedule.CH = schedule.NH + schedule.QH + schedule.SH + schedule.MH;
			schedule.GP = schedule.WP + schedule.EP + schedule.DP;
			schedule.ZP = schedule.WP - schedule.VP - schedule.JP;
			schedule.RP = schedule.EP - schedule.AP - schedule.FP;
			schedule.NP = schedule.ZP + schedule.RP + schedule.XP;
			schedule.BB = schedule.HB + schedule.PB;
			schedule.GB = schedule.HB - schedule.TB - schedule.EB;
			schedule.IB = schedule.PB - schedule.WB - schedule.DB;
			schedule.JB = schedule.GB + schedule.IB;
			schedule.CB = schedule.XB - schedule.QB - schedule.SB;
			schedule.YU = schedule.CB + schedule.OB;
			// YU and WU are floored at zero, so a negative result in either group cannot lower EU.
			if (schedule.YU < 0.0)
			{
				schedule.YU = 0.0;
			}
			schedule.UU = schedule.HU - schedule.PU - schedule.BU;
			schedule.WU = schedule.UU - schedule.TU;
			if (schedule.WU < 0.0)
			{
				schedule.WU = 0.0;
			}
			// EU takes DH from the cached capitalGain row, not from this row, which is why
			// CalculateCapitalGain must run first.
			schedule.EU = schedule.YK + schedule.MK + schedule.RL + this.capitalGain.DH + schedule.CH + schedule.NP + schedule.JB + schedule.YU + schedule.WU;
		}

		public override string NO()
		{
			return this.NO(false);
		}

		/// <summary>
		/// When skipCalculation is true, the two calculation steps are not rerun and the values
		/// already in the schedule row are used.
		/// </summary>
		public string NO(bool skipCalculation)
		{
			ZenleRex.TaxEngine2021.TaxDataRep.WYT darow = R.IP.UserSchedule3.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.WYT;
			if (darow == null)
			{
				return ENT.P(7127);
			}
			if (!skipCalculation)
			{
				this.CalculateCapitalGain();
				this.CalculateSchedule();
			}
			darow.DU = darow.EU - darow.GU;
			darow.FU = KEK(ENT.P(191), ENT.P(23921)) + KWK(ENT.P(4028)) + KEK(ENT.P(4362), ENT.P(5597));
			double gains = 0.0;
			double costs = 0.0;
			double outlays = 0.0;
			bool hasAmounts = false;
			System.Data.DataTable table = R.IP.UserT3;
			if (table != null)
			{
				double share = 1.0;
				double amount = 0.0;
				foreach (System.Data.DataRow dr in table.Rows)
				{
					try
					{
						ZenleRex.TaxEngine2021.TaxDataRep.ZYT slip = dr as ZenleRex.TaxEngine2021.TaxDataRep.ZYT;
						// Share is reset for each slip so one slip's percentage never carries into
						// the next. It is T/100 unless NK() holds; a negative value becomes 0, and
						// a value above 1 or flagged by DWK against 0 becomes 1.
						share = 1.0;
						if (!slip.NK())
						{
							share = slip.T / 100.0;
						}
						if (share < 0.0)
						{
							share = 0.0;
						}
						else if (DWK(share, 0.0) || share > 1.0)
						{
							share = 1.0;
						}
						if (!slip.MK())
						{
							amount = slip.W * share;
							// hasAmounts turns true once any included amount fails EWK, and it
							// never turns back.
							if (!hasAmounts)
							{
								hasAmounts = !EWK(amount);
							}
							gains += amount;
						}
						if (!slip.RL())
						{
							amount = slip.S * share;
							if (!hasAmounts)
							{
								hasAmounts = !EWK(amount);
							}
							costs += amount;
						}
						if (!slip.QL())
						{
							amount = slip.M * share;
							if (!hasAmounts)
							{
								hasAmounts = !EWK(amount);
							}
							costs += amount;
						}
						if (!slip.TH())
						{
							amount = slip.HK * share;
							if (!hasAmounts)
							{
								hasAmounts = !EWK(amount);
							}
							outlays += amount;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			darow.RU = (darow.ZU = (gains - costs - outlays));
			// RU copies ZU, except that RU is set to 1.0 when ZU meets EWK while some individual
			// slip amount did not.
			if (EWK(darow.ZU) && hasAmounts)
			{
				darow.RU = 1.0;
			}
			darow.IU = darow.DU + darow.FU + darow.ZU;
			darow.MU = darow.IU - darow.SU;
			darow.OU = darow.MU + darow.CU;
			darow.KT = WEK(darow.OU, 0.5) + XK.VP;
			// HK.EK takes KT when KT is positive or R.QL is set; otherwise it is held at 0.
			if (darow.KT > 0.0 || R.QL)
			{
				HK.EK = darow.KT;
			}
			else
			{
				HK.EK = 0.0;
			}
			ZenleRex.TaxEngine2021.TaxDataRep.OMU taxRow = R.IP.T1A.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.OMU;
			// The calculator for this key is rerun only when HK.EK and taxRow.Q fail the DWK
			// check, or when KT is negative and fails that check against the negated JL.
			if (!DWK(HK.EK, taxRow.Q) || (darow.KT < 0.0 && !DWK(darow.KT, -taxRow.JL)))
			{
				ODP odp = R.DT(ENT.P(14528), 0);
				if (odp != null)
				{
					odp.NO();
				}
			}
			// HK.EK, RL and JB are copied into the NETFILE row only when R.UH is set.
			if (R.UH)
			{
				ZenleRex.TaxEngine2021.TaxDataRep.ONU netfile = R.WH.IP.NETFILE.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.ONU;
				netfile.QL = HK.EK;
				netfile.SL = darow.RL;
				netfile.ML = darow.JB;
			}
			// This second calculator runs on every call that finds a schedule row.
			ODP odp2 = R.DT(ENT.P(15814), 0);
			if (odp2 != null)
			{
				odp2.NO();
			}
			return ENT.P(7127);
		}

		/// <summary>
		/// Row cached by the constructor and shared by AUL, CalculateCapitalGain and
		/// CalculateSchedule.
		/// </summary>
		private ZenleRex.TaxEngine2021.TaxDataRep.SOU capitalGain;
	}
}
