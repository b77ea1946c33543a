using System.Collections;
using System.Collections.Generic;
using quarania.solviza.common;
using WiseviewDatabase;

namespace FenroLia
{
    /// <summary>
    /// 主数据库: the device tree's groups and devices in MySQL hfctraplogs (CDatabaseEngineMYSQL),
    /// in the list forms the kernel and the tree read.
    /// </summary>
    public class MainRepository : CDatabaseEngineMYSQL
    {
        public MainRepository()
        {
            offNewCoon();
        }

        /// <summary>
        /// The groups by ID, so that a parent group comes before the groups under it.
        /// </summary>
        public new List<CDataBasePropery.UserGroupTableRow> UserGroupTableGetAllRows()
        {
            List<CDataBasePropery.UserGroupTableRow> list = new List<CDataBasePropery.UserGroupTableRow>();
            foreach (DictionaryEntry e in base.UserGroupTableGetAllRows())
                list.Add((CDataBasePropery.UserGroupTableRow)e.Value);
            list.Sort((a, b) => a.UserGroupID.CompareTo(b.UserGroupID));
            return list;
        }

        public new bool UserGroupTableInsertRow(CDataBasePropery.UserGroupTableRow row)
        {
            return base.UserGroupTableInsertRow(row) != -1;
        }

        public List<CDataBasePropery.dranorixDeviceTableRow> DeviceTableGetAllRows(NetTypes t)
        {
            List<CDataBasePropery.dranorixDeviceTableRow> list = new List<CDataBasePropery.dranorixDeviceTableRow>();
            foreach (CDataBasePropery.dranorixDeviceTableRow r in base.DeviceTableGetAllRows().Values)
                if (r.NetType == t) list.Add(r);
            return list;
        }
    }
}
