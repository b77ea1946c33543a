/*
 * Shows managed network devices in a WinForms tree with two fixed roots: registered devices nested
 * under user groups loaded from the database, and unregistered devices found by search. One
 * Hashtable indexes every shown node, with groups keyed by Int32 group ID and devices keyed by
 * address string. The two indexers, the find dialog, trap positioning and the bulk device queries
 * all read that table. A mouse click records the clicked node in LastContextMenuNode, and most
 * context-menu handlers then act on that recorded node, so a menu command assumes a click came
 * first and that the node is of the kind the menu belongs to. Creating or deleting a registered
 * node calls a database wrapper first and changes the tree through ShowNode or remNode only when
 * the wrapper returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VDevs.Model;
using quarania.solviza.common;
using quarania.solviza.common.CDataBasePropery;
using quarania.solviza.BaseLog;
using System.Collections;

namespace FenroLia
{
	/// <summary>
	/// Summary description for CViewDevTree.
	/// </summary>
	public sealed class CViewDevTree : TreeView , ItrapPostion
	{
        private CTreeViewNode LastDragNode = null;
        /// <summary>
        /// Set in CViewDevTree_MouseClick for any mouse button. The menu handlers cast it to the
        /// node type their menu is attached to, so it reflects the last clicked node rather than
        /// the selected one.
        /// </summary>
        private CTreeViewNode LastContextMenuNode;

        /// <summary>
        /// Root for registered devices and user groups. ShowNode falls back to it when a node's
        /// parent or group ID has no group entry in the index.
        /// </summary>
        private readonly CTreeViewNode _MainGroupRegister;
        public CTreeViewNode MainGroupRegister { get { return _MainGroupRegister; } }

        /// <summary>
        /// Root for devices whose IsRegister is false. ShowNode places every such device here,
        /// whatever its group ID.
        /// </summary>
        private readonly CTreeViewNode _MainGroupUnregister;
        public CTreeViewNode MainGroupUnregister { get { return _MainGroupUnregister; } }

        /// <summary>
        /// The menu strips are built once in the constructor. The two root menus are attached
        /// there, and the group and device menus are attached by ShowNode.
        /// </summary>
        private readonly ContextMenuStrip _RegisterGroupContextMenu;
        public ContextMenuStrip RegisterGroupContextMenu { get { return _RegisterGroupContextMenu; } }

        private readonly ContextMenuStrip _UnregisterGroupContextMenu;
        public ContextMenuStrip UnregisterGroupContextMenu { get { return _UnregisterGroupContextMenu; } }

        /// <summary>
        /// Same object as retMenu. It is shared by the register root and by every user group node,
        /// which is why the right-click handler switches its items on and off for each node type.
        /// </summary>
        private readonly ContextMenuStrip _UserGroupContextMenu;
        public ContextMenuStrip UserGroupContextMenu { get { return _UserGroupContextMenu; } }
               
        private readonly ContextMenuStrip _HeaderControlContextMenu;
        public ContextMenuStrip HeaderControlContextMenu { get { return _HeaderControlContextMenu; } }

        /// <summary>
        /// Attached by ShowNode to every registered device node.
        /// </summary>
        private readonly ContextMenuStrip _DeviceNodeIPContextMenu;
        public ContextMenuStrip DeviceNodeIPContextMenu { get { return _DeviceNodeIPContextMenu; } }

        private readonly ContextMenuStrip _DeviceNodeMACContextMenu;
        public ContextMenuStrip DeviceNodeMACContextMenu { get { return _DeviceNodeMACContextMenu; } }

        /// <summary>
        /// Attached by ShowNode to every unregistered device node.
        /// </summary>
        private readonly ContextMenuStrip _UnregisterDevContextMenu;
        public ContextMenuStrip UnregisterDevContextMenu { get { return _UnregisterDevContextMenu; } }

        /// <summary>
        /// Holds Int32 group IDs and String addresses side by side; keys of different types never
        /// compare equal, so they cannot collide. Hashtable returns null for a missing key, which
        /// both indexers rely on. Callers that run ShowNode or remNode lock on this table.
        /// </summary>
        Hashtable listDevHash = new Hashtable();

        /// <summary>
        /// Returns null both when the ID is absent and when the stored node is not a UserGroup. A
        /// null result makes ShowNode attach the child to MainGroupRegister.
        /// </summary>
        public CUserGroupNode this[Int32 usrgroupkey]
        {
            get
            {
                CTreeViewNode node = (CTreeViewNode)listDevHash[usrgroupkey];
                return node == null ? null : node.NodeType == TreeViewNodeTypes.UserGroup ? (CUserGroupNode)node : null;
            }
        }

        /// <summary>
        /// Exact, case-sensitive String match against the stored key. The find dialog uppercases
        /// its input before calling this.
        /// </summary>
        public CDevNode this[String address]
        {
            get
            {
                CTreeViewNode node = (CTreeViewNode)listDevHash[address];
                return node == null ? null : node.NodeType == TreeViewNodeTypes.Device ? (CDevNode)node : null;
            }
        }
        /// <summary>
        /// Updated to the uppercased text after each confirmed find, whether or not a device was
        /// found.
        /// </summary>
        string LastFindDeviceAddress = "192.168.0.253";	// 上次查找用到的IP地址

        /// <summary>
        /// The order of steps matters: InitializeComponent creates imageList1 before it is assigned
        /// to ImageList, and retMenu must exist before CreateUserGroupContextMenu appends to it.
        /// The menus must also exist before they are attached to the two roots.
        /// </summary>
        public CViewDevTree(Control container)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The tree inserts itself into the passed container, so the caller does not add it
            // separately.
            container.Controls.Add(this);
            SuspendLayout();

            _MainGroupRegister = new CTreeViewNode(TreeViewNodeTypes.MainRegister, ClsLanguageExmp.isEn ? "Device list" : "设备列表");
            _MainGroupUnregister = new CTreeViewNode(TreeViewNodeTypes.MainUnregister, ClsLanguageExmp.isEn ? "Search result" : "搜索结果");

            Nodes.AddRange(new TreeNode[] { MainGroupRegister, MainGroupUnregister });
            MainGroupRegister.Expand();

            AllowDrop = true;
            SelectedNode = null;

            // Created here and filled by CreateUserGroupContextMenu, which appends to it rather
            // than returning a new strip.
            retMenu = new ContextMenuStrip();
            _RegisterGroupContextMenu = CreateRegisterGroupSpaceMenu();
            _UnregisterGroupContextMenu = CreateUnregisterGroupSpaceMenu();
            _UserGroupContextMenu = CreateUserGroupContextMenu();
            _HeaderControlContextMenu = CreateHeaderControlContextMenu();
            _DeviceNodeIPContextMenu = CreateDeviceNodeIPContextMenu();
            _DeviceNodeMACContextMenu = CreateDeviceNodeMACContextMenu();
            _UnregisterDevContextMenu = CreateUnregisterDevContextMenu();

            // The register root shares the group menu; the right-click handler then leaves only
            // group creation enabled there.
            MainGroupRegister.ContextMenuStrip = UserGroupContextMenu;
            MainGroupUnregister.ContextMenuStrip = _UnregisterGroupContextMenu;
            ImageList = imageList1;
            // This key names the last image registered in InitializeComponent.
            SelectedImageKey = "empty.png";


            // Groups are shown in the order the rows come back. ShowNode only finds parents that
            // are already indexed, so a group whose parent row comes later is attached to
            // MainGroupRegister.
            List<UserGroupTableRow> list = CAppKernel.DatabaseEngine.UserGroupTableGetAllRows();
            if (list.Count > 0)
            {
                CUserGroupNode node;                
                foreach (UserGroupTableRow item in list)
                {
                    node = new CUserGroupNode(item);
                    ShowNode(node);
                }
            }
        }

        /// <summary>
        /// 判断child是否是parent的子节点，包括子节点的子节点
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="child"></param>
        /// <returns></returns>
        bool IsSupersetNode(CTreeViewNode parent, CTreeViewNode child)
        {
            // A node without a parent, such as either root, or a null parent argument ends the
            // walk with false.
            if (child.Parent == null || parent == null)
            {
                return false;
            }
            // Equality is tested before the type check, so a direct parent of any type matches,
            // including a root.
            if (child.Parent.Equals(parent))
            {
                return true;
            }
            // The walk continues only through user-group ancestors. Example: for device D in group
            // G2 inside G1, IsSupersetNode(G1, D) sees D.Parent = G2, which is not G1 but is a
            // UserGroup, so it recurses with G2; G2.Parent is G1, giving true.
            if (child.Parent.NodeType != TreeViewNodeTypes.UserGroup)
            {
                return false;
            }
            return IsSupersetNode(parent, (CTreeViewNode)child.Parent);	
        }
        #region createMenu	  -----弹出菜单
        private ContextMenuStrip CreateRegisterGroupSpaceMenu()
        {
            // Each item uses the (text, image, handler) Add overload. In a ContextMenuStrip a
            // plain "-" string is added as a separator.
            return new ContextMenuStrip
            {
                Items = {
                    {ClsLanguageExmp.formGet("创建IP设备"), null, CreateIPDeviceToGroupHandler}, "-",		//在分组下（已注册）
                    {ClsLanguageExmp.formGet("创建分组"), null, CreateUserGroupHandler}, 
                    {ClsLanguageExmp.formGet("刷新"), null, RefreshTreeViewHandler},  				
                    "-", 
                    { ClsLanguageExmp.formGet("查找"), null, FindDeviceNodeHandler }, 
				}
            };
        }

        private ContextMenuStrip CreateUnregisterGroupSpaceMenu()		//未注册设备显示菜单项
        {
            return new ContextMenuStrip
            {
                Items ={
                    {ClsLanguageExmp.formGet("刷新"), null, RefreshTreeViewHandler},
                    "-",
                    {ClsLanguageExmp.formGet("地址段搜索II类设备"), null, UserSearchAgentHandler},
                    {ClsLanguageExmp.formGet("广播包搜索II类设备"), null, BroadcastSearchAgentHandler},	//use search agent like terminal
                    "-",
                    { ClsLanguageExmp.formGet("清空未注册设备"), null, DeleteUnregisterDevices }
                    
				}
            };
        }

        // User Group Context Menu
        private ContextMenuStrip CreateUserGroupContextMenu()			//弹出菜单--修改
        {
            // Appends to the shared retMenu, so this must run exactly once and after retMenu is
            // created. The right-click handler later finds the group-creation item by comparing
            // its text with the same formGet result.
            retMenu.Items.Add(ClsLanguageExmp.formGet("创建IP设备"), null,CreateIPDeviceToGroupHandler);
            retMenu.Items.Add("-");
            retMenu.Items.Add(ClsLanguageExmp.formGet("更名"), null,ChangeUserGroupNameHandler);	
            retMenu.Items.Add(ClsLanguageExmp.formGet("删除"), null,DeleteUserGroupHandler);
            retMenu.Items.Add(ClsLanguageExmp.formGet("创建分组"), null,CreateUserGroupHandler);
            retMenu.Items.Add("-");
            retMenu.Items.Add(ClsLanguageExmp.formGet("查找"), null,FindDeviceNodeHandler);
            return retMenu;
        }

        private ContextMenuStrip CreateHeaderControlContextMenu()
        {
            // Exposed through HeaderControlContextMenu; this class does not attach it to any node.
            return new ContextMenuStrip
            {
                Items = {
                    { ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler},
                    "-",
                    {ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler},
                    {ClsLanguageExmp.formGet("修改读写团体名"), null, SetRWCommunityHandler},
                    "-",
                    { ClsLanguageExmp.formGet("手动创建I类设备"), null, CreateMACDeviceHandler },
                    { ClsLanguageExmp.formGet("自动搜索I类设备"), null, RenameDeviceHandler },
				    {ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler},

                }
            };
        }

        // Device Node IP Context Menu
        private ContextMenuStrip CreateDeviceNodeIPContextMenu()		//IP注册的设备节点的右键菜单，
        {
            return new ContextMenuStrip
            {
               Items = {
                    {ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler},
                    "-",
                    {ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler},
                    {ClsLanguageExmp.formGet("修改读写团体名"),null,SetRWCommunityHandler},
                    "-",
				   { ClsLanguageExmp.formGet("更名"), null, RenameDeviceHandler },
                   { ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler },
                   { ClsLanguageExmp.formGet("修改设备IP"), null, ChangDeviceIP },
				}
            };
        }

        // Device Node MAC Context Menu
        private ContextMenuStrip CreateDeviceNodeMACContextMenu()	//MAC节点
        {
            return new ContextMenuStrip
            {
                Items = {
					{ ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler},
					"-", 
					{ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler},
					{ClsLanguageExmp.formGet("修改读写团体名"),null,SetRWCommunityHandler},
					"-", 
                    { ClsLanguageExmp.formGet("更名"), null, RenameDeviceHandler },
					{ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler},
				}
            };
        }

        // Unregister Device Context Menu
        private ContextMenuStrip CreateUnregisterDevContextMenu()		//未注册设备的右键菜单
        {
            return new ContextMenuStrip
            {
                Items = {
                    {ClsLanguageExmp.formGet("注册该设备"), null, RegisterNewDeviceHandler }
				}
            };
        }
        #endregion

        #region create handler
        // Register Group Space Context Menu Handler
        private void CreateIPDeviceToGroupHandler(object sender, System.EventArgs e)
        {
            // Only a permission value of exactly 1 lets the handler go on; the other create,
            // delete and register handlers use the same test.
            if (CAppKernel.ViewAppMain.AuthCreDeviceApp != 1) { return; }

            // The dialog writes into this info object, and nothing further happens unless it
            // reports IsValid afterwards.
            CDiaglogRegIPDev.CRegIPDevInfo newdev = new CDiaglogRegIPDev.CRegIPDevInfo();
            using (CDiaglogRegIPDev diaglog = new CDiaglogRegIPDev(newdev))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (newdev.IsValid)
                {
                    // Any address already in the index is rejected before a database write,
                    // whether that entry is registered or a search result.
                    if (CAppKernel.ViewDevTree[newdev.DeviceBase.NetAddress] != null)
                    {
                        MessageBox.Show(ClsLanguageExmp.isEn ? "Equipment already exists" : "所指定的IP地址已经有设备存在", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return;
                    }
                    // The clicked node must be a user group here, because of the cast below. On
                    // MainGroupRegister this item is disabled by the right-click handler.
                    if (LastContextMenuNode != null)
                    {
                        newdev.DeviceBase.UserGroupID = ((CUserGroupNode)LastContextMenuNode).UserGroupID;
                    }
                    else
                    {
                        return;
                    }

                    // The tree changes only when the database insert returns true. ShowNode then
                    // places the node according to its IsRegister flag and UserGroupID.
                    if (Register(newdev.DeviceBase))
                    {
                        lock (listDevHash)
                        {
                            ShowNode(newdev.DeviceBase);
                        }
                        if (Program._ViewOperLog != null)	//C 操作日志记录操作
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation,
                                                               ClsLanguageExmp.formGet("创建IP设备") + "：" +
                                                               newdev.DeviceBase.Name + "@" +
                                                               newdev.DeviceBase.NetAddress,
                                                               Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }

        // 创建分组
        private void CreateUserGroupHandler(object sender, System.EventArgs e)
        {
            // Group creation needs its own permission value of exactly 1.
            if (CAppKernel.ViewAppMain.AuthCreDeviceGroupApp != 1) { return; }

            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(string.Empty);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("创建分组"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid)
                {
                    if (LastContextMenuNode == null)
                    {
                        return;
                    }
                    Int32 parentgroupid;
                    // A menu opened on the register root gives parent ID -1. Otherwise the clicked
                    // group's ID becomes the parent, so the new group nests one level below it.
                    if (LastContextMenuNode.NodeType == TreeViewNodeTypes.MainRegister)
                    {
                        parentgroupid = -1;
                    }
                    else
                    {
                        CUserGroupNode parentnode = (CUserGroupNode)LastContextMenuNode;
                        parentgroupid = parentnode.UserGroupID;
                    }
                    // The row starts with ID 0, the entered name and the chosen parent. The node
                    // is shown only if the database insert succeeds.
                    UserGroupTableRow userDatainfo = new UserGroupTableRow(0, val.InputString, parentgroupid);
                    CUserGroupNode node = new CUserGroupNode(userDatainfo);
                    if (Register(node))
                    {
                        if (Program._ViewOperLog != null) //C 操作日志记录操作
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.UserGroupOperation,
                                                               ClsLanguageExmp.formGet("创建分组") + "：" + val.InputString,
                                                               Properties.Settings.Default.UserName);
                        }
                        lock (listDevHash)
                        {
                            ShowNode(node);
                        }
                    }
                }
            }
        }

        // RefreshTreeView
        private void RefreshTreeViewHandler(object sender, System.EventArgs e)			//刷新树
        {
        }

        // Expand All Tree Node
        private void ExpandAllTreeNodeHandler(object sender, System.EventArgs e)
        {
            // Expands every group and device level under the register root.
            MainGroupRegister.ExpandAll();			//分组菜单扩展项
        }

        // FindDeviceNode
        private void FindDeviceNodeHandler(object sender, System.EventArgs e)		//设备查找菜单项
        {
            // The dialog is pre-filled with the previous search text.
            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(LastFindDeviceAddress);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("查找"), ClsLanguageExmp.formGet("请输入要查找的设备IP或MAC地址") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid)
                {
                    // Uppercasing lets lowercase hex input match keys stored in uppercase; digits
                    // and dots in an IP address are unchanged.
                    val.InputString = val.InputString.ToUpper();
                    CDevNode foundNode = this[val.InputString];
                    if (foundNode != null)
                    {
                        // Selects the match and expands its immediate parent group so that the
                        // node is visible.
                        SelectedNode = foundNode;
                        if (foundNode.Parent != null)
                        {
                            foundNode.Parent.Expand();
                        }
                    }
                    else
                    {
                        MessageBox.Show(ClsLanguageExmp.formGet("找不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    LastFindDeviceAddress = val.InputString;
                }
            }
        }

        // RenameDevGroupNode
        private void ChangeUserGroupNameHandler(object sender, System.EventArgs e)		//在树节点（用户组节点处）右键---修改用户组名
        {
            // Because of the as-cast, a non-group node would give null here. The handler therefore
            // relies on the menu being opened on a CUserGroupNode, and on the root this item is
            // disabled.
            CUserGroupNode newUserGroup = LastContextMenuNode as CUserGroupNode;
            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(newUserGroup.Name);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid && newUserGroup.Name != val.InputString)
                {
                    String oldName = newUserGroup.Name;
                    newUserGroup.Name = val.InputString;
                    // A group with ID 0 is renamed only in the tree. For any other ID, a failed
                    // database update puts the old name back and nothing is logged.
                    if (newUserGroup.UserGroupID != 0)
                    {
                        if (!UpdateDatabase(newUserGroup))
                        {
                            newUserGroup.Name = oldName;
                        }
                        else
                        {
                            if (Program._ViewOperLog != null)//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.UserGroupOperation, ClsLanguageExmp.formGet("更改用户分组名称") + "：" + oldName + "->" + val.InputString, Properties.Settings.Default.UserName);
                            }
                        }
                    }
                }
            }
        }

        // UnregisterDevGroup		//删除用户分组
        private void DeleteUserGroupHandler(object sender, System.EventArgs e)
        {
            if (CAppKernel.ViewAppMain.AuthDelDeviceGroupApp != 1) { return; }

            CUserGroupNode usergroup = LastContextMenuNode as CUserGroupNode;
            // Any child, whether a group or a device, blocks deletion, so a group has to be
            // emptied first.
            if (usergroup.Nodes.Count > 0)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("该分组包含了子分组或设备，不允许删除") + "。", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Because && short-circuits, Unregister runs only after the user answers Yes. The node
            // leaves the tree only if the database delete also returns true.
            if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "(" + LastContextMenuNode.Name + ")?",
                                                    "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) && Unregister(usergroup))
            {
                remNode(usergroup);
                if (Program._ViewOperLog != null)	//C 操作日志记录操作
                {
                    Program._ViewOperLog.InsertOperLog(OperLogTypes.UserGroupOperation, ClsLanguageExmp.formGet("删除用户分组") + "：" + usergroup.Name, Properties.Settings.Default.UserName);
                }
            }
        }

        // Expand Sub Tree Node
        private void ExpandSubTreeNodeHandler(object sender, System.EventArgs e)
        {
            // Locks the control object, as remNode does when it detaches nodes.
            lock (this)
            {
                LastContextMenuNode.ExpandAll();
            }
        }

        private void ShowDeviceViewHandler(object sender, System.EventArgs e)
        {
            // The hard cast requires a device node. The parameter view then opens only for a
            // registered device that is not already the current one.
            CDevNode node = (CDevNode)LastContextMenuNode;
            if (node.NodeType == TreeViewNodeTypes.Device && node.NetAddress != CAppKernel.ViewDevGroups.CurrentDeviceNetAddress && node.IsRegister)
            {
                CAppKernel.ViewDevGroups.addDevView(node);
            }
        }

        // SetROCommunityHandler
        private void SetROCommunityHandler(object sender, System.EventArgs e)	//snmp团体名，右键修改
        {
            // The new read-only community is written to the node and, when present, to its cDevice
            // under the node's lock before the database is updated.
            CDevNode node = LastContextMenuNode as CDevNode;
            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(node.ROCommunity);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("修改只读团体名"), ClsLanguageExmp.formGet("请在下面的框中输入只读团体名") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid && node.ROCommunity != val.InputString)
                {
                    String oldCommunity = node.ROCommunity;
                    lock (node)
                    {
                        node.ROCommunity = val.InputString;
                        if (node.cDevice != null)
                        {
                            node.cDevice.ROCommunity = val.InputString;
                        }
                    }
                    // On a failed update the node's previous value is restored and an error is
                    // shown. A success is logged with the old and new values and the device
                    // address.
                    if (!UpdateDatabase(node))
                    {
                        lock (node)
                        {
                            node.ROCommunity = oldCommunity;
                        }
                        MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                    else
                    {
                        if (Program._ViewOperLog != null)	//C 操作日志记录操作
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改") + node.NetAddress + ClsLanguageExmp.formGet("的只读团体名") + "：" + oldCommunity + "->" + val.InputString, Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }

        // SetRWCommunityHandler
        private void SetRWCommunityHandler(object sender, System.EventArgs e)
        {
            // Follows the same steps as SetROCommunityHandler, applied to the read-write
            // community.
            CDevNode node = LastContextMenuNode as CDevNode;
            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(node.RWCommunity);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("修改读写团体名"), ClsLanguageExmp.formGet("请在下面的框中输入读写团体名") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid && node.RWCommunity != val.InputString)
                {
                    String oldCommunity = node.RWCommunity;
                    lock (node)
                    {
                        node.RWCommunity = val.InputString;
                        if (node.cDevice != null)
                        {
                            node.cDevice.RWCommunity = val.InputString;
                        }
                    }
                    if (!UpdateDatabase(node))
                    {
                        lock (node)
                        {
                            node.RWCommunity = oldCommunity;
                        }
                        MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                    else
                    {
                        if (Program._ViewOperLog != null)	//C 操作日志记录操作
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改") + node.NetAddress + ClsLanguageExmp.formGet("的读写团体名") + "：" + oldCommunity + "->" + val.InputString, Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }

        // UnregisterDevice
        private void DeleteDeviceHandler(object sender, System.EventArgs e)
        {
            // Deletion needs a permission value of exactly 1.
            if (CAppKernel.ViewAppMain.AuthDelDeviceApp != 1) { return; }

            // Registered devices are deleted from the database first. Unregistered ones exist only
            // in the tree and the index, so they are just removed.
            CDevNode node = (CDevNode)LastContextMenuNode;
            if (node != null)
            {
                if (MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "  " + node.Name + "？", ClsLanguageExmp.formGet("删除"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (node.IsRegister)
                    {
                        if (Unregister(node))
                        {
                            // If the deleted device is the one open in the device view, passing
                            // null to addDevView clears that view.
                            if (node.NetAddress == CAppKernel.ViewDevGroups.CurrentDeviceNetAddress)
                            {
                                CAppKernel.ViewDevGroups.addDevView(null);
                            }
                            // Remark text keyed by the address is deleted only after the device
                            // row delete has succeeded.
                            CAppKernel.DatabaseEngine.DeleteDeviceRemarkText(node.NetAddress);	//删除信息真正在此，进入数据库表修改
                            remNode(node);
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("删除") + "：" + node.Name + "@" + node.NetAddress, Properties.Settings.Default.UserName);
                                //先名字再地址是enterprise那里定好的
                            }
                        }
                    }
                    else
                    {
                        remNode(node);
                    }
                }
            }
        }

        // ChangDeviceIP   修改设备ip
        private void ChangDeviceIP(object sender, System.EventArgs e)
        {
            // Unlike the handlers that require exactly 1, this test lets any nonzero permission
            // value through.
            if (CAppKernel.ViewAppMain.AuthSetDeviceParaApp == 0) { return; }
            CDevNode node = (CDevNode)LastContextMenuNode;
            String devName = node.Name;
            // Only online devices reach the change-IP dialog.
            if (!node.IsOnline)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("设备目前已经失效，无法设置参数") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The device type decides which dialog opens. Two types pass their own OID strings, a
            // group of types uses the constructor that takes only the node, receivers qualify by
            // DEVICEID, and any other type does nothing.
            switch (node.SOLVIZAType)
            {
                case SOLVIZATypes.SOLVIZA_Optical_TX:
                    #region rf-evil-rf
                    // These locals are scoped to the whole switch block, so the WOS_Board section
                    // below reassigns them without declaring them again.
                    String ipAddrOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.1";
                    String ipMaskOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.2";
                    String ipGetwayOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.3";
                    using (CDiaglogChangeIP diaglog = new CDiaglogChangeIP(node, ipAddrOID, ipMaskOID, ipGetwayOID))
                    {
                        diaglog.ShowDialog(CAppKernel.ViewAppMain);
                        // A log entry is written only when the dialog reports IsValid. Every
                        // branch uses the same entry text, built from the name captured before the
                        // dialog and the dialog's new address and gateway.
                        if (diaglog.IsValid)
                        {
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改设备") + devName + "/Network information ---> IP:" + diaglog.NewIPaddress + " Gateway:" + diaglog.NewGetway, Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    #endregion
                    break;

                case SOLVIZATypes.SOLVIZA_WOS_Board:
                    #region WOS_board
                    ipAddrOID = ".1.3.6.1.4.1.17409.1.9.100";
                    ipMaskOID = ".1.3.6.1.4.1.17409.1.9.101";
                    ipGetwayOID = ".1.3.6.1.4.1.17409.1.9.102";
                    using (CDiaglogChangeIP diaglog = new CDiaglogChangeIP(node, ipAddrOID, ipMaskOID, ipGetwayOID))
                    {
                        diaglog.ShowDialog(CAppKernel.ViewAppMain);
                        if (diaglog.IsValid)
                        {
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改设备") + devName + "/Network information ---> IP:" + diaglog.NewIPaddress + " Gateway:" + diaglog.NewGetway, Properties.Settings.Default.UserName);
                            }
                        }
                    }

                    #endregion
                    break;

                // This label carries no statements of its own, so Optical_RX shares the section of
                // the labels that follow.
                case SOLVIZATypes.SOLVIZA_Optical_RX:
                    #region solviza_Rx

                case SOLVIZATypes.SOLVIZA_HomeGateway:
                case SOLVIZATypes.SOLVIZA_Power:			// [0003794]【VMS7.5.X新功能BUG】配置工具配置电源设备查询不到设置IP的选项		19.10
                case SOLVIZATypes.SOLVIZA_PowerMonitor:
                case SOLVIZATypes.SOLVIZA_MatteMdule:                                // [0003794]【VMS7.5.X新功能BUG】配置工具配置电源设备查询不到设置IP的选项		19.10
                case SOLVIZATypes.SOLVIZA_InstantMdule:
                case SOLVIZATypes.CC_ProgrammSwitch: 
                case SOLVIZATypes.SOLVIZA_ColorBarRGB:
                case SOLVIZATypes.SOLVIZA_TestPalette:
                case SOLVIZATypes.CC_CCSwitch:
                    using (CDiaglogChangeIP diaglog = new CDiaglogChangeIP(node))
                    {
                        diaglog.ShowDialog(CAppKernel.ViewAppMain);
                        if (diaglog.IsValid)
                        {
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改设备") + devName + "/Network information ---> IP:" + diaglog.NewIPaddress + " Gateway:" + diaglog.NewGetway, Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    #endregion
                    break;

                case SOLVIZATypes.SOLVIZA_Receiver:		//2011.5.9   还是根据具体的snmp值来修改考虑比较好
                    // A receiver gets the dialog only if its DEVICEID contains "HE" or equals
                    // "YZ-1550-YW". Any other receiver reaches break with no action.
                    if (node.DEVICEID.Contains("HE") || node.DEVICEID.Equals("YZ-1550-YW"))
                        using (CDiaglogChangeIP diaglog = new CDiaglogChangeIP(node))
                        {
                            diaglog.ShowDialog(CAppKernel.ViewAppMain);
                            if (diaglog.IsValid)
                            {
                                if (Program._ViewOperLog != null)	//C 操作日志记录操作
                                {
                                    Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("修改设备") + devName + "/Network information ---> IP:" + diaglog.NewIPaddress + " Gateway:" + diaglog.NewGetway, Properties.Settings.Default.UserName);
                                }
                            }
                        }
                    break;
            }
        }

        // RenameDeviceHandler
        private void RenameDeviceHandler(object sender, System.EventArgs e)
        {
            // The current node name pre-fills the dialog, and an unchanged entry does nothing.
            CDialogInputString.CInputStringValue val = new CDialogInputString.CInputStringValue(LastContextMenuNode.Name);
            using (CDialogInputString diaglog = new CDialogInputString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请在下面的框中输入新的设备名称") + "：", val))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (val.IsValid && LastContextMenuNode.Name != val.InputString)
                {
                    CDevNode node = LastContextMenuNode as CDevNode;
                    String oldname = node.Name;
                    // The new name is applied first. For an unregistered device it stays only in
                    // the tree, while for a registered one a failed update restores the old name.
                    node.Name = val.InputString;
                    if (node.IsRegister)
                    {
                        if (UpdateDatabase(node))
                        {
                            if (node.NetAddress == CAppKernel.ViewDevGroups.CurrentDeviceNetAddress)
                            {
                                CAppKernel.ViewDevGroups.SetTabPageTitle(node.Name + '[' + node.NetAddress + ']');
                            }
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("更名") + "：" + oldname + "->" + val.InputString + "@" + node.NetAddress, Properties.Settings.Default.UserName);
                            }
                        }
                        else
                        {
                            node.Name = oldname;
                        }
                    }
                }
            }
        }
        // CreateMACDevice     手动创建设备（MAC节点）；反其道而行（ip节点创建）
        private void CreateMACDeviceHandler(object sender, System.EventArgs e)
        {
        }

        // RegisterNewDeviceHandler
        private void RegisterNewDeviceHandler(object sender, System.EventArgs e)
        {
            // Registering a found device needs a permission value of exactly 1.
            if (CAppKernel.ViewAppMain.AuthRegDeviceApp != 1) { return; }

            CDevNode node = LastContextMenuNode as CDevNode;
            // The info object is built from the clicked device before the dialog runs, and IsValid
            // is read from it afterwards.
            CDialogMoveUnregDev.CMoveUnregDevInfo info = new CDialogMoveUnregDev.CMoveUnregDevInfo(node);
            using (CDialogMoveUnregDev diaglog = new CDialogMoveUnregDev(info))
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
                if (info.IsValid)
                {
                    // A device that is not yet registered is inserted into the database first. On
                    // success it is re-shown, which moves it according to its state; on failure
                    // its UserGroupID goes back to 0.
                    if (!node.IsRegister)
                    {
                        if (Register(node))
                        {
                            lock (listDevHash)
                            {
                                ShowNode(node);
                            }
                            if (Program._ViewOperLog != null)	//C 操作日志记录操作
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DeviceOperation, ClsLanguageExmp.formGet("注册搜索到的设备") + "：" + node.NetAddress, Properties.Settings.Default.UserName);
                            }
                        }
                        else
                        {
                            node.UserGroupID = 0;
                        }
                    }
                    else
                    {
                        // An already-registered device is only re-shown, without a database call,
                        // so it is placed again from its current IsRegister and UserGroupID.
                        lock (listDevHash)
                        {
                            ShowNode(node);
                        }

                    }

                }
            }
        }

        // UserSearchAgentHandler 		//前提搜索，已注册的设备也搜索--const验证可以过滤
        private void UserSearchAgentHandler(object sender, System.EventArgs e)
        {
            // Opens the address-range search dialog modally and does nothing with the tree itself.
            using (CDialogSearchDev diaglog = new CDialogSearchDev())
            {
                diaglog.ShowDialog(CAppKernel.ViewAppMain);
            }
        }

        // BroadcastSearchAgentHandler
        private void BroadcastSearchAgentHandler(object sender, System.EventArgs e)
        {
        }

        // ExpandUnregisterHandler
        private void ExpandUnregisterHandler(object sender, System.EventArgs e)
        {
            // Expands every node under the search-result root.
            lock (this)
            {
                MainGroupUnregister.ExpandAll();
            }
        }

        // DeleteUnregisterDevices
        private void DeleteUnregisterDevices(object sender, System.EventArgs e)		//清空未注册设备
        {
            // Does nothing, not even ask, when the search-result root has no children.
            if (MainGroupUnregister.Nodes.Count > 0)
            {
                if (DialogResult.Yes ==
                    MessageBox.Show(ClsLanguageExmp.formGet("您确定要清空所有未注册设备吗") + "？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    // Nodes are collected first and removed afterwards, because removing Hashtable
                    // entries while enumerating Values throws InvalidOperationException.
                    List<CDevNode> todelnode = new List<CDevNode>();
                    lock (listDevHash)
                    {
                        foreach (Object item in listDevHash.Values)
                        {
                            if (item is CDevNode)
                            {
                                CDevNode node = (CDevNode)item;
                                if (!node.IsRegister)
                                {
                                    todelnode.Add(node);
                                }
                            }
                        }
                        foreach (CDevNode node in todelnode)
                        {
                            // remNode takes the listDevHash lock again; Monitor locks are
                            // reentrant, so the nested lock on the same thread succeeds.
                            remNode(node);
                        }
                    }
                    this.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// This override does not call the base method, so MouseDoubleClick subscribers are not
        /// raised by this control.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
        }


        #region 网络-数据库插入信息交互
        // Register
        public Boolean Register(CDevNode dev)
        {
            // Inserts the device's DatabaseInfo row and returns the engine's result; callers
            // change the tree only when it is true.
            return CAppKernel.DatabaseEngine.DeviceTableInsertRow(dev.DatabaseInfo);
        }

        // Unregister
        public Boolean Unregister(CDevNode dev)
        {
            // Deletes the device's row through its DatabaseInfo.
            return CAppKernel.DatabaseEngine.DeviceTableDeleteRow(dev.DatabaseInfo);
        }

        // UpdateDatabase
        public Boolean UpdateDatabase(CDevNode dev)
        {
            // Writes the node's current DatabaseInfo. Callers change the node's fields first and
            // restore them if this returns false.
            return CAppKernel.DatabaseEngine.DeviceTableUpdateRow(dev.DatabaseInfo);
        }

        // AddSubDev
        public void AddSubDev(CDevNode parent, CDevNode subdev)
        {
        }

        // ShowNode
        public void ShowNode(CUserGroupNode unode)
        {
            // Detaching the node and dropping its key first lets this serve both for a new node
            // and for moving a shown one; without it, Hashtable.Add would throw on a duplicate ID.
            unode.Remove();
            listDevHash.Remove(unode.UserGroupID);

            // The parent is looked up by ID in the index. A missing entry, or one that is not a
            // group, puts the group under MainGroupRegister.
            CUserGroupNode parent = this[unode.ParentGroupID];
            if (parent != null)
            {
                parent.Nodes.Add(unode);
                listDevHash.Add(unode.UserGroupID, unode);
            }
            else
            {
                MainGroupRegister.Nodes.Add(unode);
                listDevHash.Add(unode.UserGroupID, unode);
            }
            // Every shown group gets the shared retMenu.
            unode.ContextMenuStrip = UserGroupContextMenu;
        }

        // ShowNode
        public void ShowNode(CDevNode dev)		//节点显示：建树和添加
        {
            // Same detach-then-reindex step as the group overload, keyed by NetAddress, so a
            // device can move between the two roots without a duplicate-key exception.
            dev.Remove();
            listDevHash.Remove(dev.NetAddress);

            // Registered devices go under their group, or under the register root when the group
            // ID is not indexed; e.g. UserGroupID 0 with no group 0 indexed lands under
            // MainGroupRegister. Unregistered devices always go under the search root.
            if (dev.IsRegister)
            {
                CUserGroupNode parent = this[dev.UserGroupID];
                if (parent != null)
                {
                    parent.Nodes.Add(dev);
                }
                else
                {
                    MainGroupRegister.Nodes.Add(dev);
                }
                listDevHash.Add(dev.NetAddress, dev);
                dev.ContextMenuStrip = DeviceNodeIPContextMenu;
            }
            else
            {
                MainGroupUnregister.Nodes.Add(dev);							//未注册节点处理
                listDevHash.Add(dev.NetAddress, dev);
                dev.ContextMenuStrip = UnregisterDevContextMenu;
            }
        }

        /// <summary>
        /// Removes the index entry under the table lock and detaches the node under the control
        /// lock; the database is not touched.
        /// </summary>
        public void remNode(CDevNode dev)			//节点删除
        {
            lock (listDevHash)
            {
                listDevHash.Remove(dev.NetAddress);
            }
            lock (this)
            {
                dev.Remove();
            }
        }

        /// <summary>
        /// Same steps as the device overload, keyed by UserGroupID.
        /// </summary>
        public void remNode(CUserGroupNode grp)
        {
            lock (listDevHash)
            {
                listDevHash.Remove(grp.UserGroupID);
            }
            lock (this)
            {
                grp.Remove();
            }
        }

        // Register
        public Boolean Register(CUserGroupNode unode)
        {
            // Inserts the group's DatabaseInfo row.
            return CAppKernel.DatabaseEngine.UserGroupTableInsertRow(unode.DatabaseInfo);
        }

        // Unregister
        public Boolean Unregister(CUserGroupNode unode)
        {
            // Deletes the group row by its ID alone.
            return CAppKernel.DatabaseEngine.UserGroupTableDeleteRow(unode.UserGroupID);
        }

        // UpdateDatabase
        public Boolean UpdateDatabase(CUserGroupNode unode)
        {
            // Writes the group's current DatabaseInfo, including a changed name.
            return CAppKernel.DatabaseEngine.UserGroupTableUpdateRow(unode.DatabaseInfo);
        }
        #endregion


        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        /// <summary>
        /// Backs UserGroupContextMenu; it is created in the constructor and filled once.
        /// </summary>
        private ContextMenuStrip retMenu;
        /// <summary>
        /// When true, a left click does not open the device parameter view.
        /// </summary>
        private Boolean selecWave;

        /// <summary>
        /// Binds image keys to list indexes; node image keys and SelectedImageKey must name one of
        /// these entries. Also wires the selection and click handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewDevTree));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "a1.PNG");
            this.imageList1.Images.SetKeyName(1, "a2.PNG");
            this.imageList1.Images.SetKeyName(2, "a3.PNG");
            this.imageList1.Images.SetKeyName(3, "a4.PNG");
            this.imageList1.Images.SetKeyName(4, "pc_online.png");
            this.imageList1.Images.SetKeyName(5, "pc_onlineRed.png");
            this.imageList1.Images.SetKeyName(6, "pc_onlineYellow.png");
            this.imageList1.Images.SetKeyName(7, "swicher.png");
            this.imageList1.Images.SetKeyName(8, "swicherRed.png");
            this.imageList1.Images.SetKeyName(9, "swicherYellow.png");
            this.imageList1.Images.SetKeyName(10, "treeEDFA.png");
            this.imageList1.Images.SetKeyName(11, "treeEDFAred.png");
            this.imageList1.Images.SetKeyName(12, "treeEDFAYellow.png");
            this.imageList1.Images.SetKeyName(13, "treeRece.png");
            this.imageList1.Images.SetKeyName(14, "treeRecered.png");
            this.imageList1.Images.SetKeyName(15, "treeReceYellow.png");
            this.imageList1.Images.SetKeyName(16, "treeTrans.png");
            this.imageList1.Images.SetKeyName(17, "treeTransred.png");
            this.imageList1.Images.SetKeyName(18, "treeTransYellow.png");
            this.imageList1.Images.SetKeyName(19, "wos.png");
            this.imageList1.Images.SetKeyName(20, "wosRed.png");
            this.imageList1.Images.SetKeyName(21, "wosYellow.png");
            this.imageList1.Images.SetKeyName(22, "homeGrp.png");
            this.imageList1.Images.SetKeyName(23, "homeGrpRed.png");
            this.imageList1.Images.SetKeyName(24, "homeGrpYellow.png");
            this.imageList1.Images.SetKeyName(25, "slotMoudle.png");
            this.imageList1.Images.SetKeyName(26, "matte_white.png");
            this.imageList1.Images.SetKeyName(27, "matte_whiteRed.png");
            this.imageList1.Images.SetKeyName(28, "matte_whiteYellow.png");

            this.imageList1.Images.SetKeyName(29, "empty.png");

            // 
            // CViewDevTree
            // 
            this.LineColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(135, 97);
            this.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.CViewDevTree_BeforeSelect);
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CViewDevTree_AfterSelect);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CViewDevTree_MouseClick);
            this.ResumeLayout(false);
        }


        #region ItrapPosition 成员

        public void appenderTrap(quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow row)
        {
        }

        /// <summary>
        /// Uses the same exact-address lookup as the find dialog on the trap row's device address,
        /// then selects and reveals the node or reports that no device was found.
        /// </summary>
        public void positionTrap(quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow row)
        {
            CDevNode foundNode = this[row.TrapDevAddress];
            if (foundNode != null)
            {
                SelectedNode = foundNode;
                if (foundNode.Parent != null)
                {
                    foundNode.Parent.Expand();
                }
            }
            else
            {
                MessageBox.Show(ClsLanguageExmp.formGet("定位不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion


        #region  mouse click

        private void CViewDevTree_MouseClick(object sender, MouseEventArgs e)		//单击鼠标
        {
            // Clicks outside any node are ignored and leave LastContextMenuNode as it was.
            TreeNode node = GetNodeAt(e.Location);
            if (node == null)
            {
                return;
            }

            // Recorded before the button is checked, so both menus and the left-click view act on
            // this node.
            LastContextMenuNode = (CTreeViewNode)node;
            if (e.Button == MouseButtons.Left)
            {
                // A left click on a registered device that is not the current one opens its
                // parameter view, the same test ShowDeviceViewHandler uses.
                if (selecWave) return;
				if (LastContextMenuNode.NodeType == TreeViewNodeTypes.Device)
                {
                    CDevNode tempNode = (CDevNode)LastContextMenuNode;
                    if (tempNode.NetAddress != CAppKernel.ViewDevGroups.CurrentDeviceNetAddress && tempNode.IsRegister)
                    {
                        CAppKernel.ViewDevGroups.addDevView(tempNode);
                    }
                }
            }
            // A right click only adjusts retMenu's items; the strip that appears is whichever one
            // is attached to the node.
            if (e.Button == MouseButtons.Right)
            {
                switch (LastContextMenuNode.NodeType)
                {
                    // Device menus keep their items as built.
                    case TreeViewNodeTypes.Device:
                        break;
                    case TreeViewNodeTypes.MainRegister:
                        // On the register root only the item whose text equals the localized
                        // group-creation label stays enabled. Every other item, separators
                        // included, is disabled.
                        foreach (ToolStripItem item in retMenu.Items)
                        {
                            if (item.Text.Equals(ClsLanguageExmp.formGet("创建分组")))
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                        break;
                    case TreeViewNodeTypes.UserGroup:
                        // On a group node all items are enabled again, which undoes the root's
                        // restriction on the shared strip.
                        foreach (ToolStripItem item in retMenu.Items)
                        {
                            item.Enabled = true;
                        }
                        break;
                }
            }
        }
        #endregion

        private void CViewDevTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// Adds a device only if its address is not yet indexed. The check runs on the calling
        /// thread, and Invoke runs ShowNode on the UI thread, waiting until it finishes.
        /// </summary>
        public void addSearchNode(CDevNode newdev)		//需要显示找回时 C--客户端侧有不同实现方式
        {
            if (!listDevHash.ContainsKey(newdev.NetAddress))
            {
                this.Invoke(new EventHandler(delegate
                {
                    lock (listDevHash)
                    {
                        ShowNode(newdev);
                    }
                }));
            }

        }
        public List<CDevNode> getAll_RFSNode()	//给snmp退出提供转发器列表
        {
            // Builds a new list under the lock, so callers can iterate the result without holding
            // listDevHash.
            List<CDevNode> retList = new List<CDevNode>();
            lock (listDevHash)
            {
                foreach (Object item in listDevHash.Values)
                {
                    if (item is CDevNode)
                    {
                        CDevNode node = (CDevNode)item;
                        // Only SOLVIZA_RF_MUX devices are returned, whether registered or not.
                        if (node.SOLVIZAType == SOLVIZATypes.SOLVIZA_RF_MUX)
                        {
                            retList.Add(node);
                        }
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns every indexed device node, registered or not, and skips group entries.
        /// </summary>
        public List<CDevNode> getAllNode()	//客户端为了enterprise退出时的trap信息发设备group到的各客户端上
        {
            List<CDevNode> retList = new List<CDevNode>();
            lock (listDevHash)
            {
                foreach (Object item in listDevHash.Values)
                {
                    if (item is CDevNode)
                    {
                        CDevNode node = (CDevNode)item;
                        retList.Add(node);
                    }
                }
            }
            return retList;
        }
        /// <summary>
        /// Cancels each selection change that raises BeforeSelect, so the highlighted node does not
        /// follow clicks; CViewDevTree_MouseClick finds the clicked node with GetNodeAt instead.
        /// </summary>
        private void CViewDevTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
