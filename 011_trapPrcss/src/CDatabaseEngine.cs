/*
 * Reads every row of ParmsTable through the Jet OLE DB provider, turns each into a ParmsBean and
 * both returns the list and keeps it in ParmsTableAllRows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using quarania.solviza.common;

namespace WiseviewDatabase
{
    /// <summary>
    /// The parameter table (ParmsTable) of an Access database such as BaseDB.mdb: label, display
    /// text, OID, formatted, coefficient, format and unit, read by position.
    /// </summary>
    public class CDatabaseEngine
    {
        private readonly string dbPath;
        public List<CDataBasePropery.ParmsBean> ParmsTableAllRows;

        public CDatabaseEngine(string dbPath)
        {
            this.dbPath = dbPath;
        }

        public List<CDataBasePropery.ParmsBean> ParmsTableGetAllRows()
        {
            List<CDataBasePropery.ParmsBean> result = new List<CDataBasePropery.ParmsBean>();
            // The connection, command and reader are disposed by their using blocks even when a
            // row fails to convert.
            using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.dbPath))
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM ParmsTable";
                    using (IDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                        {
                            // Columns are taken by position (0, 2, 3, 4, 5, 6 here, then 1 for the
                            // display text), so the table's column order must match.
                            CDataBasePropery.ParmsBean pb = new CDataBasePropery.ParmsBean((string)reader[0], (string)reader[2],
                                Convert.ToBoolean(reader[3]), Convert.ToSingle(reader[4]), (string)reader[5], (string)reader[6]);
                            pb.setPText((string)reader[1]);
                            result.Add(pb);
                        }
                }
            }
            // Set only after every row is read, so a failed read leaves the earlier list in place.
            this.ParmsTableAllRows = result;
            return result;
        }
    }
}
