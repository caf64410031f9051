using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.ComponentModel;
using ZenleRex;
using ZenleRex.TDD;
using ZenleRex.TDD_SOAP;
using ZenleRex.TaxEngine2021;
using System.Diagnostics;
#if __MACOS__
using CFNetwork;
#endif
using System.Net.Http.Headers;
using System.Net.Http;

namespace A
{
    class TX
    {
        public delegate void WorkerComplete(TX sender);
        public event WorkerComplete OnComplete;

        public delegate void ExceptionHandler(String exception);
        public event ExceptionHandler OnException;

        public delegate void TaxDataReceived(TaxPayerData[] taxDataArray);
        public static event TaxDataReceived OnTaxDataArrival;

        private enum RequestType { TaxDataStart, TaxDataStartForYear, ExpressNoaStart, TaxDataRequest, TaxDataRequestEx, ExpressNoaRequest };

        public static TaxPayerData[] taxpayerDataArray;
        private string responseString;

        private const string PROD_START_HOST = "ams-sga.cra-arc.gc.ca/gol-ged/awsc/tdd/auth/start";  //production start endpoint
        private const string PROD_KEY1 = "PROD_KEY1_PLACEHOLDER";
        private const string PROD_KEY2 = "PROD_KEY2_PLACEHOLDER";
        private const string PROD_KEY3 = "PROD_KEY3_PLACEHOLDER";
        private const string PROD_KEY4 = "PROD_KEY4_PLACEHOLDER";
        private const string PROD_KEY5 = "PROD_KEY5_PLACEHOLDER";
        private const string ALT_PROD_KEY1 = "PROD_KEY1_PLACEHOLDER";
        private const string ALT_PROD_KEY2 = "PROD_KEY2_PLACEHOLDER";
        private const string ALT_PROD_KEY3 = "PROD_KEY3_PLACEHOLDER";
        private const string ALT_PROD_KEY4 = "PROD_KEY4_PLACEHOLDER";
        private const string ALT_PROD_KEY5 = "PROD_KEY5_PLACEHOLDER";

        private const string MDATA_REQ = @"<?xml version=""1.0"" encoding=""utf-8""?><soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:wsa=""http://schemas.xmlsoap.org/ws/2004/08/addressing""><soap:Header><wsse:Security mustUnderstand=""1"" xmlns:wsse=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd""><wsse:UsernameToken xmlns:wsu=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd""><wsse:Username>{0}</wsse:Username><wsse:Password Type=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest"">{1}</wsse:Password><wsse:Nonce EncodingType=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary"">{2}</wsse:Nonce><wsu:Created>{3}</wsu:Created></wsse:UsernameToken></wsse:Security></soap:Header><soap:Body>";
        
        private const string NOA_HEADER = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd""><html xmlns=""http://www.w3.org/1999/xhtml""><head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" /><title></title></head><body>";
        private const string ERR_NOA_EN = "<p>The Express NOA service is not available for one of the following reasons:</p><ul><li>We have not received your tax return – please verify that you have a confirmation number from the CRA.</li><li>There may be a delay during peak periods due to processing higher than normal volumes.  Please check again tomorrow.</li><li>More than one tax year has been filed. The current year Express NOA will be available when the prior year returns have been processed.</li><li>Your tax return has been received but has not yet been assessed.</li><li>It has been more than 5 business days since the tax return has been filed. </li></ul><p>Please check My Account for further details about your assessment.</p>";
        private const string ERR_NOA_FR = "<p>L’une des raisons suivantes explique pourquoi le service ADC Express n’est pas disponible :</p><ul><li>Nous n’avons pas reçu votre déclaration de revenus. Veuillez vérifier que vous avez le numéro de confirmation fourni par l’Agence du revenu du Canada (ARC).</li><li>Il se peut qu’il y ait un délai pendant les périodes de pointes en raison du traitement de volumes supérieurs à la normale. Veuillez réessayer demain.</li><li>Des déclarations de revenus de plusieurs années d’imposition ont été produites. Le service ADC Express pour l’année en cours sera disponible après le traitement des déclarations des années précédentes. </li><li>Votre déclaration de revenus a été reçue, mais pas encore traitée.</li><li>Si plus de cinq jours ouvrables se sont écoulés depuis la production de la déclaration de revenus. </li></ul><p>Veuillez consulter Mon dossier pour obtenir plus de renseignements sur votre cotisation.</p>";
        private const string NOA_FOOTER = "</body></html>";

        private const string ERR_NOA2_EN = "<p>The Express NOA service is not available for one of the following reasons:</p><ul><li>There may be a delay during peak periods due to processing higher than normal volumes.  Please check again tomorrow.</li><li>More than one tax year has been filed. The current year Express NOA will be available when the prior year returns have been processed.</li><li>Your client’s tax return has been received but has not yet been assessed.</li><li>It has been more than 5 business days since your client’s tax return has been filed. </li></ul><p>Please check Represent a Client for further details about your client’s account.</p>";
        private const string ERR_NOA2_FR = "<p>L’une des raisons suivantes explique pourquoi le service ADC Express n’est pas disponible :</p><ul><li>Il se peut qu’il y ait un délai pendant les périodes de pointes en raison du traitement de volumes supérieurs à la normale. Veuillez réessayer demain</li><li>Des déclarations de revenus de plusieurs années d’imposition ont été produites. Le service ADC Express pour l’année en cours sera disponible après le traitement des déclarations des années précédentes. </li><li>La déclaration de revenus de votre client a été reçue, mais pas encore traitée.</li><li>Si plus de cinq jours ouvrables se sont écoulés depuis la production de la déclaration de revenus de votre client. </li></ul><p>Veuillez consulter la rubrique Représenter un client pour obtenir plus de renseignements sur le compte de votre client.</p>";

