/*
 * Holds a MySQL user ID and password in static fields shared process-wide, both starting empty.
 */
namespace quarania.solviza.common
{
    /// <summary>
    /// 保存Mysql数据库连接信息
    /// </summary>
    public class MysqlConnectInfor
    {
        public MysqlConnectInfor()
        {
        }
        static public string userID = string.Empty;
        static public string passwd = string.Empty;


    }
}
