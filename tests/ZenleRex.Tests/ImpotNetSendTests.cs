extern alias prog;
using ImpotNetService;
using Xunit;
using ServicesContrib = prog::ZenleRex.SVCNAB2BImpotNet.ServicesContrib;

namespace ZenleRex.Tests
{
    public class ImpotNetSendTests
    {
        [Fact]
        public void ServicesContrib_sends_the_Quebec_return_to_the_ImpotNet_stand_in()
        {
            // The address of the setting ZenleRex_SVCNAB2BImpotNet_ServicesContrib.
            ImpotNetServer server = new ImpotNetServer("http://localhost:8086/SVCNAB2BImpotNet/");
            server.Start();
            try
            {
                // Even with L holding no address, the return still reaches the server started
                // above.
                ServicesContrib client = new ServicesContrib { L = "not an address" };
                string error = "", number = "";
                // The SIN goes as text, keeping its leading zero.
                string page = client.TransmettrePremDeclarationCorrobGP("046454286", "Tremblay", "Marie", "1980-05-17", "", "F", "TP1", "<Declaration><L199>41000</L199></Declaration>", 1, false, ref number, ref error);
                Assert.Equal("", error);
                // An eight-character number that the reply page repeats.
                Assert.Equal(8, number.Length);
                Assert.Contains(number, page);
                Assert.Equal("<Declaration><L199>41000</L199></Declaration>", server.Received[0]);

                // A bare opening tag as the return comes back with an error beginning "Erreur 2".
                page = client.TransmettreDeclarationCorrobGP("046454286", "1980-05-17", "F", "TP1", "<Declaration>", 1, false, ref number, ref error, "");
                Assert.StartsWith("Erreur 2", error);
            }
            finally { server.Stop(); }
        }
    }
}
