/*
 * Computes the federal tax and credit lines for the return at rowId and writes them into the
 * federal tax row, its FS5 row and the Netfile row. ProcessFederalTax drives the pass. It clears
 * and seeds the bracket fields, reads a proration factor and runs worksheet and schedule helpers.
 * It sets the spouse amount through ProcessLine303, totals medical expenses, picks one tax band,
 * counts dependants, and sums the credit lines into Tot1 to Tot4, Line335 and Line350.
 * ProrateFactor2 turns entry, departure and bankruptcy dates into a fraction of the year, caches
 * it in WA with its inputs in TA, ZA and KA, and sets JA, which IsNewImmigrant returns. JA is
 * reset on every call, so IsNewImmigrant is only meaningful after a factor has been read in the
 * same pass, as both ProcessLine303 and ProcessFederalTax do.
 */
using System;
using System.Linq;
using A;
using System.Data;

namespace ZenleRex.TaxEngine2021 {
  public abstract partial class TaxProcessor : T5013ProcessorBase {

    #region Private procedure

    /// <summary>
    /// Sets the spouse amount on Line303 and the ClaimSpouseAmount flag; each path that withholds
    /// the amount sets Line303 to 0 and the flag to false together.
    /// </summary>
    private void ProcessLine303() {
      var fs5Row = (TaxDataRep.FS5Row)engMgr.DataCache.FS5.Rows[rowId];
      
      ClaimSpouseAmount = true;
      bool isBankrupt = engMgr.IsBankrupt;

      // Only one of the two factors is read from ProrateFactor2 and the other stays 1, so later
      // products apply entry proration or bankruptcy proration, never both; reading a factor also
      // refreshes IsNewImmigrant, which is used below.
      double dProratFactor = 1;
      double dProratFactor2 = 1;

      if (isBankrupt)
        dProratFactor2 = ProrateBankRuptFactor;
      else
        dProratFactor = ProrateFactor;


      fs5Row.L303L1 =FWS.Line300_11;
      // The amount is figured only for a married filer who is not claiming an eligible dependant;
      // otherwise the else branch clears it.
      if (IsMaried && !CanClainEligibleDependant) {
        // Without the L5109ov override, L5109 is recomputed. It becomes HR when the spouse's
        // worksheet Line316 box is checked on linked returns, or when Schedule 2 Line3 is
        // non-zero, and 0 otherwise.
        if (fs5Row.IsL5109ovNull() || !IsChecked(fs5Row.L5109ov))  {
          if (engMgr.IsLinkedReturns && IsChecked((DataTable)SpData.UserFedWorkSheet, SpData.UserFedWorkSheet.Line316Column)) {
            fs5Row.L5109 = HR;
          }
          else if (!Zero(engMgr.GetValue((DataTable) Data.UserSchedule2, Data.UserSchedule2.Line3Column))) {
            fs5Row.L5109 = HR;
          } else
            fs5Row.L5109 = 0;
        } 

        else if (!DblEqual(fs5Row.L5109, HR)) {
          // With the override checked, the user's L5109 is kept only if it equals HR and any other
          // value is forced to 0, so L5109 ends up as either 0 or HR on every path.
          if (!DblEqual(fs5Row.L5109,0))
            fs5Row.L5109 = 0;
        }

        // The base is L5109 plus the worksheet amount, prorated by the entry factor only for a new
        // immigrant.
        fs5Row.L303L3 = DolMultiply(fs5Row.L5109 + fs5Row.L303L1,
	         IsNewImmigrant ? dProratFactor : 1);

        // For a new immigrant, spouse net income is reduced by L5267 before it is taken off the
        // base; the difference is then scaled by the bankruptcy factor, which is 1 when not
        // bankrupt.
        userFederalTax.Line303_4 = Sub (SpouseNetIncomeTOSI, IsNewImmigrant ? userIncome.L5267 : 0);

        userFederalTax.Line303 = Sub (fs5Row.L303L3, userFederalTax.Line303_4);
        userFederalTax.Line303 = DolMultiply (userFederalTax.Line303, dProratFactor2);
            
        // On linked returns the amount is dropped when this filer's income is not the larger one,
        // unless the spouse's return has its Line303 override checked.
        if (engMgr.IsLinkedReturns) {
          if (!MyIncMoreSpInc && !IsChecked((DataTable) SpData.UserFederalTax, SpData.UserFederalTax.Line303OverColumn)) {
            ClaimSpouseAmount = false;
            userFederalTax.Line303 = 0;
          }
        }

        // The filer's own Line303Over box zeroes the amount even when the linked-return check
        // above let it stand.
        if (!userFederalTax.IsLine303OverNull() && IsChecked (userFederalTax.Line303Over)) {
          ClaimSpouseAmount = false;
          userFederalTax.Line303 = 0;
        }

      }
      else {
        ClaimSpouseAmount = false;
        userFederalTax.Line303 = 0;
      }
     }

