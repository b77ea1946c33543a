/*
 * Wraps one AdventNet SnmpSession that the constructor opens and that every send then shares. Each
 * constructor call also stores its instance in the static me field. SyncSendSnmpPdu and
 * AyncSendSnmpPdu turn any exception into null or false. GetMibTableVariables uses the synchronous
 * send to walk SNMP table columns with repeated GETNEXT requests and gathers the rows into a
 * SnmpTableInfo. A nested SnmpClient, registered before the session opens, passes GET responses to
 * a delegate.
 */
using System;
using System.Collections.Generic;

using adventnet.snmp.snmp2;

namespace quarania.solviza.common
{
    /// <summary>
    /// Adds synchronous, asynchronous and push sends, plus a heartbeat queue, to pduItfc.PduSevr;
    /// PDUServerForOneDev implements it.
    /// </summary>
    public interface IPduCommunication : pduItfc.PduSevr
    {
        /// <summary>
        /// 同步发送PDU。
        /// 用于发送PDU超时，或者出错的情况，也就是只须发送PDU的时候使用该方法。
        /// </summary>
        /// <param name="pdu">要发送的PDU</param>
        /// <returns>返回PDU或者空指针</returns>
        SnmpPDU SyncSendSnmpPdu(SnmpPDU pdu);

        /// <summary>
        /// 异步发送Trap信息，该方法是Trap.Fire()的替代方法
        /// </summary>
        /// <param name="pdu">Trap信息</param>
        /// <returns>true 发送成功；false 发送失败</returns>
        bool AyncSendSnmpPdu(SnmpPDU pdu);

        /// <summary>
        /// 使用推天线的方式发送PDU
        /// </summary>
        /// <param name="pdu">要发送的PDU</param>
        /// <param name="pname">发送PDU的时间点</param>
        /// <returns>是否发送成功</returns>
        bool pushSendSnmpPdu(SnmpPDU pdu, string pname);

        /// <summary>
        /// 设备心跳检测方法
        /// </summary>
        /// <returns>检测结果队列</returns>
        Queue<PduCommand> PduHeatBeat();
    }

    /// <summary>
    /// 设备取指令集合
    /// </summary>
    public class SnmpTableInfo
    {
        /// <summary>
        /// Cells are stored row by row, so with ColNum columns the cell at row r and column c is at
        /// index r*ColNum + c. TableCells returns this same list, and setting either one replaces
        /// both.
        /// </summary>
        public List<SnmpVarBind> SvbdList = new List<SnmpVarBind>();
        public List<SnmpVarBind> TableCells { get { return SvbdList; } set { SvbdList = value; } }
        /// <summary>The bindings of the last status response, in order.</summary>
        public System.Collections.ArrayList StatusTableCells = new System.Collections.ArrayList();
        /// <summary>
        /// GetMibTableVariables adds one to RowNum for each accepted reply; ColNum is the number of
        /// bindings in the request.
        /// </summary>
        public int RowNum = 0;
        public int ColNum = 0;
        /// <summary>
        /// Set only when a send returns null. Rows gathered before that point stay in the list.
        /// </summary>
        public bool IsNetErr = false;
    }

    /// <summary>
    /// 该类实现IPduCommunication接口中的方法，提供与头端设备通信的方法。
    /// </summary>
    public class PDUServerForOneDev : IPduCommunication
    {
        /// <summary>
        /// Every constructor call overwrites this field, so when several instances exist it refers
        /// to the newest one.
        /// </summary>
        public static PDUServerForOneDev me; //单例模式

        private SnmpSession _session = null;//全程跟踪一个session会话

        /// <summary>
        /// 创建一个PDUServerForOneDev对象。
        /// </summary>
        /// <param name="snmpVersion">Snmp协议版本</param>
        public PDUServerForOneDev(int snmpVersion)
        {
            //初始化
            initSnmpAPI(snmpVersion);
            me = this;
        }

