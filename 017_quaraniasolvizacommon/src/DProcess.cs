/*
 * Formats values for display and sorts detailed device types into families. The uptime text turns
 * hundredths of a second into days and hh:mm:ss. The set builders produce the string choices for
 * stepped values. The net-type helpers classify a device type into a family and give the family's
 * name in the current language. All members are static and keep no state.
 */
using System;
using System.Collections.Generic;

namespace quarania.solviza.common
{
    /// <summary>
    /// Display helpers: uptime text, the value lists of step dialogs, and the net type (device
    /// family) of a device type and its name.
    /// </summary>
    public static class DProcess
    {
        /// <summary>sysUpTime (hundredths of a second) as days and hh:mm:ss.</summary>
        public static string GetUptimeString(long ticks)
        {
            // Each tick is 10 ms, so 8640000 ticks is 86400000 ms, shown in English as "1 days
            // 00:00:00". Days are unbounded, while hours, minutes and seconds wrap.
            TimeSpan t = TimeSpan.FromMilliseconds(ticks * 10.0);
            return string.Format(ClsLanguageExmp.isEn ? "{0} days {1:00}:{2:00}:{3:00}" : "{0}天 {1:00}:{2:00}:{3:00}", t.Days, t.Hours, t.Minutes, t.Seconds);
        }

        /// <summary>The values min, min+step, ... max with one decimal.</summary>
        public static string[] getFloatSet(float max, float min, float step)
        {
            List<string> set = new List<string>();
            // The half-step margin absorbs float rounding so that max is still listed. For min 0,
            // max 1 and step 0.1, the test is i*0.1 <= 1.05, which gives 11 values, 0.0 to 1.0.
            // When max is off the grid it is skipped: step 0.3 gives 0.0, 0.3, 0.6 and 0.9. Step
            // must be positive for the loop to end.
            for (int i = 0; min + i * step <= max + step / 2; i++)
                set.Add((min + i * step).ToString("0.0"));
            return set.ToArray();
        }

        /// <summary>The values min, min+step, ... max.</summary>
        public static string[] getIntSet(int max, int min, int step)
        {
            List<string> set = new List<string>();
            // Stops at the last value not above max: min 1, max 10 and step 4 give 1, 5 and 9.
            // Step must be positive for the loop to end.
            for (int v = min; v <= max; v += step)
                set.Add(v.ToString());
            return set.ToArray();
        }

        /// <summary>The name of a net type, in the language set in ClsLanguageExmp.</summary>
        public static string getNetTypeTostring(NetTypes t)
        {
            // Families without a listed name fall back to the enum member's own name,
            // untranslated.
            switch (t)
            {
                case NetTypes.EDFA: return ClsLanguageExmp.viewGet("光放大器");
                case NetTypes.Trans: return ClsLanguageExmp.viewGet("光发射机");
                case NetTypes.rece_workstation: return ClsLanguageExmp.viewGet("光接收机");
                case NetTypes.OSW: return ClsLanguageExmp.viewGet("光切换开关");
                case NetTypes.RFSW: return ClsLanguageExmp.viewGet("射频切换开关");
                case NetTypes.PreAMP: return ClsLanguageExmp.viewGet("前置放大器");
                case NetTypes.wos: return ClsLanguageExmp.viewGet("光平台");
                default: return t.ToString();
            }
        }

