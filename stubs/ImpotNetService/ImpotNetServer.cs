// Local stand-in for Revenu Québec's ImpôtNet service (004 ServicesContrib; the setting
// ZenleRex_SVCNAB2BImpotNet_ServicesContrib points at it). It reads the SOAP request (TransmettreDeclarationCorrobGP or
// TransmettrePremDeclarationCorrobGP), keeps the return it carries (Received), and answers the reply page with a
// confirmation number, or messageErreur when the return is empty or not well-formed XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ImpotNetService
{
    public class ImpotNetServer
    {
        public readonly List<string> Received = new List<string>();
        private readonly HttpListener listener = new HttpListener();

        public ImpotNetServer(string prefix) { listener.Prefixes.Add(prefix); }

        public void Start() { listener.Start(); new Thread(Serve) { IsBackground = true }.Start(); }

        public void Stop() { listener.Close(); }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement call = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                string file = call["declaration", call.NamespaceURI]?.InnerText ?? "";
                lock (Received) { Received.Add(file); }
                string error = "", number = "";
                if (file.Trim().Length == 0) error = "Erreur 1 : la déclaration est vide";
                else if (file.TrimStart().StartsWith("<"))
                    try { new XmlDocument().LoadXml(file); } catch (XmlException ex) { error = "Erreur 2 : " + ex.Message; }
                if (error.Length == 0) { uint hash = 2166136261u; foreach (char c in file) hash = (c ^ hash) * 16777619u; number = (hash % 100000000).ToString("D8"); }
                string page = error.Length == 0 ? "<html><body>Numéro de confirmation : " + number + "</body></html>" : "<html><body>" + error + "</body></html>";
                string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<" + call.LocalName + "Response xmlns=\"" + call.NamespaceURI + "\"><" + call.LocalName + "Result>" + SecurityElement.Escape(page) + "</" + call.LocalName + "Result>"
                    + "<noConfirmation>" + number + "</noConfirmation><messageErreur>" + SecurityElement.Escape(error) + "</messageErreur></" + call.LocalName + "Response></soap:Body></soap:Envelope>";
                byte[] data = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }
    }
}
