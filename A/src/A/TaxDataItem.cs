/*
 * Pairs a YO value with an untyped payload that TaxDataImporter casts according to that value.
 */
using System;

namespace A
{
    public class TaxDataItem
    {
        public YO Type;
        public object Data;

        public TaxDataItem(YO type, object data)
        {
            this.Type = type;
            this.Data = data;
        }
    }
}
