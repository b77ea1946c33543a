/*
 * Receives SNMP traps and informs on the standard trap port and decodes them through a
 * TrapDecoder. PlusOids maps a fixed set of OIDs to parameter names in a shared static table.
 * TrapServer is both the session and its own client. Its constructor configures and opens a
 * background UDP listener, then loads the device parameter rows from the database into the
 * decoder, and the session later calls Callback for each incoming PDU. v1 traps take one decoding
 * path; v2 traps and informs take another that relies on TrapData.paramHash being built first.
 */
using System;
using System.Collections.Generic;
using adventnet.snmp.snmp2;
using System.Net;

using adventnet.snmp.mibs;
using System.Collections;
using quarania.solviza.trap;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.BaseLog;

namespace quarania.solviza.trap
{
    public class PlusOids
    {
        #region vari
        private string oaInputOpticalPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.2.7.1";
        private string oaOutputOpticalPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.4.8.1";

        private string oaPumpTemp1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.9.1";
        private string oaPumpBIAS1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.9.1";
        private string oaPumpTEC1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.9.1";

        private string oaPumpTemp2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.10.2";
        private string oaPumpBIAS2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.10.2";
        private string oaPumpTEC2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.10.2";

        private string oaPumpTemp3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.11.3";
        private string oaPumpBIAS3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.11.3";
        private string oaPumpTEC3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.11.3";


        private string p5V = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2.4.1";
        private string v5V = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2.5.2";

        /// <summary>
        /// The PlusOids constructor fills this static table with OID keys and name values.
        /// Hashtable.Add rejects repeated keys, so constructing PlusOids a second time in the same
        /// process throws ArgumentException.
        /// </summary>
        public static Hashtable trapParamOiDLib = new Hashtable();
        #endregion
        public PlusOids()
        {
            int t = 0;
            // The index into vari is reset to 2 before each pump group, so all three pumps map to
            // the same three names. For example, pump 2's OIDs become oaPumpTemp, oaPumpBIAS and
            // oaPumpTEC, just like pump 1's.
            string[] vari = { "oaInputOpticalPower", "oaOutputOpticalPower",
                               "oaPumpTemp","oaPumpBIAS","oaPumpTEC", "oaDCPowerVoltage"
                             };

            t = 0;
            trapParamOiDLib.Add(oaInputOpticalPower, vari[t++]);
            trapParamOiDLib.Add(oaOutputOpticalPower, vari[t++]);

            t = 2;
            trapParamOiDLib.Add(oaPumpTemp1, vari[t++]);
            trapParamOiDLib.Add(oaPumpBIAS1, vari[t++]);
            trapParamOiDLib.Add(oaPumpTEC1, vari[t++]);

            t = 2;
            trapParamOiDLib.Add(oaPumpTemp2, vari[t++]);
            trapParamOiDLib.Add(oaPumpBIAS2, vari[t++]);
            trapParamOiDLib.Add(oaPumpTEC2, vari[t++]);

            t = 2;
            trapParamOiDLib.Add(oaPumpTemp3, vari[t++]);
            trapParamOiDLib.Add(oaPumpBIAS3, vari[t++]);
            trapParamOiDLib.Add(oaPumpTEC3, vari[t++]);

            // After the third pump group, t has reached 5. Since t is not advanced again, both p5V
            // and v5V map to oaDCPowerVoltage.
            trapParamOiDLib.Add(p5V, vari[t]);

            trapParamOiDLib.Add(v5V, vari[t]);
        }
    }


    public class TrapServer : SnmpSession, SnmpClient
    {
        private int _AsyncClientID;
        public int AsyncClientID { get { return this._AsyncClientID; } }

        private TrapDecoder tpPrcss;

        public static bool isTransimit = false;

        /// <summary>
        /// initSnmpAPI opens the listener before the database rows are loaded. If either row list
        /// is null, the constructor throws a localized message after the port is already open.
        /// </summary>
        public TrapServer()
            : base(new SnmpAPI(false))
        {
            this.tpPrcss = new TrapDecoder();

            initSnmpAPI();

            CParamRows paramRows = new CParamRows();
            List<CDataBasePropery.ParmsBean> ParamTableRows;
            ParamTableRows = paramRows.ParmsTableAllRows;
            
            if (ParamTableRows != null)
            {
                foreach (CDataBasePropery.ParmsBean par in ParamTableRows)
                {
                    // Main parameter rows go through AddParamInfo and the second list through
                    // AddlytbParamInfo, so the decoder receives them separately.
                    this.tpPrcss.AddParamInfo(par);
                }
            }
            else
            {
                throw new Exception(ClsLanguageExmp.formGet("数据库中的设备参数表访问错误"));
            }

            List<CDataBasePropery.ParmsBean> zalraliaParamTableRows;
            zalraliaParamTableRows = paramRows.zalraliaParmsTableAllRows;
            
            if (zalraliaParamTableRows != null)
            {
                foreach (CDataBasePropery.ParmsBean par in zalraliaParamTableRows)
                {
                    this.tpPrcss.AddlytbParamInfo(par);
                }
            }
            else
            {
                throw new Exception(ClsLanguageExmp.formGet("数据库中的设备参数表访问错误"));
            }
        }


