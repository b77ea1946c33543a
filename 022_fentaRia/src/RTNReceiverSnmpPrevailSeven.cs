/*
 * Polls one optical receiver module over SNMP and packages the readings as the device's parameter
 * set. The constructor builds three groups of variables against the module index: major scalars
 * with a matching request PDU, an input table and an output table. getPmWithTabIndex routes to
 * getPmWithModelNumber, which sends requests only for ParamModel.BASIC. That path reads the
 * scalars first, then each table twice: once to learn its row count, then once more for its status
 * cells, which needs that count. The result is stored in thisDev.Pm and returned.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.find;
using quarania.solviza.devBase;
using quarania.solviza.trap;
using adventnet.snmp.snmp2;
using AdventNet.Mibs;
namespace fentaRia
{
    public class RTNReceiverSnmpPrevailSeven : WosBaseSnmp
    {
      

        /// <summary>
        /// Scalar readings: serial number, temperature and unit channel number, in that order,
        /// matching the bindings added to majorVarPdu.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        /// <summary>
        /// Columns of the input table: input power and output AGC enable.
        /// </summary>
        public VarSnmpVar[] cInputVariables;
        /// <summary>
        /// Columns of the output table: output power, output control mode, output control, RF pad
        /// level and the locally defined ATT_Total.
        /// </summary>
        public VarSnmpVar[] cOutputVariables;
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTableInfo;
        /// <summary>
        /// Request holding one null binding per entry of mjVariables, added in the same order the
        /// array is filled, and reused on every BASIC poll.
        /// </summary>
        SnmpPDU majorVarPdu;
        /// <summary>
        /// Set at the end of each constructor, so it refers to the most recently built instance.
        /// </summary>
        public static RTNReceiverSnmpPrevailSeven me;
        /// <summary>
        /// Static, so every constructor rewrites them for all instances; the first three are looked
        /// up by name in the MIB tree, ATTSeven is a fixed OID.
        /// </summary>
        static string heOpRxUnitChannelNo, heOpRxOutputControlMode, heOpRxOutputControl, ATTSeven;

        public RTNReceiverSnmpPrevailSeven(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            heOpRxUnitChannelNo = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxUnitChannelNo").ToString();
            heOpRxOutputControlMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxOutputControlMode").ToString();
            heOpRxOutputControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxOutputControl").ToString();
            ATTSeven = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.105";

            // Array sizes must equal the number of assignments below (3, 2 and 5), since each slot
            // is filled by a post-incremented idx.
            mjVariables = new VarSnmpVar[3];
            cInputVariables = new VarSnmpVar[2];
            cOutputVariables = new VarSnmpVar[5];
            majorVarPdu = new SnmpPDU();
            int idx = 0;
            mjVariables[idx++] = new VarSnmpVar(
                new CDataBasePropery.ParmsBean(entPhysicalSerialNum), (phyIndex_Mdule), VarSnmpVar.ToValueModes.OriginalMode, false);
            // idx was already advanced, so idx - 1 is the serial-number slot just filled.
            majorVarPdu.AddNull(mjVariables[idx - 1].FullSnmpOid);
            CDataBasePropery.ParmsBean tmpBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            // Unlike the table entries, the temperature OID gets no module index appended here;
            // the index is only passed to VarSnmpVar.
            tmpBean.ParamMibOID = tmpBean.ParamOrignalOID;
            mjVariables[idx] = new VarSnmpVar(tmpBean, phyIndex_Mdule, VarSnmpVar.ToValueModes.SignConvertMode,true);
            majorVarPdu.AddNull(mjVariables[idx++].FullSnmpOid);
            mjVariables[idx] = new VarSnmpVar(
                         new CDataBasePropery.ParmsBean(heOpRxUnitChannelNo), (phyIndex_Mdule), VarSnmpVar.ToValueModes.OriginalMode, false);
            majorVarPdu.AddNull(mjVariables[idx++].FullSnmpOid);

            // idx restarts at zero for each array.
            idx = 0;
            tmpBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputPower"];
            // Table column OIDs are the base OID plus the module index, e.g. base "X" and index
            // ".3" give "X.3".
            tmpBean.ParamMibOID = tmpBean.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[idx++] = new VarSnmpVar(tmpBean, oidEndChar, VarSnmpVar.ToValueModes.WriteMode, true, true);

            cOutputVariables[idx++] = new VarSnmpVar(
                 new CDataBasePropery.ParmsBean("heOpRxOutputControlMode", heOpRxOutputControlMode + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, false);
            cOutputVariables[idx++] = new VarSnmpVar(
                            new CDataBasePropery.ParmsBean("heOpRxOutputControl", heOpRxOutputControl + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, false);
            tmpBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxOutputRFPadLevel"];
            tmpBean.ParamMibOID = tmpBean.ParamOrignalOID + phyIndex_Mdule;
            cOutputVariables[idx++] = new VarSnmpVar(tmpBean, oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, true);
            // ATT_Total is not looked up in pHash; its bean is built here, with its OID taken from
            // ATTSeven plus the module index.
            tmpBean = new CDataBasePropery.ParmsBean("ATT_Total",
                string.Empty, ATTSeven, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dB"));
            tmpBean.ParamMibOID = tmpBean.ParamOrignalOID+phyIndex_Mdule;
            tmpBean.setPText("ATT_Total");
            cOutputVariables[idx++] = new VarSnmpVar(
                tmpBean, oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, false);


            idx = 0;
            tmpBean = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
            tmpBean.ParamMibOID = tmpBean.ParamOrignalOID + phyIndex_Mdule;
            cInputVariables[idx++] = new VarSnmpVar(tmpBean, oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, true);
            cInputVariables[idx++] = new VarSnmpVar(
                        new CDataBasePropery.ParmsBean("heOpRxOutputAgcCtrlEn", MibProcess.heOpRxOutputAgcCtrlEn + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.SignConvertMode, false);



            me = this;
        }

        /// <summary>
        /// Only BASIC sends anything. Other models skip the switch and rebuild DevParams from
        /// whatever the fields hold, so before any BASIC poll both table infos are still null.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case ParamModel.BASIC:
                        SnmpPDU spdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity,
                            snmpVersion);

                        SnmpPDU pdu = sver.SyncSendSnmpPdu(spdu);
                        // A null reply to the scalar request aborts the poll, and thisDev.Pm is
                        // left unchanged.
                        if (pdu == null)
                            throw new Exception("paramGetException,Failed!");
                        SnmpEngine.ParseBasicVars(mjVariables, pdu);
                      

                        for (int ky = 0; ky < this.mjVariables.Length; ky++)
                        {
                            if (this.mjVariables[ky].withNoThreashold)
                            {                                
                                this.getSubVarsWithTagInfo(this.mjVariables[ky]);                                
                            }
                        }

                        // The first table read fills InputTableInfo, whose RowNum sizes the status
                        // request that follows.
                        spdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);
                        InputTableInfo = SnmpEngine.ParseTableVars(spdu, InputTableInfo, sver);
                        int rowNumItd = InputTableInfo.RowNum;

                        spdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion, rowNumItd);
                        pdu = sver.SyncSendSnmpPdu(spdu);
                        // The status reply's bindings are kept as the cells of the input table.
                        InputTableInfo.StatusTableCells = pdu.VariableBindings;

                        // The output table repeats the same two-step read after the input table is
                        // done.
                        spdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion);
                        outputTableInfo = SnmpEngine.ParseTableVars(spdu, outputTableInfo, sver);
                        int rowNumOtd = outputTableInfo.RowNum;

                        spdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cOutputVariables, thisDev.ROCommunity, snmpVersion, rowNumOtd);
                        pdu = sver.SyncSendSnmpPdu(spdu);
                        outputTableInfo.StatusTableCells = pdu.VariableBindings;

                        break;

                }
            }
            catch (Exception e)
            {
                throw e;

            }
            // Scalars, input table and output table fill the first three DevParams slots; the
            // fourth is null.
            thisDev.Pm = new DevParams(mjVariables, InputTableInfo, outputTableInfo, null);
            return thisDev.Pm;
        }

        /// <summary>
        /// Tabs 0 and any unknown index map to BASIC. Tab 2 runs two models and returns only the
        /// second result.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return getPmWithModelNumber(ParamModel.BASIC);
                case 1:
                    return getPmWithModelNumber(ParamModel.OPTICMPNF);
               
                case 2:
                    getPmWithModelNumber(ParamModel.PORT_INFO);
                    return getPmWithModelNumber(ParamModel.SLOTINFO);
                default:
                    return getPmWithModelNumber(ParamModel.BASIC);
            }
        }

    }//CLASS END
}
