/*
 * Holds the process-wide SNMP MIB trees and a set of OID strings that can be switched between
 * enterprise numbers. initMibOperObj must run before any lookup. It builds three MibOperations
 * trees from MIB files under the startup folder, and getLabel, isNodeExsist, getOID and
 * getOidByLabel then read those static trees. fowordEterprise and backET rewrite shared OID
 * strings here and in VarSnmpVar, so any code reading those strings sees the enterprise chosen by
 * the most recent switch. initOtecOperObj fills a fourth, separate tree, and only when it is
 * called on its own.
 */
using System;

using adventnet.snmp.snmp2;
using adventnet.snmp.mibs;
using quarania.solviza.common;

namespace quarania.solviza.trap
{
    public class MibProcess
    {
        // 企业号相关的全局变量
        public static readonly string scteEnterprise = "5591";
        public static readonly string prevailEnterpris = "36186";//增加 _支持v09 产品     
        public static readonly string ascentEnterpris = "40146";
        /// <summary>
        /// These OIDs are static and mutable; fowordEterprise and backET rewrite them in
        /// place, so every reader sees whichever enterprise was set last.
        /// </summary>
        public static string heOpRxOutputAgcCtrlEn = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.101";
        public static string heOpTxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.102";
        public static string heOpTxUnitSSBuChang = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.1.1.103";


        //网管参数oid
        public static string IPAdddressStrOid = ".1.3.6.1.4.1.36186.1.100.1";
        /// <summary>
        /// The network management parameter OIDs sit under 36186 rather than 5591, so the switch
        /// methods match them with prevailEnterpris instead of scteEnterprise.
        /// </summary>
        public static string GetwayStrOid = ".1.3.6.1.4.1.36186.1.100.2";
        public static string SubnetStrOid = ".1.3.6.1.4.1.36186.1.100.3";
         

        /// <summary>
        /// 将相关以5591或36186开头字符串转换成40146开头字符串
        /// </summary>
        public static void fowordEterprise()
        {
            // String.Replace swaps every occurrence of the substring, so
            // .1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.101 becomes
            // .1.3.6.1.4.1.40146.1.11.1.2.1.1.1.1.101. A second call finds no 5591 left in these
            // strings and changes nothing.
            heOpRxOutputAgcCtrlEn = heOpRxOutputAgcCtrlEn.Replace(scteEnterprise, ascentEnterpris);

            heOpTxUnitChannelNo = heOpTxUnitChannelNo.Replace(scteEnterprise, ascentEnterpris);

            heOpTxUnitSSBuChang = heOpTxUnitSSBuChang.Replace(scteEnterprise, ascentEnterpris);
 
            // These three start from 36186, so a search for 5591 would leave them untouched; here
            // .1.3.6.1.4.1.36186.1.100.1 becomes .1.3.6.1.4.1.40146.1.100.1.
            IPAdddressStrOid = IPAdddressStrOid.Replace(prevailEnterpris, ascentEnterpris);
            GetwayStrOid = GetwayStrOid.Replace(prevailEnterpris, ascentEnterpris);
            SubnetStrOid = SubnetStrOid.Replace(prevailEnterpris, ascentEnterpris);

            // The alarm enable, alarm state, threshold and deadband OIDs are static fields of
            // VarSnmpVar and are rewritten in place there, so every reader of those fields also
            // sees the switched enterprise.
            VarSnmpVar.AlarmEnOid = VarSnmpVar.AlarmEnOid.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.AlarmSatOidStr = VarSnmpVar.AlarmSatOidStr.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.HIHIOID = VarSnmpVar.HIHIOID.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.HIOID = VarSnmpVar.HIOID.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.LoOID = VarSnmpVar.LoOID.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.LoLoOID = VarSnmpVar.LoLoOID.Replace(scteEnterprise, ascentEnterpris);
            VarSnmpVar.DeadbandOID = VarSnmpVar.DeadbandOID.Replace(scteEnterprise, ascentEnterpris);
        }

