/*
 * Computes and exports a farming income statement whose data sits in five page tables, all read at
 * one shared row index of the engine's data cache. The constructor binds the five rows for that
 * index. ProcessForm then recomputes the derived lines in a fixed order: net amounts, the capital
 * cost allowance schedule on page 3, the page 5 adjustments, gross income in two passes (the
 * second adds a T2043 result), net income, the business-use-of-home limit and stub-period income
 * on page 4. The export members read the stored results and walk the shared sfdLines table to emit
 * the nonzero lines; of these, only GenerateXMLNetfileSFD runs ProcessForm first. Static helpers
 * copy a form to a linked spouse return or blank it, suspending engine processing around the
 * writes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using ZenleRex.TaxEngine2021.CRAXML;
using ZenleRex.TaxEngine2021.MRQXML;

namespace ZenleRex.TaxEngine2021
{
	/// <summary>
	/// One processor serves one instance of the form. The instance is identified by a row index
	/// that is shared by the five page tables, so row K of every page belongs to the same form.
	/// </summary>
	public class TaxFormT2042Processor : T5013ProcessorBase
	{
		/// <summary>
		/// Typed rows for the five pages at this form's index. ProcessForm reads and writes them in
		/// place, so a value computed on one page feeds later steps on another page within the same
		/// run.
		/// </summary>
		TaxDataRep.T2042P1Row page1;
		TaxDataRep.T2042P2Row page2;
		TaxDataRep.T2042P3Row page3;
		TaxDataRep.T2042P4Row page4;
		TaxDataRep.T2042P5Row page5;
		/// <summary>
		/// Row index passed to SetValue and GetValue by the two row helpers and to ProcessT2043. It
		/// equals the index used to fetch the page rows.
		/// </summary>
		int rowIndex;

		/// <summary>
		/// Class numbers accepted on the six CCA lines, including fractional subclasses such as
		/// 10.1, 14.1 and 14.11. ProcessForm matches each line's class against this list with exact
		/// double equality and keeps a parallel WasProcessed array. A class missing from the list
		/// therefore gets no additions, dispositions or rate, and its line keeps the zeros set at
		/// the start of the loop.
		/// </summary>
		private static double[] ccaClasses = new double[]{ 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0, 9.0, 10.0, 10.1, 11.0, 12.0, 13.0, 14.0, 14.1, 14.11, 16.0, 17.0, 18.0, 20.0, 21.0, 22.0, 23.0, 25.0, 26.0, 27.0, 28.0, 29.0, 30.0, 31.0, 32.0, 33.0, 34.0, 35.0, 37.0, 38.0, 39.0, 40.0, 41.0, 42.0, 43.0, 43.1, 43.2, 44.0, 45.0, 46.0, 50.0, 52.0, 53.0, 54.0, 55.0 };

		/// <summary>
		/// Each row holds a line code, a column name and a page tag. ZP selects page 1, KP page 2,
		/// JP page 3, and any other tag (here VP) selects page 4. All three exporters walk this
		/// table top to bottom, so row order sets output order. A line is emitted only when its
		/// value passes that exporter's nonzero test.
		/// </summary>
		private static string[,] sfdLines = {{ "L100", TaxDataRep.UT2042P1.L100Flag, "ZP" }, { "L101", TaxDataRep.UT2042P1.L101Flag, "ZP" }, { "L102", TaxDataRep.UT2042P1.L102Flag, "ZP" }, { "L103", TaxDataRep.UT2042P1.L103Flag, "ZP" }, { "L104", TaxDataRep.UT2042P1.L104Flag, "ZP" }, { "L105", TaxDataRep.UT2042P1.L105Flag, "ZP" }, { "L106", TaxDataRep.UT2042P1.L106Flag, "ZP" }, { "L107", TaxDataRep.UT2042P1.L107Flag, "ZP" }, { "L110", TaxDataRep.UT2042P1.L110Flag, "ZP" }, { "L130", TaxDataRep.UT2042P1.L130Flag, "ZP" }, { "L131", TaxDataRep.UT2042P1.L131Flag, "ZP" }, { "L132", TaxDataRep.UT2042P1.L132Flag, "ZP" }, { "L133", TaxDataRep.UT2042P1.L133Flag, "ZP" }, { "L140", TaxDataRep.UT2042P1.L140Flag, "ZP" }, { "L141", TaxDataRep.UT2042P1.L141Flag, "ZP" }, { "L142", TaxDataRep.UT2042P1.L142Flag, "ZP" }, { "L143", TaxDataRep.UT2042P1.L143Flag, "ZP" }, { "L147", TaxDataRep.UT2042P1.L147Flag, "ZP" }, { "L150", TaxDataRep.UT2042P1.L150Flag, "ZP" }, { "L151", TaxDataRep.UT2042P1.L151Flag, "ZP" }, { "L152", TaxDataRep.UT2042P1.L152Flag, "ZP" }, { "L154", TaxDataRep.UT2042P1.L154Flag, "ZP" }, { "L155", TaxDataRep.UT2042P1.L155Flag, "ZP" }, { "L156", TaxDataRep.UT2042P1.L156Flag, "ZP" }, { "L157", TaxDataRep.UT2042P1.L157Flag, "ZP" }, { "L158", TaxDataRep.UT2042P1.L158Flag, "ZP" }, { "L160", TaxDataRep.UT2042P1.L160Flag, "ZP" }, { "L163", TaxDataRep.UT2042P1.L163Flag, "ZP" }, { "L164", TaxDataRep.UT2042P1.L164Flag, "ZP" }, { "L199", TaxDataRep.UT2042P1.L199Flag, "ZP" }, { "L200", TaxDataRep.UT2042P1.L200Flag, "ZP" }, { "L208", TaxDataRep.UT2042P1.L208Flag, "ZP" }, { "L214", TaxDataRep.UT2042P1.L214Flag, "ZP" }, { "L215", TaxDataRep.UT2042P1.L215Flag, "ZP" }, { "L216", TaxDataRep.UT2042P1.L216Flag, "ZP" }, { "L217", TaxDataRep.UT2042P1.L217Flag, "ZP" }, { "L218", TaxDataRep.UT2042P1.L218Flag, "ZP" }, { "L220", TaxDataRep.UT2042P1.L220Flag, "ZP" }, { "L221", TaxDataRep.UT2042P1.L221Flag, "ZP" }, { "L221_1", TaxDataRep.UT2042P1.L221_1Flag, "ZP" }, { "L224", TaxDataRep.UT2042P1.L224Flag, "ZP" }, { "L225", TaxDataRep.UT2042P1.L225Flag, "ZP" }, { "L228", TaxDataRep.UT2042P1.L228Flag, "ZP" }, { "L229", TaxDataRep.UT2042P1.L229Flag, "ZP" }, { "L232", TaxDataRep.UT2042P1.L232Flag, "ZP" }, { "L248", TaxDataRep.UT2042P1.L248Flag, "ZP" }, { "L250", TaxDataRep.UT2042P1.L250Flag, "ZP" }, { "L256", TaxDataRep.UT2042P1.L256Flag, "ZP" }, { "L257", TaxDataRep.UT2042P1.L257Flag, "ZP" }, { "L259", TaxDataRep.UT2042P1.L259Flag, "ZP" }, { "L261", TaxDataRep.UT2042P1.L261Flag, "ZP" }, { "L262", TaxDataRep.UT2042P1.L262Flag, "ZP" }, { "L263", TaxDataRep.UT2042P1.L263Flag, "ZP" }, { "L487", TaxDataRep.UT2042P1.L487Flag, "ZP" }, { "L128", TaxDataRep.UT2042P2.L128Flag, "KP" }, { "L129", TaxDataRep.UT2042P2.L129Flag, "KP" }, { "L135", TaxDataRep.UT2042P2.L135Flag, "KP" }, { "L136", TaxDataRep.UT2042P2.L136Flag, "KP" }, { "L137", TaxDataRep.UT2042P2.L137Flag, "KP" }, { "L139", TaxDataRep.UT2042P2.L139Flag, "KP" }, { "L144", TaxDataRep.UT2042P2.L144Flag, "KP" }, { "L410", TaxDataRep.UT2042P2.L410Flag, "KP" }, { "L411", TaxDataRep.UT2042P2.L411Flag, "KP" }, { "L420", TaxDataRep.UT2042P2.L420Flag, "KP" }, { "L421", TaxDataRep.UT2042P2.L421Flag, "KP" }, { "L422", TaxDataRep.UT2042P2.L422Flag, "KP" }, { "L423", TaxDataRep.UT2042P2.L423Flag, "KP" }, { "L424", TaxDataRep.UT2042P2.L424Flag, "KP" }, { "L425", TaxDataRep.UT2042P2.L425Flag, "KP" }, { "L426", TaxDataRep.UT2042P2.L426Flag, "KP" }, { "L427", TaxDataRep.UT2042P2.L427Flag, "KP" }, { "L431", TaxDataRep.UT2042P2.L431Flag, "KP" }, { "L440", TaxDataRep.UT2042P2.L440Flag, "KP" }, { "L482", TaxDataRep.UT2042P2.L482Flag, "KP" }, { "L484", TaxDataRep.UT2042P2.L484Flag, "KP" }, { "L485", TaxDataRep.UT2042P2.L485Flag, "KP" }, { "L604", TaxDataRep.UT2042P2.L604Flag, "KP" }, { "L650", TaxDataRep.UT2042P2.L650Flag, "KP" }, { "L665", TaxDataRep.UT2042P2.L665Flag, "KP" }, { "L667", TaxDataRep.UT2042P2.L667Flag, "KP" }, { "L668", TaxDataRep.UT2042P2.L668Flag, "KP" }, { "L235", TaxDataRep.UT2042P3.L235Flag, "JP" }, { "L243", TaxDataRep.UT2042P3.L243Flag, "JP" }, { "L245", TaxDataRep.UT2042P3.L245Flag, "JP" }, { "L280", TaxDataRep.UT2042P3.L280Flag, "JP" }, { "L486", TaxDataRep.UT2042P3.L486Flag, "JP" }, { "L510", TaxDataRep.UT2042P3.L510Flag, "JP" }, { "L521", TaxDataRep.UT2042P3.L521Flag, "JP" }, { "L522", TaxDataRep.UT2042P3.L522Flag, "JP" }, { "L523", TaxDataRep.UT2042P3.L523Flag, "JP" }, { "L524", TaxDataRep.UT2042P3.L524Flag, "JP" }, { "L525", TaxDataRep.UT2042P3.L525Flag, "JP" }, { "L526", TaxDataRep.UT2042P3.L526Flag, "JP" }, { "T2125", TaxDataRep.UT2042P3.T2125Flag, "JP" }, { "T2124", TaxDataRep.UT2042P3.T2124Flag, "JP" }, { "T2042", TaxDataRep.UT2042P3.T2042Flag, "JP" }, { "L1900", TaxDataRep.UT2042P4.L1900Flag, "VP" }, { "L9935", TaxDataRep.UT2042P4.L9935Flag, "VP" }, { "L511", TaxDataRep.UT2042P4.L511Flag, "VP" }, { "L560", TaxDataRep.UT2042P4.L560Flag, "VP" }, { "L570", TaxDataRep.UT2042P4.L570Flag, "VP" }, { "L571", TaxDataRep.UT2042P4.L571Flag, "VP" }, { "L520", TaxDataRep.UT2042P4.L520Flag, "VP" }, { "L571b", TaxDataRep.UT2042P4.L571bFlag, "VP" }, { "L572", TaxDataRep.UT2042P4.L572Flag, "VP" } };


		/// <summary>
		/// Looks up the row at row_id in each page table. An index past the end of any table throws
		/// here. The as-cast yields null for a row that is not of the typed class, and ProcessForm
		/// returns early when any of pages 1 to 4 is null.
		/// </summary>
		public TaxFormT2042Processor(TaxEngineManager currentEngineMgr, int row_id) : base(currentEngineMgr)
		{
			page1 = engMgr.DataCache.T2042P1.Rows[row_id] as TaxDataRep.T2042P1Row;
			page2 = engMgr.DataCache.T2042P2.Rows[row_id] as TaxDataRep.T2042P2Row;
			page3 = engMgr.DataCache.T2042P3.Rows[row_id] as TaxDataRep.T2042P3Row;
			page4 = engMgr.DataCache.T2042P4.Rows[row_id] as TaxDataRep.T2042P4Row;
			page5 = engMgr.DataCache.T2042P5.Rows[row_id] as TaxDataRep.T2042P5Row;
			rowIndex = row_id;
		}

		/// <summary>
		/// Pins SetValue to this form's rowIndex so that callers name only the table and the
		/// column. GetRowValue does the same for reads.
		/// </summary>
		private void SetRowValue(string table, string column, double value)
		{
			SetValue(table, column, rowIndex, value);
		}

		private double GetRowValue(string table, string column)
		{
			return GetValue(table, column, rowIndex);
		}

		private double SafeToDouble(object value)
		{
			try
			{
				return Convert.ToDouble(value);
			}
			catch (Exception /* we can discard this since we return zero */)
			{
				return 0;
			}			
		}

		/// <summary>
		/// Reads the class from page 3 line L440{index} and truncates it to int, so subclass 14.1
		/// falls into case 14. Classes 12, 13, 14, 27 and 34 return false. Every other class
		/// returns true, including 0 for an empty line. ProcessForm halves the line's net additions
		/// only when this returns true.
		/// </summary>
		private bool IsHalfYearRule(int index, double amount)
		{
			int ccaClass;
			ccaClass = (int)SafeToDouble(page3["L440" + index.ToString()]);
			switch (ccaClass)
			{
				case 12:
				case 13:
				case 14:
					return false;
				case 27:
				case 34:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Returns the rate as a percentage. Fractional subclasses are tested first with DblEqual
		/// because the int switch below would truncate them. For example, 10.1 gives 30, 43.2 gives
		/// 50, 14.1 gives 5 and 14.11 gives 7 instead of the 100 that class 14 gets. Any class
		/// missing from the switch, including 0, returns 0, which makes that line's maximum
		/// allowance zero.
		/// </summary>
		private double CcaRate(double ccaClass)
		{
			if (DblEqual(ccaClass, 10.1) || DblEqual(ccaClass, 43.1)) { return 30; } 
			if (DblEqual(ccaClass, 43.2)) { return 50; }
			if (DblEqual(ccaClass, 14.1)) { return 5; }
			if (DblEqual(ccaClass, 14.11)) { return 7; } 

			// The cast truncates, so a fractional value not caught above, such as 43.5, takes the
			// rate of class 43.
			switch ((int)ccaClass)
			{
				case 1: return 4;
				case 2: return 6;
				case 3: return 5;
				case 4: return 6;
				case 5: return 10;
				case 6: return 10;
				case 7: return 15;
				case 8: return 20;
				case 9: return 25;
				case 10: return 30;
				case 11: return 35;
				case 12: return 100;
				case 13: return 100;
				case 14: return 100;
				case 16: return 40;
				case 17: return 8;
				case 18: return 60;
				case 20: return 20;
				case 21: return 50;
				case 22: return 50;
				case 23: return 100;
				case 25: return 100;
				case 26: return 5;
				case 27: return 100;
				case 28: return 30;
				case 29: return 50;
				case 30: return 40;
				case 31: return 5;
				case 32: return 10;
				case 33: return 15;
				case 34: return 100;
				case 35: return 7;
				case 37: return 15;
				case 38: return 30;
				case 39: return 25;
				case 40: return 30;
				case 41: return 25;
				case 42: return 12;
				case 43: return 30;
				case 44: return 25;
				case 45: return 45;
				case 46: return 30;
				case 50: return 55;
				case 52: return 100;
				case 53: return 50;
				case 54: return 30;
				case 55: return 40;
				default: return 0;
			}
		}

		/// <summary>
		/// Adds the page 2 columns A51..A54 and the page 3 columns B51..B52 whose class columns
		/// (A11..A14, B11..B12) equal ccaClass, and stores the total in L485{index}. A second pass
		/// over the same entries adds only those whose eligibility flag is set and stores that
		/// total in L490{index}b. Example: A11 = 8 with A51 = 1000, B12 = 8 with B52 = 500 and only
		/// Aelg1 checked gives L485 = 1500 and L490b = 1000. ProcessForm must compute the 5x
		/// columns first.
		/// </summary>
		private void ComputeAdditions(double ccaClass, int index)
		{
			double total;
			total = 0;
			if (page2.A11 == ccaClass)
			{             
				total += page2.A51;
			}
			if (page2.A12 == ccaClass)
			{            
				total += page2.A52;
			}
			if (page2.A13 == ccaClass)
			{            
				total += page2.A53;
			}
			if (page2.A14 == ccaClass)
			{            
				total += page2.A54;
			}

			if (page3.B11 == ccaClass)
			{            
				total += page3.B51;
			}
			if (page3.B12 == ccaClass)
			{           
				total += page3.B52;
			}
			SetRowValue("T2042P3", "L485" + index.ToString(), total);
			//Compute aelg
			total = 0;
			if (page2.A11 == ccaClass)
			{
				// A null flag counts as unchecked. The null test comes first because a typed row
				// accessor throws when the column holds DBNull.
				if (!page2.IsAelg1Null())
				{
					if (IsChecked(page2.Aelg1))
					{
						total += page2.A51;
					}
				}
			}
			if (page2.A12 == ccaClass)
			{
				if (!page2.IsAelg2Null())
				{
					if (IsChecked(page2.Aelg2))
					{
						total += page2.A52;
					}
				}
			}
			if (page2.A13 == ccaClass)
			{
				if (!page2.IsAelg3Null())
				{
					if (IsChecked(page2.Aelg3))
					{
						total += page2.A53;
					}
				}
			}
			if (page2.A14 == ccaClass)
			{
				if (!page2.IsAelg4Null())
				{
					if (IsChecked(page2.Aelg4))
					{
						total += page2.A54;
					}
				}
			}

			if (page3.B11 == ccaClass)
			{
				if (!page3.IsBelg1Null())
				{
					if (IsChecked(page3.Belg1))
					{
						total += page3.B51;
					}
				}
			}
			if (page3.B12 == ccaClass)
			{
				if (!page3.IsBelg2Null())
				{
					if (IsChecked(page3.Belg2))
					{
						total += page3.B52;
					}
				}
			}
			// Written through the row indexer instead of SetRowValue. ProcessForm reads it back as
			// wiii for the eligible-additions part of the allowance.
			page3["L490" + index.ToString() + "b"] = total;
		}

		/// <summary>
		/// Adds the page 3 columns C51, C52, D51 and D52 whose class columns match ccaClass and
		/// stores the total in L490{index}. Example: C11 = 10 with C51 = 2000 and D12 = 10 with D52
		/// = 300 gives L490 = 2300. ProcessForm subtracts this total from the line's balance.
		/// </summary>
		private void ComputeDispositions(double ccaClass, int index)
		{
			double total;
			total = 0;
			if (page3.C11 == ccaClass)
			{            
				total += page3.C51;
			}
			if (page3.C12 == ccaClass)
			{			
				total += page3.C52;
			}
			
			if (page3.D11 == ccaClass)
			{			
				total += page3.D51;
			}
			if (page3.D12 == ccaClass)
			{			
				total += page3.D52;
			}
			SetRowValue("T2042P3", "L490" + index.ToString(), total);
		}

		/// <summary>
		/// Sub1 adds the home expense columns, Sub2 removes Pers, and Sub3 adds Capit and carried.
		/// The claim is the smaller of Sub3 and the income before this claim, where that income is
		/// page 2 L9943f floored at 0. Example: Sub3 = 3000 and L9943f = 1800 give a claim of 1800,
		/// while L9943f = -500 gives IncLoss 0 and a claim of 0. The claim is written to page 2
		/// L9945, so L9943f must be set before this runs.
		/// </summary>
		private void ComputeBusinessUseOfHome()
		{
			page4.Sub1 = page4.Heat + page4.Elec + page4.Insu + page4.Maint + page4.Mort + page4.PropTax + page4.Oexp;
			page4.Sub2 = page4.Sub1 - page4.Pers;
			page4.Sub3 = page4.Sub2 + page4.Capit + page4.carried;
			
			if (page2.L9943f < 0)
			{
				page4.IncLoss = 0;
			}
			else
			{
				page4.IncLoss = page2.L9943f;
			}
			page4.Business = Sub(page4.Sub3, page4.IncLoss);
			if (page4.Sub3 < page4.IncLoss)
			{
				page4.Claim = page4.Sub3;
			}
			else
			{
				page4.Claim = page4.IncLoss;
			}

			page2.L9945 = page4.Claim;
		}

		/// <summary>
		/// Recomputes every derived line in an order where each step reads values written by
		/// earlier steps. The order is: net columns, the CCA schedule, the CCA total, gross income
		/// and expenses (two passes), net income, the home claim, stub-period income and partner
		/// shares. Moving a step ahead of the values it reads would make it use the stored results
		/// of the previous run. Every path returns an empty string.
		/// </summary>
		public override string ProcessForm()
		{
			// Stops with nothing computed when any of the first four rows could not be fetched.
			if ((page1 == null) || (page2 == null) || (page3 == null) || (page4 == null))
			{
				return "";
			}

			if (page1.IsnameNull() || page1.name.Length == 0)
			{
                page1.UpdTrg = userInfo.SIN;
                page1.UpdTrg = 0;
            }
			// The name column is overwritten on every run with the user's first and last names
			// joined by one space.
			page1.name = userInfo.FirstName + " " + userInfo.LastName;

			// Each net column is Sub applied to its two entry columns, and each page total adds up
			// its nets. ComputeAdditions and ComputeDispositions read these nets, so this block
			// must stay ahead of the CCA loop.
			page2.A51 = Sub(page2.A31, page2.A41);
			page2.A52 = Sub(page2.A32, page2.A42);
			page2.A53 = Sub(page2.A33, page2.A43);
			page2.A54 = Sub(page2.A34, page2.A44);
            
            page2.L9925 = page2.A51 + page2.A52 + page2.A53 + page2.A54;
            
            page3.B51 = Sub(page3.B31, page3.B41);
            page3.B52 = Sub(page3.B32, page3.B42);
            
            page3.L9927 = page3.B51 + page3.B52;
            
            page3.C51 = Sub(page3.C31, page3.C41);
            page3.C52 = Sub(page3.C32, page3.C42);
            
            page3.L9926 = page3.C51 + page3.C52;
            
            page3.D51 = Sub(page3.D31, page3.D41);
            page3.D52 = Sub(page3.D32, page3.D42);
            
            page3.L9928 = page3.D51 + page3.D52;

			//Check for Allowable Capital...
            bool[] WasProcessed = new bool[ccaClasses.Length];
            for (int i = 0; i < ccaClasses.Length; i++)
            {
                WasProcessed[i] = false;
            }

			// Only the first of the six CCA lines that carries a given class gets its additions,
			// dispositions and rate. A duplicate class on a later line is left with zero L485,
			// L490 and L450 values.
			for (int i = 1; i <= 6; i++)
			{
				// Every line first has L485, L490, L490b and L450 zeroed. A line whose class is
				// empty or not in the list then passes zeros into the allowance loop instead of
				// stale values from the last run.
				double ccaClass = GetRowValue("T2042P3", "L440" + i.ToString());
				SetRowValue("T2042P3", "L485" + i.ToString(), 0);
				SetRowValue("T2042P3", "L490" + i.ToString(), 0);
				page3["L490" + i.ToString() + "b"] = 0.0;
				SetRowValue("T2042P3", "L450" + i.ToString(), 0);
				// Nzero skips empty lines. The class must equal a list entry exactly under ==,
				// because no tolerance is applied here, unlike the DblEqual tests used elsewhere.
				if (Nzero(ccaClass))
				{
					for (int j = 0; j < ccaClasses.Length; j++)
					{
						// Setting the flag before the computations is what turns a later line with
						// the same class into a no-op.
						if (!WasProcessed[j] && (ccaClass == ccaClasses[j]))
						{
							WasProcessed[j] = true;
							ComputeAdditions(ccaClass, i);
							ComputeDispositions(ccaClass, i);
							SetRowValue("T2042P3", "L450" + i.ToString(), CcaRate(ccaClass));
						}
					}
				}
			}

			System.Data.DataTable T = engMgr.FindTable("T2042P3");
			// Second pass over the six lines, using the totals stored above. X is L500 plus
			// additions minus dispositions. Z is eligible additions minus all additions plus
			// dispositions, floored at 0, and is stored in L510b. Y is Sub(wiii, Z) scaled by
			// prorate through DolMultiply and stored in L450b. Example: L500 = 10000, L485 = 4000,
			// L490 = 1000 and L490b = 2000 give X = 13000 and Z = 2000 - 4000 + 1000 = -1000,
			// stored as 0.
			for (int i = 1; i <= 6; i++)
			{
				double wii, wi, wiii;
				double X, prorate, Z;

				// Read through SafeToDouble so that blank or null cells count as 0.
				wii = SafeToDouble(page3["L500" + i.ToString()]);
				wi = SafeToDouble(page3["L485" + i.ToString()]);
				wiii = SafeToDouble(page3["L490" + i.ToString() + "b"]);

				X = wii + wi - SafeToDouble(page3["L490" + i.ToString()]);
				Z = wiii - wi + SafeToDouble(page3["L490" + i.ToString()]);
				if (Z < 0)
				{
					Z = 0;
				}
				
				page3["L510" + i.ToString() + "b"] = Z;

				// The default factor is 0.5. Classes 43.1 and 54 use 7/3, class 55 uses 1.5, and
				// classes 43.2 and 53 use 1. The class 55 test is a separate if, so its else
				// branch runs only for classes other than 55 and cannot undo the 7/3 set for 43.1
				// or 54.
				prorate = 0.5;
				double ccaClass = SafeToDouble(page3["L440" + i.ToString()]);
				if (DblEqual(ccaClass, 43.1) || DblEqual(ccaClass, 54.0))
				{
					prorate = 7.0 / 3.0;
				}
				if (DblEqual(ccaClass, 55.0))
				{
					prorate = 1.5;
				}
				else if (DblEqual(ccaClass, 43.2) || DblEqual(ccaClass, 53.0))
				{
					prorate = 1;
				}

				double Y = DolMultiply(Sub(wiii, Z), prorate);
				page3["L450" + i.ToString() + "b"] = Y;

				// Qq is half of Na when IsHalfYearRule holds for the line's class, and 0
				// otherwise. For example, an Na of 1000 on class 8 gives Qq = 500, but on class 12
				// Qq stays 0. Qq is stored in L521 and taken off X + Y to give L510, the amount
				// the rate applies to.
				double Na = Sub(wi, (wiii + SafeToDouble(page3["L490" + i.ToString()])));
				double Qq = 0;
				if (IsHalfYearRule(i, Na))
				{
					Qq = Na / 2;
				}

				page3["L521" + i.ToString()] = Qq;
				page3["L510" + i.ToString()] = Sub(X + Y, Qq);

				// T1002 is the maximum allowance: L510 times the L450 rate divided by 100. For
				// example, L510 = 10000 at rate 20 gives 2000.
				double T1002 = SafeToDouble(page3["L510" + i.ToString()]) * SafeToDouble(page3["L450" + i.ToString()]) / 100;
				// When the ERROR_OVER_OWNERSHIP box is not checked, L530 is forced to the maximum,
				// with in-memory notification switched on for that write and restored afterwards.
				// The DblEqual test skips the write, and so the notification, when the value is
				// unchanged. When the box is checked, the entered L530 is kept, and the next test
				// still caps it at T1002.
				if (!IsChecked(page3, T2042LCL.ERROR_OVER_OWNERSHIP))
				{
					bool lastDisabled = engMgr.EnableInMemDbNotification;
					engMgr.EnableInMemDbNotification = true;
					if (!DblEqual(page3["L530" + i.ToString()], T1002))
					{
						page3["L530" + i.ToString()] = T1002;
					}
					engMgr.EnableInMemDbNotification = lastDisabled;
				}
				if (T1002 < SafeToDouble(page3["L530" + i.ToString()]))
				{
					page3["L530" + i.ToString()] = T1002;
				}

				// L540 is the balance X less the allowance actually in L530.
				page3["L540" + i.ToString()] = X - SafeToDouble(page3["L530" + i.ToString()]);
			}
			// The six allowances are summed into E9i.
			double LL;
			LL = 0;
			for (int i = 1; i < 7; i++)
			{
				LL = LL + GetRowValue("T2042P3", "L530" + i.ToString());
			}
            page3.E9i = LL;

			// Each P row is an amount times a percent over 100; for example, P41 = 500 and P51 =
			// 40 give P61 = 200. L9936 combines Pii with the CCA total E9i and is a term of L9898
			// inside the loop.
			page3.P61 = page3.P41 * page3.P51 / 100;
			page3.P62 = page3.P42 * page3.P52 / 100;
			page3.Pii = page3.P61 + page3.P62;

			page2.L9936 = page3.Pii + page3.E9i;

			// O40 is carried to page 2 L9943, which is subtracted later to form L9943f.
			page4.O40 = page4.O12 + page4.O22 + page4.O32;
			page2.L9943 = page4.O40;

            // Zeroing this first means the first pass computes gross income without the amount
            // derived from T2043. The second pass then adds the value the first pass produced.
            page1.L9600_1 = 0;
			// 2 runs are required to get the right tax calculation. This occurs because the tax payable is entered in the form requiring a 2 step process

			for (int i = 0; i < 2; i++)
			{
				// L9600_2 is L9600 plus the amount fed back from the previous pass, and it is one
				// of the terms of gross income L9659.
				page1.L9600_2 = page1.L9600 + page1.L9600_1;
	
				page1.L9659 = page1.L9371 + page1.L9372 + page1.L9373 + page1.L9374 +
					page1.L9375 + page1.L9376 + page1.L9377 + page1.L9378 +
					page1.L9370 + page1.L9421 + page1.L9422 + page1.L9423 + page1.L9424 +
					page1.L9420 + page1.L9425 + page1.L9426 + page1.L9471 + page1.L9472 + page1.L9473 +
					page1.L9474 + page1.L9470 + page1.L9476 + page1.L9477 + page1.L9520 +
					page1.L9541 + page1.L9542 + page1.L9540 + page1.L9570 + page1.L9601 + page1.L9604 +
					page1.L9605 + page1.L9600_2;
				
				// Gross income is pushed to userIncome on both passes, so the value left there is
				// the one from the second pass.
				userIncome.Line168 = page1.L9659;

				// ComputeAdjustments writes page 2 L9819, which is a term of subTotal below, so it
				// must run before that sum.
				ComputeAdjustments();

				//Compute Subnets
				page2.L9790 = page2.Other12 + page2.Other22;
				page2.subTotal =
					page2.L9661 + page2.L9662 + page2.L9663 + page2.L9664 +
					page2.L9711 + page2.L9712 + page2.L9713 + page2.L9760 + page2.L9764 +
					page2.L9795 + page2.L9796 + page2.L9797 + page2.L9798 + page2.L9799 +
					page2.L9802 + page2.L9803 + page2.L9804 + page2.L9805 +
					page2.L9808 + page2.L9809 + page2.L9810 + page2.L9811 + page2.L9814 +
					page2.L9819 + page2.L9820 + page2.L9937 + page2.L9938 + page2.L9790;
				page2.L9898 = page2.subTotal + page2.L9936;

                // ProcessT2043 returns the index of a row in the T2043Att table. That row's CHA_6,
                // multiplied by 0.147 and then by 0.01 through DolMultiply, becomes L9600_1 for
                // the next pass. For example, a CHA_6 of 10000 gives about 14.70.
                int L1708FormIndex = ProcessT2043(rowIndex);
                TaxDataRep.T2043AttRow att2043Row = engMgr.DataCache.T2043Att.Rows[L1708FormIndex] as TaxDataRep.T2043AttRow;
                page1.L9600_1 = DolMultiply(DolMultiply(att2043Row.CHA_6, 0.147d), 0.01d);
            }

            // L9899 is gross income less L9898. L9899N holds 1 whenever the integer part of L9899
            // is 0, so both 0.75 and -0.4 give 1; otherwise it holds L9899 itself.
            page2.L9899 = page1.L9659 - page2.L9898;
			if ((int)page2.L9899 == 0)
			{
				page2.L9899N = 1;
			}
			else
			{
				page2.L9899N = page2.L9899;
			}

			// A partperc of 0 keeps the whole amount; any other value scales it. For example,
			// L9942C = 10000 with partperc 40 gives L9942d = 4000.
			page2.L9942C = page2.L9899 + page2.L9941 + page2.L9942;
			if (Zero(page1.partperc))
			{
				page2.L9942d = page2.L9942C;
			}
			else
			{
				page2.L9942d = page2.L9942C * page1.partperc / 100;
			}

			page2.L9974e = page2.L9942d + page2.L9974 + page2.L9974b;
			// L9943f must be set here before ComputeBusinessUseOfHome reads it to cap the home
			// claim. L9946 then subtracts that claim.
			page2.L9943f = page2.L9974e - page2.L9943;

			ComputeBusinessUseOfHome();

			page2.L9946 = page2.L9943f - page2.L9945;

			// Each N column holds 1 in place of its own zero amount when the other amount is
			// nonzero, and holds the amount itself otherwise.
			if (NzeroDol(page2.L9946) && ZeroDol(page1.L9659))
			{
				page1.L9659N = 1;
			}
			else
			{
				page1.L9659N = page1.L9659;
			}

			// ComputeStubPeriodIncome sets page4.Result, which is copied to L9946_1 below, so this
			// call has to come first.
			ComputeStubPeriodIncome(page2.L9946);

			if (ZeroDol(page2.L9946) && NzeroDol(page1.L9659))
			{
				page2.L9946N = 1;
			}
			else
			{
				page2.L9946N = page2.L9946;
			}

			page2.L9946_1 = page4.Result;

			// Partner shares use L9942C, the amount before the partperc scaling. For example,
			// L9942C = 9000 with P1Perc 50 gives P1Share = 4500.
			page4.P1Share = page2.L9942C * page4.P1Perc / 100;
			page4.P2Share = page2.L9942C * page4.P2Perc / 100;
			page4.P3Share = page2.L9942C * page4.P3Perc / 100;

			SetFarmingFields();

			return "";
		}

		/// <summary>
		/// Fills page 5 for two parallel columns, suffixed 1 and 2, and hands the total to page 2
		/// L9819. For each column, Lba is capped at ten times Lbii, and Lcii less Lc2 is capped at
		/// Lc7. Lb3..Lb10 plus La92 are then summed and scaled by the ratio La1 over La2. Example:
		/// Lbii1 = 50 and Lba1 = 700 give Lbb1 = 500 and La41 = 500.
		/// </summary>
		private void ComputeAdjustments()
		{
			double T;
			T = 0;

			page5.Lbb1 = 10 * page5.Lbii1;
			page5.LbT1 = page5.Lba1;
			if (page5.LbT1 > page5.Lbb1)
			{
				page5.LbT1 = page5.Lbb1;
			}
			page5.La41 = page5.LbT1;

			page5.Lbb2 = 10 * page5.Lbii2;
			page5.LbT2 = page5.Lba2;
			
			if (page5.LbT2 > page5.Lbb2)
			{
				page5.LbT2 = page5.Lbb2;
			}
			page5.La42 = page5.LbT2;

			page5.Lc51 = page5.Lci1 * 0.85;
			page5.Lc61 = page5.Lcii1 - page5.Lc21;
			page5.LcT1 = page5.Lc61;
			if (page5.LcT1 > page5.Lc71)
			{
				page5.LcT1 = page5.Lc71;
			}
			page5.La81 = page5.LcT1;

			page5.Lc52 = page5.Lci2 * 0.85;
			page5.Lc62 = page5.Lcii2 - page5.Lc22;
			page5.LcT2 = page5.Lc62;
			if (page5.LcT2 > page5.Lc72)
			{
				page5.LcT2 = page5.Lc72;
			}
			page5.La82 = page5.LcT2;

			
			T = 0;
			// Columns Lb31 through Lb101 are read by building their names. A null or non-numeric
			// value counts as 0 through SafeToDouble.
			for (int i = 3; i <= 10; i++)
			{
				T += SafeToDouble(page5["Lb" + i.ToString() + "1"]);
			}
			T += page5.La921;
			page5.La111 = T;

			T = 0;
			// A zero La21 leaves the ratio at 0 and avoids a division by zero. Example: La11 = 30,
			// La21 = 120 and La111 = 800 give a ratio of 0.25 and La121 = 200.
			if (Nzero(page5.La21))
			{
				T = page5.La11 / page5.La21;
			}
			page5.La121 = page5.La111 * T;
			page5.La151 = page5.La121 + page5.La131 + page5.La141;


			T = 0;
			for (int i = 3; i <= 10; i++)
			{
				T += SafeToDouble(page5["Lb" + i.ToString() + "2"]);
			}
			T += page5.La922;
			page5.La112 = T;

			T = 0;
			if (Nzero(page5.La22))
			{
				T = page5.La12 / page5.La22;
			}
			page5.La122 = page5.La112 * T;
			page5.La152 = page5.La122 + page5.La132 + page5.La142;

			page5.LaT = page5.La151 + page5.La152;
			
			page2.L9819 = page5.LaT;
		}

		/// <summary>
		/// Reads the fiscal start (T2042_3) and end (T2042_4) as eight-character year, month and
		/// day strings. LineG is the amount prorated by the days left in the year over the days in
		/// the period, using the whole year when the period starts on or before the year start.
		/// This happens only when both strings are 8 long, page 4 L210 is checked and the period
		/// ends before the year end. Any parse or date failure is swallowed, leaving LineG at 0.
		/// Lines A to J are then combined into Result.
		/// </summary>
		private void ComputeStubPeriodIncome(double amount)
		{
			string S = GetString(page1, "T2042_3");
			string R = GetString(page1, "T2042_4");

			page4.LineG = 0;
			page4.LineF = amount;

		    // 2003 rule has changed for partnerships... only based on 1st partner
		    if (!page1.IsBN1Null() && !page1.IsBN2Null() && !page1.IsBN3Null()) { 
				// BN is set only when all three parts are non-null; otherwise it keeps its stored
				// value.
				page4.BN   = page1.BN1 + page1.BN2 + page1.BN3;
			}

		    if (S.Length == 8)
			{
				if (R.Length == 8)
				{
					if (IsChecked(page4, "L210"))
					{
						try
						{
							int StartYear = -1;
							int StartMonth = -1;
							int StartDay = -1;

							int EndYear = -1;
							int EndMonth = -1;
							int EndDay = -1;

							StartYear = Convert.ToInt32(S.Substring(0, 4));
							StartMonth = Convert.ToInt32(S.Substring(4, 2));
							StartDay = Convert.ToInt32(S.Substring(6, 2));

							EndYear = Convert.ToInt32(R.Substring(0, 4));
							EndMonth = Convert.ToInt32(R.Substring(4, 2));
							EndDay = Convert.ToInt32(R.Substring(6, 2));

							DateTime StartDate = new DateTime(StartYear, StartMonth, StartDay);
							DateTime EndDate = new DateTime(EndYear, EndMonth, EndDay);

							DateTime BeginOfYr = new DateTime(2021, 1, 1);
							DateTime EndOfYr = new DateTime(2021, 12, 31);

							if (EndDate < EndOfYr) // if EndDate >= EndOfYear then just show the normal amount
							{
								// DaysInYear starts at the base class's day count and is replaced
								// by the days from start to end when the period starts after the
								// first day of the year.
								int DaysInYear = NumberOfDaysInYear;
								if (StartDate > BeginOfYr) //if StartDate <= StartOfYear then DaysInYear remains = NumberOfDaysInYear						
								{
									TimeSpan diff1 = EndDate - StartDate; // subtraction of 2 date objects
									DaysInYear = Convert.ToInt32(diff1.TotalDays);
								}


								if (EndDate < EndOfYr)
								{
									TimeSpan diff2 = EndOfYr - EndDate; // subtraction of 2 date objects
									int DaysDiff = Convert.ToInt32(diff2.TotalDays);
									// Example: a period of 91 days that ends 92 days before year
									// end gives a factor of 92/91, so an amount of 9100 gives a
									// LineG of about 9200. A negative amount is clamped to a LineG
									// of 0.
									double Prorationfactor = ((double)DaysDiff) / ((double)DaysInYear);
									page4.LineG = DolMultiply(amount, Prorationfactor);
									if (page4.LineG < 0)
									{
										page4.LineG = 0;
									}
								}
							}
							else
							{
								page4.LineI = 0;
							}
						}
						catch (Exception /* we can discard this */)
						{
						}
					}
					else
					{
						page4.LineI = 0;
					}
				}
				else
				{
					page4.LineI = 0;
				}
			}
			else
			{
				page4.LineI = 0;
			}

			page4.LineF = amount;
			// LineH adds the prorated LineG to the amount, and LineJ removes LineI. Result adds
			// LineE, which is LineA plus LineB less LineD, and is copied by ProcessForm into page
			// 2 L9946_1.
			page4.LineH = page4.LineG + page4.LineF;
			page4.LineJ = page4.LineH - page4.LineI;

			page4.LineC = page4.LineA + page4.LineB;
			page4.LineE = page4.LineC - page4.LineD;

			page4.Result = page4.LineE + page4.LineJ;
		}

	    /// <summary>
	    /// False only when ZeroDol treats both gross income L9659 and net income L9946 as zero. It
	    /// reads the stored values, so it reflects the most recent ProcessForm run.
	    /// </summary>
	    public override bool HasSFDRecords
        {
            get
            {
                if (ZeroDol((page1.L9659)) && ZeroDol(page2.L9946)) { return false; }
                return true;
            }
        }

        /// <summary>
        /// Returns an empty list when HasSFDRecords is false. Otherwise each check adds its own
        /// message without stopping the others, so several messages can come back together. The one
        /// exception is the address chain, where only the first failing test reports.
        /// </summary>
        protected override StringCollection NetfileErrors
        {
            get
            {
                StringCollection errors = new StringCollection();
                if (!HasSFDRecords)
                {
                    return errors;
                }

                FiscalDateCheck(errors, GetString(page1, "T2042_3"), GetString(page1, "T2042_4"), IsChecked(page1, "L218"), T2042.MSG_LINE4);

                // An empty NAICS code and one rejected by ValidFarmingCode produce the same
                // message.
                if ((GetString(page1, "L211") == "") || !ValidFarmingCode(GetString(page1, "L211")))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.NAICS_Not_Valid, T2042.MSG_LINE4, GetString(page1, "L211")));
                }

                string TestPC = GetString(page1, "L216");
                // A missing street, or a postal code that is not exactly 6 characters, gives the
                // missing-address message and skips the format and province tests.
                if (GetString(page1, "L213") == "" || GetString(page1, "L216").Length != 6)
                {
                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SFDAddressMissing, T2042.MSG_LINE4));
                }
                else if (!TaxFormProcessor.ValidPostalCode(TestPC))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.SFDInvalidPostalCode, T2042.MSG_LINE4, TestPC));
                }
                else if (!ValidPCForProv(TestPC))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage3(MSGID.SFDInvalidPCForProv, T2042.MSG_LINE4, TestPC, engMgr.ProvSymbol));
                }

                if (page1.IsAccMethodNull())
                {
                    errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.AccountMethodMissing, T2042.MSG_LINE4));
                }
                else
                {
                    // Any accounting method other than 3 is reported when L9937, L9938, L9941 or
                    // L9942 is nonzero.
                    if (!page1.AccMethod.Equals("3"))
                    {
                        if (Nzero(page2.L9937) || Nzero(page2.L9938) ||
                            Nzero(page2.L9941) || Nzero(page2.L9942))
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.SeAccountMethodCash, T2042.MSG_LINE4));
                        }
                    }
                }

                // L222 is optional. When present it must be 9 characters that parse as a 64-bit
                // integer, so 12345678A fails.
                string S = GetString(page1, "L222");
                if (S.Length != 0)
                {
                    long StestSIN = 0;
                    if (S.Length != 9 || !Int64.TryParse(S, out StestSIN))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNumberError, T2042.MSG_LINE4));
                    }
                }

                S = GetString(page1, "L211e");
                if (S.Length != 0)
                {
                    if (S.Length != 8 || !TaxFormProcessor.ValidPartNumber(S))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.TaxShelterNumberError, T2042.MSG_LINE4));
                    }
                }

                // These three fields are required only when the engine's ProvSymbol is PQ.
                if (engMgr.ProvSymbol.Equals("PQ"))
                {
                    S = GetString(page1, "L215");
                    if (S.Length == 0)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.QC_FARM_MAIN_PRUDUCT, T2042.MSG_LINE4));
                    }

                    S = GetString(page1, "L217");
                    if (S.Length == 0)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.QC_FARM_MAIN_PROV, T2042.MSG_LINE4));
                    }

                    S = GetString(page1, "L1158");
                    if (S.Length == 0)
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.QC_FARM_NAME_PROV, T2042.MSG_LINE4));
                    }
                }

                // For each of the three partner slots, the percent is truncated to int. A percent
                // of 100 or more is an error, and so is a percent of 0 when a name is filled in
                // column a or column c. A name in a with nothing in c is a separate error. For
                // example, percent 0 with only a filled reports both messages.
                for (int i = 1; i <= 3; i++)
                {
                    string postFix = Convert.ToString(i);
                    string A88, B88;
                    A88 = "VP!l19" + postFix + "a";
                    B88 = "VP!l19" + postFix + "c";
                    int percent = (int)ToDbl(page4["VP!l19" + postFix]);
                    if ((percent >= 100) || ((percent == 0) && (((!page4.IsNull(A88)) && (page4[A88].ToString().Length != 0)) || ((!page4.IsNull(B88)) && (page4[B88].ToString().Length != 0)))))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartPercError, T2042.MSG_LINE4));
                    }
                    if (!page4.IsNull(A88))
                    {
                        if (page4[A88].ToString().Length != 0)
                        {
                            if ((page4.IsNull(B88)) || (page4[B88].ToString().Length == 0))
                            {
                                errors.Add(TaxEngineNLS.ErrorMessage1(MSGID.PartNameError, T2042.MSG_LINE4));
                            }
                        }
                    }
                }
                return errors;
            }
        }

        /// <summary>
        /// Fills a FarmingActivityDataType from the form and attaches it to selectedFinancialData.
        /// ProcessForm runs first with engine notification disabled, so values are current without
        /// setting off other updates, and the previous setting is restored afterwards. Optional
        /// elements are set only when their source values have the expected length or range.
        /// </summary>
        public override void GenerateXMLNetfileSFD(SelectedFinancialDataType selectedFinancialData, int id)
        {
            FarmingActivityDataType XmlF;

            bool lastDisabled = engMgr.DisableNotification;
            engMgr.DisableNotification = true;
            ProcessForm();
            engMgr.DisableNotification = lastDisabled;

			string L11M;
            L11M = GetString(page1, T2042.BUSINESS_NO0) + GetString(page1, T2042.BUSINESS_NO1) + GetString(page1, T2042.BUSINESS_NO2);
            // The three business number parts must join to exactly 15 characters; otherwise
            // BusinessNumber stays unset.
            if (L11M.Length == 15)
            {
                XmlF = new FarmingActivityDataType();
                XmlF.BusinessNumber = L11M;
            }
            else
            {
                XmlF = new FarmingActivityDataType();
            }
            XmlF.NAICSCode = GetString(page1, "L211");
            string S = GetString(page1, "L222");
            if (S.Length == 9)
            {
                XmlF.PartnershipNumber = S;
            }
            S = GetString(page1, "L211e");
            if (S.Length == 8)
            {
                XmlF.TaxShelterNumber = S;
            }
            XmlF.FiscalPeriodStartDate = ToXmlDate(GetString(page1, "T2042_3"));
            XmlF.FiscalPeriodEndDate = ToXmlDate(GetString(page1, "T2042_4"));

            // The farm name is cut to 30 characters and replaced by one space when empty, so the
            // element is always written.
            S = MakeValidName(GetString(page1, "L1158"));
            if (S.Length > 30)
            {
                S = S.Substring(0, 30);
            }
            if (S.Length == 0) { S = " "; }
            XmlF.FarmName = new FarmName();
            XmlF.FarmName.Value = S;

            // The street, then L221d, then a two-character L217 code are joined with spaces. The
            // address element is added only when this text is non-empty and the postal code is 6
            // characters, and the text is cut to 30.
            S = MakeValidAddress(GetString(page1, "L213"));
            string L30b = GetString(page1, "L217");
            string L88f = GetString(page1, T2042.L221d);

            if (L88f.Length > 0)
            {
                S = S + " " + L88f;
            }
            if (L30b.Length == 2)
            {
                S = S + " " + L30b;
            }

            string L32 = GetString(page1, "L216");
            if (S.Length != 0)
            {
                if (L32.Length == 6)
                {
                    if (S.Length > 30)
                    {
                        S = S.Substring(0, 30);
                    }
                    XmlF.FarmAddress = new BusinessAddressType();
                    XmlF.FarmAddress.AddressPostalCode = L32;
                    XmlF.FarmAddress.BusinessAddressStreetText = new BusinessAddressStreetText();
                    XmlF.FarmAddress.BusinessAddressStreetText.Value = S;
                }
            }

            
            // AccMethod 3 maps to Item2 and any other value to Item1. AccMethod must be non-null
            // by this point; NetfileErrors reports it when missing.
            if (page1.AccMethod.Equals("3"))
            {
                XmlF.AccountingMethodCode = AccountingMethodCode.Item2;
            }
            else
            {
                XmlF.AccountingMethodCode = AccountingMethodCode.Item1;
            }
            if (IsChecked(page1, "L218"))
            {
                XmlF.FinalBusinessYearIndicator = FinalBusinessYearIndicator.Item1;
                XmlF.FinalBusinessYearIndicatorSpecified = true;
            }

            // The percent is written in hundredths with four digits, and only when it is set,
            // nonzero and not 100. For example, 12.5 gives 1250 and 5 gives 500, padded to 0500. A
            // value over 100 produces five or more digits and is dropped by the length test.
            if (!page1.IspartpercNull())
            {
                if (Nzero(page1.partperc))
                {
                    if (!DblEqual(page1.partperc, 100))
                    {
                        S = Convert.ToString((int)(page1.partperc * 100));
                        while (S.Length < 4)
                        {
                            S = "0" + S;
                        }
                        if (S.Length == 4)
                        {
                            XmlF.BusinessOwnershipPercent = S;
                            XmlF.BusinessOwnershipPercentSpecified = true;
                        }
                    }
                }
            }

            int i;
            i = 0;
            double D;
            string ds;

            // The web page count is sent only when it parses as a nonzero int. The income
            // percentage must then parse above 0; it is capped at 100, truncated and zero-padded
            // to three digits, so 7.9 gives 007.
            if (!page1.IsWbCNull())
            {
                if (page1.WbC.Length != 0) //Internet
                {
                    if (int.TryParse(page1.WbC, out int wb) && wb != 0)
                    {
                        XmlF.IncomeEarnedWebPageCount = page1.WbC;
                        D = 0;
                        if (!page1.IsWbPercNull() && page1.WbPerc.Length > 0)
                        {
                            if (double.TryParse(page1.WbPerc, out D) && (D > 0))
                            {
                                if (D > 100)
                                {
                                    D = 100;
                                }
                                ds = Convert.ToString((int)D);
                                while (ds.Length < 3)
                                {
                                    ds = "0" + ds;
                                }
                                XmlF.InternetGrossIncomePercentage = ds;
                                XmlF.InternetGrossIncomePercentageSpecified = true;
                            }
                        }
                    }
                }
            }

            // Two passes over the five URL slots: the first counts values longer than 5 characters
            // to size the array, and the second fills it in the same order. Both tests must stay
            // identical or the fill overruns or leaves null entries. With no qualifying URL the
            // array is empty.
            i = 0;
            if (!page1.IsWbSt1Null()) //URL's
            {
                if (page1.WbSt1.Length > 5)
                {
                    i++;
                }
            }
            if (!page1.IsWbSt2Null())
            {
                if (page1.WbSt2.Length > 5)
                {
                    i++;
                }
            }
            if (!page1.IsWbSt3Null())
            {
                if (page1.WbSt3.Length > 5)
                {
                    i++;
                }
            }
            if (!page1.IsWbSt4Null())
            {
                if (page1.WbSt4.Length > 5)
                {
                    i++;
                }
            }
            if (!page1.IsWbSt5Null())
            {
                if (page1.WbSt5.Length > 5)
                {
                    i++;
                }
            }

            XmlF.WebPageAddressText = new WebPageAddressText[i];

            i = 0;
            if (!page1.IsWbSt1Null())
            {
                if (page1.WbSt1.Length > 5)
                {

                    XmlF.WebPageAddressText[i] = new WebPageAddressText();
                    XmlF.WebPageAddressText[i].Value = page1.WbSt1;
                    i++;
                }
            }
            if (!page1.IsWbSt2Null())
            {
                if (page1.WbSt2.Length > 5)
                {

                    XmlF.WebPageAddressText[i] = new WebPageAddressText();
                    XmlF.WebPageAddressText[i].Value = page1.WbSt2;
                    i++;
                }
            }
            if (!page1.IsWbSt3Null())
            {
                if (page1.WbSt3.Length > 5)
                {
                    XmlF.WebPageAddressText[i] = new WebPageAddressText();
                    XmlF.WebPageAddressText[i].Value = page1.WbSt3;
                    i++;
                }
            }
            if (!page1.IsWbSt4Null())
            {
                if (page1.WbSt4.Length > 5)
                {
                    XmlF.WebPageAddressText[i] = new WebPageAddressText();
                    XmlF.WebPageAddressText[i].Value = page1.WbSt4;
                    i++;
                }
            }
            if (!page1.IsWbSt5Null())
            {
                if (page1.WbSt5.Length > 5)
                {
                    XmlF.WebPageAddressText[i] = new WebPageAddressText();
                    XmlF.WebPageAddressText[i].Value = page1.WbSt5;
                }
            }

			// The same count-then-fill pattern builds the return lines. A line counts when its
			// value truncated to int is nonzero, so 0.6 is left out while 1.4 is kept. Qualifying
			// values are rounded to two decimals before RTLineTR. A zero count gives an empty
			// array.
			i = 0;
            DataRow DR;
			for (int n = 0; n < sfdLines.GetLength(0); n++) {
				switch (sfdLines[n, 2]) {
				case "ZP":
					DR = page1;
					break;
				case "KP":
					DR = page2;
					break;
				case "JP":
					DR = page3;
					break;
				default:
					DR = page4;
					break;
				}
                if ((int)ToDbl(DR[sfdLines[n, 1]]) != 0) {
                    i++;
				}
            }

			GenericReturnLineType[] returnLineArray;
            returnLineArray = new GenericReturnLineType[i];
            int j;
            j = 0;

			for (int n = 0; n < sfdLines.GetLength(0); n++) {

				switch (sfdLines[n, 2]) {
				case "ZP":
					DR = page1;
					break;
				case "KP":
					DR = page2;
					break;
				case "JP":
					DR = page3;
					break;
				default:
					DR = page4;
					break;
				}
				double LineV = ToDbl(DR[sfdLines[n, 1]]);
				if ((int)LineV != 0) {
					LineV = System.Math.Round(LineV, 2);
					returnLineArray[j++] = RTLineTR(sfdLines[n, 0], LineV, T2042.MSG_LINE4, page1.Seq);
				}
			}

			XmlF.ReturnLine = returnLineArray;

            //Section B - Partnerhsip
            i = 0;
            // A partner slot is kept when its percent times 10000, truncated, is above 0 and below
            // 999999.99, and at least one name column is filled. For example, 33.33 becomes
            // 333300. The second loop repeats the same tests to fill the array whose size the
            // first loop counted.
            for (int n = 1; n <= 3; n++)
            {
                string postFix = Convert.ToString(n);
                string A88 = "VP!l19" + postFix + "a";
                string B88 = "VP!l19" + postFix + "c";

                double VA = (int)(ToDbl(page4["VP!l19" + postFix]) * 10000);
                if ((VA > 0) && (VA < 999999.99))
                {
                    if ((page4.IsNull(A88) || (page4[A88].ToString().Length == 0)) &&
                        ((page4.IsNull(B88)) || (page4[B88].ToString().Length == 0)))
                    {
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            //Create the actual return
            if (i != 0)
            {
                XmlF.PartnerCoOwnerData = new PartnerCoOwnerDataType[i];
                i = 0;
                for (int n = 1; n <= 3; n++)
                {
                    string postFix = Convert.ToString(n);
                    double VA = (int)(ToDbl(page4["VP!l19" + postFix]) * 10000);
                    if ((VA > 0) && (VA < 999999.99))
                    {
                        string A88 = "VP!l19" + postFix + "a";
                        string B88 = "VP!l19" + postFix + "c";
                        if ((page4.IsNull(A88) || (page4[A88].ToString().Length == 0)) &&
                            ((page4.IsNull(B88)) || (page4[B88].ToString().Length == 0)))
                        {
                            continue;
                        }

                        PartnerCoOwnerDataType newPartnerType = new PartnerCoOwnerDataType();
                        XmlF.PartnerCoOwnerData[i++] = newPartnerType;
                        if (!page4.IsNull(A88))
                        {
                            if (page4[A88].ToString().Length != 0)
                            {
                                newPartnerType.PartnerName = new IndividualNameType();
                                newPartnerType.PartnerName.GivenName = new GivenName1();
                                newPartnerType.PartnerName.GivenName.Value = MaxStrSize(page4[A88].ToString(), 30);
                            }
                        }

                        if (!page4.IsNull(B88))
                        {
                            if (page4[B88].ToString().Length != 0)
                            {
                                if (newPartnerType.PartnerName == null)
                                {
                                    newPartnerType.PartnerName = new IndividualNameType();
                                }
                                newPartnerType.PartnerName.FamilyName = new FamilyName1();
                                newPartnerType.PartnerName.FamilyName.Value = MaxStrSize(page4[B88].ToString(), 30);
                            }
                        }

                        // The scaled percent is zero-padded to six characters, so 5 percent
                        // becomes 50000 and then 050000.
                        string S1 = Convert.ToString(VA);
                        while (S1.Length < 6)
                        {
                            S1 = "0" + S1;
                        }
                        newPartnerType.PartnerBusinessOwnershipPercent = S1;
                    }
                }
            }

            // ItemElementName must name the same choice as the object placed in Item, or the
            // serializer cannot tell which element to write.
            selectedFinancialData.Item = XmlF;
            selectedFinancialData.ItemElementName = ItemChoiceType.FarmingActivityData;
        }

        /// <summary>
        /// Builds a fixed-layout text record. It starts with the prefix, a literal 1 and the
        /// accounting method digit. Then come fixed-width fields for codes, identity, name,
        /// address, dates, partnership and web data, followed by three blank partner blocks. Last
        /// comes a variable list of nonzero lines separated by the 0x1D control character and
        /// closed by 0x1C. Widths come from FixStrSize and FixStrSizeRight, so changing one width
        /// shifts every later field.
        /// </summary>
        public override string GetBarCode()
        {
            string S1 = TaxFormProcessor.T2042BarCode;
            S1 += "1";
            if (!page1.IsAccMethodNull())
            {
                if (page1.AccMethod.Equals("3"))
                {
                    S1 += "2";
                }
                else
                {
                    S1 += "1";
                }              
            } else {
                S1 += "1";
            }
            S1 += FixStrSize(GetString(page1, "L211"), 6, '0');            
            S1 += userInfo.SIN.ToString();
            S1 += FixStrSize(MakeValidName(GetString(page1, "L1158")), 30);
            // The address is built the same way as in the XML export, then fitted to 30
            // characters.
            string S6 = MakeValidAddress(GetString(page1, "L213"));
            string S7 = GetString(page1, "L217");
            string L88f = GetString(page1, T2042.L221d);
            if (L88f.Length > 0)
            {
                S6 += " " + L88f;
            }
            if (S7.Length == 2)
            {
                S6 += " " + S7;
            }
            S1 += FixStrSize(S6, 30);
            S1 += FixStrSize(GetString(page1, "L216"), 6, ' ');
            S1 += GetString(page1, "T2042_3");
            S1 += GetString(page1, "T2042_4");
            S1 += FixStrSize(GetString(page1, "L222"), 9, '0');
            // Partnership percent in hundredths, used only when it lies strictly between 0 and
            // 100, for example 40 gives 4000. Otherwise the field is 0000.
            string ds = "0000";
            if (!page1.IspartpercNull())
            {
                if (Nzero(page1.partperc) && (page1.partperc < 100))
                {
                    ds = Convert.ToString((int)(page1.partperc * 100));
                }
            }
            S1 += FixStrSize(ds, 4, '0');
            S1 += FixStrSize(GetString(page1, "L211e"), 8, ' ');
            // 1 when L203 is checked, 2 otherwise.
            if (IsChecked(page1, T2042.L203))
            {
                S1 += "1";
            }
            else
            {
                S1 += "2";
            }
            string L11M = GetString(page1, T2042.BUSINESS_NO0) + GetString(page1, T2042.BUSINESS_NO1) + GetString(page1, T2042.BUSINESS_NO2);
            S1 += FixStrSize(L11M, 15);
            if (!page1.IsWbCNull())
            {
                if (page1.WbC.Length > 0)
                {
                    S1 += FixStrSizeRight(page1.WbC, 4, ' ');
                }
                else
                {
                    S1 += "    ";
                }
            }
            else
            {
                S1 += "    ";
            }

            S1 += FixStrSizeRight(GetString(page1, T2042.L210_1), 96, ' ');
            S1 += FixStrSizeRight(GetString(page1, T2042.L215_1), 96, ' ');

            // Web income percent: capped at 100, truncated and fitted to three characters. Three
            // spaces are written when it is missing or does not parse.
            double d, wbp;
            d = 0;
            if (!page1.IsWbPercNull())
            {
                if (page1.WbPerc.Length > 0)
                {
                    if (double.TryParse(page1.WbPerc, out wbp))
                    {
                        d = wbp;
                        if (d > 100) { d = 100; }
                        ds = Convert.ToString((int)d);
                        S1 += FixStrSize(ds, 3, ' ');
                    }
                    else
                    {
                        S1 += "   ";
                    }
                }
                else
                {
                    S1 += "   ";
                }
            }
            else
            {
                S1 += "   ";
            }

            // Three placeholder partner blocks of 30, 30, 1 and 1 characters are written
            // regardless of the page 4 partner data.
            for (int i = 0; i < 3; i++) 
            {
                S1 += FixStrSize(" ", 30);
                S1 += FixStrSize(" ", 30);
                S1 += "0";
                S1 += " ";
            }

            //Write all non  Zero From T2042P1
            bool Comma;
            // Comma stays true until the first line is written, so the separator goes only between
            // entries. A line is written when its rounded value truncates to a nonzero int, as the
            // line code, an optional minus sign, then whole units. For example, -1234.56 on L128
            // gives L128-1234.
            Comma = true;
            double V;
			DataRow DR;
			for (int i = 0; i < sfdLines.GetLength(0); i++) {
				switch (sfdLines[i, 2]) {
				case "ZP":
					DR = page1;
					break;
				case "KP":
					DR = page2;
					break;
				case "JP":
					DR = page3;
					break;
				default:
					DR = page4;
					break;
				}
	                V = ToDbl(DR[sfdLines[i, 1]]);
	                if (Nzero(V)) {
	                    V = System.Math.Round(V, 2);
	                    if ((int) V != 0) {
	                        if (!Comma) {
	                            S1 += "\x1D";
	                        } else {
	                            Comma = false;
	                        }
	                        ds = Convert.ToString((int) System.Math.Abs(V));
	                        if (V < 0) {
	                            S1 = S1 + sfdLines[i, 0] + "-" + ds;
	                        } else {
	                            S1 = S1 + sfdLines[i, 0] + ds;
	                        }
	                    }
	                }
			}

            S1 += "\x1C";
            return S1;
        }

        /// <summary>
        /// Fills the provincial declaration object from the form and the user's names. It does not
        /// call ProcessForm, so it reads whatever the last run stored. The financial lines are
        /// added by serializing an empty Informations_financieres object and appending one
        /// DF-prefixed element per qualifying sfdLines entry. The document is then deserialized
        /// back into the object.
        /// </summary>
        public void GenerateQCXMLNetfileSFD(TP1DDeclarationFormulaire_TP1DFederales t2042, byte nextSFDId)
        {
            // Specified flags tell XmlSerializer to emit value-type members that would otherwise
            // be left out.
            t2042.DF9002 = nextSFDId;
            t2042.DF9002Specified = true;
            t2042.DF9003 = Convert.ToString(page1.SIN);

            string st = MakeQCValidName(userInfo.FirstName);
            if (st.Length > 30)
            {
                st = st.Substring(0, 30);
            }
            t2042.DF9004 = st;

            st = MakeQCValidName(userInfo.LastName);
            if (st.Length > 30)
            {
                st = st.Substring(0, 30);
            }
            t2042.DF9005 = st;
            t2042.DF9006 = "3";

            uint SC;
            SC = 0;
            // DF9007 is set only when L211 parses as an unsigned int; otherwise it keeps its
            // existing value.
            if (uint.TryParse(GetString(page1, "L211"), out SC))
            {
                t2042.DF9007 = SC;
            }

            st = GetString(page1, "L1158");
            if (st.Length > 30)
            {
                st = st.Substring(0, 30);
            }
            if (st.Length != 0)
            {
                t2042.DF9008 = st;
            }

            // The street alone is used here, cut to 30. L221d goes to DF900A and L217 goes through
            // ProvForQC into DF900B.
            st = MakeValidAddress(GetString(page1, "L213"));
            if (st.Length != 0)
            {
                if (st.Length > 30)
                {
                    st = st.Substring(0, 30);
                }
                t2042.DF9009 = st;
            }

            string L30b = GetString(page1, "L217");
            st = MakeQCValidName(GetString(page1, T2042.L221d));
            if (st.Length > 30)
            {
                st = st.Substring(0, 30);
            }
            t2042.DF900A = st;

            t2042.DF900B = ProvForQC(L30b);

            st = GetString(page1, "L216");
            if (st.Length == 6)
            {
                t2042.DF9010 = st;
            }
            t2042.DF9011 = ToQCDate(GetString(page1, "T2042_3"));
            t2042.DF9012 = ToQCDate(GetString(page1, "T2042_4"));
            if (page1.AccMethod.Equals("3"))
            {
                t2042.DF9015 = "2";
            }
            else
            {
                t2042.DF9015 = "1";
            }

            st = GetString(page1, "L222");
            if (st.Length != 0)
            {
                long GtestqcSIN;
                GtestqcSIN = 0;
                if (st.Length == 9 && long.TryParse(st, out GtestqcSIN))
                {
                    t2042.DF9016 = st;
                }
            }

            st = GetString(page1, "L211e");
            if (st.Length == 8)
            {
                t2042.DF9018 = st;
            }

            // Unlike the federal export, any nonzero partperc is written here, including 100.
            if (!page1.IspartpercNull())
            {
                if (Nzero(page1.partperc))
                {
                    t2042.DF9017 = string.Format(T5013LCL.SALARY_FORMAT, page1.partperc);
                    t2042.DF9017Specified = true;
                }
            }

            if (IsChecked(page1, "L218"))
            {
                t2042.DF9019 = indicateur.Item1;
            }

            // NEQ is sent only when it is exactly 16 characters.
            st = GetString(page1, "NEQ");
            if (st.Length == 16)
            {
                t2042.DF9020 = st;
            }

            // All other extents, as they contain values will be added as is required
            TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres informations_financieres;
            informations_financieres = new TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres();
            t2042.Informations_financieres = informations_financieres;

            XmlDocument doc;
            doc = TaxFormProcessor.XmlDoc(SerializeObject(t2042.Informations_financieres));
            XmlElement root;
            root = doc.DocumentElement;

            DataRow DR;
			for (int i = 0; i < sfdLines.GetLength(0); i++)
			{
				switch (sfdLines[i, 2])
				{
					case "ZP":
						DR = page1;
						break;
					case "KP":
						DR = page2;
						break;
					case "JP":
						DR = page3;
						break;
					default:
						DR = page4;
						break;
				}
				double wa = ToDbl(DR[sfdLines[i, 1]]);
				// Uses a 0.02 threshold instead of the int truncation the other exporters apply,
				// so a value of 0.5 is included here but left out of the federal XML and the bar
				// code.
				if ((wa > 0.02) || (wa < -0.02))
				{
					// Elements are appended in sfdLines order with the name DF plus the line code.
					// XmlSerializer ignores elements that match no member, so a name missing from
					// the type is silently dropped on deserialization.
					XmlNode L1005 = doc.CreateElement("DF" + sfdLines[i, 0]);
					L1005.InnerText = string.Format(T5013LCL.SALARY_FORMAT, wa);
					XmlNode newF = root.AppendChild(L1005);
				}
			}

            t2042.Informations_financieres = DeserializeObject(doc, new XmlSerializer(typeof(TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres))) as TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres;
        }

        /// <summary>Rebinds the processors of the forms a freshly loaded return holds.</summary>
        public static void RefreshLoadedForms(TaxEngineManager engMgr)
        {
            engMgr.RefreshProcessors("T2042", engMgr.DataCache.T2042P1);
        }

        /// <summary>
        /// Copies this form's five rows at index row into the linked spouse return, then records
        /// the spouse as a partner on page 4. It reports an error and returns false when the
        /// returns are not linked, or when none of the three partner names matches the spouse
        /// engine's SIN2 value. Any exception during the copy returns false. The finally block
        /// resumes T2042Struct processing on the spouse, turns off its in-memory notification and
        /// refreshes L211.
        /// </summary>
        public static bool CopyToSpouceReturn(TaxEngineManager engMgr, int row)
        {
            string[] lineArray = { "ACC_SRV", "SIN", "L2000", T2042.BUSINESS_NO0, T2042.BUSINESS_NO1, T2042.BUSINESS_NO2, "L109C" };

            string L1206;
            if (!engMgr.IsLinkedReturns)
            {
                engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.FormCopyLinkError);
                return false;
            }

            string S;
            TaxDataRep.T2042P1Row KP01;
            TaxDataRep.T2042P2Row KP02R;
            TaxDataRep.T2042P3Row KP03R;
            TaxDataRep.T2042P4Row KP04R;
            TaxDataRep.T2042P5Row KP05R;

            TaxEngineManager spouseEngine = TaxApplication.EngineForId(engMgr.SpouseReturnId);

            KP01 = engMgr.DataCache.T2042P1.Rows[row] as TaxDataRep.T2042P1Row;
            KP02R = engMgr.DataCache.T2042P2.Rows[row] as TaxDataRep.T2042P2Row;
            KP03R = engMgr.DataCache.T2042P3.Rows[row] as TaxDataRep.T2042P3Row;
            KP04R = engMgr.DataCache.T2042P4.Rows[row] as TaxDataRep.T2042P4Row;
            KP05R = engMgr.DataCache.T2042P5.Rows[row] as TaxDataRep.T2042P5Row;
            
            S = spouseEngine.GetString(UT1150.CommonStruct, UT1150.SIN2);
            L1206 = "";
            if (!KP04R.IsP1NameNull())
            {
                // Matches on case-insensitive equality or a case-sensitive substring test, and the
                // first matching slot wins. For example, a P1Name of Jo Ann matches the value Jo.
                if (KP04R.P1Name.Equals(S, StringComparison.OrdinalIgnoreCase) || KP04R.P1Name.Contains(S))
                {
                    L1206 = "1";
                }
            }
            if (L1206.Length == 0 && !KP04R.IsP2NameNull())
            {
                if (KP04R.P2Name.Equals(S, StringComparison.OrdinalIgnoreCase) || KP04R.P2Name.Contains(S))
                {
                    L1206 = "2";
                }
            }
            if (L1206.Length == 0 && !KP04R.IsP3NameNull())
            {
                if (KP04R.P3Name.Equals(S, StringComparison.OrdinalIgnoreCase) || KP04R.P3Name.Contains(S))
                {
                    L1206 = "3";
                }
            }

            if (L1206.Length == 0)
            {
                engMgr.ReportError2(TaxEngineSeverity.ERROR, MSGID.FormCopyPartError, "T2042", S);
                return false;
            }

            try
            {
                spouseEngine.SuspendProcessing(TaxFormProcessor.T2042Struct);
                // Page 1 skips every column listed in lineArray. The other pages skip ACC_SRV and
                // their own ENT_PART column.
                foreach (DataColumn column in KP01.Table.Columns)
                {
                    bool found;
                    found = false;
                    foreach (string excludedColumn in lineArray)
                    {
                        if (excludedColumn.Equals(column.ColumnName))
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        spouseEngine.SetData(TaxFormProcessor.T2042Struct, column.ColumnName, row, engMgr.GetData(TaxFormProcessor.T2042Struct, column.ColumnName, row));
                    }
                }
                // The spouse's L109C takes this return's page 4 percent from the matched slot.
                spouseEngine.SetData(TaxFormProcessor.T2042Struct, "L109C", row, engMgr.GetValue(T2042LCL.STRUCT_PIV, "VP!l19" + L1206, row));

                spouseEngine.SuspendProcessing(TaxFormProcessor.T2042PIIStruct);
                foreach (DataColumn column2 in KP02R.Table.Columns)
                {
                    if (!column2.ColumnName.Equals("ACC_SRV"))
                    {
                        if (!column2.ColumnName.Equals(TaxDataRep.UT2042P2.T2042_ENT_PART_Flag))
                        {
                            spouseEngine.SetData(TaxFormProcessor.T2042PIIStruct, column2.ColumnName, row, engMgr.GetData(TaxFormProcessor.T2042PIIStruct, column2.ColumnName, row));
                        }
                    }
                }

                spouseEngine.SuspendProcessing("T2042P3");
                foreach (DataColumn column3 in KP03R.Table.Columns)
                {
                    if (!column3.ColumnName.Equals("ACC_SRV"))
                    {
                        if (!column3.ColumnName.Equals(TaxDataRep.UT2042P3.T2042_ENT_PART_Flag))
                        {
                            spouseEngine.SetData("T2042P3", column3.ColumnName, row, engMgr.GetData("T2042P3", column3.ColumnName, row));
                        }
                    }
                }

                spouseEngine.SuspendProcessing(T2042LCL.STRUCT_PIV);
                foreach (DataColumn column4 in KP04R.Table.Columns)
                {
                    if (!column4.ColumnName.Equals("ACC_SRV"))
                    {
                        if (!column4.ColumnName.Equals(TaxDataRep.UT2042P4.T2042_ENT_PART_Flag))
                        {
                            spouseEngine.SetData(T2042LCL.STRUCT_PIV, column4.ColumnName, row, engMgr.GetData(T2042LCL.STRUCT_PIV, column4.ColumnName, row));
                        }
                    }
                }

                // The matched slot on the spouse's page 4 is then rewritten with this return's
                // SIN2 and UTIL_SIN2 values, this form's partperc and the i column read from the
                // partnership structure.
                spouseEngine.SetData(T2042LCL.STRUCT_PIV, "VP!l19" + L1206 + "a", row, engMgr.GetString(UT1150.CommonStruct, UT1150.SIN2));
                spouseEngine.SetData(T2042LCL.STRUCT_PIV, "VP!l19" + L1206 + "c", row, engMgr.GetString(UT1150.CommonStruct, UT1150.UTIL_SIN2));
                spouseEngine.SetData(T2042LCL.STRUCT_PIV, "VP!l19" + L1206, row, KP01.partperc);
                spouseEngine.SetData(T2042LCL.STRUCT_PIV, "VP!l19" + L1206 + "i", row, engMgr.GetString(UTPartnerShip.UT1002PartStruct, "VP!l19" + L1206 + "i", row));

                spouseEngine.SuspendProcessing(TaxFormProcessor.T2042AdjStruct);
                foreach (DataColumn column5 in KP05R.Table.Columns)
                {
                    if (!column5.ColumnName.Equals("ACC_SRV"))
                    {
                        if (!column5.ColumnName.Equals(TaxDataRep.UT2042P5.T2042_ENT_PART_Flag))
                        {
                            spouseEngine.SetData(TaxFormProcessor.T2042AdjStruct, column5.ColumnName, row, engMgr.GetData(TaxFormProcessor.T2042AdjStruct, column5.ColumnName, row));
                        }
                    }
                }
            }
            catch (Exception /* we can discard this since we want the method to exit with boolean result */)
            {
                return false;
            }
            finally
            {
                spouseEngine.ResumeProcessing(TaxFormProcessor.T2042Struct);
                spouseEngine.EnableInMemDbNotification = false;
                spouseEngine.RefreshTable(TaxFormProcessor.T2042Struct, "L211", row, engMgr.GetString(TaxFormProcessor.T2042Struct, "L211", row));
            }
            return true;
        }

        /// <summary>
        /// Sets every column of the five rows at index row to an empty string through SetData. It
        /// keeps ACC_SRV, the province column on page 1 and the ENT_PART column on the other pages.
        /// Processing is suspended per structure while writing, and an exception returns false. The
        /// finally block resumes T2042Struct, turns off in-memory notification and refreshes L211
        /// with an empty value.
        /// </summary>
        public static bool ClearForm(TaxEngineManager engMgr, int row)
        {
            TaxDataRep.T2042P1Row KP01;
            TaxDataRep.T2042P2Row KP02R;
            TaxDataRep.T2042P3Row KP03R;
            TaxDataRep.T2042P4Row KP04R;
            TaxDataRep.T2042P5Row KP05R;

            KP01 = engMgr.DataCache.T2042P1.Rows[row] as TaxDataRep.T2042P1Row;
            KP02R = engMgr.DataCache.T2042P2.Rows[row] as TaxDataRep.T2042P2Row;
            KP03R = engMgr.DataCache.T2042P3.Rows[row] as TaxDataRep.T2042P3Row;
            KP04R = engMgr.DataCache.T2042P4.Rows[row] as TaxDataRep.T2042P4Row;
            KP05R = engMgr.DataCache.T2042P5.Rows[row] as TaxDataRep.T2042P5Row;

            try
            {
                engMgr.SuspendProcessing(TaxFormProcessor.T2042Struct);
                foreach (DataColumn column in KP01.Table.Columns)
                {
                    // Clear all var fields.
                    if (!column.ColumnName.Equals("ACC_SRV"))
                    {
                        if (!column.ColumnName.Equals(TaxDataRep.UT2042P1.T2042_PROVINCE_Flag))
                        {
                            engMgr.SetData(TaxFormProcessor.T2042Struct, column.ColumnName, row, "");
                        }
                    }
                }

                engMgr.SuspendProcessing(TaxFormProcessor.T2042PIIStruct);
                foreach (DataColumn column2 in KP02R.Table.Columns)
                {
                    if (!column2.ColumnName.Equals("ACC_SRV"))
                    {
						if (!column2.ColumnName.Equals(TaxDataRep.UT2042P2.T2042_ENT_PART_Flag))
						{
                            engMgr.SetData(TaxFormProcessor.T2042PIIStruct, column2.ColumnName, row, "");
						}
                    }
                }

                engMgr.SuspendProcessing("T2042P3");
                foreach (DataColumn column3 in KP03R.Table.Columns)
                {
                    if (!column3.ColumnName.Equals("ACC_SRV"))
                    {
						if (!column3.ColumnName.Equals(TaxDataRep.UT2042P3.T2042_ENT_PART_Flag))
						{
                            engMgr.SetData("T2042P3", column3.ColumnName, row, "");
						}
                    }
                }

                engMgr.SuspendProcessing(T2042LCL.STRUCT_PIV);
                foreach (DataColumn column4 in KP04R.Table.Columns)
                {
                    if (!column4.ColumnName.Equals("ACC_SRV"))
                    {
						if (!column4.ColumnName.Equals(TaxDataRep.UT2042P4.T2042_ENT_PART_Flag))
						{
                            engMgr.SetData(T2042LCL.STRUCT_PIV, column4.ColumnName, row, "");
						}
                    }
                }

                engMgr.SuspendProcessing(TaxFormProcessor.T2042AdjStruct);
                foreach (DataColumn column5 in KP05R.Table.Columns)
                {
                    if (!column5.ColumnName.Equals("ACC_SRV"))
                    {
						if (!column5.ColumnName.Equals(TaxDataRep.UT2042P5.T2042_ENT_PART_Flag))
						{
                            engMgr.SetData(TaxFormProcessor.T2042AdjStruct, column5.ColumnName, row, "");
						}
                    }
                }

            }
            catch (Exception /* we can discard this since we want the method to exit with boolean result */)
            {
                return false;
            }
            finally
            {
                engMgr.ResumeProcessing(TaxFormProcessor.T2042Struct);
                engMgr.EnableInMemDbNotification = false;
                engMgr.RefreshTable(TaxFormProcessor.T2042Struct, "L211", row, "");
            }       

            return true;
        }
    }
}
