// Stand-in for the AdventNet SNMP API: the MIB loader. Reads the OID assignments of SMIv1/SMIv2
// MIB text files (OBJECT IDENTIFIER, OBJECT-TYPE, MODULE-IDENTITY, OBJECT-IDENTITY,
// NOTIFICATION-TYPE, groups, ...) into a label <-> OID tree; everything else in the file is skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using adventnet.snmp.snmp2;

namespace adventnet.snmp.mibs
{
    public class MibNode
    {
        public string label;
        private int[] oid;
        internal string module, file;
        public MibNode(string label, int[] oid) { this.label = label; this.oid = oid; }
        public int[] getOID() { return oid; }
    }

    public class MibOperations
    {
        static readonly string[] Macros = { "OBJECT-TYPE", "MODULE-IDENTITY", "OBJECT-IDENTITY", "NOTIFICATION-TYPE",
            "OBJECT-GROUP", "NOTIFICATION-GROUP", "MODULE-COMPLIANCE", "AGENT-CAPABILITIES", "TRAP-TYPE" };
        static readonly string Roots = "ccitt 0;iso 1;joint-iso-ccitt 2;org 1.3;dod 1.3.6;internet 1.3.6.1;directory 1.3.6.1.1;" +
            "mgmt 1.3.6.1.2;mib-2 1.3.6.1.2.1;system 1.3.6.1.2.1.1;interfaces 1.3.6.1.2.1.2;transmission 1.3.6.1.2.1.10;" +
            "experimental 1.3.6.1.3;private 1.3.6.1.4;enterprises 1.3.6.1.4.1;security 1.3.6.1.5;snmpV2 1.3.6.1.6;" +
            "snmpDomains 1.3.6.1.6.1;snmpProxys 1.3.6.1.6.2;snmpModules 1.3.6.1.6.3;zeroDotZero 0.0";

        readonly List<MibNode> nodes = new List<MibNode>();
        readonly Dictionary<string, MibNode> byLabel = new Dictionary<string, MibNode>();
        readonly Dictionary<string, MibNode> byOid = new Dictionary<string, MibNode>();
        // definitions whose parent is not known yet: label, module, file, parent, arcs
        readonly List<string[]> unresolved = new List<string[]>();

        public MibOperations()
        {
            foreach (string r in Roots.Split(';'))
            {
                string[] kv = r.Split(' ');
                Add(kv[0], new SnmpOID(kv[1]).ToIntArray(), "SNMPv2-SMI", null);
            }
        }

        public void loadMibModule(string file)
        {
            if (!File.Exists(file) && File.Exists(file.Replace('\\', '/'))) file = file.Replace('\\', '/');
            // strings become "" and comments (-- to the end of the line or the next --) a blank
            string text = Regex.Replace(File.ReadAllText(file), "\"[^\"]*\"|--.*?(--|$)",
                m => m.Value[0] == '"' ? " \"\" " : " ", RegexOptions.Multiline);
            List<string> t = new List<string>();
            foreach (Match m in Regex.Matches(text, @"::=|[A-Za-z0-9_-]+|""""|\S")) t.Add(m.Value);
            string module = t.Count > 1 && t[1] == "DEFINITIONS" ? t[0] : Path.GetFileName(file);
            string current = null;
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (Array.IndexOf(Macros, t[i + 1]) >= 0 && IsName(t[i]))
                    current = t[i + 1] == "TRAP-TYPE" ? null : t[i];
                else if (t[i + 1] == "OBJECT" && i + 3 < t.Count && t[i + 2] == "IDENTIFIER" && t[i + 3] == "::=" && IsName(t[i]))
                    current = t[i];
                else if (t[i] == "::=" && t[i + 1] == "{" && current != null)
                {
                    // { parent 1 2 } or { iso(1) org(3) 6 }: the first item is the parent, the rest are arcs
                    List<string> def = new List<string> { current, module, Path.GetFileName(file) };
                    for (int j = i + 2; j < t.Count && t[j] != "}"; j++)
                    {
                        if (t[j] == "(" && j + 2 < t.Count) { def[def.Count - 1] = (def.Count == 4 ? "#" : "") + t[j + 1]; j += 2; }
                        else def.Add(t[j]);
                    }
                    unresolved.Add(def.ToArray());
                    current = null;
                }
            }
            for (bool progress = true; progress;)
            {
                progress = false;
                foreach (string[] d in unresolved.ToArray())
                {
                    List<int> oid = new List<int>();
                    if (d.Length < 4) { unresolved.Remove(d); continue; }
                    MibNode parent;
                    int n;
                    if (d[3].StartsWith("#") || int.TryParse(d[3], out n)) oid.Add(int.Parse(d[3].TrimStart('#')));
                    else if (byLabel.TryGetValue(d[3], out parent)) oid.AddRange(parent.getOID());
                    else continue;
                    for (int k = 4; k < d.Length; k++) if (int.TryParse(d[k], out n)) oid.Add(n);
                    Add(d[0], oid.ToArray(), d[1], d[2]);
                    unresolved.Remove(d);
                    progress = true;
                }
            }
        }

        static bool IsName(string s) { return s.Length > 0 && char.IsLetter(s[0]) && s != "IMPORTS" && s != "FROM" && s != "SYNTAX"; }

        void Add(string label, int[] oid, string module, string file)
        {
            MibNode node = new MibNode(label, oid) { module = module, file = file };
            nodes.Add(node);
            if (!byLabel.ContainsKey(label)) byLabel[label] = node;
            byLabel[module + "::" + label] = node;
            string key = new SnmpOID(oid).ToString();
            if (!byOid.ContainsKey(key)) byOid[key] = node;
        }

        /// <summary>"name" or "MODULE::name"; a dotted numeric OID is returned as is; null if unknown.</summary>
        public SnmpOID getSnmpOID(string label)
        {
            if (label == null) return null;
            MibNode n;
            if (byLabel.TryGetValue(label.Trim(), out n)) return new SnmpOID(n.getOID());
            return Regex.IsMatch(label.Trim(), @"^\.?\d+(\.\d+)*$") ? new SnmpOID(label) : null;
        }

        /// <summary>The node with the longest OID that is a prefix of oid (the node itself if defined).</summary>
        public MibNode getNearestNode(SnmpOID oid)
        {
            if (oid == null) return null;
            int[] p = oid.ToIntArray();
            for (int len = p.Length; len > 0; len--)
            {
                MibNode n;
                int[] prefix = new int[len];
                Array.Copy(p, prefix, len);
                if (byOid.TryGetValue(new SnmpOID(prefix).ToString(), out n)) return n;
            }
            return null;
        }

        /// <summary>The node with this label defined in the given file or module (any loaded one if empty).</summary>
        public MibNode getMibNode(string label, string mibFileName)
        {
            if (label == null) return null;
            if (label.Contains("::")) { MibNode n; return byLabel.TryGetValue(label, out n) ? n : null; }
            string f = string.IsNullOrEmpty(mibFileName) ? null : Path.GetFileName(mibFileName.Replace('\\', '/'));
            foreach (MibNode n in nodes)
                if (n.label == label && (f == null || f == n.module || f == n.file)) return n;
            return null;
        }
    }
}
