using System.Collections.Generic;
using System.Windows.Forms;
using quarania.solviza.common;



namespace quarania.solviza.devBase
{
    /// <summary>
    /// Holds user-defined SNMP variables and their gather interval; the constructor leaves both
    /// fields unset.
    /// </summary>
    class PgatherTask
    {

        //variables defined by the user which need to periodially gathered
        private List<VarSnmpVar> varList;

        //control how often to do the gather
        private int gatherInterval;

        /// <summary>
        /// varList stays null and gatherInterval zero until assigned.
        /// </summary>
        public PgatherTask()
        {
        }


    }
}
