using System;
using System.Collections;
using System.Collections.Generic;
using adventnet.snmp.snmp2;
using adventnet.snmp.mibs;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

namespace quarania.solviza.trap
{
    /// <summary>
    /// Turns a received trap into an alarm log row: the parameter, its value as shown and the
    /// alarm type (which gives the level). 011 knows it as TrapProCenter. An alarm trap carries the
    /// alarm log information of the SCTE HMS and GY/T HFC MIBs, an octet string: 4 octets of time,
    /// the alarm type code (NlogType.GetTrapLogType), then the OID and the value of the parameter
    /// in alarm, BER-encoded. A trap that cannot be read gives a row with isValid false.
    /// </summary>
    public class TrapDecoder
    {
        public static TrapDecoder me;

        /// <summary>
        /// Parameter rows by MIB label: the Chinese rows, the English rows and those of the lytb
        /// devices.
        /// </summary>
        public Hashtable ParamsHash = new Hashtable();
        public Hashtable ENParamsHash = new Hashtable();
        public Hashtable zalraliaParamsHash = new Hashtable();

        // The standard traps coldStart..egpNeighborLoss; authenticationFailure (4) is not logged.
        private static readonly string[] genericTexts = { "标准冷启动", "标准热启动", "标准连接断开", "标准连接成功", null, "标准目标丢失" };
        private static readonly TrapLogTypes[] genericTypes = { TrapLogTypes.SolvizaColdStart, TrapLogTypes.SolvizaWarmStart,
            TrapLogTypes.linkDown, TrapLogTypes.linkUp, TrapLogTypes.GenericInfor, TrapLogTypes.GenericInfor };
        // snmpTraps: a v2 standard trap is snmpTraps.(generic trap + 1)
        private const string snmpTraps = ".1.3.6.1.6.3.1.1.5.";

        public TrapDecoder()
        {
            me = this;
        }

        public void AddParamInfo(CDataBasePropery.ParmsBean pb) { this.ParamsHash[pb.ParamMibLabel] = pb; }
        public void AddENParamInfo(CDataBasePropery.ParmsBean pb) { this.ENParamsHash[pb.ParamMibLabel] = pb; }
        public void AddlytbParamInfo(CDataBasePropery.ParmsBean pb) { this.zalraliaParamsHash[pb.ParamMibLabel] = pb; }

        /// <summary>
        /// The row of a MIB label in the UI language; null for an unknown label.
        /// </summary>
        public CDataBasePropery.ParmsBean GetParamInfo(string label)
        {
            if (ClsLanguageExmp.isEn && this.ENParamsHash.ContainsKey(label)) return (CDataBasePropery.ParmsBean)this.ENParamsHash[label];
            return (CDataBasePropery.ParmsBean)this.ParamsHash[label];
        }

        /// <summary>
        /// The row of a MIB label among the lytb rows (the lytb receiver views); null for an unknown label.
        /// </summary>
        public CDataBasePropery.ParmsBean GetlytbParamInfo(string label)
        {
            return (CDataBasePropery.ParmsBean)this.zalraliaParamsHash[label];
        }

        /// <summary>
        /// A v1 trap: a standard trap, or an alarm trap whose parameter is found by its OID among
        /// the parameter rows (the lytb rows after the others).
        /// </summary>
        public NlogType.dranorixTrapLogTableRow ProcessTrapRequestPduHandler(SnmpPDU pdu, int requestID)
        {
            if (pdu.TrapType >= 0 && pdu.TrapType < 6) return Standard(pdu, pdu.TrapType);
            byte type;
            SnmpOID oid;
            SnmpVar value;
            if (!AlarmInfo(pdu, out type, out oid, out value)) return Invalid(pdu);
            CDataBasePropery.ParmsBean pb = ByOid(this.ParamsHash, oid) ?? ByOid(this.zalraliaParamsHash, oid);
            return Alarm(pdu, NlogType.GetTrapLogType(type), pb, oid, value, 0);
        }

