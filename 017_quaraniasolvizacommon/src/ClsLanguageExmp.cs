/*
 * Translates Chinese interface and trap-description strings to English by exact-match lookup in
 * four static Hashtables, and otherwise hands the input back unchanged. init sets both language
 * flags and builds all four tables from scratch. viewGet, formGet and commonGet read the view,
 * form and common tables when isEn is true, while trapDiscrGet reads the trap table under the
 * separate istrapEn flag. A key missing from the chosen table falls back to the original text, so
 * untranslated strings still display. All state is static and shared by every caller in the
 * process.
 */
using System;
using System.Collections;

namespace quarania.solviza.common
{
    /// <summary>
    /// Holds no instance state: every member is static, so callers use the class name, and init
    /// must run before any lookup made while a flag is on.
    /// </summary>
    public class ClsLanguageExmp
    {

        
        /// <summary>
        /// The four tables stay null until init runs, and subclasses can reach them because they
        /// are protected. Keys are the Chinese source strings and values are the English text.
        /// </summary>
        protected static Hashtable formlangTable = null;
        protected static Hashtable commonlangTable = null;
        protected static Hashtable viewlangTable = null;
        protected static Hashtable messagelangTable = null;
        /// <summary>
        /// Read only by trapDiscrGet, which is governed by istrapEn rather than isEn.
        /// </summary>
        protected static Hashtable trapDiscrlangTable = null;
        /// <summary>
        /// Switch for the view, form and common lookups; while false, those three return every name
        /// exactly as given.
        /// </summary>
        private static bool _isEn = false;

        /// <summary>
        /// Setting this does not build the tables; turning it on before init makes the next lookup
        /// index a null table and throw NullReferenceException.
        /// </summary>
        public static bool isEn
        {
            set { _isEn = value; }
            get { return _isEn; }
        }
        /// <summary>
        /// Kept apart from _isEn so trap descriptions can be translated while the rest of the
        /// interface stays Chinese, or the reverse.
        /// </summary>
        private static bool _istrapEn = false;

        /// <summary>
        /// As with isEn, turning this on before init leaves trapDiscrGet indexing a null table.
        /// </summary>
        public static bool istrapEn
        {
            set { _istrapEn = value; }
            get { return _istrapEn; }
        }



        /// <summary>
        /// Looks name up in the view table only. Example: with isEn true, viewGet("温度") returns
        /// "Temp", and viewGet("告警 (1)") comes back unchanged because keys match exactly and only
        /// "告警 (0)" is listed.
        /// </summary>
        public static string viewGet(string name)
        {
            // With the flag off the table is never touched, so even a null name comes back as
            // null.
            if (_isEn)
            {
                // Hashtable's indexer returns null for a missing key but throws
                // ArgumentNullException for a null key, so a null name fails only on this branch.
                string str = (string)viewlangTable[name];
                if (str == null)
                {
                    // The fallback keeps untranslated labels readable instead of blank.
                    return name;
                }
                else
                {
                    // Returned verbatim, including any trailing space stored in the value, such as
                    // "Pre-amplifier ".
                    return str;
                }
            }
            else
            {
                return name;
            }



        }
        /// <summary>
        /// Same lookup pattern as viewGet but against the form table, whose entries can differ for
        /// the same key: formGet("超级管理员") gives "Super Admin" where viewGet gives "Is
        /// administrator", so the choice of getter decides the wording.
        /// </summary>
        public static string formGet(string name)
        {
            if (_isEn)
            {
                // A stored value that was not a string would make this cast throw; init stores
                // only strings.
                string str1 = (string)formlangTable[name];
                if (str1 == null)
                {
                    return name;
                }
                else
                {
                    return str1;
                }
            }
            else
            {
                return name;
            }
        }
        /// <summary>
        /// Looks in the common table under isEn. With isEn true, commonGet("开") returns "ON", but
        /// "插槽" is not in this table, so commonGet("插槽") returns it unchanged even though viewGet
        /// translates it.
        /// </summary>
        public static string commonGet(string name)
        {
            if (_isEn)
            {
                string str1 = (string)commonlangTable[name];
                if (str1 == null)
                {
                    return name;
                }
                else
                {
                    return str1;
                }
            }
            else
            {
                return name;
            }
        }

