using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace ZenleRex.TaxEngine2021
{
    /// <summary>
    /// A return file: an SQLite database holding its schema version and product type (Info),
    /// the returns it holds (Users) and one table per data table, each row keyed by the return's
    /// SIN (_SIN) and its row number (_Row). A new file is created at the current schema version.
    /// </summary>
    public class SQLiteDbDriver : DbDriverInterface
    {
        /// <summary>
        /// This is SQLite's "file is not a database" result code, so a wrong password fails just as
        /// an unreadable file does.
        /// </summary>
        private const int SQLITE_NOTADB = 26;

        private readonly string _file;
        private readonly string _password;
        private SqliteConnection _conn;
        /// <summary>
        /// These stay -1 until Open reads them, and stay -1 if the stored value is missing or is
        /// not an integer.
        /// </summary>
        private int _major = -1;
        private int _minor = -1;
        private string _productType;

        public SQLiteDbDriver(string file) : this(file, null) { }

        public SQLiteDbDriver(string file, string password)
        {
            _file = file;
            _password = password;
        }

        public int MajorVersion { get { return _major; } }
        public int MinorVersion { get { return _minor; } }
        public string ProductType { get { return _productType; } }

        /// <summary>The open connection, or null while the file is closed.</summary>
        public DbConnection Connection { get { return _conn; } }

        /// <summary>
        /// Base64 of the SHA-256 digest over the UTF-8 bytes; the 32-byte digest always gives a
        /// 44-character string.
        /// </summary>
        private static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        private SqliteCommand Command(string sql, params object[] args)
        {
            SqliteCommand cmd = _conn.CreateCommand();
            cmd.CommandText = sql;
            // Arguments bind by position to @p0, @p1 and so on, and null arguments are stored as
            // SQL NULL.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        private string Info(string key)
        {
            object v = Command("SELECT Value FROM Info WHERE Key = @p0", key).ExecuteScalar();
            // A missing key and a NULL value both come back as null.
            return v == null || v is DBNull ? null : (string)v;
        }

        private void SetInfo(string key, string value)
        {
            // Key is the primary key, so writing an existing key replaces its value.
            Command("INSERT OR REPLACE INTO Info (Key, Value) VALUES (@p0, @p1)", key, value).ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the file, creating it when missing. A file kept under a password opens only with
        /// that password; otherwise it fails as SQLite does on a file it cannot read.
        /// </summary>
        public void Open()
        {
            // Every public method calls Open first, so an already open file is left as is.
            if (_conn != null)
                return;
            // Existence is checked before the connection opens, because opening creates an empty
            // file.
            bool isNew = !File.Exists(_file);
            _conn = new SqliteConnection("Data Source=" + _file + ";Version=3");
            _conn.Open();
            try
            {
                if (isNew)
                {
                    Command("CREATE TABLE Info (Key TEXT PRIMARY KEY, Value TEXT)").ExecuteNonQuery();
                    Command("CREATE TABLE Users (SIN INTEGER PRIMARY KEY, FirstName TEXT, LastName TEXT, Province TEXT, LinkedSIN INTEGER)").ExecuteNonQuery();
                    SetInfo("MajorVersion", SchemaVersion.MajorVersion.ToString());
                    SetInfo("MinorVersion", SchemaVersion.MinorVersion.ToString());
                    // With no EfileSettings the file is stamped as Enterprise; the product type is
                    // stored as the enum's integer after the prefix.
                    ProductVersionType type = TaxApplication.EfileSettings == null ? ProductVersionType.Enterprise : TaxApplication.ProductType;
                    SetInfo("ProductType", "ZenleRex2021." + (int)type);
                    // The hash is written only when the file is created; opening an existing file
                    // with a password never adds one.
                    if (!string.IsNullOrEmpty(_password))
                        SetInfo("Password", Hash(_password));
                }
                string stored = Info("Password");
                // A file with no stored hash opens with any password. A file with a stored hash
                // rejects a null or empty password as well as a wrong one.
                if (stored != null && (string.IsNullOrEmpty(_password) || stored != Hash(_password)))
                    throw new SqliteException(SQLITE_NOTADB, null);
                if (!int.TryParse(Info("MajorVersion"), out _major)) _major = -1;
                if (!int.TryParse(Info("MinorVersion"), out _minor)) _minor = -1;
                _productType = Info("ProductType");
            }
            catch (Exception)
            {
                // Closing resets _conn so the next Open starts over, instead of returning early on
                // a half-checked connection.
                Close();
                throw;
            }
        }

        public void Close()
        {
            if (_conn != null)
            {
                _conn.Close();
                _conn.Dispose();
                _conn = null;
            }
        }

        /// <summary>Creates the table's file table, or adds the columns it lacks.</summary>
        public void CreateTable(DataTable table)
        {
            Open();
            List<string> have = new List<string>();
            // Column 1 of table_info is the column name. A missing table gives no rows, which
            // leaves have empty.
            using (SqliteDataReader r = Command("PRAGMA table_info([" + table.TableName + "])").ExecuteReader())
                while (r.Read())
                    have.Add(r.GetString(1));
            StringBuilder cols = new StringBuilder();
            foreach (DataColumn c in table.Columns)
                if (!have.Contains(c.ColumnName))
                {
                    // Strings map to TEXT, doubles to DOUBLE and object to no declared type; every
                    // other type, bool included, maps to INTEGER.
                    string col = "[" + c.ColumnName + "] " + (c.DataType == typeof(string) ? "TEXT" : c.DataType == typeof(double) ? "DOUBLE" : c.DataType == typeof(object) ? "" : "INTEGER");
                    // An existing table gains each missing column by ALTER; for a new table the
                    // columns are only collected for the CREATE below.
                    if (have.Count != 0)
                        Command("ALTER TABLE [" + table.TableName + "] ADD COLUMN " + col).ExecuteNonQuery();
                    cols.Append(", " + col);
                }
            if (have.Count == 0)
                Command("CREATE TABLE [" + table.TableName + "] (_SIN INTEGER, _Row INTEGER" + cols + ")").ExecuteNonQuery();
        }

        public List<UserId> ListUsers(string filter)
        {
            Open();
            List<UserId> users = new List<UserId>();
            // SIN is INTEGER PRIMARY KEY and so is the rowid, which means users come back sorted
            // by SIN.
            using (SqliteDataReader r = Command("SELECT SIN, FirstName, LastName, Province, LinkedSIN FROM Users ORDER BY rowid").ExecuteReader())
                while (r.Read())
                {
                    UserId user = new UserId(r.GetString(1), r.GetString(2), Convert.ToInt32(r.GetValue(0)), r.GetString(3), this);
                    // A NULL LinkedSIN reads as 0.
                    user.LinkedSIN = r.IsDBNull(4) ? 0 : Convert.ToInt32(r.GetValue(4));
                    users.Add(user);
                }
            return users;
        }

        /// <summary>Fills the set's tables with the user's rows kept in the file.</summary>
        public void Load(DataSet data, UserId user)
        {
            Open();
            foreach (DataTable table in data.Tables)
            {
                // Tables the file lacks are skipped and keep whatever rows they already hold.
                if (Command("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0", table.TableName).ExecuteScalar().ToString() == "0")
                    continue;
                table.Rows.Clear();
                using (SqliteDataReader r = Command("SELECT * FROM [" + table.TableName + "] WHERE _SIN = @p0 ORDER BY _Row", user.SIN).ExecuteReader())
                    while (r.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            // File columns the DataTable lacks, such as _SIN and _Row, are
                            // skipped, and a NULL leaves the column's default in place.
                            DataColumn c = table.Columns[r.GetName(i)];
                            if (c != null && !r.IsDBNull(i))
                                row[c] = Convert.ChangeType(r.GetValue(i), c.DataType);
                        }
                        table.Rows.Add(row);
                    }
            }
        }

        /// <summary>Replaces the user's rows in the file with the set's rows, in one transaction.</summary>
        public void Save(DataSet data, UserId user)
        {
            Open();
            // Columns are created before the transaction so that every column the inserts name
            // already exists.
            foreach (DataTable table in data.Tables)
                CreateTable(table);
            using (SqliteTransaction tr = _conn.BeginTransaction())
            {
                Command("INSERT OR REPLACE INTO Users (SIN, FirstName, LastName, Province, LinkedSIN) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    user.SIN, user.FirstName, user.LastName, user.Province, user.LinkedSIN).ExecuteNonQuery();
                foreach (DataTable table in data.Tables)
                {
                    // The user's old rows are dropped and the current ones rewritten, so rows
                    // removed from the DataTable vanish from the file.
                    Command("DELETE FROM [" + table.TableName + "] WHERE _SIN = @p0", user.SIN).ExecuteNonQuery();
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // _Row takes the position including deleted rows, so rows 0, 1 (deleted)
                        // and 2 are saved as _Row 0 and 2. Load still keeps their order.
                        if (row.RowState == DataRowState.Deleted)
                            continue;
                        List<object> args = new List<object> { user.SIN, i };
                        StringBuilder cols = new StringBuilder("_SIN, _Row"), vals = new StringBuilder("@p0, @p1");
                        foreach (DataColumn c in table.Columns)
                        {
                            cols.Append(", [" + c.ColumnName + "]");
                            vals.Append(", @p" + args.Count);
                            args.Add(row[c]);
                        }
                        Command("INSERT INTO [" + table.TableName + "] (" + cols + ") VALUES (" + vals + ")", args.ToArray()).ExecuteNonQuery();
                    }
                }
                // If anything throws before Commit, disposing the transaction rolls it back and
                // the file keeps the user's previous rows.
                tr.Commit();
            }
        }

        /// <summary>Removes the return kept under the SIN and its rows.</summary>
        public void DeleteUser(int sin)
        {
            Open();
            // The table list is read before the transaction, so the deletes below run against a
            // fixed set of tables.
            List<string> tables = new List<string>();
            using (SqliteDataReader r = Command("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT IN ('Info', 'Users')").ExecuteReader())
                while (r.Read())
                    tables.Add(r.GetString(0));
            using (SqliteTransaction tr = _conn.BeginTransaction())
            {
                // The Users row and every data row for the SIN go in one transaction, so either
                // all are removed or none are.
                Command("DELETE FROM Users WHERE SIN = @p0", sin).ExecuteNonQuery();
                foreach (string t in tables)
                    Command("DELETE FROM [" + t + "] WHERE _SIN = @p0", sin).ExecuteNonQuery();
                tr.Commit();
            }
        }
    }
}
