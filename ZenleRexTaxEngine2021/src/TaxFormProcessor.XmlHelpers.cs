/*
 * Maps province symbols, country names and compact dates onto the codes and formats the filing
 * schemas use, and moves form objects between C# instances, XML text and XmlDocument trees. A
 * value is added to a form by a round trip: SerializeObject writes the object with XmlSerializer,
 * XmlDoc parses that text, AddNode sets or appends an element, and DeserializeObject builds a
 * fresh object of the same type. All conversions go through in-memory streams, with UTF-8 as the
 * default encoding. SerializeObjectCRA registers a fixed set of prefixes, picks one prefix URI by
 * TaxApplication.ProductVersion, and then edits the root tag text to add xsi:schemaLocation.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using ZenleRex.TaxEngine2021.CRAXML;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
			protected AddressProvinceCode XmlProvCode(string provSumb)
			{
			// Matching ignores case, so "on" and "ON" both give ON. Any symbol outside the
			// thirteen listed throws, and a null argument fails on ToUpperInvariant before the
			// switch is reached.
			switch (provSumb.ToUpperInvariant())
			{
			case "AB":
				return AddressProvinceCode.AB;
			case "BC":
				return AddressProvinceCode.BC;
			case "MB":
				return AddressProvinceCode.MB;
			case "NB":
				return AddressProvinceCode.NB;
			case "NL":
				return AddressProvinceCode.NL;
			case "NS":
				return AddressProvinceCode.NS;
			case "NT":
				return AddressProvinceCode.NT;
			case "NU":
				return AddressProvinceCode.NU;
			case "ON":
				return AddressProvinceCode.ON;
			case "PE":
				return AddressProvinceCode.PE;
			case "QC":
				return AddressProvinceCode.QC;
			case "SK":
				return AddressProvinceCode.SK;
			case "YT":
				return AddressProvinceCode.YT;

			default:
				throw new Exception("Invalid province symbol");
			}
			}
		protected MRQXML.codeProvince ProvForQC(string pv)
		{
			// Unlike XmlProvCode, an unknown symbol does not throw here: the default branch
			// returns QC.
			switch (pv.ToUpperInvariant())
			{
			case "AB":
				return MRQXML.codeProvince.AB;
			case "BC":
				return MRQXML.codeProvince.BC;
			case "MB":
				return MRQXML.codeProvince.MB;
			case "NB":
				return MRQXML.codeProvince.NB;
			case "NL":
				return MRQXML.codeProvince.NL;
			case "NS":
				return MRQXML.codeProvince.NS;
			case "NT":
				return MRQXML.codeProvince.NT;
			case "NU":
				return MRQXML.codeProvince.NU;
			case "ON":
				return MRQXML.codeProvince.ON;
			case "PE":
				return MRQXML.codeProvince.PE;
			case "QC":
				return MRQXML.codeProvince.QC;
			case "SK":
				return MRQXML.codeProvince.SK;
			case "YT":
				return MRQXML.codeProvince.YT;

			default:
				return MRQXML.codeProvince.QC;
			}
		}

		protected string CountryCode(string name)
		{
       		// Matching is done on the upper-cased name, but the unchanged name is returned when
       		// nothing matches, so "Mars" comes back as "Mars".
       		string cunm = name.ToUpper();
			if (cunm.Equals("CANADA") || cunm.Equals("CA"))
			{
				return "CA";
			}
			else if (cunm.Equals("UNITED STATES"))
			{
				return "US";
			}

			char[] setSplitter = { ':' };
			foreach (string itm in TaxGlobalContants.CountryCodeList)
			{
				string[] itms = itm.Split(setSplitter);
				// Each list entry is expected as "code:name", and the whole name must match.
				// Entries without exactly one colon are skipped.
				if (itms.Length == 2 && itms[1].Trim().ToUpper().Equals(cunm))
				{
					return itms[0];
				}
			}
			return name;
		}


		protected string ToQCDate(string ddt)
		{
			// Inserting at 6 before 4 keeps the first index valid: "20210315" becomes "202103-15",
			// then "2021-03-15". Input shorter than six characters throws
			// ArgumentOutOfRangeException.
			return ddt.Insert(6, "-").Insert(4, "-");
		}


		protected string ToXmlDate(string ddt)
		{
			// Same transformation as ToQCDate: "20211231" gives "2021-12-31".
			return ddt.Insert(6, "-").Insert(4, "-");
		}
		/// <summary>
		/// XML names cannot begin with a digit, so "5000" becomes "_5000" while "Line5000" is
		/// unchanged. A non-string argument fails the cast, and an empty string throws at index 0.
		/// </summary>
		protected string ElemName(object tia)
		{
			string ti =(string) tia;
			if (Char.IsNumber(ti, 0))
				return "_" + ti;
			else
				return ti;
		}
		protected void AddNode(XmlDocument xdoc, string name, string value)
		{
			// Add a xml node:
			XmlElement root = xdoc.DocumentElement;
			// The "//" steps match the element at any depth below the root, and only the first
			// match in document order is updated.
			XmlNode child = root.SelectSingleNode("//" + root.Name + "//" + ElemName(name)); // a bare digit name is no XPath
			if (child != null)
			{
				child.InnerText = value;
			}
			else
			{
				// With no match, the new element is appended as the last direct child of the root,
				// not nested where a schema might expect it.
				XmlNode node = xdoc.CreateElement(ElemName(name));
				node.InnerText = value;
				root.AppendChild(node);
			}
		}

		/// <summary>
		/// Returns a new object and leaves xroot untouched, so callers must keep the result. The
		/// "0.##" format rounds to at most two decimals, giving 12.345 as "12.35" and 12.0 as "12".
		/// The new value survives only if the type's serializer maps that element name, because
		/// XmlSerializer skips unknown elements.
		/// </summary>
		protected object AddNode(object xroot, string name, double value)
		{
			XmlDocument xdoc = XmlDoc(this.SerializeObject(xroot));
			AddNode(xdoc, name, string.Format("{0:0.##}", value));
			return DeserializeObject(xdoc, new XmlSerializer(xroot.GetType()));
		}

		protected object DeserializeObject(string pXmlizedString, XmlSerializer xs)
		{
			// The stream already holds the UTF-8 bytes of the text, and deserialization reads it
			// from the start.
			var memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
			using (CustomXmlTextWriter xmlTextWriter = new CustomXmlTextWriter(memoryStream, Encoding.UTF8))
			{
				memoryStream.Position = 0;
				return xs.Deserialize(memoryStream);
			}
		}

		protected static XmlDocument XmlDoc(string content)
		{
			var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(content));
			memoryStream.Flush();
			// Flush does nothing on a MemoryStream; the rewind is what lets Load read from the
			// first byte.
			memoryStream.Position = 0;
			XmlDocument xml = new XmlDocument();
			xml.Load(memoryStream);
			return xml;
		}
		protected object DeserializeObject(XmlDocument xdoc, XmlSerializer xs)
		{
            try
            {
                var memoryStream = new MemoryStream();
                xdoc.Save(memoryStream);
                // Save leaves the stream positioned at its end, so without this rewind Deserialize
                // would find no content.
                memoryStream.Position = 0;
                using (CustomXmlTextWriter xmlTextWriter = new CustomXmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    return xs.Deserialize(memoryStream);
                }
            }
            catch (Exception)
            {
				throw;
            }
        }

        public string SerializeObject(object pObject)
        {
            return this.SerializeObject(pObject, Encoding.UTF8);
        }
		public string SerializeObject(object pObject, Encoding encode)
		{
			try
			{
				var namespaces = new XmlSerializerNamespaces();
				// Only the default namespace is registered, so the output carries a single
				// unprefixed xmlns on the root.
				namespaces.Add("", "http://www.canada.ca/t1general/v" + "2018-05b1");
				MemoryStream memoryStream = new MemoryStream();
				XmlSerializer xs = new XmlSerializer(pObject.GetType());
				var xmlTextWriter = new CustomXmlTextWriter(memoryStream, encode);
				xmlTextWriter.Formatting = Formatting.Indented;
				// Indented with zero indentation puts each element on its own line with no leading
				// spaces.
				xmlTextWriter.Indentation = 0;
				xs.Serialize(xmlTextWriter, pObject, namespaces);
				memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
				// Any xmlns:xsd declaration is removed as text after serialization. On any
				// exception this overload returns null instead of throwing.
				return encode.GetString(memoryStream.ToArray()).Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"","");
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Constant false; SerializeObjectCRA reads it to decide whether to register the
		/// state-overlay prefix.
		/// </summary>
		static bool NC
		{
			get
			{
				return false;
			}
		}

		public static string SerializeObjectCRA(object pObject, Encoding encode)
		{
			try
			{
				var namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01");
				namespaces.Add("cr", "http://www.cra-arc.gc.ca/xmlns/common/2017-08-24");

				if (NC)
				{
					namespaces.Add("cr-sop", "http://www.cra-arc.gc.ca/xmlns/common/seg/state-overlay/2012-10-24");
				}

                // Which URI the ns6 prefix is bound to depends on TaxApplication.ProductVersion,
                // and the schemaLocation rewrite below branches on the same test.
                if (TaxApplication.ProductVersion == TY2020.Entities.TargetProduct.ZenleRex)
                {
				    namespaces.Add("ns6", "http://www.cra-arc.gc.ca/xmlns/common/efile/application/2016-12-19");
                    namespaces.Add("", "http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01");
                }
                else
                {
                    namespaces.Add("ns6", "https://www.netfile.gc.ca/Submission/v1.5/Application/2020-01-31");
                }
				namespaces.Add("cr-brt", "http://www.cra-arc.gc.ca/xmlns/common/file-transfer-details/2017-08-24");
				namespaces.Add("cr-ttr", "http://www.cra-arc.gc.ca/xmlns/return/2017-08-24");
				namespaces.Add("cr-irt", "http://www.cra-arc.gc.ca/xmlns/common/interview-requests/2017-08-24");
				namespaces.Add("aesp", "http://www.cra-arc.gc.ca/xmlns/aes/parallel/2012-10-24");
				namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				string sResult = null;
				MemoryStream memoryStream = new MemoryStream();
				XmlSerializer xs = new XmlSerializer(pObject.GetType());
				var xmlTextWriter = new CustomXmlTextWriter(memoryStream, encode);
				xmlTextWriter.Formatting = Formatting.Indented;
				// Unlike SerializeObject, child elements here are indented eight spaces per level.
				xmlTextWriter.Indentation = 8;
				xs.Serialize(xmlTextWriter, pObject, namespaces);
				memoryStream = (MemoryStream)xmlTextWriter.BaseStream;

				// Decodes with the same encoding that was used for writing, as SerializeObject
				// does.
				sResult = encode.GetString(memoryStream.ToArray());
                // Replace is a plain text match: if the serialized root does not hold this exact
                // attribute sequence, the output is returned without any schemaLocation and no
                // error is raised.
                if (TaxApplication.ProductVersion == TY2020.Entities.TargetProduct.ZenleRex)
                {
                    sResult = sResult.Replace(@" xmlns:ns6=""https://www.netfile.gc.ca/Submission/v1.5/Application/2020-01-31"" xmlns=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01""", @" xmlns:ns6=""https://www.netfile.gc.ca/Submission/v1.5/Application/2020-01-31"" xsi:schemaLocation=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01 RRN-NRI.xsd"" xmlns:cr=""http://www.cra-arc.gc.ca/xmlns/common/2017-08-24"" xmlns=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01"" ");
                }
                else
                {
                    // This adds schemaLocation after the NetFile ns6 URI registered above. It
                    // relies on the same exact attribute text and order as the branch above.
                    sResult = sResult.Replace(@" xmlns:ns6=""https://www.netfile.gc.ca/Submission/v1.5/Application/2020-01-31"" xmlns=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01""", @" xmlns:ns6=""https://www.netfile.gc.ca/Submission/v1.5/Application/2020-01-31"" xmlns=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01"" xsi:schemaLocation=""http://www.cra-arc.gc.ca/xmlns/rrn-nri/2017-12-01 RRN-NRI.xsd http://www.cra-arc.gc.ca/xmlns/common/2017-08-24 cr-tot_2016-BASE.xsd"" ");
                }
				// Exceptions are rethrown here, so callers see failures instead of the null that
				// SerializeObject returns.
				return sResult;
			}
			catch (Exception)
			{
				throw;
			}
		}

		protected string UTF8ByteArrayToString(Byte[] characters)
		{
			// Any byte order mark in the array is decoded as a leading character, not stripped.
			string constructedString = Encoding.UTF8.GetString(characters);
			return (constructedString);
		}

		protected Byte[] StringToUTF8ByteArray(string pXmlString)
		{
			UTF8Encoding encoding = new UTF8Encoding();
			// GetBytes never writes a byte order mark, so the array holds only the encoded
			// characters; a null string throws ArgumentNullException.
			Byte[] byteArray = encoding.GetBytes(pXmlString);
			return byteArray;
		}
	}
}
