/*
 * Polls a transmitter module over SNMP. The constructor resolves OIDs and builds variable
 * descriptors for three scalar values and three tables, and getPmWithModelNumber fetches them into
 * a DevParams stored on thisDev. The constructor must run first, because it fills the variable
 * arrays and the prebuilt major PDU that the fetch sends. For the first input table and the output
 * table, the fetch walks the table to learn its row count, then sends a second request sized by
 * that count for status cells; the second input table gets only the walk. The constructor also
 * writes static OID strings and the static me reference, so the most recently constructed instance
 * overwrites earlier values.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;
using paramInfor = quarania.solviza.common.CDataBasePropery.paramInfor;
namespace fentaRia
{
    public class Asent_TransSnmpPrevail : WosBaseSnmp
    {
        /// <summary>
        /// Scalar values (name, temperature, channel number), all requested together through
        /// majorVarPdu.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        /// <summary>
        /// Columns of the first input table; each OID carries the module index and the oidEndChar
        /// suffix.
        /// </summary>
        public VarSnmpVar[] cTbInputVariables;
         /// <summary>
         /// Columns of a second input table whose base OIDs are the hard-coded AAA strings below
         /// rather than MIB-tree lookups.
         /// </summary>
         public VarSnmpVar[] cTbInputVariables2222;
        public VarSnmpVar[] cTbOutputVariables;
        /// <summary>
        /// Base column OIDs for the second input table; phyIndex_Mdule is appended to each in the
        /// constructor.
        /// </summary>
        public static string heOpTxInputRFPowerAAA = ".1.3.6.1.4.1.40146.1.11.1.1.1.1.100.1.2";
        public static string heOpTxInputRFMGCAttAAA = ".1.3.6.1.4.1.40146.1.11.1.1.1.1.100.1.3";
        public static string heOpTxInputRFctrlAAA = ".1.3.6.1.4.1.40146.1.11.1.1.1.1.100.1.4";
        /// <summary>
        /// Table infos are kept between fetches and passed back into ParseTableVars, so a later
        /// fetch starts from the previous result.
        /// </summary>
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTableInfo;
        SnmpTableInfo inputTableInfo_TwoChanel;
        /// <summary>
        /// Built once with a null binding per major variable, in the same order as mjVariables, so
        /// ParseBasicVars can match the response to the array.
        /// </summary>
        SnmpPDU majorVarPdu;
        /// <summary>
        /// Set only at the end of the constructor, so it refers to the most recently constructed
        /// instance.
        /// </summary>
        public static Asent_TransSnmpPrevail me;
        public Asent_TransSnmpPrevail(String phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            String indexStr = base.phyIndex_Mdule;

            // Unlike its neighbours, the channel-number OID is fixed here instead of being read
            // from the MIB tree.
            heOpTxUnitChannelNo = ".1.3.6.1.4.1.40146.1.11.1.1.1.1.1.1.102";
            heOpTxInputRFAGCOffset = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFAGCOffset").ToString();
            heOpTxInputRFMGCAtt = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFMGCAtt").ToString(); ;
            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();
            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();


            // Array sizes match the number of assignments below; adding a variable means enlarging
            // its array.
            mjVariables = new VarSnmpVar[3];
            cTbInputVariables = new VarSnmpVar[2];
            cTbOutputVariables = new VarSnmpVar[6];
           cTbInputVariables2222 = new VarSnmpVar[3];
            majorVarPdu = new SnmpPDU();
            int i = 0;
            this.mjVariables[i] = new VarSnmpVar(new ParmsBean(entPhysicalName), indexStr);
            this.majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            // The temperature OID is reset to the original OID without the module index;
            // VarSnmpVar receives indexStr separately.
            ParmsBean pb = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.mjVariables[i] = new VarSnmpVar(pb, indexStr, VarSnmpVar.ToValueModes.minThreshold, true);
            pmsHashTb.Add("heCommonTemperature", mjVariables[i]);
            this.majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            this.mjVariables[i] = new VarSnmpVar(new ParmsBean(heOpTxUnitChannelNo), indexStr, VarSnmpVar.ToValueModes.minThreshold);
            pmsHashTb.Add("heOpTxUnitChannelNo", mjVariables[i]);
            this.majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            i = 0;
            // Each table bean gets ParamMibOID set to its original OID concatenated with
            // phyIndex_Mdule before being wrapped.
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxInputRFPower"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbInputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.StatusValue,true,true);

            pb = new ParmsBean("heOpTxInputRFMGCAtt", String.Empty, heOpTxInputRFMGCAtt, new paramInfor(true, 0.1F, "F0", "dB"));
               pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbInputVariables[i] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold);
             // Limits 0 to 300 on this table's MGC attenuation; the second table's copy below gets
             // 0 to 100.
             cTbInputVariables[i].maxValue =300;
            cTbInputVariables[i++].minValue = 0;

             // i restarts at 0 because each array is filled from its own first slot.
             i = 0;

            pb = new ParmsBean("heOpTxInputRFPowerAAA", String.Empty, heOpTxInputRFPowerAAA, new paramInfor(true, 0.1F, "F1", "dBuV"));
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbInputVariables2222[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.StatusValue, true);

            pb = new ParmsBean("heOpTxInputRFMGCAttAAA", String.Empty, heOpTxInputRFMGCAttAAA, new paramInfor(true, 0.1F, "F0", "dB"));
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            cTbInputVariables2222[i] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold);
            cTbInputVariables2222[i].maxValue = 100;
            cTbInputVariables2222[i++].minValue = 0;

           this.cTbInputVariables2222[i++] = new VarSnmpVar(new ParmsBean("heOpTxInputRFctrlAAA", heOpTxInputRFctrlAAA + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.minThreshold);

            // Laser temperature, bias current, output power and TEC current come from the shared
            // parameter hash; wavelength and on/off control are built inline.
            i = 0;
            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTemp"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold,true);

            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserBiasCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold, true);

            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserOutputPower"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold, true);

            pb = (ParmsBean)wos4kpSnmp.pHash["heOpTxLaserTECCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID + phyIndex_Mdule;
            this.cTbOutputVariables[i++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.minThreshold, true);

            this.cTbOutputVariables[i++] = new VarSnmpVar(new ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + phyIndex_Mdule, true, 0.01F, "F1", "nm"), oidEndChar, VarSnmpVar.ToValueModes.minThreshold);
            this.cTbOutputVariables[i++] = new VarSnmpVar(new ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.minThreshold);

            me = this;
        }
        /// <summary>
        /// Only VALUE_PARAM queries the device. PRODUCTION_PARAM and any other model skip the
        /// switch body, yet a DevParams is still built from whatever table infos the fields hold.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            //~param model is production param or value param.
            SnmpPDU sp;
            try
            {
                switch (mDel)
                {
                    case ParamModel.VALUE_PARAM:
                        {
                            //~major variables
                            sp = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            SnmpPDU spu = sver.SyncSendSnmpPdu(sp);
                            // A null response from the major request aborts the whole fetch before
                            // any table is read.
                            if (spu == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }
                            SnmpEngine.ParseBasicVars(mjVariables, spu);
                            for (int i = 0; i < mjVariables.Length; i++)
                            {
                                // Variables flagged withNoThreashold have their sub-variables read
                                // immediately after parsing.
                                if (mjVariables[i].withNoThreashold)
                                {
                                    //~read the subvar directly.
                                    getSubVarsWithTagInfo(mjVariables[i]);

                                }
                            }


                            //~input param table
                            sp = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity,snmpVersion);
                            // ParseTableVars is given sver, so it performs the walk itself; its
                            // row count then sizes the status request.
                            InputTableInfo = SnmpEngine.ParseTableVars(sp,InputTableInfo,sver);
                            int reNume = InputTableInfo.RowNum;
                            // Example: if the walk reports 2 rows, the status request is built for
                            // 2 rows and its bindings become the table's status cells.
                            sp = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion, reNume);
                            
                            spu = sver.SyncSendSnmpPdu(sp);
                            InputTableInfo.StatusTableCells = spu.VariableBindings;



                            sp = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables2222, thisDev.ROCommunity, snmpVersion);
                            // The second input table is only walked; no status cells are requested
                            // for it.
                            inputTableInfo_TwoChanel = SnmpEngine.ParseTableVars(sp, inputTableInfo_TwoChanel, sver);


                            //~output param table
                            sp = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity,snmpVersion);
                            outputTableInfo = SnmpEngine.ParseTableVars( sp, outputTableInfo,sver);
                            reNume = outputTableInfo.RowNum;
                            sp = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, cTbOutputVariables, thisDev.ROCommunity, snmpVersion, reNume);
                            spu = sver.SyncSendSnmpPdu(sp);
                            outputTableInfo.StatusTableCells = spu.VariableBindings;
                        }
                        break;
                    case ParamModel.PRODUCTION_PARAM:
                        {

                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The result is both stored on thisDev.Pm and returned, so callers and the device
            // share one object.
            thisDev.Pm = new DevParams(mjVariables,  InputTableInfo,outputTableInfo,inputTableInfo_TwoChanel);
            return thisDev.Pm;
        }
        /// <summary>
        /// Tab 0 and any unknown index fetch live values, and tab 1 maps to production parameters.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return getPmWithModelNumber(ParamModel.VALUE_PARAM);
                case 1:
                    return getPmWithModelNumber(ParamModel.PRODUCTION_PARAM);
                // THRESHOLD_PARAM and WARNING_SETTING have no case in getPmWithModelNumber, so
                // these calls only rebuild DevParams from cached table infos.
                case 2:
                    getPmWithModelNumber(ParamModel.THRESHOLD_PARAM);
                    return getPmWithModelNumber(ParamModel.WARNING_SETTING);
                default:
                    return getPmWithModelNumber(ParamModel.VALUE_PARAM);
            }
        }
        /// <summary>
        /// These OID strings are static but assigned in every constructor run, so each new instance
        /// overwrites them.
        /// </summary>
        public static string heOpTxInputAGCMode;
        private static string heOpTxLaserWavelength;
        private static string heOpTxLaserOnOffControl;
        private static string heOpTxUnitChannelNo;
        private static string heOpTxInputRFMGCAtt;
        private static string heOpTxInputRFAGCOffset;

    }
}
