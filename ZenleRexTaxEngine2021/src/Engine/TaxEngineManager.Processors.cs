using System.Collections.Generic;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    public partial class TaxEngineManager
    {
        private readonly Dictionary<string, TaxFormProcessor> _processors = new Dictionary<string, TaxFormProcessor>();

        /// <summary>
        /// The form processor of the index-th copy of a form, made on first use and kept; null
        /// when the return holds no such copy or the form has no processor of its own.
        /// </summary>
        public TaxFormProcessor GetProcessor(string form, int index)
        {
            string key = form + "#" + index;
            TaxFormProcessor p;
            if (_processors.TryGetValue(key, out p))
                return p;
            switch (form)
            {
                case "T2124":
                    p = Has(DataCache.T2124P1, index) ? new TaxFormT2124Processor(this, index) : null;
                    break;
                case "T2042":
                    p = Has(DataCache.T2042P1, index) ? new TaxFormT2042Processor(this, index) : null;
                    break;
                case "T776":
                case "T776P1":
                case "776":
                    p = Has(DataCache.T776P1, index) && Has(DataCache.T776P2, index) ? new TaxFormT776Processor(this, index) : null;
                    break;
                case "T777":
                    p = Has(DataCache.T777, index) ? new TaxFormT777Processor(this, index) : null;
                    break;
                case "1330":
                    p = index == 0 ? new TaxFormS3Processor(this) : null;
                    break;
                case "T1163":
                    p = index == 0 ? new TaxFormT1163Processor(this) : null;
                    break;
            }
            if (p != null)
                _processors[key] = p;
            return p;
        }

        public TaxFormProcessor GetProcessor(string form)
        {
            return GetProcessor(form, 0);
        }

        /// <summary>Drops the kept processors of a form and makes one for each copy the return now holds.</summary>
        public void RefreshProcessors(string form, DataTable table)
        {
            foreach (string key in new List<string>(_processors.Keys))
                if (key.StartsWith(form + "#"))
                    _processors.Remove(key);
            for (int i = 0; i < table.Rows.Count; i++)
                GetProcessor(form, i);
        }

        /// <summary>Whether the return's processor lets the amount of the table's column be negative.</summary>
        public bool CanBeNegative(string tableName, string columnName)
        {
            TaxFormProcessor p = NetfileEfileHandler as TaxFormProcessor;
            return p != null && p.CanBeNegative(tableName, columnName);
        }

        private static bool Has(DataTable table, int index)
        {
            return index >= 0 && index < table.Rows.Count;
        }
    }
}
