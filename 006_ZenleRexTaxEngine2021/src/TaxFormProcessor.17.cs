namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>Set when the Mac front end runs the engine (IsMAC).</summary>
        private static bool S;
    }
}