        private static string userName1 = GS.R(82215);
        private static string userName2 = GS.R(82224);
        private static string userName3 = GS.R(82233);
        private static string userName4 = GS.R(82242);
        private static string userName5 = GS.R(82251);
        private static string decUserName1 = GS.R(82260);
        private static string decUserName2 = GS.R(82269);
        private static string decUserName3 = GS.R(82278);
        private static string decUserName4 = GS.R(82287);
        private static string decUserName5 = GS.R(82296);
        private static string taxDataServiceUri = (string)ZenleRex.Properties.Settings.Default[GS.R(82305)];
        private static string noaServiceUri = (string)ZenleRex.Properties.Settings.Default[GS.R(82449)];
        private static string taxDataStartRequest = GS.R(82599);
        private static string taxDataStartForYearRequest = GS.R(83007);
        private static string noaStartRequest = GS.R(83421);
        private static string taxDataRequest = GS.R(83701);
        private static string taxDataRequestEx = GS.R(84149);
        private static string noaRequest = GS.R(84589);

        private static RandomNumberGenerator random = RandomNumberGenerator.Create();

        private static String randomStringChars = GS.R(84909);
        private static LocalHTTPServer localHTTPServer = null;

        public static string NOASTR = "";
        private static String noaFooterFormat = GS.R(85043);
        private static String noaPrintFormat = GS.R(85875);
        private static String mservice = (string)ZenleRex.Properties.Settings.Default[GS.R(87319)];
        private static int _timeOffset = 0;
        private static bool IOTimeOffsetExtracted = false;

        public static bool IsTestMode
        {
            get
            {
                return false;
            }
        }

#if __MACOS__
        private static async Task SendHttpRequestAsync(string uri, string postData, TX sender, CFNetwork.WorkerThread workerThread, RequestType mode)
        {
            try
            {
                CFNetwork.MessageHandler mh = new CFNetwork.MessageHandler(workerThread);
                using (HttpClient client = new HttpClient(mh, true))
                {
                    client.Timeout = new TimeSpan(0, 0, 0, 30, 0);
                    UTF8Encoding encoding = new UTF8Encoding();
                    StringContent content = new StringContent(postData, encoding, GS.R(238608));
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
                    switch (mode)
                    {
                        case RequestType.TaxDataStart:
                            request.Headers.Add(GS.R(29162), GS.R(81357));
                            break;
                        case RequestType.TaxDataRequest:
                            request.Headers.Add(GS.R(29162), GS.R(81458));
                            break;
                        case RequestType.TaxDataStartForYear:
                            request.Headers.Add(GS.R(29162), GS.R(81555));
                            break;
                        case RequestType.TaxDataRequestEx:
                            request.Headers.Add(GS.R(29162), GS.R(81652));
                            break;
                        case RequestType.ExpressNoaStart:
                            request.Headers.Add(GS.R(29162), GS.R(81745));
                            break;
                        case RequestType.ExpressNoaRequest:
                            request.Headers.Add(GS.R(29162), GS.R(81840));
                            break;
                    }
                    request.Method = HttpMethod.Post;
                    request.Content = content;
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(GS.R(238625));

                    HttpResponseMessage response;
                    try
                    {
                        response = await client.SendAsync(request);
                    }
                    catch (ArgumentException e)
                    {
                        sender.OnWorkerException(e.Message);
                        return;
                    }
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                    sender.SetResponseString(result);
                    sender.OnWorkerComplete(sender);
                }
            }
            catch (Exception ex)
            {
                sender.OnWorkerException(ex.Message);
            }
        }

#endif

        private void SetResponseString(string value)
        {
            responseString = value;
        }

        private void OnWorkerComplete(TX sender)
        {
            if (OnComplete != null)
            {
                OnComplete(sender);
            }
        }

        private void OnWorkerException(string exception)
        {
            if (OnException != null)
            {
                OnException(exception);
            }
        }

