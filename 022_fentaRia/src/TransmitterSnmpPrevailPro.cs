/*
 * Builds the SNMP variables for one transmitter card and reads them when asked. The constructor
 * looks up MIB OIDs by name and fills three arrays: nine scalar variables, whose OIDs are also
 * queued as null bindings in one reusable PDU, and the columns of an input table and an output
 * table. getPmWithTabIndex maps a tab number to a parameter model. For BASIC, getPmWithModelNumber
 * sends the scalar PDU, walks both tables, fetches their status cells and wraps everything in a
 * DevParams stored on the device. The constructor must run before any read, because the PDU and
 * the arrays are filled only there.
 */
namespace fentaRia
{
    using adventnet.snmp.beans;
    using adventnet.snmp.snmp2;
    using System;
    using quarania.solviza.common;
    using quarania.solviza.devBase;
    using quarania.solviza.trap;

    /// <summary>
    /// Inherits phyIndex_Mdule, pmsHashTb, thisDev, sver, snmpVersion and oidEndChar from
    /// WosBaseSnmp, and all of them are used here without local checks.
    /// </summary>
    public class TransmitterSnmpPrevailPro : WosBaseSnmp
    {
        /// <summary>
        /// Nine scalar variables, filled in the same order their OIDs are added to majorVarPdu, so
        /// array position and binding position line up.
        /// </summary>
        public VarSnmpVar[] mjVariables;
        /// <summary>
        /// Shared by every instance and assigned as the last step of the constructor, so it refers
        /// to the most recently built transmitter.
        /// </summary>
        public static TransmitterSnmpPrevailPro me;
        /// <summary>
        /// Built once in the constructor from null bindings only. Each BASIC read passes it to
        /// createMajorPDU instead of rebuilding it.
        /// </summary>
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Column variables of the input table. Their OIDs carry the module index, and oidEndChar
        /// is passed as the instance part.
        /// </summary>
        public VarSnmpVar[] cTbInputVariables;
        public VarSnmpVar[] cTbOutputVariables;
        /// <summary>
        /// These OID strings are static, so each construction looks them up again and overwrites
        /// them for all instances with the same MIB results.
        /// </summary>
        public static string heOpTxInputAGCMode;
        private static string heOpTxInputRFAGCOffset;
        private static string heOpTxInputRFMGCAtt;
        private static string heOpTxLaserOnOffControl;
        private static string heOpTxLaserOptAttCtrlMode;
        private static string heOpTxLaserOptAttValue;
        private static string heOpTxLaserOtoIPowerDef;
        private static string heOpTxLaserWavelength;
        /// <summary>
        /// Both stay null until the first BASIC read. After that, each read passes the previous
        /// value to ParseTableVars and keeps what it returns.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo outputTableInfo;

