/*
 * Bundles a mini workstation's SNMP variable array with its DC power, port and trap-address tables
 * as a serializable CDeviceParam.
 */
using System;

namespace quarania.solviza.common
{
    [Serializable()]
    public class miniStationParam : CDeviceParam
    {
        private SnmpTableInfo TableViewDCPowerPDUTable;
        private SnmpTableInfo TableViewPortTable;
        private SnmpTableInfo TableViewTrapAddrsTable;

        /// <summary>
        /// All three table properties are getter-only, and the single constructor is the only place
        /// the fields are set, so the tables cannot be replaced after construction; there is no
        /// parameterless constructor.
        /// </summary>
        public SnmpTableInfo TableViewDCPowerPDUTable1
        {
            get { return TableViewDCPowerPDUTable; }
        }
        public SnmpTableInfo TableViewPortTable1
        {
            get { return TableViewPortTable; }
        }
        public SnmpTableInfo TableViewTrapAddrsTable1
        {
            get { return TableViewTrapAddrsTable; }
        }

        /// <summary>
        /// Table order is DC power, port, then trap addresses; Type is fixed to SolvizaMinWorkstation.
        /// </summary>
        public miniStationParam(VarSnmpVar[] infos, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3)
        {
            this.simpleParamInfos = infos;
            this.TableViewDCPowerPDUTable = table1;
            this.TableViewPortTable = table2;
            this.TableViewTrapAddrsTable = table3;
            this.Type = SOLVIZATypes.SolvizaMinWorkstation;
        }
    } 
}
