/*
 * Reads a backplane's fan settings over SNMP for one slot. The constructor builds four scalar
 * variables: serial number, fan-on temperature, fan-off temperature and running state. It also
 * builds one fan-alarm table column and queues the scalars' OIDs in a reusable GET PDU.
 * getPmWithModelNumber sends that PDU synchronously, parses the reply into the variables and walks
 * the table, then stores both as a ValtaRiaaram in the device's Pm. The static me field holds the
 * last built instance, so the panel binds its controls to the same variable objects.
 */
using System;
using adventnet.snmp.snmp2;
using quarania.solviza.common;
using quarania.solviza.devBase;

namespace wos4000
{
    public class BackPlaneSnmp : WosBaseSnmp, Dsnmp
    {

        private static CDataBasePropery.paramInfor commonInternalDCLevelParamInfor = new CDataBasePropery.paramInfor(true, 0.1f, "F1", "V");

        private static string heCommonTemperature = ".1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2";
        private static string heFanUnitOpenedTemperature = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.34";
        private static string heFanUnitClosedTemperature = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.35";
        private static string heFanUnitStatusOfRunning = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.1.1.36";

        private static string heFanStatusAlarm = ".1.3.6.1.4.1.5591.1.11.2.3.1.1.2.1.3";

        public VariableSnmpVar[] mjVariables = null;
        public VariableSnmpVar[] DCVariables = null;
        private SnmpTableInfo DCTableInfo;
        /// <summary>
        /// 请求主要参数的PDU
        /// </summary>
        private SnmpPDU majorVarPdu = new SnmpPDU();
        public static BackPlaneSnmp me;

        public BackPlaneSnmp(string phsicIndex, int pSlotIndex)
            : base(phsicIndex, pSlotIndex)
        {
            // Array order is a contract: FBackPlane reads indices 1 to 3 as open temperature,
            // close temperature and running state, and reFillMjParam walks them in that same
            // order.
            mjVariables = new VariableSnmpVar[4];
            DCVariables = new VariableSnmpVar[1];

            int outDex = 0;
            mjVariables[outDex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(entPhysicalSerialNum), physicalIndex1, VariableSnmpVar.ToValueModes.toDefault, false);
            // Each AddNull queues the variable's full OID with an empty value, so the GET asks for
            // them in array order; outDex++ advances only after the OID has been read.
            majorVarPdu.AddNull(mjVariables[outDex++].FullSnmpOid);
            mjVariables[outDex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitOpenedTemperature, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃")), physicalIndex1, VariableSnmpVar.ToValueModes.toString, true);
            majorVarPdu.AddNull(mjVariables[outDex++].FullSnmpOid);
            mjVariables[outDex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitClosedTemperature, new CDataBasePropery.paramInfor(true, 0.1f, "F1", "℃")), physicalIndex1, VariableSnmpVar.ToValueModes.toString, true);
            majorVarPdu.AddNull(mjVariables[outDex++].FullSnmpOid);
            mjVariables[outDex] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanUnitStatusOfRunning), physicalIndex1, VariableSnmpVar.ToValueModes.toString, true);
            majorVarPdu.AddNull(mjVariables[outDex++].FullSnmpOid);

            outDex = 0;
            // The only table column: physicalIndex1 is appended to the alarm OID itself, and
            // physicalIndex2 is passed where the scalars get physicalIndex1.
            DCVariables[outDex++] = new VariableSnmpVar(new CDataBasePropery.dranorixParmsTableRow(heFanStatusAlarm + physicalIndex1), physicalIndex2, VariableSnmpVar.ToValueModes.toString, true);

            // Overwritten by every new instance; FBackPlane's constructor reads it, so a
            // BackPlaneSnmp must exist before the panel is built.
            me = this;
        }



        public CDeviceParam getPmWithModelNumber(BaseInfo.paramModel mDel)
        {
            try
            {
                SnmpPDU pdu;
                SnmpPDU result;
                // Only MON6000 sends requests; for any other model the switch does nothing, and
                // the returned object wraps whatever mjVariables and DCTableInfo already hold from
                // earlier calls.
                switch (mDel)
                {
                    case BaseInfo.paramModel.MON6000:
                        pdu = SnmpEngine.createMajorPDU(thisDev.mNetAddress, majorVarPdu, this.thisDev.ROCommunity, this.snmpVersion);
                        result = this.sver.SyncSendSnmpPdu(pdu);
                        // A null reply throws before anything is parsed, so Pm keeps its previous
                        // value.
                        if (result == null)
                        {
                            throw new Exception("paramGetException,Failed!");
                        }
                        SnmpEngine.ParseBasicVars(mjVariables, result);
                        getSubVarsWithTagInfo(mjVariables[1]);
                        pdu = SnmpEngine.creatTablePDU(this.thisDev.mNetAddress, 0, 0, DCVariables, thisDev.ROCommunity, this.snmpVersion);
                        // The previous DCTableInfo is passed back in and replaced by the walk's
                        // result.
                        DCTableInfo = SnmpEngine.ParseTableVars(pdu, DCTableInfo, sver);
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            thisDev.Pm = new ValtaRiaaram(mjVariables, DCTableInfo, null, null);
            return thisDev.Pm;
        }

        /// <summary>
        /// 获取指定页面单元的参数
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        public CDeviceParam getPmWithTabIndex(int tabIndex)
        {
            CDeviceParam pm;
            switch (tabIndex)
            {
                default:
                case 0:
                    // Tab 0 and any unknown tab index fall through to the MON6000 request, the
                    // only model that queries the device.
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.MON6000);
                    break;
                case 1:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.JUNGUAN);
                    break;
                case 2:
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.JUSHU);
                    pm = this.getPmWithModelNumber(BaseInfo.paramModel.JUPAN);
                    break;
            }

            return pm;
        }

    }
}
