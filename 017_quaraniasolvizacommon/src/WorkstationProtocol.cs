/*
 * Defines small shared enums: a user's device-group privilege level, a user-operation result, and
 * a heartbeat reply. Of these, only HeartbeatResp is marked [Serializable].
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Drawing.Design;
namespace quarania.solviza.common
{
    public enum UserDevGrpPriv
    {
        NOPRIV,
        INPATH,
        LIST,
        INCHILD
    };
    public enum UserOpResp
    {
        OK,
        ERROR
    }

    [Serializable]
    public enum HeartbeatResp
    {
        OK,
        Error,
        Updated
    }

}
