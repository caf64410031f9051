using System.Xml.Serialization;

namespace ZenleRex.TDD_SOAP
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0")]
    [System.Xml.Serialization.XmlRootAttribute("GetTDDNetfile", Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable=false)]
    public partial class GetTDDNetfileType {
        
        private string tokenIdentifierField;
        
        private string taxYearField;
        
        /// <remarks/>
        public string TokenIdentifier {
            get {
                return this.tokenIdentifierField;
            }
            set {
                this.tokenIdentifierField = value;
            }
        }
        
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
    }

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0", IsNullable=false)]
public partial class GetTDDNetfileResponse {
    
    private int returnCodeField;
    
    private string tokenIdentifierField;
    
    private TaxDataDelivery taxDataDeliveryField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cra-arc.gc.ca/xmlns/tdd/2-1-0")]
    public int ReturnCode {
        get {
            return this.returnCodeField;
        }
        set {
            this.returnCodeField = value;
        }
    }
    
    /// <remarks/>
    public string TokenIdentifier {
        get {
            return this.tokenIdentifierField;
        }
        set {
            this.tokenIdentifierField = value;
        }
    }
    
    /// <remarks/>
    public TaxDataDelivery TaxDataDelivery {
        get {
            return this.taxDataDeliveryField;
        }
        set {
            this.taxDataDeliveryField = value;
        }
    }
}
}
