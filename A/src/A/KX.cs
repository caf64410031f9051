/*
 * Fetches a taxpayer's fiscal data from a web service and returns it as a PX result plus a
 * DossierFiscal. CX.U builds the request body from the social insurance number, birth date,
 * password and product-dependent codes, and sends it through PostRequest. It then reads a status
 * element, an optional reference number and a list of code, line and value entries into PX.K, and
 * deserializes one element into the DossierFiscal. Errors come back as a failed PX, and a failed
 * post or a bad status is also reported to the BackgroundWorker.
 */
using System.Collections.Generic;
namespace A {
    using ZenleRex.TDF_SOAP; using System; using System.ComponentModel; using System.Drawing; using System.IO; using System.IO.Compression; using System.Net; using System.Security.Cryptography.X509Certificates; using System.Text; using System.Windows.Forms; using System.Xml; using System.Xml.Serialization;
    /// <summary>
    /// Result of one U call; RefNumber is set only when exactly one reference element exists, and K
    /// keys each value by its code and line joined with KE.K(232375).
    /// </summary>
    internal class PX {
        private bool success; private string errorMsg; private string refNumber;
        public Dictionary<string, string> K = new Dictionary<string, string>();
        public PX(bool success, string errorMsg) { Success = success; ErrorMsg = errorMsg; }
        public bool Success { get { return success; } set { success = value; } }
        public string ErrorMsg { get { return errorMsg; } set { errorMsg = value; } }
        public string RefNumber { get { return refNumber; } set { refNumber = value; } }
    }
    internal class CX {
        private const string ServiceUrl = "https://wscitoyens.revenuquebec.ca/2022/ObtenirDonnFiscalesCitGP"; private const string DossierTemplate = "<?xml version=\"1.0\" encoding=\"utf-16\"?><DossierFiscal xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://schemas.datacontract.org/2004/07/SX40.ITSV.Contrat\">{0}</DossierFiscal>"; private const string EnvelopeTemplate = "<soap:Envelope xmlns:obt=\"http://wscitoyens.revenuquebec.ca/2022/ObtenirDonnFiscalesCitGP\" xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"> <soap:Header xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"> <wsse:Security soap:mustUnderstand=\"true\" xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\" xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility1.0.xsd\"> <wsse:UsernameToken> <wsse:Username>{0};{1}</wsse:Username> <wsse:Password Type=\"PasswordText\">{2}</wsse:Password> </wsse:UsernameToken> </wsse:Security> <wsa:Action soap:mustUnderstand=\"1\">ObtenirDonnFiscalesCitGP</wsa:Action> <h:AutorisationProduit xmlns:h=\"http://services.revenuquebec.ca/I199/012.005.018\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"> <h:CodeCertification>{3}</h:CodeCertification> <h:IdPartenaire>PARTNER_ID_PLACEHOLDER</h:IdPartenaire> <h:IdProduit>{4}</h:IdProduit> <h:NoVersionProduit></h:NoVersionProduit> <h:CodeService>SX40A01E1</h:CodeService> <h:NoFormulaire></h:NoFormulaire> <h:NoVersionFormulaire i:nil=\"true\"></h:NoVersionFormulaire> <h:NoCasEssai i:nil=\"true\">{5}</h:NoCasEssai> </h:AutorisationProduit> </soap:Header> <soap:Body> <obt:ObtenirDonneesFiscalesCitoyenGP/> </soap:Body> </soap:Envelope>";
        /// <summary>
        /// U looks the social insurance number up here before its try block, so a number not in
        /// this map throws KeyNotFoundException to U's caller.
        /// </summary>
        public Dictionary<int, string> V = new Dictionary<int, string>() {{ 851226985, KE.K(251856) }, { 893221200, KE.K(251865) }, { 890645732, KE.K(251874) }, { 890541543, KE.K(251883) }, { 890522543, KE.K(251892) }, { 892653585, KE.K(251901) }, { 890637234, KE.K(251910) }, { 890531403, KE.K(251919) }, { 892633421, KE.K(251928) }};
        public CX() { }
        public static bool M { get { return TaxApplication.taxFormLanguage == TaxFormLanguage.French; } }
        public PX U(BackgroundWorker worker, int socialInsuranceNumber, string birthDate, string password, out DossierFiscal dossier) {
            // Net effect of the branches below: EFILE uses certification code KE.K(247987) and
            // every other version KE.K(247964).
            String testCase = KE.K(247940); testCase += KE.K(247959); testCase += this.V[socialInsuranceNumber]; dossier = null; PX result = new PX(true, KE.K(6166)); string responseXml = KE.K(6166); string error = KE.K(6166); string certificationCode = KE.K(247964); certificationCode = KE.K(247964); if (TaxApplication.ProductVersion == ProductVersionType.EFILE) { certificationCode = KE.K(247987); }
            if (TaxApplication.ProductVersion == ProductVersionType.Enterprise) { certificationCode = KE.K(247964); } else if (TaxApplication.ProductVersion == ProductVersionType.EnterpriseClient) { certificationCode = KE.K(247964); }
            string productId = KE.K(248012);
            // Enterprise and EnterpriseClient each get their own product ID; every other version
            // keeps KE.K(248012).
            if (TaxApplication.ProductVersion == ProductVersionType.Enterprise) { productId = KE.K(248045); } else if (TaxApplication.ProductVersion == ProductVersionType.EnterpriseClient) { productId = KE.K(248078); }
            // The format fills slots 0 to 5 with SIN, date, password, certification code, product
            // ID and test case. Separators go in at index 6 and then at 4, right to left so the
            // first insert does not shift the second: 19800115 becomes 1980, 01 and 15 joined by
            // KE.K(54698). A birth date shorter than six characters throws here, outside the try.
            error = this.PostRequest(ZenleRex.Properties.Settings.Default.TaxFileUrl, string.Format(KE.K(248241), socialInsuranceNumber, birthDate.Insert(6, KE.K(54698)).Insert(4, KE.K(54698)), password, certificationCode, productId, testCase), out responseXml);
            if (error.Length != 0) { worker.ReportProgress(0, error); return new PX(false, error); }
            responseXml = KE.K(250817) + responseXml;
            // Parsing runs outside the try, so malformed response text throws to the caller; a
            // null XmlResolver keeps the parser from fetching external DTDs or entities.
            var document = new System.Xml.XmlDocument(); document.XmlResolver = null; document.LoadXml(responseXml); dossier = null;
            try {
                XmlNodeList nodes = document.GetElementsByTagName(KE.K(250894));
                // Only the first status element counts, and its text must equal KE.K(250907)
                // exactly; otherwise dossier stays null.
                if (nodes == null || nodes.Count == 0 || !nodes[0].InnerText.Equals(KE.K(250907))) { worker.ReportProgress(0, KE.K(250920)); return new PX(false, KE.K(250920)); }
                nodes = document.GetElementsByTagName(KE.K(250957));
                if (nodes != null) { if (nodes.Count == 1) { result.RefNumber = nodes[0].InnerText; } }
                nodes = document.GetElementsByTagName(KE.K(250992));
                if (nodes != null) { if (nodes.Count > 0) { for (int i = 0; i < nodes.Count; i ++) {
                            // Each entry needs at least three children: code, line, and a
                            // container holding the value. Too few children, a duplicate code and
                            // line key, or a missing element further on throws into the catch,
                            // which returns a new failed PX, so entries already gathered are
                            // dropped.
                            XmlNode node = nodes[i]; string code = node.ChildNodes[0].InnerText; string line = node.ChildNodes[1].InnerText; node = node.ChildNodes[2];
                            string value = KE.K(6166);
                            // French takes the container's first child and English its second;
                            // either way the value is that child's second child, and each value is
                            // also reported as progress 1.
                            if (CX.M) { node = node.ChildNodes[0]; value = node.ChildNodes[1].InnerText; } else { node = node.ChildNodes[1]; value = node.ChildNodes[1].InnerText; }
                            worker.ReportProgress(1, value); result.K.Add(code + KE.K(232375) + line, value);
                        } } }
                nodes = document.GetElementsByTagName(KE.K(251007));
                responseXml = nodes[0].InnerXml; responseXml = String.Format(KE.K(251060), responseXml); dossier = new DossierFiscal();
                XmlSerializer serializer = new XmlSerializer(dossier.GetType(), KE.K(251538));
                object deserialized = serializer.Deserialize(new StringReader(responseXml)); dossier = deserialized as DossierFiscal;
                return result;
            } catch (Exception ex) { return new PX(false, ex.Message); }
        }
        private string PostRequest(string url, string body, out string response) {
            response = KE.K(6166); bool alternateHeader = false;
            // The lock serializes posts on one CX instance, while the TLS 1.2 setting applies
            // process-wide through ServicePointManager. Any exception, including a WebException
            // for an error status, comes back as its message, with response left at its initial
            // value.
            lock (this) { try { System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url); ServicePoint servicePoint = ServicePointManager.FindServicePoint(new Uri(url));
                    byte[] data = new System.Text.UTF8Encoding().GetBytes(body); request.Method = KE.K(251653); request.ContentType = KE.K(251662);
                    request.Headers.Add(KE.K(251733), alternateHeader ? KE.K(251803) : KE.K(251754));
                    request.AllowAutoRedirect = true; request.ContentLength = data.Length; Stream requestStream = request.GetRequestStream(); requestStream.Write(data, 0, data.Length); requestStream.Close();
                    HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse(); Stream responseStream = webResponse.GetResponseStream(); int count = (int)webResponse.ContentLength; int bufferSize = 8192;
                    // ContentLength is -1 when unknown, which keeps the 8192 default; a length of
                    // 20000 gives 20000 and 100000 is capped at 65536.
                    if (count > bufferSize) { bufferSize = count > 65536 ? 65536 : count; } byte[] buffer = new byte[bufferSize];
                    System.Text.StringBuilder builder = new StringBuilder(bufferSize);
                    System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder(); char[] chars = new char[System.Text.Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                    // One Decoder across all reads keeps a UTF-8 character that is split between
                    // two chunks intact.
                    while ((count = responseStream.Read(buffer, 0, buffer.Length)) != 0) { builder.Append(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0)); }
                    webResponse.Close(); response = builder.ToString(); return ""; } catch (Exception ex) { return ex.Message; } }
        }
    }
}
