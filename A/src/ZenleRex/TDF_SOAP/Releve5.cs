namespace ZenleRex.TDF_SOAP
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class Releve5
    {
        private string anneeField;
        private string a_PrestAssistanceSocialeField;
        private string b_AutreAideGouvField;
        private string c_IndemniteRecueField;
        private string d_IndemniteRecueField;
        private string e_AutreRevenuField;
        private string f_CompensationTVQField;
        private string h_RembPrestAssistanceSocialeField;
        private string i_RembAnnesPasseesField;
        private string j_FraisGardeField;
        private string k_AutreAideField;
        private string m_RedressementField;
        private string p_RembExcedentIndemniteField;
        private ItemCaseO[] itemsCaseOField;
        private string q_BeneficiairePSSField;
        private ItemSupplPrimeTravail[] itemsSupplPrimeTravailField;
        private string codeNatureField;
        private string nomEmetteurField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Annee
        {
            get => this.anneeField;
            set => this.anneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A_PrestAssistanceSociale
        {
            get => this.a_PrestAssistanceSocialeField;
            set => this.a_PrestAssistanceSocialeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B_AutreAideGouv
        {
            get => this.b_AutreAideGouvField;
            set => this.b_AutreAideGouvField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C_IndemniteRecue
        {
            get => this.c_IndemniteRecueField;
            set => this.c_IndemniteRecueField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string D_IndemniteRecue
        {
            get => this.d_IndemniteRecueField;
            set => this.d_IndemniteRecueField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string E_AutreRevenu
        {
            get => this.e_AutreRevenuField;
            set => this.e_AutreRevenuField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string F_CompensationTVQ
        {
            get => this.f_CompensationTVQField;
            set => this.f_CompensationTVQField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string H_RembPrestAssistanceSociale
        {
            get => this.h_RembPrestAssistanceSocialeField;
            set => this.h_RembPrestAssistanceSocialeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string I_RembAnnesPassees
        {
            get => this.i_RembAnnesPasseesField;
            set => this.i_RembAnnesPasseesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string J_FraisGarde
        {
            get => this.j_FraisGardeField;
            set => this.j_FraisGardeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string K_AutreAide
        {
            get => this.k_AutreAideField;
            set => this.k_AutreAideField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string M_Redressement
        {
            get => this.m_RedressementField;
            set => this.m_RedressementField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string P_RembExcedentIndemnite
        {
            get => this.p_RembExcedentIndemniteField;
            set => this.p_RembExcedentIndemniteField = value;
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public ItemCaseO[] ItemsCaseO
        {
            get => this.itemsCaseOField;
            set => this.itemsCaseOField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Q_BeneficiairePSS
        {
            get => this.q_BeneficiairePSSField;
            set => this.q_BeneficiairePSSField = value;
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public ItemSupplPrimeTravail[] ItemsSupplPrimeTravail
        {
            get => this.itemsSupplPrimeTravailField;
            set => this.itemsSupplPrimeTravailField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CodeNature
        {
            get => this.codeNatureField;
            set => this.codeNatureField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NomEmetteur
        {
            get => this.nomEmetteurField;
            set => this.nomEmetteurField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class ItemCaseO
    {
        private string o_AnneeField;
        private string o_RedressementAnneePrecedenteField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string O_Annee
        {
            get => this.o_AnneeField;
            set => this.o_AnneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string O_RedressementAnneePrecedente
        {
            get => this.o_RedressementAnneePrecedenteField;
            set => this.o_RedressementAnneePrecedenteField = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class ItemSupplPrimeTravail
    {
        private string r_Beneficiaire24MoisField;
        private string s_CarnetReclamationField;
        private string t_DebutPeriodeField;
        private string u_RetourAideFinanciereField;
        private string v_NbMoisField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string R_Beneficiaire24Mois
        {
            get => this.r_Beneficiaire24MoisField;
            set => this.r_Beneficiaire24MoisField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string S_CarnetReclamation
        {
            get => this.s_CarnetReclamationField;
            set => this.s_CarnetReclamationField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string T_DebutPeriode
        {
            get => this.t_DebutPeriodeField;
            set => this.t_DebutPeriodeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string U_RetourAideFinanciere
        {
            get => this.u_RetourAideFinanciereField;
            set => this.u_RetourAideFinanciereField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string V_NbMois
        {
            get => this.v_NbMoisField;
            set => this.v_NbMoisField = value;
        }
    }
}