    /// <summary>
    /// True as soon as one dependant has an eight-character birth date, a non-empty first name, a
    /// birth year fewer than six years before the code's fixed tax year, and no address; age comes
    /// from the year digits only.
    /// </summary>
    protected bool HasChildrens {
      get {
        foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows) {
          if (!row.IsdobNull ()) {
            if (row.dob.Length == 8 && !row.IsfnameNull ()) {
              if (row.fname.Length > 0) {
                int year = Convert.ToInt32 (row.dob.Substring (0, 4));
                if ((2021 - year) < 6) {
                  if (row.IsaddrNull () || row.addr.Length == 0) {
                    return true;
                  }
                }
              }
            }
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Counts dependants aged 18 or less by birth year who have an eight-character date and a first
    /// name, skipping one whose first and last names both match the FS5 Line305 names. Returns -1
    /// for a married filer unless returns are linked and this filer's Line236 net income is above
    /// the spouse's.
    /// </summary>
    protected virtual int DependantLTE18Count {
      get {
        double nia = userNetIncome.Line236;
        double ni = SpouseNetIncome;

        if (IsMaried && (!engMgr.IsLinkedReturns || nia <= ni))
          return -1;

        int i = 0;
        string fn = GetString ((DataTable) Data.FS5, Data.FS5.L305FNColumn);
        string ln = GetString ((DataTable) Data.FS5, Data.FS5.L305LNColumn);

        foreach (TaxDataRep.DependantRow row in engMgr.DataCache.Dependant.Rows) {
          if (!row.IsdobNull ()) {
            if (row.dob.Length == 8) {
              if (!row.IsfnameNull ()) {
                if (row.fname.Length > 0) {
                    int year = Convert.ToInt32 (row.dob.Substring (0, 4));
                    if ((2021 - year) <= 18) {
                      if(!row.fname.Equals(fn) || !row.lname.Equals(ln)) {
                      i++;
                    }
                  }
                }
              }
            }
          }
        }
        return i;

      }
    }

    /// <summary>
    /// Counts dependants under 18 with no address, and with no relationship or one accepted by
    /// ValidChild2, whose infirm field is empty or differs from both codes Line352Count looks for.
    /// A dependant matching the Line305 claim (L5110 non-zero and first name equal to L305FN) is
    /// counted here whatever its infirm value. Returns -1 on linked returns when this filer's net
    /// income does not exceed the spouse's.
    /// </summary>
    protected virtual int Line366Count {
      get {
        var fs5Row = (TaxDataRep.FS5Row)engMgr.DataCache.FS5.Rows[rowId];
        double nia = userNetIncome.Line236;
        double ni = SpouseNetIncome;

        if (engMgr.IsLinkedReturns && nia <= ni)
          return -1;

        int i = 0;
        foreach (TaxDataRep.DependantRow Dependant in engMgr.DataCache.Dependant.Rows) {
          if (!Dependant.IsdobNull ()) {
            if (Dependant.dob.Length == 8 && !Dependant.IsfnameNull ()) {
              if (Dependant.fname.Length > 0) {
                int year = Convert.ToInt32 (Dependant.dob.Substring (0, 4));

                var same = false;
                if (Nzero (fs5Row.L5110)) {
                  if (!fs5Row.IsL305FNNull ()) {
                    if (!Dependant.IsfnameNull ()) {
                      if (Dependant.fname.Equals (fs5Row.L305FN)) {
                        same = true;
                      }
                    }
                  }
                }

                if ((2021 - year) < 18 &&                     
                  (
                    (same || Dependant.IsinfirmNull () ||
                   (!Dependant.infirm.Equals (global::A.MU.R (395)) && !Dependant.infirm.Equals (global::A.MU.R (392))))
                    )
               ) {
                  if (Dependant.IsrelatNull () || ValidChild2 (Dependant.relat)) {
                    if (Dependant.IsaddrNull () || Dependant.addr.Length == 0) {
                      i++;
                    }
                  }
                }
              }
            }
          }
        }
        return i;
      }
    }

    /// <summary>
    /// Counterpart of Line366Count: counts only under-18 dependants whose infirm field matches one
    /// of the two codes, with the same relationship and address tests, and leaves out one matching
    /// the Line305 claim, which Line366Count counts instead. Applies the same -1 rule.
    /// </summary>
    protected virtual int Line352Count {
      get {
        var fs5Row = (TaxDataRep.FS5Row)engMgr.DataCache.FS5.Rows[rowId];
        double nia = userNetIncome.Line236;
        double ni = SpouseNetIncome;

        if (engMgr.IsLinkedReturns && nia <= ni)
          return -1;

        int i = 0;
        foreach (TaxDataRep.DependantRow Dependant in engMgr.DataCache.Dependant.Rows) {
          if (!Dependant.IsdobNull () && Dependant.dob.Length == 8) {
            if (!Dependant.IsfnameNull ()) {
              if (Dependant.fname.Length > 0) {
                int year = Convert.ToInt32 (Dependant.dob.Substring (0, 4));
                if ((2021 - year) < 18) {
                  if (!Dependant.IsinfirmNull ()) {
                    if (Dependant.infirm.Equals (global::A.MU.R (395)) || Dependant.infirm.Equals (global::A.MU.R (392))) {
                      if (Dependant.IsrelatNull () || ValidChild2 (Dependant.relat)) {
                        if (Dependant.IsaddrNull () || Dependant.addr.Length == 0) {
                          var same = false;
                          if (Nzero (fs5Row.L5110)) {
                            if (!fs5Row.IsL305FNNull ()) {
                              if (!Dependant.IsfnameNull ()) {
                                if (Dependant.fname.Equals (fs5Row.L305FN)) {
                                  same = true;
                                }
                              }
                            }
                          }
                          if (!same)
                            i++;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        return i;
      }
    }


    /// <summary>
    /// Totals each dependant's tuition transfer for Line324 and the second transfer column for
    /// Line5860, capping each dependant at SX and at Line5860Max, then prorates by factor. Rows
    /// without a first name, or whose class column equals the excluded code, add nothing. Example:
    /// with a cap of 5000, amounts of 3000 and 8000 give 3000 + 5000 = 8000.
    /// </summary>
    private void ProcessTopAndAddMedicalAmount (double factor) {
      var tuitionTotal = 0.0;
      var transferTotal = 0.0;
      foreach (TaxDataRep.DependantRow TuiD in engMgr.DataCache.Dependant.Rows) {
        if (!TuiD.IsfnameNull () && TuiD.fname.Length != 0 &&
            !(!TuiD.IsTuiTrClNull () && TuiD.TuiTrCl.Equals (global::A.MU.R (493)))) {
          if (!TuiD.IsTuiTrNull ()) {
            if (TuiD.TuiTr <= SX)
              tuitionTotal += TuiD.TuiTr;
            else
              tuitionTotal += SX;
          }
        }

        if (!TuiD.IsfnameNull () && TuiD.fname.Length != 0 && !(!TuiD.IsTuiTr_pClNull () && TuiD.TuiTr_pCl.Equals (global::A.MU.R (493)))) {
          if (!TuiD.IsTuiTr_pNull ()) {
            if (TuiD.TuiTr_p <= Line5860Max)
              transferTotal += TuiD.TuiTr_p;
            else
              transferTotal += Line5860Max;
          }
        }
      }

      // Notification is switched on for these writes, and the previous setting is restored
      // afterwards.
      var alwaysSave = engMgr.EnableInMemDbNotification;
      engMgr.EnableInMemDbNotification = true;
      // Line324 keeps the unprorated total, while Line324_1 holds the prorated amount that Tot4
      // adds.
      userFederalTax.Line324 = tuitionTotal;
      userFederalTax.Line324_1 = DolMultiply (tuitionTotal, factor);

      transferTotal = DolMultiply (transferTotal, factor);
      Line5860 = transferTotal;
      P428.L5860_1 = transferTotal;
      engMgr.EnableInMemDbNotification = alwaysSave;
    }



    protected float ProrateBankRuptFactor {
      get { return ProrateFactor2 (true); }
    }
    protected float ProrateFactor {
      get { return ProrateFactor2 (); }
    }


      /// <summary>
      /// Returns JA as left by the last ProrateFactor2 call.
      /// </summary>
      protected bool IsNewImmigrant {
      get { return JA; }
    }

    /// <summary>
    /// Returns the fraction of the year to prorate by. It counts days inclusively from the entry
    /// date, or the start of the year, to the earlier of the departure and bankruptcy dates, or
    /// year end, and divides by TaxFormProcessor.NumberOfDaysInYear. Any exception, such as from a
    /// malformed date, yields 1.
    /// </summary>
    private float ProrateFactor2 (bool isBankrupt = false) {
      try {
		
		string sEntryDate = "";
		string sDepartDate = "";
		bool isNewSettler = false;
	      DateTime dtEntry = new DateTime (2021, 1, 1);

		JA = false;
		
        // In bankruptcy mode, entry and departure dates are not read, so the span starts at the
        // beginning of the year.
        if (!isBankrupt) {
          
          if (!userInfo.IsEntryDateNull () && userInfo.EntryDate.Length >= 4) {
            sEntryDate = GetString (userInfo, Data.UserInfo.EntryDateColumn);

            if (sEntryDate.Length >= 4) {
              // The entry date is read as MMDD: the first two characters are the month and the
              // next two the day.
              int month = Convert.ToInt32 (sEntryDate.Substring (0, 2));
              int Day = Convert.ToInt32 (sEntryDate.Substring (2, 2));
              dtEntry = new DateTime (2021, month, Day);

              // The N copies take the raw amounts but are raised to 1 when their integer part is
              // 0; dTXB and dTXA keep the raw values for the percentage.
              double dTXB = userIncome.L5292N = userIncome.L5292;
              double dTXA = userIncome.L5293N = userIncome.L5293;

              if ((int)userIncome.L5292N == 0)
                userIncome.L5292N = 1;
              if ((int)userIncome.L5293N == 0)
                userIncome.L5293N = 1;
              double ImmPer = 100;
              // ImmPer is dTXB's share of dTXB plus dTXA, or 100 when dTXA is zero. Example: 9500
              // and 500 give 95, so the filer counts as a new settler and, with no departure date
              // and no bankruptcy, gets factor 1; 8000 and 2000 give 80 and set JA.
              if (Nzero(dTXA))
                ImmPer = ((dTXB * 100) / (dTXB + dTXA));
              if (ImmPer >= 90) {
                isNewSettler = true;
                Netfile.RL90P = global::A.MU.R (899);
              }
              else
                JA = true;

              // L5263N and L5267N follow the same copy-and-raise rule for married filers and are
              // zeroed otherwise.
              if (IsMaried) {
                userIncome.L5263N = userIncome.L5263;
                userIncome.L5267N = userIncome.L5267;
                if ((int)userIncome.L5263N == 0)
                  userIncome.L5263N = 1;
                if ((int)userIncome.L5267N == 0)
                  userIncome.L5267N = 1;
              }
              else {
                userIncome.L5263N = 0;
                userIncome.L5267N = 0;
              }
            } 
            

            else {
              // Without a usable entry date, the four amounts and their N copies are all cleared.
              userIncome.L5292N = userIncome.L5292 = 0;
              userIncome.L5293N = userIncome.L5293 = 0;
              userIncome.L5263N = userIncome.L5263 = 0;
              userIncome.L5267N = userIncome.L5267 = 0;
            }
          } else {
            userIncome.L5292N = userIncome.L5292 = 0;
            userIncome.L5293N = userIncome.L5293 = 0;
            userIncome.L5263N = userIncome.L5263 = 0;
            userIncome.L5267N = userIncome.L5267 = 0;
          }
          

          if (!userInfo.IsDepartureDateNull ()) {
            sDepartDate = GetString (userInfo,  Data.UserInfo.DepartureDateColumn);
          }
        }

        // No entry date, or a new settler, with no departure date and no bankruptcy means no
        // proration.
        if ((sEntryDate.Length == 0 || isNewSettler) && sDepartDate.Length == 0) {
          if (!engMgr.IsBankrupt)
            return 1;
        }

        var sDateOfBankrupt = GetString  (userInfo, Data.UserInfo.DateOfBankruptColumn);

        // A departure date with neither an entry date nor a bankruptcy date also marks JA.
        if (sDepartDate.Length > 0) {
          if (sEntryDate.Length == 0 && sDateOfBankrupt.Length == 0)
            JA = true;
        }



        // WA holds the last computed factor, which is returned unchanged when the entry, departure
        // and bankruptcy strings match those stored with it.
        if (WA > 0) {
          if (TA.Equals (sEntryDate) && ZA.Equals (sDepartDate) &&
            KA.Equals (sDateOfBankrupt)) {
            return (float)WA;
          }
        }
        TA = sEntryDate;


        // A missing departure date or bankruptcy date defaults to year end.
        DateTime dtD = new DateTime (2021, 12, 31);
        if (sDepartDate.Length > 0) {
          int month = Convert.ToInt32 (sDepartDate.Substring (0, 2));
          int Day = Convert.ToInt32 (sDepartDate.Substring (2, 2));
          dtD = new DateTime (2021, month, Day);
        }

        var dtB = new DateTime (2021, 12, 31);
        if (engMgr.IsBankrupt) {
          dtB = engMgr.PreBankruptDate;
        }

        // The bankruptcy date replaces the end only when it falls strictly between entry and
        // departure. Example: with no entry or departure date, a pre-bankruptcy date of June 30 of
        // the same year gives 180 days, so (180 + 1) / 365 ≈ 0.496 for a 365-day year.
        var tsStart = dtD.Subtract (dtEntry);
        if (dtB < dtD && dtB > dtEntry) {
          tsStart = dtB.Subtract (dtEntry);
        }

        var daysInYear = TaxFormProcessor.NumberOfDaysInYear;
        var iProratFactor = ((float)tsStart.Days + 1) / daysInYear;

        // A span that comes out negative, as when departure precedes entry, or longer than a year
        // falls back to 1.
        if (iProratFactor < 0 || iProratFactor > 1)
          iProratFactor = 1;
        WA = iProratFactor;
        ZA = sDepartDate;

        KA = sDateOfBankrupt;
        
        // Repeats the departure-only JA rule; the earlier copy covers the cached return path.
        if (ZA.Length > 0) {
          if (sEntryDate.Length == 0) {
            if (KA.Length == 0)
              JA = true;
          }
        }

        return iProratFactor;
      }
      catch (Exception) {
        return 1;
      }
    }

    /// <summary>
    /// Later steps read lines written by earlier ones, so the order of calls below matters.
    /// </summary>
    protected void ProcessFederalTax () {
      var uft = (TaxDataRep.UserFederalTaxRow)engMgr.DataCache.UserFederalTax.Rows[rowId];
      var fws = (TaxDataRep.UserFedWorkSheetRow)engMgr.DataCache.UserFedWorkSheet.Rows[rowId];

      ProcessDNA ();

      // Clearing every band column leaves only the band chosen further down filled in. Line3_1 and
      // Line7_1 stay 0, so the first band starts at zero income with no base tax.
      uft.Line2_1 = uft.Line2_2 = uft.Line2_3 = uft.Line2_4 = uft.Line2_5 =
        uft.Line3_1 = uft.Line3_2 = uft.Line3_3 = uft.Line3_4 = uft.Line3_5 =
        uft.Line4_1 = uft.Line4_2 = uft.Line4_3 = uft.Line4_4 = uft.Line4_5 =
        uft.Line6_1 = uft.Line6_2 = uft.Line6_3 = uft.Line6_4 = uft.Line6_5 =
        uft.Line7_1 = uft.Line7_2 = uft.Line7_3 = uft.Line7_4 = uft.Line7_5 =
        uft.Line8_1 = uft.Line8_2 = uft.Line8_3 = uft.Line8_4 = uft.Line8_5 = 0;

      uft.Line1 = userTaxableIncome.Line260;

      // Line3_2 to Line3_5 are the lower edges of bands two to five.
      uft.Line3_2 = 49020;
      uft.Line3_3 = 98040;
      uft.Line3_4 = 151978;
      uft.Line3_5 = 216511;

      // Each Line7 value is the tax of all lower bands at that band's start: 7353 is 49020 × 0.15,
      // and about 17402.1 is 7353 plus 49020 × 0.205.
      uft.Line7_2 = 7353;
      uft.Line7_3 = 17402.099609375;
      uft.Line7_4 = 31425.98046875;
      uft.Line7_5 = 50140.55078125;

      double dProratFactor = 1;     // Proration entry
      double dProratFactor2 = 1;    // Proration bankruptcy
      // As in ProcessLine303, only one factor is assigned, and reading it sets IsNewImmigrant for
      // the lines below.
      if (engMgr.IsBankrupt)
        dProratFactor2 = ProrateBankRuptFactor;
      else
        dProratFactor = ProrateFactor;

      CalcFederalWorksheet ();
      ProcessLine30 ();

      // Line300 takes the entry factor for a new immigrant and otherwise the bankruptcy factor,
      // which is 1 when not bankrupt.
      uft.Line300 = (float)DolMultiply (fws.Line300_11,
        IsNewImmigrant ? dProratFactor : dProratFactor2);

      uft.Line301 = fws.Line301_6;
      uft.Line305 = GetValue (Data.FS5, Data.FS5.L305CLColumn);
      uft.Line307 = GetValue (Data.FS5, Data.FS5.L307TColumn);
      uft.Line304 = GetValue (Data.FS5, Data.FS5.L304L5Column);
      var douTaxableScholarship = GetMultiValue (Data.T4, Data.T4.Line16Column);
      douTaxableScholarship += GetMultiValue (Data.T4, Data.T4.Line17Column);
      // CS selects between ProcessSchedule10 and CalcSchedule2, and KRR is told which one ran.
      if (CS) {
        ProcessSchedule10 ();
        KRR(true);
      }
      else {
        CalcSchedule2 ();
        KRR(false);
      }

      // Adoption expenses are recomputed unless the filer is married with the Line313_1 override
      // checked; on linked returns they become 0 when MyIncMoreSpInc is false.
      if (uft.IsLine313_1Null () || !IsChecked (uft.Line313_1) || !IsMaried) {
        uft.Line313 = GetAdoptionExpenses ();
        if (engMgr.IsLinkedReturns && !MyIncMoreSpInc)
          uft.Line313 = 0;
      }

      ProcessT1032 ();

      uft.Line316 = GetValue ((DataTable)Data.UserFedWorkSheet, Data.UserFedWorkSheet.Line316_7Column);

      // Line318 takes IA unless its override box is checked.
      if (uft.IsLine318_1Null () || !IsChecked (uft.Line318_1)) {
        uft.Line318 = IA;
      }
      ProcessLine303 ();

      // Only the larger of Line303 and Line305 survives; on a tie Line305 is kept and Line303 is
      // zeroed.
      if (DblGtEq(uft.Line305,uft.Line303)) {
        uft.Line303 = 0;
      } else
        uft.Line305 = 0;

      // On linked returns the spouse's Line330_TF and Line330_TP are copied in, and Line330_FS
      // joins this filer's medical total below.
      if (engMgr.IsLinkedReturns) {
        uft.Line330_FS = spouseEngMgr.GetValue ((DataTable)SpData.UserFederalTax,
          SpData.UserFederalTax.Line330_TFColumn);
        uft.Line330_PS = spouseEngMgr.GetValue ((DataTable)SpData.UserFederalTax,
          SpData.UserFederalTax.Line330_TPColumn);
      }

      var medicalExpAtt = TaxGlobalContants.MedicalExpAtt;
      var medicalExpVan = TaxGlobalContants.MedicalExpVan;
      var medicalExpMov = TaxGlobalContants.MedicalExpMov;

      var chkOver = !userFederalTax.IsL330_AONull () && IsChecked (userFederalTax.L330_AO);
      var chkOver2 = !userFederalTax.IsL330_AO2Null () && IsChecked (userFederalTax.L330_AO2);

      // Attendant amounts are capped at medicalExpAtt unless the matching L330_AO or L330_AO2 box
      // is checked, while van and moving amounts are capped on every path. Example: with a cap of
      // 10000, an attendant amount of 12000 adds 10000, or 12000 when the box is checked.
      uft.Line330 = (uft.Line330_A > medicalExpAtt ? (chkOver == true ? uft.Line330_A : medicalExpAtt) : uft.Line330_A) +
                    (uft.Line330_A2 > medicalExpAtt ? (chkOver2 == true ? uft.Line330_A2 : medicalExpAtt) : uft.Line330_A2);
      uft.Line330 += (uft.Line330_V>medicalExpVan?medicalExpVan:uft.Line330_V) +
        (uft.Line330_V2 > medicalExpVan ? medicalExpVan : uft.Line330_V2);
      uft.Line330 += (uft.Line330_M>medicalExpMov?medicalExpMov:uft.Line330_M) +
        (uft.Line330_M2 > medicalExpMov ? medicalExpMov : uft.Line330_M2);
      uft.Line330_O = GetDetailedAmount ((DataTable)engMgr.DataCache.MedItems);
      uft.Line330 += uft.Line330_O;

      uft.Line330 += GetMultiValue ((DataTable)Data.T4, Data.T4.Line85Column)
        + GetMultiValue ((DataTable)Data.UserT4A, Data.UserT4A.Line135Column);
      uft.Line330 += uft.Line330_FS;
      uft.Line330 += uft.Line330_D;
      uft.Line330 += uft.Line330QC;

      // Line330_TF is held to the total except while loading, and after the subtraction the total
      // is floored at zero.
      if (uft.Line330_TF > uft.Line330) {
        if (!engMgr.Loading)
          uft.Line330_TF = uft.Line330;
      }

      uft.Line330 -= uft.Line330_TF;
      if (uft.Line330 < 0)
        uft.Line330 = 0;

      // A negative Line127 is added back to net income before 3 percent is taken. Example: net
      // income of 40000 with Line127 at -2000 gives 42000 × 0.03 = 1260, and Line330_1 is the
      // smaller of 1260 and IR.
      var ni = userNetIncome.Line236;
      if (userIncome.Line127 < 0) {
        ni -= userIncome.Line127;
      }

      ni = ni * 0.03;
      uft.Line330_1_1 = ni;
      uft.Line330_1 = Math.Min (ni, IR); 
      // Line330_2 is the medical total less that threshold, and Line332 then adds Line331 to it.
      uft.Line330_2 = Sub(uft.Line330, uft.Line330_1);

      uft.Line331 = GetValue ((DataTable)Data.FS5, Data.FS5.L331TColumn);
      uft.Line332 = uft.Line330_2 + uft.Line331;


      // Line1 falls in exactly one band. That band's columns get the income, its excess over the
      // lower edge, the tax on the excess at the band's rate, and that tax plus the base, which
      // becomes Line8. Example: 60000 lands in band two: 60000 − 49020 = 10980, × 0.205 = 2250.90,
      // plus 7353 = 9603.90 before any rounding by DolMultiply.
      if (uft.Line1 <= uft.Line3_2) {
        uft.Line2_1 = uft.Line1;
        uft.Line4_1 = uft.Line1 - uft.Line3_1;
        uft.Line6_1 = DolMultiply (uft.Line4_1, 0.15);
        uft.Line8_1 = uft.Line6_1 + uft.Line7_1;
        uft.Line8 = uft.Line8_1;
      }
      else if (uft.Line1 > uft.Line3_2 && uft.Line1 <= uft.Line3_3) {
        uft.Line2_2 = uft.Line1;
        uft.Line4_2 = uft.Line1 - uft.Line3_2;
        uft.Line6_2 = DolMultiply (uft.Line4_2, 0.205);
        uft.Line8_2 = uft.Line6_2 + uft.Line7_2;
        uft.Line8 = uft.Line8_2;

      }
      else if (uft.Line1 > uft.Line3_3 && uft.Line1 <= uft.Line3_4) {
        uft.Line2_3 = uft.Line1;
        uft.Line4_3 = uft.Line1 - uft.Line3_3;
        uft.Line6_3 = DolMultiply (uft.Line4_3, 0.26);
        uft.Line8_3 = uft.Line6_3 + uft.Line7_3;
        uft.Line8 = uft.Line8_3;

      }
      else if (uft.Line1 > uft.Line3_4 && uft.Line1 <= uft.Line3_5) {
        uft.Line2_4 = uft.Line1;
        uft.Line4_4 = uft.Line1 - uft.Line3_4;
        uft.Line6_4 = DolMultiply (uft.Line4_4, 0.29);
        uft.Line8_4 = uft.Line6_4 + uft.Line7_4;
        uft.Line8 = uft.Line8_4;
      }
      else {
        uft.Line2_5 = uft.Line1;
        uft.Line4_5 = uft.Line1 - uft.Line3_5;
        uft.Line6_5 = DolMultiply (uft.Line4_5, 0.33);
        uft.Line8_5 = uft.Line6_5 + uft.Line7_5;
        uft.Line8 = uft.Line8_5;
      }

      // Line363 is Line101 plus Line104, capped at CR; with Line363_1 checked, the user's value is
      // kept but lowered to that cap when not loading.
      var dTmp = userIncome.Line101 + userIncome.Line104;
      if (dTmp > CR)
        dTmp = CR;
      if (!uft.IsLine363_1Null () && IsChecked (uft.Line363_1)) {
        if (uft.Line363 > dTmp && !engMgr.Loading)
          uft.Line363 = dTmp;
      }
      else
        uft.Line363 = dTmp;

      // Line308 is reported on Netfile as L5031 when CS is set and as L308 otherwise, with the
      // other field cleared.
      if (CS) {
        Netfile.L308 = Netfile.L5031 = 0;
        Netfile.L5031 = uft.Line308;
      }
      else {
        Netfile.L308 = Netfile.L5031 = 0;
        Netfile.L308 = uft.Line308;
      }

      // Line352 is recounted from Line352Count unless its override is checked or data is loading;
      // a -1 count leaves the stored value, except on linked returns, where it becomes 0.
      if (uft.IsLine352_1Null () || !IsChecked (uft.Line352_1)) {
        if (!engMgr.Loading) {
          var Count = Line352Count;
          if (Count >= 0)
            uft.Line352 = Count;
          else if (engMgr.IsLinkedReturns)
            uft.Line352 = 0;
        }
      }

      // The count is capped at 22, multiplied by BR, and prorated into Line367.
      if (uft.Line352 > 22)
        uft.Line352 = 22;
      uft.Line352_2 = uft.Line352 * BR;
      uft.Line367 = DolMultiply (uft.Line352_2,
        IsNewImmigrant ? dProratFactor : dProratFactor2);


      if (uft.Line369 > MX)
        uft.Line369 = MX;

      ProcessFirstHomeCredit();

      // Line362 and Line395 exclude each other. Checking Line362_1 sets Line362 to 3000, clears
      // Line395 and stores a fixed code in Line395_1; otherwise Line395 is 3000 only when
      // Line395_1 is checked.
      uft.Line362 = 0;
      if (!uft.IsLine362_1Null () && IsChecked (uft.Line362_1)) {
        uft.Line362 = 3000;
        uft.Line395 = 0;
        uft.Line395_1 = global::A.MU.R (13985);
      }
      else if (!uft.IsLine395_1Null () && IsChecked (uft.Line395_1))
        uft.Line395 = 3000;
      else
        uft.Line395 = 0;

      if (uft.L31350 > 500)
        uft.L31350 = 500;

      // Tot1 sums Line300 through Line307 plus Line367.
      dTmp = 0.0;
      dTmp += uft.Line300;
      dTmp += uft.Line301;
      dTmp += uft.Line303;
      dTmp += uft.Line304;
      dTmp += uft.Line305;
      dTmp += uft.Line307;
      dTmp += uft.Line367;
      uft.Tot1 = dTmp;

      dTmp = uft.Line308;
      dTmp += uft.Line310;
      dTmp += uft.Line312;
      dTmp += uft.Line317;
      dTmp += uft.Line362;
      dTmp += uft.Line395;

      if (CS) {
        dTmp += uft.Line375;
        dTmp += uft.Line376;
        dTmp += uft.Line378;
      }
      else {
        uft.Line375 = uft.Line376 = uft.Line378 = 0;
      }

      // This call writes Line324_1, which Tot4 adds below, so it must run first; Line326 is
      // prorated by the bankruptcy factor alone.
      ProcessTopAndAddMedicalAmount (IsNewImmigrant ? dProratFactor : dProratFactor2);

      uft.Line326 = DolMultiply (GetValue ((DataTable)Data.UserSchedule2, Data.UserSchedule2.Line13Column), dProratFactor2);

      ProcessCreditAmount25 ();

      uft.Line398 = ProcessFS12 ();

      // Tot2 continues the running total that started from Line308.
      dTmp += uft.Line363;
      dTmp += uft.Line398;
      dTmp += uft.Line369;
      dTmp += uft.Line313;
      dTmp += uft.L31350;
      uft.Tot2 = dTmp;
      // Tot3 adds Line314 to Tot1 and Tot2, and Tot3_1 then adds Line316 and Line318.
      uft.Tot3 = uft.Tot1 + uft.Tot2 + uft.Line314;

      dTmp = uft.Line316;
      dTmp += uft.Line318;
      uft.Tot3_1 = uft.Tot3 + dTmp;

      // Tot4 adds Line319, Line323, Line324_1 and Line326 to Tot3_1.
      dTmp = uft.Line319;
      dTmp += uft.Line323;
      dTmp += uft.Line324_1;


      dTmp += uft.Line326;
      uft.Tot4 = uft.Tot3_1 + dTmp;

      dTmp = uft.Line332;
      dTmp += L5120;

      // Line335 is Tot4 plus Line332 and L5120, and Line338 takes 15 percent of it.
      uft.Line335 = uft.Tot4 + dTmp;
      uft.Line338 = DolMultiply (uft.Line335, 0.15);
      ProcessScheduleOntario358 ();   // Schedule 9: the donations credit, Line349
      // Line349 must be set by the Schedule 9 step before this sum.
      uft.Line350 = uft.Line338 + uft.Line349;

      // ComputeNetFederalTax runs last, after every line above is in place.
      ComputeNetFederalTax ();
    }

    #endregion
  }
}
