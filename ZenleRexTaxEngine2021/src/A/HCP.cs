/*
 * Validates an XML document against schema NQK, gathering every validation message into P and
 * throwing one exception with them all if any occurred.
 */
using System;
using System.Xml.Schema;

namespace A
{
    public partial class HCP:ZZT
    {
        public static void QQK(object sender, ValidationEventArgs e)
        {
            // Each message gets a separator from ENT.P, so several errors build up in one string.
            P = P + e.Message + ENT.P(8287);
            HCP.K++;
        }
        public void SQK(System.Xml.XmlDocument document)
        {
            // Static state is reset first, or messages from an earlier validation would carry
            // over.
            P = "";
            HCP.K = 0;
            document.Schemas.Add(NQK);
            document.Validate(new ValidationEventHandler(QQK));
            // The handler only counts errors, so this throw happens after all have been gathered.
            if (HCP.K > 0)
            {
                throw new Exception(P);
            }
        }
    }
}
