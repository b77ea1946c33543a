/*
 * Carries one device's address, net type, SNMP community strings and parameter object, and is
 * serializable as a whole. The row constructor copies the name, group, address, net type and both
 * communities from a dranorixDeviceTableRow and marks the node as DEVICE. The four-argument
 * constructor fills a different pair of community fields and clears FullPath. Both constructors
 * leave Pm null.
 */
using System;

namespace quarania.solviza.common
{
    [Serializable]
    public class CDevForCMD
    {
        public string mNetAddress;
        public NetTypes mNetType;
        public string mROCommunity;
        public string mRWCommunity;
        /// <summary>
        /// Only the four-argument constructor fills ROCommunity and RWCommunity. The row
        /// constructor fills mROCommunity and mRWCommunity instead, so code reading the strings
        /// must use the pair that matches the constructor that built the object.
        /// </summary>
        public string ROCommunity;
        public string RWCommunity;
        public string DEVICEID;
        public int mParentId;
        public string mName;
        public string ID = string.Empty;
        public string MD = string.Empty;
        public string SN = string.Empty;
        /// <summary>
        /// The parameterless and row constructors keep this value; the four-argument constructor
        /// replaces it with an empty string.
        /// </summary>
        public string FullPath = "test ";
        /// <summary>
        /// Only the row constructor changes this to DEVICE.
        /// </summary>
        public NodeType mNodeType = NodeType.DEVICEGROUP;
        private SOLVIZATypes SOLVIZAType;

        public SOLVIZATypes SOLVIZAType1
        {
            get { return SOLVIZAType; }
            set { SOLVIZAType = value; }
        }

        private CDeviceParam pm;

        /// <summary>
        /// A CDeviceParam, which both generations of parameter classes are (ValtaRiaaram and DevParams).
        /// </summary>
        public CDeviceParam Pm
        {
            get { return pm; }
            set { pm = value; }
        }

        public CDevForCMD()
        {
        }

        /// <summary>
        /// 详情见CDataBasePropery的定义内容
        /// </summary>
        /// <param name="row">行定义结构信息</param>
        public CDevForCMD(CDataBasePropery.dranorixDeviceTableRow row)
        {
            mName = row.Name;
            mNodeType = NodeType.DEVICE;

            mParentId = row.UserGroupID;
            mNetAddress = row.NetAddress;
            mNetType = row.NetType;
            mROCommunity = row.ROCommunity;
            mRWCommunity = row.RWCommunity;
            this.pm = null;
        }

        public CDevForCMD(string roc, string rwc, string address, NetTypes type)
        {
            ROCommunity = roc;
            RWCommunity = rwc;
            this.mNetAddress = address;
            this.mNetType = type;
            this.pm = null;
            FullPath = string.Empty;
        }
    }
}
