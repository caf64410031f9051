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
    public partial class Releve19 {
        
        private string anneeField;
        
        private string a_PrimeTravailField;
        
        private string b_SupplPrimeTravailField;
        
        private string c_FraisGardeField;
        
        private string d_MaintienDomicileField;
        
        private string e_MontantProtegeField;
        
        private string f_DateFinAdmissField;
        
        private string g_TraitInfertiliteField;
        
        private string h_VersAnticipeCreditImpotPersAidanteField;
        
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
        public string A_PrimeTravail {
            get {
                return this.a_PrimeTravailField;
            }
            set {
                this.a_PrimeTravailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_SupplPrimeTravail {
            get {
                return this.b_SupplPrimeTravailField;
            }
            set {
                this.b_SupplPrimeTravailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C_FraisGarde {
            get {
                return this.c_FraisGardeField;
            }
            set {
                this.c_FraisGardeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_MaintienDomicile {
            get {
                return this.d_MaintienDomicileField;
            }
            set {
                this.d_MaintienDomicileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string E_MontantProtege {
            get {
                return this.e_MontantProtegeField;
            }
            set {
                this.e_MontantProtegeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string F_DateFinAdmiss {
            get {
                return this.f_DateFinAdmissField;
            }
            set {
                this.f_DateFinAdmissField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G_TraitInfertilite {
            get {
                return this.g_TraitInfertiliteField;
            }
            set {
                this.g_TraitInfertiliteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_VersAnticipeCreditImpotPersAidante {
            get {
                return this.h_VersAnticipeCreditImpotPersAidanteField;
            }
            set {
                this.h_VersAnticipeCreditImpotPersAidanteField = value;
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
