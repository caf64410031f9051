// T1135 foreign income verification statement as XmlSerializer writes it; names follow the CRA schema the code fills.
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021.T1135XML
{
    /// <summary>
    /// XmlEnum makes the serializer write the digits 1 and 2 instead of the member names. A numeric
    /// value outside these two members throws when serialized.
    /// </summary>
    public enum IndividualSelfEmploymentCode { [XmlEnum("1")] Item1, [XmlEnum("2")] Item2 }
    public partial class AddressMunicipalityName1
    {
        /// <summary>
        /// XmlText writes Value as the element's own text content, so no Value child element
        /// appears. The other single-Value classes below behave the same way.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }
    public partial class AddressStreetText1
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class CanadianHeldForeignPropertyRecordType
    {
    }
    public partial class CanadianHeldForeignPropertyType
    {
        /// <summary>
        /// A bare XmlElement on an array writes each record as a repeated sibling element, with no
        /// wrapping list element. A null or empty array writes nothing.
        /// </summary>
        [XmlElement] public CanadianHeldForeignPropertyRecordType[] CanadianHeldForeignPropertyRecord { get; set; }
        /// <summary>
        /// Amounts are strings, so the serializer copies them verbatim. Any number formatting has
        /// to happen before the value is assigned.
        /// </summary>
        public string CanadianHeldForeignPropertyTotalDispositionGainLossAmount { get; set; }
        public string CanadianHeldForeignPropertyTotalIncomeAmount { get; set; }
        public string CanadianHeldForeignPropertyTotalYearEndFairMarketValueAmount { get; set; }
    }
    public partial class CertificationDetailType
    {
        public string CertificationDate { get; set; }
        public CertifierNameType CertifierName { get; set; }
        public string CertifierPhoneNumber { get; set; }
        public PreparerAddressType PreparerAddress { get; set; }
        public NameDescription PreparerName { get; set; }
        public string PreparerPhoneNumber { get; set; }
        /// <summary>
        /// The serializer writes CertificationDate only while this flag is true, even if the string
        /// is set. Every ...Specified pair in this file follows the same rule, so setting a value
        /// without its flag drops it from the output.
        /// </summary>
        [XmlIgnore] public bool CertificationDateSpecified { get; set; }
    }
    public partial class CertifierNameType
    {
        public CompleteIndividualNameType1 TaxpayerName { get; set; }
    }
    public partial class CompleteIndividualNameType1
    {
        public FamilyName2 FamilyName { get; set; }
        public GivenName2 GivenName { get; set; }
    }
    public partial class FamilyName2
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class ForeignFundsRecordType
    {
    }
    public partial class ForeignFundsType
    {
        [XmlElement] public ForeignFundsRecordType[] ForeignFundsRecord { get; set; }
        public string ForeignFundsTotalHeldYearEndAmount { get; set; }
        public string ForeignFundsTotalIncomeAmount { get; set; }
    }
    [XmlRoot("ForeignIncomeVerificationStatement")]
    public partial class ForeignIncomeVerificationStatementType
    {
        public string AmendedReturnIndicator { get; set; }
        /// <summary>
        /// Reference-typed members left null are omitted from the output entirely rather than
        /// written as empty elements.
        /// </summary>
        public CertificationDetailType CertificationDetail { get; set; }
        public ForeignPropertyIdentificationType ForeignPropertyIdentification { get; set; }
        public string SoftwareID { get; set; }
        public string SoftwareRevisionDate { get; set; }
        public TaxationYearDataType TaxationYearData { get; set; }
        public TaxpayerAddressType TaxpayerAddress { get; set; }
        public TaxpayerIdentificationType TaxpayerIdentification { get; set; }
        [XmlIgnore] public bool AmendedReturnIndicatorSpecified { get; set; }
        [XmlIgnore] public bool SoftwareRevisionDateSpecified { get; set; }
    }
    public partial class ForeignPropertyCostCategoryOneType
    {
        /// <summary>
        /// The runtime type of Item picks the element name, Detailed or Simplified. Assigning any
        /// other type throws during serialization.
        /// </summary>
        [XmlElement("ForeignPropertyDetailedData", typeof(ForeignPropertyDetailedDataType))][XmlElement("ForeignPropertySimplifiedData", typeof(ForeignPropertySimplifiedDataType))] public object Item { get; set; }
    }
    public partial class ForeignPropertyCostCategoryTwoType
    {
        public ForeignPropertyDetailedDataType ForeignPropertyDetailedData { get; set; }
    }
    public partial class ForeignPropertyDetailedDataType
    {
        public CanadianHeldForeignPropertyType CanadianHeldForeignProperty { get; set; }
        public ForeignFundsType ForeignFunds { get; set; }
        public ForeignRealPropertyType ForeignRealProperty { get; set; }
        public NonResidentCorporationShareType NonResidentCorporationShare { get; set; }
        public NonResidentIndebtednessType NonResidentIndebtedness { get; set; }
        public NonResidentTrustInterestType NonResidentTrustInterest { get; set; }
        public OtherForeignPropertyType OtherForeignProperty { get; set; }
    }
    public partial class ForeignPropertyIdentificationType
    {
        /// <summary>
        /// Same choice pattern: only the two cost-category types are accepted, and the type decides
        /// which element is written.
        /// </summary>
        [XmlElement("ForeignPropertyCostCategoryOne", typeof(ForeignPropertyCostCategoryOneType))][XmlElement("ForeignPropertyCostCategoryTwo", typeof(ForeignPropertyCostCategoryTwoType))] public object Item { get; set; }
    }
    public partial class ForeignPropertyIndicatorType
    {
        public string CanadianHeldForeignPropertyIndicator { get; set; }
        public string ForeignFundsIndicator { get; set; }
        public string ForeignRealPropertyIndicator { get; set; }
        public string NonResidentCorporationShareIndicator { get; set; }
        public string NonResidentIndebtednessIndicator { get; set; }
        public string NonResidentTrustInterestIndicator { get; set; }
        public string OtherForeignPropertyIndicator { get; set; }
        [XmlIgnore] public bool CanadianHeldForeignPropertyIndicatorSpecified { get; set; }
        [XmlIgnore] public bool ForeignFundsIndicatorSpecified { get; set; }
        [XmlIgnore] public bool ForeignRealPropertyIndicatorSpecified { get; set; }
        [XmlIgnore] public bool NonResidentCorporationShareIndicatorSpecified { get; set; }
        [XmlIgnore] public bool NonResidentIndebtednessIndicatorSpecified { get; set; }
        [XmlIgnore] public bool NonResidentTrustInterestIndicatorSpecified { get; set; }
        [XmlIgnore] public bool OtherForeignPropertyIndicatorSpecified { get; set; }
    }
    public partial class ForeignPropertySimplifiedDataType
    {
        public string AllForeignPropertyDispositionGainLossAmount { get; set; }
        public string AllForeignPropertyIncomeAmount { get; set; }
        /// <summary>
        /// Each array entry becomes its own ForeignPropertyCountryCodes element, written in array
        /// order.
        /// </summary>
        [XmlElement] public string[] ForeignPropertyCountryCodes { get; set; }
        public ForeignPropertyIndicatorType ForeignPropertyIndicator { get; set; }
    }
    public partial class ForeignRealPropertyRecordType
    {
    }
    public partial class ForeignRealPropertyType
    {
        [XmlElement] public ForeignRealPropertyRecordType[] ForeignRealPropertyRecord { get; set; }
        public string ForeignRealPropertyTotalDispositionGainLossAmount { get; set; }
        public string ForeignRealPropertyTotalIncomeAmount { get; set; }
        public string ForeignRealPropertyTotalYearEndCostAmount { get; set; }
    }
    public partial class GivenName2
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class IndividualTaxpayerType
    {
        /// <summary>
        /// Being a value type, this always holds a value, defaulting to Item1. It is written only
        /// when IndividualSelfEmploymentCodeSpecified is true.
        /// </summary>
        public IndividualSelfEmploymentCode IndividualSelfEmploymentCode { get; set; }
        public string SocialInsuranceNumber { get; set; }
        public CompleteIndividualNameType1 TaxpayerName { get; set; }
        [XmlIgnore] public bool IndividualSelfEmploymentCodeSpecified { get; set; }
    }
    public partial class NameDescription
    {
        [XmlText] public string Value { get; set; }
    }
    public partial class NonResidentCorporationShareRecordType
    {
    }
    public partial class NonResidentCorporationShareType
    {
        [XmlElement] public NonResidentCorporationShareRecordType[] NonResidentCorporationShareRecord { get; set; }
        public string NonResidentCorporationShareTotalDispositionGainLossAmount { get; set; }
        public string NonResidentCorporationShareTotalIncomeAmount { get; set; }
        public string NonResidentCorporationShareTotalYearEndCostAmount { get; set; }
    }
    public partial class NonResidentIndebtednessRecordType
    {
    }
    public partial class NonResidentIndebtednessType
    {
        [XmlElement] public NonResidentIndebtednessRecordType[] NonResidentIndebtednessRecord { get; set; }
        public string NonResidentIndebtednessTotalDispositionGainLossAmount { get; set; }
        public string NonResidentIndebtednessTotalIncomeAmount { get; set; }
        public string NonResidentIndebtednessTotalYearEndCostAmount { get; set; }
    }
    public partial class NonResidentTrustInterestRecordType
    {
    }
    public partial class NonResidentTrustInterestType
    {
        [XmlElement] public NonResidentTrustInterestRecordType[] NonResidentTrustInterestRecord { get; set; }
        public string NonResidentTrustInterestTotalCapitalReceivedAmount { get; set; }
        public string NonResidentTrustInterestTotalDispositionGainLossAmount { get; set; }
        public string NonResidentTrustInterestTotalIncomeReceivedAmount { get; set; }
        public string NonResidentTrustInterestTotalYearEndCostAmount { get; set; }
    }
    public partial class OtherForeignPropertyRecordType
    {
    }
    public partial class OtherForeignPropertyType
    {
        [XmlElement] public OtherForeignPropertyRecordType[] OtherForeignPropertyRecord { get; set; }
        public string OtherForeignPropertyTotalDispositionGainLossAmount { get; set; }
        public string OtherForeignPropertyTotalIncomeAmount { get; set; }
        public string OtherForeignPropertyTotalYearEndCostAmount { get; set; }
    }
    public partial class PreparerAddressType
    {
        public NameDescription GlobalAddress { get; set; }
        public string GlobalPostalZipCode { get; set; }
    }
    public partial class TaxationYearDataType
    {
        public string TaxationYearEndDate { get; set; }
        public string TaxationYearStartDate { get; set; }
    }
    public partial class TaxpayerAddressType
    {
        public AddressMunicipalityName1 AddressMunicipalityName { get; set; }
        public AddressStreetText1 AddressStreetText { get; set; }
        public string CountryCode { get; set; }
        public string GlobalPostalZipCode { get; set; }
        public string GlobalProvinceTerritoryStateCode { get; set; }
    }
    public partial class TaxpayerIdentificationType
    {
        /// <summary>
        /// Only IndividualTaxpayerType is mapped, so any other object here makes serialization
        /// throw.
        /// </summary>
        [XmlElement("IndividualTaxpayer", typeof(IndividualTaxpayerType))] public object Item { get; set; }
    }
}
