// Local stand-in for the CRA NETFILE service (004 AG; the setting NetfileUrl points at it).
// GET notice: the service notice (title, text, address lines). POST file or refile: the return. A return that is empty
// or, when it starts with '<', not well-formed XML is REFUSED (a title line, then the page). An original for a filer
// (the return's TaxpayerSocialInsuranceNumber, else the wizard's first text, kf=) already filed, or an amendment for
// one never filed, answers KIND (the other kind).
// Otherwise ACCEPTED, the confirmation number's line and a page with it. Received keeps every return received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace NetfileService
{
    public class NetfileServer
    {
        public readonly List<string> Received = new List<string>();
        private readonly HashSet<string> filed = new HashSet<string>();
        private readonly HttpListener listener = new HttpListener();

        public NetfileServer(string prefix) { listener.Prefixes.Add(prefix); }

        public void Start() { listener.Start(); new Thread(Serve) { IsBackground = true }.Start(); }

        public void Stop() { listener.Close(); }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                string reply;
                string action = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
                if (action == "notice")
                    reply = "NETFILE\nThe service is open.\n" + context.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
                else
                {
                    string file = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    lock (Received) { Received.Add(file); }
                    reply = Answer(file, action == "refile", context.Request.QueryString["kf"] ?? "");
                }
                byte[] data = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        private string Answer(string file, bool amended, string filer)
        {
            if (file.Trim().Length == 0)
                return "REFUSED\nError 1: the return is empty\n<html><body>The return holds no data.</body></html>";
            XmlDocument doc = new XmlDocument();
            if (file.TrimStart().StartsWith("<"))
                try { doc.LoadXml(file); }
                catch (XmlException ex) { return "REFUSED\nError 2: the return is not well formed\n<html><body>" + WebUtility.HtmlEncode(ex.Message) + "</body></html>"; }
            // The filer is the return's own SIN where it holds one: the wizard sends kf with an amendment only.
            XmlNode sin = doc.GetElementsByTagName("TaxpayerSocialInsuranceNumber", "*")[0];
            if (sin != null) filer = sin.InnerText;
            lock (filed)
            {
                if (filed.Contains(filer) != amended)
                    return "KIND\n<html><body>" + (amended ? "No return was filed for this person: send it as an original." : "A return was already filed for this person: send it as an amendment.") + "</body></html>";
                filed.Add(filer);
            }
            uint number = 2166136261u;
            foreach (char c in file) number = (c ^ number) * 16777619u;
            string confirmation = "Confirmation number: " + (number % 100000000).ToString("D8");
            return "ACCEPTED\n" + confirmation + "\n<html><body>" + confirmation + "</body></html>";
        }
    }
}
