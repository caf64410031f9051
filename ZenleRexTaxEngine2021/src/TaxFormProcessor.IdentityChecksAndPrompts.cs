/*
 * Runs the identity, income and filing-form checks that feed the return's error list, and builds
 * the list of advisory prompts shown before filing. IH, HH and CH each append localized messages
 * to one caller-supplied StringCollection and return nothing, so the caller can run them in any
 * order and read one combined error list. Each method reads the same shared return rows:
 * userIncome, userInfo, userTaxResult and the engMgr data cache. GetNetfilePrompts builds and
 * returns a fresh list on each call. In the T2043 scan it also writes to cached attachment rows.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text;

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Cross-checks income lines against each other and against filing status, adding one
        /// message per failed rule; the checks are independent, so one input can add several
        /// messages. For example, Line101 = 50000, Line102 = 10000 and Line103 = 45000 fail both of
        /// the first two checks.
        /// </summary>
        private void IH(StringCollection errors)
        {
            if(userIncome.Line103 > userIncome.Line101)
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LINE103_101));
            }
            if(userIncome.Line103 + userIncome.Line102 > userIncome.Line101)
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LINE103_102_101));
            }
            // The three Line185 rules run only when Line185 is non-zero, so a zero Line185 adds
            // none of their messages.
            if(Nzero(userIncome.Line185))
            {
                if((int)userIncome.Line117 != 0)
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LINE185_2));
                }
                // Both sides are cast to int, which truncates, so only whole-dollar excess counts:
                // 100.9 against 100.2 compares 100 > 100 and passes.
                if((int)userIncome.Line185 > (int)userIncome.Line117_1)
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LINE185_3));
                }
                if(userInfo.MaritalStatus.Equals("4") || userInfo.MaritalStatus.Equals("11"))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.LINE185_4));
                }
            }
            // && binds tighter than ||, so this reads as null OR (not "Y" and not "N"); any value
            // other than exactly "Y" or "N", including lowercase, is reported.
            if(userIncome.IsForeignPropertyNull() || !userIncome.ForeignProperty.Equals("Y") && !userIncome.ForeignProperty.Equals("N"))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ForeignProprerty_missing));
            }
            if(DblGreater(userIncome.Line102, userIncome.Line101))
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_4));
            }
            // Adds the message only when all three hold: the S4 F124 total is non-zero, Line122 is
            // zero and L126N is zero.
            if(Nzero(GetMultiValue("S4", "F124")) && Zero(userIncome.Line122))
            {
                if(Zero(userIncome.L126N))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.F5354_F122_F126));
                }
            }
            if(userIncome.Line104 < 0)
            {
                // Line104 and Line130 each get their own negative-amount message, built from the
                // same message id with different line numbers.
                errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.NegativeAmountLine, "104", "101"));
            }
            if(userIncome.Line130 < 0)
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage2(MSGID.NegativeAmountLine, "130", "101"));
            }
            // The bankruptcy rules run only when the engine manager flags the return as bankrupt;
            // the third adds BankrupNoDD when GC() returns true.
            if(engMgr.IsBankrupt)
            {
                if(Nzero(userIncome.Line129_2))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.BankRupt_HBP));
                }
                if(Nzero(userIncome.Line129_3))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.BankRupt_LPP));
                }
                if(GC())
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.BankrupNoDD));
                }
            }
            // The two F5036_3 amounts are added before the comparison, so neither amount has to
            // exceed Line130 alone.
            if((GetValue("F5036_3", "AT2") + GetValue("F5036_3", "AR2")) > userIncome.Line130)
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.Line130OtherError));
            }
            double f126Value = GetMultiValue("F126", "S1-F1");
            if(Nzero(userIncome.Line152))
            {
                if(Zero(userIncome.Line114))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_11));
                }
            }
            if(Nzero(GetMultiValue("F126", "S8")))
            {
                if(Zero(userIncome.Line114))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_12));
                }
            }
            if(GetMultiInt("F126", "F126_1_3") == 0)
            {
                if(Nzero(userIncome.Line152))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_13_B16));
                }
            }
            // && binds tighter than ||, so this is: Line5496 is non-zero AND (Line141 is at most
            // 0.0001 OR Line5496 exceeds Line141). For example, 5496 = 200 with 141 = 0 fails, and
            // 5496 = 200 with 141 = 150 also fails.
            if(userTaxableIncome.Line5496 != 0 && userIncome.Line141 <= 0.0001 || userTaxableIncome.Line5496 != 0 && DblGreater(userTaxableIncome.Line5496, userIncome.Line141))
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.L5496_L141));
            }
            if(DblGreater(userTaxableIncome.Line244, userIncome.Line101))
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_22));
            }
            // True if any one of the six income lines is non-zero; it is used only by the Ontario
            // rule that checks P479.Line42.
            bool hasBusinessIncome = Nzero(userIncome.Line122) || Nzero(userIncome.Line135) || Nzero(userIncome.Line137) || Nzero(userIncome.Line139) || Nzero(userIncome.Line141) || Nzero(userIncome.Line143);
            if(ProvSymbol.Equals("ON"))
            {
                // WARNING_18 is added here as an error when S is true; GetNetfilePrompts adds the
                // same message as a prompt when S is false, so it lands in exactly one of the two
                // lists.
                if(S)
                {
                    if(Nzero(userIncome.Line145) && Nzero(userTaxResult.Line479))
                    {
                        if(GetString(P479, "L6022").Length == 0)
                        {
                            int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.WARNING_18));
                        }
                    }
                }
                if(!IsMaried)
                {
                    if(Zero(userIncome.Line145))
                    {
                        if(GetValue("L5948", "1.0") != 1)
                        {
                            int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_55));
                        }
                    }
                }
                if(!hasBusinessIncome)
                {
                    if(Nzero(P479.Line42))
                    {
                        errors.Add(TaxEngineNLS.ErrorMessage(MSGID.MB6131_NOSELFEMP));
                    }
                }
                // The book-credit error needs P479.Line50 to be non-zero while Line122, Line135N
                // and Line137N are all zero.
                if(Nzero(P479.Line50))
                {
                    if(Zero(userIncome.Line122))
                    {
                        if(Zero(userIncome.Line135N))
                        {
                            if(Zero(userIncome.Line137N))
                            {
                                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.MBBookCreditsNoSelfEmpl));
                            }
                        }
                    }
                }
            }
            if(DblGreater(userTaxableIncome.Line253, userIncome.Line127))
            {
                // Reads as: not deceased OR (Line127 negative AND Line253 positive). A deceased
                // return with Line253 above a non-negative Line127 therefore adds no message.
                if(!engMgr.IsDeceased || userIncome.Line127 < 0 && userTaxableIncome.Line253 > 0)
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage3(MSGID.Line127_253, "253", "127", "Deceased Return"));
                }
            }
            // The nested tests mean the message is added only when Line437 is non-zero and every
            // listed income line, plus Netfile L5345 and L5347, is zero; one non-zero line is
            // enough to skip it.
            if(Nzero(userTaxResult.Line437))
            {
                if(Zero(userIncome.Line101))
                {
                    if(Zero(userIncome.Line113))
                    {
                        if(Zero(userIncome.Line114))
                        {
                            if(Zero(userIncome.Line115))
                            {
                                if(Zero(userIncome.Line116))
                                {
                                    if(Zero(userIncome.Line119))
                                    {
                                        if(Zero(userIncome.Line129) && Zero(Netfile.L5345))
                                        {
                                            if(Zero(Netfile.L5347))
                                            {
                                                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.TaxDeductedAndNoIncome));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates personal details: date of birth, spouse income, phone numbers, mailing
        /// address, language, age and residence. Each failed rule appends its own message.
        /// </summary>
        private void HH(StringCollection errors)
        {
            string dateOfBirth = userInfo.DateOfBirth;
            // The date of birth is read as yyyyMMdd. For example, "20010231" gives year 2001,
            // month 2 and day 31; February 2001 has 28 days, so the date is reported.
            if(dateOfBirth.Length == 8)
            {
                int month = Convert.ToInt32(dateOfBirth.Substring(4, 2));
                int day = Convert.ToInt32(dateOfBirth.Substring(6, 2));
                int year = Convert.ToInt32(dateOfBirth.Substring(0, 4));
                if(day > DateTime.DaysInMonth(year, month))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.DOB_NOT_VALID));
                }
            }
            if(IsMaried)
            {
                // When L1030 does not start with "N", a married filer must enter a non-zero spouse
                // net income.
                if(!GetString(userInfo, "L1030").StartsWith("N"))
                {
                    if(Zero(userInfo.SpouceNetIncome))
                    {
                        int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_1));
                    }
                }
                // Spouse net income must be within 0.5 of L5263 + L5267. For example, a sum of
                // 30000 accepts 29999.5 through 30000.5 and reports 30001.
                if(GetString("F236", "L5006").Length >= 4)
                {
                    if(userInfo.SpouceNetIncome < userIncome.L5263 + userIncome.L5267 - 0.5 || userInfo.SpouceNetIncome > userIncome.L5263 + userIncome.L5267 + 0.5)
                    {
                        int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.WorldSPIncError));
                    }
                }
            }
            StringCollection invalidPhones = new StringCollection();
            invalidPhones.AddRange(new string[]{"000000000", "111111111", "222222222", "333333333", "444444444", "555555555", "666666666", "777777777", "888888888", "999999999"});
            string phone = GetString(userInfo, "L1060");
            long phoneNumber = 0;
            // Only values exactly 10 characters long are checked; any other length skips the phone
            // rules. The value must parse as a long, so "613555O123" is rejected.
            if(phone.Length == 10)
            {
                if(!long.TryParse(phone, out phoneNumber) || invalidPhones.Contains(phone))
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.HOME_PHONE_ERROR));
                }
            }
            phone = GetString(userInfo, "L1081");
            if(phone.Length == 10)
            {
                if(!long.TryParse(phone, out phoneNumber) || invalidPhones.Contains(phone))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.WORK_PHONE_ERROR));
                }
            }
            // Builds one string only to find out whether any address part was entered. Its content
            // is not validated; only its emptiness matters below.
            string address = "";
            if(GetString(userInfo, "L1000_3").Length != 0)
            {
                address = GetString(userInfo, "L1000_3");
            }
            // The street number is appended only together with a non-empty street name. A number
            // such as "12" with an empty name adds nothing, so it does not count as an address.
            if(!userInfo.IsStreetNumbNull())
            {
                if(userInfo.StreetNumb.Length > 0)
                {
                    if(!(userInfo.IsStreetNameNull()))
                    {
                        if(userInfo.StreetName.Length > 0)
                        {
                            address += userInfo.StreetNumb;
                            address += userInfo.StreetName;
                        }
                    }
                }
                else
                {
                    if(!userInfo.IsStreetNameNull())
                    {
                        if(userInfo.StreetName.Length > 0)
                        {
                            address += userInfo.StreetName;
                        }
                    }
                }
            }
            else
            {
                if(!(userInfo.IsStreetNameNull()))
                {
                    if(userInfo.StreetName.Length > 0)
                    {
                        address += userInfo.StreetName;
                    }
                }
            }
            // Care-of and rural-route values are passed through MakeValidAddress before they are
            // appended, unlike the street parts.
            if(!userInfo.IsCareOfNull())
            {
                if(userInfo.CareOf.Length != 0)
                {
                    address += MakeValidAddress(userInfo.CareOf);
                }
            }
            if(!userInfo.IsRRNull())
            {
                if(userInfo.RR.Length != 0)
                {
                    address += MakeValidAddress(userInfo.RR);
                }
            }
            // Reports ADDRESS_INV_CHAR when a non-empty street number, street name or city starts
            // with an uppercase "P".
            if((!userInfo.IsStreetNumbNull() && (userInfo.StreetNumb.Length > 0 && userInfo.StreetNumb.StartsWith("P")) || (!userInfo.IsStreetNameNull() && (userInfo.StreetName.Length > 0 && userInfo.StreetName.StartsWith("P")) || (!userInfo.IsCityNull() && userInfo.City.Length > 0 && userInfo.City.StartsWith("P")))))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDRESS_INV_CHAR));
            }
            // The address, city and postal code rules run for the Netfile product, or when the
            // foreign-address country code is not exactly three characters long.
            if(TaxApplication.IsProductVersionNetfile || engMgr.GetString(engMgr.DataCache.ForeignAddress, engMgr.DataCache.ForeignAddress.CountryCodeColumn).Length != 3)
            {
                if(string.IsNullOrEmpty(address))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDRESS_INVALID));
                }
                if(string.IsNullOrEmpty(userInfo.City))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDRESS_CITY_ERROR));
                }
                // The else branch means at most one postal-code message is added. The province
                // match is tested only after the code is six characters long and passes
                // ValidPostalCode.
                if(string.IsNullOrEmpty(userInfo.PostalCode) || userInfo.PostalCode.Length != 6 || !ValidPostalCode(userInfo.PostalCode))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ADDRESS_CP_ERROR));
                }
                else
                {
                    if(!ValidPCForProv(userInfo.ProvTerr, userInfo.PostalCode))
                    {
                        int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.InvalidPCForProv));
                    }
                }
            }
            // Same null-or-not-"E"-or-"F" pattern as the foreign property check: only exactly "E"
            // or "F" passes.
            if(userInfo.IsLanguageNull() || !userInfo.Language.Equals("E") && !userInfo.Language.Equals("F"))
            {
                errors.Add(TaxEngineNLS.ErrorMessage(MSGID.Language_missing));
            }
            // Takes the year from the first four characters of the date of birth. A year after
            // 2021, or an age from UserAge above 120, adds AGE_ERROR.
            if(Convert.ToInt32(userInfo.DateOfBirth.Substring(0, 4)) > 2021 || UserAge() > 120)
            {
                int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.AGE_ERROR));
            }
            // When T1044_2 is filled in, it must match ResDec31 exactly, including case.
            if(GetString(userInfo, "T1044_2").Length != 0)
            {
                if(!GetString(userInfo, "T1044_2").Equals(userInfo.ResDec31))
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.ERROR_9));
                }
            }
        }        
        
        /// <summary>
        /// Checks the T183 row at rowId: whether an NOA value is present, whether the email rule is
        /// met and the signature date and time. It does nothing for the Netfile product or when
        /// skipT183 is true.
        /// </summary>
        private void CH(StringCollection errors, bool skipT183)
        {
            if(!TaxApplication.IsProductVersionNetfile && !skipT183)
            {
                TaxDataRep.T183Row t183 = (engMgr.DataCache.T183).Rows[rowId] as TaxDataRep.T183Row;
                if(t183.IsNOANull() || t183.NOA.Length == 0)
                {
                    int i = errors.Add(TaxEngineNLS.ErrorMessage(MSGID.NOAEmpty));
                }
                // A null NOA already added NOAEmpty above; this guard only keeps the email rule
                // from reading a null value.
                if(!t183.IsNOANull())
                {
                    if(t183.NOA.Equals("11"))
                    {
                        if(userInfo.IsEmailNull() || userInfo.Email.Length == 0)
                        {
                            errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T183Error));
                        }
                    }
                }
                string signDate = !t183.IsSnDate2Null() ? t183.SnDate2 : "";
                string signTime = !t183.IsSnTime2Null() ? t183.SnTime2 : "";
                bool invalidSignature = false;
                // First pass on lengths: a date must be empty or 8 characters long, and a time
                // must be empty or 6 characters long. A 7-character date fails here.
                if(signDate.Length != 0 && signDate.Length != 8 || signTime.Length != 0 && signTime.Length != 6)
                {
                    invalidSignature = true;
                }
                else
                {
                    // The date and time must both be present or both be absent. "20220301" with an
                    // empty time fails, while two empty values are accepted as no signature.
                    if(signDate.Length == 8 && signTime.Length != 6 || signDate.Length != 8 && signTime.Length == 6)
                    {
                        invalidSignature = true;
                    }
                    else
                    {
                        if(signDate.Length == 8)
                        {
                            if(signTime.Length == 6)
                            {
                                int year = - 1;
                                int month = - 1;
                                int day = - 1;
                                int hour = - 1;
                                int minute = - 1;
                                int second = 1;
                                // The date is yyyyMMdd and the time is HHmmss. A part that fails
                                // TryParse is set to 0, so a bad month or day fails the range test
                                // below.
                                bool yearParsed = int.TryParse(signDate.Substring(0, 4), out year);
                                bool monthParsed = int.TryParse(signDate.Substring(4, 2), out month);
                                bool dayParsed = int.TryParse(signDate.Substring(6, 2), out day);
                                bool hourParsed = int.TryParse(signTime.Substring(0, 2), out hour);
                                bool minuteParsed = int.TryParse(signTime.Substring(2, 2), out minute);
                                bool secondParsed = int.TryParse(signTime.Substring(4, 2), out second);
                                int filingYear = 2022;
                                // Rejects a year before 2022 and any part outside its range. Day
                                // 31 passes here for every month, so the DateTime constructor
                                // below must catch dates such as "20220231".
                                invalidSignature = year < filingYear || (year < 1 || (month < 1 || (month > 12 || (day < 1 || (day > 31 || (hour > 23 || (hour < 0 || (minute > 59 || (minute < 0 || (second > 59 || second < 0))))))))));
                                if(!invalidSignature)
                                {
                                    try
                                    {
                                        // A valid date still fails if it is later than the local
                                        // clock. An impossible date makes the constructor throw,
                                        // and the catch marks it invalid.
                                        invalidSignature = new DateTime(year, month, day, hour, minute, second) > DateTime.Now;
                                    }
                                    catch(Exception)
                                    {
                                        invalidSignature = true;
                                    }
                                }
                            }
                        }
                    }
                }
                if(invalidSignature)
                {
                    errors.Add(TaxEngineNLS.ErrorMessage(MSGID.T183ErrorSignature));
                }
            }
        }
        
        /// <summary>
        /// Default hook that returns an empty list for any form name; a derived processor can
        /// override it to supply its own form errors.
        /// </summary>
        protected virtual StringCollection GetProvincialFormErrors(string formName)
        {
            return new StringCollection();
        }
        /// <summary>
        /// Collects advisory prompts that warn without blocking the filing. Each rule adds at most
        /// one NetfilePrompt, and the ArrayList grows past its initial capacity of 6 as needed.
        /// </summary>
        public virtual ArrayList GetNetfilePrompts()
        {
            ArrayList prompts = new ArrayList(6);
            // The prompt is added only when S1_9_8 on F5036_9 is empty and the UserInfo NoSign
            // value is not "Y".
            if(GetString("F5036_9", "S1_9_8").Length == 0)
            {
                if(!GetString("UserInfo", "NoSign").Equals("Y"))
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.PrincialRestPrompt), "", "", 0, ""));
                }
            }
            if(Nzero(userNetIncome.Line207))
            {
                if(Zero(userNetIncome.Line206))
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.WARNING_1), "", "", 0, ""));
                }
            }
            if(NoIncome)
            {
                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.WARNING_2), "", "", 0, ""));
            }
            if(Nzero(GetT3Value("F124")))
            {
                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.T3Box24), "", "", 0, ""));
            }
            if(Nzero(userTaxResult.Line453))
            {
                if(GetInt("UserTaxResult", "L453A") == 0)
                {
                    if(!IsChecked(userTaxResult, "L453_full_time"))
                    {
                        // Unlike most prompts here, this one passes non-empty extra arguments:
                        // S1_F2_WS, L453_full_time and "N".
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line453Student), "S1_F2_WS", "L453_full_time", "N", ""));
                    }
                }
            }
            if(Nzero(GetValue("F5208_2", "F4")))
            {
                if(Zero(GetValue("F5010", "F4")))
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.ForeignPensionDeduc), "", "", 0, ""));
                }
            }
            // Narrower than the check above: it also needs a non-zero Line210 and a zero
            // FWS.L314_2. Both prompts can be added for the same return.
            if(Nzero(GetValue("F5208_2", "F4")))
            {
                if(Nzero(userNetIncome.Line210))
                {
                    if(Zero(GetValue("F5010", "F4")))
                    {
                        if(Zero(FWS.L314_2))
                        {
                            int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.ForeignPensionDeduc2), "", "", 0, ""));
                        }
                    }
                }
            }
            if(Nzero(userNetIncome.Line210))
            {
                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line210Prompt), "", "", 0, ""));
            }
            if(NzeroDol(GetValue("A5895", "F5319")))
            {
                prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.DisabilityClaimWarning357), "", "", 0, ""));
            }
            if(engMgr.IsLinkedReturns)
            {
                if(ZeroDol(userInfo.SpouceNetIncome))
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.LinkSpouceNetIncome), "", "", 0, ""));
                }
            }
            // A death date counts only when it is exactly 8 characters long. The spouse's date
            // counts only on a married return.
            bool taxpayerDeceased = !userInfo.IsDateOfDeathNull() && userInfo.DateOfDeath.Length == 8;
            bool spouseDeceased = IsMaried && !userInfo.IsSpouseDODNull() && userInfo.SpouseDOD.Length == 8;
            // Exactly one of three deceased prompts is chosen. The message that names the taxpayer
            // is used both when both died and when only the taxpayer died.
            if(taxpayerDeceased & spouseDeceased)
            {
                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage1(MSGID.TP_SP_DeceasedPromt, userInfo.FirstName + " " + userInfo.LastName), "", "", 0, ""));
            }
            else
            {
                if(taxpayerDeceased)
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage1(MSGID.TP_DeceasedPromt, userInfo.FirstName + " " + userInfo.LastName), "", "", 0, ""));
                }
                else
                {
                    if(spouseDeceased)
                    {
                        prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.SP_DeceasedPromt), "", "", 0, ""));
                    }
                }
            }
            if(IsMaried)
            {
                if(!engMgr.IsLinkedReturns)
                {
                    if((int)GetValue("A5895", "F2S4_2") == 1)
                    {
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line351IsNilPrompt), "", "", 0, ""));
                    }
                }
            }
            if(IsMaried)
            {
                if(!engMgr.IsLinkedReturns)
                {
                    // Quebec reads the F2S4_2_A field in place of F2S4_2. British Columbia never
                    // gets the Line5912 prompt, even when the value is 1.
                    int spouseAmountNil = (int)GetValue("F5228", "F2S4_2");
                    if(ProvSymbol.Equals("QC"))
                    {
                        spouseAmountNil = (int)GetValue("F5228", "F2S4_2_A");
                    }
                    if(spouseAmountNil == 1)
                    {
                        if(!ProvSymbol.Equals("BC"))
                        {
                            prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line5912IsNilPrompt), "", "", 0, ""));
                        }
                    }
                    if((int)GetValue("A5895", "FS2_9") == 1)
                    {
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.FS2_L361), "", "", 0, ""));
                    }
                }
            }
            string province = engMgr.ProvSymbol;
            // The T2043 balance is checked only for AB, BC, ON and QC, and only when the Clear
            // value starts with "N".
            if(province.Equals("AB") || (province.Equals("BC") || (province.Equals("ON") || province.Equals("QC"))))
            {
                TaxDataRep.T2043Row t2043 = (engMgr.DataCache.T2043).Rows[rowId] as TaxDataRep.T2043Row;
                if(!t2043.IsClearNull())
                {
                    if(t2043.Clear.StartsWith("N"))
                    {
                        double balance = 0;
                        foreach(DataRow row in engMgr.DataCache.T2043Att.Rows)
                        {
                            TaxDataRep.T2043AttRow attachment = row as TaxDataRep.T2043AttRow;
                            if(attachment != null)
                            {
                                // Only attachments with a non-null, non-zero SIN are used. Each
                                // one reads its T2042P2 row by its Seq value, so Seq must be a
                                // valid row index.
                                if(!attachment.IsSINNull())
                                {
                                    if(attachment.SIN != 0)
                                    {
                                        int seq = attachment.Seq;
                                        TaxDataRep.T2042P2Row part2 = (engMgr.DataCache.T2042P2).Rows[seq] as TaxDataRep.T2042P2Row;
                                        // The attachment's CHA columns are filled from T2042P2 and
                                        // added into the balance. CHA_1, CHA_2, CHA_3 and CHA_5
                                        // are then set back to 0, while CHA_4 keeps its value.
                                        attachment.CHA_1 = part2.L9898;
                                        attachment.CHA_2 = part2.L9937;
                                        attachment.CHA_3 = part2.L9938;
                                        attachment.CHA_5 = attachment.CHA_2 + attachment.CHA_3 + attachment.CHA_4;
                                        balance += Sub(attachment.CHA_1, attachment.CHA_5);
                                        attachment.CHA_1 = attachment.CHA_2 = attachment.CHA_3 = attachment.CHA_5 = 0.0;
                                    }
                                }
                            }
                        }
                        // The prompt is added once the summed balance across all used attachments
                        // reaches 25000 or more.
                        if(balance >= 25000)
                        {
                            int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.T2043_Promt), "", "", 0, ""));
                        }
                    }
                }
            }
            int age = UserAge();
            // Prompts that depend on age. The CPP election checks below run only from 65 up to but
            // not including 70, and only when Line114 is non-zero.
            if(age >= 65)
            {
                if(Zero(userIncome.Line113))
                {
                    int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.WARNING_4), "S2_F1_NET", "L379_inc", 1, ""));
                }
                if(age < 70)
                {
                    if(Nzero(userIncome.Line114))
                    {
                        bool hasPensionableT4 = false;
                        bool hasExcludedT4 = false;
                        bool selfEmployed = HasSelfEmployment;
                        DataTable t4Table = engMgr.FindTable("T4");
                        if(t4Table != null)
                        {
                            for(int index = 0; index < t4Table.Rows.Count; index++)
                            {
                                try
                                {
                                    TaxDataRep.T4Row t4 = t4Table.Rows[index] as TaxDataRep.T4Row;
                                    if(t4 != null)
                                    {
                                        // A T4 with a non-zero Line14 or Line26 is excluded when
                                        // its Line10 maps to BC, and counts as pensionable
                                        // otherwise. An exception on a row is caught, so the scan
                                        // moves on to the next row.
                                        if(!t4.IsLine14Null() && Nzero(t4.Line14) || (!t4.IsLine26Null() && Nzero(t4.Line26)))
                                        {
                                            if(!t4.IsLine10Null())
                                            {
                                                if(ProvicialSymbol(t4.Line10).Equals("BC"))
                                                {
                                                    hasExcludedT4 = true;
                                                    continue;
                                                }
                                            }
                                            hasPensionableT4 = true;
                                        }
                                    }
                                }
                                catch(Exception)
                                {
                                }
                            }
                        }
                        if(!ProvSymbol.Equals("BC"))
                        {
                            // Treated as an early election when L372T2_EarlyW is non-zero, or when
                            // it is zero and L372T2_LastW starts with "N".
                            int earlyElection = GetInt("L248", "L372T2_EarlyW");
                            if(earlyElection == 0)
                            {
                                if(GetString("L248", "L372T2_LastW").StartsWith("N"))
                                {
                                    earlyElection = 1;
                                }
                            }
                            string electionDate = GetString("L248", "L372_CPT30_A_DATE");
                            bool electionPromptAdded = false;
                            if(earlyElection != 0)
                            {
                                // Taken together, the two conditions add the election prompt for
                                // any filer who is not self-employed. A self-employed filer gets
                                // it only with at least one pensionable T4; excluded T4s alone are
                                // not enough.
                                if(!((hasExcludedT4 && !hasPensionableT4) & selfEmployed))
                                {
                                    if(!selfEmployed || (hasPensionableT4 || hasExcludedT4))
                                    {
                                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line372CPT30), "", "", 0, ""));
                                        electionPromptAdded = true;
                                    }
                                }
                            }
                            // Falls back to the last-year prompt only when the election prompt was
                            // not added. This case is reached when LastW starts with "N" but a
                            // self-employed filer has no pensionable T4.
                            if(!electionPromptAdded && GetString("L248", "L372T2_LastW").StartsWith("N"))
                            {
                                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line372LastYear), "", "", 0, ""));
                            }
                            // A pensionable T4 with an election date that is not 8 characters
                            // long, including an empty one, adds IncomeNoCPT30.
                            if(hasPensionableT4 && electionDate.Length != 8)
                            {
                                int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.IncomeNoCPT30), "", "", 0, ""));
                            }
                            if(selfEmployed)
                            {
                                // For self-employed filers, these two prompts cover only two
                                // cases: early election with a pensionable T4, and no election
                                // with no pensionable T4. The mixed cases add neither prompt.
                                if(earlyElection != 0 & hasPensionableT4)
                                {
                                    prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.EarlySelfEmplCPT30), "", "", 0, ""));
                                }
                                else
                                {
                                    if(earlyElection == 0 && !hasPensionableT4)
                                    {
                                        prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.SelfEmplNoCPT30), "", "", 0, ""));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if(ProvSymbol.Equals("ON"))
            {
                if(Nzero(P479.Line18))
                {
                    if(Zero(P479.Line19))
                    {
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.WARNING_17), "", "", 0, ""));
                    }
                }
                // This is the prompt-side twin of the Ontario WARNING_18 error in IH: it applies
                // when S is false. It uses the shorter NetfilePrompt constructor that takes
                // NetfilePromptInfoId.
                if(!S)
                {
                    if(Nzero(userIncome.Line145))
                    {
                        if(Nzero(userTaxResult.Line479))
                        {
                            if(GetString(P479, "L6022").Length == 0)
                            {
                                prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.WARNING_18), NetfilePrompt.NetfilePromptInfoId));
                            }
                        }
                    }
                }
            }
            if(ProvSymbol.Equals("ON"))
            {
                TaxDataRep.OnBenRow onBen = (engMgr.DataCache.OnBen).Rows[rowId] as TaxDataRep.OnBenRow;
                if(IsChecked(onBen, "L6118"))
                {
                    prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.ON_BN_L6119), "", "", 0, ""));
                }
            }
            double f124Value = GetMultiValue("S4", "F124");
            // A negative Line122 or Line126 adds the prompt only when the S4 F124 total is zero.
            if(userIncome.Line122 < 0 || userIncome.Line126 < 0)
            {
                if(Zero(f124Value))
                {
                    prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.Line5354Prompt), "", "", 0, ""));
                }
            }
            if(ProvSymbol.Equals("QC"))
            {
                double boxValue = engMgr.GetMultiValue("FN101STR", "I236");
                double limit = engMgr.GetMultiValue("FN223STR", "L607") + engMgr.GetMultiValue("FN223STR", "L601") + engMgr.GetMultiValue("FN223STR", "L603_A");
                // A zero limit skips the check. Otherwise I236 equal to or above the sum of L607,
                // L601 and L603_A adds the prompt.
                if(!Zero(limit))
                {
                    if(DblGtEq(boxValue, limit))
                    {
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.QC_BOX_RS_RO_X_VAL), "", "", 0, ""));
                    }
                }
            }
            if(ProvSymbol.Equals("NL"))
            {
                TaxDataRep.NL479Row nl479 = (engMgr.DataCache.NL479).Rows[rowId] as TaxDataRep.NL479Row;
                // On linked returns the prompt is added only when both spouses' NL479 Line5 values
                // are zero. The spouse row is read from the spouse engine at the same rowId.
                if(engMgr.IsLinkedReturns)
                {
                    TaxDataRep.NL479Row spouseNl479 = (engMgr.SpouseEngineMgr.DataCache.NL479).Rows[rowId] as TaxDataRep.NL479Row;
                    if(DblEqual(nl479.Line5, 0))
                    {
                        if(DblEqual(spouseNl479.Line5, 0))
                        {
                            int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.NL_ActivityCreditEmptyPrompt), "", "", 0, ""));
                        }
                    }
                }
                else
                {
                    if(DblEqual(nl479.Line5, 0))
                    {
                        int i = prompts.Add(new NetfilePrompt(TaxEngineNLS.ErrorMessage(MSGID.NL_ActivityCreditEmptyPrompt), "", "", 0, ""));
                    }
                }
            }
            return prompts;
        }
        /// <summary>
        /// Returns false by default; because it is virtual, a derived processor can override it to
        /// return its own value.
        /// </summary>
        public virtual bool CanClaimWITB
        {
            get
            {
                return false;
            }
        }
    }
}
