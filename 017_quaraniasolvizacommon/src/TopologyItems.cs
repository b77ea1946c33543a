using System.Data;

namespace quarania.solviza.common
{
    /// <summary>A device as the topology view shows it.</summary>
    public class DevTopd
    {
        public bool IsOline;
        public int isAlarm;
        public NetTypes mNetType;
    }

    /// <summary>A group as the topology view shows it.</summary>
    public class DevGroup
    {
    }

    /// <summary>A graphic element of a topology group, one row of tpdelementtable.</summary>
    public class GOBJ
    {
        public int elementgrpid, inportnum, outportnum, linkedToIndex, linkedfromIndex;
        public string linkedfrom, linkedto, listpoint, name;
        public SOLVIZATypes type;
        public float x1, y1, x2, y2;
    }

    /// <summary>The operation permissions of the user logged in.</summary>
    public class OprateAuth
    {
    }

    /// <summary>A data set with the kind of log it holds.</summary>
    public class DsModel
    {
        public EdsModelType type;
        public DataSet ds;

        public DsModel(EdsModelType type, DataSet ds)
        {
            this.type = type;
            this.ds = ds;
        }
    }
}
