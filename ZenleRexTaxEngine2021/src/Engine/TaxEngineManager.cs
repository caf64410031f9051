using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// One return's data (DataCache) and the file it lives in: reads and writes values by table
    /// and column, tells the processors of changes, and links the return with a spouse's.
    /// </summary>
    public partial class TaxEngineManager
    {
        public delegate void ProcessColumnChangedEventHandler(object sender, ProcessColumnChangedEventArgs e);
        public delegate void ProcessTableRefreshEventHandler(object sender, string tableName, int rowId);
        public delegate void StartRefreshReturnEventHandler(object sender);
        public delegate void EndRefreshReturnEventHandler(object sender);
        public delegate void ProcessBeforeSaveHandler();
        public delegate void ProcessLinkChangedHandler(object sender);

        public class ProcessColumnChangedEventArgs : EventArgs
        {
            public string tableName;
            public string columnName;
            public int row;
            public object value;

            public ProcessColumnChangedEventArgs(string tableName, string columnName, int row, object value)
            {
                this.tableName = tableName;
                this.columnName = columnName;
                this.row = row;
                this.value = value;
            }
        }

        public event ProcessColumnChangedEventHandler ProcessColumnChanged;
        public event ProcessTableRefreshEventHandler ProcessTableRefresh;
        public event StartRefreshReturnEventHandler StartRefreshReturn;
        public event EndRefreshReturnEventHandler EndRefreshReturn;
        public event ProcessBeforeSaveHandler ProcessBeforeSave;
        public event ProcessLinkChangedHandler ProcessLinkChanged;

        public TaxDatabase DataCache;
        /// <summary>The return's processor, for the filing steps (set by TaxApplication.CreateProcessor).</summary>
        public NetfileEfileHandlerInterface NetfileEfileHandler;
        public int ID = -1;
        public bool Loading;
        public bool DisableNotification;
        public bool EnableInMemDbNotification;
        public DbDriverInterface DBDriver;
        public UserId User;
        public string Password = "";
        public string ProductType = "";
        public string EntryTableName = "";
        public string EntryColumnName = "";
        public int EntryColIndex = -1;
        public int SpouseReturnId = -1;
        public DataTable PrintMappingTable;
        /// <summary>The view shown for the return (view prefix + its id), shown again after a reload.</summary>
        public string CurrentView = "";
        /// <summary>Set while the error check runs.</summary>
        public bool ErrorChecking;

        private bool _isLinked;
        private int _suspend;
        private readonly StringCollection _suspended = new StringCollection();
        private readonly StringCollection _excluded = new StringCollection();
        private int _transaction;
        private readonly StringCollection _changed = new StringCollection();

        /// <summary>The table whose column named after a detail-amount table holds the base of that table's new SortIndex values.</summary>
        public const string AscStart = "AscStart";

        /// <summary>A disconnected manager holds no return (SIN -1); otherwise a new, empty return.</summary>
        public TaxEngineManager(bool disconnected)
        {
            // With no cache, SIN is -1, IsSaved is true, reads give DBNull, "" or 0, and SetData
            // does nothing.
            if (disconnected)
                return;
            DataCache = NewDataCache();
        }

        /// <summary>Loads the user's return from the driver.</summary>
        public TaxEngineManager(DbDriverInterface driver, UserId user)
        {
            DBDriver = driver;
            User = user;
            // Loading silences notices raised by Load and AddFirstRows. The finally clears it even
            // when the load throws.
            Loading = true;
            try
            {
                TaxApplication.FireProcessStartLoading(this, user.FirstName + " " + user.LastName);
                DataCache = new TaxDatabase();
                Attach();
                driver.Load(DataCache, user);
                DataCache.AddFirstRows();
                DataCache.AcceptChanges();
                // Cleared last so a freshly loaded return counts as saved, whatever marked it
                // during the load.
                DataCache.NeedsSave = false;
            }
            finally
            {
                Loading = false;
            }
        }

        public static TaxEngineManager NewDisconnectedManager()
        {
            return new TaxEngineManager(true);
        }

        private TaxDatabase NewDataCache()
        {
            TaxDatabase db = new TaxDatabase();
            db.AddFirstRows();
            db.AcceptChanges();
            // DataCache is assigned before Attach, which walks DataCache.Tables.
            DataCache = db;
            Attach();
            return db;
        }

        // Direct writes into the cached tables reach the processors like SetData's.
        private void Attach()
        {
            // Only tables in the cache at this point get a handler, and a table added later raises
            // no notice. A second call would notify twice.
            foreach (DataTable t in DataCache.Tables)
                t.ColumnChanged += (s, e) =>
                {
                    if (EnableInMemDbNotification && e.Column != null)
                        OnColumnChanged(e.Column.Table.TableName, e.Column.ColumnName, e.Row.Table.Rows.IndexOf(e.Row), e.ProposedValue);
                };
        }

        private void OnColumnChanged(string table, string column, int row, object value)
        {
            // NeedsSave is set before any early return, so suspended, excluded and in-transaction
            // changes still mark the return as changed.
            DataCache.NeedsSave = true;
            // Changes dropped here are not queued. Resuming does not replay them, and an open
            // transaction does not collect a suspended table.
            if (Loading || DisableNotification || _suspend > 0 || _suspended.Contains(table) || _excluded.Contains(table))
                return;
            // Inside a transaction only the table's name is kept, once. Column, row and value are
            // dropped, and the commit refreshes the whole table.
            if (_transaction > 0)
            {
                if (!_changed.Contains(table))
                    _changed.Add(table);
                return;
            }
            if (ProcessColumnChanged != null)
                ProcessColumnChanged(this, new ProcessColumnChangedEventArgs(table, column, row, value));
            // The processing has ended: the open form pages (002's views) read the return again.
            TaxApplication.FireProcessEndProcessing(this);
        }

        public int SIN
        {
            get
            {
                if (DataCache == null)
                    return -1;
                if (User != null)
                    return User.SIN;
                object sin = GetData("UserInfo", "SIN");
                // An empty SIN reads as 0, unlike the -1 of a manager without a cache.
                return sin is DBNull ? 0 : Convert.ToInt32(sin);
            }
        }

        /// <summary>No change since the return was loaded or saved (GX asks to save otherwise).</summary>
        public bool IsSaved
        {
            get { return DataCache == null || !DataCache.NeedsSave; }
        }

        public string ReturnName
        {
            get { return GetString("UserInfo", "FirstName") + " " + GetString("UserInfo", "LastName"); }
        }

        #region Data
        public DataTable FindTable(string tableName)
        {
            return DataCache == null ? null : DataCache.FindTable(tableName);
        }

        public DataTable GetTable(string tableName)
        {
            return FindTable(tableName);
        }

        public int RowCount(string tableName)
        {
            DataTable t = FindTable(tableName);
            return t == null ? 0 : t.Rows.Count;
        }

        public int RowCount(DataTable table)
        {
            return table.Rows.Count;
        }

        /// <summary>The stored value, or DBNull when the table, column or row is not there.</summary>
        public object GetData(string tableName, string columnName, int row)
        {
            DataTable t = FindTable(tableName);
            if (t == null || !t.Columns.Contains(columnName) || row < 0 || row >= t.Rows.Count)
                return DBNull.Value;
            return t.Rows[row][columnName];
        }

        public object GetData(string tableName, string columnName)
        {
            return GetData(tableName, columnName, 0);
        }

        public object GetData(int returnId, string tableName, string columnName)
        {
            return TaxApplication.EngineForId(returnId).GetData(tableName, columnName, 0);
        }

        public string GetString(string tableName, string columnName, int row)
        {
            object v = GetData(tableName, columnName, row);
            return v is DBNull ? "" : Convert.ToString(v);
        }

        public string GetString(string tableName, string columnName)
        {
            return GetString(tableName, columnName, 0);
        }

        public double GetValue(string tableName, string columnName, int row)
        {
            object v = GetData(tableName, columnName, row);
            double d;
            // DBNull and unparsable text read as 0, and parsing follows the current culture:
            // "12.5" gives 12.5, "abc" gives 0.
            if (v is DBNull || !double.TryParse(Convert.ToString(v), out d))
                return 0d;
            return d;
        }

        public double GetValue(string tableName, string columnName)
        {
            return GetValue(tableName, columnName, 0);
        }

        public int GetInt(string tableName, string columnName, int row)
        {
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            return (int)GetValue(tableName, columnName, row);
        }

        public int GetInt(string tableName, string columnName)
        {
            return GetInt(tableName, columnName, 0);
        }

        /// <summary>The column's total over every row of the table.</summary>
        public double GetMultiValue(string tableName, string columnName)
        {
            double sum = 0d;
            for (int i = 0; i < RowCount(tableName); i++)
                sum += GetValue(tableName, columnName, i);
            return sum;
        }

        /// <summary>Rows up to the given one are added when missing; processors hear of the change.</summary>
        public void SetData(string tableName, string columnName, int row, object value)
        {
            DataTable t = FindTable(tableName);
            // A missing table or column, or a negative row, is ignored: nothing is written, no one
            // is told, and NeedsSave keeps its value.
            if (t == null || !t.Columns.Contains(columnName) || row < 0)
                return;
            // Missing rows up to the target are added empty. Writing row 3 of a one-row table adds
            // rows 1, 2 and 3. Adding rows raises no ColumnChanged.
            while (t.Rows.Count <= row)
                t.Rows.Add(t.NewRow());
            // The notification flag is off during the write so the ColumnChanged handler from
            // Attach stays quiet and the change is reported once, below. The finally restores the
            // flag even when the write throws, and then no notice is sent.
            bool notify = EnableInMemDbNotification;
            EnableInMemDbNotification = false;
            try
            {
                t.Rows[row][columnName] = value == null ? DBNull.Value : value;
            }
            finally
            {
                EnableInMemDbNotification = notify;
            }
            // Processors get the value as passed, so a null arrives as null while the row holds
            // DBNull. The notice goes out even when the stored value did not change.
            OnColumnChanged(t.TableName, columnName, row, value);
        }

        public void SetData(string tableName, string columnName, object value)
        {
            SetData(tableName, columnName, 0, value);
        }

        public void SetData(int returnId, string tableName, string columnName, object value)
        {
            TaxApplication.EngineForId(returnId).SetData(tableName, columnName, 0, value);
        }

        public bool IsChecked(string tableName, string columnName)
        {
            // The value is trimmed and compared without regard to case: " yes " and "x" count as
            // checked, while "N", "0" and an empty value do not.
            string v = GetString(tableName, columnName).Trim().ToUpper();
            return v == "Y" || v == "YES" || v == "TRUE" || v == "1" || v == "X";
        }
        #endregion

        #region Processing
        public void SuspendProcessing()
        {
            _suspend++;
        }

        public void SuspendProcessing(bool suspend)
        {
            // False undoes one earlier suspend; the count never drops below zero, so extra resumes
            // are ignored.
            if (suspend) _suspend++; else ResumeProcessing();
        }

        public void SuspendProcessing(string tableName)
        {
            // Each call adds another copy. One ResumeProcessing(tableName) removes every copy, so
            // table suspensions do not nest.
            _suspended.Add(tableName);
        }

        public void ResumeProcessing()
        {
            if (_suspend > 0) _suspend--;
        }

        /// <summary>Processing of the table starts again, and the table is refreshed.</summary>
        public void ResumeProcessing(string tableName)
        {
            while (_suspended.Contains(tableName))
                _suspended.Remove(tableName);
            RefreshTable(tableName);
        }

        /// <summary>Changes up to CommitTransaction reach the processors at the commit, as one refresh of each changed table.</summary>
        public void StartTransaction()
        {
            _transaction++;
        }

        public void CommitTransaction()
        {
            // Only the outermost commit flushes, and a commit with no open transaction does
            // nothing. Two StartTransaction calls need two commits before any table is refreshed.
            if (_transaction == 0 || --_transaction > 0)
                return;
            // The list is emptied before the refreshes run, so it starts clear for the next
            // transaction even when a refresh throws.
            string[] tables = new string[_changed.Count];
            _changed.CopyTo(tables, 0);
            _changed.Clear();
            foreach (string t in tables)
                RefreshTable(t);
        }

        public void ExcludeTable(string tableName)
        {
            if (!_excluded.Contains(tableName))
                _excluded.Add(tableName);
        }

        public void ClearExcludeList()
        {
            _excluded.Clear();
        }

        public void RefreshTable(string tableName)
        {
            RefreshTable(tableName, -1);
        }

        public void RefreshTable(string tableName, int rowId)
        {
            // Suspension does not block a refresh; only a missing cache, DisableNotification or
            // exclusion does.
            if (DataCache == null || DisableNotification || _excluded.Contains(tableName))
                return;
            if (ProcessTableRefresh != null)
                ProcessTableRefresh(this, tableName, rowId);
        }

        /// <summary>Sets the value and tells the processors even when it did not change.</summary>
        public void RefreshTable(string tableName, string columnName, int row, object value)
        {
            SetData(tableName, columnName, row, value);
        }

        public void ForceColumnChange(string tableName, string columnName, int row, object value)
        {
            // A negative row becomes row 0 here, where SetData alone would ignore it.
            SetData(tableName, columnName, row < 0 ? 0 : row, value);
        }

        public void RefreshReturn()
        {
            if (StartRefreshReturn != null)
                StartRefreshReturn(this);
            foreach (DataTable t in DataCache.Tables)
                RefreshTable(t.TableName);
            if (EndRefreshReturn != null)
                EndRefreshReturn(this);
        }

        public void ReportError(TaxEngineSeverity sev, MSGID msgId)
        {
            TaxApplication.ReportError(sev, msgId);
        }

        public void ReportError1(TaxEngineSeverity sev, MSGID msgId, string arg)
        {
            TaxApplication.ReportError(TaxEngineNLS.ErrorMessage1(msgId, arg), sev);
        }

        public void ReportError2(TaxEngineSeverity sev, MSGID msgId, params string[] args)
        {
            string msg = TaxEngineNLS.ErrorMessage(msgId);
            try
            {
                // A message needing more arguments than given throws FormatException, and the
                // message is then reported unformatted.
                msg = string.Format(msg, args);
            }
            catch (FormatException) { }
            TaxApplication.ReportError(msg, sev);
        }
        #endregion

        #region Linked returns
        public bool IsLinkedReturns
        {
            get { return _isLinked; }
            set
            {
                _isLinked = value;
                // Unlinking forgets the spouse's id. Linking does not set it, so LinkReturns sets
                // it first.
                if (!value)
                    SpouseReturnId = -1;
                if (DataCache != null)
                    DataCache.IsLinkedReturn = value;
            }
        }

        public TaxEngineManager SpouseEngineMgr
        {
            get { return IsLinkedReturns && SpouseReturnId != -1 ? TaxApplication.EngineForId(SpouseReturnId) : null; }
        }

        public void LinkReturns(int spouseSin)
        {
            TaxEngineManager spouse = TaxApplication.Engine(spouseSin);
            // An unknown spouse leaves the link unchanged and raises no event.
            if (spouse == null)
                return;
            // Only this return is marked linked; the spouse's manager is not changed here.
            SpouseReturnId = spouse.ID;
            IsLinkedReturns = true;
            if (ProcessLinkChanged != null)
                ProcessLinkChanged(this);
        }

        public void UnlinkReturns()
        {
            IsLinkedReturns = false;
            if (ProcessLinkChanged != null)
                ProcessLinkChanged(this);
        }

        public int Activate(int sin)
        {
            return TaxApplication.Activate(sin);
        }

        // Tells the linked returns' views to refresh once the return is active.
        internal void RLHIFLR()
        {
            if (IsLinkedReturns)
                TaxApplication.RefreshIfLinkedReturn("LinkedReturns");
        }
        #endregion

        #region File
        /// <summary>Writes the return to its file; processors first get ProcessBeforeSave.</summary>
        public void Save()
        {
            // Processors write their last values first, so those are saved with the return.
            if (ProcessBeforeSave != null)
                ProcessBeforeSave();
            if (User == null)
                User = new UserId(GetString("UserInfo", "FirstName"), GetString("UserInfo", "LastName"), SIN, ProvSymbol, DBDriver);
            DBDriver.Save(DataCache, User);
            if (QCDataRep != null)
                DBDriver.Save(QCDataRep, User);
            // Marked saved only after the driver writes return; a throw leaves the return unsaved.
            DataCache.AcceptChanges();
            DataCache.NeedsSave = false;
        }

        /// <summary>Writes the return into the driver and keeps it as the return's file.</summary>
        public void SaveAs(DbDriverInterface driver)
        {
            DBDriver = driver;
            Save();
        }

        /// <summary>Writes a copy of the return into the driver; the return keeps its own file.</summary>
        public void SaveCopy(DbDriverInterface driver)
        {
            DbDriverInterface own = DBDriver;
            try { SaveAs(driver); }
            finally { DBDriver = own; }
        }

        public void CloseDb()
        {
            if (DBDriver != null)
                DBDriver.Close();
        }

        public void Close()
        {
            // This only drops the return from the application by its ID; the driver stays open.
            TaxApplication.RemoveReturnById(ID);
        }
        #endregion
    }
}
