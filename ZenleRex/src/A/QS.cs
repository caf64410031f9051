namespace A
{
    /// <summary>
    /// The hash a switch on strings is compiled to (32-bit FNV-1a over the UTF-16 chars).
    /// </summary>
    internal static class QS
    {
        internal static uint R(string s)
        {
            uint hash = 2166136261u;
            if (s != null)
                foreach (char c in s)
                    hash = (c ^ hash) * 16777619u;
            return hash;
        }
    }
}
