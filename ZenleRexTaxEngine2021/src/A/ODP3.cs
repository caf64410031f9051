/*
 * Fills a rebate row from its own line columns and two partner rows, then writes the final total
 * to C.GK. LXT.NO sets the identifying text and turns paired columns into per-line differences and
 * totals. It then derives portions from those totals and from grouped amounts, and sums them into
 * UK. TXT is a plain holder whose constructors set different subsets of its fields. WXT is an XML
 * writer that formats decimal and double values through one format string.
 */
using System;


namespace A
{
	public class LXT : ODP
	{
		public LXT(KXT calculator) : base(calculator)
		{
		}

		public override string NO()
		{
			ZenleRex.TaxEngine2021.TaxDataRep.YNU rebate = R.IP.GST370.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.YNU;
			ZenleRex.TaxEngine2021.TaxDataRep.WNU partRow13 = R.IP.HST370_13.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.WNU;
			ZenleRex.TaxEngine2021.TaxDataRep.ENU partRow14 = R.IP.HST370_14.Rows[N] as ZenleRex.TaxEngine2021.TaxDataRep.ENU;
			rebate.P = YK.P + ENT.P(280) + HWK(YK, ENT.P(16659));
			rebate.B = ENT.P(119);
			double difference = 0.0;
			double total = 0.0;
			string index;
			for (int i = 1; i <= 19; i++)
			{
				index = Convert.ToString(i);
				difference = Convert.ToDouble(rebate[ENT.P(442097) + index]) - Convert.ToDouble(rebate[ENT.P(442108) + index]);
				rebate[ENT.P(442119) + index] = difference;
				total += difference;
			}
			rebate.E = (rebate.YB = total);
			rebate.D = (rebate.KB = (rebate.HB - rebate.PB));
			total = 0.0;
			// The same pattern runs over 20 lines here, and again with the same column names on
			// the two partner rows below.
			for (int j = 1; j <= 20; j++)
			{
				index = Convert.ToString(j);
				difference = Convert.ToDouble(rebate[ENT.P(442130) + index]) - Convert.ToDouble(rebate[ENT.P(442141) + index]);
				rebate[ENT.P(442152) + index] = difference;
				total += difference;
			}
			rebate.PW = total;
			rebate.GW = rebate.BW - rebate.UW;
			// LW and WW are cleared on every run, so S and O below come out as zero.
			rebate.LW = 0.0;
			rebate.WW = 0.0;
			total = 0.0;
			for (int k = 1; k <= 20; k++)
			{
				index = Convert.ToString(k);
				difference = Convert.ToDouble(partRow13[ENT.P(442130) + index]) - Convert.ToDouble(partRow13[ENT.P(442141) + index]);
				partRow13[ENT.P(442152) + index] = difference;
				total += difference;
			}
			rebate.KW = total;
			rebate.EW = TEK(partRow13.ML, partRow13.OL);
			total = 0.0;
			for (int l = 1; l <= 20; l++)
			{
				index = Convert.ToString(l);
				difference = Convert.ToDouble(partRow14[ENT.P(442130) + index]) - Convert.ToDouble(partRow14[ENT.P(442141) + index]);
				partRow14[ENT.P(442152) + index] = difference;
				total += difference;
			}
			rebate.HW = total;
			rebate.DW = TEK(partRow14.ML, partRow14.OL);
			rebate.V = rebate.E + rebate.D;
			// A is the 5/105 portion of V; for example, V = 1050 gives A = 50. O, YK, KK and HK
			// use 12/112, 13/113, 14/114 and 15/115 in the same way.
			rebate.A = rebate.V * 5.0 / 105.0;
			rebate.S = rebate.LW + rebate.WW;
			rebate.Q = rebate.KW + rebate.EW;
			rebate.M = rebate.HW + rebate.DW;
			rebate.N = rebate.PW + rebate.GW;
			rebate.C = rebate.N + rebate.Q + rebate.S + rebate.M;
			rebate.O = rebate.S * 12.0 / 112.0;
			rebate.YK = rebate.Q * 13.0 / 113.0;
			rebate.KK = rebate.M * 14.0 / 114.0;
			rebate.HK = rebate.N * 15.0 / 115.0;
			rebate.PK = rebate.O + rebate.YK + rebate.KK + rebate.HK;
			rebate.DK = rebate.WK + rebate.EK;
			rebate.VK = rebate.GK + rebate.IK;
			rebate.FK = rebate.AK + rebate.JK;
			rebate.XK = rebate.ZK + rebate.RK;
			rebate.MK = rebate.NK + rebate.QK;
			rebate.KL = rebate.CK + rebate.YL;
			rebate.BL = rebate.HL + rebate.PL;
			rebate.UL = rebate.DK + rebate.VK + rebate.FK + rebate.XK + rebate.MK + rebate.KL + rebate.BL;
			// The factors passed to WEK equal 1/101, 2/102, 3/103, 7/107, 8/108, 9/109 and 10/110,
			// the same r/(100+r) form used above.
			rebate.TL = WEK(rebate.DK, 0.009900990099009901);
			rebate.WL = WEK(rebate.VK, 0.0196078431372549);
			rebate.EL = WEK(rebate.FK, 0.02912621359223301);
			rebate.DL = WEK(rebate.XK, 0.06542056074766354);
			rebate.GL = WEK(rebate.MK, 0.07407407407407407);
			rebate.IL = WEK(rebate.KL, 0.08256880733944955);
			rebate.VL = WEK(rebate.BL, 0.09090909090909091);
			rebate.JL = rebate.TL + rebate.WL + rebate.EL + rebate.DL + rebate.GL + rebate.IL + rebate.VL;
			rebate.BK = rebate.JL;
			rebate.UK = rebate.A + rebate.PK + rebate.BK;
			// C.GK is the only value this method writes outside the three rows it fills.
			C.GK = rebate.UK;
			return ENT.P(6086);
		}
	}

