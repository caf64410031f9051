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
    public partial class Releve22 {
        
        private string anneeField;
        
        private string a_AssuranceInterEntrField;
        
        private string b_AssuranceMaladieField;
        
        private string dateDebutProtection1Field;
        
        private string dateDebutProtection2Field;
        
        private string dateDebutProtection3Field;
        
        private string dateFinProtection1Field;
        
        private string dateFinProtection2Field;
        
        private string dateFinProtection3Field;
        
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
        public string A_AssuranceInterEntr {
            get {
                return this.a_AssuranceInterEntrField;
            }
            set {
                this.a_AssuranceInterEntrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_AssuranceMaladie {
            get {
                return this.b_AssuranceMaladieField;
            }
            set {
                this.b_AssuranceMaladieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateDebutProtection1 {
            get {
                return this.dateDebutProtection1Field;
            }
            set {
                this.dateDebutProtection1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateDebutProtection2 {
            get {
                return this.dateDebutProtection2Field;
            }
            set {
                this.dateDebutProtection2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateDebutProtection3 {
            get {
                return this.dateDebutProtection3Field;
            }
            set {
                this.dateDebutProtection3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateFinProtection1 {
            get {
                return this.dateFinProtection1Field;
            }
            set {
                this.dateFinProtection1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateFinProtection2 {
            get {
                return this.dateFinProtection2Field;
            }
            set {
                this.dateFinProtection2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateFinProtection3 {
            get {
                return this.dateFinProtection3Field;
            }
            set {
                this.dateFinProtection3Field = value;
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
