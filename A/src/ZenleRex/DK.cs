using System.Data.Common;
using Mono.Data.Sqlite;

namespace A
{
    /// <summary>
    /// A connection to one of the program's own SQLite databases, through Mono's provider. FZ gives
    /// a command on it; the command's VZ runs it and gives a forward-only reader (TA).
    /// </summary>
    public class DK
    {
        readonly SqliteConnection connection;
        public DK(string connectionString) { connection = new SqliteConnection(connectionString); }
        public void Open() { connection.Open(); }
        public void Close() { connection.Close(); }
        public CK FZ() { return new CK(connection.CreateCommand()); }
    }

    public class CK
    {
        readonly DbCommand command;
        internal CK(DbCommand command) { this.command = command; }
        public string CommandText { get { return command.CommandText; } set { command.CommandText = value; } }
        public DbParameterCollection Parameters { get { return command.Parameters; } }
        public DbParameter CreateParameter() { return command.CreateParameter(); }
        public TA VZ() { return new TA(command.ExecuteReader()); }
    }

    public class TA
    {
        readonly DbDataReader reader;
        internal TA(DbDataReader reader) { this.reader = reader; }
        public bool Read() { return reader.Read(); }
        public object this[int column] { get { return reader[column]; } }
        public void Close() { reader.Close(); }
    }
}
