using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ZenleRex.TDF_SOAP
{
    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough]
    public class Releve24
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlArray(IsNullable = true)]
        public ItemEnfant[] ItemsEnfants { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ItemEnfant
    {
        [XmlElement(IsNullable = true)]
        public string PrenEnfan { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEnfan { get; set; }

        [XmlElement(IsNullable = true)]
        public string A_DateNaissance { get; set; }

        [XmlElement(IsNullable = true)]
        public string B1_NbJoursGarde { get; set; }

        [XmlElement(IsNullable = true)]
        public string B2_NbSemainesPension { get; set; }

        [XmlElement(IsNullable = true)]
        public string C_FraisPayes { get; set; }

        [XmlElement(IsNullable = true)]
        public string D_NonCreditImpot { get; set; }

        [XmlElement(IsNullable = true)]
        public string E_CreditImpot { get; set; }
    }

    [Serializable]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class Releve25
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string A1_DividendeDetermine { get; set; }

        [XmlElement(IsNullable = true)]
        public string A2_DividendeOrdinaire { get; set; }

        [XmlElement(IsNullable = true)]
        public string B_GainCapital { get; set; }

        [XmlElement(IsNullable = true)]
        public string C_GainCapitalExemption { get; set; }

        [XmlElement(IsNullable = true)]
        public string D_AutreAttribution { get; set; }

        [XmlElement(IsNullable = true)]
        public string E_AttributionAnnulee { get; set; }

        [XmlElement(IsNullable = true)]
        public string F_DividendeImposable { get; set; }

        [XmlElement(IsNullable = true)]
        public string G_CreditImpotDividende { get; set; }

        [XmlElement(IsNullable = true)]
        public string H_ImpotEtrangerRevenuNonEntr { get; set; }

        [XmlElement(IsNullable = true)]
        public string I_ImpotQueRetenuSource { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }

        [XmlElement(IsNullable = true)]
        public string B1_GainCapitalEtranger { get; set; }

        [XmlElement(IsNullable = true)]
        public string C1_GainCapitalAgricolePeche { get; set; }

        [XmlElement(IsNullable = true)]
        public string C2_GainActionPetiteEntreprise { get; set; }

        [XmlElement(IsNullable = true)]
        public string D1_MontantCotisationRRQ { get; set; }

        [XmlElement(IsNullable = true)]
        public string D2_MontantNonCotiseRRQ { get; set; }

        [XmlElement(IsNullable = true)]
        public string D3_RevenuEtranger { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomRegime { get; set; }
    }

    [Serializable]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    public class Releve26
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string A_SommeVersee { get; set; }

        [XmlElement(IsNullable = true)]
        public string B_CreditImpot { get; set; }

        [XmlElement(IsNullable = true)]
        public string C_ValeurActionsEchangees { get; set; }

        [XmlElement(IsNullable = true)]
        public string D_CreditImpotEchangeActions { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class Releve27
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string A_PaiementContractuel { get; set; }

        [XmlElement(IsNullable = true)]
        public string B_Subvention { get; set; }

        [XmlElement(IsNullable = true)]
        public string TypeBeneficiaire { get; set; }

        [XmlElement(IsNullable = true)]
        public string NEQ { get; set; }

        [XmlElement(IsNullable = true)]
        public string NbBeneficiaires { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    public class Releve29
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string A_RetributionNette { get; set; }

        [XmlElement(IsNullable = true)]
        public string B_RetributionRTFouRI { get; set; }

        [XmlElement(IsNullable = true)]
        public string C_CompensationFinanciere { get; set; }

        [XmlElement(IsNullable = true)]
        public string D_DepenseFonctionnement { get; set; }

        [XmlElement(IsNullable = true)]
        public string NasResponsable2 { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomResponsable2 { get; set; }

        [XmlElement(IsNullable = true)]
        public string PrenomResponsable2 { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class FeuilletRC62
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string C10_PrestationVerse { get; set; }

        [XmlElement(IsNullable = true)]
        public string C12_RembPrestation { get; set; }

        [XmlArray(IsNullable = true)]
        public ItemPrestation[] ItemsPrestations { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DebuggerStepThrough]
    public class ItemPrestation
    {
        [XmlElement(IsNullable = true)]
        public string AnneeImposition { get; set; }

        [XmlElement(IsNullable = true)]
        public string PrestationsRemboursees { get; set; }

        [XmlElement(IsNullable = true)]
        public string PrestationsVersees { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class FeuilletT4A
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string C18_PensionImposable { get; set; }

        [XmlElement(IsNullable = true)]
        public string C20_PaiementRecouvre { get; set; }

        [XmlElement(IsNullable = true)]
        public string C21_SupplementRevenu { get; set; }

        [XmlElement(IsNullable = true)]
        public string C23_ImpotQueRetenu { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [DebuggerStepThrough]
    public class FeuilletT4E
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string C7_TauxRemb { get; set; }

        [XmlElement(IsNullable = true)]
        public string C14_PrestTotale { get; set; }

        [XmlElement(IsNullable = true)]
        public string C15_PrestReguliere { get; set; }

        [XmlElement(IsNullable = true)]
        public string C17_PrestEmploi { get; set; }

        [XmlElement(IsNullable = true)]
        public string C20_AideFraisScolariteImposable { get; set; }

        [XmlElement(IsNullable = true)]
        public string C21_AideFraisScolariteNonImposable { get; set; }

        [XmlElement(IsNullable = true)]
        public string C22_ImpotFederalRetenu { get; set; }

        [XmlElement(IsNullable = true)]
        public string C23_ImpotQueRetenu { get; set; }

        [XmlElement(IsNullable = true)]
        public string C18_PrestExonere { get; set; }

        [XmlElement(IsNullable = true)]
        public string C24_ImpotRetenuNResid { get; set; }

        [XmlElement(IsNullable = true)]
        public string C26_paiementTrop { get; set; }

        [XmlElement(IsNullable = true)]
        public string C27_AnnulationImpot { get; set; }

        [XmlElement(IsNullable = true)]
        public string C30_TotalRemboursements { get; set; }

        [XmlElement(IsNullable = true)]
        public string C33_MontantsVersesFondRevCons { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class AccompteProvisionnel
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string TotalPaiement { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [GeneratedCode("xsd", "4.8.3928.0")]
    public class InteretVerseRQ
    {
        [XmlElement(IsNullable = true)]
        public string Annee { get; set; }

        [XmlElement(IsNullable = true)]
        public string Interet { get; set; }

        [XmlElement(IsNullable = true)]
        public string CodeNature { get; set; }

        [XmlElement(IsNullable = true)]
        public string NomEmetteur { get; set; }
    }
}
