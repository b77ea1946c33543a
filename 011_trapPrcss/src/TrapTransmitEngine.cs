using System;
using System.Collections.Generic;
using System.Xml;

namespace trapPrcss
{
    using System.Threading;
    using quarania.solviza.common;
    using adventnet.snmp.snmp2;
    using quarania.solviza.BaseLog;
    using System.Net;
    using quarania.solviza.trap;

    /// <summary>
    /// Forwards SNMP traps to one configured receiver. Callers hand work in through EnqueueCmd, a
    /// background thread started by the constructor drains the queue, and each item is rebuilt as a
    /// v1 or v2 trap with a fixed set of bindings and passed to pdusvr for asynchronous sending.
    /// </summary>
    public class TrapTransmitEngine
    {
        /// <summary>
        /// Holds the most recently constructed instance, so a second construction replaces it while
        /// the first instance's thread keeps running.
        /// </summary>
        public static TrapTransmitEngine me = null;
        
        /// <summary>
        /// Path text placed in the ".4" binding of forwarded traps; it is read at send time, so a
        /// change affects the next trap built.
        /// </summary>
        public static string fullpath = string.Empty;
        /// <summary>
        /// Counterpart of fullpath, read only by bornAndSendOffflinePDU.
        /// </summary>
        public static string onlinefullpath = string.Empty;
        /// <summary>
        /// Used by transmitPDU to turn an incoming PDU into a log row whose content and TrapLogType
        /// fill the outgoing bindings.
        /// </summary>
        public TrapDecoder tpPrcss = null;
        public IPduCommunication pdusvr = null;
        public string company = "examplevendor";

        /// <summary>
        /// Destination address text, parsed with IPAddress.Parse on each send, so a malformed value
        /// makes that send throw and be dropped inside its catch.
        /// </summary>
        public string transmitIP = null;
        /// <summary>
        /// True selects the v2 trap format (TRP2_REQ_MSG with Version 1); false selects v1 with
        /// enterprise and specific type set.
        /// </summary>
        public bool isV2 = false;
        /// <summary>
        /// When false, EnqueueCmd discards every command, so nothing is forwarded although the
        /// worker thread still runs.
        /// </summary>
        public bool isEnable = false;


