/*
 * Builds the XML text of an individual tax return from the engine's cached data tables and returns
 * it after serializing and validating it. GenXmlNetfile fills a T1ReturnType object in a fixed
 * order: software identity, auto-fill and multi-year flags, taxpayer identity, address, residence
 * and spouse data, related-program data and bankruptcy or deceased data. It then collects generic
 * return lines in an ArrayList, fills the SelectedFinancialData array, copies the collected lines
 * into ReturnLine and serializes the whole object. It reads class state shared across the partial
 * class, such as userInfo, Netfile, userIncome, rowId and engMgr.DataCache. The support-field set
 * must be reset and refilled from the federal and provincial support tables before the spouse
 * flags and support lines are computed.
 */
#region "Imports"
using System.Collections;
using System.Linq;
using System.Text;
using System;
using System.Data;
using System.Xml.Serialization;
using ZenleRex.TaxEngine2021.CRAXML;

#endregion

namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>
        /// Returns the serialized return as a string. IsAmendment picks the "TB" software-ID
        /// resources instead of the "TO" ones and sets the amended-return indicator.
        /// netfileProgress may be null; each progress step is guarded by a null check. Exceptions
        /// from SerializeObjectCRA or Validate are rethrown as a plain Exception whose message is
        /// the NetfileEfileDuringXmlSerializeError resource followed by the original message.
        /// Exceptions raised earlier, while the object is being built, are not wrapped and reach
        /// the caller unchanged.
        /// </summary>
        private string GenXmlNetfile(bool IsAmendment, NetfileProgress netfileProgress)
        {
            InitSnapShot();
            TaxFormLanguage taxFormLanguage = TaxApplication.taxFormLanguage;
            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                // Rows[0] throws IndexOutOfRangeException when the EfileInfo table has no rows, so
                // an Efile build needs at least one row in that table.
                var efileInfoRow = ((DataTable)engMgr.DataCache.EfileInfo).Rows[0];
            }

            // The support-field set is cleared first and then filled from both tables.
            // GenIfSupportField below and the two SetSupportFieldDataRowToSplitXML calls depend on
            // this state, so these three calls must stay ahead of them. The two tables are kept in
            // locals because they are passed again further down.
            ResetSupportFieldSet();

            //get support field from SUP table
            DataTable tableFedSup = GetFedNetFileTable();
            DataTable tableProvSup = GetProvNetFileTable();

            SetSupportFieldForTable(tableFedSup);
            SetSupportFieldForTable(tableProvSup);

            // Every part of the return is attached to this one object, and it is serialized as a
            // whole at the end.
            var returnEntity = new ZenleRex.TaxEngine2021.CRAXML.T1ReturnType();

            // The SIN is taken as text with trailing spaces removed. Only its length and first
            // digit are checked here; its digits are not validated.
            string socialInsuranceNo = userInfo.SIN.ToString().TrimEnd();
            //NOT import to prepend zeros Feb 13, 2009. Without these check for too small numbers will fail
            if (socialInsuranceNo.Length == 8)
            {
                // An 8-character number starting with "1" or "2" gets a leading zero to reach 9
                // characters, e.g. "12345678" becomes "012345678". An 8-character value starting
                // with any other digit, and values of any other length, pass through unchanged.
                if (socialInsuranceNo.StartsWith("1") || socialInsuranceNo.StartsWith("2"))
                {
                    socialInsuranceNo = "0" + socialInsuranceNo;
                }
            }

            //These should be filled in by Netfile server
            string assessmentDate = DateTime.Now.ToString("yyyy-MM-dd");
            string assessmentTime = DateTime.Now.ToString("hh:mm:ss");
            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                string irsNumber = TaxApplication.eFilerNumber;
            }

            // This default covers every platform the switch below does not list. Each listed
            // platform swaps in its own pair of resources, and IsAmendment chooses between the TB
            // and TO member of the pair in every case.
            string appInfoTo = IsAmendment ? TaxProcessorStringResource.NetfileEfileTransferApplicationTB : TaxProcessorStringResource.NetfileEfileTransferApplicationTO;
            #region "Set Platform"
            switch (TaxApplication.CurrentPlatform)
            {
                case Platform.Mac:
                    appInfoTo = IsAmendment ? TaxProcessorStringResource.NetfileEfileTransferMacApplicationTB : TaxProcessorStringResource.NetfileEfileTransferMacApplicationTO;
                    break;
                case Platform.Efile:
                    appInfoTo = IsAmendment ? TaxProcessorStringResource.NetfileEfileTransferEfileApplicationTB : TaxProcessorStringResource.NetfileEfileTransferEfileApplicationTO;
                    break;
                case Platform.iOS:
                    appInfoTo = IsAmendment ? TaxProcessorStringResource.NetfileEfileTransferIosApplicationTB : TaxProcessorStringResource.NetfileEfileTransferIosApplicationTO;
                    break;
                case Platform.Android:
                    appInfoTo = IsAmendment ? TaxProcessorStringResource.NetfileEfileTransferAndroidApplicationTB : TaxProcessorStringResource.NetfileEfileTransferAndroidApplicationTO;
                    break;
            }
            #endregion

            returnEntity.SoftwareID = appInfoTo;
            // The revision date goes through the same ToXmlDate conversion as the taxpayer's
            // dates.
            returnEntity.SoftwareRevisionDate = ToXmlDate(TaxEngineRevisionDate);

            if (IsAmendment)
            {
                // XmlSerializer writes a value-type member only when its matching "Specified"
                // property is true. Each indicator in this method is therefore set together with
                // its Specified flag, and leaving the flag false keeps the element out of the
                // output.
                returnEntity.AmendedTaxReturnIndicator = TaxProcessorStringResource.TaxInformationYes;
                returnEntity.AmendedTaxReturnIndicatorSpecified = true;
            }

            // AutoFillData is always created. The indicator is Yes with a request date only when
            // AFRdt is non-null and exactly 8 characters long. A null value or any other length
            // gives "0" and no request date.
            returnEntity.AutoFillData = new AutoFillDataType();

            if (Netfile.IsAFRdtNull() == false)
            {
                if (Netfile.AFRdt.Length == 8)
                {
                    returnEntity.AutoFillData.AutoFillReturnIndicator = TaxProcessorStringResource.TaxInformationYes;
                    returnEntity.AutoFillData.AutoFillRequestDateSpecified = true;
                    returnEntity.AutoFillData.AutoFillRequestDate = ToXmlDate(Netfile.AFRdt);

                }
                else
                {
                    returnEntity.AutoFillData.AutoFillReturnIndicator = "0";
                }
            }
            else
            {
                returnEntity.AutoFillData.AutoFillReturnIndicator = "0";
            }

            //Multi year
            if (Netfile.IsMYtaxNull() == false)
            {
                // Any value that starts with "Y" counts as yes. A null, empty or other value
                // leaves the indicator unset, so no element is written.
                if (Netfile.MYtax.StartsWith("Y"))
                {
                    returnEntity.MultipleTaxYearReturnIndicator = TaxProcessorStringResource.TaxInformationYes;
                    returnEntity.MultipleTaxYearReturnIndicatorSpecified = true;
                }
            }

            var taxpayerData = new ZenleRex.TaxEngine2021.CRAXML.TaxpayerDataType();
            returnEntity.TaxpayerData = taxpayerData;

            taxpayerData.TaxpayerBasicData = new IndividualBasicDataType();
            // The birth date is passed to ToXmlDate as stored, without a length check, unlike the
            // other dates in this method.
            taxpayerData.TaxpayerBasicData.TaxpayerBirthDate = ToXmlDate(userInfo.DateOfBirth);
            taxpayerData.TaxpayerBasicData.TaxpayerMaritalStatusCode = GetMarChartStatus_V1;
            taxpayerData.TaxpayerBasicData.TaxpayerSocialInsuranceNumber = socialInsuranceNo;
            //only set it to 1 if mode on eapply (Oct 31, 2003)
            if (UseWebLogic)
            {
                // SelfEmployedSpouseDeadlineIndicator is 1 only when UseWebLogic is true,
                // SpouseSelfEmployed is non-null and it equals the Yes resource exactly. Every
                // other path, including a null value or UseWebLogic being false, sets 0.
                if (!userInfo.IsSpouseSelfEmployedNull())
                {
                    if (userInfo.SpouseSelfEmployed.Equals(TaxProcessorStringResource.TaxInformationYes))
                    {
                        taxpayerData.TaxpayerBasicData.SelfEmployedSpouseDeadlineIndicator = 1;
                    }
                    else
                    {
                        taxpayerData.TaxpayerBasicData.SelfEmployedSpouseDeadlineIndicator = 0;
                    }
                }
                else
                {
                    taxpayerData.TaxpayerBasicData.SelfEmployedSpouseDeadlineIndicator = 0;
                }
            }
            else
            {
                taxpayerData.TaxpayerBasicData.SelfEmployedSpouseDeadlineIndicator = 0;
            }
            // The tax year comes from the CurrentTaxYear resource rather than from the user's
            // data.
            taxpayerData.TaxpayerBasicData.TaxYear = TaxProcessorStringResource.CurrentTaxYear;

            taxpayerData.TaxpayerContactData = new IndividualContactDataType();
            // Only an exact match with the English resource gives English. Any other value gives
            // French, including an empty one.
            taxpayerData.TaxpayerContactData.CorrespondenceLanguageCode = userInfo.Language.Equals(TaxProcessorStringResource.TaxInformationEng) ? ZenleRex.TaxEngine2021.CRAXML.CorrespondenceLanguageCode.English : ZenleRex.TaxEngine2021.CRAXML.CorrespondenceLanguageCode.French;

            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                // The name-change flag is sent only in the Efile product and only for a value
                // starting with "Y". Otherwise its Specified flag stays false.
                if (GetString(engMgr.DataCache.UserInfo, engMgr.DataCache.UserInfo.NameChangedColumn).StartsWith("Y"))
                {
                    taxpayerData.TaxpayerContactData.NameChangeIndicator = ZenleRex.TaxEngine2021.CRAXML.NameChangeIndicator.Item2;
                    taxpayerData.TaxpayerContactData.NameChangeIndicatorSpecified = true;
                }
            }

            // This instance is kept only when the foreign-address branch fills it. In every other
            // case it is replaced with a new MailingAddressType inside the domestic branch.
            taxpayerData.TaxpayerContactData.TaxpayerMailingAddress = new CRAXML.MailingAddressType();
            bool foreignAddressSet = false;
            //Foreign address
            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                // The foreign branch runs only in the Efile product and only when the country code
                // read through engMgr is exactly 3 characters. The address row is then read from
                // the ForeignAddress table at rowId. Each optional part is copied only if it is
                // non-null and passes its own length test: a state of exactly 2 characters, a
                // non-empty ZIP code, and an extension only when a ZIP code was set.
                if (engMgr.GetString(engMgr.DataCache.ForeignAddress, engMgr.DataCache.ForeignAddress.CountryCodeColumn).Length == 3)
                {
                    var frgnAddress = (((DataTable)engMgr.DataCache.ForeignAddress).Rows[rowId] as TaxDataRep.ForeignAddressRow);
                    var foreignAddr = new ZenleRex.TaxEngine2021.CRAXML.NonCanadianMailingAddressType();

                    // Item1 is used only when Indicator is non-null and equals the Yes resource. A
                    // null or any other value gives Item2.
                    taxpayerData.TaxpayerContactData.CanadianResidentForeignAddressIndicator = (!frgnAddress.IsIndicatorNull() && frgnAddress.Indicator.Equals(TaxProcessorStringResource.TaxInformationYes)) ? CanadianResidentForeignAddressIndicator.Item1 : CanadianResidentForeignAddressIndicator.Item2;
                    taxpayerData.TaxpayerContactData.CanadianResidentForeignAddressIndicatorSpecified = true;

                    foreignAddr.AddressStreetText = new AddressStreetText();
                    foreignAddr.AddressStreetText.Value = frgnAddress.StName;

                    if (!frgnAddress.IsStateNull())
                    {
                        if (frgnAddress.State.Length == 2)
                        {
                            foreignAddr.StateCode = frgnAddress.State;
                        }
                    }
                    if (!frgnAddress.IsZipCodeNull())
                    {
                        if (frgnAddress.ZipCode.Length > 0)
                        {
                            foreignAddr.USZipCode = new USZipCodeType();
                            foreignAddr.USZipCode.ZipCode = frgnAddress.ZipCode;
                            if (!frgnAddress.IsZipCodeExtNull())
                            {
                                if (frgnAddress.ZipCodeExt.Length > 0)
                                {
                                    foreignAddr.USZipCode.ZipCodeExtension = frgnAddress.ZipCodeExt;
                                }
                            }
                        }
                    }
                    if (!frgnAddress.IsCityNull())
                    {
                        if (frgnAddress.City.Length > 0)
                        {
                            foreignAddr.GlobalAddressMunicipalityName = new GlobalAddressMunicipalityName();
                            foreignAddr.GlobalAddressMunicipalityName.Value = frgnAddress.City;
                        }
                    }

                    // The country code is checked again on the row itself, so it is written only
                    // when the row's value is also exactly 3 characters.
                    if (!frgnAddress.IsCountryCodeNull())
                    {
                        if (frgnAddress.CountryCode.Length == 3)
                        {
                            foreignAddr.CountryCode = frgnAddress.CountryCode;
                        }
                    }
                    taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.Item = foreignAddr;

                    // This flag keeps the domestic branch below from replacing the foreign
                    // address.
                    foreignAddressSet = true;
                }
            }

            if (!foreignAddressSet)
            {
                //Care of info
                string careofStr = "";
                if (!userInfo.IsCareOfNull())
                {
                    if (userInfo.CareOf.Length > 0)
                    {
                        // The care-of line is cut to 26 characters. It is passed through
                        // MakeValidAddress again when assigned, so the text can be shorter than
                        // 26 characters.
                        careofStr = MakeValidAddress(userInfo.CareOf, 26);
                    }
                }

                taxpayerData.TaxpayerContactData.TaxpayerMailingAddress = new MailingAddressType();
                // When there is no usable care-of text, careofStr stays empty and no care-of
                // element is created.
                if (careofStr.Length != 0)
                {
                    taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.AddressCareOfLineText = new AddressCareOfLineText();
                    taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.AddressCareOfLineText.Value = MakeValidAddress(careofStr);
                }

                var adr = new CanadianMailingAddressType();
                adr.AddressMunicipalityName = new AddressMunicipalityName();
                // The city is limited to 50 characters by MakeValidAddress. The postal code and
                // the Mailing street text are copied without any length check, and the province
                // code comes from XmlProvCode applied to ProvTerr.
                adr.AddressMunicipalityName.Value = MakeValidAddress(userInfo.City, 50);
                adr.AddressPostalCode = userInfo.PostalCode;
                adr.AddressStreetText = new AddressStreetText();
                adr.AddressProvinceCode = XmlProvCode(userInfo.ProvTerr);
                adr.AddressStreetText.Value = Mailing;

                taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.Item = adr;
            }

            // The name objects are always created, but their values are filled only in the Efile
            // product, so other versions send empty name elements.
            taxpayerData.TaxpayerContactData.TaxpayerName = new CompleteIndividualNameType();
            taxpayerData.TaxpayerContactData.TaxpayerName.FamilyName = new FamilyName1();
            taxpayerData.TaxpayerContactData.TaxpayerName.GivenName = new GivenName1();

            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                //Family name just the family name goes here
                taxpayerData.TaxpayerContactData.TaxpayerName.FamilyName.Value = userInfo.LastName;
                //Given name
                taxpayerData.TaxpayerContactData.TaxpayerName.GivenName.Value = userInfo.FirstName + ((!userInfo.IsInitialNull() && userInfo.Initial.Length > 0) ? " " + userInfo.Initial : "");
            }

            // This step must come after the address branches, because it writes into whichever
            // TaxpayerMailingAddress is now attached. A value starting with "Y" gives Yes and an
            // exact match with the No resource gives No. A null or any other value leaves the
            // indicator unset.
            if (!userInfo.IsAdrChNull())
            {
                if (userInfo.AdrCh.StartsWith("Y"))
                {
                    taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.HomeAddressSameAsMailingAddressIndicator = TaxProcessorStringResource.TaxInformationYes;
                }
                else if (userInfo.AdrCh.Equals(TaxProcessorStringResource.TaxInformationNo))
                {
                    taxpayerData.TaxpayerContactData.TaxpayerMailingAddress.HomeAddressSameAsMailingAddressIndicator = TaxProcessorStringResource.TaxInformationNo;
                }
            }

            taxpayerData.TaxpayerResidenceData = new IndividualResidenceDataType();

            // abrl holds three states: "0" means no answer, or the Yes or No resource. It is
            // filled from the FirstNation field only for the four provinces listed. For every
            // other province it stays "0", and the whole residence-indicator block below is
            // skipped.
            string abrl = "0";
            string firstNatFlag = TaxProcessorStringResource.TaxInformationNo;
            if (ProvSymbol.Equals(TaxProcessorStringResource.PROV_QC) || ProvSymbol.Equals(TaxProcessorStringResource.PROV_NT) ||
                ProvSymbol.Equals(TaxProcessorStringResource.PROV_YT) || ProvSymbol.Equals(TaxProcessorStringResource.PROV_AB))
            {
                firstNatFlag = GetString("T1Land", "FirstNation");
                if (firstNatFlag.StartsWith("Y"))
                {
                    abrl = TaxProcessorStringResource.TaxInformationYes;
                }
                else if (firstNatFlag.Equals(TaxProcessorStringResource.TaxInformationNo))
                {
                    abrl = TaxProcessorStringResource.TaxInformationNo;
                }
            }

            if (abrl.Equals("0") == false)
            {
                // Each province fills different elements. NT sets only the aboriginal-land
                // indicator. YT and AB set that indicator and then a first-nation indicator from
                // FNSettle. QC sets the Tlicho indicator, then a Deline indicator from FNSettle,
                // then a first-nation indicator from IndianAct.
                if (ProvSymbol.Equals(TaxProcessorStringResource.PROV_NT))
                {
                    taxpayerData.TaxpayerResidenceData.AboriginalLandResidenceIndicator = abrl.Equals(TaxProcessorStringResource.TaxInformationYes) ? ZenleRex.TaxEngine2021.CRAXML.AboriginalLandResidenceIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.AboriginalLandResidenceIndicator.Item2;
                    taxpayerData.TaxpayerResidenceData.AboriginalLandResidenceIndicatorSpecified = true;
                }
                else if (ProvSymbol.Equals(TaxProcessorStringResource.PROV_YT) || ProvSymbol.Equals(TaxProcessorStringResource.PROV_AB))
                {
                    taxpayerData.TaxpayerResidenceData.AboriginalLandResidenceIndicator = abrl.Equals(TaxProcessorStringResource.TaxInformationYes) ? ZenleRex.TaxEngine2021.CRAXML.AboriginalLandResidenceIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.AboriginalLandResidenceIndicator.Item2;
                    taxpayerData.TaxpayerResidenceData.AboriginalLandResidenceIndicatorSpecified = true;

                    firstNatFlag = GetString("T1Land", "FNSettle");
                    // abrl is reset to "0" before each new field is read. Without the reset, an
                    // unanswered FNSettle would inherit the FirstNation answer and emit an element
                    // the user never filled in.
                    abrl = "0";
                    if (firstNatFlag.StartsWith("Y"))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationYes;
                    }
                    else if (firstNatFlag.Equals(TaxProcessorStringResource.TaxInformationNo))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationNo;
                    }
                    if (abrl.Equals("0") == false)
                    {
                        taxpayerData.TaxpayerResidenceData.FirstNationIdentificationIndicator = abrl.Equals(TaxProcessorStringResource.TaxInformationYes) ? ZenleRex.TaxEngine2021.CRAXML.FirstNationIdentificationIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.FirstNationIdentificationIndicator.Item2;
                        taxpayerData.TaxpayerResidenceData.FirstNationIdentificationIndicatorSpecified = true;
                    }
                }
                else if (ProvSymbol.Equals(TaxProcessorStringResource.PROV_QC))
                {
                    taxpayerData.TaxpayerResidenceData.TlichoLandResidenceIndicator = abrl.Equals(TaxProcessorStringResource.TaxInformationYes) ? ZenleRex.TaxEngine2021.CRAXML.TlichoLandResidenceIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.TlichoLandResidenceIndicator.Item2;
                    taxpayerData.TaxpayerResidenceData.TlichoLandResidenceIndicatorSpecified = true;

                    firstNatFlag = GetString("T1Land", "FNSettle");
                    abrl = "0";
                    if (firstNatFlag.StartsWith("Y"))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationYes;
                    }
                    else if (firstNatFlag.Equals(TaxProcessorStringResource.TaxInformationNo))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationNo;
                    }
                    if (abrl.Equals("0") == false)
                    {
                        taxpayerData.TaxpayerResidenceData.DelineLandResidenceIndicator = abrl.Equals(TaxProcessorStringResource.TaxInformationYes) ? ZenleRex.TaxEngine2021.CRAXML.DelineLandResidenceIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.DelineLandResidenceIndicator.Item2;
                        taxpayerData.TaxpayerResidenceData.DelineLandResidenceIndicatorSpecified = true;
                    }

                    // IndianAct is read with the same three-state test. Its result writes
                    // FirstNationIdentificationIndicator, the same member the YT/AB branch sets
                    // from FNSettle.
                    abrl = "0";
                    var indianAct = GetString("T1Land", "IndianAct");
                    if (indianAct.StartsWith("Y"))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationYes;
                    }
                    else if (indianAct.Equals(TaxProcessorStringResource.TaxInformationNo))
                    {
                        abrl = TaxProcessorStringResource.TaxInformationNo;
                    }
                    if (abrl.Equals("0") == false)
                    {
                        taxpayerData.TaxpayerResidenceData.FirstNationIdentificationIndicator = (abrl.Equals(TaxProcessorStringResource.TaxInformationYes)) ? ZenleRex.TaxEngine2021.CRAXML.FirstNationIdentificationIndicator.Item1 : ZenleRex.TaxEngine2021.CRAXML.FirstNationIdentificationIndicator.Item2;
                        taxpayerData.TaxpayerResidenceData.FirstNationIdentificationIndicatorSpecified = true;
                    }
                }
            }

            // The current province is written only when the mapped symbol is exactly 2 characters
            // after trimming. Any other length leaves the element and its Specified flag unset.
            var provSrt = ProvicialSymbol(GetString(userInfo, "Prov")).Trim();

            if (provSrt.Length == 2)
            {
                taxpayerData.TaxpayerResidenceData.TaxpayerCurrentResidenceProvinceCode = XmlProvCode(provSrt);
                taxpayerData.TaxpayerResidenceData.TaxpayerCurrentResidenceProvinceCodeSpecified = true;
            }

            provSrt = ProvicialSymbol(GetString(userInfo, "YearEndProv")).Trim();
            // The year-end province is assigned whatever XmlProvCode returns for the trimmed
            // symbol, with no length check.
            taxpayerData.TaxpayerResidenceData.TaxpayerYearEndResidenceProvinceCode = XmlProvCode(provSrt);

            string telno = GetString(userInfo, "HmTel");            //Home phone no
            // HmTel is used only if it is exactly 10 characters. Otherwise NtHmTel is tried, and
            // when neither has 10 characters no telephone element is created.
            if (telno.Length != 10)
            {
                telno = GetString(userInfo, "NtHmTel");
            }

            if (telno.Length == 10)
            {
                taxpayerData.TaxpayerContactData.TaxpayerHomeTelephoneNumber = new NorthAmericanTelephoneNumberType();
                // The first 3 characters become the area code and the remaining 7 the local
                // number, e.g. "1234567890" gives "123" and "4567890".
                taxpayerData.TaxpayerContactData.TaxpayerHomeTelephoneNumber.TelephoneAreaCode = (telno.Substring(0, 3));
                taxpayerData.TaxpayerContactData.TaxpayerHomeTelephoneNumber.TelephoneLocalNumber = (telno.Substring(3));
            }

            var emailAddress = GetString(userInfo, "Mail");
            if (emailAddress.Length > 4)
            {
                taxpayerData.TaxpayerContactData.TaxpayerEmailAddress = emailAddress;
            }

            string indianBand;
            if (ProvSymbol.Equals(TaxProcessorStringResource.PROV_YT))
            {
                // The settlement number is read only for YT and only when it is exactly 5
                // characters. Specified is set first and switched back to false in the default
                // case, so a 5-character code missing from the list sends no element.
                indianBand = (GetString(userInfo, "FNSettle"));
                if (indianBand.Length == 5)
                {
                    taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumberSpecified = true;
                    switch (indianBand)
                    {
                        case "11001":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11001;
                            break;
                        case "11002":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11002;
                            break;
                        case "11003":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11003;
                            break;
                        case "11004":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11004;
                            break;
                        case "11006":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11006;
                            break;
                        case "11007":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11007;
                            break;
                        case "11009":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11009;
                            break;
                        case "11010":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11010;
                            break;
                        case "11011":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11011;
                            break;
                        case "11012":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11012;
                            break;
                        case "11013":
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumber = YukonFirstNationsSettlementNumber.Item11013;
                            break;
                        default:
                            taxpayerData.TaxpayerResidenceData.YukonFirstNationsSettlementNumberSpecified = false;
                            break;
                    }
                }
            }

            if (!userInfo.IsMovDtNull())
            {
                // The move date is sent only when it is non-null and exactly 8 characters long.
                if (userInfo.MovDt.Length == 8)
                {
                    taxpayerData.TaxpayerResidenceData.ProvinceOfResidenceEffectiveDate = ToXmlDate(userInfo.MovDt);
                    taxpayerData.TaxpayerResidenceData.ProvinceOfResidenceEffectiveDateSpecified = true;
                }
            }
            if (!userInfo.IsEntryDateNull())
            {
                if (userInfo.EntryDate.Length == 4)
                {
                    // The 4-character EntryDate is appended to the CurrentTaxYear resource, and
                    // the combined string is what ToXmlDate receives. Any other length sends no
                    // entry date.
                    taxpayerData.TaxpayerResidenceData.ImmigrantEntryDate = ToXmlDate(TaxProcessorStringResource.CurrentTaxYear + userInfo.EntryDate);
                    taxpayerData.TaxpayerResidenceData.ImmigrantEntryDateSpecified = true;
                }
            }

            //Spouse data
            bool FNetSpouseNIR = false;
            bool FNetSpouseUcc = false;
            // FNetSpouseNIR can be true only when L5522 is 1 and either support field 5522 or
            // 55220 is in the set filled above. FNetSpouseUcc can be true only when L5773 is 1 and
            // support field 57730 is in that set. Both flags stay false in every other case.
            if (Netfile.L5522 == 1)
            {
                FNetSpouseNIR = GenIfSupportField(5522) || GenIfSupportField(55220);
            }
            if (Netfile.L5773 == 1)
            {
                FNetSpouseUcc = GenIfSupportField(57730);
            }

            // Spouse data is created for the Com or Mar statuses, for Div when ColHs starts with
            // "Y", or when either support flag forced it. When none of these holds,
            // TaxpayerSpouseData stays null and no spouse element is written.
            if (userInfo.MaritalStatus.Equals(TaxProcessorStringResource.TaxInformationCom) || userInfo.MaritalStatus.Equals(TaxProcessorStringResource.TaxInformationMar) ||
                (userInfo.MaritalStatus.Equals(TaxProcessorStringResource.TaxInformationDiv) && GetString(Netfile, "ColHs").StartsWith("Y")) ||
                FNetSpouseNIR || FNetSpouseUcc)
            {
                taxpayerData.TaxpayerSpouseData = new IndividualSpouseDataType();
                //PIF_SIN_Spouse
                string spouseSocialInsuranceNo = Convert.ToString(userInfo.SpouseSIN);
                if (spouseSocialInsuranceNo.Length == 8)
                {
                    if (spouseSocialInsuranceNo.StartsWith("1") || spouseSocialInsuranceNo.StartsWith("2"))
                    {
                        spouseSocialInsuranceNo = "0" + spouseSocialInsuranceNo;
                    }
                }
                if (spouseSocialInsuranceNo.Length != 9)
                {
                    spouseSocialInsuranceNo = TaxProcessorStringResource.IndividualNumber1;
                }
                taxpayerData.TaxpayerSpouseData.SpouseSocialInsuranceNumber = spouseSocialInsuranceNo;

                //Added for Netfile, all captial and 4 char max
                string spouceNameStr = MakeValidName(GetString(userInfo, "SpouseName"));
                // An empty cleaned name sends no given-name element. A name longer than 4
                // characters is cut to its first 4, and a shorter one is padded with spaces to 4,
                // e.g. "JO" becomes "JO  ".
                if (spouceNameStr.Length > 0)
                {
                    if (spouceNameStr.Length > 4)
                    {
                        spouceNameStr = spouceNameStr.Substring(0, 4);
                    }
                    else if (spouceNameStr.Length == 0)
                    {
                        spouceNameStr = " ";
                    }
                    else
                    {
                        spouceNameStr = spouceNameStr.PadRight(4, ' ');
                    }

                    taxpayerData.TaxpayerSpouseData.SpouseGivenName = new SpouseGivenName();
                    taxpayerData.TaxpayerSpouseData.SpouseGivenName.Value = spouceNameStr;
                }

                // Spouse amounts are cast to int, which drops cents. They are sent only when they
                // are non-zero and when either L5773 is not 1 or the matching support flag is set.
                if ((int)userInfo.SpouceNetIncome != 0)
                {
                    if (Netfile.L5773 != 1 || FNetSpouseNIR)
                    {
                        taxpayerData.TaxpayerSpouseData.SpouseNetIncomeAmount = Convert.ToString((int)userInfo.SpouceNetIncome);
                    }
                }
                // The int cast truncates toward zero, so an amount such as 0.75 or -0.5 counts as
                // zero and is not sent. The benefit and repayment amounts both use the UCC support
                // flag rather than the net-income one.
                if ((int)userInfo.SpouceUCCB != 0)
                {
                    if (Netfile.L5773 != 1 || FNetSpouseUcc)
                    {
                        taxpayerData.TaxpayerSpouseData.SpouseUniversalChildCareBenefitAmount = Convert.ToString((int)userInfo.SpouceUCCB);
                    }
                }
                if ((int)userInfo.SpouceUCCR != 0)
                {
                    if (Netfile.L5773 != 1 || FNetSpouseUcc)
                    {
                        taxpayerData.TaxpayerSpouseData.SpouseUniversalChildCareRepaymentAmount = Convert.ToString((int)userInfo.SpouceUCCR);
                    }
                }
            }

            // RelatedProgramData is always created. The citizenship indicator is Item1 when
            // ResidOnCanada equals the IndividualNumber5 resource and Item2 when it equals
            // IndividualNumber6. Any other value leaves it unset.
            returnEntity.RelatedProgramData = new CRAXML.RelatedProgramDataType();
            if (GetString(userInfo, "ResidOnCanada").Equals(TaxProcessorStringResource.IndividualNumber5))
            {
                returnEntity.RelatedProgramData.CanadianCitizenshipIndicator = CanadianCitizenshipIndicator.Item1;
            }
            else if (GetString(userInfo, "ResidOnCanada").Equals(TaxProcessorStringResource.IndividualNumber6))
            {
                returnEntity.RelatedProgramData.CanadianCitizenshipIndicator = CanadianCitizenshipIndicator.Item2;
            }

            // The Indian Act indicator is always present. It holds the Yes resource when IndAct is
            // non-null and starts with "Y", and "0" otherwise.
            returnEntity.RelatedProgramData.IncomeTaxExemptIndianActIndicator = !Netfile.IsIndActNull() && Netfile.IndAct.StartsWith("Y") ? TaxProcessorStringResource.TaxInformationYes : "0";

            // Specified is set before the value is decided and is switched off only when
            // EntElectCd matches neither the No nor the Yes resource.
            returnEntity.RelatedProgramData.ElectionsCanadaAuthorizationIndicatorSpecified = true;

            if (GetString(userInfo, "EntElectCd").Equals(TaxProcessorStringResource.TaxInformationNo))
            {
                returnEntity.RelatedProgramData.ElectionsCanadaAuthorizationIndicator = ElectionsCanadaAuthorizationIndicator.Item02;
            }
            else if (GetString(userInfo, "EntElectCd").Equals(TaxProcessorStringResource.TaxInformationYes))
            {
                returnEntity.RelatedProgramData.ElectionsCanadaAuthorizationIndicator = ElectionsCanadaAuthorizationIndicator.Item01;
            }
            else
            {
                returnEntity.RelatedProgramData.ElectionsCanadaAuthorizationIndicatorSpecified = false;
            }

            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                //Bankruptcy
                if (engMgr.IsBankrupt)
                {
                    returnEntity.BankruptcyData = new CRAXML.BankruptcyDataType();
                    returnEntity.BankruptcyData.BankruptcyIndicator = TaxProcessorStringResource.TaxInformationYes;

                    returnEntity.BankruptcyData.PostBankruptcyNetIncomeAmount = Convert.ToString((int)userInfo.PostBankruptInc);
                    // When BkruptAdj truncates to 0, the adjusted amount carries the Yes resource
                    // text instead of a number. Otherwise it is the truncated integer, e.g.
                    // 1500.80 gives "1500".
                    returnEntity.BankruptcyData.PostBankruptcyAdjustedNetIncomeAmount = ((int)userIncome.BkruptAdj == 0) ? TaxProcessorStringResource.TaxInformationYes : Convert.ToString((int)userIncome.BkruptAdj);
                }
                else if (engMgr.IsDead)
                {
                    returnEntity.DeceasedData = new CRAXML.DeceasedDataType();
                    returnEntity.DeceasedData.DeceasedIndicator = TaxProcessorStringResource.TaxInformationYes;
                    returnEntity.DeceasedData.DeathDateSpecified = true;
                    // The death date defaults to a fixed resource value. It is replaced only when
                    // DateOfDeath is non-null and exactly 8 characters long.
                    string deathDate = TaxProcessorStringResource.IndividualNumber2005010101;
                    if ((!userInfo.IsDateOfDeathNull()) && userInfo.DateOfDeath.Length == 8)
                    {
                        deathDate = userInfo.DateOfDeath;
                    }
                    returnEntity.DeceasedData.DeathDate = ToXmlDate(deathDate);
                    if (!Netfile.IsDeadTaxtIndNull())
                    {
                        if (Netfile.DeadTaxtInd.StartsWith("Y"))
                        {
                            returnEntity.DeceasedData.ElectionToTaxDeceasedBeneficiaryIndicator = TaxProcessorStringResource.TaxInformationYes;
                            returnEntity.DeceasedData.ElectionToTaxDeceasedBeneficiaryIndicatorSpecified = true;
                        }
                    }
                }
            }

            //Set all the values in the return line
            var lines = new ArrayList();

            // lines collects return-line objects in the order they are added, and that order is
            // kept when they are copied into ReturnLine at the end. This first group is skipped
            // for QC. It reads rowId of both the NST224 and NST225 tables and passes each non-zero
            // amount multiplied by 100, e.g. 12.34 is passed as 1234.
            if (!engMgr.ProvSymbol.Equals(TaxProcessorStringResource.PROV_QC))
            {
                var data = (this.engMgr.DataCache.NST224).Rows[rowId] as TaxDataRep.NST224Row;
                var data222 = (this.engMgr.DataCache.NST225).Rows[rowId] as TaxDataRep.NST225Row;
                if (Nzero(data.L62300) == true)
                {
                    lines.Add(RTLine100("42300", data.L62300 * 100d));
                }
                if (Nzero(data222.L62250) == true)
                {
                    lines.Add(RTLine100("42500", data222.L62250 * 100d));
                }
            }

            // A line keyed "42100" is always added. The value is 1 only for an exact match with
            // the No resource; any other ForeignProperty value, including the Yes resource, gives
            // 2.
            if (userIncome.ForeignProperty.Equals(TaxProcessorStringResource.TaxInformationNo))
            {
                lines.Add(RTLineN("42100", 1));
            }
            else
            {
                lines.Add(RTLineN("42100", 2));
            }

            // This line is added only outside the Netfile product. The value is 3 when Line484 is
            // non-zero. Otherwise it is 1 when L490 is null or equals the Yes resource, and 2 for
            // any other L490.
            if (TaxApplication.IsProductVersionNetfile == false)
            {
                if (Nzero(GetValue(TaxProcessorStringResource.IndividualTable01, "Line484")))
                {
                    lines.Add(RTLineN("42000", 3));
                }
                else if (Netfile.IsL490Null() || Netfile.L490.Equals(TaxProcessorStringResource.TaxInformationYes))
                {
                    lines.Add(RTLineN("42000", 1));
                }
                else
                {
                    lines.Add(RTLineN("42000", 2));
                }
            }

            if ((GetString(Netfile, "PrpUsCctz")).StartsWith("Y"))
            {
                lines.Add(RTLineN("42200", 1));
            }

            if ((GetString(Netfile, "CnSttlResd").StartsWith("Y")))
            {
                lines.Add(RTLineN("42400", 1));
            }

            if (NoIncome)
            {
                lines.Add(RTLineN("42300", 1));

            }

            // Inside this method, progress advances after the header lines, after the federal
            // support lines, after the provincial support lines and once for each T2202 processor
            // that has records.
            if (!(netfileProgress == null))
            {
                netfileProgress.NewStep();
            }

            if (IsMaried)
            {

                // The line needs all of the following: IsMaried is true, SpouseLiving starts with
                // "Y", and the spouse's net income truncates to 0. The innermost condition then
                // requires either a non-zero dollar amount on Line303 or isStatusRet.
                if ((GetString(userInfo, "SpouseLiving").StartsWith("Y")))
                {
                    // T8115 spouse financial statement required if spouse has no net-income
                    if (Zero((int)userInfo.SpouceNetIncome))
                    {
                        // but NOT if spouse does not have taxable-income too
                        if (NzeroDol(userFederalTax.Line303) || isStatusRet == true)
                        {
                            lines.Add(RTLineN("43500", 1));
                        }
                    }
                }
            }

            // Federal support lines are placed after the header lines. The provincial support
            // lines are added further down, after the credit-transfer lines, so swapping these
            // calls would change the line order in the XML.
            SetSupportFieldDataRowToSplitXML(lines, tableFedSup);

            //Can cause problem in filling, alluwe only when all the numbers are the same
            int bFlag = (int)GetMultiValue("T1Ent", "Bit");
            // The five income lines are summed first and the total is truncated once, e.g. 100.6 +
            // 200.6 = 301.2 gives 301. The line is added only when bFlag is non-zero, equals that
            // total and L371 is zero. Otherwise, for QC, it can still be added when T1MiscTotal
            // Bit is non-zero, L371 is zero and Line310 is non-zero in dollars.
            int numberSum = (int)(userIncome.Line162 + userIncome.Line164 + userIncome.Line166 + userIncome.Line168 + userIncome.Line170);
            if (bFlag != 0 && bFlag == numberSum && Zero(Netfile.L371))
            {
                lines.Add(RTLineN("22300", 1));
            }
            else if (ProvSymbol.Equals("QC"))
            {
                if (Nzero(GetValue("T1MiscTotal", "Bit")))
                {
                    if (Zero(Netfile.L371))
                    {
                        if (!ZeroDol(this.userFederalTax.Line310))
                        {
                            lines.Add(RTLineN("22300", 1));
                        }
                    }
                }
            }

            // The T1170 row at rowId drives two independent pairs of lines. A non-zero L6822 with
            // a zero ExcsAmtPy adds "45300" and "45600". A non-zero L6824 with a zero ProceedSold
            // adds "46100" and "46200". Both pairs can be added to the same return.
            var TransactCredtt = (this.engMgr.DataCache.T1170).Rows[rowId] as TaxDataRep.T1170Row;
            if (Nzero(TransactCredtt.L6822) == true)
            {
                if (Zero(GetValue("CashBalance", "ExcsAmtPy")))
                {
                    var tempRow = lines.Add(RTLineN("45300", 1));
                    lines.Add(RTLineN("45600", 1));
                }
            }
            if (Nzero(TransactCredtt.L6824) == true)
            {
                if (Zero(GetValue("CashBalance", "ProceedSold")))
                {
                    lines.Add(RTLineN("46100", 1));
                    var tempRow = lines.Add(RTLineN("46200", 1));
                }
            }

            if (!(netfileProgress == null))
            {
                netfileProgress.NewStep();
            }

            // The provincial support lines use the table that was loaded and registered in the
            // support-field set at the start.
            SetSupportFieldDataRowToSplitXML(lines, tableProvSup);

            if (!(netfileProgress == null))
            {
                netfileProgress.NewStep();
            }

            // Each total adds two multi-value entries and the T1Cal value. A total is sent only
            // when it is non-zero in dollars, and then truncated to an int, e.g. 1234.99 is sent
            // as 1234.
            var n_totalNetIncome = (double)(GetMultiValue("T1", "NetInc2") + GetMultiValue("T1", "NetInc1") + GetValue("T1Cal", "NetInc"));
            //Some money <400 will be rejected, so check this. These things really wiered. min 400.5
            var n_totalTaxableIncome = (double)(GetMultiValue("T1", "TaxblInc2") + GetMultiValue("T1", "TaxblInc1") + GetValue("T1Cal", "TaxblInc"));

            if (NzeroDol(n_totalNetIncome))
            {
                lines.Add(RTLineN("25000", (int)n_totalNetIncome));
            }

            if (NzeroDol(n_totalTaxableIncome))
            {
                lines.Add(RTLineN("26000", (int)n_totalTaxableIncome));
            }

            if (TaxApplication.ProductVersion == ProductVersionType.EFILE)
            {
                // The refund lines are added only in the Efile product and only when Refund is
                // non-zero. Both amounts are multiplied by 100 and passed with table "T1Cal" and
                // index -1.
                if (Nzero((GetValue("T1Cal", "Refund"))))
                {
                    lines.Add(RTLine100("42900", userTaxResult.Line484 * 100d, "T1Cal", -1));      //net refund before adjustment
                    lines.Add(RTLine100("45000", (GetValue("T1Cal", "Refund") * 100d), "T1Cal", -1));//amt  get refund after later deducting

                    //direct deposit
                    if (GetString("T1Cal", "Bnk").Length == 4 &&
                        GetString("T1Cal", "Trans").Length == 2 &&
                        GetString("T1Cal", "Acct").Length == 2)
                    {
                        lines.Add(RTLine("45400", GetString("T1Cal", "Bnk") + GetString("T1Cal", "Trans") + GetString("T1Cal", "Acct")));
                    }
                }//has rebate

                // The three efile-information fields are checked one by one, and each adds its
                // line only when its text is non-empty.
                if (HasEfileInfoLines())
                {
                    string efileInfoValue = GetString(TaxProcessorStringResource.EfileInfoTable, TaxProcessorStringResource.EfileInfoField1);
                    if (efileInfoValue.Length != 0)
                    {
                        lines.Add(RTLine(TaxProcessorStringResource.EfileInfoLine1, efileInfoValue));
                    }
                    efileInfoValue = GetString(TaxProcessorStringResource.EfileInfoTable, TaxProcessorStringResource.EfileInfoField2);
                    if (efileInfoValue.Length != 0)
                    {
                        lines.Add(RTLine(TaxProcessorStringResource.EfileInfoLine2, efileInfoValue));
                    }
                    efileInfoValue = GetString(TaxProcessorStringResource.EfileInfoTable, TaxProcessorStringResource.EfileInfoField3);
                    if (efileInfoValue.Length != 0)
                    {
                        lines.Add(RTLine(TaxProcessorStringResource.EfileInfoLine3, efileInfoValue));
                    }
                }
            }
            var tt = UC;
            // tt sets the size of the SelectedFinancialData array, and nothing in this block runs
            // when tt is 0 or the return is bankrupt. The count is sent as text with a leading
            // zero below 10, e.g. 7 gives "07" and 12 gives "12". arrayCtr is the shared write
            // position. Every section below advances it, so the records written must never exceed
            // tt, or the array store throws IndexOutOfRangeException. Slots that are never written
            // stay null.
            if (tt != 0)
            {
                if (engMgr.IsBankrupt == false)
                {
                    returnEntity.SelectedFinancialDataRecordCount = ((tt < 10) ? "0" : "") + Convert.ToString(tt);
                    returnEntity.SelectedFinancialData = new ZenleRex.TaxEngine2021.CRAXML.SelectedFinancialDataType[tt];
                    int arrayCtr = 0;

                    var ts = (this.engMgr.DataCache.T777S).Rows[rowId] as TaxDataRep.T777SRow;
                    // The employment-expense record is built from the T777S row at rowId when
                    // L9939 or L9368 is non-zero.
                    if (Nzero(ts.L9939) == true || Nzero(ts.L9368) == true)
                    {
                        returnEntity.SelectedFinancialData[arrayCtr] = new ZenleRex.TaxEngine2021.CRAXML.SelectedFinancialDataType();
                        var tx = new CRAXML.EmploymentExpenseDataType();
                        int tx_NumberOfRecored = 0;
                        //Add to XML as one record, can split later
                        //Source of conflict is possible here, so this need to be synced with FormT777S()
                        int numNonNull = 0;
                        // The first pass counts lines to size the array and the second pass writes
                        // them, so both passes must use the same tests. A non-zero L9939 alone
                        // gives one line and hides the other four fields. Otherwise each field
                        // that truncates to a non-zero int adds one line, e.g. L8810 = 100 and
                        // L9945 = 50.4 give two lines in that order.
                        if ((int)ts.L9939 != 0)
                        {
                            numNonNull = 1;
                        }
                        else
                        {
                            if ((int)ts.L8810 != 0)
                            {
                                numNonNull++;
                            }
                            if ((int)ts.L9270 != 0)
                            {
                                numNonNull++;
                            }
                            if ((int)ts.L9945 != 0)
                            {
                                numNonNull++;
                            }
                            if ((int)ts.L9368 != 0)
                            {
                                numNonNull++;
                            }
                        }

                        var tl = new CRAXML.GenericReturnLineType[numNonNull];
                        if ((int)ts.L9939 != 0)
                        {
                            // Amounts are rounded to 2 decimals before RTLineTR, and -1 is passed
                            // as the row index for this record.
                            var tRound = Math.Round(ts.L9939, 2);
                            tl[0] = RTLineTR("L9939", tRound, "T777S", -1);
                        }
                        else
                        {
                            tx_NumberOfRecored = 0;
                            if ((int)ts.L8810 != 0)
                            {
                                var tRound = Math.Round(ts.L8810, 2);
                                tl[tx_NumberOfRecored++] = RTLineTR("L8810", tRound, "T777S", -1);
                            }
                            if ((int)ts.L9270 != 0)
                            {
                                var tRound = Math.Round(ts.L9270, 2);
                                tl[tx_NumberOfRecored++] = RTLineTR("L9270", tRound, "T777S", -1);
                            }
                            if ((int)ts.L9945 != 0)
                            {
                                var tRound = Math.Round(ts.L9945, 2);
                                tl[tx_NumberOfRecored++] = RTLineTR("L9945", tRound, "T777S", -1);
                            }
                            if ((int)ts.L9368 != 0)
                            {
                                var tRound = Math.Round(ts.L9368, 2);
                                tl[tx_NumberOfRecored++] = RTLineTR("L9368", tRound, "T777S", -1);
                            }
                        }
                        tx.ReturnLine = tl;
                        returnEntity.SelectedFinancialData[arrayCtr].Item = tx;
                        returnEntity.SelectedFinancialData[arrayCtr].ItemElementName = ItemChoiceType.EmploymentExpenseData;
                        arrayCtr++;
                    }

                    // The array and arrayCtr are passed by ref. The T2202 records that follow
                    // start at whatever position arrayCtr holds when the call returns.
                    GenXMLProfNetfile(returnEntity.SelectedFinancialData, netfileProgress, false, ref arrayCtr);

                    //applied for the three different T2202
                    for (int t2202Col = 0; t2202Col < 3; ++t2202Col)
                    {
                        // Columns 0 to 2 are tried in turn. A null processor, or one whose
                        // HasSFDRecords is false, uses no slot and leaves arrayCtr unchanged.
                        // Otherwise the processor fills a new slot, and progress advances once for
                        // it.
                        var proc = this.engMgr.GetProcessor(TaxProcessorStringResource.TaxProcessorForm, t2202Col);
                        if (((proc != null) && proc.HasSFDRecords))
                        {
                            returnEntity.SelectedFinancialData[arrayCtr] = new ZenleRex.TaxEngine2021.CRAXML.SelectedFinancialDataType();
                            proc.GenerateXMLNetfileSFD(returnEntity.SelectedFinancialData[arrayCtr], t2202Col);
                            arrayCtr++;

                            if (!(netfileProgress == null))
                            {
                                netfileProgress.NewStep();
                            }
                        }
                    }

                    // foodCtr counts every TL2 row, but only rows 0 to 2 can produce a record;
                    // rows after the third are passed over. foodCtr is also passed to RTLineTR as
                    // the row index.
                    var foodCtr = 0;

                    foreach (System.Data.DataRow TL2dataRow in ((DataTable)engMgr.DataCache.TL2).Rows)
                    {
                        if (foodCtr < 3 && foodCtr < (((DataTable)engMgr.DataCache.TL2).Rows).Count)
                        {
                            // An exception while building a TL2 record is passed on, as the other
                            // records' are, so the return is not built without it.
                            try
                            {
                                var data = TL2dataRow as TaxDataRep.TL2Row;

                                var returnLineCountExpected = 0;

                                // The count covers the same three fields that are written below,
                                // although the write order differs (L8523, L8528, L9200). A row
                                // with all three zero takes no slot, so arrayCtr advances only for
                                // rows that produce lines.
                                if (Nzero(data.L8523) == true)
                                {
                                    returnLineCountExpected++;
                                }
                                if (Nzero(data.L9200) == true)
                                {
                                    returnLineCountExpected++;
                                }
                                if (Nzero(data.L8528) == true)
                                {
                                    returnLineCountExpected++;
                                }

                                if (returnLineCountExpected > 0)
                                {
                                    CRAXML.MealLodgingExpenseDataType clerkLodging = new CRAXML.MealLodgingExpenseDataType();
                                    clerkLodging.ReturnLine = new CRAXML.GenericReturnLineType[returnLineCountExpected];
                                    returnEntity.SelectedFinancialData[arrayCtr] = new CRAXML.SelectedFinancialDataType();
                                    returnEntity.SelectedFinancialData[arrayCtr].Item = clerkLodging;
                                    returnEntity.SelectedFinancialData[arrayCtr].ItemElementName = CRAXML.ItemChoiceType.MealLodgingExpenseData;
                                    // The counter is reset and reused as the write position, so a
                                    // row with only L8528 and L9200 fills ReturnLine[0] and
                                    // ReturnLine[1].
                                    returnLineCountExpected = 0;
                                    arrayCtr++;
                                    if (Nzero(data.L8523) == true)
                                    {
                                        clerkLodging.ReturnLine[returnLineCountExpected] = RTLineTR("L8523", Math.Round(data.L8523, 2), "TL2", (int)foodCtr);
                                        returnLineCountExpected++;
                                    }
                                    if (Nzero(data.L8528) == true)
                                    {
                                        clerkLodging.ReturnLine[returnLineCountExpected] = RTLineTR("L8528", Math.Round(data.L8528, 2), "TL2", (int)foodCtr);
                                        returnLineCountExpected++;
                                    }
                                    if (Nzero(data.L9200) == true)
                                    {
                                        clerkLodging.ReturnLine[returnLineCountExpected] = RTLineTR("L9200", Math.Round(data.L9200, 2), "TL2", (int)foodCtr);
                                    }
                                }
                            }
                            catch
                            {
                                throw;
                            }

                        }
                        foodCtr++;
                    }

                    var errCtr = 0;
                    // Every T2091 row is visited, with no cap like the one on TL2 rows. A row
                    // produces a record when L9954 is non-zero, L9956 is non-zero or L9955 is a
                    // non-null 4-character value.
                    while (errCtr < (((DataTable)engMgr.DataCache.T2091).Rows).Count)
                    {
                        var data_2091 = this.engMgr.DataCache.T2091.Rows[errCtr] as TaxDataRep.T2091Row;
                        if (data_2091 != null)
                        {
                            if (!Zero(data_2091.L9954) ||
                            data_2091.L9956 != 0 ||
                            (!data_2091.IsL9955Null() && data_2091.L9955.Length == 4))
                            {
                                CRAXML.DesignationPropertyPrincipalResidenceDataType principal = new CRAXML.DesignationPropertyPrincipalResidenceDataType();
                                returnEntity.SelectedFinancialData[arrayCtr] = new CRAXML.SelectedFinancialDataType();
                                returnEntity.SelectedFinancialData[arrayCtr].Item = principal;
                                returnEntity.SelectedFinancialData[arrayCtr].ItemElementName = CRAXML.ItemChoiceType.DesignationPropertyPrincipalResidenceData;
                                arrayCtr++;

                                principal.DesignationPropertyAddress = new CRAXML.DesignationPropertyAddressType();
                                principal.DesignationPropertyAddress.AddressStreetText = new CRAXML.AddressStreetText();
                                // Each address part becomes "" when its column is null, so every
                                // address element is always present.
                                principal.DesignationPropertyAddress.AddressStreetText.Value = (!data_2091.IsStreetNull()) ? data_2091.Street : "";
                                principal.DesignationPropertyAddress.ProvinceTerritoryStateCode = (!data_2091.IsProvNull()) ? data_2091.Prov : "";
                                principal.DesignationPropertyAddress.PostalZipCode = (!data_2091.IsPCNull()) ? data_2091.PC : "";
                                principal.DesignationPropertyAddress.AddressMunicipalityName = new CRAXML.AddressMunicipalityName();
                                principal.DesignationPropertyAddress.AddressMunicipalityName.Value = (!data_2091.IsCityNull()) ? data_2091.City : "";
                                principal.DesignationPropertyAddress.CountryCode = (!data_2091.IsCntryNull()) ? CountryCode(data_2091.Cntry) : "";

                                // The three counting tests repeat the condition that admitted the
                                // row, which guarantees at least one line and no null entries in
                                // ReturnLine.
                                int returnLineCountExpected = 0;
                                if (Zero(data_2091.L9954) == false)
                                {
                                    returnLineCountExpected++;
                                }

                                if (data_2091.L9956 != 0)
                                {
                                    returnLineCountExpected++;
                                }

                                if (!data_2091.IsL9955Null())
                                {
                                    if (data_2091.L9955.Length == 4)
                                    {
                                        returnLineCountExpected++;
                                    }
                                }

                                principal.ReturnLine = new CRAXML.GenericReturnLineType[returnLineCountExpected];

                                returnLineCountExpected = 0;

                                if (Zero(data_2091.L9954) == false)
                                {
                                    principal.ReturnLine[returnLineCountExpected++] = RTLineTR("L9954", Math.Round(data_2091.L9954, 2), "T2091", errCtr);
                                }

                                if (!data_2091.IsL9955Null())
                                {
                                    if (data_2091.L9955.Length == 4)
                                    {
                                        // Convert.ToInt32 throws FormatException when the
                                        // 4-character value is not a number. That exception is
                                        // raised outside the serialization try block, so it
                                        // reaches the caller unwrapped.
                                        principal.ReturnLine[returnLineCountExpected++] = RTLineTR("L9955", Convert.ToInt32(data_2091.L9955), "T2091", errCtr);
                                    }
                                }

                                if (data_2091.L9956 != 0)
                                {
                                    principal.ReturnLine[returnLineCountExpected++] = RTLineTR("L9956", Convert.ToInt32(data_2091.L9956), "T2091", errCtr);
                                }
                            }
                        }
                        errCtr++;
                    }
                }
            }

            //Collect all the returns, transfer into an array
            returnEntity.ReturnLine = new ZenleRex.TaxEngine2021.CRAXML.GenericReturnLineType[lines.Count];
            // ReturnLine is sized to exactly lines.Count, and the entries keep the order in which
            // they were added. The "as" cast would store null for any entry that is not a
            // GenericReturnLineType.
            int arrayPosition = 0;

            foreach (var line in lines)
            {
                var thisLine = line as ZenleRex.TaxEngine2021.CRAXML.GenericReturnLineType;
                returnEntity.ReturnLine[arrayPosition++] = thisLine;
            }

            //Serialize and return as a String
            try
            {
                // The encoding is looked up by the ENCODING name. The serialized text is loaded
                // with XmlDoc and passed to Validate before being returned, so a return that fails
                // validation is never handed back. Any exception in this block is replaced by a
                // new Exception that keeps only the original message, appended to the resource
                // text.
                var serializeResult = SerializeObjectCRA(returnEntity, Encoding.GetEncoding(ENCODING));
                Validate(XmlDoc(serializeResult));
                return serializeResult;
            }
            catch (Exception e)
            {
                throw new Exception(TaxProcessorStringResource.NetfileEfileDuringXmlSerializeError + e.Message);
            }
        }
    }
}
