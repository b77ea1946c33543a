// STAND-IN for System.Data.OleDb (the Jet 4.0 provider behind the code's Access .mdb files).
// Mono has no working OleDb (every call throws), so this source is compiled into the library,
// where its types win over System.Data's (warning CS0436), and hands every call on to SQLite
// through Mono.Data.Sqlite. An .mdb file here is an SQLite file under the same name:
// - "Data Source=" of the Jet connection string is the file; '\' becomes '/'; the provider and
//   the database password are ignored.
// - A missing .mdb is made from "<name>.sql" in the same folder; and when the library loads,
//   every *.sql in the application folder and its db\ and tempMdb\ folders gets its .mdb made if
//   missing, because the code checks File.Exists/GetAttributes before it opens a connection.
// - Jet reads no 64-bit integers: Int64 columns (INTEGER keys, COUNT, @@IDENTITY) read as Int32.
// - Jet SQL: `?` parameters, [brackets] and "T.*FROM T" work in SQLite as they are; the stand-in
//   turns @@IDENTITY into last_insert_rowid() and #date# literals into 'yyyy-MM-dd HH:mm:ss'.
// - OleDbCommandBuilder writes INSERT (every column, the key too), and UPDATE/DELETE by the
//   table's primary key (not Jet's compare-all-columns WHERE); a key the row lacks is read back.
// Only the types the code uses are here: there is no OleDbParameter, OleDbDataReader or
// OleDbException (parameters come from IDbCommand.CreateParameter()). Needs a HintPath reference
// to /usr/lib/mono/4.5/Mono.Data.Sqlite.dll (mono-complete).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public override string DataSource => FileOf(ConnectionString);
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        public override void Open()
        {
            string file = FileOf(ConnectionString);
            if (!File.Exists(file)) CreateFromSql(file);
            Inner.ConnectionString = "Data Source=" + file;
            Inner.Open();
        }

        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => Inner.BeginTransaction(level);
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }

        /// <summary>The file named by "Data Source=" in a Jet connection string, with '/' for '\'.</summary>
        internal static string FileOf(string connectionString)
        {
            Match m = Regex.Match(connectionString ?? string.Empty, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            return m.Groups[1].Value.Trim().Replace('\\', '/');
        }

        /// <summary>Makes the SQLite file from the "&lt;name&gt;.sql" beside it, as Jet would fail on a missing file.</summary>
        internal static void CreateFromSql(string file)
        {
            string sql = Path.ChangeExtension(file, ".sql");
            if (!File.Exists(sql)) throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            try
            {
                using (var c = new SqliteConnection("Data Source=" + file))
                {
                    c.Open();
                    using (SqliteTransaction t = c.BeginTransaction())
                    using (var cmd = new SqliteCommand(File.ReadAllText(sql), c, t)) { cmd.ExecuteNonQuery(); t.Commit(); }
                }
            }
            catch { File.Delete(file); throw; }
        }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        // None: DbDataAdapter.Update then counts rows with ExecuteNonQuery.
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;
        protected override DbConnection DbConnection { get => connection; set => connection = (OleDbConnection)value; }
        // Positional like OleDb: the parameters bind to the `?` marks in order.
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        public override void Cancel() { }
        public override void Prepare() { }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }

        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();

        public override object ExecuteScalar()
        {
            DataTable t = Load(CommandBehavior.Default);
            return t.Rows.Count > 0 && t.Columns.Count > 0 ? t.Rows[0][0] : null;
        }

        // The rows are read at once into a table, whose reader then serves the caller.
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Load(behavior).CreateDataReader();

        private SqliteCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.CommandText = Translate(CommandText);
            return inner;
        }

        private DataTable Load(CommandBehavior behavior)
        {
            var table = new DataTable();
            using (SqliteDataReader r = Ready().ExecuteReader(behavior & ~CommandBehavior.CloseConnection))
            {
                for (int i = 0; i < r.FieldCount; i++)
                {
                    Type type = r.GetFieldType(i);
                    if (type == typeof(long) && r.GetDataTypeName(i).IndexOf("BIGINT", StringComparison.OrdinalIgnoreCase) < 0) type = typeof(int);
                    string name = r.GetName(i);
                    table.Columns.Add(table.Columns.Contains(name) ? name + i : name, type);
                }
                var values = new object[r.FieldCount];
                while (r.Read())
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        object v = r.GetValue(i);
                        values[i] = v is DBNull ? v : Convert.ChangeType(v, table.Columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                    table.Rows.Add(values);
                }
            }
            table.AcceptChanges();
            return table;
        }

        private static readonly Regex JetDate = new Regex(@"#(\d{1,4}[-/]\d{1,2}[-/]\d{1,4}(?:\s+\d{1,2}:\d{2}(?::\d{2})?)?)#");

        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql ?? string.Empty, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return JetDate.Replace(sql, m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss") + "'");
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        /// <summary>The table's INTEGER key, set by OleDbCommandBuilder: read back after an INSERT that left it empty.</summary>
        internal string Identity;

        protected override void OnRowUpdated(RowUpdatedEventArgs e)
        {
            if (Identity != null && e.StatementType == StatementType.Insert && e.Errors == null
                && e.Row.Table.Columns.Contains(Identity) && e.Row[Identity] is DBNull)
                e.Row[Identity] = new OleDbCommand("SELECT @@IDENTITY", (OleDbConnection)e.Command.Connection).ExecuteScalar();
            base.OnRowUpdated(e);
        }
    }

    /// <summary>Gives the adapter INSERT, UPDATE and DELETE commands for the one table of its SELECT.</summary>
    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            var select = (OleDbCommand)adapter.SelectCommand;
            var conn = (OleDbConnection)select.Connection;
            string table = Regex.Match(select.CommandText, @"\bFROM\s+\[?(\w+)\]?", RegexOptions.IgnoreCase).Groups[1].Value;
            var cols = new List<string>();
            var keys = new List<string>();
            string identity = null;
            bool wasOpen = conn.State == ConnectionState.Open;
            if (!wasOpen) conn.Open();
            try
            {
                using (var info = new SqliteCommand("PRAGMA table_info([" + table + "])", conn.Inner))
                using (SqliteDataReader r = info.ExecuteReader())
                    while (r.Read())
                    {
                        cols.Add(r.GetString(1));
                        if (Convert.ToInt32(r.GetValue(5)) == 0) continue;
                        keys.Add(r.GetString(1));
                        if (string.Equals(r.GetString(2), "INTEGER", StringComparison.OrdinalIgnoreCase)) identity = r.GetString(1);
                    }
            }
            finally { if (!wasOpen) conn.Close(); }

            string where = " WHERE [" + string.Join("] = ? AND [", keys) + "] = ?";
            adapter.Identity = keys.Count == 1 ? identity : null;
            adapter.InsertCommand = Make(conn, "INSERT INTO [" + table + "] ([" + string.Join("], [", cols) + "]) VALUES ("
                + string.Join(", ", cols.ConvertAll(c => "?")) + ")", cols, null);
            if (keys.Count == 0) return; // like Jet: no key, no UPDATE or DELETE
            adapter.UpdateCommand = Make(conn, "UPDATE [" + table + "] SET [" + string.Join("] = ?, [", cols) + "] = ?" + where, cols, keys);
            adapter.DeleteCommand = Make(conn, "DELETE FROM [" + table + "]" + where, new List<string>(), keys);
        }

        private static OleDbCommand Make(OleDbConnection conn, string sql, List<string> current, List<string> original)
        {
            var cmd = new OleDbCommand(sql, conn);
            foreach (string c in current) Add(cmd, c, DataRowVersion.Current);
            if (original != null) foreach (string c in original) Add(cmd, c, DataRowVersion.Original);
            return cmd;
        }

        private static void Add(OleDbCommand cmd, string column, DataRowVersion version)
        {
            DbParameter p = cmd.CreateParameter();
            p.SourceColumn = column;
            p.SourceVersion = version;
            cmd.Parameters.Add(p);
        }
    }

    /// <summary>On library load: makes each missing .mdb from its .sql in the application folder, db\ and tempMdb\.</summary>
    internal static class OleDbSchemaFiles
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void CreateMissing()
        {
            try
            {
                string app = Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? typeof(OleDbSchemaFiles).Assembly).Location);
                foreach (string dir in new[] { app, Path.Combine(app, "db"), Path.Combine(app, "tempMdb") })
                    if (Directory.Exists(dir))
                        foreach (string sql in Directory.GetFiles(dir, "*.sql"))
                            if (!File.Exists(Path.ChangeExtension(sql, ".mdb"))) OleDbConnection.CreateFromSql(Path.ChangeExtension(sql, ".mdb"));
            }
            catch (Exception e) { Console.Error.WriteLine("OleDb stand-in: " + e.Message); }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 lacks this attribute; the C# compiler only needs its name to emit a module initializer.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
