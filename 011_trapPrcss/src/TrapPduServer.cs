/*
 * Runs an SNMP session that listens for traps on UDP port 162 and hands each received trap to a
 * TrapDecoder. The constructor builds the decoder, configures and opens the session through
 * initSnmpAPI, and then loads two parameter row lists from CParamRows into the decoder, throwing
 * if either list is null. Incoming PDUs arrive in Callback, which prints each v1 or v2 trap and
 * tries ProcessTrapRequestPduHandler first, falling back to ProcessOteCTrapHandler when that
 * result is not valid. The send helpers wrap the session's synchronous and asynchronous send,
 * turning exceptions into null or false.
 */
using System;
using System.Collections.Generic;
using adventnet.snmp.snmp2;
using System.Net;
using log4net;
using static quarania.solviza.BaseLog.NlogType;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using static quarania.solviza.common.CDataBasePropery;
using quarania.solviza.db;
using quarania.solviza.trap;

namespace trapPrcss
{
    public class TrapPduServer : SnmpSession, SnmpClient
    {
        /// <summary>
        /// Set once in initSnmpAPI from AddSnmpClientWithID; the property exposes no setter.
        /// </summary>
        private int _AsyncClientID;

        public int AsyncClientID
        {
            get { return _AsyncClientID; }
        }
        private TrapDecoder tpPrcss;
        public static bool isTransimit = false;
        public TrapPduServer() : base(new SnmpAPI(false))
        {
            // The decoder must exist before the parameter rows below are added to it.
            tpPrcss  =  new TrapDecoder();
            initSnmpAPI();

            CParamRows pr = new CParamRows();
            List<ParmsBean> plist = pr.ParmsTableAllRows;
            // Only null is treated as a database access error; an empty list passes and simply
            // adds nothing to the decoder.
            if (plist != null)
            {
                foreach (ParmsBean plb in plist)
                {
                    tpPrcss.AddParamInfo(plb);
                }
            }
            else
            {
                throw new System.Exception(ClsLanguageExmp.formGet("数据库中的设备参数表访问错误"));
            }
            {
                List<ParmsBean> plist1 = pr.zalraliaParmsTableAllRows;
                if (plist1 != null)
                {
                    foreach (ParmsBean plb1 in plist1)
                    {
                        // The second list goes through AddlytbParamInfo; the two counts printed
                        // below are of ParamsHash and zalraliaParamsHash after both lists are
                        // loaded.
                        tpPrcss.AddlytbParamInfo(plb1);
                    }
                    Console.WriteLine(tpPrcss.ParamsHash.Count);
                    Console.WriteLine(tpPrcss.zalraliaParamsHash.Count);
                }
                else
                {
                    throw new System.Exception(ClsLanguageExmp.formGet("数据库中的设备参数表访问错误"));
                }
            }
        }
        private void initSnmpAPI()
       {
        
           UDPProtocolOptions udpproto = new UDPProtocolOptions();
            // 162 is the standard SNMP trap port, so the process must be able to bind it.
            udpproto.LocalPort = 162;
           ProtocolOptions = udpproto;
           IsBackground = true;
           Callbackthread = true;
           // 1024 * 256 gives a packet buffer of 262,144 bytes.
           PacketBufferSize = 1024 * 256;
           TimeToWait = 0;
            Timeout = 300;
           Retries = 2;
           Community = "public";
            WriteCommunity = "public";
           AutoInformResponse = true;
            BroadcastFeatureEnable = true;
            AddSnmpClient(this);
            _AsyncClientID = AddSnmpClientWithID(this);
            
            // Open comes last so that every option set above is in place when the session starts.
            Open();
       }

        /**
        * Synchronous Snmp send, it send outgoing pdu and waits until
        * a response is got.
        * Incomming pdu will be processed in <code>CallBack</code>
        * @param <code>SnmpPDU</code> to send
        */

        public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                outpdu.Reqid = 0;
                // On any exception only e.Source is written, and the method falls through to
                // return null.
                return SyncSend(outpdu);
            }
            catch (System.Exception e)
            {
                Console.Write(e.Source);
               
                
            }
            finally {  }
            return null;
        }

        /**
        * Asynchronous Snmp send, it time outs if responses don't arrive in
        * timeOut time.
        * @param <code>SnmpPDU</code> to send
        */

        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                Send(outpdu);
            }
            catch (System.Exception e)
            {
                Console.Write(e.Source);
                // Returns false only when Send throws; true means the PDU was handed to the
                // session, not that a response arrived.
                return false;
            }
            finally { }
            return true;
        }

         public bool Authenticate(SnmpPDU pdu, string community)
        {
            // Accepts every PDU whatever its community string.
            return true;
        }

        /**
        * Callback implementation for Snmp operations.
        * @param <code>session</code> that originated the callback
        * @param <code>pdu</code> the response or report pdu
        * @param <code>requestID</code> same as the request-id for the session
        * @return <code>false</code> processing is completed
        */

        public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
        {
            // A null PDU is ignored.
            if (pdu == null)
            {
                return false;
            }


            // Only SNMPv1 (TRP_REQ_MSG) and SNMPv2 (TRP2_REQ_MSG) traps are processed; responses
            // and other commands fall through untouched.
            if (SnmpAPI.TRP_REQ_MSG == pdu.Command ||
               SnmpAPI.TRP2_REQ_MSG == pdu.Command)
            {
                Console.WriteLine("Receive a  new trap pdu:");
                Console.WriteLine("enterprise:" + pdu.Enterprise);
                foreach (SnmpVarBind vb in pdu.VariableBindings )
                {
                    Console.Write(vb.ObjectID.ToString() + ":   ");
                    Console.WriteLine(vb.Variable.ToString());
                }
                dranorixTrapLogTableRow newtrap = tpPrcss.ProcessTrapRequestPduHandler(pdu, requestID);
                // When the generic decoder marks its row invalid, the OTEC-specific handler is
                // tried with the same PDU and request id.
                if (!newtrap.isValid)
                {
                    newtrap = tpPrcss.ProcessOteCTrapHandler(pdu, requestID);
                }
            }

            // Returns false in every case.
            return false;
        }

        public void DebugPrint(string debugOutput)
        {

        }

      
        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            SnmpTableInfo snmptable = new SnmpTableInfo();
            return snmptable;
        }
        private void transmitPDU(SnmpPDU pdu, dranorixTrapLogTableRow newTrap)
        {
            // Rewrites the received PDU in place: its destination becomes a fixed host on port
            // 162, and two varbinds are appended carrying the decoded trap content and the
            // original agent address.
            pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse("192.168.1.141"), 162);
            SnmpOID oid = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0.11.222");
            SnmpVarBind svb = new SnmpVarBind(oid, new SnmpString(newTrap.content ));
            pdu.AddVariableBinding(svb);
            SnmpOID snmpoid1 = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0.11.223");
            svb = new SnmpVarBind(snmpoid1, new SnmpString(pdu.AgentAddress.ToString()));
            pdu.AddVariableBinding(svb);
            foreach (SnmpVarBind vb in pdu.VariableBindings)
            {
                Console.WriteLine(vb.ToString());
               
            }
            // Sent through SyncSendSnmpPdu, so Reqid is reset to 0 and a failure only prints the
            // exception source.
            SyncSendSnmpPdu(pdu);
        }
    }
}
