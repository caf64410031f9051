using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
    /// <summary>
    /// The tax-data reply: its manifest and one item per taxpayer.
    /// </summary>
    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", AnonymousType = true)]
    [XmlRoot(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable = false)]
    public partial class TaxDataDelivery
    {
        /// <summary>
        /// Manifest is read from the 2-1-0 namespace while its parent is in 2-7-0. An element in
        /// any other namespace is passed over and Manifest stays null.
        /// </summary>
        [XmlElement(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0")]
        public Manifest Manifest { get; set; }

        /// <summary>
        /// The items sit inside a TaxData wrapper, each named IndividualIncomeTaxDataItem. With
        /// IsNullable false, a null entry is left out on write rather than written as nil.
        /// </summary>
        [XmlArrayItem("IndividualIncomeTaxDataItem", IsNullable = false)]
        public IndividualIncomeTaxDataType[] TaxData { get; set; }
    }

    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0")]
    public partial class Manifest
    {
        /// <summary>
        /// The gYear value is kept as text, not converted to a number.
        /// </summary>
        [XmlElement(DataType = "gYear")]
        public string TaxYear { get; set; }
    }

    /// <summary>
    /// Per-taxpayer result; ResultCode is what SINLevelReturnType mirrors.
    /// </summary>
    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class SummaryType
    {
        public SINLevelReturnType ResultCode { get; set; }
    }

    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class ClientType
    {
    }

    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class AmountForYearType
    {
        [XmlElement(DataType = "gYear")]
        public string TaxYear { get; set; }

        /// <summary>
        /// The element text must parse as a decimal or the read fails. A missing Amount element
        /// leaves 0.
        /// </summary>
        public decimal Amount { get; set; }
    }

    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class TuitionEducationTextBookAmountType : AmountForYearType
    {
    }

    /// <summary>
    /// A slip amount; code names its box.
    /// </summary>
    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class SlipAmountType
    {
        /// <summary>
        /// The lowercase property name becomes the attribute name "code", so renaming the property
        /// changes what is read and written.
        /// </summary>
        [XmlAttribute]
        public string code { get; set; }

        /// <summary>
        /// The element's own text is parsed as a decimal, and non-numeric text fails the whole
        /// read.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    /// <summary>
    /// What every slip holds: its issuer and its box amounts.
    /// </summary>
    [XmlType(Namespace = "http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public abstract partial class SlipType
    {
        public string IssuerName { get; set; }

        /// <summary>
        /// There is no wrapper: each Amount element repeats directly under the slip. If none are
        /// present the array stays null, which AddSlip treats as empty.
        /// </summary>
        [XmlElement("Amount")]
        public SlipAmountType[] Amount { get; set; }
    }

    public partial class T4SlipType : SlipType { }
    public partial class T4AOASSlipType : SlipType { }
    public partial class T4APSlipType : SlipType { }
    public partial class T4ASlipType : SlipType { }
    public partial class T4ESlipType : SlipType { }
    public partial class RC210SlipType : SlipType { }
    public partial class RC62SlipType : SlipType { }
    public partial class T5SlipType : SlipType { }
    public partial class T4RSPSlipType : SlipType { }
    public partial class T4RIFSlipType : SlipType { }
    public partial class T5007SlipType : SlipType { }
    public partial class T3SlipType : SlipType { }
    public partial class T5008SlipType : SlipType { }
    public partial class RRSPContributionReceiptSlipType : SlipType { }
    public partial class ManitobaRentAssistSlipType : SlipType { }
    public partial class PRPPSlipType : SlipType { }
    public partial class T1204SlipType : SlipType { }
    public partial class T2202SlipType : SlipType { }
    public partial class T5013SlipType : SlipType { }
}
