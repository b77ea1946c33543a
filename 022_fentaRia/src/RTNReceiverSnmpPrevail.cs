/*
 * Builds the SNMP variable lists for one receiver module (a major group and two tables) and reads
 * them in one full refresh. The constructor resolves OIDs through wos4kpSnmp.myMibTree and beans
 * from wos4kpSnmp.pHash, so both must be set first. It fills a PDU of null bindings for the major
 * values and suffixes the table columns with the module's physical index. getPmWithTabIndex maps a
 * tab to a ParamModel. getPmWithModelNumber sends the requests, parses the replies into these
 * arrays and table infos, and wraps them in a DevParams on thisDev.Pm.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.trap;
using quarania.solviza.devBase;
using System.Windows.Forms;

namespace fentaRia
{
    public class RTNReceiverSnmpPrevail : WosBaseSnmp
    {


        //********提取重要用于报警参数指针(示例)*********/
        public VarSnmpVar[] mjVariables;
        /// <summary>
        /// 光接口管理表参数
        /// </summary>
        public VarSnmpVar[] cInputVariables;
        /// <summary>
        /// Output columns in fixed order: output power, control mode, control, RF pad level.
        /// </summary>
        public VarSnmpVar[] cOutputVariables;

        /// <summary>
        /// Table infos are passed back into ParseTableVars on each full read and reused as they are
        /// for other ParamModel values. They stay null until the first ParamModel.ALL read.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTableInfo;
        //用于读取主要参数的PDU对象
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Assigned at the end of the constructor. Because it is static, it refers to the most
        /// recently built instance.
        /// </summary>
        public static RTNReceiverSnmpPrevail me;


        /// <summary>
        /// These OID strings are static, so every construction overwrites them for all instances.
        /// </summary>
        static string heOpRxUnitChannelNo;
        static string heOpRxOutputControlMode;
        static string heOpRxOutputControl;



        public RTNReceiverSnmpPrevail(string phsicIndex,int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            heOpRxUnitChannelNo = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxUnitChannelNo").ToString(); ;
            heOpRxOutputControlMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxOutputControlMode").ToString(); 
            heOpRxOutputControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxOutputControl").ToString(); 
           



            // Array lengths 3, 2 and 4 equal the number of slots filled below. Adding a variable
            // means changing the length here too.
            mjVariables = new VarSnmpVar[3];
            cInputVariables = new VarSnmpVar[2];
            cOutputVariables = new VarSnmpVar[4];



            majorVarPdu = new SnmpPDU();
            int nIndex = 0;


            mjVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean(WosBaseSnmp.entPhysicalSerialNum), base.phyIndex_Mdule, VarSnmpVar.ToValueModes.FULLMIBVALUE);
            // Each full OID is appended as a null binding right after its variable is created,
            // which keeps the PDU's binding order in step with the mjVariables index.
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
            CDataBasePropery.ParmsBean modelTemp = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The temperature bean keeps its original OID and receives the module index as a
            // separate argument. The table beans below instead get phyIndex_Mdule appended, e.g.
            // original OID X and index ".2" give X.2.
            modelTemp.ParamMibOID = modelTemp.ParamOrignalOID;
            mjVariables[nIndex] = new VarSnmpVar(modelTemp, base.phyIndex_Mdule, VarSnmpVar.ToValueModes.INTEGER, true);
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
            mjVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpRxUnitChannelNo), base.phyIndex_Mdule, VarSnmpVar.ToValueModes.FULLMIBVALUE);
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
           


            nIndex = 0;

            CDataBasePropery.ParmsBean rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputPower"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUEMAP, true, true);
            cOutputVariables[nIndex++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpRxOutputControlMode", heOpRxOutputControlMode + base.phyIndex_Mdule), base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);
            cOutputVariables[nIndex++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpRxOutputControl", heOpRxOutputControl + base.phyIndex_Mdule), base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);
            rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputRFPadLevel"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);


            nIndex = 0;
            rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cInputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);
            // The AGC enable column takes its OID from MibProcess.heOpRxOutputAgcCtrlEn rather
            // than from a MIB tree lookup.
            cInputVariables[nIndex++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpRxOutputAgcCtrlEn", MibProcess.heOpRxOutputAgcCtrlEn + base.phyIndex_Mdule), base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);
            me = this;
        }

        //通过设备的具体型号读取参数
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                SnmpPDU sndPdu;
                switch (mDel)
                {

                    case ParamModel.ALL:
                        // A null reply to the major PDU throws before any table is read, so
                        // thisDev.Pm stays unchanged.
                        sndPdu = SnmpEngine.createMajorPDU(this.thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, base.snmpVersion);
                        SnmpPDU snmpResPdu = this.sver.SyncSendSnmpPdu(sndPdu);
                        if (snmpResPdu == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(mjVariables, snmpResPdu);
                        for (int i = 0; i < this.mjVariables.Length; i++)
                        {
                            // Only variables flagged withNoThreashold get the extra
                            // getSubVarsWithTagInfo step.
                            if (mjVariables[i].withNoThreashold)
                            {
                                getSubVarsWithTagInfo(mjVariables[i]);
                            }

                        }
                        //heOpRxInputTable PDU创建
                        sndPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cInputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        // The table is read first to learn RowNum, which sizes the status-table
                        // request. That reply's bindings become StatusTableCells.
                        this.InputTableInfo = SnmpEngine.ParseTableVars(sndPdu, InputTableInfo, this.sver);
                        int num = InputTableInfo.RowNum;
                        //表格状态PDU
                        sndPdu = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cInputVariables, base.thisDev.ROCommunity, base.snmpVersion,num);
                        snmpResPdu = this.sver.SyncSendSnmpPdu(sndPdu);
                        this.InputTableInfo.StatusTableCells = snmpResPdu.VariableBindings;


                        /////heOpRxOutputTable
                        sndPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cOutputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        this.outputTableInfo = SnmpEngine.ParseTableVars(sndPdu, outputTableInfo, this.sver);
                        num = outputTableInfo.RowNum;
                        //表格状态PDU
                        sndPdu = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cOutputVariables, base.thisDev.ROCommunity, base.snmpVersion,num);
                        snmpResPdu = this.sver.SyncSendSnmpPdu(sndPdu);
                        this.outputTableInfo.StatusTableCells = snmpResPdu.VariableBindings;
                        break;


                }

            }
            catch (Exception ex)
            {
                // Any failure goes back to the caller, and thisDev.Pm is replaced only after the
                // switch completes.
                throw ex;
            }



            // For ParamModel values other than ALL the switch matches nothing. No request is sent,
            // and DevParams is rebuilt from the data left by the last full read.
            this.thisDev.Pm = new DevParams(mjVariables,InputTableInfo,outputTableInfo,null);
            return this.thisDev.Pm;
        }
        /// <summary>
        /// 根据选项卡的PgaeIndex来完成参数查询工作，返回给数据参数对象
        /// 根据前台视图的模式类型获取主要参数集合和子表参数集合的最终类的引用
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 0 and any unknown tab trigger a full read. Tabs 1 and 2 ask for table-only
            // models, which return cached data. Tab 2 returns the result of its second call.
            switch (tabIndex)
            {
                case 0:
                    return getPmWithModelNumber(ParamModel.ALL);//主页面
                    break;
                case 1:
                    return getPmWithModelNumber(ParamModel.TB_A);  //路径光功率参数集合
                    break;
                case 2:
                    getPmWithModelNumber(ParamModel.TB_B_a);  //路径光模块集合
                    return getPmWithModelNumber(ParamModel.TB_B_b);  //路径光模块集合
                    break;
                default:
                    return getPmWithModelNumber(ParamModel.ALL);//主页面
                    break;


            }

        }



    }
}
