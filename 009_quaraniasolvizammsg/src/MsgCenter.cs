/*
 * Sends alarm messages two ways: as e-mail over SMTP, and as text messages through a DTU on a
 * serial port. Producers call EnqueueCmd or EnqueueSMSCmd, which add a WiseCommand to a locked
 * queue only while that channel is enabled. One background thread started by the constructor runs
 * loop, which drains both queues in turn and hands each entry to send or sendSMSg for matching
 * entries of targets. Settings come from SMTPconfig.xml at construction, targets is set later
 * through updateUserHash, and SMS alarms are throttled by a static table keyed on each command's
 * mark.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Collections;
using System.Net.Mail;
using System.Xml;
using quarania.solviza.common;
using quarania.alarm.mmsg;
using System.Windows.Forms;
namespace quarania.solviza.mmsg
{
    /// <summary>
    /// 本类负责告警邮件与DTU短信的发送
    /// </summary>
    public class MsgCenter
    {

        /// <summary>
        /// Set to the newest instance at the end of the constructor, after that instance's worker
        /// thread has already started.
        /// </summary>
        public static MsgCenter me;

        private Thread thread;
        /// <summary>
        /// Static and shared by all instances; it maps an SMS mark to the MsgFilter created when
        /// that mark was sent, and a mark found here blocks another SMS with it. Every access shown
        /// here locks on the table itself.
        /// </summary>
        public static Hashtable myHashtable = new Hashtable();

        /// <summary>
        /// Filled by EnqueueCmd and emptied by loop, both under a lock on the queue object itself.
        /// </summary>
        public Queue<WiseCommand> allSMTPMsgs;
        public Queue<WiseCommand> allSMSMsgs;

        /// <summary>
        /// Both flags come from SMTPconfig.xml and are checked only when a command is enqueued;
        /// while a flag is false, commands for that channel are dropped.
        /// </summary>
        public Boolean isSMSEnable;
        public Boolean isSMTPEnable;

        private SmtpClient client;

        /// <summary>
        /// Replaced as a whole by updateUserHash; loop picks entries by position, so with an odd
        /// count the last entry gets an SMS but has no mail partner.
        /// </summary>
        public List<String> targets = new List<string>();

        public String host = string.Empty;
        public String userName = string.Empty;
        public String password = string.Empty;
        public String sourceaddress = string.Empty;
        /// <summary>
        /// Serial port number used to build the name COM&lt;n&gt;; it stays 1 unless the config
        /// supplies a value, and a negative value makes connectDTU leave the port closed.
        /// </summary>
        public int portNumber =1 ;

        private SerialPort sPort;
        /// <summary>
        /// Passed to each MsgFilter made after an SMS round for a new mark.
        /// </summary>
        public int smsMsgInterval = 0;
        public int smsMsgDelay = 1;
        /// <summary>
        /// True only after the port opened and isDTU saw an OK; sendSMSg refuses to send while it
        /// is false.
        /// </summary>
        public Boolean DTUConenectstatus = false;

        /// <summary>
        /// Order matters: loadXMLConfig must run first so connectDTU uses the configured port, and
        /// both queues must exist before the thread starts because loop locks them on its first
        /// pass. An exception other than a missing file in loadXMLConfig escapes the constructor
        /// before any thread is started.
        /// </summary>
        public MsgCenter()
        {
            client = new SmtpClient();
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            loadXMLConfig();
            connectDTU(portNumber, false);

            allSMTPMsgs = new Queue<WiseCommand>();
            allSMSMsgs = new Queue<WiseCommand>();

            // A background thread, so it ends with the process.
            thread = new Thread(new ThreadStart(this.loop));
            thread.Priority = ThreadPriority.Normal;
            thread.IsBackground = true;
            thread.Start();

            me = this;
        }

        /// <summary>
        /// 从SMTPconfig.xml中加载邮件与短信配置参数
        /// </summary>
        private void loadXMLConfig()
        {
            int i = 0;
            try
            {
                List<string> thList = XmlTester.xmlSMTP();

                // Values are taken by position only when exactly nine elements exist: host, user
                // name, password, sender address, mail flag, SMS flag, COM port number, delay and
                // interval. Any other count leaves every default in place.
                if (thList.Count == 9)
                {
                    host = thList[i++];
                    userName = thList[i++];
                    password = thList[i++];
                    sourceaddress = thList[i++];
                    // Only the value 1 turns a channel on and any other number turns it off. Text
                    // that is not a number throws FormatException, which is not caught here, and
                    // the fields already read stay changed.
                    int tmpEnable = int.Parse(thList[i++]);
                    if (tmpEnable == 1)
                    {
                        isSMTPEnable = true;
                    }
                    else
                    {
                        isSMTPEnable = false;
                    }
                    tmpEnable = int.Parse(thList[i++]);
                    if (tmpEnable == 1)
                    {
                        isSMSEnable = true;

                    }
                    else
                    {
                        isSMSEnable = false;
                    }

                    int tmpPort = int.Parse(thList[i++]);
                    portNumber = tmpPort;

                    //DTU短信延时
                    smsMsgDelay = int.Parse(thList[i++]);

                    //短信发送间隔
                    smsMsgInterval = int.Parse(thList[i++]);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Overwrites the first four child elements of msgConectConfig, the positions loadXMLConfig
        /// reads for host, user, password and sender, then saves the file. The in-memory fields
        /// change before the save, so if saving fails they keep the new values while the method
        /// shows the error and returns false.
        /// </summary>
        public bool setSMTPConfig(String host, String user, String pwd, String addr)
        {

            try
            {
                XmlDocument myxml = new XmlDocument();
                myxml.XmlResolver = null;
                myxml.Load(Application.StartupPath + "\\SMTPconfig.xml");
                XmlNodeList MyNodeList = myxml.SelectSingleNode("msgConectConfig").ChildNodes;
                this.host = host;
                this.userName = user;
                this.password = pwd;
                this.sourceaddress = addr;

                // The file needs at least four child elements; a missing index returns null from
                // the node list, and the resulting exception ends in the error box.
                MyNodeList[0].InnerText = (this.host);
                MyNodeList[1].InnerText = (this.userName);
                MyNodeList[2].InnerText = (this.password);
                MyNodeList[3].InnerText = (this.sourceaddress);

                myxml.Save(Application.StartupPath + "\\SMTPconfig.xml");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sends one HTML mail with a fixed subject to a single address. Host and credentials are
        /// reapplied to the shared client on each call, so values set by setSMTPConfig take effect
        /// on the next message. Every exception is swallowed, so loop goes on to the next address
        /// after a failed send.
        /// </summary>
        public void send(String content, String destination)
        {
            try
            {
                client.Host = host;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;

                client.Credentials = new System.Net.NetworkCredential(this.userName, this.password);

                MailMessage msg = new MailMessage();

                msg.From = new MailAddress(this.sourceaddress);

                msg.To.Add(destination);
                msg.Subject = "告警短信";
                // Every slash in the body becomes an underscore, e.g. 2/3 is sent as 2_3.
                msg.Body = content.Replace("/", "_");

                msg.SubjectEncoding = Encoding.UTF8;
                msg.BodyEncoding = Encoding.UTF8;

                msg.Priority = MailPriority.High;

                msg.IsBodyHtml = true;
                client.Send(msg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes any open port first and clears the status, so a failed reconnect leaves the DTU
        /// marked disconnected. The port runs at 115200 baud, 8N1, with a one-second read timeout;
        /// the ReadLine drain loops in isDTU and sendSMSg depend on that timeout to end. Message
        /// boxes appear only when isbyManul is true, and the constructor passes false.
        /// </summary>
        public Boolean connectDTU(int portNumber, Boolean isbyManul)
        {
            try
            {
                if (sPort != null)
                {
                    sPort.Close();
                }
                DTUConenectstatus = false;
                // A negative number means no DTU: the method returns false without opening a port.
                if (portNumber < 0)
                {
                    return DTUConenectstatus;
                }
                sPort = new SerialPort();
                sPort.PortName = "COM" + portNumber.ToString();
                sPort.BaudRate = 115200;
                sPort.DataBits = 8;
                sPort.Parity = Parity.None;
                sPort.ReadTimeout = 1000;
                sPort.WriteTimeout = 3000;
                sPort.StopBits = StopBits.One; 

                sPort.Open();

                if (isDTU())
                {
                    DTUConenectstatus = true;
                    if (isbyManul)
                    {
                        MessageBox.Show("端口" + sPort.PortName + "DTU初始化连接成功", "操作成功");
                    }

                }
                else
                {
                    DTUConenectstatus = false;
                    if (isbyManul)
                    {
                        MessageBox.Show("串口" + sPort.PortName + "请确保网管所支持的短信DTU！", "操作失败");
                    }

                }
            }
            catch (Exception)
            {
                DTUConenectstatus = false;
                if (isbyManul)
                {
                    MessageBox.Show("打开串口" + sPort.PortName + "失败！", "操作失败");
                }
            }
            return DTUConenectstatus;
        }

        /// <summary>
        /// Writes each UTF-16 code unit as four lowercase hex digits, so "A1" becomes "00410031",
        /// and a character outside the Basic Multilingual Plane yields two groups from its
        /// surrogate pair.
        /// </summary>
        protected string GetUnicode(string text)
        {
            string Unicode = "";
            for (int i = 0; i < text.Length; i++)
            {
                Unicode += string.Format("{0:x4}", (int)text[i]);

            }
            return Unicode;
        }

        /// <summary>
        /// Longest content sendSMSg accepts; longer text is refused with -1 before anything is
        /// written.
        /// </summary>
        const int SMSlenth = 150;
        //SMSUnit的长度不能超过48，超过则拆分发送。
        const int SMSUintLength = 48;
        /// <summary>
        /// 拆分短信，每次发送48个字符的短信内容，剩余部分最后一次发送。
        /// </summary>
        /// <param name="content"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public int sendSMSg(String content, String destination)
        {
            // Returns -1 when the DTU is not connected or the text is longer than SMSlenth. It
            // returns -2 when a chunk's reply lacks OK or any exception occurs, and 1 when every
            // chunk was accepted. A reply is judged by the last line read before the read timeout
            // ends the drain loop.
            String response = String.Empty;
            if (!DTUConenectstatus)
            {
                Console.WriteLine("DTU is unconnected ,send stop");
                return -1;
            }
            //for serial port has some bufffer in,so it's need to be clean before send sms
            try
            {
                // ReadLine leaves this loop only by throwing, normally with the TimeoutException
                // after one second without data, so stale lines are gone before writing.
                while (true)
                {
                    response = sPort.ReadLine();
                    Console.WriteLine(response);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                string unicodestr = String.Empty;;
                string subString =String.Empty;
                Console.WriteLine("msg length is" + content.Length);
                //短信内容超过SMSlenth，短信不发送。
                if (content.Length > SMSlenth)
                {
                    Console.WriteLine("msg length is to long,return");
                    return -1;
                }
                else
                {
                    int startLength = 0;
                    // The test is strictly greater, so a remainder of exactly 48 goes to the final
                    // write: 100 characters go out as 48, 48 and 4, and 96 as 48 and 48.
                    while (content.Length - startLength > SMSUintLength)
                    {
                        subString = content.Substring(startLength, SMSUintLength);
                        // Spaces become underscores before encoding, and the hex text is followed
                        // by a literal 0000 in the command line.
                        unicodestr = GetUnicode(subString.Replace(" ", "_"));
                        sPort.WriteLine("AT^SMS=" + destination + " " + unicodestr + "0000");
                        startLength = startLength + SMSUintLength;
                        // Gives the DTU time to answer before its replies are read.
                        Thread.Sleep(1500);
                        try
                        {
                            while (true)
                            {
                                response = sPort.ReadLine();
                                Console.WriteLine("DTUsend response  " + response);
                            }
                        }
                        catch (Exception)
                        {
                            // Stops at the first rejected chunk, so chunks already written stay
                            // sent and later ones are never written.
                            if (!response.Contains("OK"))
                            {
                                return -2;
                            }
                        }
                    }
                    // Sends whatever the loop left, from 1 to 48 characters; empty content still
                    // produces one write with no hex digits before the 0000.
                    subString = content.Substring(startLength, content.Length - startLength);
                    unicodestr = GetUnicode(subString.Replace(" ", "_"));
                    sPort.WriteLine("AT^SMS=" + destination + " " + unicodestr + "0000");
                    Thread.Sleep(1500);
                    try
                    {
                        while (true)
                        {
                            response = sPort.ReadLine();
                            Console.WriteLine("DTUsend response  " + response);
                        }
                    }
                    catch (Exception)
                    {
                        if (!response.Contains("OK"))
                        {
                            return -2;
                        }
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
        /// Identifies the device by its reply: after draining stale lines it writes the baud
        /// command and reads until the read timeout, and the port counts as a DTU only if the last
        /// line read contains OK. If the write itself throws, the check runs on the last line from
        /// the drain.
        /// </summary>
        public bool isDTU()
        {
            String response = string.Empty;
            //serial port has some bufffer in,so it's need to be clean
            try
            {
                while (true)
                {
                    response = sPort.ReadLine();
                    Console.WriteLine(response);
                }
            }
            catch (Exception)
            {
            }
            //end clean
            try
            {
                //set bandrate
                sPort.WriteLine("AT^BAUD=115200");
                //just to get the Exception
                while (true)
                {
                    response = sPort.ReadLine();
                    Console.WriteLine(response);
                }

            }
            catch (Exception)
            {
                if (response.Contains("OK"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Casts the argument to WiseCommand, so any other type throws InvalidCastException to the
        /// caller; the cast and enqueue happen only while isSMTPEnable is true.
        /// </summary>
        public void EnqueueCmd(object ocmd)
        {
            if (isSMTPEnable)
            {
                WiseCommand cmd = (WiseCommand)ocmd;
                lock (allSMTPMsgs)
                {
                    allSMTPMsgs.Enqueue(cmd);
                }
            }
        }

        /// <summary>
        /// Same pattern as EnqueueCmd for SMS, gated by isSMSEnable.
        /// </summary>
        public void EnqueueSMSCmd(object ocmd)
        {
            if (isSMSEnable)
            {
                WiseCommand cmd = (WiseCommand)ocmd;
                lock (allSMSMsgs)
                {
                    allSMSMsgs.Enqueue(cmd);
                }
            }
        }

        /// <summary>
        /// Runs for the life of the process. Each cycle moves all pending mail commands out under
        /// the lock and sends them, sleeps four seconds, does the same for SMS, then sleeps five
        /// seconds. Copying into the local queues keeps the locks short, so producers are not
        /// blocked while mail and serial sends run.
        /// </summary>
        public void loop()
        {
            Queue<WiseCommand> smtpQue = new Queue<WiseCommand>();
            Queue<WiseCommand> smsQue = new Queue<WiseCommand>();
            Boolean isPair = false;
            while (true)
            {
                smtpQue.Clear();
                lock (allSMTPMsgs)
                {
                    while (allSMTPMsgs.Count > 0)
                    {
                        smtpQue.Enqueue(allSMTPMsgs.Dequeue());
                    }
                }

                while (smtpQue.Count > 0)
                {
                    WiseCommand currMsg = smtpQue.Dequeue();

                    // A failed cast or a null property drops only that command; the remaining
                    // commands are still sent.
                    try
                    {
                        String title = (String)currMsg.Property1;
                        String content = (String)currMsg.Property2;
                        isPair = false;
                        // isPair alternates per entry, so mail goes only to the 2nd, 4th, 6th ...
                        // entries of targets (phone and mail entries alternate, phone first).
                        foreach (String destination in targets)
                        {
                            if (isPair)
                            {
                                // Body is content then title, e.g. Property2 "disk full" and
                                // Property1 "host3" give "disk full host3".
                                send(content + " " + title, destination);
                            }
                            isPair = !isPair;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                Thread.Sleep(4000);
                //得到smsQueue
                smsQue.Clear();
                lock (allSMSMsgs)
                {
                    while (allSMSMsgs.Count > 0)
                    {
                        smsQue.Enqueue(allSMSMsgs.Dequeue());
                    }
                }
                // More than ten pending SMS alarms are dropped, and the loop goes on.
                if (smsQue.Count > 10)
                {
                    // This continue also skips the five-second sleep, so the next cycle starts
                    // after only the four-second pause.
                    continue;
                }

                while (smsQue.Count > 0)
                {
                    WiseCommand currMsg = smsQue.Dequeue();
                    try
                    {
                        String title = (String)currMsg.Property1;//for sms is content
                        String content = (String)currMsg.Property2;//for sms is mark
                        isPair = false;
                        // A command with an empty mark is never sent by SMS, and a null mark
                        // throws and is dropped by the catch below.
                        if (!content.Equals(string.Empty))
                        {
                            // The lock is held across every serial send in the round, so any other
                            // code locking myHashtable waits until all texts for this mark are
                            // written.
                            lock (myHashtable)
                            {
                                if (!myHashtable.ContainsKey(content))
                                {
                                    // Starts with isPair false and sends only when it is false, so
                                    // SMS goes to the 1st, 3rd, ... entries of targets, the
                                    // complement of the mail recipients.
                                    foreach (String destination in targets)
                                    {
                                        if (!isPair)
                                        {
                                            Console.WriteLine(" SMTPandSMSEngine sendSMSg->-> "
                                                     + title + " to " + destination);
                                            sendSMSg(title, destination);
                                        }
                                        isPair = !isPair;
                                    }
                                    // Recorded even if every send failed; the MsgFilter takes the
                                    // entry out again after smsMsgInterval minutes.
                                    myHashtable.Add(content, new MsgFilter(smsMsgInterval));
                                }
                            }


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
        /// 更新用户信息
        /// </summary>
        /// <param name="cmdHeader"></param>
    /// <param name="contentObj"></param>
        public void updateUserHash(String cmdHeader, object contentObj)
        {
            // Any other header is ignored. The list is stored by reference, so later changes the
            // caller makes to it are seen by loop, and a non-list object throws
            // InvalidCastException.
            if (cmdHeader.Equals("smtpEngine"))
            {
                targets = (List<String>)contentObj;
            }
        }
    }
}
