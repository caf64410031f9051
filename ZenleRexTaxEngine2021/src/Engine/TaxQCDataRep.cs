namespace ZenleRex.TaxEngine2021
{
    /// <summary>The Quebec return's data: the typed tables of the TP-1 forms and RL slips.</summary>
    public partial class TaxQCDataRep : TaxDataSet
    {
        public TaxQCDataRep() : base(typeof(TaxQCDataRep)) { }
    }
}
