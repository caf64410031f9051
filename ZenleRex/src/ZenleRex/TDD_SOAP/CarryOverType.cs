using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    [System.Xml.Serialization.XmlRootAttribute("CarryOver", Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable=false)]
    public partial class CarryOverType {
        
        private NonCapitalLossType[] nonCapitalLossesField;
        
        private CapitalGainLossType[] capitalGainLossesField;
        
        private CapitalGainDeductionType[] capitalGainDeductionsField;
        
        private TuitionEducationTextBookAmountType[] federalTuitionEducationTextBookAmountsField;
        
        private TuitionEducationTextBookAmountType[] provincialTuitionEducationTextBookAmountsField;
        
        private decimal unusedCapitalLossFromOtherYearsAmountField;

        private bool unusedCapitalLossFromOtherYearsAmountFieldSpecified;

        private AmountForYearType[] businessInvestmentLossAmountsField;
        
        private string remarkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("NonCapitalLoss", IsNullable=false)]
        public NonCapitalLossType[] NonCapitalLosses {
            get {
                return this.nonCapitalLossesField;
            }
            set {
                this.nonCapitalLossesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CapitalGainLoss", IsNullable=false)]
        public CapitalGainLossType[] CapitalGainLosses {
            get {
                return this.capitalGainLossesField;
            }
            set {
                this.capitalGainLossesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CapitalGainDeduction", IsNullable=false)]
        public CapitalGainDeductionType[] CapitalGainDeductions {
            get {
                return this.capitalGainDeductionsField;
            }
            set {
                this.capitalGainDeductionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TuitionEducationTextBookAmount", IsNullable=false)]
        public TuitionEducationTextBookAmountType[] FederalTuitionEducationTextBookAmounts {
            get {
                return this.federalTuitionEducationTextBookAmountsField;
            }
            set {
                this.federalTuitionEducationTextBookAmountsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TuitionEducationTextBookAmount", IsNullable=false)]
        public TuitionEducationTextBookAmountType[] ProvincialTuitionEducationTextBookAmounts {
            get {
                return this.provincialTuitionEducationTextBookAmountsField;
            }
            set {
                this.provincialTuitionEducationTextBookAmountsField = value;
            }
        }
        
        /// <remarks/>
        public decimal UnusedCapitalLossFromOtherYearsAmount {
            get {
                return this.unusedCapitalLossFromOtherYearsAmountField;
            }
            set {
                this.unusedCapitalLossFromOtherYearsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnusedCapitalLossFromOtherYearsAmountSpecified {
            get {
                return this.unusedCapitalLossFromOtherYearsAmountFieldSpecified;
            }
            set {
                this.unusedCapitalLossFromOtherYearsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("BusinessInvestmentLossAmount", IsNullable=false)]
        public AmountForYearType[] BusinessInvestmentLossAmounts {
            get {
                return this.businessInvestmentLossAmountsField;
            }
            set {
                this.businessInvestmentLossAmountsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class NonCapitalLossType {
        private string taxYearField;
        
        private decimal currentYearNonCapitalLossAmountField;
        
        private decimal priorYearNonCapitalLossAmountField;
        
        private decimal subsequentYearNonCapitalLossAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string TaxYear {
            get {
                return this.taxYearField;
            }
            set {
                this.taxYearField = value;
            }
        }
        
        /// <remarks/>
        public decimal CurrentYearNonCapitalLossAmount {
            get {
                return this.currentYearNonCapitalLossAmountField;
            }
            set {
                this.currentYearNonCapitalLossAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal PriorYearNonCapitalLossAmount {
            get {
                return this.priorYearNonCapitalLossAmountField;
            }
            set {
                this.priorYearNonCapitalLossAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal SubsequentYearNonCapitalLossAmount {
            get {
                return this.subsequentYearNonCapitalLossAmountField;
            }
            set {
                this.subsequentYearNonCapitalLossAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class CapitalGainLossType {

        private string taxYearField;
        
        private decimal inclusionRateField;

        private bool inclusionRateFieldSpecified;

        private decimal taxableCapitalGainAmountField;
        
        private decimal unappliedNetLossAmountField;
        
        private decimal priorYearNetLossAmountField;
        
        private decimal subsequentYearNetLossAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string TaxYear {
            get {
                return this.taxYearField;
            }
            set {
                this.taxYearField = value;
            }
        }
        
        /// <remarks/>
        public decimal InclusionRate {
            get {
                return this.inclusionRateField;
            }
            set {
                this.inclusionRateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool InclusionRateSpecified {
            get {
                return this.inclusionRateFieldSpecified;
            }
            set {
                this.inclusionRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxableCapitalGainAmount {
            get {
                return this.taxableCapitalGainAmountField;
            }
            set {
                this.taxableCapitalGainAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal UnappliedNetLossAmount {
            get {
                return this.unappliedNetLossAmountField;
            }
            set {
                this.unappliedNetLossAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal PriorYearNetLossAmount {
            get {
                return this.priorYearNetLossAmountField;
            }
            set {
                this.priorYearNetLossAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal SubsequentYearNetLossAmount {
            get {
                return this.subsequentYearNetLossAmountField;
            }
            set {
                this.subsequentYearNetLossAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class CapitalGainDeductionType {
        
        private string taxYearField;
        
        private decimal capitalGainDeductionAmountField;
        
        private decimal netCapitalGainLossAmountField;
        
        private decimal netFarmPropertyDispositionAmountField;
        
        private decimal netSmallBusinessShareDispositionAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string TaxYear {
            get {
                return this.taxYearField;
            }
            set {
                this.taxYearField = value;
            }
        }
        
        /// <remarks/>
        public decimal CapitalGainDeductionAmount {
            get {
                return this.capitalGainDeductionAmountField;
            }
            set {
                this.capitalGainDeductionAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetCapitalGainLossAmount {
            get {
                return this.netCapitalGainLossAmountField;
            }
            set {
                this.netCapitalGainLossAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetFarmPropertyDispositionAmount {
            get {
                return this.netFarmPropertyDispositionAmountField;
            }
            set {
                this.netFarmPropertyDispositionAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetSmallBusinessShareDispositionAmount {
            get {
                return this.netSmallBusinessShareDispositionAmountField;
            }
            set {
                this.netSmallBusinessShareDispositionAmountField = value;
            }
        }
    }
}
