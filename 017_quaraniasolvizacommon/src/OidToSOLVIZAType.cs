/*
 * Classifies network devices into SOLVIZATypes values from SNMP identification data, and turns
 * those types and WOS chassis slot kinds into display names. GetSOLVIZATypeByOid works on plain
 * strings. getSCTEType and getType read the same kind of data from a SnmpPDU's bindings; for long
 * responses getType hands off to GetSOLVIZATypeByOid and GetSOLVIZATypeZALRALIA and then lets a
 * non-Unknown override replace the base result. getWosType and getAscentWosType sort chassis
 * entries into wosTypePrevail values, and getOtecSlotDescription and getPrevailDescription turn
 * those into slot labels. Several results also read the static CommonHardCoding.logoVersion and
 * ClsLanguageExmp.isEn, so the same input can give different names depending on branding and
 * language.
 */
using System;
using System.Data.SqlClient;
    using System.Data.OleDb;
using adventnet.snmp.snmp2;


namespace quarania.solviza.common
{
   /// <summary>
   /// Has no fields of its own. Every method is a lookup over its arguments, plus reads of the
   /// branding and language settings and calls into the ClsLanguageExmp translation helpers.
   /// </summary>
   public static class OidToSOLVIZAType
    {

        /// <summary>
        /// Builds the display name for a device type. Generic categories go through
        /// ClsLanguageExmp.viewGet with a translation key, specific models return fixed model
        /// strings, and a few cases first check the build branding in CommonHardCoding.logoVersion.
        /// Any type without a case here, including Unknown, falls to the default unknown-device
        /// key.
        /// </summary>
        public static string GetSOLVIZATypeString(SOLVIZATypes type)
        {
            switch (type)
            {
                case SOLVIZATypes.EDFA:
                    // Only the plain EDFA type gets the velvetec model string, in every language.
                    // Every other branding gets the translated generic amplifier name.
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.velvetec)
                    {
                        return "BD-EDFA-5132";
                    }
                    return ClsLanguageExmp.viewGet("光放大器");

                // These amplifier variants share the translated name of plain EDFA but never get
                // the velvetec model string, because that check sits only in the EDFA case.
                case SOLVIZATypes.SolvizaFlyEdfa:
                case SOLVIZATypes.ZBLEDFA:
                case SOLVIZATypes.EDFA_SCTE:
                case SOLVIZATypes.EDFA_SWITCH_SCTE:
                case SOLVIZATypes.EDFA_SWITCH_HT_SCTE:
                    return ClsLanguageExmp.viewGet("光放大器");
                case SOLVIZATypes.SolvizaEdfaWE_HD_SWITCH:
                    return ClsLanguageExmp.viewGet("光放大器带切换");
                case SOLVIZATypes.TransOld:
                case SOLVIZATypes.Trans1310DM:
                case SOLVIZATypes.Trans1550DM:
                case SOLVIZATypes.TransEM:
                case SOLVIZATypes.TransDM_SCTE_1310:
                case SOLVIZATypes.TransDM_SCTE_1550:
                case SOLVIZATypes.TransEM_SCTE:
                    return ClsLanguageExmp.viewGet("光发射机");
                case SOLVIZATypes.SolvizaOptrv:
                case SOLVIZATypes.SolvizaReceSXGDS8602J:
                case SOLVIZATypes.SolvizaMinWorkstation:
                case SOLVIZATypes.SolvizaMinWorkstationJKQ1G1:
                case SOLVIZATypes.JLED1202:
                case SOLVIZATypes.WR1002JDS:
                case SOLVIZATypes.SolvizaOptrvFofChongqin:          //of重庆
                    return ClsLanguageExmp.viewGet("光接收机");
                case SOLVIZATypes.SolvizaReceJDS:
                case SOLVIZATypes.SolvizaWR1001JS:
                    return ClsLanguageExmp.viewGet("光收带切换");
                case SOLVIZATypes.OSW:
                case SOLVIZATypes.OSW_SCTE:
                    return ClsLanguageExmp.viewGet("光切换开关");
                case SOLVIZATypes.PreAMP:
                    return ClsLanguageExmp.viewGet("前置放大器");
                case SOLVIZATypes.RFSW:
                    return ClsLanguageExmp.viewGet("射频切换开关");
                case SOLVIZATypes.SolvizaWorkstation:
                case SOLVIZATypes.SolvizaPR0WorkStation:
                    return ClsLanguageExmp.viewGet("光工作站");
                case SOLVIZATypes.SolvizaWR1004SJL:
                case SOLVIZATypes.SolvizaWR1004SJLofHJS1G2:
                case SOLVIZATypes.SolvizaWR1004SJLMLD1G4GD:
                    return ClsLanguageExmp.viewGet("光工作站带切换");
                case SOLVIZATypes.SolvizaWorkStationWR8604HJ:
                    // Like the signal source, satellite receiver and ONU cases below, this one
                    // skips viewGet and picks between two literal strings on ClsLanguageExmp.isEn.
                    // Changing its wording therefore means editing the code, not the translation
                    // table.
                    if (!ClsLanguageExmp.isEn)
                    {
                        return "光AGC工作站";
                    }
                    return "WorkStaton With Switch";
                case SOLVIZATypes.SignalGenarator:
                    if (!ClsLanguageExmp.isEn)
                    {
                        return "信号源";
                    }
                    return "Signal source";
                // Returned unchanged in every language and branding.
                case SOLVIZATypes.RTL1550Transmitter:
                    return "RTL1550Transmitter";
                case SOLVIZATypes.RTN_WR2004RJ:
                    // One branding gets a fixed model string. All others get the translated
                    // reverse-receiver name.
                    if(CommonHardCoding.logoVersion==EnumLogoVersion.Single_guangdongshantou)
                    {
                        return "UV-ROR-4II";
                    }
                    return ClsLanguageExmp.viewGet("反向光接收机");

                case SOLVIZATypes.wos4000:
                    // The branding checks run in order and the first match returns. Since
                    // logoVersion holds a single value, at most one can match. Unlisted brandings
                    // get the English literal "Optical platform", which is not translated.
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.otec)
                    {
                        return "AOB01-16";
                    }
                    if(CommonHardCoding.logoVersion==EnumLogoVersion.dradelia)
                    {
                        return "HT-OFA";
                    }
                    if(CommonHardCoding.logoVersion==EnumLogoVersion.SOLRODEX)
                    {
                        return "OCP-416";
                    }
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.raldalin)
                    {
                        return "CH1000";
                    }
                    return "Optical platform";
                // Wos3000 checks a different set of brandings from wos4000. Under SOLRODEX it
                // returns the same model string as wos3000SCTE below.
                case SOLVIZATypes.Wos3000:
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.otec)
                    {
                        return "AOB01";
                    }
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.TalraDor)
                    {
                        return "UVOTP-1200";
                    }
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.SOLRODEX)
                    {
                        return "OCP-310";
                    }
                    return "Optical platform";
                // Only SOLRODEX changes this name. Every other branding gets the same untranslated
                // fallback as Wos3000.
                case SOLVIZATypes.wos3000SCTE:
                    if (CommonHardCoding.logoVersion == EnumLogoVersion.SOLRODEX)
                    {
                        return "OCP-310";
                    }
                    return "Optical platform";
                case SOLVIZATypes.wos5000:
                    return "WOS-5000";
                case SOLVIZATypes.WT13R4:
                    return "WT13R4";
                case SOLVIZATypes.WR1082_ONU:
                    if (!ClsLanguageExmp.isEn)
                    {
                        return "光机ONU一体机";
                    }
                    return "Optical Receiver && ONU";
                // This and the LYTB, MTRAN and OTEC cases below return fixed model names that
                // ignore both branding and language.
                case SOLVIZATypes.ZALRALIA_TBF1000:
                    return "TBF1000";
                case SOLVIZATypes.LYTBEDFA:
                    return "EDFA";
                case SOLVIZATypes.LYTBOSswitch:
                    return ClsLanguageExmp.viewGet("光切换开关");
                case SOLVIZATypes.ZALRALIA_MTRAN2000:
                    return "MTRAN 2000";
                case SOLVIZATypes.WR2G600R:
                    if (!ClsLanguageExmp.isEn)
                    {
                        return "卫星光接收机";
                    }
                    return "Satellite Optical Receiver";
                case SOLVIZATypes.WR2G600R6_Port:
                    return "F-LB61-RX";
                case SOLVIZATypes.WT2G600R6_Port:
                    return "F-LB61-TX";

                case SOLVIZATypes.OTECWos:
                    return "AOB01-12";
                case SOLVIZATypes.OTECAOT_1310M_10:
                    return "AOT-1310M-10";
                case SOLVIZATypes.OTECEDFA_AOA1550:
                    return "AOA-1550-22";
                case SOLVIZATypes.OTECEDFA_EOA1522:
                    return "EOA-1522";
                case SOLVIZATypes.OTECAOR1000CGMII:
                    return "AOR1000CGMII";
                // Reached by Unknown and by any type without a case above. It returns the
                // translated unknown-device name.
                default:
                    return ClsLanguageExmp.viewGet("未知设备");
            }
        }

        //根据OID类型转化设备类型
        public static SOLVIZATypes GetSOLVIZATypeByOid(string sysobject, string commonDeviceOID, string commonNEModelNumber, string pDeviceID)
        {
            // The checks run in a fixed order: two sysobject values first, then the
            // commonDeviceOID branches, then more sysobject values. A device OID match therefore
            // wins over most sysobject matches. For example, sysobject ".1.3.6.1.4.1.17409.1.9"
            // with commonDeviceOID ".1.3.6.1.4.1.17409.1.11" gives EDFA, not SolvizaOptrv. Every
            // comparison is exact and case-sensitive, so an OID without its leading dot matches
            // nothing.
            if (sysobject == ".1.3.6.1.4.1.5591.1")//WOS-4000 系列
            {
                return SOLVIZATypes.wos4000;
            }
            else if (sysobject == ".1.3.6.1.4.1.5591.1.11")
            {
                // This sysobject returns Unknown before any device OID is looked at, so this
                // method never classifies it, whatever the other arguments are.
                return SOLVIZATypes.Unknown;
            }
            else if(commonDeviceOID == ".1.3.6.1.4.1.17409.1.11")//光放大器
            {
                // A MINOTO model check comes before the device ID checks. A MINOTO model is therefore
                // ZBLEDFA whatever its device ID.
                if (commonNEModelNumber.Contains("MINOTO"))
                {
                    // commonNEModelNumber must not be null once the device OID matches this
                    // branch, because Contains is called on it before any other test. The match is
                    // case-sensitive.
                    return SOLVIZATypes.ZBLEDFA;
                }
                else if (pDeviceID == "WE-HD-SWITCH")
                {
                    return SOLVIZATypes.SolvizaEdfaWE_HD_SWITCH;
                }
                else if(pDeviceID=="NorranexsEDFA")
                    {
                    return SOLVIZATypes.NorranexEDFA;
                    }
                else
                {
                    return SOLVIZATypes.EDFA;
                }
                    
            }
            else if(commonDeviceOID == ".1.3.6.1.4.1.17409.1.6")//光发射机
            {
                // Any device ID other than the exact "WT-1550-DM", including an empty one, gives
                // Trans1310DM.
                if (pDeviceID == "WT-1550-DM")
                {
                    return SOLVIZATypes.Trans1550DM;
                }
                else
                {
                    return SOLVIZATypes.Trans1310DM;
                }
            }
            else if (commonDeviceOID == ".1.3.6.1.4.1.17409.1.7"  )//旧版光发射机
            {
                // Only the exact "TRANS-1550" gives TransEM. Every other ID falls back to
                // TransOld.
                if (pDeviceID == "TRANS-1550")
                {
                    return SOLVIZATypes.TransEM;
                }
                else
                {
                    return SOLVIZATypes.TransOld;
                }
            }
            else if (commonDeviceOID == ".1.3.6.1.4.1.17409.1.8")//反向光接收机
            {
                return SOLVIZATypes.RTN_WR2004RJ;
            }
            else if (commonDeviceOID == ".1.3.6.1.4.1.17409.1.9")//光接收机
            {
                // The model number is tested before the device ID. A model of "SXGDS8602J"
                // therefore wins even if the device ID is "WR2G600R". An unlisted ID gives the
                // plain receiver type.
                if (commonNEModelNumber == "SXGDS8602J")
                {
                    return SOLVIZATypes.SolvizaReceSXGDS8602J;
                }
                else if (pDeviceID == "WR2G600R")
                {
                    return SOLVIZATypes.WR2G600R;
                }
                else if (pDeviceID == "RJ-1G-2-III-CQ")
                {
                    return SOLVIZATypes.SolvizaOptrvFofChongqin;
                }
                else if (pDeviceID == "Spectrum Recv")
                {
                    return SOLVIZATypes.WR1002JDS;
                }
                else
                {
                    return SOLVIZATypes.SolvizaOptrv;        
                }
            }
            else if (commonDeviceOID == ".1.3.6.1.4.1.17409.1.10")//工作站
            {
                // The device ID here must match these exact strings, and the ScanID value includes
                // its trailing spaces. In this branch the model number picks the type. A model
                // that is not listed, and is not matched by HC-860, falls back to
                // SolvizaMinWorkstation.
                if (pDeviceID == "ScanID                         "||pDeviceID=="WL00OR220000")
                {
                    if (commonNEModelNumber == "WR8602JL" || commonNEModelNumber == "WR8604JL" || commonNEModelNumber == "WR8602RJ"
                        || commonNEModelNumber == "WR8602RJL" || commonNEModelNumber == "WR8604RJL" || commonNEModelNumber == "WR8604DJ"
                        || commonNEModelNumber == "WR8602JL-CM" || commonNEModelNumber == "WR8600"
                        || commonNEModelNumber == "WR8604DJ-1G" || commonNEModelNumber == "WR8602ML" || commonNEModelNumber == "WR8602JLE" || commonNEModelNumber == "WR8602ME" || commonNEModelNumber == "WR1004DJ" || commonNEModelNumber == "WR1002RJ" || commonNEModelNumber == "FMAU1121" || commonNEModelNumber == "WR8602MF-B" || commonNEModelNumber == "WR8602M-B" || commonNEModelNumber == "SCN-870-2" || commonNEModelNumber == "SCN-1000-2" || commonNEModelNumber == "OPS2600" || commonNEModelNumber == "WR8602MFH-B"
)
                    {
                        return SOLVIZATypes.SolvizaMinWorkstation;
                    }
                    else if (commonNEModelNumber == "WR8602JDS")
                    {
                        return SOLVIZATypes.SolvizaReceJDS;
                    }
                    else if (commonNEModelNumber == "WR8604HA" || commonNEModelNumber == "WR8604G-S"
                        || commonNEModelNumber == "WR8602G-S" || commonNEModelNumber == "WR8604HC" || commonNEModelNumber == "HC-860")
                    {
                        // A model listed here, such as "WR8604HC", gives SolvizaPR0WorkStation.
                        // That type shares its translated workstation name with SolvizaWorkstation
                        // in GetSOLVIZATypeString.
                        return SOLVIZATypes.SolvizaPR0WorkStation;
                    }
                    else if (commonNEModelNumber == "WR8604HJ" || commonNEModelNumber == "SCN-1000-4" || commonNEModelNumber == "SCN-870-4"  || commonNEModelNumber == "WR8604HJ-1G" || commonNEModelNumber == "OPS2500" || commonNEModelNumber == "WR8604HJ-1G-2P" || commonNEModelNumber == "OPS2500-D2R" || commonNEModelNumber == "WR8604")
                    {
                        return SOLVIZATypes.SolvizaWorkStationWR8604HJ;
                    }
                    else
                    {
                        return SOLVIZATypes.SolvizaMinWorkstation;
                    }
                }
                else 
                {
                    // The device ID picks the type when it is not a ScanID/WL00OR220000 form. An
                    // unlisted ID becomes SolvizaWorkstation, not SolvizaMinWorkstation.
                    if (pDeviceID == "JLE-86-2"|| pDeviceID == "CEAM-1G-2"
                        || pDeviceID == "JL-86-2" || pDeviceID == "J-1G-2S" || pDeviceID == "J-1G-2"
                        || pDeviceID == "JL-1G-2S" || pDeviceID == "JL-1G-2" || pDeviceID == "JL-1G-4" || pDeviceID == "J-B-1G-2"
                        || pDeviceID == "DJ-1G-4" || pDeviceID == "DJ-1G-4-R" || pDeviceID == "DJ-86-4"
                        || pDeviceID == "JL-86-4" || pDeviceID == "RJL-86-4" || pDeviceID == "RJL-86-2"
                        || pDeviceID == "RJ-86-2" || pDeviceID == "RJ-1G-2" || pDeviceID == "ML-86-2"
                        || pDeviceID == "JE-1G-2" || pDeviceID == "JLE-1G-2"|| pDeviceID == "ID-FMAU"
                        || pDeviceID == "DM-86-2" || pDeviceID == "ME-86-2" || pDeviceID == "JL-CM-2" || pDeviceID == "M-B-86-2" || pDeviceID == "RJ-1G-2-II"
                        || pDeviceID == "RJ-1G-2-III" || pDeviceID=="ID-FMAU-2"
                        )//WR8602JL  WR8602RJL WR8602RJL WR8602JLE WR8602ME WR8604DJ-1G SCN-1000-2 SCN-870-2
                    {
                        return SOLVIZATypes.SolvizaMinWorkstation;
                    }
                    else if (pDeviceID == "JDS-86-2")
                    {
                        return SOLVIZATypes.SolvizaReceJDS;
                    }
                    else if (pDeviceID == "HJ-1G" || pDeviceID == "HJ-860") //WR8604HJ-1G WR8604HJ-1G-2P SCN-1000-4
                    {
                        // Both IDs map to the same type that the model-number branch gives for
                        // "WR8604HJ" and its variants, so either route reaches the same name.
                        return SOLVIZATypes.SolvizaWorkStationWR8604HJ;
                    }
                    else if (pDeviceID == "JS-1G-2" || pDeviceID == "JS-1G-2S" || pDeviceID == "JSE-1G-2" || pDeviceID == "JDS-1G-2-II")
                    {
                        // All four IDs share one type, which GetSOLVIZATypeString names as a
                        // receiver with switching.
                        return SOLVIZATypes.SolvizaWR1001JS;
                    }
                    else if (pDeviceID == "SJL-1G-4")
                    {
                        return SOLVIZATypes.SolvizaWR1004SJL;

                    }
                    else if (pDeviceID == "HJS-1G-4")
                    {
                        return SOLVIZATypes.SolvizaWR1004SJLofHJS1G2;
                    }
                    else if (pDeviceID == "JK-1G-1")
                    {
                        return SOLVIZATypes.SolvizaMinWorkstationJKQ1G1;
                    }
                    else if (pDeviceID == "MLD-1G-4-GD")
                    {
                        return SOLVIZATypes.SolvizaWR1004SJLMLD1G4GD;
                    }
                    else if (pDeviceID == "ID-1082M-ONU")
                    {
                        return SOLVIZATypes.WR1082_ONU;
                    }
                    else if ( pDeviceID == "JLED-1202")
                    {
                        return SOLVIZATypes.JLED1202;
                    }
                    else
                    {
                        // Any workstation-OID device whose ID is not listed above, including an
                        // empty ID, ends here.
                        return SOLVIZATypes.SolvizaWorkstation;
                    }
                }
            }
            else if (commonDeviceOID == ".1.3.6.1.4.1.17409.1.12")//前置放大器
            {
                // Last of the commonDeviceOID branches. From here on only sysobject is tested.
                return SOLVIZATypes.PreAMP;
            }
            else if (sysobject == ".1.3.6.1.4.1.2000.1.3000")//WOS-3000 系列
            {
                // The remaining sysobject checks are reached only when commonDeviceOID matched
                // none of the branches above. For example, an empty commonDeviceOID with sysobject
                // ".1.3.6.1.4.1.17409.1.6" and device ID "WT-1550-DM" still gives Trans1550DM.
                return SOLVIZATypes.Wos3000;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.9")
            {
                // This route and the two after it give only the plain receiver, workstation and
                // EDFA types, without the model and ID refinements of the device OID branches.
                return SOLVIZATypes.SolvizaOptrv;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.10")
            {
                return SOLVIZATypes.SolvizaWorkstation;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.11")
            {
                return SOLVIZATypes.EDFA;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.6")
            {
                // Repeats the transmitter split from the device OID branch, so both routes agree
                // on the same device ID.
                if (pDeviceID == "WT-1550-DM")
                {
                    return SOLVIZATypes.Trans1550DM;
                }
                else
                {
                    return SOLVIZATypes.Trans1310DM;
                }
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.7")
            {
                if (pDeviceID == "TRANS-1550")
                {
                    return SOLVIZATypes.TransEM;
                }
                else
                {
                    return SOLVIZATypes.TransOld;
                }
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.8686")
            {
                return SOLVIZATypes.OSW;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.66")
            {
                return SOLVIZATypes.RFSW;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.67")
            {
                return SOLVIZATypes.SignalGenarator;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.15")
            {
                return SOLVIZATypes.WT2G600R6_Port;
            }
            else if (sysobject == ".1.3.6.1.4.1.17409.1.16")
            {
                return SOLVIZATypes.WR2G600R6_Port; ;
            }

            else
            {
                // Unknown is the result when neither sysobject nor commonDeviceOID matches any
                // listed value.
                return SOLVIZATypes.Unknown;
            }
        }


        /// <summary>
        /// Classifies SCTE-style responses from the string form of binding 0, then reads binding 3
        /// (and binding 2 in one branch) as descriptive text. The binding count is never checked,
        /// so a caller must supply at least four bindings for any branch that reads binding 3. When
        /// no branch matches, Unknown is the result.
        /// </summary>
        public static SOLVIZATypes getSCTEType(SnmpPDU pdu)     //这个函数主要是因为AgenProxy_HFC组装任务使用了一个通听方法 
        {                         //所以只能通过OID前5项打包指令集最保险的方式    
            SOLVIZATypes result = SOLVIZATypes.Unknown;
            string oid = pdu.GetVariable(0).ToString();
            if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.3"))
            {
                // The nested substring tests are case-sensitive. "EDFA-SWITCH-HT" gives
                // EDFA_SWITCH_HT_SCTE, "EDFA-SWITCH" gives EDFA_SWITCH_SCTE, and "EDFA" alone
                // gives EDFA_SCTE. Text without "EDFA" leaves the result Unknown.
                if (pdu.GetVariable(3).ToString().Contains("EDFA"))
                {
                    if (pdu.GetVariable(3).ToString().Contains("SWITCH"))
                    {
                        if (pdu.GetVariable(3).ToString().Contains("HT"))               //HT即关机切备OID（HH4000在用）
                        {
                            result = SOLVIZATypes.EDFA_SWITCH_HT_SCTE;
                        }
                        else
                        {
                            result = SOLVIZATypes.EDFA_SWITCH_SCTE;
                        }
                    }
                    else
                    {
                        result = SOLVIZATypes.EDFA_SCTE;
                    }
                }

            }
            else if (pdu.GetVariable(0).ToString().Contains("1.3.6.1.4.1.5591.1.11.1.5"))  //WOS系列SCTE版本不识别问题和别人不一样所以特殊处理一下
            {
                // This test and the next use Contains, not Equals, so longer OIDs that hold these
                // strings also match. For example, ".1.3.6.1.4.1.5591.1.11.1.50" is taken as
                // EDFA_SCTE.
                result = SOLVIZATypes.EDFA_SCTE;
            }
            else if (pdu.GetVariable(0).ToString().Contains("1.3.6.1.4.1.5591.1.11.1.12"))
            {
                result = SOLVIZATypes.TransEM_SCTE;
            }
            else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.1110"))
            {
                result = SOLVIZATypes.TransDM_SCTE_1550;
            }
            else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.4"))
            {
                result = SOLVIZATypes.OSW_SCTE;
            }
            else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.1"))     
            {
                // The text is lower-cased, so the tests ignore case. "transmitter" must be tested
                // before "trans" because every transmitter string also contains "trans". For
                // example, "Optical Transmitter" gives TransDM_SCTE_1550, and "TRANS-1310" gives
                // TransDM_SCTE_1310.
                if (pdu.GetVariable(3).ToString().ToLower().Contains("transmitter"))
                {
                    result = SOLVIZATypes.TransDM_SCTE_1550;
                }
                else if (pdu.GetVariable(3).ToString().ToLower().Contains("trans"))
                {
                    result = SOLVIZATypes.TransDM_SCTE_1310;
                }
                else if (pdu.GetVariable(3).ToString().ToLower().Contains("eml"))
                {
                    result = SOLVIZATypes.EML_SCTE;
                }
                else
                {
                    // Any text with neither "trans" nor "eml" defaults to TransEM_SCTE, not
                    // Unknown.
                    result = SOLVIZATypes.TransEM_SCTE;
                }
            }
            else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11"))    //code=58040
            {
                // Binding 2 is tested first. Only the exact "WOS3000" gives wos3000SCTE, while
                // "5000" and "WT" match anywhere in the string. For example, "WOS5000" gives
                // wos5000, but "wos3000" contains none of the three and goes on to the binding 3
                // test.
                if (pdu.GetVariable(2).ToString().Equals("WOS3000"))
                {
                    result = SOLVIZATypes.wos3000SCTE;
                }
                else if(pdu.GetVariable(2).ToString().Contains("5000"))
                {
                    result = SOLVIZATypes.wos5000;
                }
                else if(pdu.GetVariable(2).ToString().Contains("WT"))
                {
                    result = SOLVIZATypes.WT13R4;
				}
                else if (pdu.GetVariable(3).ToString().Contains("EDFA"))
                {
                    if (pdu.GetVariable(3).ToString().Contains("SWITCH"))
                    {
                        result = SOLVIZATypes.EDFA_SWITCH_SCTE;
                    }
                    else
                    {
                        result = SOLVIZATypes.EDFA_SCTE;
                    }
                }
                else
                {
                    // With no model or EDFA match, this OID defaults to wos4000.
                    result = SOLVIZATypes.wos4000; ;
                }
            }
            else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.40146.1.11"))        //WOS-4000 新开的OID编号 code=409910
            {
                result = SOLVIZATypes.wos4000; 
            }
            // Still Unknown if binding 0 matched none of the OIDs above.
            return result;
        }

        /// <summary>
        /// Runs three independent checks and returns on the first match, otherwise Unknown. getType
        /// passes binding 0 as oid, binding 4 as lid, binding 2 as deviceMD, binding 5 as sysname
        /// and binding 6 as deviceid. deviceMD must not be null when lid is one of the receiver
        /// values, because Contains is called on it.
        /// </summary>
        public static SOLVIZATypes GetSOLVIZATypeZALRALIA(string oid, string lid, string deviceMD,string sysname, string deviceid)
        {
            // A receiver lid without "TBF" in the model does not return here. It moves on to the
            // later checks, and since those need other lid values it ends as Unknown.
            if (lid == ".1.3.6.1.4.1.17409.1.9"||lid==".1.3.6.1.4.1.10871.1.102.0")//光接收机
            {
                if (deviceMD.Contains("TBF"))
                {
                    return SOLVIZATypes.ZALRALIA_TBF1000;
                }
            }
            if(oid==".1.3.6.1.4.1.17409.1" && lid== ".1.3.6.1.4.1.10871.100.2202")
            {
                return SOLVIZATypes.LYTBOSswitch;
            }

            // All three values must match exactly. For example, a model of "LOA3000-2" does not
            // qualify.
            if (lid == ".1.3.6.1.4.1.17409.1.11" && deviceMD== "LOA3000" && sysname== "TCM2200")
            {
                return SOLVIZATypes.LYTBEDFA;
            }

            return SOLVIZATypes.Unknown;
        }

        /// <summary>
        /// lid picks a device family, and a substring of deviceMD picks the model inside it. A
        /// known lid with an unlisted model, or any other lid, gives Unknown.
        /// </summary>
        public static SOLVIZATypes GetSOLVIZATypeOtec(string oid, string lid, string deviceMD, string sysname, string deviceid)
        {
            if (lid == ".1.3.6.1.4.1.17409.1.11")
            {
                if (deviceMD.Contains("AOA-1550-22"))
                {
                    return SOLVIZATypes.OTECEDFA_AOA1550;
                }
                else if (deviceMD.Contains("EOA-1522"))
                {
                    return SOLVIZATypes.OTECEDFA_EOA1522;
                }
            }

            else if (lid == ".1.3.6.1.4.1.17409.1.6")
            {
                if (deviceMD.Contains("AOT-1310M-10")){
                    return SOLVIZATypes.OTECAOT_1310M_10;
                }
            }

            else if (lid == ".1.3.6.1.4.1.17409.1.9")
            {
                if (deviceMD.Contains("AOR1000CGMII")){
                    return SOLVIZATypes.OTECAOR1000CGMII;
                }
            }

            return SOLVIZATypes.Unknown;
        }

        /// <summary>
        /// Works out a base type from the binding count, then works out an override. The override
        /// comes from the ZALRALIA checks when isAdapteLYTBdevs is set, and from the otec branding
        /// checks. A non-Unknown override replaces the base type. One otec case returns Unknown
        /// outright.
        /// </summary>
        public static SOLVIZATypes getType(SnmpPDU pdu,bool isAdapteLYTBdevs)     //这个函数主要是因为AgenProxy_HFC组装任务使用了一个通听方法 
        {                         //所以只能通过OID前5项打包指令集最保险的方式    
            SOLVIZATypes result = SOLVIZATypes.Unknown;
            if (pdu.VariableBindings.Count == 4)
            {
                string oid = pdu.GetVariable(0).ToString();
                // This four-binding route has no "HT" switch variant, unlike getSCTEType, so an
                // "EDFA-SWITCH-HT" text gives EDFA_SWITCH_SCTE here.
                if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.3"))
                {
                    if (pdu.GetVariable(3).ToString().Contains("EDFA"))
                    {
                        if (pdu.GetVariable(3).ToString().Contains("SWITCH"))
                        {
                            result = SOLVIZATypes.EDFA_SWITCH_SCTE;
                        }
                        else
                        {
                            result = SOLVIZATypes.EDFA_SCTE;
                        }
                    }

                }
                else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11"))
                {
                    if (pdu.GetVariable(2).ToString().Equals("WOS3000"))
                    {
                        result = SOLVIZATypes.wos3000SCTE;
                    }
                    else if(pdu.GetVariable(2).ToString().Contains("5000"))
                    {
                        result = SOLVIZATypes.wos5000;
                    }
                    else if(pdu.GetVariable(2).ToString().Contains("WT"))
                    {
                        result = SOLVIZATypes.WT13R4;
                    }
                    else if (pdu.GetVariable(3).ToString().Contains("EDFA"))
                    {
                        if (pdu.GetVariable(3).ToString().Contains("SWITCH"))
                        {
                            result = SOLVIZATypes.EDFA_SWITCH_SCTE;
                        }
                        else
                        {
                            result = SOLVIZATypes.EDFA_SCTE;
                        }
                    }
                    else
                    {
                        result = SOLVIZATypes.wos4000; ;
                    }

                }
                else if (pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.5591.1.11.1.1"))//SCTE波分发射机
                {
                    // Binding 3 is not read here, so this OID always gives TransDM_SCTE_1310 on
                    // this route, while getSCTEType splits it by text.
                    result = SOLVIZATypes.TransDM_SCTE_1310;
                }
            }
            else if(pdu.VariableBindings.Count >= 7)
            {
                // Binding order assumed for a seven-binding response: 0 is the sysObjectID, 2 the
                // model number, 4 the device OID and 6 the device ID. GetSOLVIZATypeZALRALIA below also
                // reads 5 as the system name. A response with five or six bindings matches neither
                // branch and stays Unknown.
                result = GetSOLVIZATypeByOid(pdu.GetVariable(0).ToString(), pdu.GetVariable(4).ToString(), pdu.GetVariable(2).ToString(), pdu.GetVariable(6).ToString());
            }

            // Holds the override. Because it is applied only when it is not Unknown, an override
            // can replace the base result but cannot reset it to Unknown, except through the early
            // return below.
            SOLVIZATypes currentType = SOLVIZATypes.Unknown;
            if (isAdapteLYTBdevs)
            {
                if (pdu.VariableBindings.Count >= 7)
                {
                    currentType = GetSOLVIZATypeZALRALIA(pdu.GetVariable(0).ToString(), pdu.GetVariable(4).ToString(), pdu.GetVariable(2).ToString(), pdu.GetVariable(5).ToString(), pdu.GetVariable(6).ToString());
                }
                else if (pdu.VariableBindings.Count == 2 && pdu.GetVariable(0).ToString().Equals(".1.3.6.1.4.1.10871.100.2000"))
                {
                    currentType = SOLVIZATypes.ZALRALIA_MTRAN2000;
                }

            }

            // otec branding is checked after the ZALRALIA step. With two bindings it overwrites
            // currentType either way, so a binding 0 other than "AOB01SMM" drops any MTRAN2000
            // match and the base result stands.
            if (CommonHardCoding.logoVersion == EnumLogoVersion.otec)
            {
                if (pdu.VariableBindings.Count == 2)
                {
                 if (pdu.GetVariable(0).ToString().Equals("AOB01SMM"))
                        currentType = SOLVIZATypes.OTECWos;
                    else
                        currentType = SOLVIZATypes.Unknown;
                }
                else if (pdu.VariableBindings.Count >= 7)
                {
                    string deviceMD = pdu.GetVariable(2).ToString();
                    string softver = pdu.GetVariable(6).ToString();
                     // Binding 6 (the device ID in GetSOLVIZATypeByOid) holding "WL00OR22"
                     // together with a model holding "AOR1000" makes the method return Unknown
                     // directly. This bypasses both the base result and any override. For example,
                     // model "AOR1000CGMII" with "WL00OR220000" gives Unknown under otec branding.
                     if (softver.Contains("WL00OR22") && deviceMD.Contains("AOR1000"))
                     {
                         return SOLVIZATypes.Unknown;
                     }
                }
            }
            // Applies the override chosen above. Otherwise the base result from the binding-count
            // step is kept.
            if (currentType != SOLVIZATypes.Unknown)
            {
                result = currentType;
            }

            return result;
        }

        /// <summary>
        /// Maps a numeric slot kind code to a name through ClsLanguageExmp.trapDiscrGet, which is a
        /// different translation helper from viewGet. Codes 61, 63 and 65 reuse the names of 4, 5
        /// and 3. Unlisted codes, such as 1, 8 or 11, get an untranslated literal.
        /// </summary>
        public static string GetWosSubDevName(int typenum)//wos设备插槽的枚举类型名称
        {
            switch (typenum)
            {
                case 2:
                    return ClsLanguageExmp.trapDiscrGet("电源");
                case 3:
                    return ClsLanguageExmp.trapDiscrGet("光发射机");
                case 4:
                    return ClsLanguageExmp.trapDiscrGet("光接收机");
                case 5:
                    return ClsLanguageExmp.trapDiscrGet("反向光接收机");
                case 6:
                    return ClsLanguageExmp.trapDiscrGet("光切换开关");
                case 7:
                    return ClsLanguageExmp.trapDiscrGet("射频切换开关");
                case 9:
                    // Returned unchanged in every language.
                    return "EDFA";
                case 10:
                    return ClsLanguageExmp.trapDiscrGet("双备份光接收机");
                case 12:
                    return ClsLanguageExmp.trapDiscrGet("前置放大器");
                case 13:
                    return ClsLanguageExmp.trapDiscrGet("插播光发机");
                case 61:
                    return ClsLanguageExmp.trapDiscrGet("光接收机");
                case 63:
                    return ClsLanguageExmp.trapDiscrGet("反向光接收机");
                case 65:
                    return ClsLanguageExmp.trapDiscrGet("光发射机");
  
                default:
                    return "未知子设备类型";
            }
        }

        /// <summary>
        /// Classifies a chassis entry mainly by exact entPhysicalVendorType, and uses
        /// entPhysicalDescr and discrForRSW to pick variants. entPhysicalVendorType must not be
        /// null, because Equals is called on it first. The descr-only tests near the end run only
        /// when no vendor type matched.
        /// </summary>
        public static wosTypePrevail getWosType(string entPhysicalVendorType,string entPhysicalDescr,string discrForRSW)
        {
             if(entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.1.1.1"))
             {
                 // "PRO" is tested before "TWO", so a description that holds both gives
                 // OPTICAL_TRANS_PRO. The tests are case-sensitive.
                 if (entPhysicalDescr.Contains("PRO"))
                     return wosTypePrevail.OPTICAL_TRANS_PRO;
                 else if (entPhysicalDescr.Contains("TWO"))
                     return wosTypePrevail.OPTICAL_TRANS_TWO;
                 else
                     return wosTypePrevail.OPTICAL_TRANS;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.1.2.1"))
            {
                // The exact forward-receiver descriptions come first. Any other description on
                // this vendor type is a return receiver, and its variant comes from the fifth
                // character of discrForRSW.
                if ("FWD-RECV".Equals(entPhysicalDescr))
                    return wosTypePrevail.RECEIVER;
                else if ("FWD-RECV-2WAYS".Equals(entPhysicalDescr) || "FWD-RECV-2WAY".Equals(entPhysicalDescr))
                    return wosTypePrevail.RECEIVER_DUWAYS;
                else
                {
                    try
                    {
                        // Takes the single character at index 4 as a digit. For example, "ABCD5"
                        // gives 5, which is below 6, so RTN_RECEIVER. A 6 gives RTN_RECEIVER_NEW,
                        // and 7 to 9 give RTN_RECEIVER_SEVEN.
                        string rswDis1 = discrForRSW.Substring(4, 1);
                        int rswDis = int.Parse(rswDis1);
                        if (rswDis < 6)
                        {
                            return wosTypePrevail.RTN_RECEIVER;
                        }
                        else if (rswDis >= 7)
                        {
                            return wosTypePrevail.RTN_RECEIVER_SEVEN;
                        }
                        else
                        {
                            return wosTypePrevail.RTN_RECEIVER_NEW;
                        }
                    }
                    catch (Exception)
                    {
                        // A short or null discrForRSW, or a non-digit at index 4, throws inside
                        // the try. This catch maps all of those to the basic RTN_RECEIVER.
                        return wosTypePrevail.RTN_RECEIVER;
                    }
                   
                }
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.2.2.1"))
            {
                return wosTypePrevail.POWER_SUPPLY;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.4.1.1"))
            {
                return wosTypePrevail.AMP;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.4.2.1"))
            {
                // The same index 4 digit is read here, but without a try, so discrForRSW must have
                // a digit at index 4 or the exception leaves the method. For example, 7 gives RFS,
                // while 8 or 9 gives RFSNew.
                string rswDis1 = discrForRSW.Substring(4, 1);
                int rswDis = int.Parse(rswDis1);
                if(rswDis<8)
                {
                    return wosTypePrevail.RFS;
                }
                else
                {
                    return wosTypePrevail.RFSNew;
                }
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.1.3.1"))
            {
                return wosTypePrevail.EDFA;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.5591.1.11.1.4.1"))
            {
                return wosTypePrevail.OPS;
            }
            else if ("PS250-AC220".Equals(entPhysicalDescr))
            {
                return wosTypePrevail.POWER_SUPPLY;
            }
            else if ("BACKPLANE".Equals(entPhysicalDescr))//备用判断
            {
                return wosTypePrevail.BACKPLANE;
            }
            else
            {
                return wosTypePrevail.UNKNOWN;
            }
        }


        /// <summary>
        /// Follows the same structure as getWosType under a different OID prefix. It has fewer
        /// variants: there is no TWO transmitter, every non-forward receiver is RTN_RECEIVER, and
        /// the RF switch is always RFS, so no discrForRSW argument is needed.
        /// </summary>
        public static wosTypePrevail getAscentWosType(string entPhysicalVendorType, string entPhysicalDescr)
        {
            if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.1.1.1"))
            {
                if (entPhysicalDescr.Contains("PRO"))
                    return wosTypePrevail.OPTICAL_TRANS_PRO;
                else
                    return wosTypePrevail.OPTICAL_TRANS;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.1.2.1"))
            {
                // Exact, case-sensitive matches, as in getWosType. Every other description here is
                // treated as a return receiver.
                if ("FWD-RECV".Equals(entPhysicalDescr))
                    return wosTypePrevail.RECEIVER;
                else if ("FWD-RECV-2WAYS".Equals(entPhysicalDescr) || "FWD-RECV-2WAY".Equals(entPhysicalDescr))
                    return wosTypePrevail.RECEIVER_DUWAYS;
                else
                    return wosTypePrevail.RTN_RECEIVER;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.2.2.1"))
            {
                return wosTypePrevail.POWER_SUPPLY;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.4.1.1"))
            {
                return wosTypePrevail.AMP;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.4.2.1"))
            {
                return wosTypePrevail.RFS;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.1.3.1"))
            {
                return wosTypePrevail.EDFA;
            }
            else if (entPhysicalVendorType.Equals(".1.3.6.1.4.1.40146.1.11.1.4.1"))
            {
                return wosTypePrevail.OPS;
            }
            else if ("PS250-AC220".Equals(entPhysicalDescr))
            {
                return wosTypePrevail.POWER_SUPPLY;
            }
            else if ("BACKPLANE".Equals(entPhysicalDescr))//备用判断
            {
                return wosTypePrevail.BACKPLANE;
            }
            else
            {
                return wosTypePrevail.UNKNOWN;
            }
        }
        /// <summary>
        /// Gives fixed model labels for the listed slot kinds. Any other kind, such as
        /// POWER_SUPPLY, BACKPLANE, RFSNew or the newer return receiver variants, falls back to
        /// item.Variable's string form, so item must not be null for those.
        /// </summary>
        public static string getOtecSlotDescription(wosTypePrevail wosTypePrevail1, int slotIndex, SnmpVarBind item)
        {
            string desc = string.Empty;
            switch (wosTypePrevail1)
            {
                case wosTypePrevail.RTN_RECEIVER:
                    desc = "AORR-4B";
                    break;
                case wosTypePrevail.OPTICAL_TRANS:
                case wosTypePrevail.OPTICAL_TRANS_PRO:
                    desc = "AOT";
                    break;
                case wosTypePrevail.RECEIVER_DUWAYS:
                case wosTypePrevail.RECEIVER:
                    desc = "AOR1000B";
                    break;
                case wosTypePrevail.RFS:
                    desc = "ARS-B310";
                    break;
                case wosTypePrevail.EDFA:
                    desc = "AOA-1550B-x";
                    break;
                case wosTypePrevail.OPS:
                    desc = "AOTS-B210";
                    break;
                case wosTypePrevail.AMP:
                    desc = "AFB-x";
                    break;
                default:
                    // The raw binding value is shown when no label is defined for the slot kind.
                    desc = item.Variable.ToString();
                    break;
            }
            return desc;
        }

        /// <summary>
        /// Works like getOtecSlotDescription, but with WOS-prefixed labels and extra cases for
        /// power supply and backplane. Kinds without a case, such as RFSNew, OPTICAL_TRANS_TWO or
        /// RTN_RECEIVER_SEVEN, show item.Variable's string form instead.
        /// </summary>
        public static string getPrevailDescription(wosTypePrevail wosTypePrevail1,int slotIndex,SnmpVarBind item)
        {
            string desc = string.Empty;
            switch (wosTypePrevail1)
            {
                case wosTypePrevail.RTN_RECEIVER:
                    desc = "WOS-R";
                    break;
                case wosTypePrevail.OPTICAL_TRANS:
                case wosTypePrevail.OPTICAL_TRANS_PRO:
                    desc = "WOS-T";
                    break;
                case wosTypePrevail.AMP:
                    desc = "WOS-AMP";
                    break;
                case wosTypePrevail.POWER_SUPPLY:
                    desc = "WOS-P";
                    break;
                case wosTypePrevail.BACKPLANE:
                    desc = "WOS-B";
                    break;
                case wosTypePrevail.RECEIVER_DUWAYS:
                    desc = "WOS-FRB";
                    break;
                case wosTypePrevail.RECEIVER:
                    desc = "WOS-FR";
                    break;
                case wosTypePrevail.RFS:
                    desc = "WOS-RFS";
                    break;
                case wosTypePrevail.EDFA:
                    desc = "EDFA";
                    break;
                case wosTypePrevail.OPS:
                    desc = "WOS-OSW";
                    break;
                default:
                    // item must not be null for any slot kind that reaches this default.
                    desc = item.Variable.ToString();
                    break;
            }
            return desc;
        }

    }
}
