/*
 * Polls an RF amplifier card over SNMP and stores the result on the device as a ValtaRiaaram. The
 * constructor prepares five scalar variables, whose OIDs are queued in one reusable PDU, and one
 * table column variable. On a parentMdl request, getPmWithModelNumber sends the scalar PDU and
 * parses the reply into mjVariables. It then walks the table to learn its row count and fetches
 * that many rows into InputTableInfo. getPmWithTabIndex maps device-window tabs onto these model
 * requests.
 */
using System;
using System.Runtime;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
namespace fentaRia
{
	/// <summary>
	/// Handler for the RF amplifier card. It reads fixed scalars and one per-output table, then
	/// hands both to ValtaRiaaram.
	/// </summary>
	public class FFDASnmp : WosBaseSnmp, Dsnmp
	{
		/// <summary>
		/// Set at the end of the constructor, so it refers to the most recently constructed
		/// instance.
		/// </summary>
		public static FFDASnmp me;
		public VariableSnmpVar[] mjVariables;
		public VariableSnmpVar[] cInputVariables;
		private SnmpTableInfo InputTableInfo;
		private static string heRFAmpAttenuatorControl= ".1.3.6.1.4.1.5591.1.11.4.1.1.1.1.1.2";
		private static string heRFAmpSlopeControl= ".1.3.6.1.4.1.5591.1.11.4.1.1.1.1.1.3";
		private static string heRFAmpChannelNo= ".1.3.6.1.4.1.5591.1.11.4.1.1.1.1.1.101";
		/// <summary>
		/// Holds one null binding per mjVariables entry, added in array order, and serves as the
		/// request template on every poll.
		/// </summary>
		private SnmpPDU majorVarPdu;

		#region enjection
        public FFDASnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
		{
            // The array sizes must match the number of entries filled below: five scalars and one
            // table column.
            mjVariables=new VariableSnmpVar[5];
            cInputVariables=new VariableSnmpVar[1];
            majorVarPdu=new SnmpPDU();

			//初始化Variables数组
			int t_Index=0;
			mjVariables[t_Index]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum),this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConvert,false);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);
            // The temperature row comes from the shared parameter hash, and its MIB OID is reset
            // to the original OID before the variable is built.
            CDataBasePropery.dranorixParmsTableRow tempRow = (CDataBasePropery.dranorixParmsTableRow)quarania.solviza.common.trapData.paramNamesHash["heCommonTemperature"];
            tempRow.ParamMibOID = tempRow.ParamOrignalOID;
            mjVariables[t_Index] = new VariableSnmpVar(tempRow, this.physicalIndex1, VariableSnmpVar.ToValueModes.addConvert0_1, true);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);  //Mj[2]
			// The attenuator and slope rows are built locally with 0.1, the "F1" format and "dB",
			// and use the same addConvert0_1 mode as the temperature.
			mjVariables[t_Index]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heRFAmpAttenuatorControl",FFDASnmp.heRFAmpAttenuatorControl
				,true,(float)0.1,"F1","dB"),this.physicalIndex1, VariableSnmpVar.ToValueModes.addConvert0_1,true);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);  //Mj[3]
			mjVariables[t_Index]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heRFAmpSlopeControl",FFDASnmp.heRFAmpSlopeControl
				,true,(float)0.1,"F1","dB"),this.physicalIndex1, VariableSnmpVar.ToValueModes.addConvert0_1,true);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);
			mjVariables[t_Index]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heRFAmpChannelNo",FFDASnmp.heRFAmpChannelNo)
				,this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConvert,false);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);

			t_Index=0;
			tempRow=(CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["heRFAmpOutputLevel"];
			// The column OID is the original OID with physicalIndex1 appended, while the variable
			// itself is keyed by physicalIndex2.
			tempRow.ParamMibOID=tempRow.ParamOrignalOID+this.physicalIndex1;
			this.cInputVariables[t_Index++]=new VariableSnmpVar(tempRow,this.physicalIndex2, VariableSnmpVar.ToValueModes.SetNum1dot36,true,true);


			me=this;
        }

		public	CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
		{
			try
			{
				SnmpPDU pduSet,responsePDU;
				int temprow;
				switch(mDel)
				{
					case BaseInfo.paramModel.parentMdl: //0x6:
						pduSet=SnmpEngine.createMajorPDU(thisDev.mNetAddress,majorVarPdu,thisDev.ROCommunity,snmpVersion);
						responsePDU=this.sver.SyncSendSnmpPdu(pduSet);
						if(responsePDU==null)
						{
							throw new Exception("paramGetException,Failed!");
						}

						SnmpEngine.ParseBasicVars(mjVariables,responsePDU);
						// The table is read in two steps: ParseTableVars walks the column to find
						// RowNum, then a second request asks for that many rows.
						pduSet=SnmpEngine.creatTablePDU(thisDev.mNetAddress,cInputVariables,thisDev.ROCommunity,snmpVersion);
					InputTableInfo=SnmpEngine.ParseTableVars(pduSet,InputTableInfo,this.sver);
						temprow=InputTableInfo.RowNum;
					pduSet=SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,cInputVariables,thisDev.ROCommunity,snmpVersion,temprow);
					responsePDU=this.sver.SyncSendSnmpPdu(pduSet);
				InputTableInfo.StatusTableCells=responsePDU.VariableBindings;
						break;
					// Other models send nothing, yet Pm below is still rebuilt from the current
					// fields, so InputTableInfo stays null until a parentMdl poll has run.
					default:
						break;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			thisDev.Pm=new ValtaRiaaram(mjVariables,InputTableInfo,null,null);
			return thisDev.Pm;
		}
		#endregion

		#region  implements  Dsnmp
		/// <summary>
		/// Only tab 0 and unknown tabs reach parentMdl, the single model that sends requests; for
		/// tab 2 the second call's result is the one returned.
		/// </summary>
		public quarania.solviza.common.CDeviceParam getPmWithTabIndex(int tabIndex)
		{
            CDeviceParam t_pm;
            switch(tabIndex)
            {
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalfreqResp):// 0:
                    t_pm=getPmWithModelNumber(BaseInfo.paramModel.parentMdl);
                    break;
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalAlarm):// 1:
                    t_pm=getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch1);
                    break;
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalController):// 2:
                    t_pm=getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch3);
                    t_pm=getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch4);
                    break;
                default:
                    t_pm=getPmWithModelNumber(BaseInfo.paramModel.parentMdl);
                    break;
                    
            }
            return t_pm;

		}

		#endregion
	}
}
