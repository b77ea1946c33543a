/*
 * Shows devices and user groups as a WinForms tree with two roots: one for registered entries and
 * one for search results. Each node kind gets its own context menu, and the menu handlers change
 * the repository before they change the tree. Every shown group and device is also kept in
 * listDevHash: groups under their integer group ID, devices under their address string. The two
 * indexers, both ShowNode overloads, remNode and the node queries all go through that table. Menu
 * handlers act on LastContextMenuNode, which the mouse-click handler sets on each click on a node.
 * A node that was edited ahead of a failed database update gets its previous value back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using quarania.solviza.sauth;
using VDevs.Model;
using quarania.solviza.common;
using System.Drawing.Imaging;
using log4net;
using System.Net.NetworkInformation;
using Ucenter = FenroLia.CViewDevGroups;
using TBaseNode = VDevs.Model.CTreeViewNode;
using ETBaseNodeType = VDevs.Model.TreeViewNodeTypes;
using DevNode = VDevs.Model.CDeviceBase;
using CDgString = VDevs.Model.CDialogInputString;
using FSearch = quarania.commonComponent.CDialogSearchDev;
using GrpNode = VDevs.Model.CUserGroupNode;

namespace FenroLia
{
    public sealed class UTree : System.Windows.Forms.TreeView,ItrapPostion
    {
        /// <summary>
        /// Log entries from this tree go under the logger of the aliased Ucenter type, not under
        /// UTree.
        /// </summary>
        private ILog logger = LogManager.GetLogger(typeof(Ucenter));
        /// <summary>
        /// Index of every shown node. User groups are keyed by their boxed int UserGroupID and
        /// devices by their NetAddress string, so the two key kinds never match each other.
        /// ShowNode and remNode keep it in step with the tree. The menu handlers and addSearchNode
        /// hold its lock around ShowNode.
        /// </summary>
        private Hashtable listDevHash = new Hashtable();
        private TBaseNode LastDragNode = null;
        private TBaseNode LastContextMenuNode = null; // stores the last node that was right-clicked on so that any context menu has an idea what you are editing

        private TBaseNode _MainGroupRegister;   //已注册设备的种群
        private TBaseNode _MainGroupUnregister; //未注册设备的种群
        private readonly ContextMenuStrip _RegisterGroupContextMenu = null;     // 在已注册设备种群右键菜单
        private readonly ContextMenuStrip _UnregisterGroupContextMenu = null;   // 在未注册设备种群右键菜单
        private readonly ContextMenuStrip _UserGroupContextMenu = null;         // 已注册设备分组右键菜单
        private readonly ContextMenuStrip _HeaderControlContextMenu = null;     //设备头节点右键菜单
        private readonly ContextMenuStrip _DeviceNodeIPContextMenu = null;     //已注册IP设备子节点右键菜单
        private readonly ContextMenuStrip _DeviceNodeMACContextMenu = null;      //已注册MAC设备子节点右键菜单
        private readonly ContextMenuStrip _UnregisterDevContextMenu = null;  //未注册设备子节点右键菜单

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Both roots are created once in the constructor and never replaced. ShowNode falls back
        /// to MainGroupRegister for any registered entry whose parent is not found in listDevHash.
        /// </summary>
        public TBaseNode MainGroupRegister { get { return _MainGroupRegister; } }
        public TBaseNode MainGroupUnregister { get { return _MainGroupUnregister; } }
        /// <summary>
        /// Each menu is built once in the constructor and shared by every node of its kind, so
        /// enabling or disabling an item affects every node that uses that strip.
        /// </summary>
        public ContextMenuStrip RegisterGroupContextMenu { get { return _RegisterGroupContextMenu; } }
        public ContextMenuStrip UnregisterGroupContextMenu { get { return _UnregisterGroupContextMenu; } }
        public ContextMenuStrip UserGroupContextMenu { get { return _UserGroupContextMenu; } }
        public ContextMenuStrip HeaderControlContextMenu { get { return _HeaderControlContextMenu; } }
        public ContextMenuStrip DeviceNodeIPContextMenu { get { return _DeviceNodeIPContextMenu; } }
        public ContextMenuStrip DeviceNodeMACContextMenu { get { return _DeviceNodeMACContextMenu; } }
        public ContextMenuStrip UnregisterDevContextMenu { get { return _UnregisterDevContextMenu; } }

        /// <summary>
        /// Initial text offered by the find dialog. After each accepted search it holds the last
        /// input in upper case.
        /// </summary>
        private string LastFindDeviceAddress = "192.168.0.253";                 //上次查找（内部）

        /// <summary>
        /// Looks up a user group by ID in listDevHash. A missing key, or an entry whose NodeType is
        /// not USERGROUP, gives null. Example: if key 7 holds a group node, this[7] returns it. A
        /// key that holds nothing, such as -1 in the usual case, returns null, and ShowNode reads
        /// that null as "place under the register root".
        /// </summary>
        public GrpNode this[int usrgroupkey]
        {
            get
            {
                TBaseNode ret = (TBaseNode)listDevHash[usrgroupkey];
                if (ret == null)
                    return null;
                else if (ret.NodeType == ETBaseNodeType.USERGROUP)
                    return ret as GrpNode;
                return null;
            }
        }

        /// <summary>
        /// Looks up a device by its address string; only EQUIPMENT nodes come back. Hashtable
        /// compares string keys with their own case-sensitive equality, so the find handler
        /// upper-cases its input before calling this.
        /// </summary>
        public DevNode this[string address]
        {
            get
            {
                TBaseNode ret = (TBaseNode)listDevHash[address];
                if (ret == null)
                    return null;
                else if (ret.NodeType == ETBaseNodeType.EQUIPMENT)
                    return ret as DevNode;
                return null;
            }
        }


        /// <summary>
        /// Attaches the control to the given container, creates both roots and every context menu,
        /// and then loads the saved user groups. The menus must exist before any group is shown,
        /// because ShowNode(GrpNode) assigns UserGroupContextMenu to each group node it places.
        /// </summary>
        public UTree(System.Windows.Forms.Control container)
        {
            InitializeComponent();

            container.Controls.Add(this);

            this.SuspendLayout();

            // Root captions depend on the language flag. The register root has NodeType GROUP,
            // which both the right-click handler and CreateUserGroupHandler test for.
            _MainGroupRegister = new TBaseNode(ETBaseNodeType.GROUP, ClsLanguageExmp.isEn?"Device list":"设备列表");
            _MainGroupUnregister = new TBaseNode(ETBaseNodeType.UNDEF_ROOT, ClsLanguageExmp.isEn ? "Search result":"搜索结果");

            // These two roots are the only top-level nodes. Every later node is added beneath one
            // of them, or beneath a node already under them.
            this.Nodes.AddRange(new TreeNode[] { this.MainGroupRegister, this.MainGroupUnregister });

            this.MainGroupRegister.Expand();
            this.AllowDrop = true;

            this.SelectedNode = null;

            // retMenu has to exist before CreateUserGroupContextMenu runs, because that method
            // fills it instead of building its own. This one menu is shared by every user group.
            retMenu = new ContextMenuStrip();
            _RegisterGroupContextMenu = CreateRegisterGroupSpaceMenu();
            _UnregisterGroupContextMenu = CreateUnregisterGroupSpaceMenu();
            _UserGroupContextMenu = CreateUserGroupContextMenu();
            _HeaderControlContextMenu = CreateHeaderControlContextMenu();
            _DeviceNodeIPContextMenu = CreateDeviceNodeIPContextMenu();
            _DeviceNodeMACContextMenu = CreateDeviceNodeMACContextMenu();
            _UnregisterDevContextMenu = CreateUnregisterDevContextMenu();

            // The register root gets the register-space menu, as the search-results root gets
            // its own; the header and MAC-device menus go to devices (ShowNode, right-click).
            MainGroupRegister.ContextMenuStrip = RegisterGroupContextMenu;
            MainGroupUnregister.ContextMenuStrip = this._UnregisterGroupContextMenu;

            // The image list comes from InitializeComponent. "empty.png" is one of its keys, so a
            // selected node shows that image unless the node sets its own selected image.
            this.ImageList = imageList1;
            this.SelectedImageKey = "empty.png";

            // Groups are shown in the order the repository returns them. ShowNode finds a group's
            // parent through listDevHash, so a group listed before its parent is placed under the
            // register root.
            List<quarania.solviza.common.CDataBasePropery.UserGroupTableRow> list = CAppKernel.getMainRepository.UserGroupTableGetAllRows();
            if (list.Count > 0)
            {
                foreach (var ele in list)
                {
                    GrpNode tmp = new GrpNode(ele);
                    this.ShowNode(tmp);
                }
            }
        }

        /// <summary>
        /// Reports whether parent is reached from child by climbing only through USERGROUP nodes.
        /// Example with root &gt; G1 &gt; G2 &gt; D: for (root, D), D's parent G2 is a user group,
        /// so the call recurses with (root, G2) and then (root, G1). G1's parent equals root, which
        /// gives true. Meeting any other node type first, or a null parent, gives false.
        /// </summary>
        private bool IsSupersetNode(TBaseNode parent, TBaseNode child)
        {
            if (child.Parent == null || parent == null)
                return false;

            if (child.Parent.Equals(parent))
                return true;
            else if (((TBaseNode)child.Parent).NodeType == ETBaseNodeType.USERGROUP)
                return IsSupersetNode(parent, (TBaseNode)child.Parent);
            else
                return false;
        }

        /// <summary>
        /// Menu for the register root. The collection initializer calls
        /// ToolStripItemCollection.Add(text, image, handler) for each entry, and a plain "-" entry
        /// becomes a separator.
        /// </summary>
        ContextMenuStrip CreateRegisterGroupSpaceMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = 
                {
                   { ClsLanguageExmp.formGet("创建IP设备"), null, CreateIPDeviceToGroupHandler },
                   "-",
                   { ClsLanguageExmp.formGet("创建分组"), null, CreateUserGroupHandler },               
                   { ClsLanguageExmp.formGet("刷新"), null, RefreshTreeViewHandler }, 
                   "-",
                   { ClsLanguageExmp.formGet("查找"), null, FindDeviceNodeHandler }
                }
            };
            return cmenu;
        }

        /// <summary>
        /// Menu for the search-results root. UserSearchAgentHandler opens the search window, and
        /// DeleteUnregisterDevices clears every unregistered device after confirmation.
        /// </summary>
        ContextMenuStrip CreateUnregisterGroupSpaceMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = 
                {
                   { ClsLanguageExmp.formGet("刷新"), null, RefreshTreeViewHandler }, 
                   "-",
                   { ClsLanguageExmp.formGet("地址段搜索II类设备"), null, UserSearchAgentHandler },
                   { ClsLanguageExmp.formGet("广播包搜索II类设备"), null, BroadcastSearchAgentHandler },
                   "-",
                   { ClsLanguageExmp.formGet("清空未注册设备"), null, DeleteUnregisterDevices }
                }
            };
            return cmenu;
        }

        /// <summary>
        /// Fills the shared retMenu instead of creating a new strip, so UserGroupContextMenu and
        /// retMenu are the same object. The right-click handler enables or disables its items by
        /// comparing each item's text with the localized create-group label.
        /// </summary>
        ContextMenuStrip CreateUserGroupContextMenu()
        {
            retMenu.Items.Add(ClsLanguageExmp.formGet("创建IP设备"), null, CreateIPDeviceToGroupHandler);
          
            retMenu.Items.Add("-");
            retMenu.Items.Add(ClsLanguageExmp.formGet("更名"), null, ChangeUserGroupNameHandler);
            retMenu.Items.Add(ClsLanguageExmp.formGet("删除"), null, DeleteUserGroupHandler);
            retMenu.Items.Add(ClsLanguageExmp.formGet("创建分组"), null, CreateUserGroupHandler);

            retMenu.Items.Add("-");
            retMenu.Items.Add(ClsLanguageExmp.formGet("查找"), null, FindDeviceNodeHandler);

            return retMenu;
        }

        /// <summary>
        /// Menu the right-click handler gives to an offline registered IP device. Besides the
        /// common device entries, it offers CreateMACDeviceHandler, which records the right-clicked
        /// device's address as the HeadAddress of the new device.
        /// </summary>
        ContextMenuStrip CreateHeaderControlContextMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = {
                        { ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler },  
                        "-",
                        { ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler },
                        { ClsLanguageExmp.formGet("修改读写团体名"), null, SetRWCommunityHandler },
                        "-",
                        { ClsLanguageExmp.formGet("手动创建I类设备"), null, CreateMACDeviceHandler },
                        { ClsLanguageExmp.formGet("自动搜索I类设备"), null, RenameDeviceHandler },
                        { ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler }
                   }
            };

            return cmenu;
        }

        /// <summary>
        /// Menu for a registered, online IP device. It holds the same entries as the MAC-device
        /// menu plus ChangDeviceIP.
        /// </summary>
        ContextMenuStrip CreateDeviceNodeIPContextMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = { 
                        { ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler },  
                        "-",
                        { ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler },
                        { ClsLanguageExmp.formGet("修改读写团体名"), null, SetRWCommunityHandler },                     
                        "-",
                        { ClsLanguageExmp.formGet("更名"), null, RenameDeviceHandler }, 
                        { ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler },
                        { ClsLanguageExmp.formGet("修改设备IP"), null, ChangDeviceIP }
                   }
            };

            return cmenu;
        }

        /// <summary>
        /// ShowNode sets this menu on every registered device of NetType Repeater, and the
        /// right-click handler leaves the menu of those devices unchanged.
        /// </summary>
        ContextMenuStrip CreateDeviceNodeMACContextMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = { 
                        { ClsLanguageExmp.formGet("显示参数视图"), null, ShowDeviceViewHandler },  
                        "-",
                        { ClsLanguageExmp.formGet("修改只读团体名"), null, SetROCommunityHandler },
                        { ClsLanguageExmp.formGet("修改读写团体名"), null, SetRWCommunityHandler },                     
                        "-",
                        { ClsLanguageExmp.formGet("更名"), null, RenameDeviceHandler }, 
                        { ClsLanguageExmp.formGet("删除"), null, DeleteDeviceHandler }                       
                   }
            };

            return cmenu;
        }

        /// <summary>
        /// Devices under the search results get only the register entry, which leads to
        /// RegisterNewDeviceHandler.
        /// </summary>
        ContextMenuStrip CreateUnregisterDevContextMenu()
        {
            ContextMenuStrip cmenu = new ContextMenuStrip()
            {
                Items = { 
                        { ClsLanguageExmp.formGet("注册该设备"), null, RegisterNewDeviceHandler }
                   }
            };

            return cmenu;
        }

        #region Menu Event Handle
        // 增加用户注册的IP设备
        void CreateIPDeviceToGroupHandler(Object sender, System.EventArgs e)
        {
            // Adds a registered IP device to the group that was right-clicked. AuthCreDeviceApp
            // must be exactly 1. CAppKernel.ViewDevTree must hold no device at the new address.
            // The database insert must succeed before the node is shown and the operation logged.
            if (CAppKernel.getIndexForm.AuthCreDeviceApp != 1)
                return;

            CDiaglogRegIPDev.CRegIPDevInfo info = new CDiaglogRegIPDev.CRegIPDevInfo();

            using (CDiaglogRegIPDev dialog = new CDiaglogRegIPDev(info))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                // Only an info object the dialog marked valid leads to a new device; otherwise the
                // handler ends with nothing changed.
                if (info.IsValid == true)
                {
                    if (CAppKernel.ViewDevTree[info.DeviceBase.NetAddress] != null)
                    {
                        MessageBox.Show(ClsLanguageExmp.isEn ? "Equipment already exists" : "所指定的IP地址已经有设备存在", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The new device takes the group of the right-clicked node; one created on
                    // the register root keeps group 0 and is shown under the root.
                    if (LastContextMenuNode != null)
                    {
                        if (LastContextMenuNode is GrpNode)
                            info.DeviceBase.UserGroupID = ((GrpNode)LastContextMenuNode).UserGroupID;
                    }
                    else
                    {
                        // With no clicked node there is no target, so the dialog's result is
                        // dropped even though it was valid.
                        return;
                    }

                    // The node enters the tree only after DeviceTableInsertRow reports success, so
                    // a failed insert leaves the tree unchanged.
                    if(Register(info.DeviceBase) == true)
                    {
                        lock (listDevHash)
                        {
                            ShowNode(info.DeviceBase);
                        }

                        if (Program.cViewOperLog != null)
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("创建IP设备") + "：" + info.DeviceBase.Name + '@' + info.DeviceBase.NetAddress, Properties.Settings.Default.UserName);
                    }            
                }
            }
        }

        //添加分组
        void CreateUserGroupHandler(Object sender, System.EventArgs e)
        {
            // Creating a group needs AuthCreDeviceGroupApp equal to 1; any other value returns
            // before a dialog opens.
            if (CAppKernel.getIndexForm.AuthCreDeviceGroupApp != 1)
                return;

            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(string.Empty);

            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("创建分组"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true)
                {
                    // This is checked only after the dialog closes, so with no clicked node the
                    // entered name is discarded.
                    if (LastContextMenuNode == null)
                        return;
                    int parentID;
                    // A group made on the register root (type GROUP) gets parent ID -1. While no
                    // group is stored under -1, the int indexer returns null and ShowNode puts the
                    // new group under the register root. A group made on a user group becomes that
                    // group's child.
                    if (LastContextMenuNode.NodeType == ETBaseNodeType.GROUP)
                    {
                        parentID = -1;
                    }
                    else
                    {
                        GrpNode tmpParent = (GrpNode)LastContextMenuNode;
                        parentID = tmpParent.UserGroupID;
                    }

                    // The row starts with ID 0. ShowNode reads UserGroupID when it runs, after
                    // Register, so the group is stored under whatever ID it holds at that point.
                    quarania.solviza.common.CDataBasePropery.UserGroupTableRow tmprow = new quarania.solviza.common.CDataBasePropery.UserGroupTableRow(0, ii.InputString, parentID);

                    GrpNode tmp = new GrpNode(tmprow);

                    // Unlike the device handlers, this one writes the log entry before showing the
                    // node. Both happen only after UserGroupTableInsertRow returns true.
                    if (Register(tmp) == true)
                    {
                        if (Program.cViewOperLog != null)
                            Program.cViewOperLog.InsertOperLog(quarania.solviza.common.OperLogTypes.INFORMATION, ClsLanguageExmp.formGet("创建分组")+"：" + ii.InputString, Properties.Settings.Default.UserName);

                        lock (listDevHash)
                        {
                            ShowNode(tmp);
                        }
                    }
                }
            }
        }

        void RefreshTreeViewHandler(Object sender, System.EventArgs e)
        {
        }


        // Edit--ExpandAllTreeNodeHandler
        void ExpandAllTreeNodeHandler(Object sender, System.EventArgs e)
        {
            // ExpandAll opens every descendant of the register root, not only its direct children.
            MainGroupRegister.ExpandAll();
        }
        

        void FindDeviceNodeHandler(Object sender, System.EventArgs e)
        {
            // Searches the shown devices by address. The input is upper-cased and looked up
            // through the string indexer; on a hit the device is selected and its parent expanded.
            // The upper-cased input becomes the next default whether or not a device was found.
            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(LastFindDeviceAddress);

            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("查找"), ClsLanguageExmp.formGet("请输入要查找的设备IP或MAC地址") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true)
                {
                    ii.InputString = ii.InputString.ToUpper();
                    DevNode dev = this[ii.InputString];

                    if (dev != null)
                    {
                        // BeforeSelect sees this assignment with action Unknown and a DevNode, so
                        // the selection is not cancelled.
                        this.SelectedNode = dev;
                        // Only the direct parent is expanded here, while positionTrap expands the
                        // whole chain of ancestors.
                        if(dev.Parent != null)
                            dev.Parent.Expand();
                    }
                    else
                    {
                        MessageBox.Show(ClsLanguageExmp.formGet("找不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    LastFindDeviceAddress = ii.InputString;
                }
            }
        }


        void ChangeUserGroupNameHandler(Object sender, System.EventArgs e)
        {
            // Renames the clicked user group. The node takes the new name first and the database
            // is updated afterwards; if UserGroupTableUpdateRow fails, the old name is put back.
            // An invalid dialog result or an unchanged name leaves everything as it was.
            GrpNode grp = LastContextMenuNode as GrpNode;

            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(grp.Name);

            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true && grp.Name != ii.InputString)
                {
                    String preName = grp.Name;

                    grp.Name = ii.InputString;

                    // For group 0 the tree shows the new name, but no database update and no log
                    // entry follow.
                    if (grp.UserGroupID != 0)  //防止对《全部》分组更名
                    {
                        if (UpdateDatabase(grp) == false)
                        {
                            grp.Name = preName;
                        }
                        else if (Program.cViewOperLog != null)
                        {
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.INFORMATION, ClsLanguageExmp.formGet("更改用户分组名称") + "：" + preName + "->" + ii.InputString, Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }


        void DeleteUserGroupHandler(Object sender, System.EventArgs e)
        {
            // Deletes an empty user group after confirmation. AuthDelDeviceGroupApp must be 1. The
            // group row is deleted first, and the node leaves the tree and listDevHash only when
            // that succeeds.
            if (CAppKernel.getIndexForm.AuthDelDeviceGroupApp != 1)
                return;

            GrpNode grp = LastContextMenuNode as GrpNode;

            // Nodes.Count counts subgroups and devices alike, so any child at all blocks the
            // delete.
            if (grp.Nodes.Count > 0)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("该分组包含了子分组或设备，不允许删除") + "。", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "(" + LastContextMenuNode.Name + ")?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (Unregister(grp) == true)
                {
                    remNode(grp);

                    if (Program.cViewOperLog != null)
                        Program.cViewOperLog.InsertOperLog(OperLogTypes.INFORMATION, ClsLanguageExmp.formGet("删除用户分组") + "：" + grp.Name, Properties.Settings.Default.UserName);
                }
            }
        }

        void ExpandSubTreeNodeHandler(Object sender, System.EventArgs e)
        {
            // ExpandAll opens the clicked node's whole subtree. The lock is on the control, the
            // same object remNode locks around node removal.
            lock (this)
            {
                LastContextMenuNode.ExpandAll();
            }
        }

        void ShowDeviceViewHandler(Object sender, System.EventArgs e)
        {
            // Opens the parameter view for the clicked device if it is equipment, registered and
            // not already the device on view. The left-click handler applies the same test.
            DevNode dev = (DevNode)LastContextMenuNode;
            if(dev.NodeType == ETBaseNodeType.EQUIPMENT && dev.NetAddress != CAppKernel.ViewDevGroups.getCurrentDevAddr && dev.IsRegister == true)
            {
                // An exception from addView is logged, as object and as text, and shown in a
                // message box instead of leaving the menu handler.
                try{
                    CAppKernel.ViewDevGroups.addView(dev);
                    logger.Error("test2");
                }
                catch(Exception ex){
                    logger.Error(ex);
                    logger.Error(ex.ToString());
                    MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            
        }

        void SetROCommunityHandler(Object sender, System.EventArgs e)
        {
            // Sets a new read-only community on the node and, if it has one, on its cDevice, both
            // under the device's lock. The change is then stored through UpdateDatabase.
            DevNode dev = LastContextMenuNode as DevNode;

            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(dev.ROCommunity);

            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("修改只读团体名"), ClsLanguageExmp.formGet("请在下面的框中输入只读团体名") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true && dev.ROCommunity != ii.InputString)
                {
                    String preName = dev.ROCommunity;
                    lock (dev)
                    {
                        dev.ROCommunity = ii.InputString;
                        if (dev.cDevice != null)
                            dev.cDevice.ROCommunity = ii.InputString;
                    }


                    // If UpdateDatabase fails, the node's ROCommunity gets the previous value back
                    // under the same lock and an error is shown. On success the change is logged
                    // as old->new for the device address.
                    if (UpdateDatabase(dev) == false)
                    {
                        lock (dev)
                        {
                            dev.ROCommunity = preName;
                        }
                        MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Program.cViewOperLog != null)
                        Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改") + dev.NetAddress + ClsLanguageExmp.formGet("的只读团体名") + "：" + preName + "->" + ii.InputString, Properties.Settings.Default.UserName);
                }
            }
        }

        void SetRWCommunityHandler(Object sender, System.EventArgs e)
        {
            // Follows the same steps as the read-only handler, applied to RWCommunity.
            DevNode dev = LastContextMenuNode as DevNode;

            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(dev.RWCommunity);

            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("修改读写团体名"), ClsLanguageExmp.formGet("请在下面的框中输入读写团体名") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true && dev.RWCommunity != ii.InputString)
                {
                    String preName = dev.RWCommunity;
                    lock (dev)
                    {
                        dev.RWCommunity = ii.InputString;
                        if (dev.cDevice != null)
                            dev.cDevice.RWCommunity = ii.InputString;
                    }

                    // If UpdateDatabase fails, the previous RWCommunity is put back on the node
                    // and an error is shown. On success the log records old->new for the device
                    // address.
                    if (UpdateDatabase(dev) == false)
                    {
                        lock (dev)
                        {
                            dev.RWCommunity = preName;
                        }
                        MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (Program.cViewOperLog != null)
                        Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改") + dev.NetAddress + ClsLanguageExmp.formGet("的读写团体名") + "：" + preName + "->" + ii.InputString, Properties.Settings.Default.UserName);
                }
            }
        }

        void DeleteDeviceHandler(Object sender, System.EventArgs e)
        {
            // Deletes the clicked device after confirmation; AuthDelDeviceApp must be 1. A
            // registered device must first leave the database. Then, if it is the device on view,
            // the view is cleared with addView(null), its remark text is deleted and its node
            // removed. An unregistered device only leaves the tree and listDevHash.
            if (CAppKernel.getIndexForm.AuthDelDeviceApp != 1)
                return;

            DevNode dev = (DevNode)LastContextMenuNode;

            if (dev != null && MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "  " + dev.Name + "？", ClsLanguageExmp.formGet("删除"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                if (dev.IsRegister == true)
                {
                    if (Unregister(dev) == true)
                    {
                        if(dev.NetAddress == CAppKernel.ViewDevGroups.getCurrentDevAddr)
                        {
                            CAppKernel.ViewDevGroups.addView(null);
                        }

                        CAppKernel.getMainRepository.DeleteDeviceRemarkText(dev.NetAddress);
                        
                        remNode(dev);

                        if (Program.cViewOperLog != null)
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("删除") + "：" + dev.Name + '@' + dev.NetAddress, Properties.Settings.Default.UserName);
                    }
                }
                else
                {
                    remNode(dev);
                }
            }
        }

        void ChangDeviceIP(Object sender, System.EventArgs e)
        {
            // Opens the IP-change dialog for the clicked device. Any AuthSetDeviceParaApp other
            // than 0 passes, and a device that is not online gets an error message instead of a
            // dialog.
            if (CAppKernel.getIndexForm.AuthSetDeviceParaApp == 0)
                return;

            DevNode dev = (DevNode)LastContextMenuNode;
            // The node's name is captured before any dialog opens and goes into the log text.
            string devname = LastContextMenuNode.Name;
            if (!dev.IsOnline)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("设备目前已经失效，无法设置参数") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ;
            }
            string netIPOID;
            string netMaskOID;
            string GetWayOID;

            // The dialog form depends on SOLVIZAType. OpticalReceiver and ElecCabinet pass their
            // own three OID strings to the dialog. The long list of other types uses the
            // constructor that takes only the device. OLT does so only if DEVICEID contains "HE"
            // or equals "YZ-1550-YW". Any other type opens nothing.
            switch (dev.SOLVIZAType)
            {
                #region 光收OID
                case SOLVIZATypes.OpticalReceiver:           //光收光发
                    netIPOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.1";
                    netMaskOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.2";
                    GetWayOID = ".1.3.6.1.4.1.17409.1.3.11.2.1.3.3";
                    // The dialog is disposed in finally, so it is released even if ShowDialog or
                    // the logging throws.
                    CDiaglogChangeIP dialog1 = new CDiaglogChangeIP(dev, netIPOID, netMaskOID, GetWayOID);
                    try
                    {
                        dialog1.ShowDialog(CAppKernel.getIndexForm);
                        if (dialog1.IsValid == true && Program.cViewOperLog != null)
                        {
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改设备") + devname + "/Network information ---> IP:" + dialog1.NewIPaddress + " Gateway:" + dialog1.NewGetway, Properties.Settings.Default.UserName);
                        }
                    }
                    finally
                    {
                        if (dialog1 != null)
                            dialog1.Dispose();
                    }
                    break;
                #endregion

                #region 照明抄表OID
                case SOLVIZATypes.ElecCabinet:           //照明抄表
                    netIPOID = ".1.3.6.1.4.1.17409.1.9.100";
                    netMaskOID = ".1.3.6.1.4.1.17409.1.9.101";
                    GetWayOID = ".1.3.6.1.4.1.17409.1.9.102";
                    // Same pattern as the previous case, with this type's OID strings.
                    CDiaglogChangeIP dialog2 = new CDiaglogChangeIP(dev, netIPOID, netMaskOID, GetWayOID);
                    try
                    {
                        dialog2.ShowDialog(CAppKernel.getIndexForm);
                        if (dialog2.IsValid == true && Program.cViewOperLog != null)
                        {
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改设备") + devname + "/Network information ---> IP:" + dialog2.NewIPaddress + " Gateway:" + dialog2.NewGetway, Properties.Settings.Default.UserName);
                        }
                    }
                    finally
                    {
                        if (dialog2 != null)
                            dialog2.Dispose();
                    }
                    break;
                #endregion

                case SOLVIZATypes.V800ONU:          //ONU
                case SOLVIZATypes.LocalDB:          //本地设备
                case SOLVIZATypes.WDM:              //WDM
                case SOLVIZATypes.UPS:              //ups
                case SOLVIZATypes.Pump:             //水泵(485)
                case SOLVIZATypes.DoorAccess:       //门采485
                case SOLVIZATypes.Light:            //灯光485
                case SOLVIZATypes.AirCondition:     //空调485
                case SOLVIZATypes.Motor:            //电机485
                case SOLVIZATypes.VoltageCurrent:   //电压电流485
                case SOLVIZATypes.Smoke:            //烟感485
                case SOLVIZATypes.Water:            //水浸485
                case SOLVIZATypes.InfraredRay:      //红外485
                case SOLVIZATypes.O2Infrared:       //红外带氧气485
                case SOLVIZATypes.MoveDetect:       //防盗485
                    // These types share one branch through case fall-through and use the dialog
                    // constructor that takes only the device.
                    CDiaglogChangeIP dialog3 = new CDiaglogChangeIP(dev);
                    try
                    {
                        dialog3.ShowDialog(CAppKernel.getIndexForm);
                        if (dialog3.IsValid == true && Program.cViewOperLog != null)
                        {
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改设备") + devname + "/Network information ---> IP:" + dialog3.NewIPaddress + " Gateway:" + dialog3.NewGetway, Properties.Settings.Default.UserName);
                        }
                    }
                    finally
                    {
                        if (dialog3 != null)
                            dialog3.Dispose();
                    }
                    break;
                case SOLVIZATypes.OLT://OLT -V510A
                    // An OLT that passes neither string test opens no dialog.
                    if (dev.DEVICEID.Contains("HE") || dev.DEVICEID.Equals("YZ-1550-YW"))
                    {
                        CDiaglogChangeIP dialog4 = new CDiaglogChangeIP(dev);
                        try
                        {
                            dialog4.ShowDialog(CAppKernel.getIndexForm);
                            if (dialog4.IsValid == true && Program.cViewOperLog != null)
                            {
                                Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("修改设备") + devname + "/Network information ---> IP:" + dialog4.NewIPaddress + " Gateway:" + dialog4.NewGetway, Properties.Settings.Default.UserName);
                            }
                        }
                        finally
                        {
                            if (dialog4 != null)
                                dialog4.Dispose();
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        void RenameDeviceHandler(Object sender, System.EventArgs e)
        {
            // Renames the clicked device; the new name goes on the node at once. For a registered
            // device the database is then updated, and the old name returns if that fails. An
            // unregistered device keeps the new name in the tree only.
            VDevs.Model.InpValue ii = new VDevs.Model.InpValue(LastContextMenuNode.Name);
            using (CDgString dialog = new CDgString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请在下面的框中输入新的设备名称") + "：", ii))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (ii.IsValid == true && LastContextMenuNode.Name != ii.InputString)
                {
                    DevNode dev = LastContextMenuNode as DevNode;
                    string preName = dev.Name;
                    dev.Name = ii.InputString;                    

                    if (dev.IsRegister == true)
                    {
                        if (UpdateDatabase(dev) == true)
                        {
                            // If the renamed device is the one on view, its title is rebuilt in
                            // the form name[address].
                            if (dev.NetAddress == CAppKernel.ViewDevGroups.getCurrentDevAddr)
                            {
                                CAppKernel.ViewDevGroups.SetTitle(dev.Name + '[' + dev.NetAddress + ']');
                            }

                            if (Program.cViewOperLog != null)
                                Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("更名") + "：" + preName + "->" + ii.InputString + '@' + dev.NetAddress, Properties.Settings.Default.UserName);
                        }
                        else
                        {
                            dev.Name = preName;
                        }
                    }
                }
            }
        }

        void CreateMACDeviceHandler(Object sender, System.EventArgs e)
        {
            // Creates a class-I device under the clicked device. The auth test and the
            // duplicate-address test through CAppKernel.ViewDevTree are the same as in the
            // IP-device handler.
            if (CAppKernel.getIndexForm.AuthCreDeviceApp != 1)
                return;

            CDiaglogRegMACDev.CRegMACDevInfo info = new CDiaglogRegMACDev.CRegMACDevInfo();
            using (CDiaglogRegMACDev dialog = new CDiaglogRegMACDev(info))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);
                if (info.IsValid == true)
                {
                    if (CAppKernel.ViewDevTree[info.DeviceBase.NetAddress] != null)
                    {
                        MessageBox.Show(ClsLanguageExmp.formGet("所指定的MAC地址已经有设备存在") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The class-I device hangs under the header it was created on (ShowNode).
                    info.DeviceBase.HeadAddress = ((DevNode)LastContextMenuNode).NetAddress;

                    // The device is shown and logged only after DeviceTableInsertRow succeeds; on
                    // failure the device built by the dialog is dropped.
                    if (Register(info.DeviceBase) == true)
                    {
                        lock (listDevHash)
                        {
                            ShowNode(info.DeviceBase);
                        }

                        if (Program.cViewOperLog != null)
                            Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("创建MAC类设备") + "：" + info.DeviceBase.Name + '@' + info.DeviceBase.NetAddress, Properties.Settings.Default.UserName);
                    }
                }
            }
        }


        void RegisterNewDeviceHandler(Object sender, System.EventArgs e)
        {
            // Registers a device from the search results through the FNewDev dialog;
            // AuthRegDeviceApp must be 1. If the device is still unregistered, its row is inserted
            // and, on success, ShowNode detaches it from its current parent and places it by its
            // flags. A failed insert sets its UserGroupID back to 0. A device that is already
            // registered is only placed again.
            if (CAppKernel.getIndexForm.AuthRegDeviceApp != 1)
                return;

            DevNode dev = LastContextMenuNode as DevNode;

            FNewDev.CMoveUnregDevInfo info = new FNewDev.CMoveUnregDevInfo(dev);

            using (FNewDev dialog = new FNewDev(info))
            {
                dialog.ShowDialog(CAppKernel.getIndexForm);

                if (info.IsValid == true)
                {
                    if (dev.IsRegister == false)
                    {
                        if (Register(dev) == true)
                        {
                            lock (listDevHash)
                            {
                                ShowNode(dev);
                            }
                            
                            if (Program.cViewOperLog != null)
                                Program.cViewOperLog.InsertOperLog(OperLogTypes.NODE_DATABASE, ClsLanguageExmp.formGet("注册搜索到的设备") + "：" + dev.NetAddress, Properties.Settings.Default.UserName);
                        }
                        else
                        {
                            dev.UserGroupID = 0;
                        }
                    }
                    else
                    {
                        lock (listDevHash)
                        {
                            ShowNode(dev);
                        }
                    }
                }
            }
        }

        void UserSearchAgentHandler(Object sender, System.EventArgs e)
        {
            // The window searches through the kernel: the replies reach its Callback, which puts
            // the devices found under the search results (ReceivedAgentSearchRequest).
            quarania.commonComponent.DeviceSearchEngine.searcher = CAppKernel.getMe;
            // ShowDialog blocks this handler until the search window closes, and using disposes
            // the window afterwards.
            using (FSearch fSearch = new FSearch())
            {
                fSearch.ShowDialog(CAppKernel.getIndexForm);
            }
        }

        void BroadcastSearchAgentHandler(Object sender, System.EventArgs e)
        {

        }

        void ExpandUnregisterHandler(Object sender, System.EventArgs e)
        {
            // Expands the whole search-results branch while holding the control's lock.
            lock (this)
            {
                MainGroupUnregister.ExpandAll();
            }
        }

        void DeleteUnregisterDevices(Object sender, System.EventArgs e)
        {
            // Clears every unregistered device after confirmation. No question is asked when the
            // search-results root has no children.
            if(MainGroupUnregister.Nodes.Count > 0 
                && DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.formGet("您确定要清空所有未注册设备吗") + "？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                // Removal runs in a second pass over a separate list, because taking keys out of a
                // Hashtable while enumerating its Values throws InvalidOperationException.
                List<DevNode> tmplist = new List<DevNode>();
                lock(listDevHash)
                {
                    foreach (Object ele in listDevHash.Values)
                    {
                        if (ele is DevNode)
                        {
                            DevNode dev = (DevNode)ele;
                            if (dev.IsRegister == false)
                            {
                                tmplist.Add(dev);
                            }
                        }
                    }

                    foreach(var node in tmplist)
                    {
                        // remNode locks listDevHash again. Monitor locks are reentrant on the same
                        // thread, so this does not block.
                        remNode(node);
                    }
                }

                // Invalidate asks for a repaint of the control once the removals are done.
                this.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Because the base method is not called, handlers attached to this control's
        /// MouseDoubleClick event are not raised.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {

        }

        /// <summary>
        /// 新增设备
        /// </summary>
        public bool Register(DevNode dev)
        {
            // Only the database is touched here; the caller shows the node when this returns true.
            return CAppKernel.getMainRepository.DeviceTableInsertRow(dev.DatabaseInfo);
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        public bool Unregister(DevNode dev)
        {
            // Same contract as Register: the caller removes the node itself after a true result.
            return CAppKernel.getMainRepository.DeviceTableDeleteRow(dev.DatabaseInfo);
        }

        /// <summary>
        /// 更新设备
        /// </summary>
        public bool UpdateDatabase(DevNode dev)
        {
            // Callers change the node first and put the old value back when this returns false.
            return CAppKernel.getMainRepository.DeviceTableUpdateRow(dev.DatabaseInfo);
        }

        /// <summary>
        /// 插入一个分组
        /// </summary>
        /// <param name="unode"></param>
        public void ShowNode(GrpNode unode)
        {
            // Detaching the node and dropping its key first lets the same group be shown again
            // without Hashtable.Add throwing on a duplicate key.
            unode.Remove();
            listDevHash.Remove(unode.UserGroupID);

            // The parent is looked up through the int indexer, so an ID under which no group is
            // stored sends the node to the register root.
            GrpNode tmp = this[unode.ParentGroupID];
            if (tmp != null)
            {
                tmp.Nodes.Add(unode);
                listDevHash.Add(unode.UserGroupID, unode);
            }
            else
            {
                MainGroupRegister.Nodes.Add(unode);
                listDevHash.Add(unode.UserGroupID, unode);
            }

            // Every group node gets the same shared strip, retMenu.
            unode.ContextMenuStrip = UserGroupContextMenu;
        }

        /// <summary>
        /// 插入一个device
        /// </summary>
        /// <param name="dev"></param>
        public void ShowNode(DevNode dev)
        {
            // As with groups, the node is detached and its address key dropped first. Re-showing a
            // node, such as moving a registered search result into its group, then does not throw
            // in Hashtable.Add.
            dev.Remove();
            listDevHash.Remove(dev.NetAddress);
            // Registered devices go under their group, or under the register root if the group
            // is not found; a class-I (MAC) device goes under its header device when that is
            // shown. All others go under the search results.
            if (dev.IsRegister == true)
            {
                GrpNode tmpParent = this[dev.UserGroupID];
                // For a Repeater device, a header found by address wins even when its group is
                // also found.
                DevNode head = dev.NetType == NetTypes.Repeater ? this[dev.HeadAddress] : null;
                if (head != null)
                {
                    head.Nodes.Add(dev);
                }
                else if (tmpParent != null)
                {
                    tmpParent.Nodes.Add(dev);
                }
                else
                {
                    MainGroupRegister.Nodes.Add(dev);
                }

                // Devices are keyed by NetAddress in both branches, so listDevHash never holds two
                // devices under one address.
                listDevHash.Add(dev.NetAddress, dev);
                // Registered non-Repeater devices start with the IP-device menu. The right-click
                // handler may swap it for the header menu while the device is offline.
                dev.ContextMenuStrip = dev.NetType == NetTypes.Repeater ? DeviceNodeMACContextMenu : DeviceNodeIPContextMenu;
            }
            else
            {
                MainGroupUnregister.Nodes.Add(dev);
                listDevHash.Add(dev.NetAddress, dev);
                dev.ContextMenuStrip = UnregisterDevContextMenu;
            }
        }
        
        public void remNode(DevNode dev)
        {
            // Drops the address key and then detaches the node, each under its own lock.
            // Hashtable.Remove does nothing for a key that is not present.
            lock(listDevHash)
            {
                listDevHash.Remove(dev.NetAddress);
            }

            lock (this)
            {
                dev.Remove();
            }
        }


        public void remNode(GrpNode grp)
        {
            // Group counterpart keyed by UserGroupID. DeleteUserGroupHandler calls it only for a
            // group without children.
            lock (listDevHash)
            {
                listDevHash.Remove(grp.UserGroupID);
            }

            lock (this)
            {
                grp.Remove();
            }
        }

        /// <summary>
        /// 新增分组
        /// </summary>
        public bool Register(GrpNode grp)
        {
            // Inserts the group's row. ShowNode reads UserGroupID only after this call returns.
            return CAppKernel.getMainRepository.UserGroupTableInsertRow(grp.DatabaseInfo);
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        public bool Unregister(GrpNode grp)
        {
            // Only the group ID goes to the repository here, while the device delete passes the
            // whole row.
            return CAppKernel.getMainRepository.UserGroupTableDeleteRow(grp.UserGroupID);
        }

        /// <summary>
        /// 更新分组
        /// </summary>
        public bool UpdateDatabase(GrpNode grp)
        {
            // The rename handler puts the old name back when this returns false.
            return CAppKernel.getMainRepository.UserGroupTableUpdateRow(grp.DatabaseInfo);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Loads the image list from the resources and wires BeforeSelect, AfterSelect and
        /// MouseClick. The constructor later assigns this image list to the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UTree));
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
            this.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.LineColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(135, 97);
            this.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.CViewDevTree_BeforeSelect);
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CViewDevTree_AfterSelect);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CViewDevTree_MouseClick);
            this.ResumeLayout(false);

        }
        #endregion
        #region ITrapPostion 成员

        public void appenderTrap(quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow row)
        {
        }

        public void positionTrap(quarania.solviza.BaseLog.NlogType.dranorixTrapLogTableRow row)
        {
            // Moves the tree to the device named in a trap row. The address is looked up through
            // the string indexer; on a hit the tree collapses, the device is selected, and each
            // ancestor and then the device itself is expanded. An address not in the tree gives a
            // message box.
            this.Focus();

            DevNode node = this[row.TrapDevAddress];
            if(node != null)
            {
                // Collapsing first leaves only the path to the trap device open.
                CollapseAll();
                this.SelectedNode = node;
                TreeNode parent = node.Parent;
                // Walks up Parent links until the top-level root, whose Parent is null.
                while(parent != null)
                {
                    parent.Expand();
                    parent = parent.Parent;
                }
                
                node.Expand();
            }
            else
            {
                MessageBox.Show(quarania.solviza.common.ClsLanguageExmp.formGet("定位不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }
        #endregion

        private void CViewDevTree_MouseClick(object sender, MouseEventArgs e)
        {
            // Handles every click on a node. For both buttons the clicked node becomes
            // LastContextMenuNode, which the menu handlers act on. A left click on a registered
            // equipment node not already on view opens its view, and a right click prepares the
            // node's menu.
            TreeNode node = this.GetNodeAt(e.Location);
            // A click on empty space leaves LastContextMenuNode unchanged.
            if (node == null)
                return;
            
            LastContextMenuNode = node as TBaseNode;
            if (e.Button == MouseButtons.Left)
            {
                if (selecWave == true)
                    return;

                if (LastContextMenuNode.NodeType == ETBaseNodeType.EQUIPMENT)
                {
                    DevNode dev = LastContextMenuNode as DevNode;
                    if(dev.NetAddress != CAppKernel.ViewDevGroups.getCurrentDevAddr && dev.IsRegister == true)
                    {
                        try
                            {
                            CAppKernel.ViewDevGroups.addView(dev);
                            logger.Error("test");
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                            logger.Error(ex.ToString());
                            MessageBox.Show(ex.ToString(),"Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                switch (LastContextMenuNode.NodeType)
                {
                    case ETBaseNodeType.EQUIPMENT:
                        // As 014 picks it: a registered IP device that answers gets the IP-device
                        // menu, one that does not is a header and gets the header menu.
                        DevNode rdev = LastContextMenuNode as DevNode;
                        if (rdev.IsRegister == true && rdev.NetType != NetTypes.Repeater)
                            rdev.ContextMenuStrip = rdev.IsOnline ? DeviceNodeIPContextMenu : HeaderControlContextMenu;
                        break;
                    case ETBaseNodeType.GROUP:
                        // On the register root, retMenu (the user-group strip) is changed so that
                        // only the item whose text matches the localized create-group label stays
                        // enabled.
                        foreach(var item in retMenu.Items)
                        {
                            if (((ToolStripItem)item).Text == ClsLanguageExmp.formGet("创建分组"))
                            {
                                ((ToolStripItem)item).Enabled = true;
                            }
                            else
                            {
                                ((ToolStripItem)item).Enabled = false;
                            }
                        }
                        break;
                    case ETBaseNodeType.USERGROUP:
                        // On a user group every retMenu item is enabled again, undoing what a
                        // right-click on the register root turned off.
                        foreach(var item in retMenu.Items)
                        {
                            ((ToolStripItem)item).Enabled = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void CViewDevTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
        }

        /// <summary>
        /// The strip behind UserGroupContextMenu. The right-click handler changes the Enabled state
        /// of its items by node type.
        /// </summary>
        ContextMenuStrip retMenu;
        /// <summary>
        /// 是否选中波形，和选中报警信息使用
        /// </summary>
        private bool selecWave=false;

        /// <summary>
        /// 将树中尚不存在的搜索到的设备加入树中
        /// </summary>
        /// <param name="newdev"></param>
        public void addSearchNode(DevNode newdev)
        {
            // A device whose address is already a key, whether registered or found earlier, is
            // ignored.
            if (!listDevHash.ContainsKey(newdev.NetAddress))
            {
                // Invoke runs the handler on the thread that owns the control and waits for it to
                // finish. Tree nodes must be changed only on that thread.
                EventHandler handle = (param0, param1) =>
                {
                    lock(listDevHash)
                    {
                        ShowNode(newdev);
                    }

                    return;
                };
                this.Invoke(handle);
            }
            
        }

        /// <summary>
        /// 获得所有Ci-RFS的RFS集
        /// </summary>
        /// <returns></returns>
        public List<DevNode> getAll_RFSNode()
        {
            // Collects only V800RFS devices. Search results are in listDevHash too, so both
            // registered and unregistered ones are returned, while group entries fail the DevNode
            // test. The new list can be walked without the lock.
            List<DevNode> ret_list = new List<DevNode>();
            
            lock(listDevHash)
            {
                foreach (Object ele in listDevHash.Values)
                {
                    if (ele is DevNode)
                    {
                        DevNode dev = (DevNode)ele;
                        if (dev.SOLVIZAType == SOLVIZATypes.V800RFS)
                        {
                            ret_list.Add(dev);
                        }
                    }
                }
            }

            return ret_list;
        }

        public List<DevNode> getAllNode()
        {
            // Like getAll_RFSNode, this is a copy taken under the lock; group entries are skipped,
            // and so are class-I (MAC) devices, which have no IP address the polling can reach.
            List<DevNode> ret_list = new List<DevNode>();
            lock (listDevHash)
            {
                foreach (Object ele in listDevHash.Values)
                {
                    if (ele is DevNode && ((DevNode)ele).NetType != NetTypes.Repeater)
                    {
                        ret_list.Add((DevNode)ele);
                    }
                }
            }

            return ret_list;
        }

        /// <summary>
        /// TreeViewAction.Unknown is the action reported when SelectedNode is set from code. A
        /// selection made with the mouse or keyboard reports ByMouse or ByKeyboard and is
        /// cancelled, as is any selection of a non-device node.
        /// </summary>
        private void CViewDevTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // A click selects nothing; only the code selects a device, to show one found or alarmed.
            e.Cancel = e.Action != TreeViewAction.Unknown || !(e.Node is DevNode);
        }
    }
}
