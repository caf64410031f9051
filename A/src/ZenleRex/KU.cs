/*
 * Holds one dependant's tax data in memory and moves it between a DependDataList and the dependant
 * and expense tables of the current TaxDataManager. Populate1 reads the tables into the list. It
 * fills the dependant fields and attaches each nonzero expense row to the dependant with the same
 * first name. Along the way it resets the static ID counters and the Modified flag. Populate2
 * writes the list back, mirrors most values into DataRep.Copy through the MK helpers when a copy
 * exists, fills the FS5 and FS5List name cells from the claim flags, and caps the stored expense
 * rows at 30. The ID counter current_number and the Modified flag are static, so they are shared
 * by every instance.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine2021.TaxDataRep;

namespace ZenleRex
{
	/// <summary>
	/// Data of one dependant.
	/// </summary>
	public class DependData
	{
		/// <summary>
		/// Populate2 writes an expense only while expNum &lt;= MAX_EXP_RECORDS - 1, so at most 30
		/// expense rows are stored across all dependants together.
		/// </summary>
		private const int MAX_EXP_RECORDS = 30; // Maximum number of dependants' expense records written.

		/// <summary>
		/// The constructor leaves this at -1. Placeholders made by Populate1 and fresh instances
		/// are skipped by Populate2 until AddNew, AssignNewID or MakeCopyOf sets a real ID.
		/// </summary>
		public int ID = -1;  // Dependant ID as in the database.
		private string m_firstName;
		private string m_lastName;
		public string DoB;
		public double do_Adp;
		public double do_Adp_p;
		public DependExpList T1_Expense;
		public string Sin_d;
		public string MedInf_descr;
		public double do_Inc;
		public double do_QC275;
		public bool Inc_IsNil;
		public double Def_do_Med;
		public double Def_do_MedP;
		public bool MedClm;
		public bool DependClm;
		public bool InfirmClm;
		public bool CaregiverClm;
		public double FS5_ADSP_A;
		public bool FS5_ADSP_B;
		public double do_Tui;
		public bool Tui_IsSimp;
		public double Tui_p2;
		public double do_Fitn;
		public double do_Art;
		public double do_MedA;
		public bool MedA_IsOverLimit;
		public double do_MedV;
		public double do_MedM;
		public double do_MedO;
		public string Grandch_descr;
		public string T1_Employer1;
		public bool FS5_IsVisible;
		public string grid_info;
		public FS5_ClaimProvider FS5_CPP;
		/// <summary>
		/// Static, so one flag covers every dependant. Populate1 sets it to false, and Populate2
		/// sends a change notice only when it is true.
		/// </summary>
		private static bool m_Modified;

		public DependData( string firstName, string lastName )
		{
			// Clear runs before the names are assigned, so the names passed in replace its empty
			// defaults. FS5_CPP is created afterwards because Clear does not create it.
			Clear();
			this.firstName = firstName;
			this.lastName = lastName;
			FS5_CPP = new FS5_ClaimProvider();
		}

		/// <summary>
		/// Both this array and RelationCodes hold 17 entries, which are looked up once when the
		/// type is initialized.
		/// </summary>
		public static string[] RelationNames = new string[]
		{
			StringTable.Get(173340), StringTable.Get(173351), StringTable.Get(173360), StringTable.Get(173385),
			StringTable.Get(173406), StringTable.Get(173417), StringTable.Get(173428), StringTable.Get(173439),
			StringTable.Get(173450), StringTable.Get(173461), StringTable.Get(173472), StringTable.Get(173481),
			StringTable.Get(173490), StringTable.Get(173511), StringTable.Get(173532), StringTable.Get(173553),
			StringTable.Get(173572)
		};

		public static string[] RelationCodes = new string[]
		{
			StringTable.Get(173583), StringTable.Get(173600), StringTable.Get(173607), StringTable.Get(173634),
			StringTable.Get(173651), StringTable.Get(173662), StringTable.Get(173675), StringTable.Get(173688),
			StringTable.Get(173703), StringTable.Get(173712), StringTable.Get(173723), StringTable.Get(173736),
			StringTable.Get(173749), StringTable.Get(173772), StringTable.Get(173795), StringTable.Get(173822),
			StringTable.Get(173849)
		};

		/// <summary>
		/// AddNew and AssignNewID hand out the current value and then increment it. Populate1
		/// recomputes it from the stored rows.
		/// </summary>
		public static int current_number = 0; // Next free dependant ID.

		public string firstName
		{ 
			get 
			{ 
				return m_firstName; 
			} 
			set 
			{ 
				m_firstName = value;
			} 
		}

		public string lastName
		{ 
			get 
			{ 
				return m_lastName; 
			} 
			set 
			{ 
				m_lastName = value;
			} 
		}

		/// <summary>
		/// Sets this data to the default values.
		/// </summary>
		public void Clear()
		{
			// Fields not assigned here keep their current values. These include ID, the four claim
			// flags, FS5_ADSP_A, do_Tui, Tui_p2 and FS5_CPP.
			firstName = "";
			lastName = "";
			DoB = "";
			// A new list replaces the old one, so any code still holding the old Expenses
			// reference keeps the old items.
			T1_Expense = new DependExpList();
//---Income section
			do_Inc = do_QC275 = 0;
			Def_do_Med = Def_do_MedP = 0;
			do_MedA = do_MedV = do_MedM = do_MedO = 0;
			MedA_IsOverLimit = false;
			do_Adp = do_Fitn = do_Art = 0;
			Sin_d = "";
			MedInf_descr = StringTable.Get(116584);
			Grandch_descr = "";
			T1_Employer1 = "";
			FS5_IsVisible = true;
			grid_info = "";
			FS5_ADSP_B = false;
			Tui_IsSimp = false;
		}

		/// <summary>
		/// Sets this data to the default values and empties the expense entries.
		/// </summary>
		public void Reset()
		{
			Clear();
			for( int i = 0; i < T1_Expense.Count; i++ )
			{
				T1_Expense[i].prov = "";
				T1_Expense[i].board_code = 0;
				T1_Expense[i].exp = 0;
				T1_Expense[i].exp_qc = 0;
				T1_Expense[i].exp_fed = 0;
			}
		}

		/// <summary>
		/// Returns the dependant's own list rather than a copy, so adding to it or clearing it
		/// through this property changes this dependant.
		/// </summary>
		public DependExpList Expenses
		{
			get
			{
				return T1_Expense;
			}
		}

		public void MakeCopyOf( DependData srcD )
		{
			// The ID is copied too, so the copy points at the same stored row as srcD unless
			// AssignNewID is called afterwards.
			ID = srcD.ID;
			firstName = srcD.firstName;
			lastName = srcD.lastName;
			DoB = srcD.DoB;
			T1_Employer1 = srcD.T1_Employer1;
			FS5_IsVisible = srcD.FS5_IsVisible;
			do_Inc = srcD.do_Inc;
			do_QC275 = srcD.do_QC275;
			do_Adp = srcD.do_Adp;
			Def_do_Med = srcD.Def_do_Med;
			Def_do_MedP = srcD.Def_do_MedP;
			do_MedA = srcD.do_MedA;
			MedA_IsOverLimit = srcD.MedA_IsOverLimit;
			do_MedV = srcD.do_MedV;
			do_MedM = srcD.do_MedM;
			do_MedO = srcD.do_MedO;
			FS5_ADSP_A = srcD.FS5_ADSP_A;
			FS5_ADSP_B = srcD.FS5_ADSP_B;
			do_Tui = srcD.do_Tui;
			Tui_IsSimp = srcD.Tui_IsSimp;
			Tui_p2 = srcD.Tui_p2;
//---Disability credit tranfer section
			FS5_CPP = srcD.FS5_CPP.Clone();
			Sin_d = srcD.Sin_d;
			MedInf_descr = srcD.MedInf_descr;
			Grandch_descr = srcD.Grandch_descr;
//---Expense section
			T1_Expense.Clear();
			// The list was cleared first, so repeated calls do not pile up items. Each item is
			// rebuilt as a new DependExpItem with the same ID, province, board code and amounts,
			// so the two dependants do not share item objects.
			for( int i = 0; i < srcD.Expenses.Count; i++ )
				T1_Expense.Add( new DependExpItem(srcD.Expenses[i].ID, srcD.Expenses[i].prov, srcD.Expenses[i].board_code, 
					srcD.Expenses[i].exp, srcD.Expenses[i].exp_qc, srcD.Expenses[i].exp_fed) );
		}

		/// <summary>
		/// Reads AppState.Current on every access, so each call works on whichever manager is
		/// current at that moment.
		/// </summary>
		private static TaxDataManager DataRep
		{
			get
			{
				return AppState.Current;
			}
		}

		/// <summary>
		/// Indicates that there may unsaved data.
		/// </summary>
		public static bool Modified
		{
			get
			{
				return m_Modified;
			}
			set
			{
				m_Modified = value;
			}
		}

		/// <summary>
		/// Creates a new dependant with a new ID and adds it to the given list.
		/// </summary>
		public static DependData AddNew( DependDataList dependDataList, string firstName, string lastName )
		{
			DependData dd = new DependData( firstName, lastName );
			// Post-increment: if current_number is 8, the new dependant gets ID 8 and the counter
			// becomes 9.
			dd.ID = current_number++;
			dependDataList.Add( dd );
			return dd;
		}

		/// <summary>
		/// Gives this dependant a new ID.
		/// </summary>
		public void AssignNewID()
		{
			ID = current_number++;
		}

		/// <summary>
		/// Populates the given dependants list with data from the database,
		/// together with the expense entries of each dependant.
		/// </summary>
		public static void Populate1( DependDataList dependDataList )
		{
			GC.Collect();

			DependantDataTable tableDataDep = DataRep.DM.Dependant;
			DependExpDataTable tableDataExp = DataRep.DM.DependExp;
			// Both counters start from 0 here and are raised below to one past the highest ID
			// read, so IDs handed out later start above the stored rows counted.
			DependExpItem.current_number = 0;
			DependData.current_number = 0;
			Modified = false;

			int numDeps = DataRep.RowCount( tableDataDep );
			// The string-named MK overload writes the dependant row count into the main data and,
			// if a copy exists, into the copy as well.
			MK( StringTable.Get(41396), StringTable.Get(173302), numDeps );
			// One blank placeholder is added per table row before reading. Rows that are skipped
			// below leave trailing placeholders with ID -1 and empty names.
			for( int i = 0; i < numDeps; i++ )
				dependDataList.Add( new DependData("", "") );

			// Starts at -1 and is incremented before use, so the first kept row fills slot 0 and
			// kept rows stay packed at the front of the list.
			int num_of_dependants = -1;
			for( int i = 0; i < numDeps; i++ )
			{
				int id = DataRep.GetID( tableDataDep, i );
				string fName = DataRep.GetStr(tableDataDep, tableDataDep.fnameColumn, id);
				string lname = DataRep.GetStr(tableDataDep, tableDataDep.lnameColumn, id);

				// A row is kept only if both names are non-empty. With three rows where the middle
				// one has no last name, slots 0 and 1 are filled and slot 2 stays a placeholder.
				if( fName.Length > 0 && lname.Length > 0 )
				{
					// Only kept rows raise the counter. With kept IDs 0, 3 and 7, current_number
					// ends at 8.
					if( id >= DependData.current_number )
						DependData.current_number = id + 1;

					num_of_dependants++;
					
					dependDataList[num_of_dependants].ID = id;
					dependDataList[num_of_dependants].firstName = fName;
					dependDataList[num_of_dependants].lastName = lname;
					dependDataList[num_of_dependants].do_Inc = DataRep.GetDbl(tableDataDep, tableDataDep.incColumn, id);
					dependDataList[num_of_dependants].do_QC275 = DataRep.GetDbl(tableDataDep, tableDataDep.QC275Column, id);
					// The flag is true only when the stored string equals StringTable.Get(27363),
					// and any other value, including empty, gives false. The other yes/no columns
					// below are read the same way.
					dependDataList[num_of_dependants].Inc_IsNil = DataRep.GetStr(tableDataDep, tableDataDep.IncNilColumn, id).Equals(StringTable.Get(27363)); // Nil income flag
					dependDataList[num_of_dependants].do_Adp = DataRep.GetDbl(tableDataDep, tableDataDep.AdpColumn, id);
					dependDataList[num_of_dependants].do_Adp_p = DataRep.GetDbl(tableDataDep, tableDataDep.Adp_pColumn, id);
					dependDataList[num_of_dependants].FS5_ADSP_A = DataRep.GetDbl(tableDataDep, tableDataDep.TuiTrColumn, id);
					// The flag is true only when the stored string differs from
					// StringTable.Get(33599) and FS5_ADSP_A is above zero, so FS5_ADSP_A = 0
					// always gives false.
					dependDataList[num_of_dependants].FS5_ADSP_B = !DataRep.GetStr(tableDataDep, tableDataDep.TuiTrClColumn, id).Equals(StringTable.Get(33599)) 
						&& dependDataList[num_of_dependants].FS5_ADSP_A > 0;
					dependDataList[num_of_dependants].do_Tui = DataRep.GetDbl(tableDataDep, tableDataDep.TuiTr_pColumn, id);
					dependDataList[num_of_dependants].Tui_IsSimp = !DataRep.GetStr(tableDataDep, tableDataDep.TuiTr_pClColumn, id).Equals(StringTable.Get(33599)) 
						&& dependDataList[num_of_dependants].FS5_ADSP_A > 0;
					dependDataList[num_of_dependants].Tui_p2 = DataRep.GetDbl(tableDataDep, tableDataDep.TuiTr_p2Column, id);
					dependDataList[num_of_dependants].do_Fitn = DataRep.GetDbl(tableDataDep, tableDataDep.FitnColumn, id);
					dependDataList[num_of_dependants].do_Art = DataRep.GetDbl(tableDataDep, tableDataDep.ArtColumn, id);
					dependDataList[num_of_dependants].Def_do_Med = DataRep.GetDbl(tableDataDep, tableDataDep.medColumn, id);
					dependDataList[num_of_dependants].Def_do_MedP = DataRep.GetDbl(tableDataDep, tableDataDep.medPColumn, id);
					dependDataList[num_of_dependants].do_MedA = DataRep.GetDbl(tableDataDep, tableDataDep.medAColumn, id);
					dependDataList[num_of_dependants].MedA_IsOverLimit = DataRep.GetStr(tableDataDep, tableDataDep.medAovColumn, id).Equals(StringTable.Get(27363));
					dependDataList[num_of_dependants].do_MedV = DataRep.GetDbl(tableDataDep, tableDataDep.medVColumn, id);
					dependDataList[num_of_dependants].do_MedM = DataRep.GetDbl(tableDataDep, tableDataDep.medMColumn, id);
					dependDataList[num_of_dependants].do_MedO = DataRep.GetDbl(tableDataDep, tableDataDep.medOColumn, id);
					dependDataList[num_of_dependants].MedClm = DataRep.GetStr(tableDataDep, tableDataDep.MedClmColumn, id).Equals(StringTable.Get(27363));
					dependDataList[num_of_dependants].CaregiverClm = DataRep.GetStr(tableDataDep, tableDataDep.CaregiverClmColumn, id).Equals(StringTable.Get(27363));
					dependDataList[num_of_dependants].DependClm = DataRep.GetStr(tableDataDep, tableDataDep.DependClmColumn, id).Equals(StringTable.Get(27363));
					dependDataList[num_of_dependants].InfirmClm = DataRep.GetStr(tableDataDep, tableDataDep.InfirmClmColumn, id).Equals(StringTable.Get(27363));
					// The FS5_CPP amounts and marks are read only when the claim column matches.
					// Otherwise the provider keeps the state it had from the constructor.
					if( DataRep.GetStr(tableDataDep, tableDataDep.claimColumn, id).Equals(StringTable.Get(27363)) )
					{
						dependDataList[num_of_dependants].FS5_CPP.IsClaimed = true;
						dependDataList[num_of_dependants].FS5_CPP.FWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.FWS_2Column, id);
						dependDataList[num_of_dependants].FS5_CPP.IsMarked_FWS_sum_disdep_ov = DataRep.GetStr(tableDataDep, tableDataDep.FWS_2OverColumn, id).Equals(StringTable.Get(27363));
						dependDataList[num_of_dependants].FS5_CPP.half_FWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.FWS_4Column, id);
						dependDataList[num_of_dependants].FS5_CPP.IsMarked_half_FWS_sum_disdep_ov = DataRep.GetStr(tableDataDep, tableDataDep.FWS_4OverColumn, id).Equals(StringTable.Get(27363));
						dependDataList[num_of_dependants].FS5_CPP.full_FWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.FWS_6Column, id);
						dependDataList[num_of_dependants].FS5_CPP.L6836 = DataRep.GetDbl(tableDataDep, tableDataDep.L6836Column, id);
						dependDataList[num_of_dependants].FS5_CPP.PWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.PWS_2Column, id);
						dependDataList[num_of_dependants].FS5_CPP.IsMarked_PWS_sum_disdep_ov = DataRep.GetStr(tableDataDep, tableDataDep.PWS_2OverColumn, id).Equals(StringTable.Get(27363));
						dependDataList[num_of_dependants].FS5_CPP.half_PWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.PWS_4Column, id);
						dependDataList[num_of_dependants].FS5_CPP.IsMarked_half_PWS_sum_disdep_ov = DataRep.GetStr(tableDataDep, tableDataDep.PWS_4OverColumn, id).Equals(StringTable.Get(27363));
						dependDataList[num_of_dependants].FS5_CPP.full_PWS_sum_disdep = DataRep.GetDbl(tableDataDep, tableDataDep.PWS_6Column, id);
					}
					// An empty stored description falls back to the same default that Clear sets.
					dependDataList[num_of_dependants].MedInf_descr = DataRep.GetStr(tableDataDep, tableDataDep.infirmColumn, id).ToString();
					if( dependDataList[num_of_dependants].MedInf_descr.Length == 0 )
						dependDataList[num_of_dependants].MedInf_descr = StringTable.Get(116584);
					dependDataList[num_of_dependants].Sin_d = DataRep.GetStr(tableDataDep, tableDataDep.sin_dColumn, id).ToString();
					string tp = DataRep.GetStr(tableDataDep, tableDataDep.withTPColumn, id).ToString();
					// An empty stored value counts as visible, so older rows without this column
					// set load as true.
					dependDataList[num_of_dependants].FS5_IsVisible = tp.Length == 0 || tp.Equals(StringTable.Get(27363));
					dependDataList[num_of_dependants].T1_Employer1 = DataRep.GetStr(tableDataDep, tableDataDep.addrColumn, id).ToString();
					dependDataList[num_of_dependants].grid_info = DataRep.GetStr(tableDataDep, tableDataDep.infdescColumn, id).ToString();
					dependDataList[num_of_dependants].DoB = DataRep.GetStr(tableDataDep, tableDataDep.dobColumn, id).ToString();
					dependDataList[num_of_dependants].Grandch_descr = DataRep.GetStr(tableDataDep, tableDataDep.relatColumn, id).ToString();
					// The placeholders' expense lists are emptied so the expense pass below starts
					// from nothing.
					dependDataList[num_of_dependants].Expenses.Clear();
				}
			}

//Start of ExpData section.
			int num_exp_total = DataRep.RowCount( tableDataExp );
			MK( StringTable.Get(41396), StringTable.Get(173321), num_exp_total );
			// Populate the matching expense entries of the dependants.
			for( int i = 0; i < num_exp_total; i++ )
			{
				int id = DataRep.GetID( tableDataExp, i );
				// The counter is raised for every expense row, including rows that are not
				// attached below.
				if( id >= DependExpItem.current_number )
					DependExpItem.current_number = id + 1;

				string dep_name_exp = DataRep.GetStr(tableDataExp, tableDataExp.fnameColumn, id).ToString();
				// Find the dependant that has the expense data.
				for( int t = 0; t < dependDataList.Count; t++ )
				{
					// Matching uses the first name only and does not stop at the first hit, so a
					// row is added to every dependant with that first name. Empty names never
					// match, so placeholders get no expenses.
					if( dep_name_exp.Length > 0 && dep_name_exp.Equals(dependDataList[t].firstName) )
					{
						double exp = DataRep.GetDbl(tableDataExp, tableDataExp.expColumn, id);
						double exp_qc = DataRep.GetDbl(tableDataExp, tableDataExp.exp_qcColumn, id);
						double exp_fed = DataRep.GetDbl(tableDataExp, tableDataExp.exp_fedColumn, id);
						// Only zero amounts are dropped, and negative amounts are attached like
						// positive ones.
						if( exp != 0 )
						{
							String provCode = DataRep.GetStr(tableDataExp, tableDataExp.provColumn, id);
							int boardCode = DataRep.GetInt(tableDataExp, tableDataExp.boardColumn, id);
							// Add the data to the dependant's expense list.
							dependDataList[t].Expenses.Add(new DependExpItem(id, provCode, 
								                                              boardCode, exp, exp_qc, exp_fed));
						}
					}
				}
			}
		}

		// Populate the database with the extracted data.
		public static void Populate2( DependDataList dependDataList )
		{
			// Store the resulting values into the database.
			DependantDataTable tableDataDep = DataRep.DM.Dependant;
			DependExpDataTable tableDataExp = DataRep.DM.DependExp;
			// These stay null when there is no copy. The table-based MK overloads then write only
			// to the main tables.
			DependantDataTable dependDC = null;
			DependExpDataTable expD_dep = null;
			if( DataRep.HasCopy )
			{
				dependDC = DataRep.Copy.DM.Dependant;
				expD_dep = DataRep.Copy.DM.DependExp;
			}

			DataRep.UpdateID();
			// One counter for all dependants, so the 30-row cap is global rather than per
			// dependant.
			int expNum = 0; // Number of dependants expense records added
			bool showExpErrorOnce = false; // To show message about too many dependants' expenses
			// Caregiver claims fill consecutive FS5List rows starting at row 0, in list order.
			int fs5ListNum = 0; // FS5 list row index
			bool FS5_clientWritten = false;
			for( int i = 0; i < dependDataList.Count; i++ ) // Sweep through the grid dependants.
			{
				// Placeholders and unsaved dependants with ID -1 are skipped entirely and get no
				// rows.
				if( dependDataList[i].ID != -1)
				{
					int id = dependDataList[i].ID;
//----Dependants Main Info Form---------------------------------------------------------------------------
					MK(tableDataDep, dependDC, tableDataDep.childColumn, id, dependDataList[i].firstName + StringTable.Get(19719) + dependDataList[i].lastName);
					MK(tableDataDep, dependDC, tableDataDep.fnameColumn, id, dependDataList[i].firstName);
					MK(tableDataDep, dependDC, tableDataDep.lnameColumn, id, dependDataList[i].lastName);
					MK(tableDataDep, dependDC, tableDataDep.dobColumn, id, dependDataList[i].DoB);
//----Dependants Incomes & Claims Form--------------------------------------------------------------------
					MK(tableDataDep, dependDC, tableDataDep.incColumn, id, dependDataList[i].do_Inc);
					MK(tableDataDep, dependDC, tableDataDep.QC275Column, id, dependDataList[i].do_QC275);
					MK(tableDataDep, dependDC, tableDataDep.IncNilColumn, id, 
						dependDataList[i].Inc_IsNil ? StringTable.Get(27363) : StringTable.Get(33599));
					MK(tableDataDep, dependDC, tableDataDep.AdpColumn, id, dependDataList[i].do_Adp);
					MK(tableDataDep, dependDC, tableDataDep.Adp_pColumn, id, dependDataList[i].do_Adp_p);
					MK(tableDataDep, dependDC, tableDataDep.TuiTr_pColumn, id, dependDataList[i].do_Tui);
					DataRep.Set( tableDataDep, tableDataDep.TuiTr_pClColumn, id, dependDataList[i].Tui_IsSimp ? StringTable.Get(27363) : StringTable.Get(33599) );
					if( DataRep.HasCopy )
						DataRep.Copy.Set( dependDC, tableDataDep.TuiTr_pClColumn, id, dependDataList[i].Tui_IsSimp ? StringTable.Get(33599) : StringTable.Get(27363) );
					MK(tableDataDep, dependDC, tableDataDep.TuiTr_p2Column, id, dependDataList[i].Tui_p2);
					MK(tableDataDep, dependDC, tableDataDep.TuiTrColumn, id, dependDataList[i].FS5_ADSP_A);
					DataRep.Set( tableDataDep, tableDataDep.TuiTrClColumn, id, dependDataList[i].FS5_ADSP_B ? StringTable.Get(27363) : StringTable.Get(33599) );
					if( DataRep.HasCopy )
						DataRep.Copy.Set( dependDC, tableDataDep.TuiTrClColumn, id, dependDataList[i].FS5_ADSP_B ? StringTable.Get(33599) : StringTable.Get(27363) );
					MK(tableDataDep, dependDC, tableDataDep.FitnColumn, id, dependDataList[i].do_Fitn);
					MK(tableDataDep, dependDC, tableDataDep.ArtColumn, id, dependDataList[i].do_Art);
//----Dependants Medical & Care Info Form-----------------------------------------------------------------
					MK(tableDataDep, dependDC, tableDataDep.medColumn, id, dependDataList[i].Def_do_Med);
					MK(tableDataDep, dependDC, tableDataDep.medPColumn, id, dependDataList[i].Def_do_MedP);
					MK(tableDataDep, dependDC, tableDataDep.medAColumn, id, dependDataList[i].do_MedA);
					MK(tableDataDep, dependDC, tableDataDep.medAovColumn, id, 
						dependDataList[i].MedA_IsOverLimit ? StringTable.Get(27363) : StringTable.Get(33599));
					MK(tableDataDep, dependDC, tableDataDep.medVColumn, id, dependDataList[i].do_MedV);
					MK(tableDataDep, dependDC, tableDataDep.medMColumn, id, dependDataList[i].do_MedM);
					MK(tableDataDep, dependDC, tableDataDep.medOColumn, id, dependDataList[i].do_MedO);
					DataRep.Set(tableDataDep, tableDataDep.MedClmColumn, id, 
						dependDataList[i].MedClm ? StringTable.Get(27363) : StringTable.Get(33599));
					// The copy's column is written only when the flag is set, and then it gets
					// StringTable.Get(33599). Otherwise the copy's value is left as it was. The
					// caregiver, dependant and infirm flags below follow the same pattern.
					if( DataRep.HasCopy && dependDataList[i].MedClm )
						DataRep.Copy.Set(dependDC, tableDataDep.MedClmColumn, id, StringTable.Get(33599));
					DataRep.Set( tableDataDep, tableDataDep.CaregiverClmColumn, id, dependDataList[i].CaregiverClm ? StringTable.Get(27363) : StringTable.Get(33599) );
					if( DataRep.HasCopy )
					{
						if( dependDataList[i].CaregiverClm )
							DataRep.Copy.Set( dependDC, tableDataDep.CaregiverClmColumn, id, StringTable.Get(33599) );
					}
					// Each caregiver claim takes the next FS5List row, and fs5ListNum ends as the
					// number of rows written.
					if( dependDataList[i].CaregiverClm )
					{
						DataRep.Set( DataRep.DM.FS5List, DataRep.DM.FS5List.L307FNColumn, fs5ListNum, dependDataList[i].firstName );
						DataRep.Set( DataRep.DM.FS5List, DataRep.DM.FS5List.L307LNColumn, fs5ListNum, dependDataList[i].lastName );
						fs5ListNum++;
					}
					DataRep.Set( tableDataDep, tableDataDep.DependClmColumn, id, dependDataList[i].DependClm ? StringTable.Get(27363) : StringTable.Get(33599) );
					if( DataRep.HasCopy && dependDataList[i].DependClm )
						DataRep.Copy.Set( dependDC, tableDataDep.DependClmColumn, id, StringTable.Get(33599) );
					// FS5 has a single L305 name pair, so when several dependants have DependClm
					// set, the last one in the list is the one left in those cells.
					if( dependDataList[i].DependClm )
					{
						DataRep.Set( DataRep.DM.FS5, DataRep.DM.FS5.L305FNColumn, dependDataList[i].firstName );
						DataRep.Set( DataRep.DM.FS5, DataRep.DM.FS5.L305LNColumn, dependDataList[i].lastName );
						FS5_clientWritten = true;
					}
					DataRep.Set( tableDataDep, tableDataDep.InfirmClmColumn, id, dependDataList[i].InfirmClm ? StringTable.Get(27363) : StringTable.Get(33599) );
					if( DataRep.HasCopy )
					{
						if( dependDataList[i].InfirmClm )
							DataRep.Copy.Set( dependDC, tableDataDep.InfirmClmColumn, id, StringTable.Get(33599) );
					}
					MK(tableDataDep, dependDC, tableDataDep.infirmColumn, id, dependDataList[i].MedInf_descr);
					MK(tableDataDep, dependDC, tableDataDep.sin_dColumn, id, dependDataList[i].Sin_d);
					MK(tableDataDep, dependDC, tableDataDep.addrColumn, id, dependDataList[i].T1_Employer1);
					MK(tableDataDep, dependDC, tableDataDep.withTPColumn, id, dependDataList[i].FS5_IsVisible ? StringTable.Get(27363) : StringTable.Get(33599));
					MK(tableDataDep, dependDC, tableDataDep.infdescColumn, id, dependDataList[i].grid_info);
					MK(tableDataDep, dependDC, tableDataDep.relatColumn, id, dependDataList[i].Grandch_descr);
//----Dependants CPP/QPP and Disability Credit Transfer Form----------------------------------------------
					if( dependDataList[i].FS5_CPP.IsClaimed )
					{
						DataRep.Set( tableDataDep, tableDataDep.claimColumn, id, StringTable.Get(27363) );
						if( DataRep.HasCopy )
							DataRep.Copy.Set( dependDC, tableDataDep.claimColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_2Column, id, dependDataList[i].FS5_CPP.FWS_sum_disdep );
						DataRep.Set( tableDataDep, tableDataDep.FWS_2OverColumn, id, 
							dependDataList[i].FS5_CPP.IsMarked_FWS_sum_disdep_ov ? StringTable.Get(27363) : StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_4Column, id, dependDataList[i].FS5_CPP.half_FWS_sum_disdep );
						DataRep.Set( tableDataDep, tableDataDep.FWS_4OverColumn, id, 
							dependDataList[i].FS5_CPP.IsMarked_half_FWS_sum_disdep_ov ? StringTable.Get(27363) : StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_6Column, id, dependDataList[i].FS5_CPP.full_FWS_sum_disdep );
						DataRep.Set( tableDataDep, tableDataDep.L6836Column, id, dependDataList[i].FS5_CPP.L6836 );
						DataRep.Set( tableDataDep, tableDataDep.PWS_2Column, id, dependDataList[i].FS5_CPP.PWS_sum_disdep );
						DataRep.Set( tableDataDep, tableDataDep.PWS_2OverColumn, id, 
							dependDataList[i].FS5_CPP.IsMarked_PWS_sum_disdep_ov ? StringTable.Get(27363) : StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.PWS_4Column, id, dependDataList[i].FS5_CPP.half_PWS_sum_disdep );
						DataRep.Set( tableDataDep, tableDataDep.PWS_4OverColumn, id, 
							dependDataList[i].FS5_CPP.IsMarked_half_PWS_sum_disdep_ov ? StringTable.Get(27363) : StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.PWS_6Column, id, dependDataList[i].FS5_CPP.full_PWS_sum_disdep );
					}
					else
					{
						// When not claimed, the claim column and the amount and mark columns are
						// reset to StringTable.Get(33599) and 0.0 in the main table.
						DataRep.Set( tableDataDep, tableDataDep.claimColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_2Column, id, 0.0 );
						DataRep.Set( tableDataDep, tableDataDep.FWS_2OverColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_4Column, id, 0.0 );
						DataRep.Set( tableDataDep, tableDataDep.FWS_4OverColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.FWS_6Column, id, 0.0 );
						DataRep.Set( tableDataDep, tableDataDep.PWS_2Column, id, 0.0 );
						DataRep.Set( tableDataDep, tableDataDep.PWS_2OverColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.PWS_4Column, id, 0.0 );
						DataRep.Set( tableDataDep, tableDataDep.PWS_4OverColumn, id, StringTable.Get(33599) );
						DataRep.Set( tableDataDep, tableDataDep.PWS_6Column, id, 0.0 );
					}
//--------------------------------------------------------------------------------------------------
					for( int i_exp = 0; i_exp < dependDataList[i].Expenses.Count; i_exp++ ) // Sweep through the dependant's expenses.
					{
						// The expense item's own ID is the row number in the expense table, not a
						// position in the list.
						int exp_index = dependDataList[i].Expenses[i_exp].ID;
						// An item is written if it has an ID, has exp > 0 or IsSimp set, and fewer
						// than 30 rows are stored so far. For example, with expNum at 29 one more
						// row is written and expNum becomes 30.
						if( exp_index != -1 
							&& ( dependDataList[i].Expenses[i_exp].exp > 0 || dependDataList[i].Expenses[i_exp].IsSimp )
							&& expNum <= MAX_EXP_RECORDS - 1 )
						{
							MK(tableDataExp, expD_dep, tableDataExp.fnameColumn, exp_index, dependDataList[i].firstName);
							MK(tableDataExp, expD_dep, tableDataExp.lnameColumn, exp_index, dependDataList[i].lastName);
							MK(tableDataExp, expD_dep, tableDataExp.expColumn, exp_index, dependDataList[i].Expenses[i_exp].exp);
							MK(tableDataExp, expD_dep, tableDataExp.exp_qcColumn, exp_index, dependDataList[i].Expenses[i_exp].exp_qc);
							MK(tableDataExp, expD_dep, tableDataExp.exp_fedColumn, exp_index, dependDataList[i].Expenses[i_exp].exp_fed);
							MK(tableDataExp, expD_dep, tableDataExp.provColumn, exp_index, dependDataList[i].Expenses[i_exp].prov);
							MK(tableDataExp, expD_dep, tableDataExp.boardColumn, exp_index, dependDataList[i].Expenses[i_exp].board_code);
							MK(tableDataExp, expD_dep, tableDataExp.dobColumn, exp_index, dependDataList[i].DoB);
							expNum++;
						}
						else if( expNum > MAX_EXP_RECORDS - 1 && !showExpErrorOnce )
						{ // If we have too many expenses...
							DataRep.ShowError( MessageType.Warning, MessageId.TooManyDependExpenses );
							showExpErrorOnce = true;
						}
					}
				}
			}

			// Blanks the remaining rows up to row 4. With two caregiver claims, rows 2, 3 and 4
			// are emptied so names from an earlier save do not linger.
			for( int i = fs5ListNum; i < 5; i++ )   //Clear all other cells.
			{
				DataRep.Set( DataRep.DM.FS5List, DataRep.DM.FS5List.L307FNColumn, i, "" );
				DataRep.Set( DataRep.DM.FS5List, DataRep.DM.FS5List.L307LNColumn, i, "" );
			}
			// With no dependant claim in this pass, the L305 name cells are emptied for the same
			// reason.
			if( !FS5_clientWritten )
			{
				DataRep.Set( DataRep.DM.FS5, DataRep.DM.FS5.L305FNColumn, "" );
				DataRep.Set( DataRep.DM.FS5, DataRep.DM.FS5.L305LNColumn, "" );
			}

			// These calls run only after every dependant and expense row has been written.
			AppState.Update();
			DataRep.RecordExpenseCounts();

			// Modified is static, so any dependant marked as changed triggers the single notice
			// here.
			if( Modified )
				ChangeNotifier.Notify();
			DataRep.SetDistRepairNeeded( StringTable.Get(41306) );
		}

		/// <summary>
		/// The MK overloads write the value to the main table and then, when a copy table is given,
		/// write the same value to the same column and row of DataRep.Copy.
		/// </summary>
		private static void MK( DataTable dtMain, DataTable dtCheck, DataColumn column, int row, string val )
		{
			DataRep.Set(dtMain, column, row, val); 
			if( dtCheck != null ) DataRep.Copy.Set(dtCheck, column, row, val);
		}

		private static void MK( DataTable dtMain, DataTable dtCheck, DataColumn column, int row, double val )
		{
			DataRep.Set(dtMain, column, row, val);
			if( dtCheck != null ) DataRep.Copy.Set(dtCheck, column, row, val);
		}

		private static void MK( DataTable dtMain, DataTable dtCheck, DataColumn column, string val )
		{
			DataRep.Set(dtMain, column, val);
			if( dtCheck != null ) DataRep.Copy.Set(dtCheck, column, val);
		}

		private static void MK( DataTable dtMain, DataTable dtCheck, DataColumn column, double val )
		{
			DataRep.Set(dtMain, column, val);
			if( dtCheck != null ) DataRep.Copy.Set(dtCheck, column, val);
		}

		/// <summary>
		/// The overloads taking table and column names check DataRep.HasCopy themselves, because
		/// they take no copy table argument.
		/// </summary>
		private static void MK( string table, string column, int row, object val )
		{
			DataRep.Set(table, column, row, val);
			if( DataRep.HasCopy ) DataRep.Copy.Set(table, column, row, val);
		}

		private static void MK( string table, string column, object val )
		{
			DataRep.Set(table, column, val);
			if( DataRep.HasCopy ) DataRep.Copy.Set(table, column, val);
		}
	}

	/// <summary>
	/// Dependants data list.
	/// </summary>
	public class DependDataList : System.Collections.CollectionBase
	{
		/// <summary>
		/// A typed wrapper over CollectionBase. Add casts nothing, and the indexer casts each
		/// stored object back to DependData.
		/// </summary>
		public DependDataList()
		{}

		public virtual void Add( DependData DD )
		{
			List.Add( DD );
		}
 
		/// <summary>
		/// The indexer is get-only, so an entry can be changed through its fields but not replaced
		/// through the indexer.
		/// </summary>
		public virtual DependData this[int index]
		{                                    
			get 
			{
				return ( DependData ) List[index];
			}
		}
	}
}
