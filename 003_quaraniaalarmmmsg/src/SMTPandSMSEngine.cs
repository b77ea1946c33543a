/*
 * Sends alarm messages as SMTP mail and as SMS text through a serial-port DTU driven by AT
 * commands. Settings come from SMTPconfig.xml, and the constructor opens the serial port and
 * starts one background worker thread. Callers add WiseCommand items through EnqueueCmd and
 * EnqueueSMSCmd, and the worker drains both queues under their locks, first mail and then SMS,
 * with a five-second pause after each pass. Both passes take their recipients from SMTPDestUser,
 * which updateUserHash replaces. A static cache keyed by device name suppresses repeated texts for
 * the same device.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using quarania.solviza.common;
using System.Threading;
using System.Net;
using System.Net.Mail;
using System.IO.Ports;
using System.Runtime.InteropServices;   // 使用API函数必须引进该命名空间
using System.Xml;

namespace quarania.alarm.mmsg
{
    public class SMTPandSMSEngine
    {
        /// <summary>
        /// 短信动态缓存
        /// </summary>
        public static Hashtable SMSrepeatShieldCache = new Hashtable();

        /// <summary>
        /// Assigned as the last step of the constructor, after the worker thread has started.
        /// </summary>
        public static SMTPandSMSEngine me;
        Thread ptd;
        public String host = String.Empty;
        public String userName = String.Empty;
        public String password = String.Empty;
        public String sourceaddress = string.Empty;
        public List<String> SMTPDestUser = new List<string>();
        public List<String> SMSDestUser = new List<string>();
        public bool DTUConenectstatus { get; set; }
        public int portNumber  = 1;
        public int smsMsgDelayTime = 1;
        /// <summary>
        /// 短信发送间隔时间 单位分钟
        /// </summary>
        public int smsMsgIntervalTime;
        private SmtpClient client;
        /// <summary>
        /// 未处理的邮件友消息缓冲区
        /// </summary>
        public Queue<WiseCommand> allSMTPMeeages;

        /// <summary>
        /// 未处理的短信消息缓冲区
        /// </summary>
        public Queue<WiseCommand> allSMSMeeages;

        public bool isSMTPEnable ;
        public bool isSMSEnable ;

        private SerialPort sPort = null;

        /// <summary>
        /// The order of these steps matters. The configuration has to load before connectDTU so the
        /// configured COM port is used, and both queues must exist before the worker starts because
        /// it locks on them at once.
        /// </summary>
        public SMTPandSMSEngine()
        {
            client = new SmtpClient();

            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            xmlConfigMsgTest();
            connectDTU(portNumber,false);

            allSMTPMeeages = new Queue<WiseCommand>();
            allSMSMeeages = new Queue<WiseCommand>();
            ptd = new Thread(devCommandPrccss);
            ptd.Priority = ThreadPriority.AboveNormal;
            ptd.IsBackground = true;
            ptd.Start();
            me = this;
        }


        private void xmlConfigMsgTest()
        {
            int cnt = 0;
            try
            {
                List<string> xmlArr = XmlTester.xmlSMTP();
                // Exactly nine nodes are expected, in this order: host, user, password, sender
                // address, mail flag, SMS flag, COM port, smsMsgDelayTime and smsMsgIntervalTime.
                // With any other count every setting keeps its default, so portNumber stays 1 and
                // both channels stay disabled.
                if (xmlArr.Count == 9)
                {
                    host = xmlArr[cnt++];
                    userName = xmlArr[cnt++];
                    password = xmlArr[cnt++];
                    sourceaddress = xmlArr[cnt++];

                    // Only the value 1 enables a channel; 0, 2 or any other number disables it. A
                    // value that is not a number throws FormatException, which is not caught here,
                    // so it propagates out of the constructor with the earlier fields already set.
                    int msgEnable = int.Parse(xmlArr[cnt++]);

                    if (msgEnable == 1)
                    {
                        this.isSMTPEnable = true;
                    }
                    else
                    {
                        this.isSMTPEnable = false;
                    }

                    msgEnable = int.Parse(xmlArr[cnt++]);
                    if (msgEnable == 1)
                    {
                        this.isSMSEnable = true;
                    }
                    else
                    {
                        this.isSMSEnable = false;
                    }
                    int portNumber = int.Parse(xmlArr[cnt++]);
                    this.portNumber = portNumber;              
                     smsMsgDelayTime = int.Parse(xmlArr[cnt++]);
                     smsMsgIntervalTime=int.Parse(xmlArr[cnt++]);
           
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }

        }

        /// <summary>
        /// Only the first four child nodes of SMTPconfig.xml are rewritten, and the flags, port and
        /// timings are left as they are. The fields are updated before the nodes, so if the file
        /// has fewer than four nodes the fields change but nothing is saved, an error box appears
        /// and the method returns false.
        /// </summary>
        public bool setInfro(String host, String user, String pwd, String addr)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(System.Windows.Forms.Application.StartupPath + "\\SMTPconfig.xml");
                XmlNodeList nl = doc.SelectSingleNode("msgConectConfig").ChildNodes;

                this.host = host;
                this.userName = user;
                this.password = pwd;
                this.sourceaddress = addr;

                nl[0].InnerText = this.host;
                nl[1].InnerText = userName;
                nl[2].InnerText = password;
                nl[3].InnerText = sourceaddress;
                doc.Save(System.Windows.Forms.Application.StartupPath + "\\SMTPconfig.xml");
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// Host and credentials are applied on each call, so values changed by setInfro take effect
        /// on the next message. Every exception is swallowed, which means a failed delivery leaves
        /// no trace and the worker loop keeps running.
        /// </summary>
        public void send(String content, String destination)
        {
            try
            {

                client.Host = host;

                client.DeliveryMethod = SmtpDeliveryMethod.Network;

                client.Credentials = new NetworkCredential(userName, password);

                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();

                msg.From = new MailAddress(sourceaddress);

                msg.To.Add(destination);
                msg.Subject = "告警短信";
                // Slashes in the body are replaced with underscores, so "a/b" is sent as "a_b".
                msg.Body = content.Replace("/", "_");

                msg.SubjectEncoding = System.Text.Encoding.UTF8;
                msg.BodyEncoding = System.Text.Encoding.UTF8;

                msg.Priority = MailPriority.High;
                msg.IsBodyHtml = true;
                client.Send(msg);
                

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any previously opened port is closed first, and the status is reset before anything else
        /// is tried. A negative port number returns false without opening a port. The port is COMn
        /// at 115200 baud, 8N1, with an 800 ms read timeout; that timeout is what ends the
        /// read-until-exception loops in isDTU and sendSMSg. Message boxes appear only when
        /// isbyManul is true.
        /// </summary>
        public bool connectDTU(int portNumber,bool isbyManul)
        {
             try
            {
                if (sPort != null)
                {
                    sPort.Close();

                }
                DTUConenectstatus = false;
                if (portNumber < 0)
                {
                    return false;
                }
                this.sPort = new SerialPort();
                
                sPort.PortName = "COM" + portNumber;
               
                sPort.BaudRate = 115200;
                sPort.DataBits = 8;
                sPort.Parity = Parity.None;
                sPort.ReadTimeout = 800;
                sPort.StopBits = StopBits.One;
                sPort.Open();

                if (isDTU())
                {
                    DTUConenectstatus = true;

                    if (isbyManul)
                    {
                        System.Windows.Forms.MessageBox.Show("端口" + sPort.PortName + "DTU初始化连接成功", "操作成功");
                    }
                }
                else
                {
                    DTUConenectstatus = false;
                    if (isbyManul)
                    {
                        System.Windows.Forms.MessageBox.Show("串口" + sPort.PortName + "请连接网管所支持的短信DTU！", "操作失败");
                    }

                }
            }
            catch (Exception)
            {
                DTUConenectstatus = false;
                if (isbyManul)
                {
                    System.Windows.Forms.MessageBox.Show("打开串口" + sPort.PortName + "失败！","操作失败");
                }

            }
             return DTUConenectstatus;
        }

        /// <summary> 
        /// 获取汉字Unicode码 
        /// </summary> 
        protected string GetUnicode(string text)
        {
            string str = "";
            for (int i = 0; i < text.Length; i++)
            {
                str += string.Format("{0:x4}", (int)text[i]);
            }
            return str;
        }
        /// <returns>大于0发送成功，小于0发送失败</returns>
        public int sendSMSg(string content, string destination)
        {
         
            string cmdRspt = string.Empty;
            if (!DTUConenectstatus)
            {
                return -1;
            }
            try
            {//过滤多余字节防止2字符溢出
                // Reads lines until ReadLine throws, normally on the 800 ms timeout, so stale
                // responses are cleared before a new command is sent.
                while (true)
                {
                    cmdRspt = sPort.ReadLine();
                    Console.WriteLine(cmdRspt);
                }
            }
            catch (Exception)
            {
            }


           
            string ContactNO;
            string content12;
            try
            {
                
                    if (content.Length > 150)
                    {
                        return -1;
                    }
                    int i = 0;
                    // Text is sent in 55-character chunks with spaces turned into underscores. For
                    // 120 characters the chunks are 0–54 and 55–109 here, and the final 10
                    // characters are sent below. Exactly 55 characters goes out as a single final
                    // chunk.
                    while (content.Length - i > 55)
                    {

                        content12 = content.Substring(i, 55);
                        ContactNO = GetUnicode(content12.Replace(" ", "_"));

                        sPort.WriteLine("AT^SMS=" + destination + " " + ContactNO + "0000");
                      
                        i += 55;
                    
                        // Waits two seconds for the DTU to answer. The read loop then keeps only
                        // the last line received before the timeout, and that line must contain
                        // "OK".
                        Thread.Sleep(2000);
                    try
                    {
                        while (true)
                        {
                            cmdRspt = sPort.ReadLine();
                            Console.WriteLine("DTU send response  " + cmdRspt);
                        }
                    }
                    catch (Exception)
                    {
                        if (!cmdRspt.Contains("OK"))
                        {
                            return -2;
                        }
                    }
                }

                    content12 = content.Substring(i, content.Length - i);
                    ContactNO = GetUnicode(content12.Replace(" ", "_"));

                    sPort.WriteLine("AT^SMS=" + destination + " " + ContactNO + "0000");
                    
                    Thread.Sleep(2000);
                    try
                    {
                        while (true)
                        {
                            cmdRspt = sPort.ReadLine();
                            Console.WriteLine("DTU send response  " + cmdRspt);
                        }
                    }
                    catch (Exception)
                    {
                        if (!cmdRspt.Contains("OK"))
                        {
                            return -2;
                        }
                    }
             
            }
             catch (Exception)
             {
                return -2;
             }
            return 1;
        }


        /// <summary>
        /// Clears pending input, sends the baud command and reads until the timeout. The port
        /// counts as a DTU only if the last line read contains "OK"; no reply at all returns false.
        /// </summary>
        public bool isDTU()
        {

            string cmdRspt = string.Empty;
            try
            {//过滤多余字节防止2字符溢出
                while (true)
                {
                    cmdRspt = sPort.ReadLine();
                    Console.WriteLine(cmdRspt);
                }
            }
            catch (Exception)
            {
            }


            try
            {
                sPort.WriteLine("AT^BAUD=115200");
                while (true)
                {
                    cmdRspt = sPort.ReadLine();
                    Console.WriteLine(cmdRspt);
                }

            }
            catch (Exception)
            {
                if (cmdRspt.Contains("OK"))
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Ignored while mail is disabled. Passing anything other than a WiseCommand throws
        /// InvalidCastException back to the caller. The lock is the same one the worker takes when
        /// it drains the queue.
        /// </summary>
        public void EnqueueCmd(object ocmd)
        {
            if (!isSMTPEnable)
                return;


            WiseCommand cmd = (WiseCommand)ocmd;
            lock (allSMTPMeeages)
            {
                allSMTPMeeages.Enqueue(cmd);
            }
        }

        /// <summary>
        /// Ignored while SMS is disabled; otherwise it queues the command under the lock that the
        /// worker's SMS pass uses.
        /// </summary>
        public void EnqueueSMSCmd(object ocmd)
        {
            if (!isSMSEnable)
            {
                return;
            }
            WiseCommand cmd = (WiseCommand)ocmd;
            lock (allSMSMeeages)
            {
                allSMSMeeages.Enqueue(cmd);
            }
        }

        /// <summary>
        /// 并发消息发送处理机制
        /// </summary>
        public void devCommandPrccss()
        {
            // This local queue holds one snapshot of pending commands, so each shared queue stays
            // locked only while it is copied and never while messages are sent. Each cycle also
            // sleeps five seconds twice, so a full loop takes at least ten seconds.
            Queue<WiseCommand> ocmd = new Queue<WiseCommand>();
            bool foundDestinationFlag = false;

            while (true)
            {
                ocmd.Clear();

                lock (allSMTPMeeages)
                {
                    while (allSMTPMeeages.Count > 0)
                    {
                        ocmd.Enqueue(allSMTPMeeages.Dequeue());
                    }
                }

                WiseCommand cmd;
                while (ocmd.Count>0)
                {
                    cmd =ocmd.Dequeue();             
                    try
                    {
                        string msgText;
                        string devName;
                        // Property1 holds the message text and Property2 the device name, and both
                        // are prefixed onto the mail body. A cast failure skips only that command.
                        msgText = (string)cmd.Property1;
                        devName = (string)cmd.Property2;
                        
                        //##首次发送代表手机短信；第二次发送邮件
                        foundDestinationFlag = false;
                        // SMTPDestUser alternates phone and mail entries: even indexes are phones,
                        // odd indexes mail addresses. Mail goes only to the odd indexes here.
                        foreach (String dest in SMTPDestUser)
                        {
                            if (foundDestinationFlag)
                            {
                                send(devName +" " +msgText, dest);
                            }
                            foundDestinationFlag = !foundDestinationFlag;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                Thread.Sleep(5000);


                //短信类型信息收发管理

    

                ocmd.Clear();

                // SMS commands that arrive during the mail pass and its sleep are picked up here
                // in the same cycle.
                lock (allSMSMeeages)
                {
                    while (allSMSMeeages.Count > 0)
                    {
                        ocmd.Enqueue(allSMSMeeages.Dequeue());
                    }
                }

               
                // When more than ten texts are pending, this batch is dropped and the loop goes on.
                if(ocmd.Count>10)
                    continue;

                //##对待发送短信取队列数据
                while (ocmd.Count > 0)
                {
                    cmd = ocmd.Dequeue();
                    try
                    {
                        string msgText;
                        string devName;
                        // A null device name throws on Equals below, and the catch skips that
                        // command.
                        msgText = (string)cmd.Property1;
                        devName = (string)cmd.Property2;

                        //##首次发送代表手机短信；第二次发送邮件
                        foundDestinationFlag = false;
                        // The SMS pass reads the same SMTPDestUser list and sends only to the even
                        // indexes.
                        foreach (String dest in SMTPDestUser)
                        {


                            if (!foundDestinationFlag)
                            {
                                //!!只有设备名不为空的情况才进入真正的发送逻辑，为空仅依靠枚举每个发送对象
                                if ( !devName.Equals(String.Empty))
                                {
                                    //##动态短信缓存
                                    lock (SMSrepeatShieldCache)
                                    {
                                        // A device already in the cache is skipped for every
                                        // recipient; it is added once all of them have had the text.
                                        if (!SMSrepeatShieldCache.ContainsKey(devName))
                                        {
                                            System.Console.WriteLine(" SMTPandSMSEngine.sendSMSg->-> " + msgText);
                                            // The cache lock is held while sendSMSg runs, and that
                                            // can take two seconds or more per chunk for each
                                            // recipient. The return code is ignored, so a failed
                                            // text still leads to the device being cached below.
                                            sendSMSg(msgText, dest);
                                        }
                                    }
                                }
                            }
                            foundDestinationFlag = !foundDestinationFlag;
                        }
                        lock (SMSrepeatShieldCache)
                        {
                            if (!devName.Equals(String.Empty) && !SMSrepeatShieldCache.ContainsKey(devName))
                                SMSrepeatShieldCache.Add(devName, new SMSrepeatShieldEelement(smsMsgIntervalTime));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                Thread.Sleep(5000);
            }
        }



        /// <summary>
        /// 支持设备类型的更新
        /// </summary>
        public void updateUserHash(string cmdHeader, object contentObj)
        {
            if (cmdHeader.Equals("smtpEngine"))
            {
                SMTPDestUser =(List<string>)contentObj;
            }
            
        }
    }
}
