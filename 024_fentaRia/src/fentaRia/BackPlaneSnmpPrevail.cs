/*
 * Polls a backplane fan unit over SNMP and packages the results for the fan page. The constructor
 * builds four scalar variables (serial number, fan on and off temperatures, running status),
 * gathers them into one GET request, and defines a two-column fan table. It then publishes the
 * instance through the static me. getPmWithModelNumber sends the scalar request with the read-only
 * community and parses the reply into mjVariables. It then walks the fan table into DCTableInfo
 * and wraps both in a new ValtaRiaaram stored on the device. getPmWithTabIndex maps a tab number
 * onto a model number and returns that result.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.devBase;
using adventnet.snmp.snmp2;

namespace fentaRia
{
	public class BackPlaneSnmpPrevail : WosBaseSnmp, Dsnmp
	{
		#region Field
        static CDataBasePropery.paramInfor commonInternalDCLevelParamInfor = new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V"); //专门为双向放大器准备的参数	

        // 返向温度
        static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2"; // 仅仅为了取数数据

        // 风扇
        static string heFanUnitOpenedTemperature = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.34";
        static string heFanUnitClosedTemperature = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.35";
        static string heFanUnitStatusOfRunning = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.36";

        static string heFanStatusAlarm = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.2.1.3";
        static string heFanOnOffCtrl = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.2.1.101";

		/// <summary>
		/// Slots 0 to 3 hold serial number, on temperature, off temperature and running status. The
		/// form tags its text boxes with slots 1 to 3 and reads parsed values back in this same
		/// order, so the order must not change.
		/// </summary>
		public VariableSnmpVar[] mjVariables;			// 重要参数				

        public VariableSnmpVar[] FanVariables; // 风扇状态表		        
		
		/// <summary>
		/// Passed back into ParseTableVars on every fan poll and replaced by its result. It is
		/// still null when a ValtaRiaaram is built before any fan poll has run.
		/// </summary>
		SnmpTableInfo DCTableInfo; // 风扇状态表

		/// <summary>
		/// Built once in the constructor with one null value per scalar OID, and wrapped into a
		/// fresh request on each poll instead of being rebuilt.
		/// </summary>
		SnmpPDU majorVarPdu;		// 重要参数

        /// <summary>
        /// Holds the most recently constructed instance. FBackPlanePrevail reads it in its
        /// constructor, so this object must exist before that form is created.
        /// </summary>
        public static BackPlaneSnmpPrevail me;

	
		#endregion

		public BackPlaneSnmpPrevail(string phsicIndex, int pSlotIndex) 
			: base(phsicIndex, pSlotIndex)
		{
			mjVariables   = new VariableSnmpVar[4];	 // 重要参数包含四个
            FanVariables = new VariableSnmpVar[2]; // 风扇状态表

			majorVarPdu = new SnmpPDU();

            int i = 0;
            // Each AddNull follows the variable it belongs to, so the request lists the OIDs in
            // the same order as mjVariables.
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(WosBaseSnmp.entPhysicalSerialNum), this.physicalIndex1); majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); // entPhysicalSerialNum 序列号的索引1.1
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitOpenedTemperature, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃")), this.physicalIndex1, VariableSnmpVar.ToValueModes.enumnaltion, true); majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid); // heFanUnitOpenedTemperature
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitClosedTemperature, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃")), this.physicalIndex1, VariableSnmpVar.ToValueModes.enumnaltion, true); majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            mjVariables[i] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitStatusOfRunning), this.physicalIndex1, VariableSnmpVar.ToValueModes.enumnaltion, true); majorVarPdu.AddNull(mjVariables[i++].FullSnmpOid);
            
            //风扇状态表
            i = 0;
            // Each column OID is the base OID with physicalIndex1 appended, and physicalIndex2 is
            // the row index. The form's double-click handler matches on the label given here.
            this.FanVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heFanStatusAlarm", heFanStatusAlarm + this.physicalIndex1), this.physicalIndex2, VariableSnmpVar.ToValueModes.enumnaltion, false);
            this.FanVariables[i++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow("heFanOnOffCtrl", heFanOnOffCtrl + this.physicalIndex1), this.physicalIndex2, VariableSnmpVar.ToValueModes.enumnaltion, false);
           
            BackPlaneSnmpPrevail.me = this;   
		}		

		public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
		{
			try
			{
				SnmpPDU pdu;				

                switch (mDel)
                {
                    case BaseInfo.paramModel.m_ModelNumFan: //风扇状态表
                        // The scalar request is sent first and its synchronous reply parsed into
                        // mjVariables before the table is walked.
                        pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, this.majorVarPdu, thisDev.ROCommunity, this.snmpVersion);
                        SnmpEngine.ParseBasicVars(this.mjVariables, this.sver.SyncSendSnmpPdu(pdu));
                        pdu = SnmpEngine.creatTablePDU(thisDev.mNetAddress, 0, 1, this.FanVariables, thisDev.ROCommunity, this.snmpVersion);
                        this.DCTableInfo = SnmpEngine.ParseTableVars(pdu, this.DCTableInfo, this.sver);                        
                        break;

                    // Any other model number queries nothing, and the code below just rewraps
                    // whatever earlier polls left.
                    default:
                        break;
                }
			}
			catch(Exception e)
			{
				throw e;
			}

            // Runs after every branch, so the device's Pm is replaced even when nothing was
            // queried.
            this.thisDev.Pm = new ValtaRiaaram(mjVariables, this.DCTableInfo, null, null);						
			return thisDev.Pm;
		}
				
	
		public CDeviceParam getPmWithTabIndex(int tabIndex)
		{
			CDeviceParam pm;						
			switch(tabIndex)
			{
                case 0:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumFan); // 风扇
                    break;

                case 1:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumRfDc);
                    break;

                // Both calls run and only the second result is kept. Like case 1, these model
                // numbers reach the default branch of getPmWithModelNumber, so no request is sent.
                case 2:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumWosRfPm); // PM模块的放大器参数
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumWosRfAp); // AP模块的放大器参数
                    break;

                default:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.m_ModelNumFan); // 风扇
                    break;
			}

			return pm;
		}
	}
}
