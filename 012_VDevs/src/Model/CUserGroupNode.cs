/*
 * Tree node for a user group that wraps the group's database row, writes name and parent changes
 * straight into that row, and switches the group icon by alarm level.
 */
using WiseviewDatabase;
using quarania.solviza.common;
using UserGroupTableRow = quarania.solviza.common.CDataBasePropery.UserGroupTableRow;
namespace VDevs.Model
{
    public class CUserGroupNode : CTreeViewNode
    {
        public int isAlarm;//判断组内设备是否报警

        public int updateEventVersion;
        private UserGroupTableRow _DatabaseInfo;
        public UserGroupTableRow DatabaseInfo
        {
            get { return _DatabaseInfo; }
            set { _DatabaseInfo = value; }
        }
        /// <summary>
        /// Reads and writes go through DatabaseInfo, so the node keeps no copy of its own and needs
        /// a non-null row.
        /// </summary>
        public int ParentGroupID
        {
            get { return DatabaseInfo.ParentGroupID; }
            set { DatabaseInfo.ParentGroupID = value; }
        }
        public int UserGroupID
        {
            get { return DatabaseInfo.UserGroupID; }
        }
        /// <summary>
        /// Renaming updates both the displayed node name and the row's UserGroupName.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                DatabaseInfo.UserGroupName = value;
            }
        }
        public UserDevGrpPriv userDevGrpPriv
        {
            get;set;
        }
        /// <summary>
        /// The node's Key is taken from the row's UserGroupID; a null row throws here.
        /// </summary>
        public CUserGroupNode(UserGroupTableRow row)
            : base(TreeViewNodeTypes.UserGroup, row.UserGroupName)
        {
            DatabaseInfo = row;
            this.Key = row.UserGroupID;
        }

        /// <summary>
        /// flag is compared against typeEventLevel values: minor shows the yellow group icon, major
        /// the red one, and any other value restores the plain icon.
        /// </summary>
        public void setAlarmsts(int flag)
        {
            switch (flag)
            {
                case (int)typeEventLevel.minor:
                    this.Image = Properties.Resources.homeGrpYellow;//加黄
                    break;
                case (int)typeEventLevel.major:
                    this.Image = Properties.Resources.homeGrpRed;//加红
                    break;
                default:
                    this.Image = Properties.Resources.homeGrp;//不修改
                    break;
            }



        }





    }
}
