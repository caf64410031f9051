/*
 * Recomputes the Netfile-only lines and indicator values of one return from the form data already
 * loaded in the engine's data cache. The method works in a fixed order. It reads values through
 * GetValue, GetMultiValue and typed cache rows. It writes them back through SetValue,
 * engMgr.SetData or direct row fields. Many steps set a zero indicator to 1 when a paired amount
 * is nonzero, or copy an entered value into a P field before adjusting it. Later steps read fields
 * that earlier steps wrote (L5031, L5034, L5548, L5549), so the order must be kept. The partial
 * class also exposes overridable SFD-record checks and UC, which counts SFD records across the
 * T777S row, T5013 rows, TL2 rows, T2091 rows and sub-processors fetched by key and index.
 */
using System;
using System.Data;


namespace ZenleRex.TaxEngine2021
{
    //
    // Generic form processor class
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        public void ProcessNetfileOnlyLines()
        {
            bool QC = ProvSymbol.Equals(global::A.MU.R(1163));

            // When the R(6888) value is zero, three related values are cleared outright. R(8704)
            // is cleared only if both the R(4809)/R(4820) value and the R(1130)/R(5487)
            // multi-value are also zero.
            if ((int)GetValue(global::A.MU.R(6163), global::A.MU.R(6888)) == 0)
            {
                SetValue(global::A.MU.R(6163), global::A.MU.R(8690), 0);
                SetValue(global::A.MU.R(6163), global::A.MU.R(8697), 0);
                if ((int)GetValue(global::A.MU.R(4809), global::A.MU.R(4820)) == 0)
                    if ((int)GetMultiValue(global::A.MU.R(1130), global::A.MU.R(5487)) == 0)
                        SetValue(global::A.MU.R(6163), global::A.MU.R(8704), 0);
                SetValue(global::A.MU.R(6163), global::A.MU.R(8711), 0);
            }
            // R(5278) is raised to 1 only if it is still zero, so an existing nonzero value is
            // kept.
            if ((int)GetValue(global::A.MU.R(5245), global::A.MU.R(5265)) != 0 || (int)GetValue(global::A.MU.R(5245), global::A.MU.R(5252)) != 0)
            {
                if ((int)GetValue(global::A.MU.R(5245), global::A.MU.R(5278)) == 0)
                    SetValue(global::A.MU.R(5245), global::A.MU.R(5278), 1);
            }

            if (QC)
            {
                // LineR is rebuilt from scratch on each call rather than accumulated. Example:
                // LineR1 = 300 and LineR2 null gives LineR = 300, even if LineR held a value from
                // an earlier pass.
                var rows = engMgr.DataCache.RL1.Rows;
                foreach (TaxDataRep.RL1Row row in rows)
                {
                    row.LineR = 0;
                    if (!row.IsLineR1Null())
                        row.LineR += row.LineR1;
                    if (!row.IsLineR2Null())
                        row.LineR += row.LineR2;
                }
            }

            // Marking for non-resident
            bool nonResident = IsMariedNo5522 ||
                    (engMgr.IsChecked(global::A.MU.R(8235), global::A.MU.R(8563)) &&
                       !engMgr.IsChecked(global::A.MU.R(8235), global::A.MU.R(8578)));
            // The first two rules apply only to the nonResident case. The next two rules then keep
            // R(5895)/R(4912) and R(3952)/R(3576) in step: if either is nonzero and the other is
            // zero, the other is set to 1.
            if (nonResident
                    && (NzeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(4899)))
                        && ZeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(4912)))))
                SetValue(global::A.MU.R(5895), global::A.MU.R(4912), 1);
            if (nonResident
                && ((NzeroDol(GetValue(global::A.MU.R(3952), global::A.MU.R(4912))) || NzeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(4899))))
                    && ZeroDol(GetValue(global::A.MU.R(3952), global::A.MU.R(3576)))))
                SetValue(global::A.MU.R(3952), global::A.MU.R(3576), 1);
            if (NzeroDol(GetValue(global::A.MU.R(3952), global::A.MU.R(3576))) && ZeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(4912))))
                SetValue(global::A.MU.R(5895), global::A.MU.R(4912), 1);
            if (NzeroDol(GetValue(global::A.MU.R(5895), global::A.MU.R(4912))) && ZeroDol(GetValue(global::A.MU.R(3952), global::A.MU.R(3576))))
                SetValue(global::A.MU.R(3952), global::A.MU.R(3576), 1);

            // 5368
            if (!IsMaried)
            {
                // Chained assignment zeros all three fields; otherwise the married branch mirrors
                // L5368 into L5368N.
                userIncome.L5263 = userIncome.L5267 = Netfile.L5368N = 0;
            }
            else
            {
                Netfile.L5368N = Netfile.L5368;
            }

            // correct 5345
            if (Nzero(userTaxResult.Line437) && Zero(userIncome.Line101) && Zero(userIncome.Line113) && Zero(userIncome.Line114) && Zero(userIncome.Line115) &&
                    Zero(userIncome.Line116) && Zero(userIncome.Line119) && Zero(userIncome.Line129) && Zero(Netfile.L5345) && Zero(Netfile.L5347))
            {
                // L5345 is rebuilt only when Line437 is nonzero and every listed income line and
                // both L5345 and L5347 are zero. It sums two optional UserT1Line130 values and the
                // Sub difference of a T4A multi-value and a UserT1Line104 value.
                double L5345 = 0;
                if (Nzero(GetMultiValue(engMgr.DataCache.UserT4RIF, global::A.MU.R(8718))))
                {
                    L5345 += GetValue(engMgr.DataCache.UserT1Line130, global::A.MU.R(8731));
                }

                if (Nzero(GetMultiValue(engMgr.DataCache.UserT4A, global::A.MU.R(8744))))
                {
                    L5345 += GetValue(engMgr.DataCache.UserT1Line130, global::A.MU.R(8757));
                }
                var temp = GetMultiValue(engMgr.DataCache.UserT4A, global::A.MU.R(8770));
                temp = Sub(temp, GetValue(engMgr.DataCache.UserT1Line104, global::A.MU.R(8785)));
                L5345 += temp;
                Netfile.L5345 = L5345;
            }

            // correct IsMarried info
            if (IsMaried && IsChecked(global::A.MU.R(4290), global::A.MU.R(5768)) && ZeroDol(GetValue(global::A.MU.R(4290), global::A.MU.R(8800))) && IsChecked(global::A.MU.R(4290), global::A.MU.R(5777)))
                SetValue(global::A.MU.R(4290), global::A.MU.R(8800), 1);

            // 5507
            if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(8809))) && ((int)userIncome.Line122 < 0
                || ((int)userIncome.Line141 < 0 && (int)Netfile.L5507 > 0)))
                SetValue(global::A.MU.R(6163), global::A.MU.R(8809), 1);

            // 5323
            if ((int)userIncome.Line126 < 0 || (NzeroDol(userIncome.Line160) && ZeroDol(userIncome.Line126)))
                if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(1902))))
                    SetValue(global::A.MU.R(6163), global::A.MU.R(1902), 1);

            // 5144
            if (NzeroDol(userNetIncome.Line221) || NzeroDol((userNetIncome.Line232 - (userNetIncome.Line232_5 + userNetIncome.Line232_9))))
            {
                if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(1878))))
                    SetValue(global::A.MU.R(6163), global::A.MU.R(1878), 1);

                if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(7274))))
                    SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 1);
            }

            // 6790,6813
            TaxDataRep.T691Row T691 = engMgr.DataCache.T691.Rows[rowId] as TaxDataRep.T691Row;
            // L6790 and L6813 are recomputed as 0 or 1 on each call. L29, L6792 and every T936
            // input must exceed 1, while the other T691 inputs only need to exceed 0.
            T691.L6790 = ((T691.L29 > 1 || T691.L30 > 0 || T691.L40 > 0 || T691.L4 > 0 || T691.L7 > 0 || T691.L11 > 0 || T691.L16 > 0 || T691.L22 > 0 || T691.L19 > 0
                                        || T691.L21 > 0 || T691.L107 > 0 || userTaxableIncome.L6792 > 1)) ? 1 : 0;
            TaxDataRep.T936Row T936 = engMgr.DataCache.T936.Rows[rowId] as TaxDataRep.T936Row;
            T936.L6813 = ((T936.L5334 > 1 || T936.L5365 > 1 || T936.Line6 > 1
                                        || T936.Line11 > 1 || T936.Line12 > 1)) ? 1 : 0;

            Netfile.L5033P = DblEqual(Netfile.L5033, 0.01) ? 1 : Netfile.L5033;
            Netfile.L5034P = DblEqual(Netfile.L5034, 0.01) ? 1 : Netfile.L5034;
            if (NzeroDol(userNetIncome.Line224) && ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(7274))))
                SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 1);
            // Each operand is truncated separately before summing. Example: Line224 = 0.4, Line232
            // = 100 and 232_5 + 232_9 = 99.8 give 0 + 100 - 99 = 1 > 0, so R(7274) is set.
            if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(7274))))
                if ((int)userNetIncome.Line224 + (int)userNetIncome.Line232 - (int)(userNetIncome.Line232_5 + userNetIncome.Line232_9) > 0)
                    SetValue(global::A.MU.R(6163), global::A.MU.R(7274), 1);
            if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(6888))))
                if (ZeroDol(GetValue(global::A.MU.R(6163), global::A.MU.R(1878))))
                    if ((int)userNetIncome.Line232 - (int)(userNetIncome.Line232_5 + userNetIncome.Line232_9) > 0)
                        SetValue(global::A.MU.R(6163), global::A.MU.R(1878), 1);
            TaxDataRep.UserSchedule3Row line833Form = engMgr.DataCache.UserSchedule3.Rows[rowId] as TaxDataRep.UserSchedule3Row;
            if (line833Form != null)
            {
                // The P fields keep the values as found before the pairing rules below change
                // them.
                line833Form.Line106P = line833Form.Line106;
                line833Form.Line107P = line833Form.Line107;
                line833Form.Line109P = line833Form.Line109;
                line833Form.Line110P = line833Form.Line110;
                line833Form.Line123P = line833Form.Line123;
                line833Form.Line124P = line833Form.Line124;
                line833Form.Line136P = line833Form.Line136;
                line833Form.Line138P = line833Form.Line138;
                line833Form.Line151P = line833Form.Line151;
                line833Form.Line153P = line833Form.Line153;
                line833Form.Line154P = line833Form.Line154;
                line833Form.Line155P = line833Form.Line155;

                // Forward pairing: when the first line of a pair is at least 1 and its partner is
                // zero, the partner becomes 1. The reverse rules further down set the first line
                // to 1 when only the partner is nonzero.
                if (line833Form.Line106 >= 1)
                    if (ZeroDol(line833Form.Line107))
                        line833Form.Line107 = 1;
                if (line833Form.Line109 >= 1)
                    if (ZeroDol(line833Form.Line110))
                        line833Form.Line110 = 1;
                if (line833Form.Line123 >= 1)
                    if (ZeroDol(line833Form.Line124))
                        line833Form.Line124 = 1;

                if (line833Form.Line136 >= 1)
                    if (ZeroDol(line833Form.Line138))
                        line833Form.Line138 = 1;
                if (line833Form.Line151 >= 1 && ZeroDol(line833Form.Line153))
                    line833Form.Line153 = 1;
                if (line833Form.Line154 >= 1)
                    if (ZeroDol(line833Form.Line155))
                        line833Form.Line155 = 1;

                // Correct for other lines
                if (ZeroDol(line833Form.Line106))
                    if (NzeroDol(line833Form.Line107))
                        line833Form.Line106 = 1;
                if (ZeroDol(line833Form.Line109))
                    if (NzeroDol(line833Form.Line110))
                        line833Form.Line109 = 1;
                if (ZeroDol(line833Form.Line123) && NzeroDol(line833Form.Line124))
                    line833Form.Line123 = 1;
                if (ZeroDol(line833Form.Line136))
                    if (NzeroDol(line833Form.Line138))
                        line833Form.Line136 = 1;
                if (ZeroDol(line833Form.Line151))
                    if (NzeroDol(line833Form.Line153))
                        line833Form.Line151 = 1;
                if (ZeroDol(line833Form.Line154))
                    if (NzeroDol(line833Form.Line155))
                        line833Form.Line154 = 1;
            }
            // After this block the two values agree in being set. If R(1286) is zero and R(5847)
            // nonzero, R(1286) becomes 1. If R(1286) is nonzero and R(5847) is zero or negative,
            // R(5847) becomes 1.
            if ((int)GetValue(global::A.MU.R(1255), global::A.MU.R(1286)) == 0)
            {
                if ((int)GetValue(global::A.MU.R(1255), global::A.MU.R(5847)) != 0)
                    SetValue(global::A.MU.R(1255), global::A.MU.R(1286), 1);
            }
            else if ((int)GetValue(global::A.MU.R(1255), global::A.MU.R(1286)) != 0)
            {
                if ((int)GetValue(global::A.MU.R(1255), global::A.MU.R(5847)) <= 0)
                    SetValue(global::A.MU.R(1255), global::A.MU.R(5847), 1);
            }

            Netfile.L5522 = F5522;

            // L5344 is reset and rebuilt as a sum. The UserT1Line115 value contributes 15% (1000
            // adds 150). The Line116 term adds the Sub difference between Line116 and the T1032
            // value.
            Netfile.L5344 = 0;
            if (Nzero(GetValue(engMgr.DataCache.UserT1Line115, global::A.MU.R(5318))))
                Netfile.L5344 += GetValue(engMgr.DataCache.UserT1Line115, global::A.MU.R(5318)) * 0.15;
            Netfile.L5344 += GetValue(engMgr.DataCache.UserTaxableIncome, global::A.MU.R(6771));
            Netfile.L5344 += GetValue(engMgr.DataCache.UserFedWorkSheet, global::A.MU.R(8816));
            Netfile.L5344 += GetValue(engMgr.DataCache.UserFedWorkSheet, global::A.MU.R(8835));
            Netfile.L5344 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(3515));
            Netfile.L5344 += GetMultiValue(engMgr.DataCache.UserT4RSP, global::A.MU.R(8744));
            if (Nzero(userIncome.Line116))
                Netfile.L5344 += Sub(userIncome.Line116, GetValue(engMgr.DataCache.T1032, global::A.MU.R(8854)));

            TaxDataRep.T2209Row T2209 = engMgr.DataCache.T2209.Rows[rowId] as TaxDataRep.T2209Row;
            // (int) truncates, so an income below 1 (for example 0.75) counts as empty here. The
            // slot's tax is taken off L431 and its leftover fraction off L433, then the tax slot
            // is cleared.
            if ((int)T2209.ForIcn1N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn1N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn1N);
                T2209.ForTcn1N = 0;
            }
            if ((int)T2209.ForIcn2N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn2N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn2N);
                T2209.ForTcn2N = 0;
            }
            if ((int)T2209.ForIcn3N == 0)
            {
                T2209.L433 = Sub(T2209.L433, T2209.ForIcn3N);
                T2209.L431 = Sub(T2209.L431, T2209.ForTcn3N);
                T2209.ForTcn3N = 0;
            }
            // If the remaining L433 truncates to 0, every tax and income slot and L431 are cleared
            // together.
            if ((int)T2209.L433 == 0)
            {
                T2209.L431 = T2209.ForTcn1N = T2209.ForTcn2N = T2209.ForTcn3N = 0;
                T2209.ForIcn1N = T2209.ForIcn2N = T2209.ForIcn3N = 0;
            }

            // Each of the three slots adds the UserT3 amount for country index 0, 1 or 2 to the
            // base value. A zero tax clears the income, and an income below 1 clears the tax.
            // Example: ForBIcn1 = 0.6 plus 0 truncates to 0, so ForBTcn1N becomes 0.
            T2209.ForBIcn1N = T2209.ForBIcn1 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), "", 0);
            T2209.ForBTcn1N = T2209.ForBTcn1 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), global::A.MU.R(8861), 0);
            if (Zero(T2209.ForBTcn1N))
                T2209.ForBIcn1N = 0;
            if ((int)T2209.ForBIcn1N == 0)
                T2209.ForBTcn1N = 0;
            T2209.ForBIcn2N = T2209.ForBIcn2 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), "", 1);
            T2209.ForBTcn2N = T2209.ForBTcn2 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), global::A.MU.R(8861), 1);
            if (Zero(T2209.ForBTcn2N))
                T2209.ForBIcn2N = 0;
            if ((int)T2209.ForBIcn2N == 0)
                T2209.ForBTcn2N = 0;
            T2209.ForBIcn3N = T2209.ForBIcn3 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), "", 2);
            T2209.ForBTcn3N = T2209.ForBTcn3 + GetValueForCountry(engMgr.DataCache.UserT3, global::A.MU.R(3539), global::A.MU.R(3849), global::A.MU.R(8861), 2);
            if (Zero(T2209.ForBTcn3N))
                T2209.ForBIcn3N = 0;
            if ((int)T2209.ForBIcn3N == 0)
                T2209.ForBTcn3N = 0;
            // L439 sums the truncated incomes while L434 sums the taxes as doubles.
            T2209.L439 = (int)T2209.ForBIcn1N + (int)T2209.ForBIcn2N + (int)T2209.ForBIcn3N;
            T2209.L434 = T2209.ForBTcn1N + T2209.ForBTcn2N + T2209.ForBTcn3N;

            Netfile.L6089 = Line6089;

            // L9907 stays 0 unless Line115 is nonzero and one of the age, bankruptcy or status
            // conditions holds.
            Netfile.L9907 = 0;
            string status = engMgr.FindTable(global::A.MU.R(8864)).Rows[0][global::A.MU.R(8883)].ToString();
            if (!ZeroDol(userIncome.Line115))
            {
                if (UserAge() >= 65 || engMgr.IsBankrupt || status.Equals(global::A.MU.R(899)))
                    Netfile.L9907 = GetMultiValue(global::A.MU.R(3500), global::A.MU.R(3539)) + GetMultiValue(global::A.MU.R(3500), global::A.MU.R(6048))
                        + GetMultiValue(global::A.MU.R(8900), global::A.MU.R(3888)) + GetMultiValue(global::A.MU.R(8864), global::A.MU.R(3795))
                        + GetMultiValue(global::A.MU.R(8864), global::A.MU.R(3515));
            }
            if (UserAge() >= 65 && ZeroDol(userIncome.Line113))
                Netfile.L9917 = 1;
            else
                Netfile.L9917 = 0;

            // L5773 is 1 when the same two checks used for nonResident hold. Otherwise it is 1
            // when the R(401) box is checked and the stored date string has 8 characters whose
            // leading four parse to the year in the code. Convert.ToInt32 throws if those
            // characters are not digits.
            Netfile.L5773 = 0;
            if (engMgr.IsChecked(global::A.MU.R(8235), global::A.MU.R(8563)) && !engMgr.IsChecked(global::A.MU.R(8235), global::A.MU.R(8578)))
            {
                Netfile.L5773 = 1;
            }
            else if (engMgr.IsChecked(global::A.MU.R(8235), global::A.MU.R(401)))
            {
                string date = engMgr.GetData(global::A.MU.R(817), global::A.MU.R(8913)).ToString();
                if (date.Length == 8)
                {
                    int month = Convert.ToInt32(date.Substring(4, 2));
                    int day = Convert.ToInt32(date.Substring(6, 2));
                    if (Convert.ToInt32(date.Substring(0, 4)) == 2021)
                        Netfile.L5773 = 1;
                }
            }

            // With Line214 zero, these engine fields are cleared. Some fields receive an int 0 and
            // others a double 0d, and the type passed differs per field.
            if (Zero(userNetIncome.Line214))
            {
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(8932), 0);
                engMgr.SetData(global::A.MU.R(8235), global::A.MU.R(8949), 0d);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(8960), 0);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(8977), 0);
                engMgr.SetData(global::A.MU.R(8235), global::A.MU.R(8994), 0d);
                engMgr.SetData(global::A.MU.R(8235), global::A.MU.R(9005), 0d);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(9016), 0);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(9027), 0);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(9038), 0);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(9055), 0);
                engMgr.SetData(global::A.MU.R(4925), global::A.MU.R(9072), 0);
            }

            Netfile.L5031 = 0;
            // Line308 is moved into L5031 and L308 is cleared. Under QC, a nonzero R(9089)/R(9098)
            // value with no amount leaves the 0.1 marker in L5031.
            if (QC || Nzero(GetMultiValue(global::A.MU.R(1130), global::A.MU.R(3836))))
            {
                Netfile.L5031 = userFederalTax.Line308;
                Netfile.L308 = 0;
                if (QC)
                {
                    double qcValue = GetValue(global::A.MU.R(9089), global::A.MU.R(9098));
                    if (Zero(Netfile.L5031) && Nzero(qcValue))
                        Netfile.L5031 = 0.1;
                }
            }
            Netfile.L310 = userFederalTax.Line310;
            Netfile.L5032 = 0;
            // Under QC a nonzero Line310 moves to L5032 and L310 is cleared; otherwise L310 keeps
            // the federal value and L5032 stays 0.
            if (QC && Nzero(userFederalTax.Line310))
            {
                Netfile.L5032 = userFederalTax.Line310;
                Netfile.L310 = 0;
            }

            if (Nzero(userNetIncome.Line207) && Zero(userNetIncome.Line206))
                Netfile.L9922 = 1;
            else
                Netfile.L9922 = 0;

            // Amounts that DblLess reports as below 0.0299, such as 0.02, are zeroed.
            if (DblLess(userNetIncome.Line222, 0.0299))
                userNetIncome.Line222 = 0;

            Netfile.L9914 = 0;
            if (ProvSymbol.Equals(global::A.MU.R(595)))
            {
                if (Nzero(P479.Line18) && Zero(P479.Line19))
                    Netfile.L9914 = 1;
                // For linked returns, all nine PS2 lines are cleared together when the SP479 box
                // is checked and both PS2 Line9 and federal Line326 are zero.
                if (engMgr.IsLinkedReturns)
                {
                    TaxDataRep.PS2Row ps2Row = engMgr.DataCache.PS2.Rows[rowId] as TaxDataRep.PS2Row;
                    if (IsChecked(SP479, global::A.MU.R(9113)) && Zero(ps2Row.Line9) && Zero(userFederalTax.Line326))
                        ps2Row.Line1 = ps2Row.Line2 = ps2Row.Line3 = ps2Row.Line4 = ps2Row.Line5 = ps2Row.Line6 = ps2Row.Line7 = ps2Row.Line8 = ps2Row.Line9 = 0;
                }
            }

            if (ProvSymbol.Equals(global::A.MU.R(3419)))
            {
                // L6326 becomes 1, 2 or 0 from the P479 string. Only code 1 fills L6327: R(102) is
                // prepended until the value has at least 9 characters, then R(8175) is prefixed.
                // Example: a 7-character value receives two prepends first.
                if (GetString(P479, global::A.MU.R(9128)).Equals(global::A.MU.R(9139)))
                {
                    Netfile.L6326 = 1;
                    Netfile.L6327 = GetString(P479, global::A.MU.R(9150));
                    while (Netfile.L6327.Length < 9)
                        Netfile.L6327 = global::A.MU.R(102) + Netfile.L6327;
                    Netfile.L6327 = global::A.MU.R(8175) + Netfile.L6327;
                }
                else if (GetString(P479, global::A.MU.R(9128)).Equals(global::A.MU.R(9161)))
                {
                    Netfile.L6326 = 2;
                    Netfile.L6327 = "";
                }
                else
                {
                    Netfile.L6326 = 0;
                    Netfile.L6327 = "";
                }
                if (Zero(userTaxResult.Line465))
                    userTaxResult.Line466 = 0;
            }

            Netfile.L8001 = 0;
            if (ProvSymbol.Equals(global::A.MU.R(879)) && IsMaried && Nzero(P479.Line8) && Zero(P479.Line11))
                Netfile.L8001 = 1;

            // Line410 is capped at Line406 only while the T691 R(6888) value is zero.
            if (userNetFederalTax.Line410 > userNetFederalTax.Line406 && Zero(GetValue(engMgr.DataCache.T691, global::A.MU.R(6888))))
                userNetFederalTax.Line410 = userNetFederalTax.Line406;

            Netfile.L5351 = GetMultiValue(global::A.MU.R(3600), global::A.MU.R(3515)) + userNetIncome.Line232_7;

            Netfile.L5330 = 0;
            // The loop count comes from the table found by R(29), and each row is read by the same
            // index from DataCache.T5013.
            System.Data.DataTable T5013Table = engMgr.FindTable(global::A.MU.R(29));
            if (NzeroDol(userIncome.Line122) && T5013Table != null)
            {
                for (int nIdx = 0; nIdx < T5013Table.Rows.Count; nIdx++)
                {
                    try
                    {
                        TaxDataRep.T5013Row T5013 = engMgr.DataCache.T5013.Rows[nIdx] as TaxDataRep.T5013Row;
                        if ((!T5013.IsLine3Null() && T5013.Line3.Length != 0)
                            || (Zero(T5013.Line20) && Zero(T5013.Line20_1) && Zero(T5013.Line21) && Zero(T5013.Line22) && Zero(T5013.Line35)
                                && Zero(T5013.Line37) && Zero(T5013.Line41) && Zero(T5013.Line43)))
                        {
                            if (Netfile.L5330 == 0)
                                Netfile.L5330 = 1;
                        }
                        else if (T5013.IsLine3Null() || T5013.Line3.Length == 0)
                        {
                            if (Nzero(T5013.Line20) || Nzero(T5013.Line20_1) || Nzero(T5013.Line21) || Nzero(T5013.Line22) || Nzero(T5013.Line35)
                                || Nzero(T5013.Line37) || Nzero(T5013.Line41) || Nzero(T5013.Line43))
                                Netfile.L5330 = 2;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The income scan runs only while L5549 is zero. The first nonzero row from another
            // province sets L5549 and the 0.01 L5034 marker and stops the scan. Amounts summed
            // before the break still replace L5548. Example: rows 100 (same province) then 50
            // (other) give L5548 = 100.
            if (Zero(Netfile.L5549))
            {
                if ((Zero(Netfile.L5548) && Nzero(userIncome.Line101)) || Nzero(GetValue(engMgr.DataCache.T1212, global::A.MU.R(4820))) || Nzero(Netfile.L5347))
                {
                    Netfile.L5549 = 1;
                    if (Zero(Netfile.L5034))
                        Netfile.L5034 = 0.01;
                }
                DataRowCollection incomeRows = GetRows(global::A.MU.R(1130));
                double total = 0;
                foreach (DataRow incomeRow in incomeRows)
                {
                    double amount = Convert.ToDouble(incomeRow[global::A.MU.R(3769)]);
                    bool otherProvince = !ProvicialSymbol(incomeRow[global::A.MU.R(4076)].ToString()).Equals(global::A.MU.R(1163));
                    if (NzeroDol(amount))
                    {
                        if (otherProvince)
                        {
                            Netfile.L5549 = 1;
                            if (Zero(Netfile.L5034))
                                Netfile.L5034 = 0.01;
                            break;
                        }
                        // Rows are summed only while L5548 is 0 or 1, so an L5548 already holding
                        // a real amount is not overwritten.
                        if (Zero(Netfile.L5548) || Netfile.L5548 == 1)
                            total += amount;
                    }
                }
                if (Nzero(total))
                    Netfile.L5548 = total;
            }
            if (Nzero(Netfile.L5548) && Netfile.L5548 != 1 && Zero(Netfile.L5033))
            {
                Netfile.L5033 = 0.01;
                if (Zero(Netfile.L5031))
                    Netfile.L5031 = 0.01;
            }
            if (Nzero(Netfile.L5549) && Zero(Netfile.L5034))
                Netfile.L5034 = 0.01;
        }
        /// <summary>
        /// The base class reports no SFD records. Subclasses override this, and UC reads it from
        /// each processor it fetches.
        /// </summary>
        public virtual bool HasSFDRecords { get { return false; } }
        public bool ShouldPrint
        {
            get
            {
                return HasSFDRecords;
            }
        }

        /// <summary>
        /// The base implementation counts no T5013 row, so UC adds T5013 rows only in an overriding
        /// subclass.
        /// </summary>
        protected virtual bool T5013HasSFDRecords(int rowIdx)
        {
            return false;
        }

        // Count SFD records
        int UC
        {
            get
            {
                // Each source adds one per qualifying record. Sub-processors are fetched by key
                // and index with fixed counts (30, 6, 1, T776COUNT, 3), and indexes that return
                // null are skipped.
                int nSFD = 0;

                TaxDataRep.T777SRow T777S = engMgr.DataCache.T777S.Rows[rowId] as TaxDataRep.T777SRow;
                if (Nzero(T777S.L9939) || Nzero(T777S.L9368))               // T777 Statement of Employment Expenses
                    nSFD++;

                System.Data.DataTable T5013Table = engMgr.FindTable(global::A.MU.R(29));     // T5013 Statement of Partnership Income
                for (int nIdx = 0; nIdx < T5013Table.Rows.Count; nIdx++)
                    if (T5013HasSFDRecords(nIdx))
                        nSFD++;

                TaxFormProcessor processor;
                for (int nIdx = 0; nIdx < 30; nIdx++)
                {
                    processor = engMgr.GetProcessor(global::A.MU.R(40), nIdx);
                    if (processor != null)
                        if (processor.HasSFDRecords)
                            nSFD++;
                }
                for (int nIdx = 0; nIdx < 6; nIdx++)
                {
                    processor = engMgr.GetProcessor(global::A.MU.R(55), nIdx);
                    if (processor != null)
                        if (processor.HasSFDRecords)
                            nSFD++;
                }
                processor = engMgr.GetProcessor(global::A.MU.R(14), 0);
                if (processor != null)
                    if (processor.HasSFDRecords)
                        nSFD++;

                for (int nIdx = 0; nIdx < TaxFormT776Processor.T776COUNT; nIdx++)
                {
                    processor = engMgr.GetProcessor(global::A.MU.R(70), nIdx);
                    if (processor != null)
                        if (processor.HasSFDRecords)
                            nSFD++;
                }

                for (int nIdx = 0; nIdx < 3; nIdx++)
                {
                    processor = engMgr.GetProcessor(global::A.MU.R(83), nIdx);
                    if (processor != null)
                        if (processor.HasSFDRecords)
                            nSFD++;
                }

                TaxDataRep.TL2Row TL2Row;
                // Only the first three TL2 rows are examined, and fewer if the table holds fewer.
                for (int nIdx = 0; nIdx < 3 && nIdx < engMgr.DataCache.TL2.Rows.Count; nIdx++)     // TL2	 : 3 lines
                {
                    TL2Row = engMgr.DataCache.TL2.Rows[nIdx] as TaxDataRep.TL2Row;
                    if (Nzero(TL2Row.L8523) || Nzero(TL2Row.L9200) || Nzero(TL2Row.L8528))
                        nSFD++;
                }

                TaxDataRep.T2091Row T2091Row;
                for (int nIdx = 0; nIdx < engMgr.DataCache.T2091.Rows.Count; nIdx++)
                {
                    T2091Row = engMgr.DataCache.T2091.Rows[nIdx] as TaxDataRep.T2091Row;
                    if (T2091Row != null)
                        if (Nzero(T2091Row.L9954) || T2091Row.L9956 != 0 || !T2091Row.IsL9955Null() && T2091Row.L9955.Length == 4)
                            nSFD++;
                }

                return nSFD;
            }
        }
    }
}
