// STAND-IN for JRO (Microsoft Jet and Replication Objects, a COM library), which the code uses to
// compact its Access log file. The .mdb files here are SQLite files (see stubs/oledb/OleDb.cs), so
// compacting is SQLite's VACUUM INTO: a compacted copy of the source written as the destination.
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngineClass
    {
        /// <summary>Both arguments are Jet connection strings; their "Data Source=" files are used.</summary>
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            string source = OleDbConnection.FileOf(SourceConnection), dest = OleDbConnection.FileOf(DestConnection);
            if (!File.Exists(source)) throw new FileNotFoundException("Could not find file '" + source + "'.", source);
            if (File.Exists(dest)) throw new IOException("Database already exists: " + dest);
            using (var c = new SqliteConnection("Data Source=" + source))
            {
                c.Open();
                using (var vacuum = new SqliteCommand("VACUUM INTO ?", c))
                {
                    vacuum.Parameters.Add(new SqliteParameter { Value = dest });
                    vacuum.ExecuteNonQuery();
                }
            }
        }
    }
}
