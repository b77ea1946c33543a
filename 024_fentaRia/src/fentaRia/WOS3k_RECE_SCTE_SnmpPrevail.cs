/*
 * Polls one receiver slot over SNMP and packages the readings into a parameter object on the
 * device. The constructor builds three variable lists: six scalar values requested together
 * through one prepared PDU, plus the columns of an input table and an output table. Several of
 * those column rows come from the shared trap parameter hash, with their OIDs rebuilt from the
 * physical index. getPmWithTabIndex maps a tab number to a model and calls getPmWithModelNumber.
 * For MAIN, that method sends the scalar PDU, parses it, walks each table, fetches the table's
 * status cells and stores a new ValtaRiaaram in thisDev.Pm.
 */
using System;

using adventnet.snmp.snmp2;
using quarania.solviza.common;
using static quarania.solviza.common.BaseInfo;
using quarania.solviza.devBase;

//----------------------------snmp_contruceed-------------------------//

namespace fentaRia
{
	/// <summary>
	/// physicalIndex1, physicalIndex2, snmpVersion and sver are reached through this but not
	/// declared in this class, so they come from WosBaseSnmp.
	/// </summary>
	public class WOS3k_RECE_SCTE_SnmpPrevail: WosBaseSnmp, Dsnmp
    {
        //-------------------topvariables----------------------------//
        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
        private static string heOpRxUnitWorkSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.1";
        private static string heOpRxUnitDriveSetting = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.33.1.2";
        private static string heOpRxOutputIndex = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.1";
        private static string heOpRxOutputControl = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.2";
        private static string heOpRxUnitChannelNo = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.6";

        private static string heOpRxOutputEQ = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.102";
        private static string heOpRxOutputAgcCtrlEn = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.101";
        private static string heOpRxInputAgcValidPower = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.102";
        private static string heOpRxUnitSwitchMode = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.3";
        private static string heOpRxUnitCurChan = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.4";
        private static string heOpRxUnitoOpticalThreshold = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.101.1.2";

        //---------------Mian Variables-----------------//
        public VariableSnmpVar[] mjVariables;
        //---------------Input Variables----------------//
        public VariableSnmpVar[] cInputVariables;
        //---------------Output Variables---------------//
        public VariableSnmpVar[] cOutputVariables;
        //----------------Major Pdu----------------------//
        SnmpPDU majorVarPdu;


        /// <summary>
        /// Null until the first MAIN poll; each poll passes the previous value into ParseTableVars
        /// and keeps what it returns.
        /// </summary>
        SnmpTableInfo InputTableInfo;
        SnmpTableInfo outputTable;


        //-------------------------------------------------------//
        public static WOS3k_RECE_SCTE_SnmpPrevail me;
		//-------------------------------------------------------//
        
        
		public WOS3k_RECE_SCTE_SnmpPrevail(String phsicIndex, int pSlotIndex):base(phsicIndex, pSlotIndex)
		{
			//-----------Variables Init----------//
            mjVariables = new VariableSnmpVar[6];
            // Each array size equals the number of slots filled below (six scalars, three inputs,
            // three outputs), so adding an entry means enlarging its array.
            cInputVariables = new VariableSnmpVar[3];
            cOutputVariables = new VariableSnmpVar[3];
            // Every scalar OID is added to this PDU with a null value, in the same order as
            // mjVariables, so a single request returns them all together.
            majorVarPdu = new SnmpPDU();

            //--------------通用变量初始化---------//
			int i = 0;
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalSerialNum), this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConVert, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

			CDataBasePropery.dranorixParmsTableRow par = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heCommonTemperature"];
			// The temperature row keeps its original OID with no index appended; physicalIndex1 is
			// handed to VariableSnmpVar separately instead.
			par.ParamMibOID = par.ParamOrignalOID;

