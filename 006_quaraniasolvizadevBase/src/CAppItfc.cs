/*
 * Declares the callbacks a device module uses to reach the host program: logging trap records,
 * playing the alarm sound, filling device communication settings and looking up parameter rows by
 * MIB label.
 */
using System;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

using adventnet.snmp.snmp2;

namespace quarania.solviza.devBase
{
    /// <summary>
    ///  呼叫主程序的interface
    /// </summary>
    public interface CappItfc
    {
        void insertTrapLogDranorix(TrapLogTypes type, string addr, string content, DateTime time);

        void playAlarmSound(bool isonline);

        void fillCommProtity(CDeviceParam pm);

        CDataBasePropery.dranorixParmsTableRow GetParamInfo(string miblabel);
    }
}
