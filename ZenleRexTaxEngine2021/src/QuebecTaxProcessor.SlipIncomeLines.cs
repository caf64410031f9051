/*
 * Derives Quebec slip amounts and schedule totals from the engine's data tables. CQR clears twelve
 * columns on the rows of WG, then collects the sequence numbers from the T4A, T4RSP, T4AP and
 * T4RIF user tables and, for each one, sums slip boxes into columns of the "XYZA:Deceased" table.
 * LQR, MFR, RFR and XFR each fill lines on the first row of a schedule table (TP 148, 107, 154,
 * 207), write a line code into DF and return the sum of the lines, so reading them changes data.
 * SFR reads TP 154 lines that RFR assigns, so RFR should be read first for those to be current.
 * AFR and UFR scan T4 rows by province.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Resources;

namespace ZenleRex.TaxEngine2021
{
	public partial class QuebecTaxProcessor : ProvincialTaxProcessor
	{
	    private void CQR()
		{
			// Nothing is cleared or recomputed when WG is null.
			if (WG == null) {
				return;
			}

			// Writes below happen only for nonzero sums, so each column is reset to 0 first;
			// without this, a column whose new total is zero would keep its earlier value. The
			// twelve columns are exactly the ones the per-sequence loop writes.
			for (int i=0; i < WG.Rows.Count; i++) {
				int seq = engMgr.GetSeq(WG, i);
				if (! IsChecked(engMgr.GetString("XYZA:Deceased", "XYZA:Deceased", seq))) {
					foreach (string column in new string[] { "RSP:R", "RL16XYZ:B2", "RL16XYZ:H", "RL16XYZ:B12", "D", "B2", "XYZA:Deceased", "C", "H", "I", "F", "J" }) {
						engMgr.SetData(WG, column, seq, 0d);
					}
				}
			}
			
			// Order is T4A sequences first, added without a -1 or duplicate check, then T4RSP,
			// T4AP and T4RIF sequences not already present. Example: T4A gives 1 and 2, T4RSP
			// gives 2 and 3, T4RIF gives -1, so the list is 1, 2, 3.
			List<int> seqList = new List<int>();
			for (int i=0; i < QG.Rows.Count; i++) {
				seqList.Add(engMgr.GetSeq(engMgr.DataCache.UserT4A, i));
			}
			
			for (int i=0; i < GG.Rows.Count; i++) {
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT4RSP, i);
				if (seq != -1) {
					if ( ! seqList.Contains(seq)) {
						seqList.Add(seq);
					}
				}
			}
			
			for (int i=0; i < FG.Rows.Count; i++) {
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT4AP, i);
				if (seq != -1) {
					if ( ! seqList.Contains(seq)) {
						seqList.Add(seq);
					}
				}
			}

			for (int i=0; i < EG.Rows.Count; i++) {
				int seq = engMgr.GetSeq(engMgr.DataCache.UserT4RIF, i);
				if (seq != -1) {
					if ( ! seqList.Contains(seq)) {
						seqList.Add(seq);
					}
				}
			}
			
			// value is shared by every block; blocks that build a sum with += reset it to 0 first,
			// while the others assign it outright.
			double value = 0;
			foreach (int seq in seqList) {
				// Sequences checked under XYZA:Deceased are skipped here, as they were left
				// unreset above.
				if (IsChecked(engMgr.GetString("XYZA:Deceased", "XYZA:Deceased", seq))) {
					continue;
				}
				
				// Each slip read is guarded by its table having rows, so an empty slip table
				// contributes nothing to any sum.
				if (QG.Rows.Count != 0) {
					value = engMgr.GetValue("T4A", "RL16XYZ:B2", seq) +
							engMgr.GetValue(engMgr.DataCache.UserT4A, "RL16XYZ:G1A", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "RSP:R", seq, value);
					}
				}

				// RL16XYZ:B2 adds box B2 from T4A, T4RSP and T4RIF. Example: 1000 from T4A, 500
				// from T4RSP and no T4RIF rows give 1500.
				value = 0;
				if (QG.Rows.Count != 0) {
					value += engMgr.GetValue(engMgr.DataCache.UserT4A, "RL16XYZ:B2", seq);
				}
				if (GG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:B2", seq);
				}
				if (EG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RIF:RIF", "RL16XYZ:B2", seq);
				}
				if (Nzero(value)) {
					engMgr.SetData("XYZA:Deceased", "RL16XYZ:B2", seq, value);
				}
				
				if (QG.Rows.Count != 0) {
					value = engMgr.GetValue("T4A", "RL16XYZ:H", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "RL16XYZ:H", seq, value);
					}
				}
				
				// The B12 box of the T4AP slip is added once alongside its B2 box; the sum
				// is written as it stands.
				if (FG.Rows.Count != 0) {
					value = engMgr.GetValue("T4AP:APA", "RL16XYZ:B12", seq) +
							engMgr.GetValue("T4AP:APA", "RL16XYZ:B2", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "RL16XYZ:B12", seq, value);
					}
				}

				// D combines Box14 from T4AP and T4RSP with T4A Box14 plus T4A B11/B21.
				value = 0;
				if (FG.Rows.Count != 0) {
					value += engMgr.GetValue("T4AP:APA", "RL16XYZ:Box14", seq);
				}
				if (GG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:Box14", seq);
				}
				if (QG.Rows.Count != 0) {
					value += engMgr.GetValue("T4A", "RL16XYZ:Box14", seq) +
							engMgr.GetValue("T4A", "B11/B21", seq);
				}
				if (Nzero(value)) {
					engMgr.SetData("XYZA:Deceased", "D", seq, value);
				}
				
				// B2, C and F come from T4RSP alone; each read assigns value, so no reset is
				// needed.
				if (GG.Rows.Count != 0) {
					value = engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:Box14", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "B2", seq, value);
					}
					value = engMgr.GetValue("T4RSP:RRSP", "D11(94)", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "C", seq, value);
					}
					value = engMgr.GetValue("T4RSP:RRSP", "D11(24)", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "F", seq, value);
					}
				}
				
				// H is T4RSP BOX50 plus T4RIF D11(94).
				value = 0;
				if (GG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:BOX50", seq);
				}
				if (EG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RIF:RIF", "D11(94)", seq);
				}
				if (Nzero(value)) {
					engMgr.SetData("XYZA:Deceased", "H", seq, value);
				}

				value = 0;
				if (GG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:BOX55", seq);
				}
				if (EG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RIF:RIF", "RL16XYZ:Box14", seq);
				}
				if (Nzero(value)) {
					engMgr.SetData("XYZA:Deceased", "I", seq, value);
				}
				
				value = 0;
				if (GG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RSP:RRSP", "RL16XYZ:BOX52", seq);
				}
				if (EG.Rows.Count != 0) {
					value += engMgr.GetValue("T4RIF:RIF", "RL16XYZ:Box14", seq);
				}
				if (Nzero(value)) {
					engMgr.SetData("XYZA:Deceased", "XYZA:Deceased", seq, value);
				}

				if (GG.Rows.Count != 0) {
					value = engMgr.GetValue("T4RSP:RRSP", "T", seq);
					if (Nzero(value)) {
						engMgr.SetData("XYZA:Deceased", "J", seq, value);
					}
				}
			}
		}

		/// <summary>
		/// Sums T5007 line 10 over rows that have a sequence, skipping rows whose RL5 entry is
		/// flagged. The index bound is taken from the T5007 table; T5007 rows beyond the RL5 count
		/// have no RL5 entry and are always added.
		/// </summary>
		private double BQR {
			get {
			    double total = 0;
				
				DataTable rl5Table = engMgr.FindTable("RL5");
				DataTable rl5Rows = KF.RL5;
				
				for (int i=0; i < engMgr.DataCache.UserT5007.Rows.Count; i++) {
					int rbIndex = i;
					
					if (engMgr.GetSeq(engMgr.DataCache.UserT5007, i) != -1) {
						// Rows are matched by position. With three T5007 rows that have sequences
						// and two RL5 rows, rows 0 and 1 are added only when the RL5 row at the
						// same index is unchecked, and row 2 is added unconditionally.
						if (rbIndex >= rl5Rows.Rows.Count
						    || ! IsChecked(rl5Rows.Rows[rbIndex], "XYZA:Deceased")) {
							total += engMgr.GetValue(engMgr.DataCache.UserT5007, Data.UserT5007.Line10Column, i);
						}
					}
				}
			
			    return total;
			}
		}

		// TP 148
		private double LQR {
			get {
				// The first row of TP_D148 must exist. The first nonzero line sets lineCode to its
				// own number and any later nonzero line changes it to 19. Example: Line1 and Line3
				// nonzero give 1, then 19.
				TaxQCDataRep.TP_D148Row form148 = KF.TP_D148.Rows[0] as TaxQCDataRep.TP_D148Row;
				int lineCode = 0;
				
				form148.Line1 = GetMultiValue(KF.RL5, "K") + GetMultiValue(KF.RL1O, "L2");
				if (! Zero(form148.Line1))
					lineCode = 1;
				form148.Line2 = GetMultiValue(KF.RL5, "XYZA:Deceased");
				if (! Zero(form148.Line2))
					lineCode = lineCode == 0 ? 2 : 19;
				form148.Line3 = GetMultiValue(KF.RL5, "B2");
				if (! Zero(form148.Line3))
					lineCode = lineCode == 0 ? 3 : 19;
				form148.Line4 = GetMultiValue(KF.RL5, "G");
				if (! Zero(form148.Line4))
					lineCode = lineCode == 0 ? 4 : 19;
				// Line5 is not computed here; its stored value is used as is.
				if (! Zero(form148.Line5))
					lineCode = lineCode == 0 ? 5 : 19;
				// Line6 takes the BQR total only when both the RL5 K total and Line2 are zero;
				// otherwise it is 0.
				if (Zero(GetMultiValue(KF.RL5, "K"))) {
					if (Zero(form148.Line2)) {
						form148.Line6 = BQR;
					}
					else {
						form148.Line6 = 0;
					}
				}
				else {
					form148.Line6 = 0;
				}
				if (! Zero(form148.Line6))
					lineCode = lineCode == 0 ? 6 : 19;
				form148.Line7 = GetMultiValue(engMgr.DataCache.UserT4AOAS, "T4AD");
				if (! Zero(form148.Line7))
					lineCode = lineCode == 0 ? 7 : 19;
				
				DF.Line149 = lineCode;
				// Line295_1 adds every line except Line5, while the returned total includes Line5.
				DF.Line295_1 = form148.Line1 + form148.Line6 + form148.Line7 + form148.Line3 + form148.Line2 + form148.Line4;

				return form148.Line1 +
				form148.Line2 + form148.Line3 + form148.Line4 + form148.Line5 +
				form148.Line6 + form148.Line7;
			}
		}

		// TP 107
		private double MFR {
			get {
				TaxQCDataRep.TP_D107Row form107 = KF.TP_D107.Rows[0] as TaxQCDataRep.TP_D107Row;
				int lineCode = 0;

				// Line107_1, Line107_4 and Line107_6 are read as stored. Line107_6 maps to code 5,
				// and any second nonzero line gives code 9.
				if (! Zero(form107.Line107_1))
					lineCode = 1;

				// DF.Line165 is assigned here and then run against the RL1O L1 total through Sub.
				DF.Line165 = GetValue(engMgr.DataCache.UserT1Line104, "KM");
				form107.Line107_2 = Sub(GetMultiValue(KF.RL1O, "L1"), DF.Line165);
				if (! Zero(form107.Line107_2))
					lineCode = lineCode == 0 ? 2 : 9;

				form107.Line107_3 = GetMultiValue(KF.RL25, "L2");
				if (! Zero(form107.Line107_3))
					lineCode = lineCode == 0 ? 3 : 9;

				if (!Zero(form107.Line107_4))
					lineCode = lineCode == 0 ? 4 : 9;

				if (!Zero(form107.Line107_6))
					lineCode = lineCode == 0 ? 5 : 9;
			
				DF.Line106 = lineCode;
			
				return form107.Line107_2 + form107.Line107_1 + form107.Line107_3 + form107.Line107_4 + form107.Line107_6;
			}
		}

		// TP 154
		private double RFR {
			get {
				TaxQCDataRep.TP_D154Row form154 = KF.TP_D154.Rows[0] as TaxQCDataRep.TP_D154Row;
				TaxQCDataRep.TP_FRow formF = KF.TP_F.Rows[0] as TaxQCDataRep.TP_FRow;

				int lineCode = 0;
				// Line33 on TP_F is reset to 0 and then accumulates Line2, Line5 and Line12 when
				// they are nonzero.
				formF.Line33 = 0;
                // codes starts as "S" and gets a fragment appended for each nonzero line; a
                // nonzero Line16 replaces it with an empty string. Any second nonzero line makes
                // lineCode 66.
                string codes = "S";
                double rcAmount = 0;
				form154.Line1 = GetMultiValue(KF.RL1O, KF.RL1O.LineRBColumn);
				if (!Zero(form154.Line1))
				{
					lineCode = 1;
					codes += "V";
				}
				form154.Line2 = GetMultiValue(KF.RL1O, KF.RL1O.LineRSColumn) +
					GetMultiValue(Data.RL1, Data.RL1.LO5Column);
				if (!Zero(form154.Line2))
				{
					lineCode = lineCode == 0 ? 2 : 66;
					formF.Line33 += form154.Line2;
					codes += "vCh";
				}
				rcAmount = GetMultiValue(KF.RL1O, KF.RL1O.LineRCColumn);
				// Line3 includes rcAmount, but the return takes rcAmount back out of Line3 with
				// Sub and adds Line3_1 instead.
				form154.Line3_1 = Sub(rcAmount, form154.Line3_2);
				form154.Line3 = GetMultiValue(KF.RL1O, KF.RL1O.LineRGColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRHColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineCDColumn) +
					GetMultiValue(KF.RL16, KF.RL16.LineG3Column) +
					GetMultiValue(engMgr.DataCache.UserT4A, engMgr.DataCache.UserT4A.Line106Column) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRUColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRVColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRAColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRLColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRQColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRZColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRXColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRIColumn) +
					GetMultiValue(KF.RL1O, KF.RL1O.LineRJColumn) +
					rcAmount;
				if (!Zero(form154.Line3))
				{
					lineCode = lineCode == 0 ? 3 : 66;
					codes += "vCh";
				}
				form154.Line4 = GetMultiValue(KF.RL2, "C");
				if (!Zero(form154.Line4))
				{
					lineCode = lineCode == 0 ? 4 : 66;
					codes += "vCh";
				}
				// Line5, Line11, Line13 and Line15 are read as stored, not computed here.
				if (!Zero(form154.Line5))
				{
					lineCode = lineCode == 0 ? 5 : 66;
					formF.Line33 += form154.Line5;
					codes += "vCh";
				}
				form154.Line6 = GetMultiValue(KF.RL2, "D");
				if (!Zero(form154.Line6))
				{
					lineCode = lineCode == 0 ? 6 : 66;
					codes += "G";
				}
				form154.Line7 = GetMultiValue(KF.RL2, "E") + GetMultiValue(KF.RL2, "B2") +
					GetMultiValue(KF.RL2, "H") + GetMultiValue(KF.RL2, "I");
				// The XYZA:Deceased column of RL2 is added to Line7 only when engMgr.IsDeceased is
				// false.
				if (!engMgr.IsDeceased)
					form154.Line7 += GetMultiValue(KF.RL2, "XYZA:Deceased");
				if (!Zero(form154.Line7))
				{
					lineCode = lineCode == 0 ? 7 : 66;
					codes += "T";
				}
				form154.Line8 = GetMultiValue(KF.RL16, "P") + GetMultiValue(KF.RL16, "G15");
				if (!Zero(form154.Line8))
				{
					lineCode = lineCode == 0 ? 8 : 66;
					codes += "G";
				}
				// Line9 runs the RL2 J total against 35000.00 and the F total against 10000.00
				// through Sub and adds the two results.
				form154.Line9 = Sub(GetMultiValue(KF.RL2, "J"),  35000.00) +
					Sub(GetMultiValue(KF.RL2, "F"),  10000.00);
				if (!Zero(form154.Line9))
				{
					lineCode = lineCode == 0 ? 9 : 66;
					codes += "U";
				}
				form154.Line10 = GetValue("T4P", "BOX203STP") + GetValue("T4P", "BOX203SPP");
				if (!Zero(form154.Line10))
				{
					lineCode = lineCode == 0 ? 10 : 66;
					codes += "bM";
				}
				if (!Zero(form154.Line11))
				{
					lineCode = lineCode == 0 ? 11 : 66;
					codes += "Ex";
				}
				form154.Line12 = GetMultiValue(KF.RL1O, "RH");
				if (!Zero(form154.Line12))
				{
					lineCode = lineCode == 0 ? 12 : 66;
					formF.Line33 += form154.Line12;
					codes += "V";
				}
				if (!Zero(form154.Line13))
				{
					lineCode = lineCode == 0 ? 13 : 66;
					codes += "W";
				}
				if (!Zero(form154.Line15))
				{
					lineCode = lineCode == 0 ? 15 : 66;
					codes += "X";
				}
				form154.Line16 = GetMultiValue(Data.RL1, Data.RL1.LO6Column) + GetMultiValue(Data.RL1, Data.RL1.LO7Column) + GetMultiValue(Data.RL1, Data.RL1.LO10Column);
				if (!Zero(form154.Line16))
				{
					lineCode = lineCode == 0 ? 16 : 66;
					codes = "";
				}
				DF.Line153 = lineCode;

				// L1541 is replaced with codes only when several lines are nonzero and the field
				// is null, empty or starts with "S"; any other existing value is kept.
				if (lineCode == 66)
					if (form154.IsL1541Null() || form154.L1541.Length == 0 || form154.L1541.StartsWith("S"))
					{
						if (codes.EndsWith(","))
							codes = codes.TrimEnd(',');
						form154.L1541 = codes;
					}

				DF.Line169= form154.Line16;

				// Line14 gets no code above but is still added to the total.
				return form154.Line1 + form154.Line2 + Sub(form154.Line3, rcAmount) + form154.Line3_1 +
					form154.Line4 + form154.Line5 + form154.Line6 +
					form154.Line7 + form154.Line8 + form154.Line9 +
					form154.Line10 + form154.Line11 + form154.Line12 +
					form154.Line13 + form154.Line14 + form154.Line15 + form154.Line16;
			}
		}

		// TP 207
		private double XFR {
			get {
				TaxQCDataRep.TP_D207Row form207 = KF.TP_D207.Rows[0] as TaxQCDataRep.TP_D207Row;
				int lineCode = 0;

				// For the T2202A table, Line5 and Line7 are cleared and LAR runs for 0 and 1
				// before the three calls below, which run on every read.
				if (ProcessingTableName.Equals("T2202A")) {
					form207.Line5 = 0;
					form207.Line7 = 0;
					LAR(0);
					LAR(1);
				}

				RUR();
				KAR();
				WAR();
				
				form207.Line13_1 = GetMultiValue(engMgr.DataCache.RL1, Data.RL1.LineD1Column);

				// The first nonzero line gives its own code and any second gives 22; Line13 and
				// Line13_1 share code 13, and Line18 maps to code 10.
				if (!Zero(form207.Line1))
					lineCode = 1;
				if (!Zero(form207.Line2))
					lineCode = lineCode == 0 ? 2 : 22;
				if (!Zero(form207.Line3))
					lineCode = lineCode == 0 ? 3 : 22;
				if (!Zero(form207.Line4))
					lineCode = lineCode == 0 ? 4 : 22;
				if (!Zero(form207.Line5))
					lineCode = lineCode == 0 ? 5 : 22;
				form207.Line6 = form207.Line6_1 + form207.Line6_2;
				if (!Zero(form207.Line6))
					lineCode = lineCode == 0 ? 6 : 22;
				if (!Zero(form207.Line7))
					lineCode = lineCode == 0 ? 7 : 22;
				if (!Zero(form207.Line8))
					lineCode = lineCode == 0 ? 8 : 22;
				if (!Zero(form207.Line9))
					lineCode = lineCode == 0 ? 9 : 22;
				if (!Zero(form207.Line12))
					lineCode = lineCode == 0 ? 12 : 22;
				if (!Zero(form207.Line13) || !Zero(form207.Line13_1))
					lineCode = lineCode == 0 ? 13 : 22;
				if (!Zero(form207.Line18))
					lineCode = lineCode == 0 ? 10 : 22;

				DF.Line206 = lineCode;
				return form207.Line1 + form207.Line2 + form207.Line3 +
					form207.Line4 + form207.Line5 + form207.Line6 +
					form207.Line7 + form207.Line8 + form207.Line9 +
					form207.Line18 + form207.Line12 + form207.Line13 + form207.Line13_1;
			}
		}

		// Line 201
		private double SFR {
			get {
				TaxQCDataRep.TP_D154Row form154 = KF.TP_D154.Rows[0] as TaxQCDataRep.TP_D154Row;

				if (! IsChecked(PF, "XYZA:Deceased")) {
					double line211Total = GetMultiValue(Data.RL1, Data.RL1.L211Column);
					double lineJTotal = 0;
					// The RL1 J total is subtracted only when the L211 total is zero and J equals
					// DF.Line101 by DblEqual. Example: Line101 40000, J 40000 and L211 0 leave
					// only Line107, the LO5 total and any positive Line105.
					if (DblEqual(line211Total, 0)) {
						lineJTotal = GetMultiValue(Data.RL1, Data.RL1.LineJColumn);
						if (! DblEqual(lineJTotal, DF.Line101))
							lineJTotal = 0;
					}
					
					PF.L201_1 = Sub(DF.Line101, lineJTotal) + DF.Line107 + GetMultiValue(Data.RL1, Data.RL1.LO5Column);
					// Line105 is added only when positive.
					if (DF.Line105 > 0)
						PF.L201_1 += DF.Line105;

					PF.L201_1 = Sub(PF.L201_1, GetMultiValue(engMgr.DataCache.RL1, "AD"));
				}
				else {
					PF.L201_1 = 0;
				}
				
				PF.L201_1_2 = Sub(PF.L201_1, PF.L201_1_1);
				
				PF.L201_2 = form154.Line2;
				PF.L201_3 = form154.Line3_1;
				PF.L201_4 = form154.Line12;
				PF.L201_5 = GetValue("OA", "T");
				if (PF.L201_5 < 0)
					PF.L201_5 = 0;
				
				PF.L201_6 = PF.L201_1_2 + PF.L201_2 + PF.L201_3 + PF.L201_4 + PF.L201_5;
				
				// L201_7 takes the RL1 JB total only when DF.Line293 is nonzero.
				if (Zero(DF.Line293))
					PF.L201_7 = 0;
				else
					PF.L201_7 = GetMultiValue(engMgr.DataCache.RL1, "JB");
				
				PF.L201_8 = Sub(PF.L201_6, PF.L201_7);
				// 6% of L201_8 through DolMultiplyQC, capped at JQ on return; L201_9 keeps the
				// uncapped amount. Example: L201_8 of 10000 gives 600, returned when JQ is at
				// least 600.
				PF.L201_9 = DolMultiplyQC(PF.L201_8, 0.06);
				if (PF.L201_9 > JQ)
					return JQ;
				return PF.L201_9;
			}
		}

		/// <summary>
		/// Sums T4 Line14 over rows whose Line10 province symbol is not "QC"; rows with a null
		/// Line10 are counted. An exception while reading a row is caught and the loop goes on to
		/// the next row.
		/// </summary>
		private double AFR {
			get {
				double total = 0;
				DataTable dt = engMgr.DataCache.T4;
				for (int i=0; i < dt.Rows.Count; i++) {
					TaxDataRep.T4Row tRow = dt.Rows[i] as TaxDataRep.T4Row;
					try {
						if (! tRow.IsLine10Null()) {
							if (engMgr.ProvicialSymbol(tRow.Line10).Equals("QC"))
								continue;
						}
						if (! tRow.IsLine14Null())
							total += tRow.Line14;
					}
					catch (Exception ex) {
					}
				}

				return total;
			}
		}

		/// <summary>
		/// Sets DF.Line95 to "1" on the first T4 row that has a nonzero Line14, Line24 or Line26
		/// and a non-null Line10 whose symbol is not "QC", and returns at once; otherwise it ends
		/// with an empty string.
		/// </summary>
		private void UFR() {
			DataTable dt = engMgr.DataCache.T4;
			
			for (int i=0; i < dt.Rows.Count; i++) {
				TaxDataRep.T4Row tRow = dt.Rows[i] as TaxDataRep.T4Row;

				if ((! tRow.IsLine14Null() && Nzero(tRow.Line14))
					|| (! tRow.IsLine24Null() && Nzero(tRow.Line24))
					|| (! tRow.IsLine26Null() && Nzero(tRow.Line26)))
				{
					if (! tRow.IsLine10Null()) {
						if (! ProvicialSymbol(tRow.Line10).Equals("QC")) {
							DF.Line95 = "1";
							return;
						}
					}
				}
			}

			DF.Line95 = "";
		}
	}
}
