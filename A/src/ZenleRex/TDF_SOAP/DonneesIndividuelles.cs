using System;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZenleRex.TDF_SOAP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable=true)]
    public class DonneesIndividuelles {
        
        private string nomField;
        
        private string prenomField;
        
        private string adresseLigne1Field;
        
        private string adresseLigne2Field;
        
        private string codePostalField;
        
        private string codeProvinceField;
        
        private string ville_Village_MunicipaliteField;
        
        private string noAppartementField;
        
        private string noCiviqueField;
        
        private string rue_CasePostaleField;
        
        private bool ind_Presence_Adresse_StructureeField;
        
        private bool ind_Presence_Adresse_StructureeFieldSpecified;
        
        private bool estIndCoordBancaireValidField;
        
        private bool estIndCoordBancaireValidFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdresseLigne1 {
            get {
                return this.adresseLigne1Field;
            }
            set {
                this.adresseLigne1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AdresseLigne2 {
            get {
                return this.adresseLigne2Field;
            }
            set {
                this.adresseLigne2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodePostal {
            get {
                return this.codePostalField;
            }
            set {
                this.codePostalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodeProvince {
            get {
                return this.codeProvinceField;
            }
            set {
                this.codeProvinceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ville_Village_Municipalite {
            get {
                return this.ville_Village_MunicipaliteField;
            }
            set {
                this.ville_Village_MunicipaliteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoAppartement {
            get {
                return this.noAppartementField;
            }
            set {
                this.noAppartementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoCivique {
            get {
                return this.noCiviqueField;
            }
            set {
                this.noCiviqueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Rue_CasePostale {
            get {
                return this.rue_CasePostaleField;
            }
            set {
                this.rue_CasePostaleField = value;
            }
        }
        
        public bool Ind_Presence_Adresse_Structuree {
            get {
                return this.ind_Presence_Adresse_StructureeField;
            }
            set {
                this.ind_Presence_Adresse_StructureeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ind_Presence_Adresse_StructureeSpecified {
            get {
                return this.ind_Presence_Adresse_StructureeFieldSpecified;
            }
            set {
                this.ind_Presence_Adresse_StructureeFieldSpecified = value;
            }
        }
        
        public bool EstIndCoordBancaireValid {
            get {
                return this.estIndCoordBancaireValidField;
            }
            set {
                this.estIndCoordBancaireValidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstIndCoordBancaireValidSpecified {
            get {
                return this.estIndCoordBancaireValidFieldSpecified;
            }
            set {
                this.estIndCoordBancaireValidFieldSpecified = value;
            }
        }
    }
}
