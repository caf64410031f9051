using System.Xml;
using Xunit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Tests
{
    public class NetfileReviewTests
    {
        // An Ontario return's T1135 (simplified method, one country), its filer's name accented.
        static XmlDocument T1135()
        {
            TaxEngineManager ret = ProvincialTaxTests.NewReturn("ont");
            ret.SetData("T1135", "id_code", TaxConst.S_YES); ret.SetData("T1135", "AorB", TaxConst.S_YES); ret.SetData("T1135", "AorB2", TaxConst.S_YES);
            ret.SetData("T1135", "Revenu", 100d); ret.SetData("T1135", "A1", TaxConst.S_YES); ret.SetData("T1135", "Cnt1", "USA");
            // The accented letter must survive the ISO-8859-1 output and LoadXml; the assert in
            // this helper is the whole check.
            ret.SetData("UserInfo", "LastName", "B\u00e9langer");
            var doc = new XmlDocument();
            doc.LoadXml(ret.NetfileEfileHandler.GenT1135XMLNetFile());
            Assert.Equal("B\u00e9langer", doc.SelectSingleNode("//TaxpayerIdentification//FamilyName").InnerText);
            return doc;
        }

        [Fact]
        public void T1135KeepsTheAccentsOfItsIso88591Text() { T1135(); }

        [Fact]
        public void T1135IsForTheReturnsTaxYear()
        {
            XmlNode year = T1135().SelectSingleNode("//TaxationYearData");
            // Both dates follow TaxProcessorStringResource.CurrentTaxYear, so the expected values
            // move with it.
            Assert.Equal(TaxProcessorStringResource.CurrentTaxYear + "-01-01", year["TaxationYearStartDate"].InnerText);
            Assert.Equal(TaxProcessorStringResource.CurrentTaxYear + "-12-31", year["TaxationYearEndDate"].InnerText);
        }
    }
}