        /// <summary>
        /// A v1 trap that is no alarm trap but names known parameters in its bindings: the first
        /// of them, as information.
        /// </summary>
        public NlogType.dranorixTrapLogTableRow ProcessOteCTrapHandler(SnmpPDU pdu, int requestID)
        {
            foreach (SnmpVarBind vb in pdu.VariableBindings)
            {
                CDataBasePropery.ParmsBean pb = ByOid(this.zalraliaParamsHash, vb.ObjectID) ?? ByOid(this.ParamsHash, vb.ObjectID);
                if (pb != null) return Alarm(pdu, TrapLogTypes.GenericInfor, pb, vb.ObjectID, vb.Variable, 0);
            }
            return Invalid(pdu);
        }

        /// <summary>
        /// A v2 trap or inform (sysUpTime.0, snmpTrapOID.0, bindings): a standard trap, or an alarm
        /// trap of a chassis whose parameter is named by the MIB and found in paramHash (else in
        /// the parameter rows); the index after the parameter's node is the slot.
        /// </summary>
        public NlogType.dranorixTrapLogTableRow Processwos4kTrapV2(SnmpPDU pdu, Hashtable paramHash, MibOperations mib)
        {
            SnmpVar trapOid = pdu.GetVariable(1);
            if (trapOid != null && trapOid.ToString().StartsWith(snmpTraps))
                return Standard(pdu, int.Parse(trapOid.ToString().Substring(snmpTraps.Length)) - 1);
            byte type;
            SnmpOID oid;
            SnmpVar value;
            if (!AlarmInfo(pdu, out type, out oid, out value)) return Invalid(pdu);
            MibNode node = mib.getNearestNode(oid);
            int[] arcs = oid.ToIntArray();
            CDataBasePropery.ParmsBean pb = node == null ? null : (CDataBasePropery.ParmsBean)(paramHash[node.label] ?? this.ParamsHash[node.label]);
            int slot = node != null && arcs.Length > node.getOID().Length ? arcs[arcs.Length - 1] : 0;
            return Alarm(pdu, NlogType.GetTrapLogType(type), pb, oid, value, slot);
        }

        private NlogType.dranorixTrapLogTableRow Standard(SnmpPDU pdu, int generic)
        {
            if (generic < 0 || generic >= genericTexts.Length || genericTexts[generic] == null) return Invalid(pdu);
            string text = ClsLanguageExmp.trapDiscrGet(genericTexts[generic]);
            return Row(pdu, genericTypes[generic], text, text, string.Empty, 0);
        }

        /// <summary>
        /// The row of a parameter alarm. The name is the row's display text (in the trap language),
        /// the value is shown as the row formats it after adding its offset; an unknown parameter
        /// keeps its OID and the value as sent.
        /// </summary>
        private NlogType.dranorixTrapLogTableRow Alarm(SnmpPDU pdu, TrapLogTypes type, CDataBasePropery.ParmsBean pb, SnmpOID oid, SnmpVar value, int slot)
        {
            string name = oid.ToString();
            string shown = value.ToString();
            if (pb != null)
            {
                CDataBasePropery.ParmsBean en = ClsLanguageExmp.istrapEn ? (CDataBasePropery.ParmsBean)this.ENParamsHash[pb.ParamMibLabel] : null;
                name = en != null ? en.ParamDispText : ClsLanguageExmp.trapDiscrGet(pb.ParamDispText ?? string.Empty);
                if (string.IsNullOrEmpty(name)) name = pb.ParamMibLabel;
                shown = new VarSnmpVar(pb).ToDispString(new SnmpVarBind(oid, value));
            }
            string content = (slot > 0 ? ClsLanguageExmp.trapDiscrGet("插槽") + ":" + slot + " " : string.Empty)
                + ClsLanguageExmp.trapDiscrGet("参数告警") + " " + ClsLanguageExmp.trapDiscrGet("参数名称") + ":" + name
                + " " + ClsLanguageExmp.trapDiscrGet("参数值") + ":" + shown;
            return Row(pdu, type, content, name, shown, slot);
        }

