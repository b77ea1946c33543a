/*
 * A tree node stands for one device and is backed by a device database row: it builds child info
 * nodes, passes name, address, group and community fields through to that row, and picks its icon
 * from online state and alarm level. Changing IsAlarm or calling SetOnline redraws the icon and
 * copies the state to DevTopd1 when one is attached. For a registered device, SetOnline also plays
 * the online or offline sound and writes a trap log entry through the shared alarmLogEngine, which
 * must be assigned before the first state change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WiseviewDatabase;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.BaseLog;

namespace VDevs.Model
{
    public enum wr1004Type
        
    {
        
        /// <summary>
        /// Values follow declared order, so nomal is 0, four_ways is 1 and four_ways_gd is 2.
        /// </summary>
        nomal=0,
        four_ways,
        four_ways_gd
        
        
    }

    public class CDevNode : CTreeViewNode
    {
        #region property
        /// <summary>
        /// Shared by every node. When true, the online icon comes from DevTopd1.mNetType, so
        /// DevTopd1 must be attached before an online node's icon is refreshed.
        /// </summary>
        public static bool isCsversion = false;
        /// <summary>
        /// Shared engine that SetOnline uses to queue online and offline log entries for registered
        /// devices. It has to be set before any registered node changes state.
        /// </summary>
        public static IalarmLogEngine alarmLogEngine = null; 
        public CDevForCMD cDevice { get; set; }
        public string objectOID;
        public DevTopd DevTopd1 { get; set; }

        /// <summary>
        /// Alarm level: 1 gives a yellow icon, 2 a red one, and any other value the plain icon.
        /// </summary>
        int isAlarm = 0;

        public int IsAlarm
        {
            get
            {
                return isAlarm;
            }
            set
            {
                // The new level is stored first, because setNodeImage reads the field, and it is
                // copied to DevTopd1 when one is attached.
                isAlarm = value;
                if (DevTopd1 != null)
                {
                    DevTopd1.isAlarm = isAlarm;
                }
                this.setNodeImage(isAlarm);
            }
        }

        private bool _InTestMode = false;
        public bool InTestMode
        {
            get { return this._InTestMode; }
            set { _InTestMode = value; }
        }

        private int _OnlineCount = 0;
        public int OnlineCount
        {
            get { return this._OnlineCount; }
            set { _OnlineCount = value; }
        }

        /// <summary>
        /// These child nodes hold the device details as visible text. The constructor attaches only
        /// the IP, type and model nodes to the tree, while ID, SN and DEVICEID keep their text
        /// through their properties without being shown.
        /// </summary>
        private readonly CTreeViewNode _DevInfo_IPAddress = null;
        private readonly CTreeViewNode _DevInfo_netTypeString = null;
        private readonly CTreeViewNode _DevInfo_solvizaTypeString = null;
        private readonly CTreeViewNode _DevInfo_ID = null;
        private readonly CTreeViewNode _DevInfo_MD = null;
        private readonly CTreeViewNode _DevInfo_SN = null;
        public readonly CTreeViewNode _SubDevRoot = null;
        private readonly CTreeViewNode _DevInfo_DEVICEID = null;

        private CDataBasePropery.dranorixDeviceTableRow _DatabaseInfo = null;
        public CDataBasePropery.dranorixDeviceTableRow DatabaseInfo
        {
            get { return _DatabaseInfo; }
            set { _DatabaseInfo = value; }
        }
        #endregion
        #region marker
         /// <summary>
         /// Builds a new row from the address and net type, then runs the row constructor.
         /// </summary>
         public CDevNode(string netaddr,NetTypes nettype)
            : this(new CDataBasePropery.dranorixDeviceTableRow(netaddr, nettype))
        {
        }
         /// <summary>
         /// The base node takes its text from the row's name, so the row must not be null.
         /// </summary>
         public CDevNode(CDataBasePropery.dranorixDeviceTableRow databaserow) : base(databaserow.Name) 
        {
            DatabaseInfo = databaserow;
            this.NodeType = TreeViewNodeTypes.DeviceNode;
            this._DevInfo_IPAddress = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoIP, databaserow.NetAddress);
            this._DevInfo_netTypeString = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoTP, DProcess.getNetTypeTostring(databaserow.NetType));
            this._DevInfo_solvizaTypeString = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoTP, OidToSOLVIZAType.GetSOLVIZATypeString(SOLVIZATypes.common));

            // Placeholder text is English or Chinese, chosen by ClsLanguageExmp.isEn at build
            // time.
            this._DevInfo_DEVICEID = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoDEVICEID, ClsLanguageExmp.isEn? "Unknown": "未知");
            this._DevInfo_MD = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoMD, ClsLanguageExmp.isEn ? "Unknown" : "未知");
            // The model string starts as the placeholder, so calling appendMD before MD is set
            // shows the placeholder again.
            this.dev_MD = this._DevInfo_MD.Name;
            this._DevInfo_ID = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoID, ClsLanguageExmp.isEn ? "Unknown" : "未知");
            this._DevInfo_SN = new CTreeViewNode(TreeViewNodeTypes.DeviceInfoSN, ClsLanguageExmp.isEn ? "Unknown" : "未知");
            // isCsversion is read here, so it must be set before any node is built. It selects net
            // type text over SOLVIZA type text for the type row.
            CTreeViewNode tp = isCsversion ? this._DevInfo_netTypeString : this._DevInfo_solvizaTypeString;
            // The build settings decide which rows appear. The Orion logo shows only the IP.
            // Nurture builds show IP and type. All other builds show IP, type and model.
            if (CommonHardCoding.logoVersion == EnumLogoVersion.Orion)
            {
                this.Nodes.AddRange(new CTreeViewNode[] { this._DevInfo_IPAddress });
            }
            else
            {
                if (CommonHardCoding.isNurture)
                {
                    this.Nodes.AddRange(new CTreeViewNode[] {this._DevInfo_IPAddress, tp});
                }
                else
                {
                    this.Nodes.AddRange(new CTreeViewNode[] {this._DevInfo_IPAddress, tp, this._DevInfo_MD});
                }
            }
            // The field is readonly and this is its only assignment, so SubDevs returns null for
            // every node.
            this._SubDevRoot = null;
        }
         
        private quarania.solviza.common.SOLVIZATypes _SOLVIZAType = quarania.solviza.common.SOLVIZATypes.common;
       
        #endregion

        #region property

        public string NetAddress
        {
            get { return this.DatabaseInfo.NetAddress; }
        }
        public bool IsRegister
        {
            get
            {
                return this.DatabaseInfo.IsRegister;
            }
        }
        public SOLVIZATypes SOLVIZAType
        {
            get { return this._SOLVIZAType; }
            // Only the SOLVIZA type row is renamed. When isCsversion picked the net type row, the
            // visible text stays as it was, though the online icon still follows the new type.
            set { this._SOLVIZAType = value; this._DevInfo_solvizaTypeString.Name = OidToSOLVIZAType.GetSOLVIZATypeString(value); }
        }
        public int UserGroupID
        {
            get
            {
                return this.DatabaseInfo.UserGroupID;
            }
            set
            {
                this.DatabaseInfo.UserGroupID = value;
            }
        }
        public string HeadAddress
        {
            get
            {
                return this.DatabaseInfo.HeadAddress;
            }
            set
            {
                this.DatabaseInfo.HeadAddress = value;
            }
        }
        /// <summary>
        /// Both the tree text and the row's name are updated, so a rename made in the tree reaches
        /// the database row.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                this.DatabaseInfo.Name = value;
            }
        }

        public string ID
        {
            get
            {
                return this._DevInfo_ID.Name;
            }
            set
            {
                this._DevInfo_ID.Name = value;
            }
        }
        string dev_MD = null;
        /// <summary>
        /// Setting MD stores the string without changing the visible model row; appendMD or
        /// appendVerMaxMD copies it there.
        /// </summary>
        public string MD
        {

            get
            {
                return this.dev_MD;
            }
            set
            {
                this.dev_MD = value;
            }
        }
        public void appendMD()
        {
            this._DevInfo_MD.Name = this.dev_MD;
        }
        /// <summary>
        /// The model row text is derived from the stored MD together with the current DEVICEID
        /// text, which may still be the placeholder.
        /// </summary>
        public void appendVerMaxMD()
        {
            this._DevInfo_MD.Name = DProcess.toVermaxMD(this.dev_MD,this.DEVICEID);
        }
        public string DEVICEID
        {
            get
            {
                return this._DevInfo_DEVICEID.Name;
            }
            set
            {
                this._DevInfo_DEVICEID.Name = value;
            }
        }
        public string SN
        {
            get
            {
                return this._DevInfo_SN.Name;
            }
            set
            {
                this._DevInfo_SN.Name = value;
            }
        }
        public string ROCommunity
        {
            get
            {
                return this.DatabaseInfo.ROCommunity;
            }
            set
            {
                this.DatabaseInfo.ROCommunity = value;
            }
        }
        public string RWCommunity
        {
            get
            {
                return this.DatabaseInfo.RWCommunity;
            }
            set
            {
                this.DatabaseInfo.RWCommunity = value;
            }
        }
        public TreeNodeCollection SubDevs
        {
            get
            {
                if (this._SubDevRoot == null) return null;
                return this._SubDevRoot.Nodes;
            }
        }
        private bool _IsOnline = false;
        
        /// <summary>
        /// The setter updates the flag and DevTopd1 but not the icon; SetOnline calls setNodeImage
        /// after it.
        /// </summary>
        public bool IsOnline
        {
            set
            {
                this._IsOnline = value;
                if (DevTopd1 != null)
                {
                    DevTopd1.IsOline = _IsOnline;
                }
            }
            get
            {
            	return this._IsOnline;
            }
        }
        /// <summary>
        /// 设置由节点表示的设备是否在线
        /// </summary>
        /// <param name="isonline">在线状态</param>
        public void SetOnline(bool isonline)
        {
            // If the state is unchanged, the method returns before the lock, so repeated reports
            // of the same state cause no sound and no log entry.
            if (this.IsOnline == isonline) return;
            lock (this)
            {
                this.IsOnline = isonline;
                this.setNodeImage(isAlarm);
                // Unregistered devices only get the icon change.
                if (IsRegister)
                {
                    //为上下线声音做处理
                    alarmLog.AalarmSounder.PlayAlarmSound(isonline ? TrapLogTypes.TestOnline : TrapLogTypes.TestOffline);
                    if (isonline)
                    {
                        // The online entry is built as a row and queued as an insert command. The
                        // offline branch instead hands its fields to insertTrapLog, with
                        // "Online/Offline" as the parameter name.
                        NlogType.dranorixTrapLogTableRow row = new NlogType.dranorixTrapLogTableRow(TrapLogTypes.TestOnline, this.NetAddress, this.FullPath, (ClsLanguageExmp.isEn ? "Device online,type: " : "设备上线,类型：") + OidToSOLVIZAType.GetSOLVIZATypeString(this.SOLVIZAType), System.DateTime.Now, string.Empty, string.Empty);
                        row.parmName = ClsLanguageExmp.isEn ? "Device online" : "设备上线";
                        WiseCommand cmd = new WiseCommand(row, CMDType.WISEVIEW_ALARM_TRAPLOG_INSERT);
                        alarmLogEngine.EnqueueCmd(cmd);
                        DateTime n = System.DateTime.Now;
                        Console.WriteLine( n.ToString("h:mm:ss    ")+ "online  event: "+this.NetAddress);
                    }
                    else
                    {
                        alarmLogEngine.insertTrapLog(TrapLogTypes.TestOffline, this.NetAddress, FullPath,
                            (ClsLanguageExmp.isEn ? "Device offline,type: " : "设备下线,类型：") + OidToSOLVIZAType.GetSOLVIZATypeString(this.SOLVIZAType), System.DateTime.Now, 
                            ClsLanguageExmp.isEn ? "Online/Offline" : "在线状态",string.Empty,99);
                        Console.WriteLine( System.DateTime.Now.ToString("h:mm:ss    ")+"offline  event: "+this.NetAddress );
                    }
                }
            }
        }
        public void appendChildSlot(DevTopd dev)
        {
            
        }
        private void setNodeImage(int alarmLevel)
        {
            // Online nodes get a device family icon. Offline nodes get the white matte icon,
            // tinted yellow for level 1 and red for level 2.
            if (_IsOnline)
		//设置在线的图片(告警在里面处理)
            {
                if (isCsversion)
                {
                    getPicImadex(DevTopd1.mNetType, alarmLevel);
                }
                else {
                    // Without isCsversion, the family comes from mapping SOLVIZAType to a net
                    // type.
                    NetTypes nettype = DProcess.getNetTypes(this.SOLVIZAType);
                    getPicImadex(nettype, alarmLevel);//告警处理
                }
            }
            else
            {
                switch (alarmLevel)
                {
                    case 1:
                        this.ImageKey = "matte_whiteYellow.png"; break;
                    case 2:
                        this.ImageKey = "matte_whiteRed.png"; break;
                    default:
                        this.ImageKey = "matte_white.png"; break;
                }
            }
            // The selected image copies the normal one, so selecting the node does not change its
            // icon.
            this.SelectedImageKey = this.ImageKey;
        }
        /// <summary>
        /// The online icon: the picture of the device family in its alarm colour (1 yellow, 2 red),
        /// as the tree's image list names them.
        /// </summary>
        private void getPicImadex(NetTypes nettype, int alarmLevel)
        {
            string[] keys;
            switch (nettype)
            {
                case NetTypes.EDFA: keys = new string[] { "treeEDFA", "treeEDFAYellow", "treeEDFAred" }; break;
                case NetTypes.Trans: keys = new string[] { "treeTrans", "treeTransYellow", "treeTransred" }; break;
                case NetTypes.rece_workstation: keys = new string[] { "treeRece", "treeReceYellow", "treeRecered" }; break;
                case NetTypes.OSW:
                case NetTypes.RFSW: keys = new string[] { "swicher", "swicherYellow", "swicherRed" }; break;
                case NetTypes.wos: keys = new string[] { "wos", "wosYellow", "wosRed" }; break;
                case NetTypes.slotMoudle: keys = new string[] { "slotMoudle", "slotMoudle", "slotMoudle" }; break;
                default: keys = new string[] { "pc_online", "pc_onlineYellow", "pc_onlineRed" }; break;
            }
            // The level is used as an index into the three keys, with any level other than 1 or 2
            // mapped to 0. For example, EDFA at level 2 gives "treeEDFAred.png", and level 3 falls
            // back to "treeEDFA.png". slotMoudle uses the same key at every level.
            this.ImageKey = keys[alarmLevel == 1 || alarmLevel == 2 ? alarmLevel : 0] + ".png";
        }
        #endregion
        
    }
}
