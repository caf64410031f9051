using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable=false)]
    public partial class Slips {
        
        private T4SlipType[] t4SlipField;
        
        private T4AOASSlipType[] t4AOASSlipField;
        
        private T4APSlipType[] t4APSlipField;
        
        private T4ASlipType[] t4ASlipField;
        
        private T4ESlipType[] t4ESlipField;
        
        private RC210SlipType[] rC210SlipField;
        
        private RC62SlipType[] rC62SlipField;
        
        private T5SlipType[] t5SlipField;
        
        private T4RSPSlipType[] t4RSPSlipField;
        
        private T4RIFSlipType[] t4RIFSlipField;
        
        private T5007SlipType[] t5007SlipField;
        
        private T3SlipType[] t3SlipField;
        
        private T5008SlipType[] t5008SlipField;
        
        private RRSPContributionReceiptSlipType[] rRSPContributionReceiptSlipField;
        
        private ManitobaRentAssistSlipType[] manitobaRentAssistSlipField;
        
        private PRPPSlipType[] pRPPSlipField;
        
        private T1204SlipType[] t1204SlipField;
        
        private T2202SlipType[] t2202SlipField;
        
        private T5013SlipType[] t5013SlipField;
        
        private string remarkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4Slip")]
        public T4SlipType[] T4Slip {
            get {
                return this.t4SlipField;
            }
            set {
                this.t4SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4AOASSlip")]
        public T4AOASSlipType[] T4AOASSlip {
            get {
                return this.t4AOASSlipField;
            }
            set {
                this.t4AOASSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4APSlip")]
        public T4APSlipType[] T4APSlip {
            get {
                return this.t4APSlipField;
            }
            set {
                this.t4APSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4ASlip")]
        public T4ASlipType[] T4ASlip {
            get {
                return this.t4ASlipField;
            }
            set {
                this.t4ASlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4ESlip")]
        public T4ESlipType[] T4ESlip {
            get {
                return this.t4ESlipField;
            }
            set {
                this.t4ESlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RC210Slip")]
        public RC210SlipType[] RC210Slip {
            get {
                return this.rC210SlipField;
            }
            set {
                this.rC210SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RC62Slip")]
        public RC62SlipType[] RC62Slip {
            get {
                return this.rC62SlipField;
            }
            set {
                this.rC62SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T5Slip")]
        public T5SlipType[] T5Slip {
            get {
                return this.t5SlipField;
            }
            set {
                this.t5SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4RSPSlip")]
        public T4RSPSlipType[] T4RSPSlip {
            get {
                return this.t4RSPSlipField;
            }
            set {
                this.t4RSPSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T4RIFSlip")]
        public T4RIFSlipType[] T4RIFSlip {
            get {
                return this.t4RIFSlipField;
            }
            set {
                this.t4RIFSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T5007Slip")]
        public T5007SlipType[] T5007Slip {
            get {
                return this.t5007SlipField;
            }
            set {
                this.t5007SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T3Slip")]
        public T3SlipType[] T3Slip {
            get {
                return this.t3SlipField;
            }
            set {
                this.t3SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T5008Slip")]
        public T5008SlipType[] T5008Slip {
            get {
                return this.t5008SlipField;
            }
            set {
                this.t5008SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RRSPContributionReceiptSlip")]
        public RRSPContributionReceiptSlipType[] RRSPContributionReceiptSlip {
            get {
                return this.rRSPContributionReceiptSlipField;
            }
            set {
                this.rRSPContributionReceiptSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ManitobaRentAssistSlip")]
        public ManitobaRentAssistSlipType[] ManitobaRentAssistSlip {
            get {
                return this.manitobaRentAssistSlipField;
            }
            set {
                this.manitobaRentAssistSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRPPSlip")]
        public PRPPSlipType[] PRPPSlip {
            get {
                return this.pRPPSlipField;
            }
            set {
                this.pRPPSlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T1204Slip")]
        public T1204SlipType[] T1204Slip {
            get {
                return this.t1204SlipField;
            }
            set {
                this.t1204SlipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T2202Slip")]
        public T2202SlipType[] T2202Slip {
            get {
                return this.t2202SlipField;
            }
            set {
                this.t2202SlipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T5013Slip")]
        public T5013SlipType[] T5013Slip
        {
            get
            {
                return this.t5013SlipField;
            }
            set
            {
                this.t5013SlipField = value;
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
}
