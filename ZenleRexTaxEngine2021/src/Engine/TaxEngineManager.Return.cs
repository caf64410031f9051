using System;
using System.Data;
using System.Globalization;

namespace ZenleRex.TaxEngine2021
{
    public partial class TaxEngineManager
    {
        public DataSet QCDataRep;

        // A table given as its name or as the table; a column as its name, index or DataColumn.
        private static string TabName(object table)
        {
            DataTable t = table as DataTable;
            return t != null ? t.TableName : Convert.ToString(table);
        }

        private string ColName(object table, object column)
        {
            DataColumn c = column as DataColumn;
            if (c != null)
                return c.ColumnName;
            if (column is int)
            {
                DataTable t = FindTable(TabName(table));
                return t != null && (int)column < t.Columns.Count ? t.Columns[(int)column].ColumnName : "";
            }
            return Convert.ToString(column);
        }

        public object GetData(object table, object column, int row = 0)
        {
            return GetData(TabName(table), ColName(table, column), row);
        }

        public string GetString(object table, object column, int row = 0)
        {
            return GetString(TabName(table), ColName(table, column), row);
        }

        public double GetValue(object table, object column, int row = 0)
        {
            return GetValue(TabName(table), ColName(table, column), row);
        }

        public double GetValue(int returnId, string tableName, string columnName)
        {
            return TaxApplication.EngineForId(returnId).GetValue(tableName, columnName, 0);
        }

        public double GetMultiValue(object table, object column)
        {
            return GetMultiValue(TabName(table), ColName(table, column));
        }

        public void SetData(object table, object column, int row, object value)
        {
            SetData(TabName(table), ColName(table, column), row, value);
        }

        public void SetData(object table, object column, object value)
        {
            SetData(TabName(table), ColName(table, column), 0, value);
        }

        /// <summary>The total of the column over the first count rows.</summary>
        public double GetValue2(string tableName, string columnName, int count)
        {
            double sum = 0d;
            for (int i = 0; i < count && i < RowCount(tableName); i++)
                sum += GetValue(tableName, columnName, i);
            return sum;
        }

        public double GetT5Value(string columnName)
        {
            return GetMultiValue("T5", columnName);
        }

        /// <summary>The itemised amounts' total: every numeric column of every row.</summary>
        public double GetDetailedAmount(object table)
        {
            DataTable t = FindTable(TabName(table));
            double sum = 0d;
            if (t != null)
                foreach (DataRow r in t.Rows)
                    foreach (DataColumn c in t.Columns)
                        if (c.DataType == typeof(double) && !(r[c] is DBNull))
                            sum += (double)r[c];
            return sum;
        }

        /// <summary>The row's sequence number: its Seq value when set, else its index; -1 past the last row.</summary>
        public int GetSeq(object table, int index)
        {
            DataTable t = FindTable(TabName(table));
            if (t == null || index < 0 || index >= t.Rows.Count)
                return -1;
            if (t.Columns.Contains("Seq") && !(t.Rows[index]["Seq"] is DBNull))
                return Convert.ToInt32(t.Rows[index]["Seq"]);
            return index;
        }

        /// <summary>The row of the dependant with this first and last name, or -1.</summary>
        public int FindDependantIndex(string fname, string lname)
        {
            for (int i = 0; i < DataCache.Dependant.Rows.Count; i++)
                if (DataCache.Dependant[i].fname == fname && DataCache.Dependant[i].lname == lname)
                    return i;
            return -1;
        }

        /// <summary>The row of the child in the T778 list, or -1.</summary>
        public int FindT778Index(string fname, string lname)
        {
            for (int i = 0; i < DataCache.T778List.Rows.Count; i++)
            {
                string child = DataCache.T778List[i].child;
                if (child == fname + " " + lname || child == lname + " " + fname || child == fname)
                    return i;
            }
            return -1;
        }

        public void GotoForm(object sender, string toForm)
        {
            TaxApplication.GotoForm(sender, toForm);
        }

        private static readonly string[,] Provinces = {
            { "AB", "AB ALB ALTA" }, { "BC", "BC BRIT COLOMBIE C.-B." }, { "MB", "MB MAN" }, { "NB", "NB NEW BRUNSWICK NOUVEAU" },
            { "NL", "NL NF NFLD NEWF TERRE" }, { "NS", "NS NOVA NOUVELLE" }, { "NT", "NT NWT NORTHWEST TERRITOIRES" }, { "NU", "NU NUN" },
            { "ON", "ON ONT" }, { "PE", "PE PEI PRINCE ÎLE ILE" }, { "QC", "QC QUE QUÉ PQ" }, { "SK", "SK SASK" }, { "YT", "YT YUK YK" } };