        /// <summary>
        /// 初始化Snmp协议API以及Session会话
        /// </summary>
        private void initSnmpAPI(int snmpVersion)
        {
            SnmpAPI api = new SnmpAPI();
            this._session = new SnmpSession(api);
            UDPProtocolOptions option = new UDPProtocolOptions();
            // Binds local UDP port 161, so Open needs that port to be free on this machine.
            option.LocalPort = 161;
            this._session.ProtocolOptions = option;//使用161端口
            this._session.IsBackground = true;
            this._session.Callbackthread = true;
            this._session.PacketBufferSize = 262144;//设置缓冲区为256KB
            this._session.TimeToWait = 0;
            this._session.Timeout = 200;
            // Timeout and Retries limit how long SyncSend waits for a reply before the call gives
            // up.
            this._session.Retries = 2;
            this._session.Community = "PUBLIC";
            this._session.WriteCommunity = "PUBLIC";
            this._session.AutoInformResponse = true;//打开自动应答
            this._session.BroadcastFeatureEnable = true;//允许发送广播
            this._session.Version = snmpVersion;
            // The client is added before Open so that it is registered when the session starts
            // receiving.
            TestOnlineClient client = new TestOnlineClient();
            client.TestOnlineMessageHandler = OnlineCallback;
            this._session.AddSnmpClient(client);//添加Snmp响应对象
            // Open comes last, after every option above has been set.
            this._session.Open();
        }

        private void OnlineCallback(SnmpPDU pdu, int requestID)
        {
        }

        /// <summary>
        /// 同步发送PDU。
        /// </summary>
        /// <param name="pdu">要发送的PDU</param>
        /// <returns>返回PDU或者空指针</returns>
        public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
        {
            SnmpPDU pdu = null;
            try
            {
                // Setting Reqid to 0 before each send lets the session assign a new request ID, so
                // the same PDU object can be sent again, as GetMibTableVariables does on each
                // loop.
                outpdu.Reqid = 0;
                pdu = this._session.SyncSend(outpdu);
            }
            catch (Exception exp)
            {
                Console.Write(exp.Source);
                // A null result covers both a missing reply and a thrown exception; only
                // exp.Source is written to the console.
                return null;
            }
            return pdu;
        }