        /// <summary>
        /// Reads forwarding settings from hconfig.xml beside the executable, then creates the queue
        /// and starts the worker; the queue is assigned before the thread starts because
        /// devCommandPrccss locks it on its first pass.
        /// </summary>
        public TrapTransmitEngine(TrapDecoder ptpPrcss, IPduCommunication ppdusvr)
        {
            this.tpPrcss = ptpPrcss;
            this.pdusvr = ppdusvr;
            TrapTransmitEngine.me = this;

            try
            {
                string fpath = System.Windows.Forms.Application.StartupPath + "\\hconfig.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(fpath);

                // Settings are read by position among the children of the msgConectConfig root:
                // child 0 is the target IP, child 1 the version flag and child 3 the enable flag;
                // child 2 is not read here. A missing root or child makes the read throw and lands
                // in the catch defaults.
                XmlNodeList childNodes = doc.SelectSingleNode("msgConectConfig").ChildNodes;
                transmitIP = childNodes[0].InnerText;

                // A value of 1 means v2 format; any other number, such as 0 or 2, gives v1, and
                // non-numeric text makes int.Parse throw.
                int version = int.Parse(childNodes[1].InnerText);
                if (version == 1)
                {
                    this.isV2 = true;
                }
                else
                {
                    this.isV2 = false;
                }
                 // Only 1 turns forwarding on; 0, 2 or any other number leaves it off.
                 int isen = int.Parse(childNodes[3].InnerText);
                 if (isen == 1)
                {
                    this.isEnable = true;
                }
                else
                {
                    this.isEnable = false;
                }
               
            }
            catch (Exception e)
            {

                System.Windows.Forms.MessageBox.Show(e.Message, "new TrapTransmitEngine 读取转发配置失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.isV2 = false;
                this.isEnable = false;
                transmitIP = "0.0.0.0";
            }
            this.allMeeages = new Queue<WiseCommand>();
           this.ptd = new Thread(new ThreadStart(this.devCommandPrccss));
           this.ptd.Start();//启动消息处理线程
        }

        /// <summary>
        /// Worker thread running devCommandPrccss, kept so stopThread can abort it.
        /// </summary>
        Thread ptd = null;
        public void stopThread()
        {
             this.ptd.Abort();
        }

        /// <summary>
        /// Re-addresses a received trap to transmitIP by changing the incoming SnmpPDU object
        /// itself: its command, bindings and protocol options are overwritten, so the caller's PDU
        /// is altered after this call.
        /// </summary>
        public void transmitPDU(object  ppdu)
        {
            SnmpPDU pPdu = (SnmpPDU)ppdu;

            // ClsLanguageExmp.istrapEn is a shared static flag forced to true while the decoder
            // builds the log row, then set back to its earlier value at the end.
            bool oldistrapEn = ClsLanguageExmp.istrapEn;
            ClsLanguageExmp.istrapEn = true;

            NlogType.dranorixTrapLogTableRow pCurrentrow = this.tpPrcss.ProcessTrapRequestPduHandler(pPdu, 0);

            // Read before the PDU is rewritten so the ".2" binding carries the address the PDU
            // arrived with.
            string odevdomain = pPdu.Address.ToString();
           
             
            // Trap type 6 is the v1 enterprise-specific form, paired with specific type 101; in v2
            // mode only the command and version change and this value stays set.
            pPdu.TrapType = 6; //CORE_TRAP

           if (this.isV2  == false)
           {
                pPdu.Command = SnmpAPI.TRP_REQ_MSG;
                pPdu.SpecificType = 101;
                pPdu.Enterprise = new SnmpOID(".1.3.6.1.4.1.36186.1");

            }
           else
           {
               pPdu.Version = 1;//v2
               pPdu.Command = SnmpAPI.TRP2_REQ_MSG;
           }

           
            try
            {
                // Existing bindings are dropped so the outgoing trap carries only the six built
                // below: uptime, alert content, device type, path, source address and company.
                pPdu.VariableBindings.Clear();
                // Port 162 is the standard SNMP trap port.
                pPdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(transmitIP), 162);

                // Standard sysUpTime.0 binding, fed from the incoming PDU's UpTime.
                SnmpOID sysUpTime = new SnmpOID("1.3.6.1.2.1.1.3.0");
                SnmpVarBind timetick = new SnmpVarBind(sysUpTime, new SnmpTimeticks(pPdu.UpTime));
                pPdu.AddVariableBinding(timetick);

                //预警内容
                SnmpOID soTrapID =  new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0");
                // Carries the decoded alert content string from the log row.
                SnmpVarBind vbTrapID = new SnmpVarBind(soTrapID , new SnmpString(pCurrentrow.content));
                pPdu.AddVariableBinding(vbTrapID);

                
               


                //设备类型
                SnmpOID soVB8 = new SnmpOID(".1.3.6.1.4.1.36186.3"); //设备类型id
                SnmpVarBind vb8 = new SnmpVarBind(soVB8, new SnmpInt((int)pCurrentrow.TrapLogType));
                pPdu.AddVariableBinding(vb8);

              
                //设备域名路径
                SnmpOID soVB4 = new SnmpOID(".1.3.6.1.4.1.36186.4"); //设备的路径路径
                SnmpVarBind vb4 = new SnmpVarBind(soVB4, new SnmpString(fullpath));
                pPdu.AddVariableBinding(vb4);

                SnmpOID soVB5 = new SnmpOID(".1.3.6.1.4.1.36186.2"); //设备的域名
                SnmpVarBind vb5 = new SnmpVarBind(soVB5, new SnmpString(odevdomain));
                pPdu.AddVariableBinding(vb5);


                SnmpOID soVB6 = new SnmpOID(".1.3.6.1.4.1.36186.1"); //公司标识
                SnmpVarBind vb6 = new SnmpVarBind(soVB6, new SnmpString(this.company));
                pPdu.AddVariableBinding(vb6);

                // Any exception from building or handing off the PDU is swallowed, so a failed
                // forward leaves no trace here.
                pdusvr.AyncSendSnmpPdu(pPdu);
                
            }
            catch(Exception e){
            }

            ClsLanguageExmp.istrapEn = oldistrapEn;
           
 
        }
        /// <summary>
        /// Builds a fresh trap for an offline alert. The argument must be a dranorixTrapLogTableRow.
        /// </summary>
        public void bornAndSendOffflinePDU(object pCurrentrow)
        {
            NlogType.dranorixTrapLogTableRow currow = (NlogType.dranorixTrapLogTableRow)pCurrentrow;
            // Starts from an empty PDU because an offline alert has no received trap; the address
            // binding comes from the row's TrapDevAddress, the path from onlinefullpath, and the
            // path binding precedes the device type.
            SnmpPDU pPdu = new SnmpPDU();
            pPdu.TrapType = 6; //CORE_TRAP

            if(this.isV2  == false)
            {
                pPdu.Command = SnmpAPI.TRP_REQ_MSG;
                pPdu.SpecificType = 101;
                pPdu.Enterprise = new SnmpOID(".1.3.6.1.4.1.36186.1");
            }
            else
            {
                pPdu.Version = 1;//v2
                pPdu.Command = SnmpAPI.TRP2_REQ_MSG;
            }

              
            try
            {
                pPdu.VariableBindings.Clear();
                pPdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(transmitIP), 162);

                SnmpOID sysUpTime = new SnmpOID("1.3.6.1.2.1.1.3.0");
                // Uptime here is the current DateTime tick count in 100-nanosecond units.
                SnmpVarBind timetick = new SnmpVarBind(sysUpTime, new SnmpTimeticks(DateTime.Now.Ticks));
                pPdu.AddVariableBinding(timetick);

                //预警内容
                SnmpOID soTrapID = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0");
                SnmpVarBind vbTrapID = new SnmpVarBind(soTrapID, new SnmpString(currow.content));
                pPdu.AddVariableBinding(vbTrapID);

                
                //设备的路径路径
                SnmpOID soVB7 = new SnmpOID(".1.3.6.1.4.1.36186.4");
                SnmpVarBind vb7 = new SnmpVarBind(soVB7, new SnmpString(onlinefullpath));
                pPdu.AddVariableBinding(vb7);
              

                //设备类型
                SnmpOID soVB2 = new SnmpOID(".1.3.6.1.4.1.36186.3"); //设备类型id
                SnmpVarBind vb2 = new SnmpVarBind(soVB2, new SnmpInt((int)currow.TrapLogType ));
                pPdu.AddVariableBinding(vb2);

                SnmpOID soVB4 = new SnmpOID(".1.3.6.1.4.1.36186.2"); //设备的域名
                SnmpVarBind vb4 = new SnmpVarBind(soVB4, new SnmpString(currow.TrapDevAddress ));
                pPdu.AddVariableBinding(vb4);

                

                SnmpOID soVB5 = new SnmpOID(".1.3.6.1.4.1.36186.1"); //公司标识
                SnmpVarBind vb5 = new SnmpVarBind(soVB5, new SnmpString(this.company));
                pPdu.AddVariableBinding(vb5);

             
                pdusvr.AyncSendSnmpPdu(pPdu);
                
            }
            catch (Exception e)
            {
            }
         }
        /// <summary>
        /// Sends a fixed probe trap with content "test", device type 0 and address text "tessst" to
        /// transmitIP; it runs on the caller's thread and does not check isEnable.
        /// </summary>
        public void transmitTest()
        {  
             SnmpPDU pPdu = new SnmpPDU();
            
             pPdu.TrapType = 6; //CORE_TRAP

             if (this.isV2  == false)
             {
                 pPdu.SpecificType = 101;
                 pPdu.Enterprise = new SnmpOID(".1.3.6.1.4.1.36186.1");
                 // UpTime is set first so the sysUpTime binding below reads it back.
                 pPdu.UpTime = DateTime.Now.Ticks;
                 pPdu.Command = SnmpAPI.TRP_REQ_MSG;
             }
             else
             {
                 pPdu.Version = 1;
                 pPdu.UpTime = DateTime.Now.Ticks;
                 pPdu.Command = SnmpAPI.TRP2_REQ_MSG;
             }


             try
             {
                 pPdu.VariableBindings.Clear();
                 pPdu.ProtocolOptions = new UDPProtocolOptions(IPAddress.Parse(transmitIP), 162);

                 SnmpOID sysUpTime = new SnmpOID("1.3.6.1.2.1.1.3.0");
                 SnmpVarBind timetick = new SnmpVarBind(sysUpTime, new SnmpTimeticks(pPdu.UpTime));
                 pPdu.AddVariableBinding(timetick);

                 //预警内容
                 SnmpOID soTrapID = new SnmpOID(".1.3.6.1.6.3.1.1.4.1.0");
                 SnmpVarBind vbTrapID = new SnmpVarBind(soTrapID, new SnmpString("test"));
                 pPdu.AddVariableBinding(vbTrapID);
               
                 //设备类型
                 SnmpOID soVB8 = new SnmpOID(".1.3.6.1.4.1.36186.3"); //设备类型id
                 SnmpVarBind vb8 = new SnmpVarBind(soVB8, new SnmpInt(0));
                 pPdu.AddVariableBinding(vb8);

                 SnmpOID soVB9 = new SnmpOID(".1.3.6.1.4.1.36186.2"); //设备的域名
                 SnmpVarBind vb9 = new SnmpVarBind(soVB9, new SnmpString("tessst"));
                 pPdu.AddVariableBinding(vb9);

                 SnmpOID soVB10 = new SnmpOID(".1.3.6.1.4.1.36186.1"); //公司标识
                 SnmpVarBind vb10 = new SnmpVarBind(soVB10, new SnmpString(this.company));
                 pPdu.AddVariableBinding(vb10);

                 pdusvr.AyncSendSnmpPdu(pPdu);

             }
             catch (Exception e )
             {
             }
            
        }


