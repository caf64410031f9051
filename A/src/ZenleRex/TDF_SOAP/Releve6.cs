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
    public class Releve6
    {
        private string anneeField;
        private string a_PrestationsField;
        private string d_RembPrestationTropField;
        private string g_ImpotQueField;
        private string codeNatureField;
        private string nomEmetteurField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Annee
        {
            get => this.anneeField;
            set => this.anneeField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string A_Prestations
        {
            get => this.a_PrestationsField;
            set => this.a_PrestationsField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string D_RembPrestationTrop
        {
            get => this.d_RembPrestationTropField;
            set => this.d_RembPrestationTropField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string G_ImpotQue
        {
            get => this.g_ImpotQueField;
            set => this.g_ImpotQueField = value;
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

}
