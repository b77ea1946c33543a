/*
 * Groups an EDFA device's SNMP variables and its DC power, pump and trap-address tables into one
 * serializable CDeviceParam. The two filling constructors shape it differently: one spreads the
 * variables over the major, cm, limit and shelf arrays, and the other puts them all into the
 * inherited simpleParamInfos. Both set Type to EDFA, while the empty constructor sets nothing.
 */
using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// EDFA设备参数类
    /// </summary>
    [Serializable()]
    public class EDFAParam : CDeviceParam
    {
        public VarSnmpVar[] cmParamInfo;
        public VarSnmpVar[] majorParamInfo;
        public VarSnmpVar[] Limit1ParamInfo;
        public VarSnmpVar[] Limit2ParamInfo;
        public VarSnmpVar[] ShelfParamInfo;
        private SnmpTableInfo TableViewDCPowerPDUTable;
        private SnmpTableInfo TableViewPumpTable;
        private SnmpTableInfo TableViewTrapAddrsTable;

        /// <summary>
        /// Each ...Table1 property reads and writes the private field of the same name without the
        /// suffix.
        /// </summary>
        public SnmpTableInfo TableViewDCPowerPDUTable1
        {
            get { return TableViewDCPowerPDUTable; }
            set { TableViewDCPowerPDUTable = value; }
        }
        public SnmpTableInfo TableViewPumpTable1
        {
            get { return TableViewPumpTable; }
            set { TableViewPumpTable = value; }
        }
        public SnmpTableInfo TableViewTrapAddrsTable1
        {
            get { return TableViewTrapAddrsTable; }
            set { TableViewTrapAddrsTable = value; }
        }

        /// <summary>
        /// table1 maps to the DC power field and table2 to the pump field, the reverse of the
        /// four-argument overload.
        /// </summary>
        public EDFAParam(VarSnmpVar[] majorParamInfo, VarSnmpVar[] Limit1ParamInfo, VarSnmpVar[] Limit2ParamInfo, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3, VarSnmpVar[] cmParamInfo, VarSnmpVar[] shelfPm)
        {
            this.majorParamInfo = majorParamInfo;
            this.cmParamInfo = cmParamInfo;
            this.Limit1ParamInfo = Limit1ParamInfo;
            this.Limit2ParamInfo = Limit2ParamInfo;
            this.ShelfParamInfo = shelfPm;
            this.TableViewPumpTable = table2;
            this.TableViewDCPowerPDUTable = table1;
            this.TableViewTrapAddrsTable = table3;
            this.Type = SOLVIZATypes.EDFA;
        }

        public EDFAParam()
        {
        }
        /// <summary>
        /// table1 goes to the pump field and table2 to the DC power field.
        /// </summary>
        public EDFAParam(VarSnmpVar[] infos, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3)
        {
            this.TableViewPumpTable = table1;
            this.TableViewDCPowerPDUTable = table2;
            this.TableViewTrapAddrsTable = table3;
            this.simpleParamInfos = infos;
            this.Type = SOLVIZATypes.EDFA;
        }
    } 
}
