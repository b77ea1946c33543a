/*
 * Builds the SNMP variable set for one RF switch module and fetches it from the device on request.
 * The constructor prepares six scalar variables, pre-packed as null bindings in `majorVarPdu` so
 * that a single GET asks for all of them, plus three output-table columns and one input variable.
 * It then publishes itself in the static `me`, which the `FRFS` view reads. A later instance
 * replaces the earlier one there. `getPmWithModelNumber` sends the scalar request synchronously,
 * reads sub-variables where needed, then reads the table, and wraps the results in a
 * `ValtaRiaaram` stored on `thisDev.Pm`.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;


namespace wos4000
{
	/// <summary>
	/// Summary description for RFSSnmp.
	/// </summary>
	public class RFSSnmp : WosBaseSnmp, Dsnmp
	{
		private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
		private static string heRFSwitchMode = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.1";
		private static string heRFSwitchControl = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.2";
		private static string heRFSwitchState = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.4";
		private static string heRFSwitchBothInputStatus = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.1.1.6";
		private static string heRFSwitchInputRFLevel = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.2";
		private static string heRFSwitchSetInputPowerThreshold = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.3";
		private static string heRFSwitchInputStatus = ".1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.4";


	
		/// <summary>
		/// Fixed order: serial number, temperature, mode, control, state, both-input status. `FRFS`
		/// reads these by index.
		/// </summary>
		public VariableSnmpVar[] mjVariables;
		public VariableSnmpVar[] cInputVariables;
		/// <summary>
		/// Entries 0 to 2 are bound to `FRFS` table columns 1 to 3: input level, threshold, input
		/// status.
		/// </summary>
		public VariableSnmpVar[] cOutputVariables;



		SnmpTableInfo InputTableInfo;
		SnmpTableInfo outputTable;
		SnmpPDU majorVarPdu;
		/// <summary>
		/// Set at the end of the constructor, so readers see a fully built instance.
		/// </summary>
		public static RFSSnmp me;
		public RFSSnmp(string phsicIndex, int pSlotIndex):base(phsicIndex, pSlotIndex)
		{
			mjVariables = new VariableSnmpVar[6];
			cInputVariables = new VariableSnmpVar[1];
			cOutputVariables = new VariableSnmpVar[3];
			majorVarPdu = new SnmpPDU();
		


			//general
			int i = 0;
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalSerialNum),physicalIndex1, VariableSnmpVar.ToValueModes.Default, false);
			// Each scalar is appended as a null-valued binding in the same order as the array, so
			// one request covers all six.
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);			


			//temperature,开关模式，开关控制，开关状态，输入电平状态
		
			CDataBasePropery.dranorixParmsTableRow cRRXHouseTemperature =(CDataBasePropery.dranorixParmsTableRow)(trapData.paramNamesHash["heCommonTemperature"]);
			// Uses the row's original OID as is, with no `physicalIndex1` suffix, unlike the
			// input-power row below.
			cRRXHouseTemperature.ParamMibOID = cRRXHouseTemperature.ParamOrignalOID;
			mjVariables[i] = new VariableSnmpVar(cRRXHouseTemperature, physicalIndex1, VariableSnmpVar.ToValueModes.Synchronise, true);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);                  			

			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchMode),physicalIndex1, VariableSnmpVar.ToValueModes.Synchronise, true);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchControl),physicalIndex1, VariableSnmpVar.ToValueModes.Synchronise, true);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchState),physicalIndex1, VariableSnmpVar.ToValueModes.Synchronise, true);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
			mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchBothInputStatus),physicalIndex1, VariableSnmpVar.ToValueModes.Synchronise, true);
			majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);   
			

			
		
			//定义输入参数的table的PDU内容
			i = 0;
			// physicalIndex1 is appended to the base OID, and physicalIndex2 is the instance. With
			// coefficient 0.1, format F1, unit dBuV and offset 600, a raw 450 shows as 105.0 dBuV.
			cOutputVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchInputRFLevel+physicalIndex1, true, 0.1f, "F1", "dBuV") { offset = 600 }, physicalIndex2, VariableSnmpVar.ToValueModes.Variation, false);
			cOutputVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchSetInputPowerThreshold+physicalIndex1, true, 0.1f, "F1", "dBuV") { offset = 600 }, physicalIndex2, VariableSnmpVar.ToValueModes.Variation, false);
			cOutputVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heRFSwitchInputStatus+physicalIndex1), physicalIndex2, VariableSnmpVar.ToValueModes.Synchronise, false);

			i=0;
			CDataBasePropery.dranorixParmsTableRow cOpOpical=(CDataBasePropery.dranorixParmsTableRow)(trapData.paramNamesHash["heOpRxInputPower"]);
			// Here `physicalIndex1` is appended to the OID, and `physicalIndex2` becomes the
			// instance, matching the table columns.
			cOpOpical.ParamMibOID = cOpOpical.ParamOrignalOID+physicalIndex1;

			cInputVariables[i++] = new VariableSnmpVar(cOpOpical, physicalIndex2, VariableSnmpVar.ToValueModes.Synchronise, true);

			me = this;
		
		}
#region  参数获取
		/// <summary>
		/// Any failure propagates to the caller, which in `FRFS.myinit` shows an error box.
		/// </summary>
		public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
		{
			try
			{
				SnmpPDU majorReq = null, reqPdu1;
				SnmpPDU majorRes = null;
				// Only `RFSWITCH` sends requests. Any other model value skips the switch and still
				// returns a `ValtaRiaaram` built from whatever the variables already hold.
				switch( mDel)
				{
					case BaseInfo.paramModel.RFSWITCH:
						//铜线房通用模块大类参数
						majorReq = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, thisDev.ROCommunity, snmpVersion);

						// A blocking send. A null response is turned into an exception, so nothing
						// is parsed or stored.
						majorRes = sver.SyncSendSnmpPdu(majorReq);
                   
						if(majorRes == null)
						{
							throw new Exception( "paramGetException,Failed!");
						}
						SnmpEngine.ParseBasicVars(this.mjVariables, majorRes);

						// Sub-variables are read only for flagged entries. `FRFS` reads
						// sub-variable 6 of the temperature for its alarm colour.
						for(int i=0; i<mjVariables.Length; i++)
						{
							if(mjVariables[i].withNoThreashold)
								getSubVarsWithTagInfo(mjVariables[i]);
						}
						

						reqPdu1 = SnmpEngine.creatTablePDU(thisDev.mNetAddress, 0, 2, cOutputVariables, this.thisDev.ROCommunity, snmpVersion);
						// The previous `outputTable` is passed in, and the result replaces it.
						outputTable = SnmpEngine.ParseTableVars(reqPdu1, outputTable, sver);
						break;
				
			}
			}
			catch(Exception ex)
			{
				throw ex;
			}




			// Every successful call stores a new ValtaRiaaram on thisDev and returns it.
			thisDev.Pm = new ValtaRiaaram(mjVariables, InputTableInfo, outputTable, null);
			return thisDev.Pm;
			


			
		}
		/// <summary>
		/// Tab 0 and any unknown tab use `RFSWITCH`. Tab 2 makes two calls and returns only the
		/// second result.
		/// </summary>
		public CDeviceParam getPmWithTabIndex(int tabIndex)
		{
			switch (tabIndex)
			{
				case 0:
					return getPmWithModelNumber(BaseInfo.paramModel.RFSWITCH);
				
				case 1:
					return getPmWithModelNumber((BaseInfo.paramModel)7);
				
				case 2:
					getPmWithModelNumber((BaseInfo.paramModel)9);
					return getPmWithModelNumber((BaseInfo.paramModel)10);
				default:
					return getPmWithModelNumber(BaseInfo.paramModel.RFSWITCH);
			}
		}

#endregion
	}
}
