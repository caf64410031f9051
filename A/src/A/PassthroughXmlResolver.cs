/*
 * Subclasses XmlUrlResolver and overrides GetEntity and ResolveUri only to call the base versions,
 * so resolution behaves exactly like the standard URL resolver.
 */
using System;
using System.Xml;
using ZenleRex;

namespace A
{
    class PassthroughXmlResolver : XmlUrlResolver
    {
        public PassthroughXmlResolver() : base()
        {

        }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            return base.GetEntity(absoluteUri, role, ofObjectToReturn);
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            return base.ResolveUri(baseUri, relativeUri);
        }
    }
}
