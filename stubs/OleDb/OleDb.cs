// STAND-IN: System.Data.OleDb for the accounting system's SQL Server database.
// Mono does not implement OLE DB, so these classes (compiled into the program, where they win over
// Mono's) run the program's SQL on a SQLite file through Mono.Data.Sqlite. The connection string is
// the one BELNOLIO.Adk.AdkUtils builds: "Data Source" is the folder that stands in for the server,
// "Initial Catalog" names the database file <Data Source>/<Initial Catalog>.sqlite, and "User ID" /
// "Password" are checked against the database's sqllogin table (Integrated Security is accepted).
// '?' placeholders are bound by position, as OLE DB does.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private SqliteConnection inner;
        private string connectionString;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString { get => connectionString; set => connectionString = value; }
        public override string Database => Part("Initial Catalog");
        public override string DataSource => Part("Data Source");
        /// <summary>
        /// This gives the SQLite library version, not the database server version that a real OLE
        /// DB connection reports.
        /// </summary>
        public override string ServerVersion => "SQLite " + SqliteConnection.SQLiteVersion;
        public override ConnectionState State => inner?.State ?? ConnectionState.Closed;
        internal SqliteConnection Inner => inner;

        private string Part(string key)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            return b.TryGetValue(key, out var v) ? v.ToString() : null;
        }

        public override void Open()
        {
            // Unlike System.Data.OleDb, which throws InvalidOperationException when Open is called
            // on a connection that is already open, this stub just returns.
            if (State == ConnectionState.Open) return;
            var folder = DataSource;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                throw new OleDbException("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server does not exist or access denied: " + folder);
            var file = Path.Combine(folder, Database + ".sqlite");
            if (!File.Exists(file))
                throw new OleDbException("Cannot open database \"" + Database + "\" requested by the login. The login failed.");
            inner = new SqliteConnection("Data Source=" + file + ";Version=3;");
            inner.Open();
            var user = Part("User ID");
            if (!string.IsNullOrEmpty(user))
            {
                using (var cmd = new SqliteCommand("select password from sqllogin where name = @n", inner))
                {
                    cmd.Parameters.AddWithValue("@n", user);
                    var pw = cmd.ExecuteScalar() as string;
                    if (pw == null || pw != (Part("Password") ?? ""))
                    {
                        Close();
                        throw new OleDbException("Login failed for user '" + user + "'.");
                    }
                }
            }
        }

        public override void Close()
        {
            inner?.Dispose();
            inner = null;
        }

        /// <summary>
        /// The real class switches an open connection to another database; here any call throws
        /// NotSupportedException.
        /// </summary>
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    public class OleDbException : DbException
    {
        public OleDbException(string message) : base(message) { }
    }

    public class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();
        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public OleDbParameter AddWithValue(string name, object value) { var p = new OleDbParameter(name, value); items.Add(p); return p; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((Collections.ICollection)items).CopyTo(array, index);
        public override Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(x => x.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = value;
    }

    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; DbConnection = connection; }

        public override string CommandText { get; set; }
        /// <summary>
        /// This value is stored but never passed to SQLite, so no timeout applies; the real command
        /// defaults to 30 seconds and enforces it.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// The command type is stored but ignored, and CommandText always runs as SQL text, whereas
        /// the real command can also run a stored procedure or a table by name.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public new OleDbParameterCollection Parameters => parameters;

        /// <summary>
        /// The SQLite command with each '?' outside quotes turned into a named parameter, bound in order.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            var sql = new StringBuilder();
            char quote = '\0';
            int n = 0;
            foreach (var c in CommandText ?? "")
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; sql.Append(c); }
                else if (c == '\'' || c == '"') { quote = c; sql.Append(c); }
                else if (c == '?') sql.Append("@p" + n++);
                else sql.Append(c);
            }
            if (n != parameters.Count)
                throw new OleDbException($"The query has {n} placeholders but {parameters.Count} parameters were given.");
            var cmd = new SqliteCommand(sql.ToString(), ((OleDbConnection)DbConnection).Inner);
            for (int i = 0; i < n; i++)
            {
                var v = ((DbParameter)parameters[i]).Value;
                cmd.Parameters.AddWithValue("@p" + i, v is bool b ? (b ? 1 : 0) : (v ?? DBNull.Value));
            }
            return cmd;
        }

        /// <summary>
        /// Cancel does nothing here; the real command tries to stop an execution in progress.
        /// </summary>
        public override void Cancel() { }
        public override int ExecuteNonQuery() { using (var c = ToSqlite()) return c.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (var c = ToSqlite()) return c.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ToSqlite().ExecuteReader(behavior);
        /// <summary>
        /// Prepare does nothing here, unlike the real command, which prepares the statement at the
        /// data source.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand select;
        public OleDbDataAdapter(OleDbCommand selectCommand) { select = selectCommand; }

        public int Fill(DataTable table)
        {
            using (var cmd = select.ToSqlite())
            using (var reader = cmd.ExecuteReader())
            {
                table.Load(reader);
                // This returns the table's total row count, including rows it held before the
                // call, while the real adapter returns only the number of rows added or refreshed.
                return table.Rows.Count;
            }
        }

        public void Dispose() { }
    }
}
