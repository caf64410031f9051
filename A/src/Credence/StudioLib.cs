namespace StudioLib
{
    /// <summary>
    /// A return as the Credence panels read and write it, by table and column, over the return (TaxEngineManager).
    /// It is editable while it holds data and is not being loaded.
    /// </summary>
    public class ReturnState
    {
        readonly TaxEngineManager engine;
        public ReturnState(TaxEngineManager engine) { this.engine = engine; }
        public object GetValue(string table, string column) { return engine.GetData(table, column); }
        public string GetText(string table, string column) { return engine.GetString(table, column); }
        public void SetValue(string table, string column, object value) { engine.SetData(table, column, value); }
        public bool IsEditable { get { return engine.DataCache != null && !engine.Loading; } }
    }

    /// <summary>The amount keys and parsing are the program's own (JD).</summary>
    public static class TaxAppMethods
    {
        public static bool IsValidAmountKey(string text, char key) { return global::A.JD.M(text, key); }
        public static double ParseAmount(string text) { return global::A.JD.N(text); }
    }

    public enum CountryInformation { UNITED_STATES, CANADA }

    /// <summary>This program files Canadian returns.</summary>
    public static class AppMethods
    {
        public static CountryInformation Country { get { return CountryInformation.CANADA; } }
    }
}
