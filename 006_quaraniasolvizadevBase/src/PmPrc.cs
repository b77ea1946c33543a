/*
 * Declares trap-driven parameter handling: sending SET bindings to a device address, building
 * alarm bindings, and triggering alarm parameters.
 */
using quarania.solviza.common;
using pduItfc;
using adventnet.snmp.snmp2;

namespace quarania.solviza.devBase
{
    // 根据trap修改设备值的接口
    public interface PmPrc
    {
        bool setParam(SnmpVarBind[] vblist, System.Net.IPAddress ip, string rwcommu);

        SnmpVarBind[] offerAlarmParam(VariableSnmpVar currentVtagInfo, string thisDevAddress);

        //触发告警参数(总入口)
        bool setAlarmParam(CVarAlarmInfo sendVar, string addr);
    }
}