        /// <summary>
        /// Fetches the tax slips for one year and stores the parsed result in taxpayerDataArray.
        /// worker must not be null here, unlike in GetExpressNOA. Errors are reported as progress
        /// 10 with a localized message, and the method returns without throwing.
        /// </summary>
        public static async Task GetTaxData(System.ComponentModel.BackgroundWorker worker, int year)
        {
            string[] stoken = new string[1];
            stoken[0] = Convert.ToString(year);
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.TaxFormLanguageEnglish;
            string endpoint = "";
            Platform platform = TaxApplication.CurrentPlatform;

            try
            {
                string mreq = "";
                // The start call answers with a SOAP fault whose detail holds the endpoint used
                // for the browser sign-in. An empty result means no endpoint came back, and mreq
                // then holds the fault text that is shown to the user.
                endpoint = GetFaultCode(FormattedPost(taxDataServiceUri, GetStartUrl(RequestType.TaxDataStart, platform, stoken, ""), RequestType.TaxDataStart), out mreq);
                if (endpoint.Length == 0)
                {
                    throw new Exception((isEnglish ? GS.R(227828) : GS.R(237516)) + mreq);
                }
            }
            catch (Exception ex)
            {
                worker.ReportProgress(10, (isEnglish ? GS.R(228021) : GS.R(227970)) + ex.Message);
                return;
            }

            if (worker.CancellationPending)
                return;

            try
            {
                // Only one local listener can own the callback address, so any earlier instance is
                // stopped before a new one starts. A failure to start is ignored, and it then
                // shows up later as a token timeout.
                if (localHTTPServer != null)
                {
                    localHTTPServer.Stop();
                    localHTTPServer = null;
                }
                localHTTPServer = new LocalHTTPServer((string)ZenleRex.Properties.Settings.Default[GS.R(228066)], true);
                localHTTPServer.Run();
            }
            catch (Exception)
            {
            }
            // Opens the sign-in page in the user's browser. The listener must already be running,
            // or the redirect that carries the token has nowhere to land.
            SendStartHost(endpoint, GetNewUserPasswordKey(platform), GetStartUrlUserName(platform), GS.R(228111), isEnglish ? GS.R(67009) : GS.R(67004), worker);
            worker.ReportProgress(0, isEnglish ? GS.R(228470) : GS.R(228210));
            System.Threading.Thread.Sleep(2000);

            // Polls the local listener once a second, up to 100 times, so the user gets about 100
            // seconds to sign in. Cancellation is checked before each poll.
            string authToken = "";
            for (int i = 0; i < 100; i++)
            {
                if (worker.CancellationPending)
                    return;
                authToken = GetToken();
                if (authToken.Length > 0)
                    break;
                System.Threading.Thread.Sleep(1000);
            }
            if (authToken.Length == 0)
            {
                worker.ReportProgress(10, isEnglish ? GS.R(228866) : GS.R(228660));
                return;
            }

            worker.ReportProgress(0, isEnglish ? GS.R(237826) : GS.R(237666));

            int authStatus = 0;
            TaxDataDelivery dd = null;
            try
            {
                int attempt = 0;
                string postResponse = "";
                // Up to four tries, each 4 seconds apart, while the service answers 0. Each answer
                // may carry a new token in authToken, and the next try uses it. A value of 20
                // means the data is ready. Any other value ends the loop and is turned into a
                // message.
                for (attempt = 0; attempt < 4 && authStatus == 0; attempt++)
                {
                    if (worker.CancellationPending)
                        return;
                    System.Threading.Thread.Sleep(4000);
                    postResponse = FormattedPost(taxDataServiceUri, GetStartUrl(RequestType.TaxDataRequest, platform, stoken, authToken), RequestType.TaxDataRequest);
                    authStatus = AuthenticationStatus(ref authToken, postResponse);
                }
                if (authStatus == 20)
                {
                    XmlDocument responseDoc = new XmlDocument();
                    // External resolution is switched off, so the response cannot pull in outside
                    // entities or DTDs.
                    responseDoc.XmlResolver = null;
                    responseDoc.LoadXml(postResponse);

                    string wsse = GetNamespace(responseDoc, GS.R(81173));
                    string soapEnvelope = GetNamespace(responseDoc, GS.R(72092));

                    // Takes the first payload element. It throws when the element is absent, and
                    // the catch below reports that case. The two Replace calls adjust the prefixes
                    // so the fragment can be deserialized alone, without its envelope's namespace
                    // declarations.
                    var taxDataNode = responseDoc.GetElementsByTagName(wsse + GS.R(238053))[0].InnerXml;
                    taxDataNode = taxDataNode.Replace(string.Format(GS.R(238086), soapEnvelope), String.Format(GS.R(238222), wsse, soapEnvelope));
                    taxDataNode = taxDataNode.Replace(string.Format(GS.R(238506), wsse), String.Format(GS.R(238535), wsse));

                    dd = new TaxDataDelivery();
                    dd = new XmlSerializer(dd.GetType(), GS.R(81173)).Deserialize(new StringReader(taxDataNode)) as TaxDataDelivery;

                    ZenleRex.TDDparser TaxDataParser = new ZenleRex.TDDparser(dd);
                    taxpayerDataArray = TaxDataParser.TaxPayers;
                    return;
                }
                getProgressString(worker, authStatus);
            }
            catch (Exception e)
            {
                worker.ReportProgress(10, (isEnglish ? GS.R(237473) : GS.R(237408)) + e.Message);
                return;
            }
        }

