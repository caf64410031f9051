namespace ZenleRex
{
    /// <summary>The hidden-string reader under the name these files use: it is KE's (an id reads as itself).</summary>
    public static class LibraryResource
    {
        public static string A(int id) { return global::A.KE.K(id); }
    }
}
