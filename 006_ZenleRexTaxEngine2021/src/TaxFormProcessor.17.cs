namespace ZenleRex.TaxEngine2021
{
    public abstract partial class TaxFormProcessor : NetfileEfileHandlerInterface
    {
        /// <summary>The provincial line 5848 amount of the filer and of the spouse; each province gives its own.</summary>
        protected virtual double L5848 { get { return 0d; } }

        protected virtual double SPL5848 { get { return 0d; } }
    }
}
