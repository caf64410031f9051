/*
 * XSR fills an FS6Row: it settles eligibility, builds filer and spouse income columns, loads rates
 * picked by ProvSymbol and box states, and writes userTaxResult.Line453. ProcessT1032 clears the
 * T1032 row at rowId when LSplit is unchecked or PreventSpouseTransfers is set. Otherwise it
 * derives the elected amount L_E, books it to Line210 or Line116 by role, sets Line314 under OR,
 * and in linked returns trades values with the spouse engine. CalcTransferredPensionAmount serves
 * its recipient path. ProcessT1206 fills the T1206 row, federal lines and, unless CS is set, a
 * provincial part. XSR reads Line236TOSI, which ProcessT1206 writes, so call order matters.
 */
namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxProcessor : T5013ProcessorBase
    {
        /// <summary>
        /// Runs in fixed stages: eligibility, resetting of the four check lines, family columns and
        /// totals, the rate table, and the first part (L16 to L28). The second part (L29 to L42)
        /// runs only when the box read with A.MU.R(17510) is checked; otherwise the method returns
        /// early.
        /// </summary>
        private void XSR(TaxDataRep.FS6Row form)
        {
            // SSR is read once here and used only as the filer's L1_5.
            double supplement = SSR;

            // Bankruptcy alone makes the filer ineligible. The date checks below can only turn
            // eligibility off, never back on.
            bool eligible = !engMgr.IsBankrupt;
            string deathDate = engMgr.GetString(engMgr.DataCache.UserInfo, A.MU.R(15386));
            if (IsDeceased && deathDate.Length >= 8)
            {
                int month = System.Convert.ToInt32(deathDate.Substring(4, 2));
                int day = System.Convert.ToInt32(deathDate.Substring(6, 2));
                // Year is fixed at 2021 and only month/day are read from the stored death date
                // (yyyymmdd); a shorter date is not read. A death on or before June 30 removes
                // eligibility.
                if (new System.DateTime(2021, month, day) <= new System.DateTime(2021, 6, 30)) eligible = false;
            }

            if (eligible)
            {
                // Dates default to empty, so a null entry or departure date counts as absent.
                string entryDate = "";
                string departureDate = "";
                if (!userInfo.IsEntryDateNull()) entryDate = GetString(userInfo, A.MU.R(6375));
                if (!userInfo.IsDepartureDateNull()) departureDate = GetString(userInfo, A.MU.R(9205));
                // Eligible only with no entry date, or one equal to the A.MU.R(15268) value, and
                // no departure date. For example, any departure date makes the filer ineligible.
                eligible = (entryDate.Length == 0 || entryDate.Equals(A.MU.R(15268))) && departureDate.Length == 0;
            }

            if (!eligible)
            {
                // An ineligible filer gets the A.MU.R(13985) value on L381, L382, L391 and L392.
                // The spouse and dependant blocks below can still overwrite L382 and L381.
                form.L382 = A.MU.R(13985);
                form.L381 = A.MU.R(13985);
                form.L391 = A.MU.R(13985);
                form.L392 = A.MU.R(13985);
            }

            // The Schedule 11 count matters only when it exceeds 3 outside loading.
            int s11Count = GetInt(engMgr.DataCache.UserSchedule11, A.MU.R(6664));
            // L392 may be set here only when it is null, empty or starts with the A.MU.R(17472)
            // value, so other stored values are not overwritten.
            bool canSetL392 = form.IsL392Null() || form.L392.Length == 0 || form.L392.StartsWith(A.MU.R(17472));

            // Needs the box read with A.MU.R(5768), a nonzero Line316 and eligibility. The single
            // & evaluates both sides but gives the same result as &&.
            if (canSetL392 && IsChecked(form, A.MU.R(5768)))
                if (Nzero(userFederalTax.Line316) & eligible)
                    form.L392 = A.MU.R(416);

            // While engMgr.Loading this is false, so then only the age test and the Netfile box
            // can clear the lines.
            bool manyS11Entries = s11Count > 3 && !engMgr.Loading;
            // && binds tighter than ||. The lines are cleared for an unmarried filer under 19 with
            // no children, or for many Schedule 11 entries with box A.MU.R(17475) unchecked, or
            // when Netfile box A.MU.R(17484) is checked.
            if (UserAge() < 19 && !IsMaried && !HasChildrens || (manyS11Entries && !IsChecked(form, A.MU.R(17475)) || IsChecked(Netfile, A.MU.R(17484))))
            {
                // Each line is reset only when it is non-null and does not hold the A.MU.R(493)
                // value, so that value survives.
                if (!form.IsL382Null()) if (!form.L382.Equals(A.MU.R(493))) form.L382 = A.MU.R(13985);
                if (!form.IsL381Null()) if (!form.L381.Equals(A.MU.R(493))) form.L381 = A.MU.R(13985);
                if (!form.IsL391Null()) if (!form.L391.Equals(A.MU.R(493))) form.L391 = A.MU.R(13985);
                if (!form.IsL392Null()) if (!form.L392.Equals(A.MU.R(493))) form.L392 = A.MU.R(13985);
            }

            // The spouse line is only reworked when L382 is not already locked, and cleared only for
            // a filer with no spouse.
            if (IsMaried && (form.IsL382Null() || !form.L382.Equals(A.MU.R(493))))
            {
                // A Netfile A.MU.R(16277) value equal to A.MU.R(416) forces L382 to the
                // A.MU.R(493) value.
                if (GetString(Netfile, A.MU.R(16277)).Equals(A.MU.R(416)))
                {
                    form.L382 = A.MU.R(493);
                }
                // This applies when the marital status is neither the A.MU.R(392) nor the
                // A.MU.R(395) value, Netfile box A.MU.R(1102) is checked and A.MU.R(8548) is
                // unchecked. Then both L382 and L394 take the A.MU.R(493) value.
                if (!userInfo.MaritalStatus.Equals(A.MU.R(392))
                    && !userInfo.MaritalStatus.Equals(A.MU.R(395)) && IsChecked(Netfile, A.MU.R(1102))
                    && !IsChecked(Netfile, A.MU.R(8548)))
                {
                    form.L382 = A.MU.R(493);
                    form.L394 = A.MU.R(493);
                }
            }
            else if (!IsMaried)
            {
                // Without a spouse, L382 is cleared only if it holds the A.MU.R(416) value, while
                // L394 is cleared in every case.
                if (!form.IsL382Null()) if (form.L382.Equals(A.MU.R(416))) form.L382 = A.MU.R(13985);
                form.L394 = A.MU.R(13985);
            }

            // CurChecked decides whether the spouse column is filled and, together with
            // CurChecked1, which rates apply later.
            bool CurChecked = IsChecked(form, A.MU.R(5777));
            if (form.IsL381Null() || !form.L381.Equals(A.MU.R(493)))
            {
                // Age starts at 99, so with no dependants, or none with an 8-character dob, L381
                // is left as it is. The loop stops at the first dependant under 19 by birth year;
                // for example, dob 20050312 gives 2021 - 2005 = 16.
                int age = 99;
                try
                {
                    foreach (System.Data.DataRow dataRow in engMgr.DataCache.Dependant.Rows)
                    {
                        TaxDataRep.DependantRow dependantRow;
                        if ((dependantRow = (dataRow as TaxDataRep.DependantRow)) != null)
                        {
                            if (dependantRow.IsdobNull()) continue;
                            if (dependantRow.dob.Length != 8) continue;
                            if (int.TryParse(dependantRow.dob.Substring(0, 4), out age))
                            {
                                age = 2021 - age;
                                if (age < 19) break;
                            }
                        }
                    }
                }
                catch (System.Exception) { }
                if (age < 19) form.L381 = A.MU.R(416);
            }

            // noCur_Dis is true only when neither box is checked; it selects the first threshold
            // of each pair below.
            bool CurChecked1 = IsChecked(form, A.MU.R(17475));
            bool noCur_Dis = !CurChecked && !CurChecked1;

            // Filer column: L1_9 is the TOSI net income less S3Line124Offset, and L1_13 is later
            // subtracted from L1_12.
            form.L1_3 = userIncome.Line101 + userIncome.Line104;
            form.L383 = userIncome.L13010;
            form.L1_5 = supplement;
            form.L1_9 = Sub(userNetIncome.Line236TOSI, S3Line124Offset);
            form.L1_11 = userNetIncome.Line213 + userNetIncome.Line232_9;
            form.L1_13 = userIncome.Line117 + userIncome.Line125;
            // The spouse column is filled only when CurChecked. In linked returns JMR(form) fills
            // it; otherwise only L2_9, L2_11 and L2_13 come from userInfo spouse fields, and the
            // other spouse lines keep their stored values.
            if (CurChecked)
            {
                if (engMgr.IsLinkedReturns)
                {
                    JMR(form);
                }
                else
                {
                    form.L2_9 = Sub(SpouseNetIncomeTOSI, Netfile.L5230);
                    form.L2_11 = userInfo.SpouceUCCR + userInfo.SpouceRDSPR;
                    form.L2_13 = userInfo.SpouceUCCB + userInfo.SpouceRDSPI;
                }
            }
            else
            {
                // Without CurChecked every spouse amount is zeroed, so the totals reduce to the
                // filer column.
                form.L2_3 = 0.0;
                form.L384 = 0.0;
                form.L2_5 = 0.0;
                form.L386 = 0.0;
                form.L2_9 = 0.0;
                form.L389 = 0.0;
                form.L2_11 = 0.0;
                form.L2_13 = 0.0;
            }

            // L385 and L388 are not assigned in this method, so their stored values enter the sums
            // as they are.
            form.L1_7 = form.L1_3 + form.L383 + form.L1_5 + form.L385;
            form.L387 = form.L2_3 + form.L384 + form.L2_5 + form.L386;
            form.L8 = form.L1_7 + form.L387;

            form.L1_12 = form.L1_9 + form.L388 + form.L1_11;
            form.L1_14 = Sub(form.L1_12, form.L1_13);
            form.L2_12 = form.L2_9 + form.L389 + form.L2_11;
            form.L390 = Sub(form.L2_12, form.L2_13);
            form.L13 = form.L1_14 + form.L390;

            // L14 follows the lower column. If L1_7 is below L387, L14 = min(L1_14, L1_7);
            // otherwise L14 = min(L387, L390). For example, L1_7 20000, L387 30000 and L1_14 25000
            // give 20000.
            if (form.L1_7 < form.L387)
            {
                form.L14 = form.L1_14;
                if (form.L14 > form.L1_7) form.L14 = form.L1_7;
            }
            else
            {
                form.L14 = form.L387;
                if (form.L14 > form.L390) form.L14 = form.L390;
            }
            // This default table serves any ProvSymbol other than the three tested below. The
            // percentage rates are divided by 100 when used, while L232 is already a fraction.
            form.L17 = 3000.0;
            form.L30 = 1150.0;
            double L60 = 42197.0;
            double L22020 = 14000.0;
            double L22025 = 27.0;
            double L22030 = 27.0;
            double L22031 = 15.0;
            double L22032 = 15.0;
            double L232 = 0.27;
            double L604 = 1395.0;
            double L612 = 2403.0;
            double L614 = 22944.0;
            double L622 = 26177.0;
            double L656 = 32244.0;
            double L666 = 42197.0;
            double L676 = 7.5;
            double L696 = 15.0;
            double L694 = 720.0;

            string province = ProvSymbol;
            if (province == A.MU.R(3429))
            {
                L22020 = 14000.0;
                L60 = 42920.0;
                form.L17 = 2760.0;
                form.L30 = 910.0;
                L22025 = 21.0;
                L22030 = 21.0;
                L22031 = 15;
                L22032 = 15;
                L232 = 0.26;
                L604 = 1495.0;
                L612 = 2238.0;
                L614 = 22350;
                L622 = 28000.0;
                L656 = 32317.0;
                L666 = 42920.0;
                L676 = 7.50;
                L696 = 15;
                L694 = 720;
            }
            else if (province == A.MU.R(8543))
            {
                L22020 = 14000.0;
                L60 = 57550.0;
                form.L17 = 6000.0;
                form.L30 = 4800.0;

                // In this branch the four percentages depend on whether either spouse box is
                // checked.
                if (CurChecked | CurChecked1)
                {
                    L22025 = 14.0;
                    L22030 = 14.0;
                    L22031 = 8.0;
                    L22032 = 8.0;
                }
                else
                {
                    L22025 = 10;
                    L22030 = 10;
                    L22031 = 4;
                    L22032 = 4;
                }

                L604 = 1385.0;
                L612 = 2080.0;
                L614 = 22925.0;
                L622 = 31550.0;

                L232 = 0.26;
                L694 = 800.0;
                L656 = 57550.0;
                L666 = 57550.0;
                L676 = 6.00;
                L696 = 12;
            }
            else if (province == A.MU.R(1163))
            {
                L22020 = 14000.0;
                L60 = 44003.93;
                L232 = 0.2;
                // Four rate sets are tried in order: both boxes, CurChecked only, CurChecked1
                // only, then neither. The last set also raises L232 from 0.2 to 0.4.
                if (CurChecked && CurChecked1)
                {
                    form.L17 = 3600.0;
                    L22025 = 23.9;
                    L22030 = 23.9;
                    L604 = 3204.03;
                    L612 = 3204.03;
                    L614 = 19051.09;
                    L622 = 19051.09;
                    L656 = 35071.24;
                    L666 = 35071.24;
                }
                else if (CurChecked)
                {
                    form.L17 = 3600.0;
                    L22025 = 37.3;
                    L22030 = 37.3;
                    L604 = 5000.44;
                    L612 = 5000.44;
                    L614 = 19001.73;
                    L622 = 19001.73;
                    L656 = 44003.93;
                    L666 = 44003.93;
                }
                else if (CurChecked1)
                {
                    form.L17 = 2400.0;
                    L22025 = 20.0;
                    L22030 = 20.0;
                    L604 = 1716.40;
                    L612 = 1716.40;
                    L614 = 12402.83;
                    L622 = 12402.83;
                    L656 = 20984.83;
                    L666 = 20984.83;
                }
                else
                {
                    form.L17 = 2400.0;
                    L22025 = 37.3;
                    L22030 = 37.3;
                    L604 = 3201.090;
                    L612 = 3201.090;
                    L614 = 12385.80;
                    L622 = 12385.80;
                    L232 = 0.4;
                    L656 = 28391.25;
                    L666 = 28391.25;
                }
                form.L30 = 1200.0;

                // Only this branch writes L232 into form.L32.
                form.L32 = L232;
                L22031 = 20.0;
                L22032 = 20.0;
                L694 = 721.01;
                L676 = 10.0;
                L696 = 20.0;
            }

            // L22020 is 14000 in every branch, so L14 is capped there before L15 = L13 - L14.
            if (form.L14 > L22020)
            {
                form.L14 = L22020;
            }
            form.L15 = Sub(form.L13, form.L14);
            // Box A.MU.R(17499) picks between paired rates. In the default table the L19 and L26
            // pairs match, but L38 is 7.5 versus 15.
            if (IsChecked(form, A.MU.R(17499)))
            {
                form.L19 = L22025;
                form.L26 = L22031;
                form.L38 = L676;
            }
            else
            {
                form.L19 = L22030;
                form.L26 = L22032;
                form.L38 = L696;
            }
            // The first part runs only with box A.MU.R(5768). It takes a share of L8 above L17,
            // caps it at L21, then subtracts a rate on L15 above L24. For example, with the
            // default table, no spouse box and L8 13000: L18 is 10000, L20 = 10000 × 27/100 =
            // 2700, and L22 is capped to 1395.
            if (IsChecked(form, A.MU.R(5768)))
            {
                form.L16 = form.L8;
                form.L18 = Sub(form.L16, form.L17);
                form.L20 = DolMultiply(form.L18, form.L19 / 100.0);

                if (noCur_Dis)
                {
                    form.L21 = L604;
                    form.L24 = L614;
                }
                else
                {
                    form.L21 = L612;
                    form.L24 = L622;
                }

                form.L22 = form.L20;
                if (form.L22 > form.L21) form.L22 = form.L21;
                form.L23 = form.L15;

                form.L25 = Sub(form.L23, form.L24);
                form.L27 = DolMultiply(form.L25, form.L26 / 100.0);
                form.L28 = Sub(form.L22, form.L27);
            }
            else
            {
                form.L16 = 0.0;
                form.L18 = 0.0;
                form.L20 = 0.0;
                form.L21 = 0.0;
                form.L24 = 0.0;
                form.L22 = 0.0;
                form.L23 = 0.0;
                form.L25 = 0.0;
                form.L27 = 0.0;
                form.L28 = 0.0;
            }

            // Without box A.MU.R(17510) the second part is zeroed and only L28 reaches Line453.
            // The L60 check is repeated on both exits.
            if (!IsChecked(form, A.MU.R(17510)))
            {
                form.L29 = 0.0;
                form.L31 = 0.0;
                form.L33 = 0.0;
                form.L34 = 0.0;
                form.L35 = 0.0;
                form.L36 = 0.0;
                form.L37 = 0.0;
                form.L39 = 0.0;
                form.L40 = 0.0;
                form.L41 = 0.0;
                form.L42 = 0.0;
                userTaxResult.Line453 = form.L28;

                if (form.L15 > L60)
                {
                    Netfile.L5532 = 0.0;
                }

                return;
            }

            // The second part starts from the filer column L1_7, not the family total L8.
            form.L29 = form.L1_7;
            form.L31 = Sub(form.L29, form.L30);
            // L34 = min(L694, L33). For example, with the default table and L29 20000: L31 is
            // 18850, L33 = 18850 × 0.27 = 5089.50, so L34 = 720.
            form.L33 = DolMultiply(form.L31, L232);
            form.L34 = L694;

            if (form.L34 > form.L33) form.L34 = form.L33;
            form.L35 = form.L15;
            // This uses the same selector as L21/L24: L656 when neither box is checked, otherwise
            // L666.
            if (noCur_Dis)
            {
                form.L36 = L656;
            }
            else
            {
                form.L36 = L666;
            }
            form.L37 = Sub(form.L35, form.L36);
            form.L39 = DolMultiply(form.L37, form.L38 / 100.0);
            form.L40 = Sub(form.L34, form.L39);
            form.L41 = form.L28;
            form.L42 = form.L40 + form.L41;
            userTaxResult.Line453 = form.L42;

            // Netfile.L5532 is zeroed when family net income L15 exceeds L60; this method never
            // sets it to a nonzero value.
            if (form.L15 > L60)
            {
                Netfile.L5532 = 0.0;
            }
        }

        /// <summary>
        /// Works only on the row at rowId; a null row or WU stops it before any change.
        /// </summary>
        protected void ProcessT1032()
        {
            TaxDataRep.T1032Row t1032Row = engMgr.DataCache.T1032.Rows[rowId] as TaxDataRep.T1032Row;
            TaxDataRep.T1032Row t1032Sp = null;
            if (t1032Row == null || WU)
            {
                return;
            }

            // When MM_1 is present but unchecked, MM is forced to 12 with
            // EnableInMemDbNotification switched on for the write, then restored.
            if (!t1032Row.IsMM_1Null())
            {
                if (!IsChecked(t1032Row.MM_1))
                {
                    var old_value = engMgr.EnableInMemDbNotification;
                    engMgr.EnableInMemDbNotification = true;
                    if (t1032Row.MM != 12)
                    {
                        t1032Row.MM = 12;
                    }
                    engMgr.EnableInMemDbNotification = old_value;
                }
            }

            bool linked = engMgr.IsLinkedReturns;
            // applyElection gates the L_E update below. It holds for linked returns, or when
            // LinkedReturn is null or does not start with the A.MU.R(899) value.
            bool applyElection = linked || (userInfo.IsLinkedReturnNull() || !userInfo.LinkedReturn.StartsWith(A.MU.R(899)));
            if (linked)
            {
                // t1032Sp is set only here, and every later read of it sits inside a linked
                // branch.
                t1032Sp = spouseEngMgr.DataCache.T1032.Rows[rowId] as TaxDataRep.T1032Row;
            }
            // A null or unchecked LSp makes this return the transferor; a checked LSp makes it the
            // recipient.
            bool isTransferor = t1032Row.IsLSpNull() || !IsChecked(t1032Row.LSp);
            // Without an LSplit election, or with PreventSpouseTransfers, the row's amounts and
            // names are cleared and Line210 and Line116 are zeroed. Line314 goes back to Line314_8
            // capped at OR, and LSp is reset before returning.
            if (t1032Row.IsLSplitNull() || !IsChecked(t1032Row.LSplit) || PreventSpouseTransfers)
            {
                t1032Row.L6802 = 0.0;
                t1032Row.L_B = 0.0;
                t1032Row.L_C = 0.0;
                t1032Row.L_D = 0.0;
                t1032Row.L_E = 0.0;
                t1032Row.L_H = 0.0;
                t1032Row.L_K = 0.0;
                t1032Row.L_L = 0.0;
                t1032Row.L6805 = 0.0;
                t1032Row.L6803 = 0;
                t1032Row.L6804 = 0.0;
                t1032Row.P1Fname = t1032Row.P1Lname = t1032Row.P2Fname = t1032Row.P2Lname = "";
                t1032Row.P1SIN = (t1032Row.P2SIN = 0);
                userNetIncome.Line210 = 0.0;
                userIncome.Line116 = 0.0;
                userFederalTax.Line314 = userFedWorkSheet.Line314_8;
                if (userFederalTax.Line314 > OR)
                {
                    userFederalTax.Line314 = OR;
                }
                t1032Row.LSp = A.MU.R(13985);
                return;
            }
            // MM is forced positive and L6803 clamped into 0..MM, so the L6803/MM fraction below
            // never divides by zero or exceeds 1. For example, L6803 15 with MM 12 becomes 12.
            if (t1032Row.MM <= 0) t1032Row.MM = 12;

            if (t1032Row.L6803 > t1032Row.MM) t1032Row.L6803 = t1032Row.MM;
            if (t1032Row.L6803 < 0) t1032Row.L6803 = 0;

            int age_s = SpouseAge();
            int age_u = UserAge();
            // The transferor writes itself as P1 with its address in Adrs; the recipient branch
            // swaps roles and puts its own address in Adrs_sp.
            if (isTransferor)
            {
                t1032Row.P1Fname = userInfo.FirstName;
                t1032Row.P1Lname = userInfo.LastName;
                t1032Row.P1SIN = userInfo.SIN;
                if (!userInfo.IsStreetNoNull() && !userInfo.IsCityNull() && !userInfo.IsProvTerrNull())
                {
                    t1032Row.Adrs = userInfo.StreetNo + A.MU.R(118) + userInfo.City + A.MU.R(118) + userInfo.ProvTerr;
                }
                if (!userInfo.IsPostalCodeNull())
                {
                    t1032Row.PC = userInfo.PostalCode;
                }
                t1032Row.P2Fname = "";
                if (!userInfo.IsSpouseFirstNameNull())
                {
                    t1032Row.P2Fname = userInfo.SpouseFirstName;
                }
                if (!userInfo.IsSpouseLastNameNull())
                {
                    t1032Row.P2Lname = userInfo.SpouseLastName;
                }
                t1032Row.P2SIN = userInfo.SpouseSIN;
                t1032Row.L6807 = engMgr.GetMultiValue(engMgr.DataCache.UserT4A, A.MU.R(17519));
                if (linked)
                {
                    if (!SPuserInfo.IsStreetNoNull() && !SPuserInfo.IsCityNull() && !SPuserInfo.IsProvTerrNull())
                    {
                        t1032Row.Adrs_sp = SPuserInfo.StreetNo + A.MU.R(118) + SPuserInfo.City + A.MU.R(118) + SPuserInfo.ProvTerr;
                    }
                    if (!SPuserInfo.IsPostalCodeNull())
                    {
                        t1032Row.PC_sp = SPuserInfo.PostalCode;
                    }
                }
            }
            else if (!t1032Row.IsLSplitNull() && IsChecked(t1032Row.LSplit))
            {
                t1032Row.P2Fname = (userInfo.IsFirstNameNull() ? "" : userInfo.FirstName);
                t1032Row.P2Lname = (userInfo.IsLastNameNull() ? "" : userInfo.LastName);
                t1032Row.P2SIN = userInfo.SIN;
                t1032Row.P1Fname = "";
                if (!userInfo.IsStreetNoNull() && !userInfo.IsCityNull() && !userInfo.IsProvTerrNull())
                {
                    t1032Row.Adrs_sp = userInfo.StreetNo + A.MU.R(118) + userInfo.City + A.MU.R(118) + userInfo.ProvTerr;
                }
                if (!userInfo.IsPostalCodeNull())
                {
                    t1032Row.PC_sp = userInfo.PostalCode;
                }
                if (!userInfo.IsSpouseFirstNameNull())
                {
                    t1032Row.P1Fname = userInfo.SpouseFirstName;
                }
                if (!userInfo.IsSpouseLastNameNull())
                {
                    t1032Row.P1Lname = userInfo.SpouseLastName;
                }
                t1032Row.P1SIN = userInfo.SpouseSIN;
                if (linked)
                {
                    t1032Row.L6807 = spouseEngMgr.GetMultiValue(spouseEngMgr.DataCache.UserT4A, A.MU.R(17519));
                    if (!SPuserInfo.IsStreetNoNull() && !SPuserInfo.IsCityNull() && !SPuserInfo.IsProvTerrNull())
                    {
                        t1032Row.Adrs = SPuserInfo.StreetNo + A.MU.R(118) + SPuserInfo.City + A.MU.R(118) + SPuserInfo.ProvTerr;
                    }
                    if (!SPuserInfo.IsPostalCodeNull())
                    {
                        t1032Row.PC = SPuserInfo.PostalCode;
                    }
                }
            }
            // A transferor takes L6802 from its own worksheet after IL(). A linked recipient reads
            // the spouse's worksheet and parts L6802_1 to L6802_5, adding items 3 to 5 only when
            // the spouse is 65 or older.
            if (isTransferor)
            {
                IL();
                t1032Row.L6802 = GetValue(engMgr.DataCache.UserFedWorkSheet, A.MU.R(17534));
                if (age_u >= 65)
                {
                    t1032Row.L6806 = engMgr.GetMultiValue(engMgr.DataCache.T4ARCA, A.MU.R(3836));
                }
                else
                {
                    t1032Row.L6806 = 0.0;
                }
            }
            else if (linked)
            {
                TaxEngineManager taxEngineManager = engMgr.SpouseEngineMgr;
                t1032Row.L6802 = taxEngineManager.GetValue(taxEngineManager.DataCache.UserFedWorkSheet, A.MU.R(17534));
                t1032Row.L6802_1 = taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4RIF, A.MU.R(3795)) + taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4RIF, A.MU.R(3515));
                t1032Row.L6802_2 = taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4RSP, A.MU.R(3795));
                t1032Row.L6802_3 = t1032Row.L6802_4 = t1032Row.L6802_5 = 0.0;
                if (age_s >= 65)
                {
                    t1032Row.L6802_3 = taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4A, A.MU.R(3539));
                    t1032Row.L6802_4 = taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4A, A.MU.R(14304));
                    t1032Row.L6802_5 = taxEngineManager.GetT5Value(A.MU.R(3888));
                }
                t1032Row.L6802_3 += taxEngineManager.GetMultiValue(taxEngineManager.DataCache.UserT4A, A.MU.R(6048));
                t1032Row.L6802_5 += taxEngineManager.GetMultiValue(taxEngineManager.DataCache.T5, A.MU.R(14332));
                t1032Row.L6804_1 = t1032Sp.L6804_1;
                t1032Row.L6804_2 = t1032Sp.L6804_2;
                t1032Row.L6804_3 = t1032Sp.L6804_3;
                if (age_s >= 65)
                {
                    t1032Row.L6806 = taxEngineManager.GetMultiValue(taxEngineManager.DataCache.T4ARCA, A.MU.R(3836));
                }
                else
                {
                    t1032Row.L6806 = 0.0;
                }
            }
            else if (age_s < 65)
            {
                t1032Row.L6806 = 0.0;
            }
            // L_BB = min(pensionLimit - LineA_1, L6806 + L6807). For example, L6802 90000, L6807 0
            // and L6806 40000 give room 23595, so L_BB is 23595 and L_CC is 113595.
            t1032Row.LineA_1 = Sub(t1032Row.L6802, t1032Row.L6807);
            t1032Row.L6806_3 = t1032Row.L6806 + t1032Row.L6807;
            double pensionLimit = 113595.0;
            t1032Row.L6806_4 = Sub(pensionLimit, t1032Row.LineA_1);
            t1032Row.L_BB = t1032Row.L6806_4;
            // When the room exceeds the amounts, L_BB takes the amounts and the transferor's
            // L6804_1 is the full DA + YA.
            if (t1032Row.L_BB > t1032Row.L6806_3)
            {
                t1032Row.L_BB = t1032Row.L6806_3;
                if (isTransferor)
                {
                    t1032Row.L6804_1 = DA + YA;
                }
            }
            else if (isTransferor)
            {
                // The room binds here, so the transferor's L6804_1 scales YA by the part of L_BB
                // left after L6807 (as Line21 below) over L6806; when it does not bind, the full
                // DA + YA is used above.
                double proportion = t1032Row.L6806 > 0.0 ? Sub(t1032Row.L_BB, t1032Row.L6807) / t1032Row.L6806 : 1.0;
                t1032Row.L6804_1 = DA + YA * proportion;
            }
            t1032Row.L6804 = Sub(t1032Row.L6804_1, t1032Row.L6804_2) + t1032Row.L6804_3;
            t1032Row.L_CC = t1032Row.LineA_1 + t1032Row.L_BB;
            // Months are cast to float so 6/12 gives 0.5, not integer 0. For example, L_CC 40000
            // with 6 of 12 months gives L_B 20000 and L_D 10000; L6803 of 0 uses the full L_CC.
            t1032Row.L_B = DolMultiply(t1032Row.L_CC, (float)t1032Row.L6803 / (float)t1032Row.MM);
            if (t1032Row.L6803 == 0)
            {
                t1032Row.L_C = t1032Row.L_CC;
            }
            else
            {
                t1032Row.L_C = t1032Row.L_B;
            }
            t1032Row.L_D = DolMultiply(t1032Row.L_C, 0.5);
            // L_E is recalculated only outside loading and when applyElection holds; otherwise the
            // stored value stays. With box A.MU.R(15360) unchecked L_E is set to L_D; with it
            // checked, a larger value is cut to L_D.
            if (!engMgr.Loading & applyElection)
            {
                if (!IsChecked(t1032Row, A.MU.R(15360)))
                {
                    t1032Row.L_E = t1032Row.L_D;
                }
                else
                {
                    // In linked returns with box A.MU.R(5093) checked, an L_E above L_D survives
                    // only if it equals the spouse engine's A.MU.R(17553) value. This method
                    // writes that value at its end.
                    if (linked && t1032Row.L_E > t1032Row.L_D && IsChecked(t1032Row, A.MU.R(5093)))
                    {
                        double value = spouseEngMgr.GetValue(spouseEngMgr.DataCache.T1032, A.MU.R(17553));
                        if (!DblEqual(value, t1032Row.L_E))
                        {
                            t1032Row.L_E = t1032Row.L_D;
                        }
                    }
                    else if (t1032Row.L_E > t1032Row.L_D)
                    {
                        t1032Row.L_E = t1032Row.L_D;
                    }
                }
            }
            // L_E is reduced by its share of the L_BB amount above L6807. For example, L_BB 30000,
            // L6807 5000, L_CC 100000 and L_E 20000 give Line21 25000, Line23 0.25, Line25 5000
            // and L_JJ 15000. A Line22 of zero gives Line23 0, so there is no division.
            if (t1032Row.L_BB > 0.0)
            {
                t1032Row.Line24 = t1032Row.Line18 = t1032Row.L_E;
                t1032Row.Line19 = t1032Row.L_BB;
                t1032Row.Line20 = t1032Row.L6807;
                t1032Row.Line22 = t1032Row.L_CC;
                t1032Row.Line21 = Sub(t1032Row.Line19, t1032Row.Line20);
                if (t1032Row.Line22 > 0.0)
                {
                    t1032Row.Line23 = DolMultiply(t1032Row.Line21, 1.0 / t1032Row.Line22);
                }
                else
                {
                    t1032Row.Line23 = 0.0;
                }
                t1032Row.Line25 = DolMultiply(t1032Row.Line23, t1032Row.Line24);
                t1032Row.Line26 = Sub(t1032Row.Line18, t1032Row.Line25);
                t1032Row.L_JJ = t1032Row.Line26;
            }
            else
            {
                // Without L_BB the worksheet lines are zero and the full L_E carries to L_JJ.
                t1032Row.Line18 = t1032Row.Line19 = t1032Row.Line20 = t1032Row.Line22 = t1032Row.Line21 = t1032Row.Line23 = t1032Row.Line24 = t1032Row.Line25 = t1032Row.Line26 = 0.0;
                t1032Row.L_JJ = t1032Row.L_E;
            }
            // L_E lands on one side only: Line210 for the transferor or Line116 for the recipient,
            // with the other line zeroed.
            if (isTransferor)
            {
                userNetIncome.Line210 = t1032Row.L_E;
                userIncome.Line116 = 0.0;
            }
            else
            {
                userIncome.Line116 = t1032Row.L_E;
                userNetIncome.Line210 = 0.0;
            }
            if (isTransferor)
            {
                // The transferor's Line314 is L6802 - L_JJ, capped at OR. When linked, the
                // recipient figures L_L, L_J and L_K are copied from the spouse row.
                t1032Row.L_H = Sub(t1032Row.L6802, t1032Row.L_JJ);
                userFederalTax.Line314 = t1032Row.L_H;
                if (userFederalTax.Line314 > OR)
                {
                    userFederalTax.Line314 = OR;
                }
                if (linked)
                {
                    t1032Row.L_L = t1032Sp.L_L;
                    t1032Row.L_J = t1032Sp.L_J;
                    t1032Row.L_K = t1032Sp.L_K;
                }
                else
                {
                    t1032Row.L_L = 0.0;
                    t1032Row.L_J = 0.0;
                    t1032Row.L_K = 0.0;
                }
            }
            else
            {
                t1032Row.L_H = (linked ? t1032Sp.L_H : 0.0);
                // The recipient's L_J is Line314_8 unless Line115 and Line129 are both zero.
                if (Zero(userIncome.Line115) && Zero(userIncome.Line129))
                {
                    t1032Row.L_J = 0.0;
                }
                else
                {
                    t1032Row.L_J = userFedWorkSheet.Line314_8;
                }

                // L_K is recomputed only for a recipient under 65 with a spouse aged 65 or older
                // and L_J under 2000. Other income above 4000 still gives L_JJ.
                if (t1032Row.L_J < 2000.0 && age_u < 65 && age_s >= 65)
                {
                    double otherIncome = t1032Row.L6802_1 + t1032Row.L6802_2 + t1032Row.L6802_3 + t1032Row.L6802_4 + t1032Row.L6802_5 + t1032Row.L6802_6 + t1032Row.L6807;
                    otherIncome = Sub(t1032Row.L6802, otherIncome);
                    if (otherIncome > 4000.0)
                    {
                        t1032Row.L_K = t1032Row.L_JJ;
                    }
                    else
                    {
                        t1032Row.L_K = CalcTransferredPensionAmount(t1032Row, otherIncome);
                    }
                }
                else
                {
                    t1032Row.L_K = t1032Row.L_JJ;
                }
                // The recipient's Line314 is L_L = L_J + L_K, capped at OR.
                t1032Row.L_L = t1032Row.L_J + t1032Row.L_K;
                userFederalTax.Line314 = t1032Row.L_L;
                if (userFederalTax.Line314 > OR)
                {
                    userFederalTax.Line314 = OR;
                }
            }
            // L6805 takes L6804 in the ratio L_E/L_CC, and a zero L_CC gives 0. For example, L6804
            // 3000, L_E 10000 and L_CC 40000 give 750.
            double ratio = 0.0;
            if (Nzero(t1032Row.L_CC))
            {
                ratio = t1032Row.L_E / t1032Row.L_CC;
            }
            t1032Row.L6805 = DolMultiply(t1032Row.L6804, ratio);
            if (linked)
            {
                // Publishes L_E to the spouse engine under A.MU.R(17553), which the A.MU.R(5093)
                // test above reads back.
                spouseEngMgr.SetData(spouseEngMgr.DataCache.T1032, A.MU.R(17553), t1032Row.L_E);
            }
        }

        /// <summary>
        /// Pension is capped by room under 103056, the total is prorated over 12 months, and half
        /// of it is capped at L_E, then reduced by the pension share above L6807. For example,
        /// taking Sub as the plain difference: income 3000, L6807 0, L6806 10000, L6803 0 and L_E
        /// 8000 give total 13000, half 6500, and result 6500 - 10000/13000 × 6500 = 1500.
        /// </summary>
        private double CalcTransferredPensionAmount(TaxDataRep.T1032Row t1032Row, double income)
        {
            double netIncome = Sub(income, t1032Row.L6807);
            double pensionTotal = t1032Row.L6806 + t1032Row.L6807;
            double pensionRoom = Sub(103056.0, pensionTotal);
            double eligiblePension = pensionTotal;
            if (eligiblePension > pensionRoom)
            {
                eligiblePension = pensionRoom;
            }
            double total = netIncome + eligiblePension;
            double prorated = total;
            // L6803 of 0 means no proration; otherwise the divisor is a fixed 12, not the row's
            // MM.
            if (t1032Row.L6803 > 0)
            {
                prorated = t1032Row.L6803 / 12.0 * total;
            }
            double half = prorated * 0.5;
            if (half > t1032Row.L_E)
            {
                half = t1032Row.L_E;
            }
            double result = half;
            // Skipping the reduction when the pension or total is not positive also avoids
            // dividing by zero.
            if (eligiblePension > 0.0 && total > 0.0)
            {
                result = half - Sub(eligiblePension, t1032Row.L6807) / total * half;
            }
            return result;
        }

        /// <summary>
        /// A null row at rowId stops the method before anything is written.
        /// </summary>
        protected void ProcessT1206()
        {
            TaxDataRep.T1206Row t1206Row = engMgr.DataCache.T1206.Rows[rowId] as TaxDataRep.T1206Row;
            if (t1206Row == null)
            {
                return;
            }
            // Line30, Line31B/Line35, Line39 and Line42 show the column rates as percentages (0.15
            // shows as 15), while the calculations use the raw rates.
            t1206Row.Line30 = T1206LineCol2 * 100.0;
            t1206Row.Line35 = t1206Row.Line31B = T1206LineCol3 * 100.0;
            t1206Row.Line39 = T1206LineCol5 * 100.0;
            t1206Row.Line42 = T1206LineCol6 * 100.0;
            t1206Row.Line46_1 = T1206LineCol7;
            t1206Row.Line48 = T1206LineCol8;
            // L6836 = Line1 + Line3 is reused for Line6, Line7 and Line29.
            t1206Row.L6836 = t1206Row.Line1 + t1206Row.Line3;
            XL(true);
            t1206Row.Line5 = userNetIncome.Line236;
            t1206Row.Line6 = t1206Row.L6836 + t1206Row.Line5;
            userNetIncome.Line236TOSI = t1206Row.Line6;
            t1206Row.Line7 = t1206Row.L6836;
            t1206Row.Line8 = DolMultiply(t1206Row.Line7, 0.33);
            userNetFederalTax.Line424 = t1206Row.Line8;
            // Multiplying by 6.666666666666667 divides by 0.15. For example, L6836 10000 gives
            // Line8 3300 and Line8A 22000.
            t1206Row.Line8A = DolMultiply(t1206Row.Line8, 6.666666666666667);
            userTaxableIncome.Line260TOSI = t1206Row.Line8A;
            t1206Row.Line9 = userFederalTax.Line316;
            t1206Row.Line10 = userFederalTax.Line318;
            t1206Row.Line11 = t1206Row.Line9 + t1206Row.Line10;
            t1206Row.Line12 = DolMultiply(t1206Row.Line11, 0.15);
            t1206Row.Line13 = Sub(t1206Row.Line8, t1206Row.Line12);
            t1206Row.Line14 = t1206Row.Line1;
            t1206Row.Line15 = t1206Row.L6834;
            // Line17 applies YS to the L6834 part of Line1, and Line18 applies PS to the rest.
            t1206Row.Line17 = DolMultiply(t1206Row.Line15, YS);
            t1206Row.Line16 = Sub(t1206Row.Line14, t1206Row.Line15);
            t1206Row.Line18 = DolMultiply(t1206Row.Line16, PS);
            t1206Row.Line19 = t1206Row.Line17 + t1206Row.Line18;
            t1206Row.Line20 = Sub(t1206Row.Line13, t1206Row.Line19);
            userNetFederalTax.Line429TOSI = t1206Row.Line20;
            t1206Row.Line21_1 = userNetFederalTax.Line405;
            // Line21 prorates Line405 by L6837/L6838 and is 0 when L6838 is not positive.
            if (t1206Row.L6838 > 0.0)
            {
                t1206Row.Line21 = t1206Row.L6837 / t1206Row.L6838 * t1206Row.Line21_1;
            }
            else
            {
                t1206Row.Line21 = 0.0;
            }
            t1206Row.Line22 = Sub(t1206Row.Line20, t1206Row.Line21);
            t1206Row.Line23 = userNetFederalTax.Line406;
            t1206Row.Line24 = userNetFederalTax.Line416;
            // Line25 is Line406 less Line416 and Line406_1, raised to Line417 if that is larger.
            t1206Row.Line25 = Sub(t1206Row.Line23, t1206Row.Line24 + userNetFederalTax.Line406_1);
            if (userNetFederalTax.Line417 > t1206Row.Line25)
            {
                t1206Row.Line25 = userNetFederalTax.Line417;
            }
            t1206Row.Line26 = userNetFederalTax.Line415;
            t1206Row.Line27 = t1206Row.Line25 + t1206Row.Line26;
            // Line28 = max(Line27, Line22), which is added to Line418 to give Line420.
            t1206Row.Line28 = t1206Row.Line27;
            if (t1206Row.Line28 < t1206Row.Line22)
            {
                t1206Row.Line28 = t1206Row.Line22;
            }
            userNetFederalTax.Line420 = userNetFederalTax.Line418 + t1206Row.Line28;
            // With CS set, the provincial part is skipped, so Line29 onward and T1206L428 keep
            // their stored values.
            if (CS)
            {
                return;
            }
            t1206Row.Line29 = t1206Row.L6836;
            // Line31 goes back into T1206LineCol4, and Line31C divides it by T1206LineCol3. For
            // example, L6836 10000 with rates 0.1 and 0.05 gives 1000 and 20000.
            t1206Row.Line31 = DolMultiply(t1206Row.Line29, T1206LineCol2);
            T1206LineCol4 = t1206Row.Line31;
            t1206Row.Line31C = DolMultiply(t1206Row.Line31, 1.0 / T1206LineCol3);
            P428.LineIncTOSI = t1206Row.Line31C;
            t1206Row.Line32 = T1206L5844;
            t1206Row.Line33 = T1206L5848;
            t1206Row.Line34 = t1206Row.Line32 + t1206Row.Line33;
            t1206Row.Line36 = DolMultiply(t1206Row.Line34, T1206LineCol3);
            t1206Row.Line37 = Sub(t1206Row.Line31, t1206Row.Line36);
            // Line38 and Line41 reuse the federal split of Line1 into Line16 and Line15, now at
            // T1206LineCol5 and T1206LineCol6.
            t1206Row.Line38 = t1206Row.Line16;
            t1206Row.Line40 = DolMultiply(t1206Row.Line38, T1206LineCol5);
            t1206Row.Line41 = t1206Row.Line15;
            t1206Row.Line43 = DolMultiply(t1206Row.Line41, T1206LineCol6);
            t1206Row.Line44 = t1206Row.Line40 + t1206Row.Line43;
            t1206Row.Line45 = Sub(t1206Row.Line37, t1206Row.Line44);
            // Line46 prorates Line46_1 by L6837_1/L6838_1 and is 0 when L6838_1 is zero.
            if (Nzero(t1206Row.L6838_1))
            {
                t1206Row.Line46 = DolMultiply(t1206Row.Line46_1, t1206Row.L6837_1 / t1206Row.L6838_1);
            }
            else
            {
                t1206Row.Line46 = 0.0;
            }
            t1206Row.Line47 = Sub(t1206Row.Line45, t1206Row.Line46);
            // Line49 is the larger of Line47 and Line48, and it becomes T1206L428.
            t1206Row.Line49 = t1206Row.Line47;
            if (t1206Row.Line49 < t1206Row.Line48)
            {
                t1206Row.Line49 = t1206Row.Line48;
            }
            T1206L428 = t1206Row.Line49;
        }
    }
}
