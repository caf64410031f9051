using System.Data;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("A")]

namespace ZenleRex.TaxEngine2021
{
    // 004's names for the members its tax-data import (TaxDataImporter) and filing wizard (QQ) use.
    public partial class TaxEngineManager
    {
        /// <summary>The return's data.</summary>
        public TaxDatabase DM => DataCache;

        /// <summary>The return's province symbol.</summary>
        public string BA => ProvSymbol;

        /// <summary>A value read as a whole number (a row counter of systemInfo).</summary>
        public int KF(string tableName, string columnName) { return (int)GetValue(tableName, columnName); }

        /// <summary>A new row added to the table.</summary>
        public DataRow RF(string tableName)
        {
            DataTable table = GetTable(tableName);
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            return row;
        }
    }

    // The importer's names for the Schedule 7, net income and RC383 lines it fills: internal, so that the tables make no
    // columns of them.
    public partial class TaxDataRep
    {
        public partial class UserSchedule7Row
        {
            /// <summary>Unused contributions from earlier years (line 1).</summary>
            internal double K { get => D("Line1"); set => Set(value, "Line1"); }
            /// <summary>Contributions available (line 5).</summary>
            internal double P { get => D("Line5"); set => Set(value, "Line5"); }
            /// <summary>The deduction claimed (line 10) and its second part (line 11).</summary>
            internal double W { get => D("Line10"); set => Set(value, "Line10"); }
            internal new double D { get => D("Line11"); set => Set(value, "Line11"); }
            /// <summary>The deduction limit, the limit less the employer's contributions, the HBP repayment due.</summary>
            internal double DZ { get => D("Limit"); set => Set(value, "Limit"); }
            internal double TZ { get => D("LimitT"); set => Set(value, "LimitT"); }
            internal double QZ { get => D("HBPmin"); set => Set(value, "HBPmin"); }
        }

        public partial class UserNetIncomeRow
        {
            /// <summary>The employer's PRPP contributions (line 205).</summary>
            internal double K { get => D("Line205"); set => Set(value, "Line205"); }
        }

        public partial class RC383Row
        {
            internal double N { get => D("L5875"); set => Set(value, "L5875"); }
            internal new double B { get => D("L5881"); set => Set(value, "L5881"); }
        }
    }
}
