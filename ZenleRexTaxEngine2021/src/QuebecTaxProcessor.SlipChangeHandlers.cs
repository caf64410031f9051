/*
 * Copies federal slip data (T5, T3, T5007, T5008, T5013, T4A, T4ARCA, T4) into the matching Quebec
 * RL tables whenever a slip changes. Each handler except HandleRL1Update returns at once while
 * engMgr is loading. The rest either zero unlocked target rows and refill them, or copy values
 * straight across, reading through engMgr.GetValue, GetData or GetString and writing through
 * engMgr.SetData. The T5, T3 and RL2 paths match source and target rows by the sequence
 * engMgr.GetSeq returns, while the T5007, T5008 and T5013 handlers write targets by row position.
 * Most amounts are scaled by the slip's percentage share, and the RL2 path ends by recomputing row
 * totals that HandleRL1Update also refreshes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenleRex;

using System.Linq;


namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
		/// <summary>
		/// Rebuilds RL6 amounts from T5 slips: unlocked rows are zeroed first, then each T5
		/// sequence fills its own row. A row with LockBoxS checked is skipped in both passes, so
		/// values entered there are kept.
		/// </summary>
		protected override void HandleT5Change ()
		{
			#region T5

			if (engMgr.Loading)
				return;

			DataTable t5tab = engMgr.FindTable ("T5");
			DataTable rl6 = KF.RL3;

			// reset
			for (int k = 0; k < rl6.Rows.Count; k++) {
				int seq = engMgr.GetSeq (rl6, k);
				if (IsChecked (engMgr.GetString (rl6, "LockBoxS", seq)))
					continue;

				// Zeroing each amount column the fill loop writes means a T5 that was deleted or
				// cleared leaves no old amount behind; EmployerName is not reset.
				string[] lineCsArry = new string[] { "Line50", "Line40", "Line15", "Line62", "Line10", "Line66", "Line71" };
				foreach (string line in lineCsArry)
					engMgr.SetData (rl6, line, seq, (object)(double)0);
			}

			for (int i = 0; i < t5tab.Rows.Count; i++) {
				int t5seq = engMgr.GetSeq (engMgr.DataCache.T5, i); // data is directive
				// A sequence of -1 has no matching cache row, so nothing is written for it.
				if (t5seq == -1)
					continue;

				if (IsChecked (engMgr.GetString (rl6, "LockBoxS", t5seq)))
					continue;

				// Block001 is a percentage: zero or anything above 100 counts as full ownership
				// and a negative value as none. Example: Block001 = 0 gives perc 1, Block001 = 40
				// gives 0.4.
				double perc = engMgr.GetValue ("T5", "Block001", t5seq) / 100;
				if (perc < 0)
					perc = 0;
				else if (DblEqual (perc, 0) || perc > 1)
					perc = 1;

				// factor in NumT5
				double numT5 = engMgr.GetValue ("T5", "NumT5", t5seq);
				// NumT5 multiplies the share for identical slips; zero or below counts as one.
				// Example: Block001 = 50 with NumT5 = 3 gives perc 1.5.
				if (numT5 <= 0) numT5 = 1;
				perc = perc * numT5;

				double value = (engMgr.GetValue ("T5", "Line13", t5seq) * perc) +
								(engMgr.GetValue ("T5", "Line10", t5seq) * perc) +
								(engMgr.GetValue ("T5", "Line11", t5seq) * perc);
				// The target row is addressed by the T5 sequence, so each T5 feeds the RL6 row
				// that shares its sequence.
				engMgr.SetData ("RL6", "Line50", t5seq, (object)value);

				value = engMgr.GetValue ("T5", "Line180", t5seq) * perc;
				engMgr.SetData ("RL6", "Line40", t5seq, (object)value);

				value = engMgr.GetValue ("T5", "Line26", t5seq) * perc;
				engMgr.SetData ("RL6", "Line15", t5seq, (object)value);

				value = engMgr.GetValue ("T5", "Line24", t5seq) * perc;
				engMgr.SetData ("RL6", "Line62", t5seq, (object)value);

				value = engMgr.GetValue ("T5", "Line220", t5seq) * perc;
				engMgr.SetData ("RL6", "Line10", t5seq, (object)value);

				value = (engMgr.GetValue ("T5", "Line12", t5seq) * perc) +
								(engMgr.GetValue ("T5", "Line121", t5seq) * perc);
				engMgr.SetData ("RL6", "Line66", t5seq, (object)value);

				value = engMgr.GetValue ("T5", "Line25", t5seq) * perc;
				engMgr.SetData ("RL6", "Line71", t5seq, (object)value);

				engMgr.SetData ("RL6", "EmployerName", t5seq, (object)engMgr.GetString ("T5", "EmployerName", t5seq));
			}

			#endregion T5
		}

		/// <summary>
		/// Same reset-then-fill pattern for T3 into RL8, keyed by the UserT3 sequence. Zero or
		/// above 100 percent becomes 100 percent; any other value, negative included, is used as it
		/// stands.
		/// </summary>
		protected override void HandleT3Change ()
		{
			#region T3

			if (engMgr.Loading)
				return;

			DataTable t3tab = engMgr.FindTable ("T3");
			DataTable rl8 = KF.RL16;

			// reset
			for (int k = 0; k < rl8.Rows.Count; k++) {
				int seq = engMgr.GetSeq (rl8, k);
				if (IsChecked (engMgr.GetString (rl8, "LockBoxS", seq)))
					continue;

				string[] lineCsArry = new string[] { "RevDep", "CbeLottery", "CanDivDet", "CanDivOrdinary", "Line15", "Line62", "Line50", "Line66", "Line40", "Line71", "Line61", "Line93" };
				foreach (string line in lineCsArry)
					engMgr.SetData (rl8, line, seq, (object)(double)0);
			}

			// process T3
			for (int i = 0; i < t3tab.Rows.Count; i++) {
				int seq = engMgr.GetSeq (engMgr.DataCache.UserT3, i); // data is directive

				if (IsChecked (engMgr.GetString (rl8, "LockBoxS", seq)))
					continue;
				double perc = engMgr.GetValue ("T3", "Block001", seq) / 100;

				if (DblEqual (perc, 0) || perc > 1)
					perc = 1;

				// divDet and DivOrd are the scaled Block18 and Block180 amounts; Line40 is their
				// sum, and CanDivDet and CanDivOrdinary divide each by dividDeterm and dividOrdin.
				double divDet = engMgr.GetValue ("T3", "Block18", seq) * perc;
				double DivOrd = engMgr.GetValue ("T3", "Block180", seq) * perc;
				engMgr.SetData ("RL8", "Line40", seq, (object)(double)(divDet + DivOrd));

				engMgr.SetData ("RL8", "CanDivDet", seq, (object)(double)(divDet / dividDeterm));
				engMgr.SetData ("RL8", "CanDivOrdinary", seq, (object)(double)(DivOrd / dividOrdin));

				// Line71 weights those two quotients by RF and XF and adds them, so it depends on
				// the same divisors as the two lines above.
				engMgr.SetData ("RL8", "Line71", seq, (object)(double)(((divDet / dividDeterm) * RF) + ((DivOrd / dividOrdin) * XF)));
				// RevDep is Block25 minus Block30 before scaling, so it is negative when Block30
				// is larger.
				double value = ((engMgr.GetValue ("T3", "Block25", seq)
					- engMgr.GetValue ("T3", "Block30", seq)) * perc);
				engMgr.SetData ("RL8", "RevDep", seq, (object)value);

				value = ((engMgr.GetValue ("T3", "Line3695", seq)
					+ engMgr.GetValue ("T3", "Line37", seq)) * perc);
				engMgr.SetData ("RL8", "Line66", seq, (object)value);

				value = engMgr.GetValue ("T3", "Line66", seq) * perc;
				engMgr.SetData ("RL8", "CbeLottery", seq, (object)value);

				value = engMgr.GetValue ("T3", "Block24", seq) * perc;
				engMgr.SetData ("RL8", "Line15", seq, (object)value);

				// Line62 adds the scaled Block14 and Block31 amounts.
				double value1 = (engMgr.GetValue ("T3", "Block14", seq) * perc) + (engMgr.GetValue ("T3", "Block31", seq) * perc);
				engMgr.SetData ("RL8", "Line62", seq, (object)value1);

				value = engMgr.GetValue ("T3", "Block42", seq) * perc;
				engMgr.SetData ("RL8", "Line50", seq, (object)value);

				value = engMgr.GetValue ("T3", "Block16", seq) * perc;
				engMgr.SetData ("RL8", "Line61", seq, (object)value);

				value = engMgr.GetValue ("T3", "Block315", seq) * perc;
				engMgr.SetData ("RL8", "Line93", seq, (object)value);

				engMgr.SetData ("RL8", "EmployerName", seq, (object)engMgr.GetString ("T3", "EmployerName", seq));
			}
			#endregion T3
		}
		/// <summary>
		/// Copies T5007 Block173 and EmployerName into RL7. Both passes address RL7 by row position
		/// while reading T5007 by the UserT5007 sequence at that same position, so the two tables
		/// must line up row for row.
		/// </summary>
		protected override void HandleT5007Change()
		{
			#region T5007

			if (engMgr.Loading)
				return;

			DataTable t5007tab = engMgr.FindTable("T5007");
			DataTable rl7 = KF.RL5;

			// reset
			for (int i = 0; i < rl7.Rows.Count; i++)
			{
				int index = i;
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT5007, i); // data is directive
				if (seq == -1)
					continue;
				
				// A row with LockBoxS checked keeps its values; position checks guard against
				// T5007 having more rows than RL7.
				if (index >= rl7.Rows.Count || !IsChecked (rl7.Rows [index], "LockBoxS"))
				{
					foreach (string column in new string[] { "EmployerName", "RevDep" })
					{
						if (index >= rl7.Rows.Count) continue;
						// Null cells are left null; only cells that already hold a value are
						// zeroed.
						if (!rl7.Rows[index].IsNull(rl7.Columns[column]))
							rl7.Rows [index] [column] = (double)0;
					}
				}
			}
			
			for (int i = 0; i < t5007tab.Rows.Count; i++)
			{
				int index = i;
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT5007, i); // data is directive

				if (seq == -1)
					continue;

				if (index >= rl7.Rows.Count || !IsChecked (rl7.Rows [index], "LockBoxS"))
				{
					// A null source value skips the write, leaving whatever the reset pass left
					// there.
					object obj = engMgr.GetData("T5007", "Block173", seq);
					if (obj != null)
						engMgr.SetData("RL7", "RevDep", index, obj);

					obj = engMgr.GetData("T5007", "EmployerName", seq);
					if (obj != null)
						engMgr.SetData("RL7", "EmployerName", index, obj);
				}
			}
			#endregion T5007
		}
		/// <summary>
		/// Syncs T5008 into RL18 with no reset and no lock check, reading by sequence and writing
		/// by row position. Text columns are copied as they are and amounts are scaled by the slip
		/// share.
		/// </summary>
		protected override void HandleT5008Change()
		{
			#region T5008 for Quebec only

			if (engMgr.Loading)
				return;

			DataTable t5008tab = engMgr.FindTable("T5008");

			string [] lineArry1 = new string [] { "EmployerName", "Block30", "Line26", "Line12" };

			// Sync the data in T5008 up to the RL18
			for (int i = 0; i < t5008tab.Rows.Count; i++)
			{
				string[] lineArry2 = new string[] { "Line220", "Block334", "Block25", "Block66" };

				int i2 = i;
				int seq = engMgr.GetSeq(engMgr.DataCache.T5008, i2); 
				if (seq == -1)
					continue;

				foreach (string col in lineArry1)
				{
					// EmployerName, Block30, Line26 and Line12 go across as strings.
					engMgr.SetData("RL18", col, i2, (object)engMgr.GetString("T5008", col, seq));
				}

				#region "Loop through Blocks"
				// the percentage involvement for the T5008 instance
				double perc = engMgr.GetValue("T5008", "Block001", seq) / 100;
				double numT5 = engMgr.GetValue("T5008", "NumT5", seq);
				// The order of these checks matters: zero or above 100 percent becomes 1 before a
				// negative is set to 0, so -20 ends as 0.
				if (DblPercEqual(perc, 0) || perc > 1)
					perc = 1;
				if (perc < 0)
					perc = 0;
				if (DblPercEqual(numT5, 0) || numT5 < 0)
					numT5 = 1;
				perc = perc * numT5;

				foreach (string lineToAdj in lineArry2)
				{
					// Line220 is copied at full value; only the other three boxes go through
					// DolMultiply with the share.
					if (lineToAdj.Equals("Line220"))
					{
						engMgr.SetData("RL18", lineToAdj, i2, (object)engMgr.GetValue("T5008", lineToAdj, seq));
					}
					else
					{
						// Example: Block25 = 1000, Block001 = 50 and NumT5 = 2 give perc 1.0, so
						// this stores DolMultiply(1000, 1.0).
						double lineCalc = DolMultiply(engMgr.GetValue("T5008", lineToAdj, seq), perc);

						engMgr.SetData("RL18", lineToAdj, i2, (object)lineCalc);
					}
				}
				#endregion "Loop through Blocks"
			}

			#endregion T5008 for Quebec only
		}
		/// <summary>
		/// Copies EmployerName, and SharesBlock160 into Line24, from each T5013 row to the same row
		/// position in RL15. lineArry and lineCsArry are paired by index and must keep the same
		/// length and order; a null source skips the write and the old RL15 value stays.
		/// </summary>
		protected override void HandleT5013Change()
		{
			if (engMgr.Loading)
				return;

			DataTable t5013tab = engMgr.FindTable("T5013");

			string[] lineArry = new string[] { "EmployerName", "SharesBlock160" };
			string[] lineCsArry = new string[] { "EmployerName", "Line24" };

			// Apply the changes to RL15
			for (int i = 0; i < t5013tab.Rows.Count; i++)
			{
				for (int x = 0; x < lineArry.Length; x++)
				{
					object t5013obj = engMgr.GetData("T5013", lineArry[x], i);
					if (t5013obj != null)
						engMgr.SetData("RL15", lineCsArry[x], i, t5013obj);
				}
			}
		}
		#region RL2
		protected override void HandleT4AChange()
		{
			if (engMgr.Loading)
				return;

			// The T4A figures are rebuilt before HandleRL2Update runs, so the CQR call it makes
			// works from the new values.
			HandleRL2T4A();
			HandleRL2Update();
		}
		protected override void HandleRL2Update()
		{
			if (engMgr.Loading)
				return;

			CQR();
		}
		/// <summary>
		/// Zeroes the target columns on TG and KG, gathers each sequence found in UserT4A, T4ARCA
		/// and T4, then sums the source boxes for each sequence into TG and KG.
		/// </summary>
		void HandleRL2T4A()
		{
			// Unless both TG and KG are present, nothing is reset or written.
			if (TG == null || KG == null)
				return;

			// first reset
			for (int i = 0; i < TG.Rows.Count; i++)
			{
				int seq = engMgr.GetSeq(TG, i);
				string[] lineOsArry = new string[] { "Line50", "Field061", "Line10", "Field015", "Field025", "Field030" };
				
				foreach (string line in lineOsArry)
					engMgr.SetData(TG, line, seq, (object)(double)0); 
			}
			for (int i = 0; i < KG.Rows.Count; i++)
			{
				int seq = engMgr.GetSeq(KG, i);
				string[] lineBenArry = new string[] { "Line24", "Line100", "Line10", "Line37", "Line38", "Line501", "Line502", "Line70", "Field023", "Field063", "Field062", "Line150" };

				foreach (string line in lineBenArry)
					engMgr.SetData(KG, line, seq, (object)(double)0);
			}

			// The list starts with the UserT4A sequence for each QG row position, then adds T4ARCA
			// and T4 sequences not yet present, so a sequence found in several tables is handled
			// once. -1 is filtered only for the latter two.
			List<int> seqList = new List<int>();
			for (int i = 0; i < QG.Rows.Count; i++)
				seqList.Add(engMgr.GetSeq(engMgr.DataCache.UserT4A, i));

			for (int i = 0; i < engMgr.DataCache.T4ARCA.Rows.Count; i++)
			{
				int seqRca = engMgr.GetSeq(engMgr.DataCache.T4ARCA, i);
				if (seqRca != -1 && !seqList.Contains(seqRca))
					seqList.Add(seqRca);
			}

			DataTable t4Tab = engMgr.DataCache.T4;

			for (int i = 0; i < t4Tab.Rows.Count; i++)
			{
				int seqT4 = engMgr.GetSeq(engMgr.DataCache.T4, i);
				if (seqT4 != -1 && !seqList.Contains(seqT4))
					seqList.Add(seqT4);
			}

			double value = (double)0;
			foreach (int seq in seqList)
			{
				// Most writes below happen only when Nzero accepts the sum; otherwise the reset
				// zero stays.
				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Block180", seq) + engMgr.GetValue(engMgr.DataCache.T4, "Block334", seq);
				if (Nzero(value))
					engMgr.SetData(TG, "Line50", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line057", seq) + engMgr.GetValue(engMgr.DataCache.T4, "Line057", seq);
				if (Nzero(value))
					engMgr.SetData(TG, "Field061", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line046", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line24", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line135", seq);
				// Line100 is in the reset list, so it stays 0 when the source
				// becomes zero.
				if (Nzero(value))
					engMgr.SetData(KG, "Line100", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line089", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line10", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line105", seq) + engMgr.GetValue(engMgr.DataCache.UserT4A, "Line107", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line150", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line096", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line37", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line074", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line38", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line020", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line501", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line032", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line502", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line022", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Line70", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line210", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Field023", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line211", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Field063", seq, (object)value);

				value = engMgr.GetValue(engMgr.DataCache.T4ARCA, "Line26", seq) + engMgr.GetValue(engMgr.DataCache.T4ARCA, "Line220", seq) + engMgr.GetValue(engMgr.DataCache.T4ARCA, "Line180", seq) + engMgr.GetValue(engMgr.DataCache.T4ARCA, "Block334", seq);
				if (Nzero(value))
					engMgr.SetData(KG, "Field062", seq, (object)value);

				// These three TG fields are written even when zero, because Field104 adds them to
				// TG Line01.
				double field015 = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line124", seq) + engMgr.GetValue(engMgr.DataCache.UserT4A, "Line188", seq) + engMgr.GetValue(engMgr.DataCache.UserT4A, "Line234", seq);
				engMgr.SetData(TG, "Field015", seq, (object)field015);

				double field025 = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line200", seq) + engMgr.GetValue(engMgr.DataCache.UserT4A, "Line212", seq);
				engMgr.SetData(TG, "Field025", seq, (object)field025);

				double field030 = engMgr.GetValue(engMgr.DataCache.UserT4A, "Line245", seq);
				engMgr.SetData(TG, "Field030", seq, (object)field030);

				// Field104 has to be set before the total loop below, which sums KG columns.
				engMgr.SetData(KG, "Field104", seq, (object)(engMgr.GetValue(TG, "Line01", seq) + field015 + field025 + field030));
			}

			// Sums each KG column from position 2 onward into TG Line10, so adding a column to KG
			// changes this total; the first two columns are left out.
			for (int i = 0; i < KG.Rows.Count; i++)
			{
				int seq = engMgr.GetSeq(KG, i);
				double total = 0;
				for (int j = 2; j < KG.Columns.Count; j++)
					total += engMgr.GetValue(KG, KG.Columns[j].ColumnName, seq);
				if (Nzero(total))
					engMgr.SetData(TG, "Line10", seq, (object)total);
			}
		}

		/// <summary>
		/// Copies RL1 LineG_1 and LineI_1 text onto T4 Line28_1 and Line28_3, pairing rows by
		/// position up to the shorter table. It then repeats the Field104 and Line10 recomputation
		/// from HandleRL2T4A.
		/// </summary>
		void HandleRL1Update()
		{
			DataTable rl1 = engMgr.FindTable("RL1");
			DataTable t4 = engMgr.FindTable("T4");

			if (rl1 == null || t4 == null)
				return;

			int rl1Count = rl1.Rows.Count;
			int t4Count = t4.Rows.Count;
			int rlMin = t4Count < rl1Count ? t4Count : rl1Count;

			for (int i = 0; i < rlMin; i++)
			{
				TaxDataRep.T4Row t4Row = t4.Rows[i] as TaxDataRep.T4Row;
				TaxDataRep.RL1Row rl1Row = rl1.Rows[i] as TaxDataRep.RL1Row;
				if (!rl1Row.IsLineG_1Null())
					if (rl1Row.LineG_1.Length > 0)
					{
						// A T4 value is replaced only when it is null or begins with "ITM="; any
						// other entry there is kept, and an empty RL1 value never overwrites it.
						if (t4Row.IsLine28_1Null() || t4Row.Line28_1.StartsWith("ITM="))
							t4Row.Line28_1 = rl1Row.LineG_1;
					}
				if (!rl1Row.IsLineI_1Null())
					if (rl1Row.LineI_1.Length > 0)
					{
						if (t4Row.IsLine28_3Null() || t4Row.Line28_3.StartsWith("ITM="))
							t4Row.Line28_3 = rl1Row.LineI_1;
					}
			}

			// Field104 is rebuilt from the stored TG fields, so it reflects what HandleRL2T4A last
			// wrote.
			for (int i = 0; i < TG.Rows.Count; i++)
			{
				int seq = engMgr.GetSeq(TG, i);
				engMgr.SetData(KG, "Field104", seq, (object)(engMgr.GetValue(TG, "Line01", seq) + engMgr.GetValue(TG, "Field015", seq) + engMgr.GetValue(TG, "Field025", seq) + engMgr.GetValue(TG, "Field030", seq)));
			}
			for (int i = 0; i < KG.Rows.Count; i++)
			{
				int seq = engMgr.GetSeq(KG, i);
				double total = 0;
				for (int j = 2; j < KG.Columns.Count; j++)
					total += engMgr.GetValue(KG, KG.Columns[j].ColumnName, seq);
				if (Nzero(total))
					engMgr.SetData(TG, "Line10", seq, (object)total);
			}
		}
		#endregion
	}
}
