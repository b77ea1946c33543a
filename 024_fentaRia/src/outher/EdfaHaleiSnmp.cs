/*
 * Polls a device over SNMP and packs the readings into a ValtaRiaaram stored on thisDev.Pm. The
 * constructor builds all descriptors once. Three scalar values are gathered into one reusable GET
 * PDU and registered in paramHashTable, and three tables are described: the heOpAmp input table,
 * the pump table and the hePs table, most of whose rows come from trapData.paramNamesHash.
 * getPmWithModelNumber reads the scalars, walks each table and then fetches its status cells, and
 * getPmWithTabIndex maps a tab number onto that call. The static me field holds the instance
 * constructed last.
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
    public class EdfaHaleiSnmp : WosBaseSnmp, Dsnmp
    {
        /// <summary>
        /// The constructor pairs each of these OIDs with an instance suffix: ".0" for heddescr and
        /// hemd, ".1" for hsn, and physicalIndex2 for the two table OIDs.
        /// </summary>
        private static string heddescr = ".1.3.6.1.2.1.1.1";

        private static string hemd = ".1.3.6.1.4.1.5591.1.3.1.3";

        private static string hsn = ".1.3.6.1.2.1.47.1.1.1.1.11";

        private static string heOpAmpLaserOutputPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.4";

        private static string hePsOutputName = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.1";

        /// <summary>
        /// Scalar descriptors, kept in the same order as the AddNull calls that build majorVarPdu;
        /// ParseBasicVars fills them from the reply to that PDU.
        /// </summary>
        public VariableSnmpVar[] mjVariables;
        public VariableSnmpVar[] cTbInputVariables;
        public VariableSnmpVar[] cTbPumpVariables;
        public VariableSnmpVar[] cTbOutputVariables;

        /// <summary>
        /// Results of the last table walk. Each poll passes the previous value into ParseTableVars
        /// and stores the one it returns, and ValtaRiaaram is built from whatever these fields hold
        /// at that moment.
        /// </summary>
        private SnmpTableInfo InputTableInfo;
        private SnmpTableInfo pumpTableInfo;
        private SnmpTableInfo outputTableInfo;

        public VariableSnmpVar[] DCVariables;
        private SnmpTableInfo DCTableInfo;

  
        /// <summary>
        /// Template GET request with one null binding per scalar. It is built once in the
        /// constructor and turned into a sendable PDU by createMajorPDU on every poll.
        /// </summary>
        private SnmpPDU majorVarPdu;
        /// <summary>
        /// Assigned at the end of the constructor, so it refers to whichever instance was
        /// constructed most recently.
        /// </summary>
        public static EdfaHaleiSnmp me;

        public EdfaHaleiSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            // Each array is filled to exactly its length below, so adding a descriptor to a group
            // also needs a larger array.
            mjVariables = new VariableSnmpVar[3];
            DCVariables = new VariableSnmpVar[2];
            cTbInputVariables = new VariableSnmpVar[2];
            cTbPumpVariables = new VariableSnmpVar[4];

            majorVarPdu = new SnmpPDU();
            int i = 0;

            // Each scalar is stored, registered by name and appended to the PDU in one step, and
            // the i++ on the AddNull line keeps the array index, the hashtable entry and the PDU
            // position aligned.
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heddescr),
                ".0", VariableSnmpVar.ToValueModes.orignalValue,true);
            paramHashTable.Add("heddescr", mjVariables[i]);//Index(0)
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(hemd),
                ".0", VariableSnmpVar.ToValueModes.orignalValue,true);
            paramHashTable.Add("hemd", mjVariables[i]);//Index(1)
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            // hsn uses instance ".1" of a columnar object rather than a ".0" scalar instance.
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(hsn),
                ".1", VariableSnmpVar.ToValueModes.orignalValue,true);
            paramHashTable.Add("hsn", mjVariables[i]);//Index(2)
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            i = 0;
            // A name missing from paramNamesHash makes the cast yield null, and the next line then
            // throws NullReferenceException. Construction therefore requires every looked-up name
            // to be present in trapData.
            CDataBasePropery.dranorixParmsTableRow parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpInputPower"];
            // ParamMibOID is overwritten with ParamOrignalOID before the VariableSnmpVar is built,
            // so the descriptor is created from the row's original OID.
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbInputVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);

            parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpOutputPower"];
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbInputVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal,true);

            i = 0;
            parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserTemp"];
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal, true);

            parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserBiasCurrent"];
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal, true);

            parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpAmpLaserTECCurrent"];
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal, true);

            // This pump column is not taken from trapData. It is defined here with its own OID,
            // label, 0.1 scale, "F0" format and mW unit.
            parmRow = new CDataBasePropery.dranorixParmsTableRow("heOpAmpLaserOutputPower", "输出功率",
                heOpAmpLaserOutputPower, new CDataBasePropery.paramInfor(true,0.1f,"F0","mW"));
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            cTbPumpVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal, true);
        
            i = 0;
            // The name column uses orignalValue and passes false as its last argument, unlike the
            // voltage column and every other table descriptor in this constructor.
            DCVariables[i++] = new VariableSnmpVar(
                new CDataBasePropery.dranorixParmsTableRow(hePsOutputName),
                physicalIndex2, VariableSnmpVar.ToValueModes.orignalValue, false);

            parmRow = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["hePsOutputVoltage"];
            parmRow.ParamMibOID = parmRow.ParamOrignalOID;
            DCVariables[i++] = new VariableSnmpVar(parmRow, physicalIndex2, VariableSnmpVar.ToValueModes.withScaleWithDecimal, true);

            me = this;
        }

        /// <summary>
        /// Only paramCommon sends requests. Every other mode falls to the default branch and
        /// returns a new ValtaRiaaram built from whatever the descriptor arrays and table fields
        /// still hold from earlier polls.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    #region  GET
                    case BaseInfo.paramModel.paramCommon:
                        {
                            // The scalar request comes first, and a null reply throws before any
                            // table is read.
                            SnmpPDU actualPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu, thisDev.ROCommunity, snmpVersion);
                            SnmpPDU retPdu = sver.SyncSendSnmpPdu(actualPdu);
                            if (retPdu == null)
                            {
                                throw new Exception("paramGetException,Failed!");
                            }
                            SnmpEngine.ParseBasicVars(mjVariables, retPdu);

                            // Every table goes through the same three steps. ParseTableVars walks
                            // the columns, RowNum is read from the result, and then that many rows
                            // of status cells are requested and their raw bindings are attached as
                            // StatusTableCells. The status request needs RowNum, so it must follow
                            // the walk.
                            actualPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbInputVariables, thisDev.ROCommunity, snmpVersion);
                            this.InputTableInfo = SnmpEngine.ParseTableVars(actualPdu, this.InputTableInfo, sver);
                            //---status
                            int rowNum = this.InputTableInfo.RowNum;
                            actualPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,
                                cTbInputVariables, thisDev.ROCommunity, snmpVersion,
                                rowNum);
                            retPdu = sver.SyncSendSnmpPdu(actualPdu);
                            this.InputTableInfo.StatusTableCells = retPdu.VariableBindings;

                            actualPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, cTbPumpVariables, thisDev.ROCommunity, snmpVersion);
                            this.pumpTableInfo = SnmpEngine.ParseTableVars(actualPdu, this.pumpTableInfo, sver);
                            //---status
                            rowNum = this.pumpTableInfo.RowNum;
                            actualPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,
                                cTbPumpVariables, thisDev.ROCommunity, snmpVersion,
                                rowNum);
                            retPdu = sver.SyncSendSnmpPdu(actualPdu);
                            this.pumpTableInfo.StatusTableCells = retPdu.VariableBindings;

                            actualPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, DCVariables, thisDev.ROCommunity, snmpVersion);
                            this.DCTableInfo = SnmpEngine.ParseTableVars(actualPdu, this.DCTableInfo, sver);
                            //---status
                            rowNum = this.DCTableInfo.RowNum;
                            actualPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,
                                DCVariables, thisDev.ROCommunity, snmpVersion,
                                rowNum);
                            retPdu = sver.SyncSendSnmpPdu(actualPdu);
                            this.DCTableInfo.StatusTableCells = retPdu.VariableBindings;
                        }
                        break;
                    #endregion
                    default:

                        break;
                }
            }
            catch (Exception exc)
            {
                // Any failure propagates to the caller. The assignment below is then skipped, so
                // thisDev.Pm keeps its previous value.
                throw exc;
            }
            thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo,
            pumpTableInfo, DCTableInfo);

            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and any unknown tab map to paramCommon. Tabs 1 and 2 select modes that take the
        /// default branch, so they send no request, and for tab 2 only the second call's result is
        /// returned.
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
}//name space
