using System.Reflection;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenleRex.TaxEngine2021;
using ZenleRex.TDD;
using ZenleRex.TDD_SOAP;

namespace ZenleRex.Tests
{
    public class ReturnsManagerTests
    {
        [Fact]
        public void LocalHTTPServer_catches_the_token_of_the_sign_in_redirect()
        {
            // A free port each run: a port just closed stays unusable for a while.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            // The probe only picks the number; it must be stopped so the server can bind that
            // port.
            probe.Stop();
            LocalHTTPServer server = new LocalHTTPServer(prefix, true);
            try
            {
                server.Run();
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(prefix + "callback");
                    // A callback without a token leaves TokenString empty; it is static, so its
                    // value is shared across servers and tests.
                    Assert.Equal("", LocalHTTPServer.TokenString);
                    client.DownloadString(prefix + "callback?token=AbC123");
                }
                Assert.Equal("AbC123", LocalHTTPServer.TokenString);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void GetTaxData_reports_an_unreachable_service_as_progress_10()
        {
            // WorkerReportsProgress must be true, or ReportProgress throws.
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            int percent = -1;
            // With no synchronization context, ProgressChanged may run on another thread, so the
            // test waits on this event before reading percent.
            ManualResetEvent reported = new ManualResetEvent(false);
            worker.ProgressChanged += (s, e) => { percent = e.ProgressPercentage; reported.Set(); };
            // The signed start request takes its clock offset from the NTP host of the settings (this machine):
            // the first answer is taken (TX's only call: it keeps the offset), no second host is tried.
            // TX asks once a run: another test's download may have asked before.
            typeof(A.TX).GetField("IOTimeOffsetExtracted", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            NtpService.NtpServer ntp = new NtpService.NtpServer();
            ntp.Start();
            // The NTP server is stopped in finally so its port is freed even if GetTaxData throws.
            try { A.TX.GetTaxData(worker, 2021).Wait(); } finally { ntp.Stop(); }
            Assert.Equal(1, ntp.Asked);
            // Five seconds bounds the wait for the progress callback.
            Assert.True(reported.WaitOne(5000));
            Assert.Equal(10, percent);
            // After the failure the array stays null, not empty.
            Assert.Null(A.TX.taxpayerDataArray);
        }
    
        [Fact]
        public void TDDparser_enters_each_slip_of_a_reply_in_its_taxpayer_data()
        {
            string reply = "<TaxDataDelivery xmlns=\"http://www.cra-arc.gc.ca/xmlns/tdd/2-7-0\"><TaxData><IndividualIncomeTaxDataItem>" +
                "<IndividualTaxpayerIdentifier>046454286</IndividualTaxpayerIdentifier><Summary><ResultCode>FOUND</ResultCode></Summary>" +
                "<Slips><T4Slip><IssuerName>Acme</IssuerName><Amount code=\"Box14\">52000.50</Amount><Amount code=\"Box22\">9100</Amount></T4Slip>" +
                "<T4Slip><IssuerName>Beta</IssuerName><Amount code=\"Box14\">1200</Amount></T4Slip></Slips></IndividualIncomeTaxDataItem></TaxData></TaxDataDelivery>";
            // Two T4 slips under one identifier must give one payer with two T4 rows, in reply
            // order.
            TaxDataDelivery dd = (TaxDataDelivery)new XmlSerializer(typeof(TaxDataDelivery), "81173").Deserialize(new StringReader(reply));
            TaxPayerData[] payers = new TDDparser(dd).TaxPayers;
            Assert.Single(payers);
            Assert.Equal("046454286", payers[0].user_id);
            Assert.Equal(SINLevelReturnType.FOUND, payers[0].code);
            Assert.Equal(2, payers[0].data_rep.T4.Rows.Count);
            // Amounts come back as decimal, so the cents survive and the expected values must be
            // decimal too; a double would not compare equal.
            Assert.Equal(52000.50m, payers[0].data_rep.T4.Rows[0]["Box14"]);
            Assert.Equal(9100m, payers[0].data_rep.T4.Rows[0]["Box22"]);
            Assert.Equal("Beta", payers[0].data_rep.T4.Rows[1]["IssuerName"]);
        }

        /// <summary>
        /// Collects the msgE text of each error and answers yes to every prompt, so OpenFile runs
        /// without any UI.
        /// </summary>
        private class Host : ITaxReturnsMgr
        {
            public List<string> Errors = new List<string>();
            public ITaxExplorer TaxFileExplorer => null;
            public bool Enterprise => false;
            public bool DBServicesEnabled => false;
            public bool SupportsGetPassword => false;
            public string Password => "";
            public bool OpeningBackupFile { get; set; }
            public void SetCursor(bool busy) { }
            public void ReportError(string msgE, string msgF, TaxEngineSeverity sev) { Errors.Add(msgE); }
            public bool ShowMessage(string title, string message) { return true; }
            public string GetPassword(string errMsg, string backupLink, out int ret) { ret = 0; return ""; }
            public void CreateReturnUI() { }
            public void SetTitle(string title) { }
            public void ReturnLoaded(bool isNewRet) { }
            public void ReturnSelected(int sin, TaxProcessor proc) { }
            public void InitT183() { }
        }

        [Fact]
        public void OpenFile_reports_a_damaged_return_file_and_leaves_it_openable_again()
        {
            // A fixed name under the temp folder; the file is rewritten on every run.
            string path = Path.Combine(Path.GetTempPath(), "damaged-005.tax");
            File.WriteAllText(path, "not a return file");
            Host host = new Host();
            TaxReturnsMgr mgr = new TaxReturnsMgr(host);
            Assert.False(mgr.OpenFile(path));
            Assert.Single(host.Errors);
            Assert.Contains(path, host.Errors[0]);
            // A failed open must not stay in LoadedFiles, or a retry would be refused as already
            // open.
            Assert.DoesNotContain(path, mgr.LoadedFiles.Cast<string>());
        }

        [Fact]
        public void OpenFile_loads_a_saved_return_and_puts_it_first_in_the_recent_returns()
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".tax");
            TaxEngineManager saved = TaxApplication.NewReturn(true);
            saved.SetData("UserInfo", "SIN", 46454287);
            saved.SetData("319", "4211", 46454287);   // the table and columns OpenFile reads, under their GS ids
            saved.SetData("319", "5209", "Ann");
            saved.SetData("CalculatedItems", "ProvId", "ont");
            // Save writes to the SQLite file at path; CloseDb and Close release it so OpenFile can
            // open it again.
            saved.DBDriver = new SQLiteDbDriver(path);
            saved.Save();
            saved.CloseDb();
            saved.Close();

            Host host = new Host();
            TaxReturnsMgr mgr = new TaxReturnsMgr(host);
            Assert.True(mgr.OpenFile(path), string.Join("; ", host.Errors));
            // OpenFile makes the loaded return the static current manager.
            Assert.Equal("Ann", TaxApplication.CurrentEngineManager.GetString("319", "5209"));
            // A recent-returns entry ends with "|" and the full path.
            Assert.EndsWith("|" + path, TaxApplication.RecentReturns[0]);
            Assert.False(mgr.OpenFile(path));   // already open
        }

        [Fact]
        public void OpenFile_of_a_return_with_no_province_yet_reports_it_and_opens_it()
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".tax");
            TaxEngineManager saved = TaxApplication.NewReturn(true);
            saved.SetData("UserInfo", "SIN", 46454279);
            saved.SetData("319", "4211", 46454279);
            // An empty ProvId leaves no processor that fits the return.
            saved.SetData("CalculatedItems", "ProvId", "");
            saved.DBDriver = new SQLiteDbDriver(path);
            saved.Save();
            saved.CloseDb();
            saved.Close();

            Host host = new Host();
            TaxReturnsMgr mgr = new TaxReturnsMgr(host);
            // No processor fits the return: that is reported, and the return still opens.
            Assert.True(mgr.OpenFile(path));
            Assert.Single(host.Errors);
            // taxProcessor stays null when no processor fits.
            Assert.Null(mgr.taxProcessor);
        }
    }
}
