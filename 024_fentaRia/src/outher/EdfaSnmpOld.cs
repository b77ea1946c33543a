/*
 * Polls a device over SNMP and can write threshold settings back to it. The constructor defines
 * every descriptor locally with its OID, label, 0.1 scale, format and unit: two scalars gathered
 * into one GET PDU, one DC column and three pump columns. getPmWithModelNumber reads the scalars
 * and both tables and stores a ValtaRiaaram on thisDev. setPmTHreashold walks the same descriptors
 * in a fixed order and sends five-value groups taken from edfathreadList. getPmWithTabIndex maps a
 * tab number onto the read path.
 */
using System;

using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
namespace outher
{
    /// <summary>
    /// <para>老国家广电WOS4000</para>
    /// </summary>
    public class EdfaSnmpOld : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// The constructor pairs these bases with instance ".0" for the two scalars and
        /// physicalIndex2 for the table columns.
        /// </summary>
        private static string oaInputOpticalPower = ".1.3.6.1.4.1.17409.1.11.3";
        private static string oaOutputOpticalPower = ".1.3.6.1.4.1.17409.1.11.2";
        private static string oaPumpIndex = ".1.3.6.1.4.1.17409.1.11.4.1.1";
        private static string oaPumpBIAS = ".1.3.6.1.4.1.17409.1.11.4.1.2";
        private static string oaPumpTEC = ".1.3.6.1.4.1.17409.1.11.4.1.3";
        private static string oaPumpTemp = ".1.3.6.1.4.1.17409.1.11.4.1.4";
        private static string oaDC = ".1.3.6.1.4.1.17409.1.11.7.1.2";
        /// <summary>
        /// Scalar descriptors, in the same order as their AddNull calls. setPmTHreashold also
        /// relies on this order when it assigns threshold groups.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        
        public VariableSnmpVar[] cTbDCVariables;
        public VariableSnmpVar[] cTbPumpVariables;
        public VariableSnmpVar[] cTbOutputVariables;

        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo pumpTableInfo;
        private SnmpTableInfo outputTableInfo;

        /// <summary>
        /// Template GET with one null binding per scalar, built once and turned into a sendable PDU
        /// by createMajorPDU on each poll.
        /// </summary>
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Refers to whichever instance was constructed last.
        /// </summary>
        public static EdfaSnmpOld me;

        private int[] threadList;
        private int[] edfathreadList;

