namespace ZenleRex.SVCNAB2BImpotNet {
    using System; using System.ComponentModel; using System.Web.Services; using System.Web.Services.Protocols;
    /// <summary>
    /// ImpôtNet client (web reference of QQ.Transmission FN): sends the Québec return and returns the service's reply page;
    /// noConfirmation carries the confirmation number, messageErreur the refusal (FN reads the first as the filing it records). The address is the setting
    /// ZenleRex_SVCNAB2BImpotNet_ServicesContrib (this machine).
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IServicesContrib", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class ServicesContrib : SoapHttpClientProtocol {
        public ServicesContrib() { Url = global::ZenleRex.Properties.Settings.Default.ZenleRex_SVCNAB2BImpotNet_ServicesContrib; }
        /// <summary>
        /// The web reference's Url. An address that is not absolute leaves the setting in force.
        /// </summary>
        public string L { get { return Url; } set { if (Uri.IsWellFormedUriString(value, UriKind.Absolute)) { Url = value; } } }
        /// <summary>
        /// Follow-up filing; a non-empty wsdlUrl replaces the address for this call.
        /// </summary>
        public string TransmettreDeclarationCorrobGP(string noAssuranceSociale, string dateNaissance, string langue, string typeDeclaration, string declaration, int noVersion, bool estTest, ref string noConfirmation, ref string messageErreur, string wsdlUrl) {
            L = wsdlUrl; return TransmettreDeclaration(noAssuranceSociale, dateNaissance, langue, typeDeclaration, declaration, noVersion, estTest, ref noConfirmation, ref messageErreur);
        }
        [SoapDocumentMethod("http://tempuri.org/IServicesContrib/TransmettreDeclarationCorrobGP", RequestElementName = "TransmettreDeclarationCorrobGP", ResponseElementName = "TransmettreDeclarationCorrobGPResponse", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        [return: System.Xml.Serialization.XmlElement("TransmettreDeclarationCorrobGPResult")]
        public string TransmettreDeclaration(string noAssuranceSociale, string dateNaissance, string langue, string typeDeclaration, string declaration, int noVersion, bool estTest, ref string noConfirmation, ref string messageErreur) {
            object[] results = Invoke("TransmettreDeclaration", new object[] { noAssuranceSociale, dateNaissance, langue, typeDeclaration, declaration, noVersion, estTest, noConfirmation, messageErreur });
            noConfirmation = (string)results[1]; messageErreur = (string)results[2]; return (string)results[0];
        }
        /// <summary>
        /// First filing: also sends the last name, first name and a third identity value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/IServicesContrib/TransmettrePremDeclarationCorrobGP", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string TransmettrePremDeclarationCorrobGP(string noAssuranceSociale, string nom, string prenom, string dateNaissance, string identite, string langue, string typeDeclaration, string declaration, int noVersion, bool estTest, ref string noConfirmation, ref string messageErreur) {
            object[] results = Invoke("TransmettrePremDeclarationCorrobGP", new object[] { noAssuranceSociale, nom, prenom, dateNaissance, identite, langue, typeDeclaration, declaration, noVersion, estTest, noConfirmation, messageErreur });
            noConfirmation = (string)results[1]; messageErreur = (string)results[2]; return (string)results[0];
        }
    }
}