        /// <summary>
        /// 异步发送PDU。
        /// </summary>
        /// <param name="pdu">要发送的PDU</param>
        /// <returns>是否发送成功</returns>
        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                //使用异步方式在PDUSERVER端发送PDU
                this._session.Send(outpdu);
            }
            catch (Exception exp)
            {
                Console.Write(exp.Source);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 使用推天线的方式发送PDU
        /// </summary>
        /// <param name="pdu">要发送的PDU</param>
        /// <param name="pname">发送PDU的时间点</param>
        /// <returns>是否发送成功</returns>
        public bool pushSendSnmpPdu(SnmpPDU pdu, string pName)
        {
            //DO Nothing
            return true;
        }

        /// <summary>
        /// PDU服务端心跳信息检测
        /// 封装为队列格式返回
        /// </summary>
        /// <returns>队列格式的设备心跳结果</returns>
        public Queue<PduCommand> PduHeatBeat()
        {
            return new Queue<PduCommand>();//Do Nothing
        }

        /// <summary>
        /// 用于处理设备的getTable批量
        /// 用于和第一个var和第二个var组成query
        /// 返回集结果
        /// </summary>
        /// <param name="outpdu">传递出去的pdu实体</param>
        /// <returns>返回COM-SNMP的指令集实体</returns>
        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            SnmpTableInfo snmpTableInfo = new SnmpTableInfo();
            int[] nextoid = null;
            // A request with no bindings returns an empty result: ColNum and RowNum are 0 and
            // IsNetErr is false.
            if (outpdu.VariableBindings.Count <= 0)
            {
                return snmpTableInfo;
            }
            snmpTableInfo.ColNum = outpdu.VariableBindings.Count;
            // Only the first two columns are checked against their starting OIDs; any further
            // columns are taken as the agent returns them.
            int[] oldoid = outpdu.GetVariableBinding(0).ObjectID.ToIntArray();
            if (outpdu.VariableBindings.Count > 1)
            {
                nextoid = outpdu.GetVariableBinding(1).ObjectID.ToIntArray();
            }
            // The caller's PDU is changed: its command becomes GETNEXT, and at the end its
            // bindings hold the last OIDs that were requested.
            outpdu.Command = SnmpAPI.GETNEXT_REQ_MSG;
            // The loop stops only when a reply fails one of the checks below or the send fails.
            while (true)
            {
                outpdu.Reqid = 0;
                SnmpPDU tmppdu = SyncSendSnmpPdu(outpdu);
                if (tmppdu == null)
                {
                    snmpTableInfo.IsNetErr = true;
                    break;
                }
                // A reply with a different number of bindings, or with a nonzero error status,
                // ends the walk without setting IsNetErr.
                if (tmppdu.VariableBindings.Count != snmpTableInfo.ColNum || tmppdu.Errstat != 0)
                {
                    break;
                }
                int[] tmpoid = tmppdu.GetVariableBinding(0).ObjectID.ToIntArray();
                // An OID inside the column must be longer than the column's base OID.
                if (tmpoid.Length <= oldoid.Length)
                {
                    break;
                }
                // The prefix is compared from its last element back to its first, and any mismatch
                // means the agent has moved past the column. For example, with base
                // 1.3.6.1.2.1.2.2.1.2, the reply 1.3.6.1.2.1.2.2.1.2.1 passes, but
                // 1.3.6.1.2.1.2.2.1.3.1 differs at index 9 and ends the walk. The early return
                // gives the same result as a break.
                for (int i = oldoid.Length - 1; i >= 0; i--)
                {
                    if (tmpoid[i] != oldoid[i])
                    {
                        return snmpTableInfo;
                    }
                }
                if (outpdu.VariableBindings.Count > 1)
                {
                    tmpoid = tmppdu.GetVariableBinding(1).ObjectID.ToIntArray();
                    if (tmpoid.Length <= nextoid.Length)
                    {
                        break;
                    }
                    for (int i = nextoid.Length - 1; i >= 0; i--)
                    {
                        if (tmpoid[i] != nextoid[i])
                        {
                            return snmpTableInfo;
                        }
                    }
                }
                // Appends the whole row, so SvbdList always holds RowNum times ColNum bindings.
                for (int i = 0; i < tmppdu.VariableBindings.Count; i++)
                {
                    snmpTableInfo.SvbdList.Add(tmppdu.GetVariableBinding(i));
                }
                snmpTableInfo.RowNum++;
                // The next request asks for the successors of the OIDs just returned, with null
                // values as GETNEXT expects; this is how the walk moves from one row to the next.
                outpdu.VariableBindings.Clear();
                for (int i = 0; i < snmpTableInfo.ColNum; i++)
                {
                    outpdu.AddNull(tmppdu.GetVariableBinding(i).ObjectID);
                }
            }
            return snmpTableInfo;
        }


        //test使用


        public delegate void TestOnlineMessage(SnmpPDU pdu, int requestID);

        public class TestOnlineClient : SnmpClient
        {
            /// <summary>
            /// Callback invokes this handler only for GET responses and only when it has been
            /// assigned.
            /// </summary>
            public TestOnlineMessage TestOnlineMessageHandler; //特殊信息处理传递的回掉方法。

            public bool Authenticate(SnmpPDU pdu, string community)
            {
                return true;
            }

            public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
            {
                // A null PDU returns false; any other PDU returns true, whether or not the handler
                // ran.
                if (pdu == null)
                {
                    return false;
                }
                if (pdu.Command == SnmpAPI.GET_RSP_MSG)
                {
                    if (TestOnlineMessageHandler != null) TestOnlineMessageHandler(pdu, requestID);

                }
                return true;
            }

            public void DebugPrint(String debugOutput)
            {
            }
        }
    }
}
