/*
 * Sets flags and derived values on ODP and on rows reached through R.IP, mostly by writing 1.0 or
 * 0.0 into a field when related fields call for it, and adds date-check and counting helpers. MO
 * runs its blocks strictly top to bottom, and several later blocks read values that earlier ones
 * wrote, so reordering them changes results. State is shared through XK, HK, Q, S and the rows
 * indexed by N, and written back through UEK and R.DB calls. CO, OO, YYK, KYK and LYK return
 * neutral defaults that subclasses may override; NEK sums CO across other ODP instances returned
 * by R.DT.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.TaxEngine2021.TaxDataRep;
namespace A
{
	public abstract partial class ODP : LRT
	{
		/// <summary>
		/// Called with no arguments and returns nothing; every effect is a write to shared fields
		/// or rows, so running it twice can give different results where a first pass set a flag
		/// that a later check reads.
		/// </summary>
		public void MO()
		{
			// flag is computed once here and reused later, both for the FSU totals and for the CK
			// and PL handling.
			bool flag = this.WYK.Equals(ENT.P(1316));
			// The (int) casts truncate toward zero, so a stored 0.7 counts as zero here and clears
			// the four values below.
			if ((int)this.LWK(ENT.P(6316), ENT.P(7041)) == 0)
			{
				this.UEK(ENT.P(6316), ENT.P(8843), 0.0);
				this.UEK(ENT.P(6316), ENT.P(8850), 0.0);
				if ((int)this.LWK(ENT.P(4962), ENT.P(4973)) == 0)
				{
					if ((int)this.KEK(ENT.P(1283), ENT.P(5640)) == 0)
					{
						this.UEK(ENT.P(6316), ENT.P(8857), 0.0);
					}
				}
				this.UEK(ENT.P(6316), ENT.P(8864), 0.0);
			}
			// If either of the two values is nonzero, the companion value is forced to 1.0, but
			// only when it truncates to zero.
			if ((int)this.LWK(ENT.P(5398), ENT.P(5418)) != 0 || (int)this.LWK(ENT.P(5398), ENT.P(5405)) != 0)
			{
				if ((int)this.LWK(ENT.P(5398), ENT.P(5431)) == 0)
				{
					this.UEK(ENT.P(5398), ENT.P(5431), 1.0);
				}
			}
			if (flag)
			{
				// Rebuilds VK on every FSU row: reset to 0, then AK is added when QP() is false
				// and JK when OP() is false. For example AK 100 and JK 40 with only OP() true give
				// VK 100.
				IEnumerator enumerator = this.R.IP.RL1.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						FSU fsu = (FSU)enumerator.Current;
						fsu.VK = 0.0;
						if (!fsu.QP())
						{
							fsu.VK += fsu.AK;
						}
						if (!fsu.OP())
						{
							fsu.VK += fsu.JK;
						}
					}
				}
				finally
				{
					// Disposes the enumerator when it implements IDisposable, as foreach would.
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
			}
			bool flag2;
			if (!this.IEK)
			{
				// flag2 is true whenever IEK is set; otherwise it depends on the two R.BH checks.
				flag2 = (this.R.BH(ENT.P(8388), ENT.P(8716)) && !this.R.BH(ENT.P(8388), ENT.P(8731)));
			}
			else
			{
				flag2 = true;
			}
			if (flag2)
			{
				// The four blocks below tie the (6048,5065) and (4105,3729) pairs together: once
				// one is marked via UWK, the other is set to 1.0 if EWK holds. Both directions
				// run, so the link works whichever side was entered.
				if (this.UWK(this.LWK(ENT.P(6048), ENT.P(5052))))
				{
					if (this.EWK(this.LWK(ENT.P(6048), ENT.P(5065))))
					{
						this.UEK(ENT.P(6048), ENT.P(5065), 1.0);
					}
				}
			}
			if (flag2)
			{
				if (this.UWK(this.LWK(ENT.P(4105), ENT.P(5065))) || this.UWK(this.LWK(ENT.P(6048), ENT.P(5052))))
				{
					if (this.EWK(this.LWK(ENT.P(4105), ENT.P(3729))))
					{
						this.UEK(ENT.P(4105), ENT.P(3729), 1.0);
					}
				}
			}
			if (this.UWK(this.LWK(ENT.P(4105), ENT.P(3729))))
			{
				if (this.EWK(this.LWK(ENT.P(6048), ENT.P(5065))))
				{
					this.UEK(ENT.P(6048), ENT.P(5065), 1.0);
				}
			}
			if (this.UWK(this.LWK(ENT.P(6048), ENT.P(5065))))
			{
				if (this.EWK(this.LWK(ENT.P(4105), ENT.P(3729))))
				{
					this.UEK(ENT.P(4105), ENT.P(3729), 1.0);
				}
			}
			if (!this.GEK)
			{
				// Chained assignment zeroes NH, QH and JH together.
				this.XK.JH = (this.HK.QH = (this.HK.NH = 0.0));
			}
			else
			{
				this.XK.JH = this.XK.AH;
			}
			// JL is rebuilt only when C.V passes BWK and all eight listed values pass WWK. It then
			// becomes the sum of two conditional lines and the TEK of the third pair of values.
			if (this.BWK(this.C.V))
			{
				if (this.WWK(this.HK.U))
				{
					if (this.WWK(this.HK.V))
					{
						if (this.WWK(this.HK.A))
						{
							if (this.WWK(this.HK.R))
							{
								if (this.WWK(this.HK.Z))
								{
									if (this.WWK(this.HK.S))
									{
										if (this.WWK(this.HK.GK))
										{
											if (this.WWK(this.XK.JL))
											{
												if (this.WWK(this.XK.FL))
												{
													double num2 = 0.0;
													if (this.BWK(this.KEK(this.R.IP.UserT4RIF, ENT.P(8871))))
													{
														num2 += this.LWK(this.R.IP.UserT1Line130, ENT.P(8884));
													}
													if (this.BWK(this.KEK(this.R.IP.UserT4A, ENT.P(8897))))
													{
														num2 += this.LWK(this.R.IP.UserT1Line130, ENT.P(8910));
													}
													double num3 = this.KEK(this.R.IP.UserT4A, ENT.P(8923));
													num3 = this.TEK(num3, this.LWK(this.R.IP.UserT1Line104, ENT.P(8938)));
													num2 += num3;
													this.XK.JL = num2;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if (this.GEK)
			{
				if (this.JEK(ENT.P(4443), ENT.P(5921)))
				{
					if (this.EWK(this.LWK(ENT.P(4443), ENT.P(8953))))
					{
						if (this.JEK(ENT.P(4443), ENT.P(5930)))
						{
							this.UEK(ENT.P(4443), ENT.P(8953), 1.0);
						}
					}
				}
			}
			// Truncation matters here: HK.BK of -0.5 becomes 0 and does not count as negative.
			if (this.EWK(this.LWK(ENT.P(6316), ENT.P(8962))) && ((int)this.HK.BK < 0 || ((int)this.HK.HL < 0 && (int)this.XK.PK > 0)))
			{
				this.UEK(ENT.P(6316), ENT.P(8962), 1.0);
			}
			if ((int)this.HK.TK < 0 || (this.UWK(this.HK.RL) && this.EWK(this.HK.TK)))
			{
				if (this.EWK(this.LWK(ENT.P(6316), ENT.P(2055))))
				{
					this.UEK(ENT.P(6316), ENT.P(2055), 1.0);
				}
			}
			if (this.UWK(this.Q.HK) || this.UWK((this.Q.IK - (this.Q.XK + this.Q.CK))))
			{
				if (this.EWK(this.LWK(ENT.P(6316), ENT.P(2031))))
				{
					this.UEK(ENT.P(6316), ENT.P(2031), 1.0);
				}
				if (this.EWK(this.LWK(ENT.P(6316), ENT.P(7427))))
				{
					this.UEK(ENT.P(6316), ENT.P(7427), 1.0);
				}
			}
			// Throws if row N is absent from T691, because the result of as is used without a null
			// check.
			WOU wou = this.R.IP.T691.Rows[this.N] as WOU;
			double num4;
			// EL becomes 1.0 if any listed field exceeds its threshold. Note that RK and O.A must
			// be above 1, not above 0.
			if (!(wou.RK > 1.0 || wou.NK > 0.0 || wou.TL > 0.0 || wou.T > 0.0 || (wou.D > 0.0 || wou.R > 0.0) || wou.KK > 0.0 || (wou.EK > 0.0 || wou.UK > 0.0 || wou.WK > 0.0 || wou.IB > 0.0 || this.O.A > 1.0)))
			{
				num4 = 0.0;
			}
			else
			{
				num4 = 1.0;
			}
			wou.EL = num4;
			FOU fou = this.R.IP.T936.Rows[this.N] as FOU;
			double num8;
			if (!(fou.CK > 1.0 || fou.YL > 1.0 || fou.E > 1.0 || fou.N > 1.0 || fou.S > 1.0))
			{
				num8 = 0.0;
			}
			else
			{
				num8 = 1.0;
			}
			fou.KL = num8;
			// SH takes 1.0 when DWK(NH, 0.01) holds and NH otherwise; MH does the same with QH.
			this.XK.SH = this.DWK(this.XK.NH, 0.01) ? 1.0 : this.XK.NH;
			this.XK.MH = this.DWK(this.XK.QH, 0.01) ? 1.0 : this.XK.QH;
			if (this.UWK(this.Q.TK))
			{
				if (this.EWK(this.LWK(ENT.P(6316), ENT.P(7427))))
				{
					this.UEK(ENT.P(6316), ENT.P(7427), 1.0);
				}
			}
			if (this.EWK(this.LWK(ENT.P(6316), ENT.P(7427))))
			{
				if ((int)this.Q.TK + (int)this.Q.IK - (int)(this.Q.XK + this.Q.CK) > 0)
				{
					this.UEK(ENT.P(6316), ENT.P(7427), 1.0);
				}
			}
			if (this.EWK(this.LWK(ENT.P(6316), ENT.P(7041))))
			{
				if (this.EWK(this.LWK(ENT.P(6316), ENT.P(2031))))
				{
					if ((int)this.Q.IK - (int)(this.Q.XK + this.Q.CK) > 0)
					{
						this.UEK(ENT.P(6316), ENT.P(2031), 1.0);
					}
				}
			}
			// First saves six fields into their paired copies (Z from A, KK from YK, and so on).
			// It then syncs each pair both ways: a value of 1 or more on one side sets the other
			// side to 1.0 when EWK holds.
			WYT userSchedule3Row = this.R.IP.UserSchedule3.Rows[this.N] as WYT;
			if (userSchedule3Row != null)
			{
				userSchedule3Row.Z = userSchedule3Row.A;
				userSchedule3Row.KK = userSchedule3Row.YK;
				userSchedule3Row.AK = userSchedule3Row.VK;
				userSchedule3Row.CK = userSchedule3Row.MK;
				userSchedule3Row.DL = userSchedule3Row.EL;
				userSchedule3Row.XL = userSchedule3Row.RL;
				userSchedule3Row.GH = userSchedule3Row.DH;
				userSchedule3Row.OH = userSchedule3Row.CH;
				userSchedule3Row.IP = userSchedule3Row.GP;
				userSchedule3Row.QP = userSchedule3Row.NP;
				userSchedule3Row.UB = userSchedule3Row.BB;
				userSchedule3Row.FB = userSchedule3Row.JB;
				if (userSchedule3Row.A >= 1.0 && this.EWK(userSchedule3Row.YK))
				{
					userSchedule3Row.YK = 1.0;
				}
				if (userSchedule3Row.VK >= 1.0 && this.EWK(userSchedule3Row.MK))
				{
					userSchedule3Row.MK = 1.0;
				}
				if (userSchedule3Row.EL >= 1.0 && this.EWK(userSchedule3Row.RL))
				{
					userSchedule3Row.RL = 1.0;
				}
				if (userSchedule3Row.DH >= 1.0 && this.EWK(userSchedule3Row.CH))
				{
					userSchedule3Row.CH = 1.0;
				}
				if (userSchedule3Row.GP >= 1.0 && this.EWK(userSchedule3Row.NP))
				{
					userSchedule3Row.NP = 1.0;
				}
				if (userSchedule3Row.BB >= 1.0 && this.EWK(userSchedule3Row.JB))
				{
					userSchedule3Row.JB = 1.0;
				}
				if (this.EWK(userSchedule3Row.A) && this.UWK(userSchedule3Row.YK))
				{
					userSchedule3Row.A = 1.0;
				}
				if (this.EWK(userSchedule3Row.VK) && this.UWK(userSchedule3Row.MK))
				{
					userSchedule3Row.VK = 1.0;
				}
				if (this.EWK(userSchedule3Row.EL) && this.UWK(userSchedule3Row.RL))
				{
					userSchedule3Row.EL = 1.0;
				}
				if (this.EWK(userSchedule3Row.DH) && this.UWK(userSchedule3Row.CH))
				{
					userSchedule3Row.DH = 1.0;
				}
				if (this.EWK(userSchedule3Row.GP) && this.UWK(userSchedule3Row.NP))
				{
					userSchedule3Row.GP = 1.0;
				}
				if (this.EWK(userSchedule3Row.BB) && this.UWK(userSchedule3Row.JB))
				{
					userSchedule3Row.BB = 1.0;
				}
			}
			// Keeps the two values consistent. If only the second is nonzero the first is set, and
			// if the first is nonzero while the second is at most zero, the second is set.
			if ((int)this.LWK(ENT.P(1408), ENT.P(1439)) == 0 && (int)this.LWK(ENT.P(1408), ENT.P(6000)) != 0)
			{
				this.UEK(ENT.P(1408), ENT.P(1439), 1.0);
			}
			else if ((int)this.LWK(ENT.P(1408), ENT.P(1439)) != 0 && (int)this.LWK(ENT.P(1408), ENT.P(6000)) <= 0)
			{
				this.UEK(ENT.P(1408), ENT.P(6000), 1.0);
			}
			this.XK.BK = this.QO;
			this.XK.GL = 0.0;
			if (this.BWK(this.LWK(this.R.IP.UserT1Line115, ENT.P(5471))))
			{
				// Adds 15 percent of the value when BWK holds; for example 1000 adds 150 to GL
				// before the other terms.
				this.XK.GL += this.LWK(this.R.IP.UserT1Line115, ENT.P(5471)) * 0.15;
			}
			this.XK.GL += this.LWK(this.R.IP.UserTaxableIncome, ENT.P(6924));
			this.XK.GL += this.LWK(this.R.IP.UserFedWorkSheet, ENT.P(8969));
			this.XK.GL += this.LWK(this.R.IP.UserFedWorkSheet, ENT.P(8988));
			this.XK.GL += this.KEK(this.R.IP.UserT4RSP, ENT.P(3668));
			this.XK.GL += this.KEK(this.R.IP.UserT4RSP, ENT.P(8897));
			if (this.BWK(this.HK.Z))
			{
				this.XK.GL += this.TEK(this.HK.Z, this.LWK(this.R.IP.T1032, ENT.P(9007)));
			}
			QCU qcu = this.R.IP.T2209.Rows[this.N] as QCU;
			// Each of IL, JL and ZL that truncates to zero clears its paired amount and adjusts SL
			// and ML through TEK. If SL itself ends at zero, every field in the group is cleared.
			if ((int)qcu.IL == 0)
			{
				qcu.VL = 0.0;
				qcu.SL = this.TEK(qcu.SL, qcu.IL);
				qcu.ML = this.TEK(qcu.ML, qcu.VL);
			}
			if ((int)qcu.JL == 0)
			{
				qcu.FL = 0.0;
				qcu.SL = this.TEK(qcu.SL, qcu.JL);
				qcu.ML = this.TEK(qcu.ML, qcu.FL);
			}
			if ((int)qcu.ZL == 0)
			{
				qcu.RL = 0.0;
				qcu.SL = this.TEK(qcu.SL, qcu.ZL);
				qcu.ML = this.TEK(qcu.ML, qcu.RL);
			}
			if ((int)qcu.SL == 0)
			{
				qcu.FL = (qcu.RL = (qcu.VL = 0.0));
				qcu.IL = (qcu.JL = (qcu.ZL = 0.0));
				qcu.ML = 0.0;
			}
			// Each of the three pairs below is built from a stored base plus an OTK total for
			// index 0, 1 or 2. Whenever WWK holds for the second member the first is cleared, and
			// a first member that truncates to zero clears the second.
			qcu.DH = qcu.PH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), "", 0);
			qcu.GH = qcu.BH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), ENT.P(9014), 0);
			if (this.WWK(qcu.GH))
			{
				qcu.DH = 0.0;
			}
			if ((int)qcu.DH == 0)
			{
				qcu.GH = 0.0;
			}
			qcu.IH = qcu.UH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), "", 1);
			qcu.VH = qcu.TH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), ENT.P(9014), 1);
			if (this.WWK(qcu.VH))
			{
				qcu.IH = 0.0;
			}
			if ((int)qcu.IH == 0)
			{
				qcu.VH = 0.0;
			}
			qcu.AH = qcu.WH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), "", 2);
			qcu.JH = qcu.EH + this.OTK(this.R.IP.UserT3, ENT.P(3692), ENT.P(4002), ENT.P(9014), 2);
			if (this.WWK(qcu.JH))
			{
				qcu.AH = 0.0;
			}
			if ((int)qcu.AH == 0)
			{
				qcu.JH = 0.0;
			}
			// YH sums the truncated values while OL sums the exact ones. For example DH 1.9, IH
			// 2.0 and AH 0.5 give YH 3.
			qcu.YH = (int)qcu.DH + (int)qcu.IH + (int)qcu.AH;
			qcu.OL = qcu.GH + qcu.VH + qcu.JH;
			this.XK.XK = this.REK;
			this.XK.T = 0.0;
			// Reads column 9036 of the first row of the table returned by JP; an empty table makes
			// Rows[0] throw.
			string text = this.R.JP(ENT.P(9017)).Rows[0][ENT.P(9036)].ToString();
			if (!this.EWK(this.HK.R) && (this.QTK() >= 65 || this.R.YH || text.Equals(ENT.P(1052))))
			{
				this.XK.T = this.KEK(ENT.P(3653), ENT.P(3692)) + this.KEK(ENT.P(3653), ENT.P(6201)) + this.KEK(ENT.P(9053), ENT.P(4041)) + this.KEK(ENT.P(9017), ENT.P(3948)) + this.KEK(ENT.P(9017), ENT.P(3668));
			}
			// M is 1 only when QTK() is 65 or more and HK.V passes EWK, and 0 in every other case.
			if (this.QTK() >= 65)
			{
				if (this.EWK(this.HK.V))
				{
					this.XK.M = 1;
				}
				else
				{
					this.XK.M = 0;
				}
			}
			else
			{
				this.XK.M = 0;
			}
			this.XK.TP = 0;
			if (this.R.BH(ENT.P(8388), ENT.P(8716)) && !this.R.BH(ENT.P(8388), ENT.P(8731)))
			{
				this.XK.TP = 1;
			}
			else if (this.R.BH(ENT.P(8388), ENT.P(554)))
			{
				// Only an eight-character value whose first four characters parse to 2021 sets TP,
				// for example "20210315". A value that does not parse throws out of MO.
				string text2 = this.R.EU(ENT.P(970), ENT.P(9066)).ToString();
				if (text2.Length == 8)
				{
					Convert.ToInt32(text2.Substring(4, 2));
					Convert.ToInt32(text2.Substring(6, 2));
					if (Convert.ToInt32(text2.Substring(0, 4)) == 2021)
					{
						this.XK.TP = 1;
					}
				}
			}
			// When Q.S passes WWK, eleven R.DB entries are reset, some with int 0 and some with
			// double 0.0.
			if (this.WWK(this.Q.S))
			{
				this.R.DB(ENT.P(5078), ENT.P(9085), 0);
				this.R.DB(ENT.P(8388), ENT.P(9102), 0.0);
				this.R.DB(ENT.P(5078), ENT.P(9113), 0);
				this.R.DB(ENT.P(5078), ENT.P(9130), 0);
				this.R.DB(ENT.P(8388), ENT.P(9147), 0.0);
				this.R.DB(ENT.P(8388), ENT.P(9158), 0.0);
				this.R.DB(ENT.P(5078), ENT.P(9169), 0);
				this.R.DB(ENT.P(5078), ENT.P(9180), 0);
				this.R.DB(ENT.P(5078), ENT.P(9191), 0);
				this.R.DB(ENT.P(5078), ENT.P(9208), 0);
				this.R.DB(ENT.P(5078), ENT.P(9225), 0);
			}
			this.XK.CK = 0.0;
			if (flag || this.BWK(this.KEK(ENT.P(1283), ENT.P(3989))))
			{
				this.XK.CK = this.S.TL;
				this.XK.MK = 0.0;
				if (flag)
				{
					double num5 = this.LWK(ENT.P(9242), ENT.P(9251));
					if (this.WWK(this.XK.CK))
					{
						if (this.BWK(num5))
						{
							// CK gets 0.1 only when flag is set, the S.TL value assigned above
							// fails WWK… correction: when it passes WWK, and the 9251 value passes
							// BWK.
							this.XK.CK = 0.1;
						}
					}
				}
			}
			this.XK.HL = this.S.EL;
			this.XK.PL = 0.0;
			// With flag set and S.EL passing BWK, the amount moves from HL to PL, so only one of
			// them is nonzero.
			if (flag && this.BWK(this.S.EL))
			{
				this.XK.PL = this.S.EL;
				this.XK.HL = 0.0;
			}
			if (this.BWK(this.Q.U) && this.WWK(this.Q.B))
			{
				this.XK.O = 1;
			}
			else
			{
				this.XK.O = 0;
			}
			// Q.PK is zeroed when AWK(PK, 0.0299) holds.
			if (this.AWK(this.Q.PK, 0.0299))
			{
				this.Q.PK = 0.0;
			}
			this.XK.S = 0;
			if (this.WYK.Equals(ENT.P(748)))
			{
				if (this.BWK(this.WK.WL))
				{
					if (this.WWK(this.WK.EL))
					{
						this.XK.S = 1;
					}
				}
				if (this.R.UH)
				{
					HSU ps2Row = this.R.IP.PS2.Rows[this.N] as HSU;
					if (this.JEK(this.GK, ENT.P(9266)) && this.WWK(ps2Row.Z) && this.WWK(this.S.VH))
					{
						ps2Row.A = (ps2Row.Z = 0.0);
						ps2Row.V = (ps2Row.E = (ps2Row.W = (ps2Row.U = (ps2Row.T = (ps2Row.B = (ps2Row.P = 0.0))))));
					}
				}
			}
			if (this.WYK.Equals(ENT.P(3572)))
			{
				if (this.HWK(this.WK, ENT.P(9281)).Equals(ENT.P(9292)))
				{
					this.XK.NK = 1;
					this.XK.QK = this.HWK(this.WK, ENT.P(9303));
					// QK is prefixed with the ENT.P(264) string until it has at least nine
					// characters, and then gets the ENT.P(8328) prefix.
					while (this.XK.QK.Length < 9)
					{
						this.XK.QK = ENT.P(264) + this.XK.QK;
					}
					this.XK.QK = ENT.P(8328) + this.XK.QK;
				}
				else if (this.HWK(this.WK, ENT.P(9281)).Equals(ENT.P(9314)))
				{
					this.XK.NK = 2;
					this.XK.QK = "";
				}
				else
				{
					this.XK.NK = 0;
					this.XK.QK = "";
				}
				if (this.WWK(this.C.KL))
				{
					this.C.HL = 0.0;
				}
			}
			this.XK.HK = 0;
			if (this.WYK.Equals(ENT.P(1032)))
			{
				if (this.GEK)
				{
					if (this.BWK(this.WK.VK))
					{
						if (this.WWK(this.WK.RK))
						{
							this.XK.HK = 1;
						}
					}
				}
			}
			// Caps M.BK at M.O, but only when the T691 value passes WWK.
			if (this.M.BK > this.M.O)
			{
				if (this.WWK(this.LWK(this.R.IP.T691, ENT.P(7041))))
				{
					this.M.BK = this.M.O;
				}
			}
			this.XK.OL = this.KEK(ENT.P(3753), ENT.P(3668)) + this.Q.QK;
			this.XK.FH = 0;
			DataTable dataTable2 = this.R.JP(ENT.P(191));
			if (this.UWK(this.HK.BK) && dataTable2 != null)
			{
				// Iterates by the row count of the JP table but reads the same index from T5013;
				// any exception on a row skips only that row. FH goes from 0 to 1 at most once,
				// while a later match sets 2, so 2 wins over 1.
				for (int i = 0; i < dataTable2.Rows.Count; i++)
				{
					try
					{
						HOU hou = this.R.IP.T5013.Rows[i] as HOU;
						if ((!hou.KB() && hou.Q.Length != 0) || (this.WWK(hou.UK) && this.WWK(hou.TK) && this.WWK(hou.WK) && this.WWK(hou.EK) && this.WWK(hou.ZK) && this.WWK(hou.RK) && this.WWK(hou.NK) && this.WWK(hou.QK)))
						{
							if (this.XK.FH == 0)
							{
								this.XK.FH = 1;
							}
						}
						else if ((hou.KB() || hou.Q.Length == 0) && (this.BWK(hou.UK) || this.BWK(hou.TK) || this.BWK(hou.WK) || this.BWK(hou.EK) || this.BWK(hou.ZK) || this.BWK(hou.RK) || this.BWK(hou.NK) || this.BWK(hou.QK)))
						{
							this.XK.FH = 2;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			// Only when XK.RK passes WWK. RK is set to 1.0 by any of the three conditions, and QH
			// gets 0.01 if it passes WWK.
			if (this.WWK(this.XK.RK))
			{
				if (this.WWK(this.XK.ZK) && this.BWK(this.HK.U) || this.BWK(this.LWK(this.R.IP.T1212, ENT.P(4973))) || this.BWK(this.XK.FL))
				{
					this.XK.RK = 1.0;
					if (this.WWK(this.XK.QH))
					{
						this.XK.QH = 0.01;
					}
				}
				DataRowCollection dataRowCollection = this.BEK(ENT.P(1283));
				double num6 = 0.0;
				IEnumerator enumerator2 = dataRowCollection.GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						DataRow dataRow2 = (DataRow)enumerator2.Current;
						double num7 = Convert.ToDouble(dataRow2[ENT.P(3922)]);
						bool flag3 = !this.OWK(dataRow2[ENT.P(4229)].ToString()).Equals(ENT.P(1316));
						if (this.UWK(num7))
						{
							// The first row that passes UWK with flag3 set stops the loop after
							// setting RK and possibly QH. The sum in num6 is kept only if no such
							// row came first, or it is used as already accumulated.
							if (flag3)
							{
								this.XK.RK = 1.0;
								if (this.WWK(this.XK.QH))
								{
									this.XK.QH = 0.01;
									break;
								}
								break;
							}
							else if (this.WWK(this.XK.ZK) || this.XK.ZK == 1.0)
							{
								num6 += num7;
							}
						}
					}
				}
				finally
				{
					IDisposable disposable2;
					if ((disposable2 = (enumerator2 as IDisposable)) != null)
					{
						disposable2.Dispose();
					}
				}
				if (this.BWK(num6))
				{
					this.XK.ZK = num6;
				}
			}
			// A ZK that passes BWK and is not exactly 1.0 sets NH to 0.01 when NH passes WWK, and
			// does the same for CK.
			if (this.BWK(this.XK.ZK) && this.XK.ZK != 1.0 && this.WWK(this.XK.NH))
			{
				this.XK.NH = 0.01;
				if (this.WWK(this.XK.CK))
				{
					this.XK.CK = 0.01;
				}
			}
			if (this.BWK(this.XK.RK) && this.WWK(this.XK.QH))
			{
				this.XK.QH = 0.01;
			}
		}

		/// <summary>
		/// Default is false; XEK and NEK read it, so an override changes both.
		/// </summary>
		public virtual bool CO
		{
			get
			{
				return false;
			}
		}

		public bool XEK
		{
			get
			{
				return this.CO;
			}
		}

		/// <summary>
		/// Default false for every index; NEK calls it once per row of the ENT.P(191) table.
		/// </summary>
		protected virtual bool OO(int K)
		{
			return false;
		}

		/// <summary>
		/// Counts how many sources pass their checks. These are the T777S row at N, OO for each
		/// row, CO on ODP instances from R.DT for fixed slot counts (30, 6, 1, RXT.YO and 3), up to
		/// three TL2 rows, and each T2091 row. Null instances are skipped.
		/// </summary>
		private int NEK
		{
			get
			{
				int num = 0;
				IOU t777SRow = this.R.IP.T777S.Rows[this.N] as IOU;
				if (this.BWK(t777SRow.U) || this.BWK(t777SRow.N))
				{
					num++;
				}
				DataTable dataTable = this.R.JP(ENT.P(191));
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if (this.OO(i))
					{
						num++;
					}
				}
				for (int i = 0; i < 30; i++)
				{
					ODP odp2 = this.R.DT(ENT.P(202), i);
					if (odp2 != null)
					{
						if (odp2.CO)
						{
							num++;
						}
					}
				}
				for (int i = 0; i < 6; i++)
				{
					ODP odp2 = this.R.DT(ENT.P(217), i);
					if (odp2 != null)
					{
						if (odp2.CO)
						{
							num++;
						}
					}
				}
				ODP odp3 = this.R.DT(ENT.P(176), 0);
				if (odp3 != null)
				{
					if (odp3.CO)
					{
						num++;
					}
				}
				for (int i = 0; i < this.RXT.YO; i++)
				{
					odp3 = this.R.DT(ENT.P(232), i);
					if (odp3 != null)
					{
						if (odp3.CO)
						{
							num++;
						}
					}
				}
				for (int i = 0; i < 3; i++)
				{
					ODP odp2 = this.R.DT(ENT.P(245), i);
					if (odp2 != null)
					{
						if (odp2.CO)
						{
							num++;
						}
					}
				}
				for (int i = 0; i < 3 && i < this.R.IP.TL2.Rows.Count; i++)
				{
					ZOU zou = this.R.IP.TL2.Rows[i] as ZOU;
					if (this.BWK(zou.WP) || this.BWK(zou.EP) || this.BWK(zou.JP))
					{
						num++;
					}
				}
				for (int i = 0; i < this.R.IP.T2091.Rows.Count; i++)
				{
					JCU jcu = this.R.IP.T2091.Rows[i] as JCU;
					if (jcu != null)
					{
						// A row counts when A passes BWK, when Q is nonzero, or when CH() is false
						// and V has exactly four characters.
						if (this.BWK(jcu.A) || jcu.Q != 0.0 || (!jcu.CH() && jcu.V.Length == 4))
						{
							num++;
						}
					}
				}
				return num;
			}
		}

		/// <summary>
		/// Returns true only when the year, month and day form a valid DateTime; for example (2021,
		/// 2, 29) throws inside the try and returns false.
		/// </summary>
		public bool QEK(int K, int L, int P)
		{
			try
			{
				DateTime dateTime = new DateTime(K, L, P);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Expects yyyymmdd digits. A string shorter than eight characters makes Substring throw,
		/// which is caught, so "2021023" and "20210230" both return false.
		/// </summary>
		public bool QEK(string K)
		{
			try
			{
				int y = Convert.ToInt32(K.Substring(0, 4));
				int m = Convert.ToInt32(K.Substring(4, 2));
				int d = Convert.ToInt32(K.Substring(6, 2));
				DateTime dateTime = new DateTime(y, m, d);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends messages to K and changes nothing else. For example L "20200701" with P
		/// "20210630" adds none, since the end is after the start, the years are allowed, the year
		/// gap is 1 and the span is 364 days.
		/// </summary>
		protected void SEK(StringCollection K, string L, string P, bool B, string U)
		{
			bool flag = false;
			if (L.Length != 8)
			{
				K.Add(this.MET.D(QET.FiscalYearStartError, U));
				flag = true;
			}
			if (P.Length != 8)
			{
				K.Add(this.MET.D(QET.MissFiscalYearEnd, U));
				flag = true;
			}
			if (!flag)
			{
				int y = -1;
				int m = -1;
				int d = -1;
				int y2 = -1;
				int m2 = -1;
				int d2 = -1;
				// Fields that fail to parse stay -1, and the DateTime constructors below then
				// throw, which adds the day error messages.
				try
				{
					y = Convert.ToInt32(L.Substring(0, 4));
					m = Convert.ToInt32(L.Substring(4, 2));
					d = Convert.ToInt32(L.Substring(6, 2));
					y2 = Convert.ToInt32(P.Substring(0, 4));
					m2 = Convert.ToInt32(P.Substring(4, 2));
					d2 = Convert.ToInt32(P.Substring(6, 2));
				}
				catch (Exception)
				{
				}
				bool flag2 = true;
				DateTime dateTime = DateTime.Now;
				DateTime dateTime2 = DateTime.Now;
				try
				{
					dateTime = new DateTime(y, m, d);
				}
				catch (Exception)
				{
					K.Add(this.MET.D(QET.FiscalYearStartDayError, U));
					flag2 = false;
				}
				try
				{
					dateTime2 = new DateTime(y2, m2, d2);
				}
				catch (Exception)
				{
					K.Add(this.MET.D(QET.FiscalYearEndDayError, U));
					flag2 = false;
				}
				if (flag2 && dateTime2.CompareTo(dateTime) <= 0)
				{
					K.Add(this.MET.D(QET.FiscalYearEndStartError, U));
				}
				// Because y is -1 after a failed parse, the year-range messages can appear
				// alongside the day errors.
				if (y != 2021 && y != 2020)
				{
					K.Add(this.MET.D(QET.FromDateYearError, U));
				}
				if (y2 != 2021 && y2 != 2022)
				{
					K.Add(this.MET.D(QET.FiscalYearEndError, U));
				}
				// When a date is invalid it stays DateTime.Now, so the day-span test compares
				// against the current time.
				if (y2 - y > 1 || y2 - y < 0 || (dateTime2 - dateTime).TotalDays > 366.0)
				{
					K.Add(this.MET.D(QET.FiscalYearMoreThanOneYear, U));
				}
			}
		}

		/// <summary>
		/// Each call returns a new empty collection unless overridden.
		/// </summary>
		protected virtual StringCollection YYK
		{
			get
			{
				return new StringCollection();
			}
		}

		protected virtual StringCollection KYK
		{
			get
			{
				return new StringCollection();
			}
		}

		/// <summary>
		/// Tries the 24 suffixes in turn and returns false at the first whose value passes BWK. A
		/// suffix that throws is skipped. If none matches, the result depends on HK.XK.
		/// </summary>
		protected bool MEK
		{
			get
			{
				int[] array = new int[]
				{
					101,
					102,
					104,
					113,
					114,
					115,
					116,
					117,
					119,
					120,
					121,
					122,
					125,
					126,
					127,
					128,
					129,
					130,
					135,
					137,
					139,
					141,
					143,
					147
				};
				for (int i = 0; i < array.GetLength(0); i++)
				{
					try
					{
						if (this.BWK((int)this.LWK(this.R.IP.UserIncome, ENT.P(9323) + Convert.ToString(array[i]))))
						{
							return false;
						}
					}
					catch (Exception)
					{
					}
				}
				return !this.BWK((int)this.HK.XK);
			}
		}

		private bool CEK
		{
			get
			{
				// HK.N or YK.YL passing BWK returns false before VRT.JK is consulted.
				if (this.BWK(this.HK.N) || this.BWK(this.YK.YL))
				{
					return false;
				}
				if (this.VRT.JK)
				{
					return true;
				}
				int num = 0;
				string text = this.HWK(ENT.P(4436), ENT.P(9332));
				string text2 = this.HWK(ENT.P(4436), ENT.P(9345));
				IEnumerator enumerator = this.R.IP.Dependant.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						UXU uxu = enumerator.Current as UXU;
						// A row counts when U has eight characters, its year is at least 2015 (so
						// 2021 minus the year is at most 6), and T or W differs from the two
						// reference strings. A null Current throws at VL().
						if (!uxu.VL() && uxu.U.Length == 8)
						{
							int num2 = Convert.ToInt32(uxu.U.Substring(0, 4));
							if (2021 - num2 <= 6)
							{
								if (!uxu.T.Equals(text) || !uxu.W.Equals(text2))
								{
									num++;
								}
							}
						}
					}
				}
				finally
				{
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
				return num > 0;
			}
		}

		/// <summary>
		/// Default false unless overridden.
		/// </summary>
		protected virtual bool LYK
		{
			get
			{
				return false;
			}
		}
	}
}
