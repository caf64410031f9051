using System.ComponentModel;
using System.Net;
using System.Threading;
using Xunit;
using ZenleRex.TDD;

namespace ZenleRex.Tests
{
    public class ReturnsManagerTests
    {
        [Fact]
        public void LocalHTTPServer_catches_the_token_of_the_sign_in_redirect()
        {
            LocalHTTPServer server = new LocalHTTPServer("http://localhost:18732/", true);
            try
            {
                server.Run();
                using (WebClient client = new WebClient())
                {
                    client.DownloadString("http://localhost:18732/callback");
                    Assert.Equal("", LocalHTTPServer.TokenString);
                    client.DownloadString("http://localhost:18732/callback?token=AbC123");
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
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            int percent = -1;
            ManualResetEvent reported = new ManualResetEvent(false);
            worker.ProgressChanged += (s, e) => { percent = e.ProgressPercentage; reported.Set(); };
            A.TX.GetTaxData(worker, 2021).Wait();
            Assert.True(reported.WaitOne(5000));
            Assert.Equal(10, percent);
            Assert.Null(A.TX.taxpayerDataArray);
        }
    }
}
