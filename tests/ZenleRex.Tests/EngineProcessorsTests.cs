using System.IO;
using System.Text;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class EngineProcessorsTests
    {
        [Fact]
        public void FilingXmlWritesAmountsWithTwoDecimals()
        {
            var stream = new MemoryStream();
            using (var w = new CustomXmlTextWriter(stream, new UTF8Encoding(false)))
            {
                w.WriteStartElement("L10100");
                w.WriteValue(52000.5d);
                w.WriteEndElement();
            }
            Assert.Equal("<L10100>52000.50</L10100>", Encoding.UTF8.GetString(stream.ToArray()));
        }
    }
}