        /// <summary>
        /// 将相关以40146开头字符串转换回5591或36186开头字符串
        /// </summary> 
        public static void backET()
        {
            // Reverses the forward switch. Each 40146 goes back to 5591 here and to 36186 for the
            // network parameter OIDs below, and a string with no 40146 in it is left as it is.
            heOpRxOutputAgcCtrlEn = heOpRxOutputAgcCtrlEn.Replace(ascentEnterpris, scteEnterprise);
            heOpTxUnitChannelNo = heOpTxUnitChannelNo.Replace(ascentEnterpris, scteEnterprise);
            heOpTxUnitSSBuChang = heOpTxUnitSSBuChang.Replace(ascentEnterpris, scteEnterprise);

            // These return to 36186, not 5591, so a forward switch followed by backET restores
            // their starting values.
            IPAdddressStrOid = IPAdddressStrOid.Replace(ascentEnterpris, prevailEnterpris);
            GetwayStrOid = GetwayStrOid.Replace(ascentEnterpris, prevailEnterpris);
            SubnetStrOid = SubnetStrOid.Replace(ascentEnterpris, prevailEnterpris);

            // VarSnmpVar fields are always mapped back to 5591, whichever enterprise they held
            // before the forward switch.
            VarSnmpVar.AlarmEnOid = VarSnmpVar.AlarmEnOid.Replace(ascentEnterpris, scteEnterprise);
            VarSnmpVar.AlarmSatOidStr = VarSnmpVar.AlarmSatOidStr.Replace(ascentEnterpris, scteEnterprise);

            VarSnmpVar.HIHIOID = VarSnmpVar.HIHIOID.Replace(ascentEnterpris, scteEnterprise);
            VarSnmpVar.HIOID = VarSnmpVar.HIOID.Replace(ascentEnterpris, scteEnterprise);
            VarSnmpVar.LoOID = VarSnmpVar.LoOID.Replace(ascentEnterpris, scteEnterprise);
            VarSnmpVar.LoLoOID = VarSnmpVar.LoLoOID.Replace(ascentEnterpris, scteEnterprise);
            VarSnmpVar.DeadbandOID = VarSnmpVar.DeadbandOID.Replace(ascentEnterpris, scteEnterprise);
        }

        /// <summary>
        /// Construction only reloads the shared static trees, so creating another MibProcess
        /// replaces MibOperObj, ascentMibOperObj and outherMibOperObj for every caller.
        /// </summary>
        public MibProcess(string path)
        {
            initMibOperObj(path);
        }

        /// <summary>
        /// The main tree, holding the gb and wosf modules. PDUFactory and Program resolve names
        /// through it, and getLabel and isNodeExsist check it. It is null until initMibOperObj
        /// runs.
        /// </summary>
        public static adventnet.snmp.mibs.MibOperations MibOperObj;
        /// <summary>
        /// Loads the same gb modules as MibOperObj, but takes its SCTE modules from the wosfasc
        /// folder.
        /// </summary>
        public static adventnet.snmp.mibs.MibOperations ascentMibOperObj;
        /// <summary>
        /// Created by initMibOperObj and searched by getOidByLabel; no module is loaded into it in
        /// this class.
        /// </summary>
        public static adventnet.snmp.mibs.MibOperations outherMibOperObj;
        /// <summary>
        /// Filled only by initOtecOperObj, independently of initMibOperObj, and null until that
        /// call.
        /// </summary>
        public static adventnet.snmp.mibs.MibOperations otecMibs;

        #region "mibs initialize and operations"
        /// <summary>
        /// Creates fresh tree objects before loading, so a repeated call discards the earlier trees
        /// instead of adding to them. Each path is StartupPath joined directly to a relative path
        /// that starts with a backslash, and the modules load in a fixed order: gb modules first,
        /// then the SCTE set ending with the root modules.
        /// </summary>
        public static void initMibOperObj(string StartupPath)
        {
            MibOperObj = new adventnet.snmp.mibs.MibOperations();
            outherMibOperObj = new adventnet.snmp.mibs.MibOperations();
            ascentMibOperObj = new adventnet.snmp.mibs.MibOperations();
            //Mibs load path
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\RFC1213-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-ALARMS-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-COMMON-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-PROPERTY-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALSWITCH-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALAMPLIFIER-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALTRANSMITTERDIRECTLY-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-DOWNSTREAMOPTICALRECEIVER-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-DOWNSTREAMOPTICALRECEIVER-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-FIBERNODE-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-AMPLIFIER-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-RFSWITCH-MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-EXTERNALOPTICALTRANSMITTER-MIB");
             

            // MibOperObj takes its SCTE HMS modules from the wosf folder.
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\ENTITY-MIB.mib");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-COMMON-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-COMMON-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-FAN-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-OPTICAL-AMPLIFIER-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-OPTICAL-RECEIVER-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-OPTICAL-SWITCH-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-OPTICAL-TRANSMITTER-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-OPTICS-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-POWER-SUPPLY-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-RF-AMP-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-RF-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HE-RF-SWITCH-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-HEADENDIDENT-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-PROPERTY-MIB.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-HMS-ROOTS.MIB");
            MibOperObj.loadMibModule(StartupPath + "\\mibs\\wosf\\SCTE-ROOT.MIB");