        private static NlogType.dranorixTrapLogTableRow Row(SnmpPDU pdu, TrapLogTypes type, string content, string name, string value, int slot)
        {
            NlogType.dranorixTrapLogTableRow row = new NlogType.dranorixTrapLogTableRow(type, pdu.Address.ToString(), string.Empty, content, DateTime.Now, name, value);
            row.slotIndex = slot;
            return row;
        }

        private static NlogType.dranorixTrapLogTableRow Invalid(SnmpPDU pdu)
        {
            NlogType.dranorixTrapLogTableRow row = Row(pdu, TrapLogTypes.GenericInfor, string.Empty, string.Empty, string.Empty, 0);
            row.isValid = false;
            return row;
        }

        /// <summary>
        /// The row whose OID is the longest prefix of oid.
        /// </summary>
        private static CDataBasePropery.ParmsBean ByOid(Hashtable rows, SnmpOID oid)
        {
            CDataBasePropery.ParmsBean best = null;
            string s = oid.ToString() + ".", bestOid = string.Empty;
            foreach (CDataBasePropery.ParmsBean pb in rows.Values)
            {
                string p = pb.ParamMibOID ?? pb.ParamOrignalOID;
                if (string.IsNullOrEmpty(p)) continue;
                p = new SnmpOID(p) + ".";
                if (s.StartsWith(p) && p.Length > bestOid.Length) { best = pb; bestOid = p; }
            }
            return best;
        }

        /// <summary>
        /// Finds the alarm log information among the bindings and reads it.
        /// </summary>
        private static bool AlarmInfo(SnmpPDU pdu, out byte type, out SnmpOID oid, out SnmpVar value)
        {
            foreach (SnmpVarBind vb in pdu.VariableBindings)
            {
                if (vb.Variable.GetType() != SnmpAPI.STRING) continue;
                byte[] b = Array.ConvertAll(vb.Variable.ToBytes(), x => (byte)x);
                if (b.Length < 8 || b[5] != SnmpAPI.OBJID) continue;
                int pos = 5;
                byte tag;
                byte[] c = Tlv(b, ref pos, out tag);
                List<int> arcs = new List<int> { c[0] / 40, c[0] % 40 };
                for (int i = 1, n = 0; i < c.Length; i++)
                {
                    n = (n << 7) | (c[i] & 0x7F);
                    if (c[i] < 0x80) { arcs.Add(n); n = 0; }
                }
                byte[] v = Tlv(b, ref pos, out tag);
                long num = 0;
                foreach (byte x in v) num = (num << 8) | x;
                if (tag == SnmpAPI.INTEGER && v.Length > 0 && v[0] > 0x7F) num -= 1L << (8 * v.Length);
                type = b[4];
                oid = new SnmpOID(arcs.ToArray());
                value = tag == SnmpAPI.STRING ? new SnmpString(v) : tag == SnmpAPI.INTEGER ? (SnmpVar)new SnmpInt((int)num) : new SnmpUnsignedInt(num, tag);
                return true;
            }
            type = 0;
            oid = null;
            value = null;
            return false;
        }

        /// <summary>
        /// One BER tag-length-value at pos: its tag and its content; pos moves past it.
        /// </summary>
        private static byte[] Tlv(byte[] b, ref int pos, out byte tag)
        {
            tag = b[pos++];
            int len = b[pos++];
            if (len > 0x7F)
            {
                int n = len & 0x7F;
                for (len = 0; n > 0; n--) len = (len << 8) | b[pos++];
            }
            byte[] c = new byte[len];
            Array.Copy(b, pos, c, 0, len);
            pos += len;
            return c;
        }
    }
}