        /// <summary>
        /// Shared between callers of EnqueueCmd and the worker thread; each access locks this queue
        /// object with Monitor.
        /// </summary>
        public Queue<WiseCommand> allMeeages = null;  //待转发的消息队列

        /// <summary>
        /// The cast runs before the lock, so a non-WiseCommand argument throws to the caller and
        /// nothing is queued.
        /// </summary>
        public void EnqueueCmd(Object ocmd)
        {
            if (this.isEnable == false)
            {
                return;
            }
            WiseCommand pCommand = (WiseCommand)ocmd;
            
            // Copied to a local so Enter and Exit act on the same object.
            Queue<WiseCommand> allMeeages = this.allMeeages;
            Monitor.Enter(allMeeages);
            try
            {
                this.allMeeages.Enqueue(pCommand);
            }
            finally
            {
                Monitor.Exit(allMeeages);
            }
           
        }
         

        /// <summary>
        /// Loops for the thread's life: moves all pending commands out under the lock, releases it,
        /// processes them, then sleeps. Sending outside the lock keeps EnqueueCmd from waiting on
        /// network work; e.g. three commands queued during a sleep are all sent in the next pass,
        /// in arrival order.
        /// </summary>
        public void devCommandPrccss()
        {

            // Reused across passes and cleared at the start of each.
            Queue<WiseCommand> tempallMeeages = new Queue<WiseCommand>();
            while (true)
            {
                tempallMeeages.Clear();
                Queue<WiseCommand> allMeeages = this.allMeeages;
                 Monitor.Enter(allMeeages);
                 try
                 {
                    while (this.allMeeages.Count > 0)
                       {
                           tempallMeeages.Enqueue(this.allMeeages.Dequeue());
                       }
                 }
                 finally
                 {
                     Monitor.Exit(allMeeages);
                 }

                while (tempallMeeages.Count > 0)
                {
                    WiseCommand pCommand = tempallMeeages.Dequeue();
                    try
                    {
                        // Property2 selects the message kind: "newtrap" carries an SnmpPDU in
                        // Property1, "newoffline" carries a dranorixTrapLogTableRow. Any other tag is
                        // dropped without effect.
                        string tag = (string)pCommand.Property2;
                        if (tag.Equals("newtrap"))
                        {
                            // A null Property2 or a Property1 of the wrong type throws, the catch
                            // swallows it, and the loop moves on to the next command.
                            SnmpPDU vb = (SnmpPDU)pCommand.Property1;
                            this.transmitPDU(vb );

                        }
                        else if (tag.Equals("newoffline"))
                        {
                            this.bornAndSendOffflinePDU(pCommand.Property1);
                        }
                       
                    }
                    catch (Exception e)
                    { }


                }
                // A command can wait about three seconds plus the current batch's processing time
                // before it is sent.
                Thread.Sleep(3000);
            }
        }
    }
}
