/*
 * Holds one device's SNMP variable arrays and three table snapshots on top of CDeviceParam. The
 * constructor fills majorVars and the three tables and always tags the instance as
 * SOLVIZATypes.wos4000. It leaves cmParamInfo, majorVars22 and table11 at their defaults for
 * callers to set.
 */
using System;

namespace quarania.solviza.common
{
    [Serializable]
    public class DevParams : CDeviceParam
    {
        public VarSnmpVar[] cmParamInfo;
        public VarSnmpVar[] majorVars;
        public VarSnmpVar[] majorVars22;

        private SnmpTableInfo tb0;
        public SnmpTableInfo table0
        {
            get { return tb0; }
            set { tb0 = value; }
        }

        private SnmpTableInfo tb1;
        public SnmpTableInfo table1
        {
            get { return tb1; }
            set { tb1 = value; }
        }

        private SnmpTableInfo tb2;
        public SnmpTableInfo table2
        {
            get { return tb2; }
            set { tb2 = value; }
        }

        public SnmpTableInfo table11;

        public DevParams(VarSnmpVar[] majorParamInfo, SnmpTableInfo table1, SnmpTableInfo table2, SnmpTableInfo table3)
        {
            majorVars = majorParamInfo;

            // The parameter numbers run one above the fields: table1 goes to tb0 (read back as
            // table0), table2 to tb1, and table3 to tb2.
            tb0 = table1;
            tb1 = table2;
            tb2 = table3;

            Type = SOLVIZATypes.wos4000;
        }
    }
}
