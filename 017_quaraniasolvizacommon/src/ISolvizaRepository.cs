/*
 * Declares persistence for devices, groups, user authorizations, configuration key/value pairs,
 * per-address remarks, user-to-group links, group graphic objects (GOBJ) and slot rows. Devices
 * and groups come back as a Hashtable, while authorizations, group links, graphic objects and slot
 * rows come back as typed lists. Most writes report success as a bool; addGrp returns an int and
 * deleteRemarkByAddr returns nothing.
 */
using System.Collections;
using System.Collections.Generic;

namespace quarania.solviza.common
{
    public interface ISolvizaRepository
    {
        /// <summary>
        /// 删除一个设备
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        bool delDev(CDataBasePropery.dranorixDeviceTableRow row);

        Hashtable findAllDev();

        bool saveDev(CDataBasePropery.dranorixDeviceTableRow row);

        bool editDev(CDataBasePropery.dranorixDeviceTableRow row);

        Hashtable findAllGrp();

        bool delGrp(int thisID);

        int addGrp(CDataBasePropery.UserGroupTableRow row);

        bool editGrp(CDataBasePropery.UserGroupTableRow row);

        List<CDataBasePropery.dranorixUserAuthorizeTableRow> findAllAuth();

        bool saveAuth(CDataBasePropery.dranorixUserAuthorizeTableRow row);

        CDataBasePropery.dranorixUserAuthorizeTableRow findAuthByName(string name);

        bool editAuth(CDataBasePropery.dranorixUserAuthorizeTableRow row);

        bool deletAuth(CDataBasePropery.dranorixUserAuthorizeTableRow row);

        string findConfigByKey(string key);

        bool saveConfig(string key, string value);

        void deleteRemarkByAddr(string addr);

        bool saveRemark(string addr, string remark);

        string findRemark(string addr);

        List<int> GetUserDevGrpInfo(int UID);

        bool SetUserDevGrpInfo(CDataBasePropery.dranorixUserDevGrpInfo iorInfo);

        bool clearUserDevGrpInfo(string orderName, int pValue);



        List<GOBJ> findGobjByID(int grpid);


        bool saveGobj(GOBJ row);

        /// <summary>
        /// Graphic elements can be cleared in three ways: by group ID, by child group of a group
        /// ID, or by a linked IP.
        /// </summary>
        bool clearElemetTableByGID(int grpid);

        bool clearChildElemetTableByGID(int grpid);

        bool clearElemetTableByLinked(string pIp);


        /// <summary>
        /// Slot rows reuse the device row type, so slots and devices share one row schema;
        /// slotTableGetAllRowsByAdrr narrows the slot rows to one address.
        /// </summary>
        bool slotTableInsertRow(CDataBasePropery.dranorixDeviceTableRow row);

        bool clearSlotTableByIP(string addr);

        List<CDataBasePropery.dranorixDeviceTableRow> slotTableGetAllRows();

        List<CDataBasePropery.dranorixDeviceTableRow> slotTableGetAllRowsByAdrr(string addr);

        bool offNewCoon();
    }
}
