using System;
using System.Net;
using adventnet.snmp.snmp2;

namespace quarania.solviza.common
{
    /// <summary>
    /// One monitored parameter: its row (VarInfo), its OID, the last value read and how that value
    /// is shown. VarSnmpVar, the older name, derives from it, so the device code written for
    /// VarSnmpVar can pass its variables to the VariableSnmpVar methods of devBase.
    /// </summary>
    [Serializable]
    public class VariableSnmpVar
    {
        /// <summary>
        /// How ToDispString turns the raw value into text. Every device file names its own modes,
        /// so most names show the value the default way (see ToDispString); only the groups
        /// handled there change the result.
        /// </summary>
        public enum ToValueModes
        {
            Default, AsEnum, AsEnumString, AsIs, AsString, ConstToString, DirectRead, DisLimit, DispDefLable,
            EditableParameter, EditablePowerParameter, FormatInt, KNe2, NoConVert, NoConvert, NoMatter, None,
            Normal, NormalString, Nothing, OpEnum, OptTruncate, Power_3, Process, Raw, SIMPLE, SetNum1dot36,
            SpecificValue, Synchronise, TO_Db, ToDispString, ToDouble, ToFrom10Enum, ToInt, ToString, ToValue2,
            ValueToString, Variation, addConvert0_1, bulkPropNativeToValue, enumnaltion, htogs, int32, integer,
            kNN, orig, orignalValue, prevailCastDouble, prevailCastEnumText1, prevailCastInt, rawVal,
            strFromAsciiVal, toDefault, toString, withScaleWithDecimal, BoolStringToBoolValue, DIVIDE_ONE_VALUE,
            Enume, FLOAT_WITHOUT_TAG, FULLMIBVALUE, Float, FormatToNThSignificantDight, FromSnmpValue, INTEGER,
            IsHexAndToDouble, IsHexFourBit, KEEP, MIB_VALUEMAP, MIB_VALUE_INTEGER, MapIntToInt, MultiToString,
            ORIGINAL_VALUE, OriginalMode, OriginalString, SignConvertMode, SignConvertModeTable, StatusValue,
            String, TMV_INT_TSTATUS, TOVALUE, TWODOT, ToName, ToTagString, ToValueFromInteger, VarEndWith0100Checked,
            WriteMode, add, dbm, dbuv, division, minThreshold, multiplyAndString, none, original,
            // Raw value divided by 10, one decimal, when the row has no coefficient of its own.
            DivideBy10, Divide10, Mul01, NumberOver10, FloatFormat10, FloatTrunc2DivideByTen,
            // An octet string read as a big-endian number (fixedByteSigned: two's complement).
            fixedByte, fixedByteSigned, fromOctet,
            // The bytes as hex text, as a MAC address, as an IPv4 address, or the text upper-cased.
            hex, HexString, ToHexStr, ToHex, hex2string,
            mac, PhysAddress, ExpressPhysicalAddress, ToMACAddressHexString,
            IP4Value, ToUpper,
            // Text from StringFormatter (which is used whenever it is set, whatever the mode).
            UseStringFormatterDelegate, byFormatter
        }

        /// <summary>
        /// Values of the alarm-status sub-variable (index 6): 1 normal, 2 and 5 major (shown red),
        /// 3 and 4 minor (shown yellow), as the views that test the numbers colour them.
        /// </summary>
        public enum AlarmFlag { ALARM_OK = 1, ALARM_HL = 2, ALARM_LL = 3, ALARM_P2 = 4, ALARM_P1 = 5 }

