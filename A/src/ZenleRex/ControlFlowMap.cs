namespace ZenleRex
{
    /// <summary>
    /// The interview's fields that T1AdditionalInputManager reads through the return (its UIFunctions Common is 004's
    /// TaxEngineManager: BA = ProvSymbol, KA = IsChecked). No table of the engine holds them, so they read as unchecked.
    /// </summary>
    public static class ControlFlowMap
    {
        public const string PG_D165 = "PG_D165", PG_NJ = "PG_NJ", PG_NM = "PG_NM", DCPG_D30 = "DCPG_D30";
    }
}
