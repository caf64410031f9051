using System.Collections;

namespace ZenleRex.Forms
{
    /// <summary>
    /// Federal forms built for the open return, kept by name until another return is opened.
    /// </summary>
    public static class ZenleRexFedForms
    {
        public static readonly Hashtable FormsCache = new Hashtable();

        public static void ClearFormsCache()
        {
            FormsCache.Clear();
        }
    }
}
