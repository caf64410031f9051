#pragma warning disable 1591

namespace ZenleRex.TDF_SOAP {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable=true)]
    public partial class Releve8 {
        
        private string anneeField;
        
        private string a_EtudesPostSecondairesField;
        
        private string b_FraisScolariteField;
        
        private string c_DonsField;
        
        private string codeNatureField;
        
        private string nomEmetteurField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A_EtudesPostSecondaires {
            get {
                return this.a_EtudesPostSecondairesField;
            }
            set {
                this.a_EtudesPostSecondairesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_FraisScolarite {
            get {
                return this.b_FraisScolariteField;
            }
            set {
                this.b_FraisScolariteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C_Dons {
            get {
                return this.c_DonsField;
            }
            set {
                this.c_DonsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodeNature {
            get {
                return this.codeNatureField;
            }
            set {
                this.codeNatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomEmetteur {
            get {
                return this.nomEmetteurField;
            }
            set {
                this.nomEmetteurField = value;
            }
        }
    }
}

#pragma warning restore 1591
