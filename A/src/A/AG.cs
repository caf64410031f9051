namespace A {
    using System; using System.IO; using System.Net; using System.Text;
    /// <summary>
    /// NETFILE sender (QQ.PagesAndNetfile JQ, QQ.Transmission). AZ reads the service's notice (E title, R text, VZ address); IZ sends the
    /// return file with the three texts of the wizard's page (KF, ZF, VF): its result is true when the return was accepted
    /// (LZ and JZ: the confirmation's title and page; QQ.Transmission TJ then sets GX.QX and goes on to KK, as FN on ImpôtNet's
    /// confirmation). Otherwise DZ is the reply page: the refusal, or with TZ the service's request to send it as the
    /// other filing kind (original or amended). The address is the NetfileUrl setting (this machine).
    /// </summary>
    internal class AG {
        public string E = "", R = "", VZ = "", DZ = "", LZ = "", JZ = "";
        /// <summary>
        /// The access code sent with the return.
        /// </summary>
        public string WZ = "";
        public bool TZ;
        private static string Url { get { return ZenleRex.Properties.Settings.Default.NetfileUrl; } }
        public void AZ() {
            string[] lines = Read(WebRequest.Create(Url + "notice")).Split(new[] { '\n' }, 3);
            E = lines[0].Trim(); R = lines.Length > 1 ? lines[1].Trim() : ""; VZ = lines.Length > 2 ? lines[2].Trim() : "";
        }
        public bool IZ(string file, bool test, bool amended, string kf, string zf, string vf) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + (amended ? "refile" : "file") + "?test=" + test + "&code=" + Uri.EscapeDataString(WZ) + "&kf=" + Uri.EscapeDataString(kf) + "&zf=" + Uri.EscapeDataString(zf) + "&vf=" + Uri.EscapeDataString(vf));
            byte[] data = Encoding.UTF8.GetBytes(file); request.Method = "POST"; request.ContentType = "text/plain; charset=utf-8"; request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream()) { stream.Write(data, 0, data.Length); }
            string reply;
            try { reply = Read(request); } catch (WebException ex) when (ex.Response != null) { reply = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd(); }
            // The reply's first line is ACCEPTED, KIND (send as the other filing kind) or REFUSED; then the page
            // (ACCEPTED: the confirmation's title line, then the page).
            string[] parts = reply.Split(new[] { '\n' }, 2); string status = parts[0].Trim(); string page = parts.Length > 1 ? parts[1] : "";
            TZ = status == "KIND";
            if (status != "ACCEPTED") { DZ = page; return false; }
            parts = page.Split(new[] { '\n' }, 2); LZ = parts[0].Trim(); JZ = parts.Length > 1 ? parts[1] : ""; return true;
        }
        private static string Read(WebRequest request) { using (WebResponse response = request.GetResponse()) { return new StreamReader(response.GetResponseStream()).ReadToEnd(); } }
    }
}
