/*
 * Polls a power-supply card over SNMP and stores the result on the device as a ValtaRiaaram. The
 * constructor prepares two scalar variables, serial number and common temperature, whose OIDs are
 * queued in one reusable PDU. It also prepares two table columns for output name and output
 * voltage. On a parentMdl request the scalars are fetched and parsed, then the table is walked for
 * its row count and those rows are fetched into DCTableInfo. A null reply to either request raises
 * an exception.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;
namespace fentaRia
{
	public class PowerSupplySnmpPrevail : WosBaseSnmp, Dsnmp
	{
		public VariableSnmpVar[] mjVariables;
		public VariableSnmpVar[] DCVariables;
        SnmpTableInfo DCTableInfo;
		private static string hePsUnitDescription=".1.3.6.1.4.1.5591.1.11.2.2.1.1.1.1.3";
		private static string heFanUnitOpenedTemperature=".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.34";
		private static  string heFanUnitClosedTemperature=".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.35";
		private static  string heFanUnitStatusOfRunning=".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.36";
		private static CDataBasePropery.paramInfor commonInternalDCLevelParamInfor =new CDataBasePropery.paramInfor(true,(float)0.1,"F1","V");
		private static string hePsOutputName=".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.101";
		private SnmpPDU majorVarPdu;
		/// <summary>
		/// Assigned at the end of the constructor, so after construction it refers to the latest
		/// instance.
		/// </summary>
		public static PowerSupplySnmpPrevail me=null;
		public PowerSupplySnmpPrevail(string phsicIndex, int pSlotIndex)
			:base(phsicIndex,pSlotIndex)
		{
            // The sizes match the entries filled below: two scalars, then two table columns.
            mjVariables = new VariableSnmpVar[2];
            DCVariables = new VariableSnmpVar[2];
			majorVarPdu=new SnmpPDU();
			//初始化Variables数组
			int t_Index=0;
			mjVariables[t_Index]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum),this.physicalIndex1, VariableSnmpVar.ToValueModes.NoConvert,false);
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);

			// The row is taken from the shared parameter hash, and its MIB OID is reset to the
			// original OID before use.
			CDataBasePropery.dranorixParmsTableRow tempRow = (CDataBasePropery.dranorixParmsTableRow)quarania.solviza.common.trapData.paramNamesHash["heCommonTemperature"];
			tempRow.ParamMibOID=tempRow.ParamOrignalOID;
			mjVariables[t_Index] = new VariableSnmpVar(tempRow, this.physicalIndex1, VariableSnmpVar.ToValueModes.addConvert0_1, false);  
			majorVarPdu.AddNull(mjVariables[t_Index++].FullSnmpOid);  //Mj[2]


			t_Index=0;
			// The output-name column OID is the base string with physicalIndex1 appended; both
			// columns are keyed by physicalIndex2.
			DCVariables[t_Index++]=new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(hePsOutputName+this.physicalIndex1),this.physicalIndex2, VariableSnmpVar.ToValueModes.NoConvert,false);
			tempRow=(CDataBasePropery.dranorixParmsTableRow)trapData.paramNamesHash["hePsOutputVoltage"];
			tempRow.ParamMibOID=tempRow.ParamOrignalOID+this.physicalIndex1;
			DCVariables[t_Index++]=new VariableSnmpVar(tempRow,this.physicalIndex2, VariableSnmpVar.ToValueModes.addConvert0_1,true);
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
						pduSet=SnmpEngine.creatTablePDU(thisDev.mNetAddress,DCVariables,thisDev.ROCommunity,snmpVersion);
					// ParseTableVars walks the columns and returns the table info whose RowNum
					// sizes the status request that follows.
					DCTableInfo=SnmpEngine.ParseTableVars(pduSet,DCTableInfo,this.sver);
						temprow=DCTableInfo.RowNum;
					pduSet=SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,DCVariables,thisDev.ROCommunity,snmpVersion,temprow);
					responsePDU=this.sver.SyncSendSnmpPdu(pduSet);
					// This check keeps the null reply from being dereferenced; the exception is
					// rethrown to the caller.
					if(responsePDU==null)
					{
						throw new Exception("paramGetException,Failed!");
					}
					DCTableInfo.StatusTableCells=responsePDU.VariableBindings;
						break;
					default:
						break;
				}
			}
			catch(Exception ex)
			{
				throw ex;

			}
			// The device's Pm is replaced on every call, including models that skipped the switch
			// and sent no request.
			thisDev.Pm=new ValtaRiaaram(mjVariables,DCTableInfo,null,null);
			return thisDev.Pm;
		}
		#region ImplementsDsnmpFuns

		/// <summary>
		/// Tabs 1 and 2 map to branch models that send no requests, so only tab 0 and unknown tabs
		/// refresh data.
		/// </summary>
		public quarania.solviza.common.CDeviceParam getPmWithTabIndex(int tabIndex)
		{
			CDeviceParam t_pm;
            switch (tabIndex)
            {
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalfreqResp):// 0:
                    t_pm = getPmWithModelNumber(BaseInfo.paramModel.parentMdl);
                    break;
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalAlarm):// 1:
                    t_pm = getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch1);
                    break;
                case (int)(quarania.solviza.common.DeviceWindowSignal.signalIndex.SignalController):// 2:
                    t_pm = getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch3);
                    t_pm = getPmWithModelNumber(BaseInfo.paramModel.dcOutputBranch4);
                    break;
                default:
                    t_pm = getPmWithModelNumber(BaseInfo.paramModel.parentMdl);
                    break;

            }
            return t_pm;
		}

		#endregion
	}
}
