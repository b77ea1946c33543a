/*
 * Reads one optical transmitter module over SNMP and packages the readings as a parameter set for
 * its device. The constructor resolves OIDs from the shared MIB tree and builds two lists of
 * variables. The first is a scalar list, which is preloaded into a reusable GET PDU. The second is
 * a six-column output table. getPmWithModelNumber then sends that PDU and walks the table. It
 * stores everything in thisDev.Pm. getPmWithTabIndex maps a UI tab number onto those model
 * requests.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.devBase;
using quarania.solviza.common;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace fentaRia
{
    /// <summary>
    /// 分离机光发射机snmp实现类,和反射机代码只有MIB树的差别，没有单独对反射机分离出来
    /// </summary>
    public class TransSnmpPrevail5k:WosBaseSnmp//支持v2c
    {
        //核心数据，包括版本号，完整的硬件树， 写操作队列。

        public static TransSnmpPrevail5k me;
        /// <summary>
        /// Fixed OID used only for the extra 1550 scalar; unlike the other OID fields it is not
        /// looked up in the MIB tree.
        /// </summary>
        static string heOpTxUnitSSBuChang = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.11";
        /// <summary>
        /// These static OID strings are shared by every instance and are overwritten with the same
        /// MIB lookups each time a constructor runs.
        /// </summary>
        static string heOpTxUnitChannelNo;
        static string heOpTxInputRFAGCOffset;
        static string heOpTxInputRFMGCAtt;
        static string heOpTxLaserWavelength;
        static string heOpTxLaserOnOffControl;
        static public string heOpTxInputAGCMode;

        /// <summary>
        /// Scalar variables. The constructor fills exactly majorParamsNum slots, in the same order
        /// their OIDs are added to majorVarPdu, which ParseBasicVars relies on.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cTbOutputVariables;
        /// <summary>
        /// Returned by each table parse and passed back into the next one, so table state carries
        /// over between polls.
        /// </summary>
        private SnmpTableInfo outputTableInfo;
        //输入模块pdu
        SnmpPDU majorVarPdu;
        public bool isAboveV6 = false;//如果是光反射5000并且软件版本大于V6或者光发射，四个个参数,分离机4个参数
        public bool is1550 = false;
        private int inputParamsNum = 4;
        private int majorParamsNum = 3;//输入模块4个，输出模块4个,多一个反射机的时候，对应的变量减1

        /// <summary>
        /// TransSnmpPrevail5k构造函数
        /// </summary>
        /// <param name="phsicIndex">物理索引</param>
        /// <param name="pSlotIndex">dport locate index</param>
        /// <param name="pIs1550">if optical</param>
        /// <param name="discrForRSW">版本描述字符串，用于解析软件版本</param>
        public TransSnmpPrevail5k(string phsicIndex,int pSlotIndex,bool pIs1550,string discrForRSW)   //呼叫WosBaseSnmp的构造函数
            :base(phsicIndex,pSlotIndex)
        {
            // majorParamsNum must equal the number of scalars added below: name, temperature and
            // channel number, plus one more for 1550. Otherwise the mjVariables array overflows or
            // keeps an empty slot.
            is1550 = pIs1550;
            if (pIs1550)
            {
                majorParamsNum = 4;
            }
            else
            {
                majorParamsNum = 3;
            }

            try
            {
                // Takes the single character at index 4 of the description, so "ABCD6..." gives 6,
                // which passes the check below. A shorter, null or non-digit string throws. The
                // catch swallows it and leaves isAboveV6 false and inputParamsNum at 4.
                string dver = discrForRSW.Substring(4, 1);
                int ver = int.Parse(dver);
                if (ver >= 5)
                {
                    isAboveV6 = true;
                    inputParamsNum = 3;
                }
            }
            catch (Exception)
            {
            }

            string indexStr;
            // Every scalar below is indexed by this module's physical index; the table columns
            // instead get it appended to their base OID.
            indexStr = phyIndex_Mdule;
            //get MIB tree
            heOpTxUnitChannelNo = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxUnitChannelNo").ToString();
            heOpTxInputRFAGCOffset = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFAGCOffset").ToString();
            heOpTxInputRFMGCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFMGCAtt").ToString();
            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();
            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();

            //init params
            mjVariables = new VarSnmpVar[majorParamsNum];
            cTbOutputVariables = new VarSnmpVar[6];//现在是6
            //init pdus
            majorVarPdu = new SnmpPDU();

            //add parameters to hashtable
            int i = 0;
            //entPhysicalName
            mjVariables[i] = new VarSnmpVar(new ParmsBean(entPhysicalName), indexStr, VarSnmpVar.ToValueModes.ToUpper);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            //heCommonTemperature
            ParmsBean pb = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];//公共参数，5000和4000可能不同
            // The OID is reset from the original value so that the temperature bean taken from the
            // shared hash is not left with a suffix from another use.
            pb.ParamMibOID = pb.ParamOrignalOID;
            mjVariables[i] = new VarSnmpVar(pb, indexStr, VarSnmpVar.ToValueModes.VarEndWith0100Checked, true);
            pmsHashTb.Add("heCommonTemperature", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            //heOpTxUnitChannelNo
            mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpTxUnitChannelNo), indexStr, VarSnmpVar.ToValueModes.VarEndWith0100Checked);
            pmsHashTb.Add("heOpTxUnitChannelNo", mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            //1550 have one more param
            //heOpTxUnitSSBuChang
            if(is1550)
            {
                // Scale factor 1 with format "F0" and unit km, so a raw 25 is shown as "25 km".
                mjVariables[i] = new VarSnmpVar(new ParmsBean("heOpTxUnitSSBuChang", heOpTxUnitSSBuChang, true, 1f, "F0", "km"), indexStr, VarSnmpVar.ToValueModes.VarEndWith0100Checked);
                pmsHashTb.Add("heOpTxUnitSSBuChang", mjVariables[i]);
                majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            }
            //table
            i = 0;
            //[6.29,2009]因为WOS-4510P/W发送板具有温度保护功能，当42度以上时，会将激光器关闭（现象为无光输出），因此需要监测发送板的温度值，其值可以从输出光功率与光发射机温度两项中看到。已加入
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
            // The OID is built from ParamOrignalOID rather than the current OID, so each
            // construction ends up with exactly one index suffix, never a repeated one.
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked, true);
            //heOpTxLaserBiasCurrent
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked, true);
            //heOpTxLaserOutputPower
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked, true);
            //heOpTxLaserTECCurrent
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked, true);
            //heOpTxLaserWavelength
            //heOpTxLaserOnOffControl
            //对应于1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.4.1.202.7特定光发射机
            //wavelength是.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.4.*1.
            cTbOutputVariables[i++] = new VarSnmpVar(new ParmsBean
                ("heOpTxLaserWavelength", heOpTxLaserWavelength + phyIndex_Mdule, true, 0.01f, "F1", "nm")
                , oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked);
            //手动关光
            cTbOutputVariables[i++] = new VarSnmpVar(new ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + phyIndex_Mdule)
                , oidEndChar, VarSnmpVar.ToValueModes.VarEndWith0100Checked);

            // The static me field is set to the most recently constructed instance.
            me = this;
        }

        /// <summary>
        /// Only TransTabMajorParam triggers SNMP traffic here. For any other model the switch does
        /// nothing and Pm is rebuilt from whatever mjVariables and outputTableInfo already hold.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case ParamModel.TransTabMajorParam:
                        //getting variables throught sending pdu
                        SnmpPDU getVarPDU;
                        // A fresh request is built from the preloaded majorVarPdu with the
                        // read-only community, so the template itself is reused on every poll.
                        getVarPDU = SnmpEngine.createMajorPDU(thisDev.mNetAddress,
                                            majorVarPdu, thisDev.ROCommunity, snmpVersion);
                        SnmpPDU result = sver.SyncSendSnmpPdu(getVarPDU);
                        if (result == null)
                            throw new Exception("paramGetException,Failed!");
                        //parse pdu
                        SnmpEngine.ParseBasicVars(mjVariables, result);
                        // Variables flagged withNoThreashold get their tag information fetched
                        // separately after the basic parse.
                        for (int i = 0; i < mjVariables.Length; i++)
                            if (mjVariables[i].withNoThreashold) getSubVarsWithTagInfo(mjVariables[i]);
                        
                        getVarPDU = SnmpEngine.creatTablePDU(thisDev.mNetAddress,
                                            cTbOutputVariables, thisDev.ROCommunity, snmpVersion);
                        // The table walk determines RowNum. The status request is built only after
                        // it, because it needs that row count.
                        outputTableInfo = SnmpEngine.ParseTableVars(getVarPDU, outputTableInfo, sver);
                        int rowOf = outputTableInfo.RowNum;
                        getVarPDU = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion, rowOf);
                        result = sver.SyncSendSnmpPdu(getVarPDU);
                        // Status cells are stored as the raw bindings of the second response,
                        // alongside the parsed table.
                        outputTableInfo.StatusTableCells = result.VariableBindings;

                        break;
                }
                // Only the scalar list and the output table are filled; the other two parameter
                // slots stay null for this module.
                thisDev.Pm = new DevParams(mjVariables, null, outputTableInfo, null);
            }
            catch (Exception e)
            {
                // Any failure, including the null-response exception above, is passed on to the
                // caller and Pm is not replaced.
                throw e;
            }
            return thisDev.Pm;
        }

        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam bp;
            // Tab 0 and any unknown tab read the main parameters; tabs 1 and 2 request models that
            // getPmWithModelNumber does not query.
            switch (tabIndex)
            {
                case 0:
                    bp = getPmWithModelNumber(ParamModel.TransTabMajorParam);//mjParam
                    break;
                case 1:
                    bp = getPmWithModelNumber(ParamModel.TransTabGainParam);//gain
                    break;
                case 2:
                    // Both requests run in sequence, and only the second result is returned.
                    bp = getPmWithModelNumber(ParamModel.TransTabCombineEnableParam);//TransCombineSwParam
                    bp = getPmWithModelNumber(ParamModel.TransTabSecureControlEnbleAndPasswordParam);
                    break;
                default:
                    bp = getPmWithModelNumber(ParamModel.TransTabMajorParam);//mjParam
                    break;
            }
            return bp;
        }        
    }
}
