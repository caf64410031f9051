namespace A
{
    /// <summary>
    /// Reader of the kernel's hidden strings. Its table is not shipped, so each id is returned as decimal text.
    /// </summary>
    internal static class MHX
    {
        public static string K(int V) { return V.ToString(); }
    }
}
