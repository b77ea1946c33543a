/*
 * Carries a wos4000 device's SNMP variables, typed as VariableSnmpVar rather than VarSnmpVar,
 * along with up to four SNMP tables. Every constructor that takes arguments sets Type to wos4000.
 * Property names do not match the constructor's argument names, so the mapping matters when
 * reading results back.
 */
using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// wos4000设备参数类
    /// </summary>
    [Serializable()]
    public class ValtaRiaaram : CDeviceParam
    {
        private SnmpTableInfo TableViewDCPowerPDUTable;
        private SnmpTableInfo TableViewPumpTable;
        public VariableSnmpVar[] cmParamInfo;
        public VariableSnmpVar[] majorParamInfo;
        public VariableSnmpVar[] majorParamInfo22;
        private SnmpTableInfo TableViewTrapAddrsTable;
        /// <summary>
        /// Constructor argument table1 lands in this table0 property, table2 lands in the table1
        /// property below, and table3 backs trapTable.
        /// </summary>
        public SnmpTableInfo table0
        {
            get { return TableViewDCPowerPDUTable; }
            set { TableViewDCPowerPDUTable = value; }
        }
        public SnmpTableInfo table1
        {
            get { return TableViewPumpTable; }
            set { TableViewPumpTable = value; }
        }
        public SnmpTableInfo trapTable
        {
            get { return TableViewTrapAddrsTable; }
            set { TableViewTrapAddrsTable = value; }
        }

        /// <summary>
        /// Only the overload that takes table11 sets this; the others leave it null.
        /// </summary>
        public SnmpTableInfo table11 { get; set; }

        public ValtaRiaaram(VariableSnmpVar[] majorParamInfo, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3)
        {
            this.majorParamInfo = majorParamInfo;
            this.TableViewDCPowerPDUTable = table1;
            this.TableViewPumpTable = table2;
            this.TableViewTrapAddrsTable = table3;
            this.Type = SOLVIZATypes.wos4000;
        }

        /// <summary>
        /// Runs the four-table constructor first, then keeps the second array in majorParamInfo22.
        /// </summary>
        public ValtaRiaaram(VariableSnmpVar[] majorParamInfo, VariableSnmpVar[] majorParamInfo2, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3):this(majorParamInfo,table1,table2,table3)
        {
            this.majorParamInfo22 = majorParamInfo2;
        }

        public ValtaRiaaram()
        {
        }

        /// <summary>
        /// Repeats the four-table assignments itself rather than chaining, then adds table11.
        /// </summary>
        public ValtaRiaaram(VariableSnmpVar[] majorParamInfo, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3, SnmpTableInfo table11)
        {
            this.majorParamInfo = majorParamInfo;
            this.TableViewDCPowerPDUTable = table1;
            this.TableViewPumpTable = table2;
            this.TableViewTrapAddrsTable = table3;
            this.table11 = table11;
            this.Type = SOLVIZATypes.wos4000;
        }
    }
}
