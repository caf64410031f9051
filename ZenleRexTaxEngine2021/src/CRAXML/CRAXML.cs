// NETFILE/ReFILE T1 return (T1ReturnType) as XmlSerializer writes it; names follow the CRA schema the code fills.
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021.CRAXML
{
    /// <summary>
    /// Members with [XmlEnum] are written as the quoted code, so Item1 goes out as "1". A member
    /// can be renamed freely, but changing the quoted value changes the document.
    /// </summary>
    public enum AboriginalLandResidenceIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public enum AccountingMethodCode { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    /// <summary>
    /// There is no [XmlEnum] here, so the member name itself is written, such as AB or ON. Renaming
    /// a member changes the document.
    /// </summary>
    public enum AddressProvinceCode { AB, BC, MB, NB, NL, NS, NT, NU, ON, PE, QC, SK, YT }
    public enum AgriStabilityAgriInvestProgramBusinessTypeCode { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    /// <summary>
    /// With a single member, the default value is Item2, so every property of this type writes "2"
    /// unless a Specified flag holds it back.
    /// </summary>
    public enum CombinedFarmOperationIndicator { [XmlEnum("2")] Item2 }
    public enum CommodityTotalFieldCode { [XmlEnum("9950")] Item9950, [XmlEnum("9960")] Item9960 }
    public enum ContactPersonIndicator { [XmlEnum("1")] Item1 }
    /// <summary>
    /// The member name is written as is: English or French.
    /// </summary>
    public enum CorrespondenceLanguageCode { English, French }
    public enum DelineLandResidenceIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public enum FinalBusinessYearIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public enum FirstNationIdentificationIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    /// <summary>
    /// Each name must match one [XmlElement] name on SelectedFinancialDataType.Item. The value
    /// chosen tells XmlSerializer which element to write. The default is the first member,
    /// AgriStabilityAgriInvestProgramFarmingData.
    /// </summary>
    public enum ItemChoiceType { AgriStabilityAgriInvestProgramFarmingData, DesignationPropertyPrincipalResidenceData, MealLodgingExpenseData, BusinessActivityData, EmploymentExpenseData, FarmingActivityData, FishingActivityData, ProfessionalActivityData, RealEstateRentalData }
    public enum NameChangeIndicator { [XmlEnum("2")] Item2 }
    public enum ProductionCycleCompletionIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public enum ProductionCycleDisasterIndicator { [XmlEnum("1")] Item1 }
    public enum PublicOfficeAAFCEmployeeIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    /// <summary>
    /// Only the codes 1 to 6 can be written. A property left unset writes "1".
    /// </summary>
    public enum TaxpayerMaritalStatusCode { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2, [XmlEnum("3")] Item3, [XmlEnum("4")] Item4, [XmlEnum("5")] Item5, [XmlEnum("6")] Item6 }
    public enum TlichoLandResidenceIndicator { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public partial class AddressCareOfLineText
    {
        /// <summary>
        /// Value becomes the element's text. A null wrapper object leaves the whole element out of
        /// the document.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }
    public partial class AddressMunicipalityName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class AddressStreetText
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class AgriStabilityAgriInvestProgramFarmingDataType
    {
        /// <summary>
        /// This enum has no Specified flag, so it is always written; if it is never set it goes out
        /// as "1" (Item1).
        /// </summary>
        public AccountingMethodCode AccountingMethodCode { get; set; }
        public string AgriStabilityAgriInvestBusinessNumber { get; set; }
        public AgriStabilityAgriInvestProgramBusinessTypeCode AgriStabilityAgriInvestProgramBusinessTypeCode { get; set; }
        public string AgriStabilityAgriInvestProgramParticipantIDNumber { get; set; }
        /// <summary>
        /// Amounts, percentages and dates are strings and are written verbatim, so the caller does
        /// all formatting.
        /// </summary>
        public string BusinessOwnershipPercent { get; set; }
        public CombinedFarmOperationDataType CombinedFarmOperationData { get; set; }
        /// <summary>
        /// A bare [XmlElement] on an array writes one repeated element per entry with no wrapper. A
        /// null array writes nothing.
        /// </summary>
        [XmlElement] public CommodityTotalReturnLineType[] CommodityTotalReturnLine { get; set; }
        public ContactDataType ContactData { get; set; }
        public BusinessAddressType FarmAddress { get; set; }
        public FarmName FarmName { get; set; }
        public string FarmedYearCount { get; set; }
        public string FeederAssociationMemberIndicator { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string LandlordCropShareIndicator { get; set; }
        public AddressProvinceCode MainFarmsteadProvinceCode { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        public ProductionCycleCompletionIndicator ProductionCycleCompletionIndicator { get; set; }
        public ProductionCycleDisasterIndicator ProductionCycleDisasterIndicator { get; set; }
        public PublicOfficeAAFCEmployeeIndicator PublicOfficeAAFCEmployeeIndicator { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TenantCropShareIndicator { get; set; }
        /// <summary>
        /// XmlSerializer writes the matching property only when its flag is true, and [XmlIgnore]
        /// keeps the flag itself out. For enum properties this flag is the only way to leave them
        /// out, since an enum can't be null.
        /// </summary>
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
        [XmlIgnore] public bool ProductionCycleDisasterIndicatorSpecified { get; set; }
        [XmlIgnore] public bool PublicOfficeAAFCEmployeeIndicatorSpecified { get; set; }
    }
    public partial class AutoFillDataType
    {
        public string AutoFillRequestDate { get; set; }
        public string AutoFillReturnIndicator { get; set; }
        [XmlIgnore] public bool AutoFillRequestDateSpecified { get; set; }
    }
    public partial class BankruptcyDataType
    {
        public string BankruptcyIndicator { get; set; }
        public string PostBankruptcyAdjustedNetIncomeAmount { get; set; }
        public string PostBankruptcyNetIncomeAmount { get; set; }
    }
    public partial class BoatName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class BusinessActivityDataType
    {
        public AccountingMethodCode AccountingMethodCode { get; set; }
        public BusinessAddressType BusinessAddress { get; set; }
        public BusinessName BusinessName { get; set; }
        public string BusinessNumber { get; set; }
        public string BusinessOwnershipPercent { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string IncomeEarnedWebPageCount { get; set; }
        public string InternetGrossIncomePercentage { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TaxShelterNumber { get; set; }
        [XmlElement] public WebPageAddressText[] WebPageAddressText { get; set; }
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
        [XmlIgnore] public bool InternetGrossIncomePercentageSpecified { get; set; }
    }
    public partial class BusinessAddressStreetText
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class BusinessAddressType
    {
        public string AddressPostalCode { get; set; }
        public BusinessAddressStreetText BusinessAddressStreetText { get; set; }
    }
    public partial class BusinessName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class CanadianMailingAddressType
    {
        public AddressMunicipalityName AddressMunicipalityName { get; set; }
        public string AddressPostalCode { get; set; }
        public AddressProvinceCode AddressProvinceCode { get; set; }
        public AddressStreetText AddressStreetText { get; set; }
    }
    public partial class CombinedFarmOperationDataType
    {
        /// <summary>
        /// With no flag and a single member, this always writes "2" whenever the parent object
        /// exists.
        /// </summary>
        public CombinedFarmOperationIndicator CombinedFarmOperationIndicator { get; set; }
    }
    public partial class CommodityTotalReturnLineType
    {
        [XmlElement] public CommodityType[] Commodity { get; set; }
        /// <summary>
        /// This has no flag, so it is always written, as 9950 when unset.
        /// </summary>
        public CommodityTotalFieldCode CommodityTotalFieldCode { get; set; }
        public string FieldAmount { get; set; }
    }
    public partial class CommodityType
    {
        public string CommodityAmount { get; set; }
        public string CommodityCode { get; set; }
    }
    public partial class CompleteIndividualNameType
    {
        public FamilyName1 FamilyName { get; set; }
        public GivenName1 GivenName { get; set; }
    }
    public partial class ContactAddressType
    {
        public AddressMunicipalityName AddressMunicipalityName { get; set; }
        public string AddressPostalCode { get; set; }
        public AddressProvinceCode AddressProvinceCode { get; set; }
        public BusinessAddressStreetText BusinessAddressStreetText { get; set; }
    }
    public partial class ContactBusinessName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class ContactDataType
    {
        public ContactAddressType ContactAddress { get; set; }
        public ContactBusinessName ContactBusinessName { get; set; }
        public NorthAmericanTelephoneNumberType ContactFaxNumber { get; set; }
        public IndividualNameType ContactName { get; set; }
        /// <summary>
        /// The only value is "1"; ContactPersonIndicatorSpecified alone decides whether it is sent.
        /// </summary>
        public ContactPersonIndicator ContactPersonIndicator { get; set; }
        public NorthAmericanTelephoneNumberType ContactTelephoneNumber { get; set; }
        [XmlIgnore] public bool ContactPersonIndicatorSpecified { get; set; }
    }
    public partial class DeceasedDataType
    {
        public string DeathDate { get; set; }
        public string DeceasedIndicator { get; set; }
        public string ElectionToTaxDeceasedBeneficiaryIndicator { get; set; }
        [XmlIgnore] public bool DeathDateSpecified { get; set; }
        [XmlIgnore] public bool ElectionToTaxDeceasedBeneficiaryIndicatorSpecified { get; set; }
    }
    public partial class DesignationPropertyAddressType
    {
        public AddressMunicipalityName AddressMunicipalityName { get; set; }
        public AddressStreetText AddressStreetText { get; set; }
        public string CountryCode { get; set; }
        public string PostalZipCode { get; set; }
        public string ProvinceTerritoryStateCode { get; set; }
    }
    public partial class DesignationPropertyPrincipalResidenceDataType
    {
        public DesignationPropertyAddressType DesignationPropertyAddress { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
    }
    public partial class EmploymentExpenseDataType
    {
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
    }
    public partial class FamilyName1
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class FarmName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class FarmingActivityDataType
    {
        public AccountingMethodCode AccountingMethodCode { get; set; }
        public string BusinessNumber { get; set; }
        public string BusinessOwnershipPercent { get; set; }
        public BusinessAddressType FarmAddress { get; set; }
        public FarmName FarmName { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string IncomeEarnedWebPageCount { get; set; }
        public string InternetGrossIncomePercentage { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TaxShelterNumber { get; set; }
        [XmlElement] public WebPageAddressText[] WebPageAddressText { get; set; }
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
        [XmlIgnore] public bool InternetGrossIncomePercentageSpecified { get; set; }
    }
    public partial class FishingActivityDataType
    {
        public AccountingMethodCode AccountingMethodCode { get; set; }
        public BoatName BoatName { get; set; }
        public string BusinessNumber { get; set; }
        public string BusinessOwnershipPercent { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string IncomeEarnedWebPageCount { get; set; }
        public string InternetGrossIncomePercentage { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TaxShelterNumber { get; set; }
        [XmlElement] public WebPageAddressText[] WebPageAddressText { get; set; }
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
        [XmlIgnore] public bool InternetGrossIncomePercentageSpecified { get; set; }
    }
    public partial class GenericReturnLineType
    {
        public string FieldCode { get; set; }
        public string FieldValue { get; set; }
    }
    public partial class GivenName1
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class GlobalAddressMunicipalityName
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class IndividualBasicDataType
    {
        /// <summary>
        /// An int with no flag is always written, as 0 when unset.
        /// </summary>
        public int SelfEmployedSpouseDeadlineIndicator { get; set; }
        public string TaxYear { get; set; }
        public string TaxpayerBirthDate { get; set; }
        /// <summary>
        /// This has no flag, so an unset status still goes out as "1".
        /// </summary>
        public TaxpayerMaritalStatusCode TaxpayerMaritalStatusCode { get; set; }
        public string TaxpayerSocialInsuranceNumber { get; set; }
    }
    public partial class IndividualContactDataType
    {
        public string CanadianResidentForeignAddressIndicator { get; set; }
        public CorrespondenceLanguageCode CorrespondenceLanguageCode { get; set; }
        /// <summary>
        /// The only value is "2"; NameChangeIndicatorSpecified decides whether it is sent.
        /// </summary>
        public NameChangeIndicator NameChangeIndicator { get; set; }
        public string TaxpayerEmailAddress { get; set; }
        public NorthAmericanTelephoneNumberType TaxpayerHomeTelephoneNumber { get; set; }
        public MailingAddressType TaxpayerMailingAddress { get; set; }
        public CompleteIndividualNameType TaxpayerName { get; set; }
        [XmlIgnore] public bool CanadianResidentForeignAddressIndicatorSpecified { get; set; }
        [XmlIgnore] public bool NameChangeIndicatorSpecified { get; set; }
    }
    public partial class IndividualNameType
    {
        public FamilyName1 FamilyName { get; set; }
        public GivenName1 GivenName { get; set; }
    }
    public partial class IndividualResidenceDataType
    {
        /// <summary>
        /// Every enum here except TaxpayerYearEndResidenceProvinceCode has a Specified flag. That
        /// one is always written and defaults to AB, the first AddressProvinceCode.
        /// </summary>
        public AboriginalLandResidenceIndicator AboriginalLandResidenceIndicator { get; set; }
        public DelineLandResidenceIndicator DelineLandResidenceIndicator { get; set; }
        public FirstNationIdentificationIndicator FirstNationIdentificationIndicator { get; set; }
        public string ImmigrantEntryDate { get; set; }
        public string ProvinceOfResidenceEffectiveDate { get; set; }
        public AddressProvinceCode TaxpayerCurrentResidenceProvinceCode { get; set; }
        /// <summary>
        /// This has no flag, so an unset value is written as AB.
        /// </summary>
        public AddressProvinceCode TaxpayerYearEndResidenceProvinceCode { get; set; }
        public TlichoLandResidenceIndicator TlichoLandResidenceIndicator { get; set; }
        public string YukonFirstNationsSettlementNumber { get; set; }
        [XmlIgnore] public bool AboriginalLandResidenceIndicatorSpecified { get; set; }
        [XmlIgnore] public bool DelineLandResidenceIndicatorSpecified { get; set; }
        [XmlIgnore] public bool FirstNationIdentificationIndicatorSpecified { get; set; }
        [XmlIgnore] public bool ImmigrantEntryDateSpecified { get; set; }
        [XmlIgnore] public bool ProvinceOfResidenceEffectiveDateSpecified { get; set; }
        [XmlIgnore] public bool TaxpayerCurrentResidenceProvinceCodeSpecified { get; set; }
        [XmlIgnore] public bool TlichoLandResidenceIndicatorSpecified { get; set; }
        [XmlIgnore] public bool YukonFirstNationsSettlementNumberSpecified { get; set; }
    }
    public partial class IndividualSpouseDataType
    {
        public SpouseGivenName SpouseGivenName { get; set; }
        public string SpouseNetIncomeAmount { get; set; }
        public string SpouseSocialInsuranceNumber { get; set; }
        public string SpouseUniversalChildCareBenefitAmount { get; set; }
        public string SpouseUniversalChildCareRepaymentAmount { get; set; }
    }
    public partial class MailingAddressType
    {
        public AddressCareOfLineText AddressCareOfLineText { get; set; }
        public string HomeAddressSameAsMailingAddressIndicator { get; set; }
        /// <summary>
        /// The runtime type of Item picks the element name: CanadianMailingAddress or
        /// NonCanadianMailingAddress. An object of any other type makes serialization throw, and
        /// null writes neither element.
        /// </summary>
        [XmlElement("CanadianMailingAddress", typeof(CanadianMailingAddressType))][XmlElement("NonCanadianMailingAddress", typeof(NonCanadianMailingAddressType))] public object Item { get; set; }
    }
    public partial class MealLodgingExpenseDataType
    {
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
    }
    public partial class NonCanadianMailingAddressType
    {
        public AddressStreetText AddressStreetText { get; set; }
        public string CountryCode { get; set; }
        public GlobalAddressMunicipalityName GlobalAddressMunicipalityName { get; set; }
        public string StateCode { get; set; }
        /// <summary>
        /// A null USZipCode leaves the element out; StateCode and CountryCode are still written if
        /// set.
        /// </summary>
        public USZipCodeType USZipCode { get; set; }
    }
    public partial class NorthAmericanTelephoneNumberType
    {
        public string TelephoneAreaCode { get; set; }
        public string TelephoneLocalNumber { get; set; }
    }
    public partial class PartnerCoOwnerDataType
    {
        public string PartnerBusinessOwnershipPercent { get; set; }
        public IndividualNameType PartnerName { get; set; }
        public string PartnerPIN { get; set; }
    }
    public partial class ProfessionalActivityDataType
    {
        public BusinessAddressType BusinessAddress { get; set; }
        public BusinessName BusinessName { get; set; }
        public string BusinessNumber { get; set; }
        public string BusinessOwnershipPercent { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string IncomeEarnedWebPageCount { get; set; }
        public string InternetGrossIncomePercentage { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TaxShelterNumber { get; set; }
        [XmlElement] public WebPageAddressText[] WebPageAddressText { get; set; }
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
        [XmlIgnore] public bool InternetGrossIncomePercentageSpecified { get; set; }
    }
    public partial class RealEstateRentalDataType
    {
        public BusinessAddressType BusinessAddress { get; set; }
        public string BusinessNumber { get; set; }
        public string BusinessOwnershipPercent { get; set; }
        public FinalBusinessYearIndicator FinalBusinessYearIndicator { get; set; }
        public string FiscalPeriodEndDate { get; set; }
        public string FiscalPeriodStartDate { get; set; }
        public string NAICSCode { get; set; }
        [XmlElement] public PartnerCoOwnerDataType[] PartnerCoOwnerData { get; set; }
        public string PartnershipNumber { get; set; }
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        public string TaxShelterNumber { get; set; }
        [XmlIgnore] public bool BusinessOwnershipPercentSpecified { get; set; }
        [XmlIgnore] public bool FinalBusinessYearIndicatorSpecified { get; set; }
    }
    public partial class RelatedProgramDataType
    {
        public string CanadianCitizenshipIndicator { get; set; }
        public string ElectionsCanadaAuthorizationIndicator { get; set; }
        public string IncomeTaxExemptIndianActIndicator { get; set; }
        [XmlIgnore] public bool ElectionsCanadaAuthorizationIndicatorSpecified { get; set; }
    }
    public partial class SelectedFinancialDataType
    {
        /// <summary>
        /// Item's type and ItemElementName must agree. For example, a BusinessActivityDataType with
        /// ItemElementName left at its default, AgriStabilityAgriInvestProgramFarmingData, makes
        /// XmlSerializer throw instead of writing the return.
        /// </summary>
        [XmlElement("AgriStabilityAgriInvestProgramFarmingData", typeof(AgriStabilityAgriInvestProgramFarmingDataType))][XmlElement("BusinessActivityData", typeof(BusinessActivityDataType))][XmlElement("DesignationPropertyPrincipalResidenceData", typeof(DesignationPropertyPrincipalResidenceDataType))][XmlElement("EmploymentExpenseData", typeof(EmploymentExpenseDataType))][XmlElement("FarmingActivityData", typeof(FarmingActivityDataType))][XmlElement("FishingActivityData", typeof(FishingActivityDataType))][XmlElement("MealLodgingExpenseData", typeof(MealLodgingExpenseDataType))][XmlElement("ProfessionalActivityData", typeof(ProfessionalActivityDataType))][XmlElement("RealEstateRentalData", typeof(RealEstateRentalDataType))][XmlChoiceIdentifier("ItemElementName")] public object Item { get; set; }
        /// <summary>
        /// Set this whenever Item is set; it is never written itself and only names Item's element.
        /// </summary>
        [XmlIgnore] public ItemChoiceType ItemElementName { get; set; }
    }
    public partial class SpouseGivenName
    {
        [XmlText] public string Value { get; set; }
    }
    [XmlRoot("T1Return", Namespace = "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01")]
    public partial class T1ReturnType
    {
        /// <summary>
        /// The root is the T1Return element in the namespace given on XmlRoot, and child elements
        /// take that same namespace. Elements follow the property declaration order, so reordering
        /// properties reorders the document.
        /// </summary>
        public string AmendedTaxReturnIndicator { get; set; }
        public AutoFillDataType AutoFillData { get; set; }
        public BankruptcyDataType BankruptcyData { get; set; }
        public DeceasedDataType DeceasedData { get; set; }
        public string MultipleTaxYearReturnIndicator { get; set; }
        public RelatedProgramDataType RelatedProgramData { get; set; }
        /// <summary>
        /// Each FieldCode/FieldValue pair becomes one ReturnLine element, in array order.
        /// </summary>
        [XmlElement] public GenericReturnLineType[] ReturnLine { get; set; }
        [XmlElement] public SelectedFinancialDataType[] SelectedFinancialData { get; set; }
        /// <summary>
        /// This is written exactly as given; nothing here derives it from SelectedFinancialData.
        /// </summary>
        public string SelectedFinancialDataRecordCount { get; set; }
        public string SoftwareID { get; set; }
        public string SoftwareRevisionDate { get; set; }
        public TaxpayerDataType TaxpayerData { get; set; }
        [XmlIgnore] public bool AmendedTaxReturnIndicatorSpecified { get; set; }
        [XmlIgnore] public bool MultipleTaxYearReturnIndicatorSpecified { get; set; }
    }
    public partial class TaxpayerDataType
    {
        public IndividualBasicDataType TaxpayerBasicData { get; set; }
        public IndividualContactDataType TaxpayerContactData { get; set; }
        public IndividualResidenceDataType TaxpayerResidenceData { get; set; }
        public IndividualSpouseDataType TaxpayerSpouseData { get; set; }
    }
    public partial class USZipCodeType
    {
        public string ZipCode { get; set; }
        public string ZipCodeExtension { get; set; }
    }
    public partial class WebPageAddressText
    {
        [XmlText] public string Value { get; set; }
    }
}
