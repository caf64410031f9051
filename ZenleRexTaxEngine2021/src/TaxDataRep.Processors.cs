using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>The tables only the processors use.</summary>
    public partial class TaxDataRep
    {
        #region PS14
        /// <summary>
        /// Yields null when the set has no PS14 table; a table of another type makes the cast
        /// throw.
        /// </summary>
        public PS14DataTable PS14 => (PS14DataTable)Tables["PS14"];
        public class PS14DataTable : TaxTable<PS14Row> { public PS14DataTable() : base("PS14", true) { } }
        public class PS14Row : TaxRow
        {
            public PS14Row(DataRowBuilder rb) : base(rb) { }
            public string L6014 { get => S(); set => Set(value); }
        }
        #endregion
    }
}
