/*
 * Builds the T1135 foreign income verification statement as an XML string for electronic filing,
 * reading one row of the T1135 table and its attachment tables from engMgr.DataCache along with
 * the taxpayer fields in userInfo. The method fills a ForeignIncomeVerificationStatementType
 * object section by section: software and amendment flags, taxpayer identity and address, the
 * fixed 2021 taxation year, either the simplified or the detailed foreign property block, and
 * finally certification and preparer details. The AorB field, together with a simplified flag set
 * while filling the simplified block, decides which foreign property block is emitted. The object
 * is serialized to ISO-8859-1 XML and checked by ValidateT1135 only after it is fully built, and
 * any failure in that step surfaces as an Exception whose message starts with "GenXmlStr:".
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text;
namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Returns the serialized XML text and writes nothing to disk. It reads this.rowId,
        /// this.userInfo, this.Mailing and this.HasSelfEmployment, so those must be set before the
        /// call.
        /// </summary>
        public string GenT1135XMLNetFile()
        {
            // Rows[this.rowId] indexes by position, so rowId must be a valid row index or the
            // DataRowCollection indexer throws before anything is built. The cast assumes the rows
            // belong to the typed T1135 table.
            TaxDataRep.T1135Row T1135Row = (TaxDataRep.T1135Row)engMgr.DataCache.T1135.Rows[this.rowId];
            TaxFormLanguage language = TaxApplication.taxFormLanguage; 

            string softwareID = "YOUR_NETFILE_SOFTWARE_ID";
            if (S == true)
            {

                softwareID = "YOUR_NETFILE_SOFTWARE_ID";   // NetFile test SoftwareID
            }
            // This runs after the branch above, so for any product version other than TAX_ORIGINAL
            // the edition ID replaces whichever ID was chosen earlier.
            if (TaxApplication.ProductVersion != TaxApplication.TAX_ORIGINAL) softwareID = "YOUR_EDITION_SOFTWARE_ID";


            string tmpSIN = this.userInfo.SIN.ToString();
            // An 8-character SIN string that begins with 1 or 3 gets a leading zero, so 12345678
            // becomes "012345678". An 8-character value with any other first digit, or a string of
            // any other length, passes through unchanged.
            if (tmpSIN.Length == 8)
            {
                if (tmpSIN.StartsWith("1") || tmpSIN.StartsWith("3"))
                    tmpSIN = "0" + tmpSIN;
            }



            string softwareRevisionDate = System.DateTime.Now.ToString("yyyyMMdd");
            string certificationDate = System.DateTime.Now.ToString(TaxApplication.XMLDateFormat);


            ZenleRex.TaxEngine2021.T1135XML.ForeignIncomeVerificationStatementType submission = new ZenleRex.TaxEngine2021.T1135XML.ForeignIncomeVerificationStatementType();

            submission.SoftwareID = softwareID;
            // The revision date sent is this fixed string. The Specified flag set next is what
            // makes the serializer emit the element.
            submission.SoftwareRevisionDate = "2020-10-19";
            submission.SoftwareRevisionDateSpecified = true;
            // Only an amend value of exactly "2" marks the return as amended ("1"); a null amend
            // or any other value sends "0". The indicator is flagged as specified in both cases,
            // so the element always appears.
            if (!T1135Row.IsamendNull() && T1135Row.amend.Equals("2"))
            {
                submission.AmendedReturnIndicator = "1";
                submission.AmendedReturnIndicatorSpecified = true;
            }
            else
            {
                submission.AmendedReturnIndicator = "0";
                submission.AmendedReturnIndicatorSpecified = true;
            }

            //  Taxpayer Identification Information
            //  ====================================
            submission.TaxpayerIdentification = new ZenleRex.TaxEngine2021.T1135XML.TaxpayerIdentificationType();
            // The individual taxpayer object is attached to the submission before its fields are
            // filled, so later assignments through individualTaxPayer land in the submission.
            ZenleRex.TaxEngine2021.T1135XML.IndividualTaxpayerType individualTaxPayer = new ZenleRex.TaxEngine2021.T1135XML.IndividualTaxpayerType();
            submission.TaxpayerIdentification.Item = individualTaxPayer;

            individualTaxPayer.TaxpayerName = new ZenleRex.TaxEngine2021.T1135XML.CompleteIndividualNameType1();

            individualTaxPayer.TaxpayerName.GivenName = new ZenleRex.TaxEngine2021.T1135XML.GivenName2();
            // The given name carries the initial after a space when there is one, so FirstName
            // "Ann" with Initial "B" becomes "Ann B". A null or empty Initial leaves FirstName as
            // is. The same firstName value is reused later for the certifier name.
            string firstName = this.userInfo.FirstName;
            if (!this.userInfo.IsInitialNull())
                if (this.userInfo.Initial.Length > 0)
                    firstName += " " + this.userInfo.Initial;
            individualTaxPayer.TaxpayerName.GivenName.Value = firstName;

            individualTaxPayer.TaxpayerName.FamilyName = new ZenleRex.TaxEngine2021.T1135XML.FamilyName2();
            individualTaxPayer.TaxpayerName.FamilyName.Value = this.userInfo.LastName;

            individualTaxPayer.SocialInsuranceNumber = tmpSIN;

            // Item1 is chosen when HasSelfEmployment is true or the spouse flag is exactly "1". A
            // null spouse flag counts as not self-employed and gives Item2. Either way the code is
            // marked as specified.
            if (this.HasSelfEmployment ||
                (!this.userInfo.IsSpouseSelfEmployedNull() && this.userInfo.SpouseSelfEmployed.Equals("1")))
            {
                individualTaxPayer.IndividualSelfEmploymentCode = ZenleRex.TaxEngine2021.T1135XML.IndividualSelfEmploymentCode.Item1;
            }
            else
            {
                individualTaxPayer.IndividualSelfEmploymentCode = ZenleRex.TaxEngine2021.T1135XML.IndividualSelfEmploymentCode.Item2;
            }
            individualTaxPayer.IndividualSelfEmploymentCodeSpecified = true;

            //  Taxpayer Primary Address Information
            //  =====================================
            submission.TaxpayerAddress = new ZenleRex.TaxEngine2021.T1135XML.TaxpayerAddressType();

            submission.TaxpayerAddress.AddressStreetText = new ZenleRex.TaxEngine2021.T1135XML.AddressStreetText1();
            // The street text comes from the Mailing member. Postal code, province and city are
            // copied from userInfo without reformatting, and the country is always "CAN".
            submission.TaxpayerAddress.AddressStreetText.Value = this.Mailing;
            submission.TaxpayerAddress.GlobalPostalZipCode = this.userInfo.PostalCode;
            submission.TaxpayerAddress.GlobalProvinceTerritoryStateCode = this.userInfo.ProvTerr;

            submission.TaxpayerAddress.AddressMunicipalityName = new ZenleRex.TaxEngine2021.T1135XML.AddressMunicipalityName1();
            submission.TaxpayerAddress.AddressMunicipalityName.Value = this.userInfo.City;
            submission.TaxpayerAddress.CountryCode = "CAN";
            // Taxation Year Information
            // =======================
            submission.TaxationYearData = new ZenleRex.TaxEngine2021.T1135XML.TaxationYearDataType();
            // The taxation year is fixed to the 2021 calendar year, whatever the row data says.
            submission.TaxationYearData.TaxationYearStartDate = "2021-01-01";
            submission.TaxationYearData.TaxationYearEndDate = "2021-12-31";

            // Foreign Property Identification Information
            // ========================================================================
            bool simplified = false;
            // The simplified block is attempted only when AorB is exactly "A". It sets simplified
            // to true if at least one country code is kept or either total amount passes Nzero. If
            // neither happens, the detailed block below runs and replaces the
            // ForeignPropertyIdentification assigned here.
            if (!T1135Row.IsAorBNull())
            {
                if (T1135Row.AorB.Equals("A"))
                {
                    // The simplified data object is wired into the submission through the cost
                    // category one wrapper before it is filled, so the later assignments still
                    // reach the submission.
                    ZenleRex.TaxEngine2021.T1135XML.ForeignPropertySimplifiedDataType foreignPropertyDetailedData = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertySimplifiedDataType();
                    ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryOneType ForeignPropertyCostCategory = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryOneType();
                    ForeignPropertyCostCategory.Item = foreignPropertyDetailedData;

                    submission.ForeignPropertyIdentification = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyIdentificationType();
                    submission.ForeignPropertyIdentification.Item = ForeignPropertyCostCategory;

                    // In this counting pass, a country code counts only when it is non-null and
                    // exactly three characters long. The array is sized from this count, so it has
                    // no empty slots.
                    int i = 0;
                    if (!T1135Row.IsCnt1Null()) if (T1135Row.Cnt1.Length == 3) i++;
                    if (!T1135Row.IsCnt2Null()) if (T1135Row.Cnt2.Length == 3) i++;
                    if (!T1135Row.IsCnt3Null()) if (T1135Row.Cnt3.Length == 3) i++;

                    if (i > 0) simplified = true;
                    foreignPropertyDetailedData.ForeignPropertyCountryCodes = new string[i];
                    // i is reset so the same variable serves as the write index for the filling
                    // pass.
                    i = 0;
                    // The filling pass uses the same conditions in the same order, so entries are
                    // packed to the front. For example, Cnt1 "USA", Cnt2 null and Cnt3 "GBR" give
                    // a count of 2, and Cnt3 lands at index 1. Cnt3 does not advance i because it
                    // is the last write.
                    if (!T1135Row.IsCnt1Null()) if (T1135Row.Cnt1.Length == 3) foreignPropertyDetailedData.ForeignPropertyCountryCodes[i++] = T1135Row.Cnt1;
                    if (!T1135Row.IsCnt2Null()) if (T1135Row.Cnt2.Length == 3) foreignPropertyDetailedData.ForeignPropertyCountryCodes[i++] = T1135Row.Cnt2;
                    if (!T1135Row.IsCnt3Null()) if (T1135Row.Cnt3.Length == 3) foreignPropertyDetailedData.ForeignPropertyCountryCodes[i] = T1135Row.Cnt3;
                    // Each indicator below is set only when its source field is non-null: a value
                    // starting with "Y" maps to "1" and anything else to "0". A null field leaves
                    // the element out because its Specified flag stays false.
                    foreignPropertyDetailedData.ForeignPropertyIndicator = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyIndicatorType();

                    if (!T1135Row.IsA1Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.ForeignFundsIndicator = T1135Row.A1.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.ForeignFundsIndicatorSpecified = true;
                    }
                    if (!T1135Row.IsA2Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentCorporationShareIndicator = T1135Row.A2.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentCorporationShareIndicatorSpecified = true;
                    }
                    if (!T1135Row.IsA3Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentIndebtednessIndicator = T1135Row.A3.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentIndebtednessIndicatorSpecified = true;
                    }

                    if (!T1135Row.IsA4Null())
                    {
                        // A4 differs from the other indicators: it is emitted only when its value
                        // starts with "Y". A non-null value that does not start with "Y" leaves
                        // the trust interest indicator unset and unspecified.
                        if (T1135Row.A4.StartsWith("Y"))
                        {
                            foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentTrustInterestIndicator = "1";
                            foreignPropertyDetailedData.ForeignPropertyIndicator.NonResidentTrustInterestIndicatorSpecified = true;
                        }
                    }
                    if (!T1135Row.IsA5Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.OtherForeignPropertyIndicator = T1135Row.A5.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.OtherForeignPropertyIndicatorSpecified = true;
                    }
                    if (!T1135Row.IsA6Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.ForeignRealPropertyIndicator = T1135Row.A6.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.ForeignRealPropertyIndicatorSpecified = true;
                    }
                    if (!T1135Row.IsA7Null())
                    {
                        foreignPropertyDetailedData.ForeignPropertyIndicator.CanadianHeldForeignPropertyIndicator = T1135Row.A7.StartsWith("Y") ? "1" : "0";
                        foreignPropertyDetailedData.ForeignPropertyIndicator.CanadianHeldForeignPropertyIndicatorSpecified = true;
                    }
                    // The gain/loss and income totals are written as rounded integer strings only
                    // when Nzero accepts the amount. Either one alone is enough to keep the
                    // simplified form, even with no country codes.
                    if (Nzero(T1135Row.GorP))
                    {
                        foreignPropertyDetailedData.AllForeignPropertyDispositionGainLossAmount = RoundToIntegerString(T1135Row.GorP);
                        simplified = true;
                    }
                    if (Nzero(T1135Row.Revenu))
                    {
                        foreignPropertyDetailedData.AllForeignPropertyIncomeAmount = RoundToIntegerString(T1135Row.Revenu);
                        simplified = true;
                    }
                }
            }
            // This block is reached when AorB is not "A", or when it is "A" but the simplified
            // block found no country code and no amount accepted by Nzero. The detailed data
            // object is shared by all seven category sections below, and each section is attached
            // only when its record count is positive.
            if (!simplified)  // Detailed 
            {
                ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyDetailedDataType foreignPropertyDetailedData = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyDetailedDataType();


                // With AorB "A", the detailed data goes into the cost category one wrapper through
                // its Item property. Any other AorB value, including null, uses the cost category
                // two wrapper through its ForeignPropertyDetailedData property. In both cases the
                // submission gets a fresh ForeignPropertyIdentification.
                if (!T1135Row.IsAorBNull() && T1135Row.AorB.Equals("A"))   // detailed cost categories
                {
                    ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryOneType ForeignPropertyCostCategory = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryOneType();
                    ForeignPropertyCostCategory.Item = foreignPropertyDetailedData;

                    submission.ForeignPropertyIdentification = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyIdentificationType();
                    submission.ForeignPropertyIdentification.Item = ForeignPropertyCostCategory;
                }
                else  // detailed combined category
                {
                    ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryTwoType ForeignPropertyCostCategory = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyCostCategoryTwoType();

                    ForeignPropertyCostCategory.ForeignPropertyDetailedData = foreignPropertyDetailedData;

                    submission.ForeignPropertyIdentification = new ZenleRex.TaxEngine2021.T1135XML.ForeignPropertyIdentificationType();
                    submission.ForeignPropertyIdentification.Item = ForeignPropertyCostCategory;
                }



                //      Foreign Funds Information
                //    =================================================
                bool chk = IsChecked(engMgr.DataCache.T1135, "CheckBox1");
                // The two WI results are added to give the length of the record array, and chk,
                // read from CheckBox1 on the T1135 table, is passed to both calls. If the sum is
                // zero or less, the whole foreign funds section is omitted.
                int c = WI(T1135Row, "L1Type", chk, 5) + WI(T1135Row.L1Att, engMgr.DataCache.T1135_AT1, chk, 3);
                if (c > 0)
                {
                    foreignPropertyDetailedData.ForeignFunds = new ZenleRex.TaxEngine2021.T1135XML.ForeignFundsType();
                    // The section totals come from the stored L1_4_5 and L1_5_5 fields, not from
                    // summing the records written below.
                    foreignPropertyDetailedData.ForeignFunds.ForeignFundsTotalHeldYearEndAmount = RoundToIntegerString(T1135Row.L1_4_5);
                    foreignPropertyDetailedData.ForeignFunds.ForeignFundsTotalIncomeAmount = RoundToIntegerString(T1135Row.L1_5_5);
                    // The array has exactly c slots, so the entries written below must number at
                    // most c or the indexed assignment throws IndexOutOfRangeException. Any slot
                    // that is not written stays null.
                    foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord = new ZenleRex.TaxEngine2021.T1135XML.ForeignFundsRecordType[c];

                    int i = 0;

                    // Inline entries 1 to 4 are tested in order and packed from index 0, each
                    // added when HasAmountAndEntry or HasCheckedEntry accepts it. If only entries
                    // 2 and 4 pass, they fill slots 0 and 1.
                    if (HasAmountAndEntry("L1Type", 1) || HasCheckedEntry("L1Type", "1"))
                        foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord[i++] = EI(T1135Row, "1");
                    if (HasAmountAndEntry("L1Type", 2) || HasCheckedEntry("L1Type", "2"))
                        foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord[i++] = EI(T1135Row, "2");
                    if (HasAmountAndEntry("L1Type", 3) || HasCheckedEntry("L1Type", "3"))
                        foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord[i++] = EI(T1135Row, "3");
                    if (HasAmountAndEntry("L1Type", 4) || HasCheckedEntry("L1Type", "4"))
                        foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord[i++] = EI(T1135Row, "4");

                    // Attachment rows are appended only when L1Att is 1, after the inline entries
                    // and in table order. Rows whose Gen is null or not 1 are skipped.
                    if (T1135Row.L1Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT1Row AT1Row in engMgr.DataCache.T1135_AT1.Rows)
                        {
                            if (!AT1Row.IsGenNull())
                                if (AT1Row.Gen == 1)
                                    foreignPropertyDetailedData.ForeignFunds.ForeignFundsRecord[i++] = EI(AT1Row);

                        }
                    }
                }

                //      Non-resident Corporation shares
                //    ===================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox2");
                // Non-resident corporation shares use the same sizing and filling scheme as the
                // foreign funds section, driven by CheckBox2, the L2 fields and the T1135_AT2
                // table. This category adds a disposition gain/loss total taken from L2_6_5.
                c = WI(T1135Row, "L2Type", chk, 6) + WI(T1135Row.L2Att, engMgr.DataCache.T1135_AT2, chk, 4);
                if (c > 0)
                {
                    foreignPropertyDetailedData.NonResidentCorporationShare = new ZenleRex.TaxEngine2021.T1135XML.NonResidentCorporationShareType();
                    foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareTotalYearEndCostAmount = RoundToIntegerString(T1135Row.L2_4_5);
                    foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareTotalIncomeAmount = RoundToIntegerString(T1135Row.L2_5_5);
                    foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L2_6_5);
                    // Again there are c slots: inline entries 1 to 4 come first through GI with
                    // the entry number, followed by qualifying T1135_AT2 rows through GI on the
                    // row.
                    foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord = new ZenleRex.TaxEngine2021.T1135XML.NonResidentCorporationShareRecordType[c];

                    int i = 0;

                    if (HasAmountAndEntry("L2Type", 1) || HasCheckedEntry("L2Type", "1"))
                        foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord[i++] = GI(T1135Row, "1");
                    if (HasAmountAndEntry("L2Type", 2) || HasCheckedEntry("L2Type", "2"))
                        foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord[i++] = GI(T1135Row, "2");
                    if (HasAmountAndEntry("L2Type", 3) || HasCheckedEntry("L2Type", "3"))
                        foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord[i++] = GI(T1135Row, "3");
                    if (HasAmountAndEntry("L2Type", 4) || HasCheckedEntry("L2Type", "4"))
                        foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord[i++] = GI(T1135Row, "4");
                    if (T1135Row.L2Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT2Row AT2Row in engMgr.DataCache.T1135_AT2.Rows)
                        {
                            if (!AT2Row.IsGenNull())
                            {
                                if (AT2Row.Gen == 1)
                                    foreignPropertyDetailedData.NonResidentCorporationShare.NonResidentCorporationShareRecord[i++] = GI(AT2Row);
                            }
                        }
                    }
                }

                // Non-resident Indebtedness 
                //  =======================================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox3");
                // Non-resident indebtedness follows the same pattern with CheckBox3, the L3 fields
                // and T1135_AT3, and FI builds each record.
                c = WI(T1135Row, "L3Type", chk, 6) + WI(T1135Row.L3Att, engMgr.DataCache.T1135_AT3, chk, 4);
                if (c > 0)
                {
                    foreignPropertyDetailedData.NonResidentIndebtedness = new ZenleRex.TaxEngine2021.T1135XML.NonResidentIndebtednessType();
                    // The cost, income and gain/loss totals come from L3_4_5, L3_5_5 and L3_6_5.
                    foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessTotalYearEndCostAmount = RoundToIntegerString(T1135Row.L3_4_5);
                    foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessTotalIncomeAmount = RoundToIntegerString(T1135Row.L3_5_5);
                    foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L3_6_5);
                    foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord = new ZenleRex.TaxEngine2021.T1135XML.NonResidentIndebtednessRecordType[c];
                    int i = 0;
                    if (HasAmountAndEntry("L3Type", 1) || HasCheckedEntry("L3Type", "1"))
                        foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord[i++] = FI(T1135Row, "1");
                    if (HasAmountAndEntry("L3Type", 2) || HasCheckedEntry("L3Type", "2"))
                        foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord[i++] = FI(T1135Row, "2");
                    if (HasAmountAndEntry("L3Type", 3) || HasCheckedEntry("L3Type", "3"))
                        foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord[i++] = FI(T1135Row, "3");
                    if (HasAmountAndEntry("L3Type", 4) || HasCheckedEntry("L3Type", "4"))
                        foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord[i++] = FI(T1135Row, "4");
                    // As in the other sections, attachment rows contribute only when L3Att is
                    // exactly 1 and the row's Gen is non-null and equal to 1.
                    if (T1135Row.L3Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT3Row AT3Row in engMgr.DataCache.T1135_AT3.Rows)
                        {
                            if (!AT3Row.IsGenNull())
                                if (AT3Row.Gen == 1)
                                    foreignPropertyDetailedData.NonResidentIndebtedness.NonResidentIndebtednessRecord[i++] = FI(AT3Row);
                        }
                    }
                }

                //  Non-resident Trust Interest 
                //  ==============================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox4");
                // Trust interest uses CheckBox4, the L4 fields and T1135_AT4, and QI builds each
                // record.
                c = WI(T1135Row, "L4Type", chk, 7) + WI(T1135Row.L4Att, engMgr.DataCache.T1135_AT4, chk, 5);
                if (c > 0)
                {
                    foreignPropertyDetailedData.NonResidentTrustInterest = new ZenleRex.TaxEngine2021.T1135XML.NonResidentTrustInterestType();
                    // This section carries four totals: year-end cost from L4_4_5, income received
                    // from L4_5_5, capital received from L4_6_5 and gain/loss from L4_7_5.
                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestTotalYearEndCostAmount = RoundToIntegerString(T1135Row.L4_4_5);
                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestTotalIncomeReceivedAmount = RoundToIntegerString(T1135Row.L4_5_5);
                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestTotalCapitalReceivedAmount = RoundToIntegerString(T1135Row.L4_6_5);
                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L4_7_5);
                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord = new ZenleRex.TaxEngine2021.T1135XML.NonResidentTrustInterestRecordType[c];
                    int i = 0;

                    if (HasAmountAndEntry("L4Type", 1) || HasCheckedEntry("L4Type", "1"))
                        foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord[i++] = QI(T1135Row, "1");
                    if (HasAmountAndEntry("L4Type", 2) || HasCheckedEntry("L4Type", "2"))
                        foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord[i++] = QI(T1135Row, "2");
                    if (HasAmountAndEntry("L4Type", 3) || HasCheckedEntry("L4Type", "3"))
                        foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord[i++] = QI(T1135Row, "3");
                    if (HasAmountAndEntry("L4Type", 4) || HasCheckedEntry("L4Type", "4"))
                        foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord[i++] = QI(T1135Row, "4");

                    if (T1135Row.L4Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT4Row AT4Row in engMgr.DataCache.T1135_AT4.Rows)
                        {
                            if (!AT4Row.IsGenNull())
                            {
                                if (AT4Row.Gen == 1)
                                    foreignPropertyDetailedData.NonResidentTrustInterest.NonResidentTrustInterestRecord[i++] = QI(AT4Row);
                            }
                        }
                    }
                }


                //  Foreign Real Property
                //  =================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox5");
                // Foreign real property uses CheckBox5, the L5 fields and T1135_AT5, and UI builds
                // each record.
                c = WI(T1135Row, "L5Type", chk, 6) + WI(T1135Row.L5Att, engMgr.DataCache.T1135_AT5, chk, 4);
                if (c > 0)
                {
                    foreignPropertyDetailedData.ForeignRealProperty = new ZenleRex.TaxEngine2021.T1135XML.ForeignRealPropertyType();
                    foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyTotalYearEndCostAmount = RoundToIntegerString(T1135Row.L5_4_5);
                    foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyTotalIncomeAmount = RoundToIntegerString(T1135Row.L5_5_5);
                    foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L5_6_5);
                    foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord = new ZenleRex.TaxEngine2021.T1135XML.ForeignRealPropertyRecordType[c];
                    int i = 0;

                    if (HasAmountAndEntry("L5Type", 1) || HasCheckedEntry("L5Type", "1"))
                        foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord[i++] = UI(T1135Row, "1");
                    if (HasAmountAndEntry("L5Type", 2) || HasCheckedEntry("L5Type", "2"))
                        foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord[i++] = UI(T1135Row, "2");
                    if (HasAmountAndEntry("L5Type", 3) || HasCheckedEntry("L5Type", "3"))
                        foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord[i++] = UI(T1135Row, "3");
                    if (HasAmountAndEntry("L5Type", 4) || HasCheckedEntry("L5Type", "4"))
                        foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord[i++] = UI(T1135Row, "4");

                    if (T1135Row.L5Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT5Row AT5Row in engMgr.DataCache.T1135_AT5.Rows)
                        {
                            if (!AT5Row.IsGenNull())
                            {
                                if (AT5Row.Gen == 1)
                                    foreignPropertyDetailedData.ForeignRealProperty.ForeignRealPropertyRecord[i++] = UI(AT5Row);
                            }
                        }
                    }
                }

                //   Other Foreign Property
                // =================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox6");
                // Other foreign property uses CheckBox6, the L6 fields and T1135_AT6, and AI
                // builds each record.
                c = WI(T1135Row, "L6Type", chk, 6) + WI(T1135Row.L6Att, engMgr.DataCache.T1135_AT6, chk, 4);
                if (c > 0)
                {
                    foreignPropertyDetailedData.OtherForeignProperty = new ZenleRex.TaxEngine2021.T1135XML.OtherForeignPropertyType();
                    foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyTotalYearEndCostAmount = RoundToIntegerString(T1135Row.L6_4_5);
                    foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyTotalIncomeAmount = RoundToIntegerString(T1135Row.L6_5_5);
                    foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L6_6_5);
                    foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord = new ZenleRex.TaxEngine2021.T1135XML.OtherForeignPropertyRecordType[c];
                    int i = 0;

                    if (HasAmountAndEntry("L6Type", 1) || HasCheckedEntry("L6Type", "1"))
                        foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord[i++] = AI(T1135Row, "1");
                    if (HasAmountAndEntry("L6Type", 2) || HasCheckedEntry("L6Type", "2"))
                        foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord[i++] = AI(T1135Row, "2");
                    if (HasAmountAndEntry("L6Type", 3) || HasCheckedEntry("L6Type", "3"))
                        foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord[i++] = AI(T1135Row, "3");
                    if (HasAmountAndEntry("L6Type", 4) || HasCheckedEntry("L6Type", "4"))
                        foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord[i++] = AI(T1135Row, "4");

                    if (T1135Row.L6Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT6Row AT6Row in engMgr.DataCache.T1135_AT6.Rows)
                        {
                            if (!AT6Row.IsGenNull())
                                if (AT6Row.Gen == 1)
                                    foreignPropertyDetailedData.OtherForeignProperty.OtherForeignPropertyRecord[i++] = AI(AT6Row);
                        }
                    }
                }


                //   Canadian Held Foreign Property
                // ==================================================
                chk = IsChecked(engMgr.DataCache.T1135, "CheckBox7");
                // Canadian-held foreign property uses CheckBox7, the L7 fields and T1135_AT7, and
                // XI builds each record.
                c = WI(T1135Row, "L7Type", chk, 6) + WI(T1135Row.L7Att, engMgr.DataCache.T1135_AT7, chk, 4);
                if (c > 0)
                {
                    foreignPropertyDetailedData.CanadianHeldForeignProperty = new ZenleRex.TaxEngine2021.T1135XML.CanadianHeldForeignPropertyType();
                    // In this section the first total is a year-end fair market value taken from
                    // L7_4_5, where the other sections send a year-end cost.
                    foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyTotalYearEndFairMarketValueAmount = RoundToIntegerString(T1135Row.L7_4_5);
                    foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyTotalIncomeAmount = RoundToIntegerString(T1135Row.L7_5_5);
                    foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyTotalDispositionGainLossAmount = RoundToIntegerString(T1135Row.L7_6_5);
                    foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord = new ZenleRex.TaxEngine2021.T1135XML.CanadianHeldForeignPropertyRecordType[c];
                    int i = 0;

                    if (HasAmountAndEntry("L7Type", 1) || HasCheckedEntry("L7Type", "1"))
                        foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord[i++] = XI(T1135Row, "1");
                    if (HasAmountAndEntry("L7Type", 2) || HasCheckedEntry("L7Type", "2"))
                        foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord[i++] = XI(T1135Row, "2");
                    if (HasAmountAndEntry("L7Type", 3) || HasCheckedEntry("L7Type", "3"))
                        foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord[i++] = XI(T1135Row, "3");
                    if (HasAmountAndEntry("L7Type", 4) || HasCheckedEntry("L7Type", "4"))
                        foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord[i++] = XI(T1135Row, "4");

                    if (T1135Row.L7Att == 1)
                    {
                        foreach (TaxDataRep.T1135_AT7Row AT7Row in engMgr.DataCache.T1135_AT7.Rows)
                        {
                            if (!AT7Row.IsGenNull())
                                if (AT7Row.Gen == 1)
                                    foreignPropertyDetailedData.CanadianHeldForeignProperty.CanadianHeldForeignPropertyRecord[i++] = XI(AT7Row);
                        }
                    }
                }

            }

            // The certification block is always created. Its date is set only when c_date is
            // non-null and exactly 8 characters long, with ToXmlDate doing the conversion.
            submission.CertificationDetail = new ZenleRex.TaxEngine2021.T1135XML.CertificationDetailType();
            if (!T1135Row.Isc_dateNull())
                if (T1135Row.c_date.Length == 8)
                {
                    submission.CertificationDetail.CertificationDate = ToXmlDate(T1135Row.c_date);
                    submission.CertificationDetail.CertificationDateSpecified = true;
                }
            // The certifier is always the taxpayer, named with LastName and the firstName built
            // earlier, including any initial.
            submission.CertificationDetail.CertifierName = new ZenleRex.TaxEngine2021.T1135XML.CertifierNameType();
            submission.CertificationDetail.CertifierName.TaxpayerName = new ZenleRex.TaxEngine2021.T1135XML.CompleteIndividualNameType1();
            submission.CertificationDetail.CertifierName.TaxpayerName.FamilyName = new ZenleRex.TaxEngine2021.T1135XML.FamilyName2();
            submission.CertificationDetail.CertifierName.TaxpayerName.FamilyName.Value = this.userInfo.LastName;
            submission.CertificationDetail.CertifierName.TaxpayerName.GivenName = new ZenleRex.TaxEngine2021.T1135XML.GivenName2();
            submission.CertificationDetail.CertifierName.TaxpayerName.GivenName.Value = firstName;

            // A preparer name is sent only when c_name is non-null and non-empty.
            if (!T1135Row.Isc_nameNull())
                if (T1135Row.c_name.Length > 0)
                {
                    submission.CertificationDetail.PreparerName = new ZenleRex.TaxEngine2021.T1135XML.NameDescription();
                    submission.CertificationDetail.PreparerName.Value = T1135Row.c_name;
                }
            // The certifier phone comes from c_tel2. Parentheses, hyphens, plus signs and spaces
            // are removed, and if at least 10 characters remain, hyphens are inserted after the
            // third and sixth of them. For example, "(416) 555-0199" becomes "4165550199" and then
            // "416-555-0199". A shorter result leaves the certifier phone unset.
            if (!T1135Row.Isc_tel2Null())
                if (T1135Row.c_tel2.Length > 0)
                {

                    string tel = T1135Row.c_tel2;
                    tel = tel.Replace("(", "");
                    tel = tel.Replace(")", "");
                    tel = tel.Replace("-", "");
                    tel = tel.Replace("+", "");
                    tel = tel.Replace(" ", "");

                    if (tel.Length >= 10)
                    {
                        // The insert at position 7 counts the hyphen added by the previous insert,
                        // which is why the second position is 7 rather than 6.
                        tel = tel.Insert(3, "-");
                        tel = tel.Insert(7, "-");
                        submission.CertificationDetail.CertifierPhoneNumber = tel;
                    }


                }

            // The preparer address joins c_addr1 and c_addr2 with a space, and any line that is
            // null or empty is skipped. If only c_addr2 "Suite 5" is present, the result is "
            // Suite 5" with the leading space kept.
            string addr = "";
            if (!T1135Row.Isc_addr1Null())
                if (T1135Row.c_addr1.Length > 0)
                {
                    addr += T1135Row.c_addr1;
                }
            if (!T1135Row.Isc_addr2Null())
                if (T1135Row.c_addr2.Length > 0)
                {
                    addr += " " + T1135Row.c_addr2;
                }

            // The address block, and the postal code with it, is emitted only when at least one
            // address line was present, so a postal code alone is never sent.
            if (addr.Length > 0)
            {
                submission.CertificationDetail.PreparerAddress = new ZenleRex.TaxEngine2021.T1135XML.PreparerAddressType();
                submission.CertificationDetail.PreparerAddress.GlobalAddress = new ZenleRex.TaxEngine2021.T1135XML.NameDescription();
                submission.CertificationDetail.PreparerAddress.GlobalAddress.Value = addr;
                if (!T1135Row.Isc_pcNull())
                    if (T1135Row.c_pc.Length > 0)
                    {
                        // Spaces are removed from the postal code, so "A1A 1A1" is sent as
                        // "A1A1A1". A value made only of spaces ends up empty and is not sent.
                        string postalCode = T1135Row.c_pc;
                        postalCode = postalCode.Replace(" ", "");
                        if (postalCode.Length > 0)
                            submission.CertificationDetail.PreparerAddress.GlobalPostalZipCode = postalCode;
                    }

            }

            // The preparer phone from c_tel has the same characters removed as the certifier phone
            // but is sent without hyphens, so "(416) 555-0199" becomes "4165550199". Fewer than 10
            // remaining characters leave it unset.
            if (!T1135Row.Isc_telNull())
                if (T1135Row.c_tel.Length > 0)
                {
                    string tel = T1135Row.c_tel;
                    tel = tel.Replace("(", "");
                    tel = tel.Replace(")", "");
                    tel = tel.Replace("-", "");
                    tel = tel.Replace("+", "");
                    tel = tel.Replace(" ", "");
                    if (tel.Length >= 10)
                    {
                        submission.CertificationDetail.PreparerPhoneNumber = tel;
                    }

                }




                      //  Generate the XML instance that can be transfered. 
            //  This step needs to be done after all the info is ready in the submission object
            string xmlstr;
            try
            {
                // The encoding name reaches SerializeObject through Encoding.GetEncoding, which
                // throws for an unknown name. That error is caught below like any other.
                string xmlEncoding = "ISO-8859-1";
                 xmlstr = this.SerializeObject(submission, Encoding.GetEncoding(xmlEncoding));

                // Validation runs on a document parsed from the serialized string, so the string
                // is returned only if both XmlDoc and ValidateT1135 complete without throwing.
                ValidateT1135(XmlDoc(xmlstr));
                return xmlstr;
            }
            catch (Exception e)
            {
                // Any failure in serialization, parsing or validation is rethrown as a plain
                // Exception whose message is "GenXmlStr:" followed by the original message. The
                // original exception is not passed on as the inner exception.
                throw new Exception("GenXmlStr:" + e.Message);
            }
        }
    }
}
