namespace ZenleRex.TDF_SOAP {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat", IsNullable = true)]
    public class DossierFiscal {

        private DonneesIndividuelles donneesIndividuellesField;

        private Releve1[] releves1Field;

        private Releve2[] releves2Field;

        private Releve3[] releves3Field;

        private Releve5[] releves5Field;

        private Releve6[] releves6Field;

        private Releve7[] releves7Field;

        private Releve8[] releves8Field;

        private Releve10[] releves10Field;

        private Releve16[] releves16Field;

        private Releve19[] releves19Field;

        private Releve22[] releves22Field;

        private Releve24[] releves24Field;

        private Releve25[] releves25Field;

        private Releve26[] releves26Field;

        private Releve27[] releves27Field;

        private Releve29[] releves29Field;

        private FeuilletRC62[] feuilletsRC62Field;

        private FeuilletT4A[] feuilletsT4AField;

        private FeuilletT4E[] feuilletsT4EField;

        private AccompteProvisionnel[] accomptesProvisionnelsField;

        private InteretVerseRQ[] interetsVersesRQField;

        private string versionSchemaField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public  DonneesIndividuelles DonneesIndividuelles {
            get {
                return this.donneesIndividuellesField;
            }
            set {
                this.donneesIndividuellesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve1[] Releves1 {
            get {
                return this.releves1Field;
            }
            set {
                this.releves1Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve2[] Releves2 {
            get {
                return this.releves2Field;
            }
            set {
                this.releves2Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve3[] Releves3 {
            get {
                return this.releves3Field;
            }
            set {
                this.releves3Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve5[] Releves5 {
            get {
                return this.releves5Field;
            }
            set {
                this.releves5Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve6[] Releves6 {
            get {
                return this.releves6Field;
            }
            set {
                this.releves6Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve7[] Releves7 {
            get {
                return this.releves7Field;
            }
            set {
                this.releves7Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve8[] Releves8 {
            get {
                return this.releves8Field;
            }
            set {
                this.releves8Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve10[] Releves10 {
            get {
                return this.releves10Field;
            }
            set {
                this.releves10Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve16[] Releves16 {
            get {
                return this.releves16Field;
            }
            set {
                this.releves16Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve19[] Releves19 {
            get {
                return this.releves19Field;
            }
            set {
                this.releves19Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve22[] Releves22 {
            get {
                return this.releves22Field;
            }
            set {
                this.releves22Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve24[] Releves24 {
            get {
                return this.releves24Field;
            }
            set {
                this.releves24Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve25[] Releves25 {
            get {
                return this.releves25Field;
            }
            set {
                this.releves25Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve26[] Releves26 {
            get {
                return this.releves26Field;
            }
            set {
                this.releves26Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve27[] Releves27 {
            get {
                return this.releves27Field;
            }
            set {
                this.releves27Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  Releve29[] Releves29 {
            get {
                return this.releves29Field;
            }
            set {
                this.releves29Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  FeuilletRC62[] FeuilletsRC62 {
            get {
                return this.feuilletsRC62Field;
            }
            set {
                this.feuilletsRC62Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  FeuilletT4A[] FeuilletsT4A {
            get {
                return this.feuilletsT4AField;
            }
            set {
                this.feuilletsT4AField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  FeuilletT4E[] FeuilletsT4E {
            get {
                return this.feuilletsT4EField;
            }
            set {
                this.feuilletsT4EField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  AccompteProvisionnel[] AccomptesProvisionnels {
            get {
                return this.accomptesProvisionnelsField;
            }
            set {
                this.accomptesProvisionnelsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public  InteretVerseRQ[] InteretsVersesRQ {
            get {
                return this.interetsVersesRQField;
            }
            set {
                this.interetsVersesRQField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public  string VersionSchema {
            get {
                return this.versionSchemaField;
            }
            set {
                this.versionSchemaField = value;
            }
        }
    }
}