        public EdfaSnmpOld(string phsicIndex, int pSlotIndex)
            :base(phsicIndex,pSlotIndex)
        {
            threadList = new int[]{
                120, 110,
		80, 60,
		10,
		380, 350,
		150, 120,
		20,
		1100, 900,
		200, 100,
		50,
		300, 250,
		20, 10,
		5,
		200, 150,
		-150, -200,
		20,
		70, 65,
		40, 30,
		5,
		-30, -40,
		-70, -80,
		5,
		270, 260,
		220, 210,
		5, };

            // setPmTHreashold reads this array five values at a time, in descriptor order: one
            // group per flagged scalar, one per flagged pump column and two per flagged DC column.
            // With every descriptor flagged that is 2×5 + 3×5 + 1×10 = 35 values, exactly this
            // array's length. The groups must stay in step with the loop order, or values reach
            // the wrong descriptor.
            edfathreadList = new int[]{
		120,110,
		-110,-120,
		1,
		300,280,
		140,110,
		1,
		1000,900,
		100,50,
		10,
		200,180,
		-120,-130,
		1,
		280,270,
		230,220,
		1,
		60,55,
		45,40,
		2,
		-40,-45,
		-55,-60,
		2,
	};

            // Each array is filled to exactly its length, so adding a descriptor also needs a
            // larger array.
            mjVariables = new VariableSnmpVar[2];
            cTbDCVariables = new VariableSnmpVar[1];
            cTbPumpVariables = new VariableSnmpVar[3];
            majorVarPdu = new SnmpPDU();
            int i = 0;

            
            // This scalar is registered under the key "oaInputOpticalPower" even though its row
            // name is "heOpTxInputOptPower". Lookups through paramHashTable use the key.
            CDataBasePropery.dranorixParmsTableRow parmRow =
                new CDataBasePropery.dranorixParmsTableRow("heOpTxInputOptPower", "Input Power",
                oaInputOpticalPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(true,parmRow, ".0", VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);
            paramHashTable.Add("oaInputOpticalPower",mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            parmRow = new CDataBasePropery.dranorixParmsTableRow("oaOutputOpticalPower", "Output Power",
               oaOutputOpticalPower, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "dBm"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            mjVariables[i] = new VariableSnmpVar(true,parmRow, ".0", VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);
            paramHashTable.Add("oaOutputOpticalPower",mjVariables[i]);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            i = 0;
            parmRow = new CDataBasePropery.dranorixParmsTableRow("oaDC", "oaDC",
                oaDC, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            // The DC column is decoded in fromOctet mode, while the scalars and pump columns use
            // withScaleWithDecimal.
            cTbDCVariables[i++] = new VariableSnmpVar(true,parmRow, this.physicalIndex2, VariableSnmpVar.ToValueModes.fromOctet,true);

            i = 0;
            parmRow = new CDataBasePropery.dranorixParmsTableRow("oaPumpBIAS", "BIAS",
                oaPumpBIAS, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mA"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(true,parmRow, this.physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);

            parmRow = new CDataBasePropery.dranorixParmsTableRow("oaPumpTEC", "Cooling current",
                oaPumpTEC, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "mA"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(true,parmRow, this.physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);

            parmRow = new CDataBasePropery.dranorixParmsTableRow("oaPumpTemp", "TEMP",
                oaPumpTemp, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "'c"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(true,parmRow, this.physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);
            me = this;
        }

        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    #region  GET
                    case BaseInfo.paramModel.paramCommon:
                        {
                            // A null reply to the scalar request throws before either table is
                            // read.
                            SnmpPDU actualPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            SnmpPDU retPdu = sver.SyncSendSnmpPdu(actualPdu);
                            if (retPdu == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }
                            SnmpEngine.ParseBasicVars(mjVariables, retPdu);
                            // Only after ParseBasicVars has filled the scalars are those flagged
                            // withNoThreashold passed to getSubVarsWithTagInfo.
                            for (int i_mj = 0; i_mj < mjVariables.Length; i_mj++)
                            {
                                if (mjVariables[i_mj].withNoThreashold)
                                {
                                    getSubVarsWithTagInfo(mjVariables[i_mj]);
                                }
                            }

                            actualPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbDCVariables, thisDev.ROCommunity, snmpVersion);
                            // The DC table result is kept in InputTableInfo, and that is what
                            // ValtaRiaaram receives as its input table.
                            this.InputTableInfo = SnmpEngine.ParseTableVars(actualPdu, this.InputTableInfo, sver);

                            // The table walks in this class request no status cells afterwards;
                            // only the ParseTableVars results are kept.
                            actualPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbPumpVariables, thisDev.ROCommunity, snmpVersion);
                            this.pumpTableInfo = SnmpEngine.ParseTableVars(actualPdu, this.pumpTableInfo, sver);
                        }
                        break;
                    #endregion
                    default:

                        break;
                }
            }
            catch (Exception exc)
            {
                // Failures propagate to the caller, so thisDev.Pm is not replaced when any request
                // fails.
                throw exc;
            }
            thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, pumpTableInfo, outputTableInfo);
            return thisDev.Pm;
        }

        /// <summary>
        /// Sends settings for each descriptor flagged withNoThreashold, reading edfathreadList in
        /// sequence through threadCount. One WosParamForSetInfo is reused, and each group
        /// overwrites pmSetList[0..4] and sByte before setParam is called. Any exception silently
        /// ends the whole pass, leaving later descriptors unsent and telling the caller nothing.
        /// </summary>
        public void setPmTHreashold(object state)
        {
            WosParamForSetInfo setInfo = new WosParamForSetInfo();
            int threadCount = 0;
            try
            {
                //设置主变量
                for (int i_mj = 0; i_mj < mjVariables.Length; i_mj++)
                {
                    if (mjVariables[i_mj].withNoThreashold)
                    {
                        // Traced with every scalar flagged: the first scalar receives
                        // 120,110,-110,-120,1, and the second receives the next five values,
                        // 300,280,140,110,1.
                        setInfo.pmSetList[0] = edfathreadList[threadCount++];
                        setInfo.pmSetList[1] = edfathreadList[threadCount++];
                        setInfo.pmSetList[2] = edfathreadList[threadCount++];
                        setInfo.pmSetList[3] = edfathreadList[threadCount++];
                        setInfo.pmSetList[4] = edfathreadList[threadCount++];
                        setInfo.sByte = 0x0f;
                        setParam(SnmpEngine.cutMajorVaribaleWithThold(setInfo, mjVariables[i_mj]));
                    }
                }
                //设置表变量,泵浦
                for (int i_DC = 0; i_DC < cTbPumpVariables.Length; i_DC++)
                {
                    if (cTbPumpVariables[i_DC].withNoThreashold)
                    {
                        setInfo.pmSetList[0] = edfathreadList[threadCount++];
                        setInfo.pmSetList[1] = edfathreadList[threadCount++];
                        setInfo.pmSetList[2] = edfathreadList[threadCount++];
                        setInfo.pmSetList[3] = edfathreadList[threadCount++];
                        setInfo.pmSetList[4] = edfathreadList[threadCount++];
                        setInfo.sByte = 0x0f;
                        // Each flagged pump column sends the same five values twice, first with 1
                        // and then with 2 as the last argument.
                        setParam(SnmpEngine.cutTableVaribaleWithShold(setInfo, cTbPumpVariables[i_DC], 1));
                        setParam(SnmpEngine.cutTableVaribaleWithShold(setInfo, cTbPumpVariables[i_DC], 2));
                    }
                }
                //设置表变量,直流电压
                for (int i_pump = 0; i_pump < cTbDCVariables.Length; i_pump++)
                {
                    if (cTbDCVariables[i_pump].withNoThreashold)
                    {
                        // Each flagged DC column consumes two groups, sending the first with 1 and
                        // the second with 2 as the last argument. With all descriptors flagged
                        // these are the final groups, 60,55,45,40,2 and -40,-45,-55,-60,2.
                        setInfo.pmSetList[0] = edfathreadList[threadCount++];
                        setInfo.pmSetList[1] = edfathreadList[threadCount++];
                        setInfo.pmSetList[2] = edfathreadList[threadCount++];
                        setInfo.pmSetList[3] = edfathreadList[threadCount++];
                        setInfo.pmSetList[4] = edfathreadList[threadCount++];
                        setInfo.sByte = 0x0f;
                        setParam(SnmpEngine.cutTableVaribaleWithShold(setInfo, cTbDCVariables[i_pump], 1));
                        setInfo.pmSetList[0] = edfathreadList[threadCount++];
                        setInfo.pmSetList[1] = edfathreadList[threadCount++];
                        setInfo.pmSetList[2] = edfathreadList[threadCount++];
                        setInfo.pmSetList[3] = edfathreadList[threadCount++];
                        setInfo.pmSetList[4] = edfathreadList[threadCount++];
                        setInfo.sByte = 0x0f;
                        setParam(SnmpEngine.cutTableVaribaleWithShold(setInfo, cTbDCVariables[i_pump], 2));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tab 0 and any unknown tab map to paramCommon. Tabs 1 and 2 select modes that send no
        /// request, and for tab 2 only the second call's result is returned.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam pm;
            /// <summary>
            /// 性能  -光放
            /// </summary>
            if (tabIndex == 0)
            {
                pm = getPmWithModelNumber(BaseInfo.paramModel.paramCommon);
            }
            /// <summary>
            /// 告警  
            /// </summary>     
            else if (tabIndex == 1)
            {
                pm = getPmWithModelNumber(BaseInfo.paramModel.alarmStatus);
            }
            else if (tabIndex == 2)
            {
                pm = getPmWithModelNumber(BaseInfo.paramModel.paramCartStatus);
                pm = getPmWithModelNumber(BaseInfo.paramModel.paramCartInit);
            }
            else
            {
                pm = getPmWithModelNumber(BaseInfo.paramModel.paramCommon);
            }
            return pm;
        }
    }
}
