/*
 * Persists device groups, devices, users, user-to-group links and topology elements in a MySQL
 * database through one shared connection, `conn`, which `offNewCoon` opens and every query method
 * reuses. Each table gets insert, delete, update and read-all methods that build SQL text, bind
 * the string fields as parameters and map result columns to row objects by position. Group and
 * device inserts first load the whole table to make the name unique, and updates reject a name
 * held by another row. Most writers report success as a bool and log or swallow exceptions, while
 * the plain read-all methods let exceptions reach the caller. `offNewCoon` must succeed before any
 * other call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using quarania.solviza.common;
using log4net;
using WiseviewDatabase;
using MySql.Data.MySqlClient;


namespace WiseviewDatabase
{
    /// <summary>
    /// Each method runs its commands on the public `conn` field, so all callers share one
    /// connection and one open data reader at a time.
    /// </summary>
    public class CDatabaseEngineMYSQL : IDisposable, ICDatabaseEngine
    {
        /// <summary>
        /// Shared by the methods that log warnings on failure; several other methods drop the
        /// exception without logging.
        /// </summary>
        private ILog logger = log4net.LogManager.GetLogger(typeof(CDatabaseEngineMYSQL));
        /// <summary>
        /// Set by `offNewCoon` and closed by `Dispose`; every query assumes it is open.
        /// </summary>
        public MySqlConnection conn;
        /// <summary>
        /// Makes a second `Dispose` call do nothing, so the connection is closed at most once from
        /// here.
        /// </summary>
        private bool IsDisposed = false;
        /// <summary>
        /// Holds the most recently constructed instance, because the constructor overwrites it each
        /// time.
        /// </summary>
        public static CDatabaseEngineMYSQL me { get; set; }
        public CDatabaseEngineMYSQL()
        {
            me = this;
        }
        /// <summary>
        /// Closes the connection but does not null it, so a later `offNewCoon` can still replace
        /// it.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            if (conn != null)
                conn.Close();
        }

        readonly object _UserGroupTableLock = new object();
        readonly object _ConfigurationLock = new object();
        //Group
        public int UserGroupTableInsertRow(CDataBasePropery.UserGroupTableRow row)
        {
            // The suffix counter starts at 1, so the first renamed copy gets "(1)".
            int i = 1;
            string tstr = row.UserGroupName;
            Hashtable sResult;
            try
            {
                // The full table is loaded only to check names; a read failure returns -1 before
                // anything is written.
                sResult = UserGroupTableGetAllRows();
            }
            catch (Exception e)
            {
                logger.Warn(e);
                return -1;
            }
            // Builds each candidate from the original name rather than the last candidate. For
            // example, if "Lab" and "Lab(1)" exist, it tries "Lab", then "Lab(1)", then settles on
            // "Lab(2)".
            while (this.isDevGroupExsit(tstr, sResult) != -1)
            {
                tstr = row.UserGroupName + "(" + (i).ToString() + ")";
                i++;
            }
            // Writes the unique name back into the caller's row, so the caller sees the name that
            // was actually stored.
            row.UserGroupName = tstr;
            // Only the name is bound as a parameter; the parent ID and port counts are written
            // into the SQL text as numbers.
            string strcmd = "INSERT INTO UserGroupTable(UserGroupName,ParentGroupID,inportnum,outportnum) VALUES(@UserGroupName," + row.ParentGroupID.ToString()+","+row.inportnum+","+row.outportnum+')';
            // Batches the insert with a SELECT so that one round trip both writes the row and
            // returns the generated key.
            strcmd+=";select @@IDENTITY";
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            myDataReader.Parameters.AddWithValue("@UserGroupName", row.UserGroupName ?? string.Empty);
            try
            {
                // `ExecuteScalar` returns the first column of the first result set. The INSERT
                // produces no result set, so the value comes from the SELECT and is parsed as the
                // new group ID.
                int nres = int.Parse(myDataReader.ExecuteScalar().ToString());
                // Stores the generated key on the caller's row as well as returning it. -1 signals
                // either a load failure or an insert failure.
                row.UserGroupID = nres;
                return row.UserGroupID;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return -1;
        }

        public bool UserGroupTableDeleteRow(int thisID)
        {
            // Deletes by primary key alone; an ID with no row gives 0 affected rows, which is
            // logged and returned as false.
            string strcmd = "DELETE FROM UserGroupTable WHERE UserGroupID=" + thisID.ToString();
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            try
            {
                if (myDataReader.ExecuteNonQuery() > 0)
                    return true;
                else
                    logger.Warn(" The number of rows affected is 0");
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }

        public bool UserGroupTableUpdateRow(CDataBasePropery.UserGroupTableRow row)
        {
            Hashtable sResult;
            try
            {
                // The rows are reloaded on each call so that the name check reflects the database
                // at this moment.
                sResult = UserGroupTableGetAllRows();
            }
            catch (Exception e)
            {
                logger.Warn(e);
                return false;
            }
            // The name is rejected only when it belongs to a different group ID. Keeping a group's
            // own name passes, because the lookup returns that same ID.
            if (this.isDevGroupExsit(row.UserGroupName, sResult) != -1 && this.isDevGroupExsit(row.UserGroupName, sResult) != row.UserGroupID)
            {
                logger.Info("assigned group  name  is exsit");
                return false;
            }
            // The coordinates and the transmit flag are updated here, but the port counts are not,
            // and the insert is the only method that writes those.
            string strcmd = "UPDATE UserGroupTable SET UserGroupName=@UserGroupName,ParentGroupID=" + row.ParentGroupID.ToString()
                + ",Txa=" + row.x1.ToString() + ",Txb=" + row.x2.ToString() + ",Txc=" + row.y1.ToString() + ",Txd=" + row.y2.ToString() + ",isTx=" + (row.isTx ? "1" : "0") + " WHERE UserGroupID=" + row.UserGroupID.ToString();
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            myDataReader.Parameters.AddWithValue("@UserGroupName", row.UserGroupName ?? string.Empty);
            try
            {
                // False covers both a missing `UserGroupID`, seen as 0 rows affected, and any
                // command exception.
                if (myDataReader.ExecuteNonQuery() > 0)
                    return true;
                else
                    logger.Warn(" The number of rows affected is 0");
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }

        public Hashtable UserGroupTableGetAllRows()
        {
            Hashtable sResult = new Hashtable();

            using (var myCommand = conn.CreateCommand())
            {
                // Columns are read by position, so the table's column order is part of the
                // contract: ID, name, parent, four coordinates, transmit flag, in-port count,
                // out-port count.
                myCommand.CommandText = "SELECT * FROM UserGroupTable";
                using (var myDataReader = myCommand.ExecuteReader())
                {
                    while (myDataReader.Read())
                    {
                        CDataBasePropery.UserGroupTableRow r
                            = new CDataBasePropery.UserGroupTableRow((int)myDataReader[0], (string)myDataReader[1], (int)myDataReader[2]);
                        int index = 3;
                        r.x1 = (float)myDataReader[index++];
                        r.x2 = (float)myDataReader[index++];
                        r.y1 = (float)myDataReader[index++];
                        r.y2 = (float)myDataReader[index++];
                        int ntx = (int)myDataReader[index++];
                        if (ntx > 0) r.isTx = true; else r.isTx = false;
                        r.inportnum = (int)myDataReader[index++];
                        r.outportnum = (int)myDataReader[index++];
                        // The result is keyed by `UserGroupID`; a repeated key would make
                        // `Hashtable.Add` throw.
                        sResult.Add(r.UserGroupID, r);
                    }
                }
            }
            return sResult;
        }

        /// <summary>
        /// Returns the ID of a row whose name matches exactly, using case-sensitive ordinal
        /// `Equals`, or -1 when none matches. Hashtable enumeration order decides which row wins if
        /// names repeat.
        /// </summary>
        public int isDevGroupExsit(string gpName, Hashtable sResult)
        {
            foreach (var r in sResult.Values)
            {
                
                if (((CDataBasePropery.UserGroupTableRow)r).UserGroupName.Equals(gpName))
                {
                    return ((CDataBasePropery.UserGroupTableRow)r).UserGroupID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the `NetAddress` of a device whose `Name` matches exactly, or an empty string
        /// when none matches. Callers test for a match by comparing the result with the empty
        /// string.
        /// </summary>
        public string isDevExsit(string Name, Hashtable sResult)
        {
            sResult = this.DeviceTableGetAllRows();

            foreach (var r in sResult.Values)
            {

                if (((CDataBasePropery.dranorixDeviceTableRow)r).Name.Equals(Name))
                {
                    return ((CDataBasePropery.dranorixDeviceTableRow)r).NetAddress;
                }
            }
            return string.Empty;
        }

        #region DeviceTable
        //Device
        public bool DeviceTableInsertRow(CDataBasePropery.dranorixDeviceTableRow row)
        {
            // The same uniqueness scheme as group inserts: "Cam", "Cam(1)" and "Cam(2)" are tried
            // in turn against existing device names.
            int i = 1;
            string tstr = row.Name;
            Hashtable sResult;
            try
            {
                sResult = DeviceTableGetAllRows();
            }
            catch (Exception e)
            {
                logger.Warn(e);
                return false;
            }
            // Each loop pass calls `isDevExsit`, which queries `DeviceTable` again before
            // comparing names.
            while (!this.isDevExsit(tstr, sResult).Equals(string.Empty))
            {
                tstr = row.Name + "(" + (i).ToString() + ")";
                i++;
            }
            row.Name = tstr;
            string strcmd = "INSERT INTO DeviceTable(NetAddress,NetType,UserGroupID,HeadAddress,Name,ROCommunity,RWCommunity,RemarkText,inportnum,outportnum) VALUES(@NetAddress,"
                + ((int)row.NetType).ToString() + ',' + row.UserGroupID.ToString() + ",'0.0.0.0',@Name,@ROCommunity,@RWCommunity,'" + string.Empty + "'," + row.inportnum + "," + row.outportnum + ")";
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            myDataReader.Parameters.AddWithValue("@NetAddress", row.NetAddress ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@Name", row.Name ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@ROCommunity", row.ROCommunity ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@RWCommunity", row.RWCommunity ?? string.Empty);
            try
            {
                if (myDataReader.ExecuteNonQuery() > 0)
                {
                    // `IsRegister` is set only after the database confirms the insert, so the flag
                    // follows the stored state.
                    row.IsRegister = true;
                    return true;

                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }

        public bool DeviceTableDeleteRow(CDataBasePropery.dranorixDeviceTableRow row)
        {
            // `NetAddress` is the row key for every device operation, so a device is deleted by
            // address, not by name.
            string strcmd = "DELETE FROM DeviceTable WHERE NetAddress=@NetAddress";
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            myDataReader.Parameters.AddWithValue("@NetAddress", row.NetAddress ?? string.Empty);
            try
            {
                if (myDataReader.ExecuteNonQuery() > 0)
                {
                    // Clears the registration flag only when a row was actually removed.
                    row.IsRegister = false;
                    return true;
                }
                else
                    logger.Warn(" The number of rows affected is 0");
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }

        public bool DeviceTableUpdateRow(CDataBasePropery.dranorixDeviceTableRow row)
        {
            Hashtable sResult;
            try
            {
                sResult = DeviceTableGetAllRows();
            }
            catch (Exception e)
            {
                logger.Warn(e);
                return false;
            }
            // `devid` is the address of the device already holding this name, or empty when the
            // name is free.
            string devid=isDevExsit(row.Name, sResult);
            // Passes when the name is unused or already belongs to this same address; otherwise
            // the update is refused without touching the database.
            if (!devid.Equals(string.Empty) && !devid.Equals(row.NetAddress))
            {
                logger.Info("assigned group  name  is exsit");
                return false;
            }
            // The WHERE clause uses `NetAddress`, so an update cannot change a device's address.
            // Port counts are not part of this update.
            string strcmd = "UPDATE DeviceTable SET NetType=" + ((int)row.NetType).ToString() + ",UserGroupID=" + row.UserGroupID.ToString() + ",HeadAddress=@HeadAddress,Name=@Name,ROCommunity=@ROCommunity,RWCommunity=@RWCommunity,RemarkText=@RemarkText," +
                "Txa=" + row.x1.ToString() + ",Txb=" + row.x2.ToString() + ",Txc=" + row.y1.ToString() + ",Txd=" + row.y2.ToString() + ",isTx=" + (row.isTx ? "1" : "0") + " WHERE NetAddress=@NetAddress";
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            myDataReader.Parameters.AddWithValue("@HeadAddress", row.HeadAddress ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@Name", row.Name ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@ROCommunity", row.ROCommunity ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@RWCommunity", row.RWCommunity ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@RemarkText", row.remark ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@NetAddress", row.NetAddress ?? string.Empty);
            try
            {
                if (myDataReader.ExecuteNonQuery() > 0)
                {
                    row.IsRegister = true;
                    return true;

                }
                else
                    logger.Warn(" The number of rows affected is 0");
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }

        public Hashtable DeviceTableGetAllRows()
        {
            Hashtable sResult = new Hashtable();

            using (var myCommand = conn.CreateCommand())
            {
                // Column order is fixed: address, net type, group, head address, name, two
                // community strings, remark, four coordinates, transmit flag, port counts.
                myCommand.CommandText = "SELECT * FROM DeviceTable";
                using (var myDataReader = myCommand.ExecuteReader())
                {
                    while (myDataReader.Read())
                    {
                        // Unboxing column 1 to `NetTypes` only works when the column value is
                        // boxed as the enum's underlying type.
                        CDataBasePropery.dranorixDeviceTableRow r = new CDataBasePropery.dranorixDeviceTableRow((string)myDataReader[0], (NetTypes)myDataReader[1]);
                        r.UserGroupID = (int)myDataReader[2];
                        r.HeadAddress = (string)myDataReader[3];
                        r.Name = (string)myDataReader[4];
                        r.ROCommunity = (string)myDataReader[5];
                        r.RWCommunity = (string)myDataReader[6];
                        r.remark = (string)myDataReader[7];
                        // Every row read from the table counts as registered, matching the flag
                        // set by a successful insert.
                        r.IsRegister = true;
                        int index = 8;
                        r.x1 = (float)myDataReader[index++];
                        r.x2 = (float)myDataReader[index++];
                        r.y1 = (float)myDataReader[index++];
                        r.y2 = (float)myDataReader[index++];
                        int ntx = (int)myDataReader[index++];
                        if (ntx > 0) r.isTx = true; else r.isTx = false;
                        r.inportnum = (int)myDataReader[index++];
                        r.outportnum = (int)myDataReader[index++];
                        // The result is keyed by `NetAddress`, the same key that updates and
                        // deletes use.
                        sResult.Add(r.NetAddress, r);
                    }
                }
            }
            return sResult;
        }

        public bool clearDeviceTable()
        {
            try
            {
                // TRUNCATE removes all rows; any exception is swallowed and reported as false.
                string strcmd = "truncate table DeviceTable";
                MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
                myDataReader.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public bool clearGrpTable()
        {
            try
            {
                // Same pattern as `clearDeviceTable`, applied to the group table.
                string strcmd = "truncate table usergrouptable";
                MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
                myDataReader.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        # endregion

        #region UserAuthorizeTable
        public bool UserAuthorizeTableInsertRow(CDataBasePropery.dranorixUserAuthorizeTableRow row)
        {

            // Duplicate user names are blocked by a lookup before the insert, rather than left to
            // the database.
            string queryStr = "Select * FROM UserAuthorizeTable WHERE UserName = @UserName";
            // `AuthTotal` and `IsMsgDefi` go into the SQL text through `ToString`; the string
            // fields are bound as parameters.
            string cmdStr = "INSERT INTO UserAuthorizeTable(UserName,password1,phoneNmber,smtpAddress,AuthTotal,IsMsgDefi) VALUES(@UserName,@PassWord,@PhoneNmbr,@smtpAddress," + row.AuthTotal.ToString() + "," + row.IsMsgDefi.ToString() + ")";


            MySqlCommand myCommand = new MySqlCommand(queryStr, conn);
            MySqlCommand insertCommand = new MySqlCommand(cmdStr, conn);
            myCommand.Parameters.AddWithValue("@UserName", row.UserName ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@UserName", row.UserName ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@PassWord", row.PassWord ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@PhoneNmbr", row.PhoneNmbr ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@smtpAddress", row.smtpAddress.ToString());
            try
            {
                // The reader is disposed before the insert runs, because a MySQL connection cannot
                // execute another command while a reader is open on it.
                using (MySqlDataReader myDataReader = myCommand.ExecuteReader())
                {
                    if (myDataReader.Read())
                    {
                        // An existing row with the same name makes the method return false without
                        // inserting.
                        return false;
                    }
                }
                if (insertCommand.ExecuteNonQuery() > 0)
                    return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public bool UserAuthorizeTableDeleteRow(CDataBasePropery.dranorixUserAuthorizeTableRow row)
        {
            // Deletes by `UserID` only; the other fields of the row are ignored.
            string strcmd = "DELETE FROM UserAuthorizeTable WHERE UserID=" + row.UserID.ToString();
            MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
            try
            {
                if (myCommand.ExecuteNonQuery() > 0)
                    return true;

            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public bool UserAuthorizeTableUpdateRow(CDataBasePropery.dranorixUserAuthorizeTableRow row)
        {
            // Matches the row by `UserID`. Unlike the insert, it does not check whether another
            // row already uses the new `UserName`.
            string cmdStr = "UPDATE UserAuthorizeTable SET AuthTotal =" + row.AuthTotal.ToString() + ",PassWord1=@PassWord,UserName=@UserName,smtpAddress=@smtpAddress"
                + ",phoneNmber=@PhoneNmbr,IsMsgDefi=" + row.IsMsgDefi.ToString() + " WHERE UserID=" + row.UserID.ToString();
            MySqlCommand insertCommand = new MySqlCommand(cmdStr, conn);
            insertCommand.Parameters.AddWithValue("@PassWord", row.PassWord ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@UserName", row.UserName ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@smtpAddress", row.smtpAddress ?? string.Empty);
            insertCommand.Parameters.AddWithValue("@PhoneNmbr", row.PhoneNmbr.ToString());
            try
            {
                if (insertCommand.ExecuteNonQuery() > 0)
                    return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public CDataBasePropery.dranorixUserAuthorizeTableRow UserAuthorizeTableSearchRowByName(string name)
        {
            try
            {
                using (var myCommand = conn.CreateCommand())
                {
                    // Only the first matching row is returned; null means no match or a failure of
                    // any kind.
                    myCommand.CommandText = "SELECT * FROM UserAuthorizeTable WHERE UserName=@UserName";
                    myCommand.Parameters.AddWithValue("@UserName", name ?? string.Empty);
                    using (var myDataReader = myCommand.ExecuteReader())
                    {
                        if (myDataReader.Read())
                        {
                            // Columns 2 and 5 are read as int and narrowed with `Convert.ToByte`.
                            // A value outside 0 to 255 throws `OverflowException`, which the catch
                            // turns into a null result.
                            int isNeedMsg = (int)myDataReader[2];
                            int MsgDef = (int)myDataReader[5];
                            CDataBasePropery.dranorixUserAuthorizeTableRow tableRow = new CDataBasePropery.dranorixUserAuthorizeTableRow((int)myDataReader[0], (string)myDataReader[1], Convert.ToByte(isNeedMsg), (string)myDataReader[3], (string)myDataReader[4], Convert.ToByte(MsgDef), (string)myDataReader[6]);
                            return tableRow;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public List<CDataBasePropery.dranorixUserAuthorizeTableRow> UserAuthorizeTableGetAllRows()
        {
            // The list is filled row by row, so a failure partway through returns the rows read
            // before it rather than an empty list.
            List<CDataBasePropery.dranorixUserAuthorizeTableRow> sResult = new List<CDataBasePropery.dranorixUserAuthorizeTableRow>();
            try
            {
                using (var myCommand = conn.CreateCommand())
                {
                    myCommand.CommandText = "SELECT * FROM userauthorizetable";
                    using (var myDataReader = myCommand.ExecuteReader())
                    {
                        while (myDataReader.Read())
                        {
                            int isNeedMsg = (int)myDataReader[2];
                            int MsgDef = (int)myDataReader[5];
                            CDataBasePropery.dranorixUserAuthorizeTableRow tableRow = new CDataBasePropery.dranorixUserAuthorizeTableRow((int)myDataReader[0], (string)myDataReader[1], Convert.ToByte(isNeedMsg), (string)myDataReader[3], (string)myDataReader[4], Convert.ToByte(MsgDef), (string)myDataReader[6]);
                            sResult.Add(tableRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string suiyi = e.Message;
            }
            return sResult;
        }
        #endregion
        #region Configuration
        public bool ConfigSetValue(string key, string value)
        {
            return false;
        }
        public string ConfigGetValue(string key)
        {
            return "34222";
        }
        #endregion
        #region UserDevGrp  UserGroup  

        public List<int> GetUserDevGrpInfo(int UID)
        {
            List<int> ulist=new List<int>();

            try
            {
                using (var myCommand = conn.CreateCommand())
                {
                    // Column 1 of each link row is taken as the group ID, so the result lists
                    // every group linked to this user ID.
                    myCommand.CommandText = "SELECT * FROM LU_USER_DEVGRP WHERE UID = " + UID;
                    using (var myDataReader = myCommand.ExecuteReader())
                    {
                        while (myDataReader.Read())
                        {
                            int grpid = (int)myDataReader[1];
                            ulist.Add(grpid);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string suiyi=e.Message;
            }
            // An error leaves the list holding whatever was read before it, possibly nothing.
            return ulist;
           }

        /// <summary>
        /// Replaces a user's group links in two steps: delete every existing link for the UID, then
        /// insert one row per group ID in `GRPIDList`.
        /// </summary>
        public bool SetUserDevGrpInfo(CDataBasePropery.dranorixUserDevGrpInfo iorInfo)
        {
            try
            {
                // An empty `GRPIDList` just clears the user's links and still returns true.
                string strcmd = "DELETE FROM LU_USER_DEVGRP WHERE UID = " + iorInfo.UID;
                MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                myCommand.ExecuteNonQuery();

                foreach (int sID in iorInfo.GRPIDList)
                {
                    // The VALUES clause has no column list, so the table's first two columns must
                    // be the user ID and the group ID, in that order.
                    strcmd = "INSERT INTO LU_USER_DEVGRP VALUES (" + iorInfo.UID.ToString() + ", " + sID.ToString() + ")";
                    myCommand = new MySqlCommand(strcmd, conn);
                    // The commands are separate, so a failed insert leaves the earlier delete and
                    // inserts applied and returns false.
                    myCommand.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception e)
            {
            }
            return false;
        }

        public bool clearUserDevGrpInfo(string orderName, int pValue)
        {
            // Only the exact string "usrID" selects deletion by user; every other value deletes by
            // group ID. A null `orderName` throws before either branch runs.
            if (orderName.Equals("usrID"))
            {
                try
                {
                    string strcmd = "DELETE FROM LU_USER_DEVGRP WHERE UID = " + pValue;
                    MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                    myCommand.ExecuteNonQuery();
                    return true;

                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    string strcmd = "DELETE FROM LU_USER_DEVGRP WHERE GRPID = " + pValue;
                    MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                    myCommand.ExecuteNonQuery();
                    return true;

                }
                catch (Exception ex)
                {
                }
            }
            return false;
        }

        public Hashtable testGroupTableGetAllRows()
        {
            Hashtable sResult = new Hashtable();

            using (var myCommand = conn.CreateCommand())
            {
                // `limit 0,1` returns at most one row, and only the first three columns are
                // mapped, so the later columns are not read.
                myCommand.CommandText = "SELECT * FROM UserGroupTable limit 0,1;";
                using (var myDataReader = myCommand.ExecuteReader())
                {
                    while (myDataReader.Read())
                    {
                        CDataBasePropery.UserGroupTableRow r
                            = new CDataBasePropery.UserGroupTableRow((int)myDataReader[0], (string)myDataReader[1], (int)myDataReader[2]);
                        sResult.Add(r.UserGroupID, r);
                    }
                }
            }
            return sResult;
        }

        public Hashtable testDevTableGetAllRows()
        {
            Hashtable sResult = new Hashtable();

            using (var myCommand = conn.CreateCommand())
            {
                // Reads at most one device and only its first seven columns; the remark,
                // coordinates and port counts stay unset.
                myCommand.CommandText = "SELECT * FROM DeviceTable limit 0,1;";
                using (var myDataReader = myCommand.ExecuteReader())
                {
                    while (myDataReader.Read())
                    {
                        CDataBasePropery.dranorixDeviceTableRow r = new CDataBasePropery.dranorixDeviceTableRow((string)myDataReader[0], (NetTypes)myDataReader[1]);
                        r.UserGroupID = (int)myDataReader[2];
                        r.HeadAddress = (string)myDataReader[3];
                        r.Name = (string)myDataReader[4];
                        r.ROCommunity = (string)myDataReader[5];
                        r.RWCommunity = (string)myDataReader[6];
                        r.IsRegister = true;
                        sResult.Add(r.NetAddress, r);
                    }
                }
            }
            return sResult;
        }

        public List<CDataBasePropery.dranorixUserAuthorizeTableRow> testAuthorizeTableGetAllRows()
        {
            List<CDataBasePropery.dranorixUserAuthorizeTableRow> sResult = new List<CDataBasePropery.dranorixUserAuthorizeTableRow>();
            // There is no try/catch here, so, unlike `UserAuthorizeTableGetAllRows`, any exception
            // reaches the caller.
            using (var myCommand = conn.CreateCommand())
            {
                myCommand.CommandText = "SELECT * FROM userauthorizetable limit 0,1;";
                using (var myDataReader = myCommand.ExecuteReader())
                {
                    while (myDataReader.Read())
                    {
                        int isNeedMsg = (int)myDataReader[2];
                        int MsgDef = (int)myDataReader[5];
                        CDataBasePropery.dranorixUserAuthorizeTableRow tableRow = new CDataBasePropery.dranorixUserAuthorizeTableRow((int)myDataReader[0], (string)myDataReader[1], Convert.ToByte(isNeedMsg), (string)myDataReader[3], (string)myDataReader[4], Convert.ToByte(MsgDef), (string)myDataReader[6]);
                        sResult.Add(tableRow);
                    }
                }
            }
            return sResult;
        }
        #endregion UserDevGrp 

        public void DeleteDeviceRemarkText(string addr)
        {

        }

        public bool SaveDeviceRemarkText(string addr, string remark)
        {
            return false;
        }

        public string LoadDeviceRemarkText(string addr)
        {
            return string.Empty;
        }

        public List<GOBJ> tpdelemetTableGetAllRows(int grpid)
        {
            List<GOBJ> sResult = new List<GOBJ>();
            try
            {
                using (var myCommand = conn.CreateCommand())
                {
                    // Returns only the elements whose `grpid` equals the argument; an unknown
                    // group gives an empty list.
                    myCommand.CommandText = "SELECT * FROM tpdelementtable WHERE grpid=" + grpid;
                    using (var myDataReader = myCommand.ExecuteReader())
                    {
                        while (myDataReader.Read())
                        {
                            GOBJ tableRow = new GOBJ();
                            // The index starts at 1, so column 0 is skipped and the next 14
                            // columns map to the fields in this order.
                            int index = 1;
                            tableRow.elementgrpid = (int)myDataReader[index++];
                            tableRow.type = (SOLVIZATypes)myDataReader[index++];
                            tableRow.name = (string)myDataReader[index++];
                            tableRow.linkedfrom = (string)myDataReader[index++];
                            tableRow.linkedto = (string)myDataReader[index++];
                            tableRow.linkedfromIndex = (int)myDataReader[index++];
                            tableRow.linkedToIndex = (int)myDataReader[index++];
                            tableRow.x1 = (float)myDataReader[index++];
                            tableRow.x2 = (float)myDataReader[index++];
                            tableRow.y1 = (float)myDataReader[index++];
                            tableRow.y2 = (float)myDataReader[index++];
                            tableRow.inportnum = (int)myDataReader[index++];
                            tableRow.outportnum = (int)myDataReader[index++];
                            tableRow.listpoint = (string)myDataReader[index++];
                            sResult.Add(tableRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string suiyi = e.Message;
            }
            return sResult;
        }
        public bool tpdelemetTableInsertRow(GOBJ row)
        {
            string strcmd = "INSERT INTO tpdelementtable(grpid,hfctype,Name,linkedfrom,linkedto,linkedfromindex,linkedToindex,Txa,Txb,Txc,Txd,inportnum,outportnum,listpoint) VALUES("
                + row.elementgrpid +"," + ((int)row.type).ToString()+",@Name,@linkedfrom,@linkedto" +
                "," + row.linkedfromIndex.ToString() + "," + row.linkedToIndex.ToString() + "," + row.x1.ToString("F2") + "," + row.x2.ToString("F2") + "," + row.y1.ToString("F2") + "," + row.y2.ToString("F2") + "," +row.inportnum+ "," + row.outportnum + ",@listpoint)";
            MySqlCommand myDataReader = new MySqlCommand(strcmd, conn);
            // The name and the three text link fields are bound as parameters; the numeric fields
            // are placed directly in the SQL text.
            myDataReader.Parameters.AddWithValue("@Name", row.name.ToString());
            myDataReader.Parameters.AddWithValue("@linkedfrom", row.linkedfrom ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@linkedto", row.linkedto ?? string.Empty);
            myDataReader.Parameters.AddWithValue("@listpoint", row.listpoint ?? string.Empty);
            try
            {
                if (myDataReader.ExecuteNonQuery() > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        public bool clearElemetTableByGID(int grpid)
        {
            try
            {
                // Also deletes elements whose `linkedfrom` or `linkedto` text equals the group
                // number. For grpid 7 this removes rows with grpid=7, linkedfrom='7' or
                // linkedto='7'.
                string strcmd = "DELETE FROM tpdelementtable WHERE grpid=" + grpid
                    + " or linkedfrom='" + grpid + "' or linkedto='" + grpid + "'";
                MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        public bool clearChildElemetTableByGID(int grpid)
        {
            try
            {
                // Unlike `clearElemetTableByGID`, this keeps elements in other groups that link to
                // this group.
                string strcmd = "DELETE FROM tpdelementtable WHERE grpid=" + grpid;
                MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return false;
        }
        public bool clearElemetTableByLinked(string pIp)
        {
            try
            {
                // The same parameter is used in both conditions, so any element linked from or to
                // this address is removed.
                string strcmd = "DELETE FROM tpdelementtable WHERE linkedfrom=@pIp"
                    + " or linkedto=@pIp";
                MySqlCommand myCommand = new MySqlCommand(strcmd, conn);
                myCommand.Parameters.AddWithValue("@pIp", pIp ?? string.Empty);
                myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        
        public bool slotTableInsertRow(CDataBasePropery.dranorixDeviceTableRow row)
        {
            return true;
        }
        public bool clearSlotTableByIP(string addr)
        {
            return true;
        }
        public List<CDataBasePropery.dranorixDeviceTableRow> slotTableGetAllRowsByAdrr(string addr)
        {
            List<CDataBasePropery.dranorixDeviceTableRow> ulist = new List<CDataBasePropery.dranorixDeviceTableRow>();
           
            return ulist;
        }
        public List<CDataBasePropery.dranorixDeviceTableRow> slotTableGetAllRows()
        {
            List<CDataBasePropery.dranorixDeviceTableRow> ulist = new List<CDataBasePropery.dranorixDeviceTableRow>();
           
            return ulist;
        }

        public bool offNewCoon()
        {
            // Connects to the `hfctraplogs` database on the local server, taking the user and
            // password from `MysqlConnectInfor`.
            string strConn = "database=hfctraplogs;Password="+quarania.solviza.common.MysqlConnectInfor.passwd+
                ";User ID="+quarania.solviza.common.MysqlConnectInfor.userID+";server=localhost;Charset=utf8";
            if (conn != null)
            {
                try
                {
                    // Errors while closing the old connection are ignored so that a new one can
                    // always be made.
                    conn.Close();
                }
                catch (Exception){ }
            }
            // `conn` is replaced before `Open` is attempted, so after a failed open it holds an
            // unopened connection.
            conn = new MySqlConnection(strConn);
            try
            {
                conn.Open();
                // Only `MySqlException` is turned into false; any other exception from `Open`
                // reaches the caller.
                return true;
            }
            catch (MySqlException ex)
            {
                
            }
            return false;
        }

        public void mysqlCare()
        {
        }
    }
}
