using System.Xml;

namespace A
{
    /// <summary>
    /// Resolves the files a notice stylesheet refers to while it runs.
    /// </summary>
    internal class ZX : XmlUrlResolver
    {
    }
}
