/*
 * Queues alarm commands and delivers them as email through an SMTP server and as text messages
 * through a serial-port modem driven by AT commands. The constructor loads settings, opens the
 * serial port and starts one background thread that loops forever. Producers call EnqueueCmd or
 * EnqueueSMSCmd, which add only while the matching channel is enabled. The thread drains each
 * queue under its lock, sends the batch, and sleeps five seconds after each channel. Recipients
 * come from SMTPdestination, which updateUserHash replaces wholesale.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.IO.Ports;
using WiseviewDatabase;

namespace quarania.alarm.mmsg
{
    public class SmtpandSMSEngine
    {
        #region member

        /// <summary>
        /// Shared by every send call; host and credentials are reassigned on each send, so later
        /// edits to the public fields take effect on the next email.
        /// </summary>
        SmtpClient client;
        public SmtpandSMSEngine me;
        public bool isSMTPEnable;
        //发送消息线程线程
        Thread ptd;
        public string host = string.Empty;
        public string userName = string.Empty;
        public string password = string.Empty;
        public string sourceaddress = string.Empty;
        public List<string> SMTPdestination = new List<string>();
        public List<string> smsdestination = new List<string>();
        SerialPort serialPort1;
        public bool isSMSEnable;
        public int portNumber = 1;
        public int smsMsgDelayTime = 1;
        public Queue<WiseCommand> allSMTPMeeages;
        public Queue<WiseCommand> allSMSMeeages;

        /// <summary>
        /// Settings are read before connectDTU so the configured portNumber is used. The queues
        /// must exist before the thread starts because devCommandPrccss locks them immediately.
        /// </summary>
        public SmtpandSMSEngine()
        {
            #region 发送短信所需要的资源

            client = new SmtpClient();
            //发送端身份验证
            client.UseDefaultCredentials = true;
            //用SMTP服务器发邮件
            client.DeliveryMethod = SmtpDeliveryMethod.Network;

            //从配置中读取相应SMTP邮箱信息
            xmlConfigMsgTest();

            //初始化串口
            connectDTU(portNumber, false);
            me = this;
            allSMTPMeeages = new Queue<WiseCommand>();
            allSMSMeeages = new Queue<WiseCommand>();
            ptd = new Thread(devCommandPrccss);
            ptd.Start();
            #endregion
        }
        public void stopThread()
        {
            // Stops the worker with Thread.Abort; commands still queued are not sent.
            ptd.Abort();
        }

        /// <summary>
        /// Expects exactly eight entries in this order: host, user, password, source address, SMTP
        /// flag, SMS flag, COM port number and SMS delay. Any other count leaves every default in
        /// place. Only a missing file is caught, so a non-numeric flag makes Int32.Parse throw out
        /// of the constructor, after the earlier fields have already been assigned.
        /// </summary>
        private void xmlConfigMsgTest()
        {

            int i = 0;
            try
            {
                List<string> readStr = XmlTester.xmlSMTP();
                if (readStr.Count == 8)
                {
                    host = readStr[i++];
                    userName = readStr[i++];
                    password = readStr[i++];
                    sourceaddress = readStr[i++];
                    int eFlag = Int32.Parse(readStr[i++]);
                    // Only the value 1 enables a channel; 0, 2 or -1 all disable it.
                    if (eFlag == 1)
                    {
                        isSMTPEnable = true;
                    }
                    else
                    {
                        isSMTPEnable = false;
                    }

                    eFlag = Int32.Parse(readStr[i++]);
                    if (eFlag == 1)
                    {
                        isSMSEnable = true;
                    }
                    else
                    {
                        isSMSEnable = false;
                    }

                    int commNum = Int32.Parse(readStr[i++]);
                    portNumber = commNum;
                    smsMsgDelayTime = Int32.Parse(readStr[i++]);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }
        }
        /// <summary>
        /// Updates the in-memory SMTP settings and writes them into the first four child nodes of
        /// msgConectConfig, by position rather than by name. On any failure it shows an error box
        /// and returns false. The fields may already have changed even when saving fails.
        /// </summary>
        public bool setInfro(string host, string user, string pwd, string addr)
        {
            try
            {

                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(System.Windows.Forms.Application.StartupPath + "\\SMTPconfig.xml");
                System.Xml.XmlNodeList xmls = xml.SelectSingleNode("msgConectConfig").ChildNodes;
                this.host = host;
                userName = user;
                password = pwd;
                this.sourceaddress = addr;

                xmls[0].InnerText = this.host;
                xmls[1].InnerText = userName;
                xmls[2].InnerText = password;
                xmls[3].InnerText = this.sourceaddress;
                xml.Save(System.Windows.Forms.Application.StartupPath + "\\SMTPconfig.xml");
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Builds one high-priority HTML message per call. Every exception is swallowed, so a
        /// failed delivery leaves no trace for the caller.
        /// </summary>
        public void send(string content, string destination)
        {
            try
            {

                client.Host = host;
                //发送端身份验证
                client.UseDefaultCredentials = true;
                //用SMTP服务器发邮件
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                //发送端邮箱地址和密码
                client.Credentials = (ICredentialsByHost)new NetworkCredential(userName, password);

                MailMessage msg = new MailMessage();
                msg.From = new MailAddress(sourceaddress);
                msg.To.Add(destination);
                msg.Subject = "告警短信";
                // Each slash in the alarm text becomes an underscore, e.g. "A/B" is sent as "A_B".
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
        /// Closes any open port first, so calling this again reconnects. A negative number leaves
        /// the port closed and still returns true. Message boxes appear only for manual calls; the
        /// constructor passes false and stays silent.
        /// </summary>
        public bool connectDTU(int portNumber, bool isbyManul)
        {
            try
            {
                //如果串口连接则关闭
                if (serialPort1 != null)
                {
                    serialPort1.Close();
                }
                if (portNumber < 0)
                {
                    return true;
                }
                serialPort1 = new SerialPort();
                // A port number of 3 gives "COM3".
                serialPort1.PortName = "COM" + portNumber;
                serialPort1.BaudRate = 115200;
                serialPort1.DataBits = 8;
                serialPort1.Parity = Parity.None;
                // The 800 ms timeout is what ends the read-until-exception loops in sendSMSg.
                serialPort1.ReadTimeout = 800;
                serialPort1.StopBits = StopBits.One;
                serialPort1.Open();
                if (isbyManul)
                {
                    System.Windows.Forms.MessageBox.Show("打开" + serialPort1.PortName + "成功！", "DTU打开成功");
                }
                return true;
            }
            catch (Exception)
            {
                if (isbyManul)
                {
                    System.Windows.Forms.MessageBox.Show("打开" + serialPort1.PortName + "失败！", "DTU打开失败");
                }
                return false;
            }
        }



        //字符串转UCS2编码
        protected string GetUnicode(string text)
        {
            string sVal = "";
            for (int i = 0; i < text.Length; i++)
            {
                // Each character becomes four lowercase hex digits of its UTF-16 code, e.g. 'A'
                // (65) gives "0041", so the output is four times the input length.
                sVal = sVal + String.Format("{0:x4}", (int)text[i]);
            }
            return sVal;
        }


        //自己编写的用来发送短信息的函数

        public void sendSMSg(string content, string destination)
        {

            // Discards any lines the modem has already sent. The loop ends only when ReadLine
            // throws, normally after 800 ms with no line.
            string strResult = string.Empty;
            try
            {
                while (true)
                {
                    strResult = serialPort1.ReadLine();
                    Console.WriteLine(strResult);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Text longer than 150 characters is dropped without sending anything.
                if (content.Length > 150)
                {
                    return;
                }
                int i = 0; string str; string str2;
                // Splits the text into 55-character pieces, each sent as its own AT^SMS command.
                // For 120 characters, pieces start at 0 and 55, and the remaining 10 characters go
                // out on the next write.
                while (content.Length - i > 55)
                {
                    str2 = content.Substring(i, 55);
                    // Spaces become underscores before hex encoding, and each command ends with
                    // "0000" after the hex text.
                    str = GetUnicode(str2.Replace(" ", "_"));
                    this.serialPort1.WriteLine("AT^SMS=" + destination + " " + str + "0000");
                    i += 55;
                }
                str2 = content.Substring(i, content.Length - i);
                str = GetUnicode(str2.Replace(" ", "_"));
                this.serialPort1.WriteLine("AT^SMS=" + destination + " " + str + "0000");
                // Echoes modem replies to the console until a read times out.
                while (true)
                {
                    strResult = serialPort1.ReadLine();
                    Console.WriteLine(strResult);
                }
            }
            catch (Exception)
            {
                strResult.Contains("OK");
            }
        }
        /// <summary>
        /// The object must be a WiseCommand; any other type makes the cast throw to the caller.
        /// Nothing is queued while SMTP is disabled.
        /// </summary>
        public void EnqueueCmd(object ocmd)
        {
            //添加命令 相应队列
            if (isSMTPEnable)
            {
                
                WiseCommand command = (WiseCommand)ocmd;
                lock (allSMTPMeeages)
                {

                    allSMTPMeeages.Enqueue(command);
                }
            }
        }
        /// <summary>
        /// Same rule as EnqueueCmd, but gated by isSMSEnable.
        /// </summary>
        public void EnqueueSMSCmd(object ocmd)
        {
            //添加命令 相应队列
            if (isSMSEnable)
            {

                WiseCommand command = (WiseCommand)ocmd;
                lock (allSMSMeeages)
                {

                    allSMSMeeages.Enqueue(command);
                }
            }
        }
        public void devCommandPrccss()
        {
            // The queue is copied into this local buffer so the lock is released before any slow
            // network or serial sends.
            Queue<WiseCommand> cprocess = new Queue<WiseCommand>();
            bool isEven = false;
            while (true)
            {

                //发送消息 邮件
                cprocess.Clear();
                lock (allSMTPMeeages)
                {

                    while (allSMTPMeeages.Count > 0)
                    {
                        cprocess.Enqueue(allSMTPMeeages.Dequeue());
                    }
                }
                while (cprocess.Count > 0)
                {
                    WiseCommand c = cprocess.Dequeue();
                    try
                    {

                        // Property1 holds the alarm text and Property2 the title. A command whose
                        // properties are not strings is skipped by the catch.
                        string value = (string)c.Property1;
                        string title = (string)c.Property2;
                        // Emails go only to even positions of SMTPdestination: with five
                        // addresses, entries 0, 2 and 4 are used.
                        isEven = true;
                        foreach (string addr in SMTPdestination)
                        {
                            if (isEven)
                            {
                                send(title + " " + value, addr);
                            }
                            isEven = !isEven;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                Thread.Sleep(5000);

                cprocess.Clear();
                lock (allSMSMeeages)
                {

                    while (allSMSMeeages.Count > 0)
                    {
                        cprocess.Enqueue(allSMSMeeages.Dequeue());
                    }
                }
                // 消息滞留过多 上一次发送没有结束
                if (cprocess.Count > 10)
                {
                    cprocess.Clear();
                }
                while (cprocess.Count > 0)
                {
                    WiseCommand c = cprocess.Dequeue();
                    try
                    {

                        string value = (string)c.Property1;
                        string title = (string)c.Property2;
                        // SMS uses the odd positions of the same SMTPdestination list: with five
                        // entries, numbers 1 and 3 are used.
                        isEven = true;
                        foreach (string addr in SMTPdestination)
                        {
                            if (!isEven)
                            {
                                sendSMSg(title + " " + value, addr);
                            }
                            isEven = !isEven;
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
        /// Only the "smtpEngine" header is handled. The list reference is replaced rather than
        /// copied, so a loop already iterating the old list finishes with it.
        /// </summary>
        public void updateUserHash(string cmdHeader, object contentObj)
        {
            if (cmdHeader.Equals("smtpEngine"))
            {
                this.SMTPdestination = (List<string>)contentObj;
            }
        }
        #endregion
    }
}
