/*
 * Maps each readable value and alarm of the amplifier to the key used to query it, picked per
 * access mode. Every getter tests DevDB.iDevType: for CMD_TYPE_SERIAL it returns a short serial
 * key such as 0.0D5, otherwise a dotted OID string. The getters are virtual, so a subclass can
 * remap single values and inherit the rest, as EDFAOcom08TypeRev does for TX and RX power. DevDB
 * is read on each call, so the key always follows the device's current type.
 */
using System;
using quarania.solviza.trapPrcss;
using wl.BaseLog;
using quarania.solviza.devBase;
using quarania.solviza.common;
namespace VDevs
{
	partial class EDFAOcom08Type : VDevice, IRecvAlarm
	{ 
		#region CMD Type

		//设备登录
		virtual public string MIB_DevLogin
		{
			 // Serial mode appends DevDB.LoginPW after the final dot of the fixed prefix; any
			 // other mode hands the prefix to DevDB.LoginOption to build the login string.
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "1.1Password.2." + DevDB.LoginPW : DevDB.LoginOption("1.1Password.2") ; }
		}

		//类型
		virtual public string MIB_Type
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0D1" : ".4.1.24681.1.2.9.1.32.1.0"; }
		}

		//工作模式
		virtual public string MIB_WorkMode
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0D3" : ".4.1.24681.1.2.9.1.32.2.0"; }
		}

		//TX Power
		virtual public string MIB_TX_Power
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0D5" : ".1.3.6.1.4.1.24681.1.2.9.1.32.3.0"; }
		}

		//RX Power
		virtual public string MIB_RX_Power
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0D7" : ".4.1.24681.1.2.9.1.32.4.0"; }
		}

		//Reflected Power
		virtual public string MIB_Reflected_Power
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0D9" : ".4.1.24681.1.2.9.1.32.5.0"; }
		}

		//LD Current
		virtual public string MIB_LD_Current
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0DB" : ".4.1.24681.1.2.9.1.32.6.0"; }
		}

		//LD Temperature
		virtual public string MIB_LD_Temperature
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0DD" : ".4.1.24681.1.2.9.1.32.7.0"; }
		}

		//LD Wave Length
		virtual public string MIB_LD_Wave_Length
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.0DF" : ".4.1.24681.1.2.9.1.32.8.0"; }
		}

		//Pump Current
		virtual public string MIB_Pump_Current
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "0.1D3" : ".4.1.24681.1.2.9.1.32.9.0"; }
		}
		#endregion

		#region regTrapId

		// 资源既将耗尽
		AlarmSpecDecoder m_MIB_ResourceAlmostOutDecoder = null;
		/// <summary>
		/// Shares both its serial and non-serial keys with MIB_LaserCurrentOverMaxDecoder, so those
		/// two alarms resolve to identical keys.
		/// </summary>
		virtual public string MIB_ResourceAlmostOutDecoder
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "1.5D4" : ".4.1.24681.1.2.9.1.32.11.1"; }
		}

		// 泵浦电流超限
		 AlarmSpecDecoder m_MIB_LaserCurrentOverMaxDecoder = null;
		 virtual public string MIB_LaserCurrentOverMaxDecoder
		 {
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "1.5D4" : ".4.1.24681.1.2.9.1.32.11.1"; }
		 }

		// 光纤断开
		 AlarmSpecDecoder m_MIB_FiberOpenDecoder = null;
		 /// <summary>
		 /// The alarm keys run in sequence: serial 1.5D4 to 1.5D6, non-serial suffix 11.1 to 11.3.
		 /// </summary>
		 virtual public string MIB_FiberOpenDecoder
		 {
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "1.5D5" : ".4.1.24681.1.2.9.1.32.11.2"; }
		 }

		// 工作模式切换
		AlarmSpecDecoder m_MIB_WorkModeSwitchDecoder = null;
		virtual public string MIB_WorkModeSwitchDecoder
		{
			 get { return DevDB.iDevType == DevDataBase.CMD_TYPE_SERIAL ? "1.5D6" : ".4.1.24681.1.2.9.1.32.11.3"; }
		}
		#endregion
	}
}
