namespace A {
    /// <summary>
    /// CO's name for a downloaded tax-data item: a TaxDataItem, V its kind, Z its row or rows.
    /// </summary>
    public class OO : TaxDataItem {
        public OO(YO kind, object data) : base(kind, data) { }
        public YO V { get { return Type; } }
        public object Z { get { return Data; } }
    }
}
