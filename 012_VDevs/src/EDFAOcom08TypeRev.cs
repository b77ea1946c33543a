/*
 * Variant of EDFAOcom08Type that overrides only the TX and RX power keys; in serial mode these
 * become 0.1D0 and 0.1D1 instead of 0.0D5 and 0.0D7.
 */
using System;

using wl.BaseLog;
using quarania.solviza.devBase;
using quarania.solviza.common;
namespace VDevs
{
	class EDFAOcom08TypeRev : EDFAOcom08Type
	{
		#region CMD Type

		 //TX Power
		public override string MIB_TX_Power
		{
			get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.1D0" : ".4.1.24681.1.2.9.1.32.3.0"; }
		}

		//RX Power
		public override string MIB_RX_Power
		{
			get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.1D1" : ".4.1.24681.1.2.9.1.32.4.0"; }
		}

		#endregion
	}

}
