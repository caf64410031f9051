using System;
using System.Collections.Specialized;
using System.Data;
using A;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
	{
		#region Rules()
		/// <summary>
		/// Does all its work through the row M and other engine rows, returning nothing. It returns
		/// at once when the FS5 or UserFedWorkSheet row for rowId is missing.
		/// </summary>
		private void Rules()
		{
            #region Adlutl FS5 Section1
			// Holds up to 20 dependant indexes already copied to a caregiver row. The value -1
			// marks an empty slot, so a real index is never mistaken for an unused entry.
			int[] dependExists = new int[20];
			
			for(int ii = 0; ii < 20; ii++)
				dependExists[ii] = -1;
			CA = false;

			TaxDataRep.FS5Row M = engMgr.DataCache.FS5[rowId] as TaxDataRep.FS5Row;
			TaxDataRep.UserFedWorkSheetRow R = engMgr.DataCache.UserFedWorkSheet[rowId] as TaxDataRep.UserFedWorkSheetRow;
			
			if(M == null || R == null)
				return;
			#region mstatus is Required
			int forn = 0;
			string temp = GetString(M, "mstatus");
			// An empty mstatus is accepted. Otherwise it must be four characters read as two-digit
			// month then day, each from 1 up to 12 or 31. For example, "0315" gives n=3 and m=15
			// and passes, while "1332" fails because n=13. A non-numeric half parses to 0 and
			// fails.
			if(!temp.Equals(""))  
			{
				bool error = false;
				if(temp.Length != 4) 
					error = true;
				else{
					int n = 0;
					if(!Int32.TryParse(temp.Substring(0, 2), out n))
						n = 0;
					int m = 0;
					if(!Int32.TryParse(temp.Substring(2, 2), out m))
						m = 0;
					if(n > 12 || m > 31 || n == 0 || m == 0)
						error = true;
				}
				if(error)
				{
					// An invalid date is reported and then blanked, so later runs see it as empty
					// and do not report it again.
					engMgr.ReportError(TaxEngineSeverity.ERROR, MSGID.DateNotValid);
					M.mstatus = "";
				}
			}
			#endregion

			bool sw = false;
			bool CP = false;
			double Adjust1 = 1;
			double Adlutl802 = 1;
			// Only one proration factor is active; the other stays 1. A bankrupt return scales the
			// final credits by Adlutl802, while any other return scales the base amounts by
			// Adjust1 for new immigrants.
			if(engMgr.IsBankrupt)
				Adlutl802 = ProrateBankRuptFactor;
			else
				Adjust1 = ProrateFactor; 
			//---------------------501----------------------
			#region Editml
			M.L305L1 = FWS.Line300_11;
			{
                try
                {
                    if (!M.IsL305FNNull() && !M.IsL305LNNull())
                    {
                        if (M.L305FN.Length != 0 && M.L305LN.Length != 0)
                        {

                            // A claim needs both names present and a matching T778 record; i is
                            // that record's index, used as the Dependant Seq.
                            int i = FindT778Index(M.L305FN, M.L305LN);
                            if (i != -1) // this record contains a valid T778
                            {
                                if (CheckRelation(M.L305FN))
                                {
                                    if (EligibleDepend(engMgr, M.L305FN))
                                    {
                                        DoDetail5(MU.R(15019), 0, i);
                                        CA = true;
                                        TaxDataRep.DependantRow E = null;
                                        // Scans for the Dependant row whose Seq equals i, leaving
                                        // E on the matching row when the loop breaks.
                                        foreach (DataRow row in engMgr.DataCache.Dependant.Rows)
                                        {
                                            E = row as TaxDataRep.DependantRow;
                                            if (E.Seq == i)
                                                break;
                                        }
                                        string temp1 = E.IsdobNull() ? "" : E.dob;

                                        if (SetCanClainEligibleDependant(temp1))
                                        {
                                            double cc2;

                                            cc2 = 0;
                                            string inf = E.IsinfirmNull() ? MU.R(102)/* "N" */ : E.infirm;
                                            // year becomes the age in 2021 when dob has eight
                                            // characters. It stays -1 for any other length. A
                                            // failed parse leaves 0, because TryParse writes its
                                            // out argument.
                                            int year = -1;
                                            if (temp1.Length == 8)
                                            {
                                                if (Int32.TryParse(temp1.Substring(0, 4), out year))
                                                    year = 2021 - year;
                                            }
                                            E.DependClm = MU.R(416)/* "Y" */;
                                            if (year != -1) /* valid birthday */
                                            {
                                                // Any infirm value other than MU.R(102) marks the
                                                // dependant infirm. Such a dependant gets cc2 = HR
                                                // only when aged 18 or more or when S6049_2F is
                                                // checked; otherwise cc2 stays 0.
                                                if (!inf.Equals(MU.R(102) /* "N" */))
                                                {
                                                    M.L305IF = MU.R(416)/* "Y" */;
                                                    if (year >= 18 || IsChecked(engMgr.DataCache.UserFederalTax, MU.R(15028) /* "S6049_2F" */))
                                                        cc2 = HR;
                                                    else
                                                        cc2 = 0;
                                                }
                                                else
                                                    M.L305IF = MU.R(493)/* "N" */;
                                            }
                                            else
                                                M.L305IF = MU.R(493)/* "N" */;
                                            // Without L305Auto checked, L5110 takes the computed
                                            // cc2. With it checked, an entered value is kept only
                                            // when it equals HR or 0; any other value is reset to
                                            // 0.
                                            if (!IsChecked(M, MU.R(15047) /* "L305Auto" */))
                                                M.L5110 = cc2;
                                            else if (!DblEqual(M.L5110, HR))
                                            {
                                                if (!DblEqual(M.L5110, 0))
                                                {
                                                    M.L5110 = 0;
                                                }
                                            }
                                            M.L305L4 = E.inc;
                                            // The base is L305L1 plus L5110, scaled by Adjust1
                                            // only for a new immigrant. The dependant's income is
                                            // then subtracted, and the result is scaled by
                                            // Adlutl802 for bankruptcy.
                                            M.L305L3 = DolMultiply(M.L305L1 + M.L5110, !IsNewImmigrant ? 1 : Adjust1);
                                            M.L305CL = Sub(M.L305L3, M.L305L4);
                                            M.L305CL = DolMultiply(M.L305CL, Adlutl802);
                                            CP = true;
                                            sw = true;
                                            M.L5106 = E.inc;
                                            // A zero dependant income is stored in L5106 as 1
                                            // rather than 0.
                                            if (ZeroDol(M.L5106))
                                                M.L5106 = 1;
                                            M.L305name = M.L305FN + MU.R(118)/* " " */ + M.L305LN;
                                            M.L305year = temp1.Length > 4 ? temp1.Substring(0, 4) : "";
                                            M.L305RL = E.IsrelatNull() ? MU.R(102) /* "N" */ : E.relat;
                                            string a1 = E.IsaddrNull() ? MU.R(102)/* "N" */ : E.addr;
                                            // Addresses longer than 64 characters are cut to their
                                            // first 63 characters.
                                            M.L305AD1 = (a1.Length > 64) ? a1.Substring(0, 63) : a1;
                                            M.L305sin = E.Issin_dNull() ? "" : E.sin_d;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
			}
			if(!CP){
				M.L305AD1 = M.L305AD2 = M.L305name = M.L305IF = M.L305sin = M.L305RL = M.L305year = "";
				M.L305CL = M.L305L4 = M.L5110 = M.L5106 =  M.L305L3 = 0;
				CA = false;
			}
			CP = false;
			//-----------------forn-----------------------------
			int k = 0;
			// First pass over the caregiver rows, by position r. A row whose dependant's
			// CaregiverClm starts with MU.R(899) gets that dependant copied onto it, but only the
			// first time that index is seen. A dependant named on two rows fills only the first.
			for(int r = 0; r < engMgr.DataCache.FS5List.Rows.Count; r++)
			{
				TaxDataRep.FS5ListRow Row = engMgr.DataCache.FS5List.Rows[r] as TaxDataRep.FS5ListRow;
				if(Row != null)
				{
                    CP = false;
                    try
                    {
                        if (!Row.IsL307FNNull() && !Row.IsL307LNNull())
                        {
                            if (Row.L307FN.Length != 0 && Row.L307LN.Length != 0)
                            {
                                int i = FindT778Index(Row.L307FN, Row.L307LN);
                                if (i != -1)
                                {
                                    TaxDataRep.DependantRow E = null;
                                    foreach (DataRow row in engMgr.DataCache.Dependant.Rows)
                                    {
                                        E = row as TaxDataRep.DependantRow;
                                        if (E.Seq == i)
                                            break;
                                    }
                                    if (!E.IsCaregiverClmNull() && E.CaregiverClm.StartsWith(MU.R(899)))
                                    {
                                        if (!ContainsValue(dependExists, i))
                                        {
                                            dependExists[k++] = i;
                                            CopyDependantToForm(r, i);
                                            CP = true;
                                        }
                                    }
                                    if (!CP)
                                    {
                                        // Saves the notification flag, forces it on for the two
                                        // clearing writes, then restores it, so the writes raise
                                        // notifications without changing the caller's setting.
                                        bool tt = engMgr.EnableInMemDbNotification;
                                        engMgr.EnableInMemDbNotification = true;
                                        engMgr.SetData(MU.R(14944), MU.R(15062), r, "");
                                        engMgr.SetData(MU.R(14944), MU.R(15075), r, "");
                                        engMgr.EnableInMemDbNotification = tt;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
				}
			}
			StringCollection T5006 = new StringCollection();
			double L307T = 0;
			double Line36 = 0;
			double L5872 = 0;
			PWS.Line5872_4 = 0;
			M.L304L1 = RS;
			// L307L1 is the base amount, scaled for new immigrants. MaxL307 caps each row's amount
			// before the bankruptcy factor is applied.
			M.L307L1 = DolMultiply(AS, !IsNewImmigrant ? 1 : Adjust1);
			double MaxL307 = DolMultiply(QS, Adjust1);
			foreach(DataRow data in engMgr.DataCache.FS5List.Rows)
			{
				TaxDataRep.FS5ListRow Row = data as TaxDataRep.FS5ListRow;
				if(Row != null)
				{
                    try
                    {
                        CP = false;
                        if (!Row.IsL307FNNull() && !Row.IsL307LNNull())
                        {
                            if (Row.L307FN.Length != 0 && Row.L307LN.Length != 0)
                            {
                                int i = FindT778Index(Row.L307FN, Row.L307LN);
                                if (i == -1)
                                    continue;
                                TaxDataRep.DependantRow E = null;
                                foreach (DataRow row in engMgr.DataCache.Dependant.Rows)
                                {
                                    E = row as TaxDataRep.DependantRow;
                                    if (E.Seq == i)
                                        break;
                                }
                                string dob = E.IsdobNull() ? "" : E.dob;
                                // Despite its name, relat holds the dependant's infirm value, not
                                // the relationship.
                                string relat = !E.IsinfirmNull() ? E.infirm : "";
                                int year = 0;
                                if (dob.Length == 8)
                                {
                                    if (Int32.TryParse(dob.Substring(0, 4), out year))
                                        year = 2021 - year;
                                }
                                if (!string.IsNullOrEmpty(relat)
                                    && (relat.Equals(MU.R(392)) || relat.Equals(MU.R(395)))
                                    && year >= 18)
                                {
                                    if (ContainsValue(dependExists, i))
                                    {
                                        if (!sw || !M.L305FN.Equals(Row.L307FN) || !M.L305LN.Equals(Row.L307LN))
                                        {
                                            Row.L307L2 = engMgr.GetValue(engMgr.DataCache.Dependant, MU.R(5805)/* "inc" */, i);
                                            Row.L307L3 = Sub(M.L307L1, Row.L307L2);
                                            // Example: L307L1 of 7000, income of 1000 and MaxL307
                                            // of 5000 give Sub(7000, 1000) = 6000. That is capped
                                            // to 5000 before the Adlutl802 factor is applied.
                                            if (Row.L307L3 > MaxL307)
                                                Row.L307L3 = MaxL307;
                                            Row.L307L3 = DolMultiply(Row.L307L3, Adlutl802);
                                            L307T += Row.L307L3;
                                            CP = true;
                                            forn++;

                                            Row.L307name = Row.L307FN + MU.R(118)/* " " */ + Row.L307LN;
                                            int p = T5006.Add(Row.L307name);
                                            Row.L307RL = E.IsrelatNull() ? MU.R(102) /* "N" */ : E.relat;
                                            Row.L307year = dob.Length > 4 ? dob.Substring(0, 4) : "";
                                            string add = E.IsaddrNull() ? MU.R(102)/* "N" */ : E.addr;
                                            // Addresses over 25 characters are split at the first
                                            // MU.R(118) found at or after index 20. For example,
                                            // with the first match at index 22, L307AD1 gets
                                            // characters 0–21 and L307AD2 the rest, starting with
                                            // the separator. With no match, the whole address goes
                                            // in L307AD1.
                                            if (add.Length > 25)
                                            {
                                                int charID = add.IndexOf(MU.R(118), 20, add.Length - 20);
                                                if (charID < 0)
                                                {
                                                    Row.L307AD1 = add;
                                                }
                                                else
                                                {
                                                    Row.L307AD1 = add.Substring(0, charID);
                                                    Row.L307AD2 = add.Substring(charID);
                                                }
                                            }
                                            else
                                            {
                                                Row.L307AD1 = add;
                                            }

                                            // Marks the dependant as claimed for caregiver
                                            // purposes.
                                            E.CaregiverClm = MU.R(416) /* "Y" */;
                                        }
                                    }
                                }
                            }
                        }

                        if (!CP)
                        {
                            Row.L307AD1 = Row.L307AD2 = Row.L307name = "";
                            Row.L307RL = Row.L307year = "";
                            Row.L307L3 = 0;
                            Row.L307L2 = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
				}
			}
			M.L5112 = forn; 	//Used for optimizer
			userFederalTax.Line330_DP = 0;
			#endregion
			#region TaxSect28fun
			//---------------------------Tax Sect 28---------------------------
			AddTempProvWorkSheetColumns();
			int ps = 0;
			// Zeroes the three worksheet columns on up to the first three PWS rows before they are
			// refilled below.
			for(int j1 = 0; j1 < 3; j1++)
			{
				if(j1 < engMgr.DataCache.PWS.Rows.Count)
				{
					TaxDataRep.PWSRow rows =  engMgr.DataCache.PWS.Rows[j1] as TaxDataRep.PWSRow;
					rows.Line5872_3 = rows.Line5872_2 = rows.Line5872_1 = 0;
				}
			}
			// Each dependant with a first name and MedClm equal to MU.R(416) takes the next
			// worksheet slot ps, in table order. Only slots 0–2 are written to PWS rows, but the
			// totals include every such dependant.
			for(int d = 0; d < engMgr.DataCache.Dependant.Rows.Count; d++)
			{
				TaxDataRep.DependantRow dependant = engMgr.DataCache.Dependant.Rows[d] as TaxDataRep.DependantRow;
				if(dependant != null)
				{
					if(!dependant.IsfnameNull()&& dependant.fname.Length != 0)
					{
                        try
                        {
                            string dob = dependant.IsdobNull() ? "" : dependant.dob;
                            int year = 0;
                            if (dob.Length == 8)
                            {
                                if (Int32.TryParse(dob.Substring(0, 4), out year))
                                    year = 2021 - year;
                            }
                            if (!dependant.IsMedClmNull())
                            {
                                if (dependant.MedClm.Equals(MU.R(416)))
                                {
                                    FixProvincialMed(d);

                                    double spouseinc = dependant.inc, med = dependant.med;
                                    double Line35;
                                    double Line37;
                                    double Line39;
                                    //----line34-----
                                    double Rline34;
                                    double Line34;
                                    // Line34 is 3% of the dependant's income, capped at IR. For
                                    // example, 20000 income gives 600, and IR replaces it if IR is
                                    // lower. Rline34 keeps the uncapped 3% for the separate cap at
                                    // Line5872_2M below.
                                    Rline34 = Line34 = spouseinc * .03;
                                    Line34 = Line34 > IR ? IR : Line34;

                                    // Only the first three medical dependants get per-row
                                    // worksheet values, so the indexing stays within three slots.
                                    if (ps < 3)
                                    {
                                        TaxDataRep.PWSRow rows = engMgr.DataCache.PWS.Rows[ps] as TaxDataRep.PWSRow;
                                        rows.Line5872_1 = dependant.medP;
                                        rows.Line5872_2 = Line34;
                                    }
                                    //----line35----
                                    Line35 = Sub(med, Line34);
                                    // Dependants under 18 who pass ValidChild2 add their
                                    // provincial medical amount to L5872, which becomes Line330_D.
                                    // Their amount is always added to Line330_DP. Others add to
                                    // Line330_DP only when CS is set, and feed Line36 and
                                    // Line5872_4 instead.
                                    if (year < 18 && ValidChild2(dependant.relat))
                                    {
                                        L5872 += dependant.medP;
                                        userFederalTax.Line330_DP += dependant.medP;
                                    }
                                    else
                                    {
                                        if (CS)
                                            userFederalTax.Line330_DP += dependant.medP;
                                        //----line36-----
                                        Line36 += Line35;
                                        if (Rline34 > PWS.Line5872_2M)
                                            Rline34 = PWS.Line5872_2M;
                                        Line37 = Sub(dependant.medP, Rline34);
                                        Line39 = Line37;
                                        if (Line39 > PWS.Line5872_3M)
                                            Line39 = PWS.Line5872_3M;
                                        //----line38-----
                                        if (ps < 3)
                                            (engMgr.DataCache.PWS.Rows[ps] as TaxDataRep.PWSRow).Line5872_3 = Line39;
                                        // The running total accumulates each non-child dependant's
                                        // capped Line39, starting from the zero set before the
                                        // caregiver loop.
                                        PWS.Line5872_4 += Line39;
                                    }
                                    ps++;
                                }
                            }
                        }
                        catch(Exception)
                        {
                        }
					}
				}
			}
			//----line36 and 37----
			if(IsChecked(M, MU.R(15088)/* "S6050Auto" */))
			{
				// With S6050Auto checked, the stored L307T is only lowered to the computed total,
				// and never while the engine is loading. An entered smaller value is kept.
				if(M.L307T > L307T && !engMgr.Loading)
					M.L307T = L307T;
			}
			else
			{
				// Without S6050Auto checked, the computed total replaces the stored one whenever
				// they differ, with notifications forced on for that write.
				bool tt = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				if(!DblEqual(M.L307T, L307T))
					M.L307T = L307T;
				engMgr.EnableInMemDbNotification = tt;
			}
			//----304-----
			if(CA || IsMaried)
			{
				if(Nzero(M.L5109) || Nzero(M.L5110))
				{
					double spouseinc = 10000;
					if(CA)
					{
						if(!IsMaried || M.L305CL > userFederalTax.Line303)
						{
							M.L304L2 = M.L305L4;
							M.L304L4 = M.L305CL;
							spouseinc = M.L304L2;
						}
						else
						{

							spouseinc = SpouseNetIncomeTOSI;
							// For a prorated return, the spouse income is scaled back up by
							// 1/Adjust1; an Adjust1 of 0.5 gives a factor of 2. A factor of
							// exactly 0 or 1 leaves it unscaled.
							if(Adjust1 < 1 && Adjust1 > 0)
								spouseinc = DolMultiply(SpouseNetIncomeTOSI, 1 / Adjust1);
							M.L304L2 = userFederalTax.Line303_4;
							M.L304L4 = userFederalTax.Line303;
						}

					}
					else
					{
						spouseinc = SpouseNetIncomeTOSI;
						if(Adjust1 < 1 && Adjust1 > 0)
							spouseinc = DolMultiply(SpouseNetIncomeTOSI, 1 / Adjust1);
						M.L304L2 = userFederalTax.Line303_4;
						M.L304L4 = userFederalTax.Line303;
					}
					// The amount is computed only when spouseinc exceeds XS. It is L304L1 minus
					// L304L2, capped at SS, scaled for a new immigrant, minus L304L4, and finally
					// scaled by Adlutl802.
					if(spouseinc > XS)
					{
						M.L304L3 = Sub(M.L304L1, M.L304L2);
						if(M.L304L3 > SS)
							M.L304L3 = SS;
						M.L304L3 = DolMultiply(M.L304L3, !IsNewImmigrant ? 1 : Adjust1);
						M.L304L5 = Sub(M.L304L3, M.L304L4);
						M.L304L5 = DolMultiply(M.L304L5, Adlutl802);
					}
					else M.L304L3 = M.L304L5 = M.L304L4 = M.L304L2 = 0;
				}
				else M.L304L3 = M.L304L5 = M.L304L4 = M.L304L2 = 0;
			}
			else M.L304L3 = M.L304L5 = M.L304L4 = M.L304L2 = 0;
			// Line36 and L5872 were totalled in the medical loop above and are published here.
			M.L331T = Line36;
			userFederalTax.Line330_D = L5872;
			#endregion
            #endregion
		}
		#endregion		

		#region CopyFromSpouseFS6()
        /// <summary>
        /// Reads the spouse engine's FS6 row at the same rowId. It copies the spouse's first-column
        /// values (L1_x, L383, L385, L388) into this return's second-column fields (L2_x, L384,
        /// L386, L389).
        /// </summary>
        private void CopyFromSpouseFS6(TaxDataRep.FS6Row M)
        {
            TaxDataRep.FS6Row p = spouseEngMgr.DataCache.FS6[rowId] as TaxDataRep.FS6Row;
			M.L2_3 = p.L1_3;
			M.L384 = p.L383;
			M.L2_5 = p.L1_5;
			M.L386 = p.L385;
			M.L2_9 = p.L1_9;
			M.L389 = p.L388;
			M.L2_11 = p.L1_11;
			M.L2_13 = p.L1_13;
		}
		#endregion

        #region VerifyPart2false()
        /// <summary>
        /// Returns the total of the positive values in eight T5013 columns across all rows. Null
        /// and non-positive values add nothing. For example, a row with Line35 of 100 and Line37 of
        /// -20 contributes 100.
        /// </summary>
        private double VerifyPart2false()
		{
			double s = 0;
			foreach(DataRow data in engMgr.DataCache.T5013.Rows)
			{
				TaxDataRep.T5013Row Row = data as TaxDataRep.T5013Row;
				if(!Row.IsNull(MU.R(14390) /* "Line35" */))
				{
					if(Row.Line35 > 0)
						s += Row.Line35;
				}
				if(!Row.IsNull(MU.R(5474)/* "Line37" */))
				{
					if(Row.Line37 > 0)
						s += Row.Line37;
				}
				if(!Row.IsNull(MU.R(5487) /* "Line39" */))
				{
					if(Row.Line39 > 0)
						s += Row.Line39;
				}
				if(!Row.IsNull(MU.R(3515)/* "Line20" */))
				{
					if(Row.Line20 > 0)
						s += Row.Line20;
				}
				if(!Row.IsNull(MU.R(9232) /* "Line20_1" */))
				{
					if(Row.Line20_1 > 0)
						s += Row.Line20_1;
				}
				if(!Row.IsNull(MU.R(14089)/* "Line41" */))
				{
					if(Row.Line41 > 0)
						s += Row.Line41;
				}
				if(!Row.IsNull(MU.R(3621)/* "Line21" */))
				{
					if(Row.Line21 > 0)
						s += Row.Line21;

				}
				if(!Row.IsNull(MU.R(14076)/* "Line43" */))
				{
					if(Row.Line43 > 0)
						s += Row.Line43;
				}
			}
			return s;
		}
		#endregion

		#region VerifyLine489
		/// <summary>
		/// Sums the positive values of one named column over every row of a table looked up by
		/// name, returning 0 when the table is missing.
		/// </summary>
		private double DoAvailable(string TABLE_NAME, string columnName)
		{
			double Line50 = 0;
			DataTable dt = engMgr.FindTable(TABLE_NAME);
			if(dt == null)
				return 0;
			for(int i = 0; i < dt.Rows.Count; i++)
			{
				try
				{
					// A row whose value is null is skipped. A value that fails conversion throws
					// inside the try and is skipped the same way.
					if(!dt.Rows[i].IsNull(dt.Columns[columnName]))
					{
						double d = Convert.ToDouble(dt.Rows[i][columnName]);
						if(d > 0)
						{
							Line50 += d;
						}
					}
				}
				catch(Exception)
				{
				}
			}
			return Line50;
		}
		#endregion

		#region VerifyLine129()
		/// <summary>
		/// Recomputes the Schedule 7 contribution and repayment lines for the current row. It
		/// pushes the results to userIncome and userNetIncome, and returns early when the row is
		/// missing or the optimizer is on.
		/// </summary>
		private void VerifyLine129()
		{
			TaxDataRep.UserSchedule7Row row = engMgr.DataCache.UserSchedule7[rowId] as TaxDataRep.UserSchedule7Row;
			if (row == null) return;

            if (OptimizerIsOn)
                return;
            if (UserAge() <= 71 || (IsMaried && SpouseAge() <= 71) || Nzero(row.Line11))
            {
                row.Line2 = GetDetailedAmount(engMgr.DataCache.RRSP1Items);
                row.Line3 = GetDetailedAmount(engMgr.DataCache.RRSP2Items);
            }
            else
            {
                row.Line2 = 0;
                row.Line3 = 0;
            }
            row.Line4 = row.Line2 + row.Line3;
			row.Line5_1 = row.Line1 + row.Line4;
			// Line5_1 and Line5 both hold Line1 plus Line2 plus Line3, reached by different
			// additions.
			row.Line5 = row.Line1 + row.Line2 + row.Line3;
			if(row.Line6 > row.Line5)
				row.Line6 = row.Line5;
			row.Line8 = row.Line6 + row.Line7;
			if(row.Line8 > row.Line5)
			{
				row.Line7 = Sub(row.Line5, row.Line6);
				row.Line8 = row.Line6 + row.Line7;
			}

			userIncome.Line129_2 = Sub(row.HBPmin, row.Line6);
			userIncome.Line129_3 = Sub(row.LLPmin, row.Line7);


			row.Line9 = Sub(row.Line5, row.Line8);
			// LimitT is the limit less net income Line205, and it caps the amount claimable on
			// Line10.
			row.LimitT = Sub(row.Limit, userNetIncome.Line205);

			// Line10 may not exceed Line9 less Line11, nor LimitT. It is lowered only when not
			// loading, so stored values read in during a load stay unchanged.
			double dd = Sub(row.Line9, row.Line11);
			if(dd > row.LimitT)
				dd = row.LimitT;
			if(row.Line10 > dd)
				if(!engMgr.Loading)
					row.Line10 = dd;
			row.Line12 = row.Line10 + row.Line11;
			row.Line13 = row.Line12 < row.Line9 ? row.Line12 : row.Line9;
			// When Line11 exceeds the deductible Line13, it is reset to 0 with notifications
			// forced on. Line12 and Line13 are then recomputed from the new value.
			if(DblGreater(row.Line11, row.Line13))
			{
				bool tt = engMgr.EnableInMemDbNotification;
				engMgr.EnableInMemDbNotification = true;
				row.Line11 = 0;
				engMgr.EnableInMemDbNotification = tt;
				row.Line12 = row.Line10 + row.Line11;
				row.Line13 = row.Line12 < row.Line9 ? row.Line12 : row.Line9;
			}
			// Line11_1 is what remains of Line9 after Line11, and Line11_2 is that amount capped
			// at LimitT.
			row.Line11_1 = Sub(row.Line9, row.Line11);
			row.Line11_2 = row.Line11_1;
			if(row.Line11_2 > row.LimitT)
				row.Line11_2 = row.LimitT;

			userNetIncome.Line208 = row.Line13;
			// Line13 becomes net income Line208. The unused remainder Line14 is floored at zero.
			row.Line14 = row.Line9 - row.Line13;

			if(row.Line14 < 0)
				row.Line14 = 0d;

			row.Line15 = GetMultiValue(engMgr.DataCache.UserT4RSP, "Box22Amt");
			row.Line17 = GetMultiValue(engMgr.DataCache.UserT4RSP, "Box28Amt");  

		}
		#endregion
	}
}
