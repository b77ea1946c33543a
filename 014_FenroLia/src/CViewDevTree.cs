/*
 * Shows network devices in a tree with two fixed top-level groups: "Device list" for registered
 * devices and nested user groups, and "Search result" for devices that are not registered. The
 * constructor builds those groups, loads user-group rows from the database and places them under
 * their parents, then creates every context menu once. When a menu opens, the node that was
 * right-clicked is stored in LastContextMenuNode, and the menu handlers act on that node. A
 * typical handler checks a permission flag on CAppKernel.ViewAppMain, shows a dialog, writes the
 * change to the database and only then moves the node with ShowNode or HideNode and writes an
 * operation log. Drag and drop re-parents groups and devices the same way, and restores the
 * in-memory ID when the database update fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;
using VDevs.Model;
using quarania.solviza.BaseLog;
using quarania.solviza.devBase;
using quarania.solviza.common;
using quarania.solviza.sys;
using sysLog;
using MiridexDatabase;
using quarania.solviza.sdb;
using sysRegg;
using quarania.solviza.sauth;
using pduItfc;
using alarmLog;

namespace FenroLia
{
    /// <summary>
    /// Tree control for devices and user groups; it also implements ICurrentTrapLog through
    /// pushTrap, which selects the device that a trap-log row points to.
    /// </summary>
    public class CViewDevTree : TreeControl,ICurrentTrapLog
    {
        #region  定义事件
        /// <summary>
        /// Node captured in OnNodeDrag and read by OnNodeDragOver and OnNodeDragDrop during the
        /// same drag.
        /// </summary>
        private CTreeViewNode LastDragNode;
        /// <summary>
        /// Node the last context menu was opened on. OnShowContextMenuSpace sets it to null, and
        /// handlers use null to mean "blank area", for example group 0 for new IP devices and
        /// parent -1 for new groups.
        /// </summary>
        private CTreeViewNode LastContextMenuNode;
        #endregion

        #region 构造和类属性
        /// <summary>
        /// The order matters: InitializeComponent must run first because it creates imageList1,
        /// which is assigned at the end. The menus are built after the groups are loaded, and the
        /// control is added to the caller's container before any nodes exist.
        /// </summary>
        public CViewDevTree(System.Windows.Forms.Control container)
        {  
            InitializeComponent();
            // Hosting is done here, so callers only pass the parent control and never add this
            // tree themselves.
            container.Controls.Add(this);

            this.SetTreeControlStyle(TreeControlStyles.Flat);
            this.SuspendLayout();

            //------------定义系统树
            _MainGroupRegister = new CTreeViewNode(TreeViewNodeTypes.MainGroup, ClsLanguageExmp.isEn ? "Device list" : "设备列表");
            
            // Holds only unregistered devices; ShowNode(CDeviceBase) sends every device with
            // IsRegister false here.
            _MainGroupUnregister = new CTreeViewNode(TreeViewNodeTypes.UnregGroup, ClsLanguageExmp.isEn ? "Search result" : "搜索结果");

            // Registered group is added first, so it is the first top-level node.
            Nodes.AddRange(new Node[] { MainGroupRegister, MainGroupUnregister });

            //------------分组0(Root)，根分组
            MiridexDatabase.UserGroupTableRow row = new MiridexDatabase.UserGroupTableRow(0, "Root", -1);
            // Root user group with ID 0 and parent -1; it sits directly under the registered group
            // and cannot be selected, and the rename and delete handlers refuse ID 0.
            CUserGroupNode node = new CUserGroupNode(row);
            node.Selectable = false;
            MainGroupRegister.Nodes.Add(node);
            MainGroupRegister.Expand();

            //------------其他的参数                    
            this.AllowDrop = true;//设置为可以拖放
            AutoEdit = false;
            DoubleClickExpand = ClickExpandAction.Toggle;//双击打开节点
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            BorderStyle = TreeBorderStyle.FixedSingle;//设置边框显示参数
            BoxDrawStyle = DrawStyle.OfficeXP;//表达式前，显示的图标参数，这里设置为XP的参数  
            FocusNode = null;//设置当前焦点的节点
            GroupExpandOnDragHover = false;//拖放时是否自动扩展功能
            GroupAutoAllocate = true;
            GroupAutoCollapse = true;
            GroupClickExpand = ClickExpandAction.Expand;//设置组(树的第根节点)打开属性
            GroupFont = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            GroupImageBox = true;
            GroupImageBoxGradientBack = true;
            GroupImageBoxWidth = 24;
            GroupNodesSelectable = false;//设置一级节点不能被选中
            HotForeColor = System.Drawing.Color.Red;//设置选中节点时显示的颜色
            LineDashStyle = LineDashStyle.Solid;//设置连接线的显示方式
            LineVisibility = LineBoxVisibility.ShowAll;//设置是否设置虚线框
            LineWidth = 4;
            SelectedNode = null;
            SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            SelectMode = SelectMode.Line;//设置选择模式,整行选中
            VerticalGranularity = VerticalGranularity.Line;//设置树的线条或滚动条的方式
            ViewControllers = ViewControllers.Scrollers;
            // Set after the earlier Toggle assignment to DoubleClickExpand, so the base control is
            // last told not to expand on double-click; OnMouseDoubleClick uses double-click to
            // open a device view instead.
            base.DoubleClickExpand = ClickExpandAction.None;//禁止节点打开

            //------------初始化用户分组节点
            List<MiridexDatabase.UserGroupTableRow> list = CAppKernel.DatabaseEngine.UserGroupTableGetAllRows();
            // With no rows, the tree keeps only the root group under "Device list".
            if (list.Count > 0)
            {
                foreach (MiridexDatabase.UserGroupTableRow row0 in list)
                {
                    CUserGroupNode node0 = new CUserGroupNode(row0);
                    // First pass: ShowNode keys each node by its ID and looks up its parent. A
                    // parent that comes later in the list is not in the tree yet, so the child
                    // goes to the top of "Device list" for now. Example: rows A(id 5, parent 7)
                    // then B(id 7) put A at top level.
                    this.ShowNode(node0);
                }

                //------------重新安装用户分组（以便查看级别的树状结构）
                List<CUserGroupNode> TmpList = new List<CUserGroupNode>();
                // Second pass collects the top-level groups that have a real parent (ParentGroupID
                // above 0). The list is built first because ShowNode removes nodes from
                // MainGroupRegister.Nodes, which must not change while it is enumerated. The cast
                // holds because only group nodes are present at this point.
                foreach (CUserGroupNode node0 in MainGroupRegister.Nodes)
                {
                    if (node0.ParentGroupID > 0 && node0.UserGroupID != 0)
                    {
                        TmpList.Add(node0);
                    }
                }
                // All groups are keyed now, so every parent that exists is found. In the example,
                // A (parent 7) moves under B. A group whose parent ID matches no row stays at top
                // level.
                foreach (CUserGroupNode node0 in TmpList)
                {
                    this.ShowNode(node0);
                }
            }

            //------------结束
            ResumeLayout(false);

            //------------创建菜单
            _RegisterGroupContextMenu = CreateRegisterGroupSpaceMenu();
            // Menus are built once and kept in readonly fields; OnShowContextMenuSpace and
            // OnShowContextMenuNode only choose among them.
            _UnregisterGroupContextMenu = CreateUnregisterGroupSpaceMenu();
            _UserGroupContextMenu = CreateUserGroupContextMenu();

            _HeaderControlContextMenu = CreateHeaderControlContextMenu();
            _DeviceNodeIPContextMenu = CreateDeviceNodeIPContextMenu();
            _DeviceNodeMACContextMenu = CreateDeviceNodeMACContextMenu();

            _UnregisterDevContextMenu = CreateUnregisterDevContextMenu();

            // Assigned after InitializeComponent filled imageList1 from resources; the indexes 0
            // to 13 follow the SetKeyName order there.
            this.ImageList = imageList1;
        }
        #endregion

        #region 拖拉支架
        //------------------------------------判断父亲节点是否是孩子节点的祖先节点(可原位拖动所以要加上 '.equieal' 函数判断顶级节点)
        private bool IsSupersetNode(CTreeViewNode parent, CTreeViewNode child)
        {
            // Returns true when parent is child's direct parent or an ancestor further up. It
            // climbs only while each ancestor is a user group. Example: G1 contains G2, which
            // contains G3; the call (G1, G3) sees G3's parent G2, which is a group, recurses with
            // (G1, G2), and G2's parent is G1, giving true. A null parent or a non-group ancestor
            // gives false.
            if (child.Parent == null || parent == null)
            {
                return false;
            }
            if (child.Parent.Equals(parent))
            {
                return true;
            }
            if ((child.Parent as CTreeViewNode).NodeType != TreeViewNodeTypes.UserGroup)//只有在用户分组往上查找才会有意义
            {
                return false;
            }
            return IsSupersetNode(parent, child.Parent as CTreeViewNode);
        }

        //-------------------------重载拖动操作
        public override void OnNodeDrag(StartDragEventArgs e)
        {
            // The base runs first; the checks below can still cancel the drag through e.Cancel.
            base.OnNodeDrag(e);

            // Stored before the checks, so LastDragNode is set even for drags that are then
            // cancelled. No drag starts while the registered group is collapsed.
            LastDragNode = e.Node as CTreeViewNode;

            //--------未注册设备和用户分组不可拖动
            if (!MainGroupRegister.Expanded)
            {
                e.Cancel = true;
                return;
            }

            //--------只允许三类选项点击拖动
            switch (LastDragNode.NodeType)
            {
                // Only user groups and online or offline devices can be dragged; sub-devices and
                // the two top-level groups are cancelled in the default branch.
                case TreeViewNodeTypes.UserGroup:
                case TreeViewNodeTypes.OnlineDevice:
                case TreeViewNodeTypes.OfflineDevice:
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        //重载拖动过程中的鼠标变换
        public override void OnNodeDragOver(Node n, DragEventArgs e)
        {
            // Move is shown only when every check passes; each early return leaves e.Effect as the
            // base set it. The target must be a user group, must not be the dragged node or its
            // current parent, and must not lie inside the dragged node. Example: dragging G1 over
            // its grandchild G3 makes IsSupersetNode(G1, G3) true, so no Move is shown, which
            // would otherwise place a group inside itself.
            base.OnNodeDragOver(n, e);

            //-----------只允许拖动源移动到用户分组
            if ((n as CTreeViewNode).NodeType != TreeViewNodeTypes.UserGroup)
            {
                return;
            }
            //-----------如果用户分组和拖动源是同一个节点，那么无法拖动
            if (n.Equals(LastDragNode))
            {
                return;
            }
            //-----------如果拖动源出发节点是目的节点，则无意义拖动
            if (LastDragNode.Parent.Equals(n))
            {
                return;
            }
            //-----------如果拖动的节点是自己的子孙节点，则这种拖动无意义
            if (IsSupersetNode(LastDragNode, n as CTreeViewNode))
            {
                return;
            }
            //-----------显示为可移动鼠标样式
            e.Effect = DragDropEffects.Move;
        }

        //重载拖动操作
        public override void OnNodeDragDrop(Node n, DragEventArgs e)
        {
            // The drop only acts on user-group targets; drops elsewhere just clear LastDragNode at
            // the end.
            base.OnNodeDragDrop(n, e);

            //--------只允许把东西移动到用户分组节点
            if ((n as CTreeViewNode).NodeType == TreeViewNodeTypes.UserGroup)
            {
                //------------判断被拖动的节点是否为用户分组节点
                if (LastDragNode.NodeType == TreeViewNodeTypes.UserGroup)
                {
                    // Moving a group needs AuthMoveDeviceGroupApp to be exactly 1; any other value
                    // ends the drop silently.
                    if (CAppKernel.ViewAppMain.AuthMoveDeviceGroupApp != 1)//允许用户分组的权限判断
                    {
                        return;
                    }
                    
                    // The move happens only after the user confirms it with Yes.
                    if (MessageBox.Show("您确定要移动(" + LastDragNode.Text + ")分组吗？", "移动分组", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CUserGroupNode uGroupNode = LastDragNode as CUserGroupNode;
                        // Old parent ID kept so the node can be restored if the database rejects
                        // the change.
                        int oldParentGroupID = uGroupNode.ParentGroupID;
                        // The new parent is the target group's ID; ShowNode(CUserGroupNode) later
                        // finds that node by this key.
                        uGroupNode.ParentGroupID = (n as CUserGroupNode).UserGroupID;
                        // The database is written first; the tree is only re-parented by ShowNode
                        // after the update returns true.
                        if (UpdateDatabase(uGroupNode))
                        {
                            this.ShowNode(uGroupNode);
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.UGroup, "移动用户分组：" + uGroupNode.Name, Properties.Settings.Default.UserName);
                            }
                        }
                        else
                        {
                            // The tree was never touched, so restoring the field is enough to keep
                            // the node and its data in agreement.
                            uGroupNode.ParentGroupID = oldParentGroupID;
                        }
                    }
                }
                //------------判断被拖动的节点是否普通设备节点
                else if (LastDragNode.NodeType == TreeViewNodeTypes.OnlineDevice || LastDragNode.NodeType == TreeViewNodeTypes.OfflineDevice)
                {
                    // Moving a device needs AuthMoveDeviceApp to be exactly 1.
                    if (CAppKernel.ViewAppMain.AuthMoveDeviceApp != 1)//允许移动设备的权限判断
                    {
                        return;
                    }

                    if (MessageBox.Show("您确定要移动(" + LastDragNode.Text + ")网络节点吗？", "移动节点", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CDeviceBase devNode = LastDragNode as CDeviceBase;
                        // Old group ID kept for rollback, as with groups above.
                        int oldUserGroupID = devNode.UserGroupID;
                        // Devices are placed by UserGroupID, so changing it and calling ShowNode
                        // is what moves the node under the target group.
                        devNode.UserGroupID = (n as CUserGroupNode).UserGroupID;
                        if (UpdateDatabase(devNode))
                        {
                            this.ShowNode(devNode);
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, "移动设备：" + devNode.Name, Properties.Settings.Default.UserName);
                            }
                        }
                        else
                        {
                            // On a failed update the device keeps its previous group and its place
                            // in the tree.
                            devNode.UserGroupID = oldUserGroupID;
                        }
                    }
                }
            }
            // Cleared after any drop, including drops on non-group nodes; the permission returns
            // above leave before this line.
            LastDragNode = null;
        }
        #endregion

        #region 根据键值返回相应的节点
        /// <summary>
        /// Finds a user group by its integer key, which ShowNode(CUserGroupNode) sets from
        /// UserGroupID. Returns null when no node has the key or when the node found is not a user
        /// group.
        /// </summary>
        public CUserGroupNode this[int usrgroupkey]
        {
            get
            {
                CTreeViewNode node;
                // The lookup is guarded by the same lock(this) that ShowNode, HideNode and
                // AddSubDev hold while they change nodes.
                lock (this)
                {
                    node = this.GetNodeFromKey(usrgroupkey) as CTreeViewNode;
                }

                if (node == null)
                {
                    return null;
                }
                if (node.NodeType == TreeViewNodeTypes.UserGroup)
                {
                    return node as CUserGroupNode;
                }
                return null;
            }
        }
        /// <summary>
        /// Finds a device by its string key (its IP or MAC address as used by the find handler and
        /// pushTrap). Returns null for a missing key or for nodes that are not device types.
        /// </summary>
        public CDeviceBase this[string address]
        {
            get
            {
                CTreeViewNode node;
                lock (this)
                {
                    node = this.GetNodeFromKey(address) as CTreeViewNode;
                }

                if (node == null)
                {
                    return null;
                }
                // Online, offline and sub-device nodes all count as devices; group nodes stored
                // under the same key type are not returned.
                if (node.NodeType == TreeViewNodeTypes.OnlineDevice || node.NodeType == TreeViewNodeTypes.OfflineDevice || node.NodeType == TreeViewNodeTypes.SubDevice)
                {
                    return node as CDeviceBase;
                }
                return null;
            }
        }
        #endregion

        #region 构建选项菜单
        //--------已注册分组窗体
        private ContextMenuStrip CreateRegisterGroupSpaceMenu()
        {
            // Menu for the blank area while "Device list" is expanded. Each item gets its display
            // text from ClsLanguageExmp.formGet, and "-" adds a separator.
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("创建IP设备"), null, this.CreateIPDeviceToGroupHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("创建分组"), null, this.CreateUserGroupHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("刷新"), null, this.RefreshTreeViewHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("查找"), null, this.FindDeviceNodeHandler);

            return menu;
        }
        //--------未注册分组窗体
        private ContextMenuStrip CreateUnregisterGroupSpaceMenu()
        {
            // Menu for the blank area while "Search result" is expanded: searching and clearing
            // unregistered devices.
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("刷新"), null, this.RefreshTreeViewHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("地址段搜索II类设备"), null, this.UserSearchAgentHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("广播包搜索II类设备"), null, this.BroadcastSearchAgentHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("清空未注册设备"), null, this.DeleteUnregisterDevices);
            return menu;
        }
        //--------用户分组菜单
        private ContextMenuStrip CreateUserGroupContextMenu()
        {
            // Menu for user-group nodes. Its handlers read LastContextMenuNode as a
            // CUserGroupNode.
            ContextMenuStrip menu;

            //--------先构建菜单
            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("创建IP设备"), null, this.CreateIPDeviceToGroupHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("更名"), null, this.ChangeUserGroupNameHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("删除"), null, this.DeleteUserGroupHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("创建分组"), null, this.CreateUserGroupHandler);

            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("查找"), null, this.FindDeviceNodeHandler);

            return menu;
        }
        //--------总头窗体
        private ContextMenuStrip CreateHeaderControlContextMenu()
        {
            // Menu for offline devices in the registered view. It includes the manual sub-device
            // creation, which uses the right-clicked device as the head.
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("显示参数视图"), null, this.ShowDeviceViewHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("修改只读团体名"), null, this.SetROCommunityHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("修改读写团体名"), null, this.SetRWCommunityHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("手动创建I类设备"), null, this.CreateMACDeviceHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("自动搜索I类设备"), null, this.RenameDeviceHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("删除"), null, this.DeleteDeviceHandler);

            return menu;
        }
        //--------设备节点菜单
        private ContextMenuStrip CreateDeviceNodeIPContextMenu()
        {
            // Menu for online devices in the registered view; it is the only menu that offers
            // changing the device IP.
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("显示参数视图"), null, this.ShowDeviceViewHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("修改只读团体名"), null, this.SetROCommunityHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("修改读写团体名"), null, this.SetRWCommunityHandler);

            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("更名"), null, this.RenameDeviceHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("删除"), null, this.DeleteDeviceHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("修改设备IP"), null, this.ChangDeviceIP);

            return menu;
        }
        /// <summary>
        /// Menu for sub-device nodes; same as the online-device menu without the IP change.
        /// </summary>
        private ContextMenuStrip CreateDeviceNodeMACContextMenu()
        {
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("显示参数视图"), null, this.ShowDeviceViewHandler);
            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("修改只读团体名"), null, this.SetROCommunityHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("修改读写团体名"), null, this.SetRWCommunityHandler);

            menu.Items.Add("-");
            menu.Items.Add(ClsLanguageExmp.formGet("更名"), null, this.RenameDeviceHandler);
            menu.Items.Add(ClsLanguageExmp.formGet("删除"), null, this.DeleteDeviceHandler);

            return menu;
        }
        //---------未注册设备节点
        private ContextMenuStrip CreateUnregisterDevContextMenu()
        {
            // Menu for devices while "Search result" is expanded; its single item registers the
            // device.
            ContextMenuStrip menu;

            menu = new ContextMenuStrip();
            menu.Items.Add(ClsLanguageExmp.formGet("注册该设备"), null, this.RegisterNewDeviceHandler);

            return menu;
        }
        #endregion
        #region 选项菜单操作
        //--------Create IP Device
        private void CreateIPDeviceToGroupHandler(object sender, EventArgs e)
        {
            // Creating devices needs AuthCreDeviceApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthCreDeviceApp != 1)
            {
                return;
            }

            // The dialog fills drvValue; IsValid reports whether it produced a usable device.
            CDiaglogRegIPDev.CRegIPDevInfo drvValue = new CDiaglogRegIPDev.CRegIPDevInfo();
            using (CDiaglogRegIPDev DiglogRegister = new CDiaglogRegIPDev(drvValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (drvValue.IsValid)
                {
                    // Rejects an address that any device in the tree already uses, whether
                    // registered or not, so two nodes never share one key.
                    if (CAppKernel.ViewDevTree[drvValue.DeviceBase.NetAddress] != null)
                    {
                        MessageBox.Show(ClsLanguageExmp.isEn ? "Equipment already exists" : "所指定的IP地址已经有设备存在", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // From the group menu the device goes into the right-clicked group. From the
                    // blank-area menu LastContextMenuNode is null, so it goes into group 0, the
                    // root.
                    if (LastContextMenuNode != null)
                    {
                        drvValue.DeviceBase.UserGroupID = (LastContextMenuNode as CUserGroupNode).UserGroupID;
                    }
                    else
                    {
                        drvValue.DeviceBase.UserGroupID = 0;
                    }
                    // Database insert first; ShowNode adds the device to CAppKernel and places it
                    // only if the insert succeeded.
                    if (this.Register(drvValue.DeviceBase))
                    {
                        this.ShowNode(drvValue.DeviceBase);
                        if (Program._ViewOperLog != null)
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("创建IP设备") + "：" +
                                ((CTreeViewNode)drvValue.DeviceBase).Name + "@" + drvValue.DeviceBase.NetAddress, Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }
        //--------Create User Group
        private void CreateUserGroupHandler(object sender, EventArgs e)
        {
            // Creating groups needs AuthCreDeviceGroupApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthCreDeviceGroupApp != 1)
            {
                return;
            }

            // Starts empty; the dialog writes the name and IsValid into strValue.
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(string.Empty);
            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("创建分组"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    // From the blank-area menu the new row gets parent -1. ShowNode finds no group
                    // with that key and places the group directly under "Device list".
                    if (LastContextMenuNode == null)
                    {
                        UserGroupTableRow row = new UserGroupTableRow(0, strValue.InputString, -1);
                        CUserGroupNode node = new CUserGroupNode(row);
                        if (this.Register(node))
                        {
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.UGroup, ClsLanguageExmp.formGet("创建分组") + "：" + strValue.InputString, Properties.Settings.Default.UserName);
                            }
                            this.ShowNode(node);
                        }
                    }
                    else
                    {
                        // From the group menu the right-clicked group becomes the parent, so the
                        // new group is nested under it.
                        int parentkey = (LastContextMenuNode as CUserGroupNode).UserGroupID;
                        UserGroupTableRow row = new UserGroupTableRow(0, strValue.InputString, parentkey);
                        CUserGroupNode node = new CUserGroupNode(row);
                        // The row is created with ID 0; ShowNode keys the node from
                        // DatabaseInfo.UserGroupID as it stands after the insert.
                        if (this.Register(node))
                        {
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.UGroup, ClsLanguageExmp.formGet("创建分组") + "：" + strValue.InputString, Properties.Settings.Default.UserName);
                            }
                            this.ShowNode(node);
                        }
                    }
                }
            }
        }
        //--------Refresh 
        private void RefreshTreeViewHandler(object sender, EventArgs e)
        {
            // Only clears the selection and repaints; nothing is reloaded from the database.
            this.DeselectAll();
            this.Invalidate();
        }
        /// <summary>
        /// Expands every level under "Device list".
        /// </summary>
        private void ExpandAllTreeNodeHandler(object sender, EventArgs e)
        {
            MainGroupRegister.ExpandAll();
        }
        /// <summary>
        /// Collapses every level, then re-expands the registered group itself so its direct
        /// children stay visible.
        /// </summary>
        private void CollapseAllTreeNodeHandler(object sender, EventArgs e) 
        {            
            // Layout is suspended so the collapse and re-expand are laid out once.
            SuspendLayout();
            MainGroupRegister.CollapseAll();
            MainGroupRegister.Expand();
            ResumeLayout();
        }
        //--------Find the node
        private string LastFindDeviceAddress = "192.168.0.253";
        /// <summary>
        /// The dialog is prefilled with LastFindDeviceAddress, the last searched address, so
        /// repeated searches start from it.
        /// </summary>
        private void FindDeviceNodeHandler(object sender, EventArgs e)
        {
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(LastFindDeviceAddress);
            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("查找"), ClsLanguageExmp.formGet("请输入要查找的设备IP或MAC地址") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    // The input is uppercased before lookup, so a lowercase MAC entry matches an
                    // uppercase key; IP input is not changed by this.
                    strValue.InputString = strValue.InputString.ToUpper();
                    // IP and MAC addresses go through the same string indexer; group keys are
                    // never returned.
                    CDeviceBase dev = this[strValue.InputString];
                    if (dev != null)
                    {
                        dev.Select();
                        // The parent is expanded so the selected device is visible; a device that
                        // is not in the tree has no parent.
                        if (dev.Parent != null)
                        {
                            dev.Parent.Expand();
                        }
                    }
                    else
                    {
                        MessageBox.Show(ClsLanguageExmp.formGet("找不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Stored even when nothing was found, so the next search shows the failed
                    // input again.
                    LastFindDeviceAddress = strValue.InputString;
                }
            }
        }
        //--------Change User Group Name
        private void ChangeUserGroupNameHandler(object sender, EventArgs e)
        { 
            //--------命名分组名称
            CUserGroupNode usrNode = LastContextMenuNode as CUserGroupNode;            
            // Uses the right-clicked group's current name as the default text.
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(usrNode.Name);

            // The root group (ID 0) cannot be renamed.
            if (usrNode.UserGroupID == 0)//Root分组不允许修改
            {
                return;
            }

            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请输入用户分组的名称") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    // An unchanged name causes no database write and no log entry.
                    if (usrNode.Name != strValue.InputString)
                    {
                        string oldstr = usrNode.Name;
                        // The name is applied first and set back to oldstr if UpdateDatabase
                        // returns false.
                        usrNode.Name = strValue.InputString;
                        //------------更改以后更新数据库
                        if (usrNode.UserGroupID != 0)
                        {
                            if (!this.UpdateDatabase(usrNode))
                            {
                                usrNode.Name = oldstr;
                            }
                            else
                            {
                                if (Program._ViewOperLog != null)
                                {
                                    Program._ViewOperLog.InsertOperLog(OperLogTypes.UGroup, ClsLanguageExmp.formGet("更改用户分组名称") + "：" + oldstr + "->" + strValue.InputString, Properties.Settings.Default.UserName);
                                }
                            }
                        }
                    }
                }
            }
        }
        //--------Delete User Group
        private void DeleteUserGroupHandler(object sender, EventArgs e)
        {
            // Deleting groups needs AuthDelDeviceGroupApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthDelDeviceGroupApp != 1)
            {
                return;
            }

            // The right-clicked node is taken as a group; this menu only opens on user-group
            // nodes.
            CUserGroupNode usrNode = LastContextMenuNode as CUserGroupNode;
            if (usrNode.UserGroupID == 0)//Root分组不允许修改
            {
                return;
            }

            // Only empty groups can be deleted; any child group or device blocks it, so no node is
            // left without a parent.
            if (((Node)usrNode).GetNodeCount() > 0)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("该分组包含了子分组或设备，不允许删除") + "。", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "(" + LastContextMenuNode.Name + ")?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The database row goes first; the node leaves the tree only when the delete
                // succeeds.
                if (this.Unregister(usrNode))
                {
                    ((Node)usrNode).Remove();

                    // usrNode.Name is still readable after Remove, so the log records the deleted
                    // group's name.
                    if (Program._ViewOperLog != null)
                    {
                        Program._ViewOperLog.InsertOperLog(OperLogTypes.UGroup, ClsLanguageExmp.formGet("删除用户分组") + "：" + usrNode.Name, Properties.Settings.Default.UserName);
                    }
                }
            }
        }
        //--------Expand SubTree Node
        private void ExpandSubTreeNodeHandler(object sender, EventArgs e)
        {
            // Expands the whole subtree of the right-clicked node under the tree lock.
            lock(this)
            {
                LastContextMenuNode.ExpandAll();
            }
        }
        /// <summary>
        /// Collapses the whole subtree of the right-clicked node under the tree lock.
        /// </summary>
        private void CollapseSubTreeNodeHandler(object sender, EventArgs e)
        {
            lock (this)
            {
                LastContextMenuNode.CollapseAll();
            }
        }
        //--------Show Device View
        private void ShowDeviceViewHandler(object sender, EventArgs e)
        {
            // Same rule as a double-click: only online, registered devices open a view, and the
            // device that is already current is not added again.
            CDeviceBase node = (CDeviceBase)LastContextMenuNode;

            if (node.NodeType == TreeViewNodeTypes.OnlineDevice && node.NetAddress != CAppKernel.ViewDevGroups.CurrentDeviceNetAddress
                  && node.IsRegister == true)
            {
                CAppKernel.ViewDevGroups.AddDeviceViewObject(node);
            }
        }
        //--------Configration the device
        private void SetROCommunityHandler(object sender, EventArgs e)
        {
            // Changes the device's read-only community name; RW is handled the same way below.
            CDeviceBase node = LastContextMenuNode as CDeviceBase;
            // The dialog is prefilled with the current value.
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(node.ROCommunity);

            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("修改只读团体名"), ClsLanguageExmp.formGet("请在下面的框中输入只读团体名") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    // An unchanged value causes no update and no log entry.
                    if (node.ROCommunity != strValue.InputString)
                    {
                        // Old value kept for rollback if the database update fails.
                        string oldstr = node.ROCommunity;

                        //--------更改只读团体名(启动秘钥)
                        lock (node)
                        {
                            // The node and its cDevice (when present) are set together under
                            // lock(node), so other code that locks the node sees both values
                            // change at once.
                            node.ROCommunity = strValue.InputString;
                            if (node.cDevice != null)
                            {
                                node.cDevice.ROCommunity = strValue.InputString;
                            }
                        }

                        //--------更新数据库
                        if (!UpdateDatabase(node))
                        {
                            // On failure the node's value is restored under the same lock, and an
                            // error is shown.
                            lock (node)
                            {
                                node.ROCommunity = oldstr;
                            }
                            MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("修改") + node.NetAddress + ClsLanguageExmp.formGet("的只读团体名"), Properties.Settings.Default.UserName);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as SetROCommunityHandler, for the read-write community name.
        /// </summary>
        private void SetRWCommunityHandler(object sender, EventArgs e)
        {
            CDeviceBase node = LastContextMenuNode as CDeviceBase;
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(node.RWCommunity);

            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("修改读写团体名"), ClsLanguageExmp.formGet("请在下面的框中输入读写团体名") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    if (node.RWCommunity != strValue.InputString)
                    {
                        string oldstr = node.RWCommunity;

                        //--------更改读写团体名(启动秘钥)
                        lock (node)
                        {
                            node.RWCommunity = strValue.InputString;
                            if (node.cDevice != null)
                            {
                                node.cDevice.RWCommunity = strValue.InputString;
                            }
                        }

                        //--------更新数据库
                        if (!UpdateDatabase(node))
                        {
                            lock (node)
                            {
                                node.RWCommunity = oldstr;
                            }
                            MessageBox.Show(ClsLanguageExmp.formGet("设置失败") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("修改") + node.NetAddress + ClsLanguageExmp.formGet("的读写团体名"), Properties.Settings.Default.UserName);
                            }
                        }
                    }
                }
            }
        }
        //--------Delete the device
        private void DeleteDeviceHandler(object sender, EventArgs e)
        {
            // Deleting devices needs AuthDelDeviceApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthDelDeviceApp != 1)
            {
                return;
            }

            // From a blank-area click LastContextMenuNode is null and the cast gives null, which
            // the check below handles.
            CDeviceBase node = (CDeviceBase)LastContextMenuNode;

            if (node != null)
            {
                // A device of type UnderGroup that still has sub-devices cannot be deleted.
                if(node.NetType == NetTypes.UnderGroup && node.SubDevs.Count > 0)
                {
                    MessageBox.Show(ClsLanguageExmp.formGet("该分组包含了子分组或设备，不允许删除"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if(MessageBox.Show(ClsLanguageExmp.formGet("您确定要删除") + "  " + node.Name + "？", ClsLanguageExmp.formGet("删除"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Registered devices are also removed from the database; unregistered ones
                    // exist only in CAppKernel and the tree.
                    if (node.IsRegister)
                    {
                        // Nothing else happens unless the database delete succeeds.
                        if (this.Unregister(node))
                        {
                            // If the deleted device is the one being viewed, the view is cleared
                            // by passing null.
                            if (node.NetAddress == CAppKernel.ViewDevGroups.CurrentDeviceNetAddress)
                            {
                                CAppKernel.ViewDevGroups.AddDeviceViewObject(null);
                            }
                            // Its remark text is removed, then it is dropped from CAppKernel and
                            // hidden in the tree.
                            CAppKernel.DatabaseEngine.DeleteDeviceRemarkText(node.NetAddress);
                            CAppKernel.DelDevice(node.NetAddress);
                            this.HideNode(node);

                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("删除") + "：" + node.Name+"@"+node.NetAddress, Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    else
                    {
                        // Unregistered devices skip the database and only leave CAppKernel and the
                        // tree.
                        CAppKernel.DelDevice(node.NetAddress);
                        this.HideNode(node);
                    }
                }
            }
        }
        private void ChangDeviceIP(object sender, EventArgs e)
        {
            // Unlike the other checks that require exactly 1, this one only blocks the value 0, so
            // any nonzero permission may change the IP.
            if (CAppKernel.ViewAppMain.AuthSetDeviceParaApp == 0) return;//若用户权限为 '无'，则返回
            CDeviceBase dev = (CDeviceBase)LastContextMenuNode;
            // The name is captured before the dialog so the log shows the name the device had when
            // the change started.
            string name = dev.Name;

            // Offline devices are refused before any dialog opens.
            if (dev.IsOnline == false)
            {
                MessageBox.Show(ClsLanguageExmp.formGet("设备目前已经失效，无法设置参数") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog depends on the device model; models not listed fall to the default branch
            // and nothing happens.
            switch (dev.SOLVIZAType)
            {
                // This model and the next use the generic CDiaglogChangeIP, each with its own
                // three OID strings passed through unchanged.
                case SOLVIZATypes.HY104S_1Combine4:
                    {
                        
                        //-------------------
                        using (CDiaglogChangeIP drvValue = new CDiaglogChangeIP(dev, ".1.3.6.1.4.1.17409.1.3.11.2.1.3.1",
                            ".1.3.6.1.4.1.17409.1.3.11.2.1.3.2", ".1.3.6.1.4.1.17409.1.3.11.2.1.3.3"))
                        {
                            // The log entry with the new IP and gateway is written only if the
                            // dialog reports IsValid.
                            drvValue.ShowDialog(CAppKernel.ViewAppMain);
                            if (drvValue.IsValid && Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(
                                OperLogTypes.DEvice, 
                                ClsLanguageExmp.formGet("修改设备") + name + ClsLanguageExmp.formGet("的IP地址") + ";" + 
                                ClsLanguageExmp.formGet("新IP") + ":" + drvValue.NewIPaddress + 
                                ClsLanguageExmp.formGet("新网关") + ":" + drvValue.NewGetway,
                                Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    break;
                case SOLVIZATypes.HY104S_1Combine2_SingleLight:
                    {
                        //-------------------
                        using (CDiaglogChangeIP drvValue = new CDiaglogChangeIP(dev, ".1.3.6.1.4.1.17409.1.9.100",
                            ".1.3.6.1.4.1.17409.1.9.101", ".1.3.6.1.4.1.17409.1.9.102"))
                        {
                            drvValue.ShowDialog(CAppKernel.ViewAppMain);
                            if (drvValue.IsValid && Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(
                                OperLogTypes.DEvice, 
                                ClsLanguageExmp.formGet("修改设备") + name + ClsLanguageExmp.formGet("的IP地址") + ";" + 
                                ClsLanguageExmp.formGet("新IP") + ":" + drvValue.NewIPaddress + 
                                ClsLanguageExmp.formGet("新网关") + ":" + drvValue.NewGetway,
                                Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    break;
                // These receiver models share CDiaglogChangeRtnreceiverIP, which takes only the
                // device.
                case SOLVIZATypes.RTN104S_1Combine2:
                case SOLVIZATypes.RTN102S_1Combine2:
                case SOLVIZATypes.RTN101S_1Light:
                case SOLVIZATypes.RTN104S_1Combine4:
                case SOLVIZATypes.RTN104S_2Combine4:
                case SOLVIZATypes.RTN101S_1Light_8V:
                case SOLVIZATypes.RTN104S_1Combine4V2:
                case SOLVIZATypes.RTN106S_2Combine6:
                case SOLVIZATypes.RTN107S_AGC_APC:
                    {
                        using (CDiaglogChangeRtnreceiverIP drvValue = new CDiaglogChangeRtnreceiverIP(dev))
                        {
                            drvValue.ShowDialog(CAppKernel.ViewAppMain);
                            if (drvValue.IsValid && Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(
                                OperLogTypes.DEvice, 
                                ClsLanguageExmp.formGet("修改设备") + name + ClsLanguageExmp.formGet("的IP地址") + ";" + 
                                ClsLanguageExmp.formGet("新IP") + ":" + drvValue.NewIPaddress + 
                                ClsLanguageExmp.formGet("新网关") + ":" + drvValue.NewGetway,
                                Properties.Settings.Default.UserName);
                            }
                        }
                    }
                    break;
                //------------结束
                default:
                    break;
            }
        }
        /// <summary>
        /// There is no permission check here; unregistered devices can also be renamed, but only in
        /// memory.
        /// </summary>
        private void RenameDeviceHandler(object sender, EventArgs e)
        {
            // The dialog is prefilled with the right-clicked node's current name.
            CDialogInputString.CInputStringValue strValue = new CDialogInputString.CInputStringValue(LastContextMenuNode.Name);

            using (CDialogInputString DiglogRegister = new CDialogInputString(ClsLanguageExmp.formGet("更名"), ClsLanguageExmp.formGet("请在下面的框中输入新的设备名称") + "：", strValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (strValue.IsValid)
                {
                    // An unchanged name does nothing.
                    if (LastContextMenuNode.Name != strValue.InputString)
                    {
                        CDeviceBase node = LastContextMenuNode as CDeviceBase;
                        string oldstr = node.Name;
                        // The name is applied before the update and restored to oldstr if
                        // UpdateDatabase fails.
                        node.Name = strValue.InputString;
                        // Only registered devices are written to the database and logged.
                        if (node.IsRegister)
                        {
                            if (!this.UpdateDatabase(node))
                            {
                                node.Name = oldstr;
                            }
                            else
                            {
                                // If this device is shown in the view, its tab title is rebuilt as
                                // Name[NetAddress] with the new name.
                                if (node.NetAddress == CAppKernel.ViewDevGroups.CurrentDeviceNetAddress)
                                {
                                    CAppKernel.ViewDevGroups.SetTabPageTitle(node.Name + '[' + node.NetAddress + ']');
                                }

                                if (Program._ViewOperLog != null)
                                {
                                    Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("更名") + "：" + oldstr + "->" + strValue.InputString + "@" + node.NetAddress, Properties.Settings.Default.UserName);
                                }
                            }
                        }
                    }
                }
            }
        }
        //--------Create New MAC Device
        private void CreateMACDeviceHandler(object sender, EventArgs e)
        {
            // Creating sub-devices needs AuthCreDeviceApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthCreDeviceApp != 1)
            {
                return;
            }

            // The dialog fills drvValue with the new device and its IsValid flag.
            CDiaglogRegMACDev.CRegMACDevInfo drvValue = new CDiaglogRegMACDev.CRegMACDevInfo();
            using (CDiaglogRegMACDev DiglogRegister = new CDiaglogRegMACDev(drvValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if (drvValue.IsValid)
                {
                    // The same duplicate-key check as for IP devices, using the MAC address.
                    if (CAppKernel.ViewDevTree[drvValue.DeviceBase.NetAddress] != null)
                    {
                        MessageBox.Show(ClsLanguageExmp.formGet("所指定的MAC地址已经有设备存在") + "！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The right-clicked device becomes the head. ShowNode later uses HeadAddress
                    // to place a Repeater-type device under that head's _SubDevRoot.
                    drvValue.DeviceBase.HeadAddress = (LastContextMenuNode as CDeviceBase).NetAddress;

                    // Insert first; the node is placed and logged only on success.
                    if (this.Register(drvValue.DeviceBase))
                    {
                        this.ShowNode(drvValue.DeviceBase);

                        if (Program._ViewOperLog != null)
                        {
                            Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("创建MAC类设备") + "：" +
                                ((CTreeViewNode)drvValue.DeviceBase).Name + "@" + drvValue.DeviceBase.NetAddress, Properties.Settings.Default.UserName);
                        }
                    }
                }
            }
        }
        //--------注册新发现的设备
        private void RegisterNewDeviceHandler(object sender, EventArgs e)
        {
            // Registering devices found by a search needs AuthRegDeviceApp to be exactly 1.
            if (CAppKernel.ViewAppMain.AuthRegDeviceApp != 1)
            {
                return;
            }

            // The right-clicked node is a device from the "Search result" group.
            CDeviceBase node = LastContextMenuNode as CDeviceBase;
            // The dialog receives the node itself through DialogValue, so any changes it makes
            // apply to the node directly.
            CDialogMoveUnregDev.CMoveUnregDevInfo DialogValue = new CDialogMoveUnregDev.CMoveUnregDevInfo(node);
            using (CDialogMoveUnregDev DiglogRegister = new CDialogMoveUnregDev(DialogValue))
            {
                DiglogRegister.ShowDialog(CAppKernel.ViewAppMain);
                if(DialogValue.IsValid)
                {
                    // A device that is not registered yet is inserted; one already registered is
                    // only re-placed.
                    if(!node.IsRegister)
                    {
                        // After a successful insert, ShowNode moves the node from "Search result"
                        // into the group given by its UserGroupID.
                        if (this.Register(node))
                        {
                            this.ShowNode(node);
                            if (Program._ViewOperLog != null)
                            {
                                Program._ViewOperLog.InsertOperLog(OperLogTypes.DEvice, ClsLanguageExmp.formGet("注册搜索到的设备") + "：" + node.NetAddress, Properties.Settings.Default.UserName);
                            }
                        }
                        else
                        {
                            // A failed insert resets UserGroupID to 0 and leaves the node where it
                            // was.
                            node.UserGroupID = 0;
                        }
                    }
                    else
                    {
                        // For an already registered device, ShowNode moves it to match its current
                        // group.
                        this.ShowNode(node);
                    }
                }
            }
        }
        //--------Start searching
        private void UserSearchAgentHandler(object sender, EventArgs e)
        {
            // Opens the modal address-range search dialog; this handler does nothing with the tree
            // afterwards.
            using (CDialogSearchDev dlg = new CDialogSearchDev())
            {
                dlg.ShowDialog(CAppKernel.ViewAppMain);
            }
        }
        private void BroadcastSearchAgentHandler(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Expands every level under "Search result".
        /// </summary>
        private void ExpandUnregisterHandler(object sender, EventArgs e)
        {
            lock (this)
            {
                MainGroupUnregister.ExpandAll();
            }
        }
        /// <summary>
        /// Collapses every level under "Search result", then keeps the group itself expanded.
        /// </summary>
        private void CollapseUnregisterHandler(object sender, EventArgs e)
        {
            lock (this)
            {
                MainGroupUnregister.CollapseAll();
                MainGroupUnregister.Expand();
            }
        }
        private void DeleteUnregisterDevices(object sender, EventArgs e)
        {
            // Does nothing when "Search result" is empty, so no confirmation is shown.
            if (MainGroupUnregister.Nodes.Count > 0)
            {
                if (DialogResult.Yes == MessageBox.Show(ClsLanguageExmp.formGet("您确定要清空所有未注册设备吗") + "？", 
                    ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // The device list is taken once before deleting, so the deletions below do not
                    // run over a collection that is changing.
                    List<CDeviceBase> list = CAppKernel.GetAllDevices();
                    // DeviceHash is locked for the whole loop, holding off other users of that
                    // lock while devices are removed.
                    lock (CAppKernel.DeviceHash)
                    {
                        foreach (CDeviceBase dev in list)
                        {
                            // Only unregistered devices are dropped from CAppKernel and the tree;
                            // registered ones are not touched.
                            if (dev.IsRegister == false)
                            {
                                CAppKernel.DelDevice(dev.NetAddress);
                                this.HideNode(dev);
                            }
                        }
                    }
                    Invalidate();
                }
            }
        }
        #endregion
        #region 菜单弹出事件
        //--------弹出的是哪一个上下文菜单
        public override bool OnShowContextMenuSpace()
        {
            // Reset first, so handlers called from the blank-area menus see null and use the root
            // group or parent -1.
            LastContextMenuNode = null;
            // Picks the menu by which top group is expanded; if both are, "Device list" wins.
            if (MainGroupRegister.IsExpanded)
            {
                ContextMenuSpace = RegisterGroupContextMenu;
            }
            else if (MainGroupUnregister.IsExpanded)
            {
                ContextMenuSpace = UnregisterGroupContextMenu;
            }
            else
            {
                // With both groups collapsed, returning false shows no blank-area menu.
                return false;
            }
            return true;
        }
        public override bool OnShowContextMenuNode(Node n)
        {
            // Stored before choosing, so every handler on the chosen menu acts on this node.
            LastContextMenuNode = n as CTreeViewNode;
            switch (LastContextMenuNode.NodeType)
            {
                case TreeViewNodeTypes.UserGroup:
                    ContextMenuNode = UserGroupContextMenu;
                    break;
                case TreeViewNodeTypes.OfflineDevice:
                    // A device opened while "Search result" is expanded gets the register menu.
                    // Otherwise offline devices get the header menu and online devices get the IP
                    // menu.
                    if (MainGroupUnregister.Expanded)
                    {
                        ContextMenuNode = UnregisterDevContextMenu;
                    }
                    else
                    {
                        ContextMenuNode = HeaderControlContextMenu;
                    }
                    break;
                case TreeViewNodeTypes.OnlineDevice:
                    if (MainGroupUnregister.Expanded)
                    {
                        ContextMenuNode = UnregisterDevContextMenu;
                    }
                    else
                    {
                        ContextMenuNode = DeviceNodeIPContextMenu;
                    }
                    break;
                case TreeViewNodeTypes.SubDevice:
                    ContextMenuNode = DeviceNodeMACContextMenu;
                    break;
                // The two top-level group nodes and any other type get no node menu.
                default:
                    return false;
            }
            return true;
        }
        #endregion
        #region 定义菜单成员（没在OnShowContextMenu...中初始化而提前初始化的原因是为了提高程序执行效率）
        /// <summary>
        /// The two fixed top-level group nodes; they are set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly CTreeViewNode _MainGroupRegister;
        private readonly CTreeViewNode _MainGroupUnregister;
        private readonly ContextMenuStrip _RegisterGroupContextMenu;
        private readonly ContextMenuStrip _UnregisterGroupContextMenu;
        private readonly ContextMenuStrip _UserGroupContextMenu;
        private readonly ContextMenuStrip _HeaderControlContextMenu;
        private readonly ContextMenuStrip _DeviceNodeIPContextMenu;
        private readonly ContextMenuStrip _DeviceNodeMACContextMenu;
        private readonly ContextMenuStrip _UnregisterDevContextMenu;

        /// <summary>
        /// Read-only access to the groups and menus for other parts of the program.
        /// </summary>
        public CTreeViewNode MainGroupRegister
        {
            get { return _MainGroupRegister; }
        }
        public CTreeViewNode MainGroupUnregister
        {
            get { return _MainGroupUnregister; }
        }
        public ContextMenuStrip RegisterGroupContextMenu
        {
            get { return _RegisterGroupContextMenu; }
        }
        public ContextMenuStrip UnregisterGroupContextMenu
        {
            get { return _UnregisterGroupContextMenu; }
        }
        public ContextMenuStrip UserGroupContextMenu
        {
            get { return _UserGroupContextMenu; }
        }
        public ContextMenuStrip HeaderControlContextMenu
        {
            get { return _HeaderControlContextMenu; }
        }
        public ContextMenuStrip DeviceNodeIPContextMenu
        {
            get { return _DeviceNodeIPContextMenu; }
        }
        public ContextMenuStrip DeviceNodeMACContextMenu
        {
            get { return _DeviceNodeMACContextMenu; }
        }
        public ContextMenuStrip UnregisterDevContextMenu
        {
            get { return _UnregisterDevContextMenu; }
        }
        #endregion

        //--------定义快速操作
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            //-------取得鼠标下的节点
            Node node = this.GetNodeAt(e.Location);
            // Hit-tests the double-click position; a click on empty space or on a node that is not
            // a CTreeViewNode does nothing.
            if (node != null && node is CTreeViewNode)
            {
                CTreeViewNode tmp = node as CTreeViewNode;
                switch (tmp.NodeType)
                {
                    // Only online devices react: a registered device that is not the current one
                    // is added to the view. Other node types ignore the double-click.
                    case TreeViewNodeTypes.OnlineDevice:
                        CDeviceBase dev = (CDeviceBase)tmp;
                        //---------判断是否已经在top控件中显示了，没有就加入
                        if (dev.NetAddress != CAppKernel.ViewDevGroups.CurrentDeviceNetAddress && dev.IsRegister == true)
                        {
                            CAppKernel.ViewDevGroups.AddDeviceViewObject(dev);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #region 网络节点管理
        //--------------向数据库注册
        public bool Register(CDeviceBase dev)
        {
            // Inserts the device's DatabaseInfo and returns the database engine's result; the tree
            // is not changed here.
            if (CAppKernel.DatabaseEngine.DeviceTableInsertRow(dev.DatabaseInfo))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes the device's row by its DatabaseInfo; callers remove the node afterwards only
        /// when this returns true.
        /// </summary>
        public bool Unregister(CDeviceBase dev)
        {
            //--------从数据库中删除
            if (CAppKernel.DatabaseEngine.DeviceTableDeleteRow(dev.DatabaseInfo))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the device's current DatabaseInfo; callers restore the changed field when this
        /// returns false.
        /// </summary>
        public bool UpdateDatabase(CDeviceBase dev)
        {
            //--------更新相应节点
            if (CAppKernel.DatabaseEngine.DeviceTableUpdateRow(dev.DatabaseInfo))
            {
                return true;
            }
            return false;
        }
        //--------------将指定的设备节点移动到树的指定位置
        public void AddSubDev(CDeviceBase parent, CDeviceBase subdev)
        {
            // Only Repeater devices are nested under a head device; other types are ignored.
            if (subdev.NetType != NetTypes.Repeater)
            {
                return;
            }
            // A head without a _SubDevRoot cannot hold sub-devices, so nothing is added.
            if (parent._SubDevRoot == null)
            {
                return;
            }
            // HeadAddress is set to the parent's address, so later ShowNode calls find the same
            // head again.
            subdev.HeadAddress = parent.NetAddress;
            // The tree lock guards the node change, as the other tree edits do.
            lock(this)
            {
                parent._SubDevRoot.Nodes.Add(subdev as Node);
            }
        }
        /// <summary>
        /// Removes the device from wherever it is and places it again, so the same call serves
        /// adding, moving and re-grouping. It also registers the device with CAppKernel.AddDevice
        /// each time.
        /// </summary>
        public void ShowNode(CDeviceBase dev)
        {
            //--------在树中移除目标
            (dev as Node).Remove();
            //--------重面插入到树中
            CAppKernel.AddDevice(dev);
            // A Repeater goes under its head device, found by HeadAddress. If no head is found it
            // returns without re-adding, so the device stays out of the tree until it is shown
            // again.
            if (dev.NetType == NetTypes.Repeater)//子设备便会进入子树
            {
                CDeviceBase parent = CAppKernel.ViewDevTree[dev.HeadAddress];
                if (parent != null)
                {
                    AddSubDev(parent, dev);
                    return;
                }
            }
            else//物理设备则会返回分组
            {
                CUserGroupNode userGroup;//定义用户分组
                // Group lookup and insertion happen under one lock, so no other tree edit runs
                // between them.
                lock (this)//在最外层定义1次线程锁就可以了，不要在直接嵌套的函数定义线程锁，否则造成界面无法响应的假死机状态
                {
                    // Registered devices go to their group, or directly under "Device list" when
                    // no group has that ID (for example, a deleted group). Unregistered devices go
                    // to "Search result".
                    if (dev.IsRegister)
                    {
                        userGroup = this[dev.UserGroupID];
                        if (userGroup != null)
                        {
                            userGroup.Nodes.Add(dev as Node);
                        }
                        else
                        {
                            MainGroupRegister.Nodes.Add(dev as Node);
                        }
                    }
                    else
                    {
                        MainGroupUnregister.Nodes.Add(dev as Node);
                    }
                }
            }
        }
        //--------将指定的设备移动到
        public void HideNode(CTreeViewNode node)
        {
            // Only takes the node out of the tree; the database and CAppKernel are left as they
            // are.
            lock (this)
            {
                (node as Node).Remove();
            }
        }
        #endregion
        #region 自定义分组管理
        //--------------向数据库注册
        public bool Register(CUserGroupNode unode)
        {
            // Inserts the group's DatabaseInfo and returns the database engine's result; ShowNode
            // places the node afterwards.
            if (CAppKernel.DatabaseEngine.UserGroupTableInsertRow(unode.DatabaseInfo))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes the group row by UserGroupID alone; the caller has already checked that the
        /// group is empty.
        /// </summary>
        public bool Unregister(CUserGroupNode unode)
        {
            //--------从数据库中删除
            if (CAppKernel.DatabaseEngine.UserGroupTableDeleteRow(unode.UserGroupID))
            {
                return true;
            }
            return false;
        }
        //--------------将指定的设备节点移动到树的指定位置
        public void ShowNode(CUserGroupNode unode)
        {
            //--------在树中移除目标
            (unode as Node).Remove();
            (unode as Node).Key = unode.DatabaseInfo.UserGroupID;
            // The key is set from DatabaseInfo.UserGroupID before the parent lookup, so the
            // indexer can find this group later. A missing parent, or parent -1, places it
            // directly under "Device list".
            CUserGroupNode tmp = this[unode.ParentGroupID];
            if (tmp != null)
            {
                tmp.Nodes.Add(unode as Node);
            }
            else
            {
                MainGroupRegister.Nodes.Add(unode as Node);
            }
        }
        //--------------更新节点在数据库中的内容
        public bool UpdateDatabase(CUserGroupNode unode)
        {
            //--------创建数据库条目
            if (CAppKernel.DatabaseEngine.UserGroupTableUpdateRow(unode.DatabaseInfo))
            {
                // Returns the database engine's update result for the group; the rename and drag
                // handlers roll back their change when this is false.
                return true;
            }
            return false;
        }
        #endregion
        #region 定义图标类型
        /// <summary>
        /// Container that owns imageList1, created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Node icons, loaded from this class's resources; the constructor assigns them to the
        /// tree's ImageList.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Fills imageList1 from the embedded image stream and names images 0 to 13 by key, so the
        /// images can be looked up by name or index.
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
            this.imageList1.Images.SetKeyName(0, "homeGrp.bmp");
            this.imageList1.Images.SetKeyName(1, "onlineDev.png");
            this.imageList1.Images.SetKeyName(2, "offlineDev.png");
            this.imageList1.Images.SetKeyName(3, "a1.PNG");
            this.imageList1.Images.SetKeyName(4, "a2.PNG");
            this.imageList1.Images.SetKeyName(5, "a3.PNG");
            this.imageList1.Images.SetKeyName(6, "a4.PNG");
            this.imageList1.Images.SetKeyName(7, "rece.png");
            this.imageList1.Images.SetKeyName(8, "trans.png");
            this.imageList1.Images.SetKeyName(9, "edfa.png");
            this.imageList1.Images.SetKeyName(10, "wos.png");
            this.imageList1.Images.SetKeyName(11, "treeRece.png");
            this.imageList1.Images.SetKeyName(12, "treeEDFA.png");
            this.imageList1.Images.SetKeyName(13, "treeTrans.png");
            this.ResumeLayout(false);

        }
        #endregion

        #region 跳出指定的节点
        /// <summary>
        /// ICurrentTrapLog entry point: shows the device named by a trap-log row, the same way the
        /// find handler does but without uppercasing.
        /// </summary>
        public void pushTrap(NlogType.dranorixTrapLogTableRow row)
        {
            // Looks the trap address up through the string indexer; only device nodes are
            // returned.
            CDeviceBase dev = this[row.TrapDevAddress];
            if (dev != null)
            {
                dev.Select();
                // The parent is expanded so the selected device is visible; a device that is not
                // found gets an information message instead.
                if (dev.Parent != null)
                {
                    dev.Parent.Expand();
                }
            }
            else
            {
                MessageBox.Show(ClsLanguageExmp.formGet("定位不到指定地址的设备"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
