/*
 * Starts the application and then serves as its SNMP session, listening on UDP port 162. The
 * constructor runs the login dialog and loads the device parameter tables into a trap decoder. It
 * then builds the main window parts, fills the device tree from the database and starts a
 * background polling thread. Incoming PDUs reach Callback: traps and informs from registered
 * devices are decoded, queued for forwarding and added to the alarm log, and GET responses drive
 * the device search. Polling replies are routed to the nested test-online client instead, which
 * counts answers per device; at the end of each polling round, devices with no answers are set
 * offline. Most shared state is static, is set once by the constructor and is read through static
 * properties, so nothing should use them before construction ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.Threading;

using adventnet.snmp.snmp2;
using VDevs.Model;

using quarania.solviza.common;
using quarania.solviza.trap;
using quarania.solviza.log;
using quarania.solviza.db;
using quarania.solviza.sauth;
using quarania.solviza.devBase;
using quarania.solviza.sdb;
using quarania.solviza.BaseLog;
using alarmLog;
using IndexForm = FenroLia.CViewAppMain;
using CToolBar = FenroLia.CToolBarMain;
using CStatusBar = FenroLia.CStatusBarMain;
using Ucenter = FenroLia.CViewDevGroups;
using DevNode = VDevs.Model.CDeviceBase;

namespace FenroLia
{
    /// <summary>
    /// 系统运行的核心类
    /// </summary>
    internal class CAppKernel : SnmpSession, IDisposable, SnmpClient, quarania.solviza.common.IPduCommunication, quarania.solviza.common.ICnmsPduSevr, quarania.solviza.common.ILogSevr
        , quarania.solviza.common.IDdevNote
    {
        //the communication client ID
        private readonly int _AsyncClientID;
        //the communication client ID for testing the device online 
        private readonly int TestOnlineClientID;
        //the client object for testing the device online
        private readonly TestOnlineClient myTestOnlineClient;
        /// <summary>
        /// Runs OnlineTestThread; started at the end of the constructor and aborted by Dispose.
        /// </summary>
        private System.Threading.Thread TestThreadObj;		//testonline thread object
        #region Device inquiry interval
        /// <summary>
        /// 设备巡检的间隔
        /// </summary>
        public static int OnlineInterval = 2000;
        #endregion

        #region just testing online program callback
        /// <summary>
        /// testing the callback function pointer
        /// </summary>
        public delegate void TestOnlineMessage(SnmpPDU pdu);

        /// <summary>
        /// 测试设备在线的apdu报警，由setSnmpSession调用,由于测试在线的pdu也有486的请求，所以要分开
        /// </summary>
        public class TestOnlineClient : SnmpClient
        {
            /// <summary>
            /// The kernel constructor points this at TestOnlineMessageCallback; while it is null,
            /// GET responses are accepted but dropped.
            /// </summary>
            public TestOnlineMessage TestOnlineMessageHandler;

            #region SnmpClient成员

            /// <summary>
            /// Uses the same static active flag as the kernel's own Authenticate, so both clients
            /// accept or reject PDUs together.
            /// </summary>
            public bool Authenticate(SnmpPDU pdu, string community)
            {
                if (IsKernelActive)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Only GET responses are passed on. Traps and other commands are ignored here, yet
            /// still return true; false comes back only for a null PDU.
            /// </summary>
            public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
            {
                if (null == pdu) return false;
                //行为 处理设备上报的报警
                if (pdu.Command == SnmpAPI.GET_RSP_MSG)
                {//取应答信息
                    if (null != TestOnlineMessageHandler)
                    {
                        TestOnlineMessageHandler(pdu);
                    }
                }
                return true;
            }

            public void DebugPrint(string debugOutput)
            {

            }

            #endregion
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// The static form and self references are set first because the login dialog below uses
        /// getIndexForm as its owner. Nothing touching the database or SNMP runs until login has
        /// passed.
        /// </summary>
        public CAppKernel(IContainer icomponent, IndexForm mainform)
            : base(new SnmpAPI(false))
        {
            IsKernelActive = false;
            //设置静态变量
            indexForm = mainform;
            me = this;

            //用户登录
            SDataBaseEngine.thisDatabaseFile = Application.StartupPath + "\\db\\auth.mdb";
            AuthModel.sdbEngine = new SDataBaseEngine(Program.logger);
            // The new instance is not kept; FLogin reads AuthModel._me on the next line.
            new AuthModel();
            using (FLogin login = new FLogin(AuthModel._me, false))
            {
                login.TopMost = true;
                if (ZonfigHardCoding.isAutoLogin)
                {
                    login.autoLogin();
                }
                else
                {
                    login.ShowDialog(getIndexForm);
                }
            }
            // The login leaves GoRun on the main form; when it is false, the process exits with
            // code 0 before the repository, decoder or session exists.
            if (!getIndexForm.GoRun)
            {
                Environment.Exit(0);
            }

            // The repository has to exist before the alarm recipients are read from it and before
            // the device tree is filled below.
            mainRepository = new MainRepository();
            // 告警邮件/短信的接收人: the users marked IsMsgDefi, each as phone then mail address, the
            // order the engine's loops read.
            (Program.iAlarmLogEngine as CurrentAlarmModel).smtpEngine.updateUserHash("smtpEngine", mainRepository.UserAuthorizeTableGetAllRows().Where(u => u.IsMsgDefi != 0).SelectMany(u => new[] { u.PhoneNmbr, u.smtpAddress }).ToList());

            {//得到表格中的所有参数
                // The static server references on the view classes are wired to this kernel before
                // any view is created, so views can send PDUs and write notes through it.
                CParamRows pRows = new CParamRows();
                CTableView.pduSever = this;
                CViewDevBase.pduSever = this;
                CViewDevBase.cnmsPduServer = this;
                CViewDevBase.iDdevNote = this;
                trapDecoder = new TrapDecoder();
                CViewDevBase.trapDecoder = trapDecoder;
                CViewDevBase.amppMAIN = mainform;
                // Callback later passes TrapData.paramHash to the v2 trap decoder; all these trap
                // data objects are created before the session is opened further down.
                TrapData tddatainstance = new TrapData();

                TrapDataSingle tddatainstance1 = new TrapDataSingle(false);
                new trapDataForNORVETOR(false);
                //Wos4K v2.0
                TrapDataWos3k tddatainstance2 = new TrapDataWos3k();
                new trapData3000();

                List<CDataBasePropery.ParmsBean> parmsRows = pRows.ParmsTableAllRows;
                // A null table aborts startup with an exception, while an empty list simply adds
                // no parameters.
                if (null == parmsRows) throw new Exception("数据库中的设备参数表访问错误！");
                foreach (CDataBasePropery.ParmsBean pb in parmsRows)
                {
                    trapDecoder.AddParamInfo(pb);
                }

                // Each of the three parameter tables feeds its own Add method on the decoder, and
                // all three are filled before any trap can be decoded.
                List<CDataBasePropery.ParmsBean> enParmsRows = pRows.ENParmsTableAllRows;
                if (null == enParmsRows) throw new Exception("数据库中的英文设备参数表访问错误！");
                foreach (CDataBasePropery.ParmsBean pb in enParmsRows)
                {
                    trapDecoder.AddENParamInfo(pb);
                }

                List<CDataBasePropery.ParmsBean> zalraliaParmsRows = pRows.zalraliaParmsTableAllRows;
                if (null == zalraliaParmsRows) throw new Exception("数据库中的设备参数表访问错误！");
                foreach (CDataBasePropery.ParmsBean pb in zalraliaParmsRows)
                {
                    trapDecoder.AddlytbParamInfo(pb);
                }

            }
            // 告警转发 to the hconfig.xml address: the engine names each alarm with this decoder and
            // sends it through this session.
            new trapPrcss.TrapTransmitEngine(trapDecoder, this);

            // Port 162 is the standard SNMP trap port, so traps and informs arrive at this
            // session; requests sent from here go to port 161 on the device.
            UDPProtocolOptions udp = new UDPProtocolOptions();
            udp.LocalPort = 162;
            ProtocolOptions = udp;
            IsBackground = true;
            Callbackthread = true;
            // The receive buffer is 256 × 1024 = 262144 bytes.
            PacketBufferSize = 256 * 1024;

            TimeToWait = 0;//PDU 发送延迟 =0;
            // The 300 ms timeout and 2 retries bound how long each SyncSendSnmpPdu call can block,
            // and so how long every step of GetMibTableVariables can take.
            Timeout = 300;//ms SNMP 超时
            Retries = 2;//次数
            Community = "public";	//SNMP COMMUNITY.
            WriteCommunity = "public";
            // The library answers informs itself, so Callback only needs to decode them like
            // traps.
            AutoInformResponse = true;  				//自动回应设备的inform指令
            BroadcastFeatureEnable = true;
            //设置测试设备在线的SNMP客户端
            myTestOnlineClient = new TestOnlineClient();
            myTestOnlineClient.TestOnlineMessageHandler += new TestOnlineMessage(TestOnlineMessageCallback);
            //将SNMP本类加入
            AddSnmpClient(this);
            // The returned IDs route replies. Search PDUs carry _AsyncClientID and come back to
            // this Callback, while polling PDUs carry TestOnlineClientID and go to the nested
            // client. Because of this split, polling replies never reach
            // ReceivedAgentSearchRequest.
            _AsyncClientID = AddSnmpClientWithID(this);
            TestOnlineClientID = AddSnmpClientWithID(myTestOnlineClient);
            // Opened only after all protocol and client settings above are in place.
            Open();
            // 地址段搜索 (menu, toolbar, tree) sends through this session; Callback lists the replies under 搜索结果.
            quarania.solviza.find.Searcher.iPduCommunication = this;

            // Create ImageList
            _ImgList16x16 = new System.Windows.Forms.ImageList(icomponent);
            _ImgList16x16.ImageSize = new System.Drawing.Size(16, 16);
            // The resource strip is cut into 16x16 frames, indexed by AppImgList16x16Names; its
            // top-left pixel sets the transparent color.
            _ImgList16x16.Images.AddStrip(FenroLia.Properties.Resources.ImageLists16x16);
            _ImgList16x16.TransparentColor = FenroLia.Properties.Resources.ImageLists16x16.GetPixel(0, 0);



            //初始化主界面组件
            _StripContainer = new CStripContainer(mainform);
            // The menu and toolbar go on the top panel, the status bar on the bottom panel, and
            // the tree and views in the content panel.
            new CMenuMain(StripContainer.TopToolStripPanel);
            _ToolBarMain = new CToolBar(StripContainer.TopToolStripPanel);
            _StatusBarMain = new CStatusBar(StripContainer.BottomToolStripPanel);
            _ViewDevTree = new UTree(StripContainer.ContentPanel);

            // The operation log view is created hidden and shares the content panel with the other
            // views.
            Program.cViewOperLog = new CViewOperLog(StripContainer.ContentPanel, Program.dBLogAccess, ZonfigHardCoding.pisEn);
            Program.cViewOperLog.Visible = false;
            _ViewCommPrpty = new UCommPrpty(StripContainer.ContentPanel);
            _ViewTrapLog = new CViewTrapLog();
            StripContainer.ContentPanel.Controls.Add(_ViewTrapLog); 
          


            // The trap log receives the device tree as its itrapPostion.
            _ViewTrapLog.itrapPostion = _ViewDevTree;
            _ViewTrapLog.configStatus("singleVersion");

            // If the alarm engine is not a CurrentAlarmModel, the "as" cast yields null and the
            // next line throws.
            CurrentAlarmModel cam = Program.iAlarmLogEngine as CurrentAlarmModel;
            cam.cViewTrapLog = _ViewTrapLog;

            // Create the core User Control objects
            _ucenter1 = new Ucenter(StripContainer.ContentPanel);

            // The docking manager wraps the group view, and the trap log, device tree and property
            // views are docked into it.
            _DockingMgr = new CDockingMgr(StripContainer.ContentPanel, _ucenter1, default(Crownwood.DotNetMagic.Common.VisualStyle));
            DockingMgr.AddViewTrapLog(ViewTrapLog);
            DockingMgr.AddViewDevTree(ViewDevTree);
            DockingMgr.AddViewCommPrpty(ViewCommPrpty);
            //finally connect this datagridview
            ViewDevTree.SuspendLayout();
            {//add base device info from database table to UTree
                // Only BROADBAND devices are loaded. Layout is suspended around the loop, so the
                // tree lays itself out once instead of once per node.
                List<CDataBasePropery.dranorixDeviceTableRow> rs = getMainRepository.DeviceTableGetAllRows(quarania.solviza.common.NetTypes.BROADBAND);
                foreach (CDataBasePropery.dranorixDeviceTableRow nrow in rs)//NetTypes.BROADBAND
                {
                    DevNode tmp = new DevNode(nrow);
                    _ViewDevTree.ShowNode(tmp);
                }

            }
            ViewDevTree.ResumeLayout(true);
            // DevNode gets the alarm engine only after the stored devices are in the tree, just
            // before polling starts.
            DevNode.alarmLogEngine = Program.iAlarmLogEngine;
            //run the testlineline thread
            CreateOnlineThread();
        }
        #endregion

        #region 析造函数

        // Flag: Has Dispose already been called?
        bool IsDisposed = false;

        /// <summary>
        /// 析造函数
        /// </summary>
        public void Dispose()
        {
            // A second call returns at once, because the flag is set before any cleanup runs.
            if (IsDisposed) return;

            IsDisposed = true;//表示是否已经析构
            try
            {
                ViewDevGroups.addView(null);
                // Clearing the flag makes both Authenticate methods reject PDUs that are still
                // arriving during shutdown.
                IsKernelActive = false;

                if (null != TestThreadObj)
                {//停止下载
                    // The polling loop's catch (Exception) cannot keep the thread alive here,
                    // because a ThreadAbortException is raised again at the end of each catch
                    // block.
                    TestThreadObj.Abort();
                }
                
                RemoveAllSnmpClients();
                // The API object is read before Close so that it can be closed after the session.
                SnmpAPI api = SnmpAPI;
                Close();
                api.Close();
            }
            catch (Exception err)
            {
                System.Console.Write(err.Source);
            }
            finally
            {
                // The repository is disposed in finally, so it is released even when closing the
                // session throws.
                if (null != getMainRepository)
                {
                    getMainRepository.Dispose();
                }
            }
        }
        #endregion

        #region Get方法
        #region 图形显示类

        /// <summary>
        /// 取得轮询设备的左边导航树
        /// </summary>
        public static ImageList ImgList16x16
        {
            get { return _ImgList16x16; }
        }

        /// <summary>
        /// 主程序界面
        /// </summary>
        public static IndexForm getIndexForm
        {
            get { return indexForm; }
        }
        /// <summary>
        /// getMe and AppKernel return the same instance, and ViewAppMain returns the same form as
        /// getIndexForm.
        /// </summary>
        public static CAppKernel getMe
        {
            get { return me; }
        }
        public static CAppKernel AppKernel
        {
            get { return me; }
        }
        public static IndexForm ViewAppMain
        {
            get { return indexForm; }
        }

        public static void ExecNewProcess(string fileName, string arguments)
        {
            System.Diagnostics.Process.Start(fileName, arguments);
        }

        /// <summary>
        /// 取得SNMP的轮询ID
        /// </summary>
        public int AsyncClientID
        {
            // Search PDUs carry this ID, so their replies reach Callback.
            get { return _AsyncClientID; }
        }
        #endregion

        #region 数据库

        /// <summary>
        /// 主数据库
        /// </summary>
        public static MainRepository getMainRepository
        {
            get { return mainRepository; }
        }
        #endregion

       

        #region 主界面显示类

        /// <summary>
        /// getMagetStripContainer
        /// </summary>
        internal static CStripContainer StripContainer
        {
            get { return _StripContainer; }
        }

        /// <summary>
        /// 取得轮询设备的左边工具条
        /// </summary>
        internal static CToolBar ToolBarMain
        {
            get { return _ToolBarMain; }
        }

        /// <summary>
        /// 取得轮询设备的左边状态栏
        /// </summary>
        internal static CStatusBar StatusBarMain
        {
            get { return _StatusBarMain; }
        }

        /// <summary>
        /// 取得轮询设备的左边导航主区域
        /// </summary>
        internal static CDockingMgr DockingMgr
        {
            get { return _DockingMgr; }
        }

        /// <summary>
        /// 取得轮询设备的左边导航树
        /// </summary>
        public static Ucenter ViewDevGroups
        {
            get { return _ucenter1; }
        }

        /// <summary>
        /// 取得轮询设备的左边导航树
        /// </summary>
        internal static UTree ViewDevTree
        {
            get { return _ViewDevTree; }
        }

        /// <summary>
        /// 取得选中设备的通信属性
        /// </summary>
        internal static UCommPrpty ViewCommPrpty
        {
            get { return _ViewCommPrpty; }
        }
        /// <summary>
        /// 取得Trap 日志
        /// </summary>
        internal static CViewTrapLog ViewTrapLog
        {
            get { return _ViewTrapLog; }
        }
        #endregion

        #region 程序运行状态类

        /// <summary>
        /// 判断当前程序是否处于runing状态
        /// </summary>
        public static bool IsKernelActive
        {
            // This static flag is the gate read by both Authenticate methods, the nested client's
            // included.
            set { _IsKernelActive = value; }
            get { return _IsKernelActive; }

        }
        #endregion

        #endregion

        #region snmp客户端数据解析回调处理返回的变量
        /// <summary>
        /// 根据当前的配置文件设置的snmp的相关属性
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public bool Authenticate(SnmpPDU pdu, string community)
        {
            // While the flag is false, every incoming PDU is refused before Callback runs.
            return IsKernelActive;
        }

        #region Trap 定义
        /// <summary>
        /// Trap Decode Engine 核心处理
        /// </summary>
        public TrapDecoder trapDecoder { get; set; }
        #endregion

        /// <summary>
        /// 轮询snmp开发包的核心回调处理过程，引起窗体界面的变化操作，通讯等
        /// </summary>
        /// <param name="session"></param>
        /// <param name="pdu"></param>
        /// <param name="requestid"></param>
        /// <returns></returns>
        public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
        {
            // Traps and informs from registered devices are decoded, forwarded and logged, and GET
            // responses go to the search handler. Every other non-null PDU returns true with no
            // action.
            if (null == pdu) return false;
            Console.WriteLine("catch a  new pdu address is " + pdu.Address.ToString());
            if (SnmpAPI.TRP_REQ_MSG == pdu.Command || SnmpAPI.INFORM_REQ_MSG == pdu.Command 
                || SnmpAPI.TRP2_REQ_MSG == pdu.Command)
            {//如果收到SNMP TRAP请求
                Console.WriteLine("pdu type is " + pdu.Command);
                Console.WriteLine("pdu enterprise:" + pdu.Enterprise);
                foreach (SnmpVarBind ss in pdu.VariableBindings)
                {
                    Console.Write(ss.ObjectID.ToString() + ":   ");
                    Console.WriteLine(ss.Variable.ToString());
                }
                //处理管理器的处理
                DevNode node = ViewDevTree[pdu.Address.ToString()];
                if (null == node) return false;
                if (!node.IsRegister) return false;
                NlogType.dranorixTrapLogTableRow logRow;
                // Only SNMPv1 traps use ProcessTrapRequestPduHandler; v2 traps and informs go
                // through the v2 decoder with the shared parameter table.
                if (SnmpAPI.TRP_REQ_MSG == pdu.Command)
                {
                    logRow = trapDecoder.ProcessTrapRequestPduHandler(pdu, requestID);
                }
                else
                {
                    logRow = trapDecoder.Processwos4kTrapV2(pdu, TrapData.paramHash, quarania.solviza.trap.MibProcess.MibOperObj);
                }
                // The decoders are done with the PDU, which the forwarder rewrites on its own thread.
                trapPrcss.TrapTransmitEngine.me.EnqueueCmd(new WiseCommand { Property1 = pdu, Property2 = "newtrap" });
                // The node's tree path replaces whatever name the decoder put into neName.
                try
                {
                    logRow.neName = node.FullPath;
                }
                catch (Exception)
                {

                }
                // Only valid rows reach the alarm log and sound an alarm; invalid rows fall
                // through to return true with nothing recorded.
                if (logRow.isValid)
                {
                    Program.iAlarmLogEngine.addTrap(logRow.TrapLogType, logRow.TrapDevAddress,
                        logRow.neName, logRow.content, logRow.TrapLogTime, logRow.parmName, logRow.paramValue, logRow.slotIndex);
                    AalarmSounder.PlayAlarmSound(logRow.TrapLogType);
                    return true;
                }
            }
            else if (SnmpAPI.GET_RSP_MSG == pdu.Command)
            {
                // GET responses that reach this client are search replies, since polling replies
                // are routed to the nested client.
                ProcessGetResponsePduHandler(pdu, requestID);
            }
            return true;
        }

        /// <summary>
        /// 读取SNMP客户端在轮询过程中发出的响应
        /// </summary>
        /// <param name="pdu"></param>
        /// <param name="requestID"></param>
        private void ProcessGetResponsePduHandler(SnmpPDU pdu, int requestID)
        {
            ReceivedAgentSearchRequest(pdu);
        }

        /// <summary>
        /// DEBUG DEUDP
        /// </summary>
        /// <param name="debugOutput"></param>
        public void DebugPrint(string debugOutput)
        {
        }
        #endregion

        #region 搜索设备


        /// <summary>
        /// 搜索代理设备
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="commu"></param>
        /// <param name="destiType">0 广播 Broadcast
        ///                         1 SCTE</param>
        public void SearchAgentByIpAddress(IPAddress ipaddr, string commu, int destiType)
        {
            // destiType 1 builds an SNMPv2 SCTE query and destiType 0 a GB query; any other value
            // skips both factories and sends a request without their bindings.
            SnmpPDU pdu = new SnmpPDU();

            pdu.BroadCastEnable = true; pdu.ProtocolOptions = new UDPProtocolOptions(ipaddr, 161);
            pdu.ClientID = AsyncClientID;
            pdu.Community = commu;
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            // Broadcast is enabled on the PDU for every destination, so a broadcast address may
            // draw replies from many agents.
            if (destiType == 1)
            {
                pdu.Version = SnmpAPI.SNMP_VERSION_2;
                PDUFactory.createOnlinePDU_SCTE(pdu);
            }
            else if (destiType == 0)
            {
                PDUFactory.createOnlinePDU_GB(pdu);
            }
            if (ipaddr == IPAddress.Broadcast)
            {
                if (null != Program.cViewOperLog)
                {
                    Program.cViewOperLog.InsertOperLog(OperLogTypes.BroadcastSearch, "广播地址搜索II类设备", Properties.Settings.Default.UserName);
                }
            }
            // The reply comes back through Callback and then ReceivedAgentSearchRequest, which
            // adds the device to the search results.
            AyncSendSnmpPdu(pdu);
        }

        /// <summary>
        /// 上报的搜索结果从snmp callback返回后的处理程序，处理那些没有释放的设备
        /// </summary>
        /// <param name="pdu"></param>
        /// <returns></returns>
        public void ReceivedAgentSearchRequest(SnmpPDU pdu)
        {
            try
            {
                // The reply is classified by its binding count. A count of 1 or 6 is ignored, 4
                // means an SCTE reply, and any other count is read as a GB reply whose bindings 0,
                // 2, 4 and 6 are passed to the type lookup.
                if (1 == pdu.VariableBindings.Count)
                {//UNI端口的处理
                    return;
                }
                if (6 == pdu.VariableBindings.Count)
                {
                    return;
                }
                string bridge = "" + pdu.GetVariable(0);
                System.Console.WriteLine(pdu.Address.ToString() + bridge);
                SOLVIZATypes htypes;
                // TestOnlineMessageCallback classifies replies with the same rule, so search and
                // polling agree on a device's type.
                if (pdu.VariableBindings.Count == 4)
                {
                    htypes = OidToSOLVIZAType.getSCTEType(pdu);
                }
                else
                {
                    htypes = OidToSOLVIZAType.GetSOLVIZATypeByOid("" + pdu.GetVariable(0), "" + pdu.GetVariable(4),
                        "" + pdu.GetVariable(2), "" + pdu.GetVariable(6));
                }
                // Unknown types stop here, so replies from unrecognized agents never create tree
                // nodes.
                if (htypes == SOLVIZATypes.UnKnown) { return; }
                DevNode agent = _ViewDevTree[pdu.Address.ToString()];
                //client.Callback方法处理的是在轮询服务器的所有OID上报的信息，要注意的是snmp提供搜索和轮询功能，
                //分别采用2个函数处理，返回的结果处理方式也不一样，#4的字符串和轮询的功能处理并不一样
                //为了避免反复运行Client的回调函数，采用数据库中的设备及离线设备表来判断处理
                //新设备上报的处理
                if (null == agent)
                {
                    //search action
                    DevNode tmpAgent = new DevNode(pdu.Address.ToString(), NetTypes.BROADBAND);
                    {//在线状态
                        tmpAgent.ROCommunity = pdu.Community;
                        // Types at or above Grp100 are the ones the polling thread queries with
                        // the SCTE PDU. For them only the model from binding 2 is kept, ID, SN and
                        // DEVICEID are blanked, and the write community becomes "private". Lower
                        // types take ID, model and SN from bindings 1 to 3 and the device ID from
                        // binding 6.
                        if (htypes >= SOLVIZATypes.Grp100)
                        {
                            tmpAgent.ID = string.Empty;
                            tmpAgent.MD = "" + pdu.GetVariable(2);
                            tmpAgent.SN = "";
                            tmpAgent.DEVICEID = String.Empty;
                            tmpAgent.appendMD();
                            tmpAgent.RWCommunity = "private";
                        }
                        else
                        {
                            tmpAgent.ID = "" + pdu.GetVariable(1);
                            tmpAgent.MD = "" + pdu.GetVariable(2);
                            tmpAgent.SN = "" + pdu.GetVariable(3);
                            tmpAgent.DEVICEID = "" + pdu.GetVariable(6);
                            if (quarania.solviza.common.CommonHardCoding.logoVersion == quarania.solviza.common.EnumLogoVersion.Max)
                            {
                                tmpAgent.appendVerMaxMD();
                            }
                            else
                            {
                                tmpAgent.appendMD();
                            }
                        }
                        tmpAgent.SOLVIZAType = htypes;
                        tmpAgent.SetOnline(true);
                        // New agents go into the search results as unregistered nodes, so their
                        // traps are dropped until they are registered.
                        _ViewDevTree.addSearchNode(tmpAgent);
                    }
                }
                else if (!agent.IsRegister)
                {
                    // Known but unregistered nodes are refreshed from the reply; registered nodes
                    // are left alone here, and the polling thread updates them instead.
                    if (htypes >= SOLVIZATypes.Grp100)
                    {
                        agent.ID = string.Empty;
                        agent.MD = "" + pdu.GetVariable(2);
                        agent.SN = "";
                        agent.DEVICEID = String.Empty;
                        agent.appendMD();
                    }
                    else
                    {
                        agent.ID = "" + pdu.GetVariable(1);
                        agent.MD = "" + pdu.GetVariable(2);
                        agent.SN = "" + pdu.GetVariable(3);
                        agent.DEVICEID = String.Empty;
                        if (quarania.solviza.common.CommonHardCoding.logoVersion == quarania.solviza.common.EnumLogoVersion.Max)
                        {
                            agent.appendVerMaxMD();
                        }
                        else
                        {
                            agent.appendMD();
                        }
                    }
                    agent.SOLVIZAType = htypes;
                    agent.SetOnline(true);
                }
            }
            catch (Exception erra)
            {
                System.Console.Write(erra.Source);
            }
        }
        #endregion

        #region testonline
        /// <summary>
        /// 测试在线的应答处理，更新设备的在线状态
        /// </summary>
        /// <param name="pdu"></param>
        private void TestOnlineMessageCallback(SnmpPDU pdu)
        {
            // A reply counts only while the device is in test mode, that is, between the thread
            // marking it and the end-of-round check. Replies arriving after that check are
            // ignored.
            DevNode dev = ViewDevTree[pdu.Address.ToString()];
            if (null == dev) return;
            if (!dev.InTestMode) return;
            try
            {
                SOLVIZATypes htypes;
                if (pdu.VariableBindings.Count == 4)
                {
                    htypes = OidToSOLVIZAType.getSCTEType(pdu);
                }
                else
                {
                    htypes = OidToSOLVIZAType.GetSOLVIZATypeByOid("" + pdu.GetVariable(0), "" + pdu.GetVariable(4),
                        "" + pdu.GetVariable(2), "" + pdu.GetVariable(6));
                }
                if (htypes == SOLVIZATypes.UnKnown) { return; }
                // The polling thread locks the same node at the end of a round, so a late
                // increment cannot interleave with the offline decision.
                lock (dev)
                {
                    // Each valid reply in a round adds one. For example, a device that answers
                    // only 1 of its 3 requests ends with a count of 1 and stays online.
                    dev.OnlineCount++;
                    System.Console.Write(dev.NetAddress);
                    if (htypes >= SOLVIZATypes.Grp100)
                    {
                        // Only the SCTE branch stores the device's object OID from binding 0.
                        dev.objectOID = "" + pdu.GetVariable(0);
                        dev.MD = "" + pdu.GetVariable(2);
                        dev.ID = string.Empty;
                        dev.SN = string.Empty;
                        dev.DEVICEID = string.Empty;
                        dev.appendMD();
                    }
                    else
                    {
                        dev.ID = "" + pdu.GetVariable(1);
                        dev.MD = "" + pdu.GetVariable(2);
                        dev.SN = "" + pdu.GetVariable(3);
                        dev.DEVICEID = "" + pdu.GetVariable(6);
                        if (quarania.solviza.common.CommonHardCoding.logoVersion == quarania.solviza.common.EnumLogoVersion.Max)
                        {
                            dev.appendVerMaxMD();
                        }
                        else
                        {
                            dev.appendMD();
                        }
                    }
                    dev.SOLVIZAType = htypes;
                    dev.SetOnline(true);
                }
            }
            catch (Exception erra)
            {
                System.Console.Write(erra.Source);
            }
        }

        /// <summary>
        /// create the snmpget request test thread
        /// </summary>
        private void CreateOnlineThread()
        {
            //thread 
            TestThreadObj = new System.Threading.Thread(new ThreadStart(this.OnlineTestThread));
            TestThreadObj.Priority = ThreadPriority.Normal;
            // As a background thread it does not keep the process alive once the main form closes.
            TestThreadObj.IsBackground = true;
            TestThreadObj.Start();
        }

        /// <summary>
        /// override the snmpget request thread
        /// </summary>
        private void OnlineTestThread()
        {
            List<DevNode> nodes = null;

            // A short delay gives the constructor time to return before the first polling round.
            System.Threading.Thread.Sleep(300);
            // Two template PDUs are built once and reused for every device; before each send, the
            // address, community and Reqid are rewritten.
            SnmpPDU pdu = new SnmpPDU();
            pdu.ClientID = TestOnlineClientID;
            pdu.Command = SnmpAPI.GET_REQ_MSG;
            PDUFactory.createOnlinePDU_GB(pdu);
            SnmpPDU pduSCTE = new SnmpPDU();
            pduSCTE.ClientID = TestOnlineClientID;
            pduSCTE.Command = SnmpAPI.GET_REQ_MSG;
            pduSCTE.Version = SnmpAPI.SNMP_VERSION_2;
            PDUFactory.createOnlinePDU_SCTE(pduSCTE);

            int interval = 10;
            while (true)
            {
                try
                {
                    nodes = ViewDevTree.getAllNode();
                    if (null == nodes || 0 == nodes.Count)
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    // The spacing spreads requests over about 2 seconds per pass, with a floor of
                    // 100 ms. The divisor counts every node, registered or not. For example, 5
                    // nodes give 2000 / 5 = 400 ms, and 50 nodes give 40, which is raised to 100.
                    interval = 2000 / nodes.Count;
                    if (interval < 100) interval = 100;
                    if (interval > 10000) interval = 10000;

                    // Each registered device gets three passes, so one answer out of three
                    // requests is enough to keep it online.
                    for (int i = 0; i < 3; i++)
                    {//超时重请求了几次
                        foreach (DevNode dev in nodes)
                        {
                            if (dev.IsRegister)
                            {
                                // Only the first pass of a round resets the count and enters test
                                // mode; later passes keep counting into the same total.
                                if (!dev.InTestMode)
                                {
                                    dev.OnlineCount = 0;
                                    dev.InTestMode = true;
                                }
                                pduSCTE.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dev.NetAddress), 161);
                                pduSCTE.Community = dev.ROCommunity;
                                pduSCTE.Reqid = 0;
                                pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(dev.NetAddress), 161);
                                pdu.Community = dev.ROCommunity;
                                pdu.Reqid = 0;
                                SOLVIZATypes solvizaTypes = dev.SOLVIZAType;
                                // The request format follows the device's last known type: SCTE
                                // for types at or above Grp100, and GB for other known types.
                                if (solvizaTypes >= SOLVIZATypes.Grp100)
                                {
                                    AyncSendSnmpPdu(pduSCTE);
                                }
                                else if (solvizaTypes == SOLVIZATypes.UnKnown)
                                { //未知的OID同时发
                                    AyncSendSnmpPdu(pdu);
                                    Thread.Sleep(interval);
                                    AyncSendSnmpPdu(pduSCTE);
                                }
                                else //非SCTE标准的OID模式
                                {
                                    AyncSendSnmpPdu(pdu);
                                }
                                Thread.Sleep(interval);
                            }//close  if (dev.IsRegister)
                        }
                    }
                    //判断这次测试是否应答
                    Thread.Sleep(interval);

                    foreach (DevNode dev in nodes)
                    {
                        // Test mode ends under the same lock the reply handler takes, so no reply
                        // can change the count during the check.
                        if (dev.InTestMode)
                        {//线程中用手工设置离线
                            lock (dev)
                            {
                                dev.InTestMode = false;

                                bool ol = dev.IsOnline;
                                // A device that answered nothing in all three passes is set
                                // offline, and its type is reset to unknown, so the next round
                                // sends it both formats.
                                if (dev.OnlineCount <= 0)
                                {
                                    //离线处理  
                                    dev.SOLVIZAType = SOLVIZATypes.UnKnown;
                                    dev.SetOnline(false);

                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Failures such as IPAddress.Parse throwing on a malformed NetAddress abandon the
                // round; after this sleep the loop starts again with a fresh node list.
                System.Threading.Thread.Sleep(interval);
            }
        }

        /// <summary>
        /// 为全部设备发送pdu 
        /// </summary>
        /// <param name="outpdu"></param>
        public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
        {
            // A null result means the send threw; GetMibTableVariables treats null as a network
            // error.
            SnmpPDU rpdu = null;
            try
            {
                // The caller's PDU is changed in place, which lets one PDU object be sent again
                // and again.
                outpdu.Reqid = 0;
                rpdu = SyncSend(outpdu);
            }
            catch (Exception erra)
            {
                System.Console.Write(erra.Source);
                return null;
            }
            return rpdu;
        }

        /// <summary>
        /// 异步发送snmp获取数据，利用外部传递过来的回调处理area
        /// </summary>
        /// <param name="outpdu"></param>
        /// <returns></returns>
        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            // Send is asynchronous. The reply goes to whichever client matches the PDU's ClientID,
            // and false means only that Send itself threw.
            try
            {
                Send(outpdu);
            }
            catch (Exception erra)
            {
                System.Console.Write(erra.Source);
                return false;
            }

            return true;

        }
        #endregion

        #region SnmpShow
        /// <summary>
        /// 得到带解析表格的SNMP变量
        /// </summary>
        /// <param name="outpdu"></param>
        /// <returns></returns>
        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            // Walks a table with repeated GETNEXT requests, one column per binding, and returns
            // the rows column-major in SvbdList. The first and second columns' OIDs act as
            // prefixes. For example, with bases 1.3.6.1.2.1.2.2.1.2 and .3, a reply ending in .2.1
            // and .3.1 adds row 1; a reply whose first OID leaves the .2 prefix ends the walk.
            SnmpTableInfo re = new SnmpTableInfo();

            int[] committed = null;
            // A PDU with no bindings returns empty table info with zero rows and no network error.
            if (outpdu.VariableBindings.Count <= 0) return re;
            re.ColNum = outpdu.VariableBindings.Count;
            int[] guard = outpdu.GetVariableBinding(0).ObjectID.ToIntArray();
            if (outpdu.VariableBindings.Count > 1)
            {
                committed = outpdu.GetVariableBinding(1).ObjectID.ToIntArray();
            }
            // The caller's PDU is used up: its command changes here, and its bindings are replaced
            // on every step.
            outpdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
            while (true)
            {//do遍历
                outpdu.Reqid = 0;
                SnmpPDU innpdu = SyncSendSnmpPdu(outpdu);
                if (null == innpdu)
                {
                    re.IsNetErr = true;
                    break;
                }
                // A reply with a different column count or a nonzero error status ends the walk
                // and keeps the rows read so far.
                if (innpdu.VariableBindings.Count != re.ColNum ||
                    innpdu.Errstat != 0) break;
                int[] iParentOid = innpdu.GetVariableBinding(0).ObjectID.ToIntArray();
                // A returned OID must be longer than its base and start with it; otherwise the
                // walk has passed the end of the column.
                if (iParentOid.Length <= guard.Length) break;
                //子节点必须大于父节点
                for (int i = guard.Length - 1; i >= 0; i--)
                {
                    if (iParentOid[i] != guard[i]) return re;
                }
                // Only the first two columns are prefix-checked; any further columns are added
                // without a check.
                if (outpdu.VariableBindings.Count > 1)
                {
                    iParentOid = innpdu.GetVariableBinding(1).ObjectID.ToIntArray();
                    if (iParentOid.Length <= committed.Length) break;
                    //子节点必须大于父节点
                    for (int i = committed.Length - 1; i >= 0; i--)
                    {
                        if (iParentOid[i] != committed[i]) return re;
                    }
                }
                for (int i = 0; i < innpdu.VariableBindings.Count; i++)
                {
                    re.SvbdList.Add(innpdu.GetVariableBinding(i));
                }
                re.RowNum++;
                // The next request asks for the OIDs that were just returned, so GETNEXT moves to
                // the following row.
                outpdu.VariableBindings.Clear();
                for (int i = 0; i < re.ColNum; i++)
                {
                    outpdu.AddNull(innpdu.GetVariableBinding(i).ObjectID);
                }
            }//do遍历结束
            return re;
        }
        #endregion

        #region PduCommunicationImp


        /// <summary>
        /// A new empty queue comes back on every call, so callers never find pending commands here.
        /// </summary>
        public Queue<PduCommand> PduHeatBeat()
        {

            return new  Queue<PduCommand>();
        }


        public bool pushSendSnmpPdu(SnmpPDU pdu, string pName)
        {
            return false;
        }

        public void insertLog(OperLogTypes ltype, string content)
        {
        }

        #endregion

        #region

        /// <summary>
        /// Stores the remark on the device's database row and returns the repository's update
        /// result; an IP address that is not in the tree returns false without touching the
        /// database.
        /// </summary>
        public bool saveNote(string content, string devIP)
        {
            DevNode dev = ViewDevTree[devIP];
            if (null != dev)
            {
                dev.DatabaseInfo.remark = content;
                return getMainRepository.DeviceTableUpdateRow(dev.DatabaseInfo);
            }//if (null != dev)
            return false;//table remark update

        }

        public bool save4waysReceNote(string content, int slotIndex)
        {
            return false;
        }
        #endregion

        #region VDEV ILOG INTERFACE
        #region GeneralQueryDialog View remove
        public void removeDevView()
        {
        }
        #endregion
        #endregion

        #region Memeber value 成员变量
        /// <summary>
        /// All these statics are assigned by the constructor, so only one kernel instance is
        /// expected; a second one would overwrite them.
        /// </summary>
        private static IndexForm indexForm = null;
        private static CAppKernel me = null;
        private static ImageList _ImgList16x16 = null;
        private static MainRepository mainRepository = null;
        private static CStripContainer _StripContainer = null;
        private static CToolBar _ToolBarMain = null;
        private static CStatusBar _StatusBarMain = null;
        private static CDockingMgr _DockingMgr = null;
        private static Ucenter _ucenter1 = null;
        private static UTree _ViewDevTree = null;
        private static UCommPrpty _ViewCommPrpty = null;
        private static CViewTrapLog _ViewTrapLog = null;
        private static bool _IsKernelActive = false;
        #endregion

        #region internal struct成员

        /// <summary>
        /// Values are frame indexes into ImgList16x16 as cut by AddStrip in the constructor, so
        /// they must follow the image order in the resource strip.
        /// </summary>
        public enum AppImgList16x16Names
        {	//应用程序主界面的引用的图片资源，注意应用程序中各图片的位置不可以颠倒的数值
            DockingDevTree = 0, //16x16综合测量窗口
            DockingOperLog = 1, //16x16视图窗口管理图
            DockingCommPrpty = 2, //16x16属性窗口管理图
            DockingTrapLog = 1, //同日志模式状态告警

            DockingDevRemark = 3, //16x16设备备注
            MenuImage00 = 4, //16x16为触碰屏的
            MenuImage01 = 5, //16x16  通用测试
            MenuImage02 = 6, //16x16  仔细数内容
            MenuImage03 = 7, //16x16 FORM 图标
            MenuImage04 = 8, //16x16  合并
            MenuImage05 = 9, //16x16  所有
            MenuImage06 = 10, //16x16  对话菜单
            GroupRegister = 11, //文件夹缩小版
            GroupUnregister = 12, //文稿
            GroupUserHouse = 13, //已分配标志
            GroupInvalid = 14, //未分配标志
            MenuImageInfo = 15, //大i显示信息类
            MenuImageWarning = 16, //告警标识三角号
            MenuImageEarth = 17,  //地球仪表示其他设备
            DeviceIP = 18,   //IP标识
            DeviceMAC = 19,  //设备物理地址在设备属性窗口中展示
            DevInfoTP = 20,  //设备类型
            DevInfoID = 21,  //设备ID
            DevInfoMD = 22,  //设备模块类型
            DevInfoSN = 23,  //设备序列号
            SubnetDev = 24   //子设备的结点标识
        }
        #endregion
    }
}
