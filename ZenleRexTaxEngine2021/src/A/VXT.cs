/*
 * Computes, validates and exports one indexed set of five linked rows (part1Row to part5Row)
 * behind a FarmingActivityDataType. NO fills the derived fields in a fixed order: six capital-cost
 * columns driven by the static ccaClasses list and GetCcaRate, then the Part 5 and
 * additional-income helpers. YYK reports validation messages. VYK, WO and YPL read the rows and
 * emit them as an XML data object, a fixed-layout text record or a TP1D form object, each walking
 * the static returnLines table; of these, only VYK first recomputes through NO. The static PTL
 * copies one indexed set to a linked return for a matching partner, and OUL blanks it.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml.Serialization;
using System.Xml;
using ZenleRex.TaxEngine2021.CRAXML;
using ZenleRex.TaxEngine2021.MRQXML;
using ZenleRex.TaxEngine2021.TaxDataRep;

using ZenleRex.TaxEngine2021;
using A;
namespace A
{
    /// <summary>
    /// Each instance is bound to one index: the constructor caches the row at that index from each
    /// of the five tables and keeps the index for the table-name based SetValue and GetValue
    /// helpers.
    /// </summary>
    public class VXT : CZT
    {
        /// <summary>
        /// Rows are cast with as, so a row of another type leaves the field null; NO checks
        /// part1Row to part4Row for that before computing.
        /// </summary>
        TCU part1Row;
        WCU part2Row;
        DCU part3Row;
        GCU part4Row;
        ICU part5Row;
        /// <summary>
        /// Entries are matched by exact double equality in NO, and the classDone flags there are
        /// indexed in step with this array, so fractional entries such as 10.1 and 14.11 must stay
        /// written exactly as the class columns hold them.
        /// </summary>
        static double[] ccaClasses;
        /// <summary>
        /// Index shared by all five tables; SetValue and GetValue pass it on, and NO maps it
        /// through XBL to find the attachment row.
        /// </summary>
        int rowIndex;
        /// <summary>
        /// Each row holds a line code (column 0), the column to read (column 1) and a part selector
        /// (column 2). VYK, WO and YPL map the selector to part1Row, part2Row or part3Row when it
        /// equals ENT.P(545), ENT.P(548) or ENT.P(551); a selector matching none of them reads
        /// part4Row. Row order is the output order of the return lines.
        /// </summary>
        static string[,] returnLines;
        public VXT(KXT taxReturn, int index) : base(taxReturn)
		{
			this.part1Row = R.IP.T2042P1.Rows[index] as TCU;
			this.part2Row = R.IP.T2042P2.Rows[index] as WCU;
			this.part3Row = R.IP.T2042P3.Rows[index] as DCU;
			this.part4Row = R.IP.T2042P4.Rows[index] as GCU;
			this.part5Row = R.IP.T2042P5.Rows[index] as ICU;
			this.rowIndex = index;
		}
		/// <summary>
		/// Runs once before VXT is first used, so both tables are built a single time and shared by
		/// every instance; nothing in this class writes to them afterwards.
		/// </summary>
		static VXT()
		{
			ccaClasses = new double[]
			{
				1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 14.1, 14.11, 16.0, 17.0, 18.0,
				20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0, 33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0,
				41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0, 50.0, 52.0, 53.0, 54.0, 55.0
			};
			returnLines = new string[,]
			{
				{ ENT.P(446196), ENT.P(446205), ENT.P(545) },
				{ ENT.P(446216), ENT.P(446225), ENT.P(545) },
				{ ENT.P(446236), ENT.P(446245), ENT.P(545) },
				{ ENT.P(446256), ENT.P(446265), ENT.P(545) },
				{ ENT.P(446276), ENT.P(446285), ENT.P(545) },
				{ ENT.P(446296), ENT.P(446305), ENT.P(545) },
				{ ENT.P(446316), ENT.P(446325), ENT.P(545) },
				{ ENT.P(446336), ENT.P(446345), ENT.P(545) },
				{ ENT.P(446356), ENT.P(446365), ENT.P(545) },
				{ ENT.P(446376), ENT.P(446385), ENT.P(545) },
				{ ENT.P(446396), ENT.P(446405), ENT.P(545) },
				{ ENT.P(446416), ENT.P(446425), ENT.P(545) },
				{ ENT.P(446436), ENT.P(446445), ENT.P(545) },
				{ ENT.P(446456), ENT.P(446465), ENT.P(545) },
				{ ENT.P(446476), ENT.P(446485), ENT.P(545) },
				{ ENT.P(446496), ENT.P(446505), ENT.P(545) },
				{ ENT.P(446516), ENT.P(446525), ENT.P(545) },
				{ ENT.P(446536), ENT.P(446545), ENT.P(545) },
				{ ENT.P(446556), ENT.P(446565), ENT.P(545) },
				{ ENT.P(446576), ENT.P(446585), ENT.P(545) },
				{ ENT.P(446596), ENT.P(446605), ENT.P(545) },
				{ ENT.P(446616), ENT.P(446625), ENT.P(545) },
				{ ENT.P(446636), ENT.P(446645), ENT.P(545) },
				{ ENT.P(446656), ENT.P(446665), ENT.P(545) },
				{ ENT.P(446676), ENT.P(446685), ENT.P(545) },
				{ ENT.P(446696), ENT.P(446705), ENT.P(545) },
				{ ENT.P(443975), ENT.P(443984), ENT.P(545) },
				{ ENT.P(446716), ENT.P(446725), ENT.P(545) },
				{ ENT.P(444055), ENT.P(444064), ENT.P(545) },
				{ ENT.P(446736), ENT.P(446745), ENT.P(545) },
				{ ENT.P(444075), ENT.P(444084), ENT.P(545) },
				{ ENT.P(444215), ENT.P(446756), ENT.P(545) },
				{ ENT.P(439432), ENT.P(446771), ENT.P(545) },
				{ ENT.P(444282), ENT.P(444291), ENT.P(548) },
				{ ENT.P(444302), ENT.P(444311), ENT.P(548) },
				{ ENT.P(444322), ENT.P(444331), ENT.P(548) },
				{ ENT.P(446784), ENT.P(446793), ENT.P(548) },
				{ ENT.P(446804), ENT.P(446813), ENT.P(548) },
				{ ENT.P(446824), ENT.P(446833), ENT.P(548) },
				{ ENT.P(444362), ENT.P(444371), ENT.P(548) },
				{ ENT.P(444895), ENT.P(444904), ENT.P(548) },
				{ ENT.P(444402), ENT.P(444411), ENT.P(548) },
				{ ENT.P(444955), ENT.P(444964), ENT.P(548) },
				{ ENT.P(444975), ENT.P(444984), ENT.P(548) },
				{ ENT.P(446844), ENT.P(446853), ENT.P(548) },
				{ ENT.P(444995), ENT.P(445004), ENT.P(548) },
				{ ENT.P(444422), ENT.P(444431), ENT.P(548) },
				{ ENT.P(444462), ENT.P(444471), ENT.P(548) },
				{ ENT.P(446864), ENT.P(446873), ENT.P(548) },
				{ ENT.P(445015), ENT.P(445024), ENT.P(548) },
				{ ENT.P(445035), ENT.P(445044), ENT.P(548) },
				{ ENT.P(445075), ENT.P(445084), ENT.P(548) },
				{ ENT.P(445095), ENT.P(445104), ENT.P(548) },
				{ ENT.P(445115), ENT.P(445124), ENT.P(548) },
				{ ENT.P(445135), ENT.P(445144), ENT.P(548) },
				{ ENT.P(446884), ENT.P(446893), ENT.P(548) },
				{ ENT.P(445175), ENT.P(445184), ENT.P(548) },
				{ ENT.P(445195), ENT.P(445204), ENT.P(548) },
				{ ENT.P(445375), ENT.P(445384), ENT.P(548) },
				{ ENT.P(445395), ENT.P(445404), ENT.P(548) },
				{ ENT.P(446904), ENT.P(446913), ENT.P(548) },
				{ ENT.P(445355), ENT.P(445364), ENT.P(548) },
				{ ENT.P(446924), ENT.P(446933), ENT.P(548) },
				{ ENT.P(13906), ENT.P(446944), ENT.P(548) },
				{ ENT.P(445675), ENT.P(445684), ENT.P(548) },
				{ ENT.P(445695), ENT.P(445704), ENT.P(548) },
				{ ENT.P(445746), ENT.P(445755), ENT.P(548) },
				{ ENT.P(446957), ENT.P(432117), ENT.P(548) },
				{ ENT.P(8262), ENT.P(432073), ENT.P(548) },
				{ ENT.P(13924), ENT.P(445766), ENT.P(548) },
				{ ENT.P(446966), ENT.P(446975), ENT.P(548) },
				{ ENT.P(446986), ENT.P(446995), ENT.P(551) },
				{ ENT.P(447006), ENT.P(447015), ENT.P(551) },
				{ ENT.P(447026), ENT.P(447035), ENT.P(551) },
				{ ENT.P(445779), ENT.P(445788), ENT.P(2036) },
				{ ENT.P(445799), ENT.P(445808), ENT.P(2036) },
				{ ENT.P(445819), ENT.P(445828), ENT.P(2036) },
				{ ENT.P(445839), ENT.P(445848), ENT.P(2036) },
				{ ENT.P(445859), ENT.P(445868), ENT.P(2036) },
				{ ENT.P(445879), ENT.P(445888), ENT.P(2036) },
				{ ENT.P(445899), ENT.P(445908), ENT.P(2036) }
			};
		}
        /// <summary>
        /// Writes a named column of the named table at this instance's row through UEK; used for
        /// the per-column capital-cost fields whose names are built at run time.
        /// </summary>
        void SetValue(string table, string column, double value)
		{
			UEK(table, column, this.rowIndex, value);
		}
		/// <summary>
		/// Reads back through LWK at the same row index; NO uses it for the class numbers and for
		/// the claimed amounts summed into part3Row.KH.
		/// </summary>
		double GetValue(string table, string column)
		{
			return LWK(table, column, this.rowIndex);
		}

		double ToDouble(object value)
		{
			try
			{
				return Convert.ToDouble(value);
			}
			catch (Exception)
			{
				return 0.0;
			}
		}
		/// <summary>
		/// Returns false only for classes 12, 13, 14, 27 and 34. The class is truncated to int
		/// first, so 14.1 and 14.11 also read as 14 and return false, while 10.1 reads as 10 and
		/// returns true.
		/// </summary>
		bool AppliesHalfYearRule(int column, double amount)
		{
			int ccaClass = (int)(this.ToDouble(this.part3Row[ENT.P(442264) + column.ToString()]));
			if (ccaClass != 12 && ccaClass != 13 && ccaClass != 14 && (ccaClass != 27 && ccaClass != 34))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Fractional classes are tested first, through DWK, because the switch truncates to int:
		/// 43.2 would otherwise fall into case 43 and get 30 instead of 50, and 14.1 would get 100
		/// instead of 5. A value with no case returns 0, which makes the maximum CCA in NO zero.
		/// </summary>
		double GetCcaRate(double ccaClass)
		{
			if (DWK(ccaClass, 10.1) || DWK(ccaClass, 43.1))
			{
				return 30.0;
			}
			if (DWK(ccaClass, 43.2))
			{
				return 50.0;
			}
			if (DWK(ccaClass, 14.1))
			{
				return 5.0;
			}
			if (DWK(ccaClass, 14.11))
			{
				return 7.0;
			}
			switch ((int)ccaClass)
			{
			case 1:
				return 4.0;
			case 2:
			case 4:
				return 6.0;
			case 3:
			case 26:
				return 5.0;
			case 5:
			case 6:
				return 10.0;
			case 7:
				return 15.0;
			case 8:
				return 20.0;
			case 9:
			case 39:
			case 41:
			case 44:
				return 25.0;
			case 10:
			case 28:
			case 38:
			case 40:
			case 43:
			case 46:
			case 54:
				return 30.0;
			case 11:
				return 35.0;
			case 12:
			case 13:
			case 14:
			case 23:
			case 25:
			case 27:
			case 34:
			case 52:
				return 100.0;
			case 16:
				return 40.0;
			case 17:
				return 8.0;
			case 18:
				return 60.0;
			case 20:
				return 20.0;
			case 21:
			case 22:
			case 29:
			case 53:
				return 50.0;
			case 30:
			case 55:
				return 40.0;
			case 31:
				return 5.0;
			case 32:
				return 10.0;
			case 42:
				return 12.0;
			case 33:
			case 37:
				return 15.0;
			case 35:
				return 7.0;
			case 45:
				return 45.0;
			case 50:
				return 55.0;
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// Builds two totals for one class column. The first adds each amount on part2Row (DH, GH,
		/// IH, VH) and part3Row (Z, R) whose class field equals ccaClass, and stores it in the
		/// column's additions field. The second adds only those amounts whose per-item tests pass
		/// (VD, JD, ZD, XD, KT or HT false and JEK true) and goes into the field that NO later
		/// reads as acceleratedAdditions. Example: two class 8 items of 1000 and 500 give 1500 in
		/// the first total.
		/// </summary>
		void ComputeAdditions(double ccaClass, int column)
		{
			double value = 0.0;
			if (this.part2Row.ZL == ccaClass)
			{
				value += this.part2Row.DH;
			}
			if (this.part2Row.RL == ccaClass)
			{
				value += this.part2Row.GH;
			}
			if (this.part2Row.XL == ccaClass)
			{
				value += this.part2Row.IH;
			}
			if (this.part2Row.QL == ccaClass)
			{
				value += this.part2Row.VH;
			}
			if (this.part3Row.B == ccaClass)
			{
				value += this.part3Row.Z;
			}
			if (this.part3Row.U == ccaClass)
			{
				value += this.part3Row.R;
			}
			// The additions field name is prefix ENT.P(442254) plus the column number, 1 to 6.
			this.SetValue(ENT.P(30773), ENT.P(442254) + column.ToString(), value);
			value = 0.0;
			if (this.part2Row.ZL == ccaClass && !this.part2Row.VD() && JEK(this.part2Row.AH))
			{
				value += this.part2Row.DH;
			}
			if (this.part2Row.RL == ccaClass && !this.part2Row.JD() && JEK(this.part2Row.JH))
			{
				value += this.part2Row.GH;
			}
			if (this.part2Row.XL == ccaClass && !this.part2Row.ZD() && JEK(this.part2Row.FH))
			{
				value += this.part2Row.IH;
			}
			if (this.part2Row.QL == ccaClass && !this.part2Row.XD() && JEK(this.part2Row.ZH))
			{
				value += this.part2Row.VH;
			}
			if (this.part3Row.B == ccaClass && !this.part3Row.KT() && JEK(this.part3Row.N))
			{
				value += this.part3Row.Z;
			}
			if (this.part3Row.U == ccaClass && !this.part3Row.HT() && JEK(this.part3Row.Q))
			{
				value += this.part3Row.R;
			}

            // Stored under the dispositions prefix with the ENT.P(432177) suffix, written directly
            // to part3Row rather than through SetValue and UEK.
            this.part3Row[ENT.P(442259) + column.ToString() + ENT.P(432177)] = value;
		}

		/// <summary>
		/// Sums the four part3Row amounts UK, TK, ZK and RK whose class field equals ccaClass into
		/// the column's ENT.P(442259) field; a class named in two slots has both amounts counted.
		/// </summary>
		void ComputeDispositions(double ccaClass, int column)
		{
			double total = 0.0;
			if (this.part3Row.M == ccaClass)
			{
				total += this.part3Row.UK;
			}
			if (this.part3Row.C == ccaClass)
			{
				total += this.part3Row.TK;
			}
			if (this.part3Row.EK == ccaClass)
			{
				total += this.part3Row.ZK;
			}
			if (this.part3Row.DK == ccaClass)
			{
				total += this.part3Row.RK;
			}
			this.SetValue(ENT.P(30773), ENT.P(442259) + column.ToString(), total);
		}

		/// <summary>
		/// Needs part2Row.EL to be set already, so NO calls it after computing EL. GK is EL floored
		/// at 0, and VK, copied to part2Row.DL, is the smaller of DK and GK. Example: DK 5000 with
		/// EL 3000 gives VK 3000; EL -200 gives GK 0 and VK 0 when DK is not negative.
		/// </summary>
		void ComputeInventoryAdjustment()
		{
			// BK sums seven amounts, TK subtracts UK from it, and DK adds WK and EK back; all
			// three are recomputed on every call.
			this.part4Row.BK = this.part4Row.S + this.part4Row.M + this.part4Row.C + this.part4Row.O + this.part4Row.YK + this.part4Row.KK + this.part4Row.HK;
			this.part4Row.TK = this.part4Row.BK - this.part4Row.UK;
			this.part4Row.DK = this.part4Row.TK + this.part4Row.WK + this.part4Row.EK;
			if (this.part2Row.EL < 0.0)
			{
				this.part4Row.GK = 0.0;
			}
			else
			{
				this.part4Row.GK = this.part2Row.EL;
			}
			this.part4Row.IK = TEK(this.part4Row.DK, this.part4Row.GK);
			if (this.part4Row.DK < this.part4Row.GK)
			{
				this.part4Row.VK = this.part4Row.DK;
			}
			else
			{
				this.part4Row.VK = this.part4Row.GK;
			}
			this.part2Row.DL = this.part4Row.VK;
		}
        /// <summary>
        /// Recomputes every derived field in dependency order, writing into the rows in place, and
        /// returns ENT.P(7127) on every path, including the early exit when a row is missing. Later
        /// steps read fields that earlier steps wrote: part3Row.KH feeds part2Row.XK, which feeds
        /// NK, QK, EL and GL, so the steps cannot be reordered freely.
        /// </summary>
        public override string NO()
        {
            if (this.part1Row == null || this.part2Row == null || this.part3Row == null || this.part4Row == null)
			{
				return ENT.P(7127);
			}
			if (this.part1Row.FH() || this.part1Row.U.Length == 0)
			{
                this.part1Row.B = YK.L;
                this.part1Row.B = 0;
            }
			// U is rebuilt on every call from YK.P and YK.B joined by ENT.P(280), whatever it held
			// before.
			this.part1Row.U = YK.P + ENT.P(280) + YK.B;
            // These totals must exist before the class loop: ComputeAdditions reads DH, GH, IH,
            // VH, Z and R, and ComputeDispositions reads UK, TK, ZK and RK.
            this.part2Row.DH = TEK(this.part2Row.KH, this.part2Row.UH);
			this.part2Row.GH = TEK(this.part2Row.HH, this.part2Row.TH);
			this.part2Row.IH = TEK(this.part2Row.PH, this.part2Row.WH);
			this.part2Row.VH = TEK(this.part2Row.BH, this.part2Row.EH);
			this.part2Row.RH = this.part2Row.DH + this.part2Row.GH + this.part2Row.IH + this.part2Row.VH;

            this.part3Row.Z = TEK(this.part3Row.E, this.part3Row.V);
            this.part3Row.R = TEK(this.part3Row.D, this.part3Row.A);
			this.part3Row.S = this.part3Row.Z + this.part3Row.R;

            this.part3Row.UK = TEK(this.part3Row.KK, this.part3Row.PK);
			this.part3Row.TK = TEK(this.part3Row.HK, this.part3Row.BK);
			this.part3Row.WK = this.part3Row.UK + this.part3Row.TK;
			this.part3Row.ZK = TEK(this.part3Row.VK, this.part3Row.JK);
			this.part3Row.RK = TEK(this.part3Row.AK, this.part3Row.FK);
			this.part3Row.XK = this.part3Row.ZK + this.part3Row.RK;
            // One flag per ccaClasses entry, so a class number is handled by the first of the six
            // columns that holds it; a later column with the same class keeps the zeros written at
            // the top of the loop.
            bool[] classDone = new bool[VXT.ccaClasses.Length];
			for (int i = 0; i < VXT.ccaClasses.Length; i++)
			{
				classDone[i] = false;
			}

			// For each of columns 1 to 6, additions, dispositions, accelerated additions and rate
			// are zeroed first, so a cleared or changed class leaves no stale values; BWK then
			// gates the class value before the list lookup.
			for (int j = 1; j < 7; j++)
			{
				double ccaClass = this.GetValue(ENT.P(30773), ENT.P(442264) + j.ToString());
				this.SetValue(ENT.P(30773), ENT.P(442254) + j.ToString(), 0.0);
				this.SetValue(ENT.P(30773), ENT.P(442259) + j.ToString(), 0.0);
				this.part3Row[ENT.P(442259) + j.ToString() + ENT.P(432177)] = 0.0;
				this.SetValue(ENT.P(30773), ENT.P(442269) + j.ToString(), 0.0);
				if (BWK(ccaClass))
				{
					for (int k = 0; k < VXT.ccaClasses.Length; k++)
					{
						// A class value that is not in ccaClasses is never processed. Its
						// additions, dispositions and rate stay at the zero set above.
						if (!classDone[k] && ccaClass == VXT.ccaClasses[k])
						{
							classDone[k] = true;
							this.ComputeAdditions(ccaClass, j);
							this.ComputeDispositions(ccaClass, j);
							this.SetValue(ENT.P(30773), ENT.P(442269) + j.ToString(), this.GetCcaRate(ccaClass));
						}
					}
				}
			}

			DataTable dataTable = R.JP(ENT.P(30773));
			// Second pass over the same six columns derives balance, excess, accelerated amount,
			// half-year adjustment, maximum CCA, claim and closing value. Example with opening
			// 10000, additions 4000, dispositions 1000 and no accelerated additions: balance
			// 13000, excess 1000 - 4000 + 0 = -3000, floored to 0.
			for (int l = 1; l <= 6; l++)
			{
				double opening = this.ToDouble(this.part3Row[ENT.P(442274) + l.ToString()]);
				double additions = this.ToDouble(this.part3Row[ENT.P(442254) + l.ToString()]);
                double acceleratedAdditions = this.ToDouble(this.part3Row[ENT.P(442259) + l.ToString() + ENT.P(432177)]);
				double dispositions = this.ToDouble(this.part3Row[ENT.P(442259) + l.ToString()]);
				double balance = opening + additions - dispositions;
				double excess = dispositions - additions + acceleratedAdditions;
				if (excess < 0.0)
				{
					excess = 0.0;
				}
				this.part3Row[ENT.P(442279) + l.ToString()] = balance;
				this.part3Row[ENT.P(442284) + l.ToString() + ENT.P(432177)] = excess;
				// Multiplier for the accelerated amount: 0.5 by default, 7/3 for 43.1 and 54, 1.5
				// for 55, and 1.0 for 43.2 and 53. The first test and the later chain are separate
				// ifs, but no class can match both.
				double factor = 0.5;
				double ccaClass = this.ToDouble(this.part3Row[ENT.P(442264) + l.ToString()]);
				if (DWK(ccaClass, 43.1) || DWK(ccaClass, 54.0))
				{
					factor = 2.3333333333333335;
				}
				if (DWK(ccaClass, 55.0))
				{
					factor = 1.5;
				}
				else if (DWK(ccaClass, 43.2) || DWK(ccaClass, 53.0))
				{
					factor = 1.0;
				}
				// WEK is applied to the TEK of the accelerated additions and the excess, with the
				// factor above; the result goes under the rate column's name with the
				// ENT.P(432177) suffix.
				double acceleratedAmount = WEK(TEK(acceleratedAdditions, excess), factor);
				this.part3Row[ENT.P(442269) + l.ToString() + ENT.P(432177)] = acceleratedAmount;
                double netAdditions = TEK(additions, dispositions + acceleratedAdditions);

                // Zero for classes 12, 13, 14 (including 14.1 and 14.11), 27 and 34; otherwise
                // half of netAdditions, so 3000 gives 1500.
                double halfYearAdjustment = 0.0;
				if (this.AppliesHalfYearRule(l, netAdditions))
				{
					halfYearAdjustment = netAdditions / 2.0;
				}
				this.part3Row[ENT.P(442289) + l.ToString()] = halfYearAdjustment;
				// Base for the claim: TEK of balance plus accelerated amount with the half-year
				// adjustment. It shares its prefix with the excess field but has no suffix.
				this.part3Row[ENT.P(442284) + l.ToString()] = TEK(balance + acceleratedAmount, halfYearAdjustment);
				// Maximum CCA is the base times the rate percent: a base of 11000 at class 8's
				// rate of 20 gives 2200.
				double maximumCca = this.ToDouble(this.part3Row[ENT.P(442284) + l.ToString()]) * this.ToDouble(this.part3Row[ENT.P(442269) + l.ToString()]) / 100.0;
				// When the ENT.P(442294) flag on part3Row does not hold, the claim is set to the
				// maximum. R.PB is switched to true only for that write and then restored to its
				// earlier value.
				if (!JEK(this.part3Row, ENT.P(442294)))
				{
					bool previous = R.PB;
					R.PB = true;
					if (!DWK(this.part3Row[ENT.P(442307) + l.ToString()], maximumCca))
					{
						this.part3Row[ENT.P(442307) + l.ToString()] = maximumCca;
					}
					R.PB = previous;
				}
				// A claim entered above the maximum is cut back to it and a smaller one is kept:
				// with maximum 2200, an entry of 3000 becomes 2200.
				if (maximumCca < this.ToDouble(this.part3Row[ENT.P(442307) + l.ToString()]))
				{
					this.part3Row[ENT.P(442307) + l.ToString()] = maximumCca;
				}
				// Closing value is the balance minus the claim as now stored, for example 13000 -
				// 2200 = 10800.
				this.part3Row[ENT.P(442312) + l.ToString()] = this.ToDouble(this.part3Row[ENT.P(442279) + l.ToString()]) - this.ToDouble(this.part3Row[ENT.P(442307) + l.ToString()]);
			}
			// The six stored claims, read back through GetValue, add up to part3Row.KH.
			double totalCca = 0.0;
			for (int m = 1; m < 7; m++)
			{
				totalCca += this.GetValue(ENT.P(30773), ENT.P(442307) + m.ToString());
			}
			this.part3Row.KH = totalCca;

            // VB at FB percent and JB at ZB percent are added into CB, so 2000 at 50 gives 1000.
            // CB plus KH becomes part2Row.XK, which the loop below folds into NK.
            this.part3Row.RB = this.part3Row.VB * this.part3Row.FB / 100.0;
            this.part3Row.XB = this.part3Row.JB * this.part3Row.ZB / 100.0;
            this.part3Row.CB = this.part3Row.RB + this.part3Row.XB;
			this.part2Row.XK = this.part3Row.CB + this.part3Row.KH;

			// Q sums V, Z and N and is copied to part2Row.WL, which is later subtracted when EL is
			// computed.
			this.part4Row.Q = this.part4Row.V + this.part4Row.Z + this.part4Row.N;
			this.part2Row.WL = this.part4Row.Q;
			// HH is reset before the two passes so that the first pass totals WH without a value
			// left from an earlier call.
			this.part1Row.HH = 0.0;
			// Runs exactly twice. Each pass rebuilds BH and WH, publishes WH to HK.PH, recomputes
			// Part 5 and the part2Row totals, then reads HH from the attachment row that XBL maps
			// this index to. The second pass therefore redoes WH, Part 5 and NK with the HH found
			// by the first; the HH read at the end of the second pass lasts only until the next
			// call resets it.
			for (int n = 0; n < 2; n++)
			{
				this.part1Row.BH = this.part1Row.PH + this.part1Row.HH;
                // Sum of thirty-two part1Row amounts, the last being BH, which already includes
                // HH.
                this.part1Row.WH = this.part1Row.ZK + this.part1Row.RK + this.part1Row.XK + this.part1Row.NK + this.part1Row.QK + this.part1Row.MK + this.part1Row.CK + this.part1Row.YL + this.part1Row.KL + this.part1Row.HL + this.part1Row.PL + this.part1Row.BL + this.part1Row.UL + this.part1Row.TL + this.part1Row.WL + this.part1Row.EL + this.part1Row.DL + this.part1Row.GL + this.part1Row.IL + this.part1Row.VL + this.part1Row.JL + this.part1Row.FL + this.part1Row.ZL + this.part1Row.RL + this.part1Row.XL + this.part1Row.QL + this.part1Row.SL + this.part1Row.ML + this.part1Row.OL + this.part1Row.YH + this.part1Row.KH + this.part1Row.BH;
                HK.PH = this.part1Row.WH;
                // ComputePart5 writes part2Row.EK, one of the terms summed into RK below, so it
                // must run first.
                this.ComputePart5();
                this.part2Row.ZK = this.part2Row.AK + this.part2Row.FK;
                // RK sums part2Row amounts, including ZK from the statement before and EK from
                // Part 5; NK then adds XK from the capital-cost step.
                this.part2Row.RK = this.part2Row.U + this.part2Row.T + this.part2Row.W + this.part2Row.E + this.part2Row.D + this.part2Row.V + this.part2Row.A + this.part2Row.Z + this.part2Row.R + this.part2Row.N + this.part2Row.Q + this.part2Row.S + this.part2Row.M + this.part2Row.C + this.part2Row.O + this.part2Row.YK + this.part2Row.KK + this.part2Row.HK + this.part2Row.PK + this.part2Row.BK + this.part2Row.UK + this.part2Row.TK + this.part2Row.WK + this.part2Row.EK + this.part2Row.DK + this.part2Row.GK + this.part2Row.IK + this.part2Row.ZK;
				this.part2Row.NK = this.part2Row.RK + this.part2Row.XK;
				int attachmentIndex = XBL(this.rowIndex);
				ACU attachment = R.IP.T2043Att.Rows[attachmentIndex] as ACU;
                // The attachment's D goes through WEK with 0.147 and then with 0.01 to give HH for
                // the next pass.
                this.part1Row.HH = WEK(WEK(attachment.D, 0.147), 0.01);
			}
			// QK is WH minus NK. MK falls back to 1.0 whenever QK truncates to 0, so 0.6 and -0.9
			// both give 1.0, while 1.2 keeps 1.2.
			this.part2Row.QK = this.part1Row.WH - this.part2Row.NK;
			if ((int)this.part2Row.QK == 0)
			{
				this.part2Row.MK = 1.0;
			}
			else
			{
				this.part2Row.MK = this.part2Row.QK;
			}
			// KL adds CK and YL to QK. HL is all of KL when WWK holds for part1Row.EK, else KL at
			// EK percent, so KL 8000 at 25 gives 2000.
			this.part2Row.KL = this.part2Row.QK + this.part2Row.CK + this.part2Row.YL;
			if (WWK(this.part1Row.EK))
			{
				this.part2Row.HL = this.part2Row.KL;
			}
			else
			{
				this.part2Row.HL = this.part2Row.KL * this.part1Row.EK / 100.0;
			}
			// UL and EL must be set before ComputeInventoryAdjustment runs, because GL is then
			// taken as EL minus the DL that it sets.
			this.part2Row.UL = this.part2Row.HL + this.part2Row.BL + this.part2Row.PL;
			this.part2Row.EL = this.part2Row.UL - this.part2Row.WL;
			this.ComputeInventoryAdjustment();
			this.part2Row.GL = this.part2Row.EL - this.part2Row.DL;
			// EH and JL are set to 1.0 instead of their source values only under the UWK and EWK
			// combinations tested; ComputeAdditionalIncome runs between them with GL as the net
			// income.
			if (UWK(this.part2Row.GL) && EWK(this.part1Row.WH))
			{
				this.part1Row.EH = 1.0;
            }
            else
            {
                this.part1Row.EH = this.part1Row.WH;
            }
			
            this.ComputeAdditionalIncome(this.part2Row.GL);
			if (EWK(this.part2Row.GL) && UWK(this.part1Row.WH))
			{
				this.part2Row.JL = 1.0;
			}
			else
			{
				this.part2Row.JL = this.part2Row.GL;
			}
			// IL takes part4Row.OL as just set by ComputeAdditionalIncome; the three part4Row
			// products that follow are part2Row.KL at part4Row QK, HL and WL percent.
			this.part2Row.IL = this.part4Row.OL;
			this.part4Row.NK = this.part2Row.KL * this.part4Row.QK / 100.0;
			this.part4Row.KL = this.part2Row.KL * this.part4Row.HL / 100.0;
			this.part4Row.TL = this.part2Row.KL * this.part4Row.WL / 100.0;
			// UUL runs after every field is set, and the method returns the same string as the
			// early exit.
			UUL();
			return ENT.P(7127);
        }
		/// <summary>
		/// Fills part5Row and hands its total to part2Row.EK. Four capped pairs come first: YL is
		/// NK capped at ten times CK, UL is KL capped at ten times BL, ZL is JL minus WL capped at
		/// FL, and PH is KH minus XL capped at HH; each result is also copied to W, UK, A and DK.
		/// Example: CK 2 and NK 25 give QK 20 and YL 20.
		/// </summary>
		void ComputePart5()
		{
			double amount = 0.0;

            this.part5Row.QK = 10.0 * this.part5Row.CK;
			this.part5Row.YL = this.part5Row.NK;

            if (this.part5Row.YL > this.part5Row.QK)
			{
				this.part5Row.YL = this.part5Row.QK;
			}
            this.part5Row.W = this.part5Row.YL;
            this.part5Row.HL = 10.0 * this.part5Row.BL;
			this.part5Row.UL = this.part5Row.KL;
			if (this.part5Row.UL > this.part5Row.HL)
			{
				this.part5Row.UL = this.part5Row.HL;
			}
			this.part5Row.UK = this.part5Row.UL;
			// GL and ML are 85 percent of IL and OL, so 1000 gives 850.
			this.part5Row.GL = this.part5Row.IL * 0.85;
			this.part5Row.VL = this.part5Row.JL - this.part5Row.WL;
			this.part5Row.ZL = this.part5Row.VL;
			if (this.part5Row.ZL > this.part5Row.FL)
			{
				this.part5Row.ZL = this.part5Row.FL;
			}
			this.part5Row.A = this.part5Row.ZL;
			this.part5Row.ML = this.part5Row.OL * 0.85;
			this.part5Row.YH = this.part5Row.KH - this.part5Row.XL;
			this.part5Row.PH = this.part5Row.YH;
			if (this.part5Row.PH > this.part5Row.HH)
			{
				this.part5Row.PH = this.part5Row.HH;
			}
			this.part5Row.DK = this.part5Row.PH;
			// Eight columns built from prefix ENT.P(433163), the numbers 3 to 10 and suffix
			// ENT.P(545) are summed with Z into M; the second loop does the same with suffix
			// ENT.P(548), adding GK, into AK.
			amount = 0.0;
			for (int i = 3; i <= 10; i++)
			{
				amount += this.ToDouble(this.part5Row[ENT.P(433163) + i.ToString() + ENT.P(545)]);
			}
			amount += this.part5Row.Z;
			this.part5Row.M = amount;
			amount = 0.0;
			// The ratio B / U is used only when BWK accepts U; otherwise it stays 0 and C becomes
			// 0. HK / PK for JK has the same guard. Example: B 30 and U 120 give 0.25, so M 4000
			// yields C 1000.
			if (BWK(this.part5Row.U))
			{
				amount = this.part5Row.B / this.part5Row.U;
			}
			this.part5Row.C = this.part5Row.M * amount;
			this.part5Row.KK = this.part5Row.C + this.part5Row.O + this.part5Row.YK;
			amount = 0.0;
			for (int i = 3; i <= 10; i++)
			{
				amount += this.ToDouble(this.part5Row[ENT.P(433163) + i.ToString() + ENT.P(548)]);
			}
			amount += this.part5Row.GK;
			this.part5Row.AK = amount;
			amount = 0.0;
			if (BWK(this.part5Row.PK))
			{
				amount = this.part5Row.HK / this.part5Row.PK;
			}
			this.part5Row.JK = this.part5Row.AK * amount;
			// KK and RK each add two more amounts to their scaled totals, and XK, their sum,
			// becomes part2Row.EK.
			this.part5Row.RK = this.part5Row.JK + this.part5Row.FK + this.part5Row.ZK;
			this.part5Row.XK = this.part5Row.KK + this.part5Row.RK;
			this.part2Row.EK = this.part5Row.XK;
		}

		/// <summary>
		/// Writes the part4Row fields ZL, FL, RL, QL, IL, JL and OL, and sets EL and XL only in
		/// some cases. Proration is tried only when the start and end dates read from part1Row are
		/// both 8 characters, split as a 4-digit year, a 2-digit month and a 2-digit day, and the
		/// ENT.P(442416) flag on part4Row holds.
		/// </summary>
		void ComputeAdditionalIncome(double netIncome)
		{
            string startDate = HWK(this.part1Row, ENT.P(17723));
			string endDate = HWK(this.part1Row, ENT.P(17749));
			this.part4Row.ZL = 0.0;
			this.part4Row.FL = netIncome;
            // EL is replaced by BK + UK + TK only when BB, TB and EB all return false; otherwise
            // it keeps its earlier value.
            if (!this.part1Row.BB())
            {
                if (!this.part1Row.TB() && !this.part1Row.EB())
                {
                    this.part4Row.EL = this.part1Row.BK + this.part1Row.UK + this.part1Row.TK;
                }
            }

            // Set once all three preconditions pass, even if parsing then fails; in that case the
            // exception is swallowed, ZL stays 0 and XL keeps its earlier value.
            bool datesProcessed = false;
            if (startDate.Length == 8)
			{
				if (endDate.Length == 8)
				{
					if (JEK(this.part4Row, ENT.P(442416)))
					{
						datesProcessed = true;
						int startYear = -1;
						int startMonth = -1;
						int startDay = -1;
						int endYear = -1;
						int endMonth = -1;
						int endDay = -1;
						try
						{
							startYear = Convert.ToInt32(startDate.Substring(0, 4));
							startMonth = Convert.ToInt32(startDate.Substring(4, 2));
							startDay = Convert.ToInt32(startDate.Substring(6, 2));
							endYear = Convert.ToInt32(endDate.Substring(0, 4));
							endMonth = Convert.ToInt32(endDate.Substring(4, 2));
							endDay = Convert.ToInt32(endDate.Substring(6, 2));
							DateTime periodStart = new DateTime(startYear, startMonth, startDay);
							DateTime periodEnd = new DateTime(endYear, endMonth, endDay);
							DateTime yearStart = new DateTime(2021, 1, 1);
							DateTime yearEnd = new DateTime(2021, 12, 31);
							// Proration applies only when the period ends before the last day of
							// the fixed year; otherwise XL is zeroed. periodDays defaults to
							// ODP.QWK and is replaced by the period's own length only when the
							// period starts after the year's first day.
							if (periodEnd < yearEnd)
							{
								int periodDays = ODP.QWK;
								if (periodStart > yearStart)
								{
									TimeSpan timeSpan = periodEnd - periodStart;
									periodDays = (int)timeSpan.TotalDays;
								}
								if (periodEnd < yearEnd)
								{
									// ZL is WEK of net income and the ratio of days left in the
									// year to periodDays, floored at 0. Example: a 149-day period
									// ending 184 days before year end gives a ratio of 184 / 149.
									TimeSpan timeSpan = yearEnd - periodEnd;
									double ratio = (double)((int)timeSpan.TotalDays) / (double)periodDays;
									this.part4Row.ZL = WEK(netIncome, ratio);
									if (this.part4Row.ZL < 0.0)
									{
										this.part4Row.ZL = 0.0;
									}
								}
							}
							else
							{
								this.part4Row.XL = 0.0;
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			if (!datesProcessed)
			{
				this.part4Row.XL = 0.0;
			}
			// FL is set again after the date logic; the chain that follows gives OL = (DL + GL -
			// VL) + (ZL + FL - XL).
			this.part4Row.FL = netIncome;
			this.part4Row.RL = this.part4Row.ZL + this.part4Row.FL;
			this.part4Row.QL = this.part4Row.RL - this.part4Row.XL;
			this.part4Row.IL = this.part4Row.DL + this.part4Row.GL;
			this.part4Row.JL = this.part4Row.IL - this.part4Row.VL;
			this.part4Row.OL = this.part4Row.JL + this.part4Row.QL;
		}
		/// <summary>
		/// True when part1Row.WH or part2Row.GL fails EWK; YYK skips all validation when both pass.
		/// </summary>
		public override bool CO
		{
			get
			{
				return !EWK(this.part1Row.WH) || !EWK(this.part2Row.GL);
			}
		}
		/// <summary>
		/// Collects validation messages, each tagged with ENT.P(430368); an empty collection means
		/// nothing was found. The checks are independent, so one row can add several messages, and
		/// the partner loop can add two per partner.
		/// </summary>
		protected override StringCollection YYK
		{
			get
			{
				StringCollection stringCollection = new StringCollection();
				if (!this.CO)
				{
					return stringCollection;
				}
				// SEK receives the two fiscal dates and the ENT.P(446014) flag and may add its own
				// messages to the collection.
				SEK(stringCollection, HWK(this.part1Row, ENT.P(17723)), HWK(this.part1Row, ENT.P(17749)), JEK(this.part1Row, ENT.P(446014)), ENT.P(430368));
                // The NAICS field must be non-empty and accepted by MBL.
                if (HWK(this.part1Row, ENT.P(446025)).Length == 0 || !MBL(HWK(this.part1Row, ENT.P(446025))))
                {
                    stringCollection.Add(MET.V(QET.NAICS_Not_Valid, ENT.P(430368), HWK(this.part1Row, ENT.P(446025))));
                }
				string postalCode = HWK(this.part1Row, ENT.P(446040));
				// Address checks stop at the first failure: street missing or postal code not 6
				// characters, then format through ODP.XWK, then NWK against province R.VH.
				if (HWK(this.part1Row, ENT.P(446047)).Length == 0 || HWK(this.part1Row, ENT.P(446040)).Length != 6)
				{
					stringCollection.Add(MET.D(QET.SFDAddressMissing, ENT.P(430368)));
				}
				else if (!ODP.XWK(postalCode))
				{
					stringCollection.Add(MET.V(QET.SFDInvalidPostalCode, ENT.P(430368), postalCode));
				}
				else if (!NWK(postalCode))
				{
					stringCollection.Add(MET.A(QET.SFDInvalidPCForProv, ENT.P(430368), postalCode, R.VH));
				}
				// When FP() holds, a missing-method message is added; otherwise, if C is not
				// ENT.P(446064) and any of GK, IK, CK or YL on part2Row passes BWK, a cash-method
				// message is added.
				if (this.part1Row.FP())
				{
					stringCollection.Add(MET.D(QET.AccountMethodMissing, ENT.P(430368)));
				}
				else if (!this.part1Row.C.Equals(ENT.P(446064)) && (BWK(this.part2Row.GK) || BWK(this.part2Row.IK) || BWK(this.part2Row.CK) || BWK(this.part2Row.YL)))
				{
					stringCollection.Add(MET.D(QET.SeAccountMethodCash, ENT.P(430368)));
				}
				// The optional number must be exactly 9 characters that parse as a long, so
				// 123456789 passes and 12345678A fails.
				string field = HWK(this.part1Row, ENT.P(446073));
				if (field.Length != 0)
				{
					long number = 0L;
					if (field.Length != 9 || !long.TryParse(field, out number))
					{
						stringCollection.Add(MET.D(QET.PartNumberError, ENT.P(430368)));
					}
				}
				// The optional field must be 8 characters accepted by ODP.ZTK.
				field = HWK(this.part1Row, ENT.P(446096));
				if (field.Length != 0 && (field.Length != 8 || !ODP.ZTK(field)))
				{
					stringCollection.Add(MET.D(QET.TaxShelterNumberError, ENT.P(430368)));
				}
				// Three more fields become mandatory only when R.VH equals ENT.P(1316).
				if (R.VH.Equals(ENT.P(1316)))
				{
					field = HWK(this.part1Row, ENT.P(446107));
					if (field.Length == 0)
					{
						stringCollection.Add(MET.D(QET.QC_FARM_MAIN_PRUDUCT, ENT.P(430368)));
					}
					field = HWK(this.part1Row, ENT.P(446122));
					if (field.Length == 0)
					{
						stringCollection.Add(MET.D(QET.QC_FARM_MAIN_PROV, ENT.P(430368)));
					}
					field = HWK(this.part1Row, ENT.P(22555));
					if (field.Length == 0)
					{
						stringCollection.Add(MET.D(QET.QC_FARM_NAME_PROV, ENT.P(430368)));
					}
				}

                // For partners 1 to 3 the share is truncated to int, so 99.9 passes as 99 and 100
                // fails. A share of 0 fails only when a first or last name is present, and a first
                // name without a last name adds a name message.
                for (int i = 1; i <= 3; i++)
                {
                    string partner = Convert.ToString(i);
                    string firstNameColumn = ENT.P(428475) + partner + ENT.P(23763);
                    string lastNameColumn = ENT.P(428475) + partner + ENT.P(22566);
                    int share = (int)(FEK(this.part4Row[ENT.P(428475) + partner + ENT.P(4379)]));
                    if (share >= 100 || (share == 0 && ((!this.part4Row.IsNull(firstNameColumn) && this.part4Row[firstNameColumn].ToString().Length != 0) || (!this.part4Row.IsNull(lastNameColumn) && this.part4Row[lastNameColumn].ToString().Length != 0))))
                    {
                        stringCollection.Add(MET.D(QET.PartPercError, ENT.P(430368)));
                    }

                    if (!this.part4Row.IsNull(firstNameColumn) && this.part4Row[firstNameColumn].ToString().Length != 0)
                    {
                        if (this.part4Row.IsNull(lastNameColumn) || this.part4Row[lastNameColumn].ToString().Length == 0)
                        {
                            stringCollection.Add(MET.D(QET.PartNameError, ENT.P(430368)));
                        }
                    }
                }
                return stringCollection;
			}
		}
		/// <summary>
		/// Recomputes through NO with R.YB set to true and then restored, fills a
		/// FarmingActivityDataType and stores it in financialData as the FarmingActivityData
		/// choice. Optional identifiers are sent only at their exact lengths: 15 for the joined
		/// business number, and 9 and 8 for the two other numbers.
		/// </summary>
		public override void VYK(SelectedFinancialDataType financialData, int index)
		{
			FarmingActivityDataType farmingActivityDataType = new FarmingActivityDataType();
			bool previous = R.YB;
			R.YB = true;
			this.NO();
			R.YB = previous;
			string field = HWK(this.part1Row, ENT.P(442641)) + HWK(this.part1Row, ENT.P(442648)) + HWK(this.part1Row, ENT.P(442655));
			if (field.Length == 15)
			{
				farmingActivityDataType.BusinessNumber = field;
			}
			farmingActivityDataType.NAICSCode = HWK(this.part1Row, ENT.P(446025));
			field = HWK(this.part1Row, ENT.P(446073));
			if (field.Length == 9)
			{
				farmingActivityDataType.PartnershipNumber = field;
			}
			field = HWK(this.part1Row, ENT.P(446096));
			if (field.Length == 8)
			{
				farmingActivityDataType.TaxShelterNumber = field;
			}
			farmingActivityDataType.FiscalPeriodStartDate = TGK(HWK(this.part1Row, ENT.P(17723)));
			farmingActivityDataType.FiscalPeriodEndDate = TGK(HWK(this.part1Row, ENT.P(17749)));
			// Farm name is cut to 30 characters; an empty name becomes ENT.P(280).
			field = EDK(HWK(this.part1Row, ENT.P(22555)));
			if (field.Length > 30)
			{
				field = field.Substring(0, 30);
			}
			if (field.Length == 0)
			{
				field = ENT.P(280);
			}
			farmingActivityDataType.FarmName = new FarmName();
			farmingActivityDataType.FarmName.Value = field;
			// Address text joins the street, city and a 2-letter province with ENT.P(418). It is
			// cut to 30 characters after joining and written only together with a 6-character
			// postal code.
			field = DDK(HWK(this.part1Row, ENT.P(446047)));
			string province = HWK(this.part1Row, ENT.P(446122));
			string city = HWK(this.part1Row, ENT.P(446133));
			if (city.Length > 0)
			{
				field = field + ENT.P(418) + city;
			}
			if (province.Length == 2)
			{
				field = field + ENT.P(418) + province;
			}
			string postalCode = HWK(this.part1Row, ENT.P(446040));
			if (field.Length != 0 && postalCode.Length == 6)
			{
				if (field.Length > 30)
				{
					field = field.Substring(0, 30);
				}
				farmingActivityDataType.FarmAddress = new BusinessAddressType();
				farmingActivityDataType.FarmAddress.AddressPostalCode = postalCode;
				farmingActivityDataType.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
				farmingActivityDataType.FarmAddress.BusinessAddressStreetText.Value = field;
			}
			// AccountingMethodCode is Item2 when C equals ENT.P(446064) and Item1 for any other
			// value, including empty.
			if (this.part1Row.C.Equals(ENT.P(446064)))
			{
				farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item2;
			}
			else
			{
				farmingActivityDataType.AccountingMethodCode = AccountingMethodCode.Item1;
			}
			if (JEK(this.part1Row, ENT.P(446014)))
			{
				farmingActivityDataType.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
				farmingActivityDataType.FinalBusinessYearIndicatorSpecified = true;
			}
			// Ownership is sent only when set and not 100. It is EK times 100 truncated and
			// left-padded with ENT.P(264) to 4 characters, so 12.5 gives 1250; a value of 100 or
			// more yields 5 or more characters and is dropped.
			if (!this.part1Row.VB() && BWK(this.part1Row.EK) && !DWK(this.part1Row.EK, 100.0))
			{
				string ownership = Convert.ToString((int)(this.part1Row.EK * 100.0));
				while (ownership.Length < 4)
				{
					ownership = ENT.P(264) + ownership;
				}
				if (ownership.Length == 4)
				{
					farmingActivityDataType.BusinessOwnershipPercent = ownership;
					farmingActivityDataType.BusinessOwnershipPercentSpecified = true;
				}
			}
			// The web page count is sent when it parses as a non-zero int. Only then may the
			// internet income percent follow, capped at 100, truncated and padded to 3 characters,
			// so 37.8 is sent as 37 padded.
			if (!this.part1Row.FB() && this.part1Row.DK.Length != 0)
			{
				int pageCount;
				if (int.TryParse(this.part1Row.DK, out pageCount) && pageCount != 0)
				{
					farmingActivityDataType.IncomeEarnedWebPageCount = this.part1Row.DK;
					double percentage = 0.0;
					if (!this.part1Row.PU() && this.part1Row.FK.Length > 0 && double.TryParse(this.part1Row.FK, out percentage) && percentage > 0.0)
					{
						if (percentage > 100.0)
						{
							percentage = 100.0;
						}
						field = Convert.ToString((int)percentage);
						while (field.Length < 3)
						{
							field = ENT.P(264) + field;
						}
						farmingActivityDataType.InternetGrossIncomePercentage = field;
						farmingActivityDataType.InternetGrossIncomePercentageSpecified = true;
					}
				}
			}
			// The address array is sized by counting entries longer than 5 characters and then
			// filled in the same order; both passes use identical conditions, so every slot is
			// filled.
			int webPageCount = 0;
			if (!this.part1Row.RB() && this.part1Row.GK.Length > 5)
			{
				webPageCount++;
			}
			if (!this.part1Row.QB() && this.part1Row.IK.Length > 5)
			{
				webPageCount++;
			}
			if (!this.part1Row.CB() && this.part1Row.VK.Length > 5)
			{
				webPageCount++;
			}
			if (!this.part1Row.YU() && this.part1Row.AK.Length > 5)
			{
				webPageCount++;
			}
			if (!this.part1Row.LU() && this.part1Row.JK.Length > 5)
			{
				webPageCount++;
			}
			farmingActivityDataType.WebPageAddressText = new WebPageAddressText[webPageCount];
			webPageCount = 0;
			if (!this.part1Row.RB() && this.part1Row.GK.Length > 5)
			{
				farmingActivityDataType.WebPageAddressText[webPageCount] = new WebPageAddressText();
				farmingActivityDataType.WebPageAddressText[webPageCount].Value = this.part1Row.GK;
				webPageCount++;
			}
			if (!this.part1Row.QB() && this.part1Row.IK.Length > 5)
			{
				farmingActivityDataType.WebPageAddressText[webPageCount] = new WebPageAddressText();
				farmingActivityDataType.WebPageAddressText[webPageCount].Value = this.part1Row.IK;
				webPageCount++;
			}
			if (!this.part1Row.CB() && this.part1Row.VK.Length > 5)
			{
				farmingActivityDataType.WebPageAddressText[webPageCount] = new WebPageAddressText();
				farmingActivityDataType.WebPageAddressText[webPageCount].Value = this.part1Row.VK;
				webPageCount++;
			}
			if (!this.part1Row.YU() && this.part1Row.AK.Length > 5)
			{
				farmingActivityDataType.WebPageAddressText[webPageCount] = new WebPageAddressText();
				farmingActivityDataType.WebPageAddressText[webPageCount].Value = this.part1Row.AK;
				webPageCount++;
			}
			if (!this.part1Row.LU() && this.part1Row.JK.Length > 5)
			{
				farmingActivityDataType.WebPageAddressText[webPageCount] = new WebPageAddressText();
				farmingActivityDataType.WebPageAddressText[webPageCount].Value = this.part1Row.JK;
			}
			// The counting and filling passes use the same int truncation, so the array has no
			// empty slot: 0.75 is skipped by both, and 1.234 is kept and rounded to 1.23.
			int lineCount = 0;
			for (int i = 0; i < VXT.returnLines.GetLength(0); i++)
			{
				string part = VXT.returnLines[i, 2];
				DataRow dataRow;
				if (part == ENT.P(545))
				{
					dataRow = this.part1Row;
				}
				else if (part == ENT.P(548))
				{
					dataRow = this.part2Row;
				}
				else if (part == ENT.P(551))
				{
					dataRow = this.part3Row;
				}
				else
				{
					dataRow = this.part4Row;
				}
				if ((int)(FEK(dataRow[VXT.returnLines[i, 1]])) != 0)
				{
					lineCount++;
				}
			}
			GenericReturnLineType[] lines = new GenericReturnLineType[lineCount];
			int position = 0;
			for (int i = 0; i < VXT.returnLines.GetLength(0); i++)
			{
				string part = VXT.returnLines[i, 2];
				DataRow dataRow;
				if (part == ENT.P(545))
				{
					dataRow = this.part1Row;
				}
				else if (part == ENT.P(548))
				{
					dataRow = this.part2Row;
				}
				else if (part == ENT.P(551))
				{
					dataRow = this.part3Row;
				}
				else
				{
					dataRow = this.part4Row;
				}
				double amount = FEK(dataRow[VXT.returnLines[i, 1]]);
				if ((int)amount != 0)
				{
					amount = Math.Round(amount, 2);
					// ODK builds each line from the code in column 0, the rounded amount,
					// ENT.P(430368) and part1Row.P.
					lines[position++] = ODK(VXT.returnLines[i, 0], amount, ENT.P(430368), this.part1Row.P);
				}
			}
			farmingActivityDataType.ReturnLine = lines;
			// Partners are counted and then filled with identical tests. share is the percent
			// times 10000 as an int, so 25 becomes 250000 and 100 becomes 1000000, which the upper
			// bound excludes. A partner with a share but neither a first nor a last name is
			// skipped.
			int partnerCount = 0;
			for (int i = 1; i <= 3; i++)
			{
				string partner = Convert.ToString(i);
				string firstNameColumn = ENT.P(428475) + partner + ENT.P(23763);
				string lastNameColumn = ENT.P(428475) + partner + ENT.P(22566);
                int share = (int)(FEK(this.part4Row[ENT.P(428475) + partner + ENT.P(4379)]) * 10000.0);
                if ((share > 0) && (!(share >= 999999.99)))
                {
                    if (this.part4Row.IsNull(firstNameColumn) || this.part4Row[firstNameColumn].ToString().Length == 0)
                    {
                        if (this.part4Row.IsNull(lastNameColumn))
                        {
                            continue;
                        }
                        if (this.part4Row[lastNameColumn].ToString().Length == 0)
                        {
                            continue;
                        }
                    }
                    partnerCount++;
                }
			}
			if (partnerCount != 0)
			{
				farmingActivityDataType.PartnerCoOwnerData = new PartnerCoOwnerDataType[partnerCount];
				position = 0;
                for (int i = 1; i <= 3; i++)
                {
                    string partner = Convert.ToString(i);
                    int share = (int)(FEK(this.part4Row[ENT.P(428475) + partner + ENT.P(4379)]) * 10000.0);
                    if ((share > 0) && (!(share >= 999999.99)))
                    {
                        string firstNameColumn = ENT.P(428475) + partner + ENT.P(23763);
                        string lastNameColumn = ENT.P(428475) + partner + ENT.P(22566);
                        if (this.part4Row.IsNull(firstNameColumn) || this.part4Row[firstNameColumn].ToString().Length == 0)
                        {
                            if (this.part4Row.IsNull(lastNameColumn))
                            {
                                continue;
                            }
                            if (this.part4Row[lastNameColumn].ToString().Length == 0)
                            {
                                continue;
                            }
                        }
                        // Names pass through WDK with 30; the last name reuses the
                        // IndividualNameType created for the first name when there is one.
                        PartnerCoOwnerDataType partnerCoOwnerDataType = new PartnerCoOwnerDataType();
                        farmingActivityDataType.PartnerCoOwnerData[position++] = partnerCoOwnerDataType;
                        if (!this.part4Row.IsNull(firstNameColumn) && this.part4Row[firstNameColumn].ToString().Length != 0)
                        {
                            partnerCoOwnerDataType.PartnerName = new IndividualNameType();
                            partnerCoOwnerDataType.PartnerName.GivenName = new GivenName1();
                            partnerCoOwnerDataType.PartnerName.GivenName.Value = WDK(this.part4Row[firstNameColumn].ToString(), 30);
                        }
                        if (!this.part4Row.IsNull(lastNameColumn) && this.part4Row[lastNameColumn].ToString().Length != 0)
                        {
                            if (partnerCoOwnerDataType.PartnerName == null)
                            {
                                partnerCoOwnerDataType.PartnerName = new IndividualNameType();
                            }
                            partnerCoOwnerDataType.PartnerName.FamilyName = new FamilyName1();
                            partnerCoOwnerDataType.PartnerName.FamilyName.Value = WDK(this.part4Row[lastNameColumn].ToString(), 30);
                        }
                        // The share is left-padded with ENT.P(264) to 6 characters, so 5 percent
                        // (50000) gets one pad.
                        string sharePercent = Convert.ToString(share);
                        while (sharePercent.Length < 6)
                        {
                            sharePercent = ENT.P(264) + sharePercent;
                        }
                        partnerCoOwnerDataType.PartnerBusinessOwnershipPercent = sharePercent;
                    }
                }
			}
			financialData.Item = farmingActivityDataType;
			financialData.ItemElementName = ItemChoiceType.FarmingActivityData;
		}
        /// <summary>
        /// Builds one text record by appending fields in a fixed order, so each field's position
        /// depends on those before it and an inserted field shifts everything after it. Unlike VYK,
        /// it does not call NO and reads whatever the rows currently hold.
        /// </summary>
        public override string WO()
        {
            string text = ENT.P(446144);
            text += ENT.P(259);

            // Method code is ENT.P(548) only when FP() is false and C equals ENT.P(446064);
            // otherwise it is ENT.P(545).
            if (!this.part1Row.FP() && this.part1Row.C.Equals(ENT.P(446064)))
            {
                text += ENT.P(548);
            }
			else
			{
				text += ENT.P(545);
			}
			text += TDK(HWK(this.part1Row, ENT.P(446025)), 6, '0');
			text += YK.L.ToString();
			text += TDK(EDK(HWK(this.part1Row, ENT.P(22555))), 30);
			string address = DDK(HWK(this.part1Row, ENT.P(446047)));
			string province = HWK(this.part1Row, ENT.P(446122));
			string value = HWK(this.part1Row, ENT.P(446133));
			if (value.Length > 0)
			{
				address = address + ENT.P(418) + value;
			}
			if (province.Length == 2)
			{
				address = address + ENT.P(418) + province;
			}
			text += TDK(address, 30);
			text += TDK(HWK(this.part1Row, ENT.P(446040)), 6, ' ');
			text += HWK(this.part1Row, ENT.P(17723));
			text += HWK(this.part1Row, ENT.P(17749));
			text += TDK(HWK(this.part1Row, ENT.P(446073)), 9, '0');
			// Ownership defaults to ENT.P(332). When EK passes BWK and is below 100, it becomes EK
			// times 100 truncated, so 62.5 gives 6250, before padding to 4.
			string ownership = ENT.P(332);
			if (!this.part1Row.VB() && BWK(this.part1Row.EK) && this.part1Row.EK < 100.0)
			{
				ownership = Convert.ToString((int)(this.part1Row.EK * 100.0));
			}
			text += TDK(ownership, 4, '0');
			text += TDK(HWK(this.part1Row, ENT.P(446096)), 8, ' ');
			if (JEK(this.part1Row, ENT.P(442451)))
			{
				text += ENT.P(545);
			}
			else
			{
				text += ENT.P(548);
			}
			string businessNumber = HWK(this.part1Row, ENT.P(442641)) + HWK(this.part1Row, ENT.P(442648)) + HWK(this.part1Row, ENT.P(442655));
			text += TDK(businessNumber, 15);
			// Web page count is padded to 4 through VDK, or ENT.P(358) is written when it is
			// absent.
			if (!this.part1Row.FB() && this.part1Row.DK.Length > 0)
			{
				text += VDK(this.part1Row.DK, 4, ' ');
			}
			else
			{
				text += ENT.P(358);
			}

            text += VDK(HWK(this.part1Row, ENT.P(432951)), 96, ' ');
            text += VDK(HWK(this.part1Row, ENT.P(432969)), 96, ' ');
            double percentage = 0.0;
			// The percent is capped at 100 and truncated, so 120.4 becomes 100; a missing or
			// unparseable value writes ENT.P(367).
			if (!this.part1Row.PU() && this.part1Row.FK.Length > 0 && double.TryParse(this.part1Row.FK, out percentage))
			{
				if (percentage > 100.0)
				{
					percentage = 100.0;
				}
				string percentageText = Convert.ToString((int)percentage);
				text += TDK(percentageText, 3, ' ');
			}
			else
			{
				text += ENT.P(367);
			}
			// Three partner blocks are always written with empty names and the fixed ENT.P(296)
			// and ENT.P(267) values, whatever part4Row holds.
			for (int i = 0; i < 3; i++)
			{
				text += TDK(ENT.P(280), 30);
				text += TDK(ENT.P(280), 30);
				text += ENT.P(296);
				text += ENT.P(267);
			}
			// Return lines are joined with ENT.P(383). Each amount is rounded to cents, then
			// written as its absolute value truncated to an int, with ENT.P(10403) in front when
			// negative, so -1234.56 becomes that marker plus 1234 and 0.4 is skipped.
			bool first = true;
			for (int i = 0; i < VXT.returnLines.GetLength(0); i++)
			{
				string part = VXT.returnLines[i, 2];
				DataRow dataRow;
				if (part == ENT.P(545))
				{
					dataRow = this.part1Row;
				}
				else if (part == ENT.P(548))
				{
					dataRow = this.part2Row;
				}
				else if (part == ENT.P(551))
				{
					dataRow = this.part3Row;
				}
				else
				{
					dataRow = this.part4Row;
				}
				double amount = FEK(dataRow[VXT.returnLines[i, 1]]);

				if (BWK(amount))
				{
					amount = Math.Round(amount, 2);
					if ((int)amount != 0)
					{
						if (!first)
						{
							text += ENT.P(383);
						}
						else
						{
							first = false;
						}
						value = Convert.ToString((int)Math.Abs(amount));
						text = text + VXT.returnLines[i, 0] + ((amount < 0.0) ? ENT.P(10403) : string.Empty) + value;
					}
				}
			}
			text += ENT.P(404);
            return text;
        }
		/// <summary>
		/// Fills a TP1D form object from the rows, with sequence as DF9002. Text fields are cut to
		/// 30 characters, DF9007 is set only when the code parses as uint, and several fields are
		/// set only at exact lengths: 6 for the postal code, 9 parsable digits, 8 and 16
		/// characters.
		/// </summary>
		public void YPL(TP1DDeclarationFormulaire_TP1DFederales tP1DDeclarationFormulaire_TP1DFederales, byte sequence)
		{
            tP1DDeclarationFormulaire_TP1DFederales.DF9002 = sequence;
			tP1DDeclarationFormulaire_TP1DFederales.DF9002Specified = true;
			tP1DDeclarationFormulaire_TP1DFederales.DF9003 = Convert.ToString(this.part1Row.L);
			string text = GDK(YK.P);
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			tP1DDeclarationFormulaire_TP1DFederales.DF9004 = text;
			text = GDK(YK.B);
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			tP1DDeclarationFormulaire_TP1DFederales.DF9005 = text;
			tP1DDeclarationFormulaire_TP1DFederales.DF9006 = ENT.P(2044);
            uint naicsCode = 0u;
			if (uint.TryParse(HWK(this.part1Row, ENT.P(446025)), out naicsCode))
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9007 = naicsCode;
			}
			text = HWK(this.part1Row, ENT.P(22555));
			if (text.Length > 30)
			{
				text = text.Substring(0, 30);
			}
			if (text.Length != 0)
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9008 = text;
			}
			text = DDK(HWK(this.part1Row, ENT.P(446047)));
			if (text.Length != 0)
			{
				if (text.Length > 30)
				{
					text = text.Substring(0, 30);
				}
				tP1DDeclarationFormulaire_TP1DFederales.DF9009 = text;
			}
            string adrressProv = HWK(this.part1Row, ENT.P(446122));
			string adrressProvText = GDK(HWK(this.part1Row, ENT.P(446133)));
            if (adrressProvText.Length > 30)
            {
                adrressProvText = adrressProvText.Substring(0, 30);
            }
            tP1DDeclarationFormulaire_TP1DFederales.DF900A = adrressProvText;
            tP1DDeclarationFormulaire_TP1DFederales.DF900B = PGK(adrressProv);
			text = HWK(this.part1Row, ENT.P(446040));
			if (text.Length == 6)
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9010 = text;
			}
			tP1DDeclarationFormulaire_TP1DFederales.DF9011 = UGK(HWK(this.part1Row, ENT.P(17723)));
			tP1DDeclarationFormulaire_TP1DFederales.DF9012 = UGK(HWK(this.part1Row, ENT.P(17749)));
			if (this.part1Row.C.Equals(ENT.P(446064)))
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9015 = ENT.P(548);
			}
			else
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9015 = ENT.P(545);
			}
			text = HWK(this.part1Row, ENT.P(446073));
			if (text.Length != 0)
			{
				long partnershipNumber = 0L;
				if (text.Length == 9 && long.TryParse(text, out partnershipNumber))
				{
					tP1DDeclarationFormulaire_TP1DFederales.DF9016 = text;
				}
			}
			text = HWK(this.part1Row, ENT.P(446096));
			if (text.Length == 8)
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9018 = text;
			}
			// DF9017 is EK formatted with ENT.P(442163) whenever it is set and passes BWK; unlike
			// VYK and WO, there is no check against 100.
			if (!this.part1Row.VB() && BWK(this.part1Row.EK))
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9017 = string.Format(ENT.P(442163), this.part1Row.EK);
				tP1DDeclarationFormulaire_TP1DFederales.DF9017Specified = true;
			}
			if (JEK(this.part1Row, ENT.P(446014)))
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9019 = indicateur.Item1;
			}
			text = HWK(this.part1Row, ENT.P(446149));
			if (text.Length == 16)
			{
				tP1DDeclarationFormulaire_TP1DFederales.DF9020 = text;
			}
			// The financial block is built as XML: an empty object is serialized through IGK and
			// ODP.GGK, one element per return line, named ENT.P(446156) plus the line code, is
			// appended, and DGK deserializes the document back with XmlSerializer. An element
			// whose name matches no member of that type is not mapped by XmlSerializer.
			TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres tP1DDeclarationFormulaire_TP1DFederalesInformations_financieres = new TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
			tP1DDeclarationFormulaire_TP1DFederales.Informations_financieres = tP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
			XmlDocument xmlDocument = ODP.GGK(IGK(tP1DDeclarationFormulaire_TP1DFederales.Informations_financieres));
			XmlElement documentElement = xmlDocument.DocumentElement;
			for (int i = 0; i < VXT.returnLines.GetLength(0); i++)
			{
				string part = VXT.returnLines[i, 2];
				DataRow dataRow;
				if (part == ENT.P(545))
				{
					dataRow = this.part1Row;
				}
				else if (part == ENT.P(548))
				{
					dataRow = this.part2Row;
				}
				else if (part == ENT.P(551))
				{
					dataRow = this.part3Row;
				}
				else
				{
					dataRow = this.part4Row;
				}
				double amount = FEK(dataRow[VXT.returnLines[i, 1]]);
				// Only amounts beyond 0.02 either way are written, so 0.5 is included here
				// although VYK drops it after int truncation.
				if (amount > 0.02 || amount < -0.02)
				{
					XmlNode xmlNode = xmlDocument.CreateElement(ENT.P(446156) + VXT.returnLines[i, 0]);
					xmlNode.InnerText = string.Format(ENT.P(442163), amount);
					documentElement.AppendChild(xmlNode);
				}
			}
			tP1DDeclarationFormulaire_TP1DFederales.Informations_financieres = (DGK(xmlDocument, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres);
		}
		/// <summary>
		/// Copies this index's five rows from taxReturn to the return that VRT.SL gives for
		/// taxReturn.TH, for the partner whose name matches the target's first name. It fails
		/// early, with a message on taxReturn, when UH is false or no partner matches, and returns
		/// false on any exception. The finally block always runs HB, clears PB and rewrites the
		/// ENT.P(446025) field on the target.
		/// </summary>
		public static bool PTL(KXT taxReturn, int index)
		{
            // The general loop does not copy these part1 columns; ENT.P(446170) is written
            // afterwards from the matched partner's share.
            string[] excludedColumns = new string[]
			{
				ENT.P(3534),
				ENT.P(446161),
				ENT.P(442641),
				ENT.P(442648),
				ENT.P(442655),
				ENT.P(446170)
			};
			if (!taxReturn.UH)
			{
                taxReturn.WT(NET.P, QET.FormCopyLinkError);
				return false;
			}
			KXT target = VRT.SL(taxReturn.TH);
			TCU part1 = taxReturn.IP.T2042P1.Rows[index] as TCU;
			WCU part2 = taxReturn.IP.T2042P2.Rows[index] as WCU;
			DCU part3 = taxReturn.IP.T2042P3.Rows[index] as DCU;
			GCU part4 = taxReturn.IP.T2042P4.Rows[index] as GCU;
			ICU part5 = taxReturn.IP.T2042P5.Rows[index] as ICU;
			string firstName = target.TU(ENT.P(970), ENT.P(440323));
            string partner = "";

            // Partners are tried in the order 1, 2, 3. The first whose name equals the first name
            // ignoring case, or contains it with case-sensitive Contains, is chosen; an empty
            // first name is contained in every string, so the first partner that reaches the test
            // matches.
            if (!part4.SB() && (part4.ZK.Equals(firstName, StringComparison.OrdinalIgnoreCase) || part4.ZK.Contains(firstName)))
            {
                partner = ENT.P(545);
			}
            else if (!part4.TU() && (part4.MK.Equals(firstName, StringComparison.OrdinalIgnoreCase) || part4.MK.Contains(firstName)))
            {
                partner = ENT.P(548);
            }
            else if (!part4.RU() && (part4.PL.Equals(firstName, StringComparison.OrdinalIgnoreCase) || part4.PL.Contains(firstName)))
            {
                partner = ENT.P(551);
            }

            if (partner.Length == 0)
			{
				taxReturn.IT(NET.P, QET.FormCopyPartError, ENT.P(24099), firstName);
				return false;
			}
            // Tables are copied in the order part1 to part5, each after a KB call with its table
            // name; for the last four tables, only columns ENT.P(3534) and ENT.P(3527) are
            // skipped.
            try
            {
                target.KB(ENT.P(217));
                foreach (DataColumn dataColumn in part1.Table.Columns)
                {
                    bool excluded = false;
                    foreach (string columnName in excludedColumns)
                    {
                        if (columnName.Equals(dataColumn.ColumnName))
                        {
                            excluded = true;
                        }
                    }
                    if (!excluded)
                    {
                        target.DB(ENT.P(217), dataColumn.ColumnName, index, taxReturn.EU(ENT.P(217), dataColumn.ColumnName, index));
                    }
                }
                // The target's ENT.P(446170) takes the share from the matched partner's column
                // ENT.P(428475) plus slot plus ENT.P(4379).
                target.DB(ENT.P(217), ENT.P(446170), index, taxReturn.HU(ENT.P(1360), ENT.P(428475) + partner + ENT.P(4379), index));
                target.KB(ENT.P(13942));
                foreach (DataColumn dataColumn in part2.Table.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
                    {
                        target.DB(ENT.P(13942), dataColumn.ColumnName, index, taxReturn.EU(ENT.P(13942), dataColumn.ColumnName, index));
                    }
                }
                target.KB(ENT.P(30773));
                foreach (DataColumn dataColumn in part3.Table.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
                    {
                        target.DB(ENT.P(30773), dataColumn.ColumnName, index, taxReturn.EU(ENT.P(30773), dataColumn.ColumnName, index));
                    }
                }
                target.KB(ENT.P(1360));
                foreach (DataColumn dataColumn in part4.Table.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
                    {
                        target.DB(ENT.P(1360), dataColumn.ColumnName, index, taxReturn.EU(ENT.P(1360), dataColumn.ColumnName, index));
                    }
                }
                // The matched partner slot on the target is then overwritten with taxReturn's own
                // first and last names, this row's part1.EK as the share, and one value read from
                // table ENT.P(13972).
                target.DB(ENT.P(1360), ENT.P(428475) + partner + ENT.P(446161), index, taxReturn.TU(ENT.P(970), ENT.P(440323)));
                target.DB(ENT.P(1360), ENT.P(428475) + partner + ENT.P(22566), index, taxReturn.TU(ENT.P(970), ENT.P(440342)));
                target.DB(ENT.P(1360), ENT.P(428475) + partner + ENT.P(4379), index, part1.EK);
                target.DB(ENT.P(1360), ENT.P(428475) + partner + ENT.P(446187), index, taxReturn.TU(ENT.P(13972), ENT.P(428475) + partner + ENT.P(446187), index));
                target.KB(ENT.P(30788));
                foreach (DataColumn dataColumn in part5.Table.Columns)
                {
                    if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
                    {
                        target.DB(ENT.P(30788), dataColumn.ColumnName, index, taxReturn.EU(ENT.P(30788), dataColumn.ColumnName, index));
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                target.HB(ENT.P(217));
                target.PB = false;
                target.TB(ENT.P(217), ENT.P(446025), index, taxReturn.TU(ENT.P(217), ENT.P(446025), index));
            }
		}
		/// <summary>
		/// Blanks every column of this index's five rows on taxReturn itself, except ENT.P(3534)
		/// and ENT.P(3527), by writing empty strings through DB after a KB call per table. It
		/// returns false on an exception, and the finally block clears the ENT.P(446025) field
		/// either way.
		/// </summary>
		public static bool OUL(KXT taxReturn, int index)
		{
			TCU part1 = taxReturn.IP.T2042P1.Rows[index] as TCU;
			WCU part2 = taxReturn.IP.T2042P2.Rows[index] as WCU;
			DCU part3 = taxReturn.IP.T2042P3.Rows[index] as DCU;
			GCU part4 = taxReturn.IP.T2042P4.Rows[index] as GCU;
			ICU part5 = taxReturn.IP.T2042P5.Rows[index] as ICU;
			try
			{
                taxReturn.KB(ENT.P(217));
				foreach (DataColumn dataColumn in part1.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
					{
                        taxReturn.DB(ENT.P(217), dataColumn.ColumnName, index, "");
					}
				}
				taxReturn.KB(ENT.P(13942));
				foreach (DataColumn dataColumn in part2.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
					{
						taxReturn.DB(ENT.P(13942), dataColumn.ColumnName, index, "");
					}
				}
				taxReturn.KB(ENT.P(30773));
				foreach (DataColumn dataColumn in part3.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
					{
						taxReturn.DB(ENT.P(30773), dataColumn.ColumnName, index, "");
					}
				}
				taxReturn.KB(ENT.P(1360));
				foreach (DataColumn dataColumn in part4.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
					{
						taxReturn.DB(ENT.P(1360), dataColumn.ColumnName, index, "");
					}
				}
				taxReturn.KB(ENT.P(30788));
				foreach (DataColumn dataColumn in part5.Table.Columns)
				{
					if (!dataColumn.ColumnName.Equals(ENT.P(3534)) && !dataColumn.ColumnName.Equals(ENT.P(3527)))
					{
						taxReturn.DB(ENT.P(30788), dataColumn.ColumnName, index, "");
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
                taxReturn.HB(ENT.P(217));
				taxReturn.PB = false;
                taxReturn.TB(ENT.P(217), ENT.P(446025), index, string.Empty);
			}
		}
	}
}
