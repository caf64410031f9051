/*
 * Loads a set of embedded XML schemas into one schema set and offers two XML-generation entry
 * points. Both entry points hand off to one shared generator, passing true for the refile variant
 * and false for the first netfile.
 */
using System.Xml;
using System.Xml.Schema;
using System.Reflection;

namespace ZenleRex.TaxEngine2021
{
	public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
	{
		/// <summary>
		/// Each get builds a new schema set, reading eight schema streams from the executing
		/// assembly's manifest resources, each named by prefixing assemblyName.
		/// </summary>
		public static XmlSchemaSet TED_XSD
		{
			get
			{
				Assembly ass = Assembly.GetExecutingAssembly();
				XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
				XmlTextReader xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(1832)));
				// A null target namespace makes Add take the namespace declared inside each schema
				// document.
				XmlSchema v080X = xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(1779)));
				XmlSchema v080 = xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(1659)));
				XmlSchema qualifiedDataTypesV080 = xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(7420)));
				xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(7461)));
				xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(1722)));
				xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(7486)));
				XmlSchema efileTypes = xmlSchemaSet.Add(null, xmlTextReader);
				xmlTextReader = new XmlTextReader(ass.GetManifestResourceStream(assemblyName + global::A.MU.R(7521)));
				xmlSchemaSet.Add(null, xmlTextReader);
				return xmlSchemaSet;
			}
		}

		/// <summary>
		/// Passes true so the shared generator takes its refile path.
		/// </summary>
		public string GenXMLRefile(NetfileProgress progress)
		{
			return GenXmlNetfile(true, progress);
		}

		/// <summary>
		/// Same generator as the refile entry point, called with false.
		/// </summary>
		public string GenXMLNetFile(NetfileProgress progress)
		{
			return GenXmlNetfile(false, progress);
		}
	}
}
