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
    public class Releve2
    {
        private string anneeField;
        private string provenanceRevField;
        private string provenRevRpaRpnaField;
        private string a_PrestRPA_RPNAField;
        private string b_PrestREER_FERR_RPDBField;
        private string c_AutrePaiementField;
        private string d_RembPrimeConjointField;
        private string e_PrestDecesField;
        private string f_RembCotisInutiliseField;
        private string g_RevocationREER_FERRField;
        private string h_AutreRevenuField;
        private string i_DroitDeductionField;
        private string j_ImpotQueRetenuSourceField;
        private string k_RevenuApresDecesField;
        private string l_RetraitREEPField;
        private string m_LibereImpotField;
        private string o_RetraitRAPField;
        private string codeNatureField;
        private string nomEmetteurField;
        private string a1_DeductionIndienField;
        private string b1_ExcedentMontantMinField;
        private string b2_TransfExcedentField;
        private string b3_PersonneDesigneeField;
        private string b4_PersonneDesigneeTransferField;
        private string c1_PaiemAccumule31Dec71Field;
        private string c2_PaiemRPNAField;
        private string c3_TransfExcedentPaiemField;
        private string c4A_PaiemRenteRetraiteField;
        private string c4B_PaiemRenteConjointSurvivField;
        private string c4C_PaiemRenteInvaliditeField;
        private string c4D_PaiemRenteOrphelinField;
        private string c4E_PaiemRenteEnfantInvalideField;
        private string c4F_PrestationDecesField;
        private string c6_NbMoisVersemRenteRetraiteField;
        private string c7_DateCessationRenteInvaliditeField;
        private string c8_MoisDebutInvaliditeField;
        private string c9_ImpotSpecialRetenuField;
        private string c10_DatePaieRPADecesField;
        private string case201_NatureRegimeField;
        private string case210_DonsBienfaisanceField;
        private string case235_PrimeAssMalPrivField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Annee
        {
            get => this.anneeField;
            set => this.anneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ProvenanceRev
        {
            get => this.provenanceRevField;
            set => this.provenanceRevField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ProvenRevRpaRpna
        {
            get => this.provenRevRpaRpnaField;
            set => this.provenRevRpaRpnaField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A_PrestRPA_RPNA
        {
            get => this.a_PrestRPA_RPNAField;
            set => this.a_PrestRPA_RPNAField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B_PrestREER_FERR_RPDB
        {
            get => this.b_PrestREER_FERR_RPDBField;
            set => this.b_PrestREER_FERR_RPDBField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C_AutrePaiement
        {
            get => this.c_AutrePaiementField;
            set => this.c_AutrePaiementField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string D_RembPrimeConjoint
        {
            get => this.d_RembPrimeConjointField;
            set => this.d_RembPrimeConjointField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string E_PrestDeces
        {
            get => this.e_PrestDecesField;
            set => this.e_PrestDecesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string F_RembCotisInutilise
        {
            get => this.f_RembCotisInutiliseField;
            set => this.f_RembCotisInutiliseField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string G_RevocationREER_FERR
        {
            get => this.g_RevocationREER_FERRField;
            set => this.g_RevocationREER_FERRField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string H_AutreRevenu
        {
            get => this.h_AutreRevenuField;
            set => this.h_AutreRevenuField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string I_DroitDeduction
        {
            get => this.i_DroitDeductionField;
            set => this.i_DroitDeductionField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string J_ImpotQueRetenuSource
        {
            get => this.j_ImpotQueRetenuSourceField;
            set => this.j_ImpotQueRetenuSourceField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string K_RevenuApresDeces
        {
            get => this.k_RevenuApresDecesField;
            set => this.k_RevenuApresDecesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string L_RetraitREEP
        {
            get => this.l_RetraitREEPField;
            set => this.l_RetraitREEPField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string M_LibereImpot
        {
            get => this.m_LibereImpotField;
            set => this.m_LibereImpotField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string O_RetraitRAP
        {
            get => this.o_RetraitRAPField;
            set => this.o_RetraitRAPField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A1_DeductionIndien
        {
            get => this.a1_DeductionIndienField;
            set => this.a1_DeductionIndienField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B1_ExcedentMontantMin
        {
            get => this.b1_ExcedentMontantMinField;
            set => this.b1_ExcedentMontantMinField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B2_TransfExcedent
        {
            get => this.b2_TransfExcedentField;
            set => this.b2_TransfExcedentField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B3_PersonneDesignee
        {
            get => this.b3_PersonneDesigneeField;
            set => this.b3_PersonneDesigneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B4_PersonneDesigneeTransfer
        {
            get => this.b4_PersonneDesigneeTransferField;
            set => this.b4_PersonneDesigneeTransferField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C1_PaiemAccumule31Dec71
        {
            get => this.c1_PaiemAccumule31Dec71Field;
            set => this.c1_PaiemAccumule31Dec71Field = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C2_PaiemRPNA
        {
            get => this.c2_PaiemRPNAField;
            set => this.c2_PaiemRPNAField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C3_TransfExcedentPaiem
        {
            get => this.c3_TransfExcedentPaiemField;
            set => this.c3_TransfExcedentPaiemField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4A_PaiemRenteRetraite
        {
            get => this.c4A_PaiemRenteRetraiteField;
            set => this.c4A_PaiemRenteRetraiteField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4B_PaiemRenteConjointSurviv
        {
            get => this.c4B_PaiemRenteConjointSurvivField;
            set => this.c4B_PaiemRenteConjointSurvivField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4C_PaiemRenteInvalidite
        {
            get => this.c4C_PaiemRenteInvaliditeField;
            set => this.c4C_PaiemRenteInvaliditeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4D_PaiemRenteOrphelin
        {
            get => this.c4D_PaiemRenteOrphelinField;
            set => this.c4D_PaiemRenteOrphelinField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4E_PaiemRenteEnfantInvalide
        {
            get => this.c4E_PaiemRenteEnfantInvalideField;
            set => this.c4E_PaiemRenteEnfantInvalideField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C4F_PrestationDeces
        {
            get => this.c4F_PrestationDecesField;
            set => this.c4F_PrestationDecesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C6_NbMoisVersemRenteRetraite
        {
            get => this.c6_NbMoisVersemRenteRetraiteField;
            set => this.c6_NbMoisVersemRenteRetraiteField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C7_DateCessationRenteInvalidite
        {
            get => this.c7_DateCessationRenteInvaliditeField;
            set => this.c7_DateCessationRenteInvaliditeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C8_MoisDebutInvalidite
        {
            get => this.c8_MoisDebutInvaliditeField;
            set => this.c8_MoisDebutInvaliditeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C9_ImpotSpecialRetenu
        {
            get => this.c9_ImpotSpecialRetenuField;
            set => this.c9_ImpotSpecialRetenuField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C10_DatePaieRPADeces
        {
            get => this.c10_DatePaieRPADecesField;
            set => this.c10_DatePaieRPADecesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case201_NatureRegime
        {
            get => this.case201_NatureRegimeField;
            set => this.case201_NatureRegimeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case210_DonsBienfaisance
        {
            get => this.case210_DonsBienfaisanceField;
            set => this.case210_DonsBienfaisanceField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case235_PrimeAssMalPriv
        {
            get => this.case235_PrimeAssMalPrivField;
            set => this.case235_PrimeAssMalPrivField = value;
        }
    }

}
