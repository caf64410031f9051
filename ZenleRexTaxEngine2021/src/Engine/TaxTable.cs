using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// A typed table of the return's DataSets: a column for each property of its row type, and
    /// an untyped one for each name read only through the engine. A first-row table holds one
    /// row from the start.
    /// </summary>
    public class TaxTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        public readonly bool FirstRow;

        public TaxTable(string name, bool firstRow, params string[] more) : base(name)
        {
            FirstRow = firstRow;
            foreach (PropertyInfo p in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (p.PropertyType != typeof(DataColumn))
                    Columns.Add(p.Name, p.PropertyType);
            foreach (string c in more)
                Columns.Add(c, typeof(object));
            // A table's column-name members (Data.UserInfo.X) name columns read only through the engine.
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (p.PropertyType == typeof(string) && !Columns.Contains((string)p.GetValue(this)))
                    Columns.Add((string)p.GetValue(this), typeof(object));
        }

        /// <summary>Columns from "name:type" specs: s string, i int, b bool, else double.</summary>
        public TaxTable(string name, string columns, bool firstRow) : base(name)
        {
            FirstRow = firstRow;
            foreach (string c in columns.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = c.LastIndexOf(':');
                char t = c[i + 1];
                Columns.Add(c.Substring(0, i), t == 's' ? typeof(string) : t == 'i' ? typeof(int) : t == 'b' ? typeof(bool) : typeof(double));
            }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TaxTable() { }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TRow), builder);
        }

        protected override DataTable CreateInstance()
        {
            return (DataTable)Activator.CreateInstance(GetType());
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow r in Rows)
                yield return (TRow)r;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A detail-amount table: itemised amounts, each row numbered by its SortIndex (its place in the table).</summary>
    public class DetailTable<TRow> : TaxTable<TRow> where TRow : DataRow
    {
        public DetailTable(string name) : base(name, "SortIndex:i Description:s Value:d", false)
        {
            Columns["SortIndex"].AutoIncrement = true;
        }

        public DetailTable() { }
    }

    /// <summary>A typed row: a null value reads as 0, "" or false.</summary>
    public class TaxRow : DataRow
    {
        public TaxRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>A column named by a hidden-string id the table lacks reads as null; a value for it is dropped.</summary>
        public new object this[string column]
        {
            get { return Table.Columns.Contains(column) ? base[column] : DBNull.Value; }
            set { if (Table.Columns.Contains(column)) base[column] = value; }
        }

        public new bool IsNull(string column) { return !Table.Columns.Contains(column) || base.IsNull(column); }

        /// <summary>The processors name a column by its hidden-string id.</summary>
        public new bool IsNull(int id) { return IsNull(global::A.MU.R(id)); }

        protected double D([CallerMemberName] string c = null) { object v = this[c]; return v is DBNull ? 0d : (double)v; }
        protected string S([CallerMemberName] string c = null) { object v = this[c]; return v is DBNull ? "" : (string)v; }
        protected int I([CallerMemberName] string c = null) { object v = this[c]; return v is DBNull ? 0 : (int)v; }
        protected bool B([CallerMemberName] string c = null) { object v = this[c]; return v is DBNull ? false : (bool)v; }
        protected void Set(object value, [CallerMemberName] string c = null) { this[c] = value; }
    }

    /// <summary>
    /// Base of the typed DataSets: builds every nested table type of the set's class, and the
    /// untyped tables its PlainTables name.
    /// </summary>
    public class TaxDataSet : DataSet
    {
        public TaxDataSet(Type set)
        {
            DataSetName = set.Name;
            foreach (Type t in set.GetNestedTypes())
                if (typeof(DataTable).IsAssignableFrom(t))
                    Tables.Add((DataTable)Activator.CreateInstance(t));
            FieldInfo plain = set.GetField("PlainTables", BindingFlags.NonPublic | BindingFlags.Static);
            if (plain != null)
                foreach (string spec in (string[])plain.GetValue(null))
                {
                    // A leading '+' marks a table that holds one row from the start.
                    string[] names = spec.TrimStart('+').Split('|');
                    Tables.Add(new TaxTable<TaxRow>(names[0], spec.StartsWith("+"), names.Skip(1).ToArray()));
                }
        }

        /// <summary>Gives each first-row table its row, as a new return has.</summary>
        public void AddFirstRows()
        {
            foreach (DataTable t in Tables)
                if (t.Rows.Count == 0 && (bool)t.GetType().GetField("FirstRow").GetValue(t))
                    t.Rows.Add(t.NewRow());
        }
    }
}
