/*
 * Serves an HTML page from a local HttpListener and holds bilingual filing messages for the TDD
 * and NOA screens. LocalHTTPServer starts listening in its constructor. Run then accepts requests
 * on a thread-pool loop and passes each one to ProcessRequest. ProcessRequest copies any URL token
 * into the static TokenString and writes back one of two static HTML templates, with the resource
 * path put in their placeholder. TDD_NOA_MSGS picks French or English text from
 * TaxApplication.taxFormLanguage each time a property is read. TaxListItem pairs a TaxRowType with
 * an untyped row object.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Linq;
using System.Timers;
using System.Xml.Serialization;
using System.Net.Http.Headers;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.TDD
{
    public class LocalHTTPServer
    {
        /// <summary>
        /// Setup the local HTTP Server
        /// </summary>
        /// <param name="prefix">HTTP port and protocol to use</param>
        public LocalHTTPServer(string prefix, bool isTDD)
        {
            // TokenString is static, so building a new server clears any token that an earlier
            // instance captured.
            TokenString = "";
            // resPath replaces the "#EFILE_NOA_BUNDEL" placeholder in whichever template
            // ProcessRequest serves.
            if (isTDD)
                resPath = "TDD.TaxCalc.WebApp.Res.index.html";
            else
                resPath = "NoticeOfAssessment.WebApp.Res.index.html";

            // This check runs before any prefix is added, so an unsupported platform throws before
            // the listener is set up.
            if (!HttpListener.IsSupported)
            {
                throw new NotSupportedException(
                   "Needs Windows XP SP2, Server 2003 or later.");
            }

            listener.Prefixes.Add(prefix);

            // Starting here means the listener is already listening when the constructor returns.
            // Run depends on this, because its loop ends at once if IsListening is false.
            listener.Start();

        }

        private readonly HttpListener listener = new HttpListener();
        private string resPath = "TDD.TaxCalc.WebApp.Res.index.html";

        /// <summary>
        /// This field is shared by all instances and by every request thread. It is written only by
        /// ProcessRequest and by the constructor.
        /// </summary>
        public static string TokenString = "";

        /// <summary>
        /// ProcessRequest uses these as page templates: NoaHTML for requests with a token and
        /// TddHTML for all others.
        /// </summary>
        static string NoaHTML = "";
        static string TddHTML = "";

        /// <summary>
        /// The getter has no condition and always returns false.
        /// </summary>
        public static bool IsForCRAEnabled
        {
            get
            {
                return false;
            }

        }

       

        /// <summary>
        /// Start Listening to requst 
        /// </summary>
        public void Run()
        {
            // The accept loop runs on a pool thread, so Run returns at once and does not block its
            // caller.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // Once Stop has closed the listener, the blocking GetContext call throws. The
                // empty catch then ends the loop without reporting anything.
                try
                {
                    while (listener.IsListening)
                    {
                        // GetContext blocks until a request arrives. Giving each context its own
                        // work item lets the next accept start while earlier requests are still
                        // being served.
                        ThreadPool.QueueUserWorkItem((c) =>
                        {
                            ProcessRequest(c);

                        }, listener.GetContext());

                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Stop Listening to requst 
        /// </summary>
        public void Stop()
        {
            // After Stop, IsListening is false, so Run's loop cannot start another accept.
            listener.Stop();
            listener.Close();
        }
        /// <summary>
        /// Receives the HttpListenerContext as an object because it is called through a
        /// WaitCallback work item.
        /// </summary>
        private void ProcessRequest(object objctx)
        {
            var ctx = objctx as HttpListenerContext;
            try
            {
                string url = ctx.Request.Url.AbsoluteUri;
                bool isToken = false;
                // The token is the text between the first and second '=' in the whole URL. For
                // example, ".../?token=abc" gives "abc".
                if (url.Contains("token="))
                {
                    TokenString = url.Split('=')[1];
                    isToken = true;
                }


                // Any request with a token gets the NOA template and every other request gets the
                // TDD template. Both have resPath put in their placeholder and are encoded as
                // UTF-8.
                byte[] data = isToken ? Encoding.UTF8.GetBytes(NoaHTML.Replace("#EFILE_NOA_BUNDEL", resPath)) : Encoding.UTF8.GetBytes(TddHTML.Replace("#EFILE_NOA_BUNDEL", resPath));
                // The length is set before the first write, because the response headers go out
                // with the body.
                ctx.Response.ContentLength64 = data.Length;
              
                ctx.Response.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing the stream in finally ends the response even when building or writing
                // the page threw.
                ctx.Response.OutputStream.Close();
            }
        }
    }

    /// <summary>
    /// Holds the banner text for re-filing, TDD and NOA notices in English and French. Each text is
    /// paired with a property that picks the language.
    /// </summary>
    public class TDD_NOA_MSGS
    {
        /// <summary>
        /// Every property below passes RED_TXT to string.Format as the format string.
        /// </summary>
        static string RED_TXT = @"<pBreaks.of.a.certain.type> <Stylesheets between and on rule thin inches> Place <\pBreaks> <QKBind1789String text=""REEFILE_BANNER_MSG_BILINGUAL_EN"" />|| <QKBind1789String text=""REEFILE_BANNER_MSG_BILINGUAL_FR"" /> </>";


        /// <summary>
        /// These refile texts are public and mutable. The properties read them on every get, so a
        /// change takes effect on the next read.
        /// </summary>
        public static string NETFILE_ReFile_EX_EN = "This TDD has already been filed. Going back to previous screens and providing filing information to create a new TDD will result in completing a totally NEW TDD with a DIFFERENT Confirmation # and also Provincial filing record. you must consult Helpdeskly technical support before proceeding further.";
        public static string NETFILE_ReFile_EX_FR = "Cette TDD a déjà été envoyée. Le retour aux écrans précédents et la fourniture d'informations de dépôt pour créer une nouvelle TDD entraîneront la création d'une nouvelle TDD complète avec un numéro de confirmation et un enregistrement de dépôt provincial différents. Vous devez consulter Helpdeskly offre outien technique avant de procéder plus loin.";

        public static string EFILE_ReFile_EX_EN = "This TDD has already been e-filed. To change the EFILE information, click on the 'Provincial Signing' link on the top panel to update the Original Efile information and send it again to CRA";
        public static string EFILE_ReFile_EX_FR = "Ce TDD a déjà été envoyé électroniquement. Pour modifier les informations EFILE, cliquez sur le lien 'Signature Provinciale' en haut du panneau pour mettre à jour les informations d'efile originales et l'envoyer à nouveau au PE";


        /// <summary>
        /// The language is read at call time. TaxFormLanguage.French selects the FR text and any
        /// other value selects the EN text. The Efile, TDD and NOA properties below use the same
        /// rule.
        /// </summary>
        public static string Netfile_REEFILE_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, NETFILE_ReFile_EX_FR)
                :
                string.Format(RED_TXT, NETFILE_ReFile_EX_EN);


            }
        }
        public static string Efile_REEFILE_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, EFILE_ReFile_EX_FR)
                :
                string.Format(RED_TXT, EFILE_ReFile_EX_EN);

            }
        }


        /// <summary>
        /// These two texts are only visible inside the class and are used only by Netfile_TDD_MSG.
        /// </summary>
        static string NETFILE_DD_EN = "Refund/Balance Due message goes here";
        static string NETFILE_DD_FR = "Refund/Balance Due message goes here";

        static string EFILE_DD_EN = "Do not forget to print/export/eFile both TDD and Federal XML";
        static string EFILE_DD_FR = "N'oubliez pas d'imprimer/exporter/efiler le TDD et le XML fédéral";


        public static string Netfile_TDD_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, NETFILE_DD_FR)
                :
                string.Format(RED_TXT, NETFILE_DD_EN);


            }
        }

        public static string Efile_TDD_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, EFILE_DD_FR)
                :
                string.Format(RED_TXT, EFILE_DD_EN);
            
            }
        }




        /// <summary>
        /// These texts contain HTML markup and '@' characters, and are passed to string.Format as
        /// they stand.
        /// </summary>
        static string NETFILE_NOA_EN = "Copy the NOA Adjustments and click the NOA tab to view your Notice of Assessment (previous tabs and panels will no longer be accessible). Enter the TDD Confirmation No to import your tax slip information to your return. <b>NOTE: Rerun NOA bills each time you NETFILE!!</b>@ Remember to click the <a href= \"https://billing.example/billing-menu/#payment\" style= \"color: #ff3300;\">Bill Payment</a> link and e-Pay the bill prior to clicking <b>NETFILE</b>.@ Remember to click the <a href= \"https://refile.example/WS/reeFile/Client/ClientManagement.aspx\"  style= \"color: #ff3300;\">REEFILE</a> link afterwards (either before closing your file or the next year) to verify that the CRA processed the return.";
        static string NETFILE_NOA_FR = "Copiez les ajustements de l'avis de cotisation et cliquez sur l’onglet NOC pour voir l’Avis de cotisation. Saisissez le numéro de confirmation TDD pour importer les renseignements de vos feuillets fiscaux dans la déclaration. <b>REMARQUE : Réexécutez les factures OTF à chaque fois que vous effectuez TÉLÉDÉCLARATION.</b>@ N’oubliez pas de cliquer sur le lien de <a href= \"https://billing.example/fr/menu-facturation/#payment\" style= \"color: #ff3300;\">Paiement de facture</a> et de payer par la voie électronique avant de cliquer sur <b>TÉLÉDÉCLARATION</b>.@ N’oubliez pas de cliquer sur le lien de <a href= \"https://refile.example/WS/reeFile/Client/ClientManagement.aspx\" style= \"color: #ff3300;\">ReDÉCLARATION</a> par la suite (avant de fermer votre dossier ou l'année prochaine) pour vérifier que l’ARC a traité la déclaration.";

        /// <summary>
        /// Efile_NOA_MSG is the only property that uses these two texts.
        /// </summary>
        static string EFILE_NOA_EN = "Launching regular NOA pop-up asks to confirm if the use wants to print a copy of the NOA page. If YES, the NOA app and page opens in another window or tab. SAVE AND PRINT the NOA, and come back to the app.";
        static string EFILE_NOA_FR = "Le déclenchement d'un message d'avis de cotisation ordinaire demande s'il souhaite imprimer une copie de la page d'avis de cotisation. Dans l’affirmative, la page et l’application de l’avis de cotisation s’ouvriront dans une autre fenêtre ou un autre onglet. ENREGISTREZ ET IMPRIMEZ L’ADC, puis revenez à l’application.";

        
        
        
        public static string Netfile_NOA_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, NETFILE_NOA_FR)
                :
                string.Format(RED_TXT, NETFILE_NOA_EN);
            
            }
        }

        public static string Efile_NOA_MSG
        {
            get
            {

                return
                TaxApplication.taxFormLanguage == TaxFormLanguage.French ?
                string.Format(RED_TXT, EFILE_NOA_FR)
                :
                string.Format(RED_TXT, EFILE_NOA_EN);

            }
        }
    }


    /// <summary>
    /// Pairs a TaxRowType with an untyped row object. Callers must cast data to the type that the
    /// row type implies.
    /// </summary>
    public class TaxListItem
    {
        public TaxRowType type;
        public object data;
        public TaxListItem(TaxRowType ttp, object rw)
        {
            type = ttp;
            data = rw;
        }
    }



}