        private void initSnmpAPI()
        {
            UDPProtocolOptions tmp = new UDPProtocolOptions();
            // 162 is the standard SNMP trap port, where agents send traps and informs.
            tmp.LocalPort = 162;   // Tmp is the ProtocolOptions for the session. 

            this.ProtocolOptions = tmp;                 // Set the ProtocolOptions for the session. 
            this.IsBackground = true;               // Set the session to be a background Listener and starts 
            // Listeninging for the Incoming packets. 

            this.Callbackthread = true;
            this.PacketBufferSize = 262144;
            this.TimeToWait = 0;

            this.Timeout = 300;
            this.Retries = 2;
            this.Community = "public";
            this.WriteCommunity = "public";

            this.AutoInformResponse = true;

            this.BroadcastFeatureEnable = true;

            this.AddSnmpClient(this);            // Introduce this object as a SnmpClient. 
            this._AsyncClientID = this.AddSnmpClientWithID(this);        // Keep the returned Client ID 

            Console.Write("listening the trap..................");

            // Open comes last so that the port, buffer, timeout, community and client registration
            // are all in place before packets can reach Callback.
            this.Open();                        // Open the port for the Listening of the Incomming packets. 
        }

        public SnmpPDU SyncSendSnmpPdu(SnmpPDU outpdu)
        {
            SnmpPDU res = null;

            try
            {
                // The caller's PDU has its request id overwritten with 0, so this call changes the
                // passed object. Any exception becomes a null return after only ex.Source is
                // printed.
                outpdu.Reqid = 0;
                res = this.SyncSend(outpdu);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Source);
                return null;
            }

            return res;
        }

        //发送异步的pdu（INFORM请求）
        public bool AyncSendSnmpPdu(SnmpPDU outpdu)
        {
            try
            {
                // A true result only means Send did not throw; no reply is awaited here.
                this.Send(outpdu);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Source);
                return false;
            }

            return true;
        }

        public bool Authenticate(SnmpPDU pdu, string community)
        {
            // Every PDU is accepted, whatever community it carries.
            return true;
        }


        /// <summary>
        /// Called by the session for each received PDU. It returns true only for trap v1, inform
        /// and trap v2 PDUs, and false for a null PDU or any other command.
        /// </summary>
        public bool Callback(SnmpSession session, SnmpPDU pdu, int requestID)
        {
            if (pdu == null)
                return false;

            Console.WriteLine(" ");
            Console.WriteLine("catch a  new  pdu:");
            Console.WriteLine("pdu address is " + pdu.Address.ToString());

            if (SnmpAPI.TRP_REQ_MSG == pdu.Command ||
                      SnmpAPI.INFORM_REQ_MSG == pdu.Command ||
                                 SnmpAPI.TRP2_REQ_MSG == pdu.Command)
            {
                Console.WriteLine(" pdu type is " + pdu.Command.ToString());
                Console.WriteLine("pdu enterprise:" + pdu.Enterprise);
                foreach (SnmpVarBind varb in pdu.VariableBindings)
                {
                    Console.Write(varb.ObjectID.ToString() + ":   ");
                    Console.WriteLine(varb.Variable.ToString());
                }


                NlogType.dranorixTrapLogTableRow newTrap;
                // v1 traps are decoded with the request ID. Informs and v2 traps both go to
                // Processwos4kTrapV2 with paramHash and MibOperObj, never with acentParamHash or
                // the ascent tree.
                if (SnmpAPI.TRP_REQ_MSG == pdu.Command)//trapv1
                    newTrap = this.tpPrcss.ProcessTrapRequestPduHandler(pdu, requestID);
                else //trapv2
                    newTrap = this.tpPrcss.Processwos4kTrapV2(pdu, TrapData.paramHash, MibProcess.MibOperObj);


                // The decoded content is printed only when the row is marked valid; the method
                // returns true either way.
                if (newTrap.isValid)
                    Console.WriteLine(newTrap.content);

                return true;
            }

            
            return false;
        }

        #region transmit
        /// <summary>
        /// Redirects the PDU to a fixed destination on port 162 and appends two string bindings
        /// holding the decoded content and the original agent address. It then prints all bindings
        /// and sends synchronously, discarding the reply.
        /// </summary>
        private void transmit(SnmpPDU pdu, NlogType.dranorixTrapLogTableRow newTrap)
        {
            pdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse("192.168.1.141"), 162);

            SnmpOID tmpOid = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0.11.222");
            SnmpVarBind tmpVarB = new SnmpVarBind(tmpOid, new SnmpString(newTrap.content));
            pdu.AddVariableBinding(tmpVarB);

            tmpOid = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0.11.223");
            tmpVarB = new SnmpVarBind(tmpOid, new SnmpString(pdu.AgentAddress.ToString()));
            pdu.AddVariableBinding(tmpVarB);

            foreach (SnmpVarBind varb in pdu.VariableBindings)
            {
                Console.WriteLine(varb.ToString());
            }

            this.SyncSendSnmpPdu(pdu);

            return;
        }
        #endregion

        public void DebugPrint(string debugOutput)
        {

        }

        public SnmpTableInfo GetMibTableVariables(SnmpPDU outpdu)
        {
            // A new, empty SnmpTableInfo is returned; outpdu is not read.
            SnmpTableInfo snmpTableInfo = new SnmpTableInfo();

            return snmpTableInfo;
        }
    }

}
