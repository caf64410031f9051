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
    public partial class EFileTaxData {
        
        private EFileIndividualIncomeTaxDataType[] eFileIndividualIncomeTaxDataItemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EFileIndividualIncomeTaxDataItem")]
        public EFileIndividualIncomeTaxDataType[] EFileIndividualIncomeTaxDataItem {
            get {
                return this.eFileIndividualIncomeTaxDataItemField;
            }
            set {
                this.eFileIndividualIncomeTaxDataItemField = value;
            }
        }
    }
}
