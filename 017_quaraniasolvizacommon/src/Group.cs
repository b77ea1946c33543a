/*
 * Holds one user group as a serializable tree node: its ID, name and parent group ID, an optional
 * bound DataRow, and a privilege that starts as NOPRIV. Through InodeInterface it reports itself
 * as a group, not a property.
 */
using System;
using System.Data;

namespace quarania.solviza.common
{
    [Serializable]
    public class Group:InodeInterface
    {
        public int UserGroupID;
        public string UserGroupName;
        public int ParentGroupID;
        /// <summary>
        /// The row is skipped during serialization, so a deserialized Group has a null bindDataRow.
        /// </summary>
        [NonSerialized]
        public DataRow bindDataRow;
        //权限
        public UserDevGrpPriv userDevGrpPriv { get; set; }
        public Group(int thisid, string name, int parent, DataRow datarow)
        {
            UserGroupID = thisid;
            UserGroupName = name;
            ParentGroupID = parent;
            bindDataRow = datarow;
            userDevGrpPriv = UserDevGrpPriv.NOPRIV;
        }
        /// <summary>
        /// Leaves bindDataRow null, so callers must check it before reading the row.
        /// </summary>
        public Group(int thisid, string name, int parent)
        {
            UserGroupID = thisid;
            UserGroupName = name;
            ParentGroupID = parent;
            userDevGrpPriv = UserDevGrpPriv.NOPRIV;
        }
        public bool isGroup()
        {
            return true;
        }
        public bool isPropety()
        {
            return false;
        }
    }
}
