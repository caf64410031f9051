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
    public partial class Releve10 {
        
        private string anneeField;
        
        private string indApres60JourField;
        
        private string indDans60PremJourField;
        
        private string a_SommeVerseeField;
        
        private string b_CreditImpotCaseAField;
        
        private string c_RembActionField;
        
        private string d_CreditImpotAnnuleField;
        
        private string e_ActionRemplacementField;
        
        private string f_ImpotSpecialCaseEField;
        
        private string g_SommesVerseesPeriodeCourField;
        
        private string h_CreditImpotRelatifCaseGField;
        
        private string i_RemboursementActionField;
        
        private string j_CreditImpotAnnule20pcField;
        
        private string k_ActionsRemplacementNonAcquiseField;
        
        private string l1_ImpotSpecial1Field;
        
        private string l2_ImpotSpecial2Field;
        
        private string l3_ImpotSpecial3Field;
        
        private string indicateurField;
        
        private string indRAPField;
        
        private string indREEPField;
        
        private string mtContributionREERField;
        
        private string noContratREERField;
        
        private string mtTransfertCoursAnREERField;
        
        private string noRecuREERField;
        
        private string dateEmissionRecuREERField;
        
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
        public string IndApres60Jour {
            get {
                return this.indApres60JourField;
            }
            set {
                this.indApres60JourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IndDans60PremJour {
            get {
                return this.indDans60PremJourField;
            }
            set {
                this.indDans60PremJourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A_SommeVersee {
            get {
                return this.a_SommeVerseeField;
            }
            set {
                this.a_SommeVerseeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_CreditImpotCaseA {
            get {
                return this.b_CreditImpotCaseAField;
            }
            set {
                this.b_CreditImpotCaseAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C_RembAction {
            get {
                return this.c_RembActionField;
            }
            set {
                this.c_RembActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CreditImpotAnnule {
            get {
                return this.d_CreditImpotAnnuleField;
            }
            set {
                this.d_CreditImpotAnnuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string E_ActionRemplacement {
            get {
                return this.e_ActionRemplacementField;
            }
            set {
                this.e_ActionRemplacementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string F_ImpotSpecialCaseE {
            get {
                return this.f_ImpotSpecialCaseEField;
            }
            set {
                this.f_ImpotSpecialCaseEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G_SommesVerseesPeriodeCour {
            get {
                return this.g_SommesVerseesPeriodeCourField;
            }
            set {
                this.g_SommesVerseesPeriodeCourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CreditImpotRelatifCaseG {
            get {
                return this.h_CreditImpotRelatifCaseGField;
            }
            set {
                this.h_CreditImpotRelatifCaseGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string I_RemboursementAction {
            get {
                return this.i_RemboursementActionField;
            }
            set {
                this.i_RemboursementActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string J_CreditImpotAnnule20pc {
            get {
                return this.j_CreditImpotAnnule20pcField;
            }
            set {
                this.j_CreditImpotAnnule20pcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string K_ActionsRemplacementNonAcquise {
            get {
                return this.k_ActionsRemplacementNonAcquiseField;
            }
            set {
                this.k_ActionsRemplacementNonAcquiseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L1_ImpotSpecial1 {
            get {
                return this.l1_ImpotSpecial1Field;
            }
            set {
                this.l1_ImpotSpecial1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L2_ImpotSpecial2 {
            get {
                return this.l2_ImpotSpecial2Field;
            }
            set {
                this.l2_ImpotSpecial2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L3_ImpotSpecial3 {
            get {
                return this.l3_ImpotSpecial3Field;
            }
            set {
                this.l3_ImpotSpecial3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Indicateur {
            get {
                return this.indicateurField;
            }
            set {
                this.indicateurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IndRAP {
            get {
                return this.indRAPField;
            }
            set {
                this.indRAPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IndREEP {
            get {
                return this.indREEPField;
            }
            set {
                this.indREEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MtContributionREER {
            get {
                return this.mtContributionREERField;
            }
            set {
                this.mtContributionREERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoContratREER {
            get {
                return this.noContratREERField;
            }
            set {
                this.noContratREERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MtTransfertCoursAnREER {
            get {
                return this.mtTransfertCoursAnREERField;
            }
            set {
                this.mtTransfertCoursAnREERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoRecuREER {
            get {
                return this.noRecuREERField;
            }
            set {
                this.noRecuREERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DateEmissionRecuREER {
            get {
                return this.dateEmissionRecuREERField;
            }
            set {
                this.dateEmissionRecuREERField = value;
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
