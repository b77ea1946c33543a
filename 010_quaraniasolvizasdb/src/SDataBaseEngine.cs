/*
 * Wraps one open Jet (Access) database connection and an in-memory DataSet cached from four of its
 * tables: RoleTable, UserTable, UserGroupTable and DeviceTable. The constructor opens the
 * connection first, and then initDataSet fills the cache through four data adapters. reloadTables,
 * reflashDataSet and the persis methods reuse those adapters to refill the cache or write changed
 * rows back. Configuration values, parameters and user-to-group links are read and written by
 * direct SQL commands on the same connection. The configuration and user-group commands take locks
 * that the constructor points at the connection object. Device state changes reach subscribers
 * through the OnStateChange event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using quarania.solviza.common;
using log4net;

namespace quarania.solviza.sdb
{
    /// <summary>
    /// Handler signature for OnStateChange: the device row that changed and whether it is now
    /// active.
    /// </summary>
    public delegate void obrs_Link1(CDataBasePropery.dranorixDeviceTableRow row, bool isActive);

    public class SDataBaseEngine : ItpdIntf
    {

        // 此对象对数据库连接由多线程共享
        OleDbConnection sv_Connection;
        /// <summary>
        /// Fills and updates RoleTable; created in initAuthTb.
        /// </summary>
        OleDbDataAdapter objAdapter1;
        /// <summary>
        /// Fills and updates UserTable; created in initAuthTb and the only adapter persisUsrTable
        /// writes through.
        /// </summary>
        OleDbDataAdapter objAdapter2;
        /// <summary>
        /// Fills and updates UserGroupTable; created in initTopdTb.
        /// </summary>
        OleDbDataAdapter groupAdapter;
        /// <summary>
        /// Fills and updates DeviceTable; created in initTopdTb.
        /// </summary>
        OleDbDataAdapter deviceAdapter;

        /// <summary>
        /// The in-memory cache of all four tables. getTreeData and getAuthDataSet hand out this
        /// same instance, so edits made by callers are what the persis methods write back.
        /// </summary>
        DataSet svDataModel;

        /// <summary>
        /// Points at the most recently constructed engine, because each constructor call overwrites
        /// it at its end.
        /// </summary>
        public static SDataBaseEngine me = null;

        /// <summary>
        /// The database file path is appended to this prefix in initConnection to form the full
        /// connection string.
        /// </summary>
        private static string thisConnectingString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER; Data Source=";
        /// <summary>
        /// Default file used by the one-argument constructor.
        /// </summary>
        public static string thisDatabaseFile = @"D:\WiseView_Server.mdb";
        /// <summary>
        /// Static, so every instance shares it; each constructor overwrites it before opening its
        /// connection.
        /// </summary>
        private static string mDatabaseFile = null;
        public static string _mDatabaseFile
        {
            set { mDatabaseFile = value; }
        }
        /// <summary>
        /// May stay null; each use checks for null before logging.
        /// </summary>
        private ILog prgRunLog = null;

        public ILog _prgRunLog
        {
            set { prgRunLog = value; }
        }

        /// <summary>
        /// Raises OnStateChange with the given row and flag, and does nothing when no handler is
        /// subscribed.
        /// </summary>
        public void Notify(CDataBasePropery.dranorixDeviceTableRow row,bool isActive)
        {
            if (_onChange != null)
            {
                _onChange(row,isActive);
            }
        }
        private event obrs_Link1 _onChange;

        public event obrs_Link1 OnStateChange
        {
            add { _onChange += value; }
            remove { _onChange -= value; }
        }
        
        /// <summary>
        /// 创建SDataBaseEngine对象
        /// </summary>
        public SDataBaseEngine(ILog prglog)
            : this(thisDatabaseFile, prglog)
        {

        }
        /// <summary>
        /// Both lock objects are replaced in the constructor by sv_Connection, so they lock the
        /// same object as initAuthTb and reflashAuthTb.
        /// </summary>
        private Object _ConfigurationLock = new Object();
        private Object _UserDevGrpInfoLock = new Object();

        /// <summary>
        /// The order matters: the connection must be open before the locks can point at it and
        /// before initDataSet fills the adapters through it.
        /// </summary>
        public SDataBaseEngine(string iDbFile, ILog prglog)
        {
            mDatabaseFile = iDbFile;
            initConnection();
            _ConfigurationLock = sv_Connection;
            _UserDevGrpInfoLock = sv_Connection;
            initDataSet();
            prgRunLog = prglog;

            me = this;
        }

        /// <summary>
        /// 初始数据库连接
        /// </summary>
        private void initConnection()
        {
            // A missing file fails construction before any connection is attempted.
            if (!File.Exists(mDatabaseFile))
            {
                throw new Exception("Can't find the Database File");
            }
            // The comparison is exact equality, so any other attribute set, such as ReadOnly or
            // Archive alone, causes all attributes to be reset to Normal.
            if (File.GetAttributes(mDatabaseFile) != FileAttributes.Normal)
            {
                File.SetAttributes(mDatabaseFile, FileAttributes.Normal);
            }
            sv_Connection =
                    new OleDbConnection(thisConnectingString + mDatabaseFile);
            // The connection stays open after this, and the other methods check its State before
            // issuing commands.
            sv_Connection.Open();
        }

        /// <summary>
        /// 获取用户GROUP树表的数据
        /// </summary>
        public List<CDataBasePropery.dranorixUserGroupTableRow> UserGroupTableGetAllRows()
        {
            List<CDataBasePropery.dranorixUserGroupTableRow> routRows = new List<CDataBasePropery.dranorixUserGroupTableRow>();
            CDataBasePropery.dranorixUserGroupTableRow tmpRow;
            // Reads the cached DataSet rather than the database, so rows added since the last fill
            // or reload are not seen. Columns are read by position, and a DBNull in any of them
            // makes the cast throw.
            foreach (DataRow thisRow in svDataModel.Tables["UserGroupTable"].Rows)
            {
                tmpRow = new CDataBasePropery.dranorixUserGroupTableRow((int)thisRow[0], (string)thisRow[1], (int)thisRow[2]);
                routRows.Add(tmpRow);
            }
            return routRows;
        }

        /// <summary>
        /// 判断DeviceTable里是否存在该地址的设备
        /// </summary>
        public bool isTheDeviceExsist(string address)
        {
            // Rows.Find searches by the table's primary key, so it needs DeviceTable to have one.
            // It looks only at the cached rows.
            DataRow thisRow = svDataModel.Tables["DeviceTable"].Rows.Find(address);
            if (thisRow != null)
                return true;
            return false;
        }

        public List<CDataBasePropery.dranorixDeviceTableRow> DeviceTableGetAllRows()
        {
            List<CDataBasePropery.dranorixDeviceTableRow> result = new List<CDataBasePropery.dranorixDeviceTableRow>();

            CDataBasePropery.dranorixDeviceTableRow tmp;
            foreach (DataRow thisRow in svDataModel.Tables["DeviceTable"].Rows)
            {
                // Columns 0 to 6 are read by position, in the order address, net type, group id,
                // head address, name, read community and write community.
                tmp = new CDataBasePropery.dranorixDeviceTableRow((string)thisRow[0], (NetTypes)thisRow[1]);
                tmp.UserGroupID = (int)thisRow[2];
                tmp.HeadAddress = (string)thisRow[3];
                tmp.Name = (string)thisRow[4];
                tmp.ROCommunity = (string)thisRow[5];
                tmp.RWCommunity = (string)thisRow[6];
                // Marked registered because every row comes from the stored device table.
                tmp.IsRegister = true;
                result.Add(tmp);
            }
            return result;
        }

        public List<CDataBasePropery.dranorixParmsTableRow> ParmsTableGetAllRows()
        {
            List<CDataBasePropery.dranorixParmsTableRow> result = new List<CDataBasePropery.dranorixParmsTableRow>();
            // Returns null both when the connection is not open and when the query fails. An empty
            // table gives an empty list instead.
            if ((sv_Connection.State & ConnectionState.Open) == ConnectionState.Open)
            {
                IDataReader reader = null;
                try
                {
                    using (IDbCommand sqlCommand = sv_Connection.CreateCommand())
                    {
                        // Queries the database directly, not the cache, and takes no lock.
                        sqlCommand.CommandText = "SELECT * FROM ParmsTable";
                        reader = sqlCommand.ExecuteReader();
                        while (reader.Read())
                        {
                            CDataBasePropery.dranorixParmsTableRow retRow = new CDataBasePropery.dranorixParmsTableRow
                                 ((string)reader[0], (string)reader[1], (string)reader[2], (bool)reader[3], (float)reader[4], (string)reader[5], (string)reader[6]);
                            result.Add(retRow);
                        }
                        return result;
                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.Source);
                }
                finally
                {
                    // The finally block runs even after the return inside using, so the reader is
                    // closed on success too.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// OLE DB binds ? markers by position, so parameters must be added in the same order as the
        /// markers appear in the SQL. A null value is stored as an empty string.
        /// </summary>
        private static void AddParameter(IDbCommand command, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        public bool ConfigSetValue(string key, string value)
        {
            if ((sv_Connection.State & ConnectionState.Open) == ConnectionState.Open)
            {
                lock (_ConfigurationLock)
                {
                    try
                    {
                        using (IDbCommand sqlCommand = sv_Connection.CreateCommand())
                        {
                            // Delete then insert acts as an upsert, so a key ends up with at most
                            // one row. The two statements are not in a transaction, so a failed
                            // insert leaves the key deleted.
                            sqlCommand.CommandText = "DELETE FROM CONFIGURATION WHERE CONFIGKEY = ?";
                            AddParameter(sqlCommand, key);
                            sqlCommand.ExecuteNonQuery();
                            // The command object is reused, so the key parameter from the delete
                            // must be cleared. Otherwise the insert would carry three parameters
                            // for two markers.
                            sqlCommand.Parameters.Clear();
                            sqlCommand.CommandText = "INSERT INTO CONFIGURATION VALUES (?, ?)";
                            AddParameter(sqlCommand, key);
                            AddParameter(sqlCommand, value);
                            // Returns true when the insert added a row. The result is false when
                            // the connection is closed or an exception occurs, and in that case
                            // the stack trace goes to the console.
                            return sqlCommand.ExecuteNonQuery() > 0;
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Write(e.StackTrace);
                    }
                }
            }
            return false;
        }

        public string ConfigGetValue(string key)
        {
            if ((sv_Connection.State & ConnectionState.Open) == ConnectionState.Open)
            {
                IDataReader reader = null;
                lock (_ConfigurationLock)
                {
                    try
                    {
                        using (IDbCommand sqlCommand = sv_Connection.CreateCommand())
                        {
                            // Because AddParameter stores a null value as "", a key saved with
                            // null reads back as "", while a missing key returns null.
                            sqlCommand.CommandText = "SELECT * FROM CONFIGURATION WHERE CONFIGKEY=?";
                            AddParameter(sqlCommand, key);
                            reader = sqlCommand.ExecuteReader(CommandBehavior.SingleRow);
                            if (reader.Read())
                            {
                                // Column 1 holds the value, and column 0 holds the key.
                                return (string)reader[1];
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Write(e.StackTrace);
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }
                }
            }
            return null;
        }

        public bool GetUserDevGrpInfo(CDataBasePropery.dranorixUserDevGrpInfo iorInfo)
        {
            if ((sv_Connection.State & ConnectionState.Open) == ConnectionState.Open)
            {
                lock (_UserDevGrpInfoLock)
                {
                    IDataReader reader = null;
                    try
                    {
                        using (IDbCommand sqlCommand = sv_Connection.CreateCommand())
                        {
                            // UID is an integer, so it is concatenated directly into the SQL.
                            sqlCommand.CommandText = "SELECT * FROM LU_USER_DEVGRP WHERE UID = " + iorInfo.UID;
                            reader = sqlCommand.ExecuteReader();
                            // The list is replaced before reading. If the user has no rows, the
                            // method returns true with an empty list, and if an error occurs it
                            // returns false with a null list.
                            iorInfo.GRPIDList = new List<int>();
                            while (reader.Read())
                            {
                                // Column 1 is the group id. For example, the rows (5, 2) and (5,
                                // 7) for UID 5 give the list [2, 7].
                                iorInfo.GRPIDList.Add((int)reader[1]);
                            }
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        iorInfo.GRPIDList = null;
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Close();
                        }
                    }
                }
            }
            return false;
        }

        public bool SetUserDevGrpInfo(CDataBasePropery.dranorixUserDevGrpInfo iorInfo)
        {
            if ((sv_Connection.State & ConnectionState.Open) == ConnectionState.Open)
            {
                lock (_UserDevGrpInfoLock)
                {
                    try
                    {
                        using (IDbCommand sqlCommand = sv_Connection.CreateCommand())
                        {
                            // All of the user's existing links are removed first, so the table
                            // ends up holding exactly GRPIDList for this UID. An empty list
                            // removes them all and still returns true.
                            sqlCommand.CommandText = "DELETE FROM LU_USER_DEVGRP WHERE UID = " + iorInfo.UID;
                            sqlCommand.ExecuteNonQuery();
                            foreach (int aGrpID in iorInfo.GRPIDList)
                            {
                                sqlCommand.CommandText = "INSERT INTO LU_USER_DEVGRP VALUES (" +
                                                         iorInfo.UID.ToString() + ", " + aGrpID.ToString() + ")";
                                // Stops at the first insert that does not affect exactly one row.
                                // Links inserted before that point remain, because there is no
                                // transaction.
                                if (sqlCommand.ExecuteNonQuery() != 1)
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The command builders generate the insert, update and delete commands from each adapter's
        /// SelectCommand. They must exist before Update runs, even though the variables are not
        /// used afterwards.
        /// </summary>
        public void persisTopd()
        {
            OleDbCommandBuilder builder1 = new OleDbCommandBuilder(groupAdapter);
            OleDbCommandBuilder builder2 = new OleDbCommandBuilder(deviceAdapter);
            try
            {
                // Only rows changed in the cache since the last fill are written. Any exception is
                // discarded, so callers cannot tell whether the write succeeded.
                groupAdapter.Update(svDataModel, "UserGroupTable");
                deviceAdapter.Update(svDataModel, "DeviceTable");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Relies on the adapters that initDataSet creates. Clear empties the rows of every table,
        /// so users and roles are refilled with the groups and devices.
        /// </summary>
        public DataSet reloadTables()
        {
            svDataModel.Clear();
            groupAdapter.Fill(svDataModel);
            deviceAdapter.Fill(svDataModel);
            // RoleTable is filled before UserTable, so each user's Fgid finds its role's gn
            // already loaded under the relation from CreateRacRelation.
            objAdapter1.Fill(svDataModel);
            objAdapter2.Fill(svDataModel);
            return svDataModel;
        }

        /// <summary>
        /// 获取树数据集
        /// </summary>
        /// <returns>返回树数据集</returns>
        public DataSet getTreeData()
        {
            return svDataModel;
        }

        /// <summary>
        /// 初始化数据集
        /// </summary>
        public void initDataSet()
        {
            // The auth tables are loaded first, and their relation is created there. The topology
            // tables follow.
            svDataModel = new DataSet();
            try
            {
                initAuthTb(svDataModel);
                initTopdTb(svDataModel);
            }
            catch (Exception)
            {
                // On failure the cache is left null and the exception propagates, which fails the
                // constructor.
                svDataModel = null;
                throw;
            }
        }

        /// <summary>
        /// Clearing the DataSet empties all four tables, but only RoleTable and UserTable are
        /// refilled. UserGroupTable and DeviceTable stay empty until reloadTables runs.
        /// </summary>
        public void reflashDataSet()
        {
            reflashAuthTb(svDataModel);
        }
        /// <summary>
        /// 初始化用户与授权树数据表
        /// </summary>
        private void initAuthTb(DataSet dataSet)
        {
            objAdapter1 = new OleDbDataAdapter();
            objAdapter2 = new OleDbDataAdapter();
            // Fill names its result "Table", and this mapping redirects those rows into the named
            // table, whose columns Fill creates on first load.
            objAdapter1.TableMappings.Add("Table", "RoleTable");
            objAdapter2.TableMappings.Add("Table", "UserTable");
            dataSet.Tables.Add("RoleTable");
            dataSet.Tables.Add("UserTable");
            OleDbCommand objCommand;
            // This is the same object that the configuration and user-group lock fields refer to.
            lock (sv_Connection)
            {
                try
                {
                    objCommand = new OleDbCommand("SELECT RoleTable.*" + "FROM RoleTable;", sv_Connection);
                    objAdapter1.SelectCommand = objCommand;
                    objAdapter1.Fill(dataSet);
                    objCommand = new OleDbCommand("SELECT UserTable.*" + "FROM UserTable;", sv_Connection);
                    objAdapter2.SelectCommand = objCommand;
                    objAdapter2.Fill(dataSet);
                    // The relation can only be built after both tables are filled, because it
                    // needs their columns. Any failure here, such as mismatched column types, is
                    // reported as the generic initialization exception.
                    CreateRacRelation();
                }
                catch (Exception)
                {
                    if (prgRunLog != null)
                    {
                        prgRunLog.Info("Failed to initialize user account data!");
                    }
                    // The original exception is replaced by a new one, so its details are not
                    // carried forward.
                    throw new Exception("Failed to initialize user account data!");
                }
            }
        }

        private void reflashAuthTb(DataSet dataSet)
        {
            dataSet.Clear();
            lock (sv_Connection)
            {
                // Rebuilding the commands gives the same queries as initAuthTb, and the existing
                // table mappings are kept.
                OleDbCommand objCommand = new OleDbCommand("SELECT RoleTable.*" + "FROM RoleTable;", sv_Connection);
                objAdapter1.SelectCommand = objCommand;
                objAdapter1.Fill(dataSet);
                objCommand = new OleDbCommand("SELECT UserTable.*" + "FROM UserTable;", sv_Connection);
                objAdapter2.SelectCommand = objCommand;
                objAdapter2.Fill(dataSet);
            }
        }

        /// <summary>
        /// 初始化树数据集
        /// </summary>
        private void initTopdTb(DataSet dataSet)
        {
            groupAdapter = new OleDbDataAdapter();
            deviceAdapter = new OleDbDataAdapter();
            // Uses the same mapping pattern as initAuthTb. This method takes no lock, and it runs
            // only from initDataSet.
            groupAdapter.TableMappings.Add("Table", "UserGroupTable");
            deviceAdapter.TableMappings.Add("Table", "DeviceTable");
            dataSet.Tables.Add("UserGroupTable");
            dataSet.Tables.Add("DeviceTable");
            OleDbCommand objCommand = new OleDbCommand("SELECT UserGroupTable.*" + "FROM UserGroupTable;", sv_Connection);
            groupAdapter.SelectCommand = objCommand;
            groupAdapter.Fill(dataSet);
            objCommand = new OleDbCommand("SELECT DeviceTable.*" + "FROM DeviceTable;", sv_Connection);
            deviceAdapter.SelectCommand = objCommand;
            deviceAdapter.Fill(dataSet);
        }

        /// <summary>
        /// 返回用户账户授权树数据集
        /// </summary>
        /// <returns>用户账户授权树数据集</returns>
        public DataSet getAuthDataSet()
        {
            return svDataModel;
        }
        /// <summary>
        /// 建立用户账户授权组名树的角色关系
        /// </summary>
        private void CreateRacRelation()
        {
            // Despite the variable names, RoleTable.gn is passed as the parent key and
            // UserTable.Fgid as the child key. The relation therefore makes gn unique in RoleTable
            // and requires each Fgid to match an existing gn.
            DataColumn parentColumn = svDataModel.Tables["UserTable"].Columns["Fgid"];
            DataColumn childColumn = svDataModel.Tables["RoleTable"].Columns["gn"];
            DataRelation relation = new DataRelation("CustomersOrders", childColumn, parentColumn);
            svDataModel.Relations.Add(relation);

            DataRow customerRow = svDataModel.Tables["UserTable"].NewRow();
        }
        /// <summary>
        /// 自定义的更新函数
        /// </summary>
        public bool persisUsrTable()
        {
            OleDbCommandBuilder builder1 = new OleDbCommandBuilder(objAdapter1);
            OleDbCommandBuilder builder2 = new OleDbCommandBuilder(objAdapter2);
            try
            {
                // Only UserTable changes are written back. Edits to RoleTable in the cache are not
                // sent to the database by this method.
                objAdapter2.Update(svDataModel, "UserTable");
                return true;
            }
            catch (Exception e)
            {
                if (prgRunLog != null)
                {
                    // The full exception text is logged when a logger is set. Either way the
                    // method returns false.
                    prgRunLog.Info(e.ToString());
                }
                return false;
            }
        }
    }
}
