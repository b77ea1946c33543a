/*
 * Builds the SNMP variable lists for a transmitter card or module and reads them on a full
 * refresh. The constructor chooses OIDs and row counts from three inputs: the module flag, the
 * 1550 flag and a version digit taken from the caller's description. It then fills a major-value
 * PDU, an input-table list and a laser-table list. The version flag drops the AGC offset row and
 * raises the MGC attenuation limit, and the 1550 flag adds a fourth major value. getPmWithTabIndex
 * maps a tab to a ParamModel. getPmWithModelNumber sends the major, table and status-table
 * requests and stores the parsed DevParams in thisDev.Pm. wos4kpSnmp.myMibTree and pHash must be
 * set before construction.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.trap;
using quarania.solviza.devBase;
using System.Windows.Forms;


namespace fentaRia
{
    public  class TransSnmpPrevail : WosBaseSnmp
    {
        /// //***写入类中共用的snmp引用****/
        public static TransSnmpPrevail me;
        //********提取重要用于报警参数指针(示例)*********/
        public VarSnmpVar[] mjVariables;
        /// <summary>
        /// Input columns in order: AGC mode, RF input power, AGC offset (only when isAboveV6 is
        /// false), MGC attenuation.
        /// </summary>
        public VarSnmpVar[] cTbInputVariables;
        /// <summary>
        /// Laser columns in order: temperature, bias current, output power, TEC current,
        /// wavelength, on/off control. All six slots are filled.
        /// </summary>
        public VarSnmpVar[] cTbOutputVariables;
        /// <summary>
        /// Table infos are reused between calls. They are null until the first ParamModel.ALL read
        /// fills them.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTableInfo;
        //用于读取主要参数的PDU对象
        private SnmpPDU majorVarPdu;

        /// <summary>
        /// These OID strings are static and rewritten by each constructor, so the last transmitter
        /// built decides the values for every instance.
        /// </summary>
        static string heOpTxLaserWavelength;
        static string heOpTxLaserOnOffControl;
        static string heOpTxUnitChannelNo;
        static string heOpTxInputRFAGCOffset;
        static string heOpTxInputRFMGCAtt;
        /// <summary>
        /// A fixed OID that is used only when is1550 adds it as the fourth major value.
        /// </summary>
        static string heOpTxUnitSSBuChang = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.11";
        /// <summary>
        /// This is public static, so the AGC mode OID resolved by the latest constructor is
        /// readable from other classes.
        /// </summary>
        public static string heOpTxInputAGCMode;
        public bool isMoudle ;
        /// <summary>
        /// Set only when the fifth character of the description parses to 5 or more. Otherwise it
        /// keeps its default of false.
        /// </summary>
        public bool isAboveV6;
        public bool is1550 ;


        /// <summary>
        /// The defaults are 4 input columns and 3 major values. The constructor may change them
        /// before the arrays are allocated, and each must equal the number of slots actually filled
        /// below.
        /// </summary>
        int inputParamsNum = 4;
        int majorParamsNum = 3;
        public TransSnmpPrevail(string phsicIndex, int pSlotIndex, bool pIsMoudle, bool pIs1550,string discrForRSW)
            : base(phsicIndex, pSlotIndex)
        {
            isMoudle = pIsMoudle;
            is1550 = pIs1550;
            // 1550 units reserve a fourth major slot for heOpTxUnitSSBuChang.
            if (pIs1550) {
                majorParamsNum = 4;
            }
            else
            {
                majorParamsNum = 3;
            }
            try
            {
                // For example, a description whose fifth character is '6' gives ver 6, so
                // isAboveV6 is set and the input table shrinks to 3 columns. A '4' keeps the
                // defaults. A null description, one shorter than five characters or a non-digit
                // there throws, the exception is ignored, and isAboveV6 stays false.
                string oneMin = discrForRSW.Substring(4, 1);
                int ver = int.Parse(oneMin);
                if (ver >= 5)
                {
                    isAboveV6 = true;
                    //去掉超倍率标志位，
                    inputParamsNum = 3;
                }
            }
            catch(Exception ){}

            //主页面第一条数据的
            string strPhyIndexPort1;



            // A card (or the first of four modules) reads its major values at index ".1" and uses
            // fixed OID strings for these three fields. A module uses MIB tree lookups and its own
            // physical index. The table columns always use phyIndex_Mdule.
            if (!isMoudle)
            {
                //*1卡 或 4模块  中的第一个模块
                strPhyIndexPort1 = ".1";
                heOpTxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.10";
                heOpTxInputRFAGCOffset = ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.7";
                heOpTxInputRFMGCAtt= ".1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.6";
            }
            else
            {
                strPhyIndexPort1 = base.phyIndex_Mdule;
                heOpTxUnitChannelNo = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxUnitChannelNo").ToString();
                heOpTxInputRFAGCOffset = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFAGCOffset").ToString();
                heOpTxInputRFMGCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFMGCAtt").ToString();
            }


            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();

            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();




            #region *****初始化指针对象******

            //*********初始化指针对象*******
            mjVariables = new VarSnmpVar[majorParamsNum];
            // These lengths depend on the flags above, so they must be computed before this point.
            cTbInputVariables = new VarSnmpVar[inputParamsNum];
            cTbOutputVariables = new VarSnmpVar[6];

            #endregion

            #region *****初始化主要参数提取引用*****
            majorVarPdu = new SnmpPDU();
            int nIndex = 0;

            // entPhysicalName goes into the PDU but is not registered in pmsHashTb. The other
            // major values are registered there by name.
            mjVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean(WosBaseSnmp.entPhysicalName), strPhyIndexPort1, VarSnmpVar.ToValueModes.FULLMIBVALUE);
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
            CDataBasePropery.ParmsBean modelTemp = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // The temperature bean's OID is reset to its original value. The index is supplied
            // separately as strPhyIndexPort1.
            modelTemp.ParamMibOID = modelTemp.ParamOrignalOID;
            mjVariables[nIndex] = new VarSnmpVar(modelTemp, strPhyIndexPort1, VarSnmpVar.ToValueModes.INTEGER, true );
            base.pmsHashTb.Add("heCommonTemperature", mjVariables[nIndex]);
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
            mjVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpTxUnitChannelNo), strPhyIndexPort1, VarSnmpVar.ToValueModes.INTEGER);
            base.pmsHashTb.Add("heOpTxUnitChannelNo", mjVariables[nIndex]);
            majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);

            if (is1550)
            {
                // Added last, so it fills slot 3, the extra slot reserved when majorParamsNum
                // became 4. Its bean carries the unit string "km".
                mjVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxUnitSSBuChang", heOpTxUnitSSBuChang,true,1,"F0","km"), strPhyIndexPort1, VarSnmpVar.ToValueModes.INTEGER);
                base.pmsHashTb.Add("heOpTxUnitSSBuChang", mjVariables[nIndex]);
                majorVarPdu.AddNull(mjVariables[nIndex++].FullSnmpOid);
            }
            //*******初始化 heOpTxInputTable 表格的 指针对象
            nIndex = 0;

            // nIndex restarts at 0 for each table, so slot positions count within each array.
            cTbInputVariables[nIndex] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxInputAGCMode", heOpTxInputAGCMode + base.phyIndex_Mdule), base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER );
            cTbInputVariables[nIndex].VarInfo.setPText("RF控制模式");
            nIndex++;
            CDataBasePropery.ParmsBean modelParam = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxInputRFPower"];
            modelParam.ParamMibOID = modelParam.ParamOrignalOID + base.phyIndex_Mdule;
            modelParam.setPText("RF输入电平");
            cTbInputVariables[nIndex++] = new VarSnmpVar(modelParam, base.oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUEMAP, true, true);

            // Without isAboveV6 the AGC offset row takes slot 2 with limits -50 to 50, which
            // pushes MGC attenuation to slot 3. With isAboveV6, MGC attenuation takes slot 2 and
            // the 3-slot array is exactly filled.
            if (!isAboveV6)
            {
                modelParam = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", string.Empty, heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, 0.1F, "F0", "dB"));
                modelParam.ParamMibOID = modelParam.ParamOrignalOID + base.phyIndex_Mdule;
                modelParam.setPText("AGC偏移量");
                cTbInputVariables[nIndex] = new VarSnmpVar(modelParam, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);
                (cTbInputVariables[nIndex]).maxValue = 50;
                (cTbInputVariables[nIndex]).minValue = -50;
                nIndex++;
            }

            modelParam = new CDataBasePropery.ParmsBean("heOpTxInputRFMGCAtt", string.Empty, heOpTxInputRFMGCAtt, new CDataBasePropery.paramInfor(true, 0.1F, "F0", "dB"));
            modelParam.ParamMibOID = modelParam.ParamOrignalOID + base.phyIndex_Mdule;
            modelParam.setPText("MGC衰减量");
            cTbInputVariables[nIndex] = new VarSnmpVar(modelParam, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);
            // The MGC attenuation upper limit is 300 with isAboveV6 and 200 without. The lower
            // limit is 0 in both cases.
            if (isAboveV6)
            {
                (cTbInputVariables[nIndex]).maxValue = 300;
            }
            else
            {
                (cTbInputVariables[nIndex]).maxValue = 200;
            }

            (cTbInputVariables[nIndex]).minValue = 0;
            nIndex++;

            //*******初始化 heOpTxLaserTable 表格的 指针对象
            nIndex = 0;

            // The first four laser columns reuse beans from pHash, with phyIndex_Mdule appended to
            // the original OID. The last two are built from the OIDs resolved earlier in this
            // constructor.
            CDataBasePropery.ParmsBean rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cTbOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);
            rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cTbOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);
            rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cTbOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);
            rcpb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
            rcpb.ParamMibOID = rcpb.ParamOrignalOID + base.phyIndex_Mdule;
            cTbOutputVariables[nIndex++] = new VarSnmpVar(rcpb, base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER, true);
            cTbOutputVariables[nIndex++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + base.phyIndex_Mdule, true, 0.01F, "F1", "nm"),
                base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);

            cTbOutputVariables[nIndex++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + base.phyIndex_Mdule), 
                base.oidEndChar, VarSnmpVar.ToValueModes.INTEGER);

            //*******添加所有引用***********
            me = this;//**********另写类时记得加入此句，便默认初始化**********/
            #endregion

        }



        /// <summary>
        /// 根据选项卡的PgaeIndex来完成参数查询工作，返回给数据参数对象
        /// 根据前台视图的模式类型获取主要参数集合和子表参数集合的最终类的引用
        /// </summary>
        /// <param name="mDel"></param>
        /// <returns></returns>