        /// <summary>The two-letter symbol of a province given by symbol, engine code or name.</summary>
        public string ProvicialSymbol(string province)
        {
            string p = (province ?? "").Trim().ToUpper(CultureInfo.InvariantCulture);
            if (p.Length == 0)
                return "";
            for (int i = 0; i < Provinces.GetLength(0); i++)
                foreach (string key in Provinces[i, 1].Split(' '))
                    if (p == key || (key.Length > 2 && p.StartsWith(key)))
                        return Provinces[i, 0];
            return p;
        }

        public string ProvSymbol
        {
            get { return DataCache == null ? "" : ProvicialSymbol(GetString("CalculatedItems", "ProvId")); }
        }

        // Dates of the return are kept as yyyyMMdd text.
        private DateTime? ReturnDate(string column)
        {
            DateTime d;
            if (DateTime.TryParseExact(GetString("UserInfo", column), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }

        public bool IsDeceasedDateSet
        {
            get { return GetString("UserInfo", "DateOfDeath").Trim().Length != 0; }
        }

        public bool IsDeceased
        {
            get { return IsDeceasedDateSet; }
        }

        public bool IsDead
        {
            get { return IsDeceasedDateSet; }
        }

        public bool IsBankrupt
        {
            get { return ReturnDate("DateOfBankrupt") != null; }
        }

        /// <summary>The last day before the bankruptcy.</summary>
        public DateTime PreBankruptDate
        {
            get { DateTime? d = ReturnDate("DateOfBankrupt"); return d == null ? new DateTime(2021, 12, 31) : d.Value.AddDays(-1); }
        }

        /// <summary>Takes the Quebec data: the rows stored in the return's file (the processor is always made with newDb), then the first rows.</summary>
        public void LoadQCDataRep(TaxQCDataRep rep, int sin, bool newDb)
        {
            QCDataRep = rep;
            if (DBDriver != null && User != null)
                DBDriver.Load(rep, User);
            rep.AddFirstRows();
            rep.AcceptChanges();
        }

        /// <summary>Puts the opened file first in the recent returns ("name|path"; 004's list shows four).</summary>
        public void AddFileToHistory(string fileName)
        {
            System.Collections.Specialized.StringCollection list = TaxApplication.RecentReturns;
            for (int i = list.Count - 1; i >= 0; i--)
                if (list[i].Substring(list[i].IndexOf('|') + 1) == fileName)
                    list.RemoveAt(i);
            list.Insert(0, ReturnName + "|" + fileName);
            while (list.Count > 4)
                list.RemoveAt(4);
        }

        /// <summary>The file of the recent return of that name, "" when the list holds none.</summary>
        public string FileFromHistory(string returnName)
        {
            foreach (string item in TaxApplication.RecentReturns)
                if (item.StartsWith(returnName + "|"))
                    return item.Substring(returnName.Length + 1);
            return "";
        }

        /// <summary>Married or living common-law (the CRA codes 1 and 2): a spouse's return can be linked.</summary>
        public bool HasSpouse
        {
            get { string s = GetString("UserInfo", "MaritalStatus"); return s == "1" || s == "2"; }
        }

        /// <summary>Bill C-208 (intergenerational transfers) is in force from the 2021 tax year that the processors set.</summary>
        public bool IsBillC208
        {
            get { return GetInt("UserInfo", "TaxYear") >= 2021; }
        }

        /// <summary>Drops what the released processor left here: its refresh handlers (Deactivate detaches the others).</summary>
        public void ReleaseProcessor()
        {
            StartRefreshReturn = null;
            EndRefreshReturn = null;
            NetfileEfileHandler = null;
        }

        /// <summary>A return started anew takes the place of a recent return of the same name.</summary>
        public void RemoveFileFromHistory()
        {
            System.Collections.Specialized.StringCollection list = TaxApplication.RecentReturns;
            for (int i = list.Count - 1; i >= 0; i--)
                if (list[i].StartsWith(ReturnName + "|"))
                    list.RemoveAt(i);
        }
    }
}