        /// <summary>
        /// Fetches the Express notice of assessment for one year and leaves the HTML in NOASTR,
        /// which is cleared first, so it stays empty on failure. worker may be null; every use of
        /// it is guarded.
        /// </summary>
        public static async Task GetExpressNOA(System.ComponentModel.BackgroundWorker worker, int year)
        {
            Platform platform = TaxApplication.CurrentPlatform;
            // Sets the TLS versions for this flow. FormattedPost sets TLS 1.2 again before each
            // request, so that setting is the one in force when posting.
            if (TaxApplication.IsWinVista())
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
            else
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.TaxFormLanguageEnglish;
            NOASTR = "";

            string endpoint = "";

            try
            {
                string[] stoken = new string[1];
                stoken[0] = Convert.ToString(year);
                string mreq = "";
                endpoint = GetFaultCode(FormattedPost(noaServiceUri, GetStartUrl(RequestType.ExpressNoaStart, platform, stoken, ""), RequestType.ExpressNoaStart), out mreq);
                if (endpoint.Length == 0)
                {
                    throw new Exception((isEnglish ? GS.R(227828) : GS.R(227676)) + mreq);
                }
            }
            catch (Exception ex)
            {
                worker?.ReportProgress(10, (isEnglish ? GS.R(228021) : GS.R(227970)) + ex.Message);
                return;
            }

            if (worker != null && worker.CancellationPending)
                return;

            try
            {
                if (localHTTPServer != null)
                {
                    localHTTPServer.Stop();
                    localHTTPServer = null;
                }
                localHTTPServer = new LocalHTTPServer((string)ZenleRex.Properties.Settings.Default[GS.R(228066)], true);
                localHTTPServer.Run();
            }
            catch (Exception)
            {
            }

            SendStartHost(endpoint, GetNewDecUserPasswordKey(platform), GetDecUserName(platform), GS.R(228111), isEnglish ? GS.R(67009) : GS.R(67004), worker);
            worker?.ReportProgress(0, isEnglish ? GS.R(228470) : GS.R(228210));

            string authToken = "";
            // Allows up to 400 one-second polls, so about 400 seconds for sign-in, which is longer
            // than the tax data flow gives.
            for (int i = 0; i < 400; i++)
            {
                if (worker != null && worker.CancellationPending)
                    return;
                authToken = GetToken();
                if (authToken.Length > 0)
                    break;
                System.Threading.Thread.Sleep(1000);
            }
            if (authToken.Length == 0)
            {
                worker?.ReportProgress(10, isEnglish ? GS.R(228866) : GS.R(228660));
                return;
            }

            worker?.ReportProgress(0, isEnglish ? GS.R(229210) : GS.R(229042));

            int authStatus = 0;
            try
            {
                int attempt = 0;
                string postResponse = "";
                for (attempt = 0; attempt < 4 && authStatus == 0; attempt++)
                {
                    if (worker != null && worker.CancellationPending)
                        return;
                    System.Threading.Thread.Sleep(4000);
                    string[] xStoken = new string[1];
                    xStoken[0] = Convert.ToString(year);
                    postResponse = FormattedPost(noaServiceUri, GetStartUrl(RequestType.ExpressNoaRequest, platform, xStoken, authToken), RequestType.ExpressNoaRequest);
                    authStatus = AuthenticationStatus(ref authToken, postResponse);
                }
                if (authStatus == 20)
                {
                    XmlDocument responseDoc = new XmlDocument();
                    responseDoc.XmlResolver = null;
                    responseDoc.LoadXml(postResponse);

                    String certifierID = "";
                    string status = "";

                    string soapEnvelope = GetNamespace(responseDoc, GS.R(72092));
                    string txns = GetNamespace(responseDoc, GS.R(72173));

                    // The certifier ID is removed from the notice text below. If it is empty,
                    // String.Replace throws ArgumentException, and the outer catch reports that as
                    // a failure.
                    var nodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(72262));
                    if (nodeList != null)
                    {
                        if (nodeList.Count > 0)
                        {
                            certifierID = nodeList[0].InnerText;
                        }
                    }

                    nodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(36777));
                    if (nodeList != null)
                    {
                        if (nodeList.Count > 0)
                        {
                            status = nodeList[0].InnerText;
                        }
                    }

                    // Only this status value leads to a notice or to a service message. Any other
                    // status shows the fixed list of reasons, and the representative wording is
                    // used for the Professional platform.
                    if (status.Equals(GS.R(72341)))
                    {
                        nodeList = responseDoc.GetElementsByTagName(txns + GS.R(72352));
                        if (nodeList != null && nodeList.Count > 0)
                        {
                            // Takes the name and address from the first UserInfo row, so that row
                            // must exist.
                            TaxDataRep.UserInfoRow userInfo = TaxApplication.CurrentEngineManager.DataCache.UserInfo.Rows[0] as TaxDataRep.UserInfoRow;
                            string firstName = userInfo.FirstName;
                            string lastName = userInfo.LastName;
                            // The whole decimal text of the year is used. The Insert at index 7
                            // needs the combined text to be at least 7 characters long.
                            string taxYearText = GS.R(229378) + Convert.ToString(year);
                            taxYearText = taxYearText.Insert(7, GS.R(5228));
                            nodeList = responseDoc.GetElementsByTagName(txns + GS.R(72388));
                            // The order matters here. Each pattern still contains the txns prefix,
                            // so the final Replace that strips the prefix must run last.
                            // PostalCode.Insert(3, …) requires a postal code of at least three
                            // characters.
                            string noaXml = nodeList[0].InnerXml.Replace(certifierID, "")
                                .Replace(string.Format(GS.R(72435), txns), string.Format(GS.R(72538), taxYearText, txns))
                                .Replace(string.Format(GS.R(72647), txns), string.Format(GS.R(72742), firstName, txns))
                                .Replace(string.Format(GS.R(72843), txns), string.Format(GS.R(72930), lastName, txns))
                                .Replace(string.Format(GS.R(229391), txns), string.Format(GS.R(229482), txns, firstName + GS.R(5228) + lastName))
                                .Replace(string.Format(GS.R(229581), txns), string.Format(GS.R(229628), txns, firstName + GS.R(5228) + lastName))
                                .Replace(string.Format(GS.R(229725), txns), string.Format(GS.R(229816), txns, userInfo.StreetNo))
                                .Replace(string.Format(GS.R(229915), txns), string.Format(GS.R(229962), txns, userInfo.StreetNo))
                                .Replace(string.Format(GS.R(230059), txns), string.Format(GS.R(230150), txns, userInfo.City + GS.R(154281) + userInfo.ProvTerr))
                                .Replace(string.Format(GS.R(230249), txns), string.Format(GS.R(230296), txns, userInfo.City + GS.R(154281) + userInfo.ProvTerr))
                                .Replace(string.Format(GS.R(230393), txns), string.Format(GS.R(230484), txns, userInfo.PostalCode.Insert(3, GS.R(5228))))
                                .Replace(string.Format(GS.R(230583), txns), string.Format(GS.R(230630), txns, userInfo.PostalCode.Insert(3, GS.R(5228))))
                                .Replace(txns, GS.R(73023));
                            string installDir = ApplicationStorage.InstallDir;
                            string baseUrl = GS.R(73030) + installDir.Replace(GS.R(73045), GS.R(73048)) + GS.R(73051);
                            // Relative resource paths in the rendered HTML are made absolute
                            // against the install directory, so the page can find its images and
                            // styles.
                            NOASTR = TransformNOAStatement(noaXml, installDir + GS.R(73078));
                            NOASTR = NOASTR.Replace(GS.R(73151), baseUrl + GS.R(73151));
                            NOASTR = NOASTR.Replace(GS.R(73160), baseUrl + GS.R(73160));
                            NOASTR = NOASTR.Replace(GS.R(73175), GS.R(73218));
                            return;
                        }
                        nodeList = responseDoc.GetElementsByTagName(txns + GS.R(73249));
                        // Expects exactly two message nodes, English first and French second. Any
                        // other count leaves NOASTR empty.
                        if (nodeList != null && nodeList.Count == 2)
                        {
                            string message = isEnglish ? nodeList[0].InnerText : nodeList[1].InnerText;
                            NOASTR = GS.R(73294) + message + GS.R(45795);
                        }
                    }
                    else if (platform == Platform.Professional)
                    {
                        NOASTR = NOA_HEADER + (isEnglish ? ERR_NOA2_EN : ERR_NOA2_FR) + NOA_FOOTER;
                    }
                    else
                    {
                        NOASTR = NOA_HEADER + (isEnglish ? ERR_NOA_EN : ERR_NOA_FR) + NOA_FOOTER;
                    }
                }
                else
                {
                    getProgressString(worker, authStatus);
                }
            }
            catch (Exception e)
            {
                worker?.ReportProgress(10, (isEnglish ? GS.R(237473) : GS.R(237408)) + e.Message);
                return;
            }
        }

        /// <summary>
        /// Rebuilds a notice from a response saved for the year, and only the name fields are
        /// filled in. No catch is used here, so a missing file or bad XML throws to the caller.
        /// isEnglish is fixed to true, so the first message node is always chosen.
        /// </summary>
        public static void LoadSavedNOA(System.ComponentModel.BackgroundWorker worker, int year)
        {
            bool isEnglish = true;
            string ceriphiString = File.ReadAllText(ApplicationStorage.NetFileSaveDir + Convert.ToString(year) + GS.R(72083));
            XmlDocument responseDoc = new XmlDocument();
            responseDoc.XmlResolver = null;
            responseDoc.LoadXml(ceriphiString);

            String certifierID = "";
            string status = "";

            string soapEnvelope = GetNamespace(responseDoc, GS.R(72092));
            string txns = GetNamespace(responseDoc, GS.R(72173));

            var nodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(72262));
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    certifierID = nodeList[0].InnerText;
                }
            }

            nodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(36777));
            if (nodeList != null && nodeList.Count > 0)
            {
                status = nodeList[0].InnerText;
            }

            if (status.Equals(GS.R(72341)))
            {
                nodeList = responseDoc.GetElementsByTagName(txns + GS.R(72352));
                if (nodeList != null && nodeList.Count > 0)
                {
                    string firstName = TaxApplication.CurrentEngineManager.GetString(GS.R(319), GS.R(5209));
                    string lastName = TaxApplication.CurrentEngineManager.GetString(GS.R(319), GS.R(5231));
                    // This uses the whole decimal text of the year, as the online path does.
                    string taxYearText = GS.R(72371) + Convert.ToString(year);
                    nodeList = responseDoc.GetElementsByTagName(txns + GS.R(72388));
                    string noaXml = nodeList[0].InnerXml.Replace(certifierID, "")
                        .Replace(string.Format(GS.R(72435), txns), string.Format(GS.R(72538), taxYearText, txns))
                        .Replace(string.Format(GS.R(72647), txns), string.Format(GS.R(72742), firstName, txns))
                        .Replace(string.Format(GS.R(72843), txns), string.Format(GS.R(72930), lastName, txns))
                        .Replace(txns, GS.R(73023));
                    string installDir = ApplicationStorage.InstallDir;
                    string baseUrl = GS.R(73030) + installDir.Replace(GS.R(73045), GS.R(73048)) + GS.R(73051);
                    NOASTR = TransformNOAStatement(noaXml, installDir + GS.R(73078));
                    NOASTR = NOASTR.Replace(GS.R(73151), baseUrl + GS.R(73151));
                    NOASTR = NOASTR.Replace(GS.R(73160), baseUrl + GS.R(73160));
                    NOASTR = NOASTR.Replace(GS.R(73175), GS.R(73218));
                    return;
                }
                nodeList = responseDoc.GetElementsByTagName(txns + GS.R(73249));
                if (nodeList != null && nodeList.Count == 2)
                {
                    string message = isEnglish ? nodeList[0].InnerText : nodeList[1].InnerText;
                    NOASTR = GS.R(73294) + message + GS.R(45795);
                    return;
                }
            }
            else
            {
                NOASTR = GS.R(73836);
            }
        }

        /// <summary>
        /// Runs the XSLT and wraps the output with a header read from the install directory and a
        /// footer whose parts depend on a marker in the output. Any failure returns an empty string
        /// rather than throwing.
        /// </summary>
        private static string TransformNOA(string xml, string xsltPath)
        {
            try
            {
                XPathDocument document = new XPathDocument(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(xml))));
                StringBuilder output = new StringBuilder();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                XmlReader reader = XmlReader.Create(xsltPath, readerSettings);
                // Turns on the document() function and leaves embedded script turned off. The
                // resolver lets the stylesheet load files it refers to.
                XsltSettings xsltSettings = new XsltSettings(true, false);
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(reader, xsltSettings, new XmlUrlResolver());
                XmlWriter writer = XmlWriter.Create(output, transform.OutputSettings);
                transform.Transform(document, null, writer, new ZX());
                writer.Close();
                string html = output.ToString();
                bool containsMarker = html.Contains(GS.R(75798));
                html = Regex.Replace(html, GS.R(75815), "");
                html = html.Replace(GS.R(75860), "");
                html = html.Replace(GS.R(75901), "");
                html = File.ReadAllText(ApplicationStorage.InstallDir + GS.R(75916)) + html;
                html = html + string.Format(noaFooterFormat, containsMarker ? GS.R(76024) : GS.R(75975), containsMarker ? GS.R(76140) : GS.R(76057), containsMarker ? GS.R(76232) : GS.R(76223));
                return html;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Renders the notice statement. The print section is added only when the output does not
        /// already contain the checked text. An empty string means the transform failed.
        /// </summary>
        private static string TransformNOAStatement(string xml, string xsltPath)
        {
            try
            {
                XPathDocument document = new XPathDocument(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(xml))));
                StringBuilder output = new StringBuilder();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Parse;
                XmlReader reader = XmlReader.Create(xsltPath, readerSettings);
                XsltSettings xsltSettings = new XsltSettings(true, false);
                XslCompiledTransform transform = new XslCompiledTransform();
                transform.Load(reader, xsltSettings, new XmlUrlResolver());
                XmlWriter writer = XmlWriter.Create(output, transform.OutputSettings);
                transform.Transform(document, null, writer, new ZX());
                writer.Close();
                string html = output.ToString();
                html = html.Replace(GS.R(76273), GS.R(76286));
                if (!html.Contains(GS.R(76405)))
                {
                    bool containsMarker = html.Contains(GS.R(76444));
                    string printSection = string.Format(noaPrintFormat,
                        containsMarker ? GS.R(76510) : GS.R(76463),
                        containsMarker ? GS.R(76582) : GS.R(76543),
                        containsMarker ? GS.R(76706) : GS.R(76613),
                        containsMarker ? GS.R(76232) : GS.R(76223),
                        containsMarker ? GS.R(76834) : GS.R(76801));
                    html = html.Replace(GS.R(76859), printSection);
                }
                return html;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Turns a service status into a localized message. Code 10 has its own message. Listed
        /// codes replace the generic "code N" text, and unknown codes keep that text with the
        /// number added.
        /// </summary>
        private static void getProgressString(System.ComponentModel.BackgroundWorker worker, int code)
        {
            bool isEnglish = TaxApplication.taxFormLanguage == TaxFormLanguage.TaxFormLanguageEnglish;
            if (code == 10)
            {
                worker?.ReportProgress(code, isEnglish ? GS.R(77048) : GS.R(76874));
                return;
            }
            string outMessage = isEnglish ? GS.R(77286) : GS.R(77173);
            outMessage += GS.R(77363) + Convert.ToString(code);
            switch (code)
            {
                case (201):
                    outMessage = isEnglish ? GS.R(77413) : GS.R(77376);
                    break;
                case (202):
                    outMessage = isEnglish ? GS.R(77495) : GS.R(77444);
                    break;
                case (203):
                    outMessage = isEnglish ? GS.R(77609) : GS.R(77550);
                    break;
                case (204):
                    outMessage = isEnglish ? GS.R(77675) : GS.R(77642);
                    break;
                case (205):
                    outMessage = isEnglish ? GS.R(77731) : GS.R(77702);
                    break;
                case (501):
                    outMessage = isEnglish ? GS.R(77930) : GS.R(77754);
                    break;
                case (502):
                    outMessage = isEnglish ? GS.R(78193) : GS.R(78078);
                    break;
                case (503):
                    outMessage = isEnglish ? GS.R(78530) : GS.R(78288);
                    break;
            }
            worker?.ReportProgress(10, (isEnglish ? GS.R(78773) : GS.R(78712)) + outMessage);
        }

        /// <summary>
        /// Clock offset in milliseconds from an NTP server, tried against up to three hosts in
        /// turn. The value is cached after the first attempt even if all hosts fail, and it stays 0
        /// in that case. mservice keeps whichever host was tried last.
        /// </summary>
        private static int IOTimeOffset
        {
            get
            {
                if (IOTimeOffsetExtracted) return _timeOffset;
                try
                {
                    NTPClient ntpc = new NTPClient(mservice);
                    ntpc.Connect();
                    _timeOffset = ntpc.LocalClockOffset;
                }
                catch (Exception)
                {
                    mservice = (string)ZenleRex.Properties.Settings.Default[GS.R(78810)];
                    try
                    {
                        NTPClient ntpc = new NTPClient(mservice);
                        ntpc.Connect();
                        _timeOffset = ntpc.LocalClockOffset;
                    }
                    catch (Exception)
                    {
                        mservice = (string)ZenleRex.Properties.Settings.Default[GS.R(78853)];
                        try
                        {
                            NTPClient ntpc = new NTPClient(mservice);
                            ntpc.Connect();
                            _timeOffset = ntpc.LocalClockOffset;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                IOTimeOffsetExtracted = true;
                return _timeOffset;
            }
        }

        /// <summary>
        /// Builds length characters, each taken from the first 25 characters of randomStringChars
        /// by a random 32-bit value mod 25. The set must hold at least 25 characters. For example,
        /// length 20 gives a 20-character nonce.
        /// </summary>
        public static string RandomString(int length)
        {
            var stringBuilder = new StringBuilder();
            byte[] randomBytes = new byte[4];

            for (int i = 0; i < length; i++)
            {
                random.GetBytes(randomBytes);
                stringBuilder.Append(randomStringChars[(int)(BitConverter.ToUInt32(randomBytes, 0) % Math.Min(25, randomStringChars.Length))]);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the SOAP body for one request type. The time is corrected by the NTP offset,
        /// because the server checks the created timestamp. The password digest is
        /// Base64(SHA1(nonce + created + key)), as in the WS-Security UsernameToken profile. For
        /// example, a 20-byte nonce, a 20-byte timestamp and a 32-byte key make 72 hashed bytes,
        /// giving a 28-character Base64 digest.
        /// </summary>
        private static string GetStartUrl(RequestType type, Platform platform, string[] token, string authToken)
        {
            int timeoffset = IOTimeOffset;
            DateTime dt = DateTime.UtcNow;
            // The offset is added or subtracted as its magnitude in milliseconds. For example,
            // -1500 moves the time 1.5 s earlier.
            if (timeoffset >= 0)
                dt = dt + new TimeSpan(0, 0, 0, 0, timeoffset);
            else
                dt = dt - new TimeSpan(0, 0, 0, 0, -timeoffset);

            var nonce = RandomString(20);
            var timestamp = dt.ToString(GS.R(78878));
            var pwdDigest = Convert.ToBase64String(SHA1.Create().ComputeHash(coByteArrayMerger(Encoding.ASCII.GetBytes(nonce), Encoding.ASCII.GetBytes(timestamp), Encoding.ASCII.GetBytes(GetNewUserPasswordKey(platform)))));
            var decodePwdDigest = Convert.ToBase64String(SHA1.Create().ComputeHash(coByteArrayMerger(Encoding.ASCII.GetBytes(nonce), Encoding.ASCII.GetBytes(timestamp), Encoding.ASCII.GetBytes(GetNewDecUserPasswordKey(platform)))));

            switch (type)
            {
                case RequestType.TaxDataStart:
                    // The placeholders fill in this order: 0 user name, 1 digest, 2 Base64 nonce,
                    // 3 created, 4 year or auth token. The request templates must use {4} for that
                    // last value.
                    return String.Format(MDATA_REQ + taxDataStartRequest, GetStartUrlUserName(platform), pwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, token[0]);
                case RequestType.TaxDataStartForYear:
                    // The optional extra part is added only when a second token is given.
                    // Otherwise its marker is removed.
                    string request = taxDataStartForYearRequest.Replace(GS.R(80797), token.Length == 2 ? String.Format(GS.R(80812), token[1]) : "");
                    return String.Format(MDATA_REQ + request, GetStartUrlUserName(platform), pwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, token[0]);
                case RequestType.TaxDataRequest:
                    return String.Format(MDATA_REQ + taxDataRequest, GetStartUrlUserName(platform), pwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, authToken);
                case RequestType.TaxDataRequestEx:
                    return String.Format(MDATA_REQ + taxDataRequestEx, GetStartUrlUserName(platform), pwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, authToken);
                case RequestType.ExpressNoaStart:
                    // The NOA requests use the second set of credentials and their matching
                    // digest. Tax data requests use the first set.
                    return String.Format(MDATA_REQ + noaStartRequest, GetDecUserName(platform), decodePwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, token[0]);
                case RequestType.ExpressNoaRequest:
                    return String.Format(MDATA_REQ + noaRequest, GetDecUserName(platform), decodePwdDigest, Convert.ToBase64String(Encoding.ASCII.GetBytes(nonce)), timestamp, authToken);
                default:
                    return "";
            }
        }


        /// <summary>
        /// Unknown platforms get an empty name, which the server then rejects.
        /// </summary>
        private static string GetStartUrlUserName(Platform platform)
        {
            string username = "";
            switch (platform)
            {
                case Platform.Professional:
                    username = userName1;
                    break;
                case Platform.Personal:
                    username = userName2;
                    break;
                case Platform.Business:
                    username = userName3;
                    break;
                case Platform.Trial:
                    username = userName4;
                    break;
                case Platform.Demo:
                    username = userName5;
                    break;
            }
            return username;
        }

        private static string GetDecUserName(Platform platform)
        {
            string username = "";
            switch (platform)
            {
                case Platform.Professional:
                    username = decUserName1;
                    break;
                case Platform.Personal:
                    username = decUserName2;
                    break;
                case Platform.Business:
                    username = decUserName3;
                    break;
                case Platform.Trial:
                    username = decUserName4;
                    break;
                case Platform.Demo:
                    username = decUserName5;
                    break;
            }
            return username;
        }

        private static string GetNewDecUserPasswordKey(Platform platform)
        {
            string password = "";
            switch (platform)
            {
                case Platform.Professional:
                    password = GS.R(80841);
                    break;
                case Platform.Personal:
                    password = GS.R(80906);
                    break;
                case Platform.Business:
                    password = GS.R(80971);
                    break;
                case Platform.Trial:
                    password = GS.R(81036);
                    break;
                case Platform.Demo:
                    password = GS.R(81101);
                    break;
            }
            return password;
        }

        private static string GetNewUserPasswordKey(Platform platform)
        {
            string password = "";
            switch (platform)
            {
                case Platform.Professional:
                    password = GS.R(80841);
                    break;
                case Platform.Personal:
                    password = GS.R(80906);
                    break;
                case Platform.Business:
                    password = GS.R(80971);
                    break;
                case Platform.Trial:
                    password = GS.R(81036);
                    break;
                case Platform.Demo:
                    password = GS.R(81101);
                    break;
            }
            return password;
        }

        /// <summary>
        /// Returns the prefix bound to a namespace URI, looking at the nodes the fixed XPath
        /// selects. If none matches, a fixed fallback is returned, so callers always get a string
        /// to join with element names.
        /// </summary>
        private static string GetNamespace(XmlDocument responseDoc, string xmlNamespace)
        {
            var namespaces = responseDoc.SelectNodes(GS.R(36630)).Cast<XmlNode>().Where(xa => xa.NamespaceURI != string.Empty).Select(xa => new { xa.Prefix, Namespace = xa.NamespaceURI }).Distinct();
            foreach (var namespace1 in namespaces)
            {
                if (namespace1.Namespace.Equals(xmlNamespace))
                {
                    return namespace1.Prefix;
                }
            }
            return GS.R(81166);
        }

        /// <summary>
        /// The start call reports its endpoint as a fault. When the fault code matches the expected
        /// value, the detail text is returned, taken first from the wsse-prefixed element and then
        /// from the other one. Any other code goes into faultreason, and an empty string is
        /// returned.
        /// </summary>
        private static string GetFaultCode(string response, out string faultreason)
        {
            string faultcode = "";
            XmlDocument responseDoc = new XmlDocument();
            responseDoc.XmlResolver = null;
            responseDoc.LoadXml(response);
            faultreason = "";
            var soapEnvelope = GetNamespace(responseDoc, GS.R(72092));
            var wsse = GetNamespace(responseDoc, GS.R(81173));
            var soapFault = GetNamespace(responseDoc, GS.R(72173));
            var FaultCodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(81254));
            if (FaultCodeList != null)
            {
                if (FaultCodeList.Count > 0)
                {
                    String faultCodeText = FaultCodeList[0].InnerText;
                    if (faultCodeText.Equals(GS.R(25255)))
                    {
                        var detailNode = responseDoc.GetElementsByTagName(wsse + GS.R(81277));
                        if (detailNode != null)
                        {
                            if (detailNode.Count > 0)
                            {
                                faultcode = detailNode[0].InnerText;
                                return faultcode;
                            }
                        }
                        detailNode = responseDoc.GetElementsByTagName(soapFault + GS.R(81277));
                        if (detailNode != null && detailNode.Count > 0)
                        {
                            faultcode = detailNode[0].InnerText;
                        }
                    }
                    else
                    {
                        faultreason = faultCodeText;
                    }
                }
            }
            return faultcode;
        }

        /// <summary>
        /// Returns the numeric fault code, and updates authToken from the detail element when one
        /// is present. It returns -1 when there is no fault or the code is not an integer. The
        /// caller's retry loop treats 0 as "try again".
        /// </summary>
        private static int AuthenticationStatus(ref string authToken, string response)
        {
            XmlDocument responseDoc = new XmlDocument();
            responseDoc.XmlResolver = null;
            responseDoc.LoadXml(response);
            var soapEnvelope = GetNamespace(responseDoc, GS.R(72092));
            var wsse = GetNamespace(responseDoc, GS.R(81173));
            var FaultCodeList = responseDoc.GetElementsByTagName(soapEnvelope + GS.R(81254));
            if (FaultCodeList != null)
            {
                if (FaultCodeList.Count > 0)
                {
                    String faultCodeText = FaultCodeList[0].InnerText;
                    if (faultCodeText.Length > 0)
                    {
                        int codeValue = -1;
                        bool isNumeric = int.TryParse(faultCodeText, out codeValue);
                        if (isNumeric)
                        {
                            FaultCodeList = responseDoc.GetElementsByTagName(wsse + GS.R(81277));
                            if (FaultCodeList != null)
                            {
                                if (FaultCodeList.Count > 0)
                                {
                                    authToken = FaultCodeList[0].InnerText;
                                }
                            }
                            return codeValue;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Sends a synchronous POST with the body encoded as ASCII, so non-ASCII characters are
        /// sent as '?'. The TLS setting is process-wide and is reset to 1.2 before every call.
        /// </summary>
        private static string FormattedPost(string uri, string postData, RequestType mode)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            byte[] data = Encoding.ASCII.GetBytes(postData);
            request.Method = GS.R(29096);
            request.ContentType = GS.R(81310);
            switch (mode)
            {
                case RequestType.TaxDataStart:
                    request.Headers.Add(GS.R(29162), GS.R(81357));
                    break;
                case RequestType.TaxDataRequest:
                    request.Headers.Add(GS.R(29162), GS.R(81458));
                    break;
                case RequestType.TaxDataStartForYear:
                    request.Headers.Add(GS.R(29162), GS.R(81555));
                    break;
                case RequestType.TaxDataRequestEx:
                    request.Headers.Add(GS.R(29162), GS.R(81652));
                    break;
                case RequestType.ExpressNoaStart:
                    request.Headers.Add(GS.R(29162), GS.R(81745));
                    break;
                case RequestType.ExpressNoaRequest:
                    request.Headers.Add(GS.R(29162), GS.R(81840));
                    break;
            }
            request.ContentLength = data.Length;
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            HttpWebResponse HttpWResponse = (HttpWebResponse)request.GetResponse();
            Stream responseStream = HttpWResponse.GetResponseStream();
            // The read buffer is sized from Content-Length and clamped to 8192…65536. An unknown
            // length reports -1, which keeps 8192. For example, 20000 gives 20000, and 100000
            // gives 65536.
            int size = (int)HttpWResponse.ContentLength;
            int bufferSize = 8192;
            if (size > bufferSize)
            {
                bufferSize = size <= 65536 ? size : 65536;
            }
            byte[] buffer = new byte[bufferSize];
            StringBuilder sb = new StringBuilder(bufferSize);
            while ((size = responseStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                sb.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, size));
            }
            HttpWResponse.Close();
            return (sb.ToString());
        }

        /// <summary>
        /// Reads the token the local listener captured and rewrites two character sequences in it.
        /// It returns an empty string until the redirect arrives.
        /// </summary>
        private static string GetToken()
        {
            return LocalHTTPServer.TokenString.Replace(GS.R(81931), GS.R(81938)).Replace(GS.R(81941), GS.R(73048));
        }

        /// <summary>
        /// Opens the browser on the sign-in URL. The server recomputes the HMAC-SHA256, keyed by
        /// requesttoken, over the user name, encoded app, seconds timestamp, encoded token URI,
        /// language, encoded endpoint and a fixed suffix, joined with no separators. The order and
        /// the encoding must match the server's exactly.
        /// </summary>
        private static void SendStartHost(string endpoint, string requesttoken, string userName, string appId, string language, System.ComponentModel.BackgroundWorker worker)
        {
            int timeoffset = IOTimeOffset;
            DateTime dt = DateTime.UtcNow;
            if (timeoffset >= 0)
                dt = dt + new TimeSpan(0, 0, 0, 0, timeoffset);
            else
                dt = dt - new TimeSpan(0, 0, 0, 0, -timeoffset);

            TimeSpan tsEpoch = (dt - (new DateTime(1970, 1, 1)));
            // Whole seconds since 1970, taken from the corrected clock. Fractions are dropped, so
            // 1.9 s gives "1".
            string timestamp_ms = ((int)tsEpoch.TotalSeconds).ToString();

            HMACSHA256 hmacsha256 = new HMACSHA256(Encoding.ASCII.GetBytes(requesttoken));

            string app = appId;
            string token_uri = GS.R(81948);
            // Names with either suffix use the other token URI, and that URI also goes into the
            // HMAC.
            if (userName.EndsWith(GS.R(81989)) || userName.EndsWith(GS.R(27103)))
            {
                token_uri = GS.R(81992);
            }
            String hmacData = userName;
            hmacData += encode_uri(app);
            hmacData += timestamp_ms;
            hmacData += encode_uri(token_uri);
            hmacData += language;
            hmacData += encode_uri(endpoint);
            hmacData += GS.R(37185);

            // The MAC is Base64-encoded and then URI-encoded, because Base64 can contain
            // characters that must be escaped in a query.
            String hmacValue = encode_uri(Convert.ToBase64String(hmacsha256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(hmacData))));

            // Submit request to start session - use the HTTP handler as a simple web browser

            String uri = app;
            uri += GS.R(82041) + userName;
            uri += GS.R(82054) + timestamp_ms;
            uri += GS.R(82077) + token_uri;
            uri += GS.R(82090) + hmacValue;
            uri += GS.R(82101) + encode_uri(endpoint);
            uri += GS.R(82108) + language;
            uri += GS.R(82121);

            try
            {
                // A failure to launch the browser is ignored. The caller then finds out only when
                // the token poll times out.
                System.Diagnostics.Process.Start(GS.R(82152) + uri);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// SHA-256 of the number's decimal text, written as 32 hex pairs with the separator
        /// removed, which gives 64 characters.
        /// </summary>
        private static string _URIEncode(int inVar)
        {
            return System.BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(Convert.ToString(inVar)))).Replace(GS.R(37182), "");
        }

        /// <summary>
        /// Concatenates a, then b, then c. For example, lengths 20, 20 and 32 give 72 bytes, with c
        /// starting at index 40.
        /// </summary>
        private static byte[] coByteArrayMerger(byte[] a, byte[] b, byte[] c)
        {
            var result = new byte[a.Length + b.Length + c.Length];
            Array.Copy(a, 0, result, 0, a.Length);
            Array.Copy(b, 0, result, a.Length, b.Length);
            Array.Copy(c, 0, result, a.Length + b.Length, c.Length);

            return result;
        }

        /// <summary>
        /// Percent-encodes the string and uppercases each regex match, so the escapes match the
        /// form the server uses when it checks the HMAC.
        /// </summary>
        public static String encode_uri(String s)
        {
            var result = System.Uri.EscapeDataString(s);
            var converted = Regex.Replace(result, GS.R(82176), m => m.Value.ToUpper());
            return converted;
        }
    }
}