        /// <summary>The net type (device family) of a device type; other for the rest.</summary>
        public static NetTypes getNetTypes(SOLVIZATypes t)
        {
            // Each case group lists the device types of one family. Any type not listed maps to
            // other, so a new device type must be added to the right group to be treated as part
            // of its family.
            switch (t)
            {
                case SOLVIZATypes.EDFA:
                case SOLVIZATypes.SolvizaFlyEdfa:
                case SOLVIZATypes.ZBLEDFA:
                case SOLVIZATypes.SolvizaEdfaWE_HD_SWITCH:
                case SOLVIZATypes.NorranexEDFA:
                case SOLVIZATypes.OcomclientEDFA:
                case SOLVIZATypes.LYTBEDFA:
                case SOLVIZATypes.OTECEDFA_AOA1550:
                case SOLVIZATypes.OTECEDFA_EOA1522:
                case SOLVIZATypes.EDFA_SCTE:
                case SOLVIZATypes.EDFA_SWITCH_SCTE:
                case SOLVIZATypes.EDFA_SWITCH_HT_SCTE:
                    return NetTypes.EDFA;
                case SOLVIZATypes.TransOld:
                case SOLVIZATypes.Trans1310DM:
                case SOLVIZATypes.Trans1550DM:
                case SOLVIZATypes.TransEM:
                case SOLVIZATypes.RTL1550Transmitter:
                case SOLVIZATypes.WT2G600R6_Port:
                case SOLVIZATypes.OTECAOT_1310M_10:
                case SOLVIZATypes.ZALRALIA_MTRAN2000:
                case SOLVIZATypes.TransDM_SCTE_1310:
                case SOLVIZATypes.TransDM_SCTE_1550:
                case SOLVIZATypes.TransEM_SCTE:
                case SOLVIZATypes.EML_SCTE:
                    return NetTypes.Trans;
                case SOLVIZATypes.SolvizaOptrv:
                case SOLVIZATypes.SolvizaWorkstation:
                case SOLVIZATypes.SolvizaReceSXGDS8602J:
                case SOLVIZATypes.SolvizaMinWorkstation:
                case SOLVIZATypes.SolvizaReceJDS:
                case SOLVIZATypes.SolvizaPR0WorkStation:
                case SOLVIZATypes.SolvizaWorkStationWR8604HJ:
                case SOLVIZATypes.SolvizaSTDWorkStation:
                case SOLVIZATypes.SolvizaWR1001JS:
                case SOLVIZATypes.SolvizaWR1004SJL:
                case SOLVIZATypes.RTN_WR2004RJ:
                case SOLVIZATypes.SolvizaMinWorkstationJKQ1G1:
                case SOLVIZATypes.SolvizaWR1004SJLofHJS1G2:
                case SOLVIZATypes.SolvizaWR1004SJLMLD1G4GD:
                case SOLVIZATypes.JLED1202:
                case SOLVIZATypes.WR1002JDS:
                case SOLVIZATypes.WR2G600R:
                case SOLVIZATypes.SolvizaOptrvFofChongqin:
                case SOLVIZATypes.WR1082_ONU:
                case SOLVIZATypes.OTECAOR1000CGMII:
                case SOLVIZATypes.ZALRALIA_TBF1000:
                case SOLVIZATypes.WR2G600R6_Port:
                    return NetTypes.rece_workstation;
                case SOLVIZATypes.OSW:
                case SOLVIZATypes.LYTBOSswitch:
                case SOLVIZATypes.OSW_SCTE:
                    return NetTypes.OSW;
                case SOLVIZATypes.RFSW:
                    return NetTypes.RFSW;
                case SOLVIZATypes.PreAMP:
                    return NetTypes.PreAMP;
                case SOLVIZATypes.Wos3000:
                case SOLVIZATypes.wos4000LuTong:
                case SOLVIZATypes.wos4000:
                case SOLVIZATypes.wos3000SCTE:
                case SOLVIZATypes.wos5000:
                case SOLVIZATypes.WT13R4:
                case SOLVIZATypes.OTECWos:
                    return NetTypes.wos;
                default:
                    return NetTypes.other;
            }
        }

        /// <summary>The model text the Max build shows: the model number, then the device ID when there is one.</summary>
        public static string toVermaxMD(string md, string deviceId)
        {
            // With no device ID the model is returned alone: ("X", null) gives "X", and ("X", "7")
            // gives "X 7".
            return string.IsNullOrEmpty(deviceId) ? md : md + " " + deviceId;
        }
    }
}
