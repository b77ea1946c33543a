/*
 * Holds the SNMP state of one device board (physical indexes, slot, version and a parameter table)
 * and sends requests through a PduSevr to the address in thisDev. setParam and setSingleValue
 * build SET PDUs for UDP port 161 and send them asynchronously while isInParamSetting reads true.
 * The two read methods build requests through SnmpEngine, send them synchronously under separate
 * locks, and parse each reply into the descriptor's sub-variables. The constructor does not set
 * thisDev or sver, so both must be assigned before any request is made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using quarania.solviza.common;
using adventnet.snmp.snmp2;
using adventnet.snmp.syntax;
using pduItfc;
using System.Net;

namespace quarania.solviza.devBase
{
    public class WosBaseSnmp
    {
        #region 字段&属性
        public int snmpVersion { get; set; }
        public int slotIndex { get; set; }
        public bool isAdmin { get; set; }
        public static string entPhysicalSerialNum = ".1.3.6.1.2.1.47.1.1.1.1.11";
        public static string entPhysicalName = ".1.3.6.1.2.1.47.1.1.1.1.7";
        public string entPhysicalDescrIndex { get; set; }
        /// <summary>
        /// True from the start of setParam or setSingleValue until that method returns.
        /// </summary>
        private bool _isInParamSetting = false;
        public string physicalIndex1 { get; set; }
        public string physicalIndex2 { get; set; }
        public Hashtable paramHashTable { get; set; }
        // The older names of the three above, used by the 022 Snmp classes.
        public string phyIndex_Mdule { get { return physicalIndex1; } set { physicalIndex1 = value; } }
        public string oidEndChar { get { return physicalIndex2; } set { physicalIndex2 = value; } }
        public Hashtable pmsHashTb { get { return paramHashTable; } set { paramHashTable = value; } }
        public PduSevr sver { get; set; }
        /// <summary>
        /// Serializes getSubVarsWithTagInfo calls on this instance; table reads lock getTBLocker
        /// instead, so one scalar read and one table read can run at the same time.
        /// </summary>
        public object getMJPmLocker = new object();
        public object getTBLocker = new object();
        /// <summary>
        /// A CDevice (or, in the 022 tool, the CDevForCMD it derives from).
        /// </summary>
        public CDevForCMD thisDev { get; set; }
        #endregion

        #region 构造函数
        public WosBaseSnmp(string pPhysicalIndex, int slotIndex)
        {
            this.physicalIndex1 = pPhysicalIndex;
            this.slotIndex = slotIndex;
            this.physicalIndex2 = ".1";
            snmpVersion = 0;
            this.paramHashTable = new Hashtable();
        }
        #endregion
        public bool isInParamSetting
        {
            get { return _isInParamSetting; }
        }

        /// <summary>
        /// Reads the parameter group tabIndex and returns it (also kept in thisDev.Pm). The 022
        /// classes override this; the others implement Dsnmp, whose method is called here.
        /// </summary>
        public virtual BaseParam getPmWithTabIndex(int tabIndex)
        {
            // Returns null when a subclass neither overrides this method nor implements Dsnmp.
            Dsnmp pmReader = this as Dsnmp;
            return pmReader == null ? null : pmReader.getPmWithTabIndex(tabIndex);
        }

        public void setParam(Object state)
        {
            _isInParamSetting = true;
            // state must be a List<SnmpVarBind>: any other object throws InvalidCastException, and
            // null throws when Count is read.
            List<SnmpVarBind> varlist = (List<SnmpVarBind>)state;
            if (varlist.Count == 0)
            {
                _isInParamSetting = false;
                return;
            }
            SnmpPDU pdu = new SnmpPDU();
            // mNetAddress must be a literal IP address, because IPAddress.Parse is used.
            pdu.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(thisDev.mNetAddress), 161);
            pdu.Command = SnmpAPI.SET_REQ_MSG;
            pdu.WriteCommunity = thisDev.RWCommunity;
            pdu.Reqid = 0;
            // All bindings go into one PDU using the instance's snmpVersion, whereas
            // setSingleValue always uses version 1.
            pdu.Version = snmpVersion;
            foreach (SnmpVarBind var in varlist)
            {
                pdu.AddVariableBinding(var);
            }
            sver.AyncSendSnmpPdu(pdu);
            _isInParamSetting = false;
        }

        public void setSingleValue(SnmpVarBind bindValue)
        {
            _isInParamSetting = true;
            SnmpPDU pdu = new SnmpPDU();
            pdu.Version = 1;
            pdu.ProtocolOptions = new UDPProtocolOptions(System.Net.IPAddress.Parse(thisDev.mNetAddress), 161);
            pdu.Command = SnmpAPI.SET_REQ_MSG;
            pdu.WriteCommunity = thisDev.RWCommunity;
            pdu.Reqid = 0;
            // Errors while adding the binding or sending are swallowed, and the flag is cleared on
            // both paths.
            try
            {
                pdu.AddVariableBinding(bindValue);
                sver.AyncSendSnmpPdu(pdu);
            }
            catch (Exception)
            {
                _isInParamSetting = false;
                return;
            }
            _isInParamSetting = false;
        }

        public void getSubVarsWithTagInfo(VariableSnmpVar tmpTagInfo)
        {
            lock (getMJPmLocker)
            {
                try
                {
                    // The request uses the read-only community; a null reply from the synchronous
                    // send becomes an exception, which reaches the caller.
                    SnmpPDU reqpdu = SnmpEngine.createThredParamPDU(this.thisDev.mNetAddress, tmpTagInfo, thisDev.ROCommunity, snmpVersion);
                    SnmpPDU respdu = sver.SyncSendSnmpPdu(reqpdu);
                    if (respdu == null)
                    {
                        throw new Exception("paramGetException,Failed!");
                    }
                    // Results are written into the descriptor's own subVariableSnmpVarS, so the
                    // caller reads them from tmpTagInfo once the method returns.
                    SnmpEngine.ParseBasicVars(tmpTagInfo.subVariableSnmpVarS, respdu);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }//end func

        public void getSubvarsTableWithTagInfo(VariableSnmpVar tmpTagInfo, int rowNumber)
        {
            lock (getTBLocker)
            {
                try
                {
                    // Follows the same flow as getSubVarsWithTagInfo, except that rowNumber is
                    // passed to the table request builder.
                    SnmpPDU reqpdu = SnmpEngine.createThredParamTablePDU(thisDev.mNetAddress, tmpTagInfo, thisDev.ROCommunity, snmpVersion, rowNumber);
                    SnmpPDU respdu = sver.SyncSendSnmpPdu(reqpdu);
                    if (respdu == null)
                    {
                        throw new Exception("paramGetException,Failed!");
                    }
                    SnmpEngine.ParseBasicVars(tmpTagInfo.subVariableSnmpVarS, respdu);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }//end func
    }//end class
    public class WosParamForSetInfo
    {
        public WosParamForSetInfo()
        {
            pmSetList = new int[5] { 0, 0, 0, 0, 0 };
            sByte = 0;
        }
        public int[] pmSetList { get; set; }// 数组可以通过构造函数初始化
        public sbyte sByte { get; set; }
    }
}