           //v09 ascent MibOperation 初始化加载
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\RFC1213-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-ALARMS-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-COMMON-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-PROPERTY-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALSWITCH-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALAMPLIFIER-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-OPTICALTRANSMITTERDIRECTLY-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-DOWNSTREAMOPTICALRECEIVER-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-DOWNSTREAMOPTICALRECEIVER-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-FIBERNODE-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-AMPLIFIER-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-RFSWITCH-MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\gb\\NSCRTV-HFCEMS-EXTERNALOPTICALTRANSMITTER-MIB");
                        
            // From here the ascent tree differs from MibOperObj: it loads the same-named SCTE
            // modules from the wosfasc folder instead of wosf.
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\ENTITY-MIB.mib");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-COMMON-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-COMMON-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-FAN-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-OPTICAL-AMPLIFIER-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-OPTICAL-RECEIVER-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-OPTICAL-SWITCH-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-OPTICAL-TRANSMITTER-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-OPTICS-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-POWER-SUPPLY-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-RF-AMP-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-RF-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HE-RF-SWITCH-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-HEADENDIDENT-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-PROPERTY-MIB.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-HMS-ROOTS.MIB");
            ascentMibOperObj.loadMibModule(StartupPath + "\\mibs\\wosfasc\\SCTE-ROOT.MIB");
        }

        /// <summary>
        /// Not called by initMibOperObj, so otecMibs stays null until this runs. It loads two
        /// modules from the OtecMibs folder into a new tree, and a repeat call replaces that tree.
        /// </summary>
        public static void initOtecOperObj(string StartupPath)
        {
            otecMibs = new adventnet.snmp.mibs.MibOperations();
            otecMibs.loadMibModule(StartupPath + "\\OtecMibs\\SOLVIZA_EN.MIB");
            otecMibs.loadMibModule(StartupPath + "\\OtecMibs\\otecWosMIB");
        }

        /// <summary>
        /// Returns string.Empty when MibOperObj finds no nearest node for oid. Otherwise it returns
        /// the label of the node that mibTree reports as nearest to oid.
        /// </summary>
        public static string getLabel(SnmpOID oid, adventnet.snmp.mibs.MibOperations mibTree)
        {
            if (MibOperObj.getNearestNode(oid) == null)
            {
                return string.Empty;
            }
            return mibTree.getNearestNode(oid).label;
        }

        /// <summary>
        /// Checks only MibOperObj, whichever tree the caller uses afterwards.
        /// </summary>
        public static bool isNodeExsist(SnmpOID oid)
        {
            adventnet.snmp.mibs.MibNode tempNode = MibOperObj.getNearestNode(oid);
            if (tempNode == null) return false;
            return true;
        }

        /// <summary>
        /// Has no null check, so the node must exist in mibTree; if getNearestNode returns null,
        /// the getOID call throws.
        /// </summary>
        public static int[] getOID(SnmpOID oid, adventnet.snmp.mibs.MibOperations mibTree)
        {
            return mibTree.getNearestNode(oid).getOID();
        }

        /// <summary>
        /// Looks up the label inside the named module of outherMibOperObj, so it only finds nodes
        /// from modules loaded into that tree.
        /// </summary>
        public static adventnet.snmp.mibs.MibNode getOidByLabel(string label, string mibFileName)
        {
            return outherMibOperObj.getMibNode(label, mibFileName);
        }
        #endregion
        
    }
}
