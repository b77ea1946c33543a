/*
 * Reads one receiver module's parameters over SNMP and stores them as the device's DevParams. The
 * constructor resolves OIDs and builds a prepared GET request for four scalar variables, plus the
 * column definitions of a two-column input table and a three-column output table.
 * getPmWithModelNumber sends that request, parses the scalars, walks each table and then fetches
 * its status cells. getPmWithTabIndex maps a UI tab to a model value. The static `me` is
 * overwritten by each new instance.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;
using quarania.solviza.trap;

using adventnet.snmp.snmp2;

using ParmsBean = quarania.solviza.common.CDataBasePropery.ParmsBean;

namespace fentaRia
{
	/// <summary>
	///  SNMP access for the RTN receiver module.
	/// </summary>
	public class RTNReceSnmplNew : WosBaseSnmp
	{
		
		private static readonly bool isNewV = false;
		
		/// <summary>
		/// Slots are filled in the constructor in the same order their OIDs are added to
		/// majorVarPdu.
		/// </summary>
		public VarSnmpVar[] mjVariables = new VarSnmpVar[4];
		public VarSnmpVar[] cInputVariables = new VarSnmpVar[2];
		public VarSnmpVar[] cOutputVariables = new VarSnmpVar[3];
		
		private SnmpTableInfo InputTableInfo;
		private SnmpTableInfo outputTableInfo;

		public static RTNReceSnmplNew me;
		SnmpPDU majorVarPdu = new SnmpPDU();
		
		/// <summary>
		/// Static, so every instance shares these and each constructor reassigns them.
		/// </summary>
		private static String heOpRxUnitChannelNo,heOpRxOutputControlMode,heOpRxUnitRFOGModeCtrl;
		
		
	
		
		/// <summary>
		/// Initializes the device.
		/// </summary>
		/// <param name="phsicIndex">Physic index.</param>
		public RTNReceSnmplNew(string phsicIndex,int  pSlotIndex) : base(phsicIndex,pSlotIndex) 
		{
			// Only the channel-number OID is looked up by name in the MIB tree; the other two are
			// fixed literals.
			heOpRxUnitChannelNo = wos4kpSnmp.myMibTree.getSnmpOID("heOpRxUnitChannelNo").ToString();
			heOpRxOutputControlMode = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.104";
			heOpRxUnitRFOGModeCtrl = ".1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.103";
			
			// pos counts filled slots and is reset to 0 before each array is filled.
			int pos = 0;
			
			
			
			mjVariables[pos] = new VarSnmpVar(new ParmsBean(WosBaseSnmp.entPhysicalSerialNum), phyIndex_Mdule, VarSnmpVar.ToValueModes.TOVALUE, false);
			majorVarPdu.AddNull(mjVariables[pos++].FullSnmpOid);

			
			ParmsBean pb = (ParmsBean)wos4kpSnmp.pHash["heCommonTemperature"];
			// Overwriting ParamMibOID from the original OID means a repeated construction never
			// stacks an earlier suffix.
			pb.ParamMibOID = pb.ParamOrignalOID;
			mjVariables[pos] = new VarSnmpVar(pb, phyIndex_Mdule, VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, true);

			majorVarPdu.AddNull(mjVariables[pos++].FullSnmpOid);

			
			mjVariables[pos] = new VarSnmpVar(new ParmsBean(heOpRxUnitChannelNo), phyIndex_Mdule, VarSnmpVar.ToValueModes.TOVALUE, false);
			majorVarPdu.AddNull(mjVariables[pos++].FullSnmpOid);
			
			// Unlike the other scalars, this instance index gets an extra ".1" suffix. The
			// variable is also registered by name in pmsHashTb.
			mjVariables[pos] = new VarSnmpVar(new ParmsBean(heOpRxUnitRFOGModeCtrl), phyIndex_Mdule+".1", VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, true);
			pmsHashTb.Add("heOpRxUnitRFOGModeCtrl", mjVariables[pos]);			
			majorVarPdu.AddNull(mjVariables[pos++].FullSnmpOid);

			//Output vars
			pos = 0;
			pb = (ParmsBean)wos4kpSnmp.pHash["heOpRxOutputPower"];
			// For table columns the module index goes into the column OID itself, and oidEndChar
			// is passed as the instance part.
			pb.ParamMibOID = pb.ParamOrignalOID+phyIndex_Mdule;
			cOutputVariables[pos++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.TWODOT, true, true);

			//OpControl InputAndOutput
			cOutputVariables[pos++] = new VarSnmpVar(new ParmsBean("heOpRxOutputControlMode", RTNReceSnmplNew.heOpRxOutputControlMode + phyIndex_Mdule),
									oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, false);
			
			pb = (ParmsBean)wos4kpSnmp.pHash["heOpRxOutputRFPadLevel"];
			pb.ParamMibOID = pb.ParamOrignalOID+phyIndex_Mdule;
			cOutputVariables[pos++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, true);
			

			//Input vars
			pos = 0;
			pb = (ParmsBean)wos4kpSnmp.pHash["heOpRxInputPower"];
			pb.ParamMibOID = pb.ParamOrignalOID+phyIndex_Mdule;
			cInputVariables[pos++] = new VarSnmpVar(pb, oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, true);
			

			// This column's OID comes from MibProcess rather than from pHash.
			cInputVariables[pos] = new VarSnmpVar(new ParmsBean("heOpRxOutputAgcCtrlEn", MibProcess.heOpRxOutputAgcCtrlEn+phyIndex_Mdule),
								oidEndChar, VarSnmpVar.ToValueModes.MIB_VALUE_INTEGER, false);
			pos++;
			me = this;
		}
		
		/// <summary>
		/// Gets the param with model number.
		/// </summary>
		/// <returns>The param with model number.</returns>
		/// <param name="mDel">M Del.</param>
		public BaseParam getPmWithModelNumber(ParamModel mDel)
		{
			
			try
			{
				switch(mDel)
				{
					case ParamModel.TOTAL_FUNC:
						SnmpPDU pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress,majorVarPdu,thisDev.ROCommunity,snmpVersion);
													
						SnmpPDU ret = sver.SyncSendSnmpPdu(pdu);
						
						
						// Only this first reply is checked for null before parsing.
						if(ret == null)
							throw new Exception("paramGetException,Failed!");
						
						SnmpEngine.ParseBasicVars(mjVariables,ret);

						// Only entries built with the last flag true get tag info: the temperature
						// (slot 1) and the RFOG mode (slot 3).
						for(int h=0;h<mjVariables.Length;h++)
						{
							if(mjVariables[h].withNoThreashold)
							{
								getSubVarsWithTagInfo(mjVariables[h]);
							}
						}
						
						// Each table takes two round trips. The walk yields RowNum, which then
						// sizes the status request, so the two steps must keep this order.
						pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,cInputVariables,thisDev.ROCommunity, snmpVersion);
						
						InputTableInfo = SnmpEngine.ParseTableVars(pdu ,InputTableInfo, sver);
						
						int rowNum = InputTableInfo.RowNum;
						
						pdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,cInputVariables,thisDev.ROCommunity, snmpVersion,rowNum);
						
						ret = sver.SyncSendSnmpPdu(pdu);
						
						InputTableInfo.StatusTableCells=ret.VariableBindings;
						
						
						//Output
						pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress,cOutputVariables,thisDev.ROCommunity, snmpVersion);
						
						outputTableInfo = SnmpEngine.ParseTableVars(pdu,outputTableInfo, sver);
						
						rowNum = outputTableInfo.RowNum;
						
						pdu = SnmpEngine.createStatusParamTablePDU(thisDev.mNetAddress,cOutputVariables,thisDev.ROCommunity, snmpVersion,rowNum);
						
						ret = sver.SyncSendSnmpPdu(pdu);
						
						outputTableInfo.StatusTableCells=ret.VariableBindings;
						
						break;
					// Any other model sends nothing, so the result is rebuilt from whatever the
					// fields still hold. Before any TOTAL_FUNC call, the table infos are unset.
					default:
						break;
				}

			}
			catch(Exception e1)
			{
				
				throw e1;
			}

			// Pm is replaced on every call, including calls that made no request.
			thisDev.Pm = new DevParams(mjVariables,InputTableInfo,outputTableInfo,null);
			
			return thisDev.Pm;
		}
		
		/// <summary>
		/// 根据TAB页的索引进行参数的查询
		/// </summary>
		/// <param name="tabIndex"></param>
		/// <returns></returns>
		public override BaseParam getPmWithTabIndex(int tabIndex)
		{
			BaseParam bm;
			switch(tabIndex)
			{
				case 0:
					bm= getPmWithModelNumber(ParamModel.TOTAL_FUNC);
					break;
				// THREESHOLD reaches the default branch, so tab 1 makes no network request.
				case 1:
					bm = getPmWithModelNumber(ParamModel.THREESHOLD);
					break;
				case 2:
					// The first result is discarded. Both models take the default branch, so only
					// the second call's DevParams is returned.
					getPmWithModelNumber(ParamModel.RECE_ADVANCE0);
					bm = getPmWithModelNumber(ParamModel.RECE_ADVANCE1);
					break;
				default:
					// Any tab other than 1 or 2 behaves like tab 0.
					bm= getPmWithModelNumber(ParamModel.TOTAL_FUNC);
					break;
			}
			return bm;
		}
	}
}
