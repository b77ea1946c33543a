/*
 * Trap log categories numbered from 1: ColdStart is 1 and Normal is 11, so 0 matches no member.
 */
using System.Resources;
namespace quarania.solviza.common
{
    public enum TrapLogTypes
    {
        ColdStart = 1,
        WarmStart,
        Offline,
        Hi,
        Lo,
        HiHi,
        LoLo,
        Discrete_Major,
        GenericInfor,
        TestOnline,
        Normal,
    }
}
