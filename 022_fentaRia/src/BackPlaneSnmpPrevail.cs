/*
 * Reads a backplane's fan status alarm and fan on/off control over SNMP. The constructor looks up
 * each OID prefix by name in the MIB tree, appends the module's physical index, and stores the
 * results as fan table variables. Each request builds a table PDU from those variables and parses
 * it into DCTableInfo. The parsed table is then wrapped with mjVariables into a DevParams stored
 * on thisDev.Pm.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.devBase;
using quarania.solviza.common;
using quarania.solviza.common.CDataBasePropery;

namespace fentaRia
{
	public class BackPlaneSnmpPrevail:WosBaseSnmp
	{
		public VarSnmpVar[] mjVariables;
		public VarSnmpVar[] FanVariables;
		
		SnmpTableInfo DCTableInfo;
		
		SnmpPDU majorVarPdu;
		public static BackPlaneSnmpPrevail me;
		
		/// <summary>
		/// These prefixes are static, so each new instance rewrites them for every instance.
		/// </summary>
		static string heFanStatusAlarm;
		static string heFanOnOffCtrl;
		
		public BackPlaneSnmpPrevail(string phsicIndex, int pSlotIndex):base(phsicIndex,pSlotIndex)
		{
			heFanStatusAlarm = wos4kpSnmp.myMibTree.getSnmpOID("heFanStatusAlarm").ToString();
			heFanOnOffCtrl = wos4kpSnmp.myMibTree.getSnmpOID("heFanOnOffCtrl").ToString();
			
			mjVariables = new VarSnmpVar[4] ;
			FanVariables = new VarSnmpVar[2] ;
			majorVarPdu = new SnmpPDU();
			
			int i = 0;
			
			i=0;
			FanVariables[i++] =  new VarSnmpVar(new ParmsBean("heFanStatusAlarm",heFanStatusAlarm+phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ORIGINAL_VALUE, false);
			
			FanVariables[i++] =  new VarSnmpVar(new ParmsBean("heFanOnOffCtrl",heFanOnOffCtrl+phyIndex_Mdule), oidEndChar, VarSnmpVar.ToValueModes.ORIGINAL_VALUE, false);
			
			// me always refers to the most recently constructed instance.
			me = this;
		}
		static paramInfor commonInternalDCLevelParamInfor = new paramInfor(true, 0.1f, "F1", "V");
		
		
		/// <summary>
		/// 获得PmData，带出小模块为下标。
		/// </summary>
		public BaseParam getPmWithModelNumber(ParamModel mDel)
		{
			try
			{
				SnmpPDU pdu=null;
				switch(mDel)
				{
					case	ParamModel.FAN:
					pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, 0, 1, FanVariables,thisDev.ROCommunity,snmpVersion);
					// The previous DCTableInfo is passed in and is replaced by the parsed result.
					DCTableInfo = SnmpEngine.ParseTableVars(pdu, DCTableInfo,sver);
					break;
				}			
			}
			catch(Exception err)
			{
				throw err;
			}

			// Only the FAN case sends a request, so for any other model Pm is rebuilt from the
			// table left by the last fan fetch.
			thisDev.Pm = new DevParams(mjVariables, DCTableInfo, null, null);
				
			return thisDev.Pm;
		}
		public override BaseParam getPmWithTabIndex(int tabIndex)
		{
			BaseParam pm;
			// Tab 0 and unknown indexes map to FAN, and tab 2 queries VOLT and then TEMP,
			// returning only the TEMP result.
			switch(tabIndex)
			{
				case 	0:
					pm = getPmWithModelNumber(ParamModel.FAN);
					break;
				case 	1:
					pm = getPmWithModelNumber(ParamModel.MAJOR);
					break;
				case 	2:
					pm = getPmWithModelNumber(ParamModel.VOLT);
					pm = getPmWithModelNumber(ParamModel.TEMP);
					break;
				default:
					pm = getPmWithModelNumber(ParamModel.FAN);				
					break;
			}
			return pm;
		}
	}
}
