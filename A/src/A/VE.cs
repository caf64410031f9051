namespace A {
    /// <summary>
    /// The hash a compiled string switch selects its case by (YF, EX): 32-bit FNV-1a of the text; 0 for null.
    /// </summary>
    internal static class VE {
        // KE reads a hidden text as its id, while a compiled switch holds the hash of the text itself: the ids YF's
        // switch confirms its cases by (formName == KE.K(id)) stand for those cases' hashes.
        private static readonly System.Collections.Generic.Dictionary<string, uint> cases = new System.Collections.Generic.Dictionary<string, uint> {
            { KE.K(158829), 604295147u }, { KE.K(121338), 3448846843u }, { KE.K(147920), 1327824300u }, { KE.K(148983), 2123640499u },
            { KE.K(158840), 1742109473u }, { KE.K(158855), 1555328167u }, { KE.K(158864), 2537535959u }, { KE.K(158879), 1732912435u },
            { KE.K(158886), 1281367699u }, { KE.K(38604), 4132247878u }, { KE.K(158897), 554522795u } };
        internal static uint K(string text) {
            uint hash = 0;
            if (text != null && cases.TryGetValue(text, out hash)) { return hash; }
            if (text != null) { hash = 2166136261u; foreach (char c in text) { hash = (c ^ hash) * 16777619u; } }
            return hash;
        }
    }
}
