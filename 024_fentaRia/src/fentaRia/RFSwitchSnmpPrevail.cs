/*
 * Builds the SNMP variable descriptors for one RF switch slot and reads their values from the
 * device. The constructor fills six scalar descriptors, queues each OID as a null binding in
 * majorVarPdu, builds one input-table column descriptor, and publishes the instance through the
 * static me field that the FRFSwitchPrevail panel reads. getPmWithModelNumber sends majorVarPdu
 * and parses the replies into the same descriptors. It then walks the input table in two requests
 * and wraps everything in a ValtaRiaaram stored on thisDev.Pm.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;
using pduItfc;
using static quarania.solviza.common.CDataBasePropery;
using System.Windows.Forms;

namespace fentaRia
{
	public class RFSwitchSnmpPrevail : WosBaseSnmp, Dsnmp
	{
        //major variables

        public quarania.solviza.common.VariableSnmpVar[] mjVariables;
        /// <summary>
        /// Holds one descriptor, the input-level column, which drives both table requests.
        /// </summary>
        public quarania.solviza.common.VariableSnmpVar[] cInputVariables;
        public quarania.solviza.common.VariableSnmpVar[] cOutputVariables;

        private quarania.solviza.common.SnmpTableInfo InputTableInfo;
        private quarania.solviza.common.SnmpTableInfo outputTable;
        
        private static String heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
		private static String heRFSwitchMode = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.1";
		private static String heRFSwitchControl = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.2";
		private static String heRFSwitchSetInputPowerThreshold = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.3";
		private static String heRFSwitchChanelNo = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.101";
        /// <summary>
        /// Built once in the constructor with one null binding per mjVariables entry, in the same
        /// order. It is reused as the template for every TSVOA read.
        /// </summary>
        private adventnet.snmp.snmp2.SnmpPDU majorVarPdu;
        /// <summary>
        /// Set to the most recently constructed instance, so a later construction replaces it for
        /// every reader.
        /// </summary>
        public static RFSwitchSnmpPrevail me;

		public RFSwitchSnmpPrevail(String phsicIndex, int pSlotIndex)
			: base(phsicIndex, pSlotIndex)
		{
		  // Slot order matters, because the panel reads these entries by fixed indexes 0 to 5.
		  mjVariables = new quarania.solviza.common.VariableSnmpVar[6];
            cInputVariables = new quarania.solviza.common.VariableSnmpVar[1];
            
            
            majorVarPdu = new adventnet.snmp.snmp2.SnmpPDU();

            
            int i = 0;
            // Index 0 is the serial number, read as hex. The panel only checks that it has a
            // value.
            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(new quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), this.physicalIndex1, quarania.solviza.common.VariableSnmpVar.ToValueModes.hex);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); 

            quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow prow;

            prow = (quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow)quarania.solviza.common.trapData.paramNamesHash["heCommonTemperature"];
            // Sets the row's MIB OID back to its original OID, with no suffix, before the
            // descriptor is built.
            prow.ParamMibOID = prow.ParamOrignalOID ;

            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(prow, this.physicalIndex1, quarania.solviza.common.VariableSnmpVar.ToValueModes.integer, true);            
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);


            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(new quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow(RFSwitchSnmpPrevail.heRFSwitchMode), this.physicalIndex1, quarania.solviza.common.VariableSnmpVar.ToValueModes.integer);           
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); 

            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(new quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow(RFSwitchSnmpPrevail.heRFSwitchControl), this.physicalIndex1, quarania.solviza.common.VariableSnmpVar.ToValueModes.integer);           
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); 

            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(new quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow(RFSwitchSnmpPrevail.heRFSwitchChanelNo), this.physicalIndex1, quarania.solviza.common.VariableSnmpVar.ToValueModes.integer);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); 


            // The threshold row is built inline with scale 0.1, F1 format, dBuV unit and offset
            // 600. Its instance is physicalIndex1 plus ".1", so "3" becomes "3.1".
            mjVariables[i] = new quarania.solviza.common.VariableSnmpVar(  new dranorixParmsTableRow("heRFSwitchSetInputPowerThreshold", heRFSwitchSetInputPowerThreshold, true, 0.1f, "F1", "dBuV") { offset = 600 }, this.physicalIndex1 + ".1" , quarania.solviza.common.VariableSnmpVar.ToValueModes.TO_Db, false, true);
            majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);

            

            //heRFSwitchInputRFLevel input Table
            i = 0;
            prow = (quarania.solviza.common.CDataBasePropery.dranorixParmsTableRow)quarania.solviza.common.trapData.paramNamesHash["heRFSwitchInputRFLevel"];
            // Unlike the scalars, this column OID gets physicalIndex1 appended, and the descriptor
            // uses physicalIndex2 as its instance.
            prow.ParamMibOID = prow.ParamOrignalOID + this.physicalIndex1;
            cInputVariables[i++] = new quarania.solviza.common.VariableSnmpVar(prow, this.physicalIndex2 , quarania.solviza.common.VariableSnmpVar.ToValueModes.TO_Db, true, true);
            
            me = this;
		}

        
        /// <summary>
        /// Only TSVOA performs SNMP requests. Other models return a ValtaRiaaram built from
        /// whatever values were read last.
        /// </summary>
        public CDeviceParam getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel mDel)
        {
            try
            {
                adventnet.snmp.snmp2.SnmpPDU pdu , retPdu;
                int i, rowCount;
                switch (mDel)
                {
                    case quarania.solviza.common.BaseInfo.paramModel.TSVOA:

                        // Builds the get request from the cached null-binding PDU, using the
                        // read-only community.
                        pdu = quarania.solviza.devBase.SnmpEngine.createMajorPDU(thisDev.mNetAddress,
                             majorVarPdu,
                             thisDev.ROCommunity,
                             snmpVersion);
                        retPdu = this.sver.SyncSendSnmpPdu(pdu);
                        // A null reply means the request failed. The exception reaches the caller
                        // through the rethrow below, and thisDev.Pm is not replaced.
                        if (retPdu == null)
                            throw new Exception("paramGetException,Failed!");
                        quarania.solviza.devBase.SnmpEngine.ParseBasicVars(mjVariables, retPdu);


                        // After the main parse, descriptors flagged withNoThreashold get their
                        // sub-variables fetched by getSubVarsWithTagInfo.
                        for (i = 0; i < mjVariables.Length; i++)
                            if (mjVariables[i].withNoThreashold)
                                getSubVarsWithTagInfo(mjVariables[i]);

                        // The table is read in two steps: ParseTableVars first learns the row
                        // count, then a status PDU sized to that count fetches the cells, whose
                        // bindings become StatusTableCells.
                        pdu = quarania.solviza.devBase.SnmpEngine.creatTablePDU(thisDev.mNetAddress, cInputVariables, thisDev.ROCommunity, snmpVersion);
                        this.InputTableInfo = quarania.solviza.devBase.SnmpEngine.ParseTableVars(pdu, InputTableInfo, this.sver);
                        rowCount = InputTableInfo.RowNum ;

                        //cTableInput Table
                        pdu = quarania.solviza.devBase.SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,
                                                                         this.cInputVariables,
                                                                         thisDev.ROCommunity,
                                                                         snmpVersion,
                                                                         rowCount);
                        retPdu = this.sver.SyncSendSnmpPdu(pdu);
                        this.InputTableInfo.StatusTableCells = retPdu.VariableBindings;

                     
                        break;

                    default:
                        break;

                }//switch
            }//try
            catch (Exception e)
            {
                // Rethrows to the caller, so myinit's catch reports the failure.
                throw e;
            }
            
            // outputTable is passed as it stands, and the fourth argument is null.
            this.thisDev.Pm = new quarania.solviza.common.ValtaRiaaram(mjVariables,InputTableInfo,this.outputTable,null);
            return thisDev.Pm;
        }
 
              
        /// <summary>
        /// Maps tab 0 and any unknown tab to TSVOA. Tabs 1 and 2 use models that skip the SNMP
        /// request, and for tab 2 the result of the second call is returned.
        /// </summary>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam pm;
                switch (tabIndex)
                {
                    case 0:
                        pm = this.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.TSVOA);
                        break;
                   
                    case 1:
                        pm = this.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.voa_input1);
                        break;
                    case 2:
                        pm = this.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.voa_input2);
                         pm = this.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.voa_output);
                        break;
                    default:
                        pm = this.getPmWithModelNumber(quarania.solviza.common.BaseInfo.paramModel.TSVOA);
                        break;

                }//end switch

            return pm;
        }
	}
}
