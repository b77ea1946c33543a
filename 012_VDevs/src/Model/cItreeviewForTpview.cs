/*
 * Declares the contract a tree view calls to rename devices or groups, fetch them by IP or group
 * ID and show a group's Tpview, plus enums that tag tree nodes and device properties.
 */
namespace VDevs.Model
{
    public interface ItreeviewForTpview
    {
        /// <summary>
        /// Renames a device found by IP; the int overload below renames a group.
        /// </summary>
        void UpdateDatabaseForTpview(string IP, string newName);
        void UpdateDatabaseForTpview(int grpID, string newName);
        void showTpView(int grpID);
        CDeviceBase getIt(string ip);
        CUserGroupNode getIt(int grpID);
    }

    /// <summary>
    /// Treeview的所有类型的值
    /// </summary>
    public enum TreeViewNodeTypes
    {
        Unknown = 0,
        MainGroupRegister = 1,
        MainGroupInvalid = 2,
        MainGroupUnregister = 3,
        UserGroup = 4,
        HeaderControl = 5,
        DeviceNodeIP = 6,
        DeviceNodeMAC = 7,
        DeviceInfoIP = 8,
        DeviceInfoTP = 9,
        DeviceInfoID = 10,
        DeviceInfoMD = 11,
        DeviceInfoSN = 12,
        SubnetDevNode = 13,
        DeviceInfoDEVICEID = 14,
        /// <summary>
        /// Has no explicit value, so it takes 15, one past DeviceInfoDEVICEID.
        /// </summary>
        DeviceNode,
        // The names the 016 tree gives the same node kinds.
        EQUIPMENT = DeviceNode,
        GROUP = MainGroupRegister,
        UNDEF_ROOT = MainGroupUnregister,
        USERGROUP = UserGroup
    }

    /// <summary>
    /// 设备属性的枚举表示
    /// </summary>
    public enum propertyEnum
    {
        /// <summary>
        /// Values start at 3 and differ from the matching TreeViewNodeTypes members (DeviceInfoTP
        /// is 9), so converting between them needs an explicit mapping rather than a cast.
        /// </summary>
        DevInfoTP = 3,
        DevInfoID = 4,
        DevInfoMD = 5,
        DevInfoSN = 6,
    }
}