#region    *****注意对象用法***
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                SnmpPDU sndPdu;
                switch (mDel)
                {
                    case ParamModel.ALL://包含有其他不规范的snmp参数
                        // The major PDU is sent first, and a null reply throws before any table is
                        // touched, leaving thisDev.Pm unchanged.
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
                        //**********初始化表格创建PDU*********
                        sndPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cTbInputVariables, base.thisDev.ROCommunity,base.snmpVersion);
                        //**********解析表格，顺手返回SubTabCells给tableInfo对象
                        this.InputTableInfo = SnmpEngine.ParseTableVars(sndPdu, InputTableInfo, this.sver);
                        // RowNum from the parsed input table sizes the status-table request. That
                        // reply's bindings become StatusTableCells.
                        int num = InputTableInfo.RowNum;
                        //*********以下表格状态PDU*********
                        sndPdu = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cTbInputVariables, base.thisDev.ROCommunity, base.snmpVersion,num);
                        snmpResPdu = this.sver.SyncSendSnmpPdu(sndPdu);
                        this.InputTableInfo.StatusTableCells = snmpResPdu.VariableBindings;


                        /////heOpTxLaserTable
                        sndPdu = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cTbOutputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        this.outputTableInfo = SnmpEngine.ParseTableVars(sndPdu, outputTableInfo, this.sver);
                        num = outputTableInfo.RowNum;
                        
                        sndPdu = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cTbOutputVariables, base.thisDev.ROCommunity, base.snmpVersion,num);
                        snmpResPdu = this.sver.SyncSendSnmpPdu(sndPdu);
                        this.outputTableInfo.StatusTableCells = snmpResPdu.VariableBindings;
                        break;



                }

            }
            catch (Exception ex)
            {
                // Any failure goes back to the caller, so a partial read never replaces
                // thisDev.Pm.
                throw ex;
            }
            // For models other than ALL nothing is sent, and DevParams wraps the arrays and table
            // infos from the last full read.
            this.thisDev.Pm = new DevParams(mjVariables, InputTableInfo, outputTableInfo, null);
            return this.thisDev.Pm;
        }
#endregion
 #region  *****注意参数用法***

        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            // Tab 0 and any unknown tab trigger a full read. Tabs 1 and 2 request table-only
            // models that reuse cached data. Tab 2 returns the result of its second call.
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
#endregion

    }
}
