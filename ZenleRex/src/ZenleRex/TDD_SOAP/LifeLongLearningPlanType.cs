using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    public partial class LifeLongLearningPlanType {
        
        private System.DateTime updateDateField;
        
        private bool updateDateFieldSpecified;
        
        private decimal lifeLongLearningPlanRepayableBalanceAmountField;
        
        private bool lifeLongLearningPlanRepayableBalanceAmountFieldSpecified;
        
        private AmountForYearType[] lifeLongLearningPlanRequiredRepaymentAmountField;
        
        private AmountForYearType lifeLongLearningPlanRepaymentToDateAmountField;
        
        private AmountForYearType lifeLongLearningPlanRequiredRepaymentRemainingAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateDateSpecified {
            get {
                return this.updateDateFieldSpecified;
            }
            set {
                this.updateDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal LifeLongLearningPlanRepayableBalanceAmount {
            get {
                return this.lifeLongLearningPlanRepayableBalanceAmountField;
            }
            set {
                this.lifeLongLearningPlanRepayableBalanceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LifeLongLearningPlanRepayableBalanceAmountSpecified {
            get {
                return this.lifeLongLearningPlanRepayableBalanceAmountFieldSpecified;
            }
            set {
                this.lifeLongLearningPlanRepayableBalanceAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RequiredRepayment", IsNullable=false)]
        public AmountForYearType[] LifeLongLearningPlanRequiredRepaymentAmount {
            get {
                return this.lifeLongLearningPlanRequiredRepaymentAmountField;
            }
            set {
                this.lifeLongLearningPlanRequiredRepaymentAmountField = value;
            }
        }
        
        /// <remarks/>
        public AmountForYearType LifeLongLearningPlanRepaymentToDateAmount {
            get {
                return this.lifeLongLearningPlanRepaymentToDateAmountField;
            }
            set {
                this.lifeLongLearningPlanRepaymentToDateAmountField = value;
            }
        }
        
        /// <remarks/>
        public AmountForYearType LifeLongLearningPlanRequiredRepaymentRemainingAmount {
            get {
                return this.lifeLongLearningPlanRequiredRepaymentRemainingAmountField;
            }
            set {
                this.lifeLongLearningPlanRequiredRepaymentRemainingAmountField = value;
            }
        }
    }

}
