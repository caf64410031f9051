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
    public class Releve3
    {
        private string anneeField;
        private string codeDeviseField;
        private string a1_DividendeDetermineField;
        private string a2_DividendeOrdinaireField;
        private string b_DividendeImposableField;
        private string c_CreditImpotDividendeField;
        private string d_InteretObligationField;
        private string e_AutreRevenuCdnField;
        private string f_RevenuBrutEtrangerField;
        private string g_ImpotEtrangerField;
        private string h_RedevanceCdnField;
        private string i_DividendeGainCapitalField;
        private string j_RevenuAccumuleRenteField;
        private string k_InteretsBilletsLiesField;
        private string noSuccursaleField;
        private string typeBeneficiaireField;
        private string secondBeneficiaireField;
        private string codeNatureField;
        private string nomEmetteurField;
        private string e1_MtReelDividDetermCdnField;
        private string e2_MtReelDividOrdnrCdnField;
        private string h2_RevDroitAuteurField;
        private string k1_InteretsBilletsLiesField;
        private string case200_NomDeviseField;
        private string case205_CpteDividNonReclamField;
        private string case206_CpteInteretNonReclamField;
        private string case207_CpteDividNonReclamImpotRetenField;
        private string case208_CpteInteretNonReclamImpotRetenField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Annee
        {
            get => this.anneeField;
            set => this.anneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string CodeDevise
        {
            get => this.codeDeviseField;
            set => this.codeDeviseField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A1_DividendeDetermine
        {
            get => this.a1_DividendeDetermineField;
            set => this.a1_DividendeDetermineField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A2_DividendeOrdinaire
        {
            get => this.a2_DividendeOrdinaireField;
            set => this.a2_DividendeOrdinaireField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string B_DividendeImposable
        {
            get => this.b_DividendeImposableField;
            set => this.b_DividendeImposableField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string C_CreditImpotDividende
        {
            get => this.c_CreditImpotDividendeField;
            set => this.c_CreditImpotDividendeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string D_InteretObligation
        {
            get => this.d_InteretObligationField;
            set => this.d_InteretObligationField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string E_AutreRevenuCdn
        {
            get => this.e_AutreRevenuCdnField;
            set => this.e_AutreRevenuCdnField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string F_RevenuBrutEtranger
        {
            get => this.f_RevenuBrutEtrangerField;
            set => this.f_RevenuBrutEtrangerField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string G_ImpotEtranger
        {
            get => this.g_ImpotEtrangerField;
            set => this.g_ImpotEtrangerField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string H_RedevanceCdn
        {
            get => this.h_RedevanceCdnField;
            set => this.h_RedevanceCdnField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string I_DividendeGainCapital
        {
            get => this.i_DividendeGainCapitalField;
            set => this.i_DividendeGainCapitalField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string J_RevenuAccumuleRente
        {
            get => this.j_RevenuAccumuleRenteField;
            set => this.j_RevenuAccumuleRenteField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string K_InteretsBilletsLies
        {
            get => this.k_InteretsBilletsLiesField;
            set => this.k_InteretsBilletsLiesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string NoSuccursale
        {
            get => this.noSuccursaleField;
            set => this.noSuccursaleField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string TypeBeneficiaire
        {
            get => this.typeBeneficiaireField;
            set => this.typeBeneficiaireField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SecondBeneficiaire
        {
            get => this.secondBeneficiaireField;
            set => this.secondBeneficiaireField = value;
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
        public string E1_MtReelDividDetermCdn
        {
            get => this.e1_MtReelDividDetermCdnField;
            set => this.e1_MtReelDividDetermCdnField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string E2_MtReelDividOrdnrCdn
        {
            get => this.e2_MtReelDividOrdnrCdnField;
            set => this.e2_MtReelDividOrdnrCdnField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string H2_RevDroitAuteur
        {
            get => this.h2_RevDroitAuteurField;
            set => this.h2_RevDroitAuteurField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string K1_InteretsBilletsLies
        {
            get => this.k1_InteretsBilletsLiesField;
            set => this.k1_InteretsBilletsLiesField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case200_NomDevise
        {
            get => this.case200_NomDeviseField;
            set => this.case200_NomDeviseField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case205_CpteDividNonReclam
        {
            get => this.case205_CpteDividNonReclamField;
            set => this.case205_CpteDividNonReclamField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case206_CpteInteretNonReclam
        {
            get => this.case206_CpteInteretNonReclamField;
            set => this.case206_CpteInteretNonReclamField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case207_CpteDividNonReclamImpotReten
        {
            get => this.case207_CpteDividNonReclamImpotRetenField;
            set => this.case207_CpteDividNonReclamImpotRetenField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Case208_CpteInteretNonReclamImpotReten
        {
            get => this.case208_CpteInteretNonReclamImpotRetenField;
            set => this.case208_CpteInteretNonReclamImpotRetenField = value;
        }
    }
}
