using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Xunit;
using ZenleRex.TaxEngine2021;
using ZenleRex.TaxEngine2021.CRAXML;
using ZenleRex.TaxEngine2021.MRQXML;

namespace ZenleRex.Tests
{
    // The NETFILE and TP1D classes write the element names the engine's netfile code expects.
    public class NetfileXmlTests
    {
        /// <summary>
        /// Writes through a UTF-8 XmlTextWriter into memory and reloads it, so XPath runs against
        /// what XmlSerializer really writes, with the given prefixes.
        /// </summary>
        static XmlDocument Serialize(object o, XmlSerializerNamespaces ns)
        {
            var ms = new MemoryStream();
            new XmlSerializer(o.GetType()).Serialize(new XmlTextWriter(ms, Encoding.UTF8), o, ns);
            // The stream is at its end after writing; without the rewind Load reads nothing.
            ms.Position = 0;
            var doc = new XmlDocument();
            doc.Load(ms);
            return doc;
        }

        [Fact]
        public void T1ReturnWritesChoiceElementsAndOmitsUnspecified()
        {
            // AmendedTaxReturnIndicator holds a value, yet the test expects no element for it: the
            // value alone does not make it written.
            var ret = new T1ReturnType { SoftwareID = "TO", AmendedTaxReturnIndicator = "1" };
            ret.TaxpayerData = new TaxpayerDataType { TaxpayerContactData = new IndividualContactDataType() };
            // Item is a choice, so the element name comes from the runtime type and the XPath
            // expects CanadianMailingAddress.
            ret.TaxpayerData.TaxpayerContactData.TaxpayerMailingAddress = new MailingAddressType { Item = new CanadianMailingAddressType { AddressProvinceCode = AddressProvinceCode.ON } };
            var expense = new EmploymentExpenseDataType { ReturnLine = new[] { new GenericReturnLineType { FieldCode = "22900", FieldValue = "1234" } } };
            // ItemElementName must agree with the type in Item; it names the element the XPath
            // looks for.
            ret.SelectedFinancialData = new[] { new SelectedFinancialDataType { Item = expense, ItemElementName = ItemChoiceType.EmploymentExpenseData } };
            var ns = new XmlSerializerNamespaces();
            // Unprefixed elements go in the default namespace; the XPath reaches them through
            // prefix r bound to the same namespace.
            ns.Add("", "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01");
            ns.Add("cr", "http://www.cra-arc.gc.ca/xmlns/common/2017-08-24");
            XmlDocument doc = Serialize(ret, ns);
            var m = new XmlNamespaceManager(doc.NameTable);
            m.AddNamespace("r", "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01");
            Assert.Equal("ON", doc.SelectSingleNode("/r:T1Return/r:TaxpayerData/r:TaxpayerContactData/r:TaxpayerMailingAddress/r:CanadianMailingAddress/r:AddressProvinceCode", m).InnerText);
            Assert.Equal("1234", doc.SelectSingleNode("/r:T1Return/r:SelectedFinancialData/r:EmploymentExpenseData/r:ReturnLine[r:FieldCode='22900']/r:FieldValue", m).InnerText);
            Assert.Null(doc.SelectSingleNode("//r:AmendedTaxReturnIndicator", m));
        }

        [Fact]
        public void TP1DKeepsLinesAddedOutsideTheClass()
        {
            var tp1d = new TP1D { Declaration = new TP1DDeclaration { Formulaire_TP1D = new TP1DDeclarationFormulaire_TP1D() } };
            tp1d.Declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen = new TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen { T681 = "A" };
            // TP1D is written with no namespaces, so plain element names work in the XPath.
            XmlDocument doc = Serialize(tp1d, new XmlSerializerNamespaces());
            Assert.Equal("A", doc.SelectSingleNode("//TP1D//TP1D_Frais_scolarite_examen/T681").InnerText);
            // As TaxFormProcessor.AddNode does: a line the class has no member for survives the round trip.
            XmlElement extra = doc.CreateElement("X1");
            extra.InnerText = "12.5";
            doc.SelectSingleNode("//TP1D_Frais_scolarite_examen").AppendChild(extra);
            // Read back from the DOM: X1 has no member, so it lands in the Any array.
            var back = (TP1D)new XmlSerializer(typeof(TP1D)).Deserialize(new XmlNodeReader(doc));
            Assert.Equal("12.5", back.Declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen.Any[0].InnerText);
        }

        [Fact]
        public void BCReturnNetfileMatchesTheSchemaAndHoldsTheEmploymentIncome()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("bc");
            mgr.SetData("T4", "Line14", 52000d);
            mgr.SetData("T5", "EmployerName", "Bank"); // a T5 change recomputes the whole return
            // Province is set under three keys; the output's year-end residence code is expected
            // as BC.
            mgr.SetData("UserInfo", "DateOfBirth", "19800115");
            mgr.SetData("UserInfo", "ProvTerr", "BC");
            mgr.SetData("UserInfo", "Prov", "bc");
            mgr.SetData("UserInfo", "YearEndProv", "bc");
            mgr.SetData("UserInfo", "CareOf", "ZOE QUAY");
            string xml = mgr.NetfileEfileHandler.GenNetFile(new NetfileProgress());
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // With no handler passed, Validate throws on the first schema error instead of
            // reporting it.
            doc.Schemas.Add(TaxFormProcessor.TED_XSD);
            doc.Validate(null);
            // SchemaInfo is only filled once Validate has run.
            Assert.Equal("T1ReturnType", doc.DocumentElement.SchemaInfo.SchemaType.Name);
            // A line the schema does not know is refused with the schema's message.
            var bad = new XmlDocument();
            // An unknown Amount element goes just before the 10100 field code, which must be in
            // the output for the replace to bite.
            bad.LoadXml(xml.Replace("<FieldCode>10100", "<Amount /><FieldCode>10100"));
            // Assert.Throws matches the exact type, so TaxFormProcessor.Validate must raise a
            // plain Exception, not a subclass, naming the element.
            Assert.Contains("'Amount'", Assert.Throws<System.Exception>(() => TaxFormProcessor.Validate(bad)).Message);
            var m = new XmlNamespaceManager(doc.NameTable);
            m.AddNamespace("r", "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01");
            Assert.Equal("BC", doc.SelectSingleNode("/r:T1Return/r:TaxpayerData/r:TaxpayerResidenceData/r:TaxpayerYearEndResidenceProvinceCode", m).InnerText);
            Assert.Equal("52000", doc.SelectSingleNode("/r:T1Return/r:ReturnLine[r:FieldCode='10100']/r:FieldValue", m).InnerText);
            Assert.Equal("ZOE QUAY", doc.SelectSingleNode("//r:TaxpayerMailingAddress/r:AddressCareOfLineText", m).InnerText);
        }

        [Fact]
        public void QuebecReturnBuildsItsTP1D()
        {
            TaxEngineManager mgr = ProvincialTaxTests.NewReturn("que");
            mgr.SetData("UserInfo", "DateOfBirth", "19800115");
            XmlDocument doc = mgr.NetfileEfileHandler.GenQCNetFile(new NetfileProgress(), false, false);
            // The stored yyyyMMdd date of birth must come out as TP6 in yyyy-MM-dd form.
            Assert.Equal("1980-01-15", doc.SelectSingleNode("/TP1D/Declaration/Formulaire_TP1D/TP1D_Particulier/TP6").InnerText);
        }
    }
}
