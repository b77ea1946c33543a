/*
 * Polls one optical amplifier unit over SNMP and packs the readings for the UI. The constructor
 * uses the device type to decide whether switch objects are polled. It also fills fixed arrays of
 * VarSnmpVar descriptors and pre-loads two request PDUs with their OIDs. getPmWithModelNumber
 * sends the major PDU and, when enabled, the switch PDU, then reads the input, pump and DC tables;
 * each table takes two steps: count the rows, then fetch status cells for that many rows. The
 * results go into a DevParams stored on the shared device object. getPmWithTabIndex maps a UI tab
 * number to a parameter model.
 */
namespace fentaRia
{
    using System;
    using quarania.solviza.common;
    using quarania.solviza.devBase;

    /// <summary>
    /// The constructor must finish before any getter runs, because the PDUs and descriptor arrays
    /// it builds are the only request inputs the getters read.
    /// </summary>
    public class EDFA_1U_SCTESnmp : WosBaseSnmp
    {
        /// <summary>
        /// Two power supply columns, output name then output voltage; the DC table walk uses them
        /// in that order.
        /// </summary>
        public quarania.solviza.common.VarSnmpVar[] DCVariables;

        /// <summary>
        /// Six scalar descriptors, kept in the same order as the null bindings added to majorVarPdu
        /// and passed together with the reply to ParseBasicVars.
        /// </summary>
        public quarania.solviza.common.VarSnmpVar[] mjVariables;

        public quarania.solviza.common.VarSnmpVar[] switchVariables;

        public quarania.solviza.common.VarSnmpVar[] cTbInputVariables;

        public quarania.solviza.common.VarSnmpVar[] cTbOutputVariables;

        public quarania.solviza.common.VarSnmpVar[] cTbPumpVariables;

        /// <summary>
        /// Each table result is passed back into ParseTableVars on the next poll and replaced by
        /// what it returns; all three stay null until the first MajorParam poll.
        /// </summary>
        private quarania.solviza.common.SnmpTableInfo InputTableInfo;

        private quarania.solviza.common.SnmpTableInfo DCTableInfo;

        private quarania.solviza.common.SnmpTableInfo pumpTableInfo;

        /// <summary>
        /// Filled once in the constructor with one null binding per descriptor; createMajorPDU
        /// wraps it on each request with the current address and read community.
        /// </summary>
        private adventnet.snmp.snmp2.SnmpPDU majorVarPdu;

        private adventnet.snmp.snmp2.SnmpPDU switchVarPdu;


        /// <summary>
        /// Base OIDs without an instance suffix; the suffix (".0", ".1", ".2" or oidEndChar) is
        /// given when each VarSnmpVar is built. trapHost1 and trapHost2 share one base and are told
        /// apart only by the suffixes ".1" and ".2" used below.
        /// </summary>
        private static string heddescr = ".1.3.6.1.2.1.1.1";
        private static string hemd = ".1.3.6.1.4.1.5591.1.3.1.3";
        public static string trapHost1 = ".1.3.6.1.6.3.12.1.2.1.2";
        public static string trapHost2 = ".1.3.6.1.6.3.12.1.2.1.2";
        /// <summary>
        /// Set to the most recently constructed instance at the end of the constructor, so each new
        /// device object overwrites it.
        /// </summary>
        public static EDFA_1U_SCTESnmp me;
        private static string heOpAmpLaserOutputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.4";
        /// <summary>
        /// Left unassigned here and set in the constructor; being static, every construction writes
        /// the same values again.
        /// </summary>
        private static string heOpRxUnitSwitchMode;
        private static string heOpRxUnitCurChan;
        private static string heOpRxUnitoOpticalThreshold;
        private static string hePsOutputName = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.1";
        private static string B_heOpAmpInputPower;
        private outher.EEDFA_LogoVer typ;
        /// <summary>
        /// When true, getPmWithModelNumber sends switchVarPdu as a second request; when false,
        /// switchVariables are never refreshed by a poll.
        /// </summary>
        public bool isWithSwitch;

        /// <summary>
        /// Choice lists for switch mode and current channel; in the PrevailSplite layout both start
        /// with a blank "   " entry, so the selectable labels begin at index 1.
        /// </summary>
        public object[] SwitchModeItems;
        public object[] CurrentChanItems;

