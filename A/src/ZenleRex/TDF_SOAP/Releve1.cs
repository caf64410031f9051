namespace ZenleRex.TDF_SOAP {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable=true)]
    public partial class Releve1 {
        
        private string anneeField;
        
        private string a_RevenuEmploiField;
        
        private string b_CotisationRRQField;
        
        private string c_CotisationAssEmploiField;
        
        private string d_CotisationRPAField;
        
        private string e_ImpotQueField;
        
        private string f_CotisationSyndicaleField;
        
        private string g_SalaireAdmisRRQField;
        
        private string h_CotisationRQAPField;
        
        private string i_SalaireAdmisRQAPField;
        
        private string j_RegimeAssMaladieField;
        
        private string k_VoyageField;
        
        private string l_AutreAvantageField;
        
        private string m_CommissionField;
        
        private string n_DonBienfaisanceField;
        
        private string montantCaseOField;
        
        private string sourcNatCaseOField;
        
        private string p_RegimeAssInterEntrField;
        
        private string q_SalaireDiffereField;
        
        private string r_RevenuIndienField;
        
        private string s_PourboireRecuField;
        
        private string t_PourboireAttribueField;
        
        private string u_RetraiteProgressiveField;
        
        private string v_NourritureLogementField;
        
        private string w_VehiculeField;
        
        private string cotisRpcField;
        
        private string fraisGardEnfField;
        
        private string deducPersForceCdnField;
        
        private string codeNatureField;
        
        private string nomEmetteurField;
        
        private string a1_RegimePrestAuxEmployesField;
        
        private string a2_FiducieEmployesField;
        
        private string a3_RemboursSalaireField;
        
        private string a4_FraisScieMecaniqueField;
        
        private string a5_FraisDebroussailleuseField;
        
        private string a6_RemunMarinQuebecoisField;
        
        private string a7_DeducPersForcesCanadiennesPolicieresField;
        
        private string a9_DeducSpecialisteEtrangerField;
        
        private string a10_DeducCherchEtrangerField;
        
        private string a11_DeducCherchEtrangerPostdocField;
        
        private string a12_DeducExpertEtrangerField;
        
        private string a13_DeducProfEtrangerField;
        
        private string a14_TauxExemptionField;
        
        private string b1_CotisRPCField;
        
        private string d1_ConventionRetraiteField;
        
        private string d2_CotisServAv90EmployeCotisantField;
        
        private string d3_CotisServAv90EmployeNonCotisantField;
        
        private string g1_AvantageImposableNatureField;
        
        private string g2_SalaireAdmissibleRPCField;
        
        private string k1_VoyagesSoinsMedicauxField;
        
        private string l2_VolontCompensNonInclusCasACasLField;
        
        private string l3_AllocNonImposDepFonctionsField;
        
        private string l4_AvantageDettePlacementsField;
        
        private string l7_AvantageOptionAchatDecesField;
        
        private string l8_ChoixOptionsAchatTitresField;
        
        private string l9_DeducOptionAchatTitres725_2Field;
        
        private string l10_DeducOptionAchatTitres725_3Field;
        
        private string o2_DeducRistournesField;
        
        private string o3_RachatPartPrivilegieeField;
        
        private string o4_RemboursPrestAssSalaireField;
        
        private string o5_PrestPIRTEField;
        
        private string o6_PCUField;
        
        private string o7_PrestCanRelEconomField;
        
        private string o8_RemboursPIRTEField;
        
        private string o9_RemboursPrestRecues2020Field;
        
        private string o10_PrestCanadienneConfinementField;
        
        private string r1_RevenuEmploiField;
        
        private string rZCA_MontantRevenuCasOField;
        
        private string rZCB_CmptEpargLibreImpotField;
        
        private string rZCC_SommesBenefREEIField;
        
        private string rZCD_SubEnfantAssOuDispField;
        
        private string rZRA_PrestSupplChomageField;
        
        private string rZRB_BoursesEtudRecompField;
        
        private string rZRC_SubventionRechercheField;
        
        private string rZRD_HonorairesField;
        
        private string rZRG_PrestAdaptTravField;
        
        private string rZRH_PrestAdaptTravAgesField;
        
        private string rZRI_PrestArticle5LoiCndPecheField;
        
        private string rZRJ_AllocRetraiteField;
        
        private string rZRK_PrestDecesField;
        
        private string rZRL_RistournesField;
        
        private string rZRM_CommisTravailAutonomeField;
        
        private string rZRN_PrestAssSalaireField;
        
        private string rZRO_AvantageActionnaireField;
        
        private string rZRP_AvantageAssocieField;
        
        private string rZRQ_ConventionRetraiteField;
        
        private string rZRR_ServPersNonResidantCanadaField;
        
        private string rZRS_SoutienFinancierField;
        
        private string rZRT_AutresIndemnAccidTravailField;
        
        private string rZRU_SommeVerseBenefREEEField;
        
        private string rZRV_SommeVerseSouscrREEEField;
        
        private string rZRX_SubventionApprentisField;
        
        private string rZRY_PaiementUniquePersonneAgeField;
        
        private string v1_AvantageNonImposLogementField;
        
        private string case200_NomDeviseField;
        
        private string case201_AllocFraisGardeField;
        
        private string case211_AvantageAncienEmploiField;
        
        private string case235_PrimeAssMalPrivField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Annee {
            get {
                return this.anneeField;
            }
            set {
                this.anneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A_RevenuEmploi {
            get {
                return this.a_RevenuEmploiField;
            }
            set {
                this.a_RevenuEmploiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B_CotisationRRQ {
            get {
                return this.b_CotisationRRQField;
            }
            set {
                this.b_CotisationRRQField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string C_CotisationAssEmploi {
            get {
                return this.c_CotisationAssEmploiField;
            }
            set {
                this.c_CotisationAssEmploiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CotisationRPA {
            get {
                return this.d_CotisationRPAField;
            }
            set {
                this.d_CotisationRPAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string E_ImpotQue {
            get {
                return this.e_ImpotQueField;
            }
            set {
                this.e_ImpotQueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string F_CotisationSyndicale {
            get {
                return this.f_CotisationSyndicaleField;
            }
            set {
                this.f_CotisationSyndicaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G_SalaireAdmisRRQ {
            get {
                return this.g_SalaireAdmisRRQField;
            }
            set {
                this.g_SalaireAdmisRRQField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CotisationRQAP {
            get {
                return this.h_CotisationRQAPField;
            }
            set {
                this.h_CotisationRQAPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string I_SalaireAdmisRQAP {
            get {
                return this.i_SalaireAdmisRQAPField;
            }
            set {
                this.i_SalaireAdmisRQAPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string J_RegimeAssMaladie {
            get {
                return this.j_RegimeAssMaladieField;
            }
            set {
                this.j_RegimeAssMaladieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string K_Voyage {
            get {
                return this.k_VoyageField;
            }
            set {
                this.k_VoyageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L_AutreAvantage {
            get {
                return this.l_AutreAvantageField;
            }
            set {
                this.l_AutreAvantageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string M_Commission {
            get {
                return this.m_CommissionField;
            }
            set {
                this.m_CommissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string N_DonBienfaisance {
            get {
                return this.n_DonBienfaisanceField;
            }
            set {
                this.n_DonBienfaisanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MontantCaseO {
            get {
                return this.montantCaseOField;
            }
            set {
                this.montantCaseOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SourcNatCaseO {
            get {
                return this.sourcNatCaseOField;
            }
            set {
                this.sourcNatCaseOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string P_RegimeAssInterEntr {
            get {
                return this.p_RegimeAssInterEntrField;
            }
            set {
                this.p_RegimeAssInterEntrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Q_SalaireDiffere {
            get {
                return this.q_SalaireDiffereField;
            }
            set {
                this.q_SalaireDiffereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string R_RevenuIndien {
            get {
                return this.r_RevenuIndienField;
            }
            set {
                this.r_RevenuIndienField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string S_PourboireRecu {
            get {
                return this.s_PourboireRecuField;
            }
            set {
                this.s_PourboireRecuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string T_PourboireAttribue {
            get {
                return this.t_PourboireAttribueField;
            }
            set {
                this.t_PourboireAttribueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string U_RetraiteProgressive {
            get {
                return this.u_RetraiteProgressiveField;
            }
            set {
                this.u_RetraiteProgressiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string V_NourritureLogement {
            get {
                return this.v_NourritureLogementField;
            }
            set {
                this.v_NourritureLogementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string W_Vehicule {
            get {
                return this.w_VehiculeField;
            }
            set {
                this.w_VehiculeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CotisRpc {
            get {
                return this.cotisRpcField;
            }
            set {
                this.cotisRpcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FraisGardEnf {
            get {
                return this.fraisGardEnfField;
            }
            set {
                this.fraisGardEnfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeducPersForceCdn {
            get {
                return this.deducPersForceCdnField;
            }
            set {
                this.deducPersForceCdnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodeNature {
            get {
                return this.codeNatureField;
            }
            set {
                this.codeNatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NomEmetteur {
            get {
                return this.nomEmetteurField;
            }
            set {
                this.nomEmetteurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A1_RegimePrestAuxEmployes {
            get {
                return this.a1_RegimePrestAuxEmployesField;
            }
            set {
                this.a1_RegimePrestAuxEmployesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A2_FiducieEmployes {
            get {
                return this.a2_FiducieEmployesField;
            }
            set {
                this.a2_FiducieEmployesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A3_RemboursSalaire {
            get {
                return this.a3_RemboursSalaireField;
            }
            set {
                this.a3_RemboursSalaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A4_FraisScieMecanique {
            get {
                return this.a4_FraisScieMecaniqueField;
            }
            set {
                this.a4_FraisScieMecaniqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A5_FraisDebroussailleuse {
            get {
                return this.a5_FraisDebroussailleuseField;
            }
            set {
                this.a5_FraisDebroussailleuseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A6_RemunMarinQuebecois {
            get {
                return this.a6_RemunMarinQuebecoisField;
            }
            set {
                this.a6_RemunMarinQuebecoisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A7_DeducPersForcesCanadiennesPolicieres {
            get {
                return this.a7_DeducPersForcesCanadiennesPolicieresField;
            }
            set {
                this.a7_DeducPersForcesCanadiennesPolicieresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A9_DeducSpecialisteEtranger {
            get {
                return this.a9_DeducSpecialisteEtrangerField;
            }
            set {
                this.a9_DeducSpecialisteEtrangerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A10_DeducCherchEtranger {
            get {
                return this.a10_DeducCherchEtrangerField;
            }
            set {
                this.a10_DeducCherchEtrangerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A11_DeducCherchEtrangerPostdoc {
            get {
                return this.a11_DeducCherchEtrangerPostdocField;
            }
            set {
                this.a11_DeducCherchEtrangerPostdocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A12_DeducExpertEtranger {
            get {
                return this.a12_DeducExpertEtrangerField;
            }
            set {
                this.a12_DeducExpertEtrangerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A13_DeducProfEtranger {
            get {
                return this.a13_DeducProfEtrangerField;
            }
            set {
                this.a13_DeducProfEtrangerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string A14_TauxExemption {
            get {
                return this.a14_TauxExemptionField;
            }
            set {
                this.a14_TauxExemptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string B1_CotisRPC {
            get {
                return this.b1_CotisRPCField;
            }
            set {
                this.b1_CotisRPCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D1_ConventionRetraite {
            get {
                return this.d1_ConventionRetraiteField;
            }
            set {
                this.d1_ConventionRetraiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D2_CotisServAv90EmployeCotisant {
            get {
                return this.d2_CotisServAv90EmployeCotisantField;
            }
            set {
                this.d2_CotisServAv90EmployeCotisantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D3_CotisServAv90EmployeNonCotisant {
            get {
                return this.d3_CotisServAv90EmployeNonCotisantField;
            }
            set {
                this.d3_CotisServAv90EmployeNonCotisantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G1_AvantageImposableNature {
            get {
                return this.g1_AvantageImposableNatureField;
            }
            set {
                this.g1_AvantageImposableNatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string G2_SalaireAdmissibleRPC {
            get {
                return this.g2_SalaireAdmissibleRPCField;
            }
            set {
                this.g2_SalaireAdmissibleRPCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string K1_VoyagesSoinsMedicaux {
            get {
                return this.k1_VoyagesSoinsMedicauxField;
            }
            set {
                this.k1_VoyagesSoinsMedicauxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L2_VolontCompensNonInclusCasACasL {
            get {
                return this.l2_VolontCompensNonInclusCasACasLField;
            }
            set {
                this.l2_VolontCompensNonInclusCasACasLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L3_AllocNonImposDepFonctions {
            get {
                return this.l3_AllocNonImposDepFonctionsField;
            }
            set {
                this.l3_AllocNonImposDepFonctionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L4_AvantageDettePlacements {
            get {
                return this.l4_AvantageDettePlacementsField;
            }
            set {
                this.l4_AvantageDettePlacementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L7_AvantageOptionAchatDeces {
            get {
                return this.l7_AvantageOptionAchatDecesField;
            }
            set {
                this.l7_AvantageOptionAchatDecesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L8_ChoixOptionsAchatTitres {
            get {
                return this.l8_ChoixOptionsAchatTitresField;
            }
            set {
                this.l8_ChoixOptionsAchatTitresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L9_DeducOptionAchatTitres725_2 {
            get {
                return this.l9_DeducOptionAchatTitres725_2Field;
            }
            set {
                this.l9_DeducOptionAchatTitres725_2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string L10_DeducOptionAchatTitres725_3 {
            get {
                return this.l10_DeducOptionAchatTitres725_3Field;
            }
            set {
                this.l10_DeducOptionAchatTitres725_3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O2_DeducRistournes {
            get {
                return this.o2_DeducRistournesField;
            }
            set {
                this.o2_DeducRistournesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O3_RachatPartPrivilegiee {
            get {
                return this.o3_RachatPartPrivilegieeField;
            }
            set {
                this.o3_RachatPartPrivilegieeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O4_RemboursPrestAssSalaire {
            get {
                return this.o4_RemboursPrestAssSalaireField;
            }
            set {
                this.o4_RemboursPrestAssSalaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O5_PrestPIRTE {
            get {
                return this.o5_PrestPIRTEField;
            }
            set {
                this.o5_PrestPIRTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O6_PCU {
            get {
                return this.o6_PCUField;
            }
            set {
                this.o6_PCUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O7_PrestCanRelEconom {
            get {
                return this.o7_PrestCanRelEconomField;
            }
            set {
                this.o7_PrestCanRelEconomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O8_RemboursPIRTE {
            get {
                return this.o8_RemboursPIRTEField;
            }
            set {
                this.o8_RemboursPIRTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O9_RemboursPrestRecues2020 {
            get {
                return this.o9_RemboursPrestRecues2020Field;
            }
            set {
                this.o9_RemboursPrestRecues2020Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string O10_PrestCanadienneConfinement {
            get {
                return this.o10_PrestCanadienneConfinementField;
            }
            set {
                this.o10_PrestCanadienneConfinementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string R1_RevenuEmploi {
            get {
                return this.r1_RevenuEmploiField;
            }
            set {
                this.r1_RevenuEmploiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZCA_MontantRevenuCasO {
            get {
                return this.rZCA_MontantRevenuCasOField;
            }
            set {
                this.rZCA_MontantRevenuCasOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZCB_CmptEpargLibreImpot {
            get {
                return this.rZCB_CmptEpargLibreImpotField;
            }
            set {
                this.rZCB_CmptEpargLibreImpotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZCC_SommesBenefREEI {
            get {
                return this.rZCC_SommesBenefREEIField;
            }
            set {
                this.rZCC_SommesBenefREEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZCD_SubEnfantAssOuDisp {
            get {
                return this.rZCD_SubEnfantAssOuDispField;
            }
            set {
                this.rZCD_SubEnfantAssOuDispField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRA_PrestSupplChomage {
            get {
                return this.rZRA_PrestSupplChomageField;
            }
            set {
                this.rZRA_PrestSupplChomageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRB_BoursesEtudRecomp {
            get {
                return this.rZRB_BoursesEtudRecompField;
            }
            set {
                this.rZRB_BoursesEtudRecompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRC_SubventionRecherche {
            get {
                return this.rZRC_SubventionRechercheField;
            }
            set {
                this.rZRC_SubventionRechercheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRD_Honoraires {
            get {
                return this.rZRD_HonorairesField;
            }
            set {
                this.rZRD_HonorairesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRG_PrestAdaptTrav {
            get {
                return this.rZRG_PrestAdaptTravField;
            }
            set {
                this.rZRG_PrestAdaptTravField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRH_PrestAdaptTravAges {
            get {
                return this.rZRH_PrestAdaptTravAgesField;
            }
            set {
                this.rZRH_PrestAdaptTravAgesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRI_PrestArticle5LoiCndPeche {
            get {
                return this.rZRI_PrestArticle5LoiCndPecheField;
            }
            set {
                this.rZRI_PrestArticle5LoiCndPecheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRJ_AllocRetraite {
            get {
                return this.rZRJ_AllocRetraiteField;
            }
            set {
                this.rZRJ_AllocRetraiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRK_PrestDeces {
            get {
                return this.rZRK_PrestDecesField;
            }
            set {
                this.rZRK_PrestDecesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRL_Ristournes {
            get {
                return this.rZRL_RistournesField;
            }
            set {
                this.rZRL_RistournesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRM_CommisTravailAutonome {
            get {
                return this.rZRM_CommisTravailAutonomeField;
            }
            set {
                this.rZRM_CommisTravailAutonomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRN_PrestAssSalaire {
            get {
                return this.rZRN_PrestAssSalaireField;
            }
            set {
                this.rZRN_PrestAssSalaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRO_AvantageActionnaire {
            get {
                return this.rZRO_AvantageActionnaireField;
            }
            set {
                this.rZRO_AvantageActionnaireField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRP_AvantageAssocie {
            get {
                return this.rZRP_AvantageAssocieField;
            }
            set {
                this.rZRP_AvantageAssocieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRQ_ConventionRetraite {
            get {
                return this.rZRQ_ConventionRetraiteField;
            }
            set {
                this.rZRQ_ConventionRetraiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRR_ServPersNonResidantCanada {
            get {
                return this.rZRR_ServPersNonResidantCanadaField;
            }
            set {
                this.rZRR_ServPersNonResidantCanadaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRS_SoutienFinancier {
            get {
                return this.rZRS_SoutienFinancierField;
            }
            set {
                this.rZRS_SoutienFinancierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRT_AutresIndemnAccidTravail {
            get {
                return this.rZRT_AutresIndemnAccidTravailField;
            }
            set {
                this.rZRT_AutresIndemnAccidTravailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRU_SommeVerseBenefREEE {
            get {
                return this.rZRU_SommeVerseBenefREEEField;
            }
            set {
                this.rZRU_SommeVerseBenefREEEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRV_SommeVerseSouscrREEE {
            get {
                return this.rZRV_SommeVerseSouscrREEEField;
            }
            set {
                this.rZRV_SommeVerseSouscrREEEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRX_SubventionApprentis {
            get {
                return this.rZRX_SubventionApprentisField;
            }
            set {
                this.rZRX_SubventionApprentisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RZRY_PaiementUniquePersonneAge {
            get {
                return this.rZRY_PaiementUniquePersonneAgeField;
            }
            set {
                this.rZRY_PaiementUniquePersonneAgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string V1_AvantageNonImposLogement {
            get {
                return this.v1_AvantageNonImposLogementField;
            }
            set {
                this.v1_AvantageNonImposLogementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Case200_NomDevise
        {
            get
            {
                return this.case200_NomDeviseField;
            }
            set
            {
                this.case200_NomDeviseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Case201_AllocFraisGarde
        {
            get
            {
                return this.case201_AllocFraisGardeField;
            }
            set
            {
                this.case201_AllocFraisGardeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Case211_AvantageAncienEmploi
        {
            get
            {
                return this.case211_AvantageAncienEmploiField;
            }
            set
            {
                this.case211_AvantageAncienEmploiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Case235_PrimeAssMalPriv
        {
            get
            {
                return this.case235_PrimeAssMalPrivField;
            }
            set
            {
                this.case235_PrimeAssMalPrivField = value;
            }
        }
    }
}
