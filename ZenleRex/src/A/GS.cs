namespace A
{
    /// <summary>
    /// Reader of the part's hidden strings. Its table is absent, so each id reads as its decimal text.
    /// </summary>
    internal static class GS
    {
        internal static string R(int id)
        {
            return id.ToString();
        }
    }
}