        /// <summary>
        /// Column OIDs of the SCTE-HMS analog property table, ending in the index length (18). The
        /// OID of a parameter is appended to get its threshold, enable and status cells. Programs
        /// change them for other enterprises, so they are read when a variable is built.
        /// </summary>
        public static string HIHIOID = ".1.3.6.1.4.1.5591.1.1.1.1.4.18";
        public static string HIOID = ".1.3.6.1.4.1.5591.1.1.1.1.5.18";
        public static string LoOID = ".1.3.6.1.4.1.5591.1.1.1.1.6.18";
        public static string LoLoOID = ".1.3.6.1.4.1.5591.1.1.1.1.7.18";
        public static string DeadbandOID = ".1.3.6.1.4.1.5591.1.1.1.1.9.18";
        public static string AlarmEnOid = ".1.3.6.1.4.1.5591.1.1.1.1.2.18";
        public static string AlarmSatOidStr = ".1.3.6.1.4.1.5591.1.1.1.1.3.18";
        // The same OIDs under their newer names.
        public static string analogAlarmHIHI { get { return HIHIOID; } set { HIHIOID = value; } }
        public static string analogAlarmHI { get { return HIOID; } set { HIOID = value; } }
        public static string analogAlarmLo { get { return LoOID; } set { LoOID = value; } }
        public static string analogAlarmLoLo { get { return LoLoOID; } set { LoLoOID = value; } }
        public static string analogAlarmDeadband { get { return DeadbandOID; } set { DeadbandOID = value; } }
        public static string AlarmEnOidStr { get { return AlarmEnOid; } set { AlarmEnOid = value; } }

        public CDataBasePropery.dranorixParmsTableRow VarInfo { get; set; }
        public ToValueModes ToValueMode { get; set; }
        public SnmpVarBind CurrentVarBind { get; set; }
        public Formatter StringFormatter { get; set; }
        /// <summary>
        /// Despite the name, true means the variable has threshold sub-variables.
        /// </summary>
        public bool withNoThreashold;
        /// <summary>
        /// Raw limits for setting the value (callers scale them by VarInfo.FormatCoff).
        /// </summary>
        public double minValue;
        public double maxValue;
        /// <summary>
        /// Null without thresholds; otherwise HIHI, HI, LO, LOLO, deadband, alarm enable, alarm
        /// status. Each has the parent's OID behind the property-table column OID and the parent's
        /// coefficient (and, for HIHI to LOLO, offset) without the unit, so its ToDispString can be
        /// parsed back as a number. They are VarSnmpVar objects, so the same array also serves as
        /// subSnmpVarS.
        /// </summary>
        public VariableSnmpVar[] subVariableSnmpVarS;
        public VarSnmpVar[] subSnmpVarS { get { return (VarSnmpVar[])subVariableSnmpVarS; } }

        /// <summary>
        /// The row OID as it was when the variable was built; rows are shared and their
        /// ParamMibOID is rewritten for the next slot.
        /// </summary>
        public SnmpOID MibDefinedOid { get; private set; }
        public SnmpOID FullSnmpOid { get { return new SnmpOID(MibDefinedOid + ExtraOidString); } }
        public SnmpOID AlarmSatOid { get { return new SnmpOID(AlarmSatOidStr + FullSnmpOid); } }

        private string extraOid = string.Empty;
        /// <summary>
        /// Instance suffix after MibDefinedOid (".0", a slot or a row); passed on to the
        /// sub-variables.
        /// </summary>
        public string ExtraOidString
        {
            get { return extraOid; }
            set
            {
                extraOid = value ?? string.Empty;
                if (subVariableSnmpVarS != null)
                    foreach (VariableSnmpVar v in subVariableSnmpVarS) v.ExtraOidString = extraOid;
            }
        }