        /// <summary>
        /// Unlike the other three getters it checks _istrapEn. With isEn true and istrapEn false,
        /// trapDiscrGet("参数值") returns "参数值" while commonGet("参数值") returns "Value".
        /// </summary>
        public static string trapDiscrGet(string name)
        {
            if (_istrapEn)
            {
                // Some trap values look like fragments, for example "切换到通道" maps to "switch to "
                // with its trailing space, but the lookup still matches only the whole name.
                string str1 = (string)trapDiscrlangTable[name];
                if (str1 == null)
                {
                  
                    return name;
                }
                else
                {
                    return str1;
                }
            }
            else
            {
                return name;
            }
        }

        /// <summary>
        /// Sets both flags, then replaces every table with a new one. Calling it again discards the
        /// earlier entries instead of adding to them, so repeated calls do not collide with keys
        /// already added.
        /// </summary>
        public static void init(bool pisEn,bool pistrapEn)
        {
            // The flags alone decide whether lookups happen, and the tables below are filled
            // whatever their values. After init, either language can be switched through the
            // setters without calling init again.
            _isEn = pisEn;
            _istrapEn = pistrapEn;
            // Each table gets its own Hashtable, so the same Chinese key may appear in several
            // tables with different English values.
            formlangTable = new Hashtable();
            viewlangTable = new Hashtable();
            commonlangTable = new Hashtable();
            trapDiscrlangTable = new Hashtable();

            //view table
            viewlangTable.Add("设置", "Set");
            // Hashtable.Add throws ArgumentException on a key already in the same table, so a
            // duplicate entry would stop init partway and leave the later tables unfilled.
            viewlangTable.Add("参数名", "Parameter Name");
            viewlangTable.Add("参数值", "Value");
            viewlangTable.Add("确定", "OK");
            viewlangTable.Add("返回", "Return");
            viewlangTable.Add("风扇状态表", "Fan index");
            viewlangTable.Add("风扇状态", "Fan status");
            viewlangTable.Add("风扇控制", "Fan ON/OFF");
            viewlangTable.Add("子设备选择面板", "Sub-equipment selection panel");
            viewlangTable.Add("插槽", "slot");
            viewlangTable.Add("空槽", "Empty slot");
            viewlangTable.Add("Trap地址设置", "Trap Address");
            viewlangTable.Add("主机参数", "Host Parameters");
            viewlangTable.Add("IP地址", "IP");
            viewlangTable.Add("网关", "Gateway");
            viewlangTable.Add("子网掩码", "Subnet mask");
            viewlangTable.Add("DNS地址", "DNS");
            viewlangTable.Add("MAC地址", "MAC");
            viewlangTable.Add("工作时间", "Total working time");
            viewlangTable.Add("Trap主机", "Trap host");
            viewlangTable.Add("输入表", "Input table");
            viewlangTable.Add("输出表", "Output table");
            viewlangTable.Add("电源", "Power");
            viewlangTable.Add("光切换开关", "Optical Switch");
            viewlangTable.Add("射频切换开关", "RF Switch");
            viewlangTable.Add("前置放大器", "Pre-amplifier ");
            viewlangTable.Add("光放大器", "EDFA");
            viewlangTable.Add("光放大器带切换", "EDFA with Switch");
            viewlangTable.Add("光发射机", "Optical Transmitters");
            viewlangTable.Add("插播光发射机", "Inter-cut Transmitters");
            viewlangTable.Add("光接收机", "Optical Receiver");
            viewlangTable.Add("反向光接收机", "Reverse Optical Receiver");
            viewlangTable.Add("双备份光接收机", "Double backup optical receiver");
            viewlangTable.Add("反向光收带射频切换", "Reverse Optical Receiver with RF Switch");
            viewlangTable.Add("光收带切换", "Optical Receiver with Switch");
            viewlangTable.Add("光工作站", "Optical workstation");
            viewlangTable.Add("光工作站带切换", "Optical workstation with Switch");
            viewlangTable.Add("光平台", "Optical Platform");
            viewlangTable.Add("未知子设备类型", "Unknown");
            viewlangTable.Add("未知设备", "Unknown");
            viewlangTable.Add("其他设备", "Other");
            viewlangTable.Add("分支分配器", "Branch");
            viewlangTable.Add("光分路器", "Optical splitter");
            viewlangTable.Add("型号", "Model");
            // Keys must be unique within a table, but values need not be: "型号温度" and "模块温度" both
            // give "Module temp".
            viewlangTable.Add("型号温度", "Module temp");
            viewlangTable.Add("系统频道数", "Channel number");
            viewlangTable.Add("色散补偿", "Dispersion compensation");
            viewlangTable.Add("插播输入光功率", "Inter input power");
            viewlangTable.Add("衰减后光功率", "Output power after ATT");
            viewlangTable.Add("衰减控制模式", "ATT control mode");
            viewlangTable.Add("差值光功率", "Output power difference");
            viewlangTable.Add("光衰减值", "ATT value");
            viewlangTable.Add("衰减值", "ATT");
            viewlangTable.Add("RF控制模式", "RF control mode");
            viewlangTable.Add("RF输入电平", "Input RF power");
            viewlangTable.Add("AGC偏移量", "AGC Offset");
            viewlangTable.Add("MGC衰减量", "MGC");
            viewlangTable.Add("激光器表", "Laser table");
            viewlangTable.Add("温度", "Temp");
            viewlangTable.Add("偏置电流", "Bias");
            viewlangTable.Add("输出光功率", "Output power");
            viewlangTable.Add("制冷电流", "Cooling current");
            viewlangTable.Add("光波长", "Wavelength");
            viewlangTable.Add("激光器开关", "Laser ON/OFF");
            viewlangTable.Add("通道切换模式", "Switch mode");
            viewlangTable.Add("通道选择", "Switch");
            viewlangTable.Add("切换阀值", "Switch threshold");
            viewlangTable.Add("输入电平", "Input RF level");
            viewlangTable.Add("模块温度", "Module temp");
            viewlangTable.Add("当前工作通道", "Current channel");
            viewlangTable.Add("输入光功率", "Input power");
            viewlangTable.Add("AGC起控光功率", "AGC valid power");
            viewlangTable.Add("RF输出电平", "RF output level");
            viewlangTable.Add("EQ均衡", "EQ");
            viewlangTable.Add("ATT", "ATT");
            viewlangTable.Add("AGC使能", "AGC enable");
            viewlangTable.Add("RF输出控制模式", "Output control mode");
            viewlangTable.Add("输出控制模式", "Output control mode");
            viewlangTable.Add("RF输出开关", "RF ON/OFF");
            viewlangTable.Add("RF工作模式", "RF work mode");
            viewlangTable.Add("电源输出表", "DC table");
            viewlangTable.Add("输出电压", "Voltage");
            viewlangTable.Add("输出电流", "Current");
            viewlangTable.Add("工作波长", "Wavelength");
            viewlangTable.Add("频道数", "Channel number");
            viewlangTable.Add("EQ均衡量", "EQ");
            viewlangTable.Add("输出电平", "Output level");
            viewlangTable.Add("泵浦开关", "Pump ON/OFF");
            viewlangTable.Add("程序版本", "Software version");
            viewlangTable.Add("门限", "Threshold");
            viewlangTable.Add("死区", "Dead zone");
            viewlangTable.Add("使能", "Enable");

            //帐号管理界面
            viewlangTable.Add("用户管理", "User Management");
            viewlangTable.Add("用户名", "Name");
            viewlangTable.Add("用户ID", "User ID");
            viewlangTable.Add("超级管理员", "Is administrator");
            viewlangTable.Add("接受手机短信告警", "Receive SMS");
            viewlangTable.Add("用户组", "Group");
            viewlangTable.Add("帐号", "Account");
            viewlangTable.Add("密码", "Password");
            viewlangTable.Add("新密码", "New password");
            viewlangTable.Add("取消", "Quit");
            viewlangTable.Add("添加", "Add");
            viewlangTable.Add("重复", "Repeat");
            viewlangTable.Add("修改", "Modify");
            viewlangTable.Add("删除", "Delete");
            viewlangTable.Add("编辑", "Edit");
            viewlangTable.Add("清空", "Clear");
            viewlangTable.Add("权限", "User management");

            //ipfind界面
            viewlangTable.Add("开始", "Start");
            viewlangTable.Add("结束", "Stop");
            viewlangTable.Add("起始IP", "Begin IP");
            viewlangTable.Add("结束IP", "Stop IP");
            viewlangTable.Add("搜索", "Search");
            viewlangTable.Add("团体名", "Community");


            //告警
            viewlangTable.Add("告警 (0)", "Alarm (0)" );
            viewlangTable.Add("级别", "Level");
            viewlangTable.Add("类型", "Type");
            viewlangTable.Add("来源", "Source");
            viewlangTable.Add("内容", "Content");
            viewlangTable.Add("处理意见", "Confirmation");
            viewlangTable.Add("发生时间", "Time");
            // The pipe is part of the key, so a caller must pass the whole combined string to get
            // "Confirm time".
            viewlangTable.Add("确认时间|消失时间", "Confirm time");
            viewlangTable.Add("路径", "Path");
            viewlangTable.Add("告警通知", "Warning Notification");
            
            viewlangTable.Add("逻辑ID", "Logic ID");
            viewlangTable.Add("序列号", "Serial number");


    


            //MainForm
            formlangTable.Add("文件", "File");
            // Form-table keys overlap with view-table keys such as "开始" and "确定". A repeat across
            // tables is allowed; Add fails only on a repeat within one table.
            formlangTable.Add("配置", "Set");
            formlangTable.Add("管理", "Manage");
            formlangTable.Add("工具", "Tools");
            formlangTable.Add("视图", "View");
            formlangTable.Add("帮助", "Help");
            formlangTable.Add("开始", "Start");
            formlangTable.Add("结束", "Stop");
            formlangTable.Add("起始IP", "Begin IP");
            formlangTable.Add("结束IP", "Stop IP");
            formlangTable.Add("团体名", "Community");
            formlangTable.Add("确定", "OK");
            formlangTable.Add("产品名称", "Product Name");
            formlangTable.Add("版本", "Version");
            formlangTable.Add("版权", "Copyright");
            formlangTable.Add("公司名称", "Company Name");
            formlangTable.Add("描述", "Description");
            formlangTable.Add("设备树形管理视图", "Tree view");
            formlangTable.Add("系统操作日志视图", "System Log View");
            formlangTable.Add("设备公共属性视图", "Public attributes");
            formlangTable.Add("设备告警记录视图", "Alarm list view");
            formlangTable.Add("设备描述文本视图", "description of equipment view");
            formlangTable.Add("搜索", "Search");
            formlangTable.Add("广播搜索设备", "Broadcast Search");
            formlangTable.Add("退出系统", "Exit");
            formlangTable.Add("声讯告警控制", "Alarm sound On/Off");
            formlangTable.Add("告警日志", "Alarm log");
            formlangTable.Add("操作/事件日志", "Activity / Event log");
            formlangTable.Add("权限", "User management");
            formlangTable.Add("参数采集模式", "Parameter collection Pattern");
            //FormTreeMenu
            formlangTable.Add("显示所有停靠视图", "Show all docked view");
            formlangTable.Add("隐藏所有停靠视图", "Hide all docked view");
            //brocasearch
            formlangTable.Add("广播团体名", "Broadcasting Search");
            //FormSearchCommunityName
            formlangTable.Add("请在下面的框中输入团体名", "Please enter the community");
            //aboutBox
            formlangTable.Add("关于", "About");
            //formExit
            formlangTable.Add("您确定要退出", "Are you sure you want to exit");
            formlangTable.Add("操作确认", "Confirm");
            // ContextMenuStrip_tree，FormTreeMenu
            formlangTable.Add("启动", "Startup");
            formlangTable.Add("日志", "Log");
            formlangTable.Add("创建IP设备", "Create IP equipment");
            formlangTable.Add("创建分组", "Create sub-group");
            formlangTable.Add("刷新", "Refresh");
            formlangTable.Add("更名", "Rename");
            formlangTable.Add("删除", "Delete");
            formlangTable.Add("查找", "Search");
            formlangTable.Add("地址段搜索II类设备", "Addresses section search II equipment");
            formlangTable.Add("广播包搜索II类设备", "Broadcasting package search II equipment");
            formlangTable.Add("清空未注册设备", "Clear unregistered equipment");
            formlangTable.Add("修改设备IP", "Modify the device IP");
            formlangTable.Add("显示参数视图", "Display Parameter View");
            formlangTable.Add("修改只读团体名", "Modify read-only Community");
            formlangTable.Add("修改读写团体名", "Modify read-write Community");
            // Both this key and the next map to "Startup", so the English text does not tell the
            // two entries apart.
            formlangTable.Add("手动创建I类设备", "Startup");
            formlangTable.Add("自动搜索I类设备", "Startup");
            formlangTable.Add("注册该设备", "register the device");
            //FormInputOneText.cs
            formlangTable.Add("请输入用户分组的名称", "New Group");
            formlangTable.Add("更改用户分组名称", "Change the name of the user sub-group");
            //SelectShow
            formlangTable.Add("请输入要查找的设备IP或MAC地址", "Please enter the equipment  IP or MAC address need to find");
            formlangTable.Add("找不到指定地址的设备", "Equipment can not find the specified address");
            //formdeletegroup
            formlangTable.Add("该分组包含了子分组或设备，不允许删除", "Does not allow the deletion of the sub-node");
            formlangTable.Add("您确定要删除", "Are you sure to delete");
            formlangTable.Add("删除用户分组", "Delete user sub-group");
            //find
            formlangTable.Add("定位不到指定地址的设备", "Can't find the equipment");
            //FormInputROCommunityName.cs
            formlangTable.Add("设置失败", "Read-only Community set failed");
            formlangTable.Add("修改", "Modify");
            formlangTable.Add("的只读团体名", "read-only Community");
            formlangTable.Add("请在下面的框中输入只读团体名", "Please enter the read-only Community in the following box");
            formlangTable.Add("请在下面的框中输入读写团体名", "Please enter the read-write Community in the following box");
            formlangTable.Add("的读写团体名", "Reading and writing groups");
            //devicecopy
            formlangTable.Add("设备目前已经失效，无法设置参数", "Equipment has been ineffective, unable to set the parameters");
            //FormModifyIP.cs
            formlangTable.Add("修改设备", "Modify equipment");
            formlangTable.Add("请在下面的框中输入新的设备名称", "Please enter the name of the new equipment in the box below");
            //MacDevStart
            formlangTable.Add("创建MAC类设备", "Create a MAC-type equipment");
            formlangTable.Add("注册搜索到的设备", "Register equipment searched");
            formlangTable.Add("您确定要清空所有未注册设备吗", "Are you sure you want to empty it of all non-registered equipment");
            //FormParaView.cs
            formlangTable.Add("属性名称", "Name");
            formlangTable.Add("属性值", "Value");
            //FormDevice.cs
            formlangTable.Add("系统名称", "Name");
            formlangTable.Add("系统OID", "OID");
            formlangTable.Add("系统描述", "Description");
            formlangTable.Add("联系信息", "Contact");
            formlangTable.Add("系统方位", "Position");
            formlangTable.Add("上电时间", "Power-time");
            formlangTable.Add("只读团体名", "RO Community");
            formlangTable.Add("读写团体名", "RW Community");
            formlangTable.Add("该设备的自定义名称", "Device name");
            formlangTable.Add("选择的分组名称", "Selected group");
            formlangTable.Add("在此输入该设备的名称", "Input the  new device's name");
            formlangTable.Add("将此设备移动到", "Move this  device to");
            //授权
            //level
            formlangTable.Add("超级管理员", "Super Admin");
            formlangTable.Add("管理员", "Admin");
            // This entry and "来宾" below both map to "Guest", so English output shows the same word
            // for either key.
            formlangTable.Add("观察员", "Guest");
            formlangTable.Add("来宾", "Guest");
            //FormAddorModifyAccount
            formlangTable.Add("密码不能为空", "Password can not be empty");
            formlangTable.Add("两次密码不一致", "Enter the new password twice inconsistent");
            formlangTable.Add("密码必须为数字或者字母，长度介于6-16", "Password with numbers or letters，the length must be in 6~16");
            //buttonDelete
            formlangTable.Add("确定删除用户", "To confirm the deletion of this User?");
            formlangTable.Add("提示", "Information");
            formlangTable.Add("是", "Yes");
            formlangTable.Add("否", "No");

            //FormUserManage.cs
            formlangTable.Add("实时告警", "Real time alarm");
            formlangTable.Add("设备参数视图", "Parameter view");

            formlangTable.Add("当前用户没有该权限", "No authority");
            formlangTable.Add("参数超出允许范围", "Out of range");


            //common table
            commonlangTable.Add("空槽", "Empty slot");
            commonlangTable.Add("参数值", "Value");
            commonlangTable.Add("请输入有效的参数值", "Invalid parameter");

            commonlangTable.Add("获取参数失败", "Failed to get Parameters");
            
            commonlangTable.Add("关", "OFF");
            commonlangTable.Add("开", "ON");
            commonlangTable.Add("无效", "Invalid");
            commonlangTable.Add("无效IP", "Invalid IP");
            commonlangTable.Add("无效DNS", "Invalid DNS");
            commonlangTable.Add("无效网关", "Invalid Gateway");
            commonlangTable.Add("无效子网掩码", "Invalid Subnet mask");
            commonlangTable.Add("当前通道", "Current channel");
            commonlangTable.Add("步进", "step");
            commonlangTable.Add("运行", "Run");
            commonlangTable.Add("关闭", "Stop");
            commonlangTable.Add("自动", "Auto");
            commonlangTable.Add("手动", "Manual");
            // The enabled and disabled states have keys of their own; commonGet never combines
            // "AGC使能" with "开" or "关" at lookup time.
            commonlangTable.Add("AGC使能开", "AGC enable");
            commonlangTable.Add("AGC使能关", "AGC disable");
            commonlangTable.Add("未知", "Unknown");

            //login
            commonlangTable.Add("用户名或密码错误", "Incorrect password or Incorrect name！");
            //FormAddorModifyAccount.cs
            commonlangTable.Add("失败", "Failed");
            commonlangTable.Add("该用户名已存在", "Account already exists");
            commonlangTable.Add("两次密码输入不一致", "The password must be identical to the above/following one");
            commonlangTable.Add("成功", "Successful");
            commonlangTable.Add("原密码不正确", "Incorrect old password");

            //level
            commonlangTable.Add("管理员权限", "Admin");
            commonlangTable.Add("一般权限", "Guest");
            commonlangTable.Add("确定删除该用户组？", "Are you sure to delete this user？");
            commonlangTable.Add("权限修改成功", "Successful");

            // state
            commonlangTable.Add("无需处理", "No need to acknowledge");
            commonlangTable.Add("超时默认失效", "Overtime");
            commonlangTable.Add("过时失效", "Overtime");
            commonlangTable.Add("设备被删除后清空", "Device has been deleted");
            commonlangTable.Add("自动恢复", "Automatic recovery");

            commonlangTable.Add("普通信息", "General information");
            commonlangTable.Add("紧急告警", "Urgent alarm");
            commonlangTable.Add("重要告警", "Secondary alarm");
            commonlangTable.Add("已处理", "Acknowledged");
            commonlangTable.Add("未处理", "Unacknowledged");
            commonlangTable.Add("所有", "All");
            commonlangTable.Add("所有告警", "All");
            commonlangTable.Add("重启", "Restart");

            // alarm mgr
            commonlangTable.Add("小时", "Hour");



            // The trap table repeats some view-table words with different case or spelling: "插槽"
            // gives "Slot" here but "slot" from viewGet, and the trap key "插播光发机" differs from the
            // view key "插播光发射机", so each getter matches only its own spelling.
            trapDiscrlangTable.Add("标准冷启动", "Standard cold boot");
            trapDiscrlangTable.Add("标准热启动", "Standard warm boot");
            trapDiscrlangTable.Add("标准连接断开", "Standard link cut");
            trapDiscrlangTable.Add("标准连接成功", "Standard link succeed");
            trapDiscrlangTable.Add("标准目标丢失", "Standard lost");
            trapDiscrlangTable.Add("参数告警", "Parameter Alarm");
            trapDiscrlangTable.Add("下线告警", "Offline Alarm");
            trapDiscrlangTable.Add("物理地址", "MAC Address");
            trapDiscrlangTable.Add("逻辑ID", "Logical ID");
            trapDiscrlangTable.Add("类型", "type");
            trapDiscrlangTable.Add("参数名称", "Parameter Name");
            trapDiscrlangTable.Add("参数值", "value");
            trapDiscrlangTable.Add("名称", "name");
            trapDiscrlangTable.Add("值", "value");
            trapDiscrlangTable.Add("HFC设备冷启动", "SOLVIZA equipment cold boot");
            trapDiscrlangTable.Add("HFC设备热启动", "SOLVIZA equipment warm boot");
            trapDiscrlangTable.Add("WOS3000光平台告警", "WOS3000 optical platform alarm");
            trapDiscrlangTable.Add("插槽", "Slot");
            trapDiscrlangTable.Add("模块名", "Name");
            trapDiscrlangTable.Add("输入光功率", "Input power");
            trapDiscrlangTable.Add("WOS光平台重启动", "WOS opitical platform reboot");
            trapDiscrlangTable.Add("软件版本", "Sofeware version");
            trapDiscrlangTable.Add("子设备上线", "subset equipment online");
            trapDiscrlangTable.Add("子设备下线", "subset equipment offline");
            trapDiscrlangTable.Add("电源", "Power");
            trapDiscrlangTable.Add("光发射机", "Optical Transmitters");
            trapDiscrlangTable.Add("光接收机", "Optical Receiver");
            trapDiscrlangTable.Add("反向光接收机", "Reverse Optical Receiver");
            trapDiscrlangTable.Add("光切换开关", "Optical Switch");
            trapDiscrlangTable.Add("射频切换开关", "RF Switch");
            trapDiscrlangTable.Add("双备份光接收机", "Double backup optical receiver");
            trapDiscrlangTable.Add("前置放大器", "Pre-amplifier ");
            trapDiscrlangTable.Add("插播光发机", "Inter-cut Transmitters");
            trapDiscrlangTable.Add("未知子设备类型", "Unknown");
            trapDiscrlangTable.Add("通道切换", "Channel switch");
            trapDiscrlangTable.Add("切换到通道", "switch to ");
           


        }


    }
}
