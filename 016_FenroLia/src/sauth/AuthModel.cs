/*
 * Reads and edits the user and role tables of the auth data set held by the shared static
 * SDataBaseEngine, which must be set before any member is used. Lookups scan UserTable for an
 * exact name. Adding a user, changing a password and deleting a user each edit one row in memory
 * and then persist the user table. If persisting fails, all pending user-table changes are rolled
 * back. Constructing an instance publishes it in _me.
 */
using System.Data;
using quarania.solviza.sdb;

namespace quarania.solviza.sauth
{
    /// <summary>
    /// 用户与角色：auth.mdb 的 UserTable/RoleTable，由 SDataBaseEngine 读入与保存。
    /// 用户的角色为 UserTable.Fgid = RoleTable.gn，角色各列即主界面的权限。
    /// </summary>
    public class AuthModel
    {
        public static SDataBaseEngine sdbEngine = null;
        public static AuthModel _me = null;

        public AuthModel()
        {
            _me = this;
        }

        public DataTable UserTable
        {
            get { return sdbEngine.getAuthDataSet().Tables["UserTable"]; }
        }

        public DataTable RoleTable
        {
            get { return sdbEngine.getAuthDataSet().Tables["RoleTable"]; }
        }

        /// <summary>
        /// 按用户名查找用户，没有则返回null
        /// </summary>
        public DataRow findUser(string name)
        {
            foreach (DataRow row in UserTable.Rows)
            {
                // The comparison is ordinal and case-sensitive, and the first match wins.
                if ((string)row["UserName"] == name)
                    return row;
            }
            return null;
        }

        /// <summary>
        /// 用户名与密码都相符时返回该用户，否则返回null
        /// </summary>
        public DataRow checkUser(string name, string password)
        {
            DataRow row = findUser(name);
            if (row != null && (string)row["PassWord"] == password)
                return row;
            return null;
        }

        /// <summary>
        /// 用户的角色（SDataBaseEngine 建立的 RoleTable→UserTable 关系）
        /// </summary>
        public DataRow getRole(DataRow user)
        {
            return user.GetParentRow("CustomersOrders");
        }

        public bool addUser(string name, string password, int roleID)
        {
            // Duplicate names are refused, which keeps findUser's first-match lookup unambiguous.
            if (findUser(name) != null)
                return false;
            DataRow row = UserTable.NewRow();
            row["UserName"] = name;
            row["Fgid"] = roleID;
            row["PassWord"] = password;
            UserTable.Rows.Add(row);
            return save();
        }

        public bool changePassword(string name, string password)
        {
            DataRow row = findUser(name);
            if (row == null)
                return false;
            row["PassWord"] = password;
            return save();
        }

        public bool deleteUser(string name)
        {
            DataRow row = findUser(name);
            if (row == null)
                return false;
            // Delete only marks the row. The save then removes it, and RejectChanges brings it
            // back if the save fails.
            row.Delete();
            return save();
        }

        /// <summary>
        /// 保存失败时撤销未保存的修改，使内存中的用户表与数据库一致
        /// </summary>
        private bool save()
        {
            if (sdbEngine.persisUsrTable())
                return true;
            UserTable.RejectChanges();
            return false;
        }
    }
}