	public class TXT
	{
		/// <summary>
		/// Line form: sets U to the line and T to null. W is not assigned here, so it keeps its
		/// null default.
		/// </summary>
		public TXT(string name, string tittle, string source, int line, string comment)
		{
			this.L = name;
			this.P = tittle;
			this.B = source;
			this.U = line;
			this.T = null;
			this.E = 0;
			this.D = comment;
		}

		/// <summary>
		/// Category form: U is -1 instead of a line number, and W gets a fixed default value.
		/// </summary>
		public TXT(string name, string tittle, string source, string category, string comment)
		{
			this.L = name;
			this.P = tittle;
			this.B = source;
			this.U = -1;
			this.T = category;
			this.W = ENT.P(646);
			this.E = 0;
			this.D = comment;
		}

		/// <summary>
		/// Same as the category form, except that W comes from the caller.
		/// </summary>
		public TXT(string name, string tittle, string source, string category, string categorycodes, string comment)
		{
			this.L = name;
			this.P = tittle;
			this.B = source;
			this.U = -1;
			this.T = category;
			this.W = categorycodes;
			this.E = 0;
			this.D = comment;
		}

		/// <summary>
		/// Sets only L and E; every other field keeps its default value.
		/// </summary>
		public TXT(string name, byte TXRole)
		{
			this.L = name;
			this.E = TXRole;
		}

		/// <summary>
		/// Static, so a single value is shared by all instances.
		/// </summary>
		public static byte K = 1;

		public string L;

		public string P;

		public string B;

		public int U;

		public string T;

		public string W;

		public byte E;

		public string D;
	}

	public class WXT : System.Xml.XmlTextWriter
	{
		public WXT(System.IO.MemoryStream stream, System.Text.Encoding encoding) : base(stream, encoding)
		{
		}

		/// <summary>
		/// Decimal and double values are written as text built by string.Format with one format
		/// string, which uses the current culture. The string, int and object overloads pass
		/// straight through to the base writer.
		/// </summary>
		public override void WriteValue(decimal value)
		{
			base.WriteValue(string.Format(ENT.P(442163), value));
		}

		public override void WriteValue(double value)
		{
			base.WriteValue(string.Format(ENT.P(442163), value));
		}

		public override void WriteValue(string value)
		{
			base.WriteValue(value);
		}

		public override void WriteValue(int value)
		{
			base.WriteValue(value);
		}

		public override void WriteValue(object value)
		{
			base.WriteValue(value);
		}

	}
}
