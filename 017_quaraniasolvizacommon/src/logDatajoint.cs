/*
 * Declares a contract that returns a DsModel, and the wosTypePrevail enum of wos module kinds.
 */
using System.Xml.Serialization;
using static quarania.solviza.common.CDataBasePropery;
using System.Security.Cryptography;

namespace quarania.solviza.common
{
    public interface logDatajoint
    {
        DsModel logDt();

    }
        public enum wosTypePrevail//wos机型枚举
    {
        RTN_RECEIVER,
        RTN_RECEIVER_NEW,
        RTN_RECEIVER_SEVEN,
        RECEIVER_DUWAYS,
        RECEIVER,
        EDFA,
        OPTICAL_TRANS,
        OPTICAL_TRANS_PRO,
        OPTICAL_TRANS_TWO,
        AMP,
        RFS,
        RFSNew,
        OPS,
        POWER_SUPPLY,
        BACKPLANE,
        /// <summary>
        /// UNKNOWN is 15, not the last value; the five MTRAN_Optical_Platform members after it take
        /// 16 to 20.
        /// </summary>
        UNKNOWN,
        MTRAN_Optical_Platform_NetManagerMoudle,//自研光平台网管模块
        MTRAN_Optical_Platform_MOA,//自研光平台EDFA模块
        MTRAN_Optical_Platform_MOT,//自研光平台发射机模块
        MTRAN_Optical_Platform_PowerSupply,//自研光平台电源模块
        MTRAN_Optical_Platform_Fan//自研光平台风扇模块
    }
}