        public EDFA_1U_SCTESnmp(string phsicIndex,int pSlotIndex, outher.EEDFA_LogoVer pType, quarania.solviza.common.CDevForCMD cDevForCMD)
            : base(phsicIndex, pSlotIndex)
        {
            this.thisDev = cDevForCMD;
            // Only PrevailSplite gets the blank-prefixed lists; IncentV22 still polls the switch
            // objects through isWithSwitch but uses the two-item lists of the else branch.
            if (this.thisDev.SOLVIZAType1 == SOLVIZATypes.PrevailSplite)
            {
                //WithSwitch

                //for switchModeItems
                SwitchModeItems = new object[] { "   ", ClsLanguageExmp.commonGet("手动"), "A_Prority", "B_Prority" };

                CurrentChanItems = new object[] { "   ", "PathA", "PathB" };
            }
            else//前置的手动/自动，通道A/B
            {
                //WithoutSwitch
                SwitchModeItems = new object[] { ClsLanguageExmp.commonGet("自动"), ClsLanguageExmp.commonGet("手动") };

                //for currCHChoosedItems
                CurrentChanItems = new object[] { "PathA", "PathB" };
            }


            this.typ = pType;
            if ((this.thisDev.SOLVIZAType1 == SOLVIZATypes.PrevailSplite) || (this.thisDev.SOLVIZAType1 == SOLVIZATypes.IncentV22))
            {
                this.isWithSwitch = true;
            }
            else
            {
                this.isWithSwitch = false;
            }
            // Sizes match the descriptors filled below: 2 DC, 6 major, 2 input, 4 pump, and
            // switchVariables is sized to 4 further down. Writing one more entry without enlarging
            // an array throws IndexOutOfRangeException.
            this.DCVariables = new VarSnmpVar[2];
            this.mjVariables = new VarSnmpVar[6];

            this.cTbInputVariables = new VarSnmpVar[2];
            this.cTbPumpVariables = new VarSnmpVar[4];
            this.majorVarPdu = new adventnet.snmp.snmp2.SnmpPDU();
            this.switchVarPdu = new adventnet.snmp.snmp2.SnmpPDU();

            heOpRxUnitCurChan = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.7";
            heOpRxUnitSwitchMode = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.8";
            heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.9";
            B_heOpAmpInputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.3";

            #region productVariables

            // num is the write index for each region and is reset to 0 before the next array;
            // num++ inside the AddNull call keeps the array slot and the PDU binding in step.
            int num = 0;

            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(heddescr), ".0", VarSnmpVar.ToValueModes.String, true);
            // Only the first three major descriptors are registered in pmsHashTb, under
            // "heddescr", "hemd" and "hsn"; the MAC and trap host entries are reachable only
            // through mjVariables.
            base.pmsHashTb.Add("heddescr", mjVariables[num]);
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);

            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(hemd), ".0", VarSnmpVar.ToValueModes.String, true);
            base.pmsHashTb.Add("hemd", mjVariables[num]);
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);

            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(wos4kpSnmp.snn), ".1", VarSnmpVar.ToValueModes.String, true);
            base.pmsHashTb.Add("hsn", mjVariables[num]);
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);

            // Built without a suffix argument, then given the mac value mode so the reply is
            // converted as a MAC address rather than a plain string.
            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(wos4kpSnmp.mac));//hmac
            mjVariables[num].ToValueMode = VarSnmpVar.ToValueModes.mac;
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);

            // Both trap host entries read the same base OID, one with instance suffix .1 and one
            // with .2.
            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(trapHost1), ".1", VarSnmpVar.ToValueModes.String, false);
            mjVariables[num].ToValueMode = VarSnmpVar.ToValueModes.String;
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);

            mjVariables[num] = new quarania.solviza.common.VarSnmpVar(new CDataBasePropery.ParmsBean(trapHost2), ".2", VarSnmpVar.ToValueModes.String, false);
            mjVariables[num].ToValueMode = VarSnmpVar.ToValueModes.String;
            majorVarPdu.AddNull(mjVariables[num++].FullSnmpOid);
            #endregion

            num = 0;
            #region varRFVariables
            // The three switch objects share one base path and differ only in the last arc (.8
            // mode, .7 current channel, .9 threshold); slot 3 holds the B channel input power.
            // DevParams receives the array in this order as majorVars22.
            switchVariables = new VarSnmpVar[4];
            this.switchVariables[num] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpRxUnitSwitchMode), ".1", VarSnmpVar.ToValueModes.String, false);
            switchVarPdu.AddNull(switchVariables[num++].FullSnmpOid);
            this.switchVariables[num] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpRxUnitCurChan), ".1", VarSnmpVar.ToValueModes.String, false);
            switchVarPdu.AddNull(switchVariables[num++].FullSnmpOid);

            // The threshold is read as Float, with a 0.1 factor, "F1" format and "dBm" unit
            // carried on its ParmsBean.
            this.switchVariables[num] = new VarSnmpVar(new CDataBasePropery.ParmsBean(heOpRxUnitoOpticalThreshold, true, 0.1f, "F1", "dBm"), ".1", VarSnmpVar.ToValueModes.Float, false);
            switchVarPdu.AddNull(switchVariables[num++].FullSnmpOid);


            // ParamOrignalOID is copied into ParamMibOID before the VarSnmpVar is built, the same
            // step applied to every bean taken from wos4kpSnmp.pHash below.
            CDataBasePropery.ParmsBean op = new CDataBasePropery.ParmsBean("B_heOpAmpInputPower", "B通道输入光功率", B_heOpAmpInputPower, new CDataBasePropery.paramInfor(true, .1f, "F1", "dBm"));
            op.ParamMibOID = op.ParamOrignalOID;
            switchVariables[num] = new VarSnmpVar(op, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            switchVarPdu.AddNull(switchVariables[num++].FullSnmpOid);

            #endregion
            num = 0;
            #region InputAndOutput SnmpVariables
            // Beans come from the shared wos4kpSnmp.pHash by key, so a missing key makes the
            // constructor throw on the next line.
            CDataBasePropery.ParmsBean pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpAmpInputPower"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.cTbInputVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);

            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpAmpOutputPower"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.cTbInputVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            #endregion
            num = 0;
            #region PumpVariables
            
            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTemp"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.cTbPumpVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);

            
            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserBiasCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.cTbPumpVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            
            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["heOpAmpLaserTECCurrent"];
            pb.ParamMibOID = pb.ParamOrignalOID;

            this.cTbPumpVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);

            // The fourth pump column depends on the product line: AURORA and PREVAIL use a 0.1
            // factor with "F0" format in mW, ASTRO a factor of 1 with "F" format.
            switch (typ)
            {
                case outher.EEDFA_LogoVer.AURORA:
                    pb = new CDataBasePropery.ParmsBean("heOpAmpLaserOutputPower", "输出功率", heOpAmpLaserOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "mW"));
                    break;
                case outher.EEDFA_LogoVer.PREVAIL:
                    pb = new CDataBasePropery.ParmsBean("heOpAmpLaserOutputPower", "输出功率", heOpAmpLaserOutputPower, new CDataBasePropery.paramInfor(true, 0.1f, "F0", "mW"));
                    break;
                case outher.EEDFA_LogoVer.ASTRO:
                    pb = new CDataBasePropery.ParmsBean("heOpAmpLaserOutputPower", "输出功率", heOpAmpLaserOutputPower, new CDataBasePropery.paramInfor(true, 1f, "F", "mW"));
                    break;
            }
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.cTbPumpVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            #endregion

            num = 0;
            #region DC Variables
            // The name column is read as a plain String with no scaling; the voltage bean comes
            // from the shared hash.
            this.DCVariables[num++] = new VarSnmpVar(new CDataBasePropery.ParmsBean(hePsOutputName), oidEndChar, VarSnmpVar.ToValueModes.String, false);
            pb = (CDataBasePropery.ParmsBean)wos4kpSnmp.pHash["hePsOutputVoltage"];
            pb.ParamMibOID = pb.ParamOrignalOID;
            this.DCVariables[num++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.Float, true);
            #endregion
            me = this;
        }

        /// <summary>
        /// Only MajorParam sends any SNMP request. Every other model goes to default and just
        /// rebuilds DevParams from the fields left by the last MajorParam poll, which are null
        /// before the first one.
        /// </summary>
        public BaseParam getPmWithModelNumber(ParamModel mDel)
        {
            adventnet.snmp.snmp2.SnmpPDU pdu;
            adventnet.snmp.snmp2.SnmpPDU RePdu;
            try
            {
                switch (mDel)
                {
                    case ParamModel.MajorParam:
                        {
                            //mjVariables表示设备的参数，如设备类型，序列号等
                            pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu
                                , thisDev.ROCommunity, snmpVersion);

                            // Blocking send. A null reply aborts the poll with an exception before
                            // any table is read, and thisDev.Pm keeps its previous value.
                            RePdu = sver.SyncSendSnmpPdu(pdu);
                            if (RePdu == null)
                                throw new Exception("paramGetException,Failed!");
                            SnmpEngine.ParseBasicVars(this.mjVariables, RePdu);

                            // Second request, for the switch scalars, sent only for device types
                            // that set isWithSwitch; a null reply aborts as above.
                            if (isWithSwitch)
                            {
                                pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.switchVarPdu
                                    , thisDev.ROCommunity, snmpVersion);

                                RePdu = sver.SyncSendSnmpPdu(pdu);
                                if (RePdu == null)
                                    throw new Exception("paramGetException,Failed!");
                                SnmpEngine.ParseBasicVars(this.switchVariables, RePdu);
                            }
                            //InputTableInfo只是一个顺序表，存放枚举变量下列的光接收参数及状态变量参数
                            pdu = quarania.solviza.devBase.SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cTbInputVariables, base.thisDev.ROCommunity, base.snmpVersion);//
                            InputTableInfo = quarania.solviza.devBase.SnmpEngine.ParseTableVars(pdu, InputTableInfo, base.sver);

                            // ParseTableVars, which sends through sver, yields a TableInfo whose
                            // RowNum sizes the status request that follows. For example, if RowNum
                            // is 2, the status PDU is built for the input and output power columns
                            // over two rows.
                            int rownum = InputTableInfo.RowNum;

                            pdu = quarania.solviza.devBase.SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cTbInputVariables, base.thisDev.ROCommunity, base.snmpVersion, rownum);

                            RePdu = sver.SyncSendSnmpPdu(pdu);
                            // The raw reply bindings are stored as the table's status cells; the
                            // pump and DC tables below repeat the same count-then-fetch pair in
                            // that order.
                            InputTableInfo.StatusTableCells = RePdu.VariableBindings;

                            pdu = quarania.solviza.devBase.SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, cTbPumpVariables, base.thisDev.ROCommunity, base.snmpVersion);//
                            pumpTableInfo = quarania.solviza.devBase.SnmpEngine.ParseTableVars(pdu, pumpTableInfo, base.sver);

                            rownum = pumpTableInfo.RowNum;

                            pdu = quarania.solviza.devBase.SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, cTbPumpVariables, base.thisDev.ROCommunity, base.snmpVersion, rownum);

                            RePdu = sver.SyncSendSnmpPdu(pdu);
                            pumpTableInfo.StatusTableCells = RePdu.VariableBindings;

                            pdu = quarania.solviza.devBase.SnmpEngine.creatTablePDU(base.thisDev.mNetAddress, this.DCVariables, base.thisDev.ROCommunity, base.snmpVersion);//
                            DCTableInfo = quarania.solviza.devBase.SnmpEngine.ParseTableVars(pdu, DCTableInfo, base.sver);

                            rownum = DCTableInfo.RowNum;

                            pdu = quarania.solviza.devBase.SnmpEngine.createStatusParamTablePDU(base.thisDev.mNetAddress, this.DCVariables, base.thisDev.ROCommunity, base.snmpVersion, rownum);

                            RePdu = sver.SyncSendSnmpPdu(pdu);
                            DCTableInfo.StatusTableCells = RePdu.VariableBindings;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            // Bundles the major vars with the three tables. switchVariables are attached as
            // majorVars22 even when isWithSwitch is false, and then hold values that were never
            // polled. The result replaces thisDev.Pm and is returned from it.
            DevParams DParams = new DevParams(mjVariables, InputTableInfo, pumpTableInfo, DCTableInfo);
            DParams.majorVars22 = switchVariables;
            thisDev.Pm = DParams;
            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and any unlisted index run the full MajorParam poll; tabs 1 and 2 pass models that
        /// getPmWithModelNumber answers without network access.
        /// </summary>
        public override BaseParam getPmWithTabIndex(int tabIndex)
        {
            BaseParam bp;
            switch (tabIndex)
            {
                case 0:
                    bp = getPmWithModelNumber(ParamModel.MajorParam);
                    break;
                case 1:
                    bp = getPmWithModelNumber(ParamModel.RFParam);
                    break;
                // Both calls return a DevParams built from the same cached fields, and bp ends up
                // holding the otherParam result.
                case 2:
                    bp = getPmWithModelNumber(ParamModel.powerParam);

                    bp = getPmWithModelNumber(ParamModel.otherParam);
                    break;
                default:
                    bp = getPmWithModelNumber(ParamModel.MajorParam);//This is used, want to get the switch mode to determine Chinese view
                    break;
            }
            return bp;
        }
    }
}
