using System.Resources;

namespace quarania.solviza.common
{
    /// <summary>
    /// Members without a value count on from the previous one: EDFA_SWITCH_HT_SCTE is 102, wos4000
    /// is 107, wos5000 is 109, OTECWos is 112.
    /// </summary>
    public enum SOLVIZATypes
    {
        Unknown = 1,
        EDFA = 2,
        SolvizaFlyEdfa = 3,
        TransOld = 4,
        Trans1310DM = 5,
        Trans1550DM = 6,
        TransEM = 7,
        OSW = 8,
        RFSW = 9,
        PreAMP = 10,
        SolvizaOptrv = 11,
        SolvizaWorkstation = 12,
        SolvizaReceSXGDS8602J = 13,
        SolvizaMinWorkstation = 14,
        SolvizaReceJDS = 15,
        SolvizaPR0WorkStation = 16,
        SolvizaWorkStationWR8604HJ = 17,
        SolvizaSTDWorkStation = 18,
        SolvizaWR1001JS = 19,
        SolvizaWR1004SJL = 20,
        RTN_WR2004RJ = 21,
        SolvizaMinWorkstationJKQ1G1 = 22,
        SolvizaWR1004SJLofHJS1G2 = 23,
        SolvizaWR1004SJLMLD1G4GD = 24,
        JLED1202 = 25,
        WR1002JDS = 26,
        Wos3000 = 27,
        SignalGenarator = 28,
        WR2G600R = 29,
        ZBLEDFA = 30,
        SolvizaOptrvFofChongqin = 31,
        WR1082_ONU = 32,
        SolvizaEdfaWE_HD_SWITCH = 33,
        RTL1550Transmitter = 34,
        wos4000LuTong = 35,
        OTECEDFA_AOA1550 = 36,
        OTECEDFA_EOA1522 = 37,
        OTECAOT_1310M_10 = 38,
        OTECAOR1000CGMII = 39,
        OcomclientEDFA = 40,
        ZALRALIA_TBF1000 = 41,
        LYTBEDFA = 42,
        LYTBOSswitch = 43,
        ZALRALIA_MTRAN2000 = 44,
        WR2G600R6_Port = 45,
        WT2G600R6_Port = 46,
        /// <summary>
        /// Explicit 100 leaves room after 46; adding a member before WT13R4 past 110 would collide
        /// with its fixed 111.
        /// </summary>
        EDFA_SCTE = 100,
        EDFA_SWITCH_SCTE = 101,
        EDFA_SWITCH_HT_SCTE,
        TransDM_SCTE_1310,
        TransDM_SCTE_1550,
        TransEM_SCTE,
        EML_SCTE,
        OSW_SCTE,
        wos4000,
        wos3000SCTE,
        wos5000,
        WT13R4 = 111,
        OTECWos,

        /// <summary>
        /// Values from 200 are topology elements, not managed devices.
        /// </summary>
        Home = 200,
        Line = 201,
        Fiber3 = 202,
        Source_A = 203,
        Source_B = 204,
        Branch = 205,
        OSBranch = 206,
        Ssbc = 207,
        Multiplexer = 208,
    }

    /// <summary>
    /// Implicit ordinals from 0; other is 0.
    /// </summary>
    public enum NetTypes
    {
        other,
        EDFA,
        Trans,
        rece_workstation,
        OSW,
        RFSW,
        PreAMP,
        wos,
        slotMoudle
    }
}
