/*
 * Polls an SNMP receiver module. The constructor prepares a fixed request for three scalar
 * variables, plus column definitions for a one-column input table and a four-column output table,
 * all tied to the module's physical index. getPmWithModelNumber sends the scalar request, then for
 * each table learns its row count and fetches that many rows of status cells, caching the results
 * in InputTableInfo and outputTableInfo. In every mode it wraps the scalar variables and the
 * cached tables into a new DevParams stored on thisDev.Pm. getPmWithTabIndex maps a tab number
 * onto those modes.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace fentaRia
{
    public class ReceiverSnmp50000Prevail:WosBaseSnmp
    {
        #region snmp 变量定义
        /// <summary>
        /// Scalar variables in this order: serial number, temperature, unit channel number; each is
        /// added to majorVarPdu in the same order.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        public VarSnmpVar[] cInputVariables;
        public VarSnmpVar[] cOutputVariables;

        /// <summary>
        /// Hold the last parsed table results; they stay null until a MajorParams query runs, and
        /// every other mode reuses whatever is cached here.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTableInfo;
        //===================================
        //发送报文
        SnmpPDU majorVarPdu;
        #endregion
        /// <summary>
        /// Used as given, with the module index passed separately to VarSnmpVar rather than
        /// appended here.
        /// </summary>
        private static string heOpRxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6";//机架槽位

        /// <summary>
        /// The module index is appended to this prefix by plain string concatenation when the
        /// column is built.
        /// </summary>
        private static string heOpRxOutputchannels = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.104";//输出口号OID




        /// <summary>
        /// 构造函数，
        /// </summary>
        /// <param name="phsicIndex">物理索引值</param>
        /// <param name="pSlotIndex">设备接口索引</param>
        public ReceiverSnmp50000Prevail(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            #region snmp变量
            mjVariables = new VarSnmpVar[3];

            cInputVariables = new VarSnmpVar[1];

            cOutputVariables = new VarSnmpVar[4];


            // Built once with null bindings and reused by every MajorParams query through
            // createMajorPDU.
            majorVarPdu = new SnmpPDU();
            int i = 0;

            mjVariables[i] = new VarSnmpVar(new quarania.solviza.common.CDataBasePropery.ParmsBean(entPhysicalSerialNum), this.phyIndex_Mdule, VarSnmpVar.ToValueModes.FromSnmpValue, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            CDataBasePropery.ParmsBean pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];

            // The temperature OID is used without the index suffix; the index goes to VarSnmpVar
            // as a separate argument, unlike the table columns below.
            pBean.ParamMibOID = pBean.ParamOrignalOID;

            mjVariables[i] = new VarSnmpVar(pBean, phyIndex_Mdule, VarSnmpVar.ToValueModes.FloatFormat10, true);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            mjVariables[i] = new VarSnmpVar(new quarania.solviza.common.CDataBasePropery.ParmsBean(heOpRxUnitChannelNo), phyIndex_Mdule, VarSnmpVar.ToValueModes.FromSnmpValue, false);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            //-------------------------------------------------------------------------------------------------------------
            i = 0;
            // i restarts at 0 for the output columns; each column OID is the original OID with
            // phyIndex_Mdule concatenated directly, so any separator must already be part of
            // phyIndex_Mdule.
            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputPower"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[i++] = new VarSnmpVar (pBean , oidEndChar, VarSnmpVar.ToValueModes.FormatToNThSignificantDight, true, true);//输出电平


            CDataBasePropery.ParmsBean channelsBean = new quarania.solviza.common.CDataBasePropery.ParmsBean("heOpRxOutputchannels", heOpRxOutputchannels + phyIndex_Mdule);
            // Coefficient set to 1 to match the granularity of 1 noted on the column.
            channelsBean.FormatCoff = 1f;
            cOutputVariables[i++] = new VarSnmpVar(channelsBean, oidEndChar, VarSnmpVar.ToValueModes.FloatFormat10, false);//频段.细度为1


            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputRFPadLevel"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.FloatFormat10, true);

            // This column's OID is resolved by name from the MIB tree instead of being read from
            // pHash.
            string ctlOID = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxOutputControl").ToString();

            cOutputVariables[i++] = new VarSnmpVar(new quarania.solviza.common.CDataBasePropery.ParmsBean("heOpRxOutputControl", ctlOID  + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.FloatFormat10, false);
            //---------------------------------------------------------

            i = 0;

            pBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
            pBean.ParamMibOID = pBean.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[i++] = new VarSnmpVar(pBean, oidEndChar, VarSnmpVar.ToValueModes.FloatFormat10, true);//输入电平
            //-----------------------------------------------------------
            #endregion
            me = this;
        }
        /// <summary>
        /// Points to the most recently constructed instance; each constructor call overwrites it.
        /// </summary>
        public static ReceiverSnmp50000Prevail me;


        /// <summary>
        /// 根据参数模块获取参数，如是基本参数，输入参数，输出参数，频谱参数，批量参数等
        /// </summary>
        /// <param name="mDel">参数模块</param>
        /// <returns></returns>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {

            try
            {
                // Only MajorParams has a case; any other ParamModel skips the switch and falls
                // through to building DevParams from the cached tables, without any SNMP traffic.
                switch (mDel)
                {
                    case ParamModel.MajorParams://generalPmQuery

                        SnmpPDU majorPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);

                        //发送MajorParams的get参数报文，获取应答报文

                        SnmpPDU pdu = this.sver.SyncSendSnmpPdu(majorPdu);

                        // A null reply aborts the query before any variable is parsed, and no
                        // DevParams is built.
                        if (pdu == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        //解析应答包
                        SnmpEngine.ParseBasicVars(this.mjVariables, pdu);

                        for (int i = 0; i < mjVariables.Length; i++)
                        {
                        
                            
                            // Sub-variables are fetched only for entries whose withNoThreashold
                            // flag is set.
                            if (mjVariables[i].withNoThreashold)
                            {
                                getSubVarsWithTagInfo(mjVariables[i]);
                            }
                            
                        }

                        //输入表格相关
                        SnmpPDU table_vers_pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.cInputVariables, this.thisDev.ROCommunity, this.snmpVersion);

                        // The returned table info replaces the cached one, and its RowNum sizes
                        // the status request that follows.
                        this.InputTableInfo = SnmpEngine.ParseTableVars(table_vers_pdu, this.InputTableInfo, sver);

                        int rowNumber = InputTableInfo.RowNum;

                        SnmpPDU table_status_vers_pdu = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.cInputVariables, this.thisDev.ROCommunity, this.snmpVersion, rowNumber);

                        SnmpPDU response_status_vers_pdu = this.sver.SyncSendSnmpPdu(table_status_vers_pdu);

                        // The status bindings are stored raw for DevParams to read alongside the
                        // table cells.
                        this.InputTableInfo.StatusTableCells = response_status_vers_pdu.VariableBindings;

                        //-----------------------------------------------------------------------------
                        //输出table
                        SnmpPDU table_ver_pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, this.cOutputVariables, this.thisDev.ROCommunity, this.snmpVersion);

                        // Same two-step sequence as the input table: parse the table to get the
                        // row count, then request status cells for that many rows.
                        this.outputTableInfo = SnmpEngine.ParseTableVars(table_ver_pdu, this.outputTableInfo, sver);

                        rowNumber = outputTableInfo.RowNum;
                        //---------------------------------

                        SnmpPDU table_status_ver_pdu = SnmpEngine.createStatusParamTablePDU(this.thisDev.mNetAddress, this.cOutputVariables, this.thisDev.ROCommunity, this.snmpVersion, rowNumber);

                        SnmpPDU response_status_ver_pdu = this.sver.SyncSendSnmpPdu(table_status_ver_pdu);

                        this.outputTableInfo.StatusTableCells = response_status_ver_pdu.VariableBindings;

                        break;
                }

              

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A new DevParams is built on every call, with null as the fourth argument, and stored
            // on the device before being returned.
            this.thisDev.Pm = new DevParams(this.mjVariables, this.InputTableInfo, this.outputTableInfo, null);
           

            return this.thisDev.Pm;
        }

        public override BaseParam getPmWithTabIndex(int tabIndex)
        {

            switch (tabIndex)
            {
                case 0:
                    return this.getPmWithModelNumber(ParamModel.MajorParams);
                case 1:
                    // InputParamsNoChannel has no case in the switch, so this returns the cached
                    // tables without querying the device.
                    return this.getPmWithModelNumber(ParamModel.InputParamsNoChannel);

                case 2:
                    // Neither mode is handled by the switch, so both calls only rebuild DevParams
                    // from the cache; the first result is discarded and the second is returned.
                    this.getPmWithModelNumber(ParamModel.OutputParamChannel);
                    return this.getPmWithModelNumber(ParamModel.PAramSummaryInfo);
                default:

                    // Unknown tab numbers fall back to a full MajorParams query.
                    return this.getPmWithModelNumber(ParamModel.MajorParams);

            }

        }
    }
}
