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
    public partial class Releve16 {
        
        private string anneeField;
        
        private string a_GainCapitalField;
        
        private string b_PaiementUniqueRetraiteField;
        
        private string c1_MontantDivDetermineField;
        
        private string c2_MontantDivOrdinaireField;
        
        private string d_RenteRetraiteCreditImpotField;
        
        private string e_RevenuEntrpSrceEtrangereField;
        
        private string f_RevenuPlcmtSrceEtrangereField;
        
        private string g_AutresRevenusField;
        
        private string h_GainsCapitalDeductionField;
        
        private string i_MontImposDivDetermOrdiField;
        
        private string j_CreditImpotDividendesField;
        
        private string k_ImpotEtrangerRevEntrepField;
        
        private string l_ImpotEtrangerRevNonEntrepField;
        
        private string m_RajustPrixBaseParticipationField;
        
        private string n_DonsAttribOrganReligieuxField;
        
        private string typeBeneficiaireField;
        
        private string codeNatureField;
        
        private string nomEmetteurField;
        
        private string secondBeneficiaireField;
        
        private string nomFiducieField;
        
        private string a1_GainCapitalSourcEtrangField;
        
        private string a2_RevFractGainDividOrdnr_1Field;
        
        private string a3_RevFractGainDividEtrangField;
        
        private string a4_RevFractAutrGainCapitalField;
        
        private string b1_PaiUniqRetrSourcEtrangField;
        
        private string d1_RentRetrSourcEtrangField;
        
        private string e1_RevFract_1Field;
        
        private string f1_RevFract_2Field;
        
        private string g1_RevFract_3Field;
        
        private string g3_RevFractEntrpCdnField;
        
        private string g4_RevRetrSourcEtrangField;
        
        private string g5_AllocRetrField;
        
        private string g6_PrestDecesField;
        
        private string g7_ExempPrestDecesField;
        
        private string g8_PaiUniqRpaBenefAutrField;
        
        private string g9_RentEtalArtisteField;
        
        private string g10_ImpotRetenRentEtalArtisteField;
        
        private string h1_BiensAgrPecheAdmiField;
        
        private string h2_ActAdmiPmeField;
        
        private string h3_RevFractGainDividOrdnr_2Field;
        
        private string i1_RevFract_4Field;
        
        private string j1_CreditImpotDividCaseI1Field;
        
        private string k1_RevFractImpotEtrangEntField;
        
        private string l1_RevFractImpotEtrangAutrField;
        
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
        public string A_GainCapital {
            get {
                return this.a_GainCapitalField;
            }
            set {
                this.a_GainCapitalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_PaiementUniqueRetraite {
            get {
                return this.b_PaiementUniqueRetraiteField;
            }
            set {
                this.b_PaiementUniqueRetraiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C1_MontantDivDetermine {
            get {
                return this.c1_MontantDivDetermineField;
            }
            set {
                this.c1_MontantDivDetermineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C2_MontantDivOrdinaire {
            get {
                return this.c2_MontantDivOrdinaireField;
            }
            set {
                this.c2_MontantDivOrdinaireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_RenteRetraiteCreditImpot {
            get {
                return this.d_RenteRetraiteCreditImpotField;
            }
            set {
                this.d_RenteRetraiteCreditImpotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string E_RevenuEntrpSrceEtrangere {
            get {
                return this.e_RevenuEntrpSrceEtrangereField;
            }
            set {
                this.e_RevenuEntrpSrceEtrangereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string F_RevenuPlcmtSrceEtrangere {
            get {
                return this.f_RevenuPlcmtSrceEtrangereField;
            }
            set {
                this.f_RevenuPlcmtSrceEtrangereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G_AutresRevenus {
            get {
                return this.g_AutresRevenusField;
            }
            set {
                this.g_AutresRevenusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_GainsCapitalDeduction {
            get {
                return this.h_GainsCapitalDeductionField;
            }
            set {
                this.h_GainsCapitalDeductionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string I_MontImposDivDetermOrdi {
            get {
                return this.i_MontImposDivDetermOrdiField;
            }
            set {
                this.i_MontImposDivDetermOrdiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string J_CreditImpotDividendes {
            get {
                return this.j_CreditImpotDividendesField;
            }
            set {
                this.j_CreditImpotDividendesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string K_ImpotEtrangerRevEntrep {
            get {
                return this.k_ImpotEtrangerRevEntrepField;
            }
            set {
                this.k_ImpotEtrangerRevEntrepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L_ImpotEtrangerRevNonEntrep {
            get {
                return this.l_ImpotEtrangerRevNonEntrepField;
            }
            set {
                this.l_ImpotEtrangerRevNonEntrepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string M_RajustPrixBaseParticipation {
            get {
                return this.m_RajustPrixBaseParticipationField;
            }
            set {
                this.m_RajustPrixBaseParticipationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string N_DonsAttribOrganReligieux {
            get {
                return this.n_DonsAttribOrganReligieuxField;
            }
            set {
                this.n_DonsAttribOrganReligieuxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeBeneficiaire {
            get {
                return this.typeBeneficiaireField;
            }
            set {
                this.typeBeneficiaireField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SecondBeneficiaire {
            get {
                return this.secondBeneficiaireField;
            }
            set {
                this.secondBeneficiaireField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomFiducie {
            get {
                return this.nomFiducieField;
            }
            set {
                this.nomFiducieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A1_GainCapitalSourcEtrang {
            get {
                return this.a1_GainCapitalSourcEtrangField;
            }
            set {
                this.a1_GainCapitalSourcEtrangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A2_RevFractGainDividOrdnr_1 {
            get {
                return this.a2_RevFractGainDividOrdnr_1Field;
            }
            set {
                this.a2_RevFractGainDividOrdnr_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A3_RevFractGainDividEtrang {
            get {
                return this.a3_RevFractGainDividEtrangField;
            }
            set {
                this.a3_RevFractGainDividEtrangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A4_RevFractAutrGainCapital {
            get {
                return this.a4_RevFractAutrGainCapitalField;
            }
            set {
                this.a4_RevFractAutrGainCapitalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B1_PaiUniqRetrSourcEtrang {
            get {
                return this.b1_PaiUniqRetrSourcEtrangField;
            }
            set {
                this.b1_PaiUniqRetrSourcEtrangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D1_RentRetrSourcEtrang {
            get {
                return this.d1_RentRetrSourcEtrangField;
            }
            set {
                this.d1_RentRetrSourcEtrangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string E1_RevFract_1 {
            get {
                return this.e1_RevFract_1Field;
            }
            set {
                this.e1_RevFract_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string F1_RevFract_2 {
            get {
                return this.f1_RevFract_2Field;
            }
            set {
                this.f1_RevFract_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G1_RevFract_3 {
            get {
                return this.g1_RevFract_3Field;
            }
            set {
                this.g1_RevFract_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G3_RevFractEntrpCdn {
            get {
                return this.g3_RevFractEntrpCdnField;
            }
            set {
                this.g3_RevFractEntrpCdnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G4_RevRetrSourcEtrang {
            get {
                return this.g4_RevRetrSourcEtrangField;
            }
            set {
                this.g4_RevRetrSourcEtrangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G5_AllocRetr {
            get {
                return this.g5_AllocRetrField;
            }
            set {
                this.g5_AllocRetrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G6_PrestDeces {
            get {
                return this.g6_PrestDecesField;
            }
            set {
                this.g6_PrestDecesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G7_ExempPrestDeces {
            get {
                return this.g7_ExempPrestDecesField;
            }
            set {
                this.g7_ExempPrestDecesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G8_PaiUniqRpaBenefAutr {
            get {
                return this.g8_PaiUniqRpaBenefAutrField;
            }
            set {
                this.g8_PaiUniqRpaBenefAutrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G9_RentEtalArtiste {
            get {
                return this.g9_RentEtalArtisteField;
            }
            set {
                this.g9_RentEtalArtisteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G10_ImpotRetenRentEtalArtiste {
            get {
                return this.g10_ImpotRetenRentEtalArtisteField;
            }
            set {
                this.g10_ImpotRetenRentEtalArtisteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H1_BiensAgrPecheAdmi {
            get {
                return this.h1_BiensAgrPecheAdmiField;
            }
            set {
                this.h1_BiensAgrPecheAdmiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H2_ActAdmiPme {
            get {
                return this.h2_ActAdmiPmeField;
            }
            set {
                this.h2_ActAdmiPmeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H3_RevFractGainDividOrdnr_2 {
            get {
                return this.h3_RevFractGainDividOrdnr_2Field;
            }
            set {
                this.h3_RevFractGainDividOrdnr_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string I1_RevFract_4 {
            get {
                return this.i1_RevFract_4Field;
            }
            set {
                this.i1_RevFract_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string J1_CreditImpotDividCaseI1 {
            get {
                return this.j1_CreditImpotDividCaseI1Field;
            }
            set {
                this.j1_CreditImpotDividCaseI1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string K1_RevFractImpotEtrangEnt {
            get {
                return this.k1_RevFractImpotEtrangEntField;
            }
            set {
                this.k1_RevFractImpotEtrangEntField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L1_RevFractImpotEtrangAutr {
            get {
                return this.l1_RevFractImpotEtrangAutrField;
            }
            set {
                this.l1_RevFractImpotEtrangAutrField = value;
            }
        }
    }
}

#pragma warning restore 1591
