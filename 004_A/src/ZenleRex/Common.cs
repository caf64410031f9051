namespace ZenleRex
{
    /// <summary>
    /// The current return as T1AdditionalInputManager (another version's code) reads it: BA is the
    /// province symbol and KA a checked field, the names 004 gives GLM's members.
    /// </summary>
    public class Common
    {
        public static Common Instance { get { return new Common(); } }

        public string BA { get { return PQM.CurrentEngineManager.ProvSymbol; } }

        public bool KA(string table, string column) { return PQM.CurrentEngineManager.IsChecked(table, column); }

        // A 2021 return falls under Bill C-208 (in force June 2021).
        public bool IsBillC208 { get { return true; } }
    }

    /// <summary>The tables and fields T1AdditionalInputManager checks; named texts give their own name.</summary>
    public static class ControlFlowMap
    {
        public const string PG_D165 = "PG_D165";
        public const string PG_NJ = "PG_NJ";
        public const string PG_NM = "PG_NM";
        public const string DCPG_D30 = "DCPG_D30";
    }
}
