// Revenu Québec TP1D return (TP1D) as XmlSerializer writes it; names follow the MRQ schema the code fills.
using System.Xml.Serialization;

namespace ZenleRex.TaxEngine2021.MRQXML
{
    /// <summary>
    /// Values are written under their member names, so QC goes out as "QC". Renaming a member
    /// changes the XML, and an unlisted code throws on reading.
    /// </summary>
    public enum codeProvince { AB, BC, MB, NB, NL, NS, NT, NU, ON, PE, QC, SK, YT }
    /// <summary>
    /// The single value is written as "1". A "no" is expressed by clearing the matching Specified
    /// flag so the element is omitted. Reading any other text throws InvalidOperationException.
    /// </summary>
    public enum indicateur { [XmlEnum("1")] Item1 }
    [XmlRoot("TP1D")]
    public partial class TP1D
    {
        /// <summary>
        /// Neither property sets an order, so XmlSerializer writes members in the order they are
        /// declared. Moving a property here or in the classes below moves its element in the
        /// output. A null property is left out entirely.
        /// </summary>
        public TP1DDeclaration Declaration { get; set; }
        public TP1DTransmission Transmission { get; set; }
    }
    public partial class TP1DDeclaration
    {
        public TP1DDeclarationFormulaire_TP1D Formulaire_TP1D { get; set; }
        public TP1DDeclarationInfoDeclaration InfoDeclaration { get; set; }
        public string noSeqDecl { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1D
    {
        /// <summary>
        /// With [XmlElement], each array item becomes its own sibling element named after the
        /// property, with no wrapping element. A null or empty array writes nothing. Properties
        /// without the attribute, such as TP1D_Conjoint, are single elements.
        /// </summary>
        [XmlElement] public TP1DDeclarationFormulaire_TP1DFederales[] Federales { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP10299_Permis_proprietaire_Formulaire_1[] TP10299_Permis_proprietaire_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP10299_Pourcentage_participation_SP_Formulaire_1[] TP10299_Pourcentage_participation_SP_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[] TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[] TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[] TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[] TP1D_Autres_personnes_charge { get; set; }
        /// <summary>
        /// No ElementName is given, so the element name is the property name, including the é.
        /// Renaming a property renames its element.
        /// </summary>
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1[] TP1D_Commercants_EauxUsées_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[] TP1D_Commercants_EauxUsées_Formulaire_2 { get; set; }
        public TP1DDeclarationFormulaire_TP1DTP1D_Conjoint TP1D_Conjoint { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1[] TP1D_Coproprietaires_EauxUsées_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2[] TP1D_Coproprietaires_EauxUsées_Formulaire_2 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[] TP1D_Enfant_admissible { get; set; }
        public TP1DDeclarationFormulaire_TP1DTP1D_Enfant_designe TP1D_Enfant_designe { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[] TP1D_Enfant_frais_garde { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[] TP1D_Enfant_majeur { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[] TP1D_Enfant_mineur { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1[] TP1D_Entrepreneurs_EauxUsées_Formulaire_1 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[] TP1D_Entrepreneurs_EauxUsées_Formulaire_2 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[] TP1D_ExConjoint { get; set; }
        public TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen TP1D_Frais_scolarite_examen { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes[] TP1D_Frais_scolarite_transferes { get; set; }
        public TP1DDeclarationFormulaire_TP1DTP1D_Particulier TP1D_Particulier { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post[] TP1D_Transfert_enfant_majeur_post { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP_128[] TP_128 { get; set; }
        [XmlElement] public TP1DDeclarationFormulaire_TP1DTP_80[] TP_80 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DFederales
    {
        /// <summary>
        /// As a byte, DF9002 holds 0 to 255, and it is written only when DF9002Specified is true.
        /// </summary>
        public byte DF9002 { get; set; }
        public string DF9003 { get; set; }
        public string DF9004 { get; set; }
        public string DF9005 { get; set; }
        public string DF9006 { get; set; }
        /// <summary>
        /// DF9007 has no Specified flag, so it is always written, as 0 when unset.
        /// </summary>
        public uint DF9007 { get; set; }
        public string DF9008 { get; set; }
        public string DF9009 { get; set; }
        public string DF900A { get; set; }
        /// <summary>
        /// DF900B has no Specified flag, so it is always written. If it is left unset, it goes out
        /// as AB, the first member.
        /// </summary>
        public codeProvince DF900B { get; set; }
        public string DF9010 { get; set; }
        public string DF9011 { get; set; }
        public string DF9012 { get; set; }
        public string DF9015 { get; set; }
        public string DF9016 { get; set; }
        public string DF9017 { get; set; }
        public string DF9018 { get; set; }
        /// <summary>
        /// DF9019 has no Specified flag and its enum has one member, so every Federales element
        /// carries it as "1".
        /// </summary>
        public indicateur DF9019 { get; set; }
        public string DF9020 { get; set; }
        /// <summary>
        /// This class has no members, so an instance writes an empty element and reading skips
        /// whatever children it holds.
        /// </summary>
        public TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres Informations_financieres { get; set; }
        [XmlIgnore] public bool DF9002Specified { get; set; }
        [XmlIgnore] public bool DF9017Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DFederalesInformations_financieres
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP10299_Permis_proprietaire_Formulaire_1
    {
        public string TAXI31A0 { get; set; }
        public string TAXI31B0 { get; set; }
        public string TAXI31C0 { get; set; }
        public string TAXI31D0 { get; set; }
        public string TAXI31E0 { get; set; }
        [XmlIgnore] public bool TAXI31E0Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP10299_Pourcentage_participation_SP_Formulaire_1
    {
        public string TAXI50B0 { get; set; }
        public string TAXI50C0 { get; set; }
        public string TAXI50D0 { get; set; }
        public string TAXI50E0 { get; set; }
        [XmlIgnore] public bool TAXI50E0Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1
    {
        public string H2080 { get; set; }
        public indicateur H20810 { get; set; }
        public string H2100 { get; set; }
        public string H2120 { get; set; }
        public string H2140 { get; set; }
        public string H2180 { get; set; }
        /// <summary>
        /// As a ushort, the value is capped at 65535, and it is written only when H2240Specified is
        /// true.
        /// </summary>
        public ushort H2240 { get; set; }
        public ushort H2260 { get; set; }
        public ushort H2280 { get; set; }
        public indicateur H2400 { get; set; }
        public string H2520 { get; set; }
        public string H2570 { get; set; }
        public string H2590 { get; set; }
        public string H2600 { get; set; }
        public string H2620 { get; set; }
        public string H2630 { get; set; }
        public string H2640 { get; set; }
        /// <summary>
        /// Each XSpecified flag gates its element. When the flag is false, XmlSerializer leaves the
        /// element out even if the value is set, and reading the element sets the flag to true. The
        /// string fields H2520 to H2640 are gated the same way, so assigning a non-null string
        /// without setting its flag writes nothing.
        /// </summary>
        [XmlIgnore] public bool H20810Specified { get; set; }
        [XmlIgnore] public bool H2240Specified { get; set; }
        [XmlIgnore] public bool H2260Specified { get; set; }
        [XmlIgnore] public bool H2280Specified { get; set; }
        [XmlIgnore] public bool H2400Specified { get; set; }
        [XmlIgnore] public bool H2520Specified { get; set; }
        [XmlIgnore] public bool H2570Specified { get; set; }
        [XmlIgnore] public bool H2590Specified { get; set; }
        [XmlIgnore] public bool H2600Specified { get; set; }
        [XmlIgnore] public bool H2620Specified { get; set; }
        [XmlIgnore] public bool H2630Specified { get; set; }
        [XmlIgnore] public bool H2640Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1
    {
        public string H3080 { get; set; }
        public indicateur H30810 { get; set; }
        public string H3100 { get; set; }
        public string H3120 { get; set; }
        public string H3140 { get; set; }
        public string H3180 { get; set; }
        public ushort H3240 { get; set; }
        public ushort H3260 { get; set; }
        public ushort H3280 { get; set; }
        public indicateur H3400 { get; set; }
        public string H3510 { get; set; }
        public string H3520 { get; set; }
        public string H3570 { get; set; }
        public string H3590 { get; set; }
        public string H3600 { get; set; }
        public string H3620 { get; set; }
        public string H3630 { get; set; }
        public string H3640 { get; set; }
        [XmlIgnore] public bool H30810Specified { get; set; }
        [XmlIgnore] public bool H3240Specified { get; set; }
        [XmlIgnore] public bool H3260Specified { get; set; }
        [XmlIgnore] public bool H3280Specified { get; set; }
        [XmlIgnore] public bool H3400Specified { get; set; }
        [XmlIgnore] public bool H3510Specified { get; set; }
        [XmlIgnore] public bool H3520Specified { get; set; }
        [XmlIgnore] public bool H3570Specified { get; set; }
        [XmlIgnore] public bool H3590Specified { get; set; }
        [XmlIgnore] public bool H3600Specified { get; set; }
        [XmlIgnore] public bool H3620Specified { get; set; }
        [XmlIgnore] public bool H3630Specified { get; set; }
        [XmlIgnore] public bool H3640Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1
    {
        public string H4100 { get; set; }
        public string H4120 { get; set; }
        public string H4140 { get; set; }
        public string H4180 { get; set; }
        public ushort H4240 { get; set; }
        public ushort H4260 { get; set; }
        public ushort H4280 { get; set; }
        public indicateur H4400 { get; set; }
        public string H4510 { get; set; }
        public string H4520 { get; set; }
        public string H4530 { get; set; }
        [XmlIgnore] public bool H4240Specified { get; set; }
        [XmlIgnore] public bool H4260Specified { get; set; }
        [XmlIgnore] public bool H4280Specified { get; set; }
        [XmlIgnore] public bool H4400Specified { get; set; }
        [XmlIgnore] public bool H4510Specified { get; set; }
        [XmlIgnore] public bool H4520Specified { get; set; }
        [XmlIgnore] public bool H4530Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_1
    {
        public string AE410 { get; set; }
        public string AE420 { get; set; }
        public string AE430 { get; set; }
        public string AE440 { get; set; }
        [XmlIgnore] public bool AE430Specified { get; set; }
        [XmlIgnore] public bool AE440Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2
    {
        public string AE411 { get; set; }
        public string AE421 { get; set; }
        public string AE431 { get; set; }
        public string AE441 { get; set; }
        [XmlIgnore] public bool AE431Specified { get; set; }
        [XmlIgnore] public bool AE441Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Conjoint
    {
        public string TP31 { get; set; }
        public string TP32 { get; set; }
        public string TP36 { get; set; }
        public string TP37 { get; set; }
        public string TP41 { get; set; }
        public indicateur TP50 { get; set; }
        public string TP52 { get; set; }
        [XmlIgnore] public bool TP50Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_1
    {
        public string AE220 { get; set; }
        public string AE230 { get; set; }
        public string AE240 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2
    {
        public string AE221 { get; set; }
        public string AE231 { get; set; }
        public string AE241 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Enfant_designe
    {
        public string P50 { get; set; }
        public string P501 { get; set; }
        public string P51 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_1
    {
        public string AE300 { get; set; }
        public string AE310 { get; set; }
        public string AE320 { get; set; }
        public string AE330 { get; set; }
        public string AE340 { get; set; }
        public string AE350 { get; set; }
        public string AE360 { get; set; }
        [XmlIgnore] public bool AE310Specified { get; set; }
        [XmlIgnore] public bool AE350Specified { get; set; }
        [XmlIgnore] public bool AE360Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2
    {
        public string AE301 { get; set; }
        public string AE311 { get; set; }
        public string AE321 { get; set; }
        public string AE331 { get; set; }
        public string AE341 { get; set; }
        public string AE351 { get; set; }
        public string AE361 { get; set; }
        [XmlIgnore] public bool AE311Specified { get; set; }
        [XmlIgnore] public bool AE351Specified { get; set; }
        [XmlIgnore] public bool AE361Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen
    {
        /// <summary>
        /// Because Any is declared first, the extra elements are written ahead of T681. On reading,
        /// children other than T681, T682 and T684 are collected here instead of being dropped.
        /// </summary>
        [XmlAnyElement] public System.Xml.XmlElement[] Any { get; set; } // lines TaxFormProcessor.AddNode puts in
        public string T681 { get; set; }
        public string T682 { get; set; }
        public string T684 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes
    {
        /// <summary>
        /// Any comes first, so its elements precede A60 in the output, and unmatched children land
        /// here on reading.
        /// </summary>
        [XmlAnyElement] public System.Xml.XmlElement[] Any { get; set; } // lines TaxFormProcessor.AddNode puts in
        public string A60 { get; set; }
        public string A61 { get; set; }
        public string A62 { get; set; }
        public string A63 { get; set; }
        public string A64 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Particulier
    {
        public TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres Informations_financieres { get; set; }
        public string TP1 { get; set; }
        public string TP10 { get; set; }
        public string TP11 { get; set; }
        public string TP12 { get; set; }
        public string TP13 { get; set; }
        public string TP1801 { get; set; }
        public string TP1802 { get; set; }
        public string TP2 { get; set; }
        public string TP20 { get; set; }
        public indicateur TP3 { get; set; }
        public string TP4 { get; set; }
        public string TP498 { get; set; }
        public string TP499 { get; set; }
        /// <summary>
        /// TP4992 is a uint, so negative or fractional amounts do not fit. It is written only when
        /// TP4992Specified is true.
        /// </summary>
        public uint TP4992 { get; set; }
        public string TP5 { get; set; }
        public indicateur TP550 { get; set; }
        public indicateur TP551 { get; set; }
        public string TP552 { get; set; }
        public string TP6 { get; set; }
        public string TP701 { get; set; }
        public string TP702 { get; set; }
        public string TP703 { get; set; }
        public string TP801 { get; set; }
        /// <summary>
        /// TP802 has no Specified flag and is always written; unset, it goes out as AB.
        /// </summary>
        public codeProvince TP802 { get; set; }
        public string TP9 { get; set; }
        [XmlIgnore] public bool TP3Specified { get; set; }
        [XmlIgnore] public bool TP4992Specified { get; set; }
        [XmlIgnore] public bool TP550Specified { get; set; }
        [XmlIgnore] public bool TP551Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres
    {
        /// <summary>
        /// F9917 and TP18 have no Specified flags, so every Informations_financieres element
        /// carries them. When unset, F9917 goes out as "1" and TP18 as 0.
        /// </summary>
        public indicateur F9917 { get; set; }
        public byte TP18 { get; set; }
        public indicateur TP4811 { get; set; }
        public indicateur TP4812 { get; set; }
        public string TP4813 { get; set; }
        [XmlIgnore] public bool TP4811Specified { get; set; }
        [XmlIgnore] public bool TP4812Specified { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post
    {
        /// <summary>
        /// Any comes first, so its elements precede S17 in the output, and unmatched children land
        /// here on reading.
        /// </summary>
        [XmlAnyElement] public System.Xml.XmlElement[] Any { get; set; } // lines TaxFormProcessor.AddNode puts in
        public string S17 { get; set; }
        public string S18 { get; set; }
        public string S19 { get; set; }
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP_128
    {
    }
    public partial class TP1DDeclarationFormulaire_TP1DTP_80
    {
    }
    public partial class TP1DDeclarationInfoDeclaration
    {
        public string CodeCertification { get; set; }
        public string DescAmend { get; set; }
        public string IdPartenaire { get; set; }
        public string IdProduit { get; set; }
        /// <summary>
        /// IndAmend is written only when IndAmendSpecified is true. Leaving the flag false omits
        /// the element rather than sending a value.
        /// </summary>
        public indicateur IndAmend { get; set; }
        public TP1DDeclarationInfoDeclarationNoControleDecl NoControleDecl { get; set; }
        public string NoSerieLogcl { get; set; }
        public string NoVersionLogcl { get; set; }
        [XmlIgnore] public bool IndAmendSpecified { get; set; }
    }
    public partial class TP1DDeclarationInfoDeclarationNoControleDecl
    {
        public string NoPrep { get; set; }
    }
    public partial class TP1DTransmission
    {
        /// <summary>
        /// These strings are written verbatim, so the date and time must already be formatted
        /// before serialization.
        /// </summary>
        public string DateTransm { get; set; }
        public string HeureTransm { get; set; }
        public string NoTransm { get; set; }
    }
}
