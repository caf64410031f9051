extern alias prog;
using NetfileService;
using Xunit;
using AG = prog::A.AG;

namespace ZenleRex.Tests
{
    public class NetfileSendTests
    {
        [Fact]
        public void AG_files_a_return_with_the_NETFILE_stand_in_and_reads_its_answers()
        {
            // The address of the setting NetfileUrl.
            NetfileServer server = new NetfileServer("http://localhost:8087/netfile/");
            // The service must be listening before any AG call, and Stop in finally frees the port
            // for later runs.
            server.Start();
            try
            {
                AG notice = new AG();
                notice.AZ();
                Assert.Equal("NETFILE", notice.E);

                AG sender = new AG { WZ = "AB12" };
                Assert.True(sender.IZ("<Return><L150>52345</L150></Return>", false, false, "046454286", "", ""));
                Assert.Contains("Confirmation number", sender.JZ);
                // Received[0] holds this body because it is the first request the service sees; it
                // must arrive unchanged.
                Assert.Equal("<Return><L150>52345</L150></Return>", server.Received[0]);

                // The same filer again as an original: the service asks for an amendment.
                AG again = new AG();
                Assert.False(again.IZ("<Return/>", false, false, "046454286", "", ""));
                Assert.True(again.TZ);

                AG broken = new AG();
                // The unclosed root makes a malformed body, and a different identifier keeps the
                // repeat-filer answer out of the way.
                Assert.False(broken.IZ("<Return>", false, false, "123456782", "", ""));
                Assert.StartsWith("Error 2", broken.DZ);
                Assert.Equal("", broken.LZ);
            }
            finally { server.Stop(); }
        }
    }
}