        public VariableSnmpVar(CDataBasePropery.dranorixParmsTableRow row) : this(row, string.Empty) { }
        public VariableSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd) : this(row, oidEnd, ToValueModes.Default) { }
        public VariableSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode) : this(row, oidEnd, mode, false) { }
        /// <summary>
        /// isTable and the leading bool of the longer forms change nothing: a table column gets its
        /// row as oidEnd, and sub-variable OIDs work for tables and scalars alike.
        /// </summary>
        public VariableSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold, bool isTable)
            : this(row, oidEnd, mode, withThreshold) { }
        public VariableSnmpVar(bool flag, CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold)
            : this(row, oidEnd, mode, withThreshold) { }
        /// <summary>
        /// For devices whose HI and LO thresholds are plain OIDs of their own: they replace
        /// sub-variables 1 and 2.
        /// </summary>
        public VariableSnmpVar(bool flag, CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold, string alarmHiOid, string alarmLoOid)
            : this(row, oidEnd, mode, withThreshold)
        {
            if (subVariableSnmpVarS == null) return;
            subVariableSnmpVarS[1] = SubVar(alarmHiOid, true);
            subVariableSnmpVarS[2] = SubVar(alarmLoOid, true);
            ExtraOidString = oidEnd;
        }
        public VariableSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold)
        {
            VarInfo = row;
            ToValueMode = mode;
            withNoThreashold = withThreshold;
            MibDefinedOid = new SnmpOID(row.ParamMibOID);
            if (withThreshold)
            {
                string oid = MibDefinedOid.ToString();
                subVariableSnmpVarS = new VarSnmpVar[] { SubVar(HIHIOID + oid, true), SubVar(HIOID + oid, true),
                    SubVar(LoOID + oid, true), SubVar(LoLoOID + oid, true), SubVar(DeadbandOID + oid, true),
                    SubVar(AlarmEnOid + oid, false), SubVar(AlarmSatOidStr + oid, false) };
                subVariableSnmpVarS[4].VarInfo.offset = 0; // the dead band is a difference, not a level
            }
            ExtraOidString = oidEnd;
        }

        private VarSnmpVar SubVar(string oid, bool scaled)
        {
            return new VarSnmpVar(new CDataBasePropery.dranorixParmsTableRow(VarInfo.ParamMibLabel, oid,
                scaled && VarInfo.IsFormatEnable, VarInfo.FormatCoff, VarInfo.FormatText, string.Empty) { offset = scaled ? VarInfo.offset : 0 });
        }

        /// <summary>
        /// The shown value: StringFormatter if set; hex, MAC, IP or upper-case text for those
        /// modes; a number plus VarInfo.offset, times VarInfo.FormatCoff, in VarInfo.FormatText
        /// followed by FormatUnit when the row has formatting on (the value the sets and the trap
        /// decoder take it for); a number divided by 10 for the divide modes; otherwise the value
        /// as the agent sent it. Empty when nothing was read.
        /// </summary>
        public string ToDispString(SnmpVarBind vb)
        {
            return Show(vb, true);
        }

        /// <summary>
        /// As ToDispString but without the unit, so the text parses as a number.
        /// </summary>
        public string ToFmtdIntWithoutUnit(SnmpVarBind vb)
        {
            return Show(vb, false);
        }

        /// <summary>
        /// The raw value as an integer; octet strings are read as big-endian bytes in the octet
        /// modes and as number text otherwise.
        /// </summary>
        public int toInteger(SnmpVarBind vb)
        {
            SnmpVar v = vb.Variable;
            if (v.GetType() != SnmpAPI.STRING) return Convert.ToInt32(v.ToValue());
            if (ToValueMode != ToValueModes.fixedByte && ToValueMode != ToValueModes.fixedByteSigned && ToValueMode != ToValueModes.fromOctet)
                return (int)Convert.ToDouble(Text(v));
            byte[] b = Bytes(v);
            long n = 0;
            foreach (byte x in b) n = (n << 8) | x;
            if (ToValueMode == ToValueModes.fixedByteSigned && b.Length > 0 && b.Length < 8 && b[0] > 0x7F)
                n -= 1L << (8 * b.Length);
            return (int)n;
        }

        private string Show(SnmpVarBind vb, bool withUnit)
        {
            if (vb == null || vb.Variable == null) return string.Empty;
            SnmpVar v = vb.Variable;
            if (StringFormatter != null) return StringFormatter(toInteger(vb));
            switch (ToValueMode)
            {
                case ToValueModes.hex: case ToValueModes.HexString: case ToValueModes.ToHexStr:
                case ToValueModes.ToHex: case ToValueModes.hex2string:
                    return v.GetType() == SnmpAPI.STRING ? BitConverter.ToString(Bytes(v)).Replace("-", "") : toInteger(vb).ToString("X");
                case ToValueModes.mac: case ToValueModes.PhysAddress: case ToValueModes.ExpressPhysicalAddress:
                case ToValueModes.ToMACAddressHexString:
                    return BitConverter.ToString(Bytes(v)).Replace('-', ':');
                case ToValueModes.IP4Value:
                    return v.GetType() == SnmpAPI.STRING && Bytes(v).Length == 4 ? new IPAddress(Bytes(v)).ToString() : Text(v);
                case ToValueModes.ToUpper:
                    return Text(v).ToUpper();
            }
            double d;
            if (!IsNumber(vb, out d)) return Text(v);
            if (VarInfo.IsFormatEnable)
                return ((d + VarInfo.offset) * VarInfo.FormatCoff).ToString(VarInfo.FormatText) + (withUnit ? VarInfo.FormatUnit : string.Empty);
            switch (ToValueMode)
            {
                case ToValueModes.DivideBy10: case ToValueModes.Divide10: case ToValueModes.Mul01:
                case ToValueModes.NumberOver10: case ToValueModes.FloatFormat10: case ToValueModes.FloatTrunc2DivideByTen:
                    return (d / 10).ToString("F1");
            }
            return v.GetType() == SnmpAPI.STRING ? Text(v) : d.ToString();
        }

        private bool IsNumber(SnmpVarBind vb, out double d)
        {
            d = 0;
            switch (vb.Variable.GetType())
            {
                case SnmpAPI.INTEGER: case SnmpAPI.COUNTER: case SnmpAPI.GAUGE: case SnmpAPI.TIMETICKS: case SnmpAPI.COUNTER64:
                    d = Convert.ToDouble(vb.Variable.ToValue());
                    return true;
                case SnmpAPI.STRING:
                    if (ToValueMode == ToValueModes.fixedByte || ToValueMode == ToValueModes.fixedByteSigned || ToValueMode == ToValueModes.fromOctet)
                    {
                        d = toInteger(vb);
                        return true;
                    }
                    return double.TryParse(Text(vb.Variable), out d);
            }
            return false;
        }

        private static byte[] Bytes(SnmpVar v)
        {
            return Array.ConvertAll(v.ToBytes(), x => (byte)x);
        }

        private static string Text(SnmpVar v)
        {
            return v.ToString().TrimEnd('\0');
        }
    }

    /// <summary>
    /// Older name of VariableSnmpVar; all behaviour is in the base class.
    /// </summary>
    [Serializable]
    public class VarSnmpVar : VariableSnmpVar
    {
        public VarSnmpVar(CDataBasePropery.dranorixParmsTableRow row) : base(row) { }
        public VarSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd) : base(row, oidEnd) { }
        public VarSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode) : base(row, oidEnd, mode) { }
        public VarSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold)
            : base(row, oidEnd, mode, withThreshold) { }
        public VarSnmpVar(CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold, bool isTable)
            : base(row, oidEnd, mode, withThreshold, isTable) { }
        public VarSnmpVar(bool flag, CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold)
            : base(flag, row, oidEnd, mode, withThreshold) { }
        public VarSnmpVar(bool flag, CDataBasePropery.dranorixParmsTableRow row, string oidEnd, ToValueModes mode, bool withThreshold, string alarmHiOid, string alarmLoOid)
            : base(flag, row, oidEnd, mode, withThreshold, alarmHiOid, alarmLoOid) { }
    }
}
