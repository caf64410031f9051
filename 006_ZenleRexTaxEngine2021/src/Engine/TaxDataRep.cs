namespace ZenleRex.TaxEngine2021
{
    /// <summary>The return's data: the typed tables the engine and its processors read and write.</summary>
    public partial class TaxDataRep : TaxDataSet
    {
        public TaxDataRep() : base(typeof(TaxDataRep)) { }
    }
}
