/*
 * Holds one node of a device tree: a link up to its parent, a list of children, per-node device
 * and SNMP community settings, and the trap rows raised against it. Both constructors create empty
 * child and alarm lists and set the type to NODE_NULL, so callers can add to them at once without
 * null checks; only the named constructor sets name.
 */
using System;
using System.Collections.Generic;

using quarania.solviza.common;

namespace quarania.solviza.BaseLog
{
    [Serializable()]
    public class ListNode
    {
        /// <summary>
        /// Neither constructor sets this, so a root node or a node not yet linked into a tree keeps
        /// null here.
        /// </summary>
        public ListNode parent;/* 指向“父节点”指针。 */

        // 1: 当前节点报警 2：子节点里面有报警
        public int isAlarm;


        public string ID = string.Empty;

        public string MD = string.Empty;

        public string SN = string.Empty;

        public string mNetAddress;

        public int mNetType;

        public string mHeadAddress;

        /// <summary>只读团体名</summary>
        public string ROCommunity = "public";

        /// <summary>读写团体名</summary>
        public string RWCommunity = "public";

        /// <summary>设备id</summary>
        public string DEVICEID = string.Empty;


        /// <summary> 
        /// 节点（站和设备）用于解决 tag=VirtualDevice 时，Nodes为null的問題
        /// </summary> 
        public List<ListNode> Nodes { get; set; }

        /// <summary> 
        /// HFC网络拓扑树的层深，从1开始
        /// </summary> 
        public int Level { get; set; }

        /// <summary> 
        /// 节点名称
        /// </summary>
        public string name { get; set; }


        /// <summary> 
        /// 全局节点ID信息，如站名，设备名或设备编号
        /// </summary> 
        public InodeInterface Tag { get; set; }

        /// <summary>
        /// Starts as an empty list from either constructor, but the public setter can still replace
        /// it, including with null.
        /// </summary>
        public List<NlogType.dranorixTrapLogTableRow> alarmList { get; set; }



        /// <summary>
        /// 访问路径
        /// </summary>
        public string fullpath { get; set; }

        /// <summary>
        /// HFC类型
        /// </summary>
        public SOLVIZATypes SOLVIZAType1 { get; set; }

        /// <summary>
        /// Reads and writes the private isOline field, which starts false, so a new node counts as
        /// offline until something sets it.
        /// </summary>
        public bool IsOline
        {
            get { return this.isOline; }
            set { this.isOline = value; }
        }

        /// <summary>
        /// Reads and writes the private OnlineCount field, which starts at 0.
        /// </summary>
        public int OnlineCount1
        {
            get { return this.OnlineCount; }
            set { this.OnlineCount = value; }
        }

        public CDeviceParam Pm
        {
            get { return this.pm; }
            set { this.pm = value; }
        }

        private bool isOline = false;

        private int OnlineCount = 0;

        private CDeviceParam pm = null;

        public ListNode(string name)
        {

            this.name = name;
            this.Nodes = new List<ListNode>();
            this.alarmList = new List<NlogType.dranorixTrapLogTableRow>();
            this.fullpath = string.Empty;
            this.SOLVIZAType1 = SOLVIZATypes.NODE_NULL;
        }

        /// <summary>
        /// Unlike the named constructor, this leaves name null.
        /// </summary>
        public ListNode()
        {

            this.Nodes = new List<ListNode>();
            this.alarmList = new List<NlogType.dranorixTrapLogTableRow>();
            this.fullpath = string.Empty;
            this.SOLVIZAType1 = SOLVIZATypes.NODE_NULL;
        }

    }
}