        public TransmitterSnmpPrevailPro(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            // Resolves the OID through the shared MIB tree and keeps only its string form for
            // building beans below.
            SnmpOID soid = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFAGCOffset");
            heOpTxInputRFAGCOffset = soid.ToString();
            soid = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputRFMGCAtt");
            heOpTxInputRFMGCAtt = soid.ToString();
            heOpTxLaserWavelength = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserWavelength").ToString();
            heOpTxLaserOnOffControl = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOnOffControl").ToString();
            heOpTxInputAGCMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxInputAGCMode").ToString();
            heOpTxLaserOptAttCtrlMode = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOptAttCtrlMode").ToString();
            heOpTxLaserOptAttValue = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOptAttValue").ToString();
            heOpTxLaserOtoIPowerDef = wos4kpSnmp.myMibTree.getSnmpOID("heOpTxLaserOtoIPowerDef").ToString();
            // The sizes 9, 4 and 6 must equal the number of assignments that follow. Adding a
            // variable without growing its array fails at the extra index.
            this.mjVariables = new VarSnmpVar[9];
            this.cTbInputVariables = new VarSnmpVar[4];
            this.cTbOutputVariables = new VarSnmpVar[6];
            this.majorVarPdu = new SnmpPDU();
            int index = 0;
            // The serial number is decoded as hex and addressed by the bare module index.
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(WosBaseSnmp.entPhysicalSerialNum), base.phyIndex_Mdule, VarSnmpVar.ToValueModes.ToHex, false);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            // Beans from pHash are shared objects, so setting ParamMibOID changes the global
            // entry. Resetting it to the original OID first removes any index an earlier instance
            // appended.
            CDataBasePropery.ParmsBean beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heCommonTemperature"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID;
            this.mjVariables[index] = new VarSnmpVar(beanTemp, base.phyIndex_Mdule, VarSnmpVar.ToValueModes.ToName, true);
            // Registers the variable under its MIB name so base-class code can find it by name.
            base.pmsHashTb.Add(@"heCommonTemperature", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(MibProcess.heOpTxUnitChannelNo), base.phyIndex_Mdule, VarSnmpVar.ToValueModes.ToName, false);
            base.pmsHashTb.Add(@"heOpTxUnitChannelNo", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxInputOptPower"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID;
            // Input optical power, like the other laser values below, is addressed at sub-index
            // ".1" under the module, while temperature and channel number use the bare module
            // index.
            this.mjVariables[index] = new VarSnmpVar(beanTemp, base.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToName, true);
            base.pmsHashTb.Add(@"heOpTxInputOptPower", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxLaserOutputPowerAfterAtt"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID;
            this.mjVariables[index] = new VarSnmpVar(beanTemp, base.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToName, true);
            base.pmsHashTb.Add(@"heOpTxLaserOutputPowerAfterAtt", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(@"heOpTxLaserOptAttCtrlMode", heOpTxLaserOptAttCtrlMode), base.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToName, false);
            base.pmsHashTb.Add("heOpTxLaserOptAttCtrlMode", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(@"heOpTxLaserOptAttValue", heOpTxLaserOptAttValue, true, 0.1f, "F1", "dB"), base.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToName, false);
            base.pmsHashTb.Add("heOpTxLaserOptAttValue", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(@"heOpTxLaserOtoIPowerDef", heOpTxLaserOtoIPowerDef, true, 0.1f, "F1", "dB"), base.phyIndex_Mdule + ".1", VarSnmpVar.ToValueModes.ToName, false);
            base.pmsHashTb.Add("heOpTxLaserOtoIPowerDef", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            // heOpTxUnitSSBuChang is shown as a whole number in km and read at the bare module
            // index.
            this.mjVariables[index] = new VarSnmpVar(new CDataBasePropery.ParmsBean(@"heOpTxUnitSSBuChang", MibProcess.heOpTxUnitSSBuChang, true, 1f, "F0", "km"), base.phyIndex_Mdule, VarSnmpVar.ToValueModes.ToName, false);
            base.pmsHashTb.Add("heOpTxUnitSSBuChang", this.mjVariables[index]);
            this.majorVarPdu.AddNull(this.mjVariables[index++].FullSnmpOid);
            // The same counter is reset so it can fill the input-table columns from position 0.
            index = 0;
            // Unlike the scalars, the module index is appended to the column OID itself, for
            // example OID string O and index P give O followed by P.
            this.cTbInputVariables[index++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxInputAGCMode", heOpTxInputAGCMode + base.phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ToName, false);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxInputRFPower"];
            // Building from ParamOrignalOID rather than ParamMibOID means repeated constructions
            // produce original+P each time instead of stacking to original+P+P.
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            // Only this column uses Enume mode and the extra true argument.
            this.cTbInputVariables[index++] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.Enume, true, true);
            beanTemp = new CDataBasePropery.ParmsBean("heOpTxInputRFAGCOffset", "", heOpTxInputRFAGCOffset, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbInputVariables[index] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, false);
            // The post-increment sits on the minValue statement, so both bounds land on the AGC
            // offset element, -50 to 50, before index moves on. The MGC attenuation below gets 0
            // to 200 the same way.
            this.cTbInputVariables[index].maxValue = 50;
            (this.cTbInputVariables[index++]).minValue = -50;
            beanTemp = new CDataBasePropery.ParmsBean("heOpTxInputRFMGCAtt", "", heOpTxInputRFMGCAtt, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "dB"));
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbInputVariables[index] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, false);
            this.cTbInputVariables[index].maxValue = 200;
            (this.cTbInputVariables[index++]).minValue = 0;
            // Output columns: four beans come from the shared hash and are re-indexed, and two are
            // built locally.
            index = 0;
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxLaserTemp"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbOutputVariables[index++] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, true);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxLaserBiasCurrent"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbOutputVariables[index++] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, true);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxLaserOutputPower"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbOutputVariables[index++] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, true);
            beanTemp = (CDataBasePropery.ParmsBean) wos4kpSnmp.pHash[@"heOpTxLaserTECCurrent"];
            beanTemp.ParamMibOID = beanTemp.ParamOrignalOID + base.phyIndex_Mdule;
            this.cTbOutputVariables[index++] = new VarSnmpVar(beanTemp, oidEndChar, VarSnmpVar.ToValueModes.ToName, true);
            // Wavelength uses a 0.01 factor but is formatted with one decimal, F1.
            this.cTbOutputVariables[index++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserWavelength", heOpTxLaserWavelength + base.phyIndex_Mdule, true, 0.01f, "F1", "nm"), oidEndChar, VarSnmpVar.ToValueModes.ToName, false);
            this.cTbOutputVariables[index++] = new VarSnmpVar(new CDataBasePropery.ParmsBean("heOpTxLaserOnOffControl", heOpTxLaserOnOffControl + base.phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ToName, false);
            // Assigned only after every array and the PDU are complete.
            me = this;
        }

        /// <summary>
        /// Only ParamModel.BASIC talks to the card. Every other model goes to default, sends
        /// nothing, and rebuilds Pm from the values already held.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            // The catch rethrows the caught exception, so Pm below is replaced only when the
            // switch completes without an error.
            try
            {
                SnmpPDU aPDU;
                int index;
                SnmpPDU result;
                int num;
                switch (mDel)
                {
                    case ParamModel.BASIC:
                        // The request goes to the device address with the read-only community,
                        // carrying the prebuilt scalar bindings.
                        aPDU = SnmpEngine.createMajorPDU(base.thisDev.mNetAddress, this.majorVarPdu, base.thisDev.ROCommunity, base.snmpVersion);
                        result = base.sver.SyncSendSnmpPdu(aPDU);
                        // Only this first response is tested for null. A missing reply aborts the
                        // read before any table is touched.
                        if (result == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        // After the values are parsed, only variables flagged withNoThreashold get
                        // the extra tag lookup through the base class.
                        SnmpEngine.ParseBasicVars(this.mjVariables, result);
                        for (index = 0; index < this.mjVariables.Length; index++)
                        {
                            if (this.mjVariables[index].withNoThreashold)
                            {
                                base.getSubVarsWithTagInfo(this.mjVariables[index]);
                            }
                        }
                        // Tables are read in two steps. ParseTableVars walks the columns and
                        // reports RowNum, then a status request sized to that row count is sent
                        // and its bindings are kept as StatusTableCells.
                        aPDU = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, this.cTbInputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        this.InputTableInfo = SnmpEngine.ParseTableVars(aPDU, this.InputTableInfo, base.sver);
                        num = this.InputTableInfo.RowNum;
                        aPDU = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, this.cTbInputVariables, base.thisDev.ROCommunity, base.snmpVersion, num);
                        result = base.sver.SyncSendSnmpPdu(aPDU);
                        this.InputTableInfo.StatusTableCells = result.VariableBindings;
                        // The output table repeats the same two steps after the input table, in
                        // fixed order.
                        aPDU = SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, this.cTbOutputVariables, base.thisDev.ROCommunity, base.snmpVersion);
                        this.outputTableInfo = SnmpEngine.ParseTableVars(aPDU, this.outputTableInfo, base.sver);
                        num = this.outputTableInfo.RowNum;
                        aPDU = SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, this.cTbOutputVariables, base.thisDev.ROCommunity, base.snmpVersion, num);
                        result = base.sver.SyncSendSnmpPdu(aPDU);
                        this.outputTableInfo.StatusTableCells = result.VariableBindings;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Runs for every model, so non-BASIC calls wrap whatever values and table infos the
            // last BASIC read left, or nulls if none has happened yet. The fourth argument is
            // always null.
            base.thisDev.Pm = new DevParams(this.mjVariables, this.InputTableInfo, this.outputTableInfo, null);
            return base.thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and any unknown tab, for example 7, fall to BASIC and hit the network. Tabs 1 and
        /// 2 choose models that only rebuild Pm from held values.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam pm;
            switch (tabIndex)
            {
                case 0:
                    pm = this.getPmWithModelNumber(ParamModel.BASIC);
                    break;

                case 1:
                    pm = this.getPmWithModelNumber(ParamModel.OPTICMPNF);
                    break;

                case 2:
                    pm = this.getPmWithModelNumber(ParamModel.PORT_INFO);
                    // The second call overwrites both pm and thisDev.Pm. Both calls build a new
                    // DevParams from the same held state.
                    pm = this.getPmWithModelNumber(ParamModel.SLOTINFO);
                    break;

                default:
                    pm = this.getPmWithModelNumber(ParamModel.BASIC);
                    break;
            }
            return pm;
        }
    }
}