			mjVariables[i] = new VariableSnmpVar(par, this.physicalIndex1, VariableSnmpVar.ToValueModes.OptTruncate, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitChannelNo), this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConVert, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitSwitchMode), this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConVert, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitCurChan), this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConVert, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			// The threshold row is built with the extra arguments 0.1f, the .NET format string
			// "F1" and the unit "dBm", matching the AGC power row in the input list.
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heOpRxUnitoOpticalThreshold, true, 0.1f, "F1", "dBm"), this.physicalIndex1, VariableSnmpVar.ToValueModes.OptTruncate, false);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            //------------输出变量初始化------------//
			i = 0;
			// For table columns, physicalIndex1 is appended to the original OID as text with no
			// separator added here, and physicalIndex2 is what goes to VariableSnmpVar.
			par = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpRxOutputPower"];
			par.ParamMibOID = par.ParamOrignalOID + this.physicalIndex1;
			cOutputVariables[i++] = new VariableSnmpVar(par, this.physicalIndex2, VariableSnmpVar.ToValueModes.Power_3, true, true);
            
            cOutputVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpRxOutputEQ", heOpRxOutputEQ + this.physicalIndex1, true, 0.1f, "F1", "dB"), this.physicalIndex2, VariableSnmpVar.ToValueModes.OptTruncate, false);
			par = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpRxOutputRFPadLevel"];
			par.ParamMibOID = par.ParamOrignalOID + this.physicalIndex1;
			cOutputVariables[i++] = new VariableSnmpVar(par, this.physicalIndex2, VariableSnmpVar.ToValueModes.OptTruncate, true);

			//------------输入变量初始化------------//
			i = 0;
			par = (CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heOpRxInputPower"];
			par.ParamMibOID = par.ParamOrignalOID + this.physicalIndex1;
			cInputVariables[i++] = new VariableSnmpVar(par, this.physicalIndex2, VariableSnmpVar.ToValueModes.OptTruncate, true);
			// Slot 1 is not advanced here, because its bounds are set on the same slot before
			// moving on.
			cInputVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpRxInputAgcValidPower", heOpRxInputAgcValidPower + this.physicalIndex1, true, 0.1f, "F1", "dBm"), this.physicalIndex2, VariableSnmpVar.ToValueModes.OptTruncate, false);
			
            // Gives this column an upper bound of -20 and a lower bound of -80.
            cInputVariables[i].maxValue = -20;
			cInputVariables[i++].minValue = -80;

			// Slot 2 is the last input slot, so i is not advanced.
			cInputVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heOpRxOutputAgcCtrlEn", heOpRxOutputAgcCtrlEn + this.physicalIndex1), this.physicalIndex2, VariableSnmpVar.ToValueModes.OptTruncate, false);
            // Holds only the most recently constructed instance; each new construction replaces
            // it.
            me = this;
		}

		public CDeviceParam getPmWithModelNumber(paramModel mDel)
        {
            try
            {
                switch (mDel)
                {
                    case paramModel.MAIN:
                        //-----------Categroy 1-------------------------//
                        SnmpPDU reqPdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu, thisDev.ROCommunity,this.snmpVersion);
                        // A null reply becomes an exception, so no new Pm is built from a failed
                        // poll.
                        SnmpPDU pdu = this.sver.SyncSendSnmpPdu(reqPdu);
                        //--------------Exception Handle------------------------//
                        if (pdu == null) throw new Exception("paramGetException,Failed!");
                        //--------------解析变量绑定-------------------//

                        SnmpEngine.ParseBasicVars(this.mjVariables, pdu);

						//add noThreashold
						for(int i=0;i<mjVariables.Length;i++)
						{
							// Only scalars flagged withNoThreashold get the extra sub-variable
							// lookup after parsing.
							if(mjVariables[i].withNoThreashold)
							{
								getSubVarsWithTagInfo(mjVariables[i]);
							}
						}

						//--input Table---//
						reqPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.cInputVariables, thisDev.ROCommunity, this.snmpVersion);
						// The sender is passed in so ParseTableVars can walk the table itself; the
						// RowNum it reports sizes the status request that follows.
						this.InputTableInfo = SnmpEngine.ParseTableVars(reqPdu, this.InputTableInfo , this.sver);
						int c = this.InputTableInfo.RowNum;
                        
						// The input status request adds a trailing 1 that the output request below
						// does not pass.
						reqPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, this.cInputVariables, thisDev.ROCommunity, this.snmpVersion, c, 1);
						pdu = this.sver.SyncSendSnmpPdu(reqPdu);
						// These status cells replace whatever the previous poll left on the table
						// info.
						this.InputTableInfo.StatusTableCells = pdu.VariableBindings;
						//--output Table---//
						reqPdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, this.cOutputVariables, thisDev.ROCommunity, this.snmpVersion);
						this.outputTable = SnmpEngine.ParseTableVars(reqPdu, this.outputTable , this.sver);
						c = this.outputTable.RowNum;
						reqPdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress, this.cOutputVariables, thisDev.ROCommunity, this.snmpVersion, c);
						
                        pdu = this.sver.SyncSendSnmpPdu(reqPdu);
						this.outputTable.StatusTableCells = pdu.VariableBindings;

                        break;
                }

            }
            catch(Exception ex)
            {
                throw ex;
            }

			// For any model other than MAIN the switch does nothing, so Pm is built from the
			// fields left by the last MAIN poll, or with null tables if none has run.
			thisDev.Pm = new ValtaRiaaram(this.mjVariables, this.InputTableInfo, this.outputTable, null);  
            return thisDev.Pm;
        }

        /// <summary>
        /// Tab 0 and unknown tabs map to MAIN and tab 1 to THRESHOLD; tab 2 runs STATUS first,
        /// discards that result and returns the CONFIG result.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0: return getPmWithModelNumber(paramModel.MAIN);
                case 1: return getPmWithModelNumber(paramModel.THRESHOLD);
                case 2: 
                    //----------优化状态参数的获取------------//
                    getPmWithModelNumber(paramModel.STATUS);
                    return getPmWithModelNumber(paramModel.CONFIG);
                default:
                    return getPmWithModelNumber(paramModel.MAIN);
            }
        }
	}
}
