using System.Linq;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class NetfileCheckTests
    {
        /// <summary>
        /// ValidateForNetfile returns message text, so each assert compares against the text for an
        /// id rather than the id itself.
        /// </summary>
        static string Message(MSGID id) { return TaxEngineNLS.ErrorMessage(id); }

        [Fact]
        public void ErrorCheckOfABCReturnAsksForTheTlichoAnswers()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("bc");
            // 004's error check (NetfileEfileHandlerInterface.YR) is the return's handler's ValidateForNetfile.
            NetfileEfileHandlerInterface checker = mgr.NetfileEfileHandler;
            Assert.Contains(Message(MSGID.BC_NT_Tlicho_Empty), checker.ValidateForNetfile(false).Cast<string>());

            // Answering A.B4 and A.B5 must clear both the empty-answer message and the second
            // Tlicho message.
            mgr.SetData("A", "B4", "N");
            mgr.SetData("A", "B5", "1");
            var errors = checker.ValidateForNetfile(false).Cast<string>().ToList();
            Assert.DoesNotContain(Message(MSGID.BC_NT_Tlicho_Empty), errors);
            Assert.DoesNotContain(Message(MSGID.BC_Tlicho2_Error1), errors);
        }
    }
}
