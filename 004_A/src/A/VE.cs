namespace A {
    /// <summary>
    /// The hash a compiled string switch selects its case by (YF, EX): 32-bit FNV-1a of the text; 0 for null.
    /// </summary>
    internal static class VE {
        internal static uint K(string text) {
            uint hash = 0;
            if (text != null) { hash = 2166136261u; foreach (char c in text) { hash = (c ^ hash) * 16777619u; } }
            return hash;
        }
    }
}
