/*
 * Keeps one TCP connection to a service and sends and receives objects over its stream through
 * NetworkUtil. connectService must succeed before any other call, because the send and receive
 * methods lock on networkStream, which is unset until then. Each exchange holds that lock, so
 * aNetChat's write and its matching read cannot be interleaved with another thread's traffic on
 * the same instance. The constructor stores each new instance in the static me.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;

using WiseviewDatabase;


namespace wNetU
{
    public class NetClientManager
    {
        public static NetClientManager me { get; set; }
        private string svIP { get; set; }
        private int svPT { get; set; }
        private TcpClient tcpClt { get; set; }
        private NetworkStream networkStream { get; set; }


        public NetClientManager()
        {
            me = this;
        }
        /// <summary>
        /// The address is parsed with IPAddress.Parse, which throws on invalid text. The connection
        /// is made synchronously, and the timeouts are read from the static fields at this point.
        /// The endpoint is saved only after the connection succeeds, so the parameterless overload
        /// reconnects to the last endpoint that worked.
        /// </summary>
        public void connectService(string svIP, int svPT) 
        {
            this.tcpClt = new TcpClient();
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(svIP), svPT);
            this.tcpClt.Connect(endPoint);
            this.networkStream = tcpClt.GetStream();
            this.networkStream.ReadTimeout = NetworkStreamReadTimeout;
            this.networkStream.WriteTimeout = NetworkStreamWriteTimeout;
            //＝＝＝保存
            this.svIP = svIP;
            this.svPT = svPT;
        }
        public void connectService() 
        {
            // A new TcpClient and stream replace the old ones, so the lock object changes with
            // each connect.
            connectService(this.svIP, this.svPT);
        }
        public void pushCmd(object cmd) 
        {
            lock (this.networkStream) 
            {
                try
                {
                    NetworkUtil.WriteToNetStream(this.networkStream, cmd);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
        /// <summary>
        /// All commands are written under one lock, so no other writer can slip between them. If
        /// one write fails, the commands before it have already been sent.
        /// </summary>
        public void pushCmdList(List<object> cmdList)
        {
            lock(this.networkStream)
            {
                try
                {
                    foreach (object cmd in cmdList)
                    {
                        NetworkUtil.WriteToNetStream(this.networkStream, cmd);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
        public object recCmd()
        {
            object recObj = null;
            lock(this.networkStream)
            {
                try
                {
                    recObj = NetworkUtil.ReadFromNetStream(this.networkStream);
                    return recObj;
                }
                catch(Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Sends one object and then blocks until a reply is read or the read timeout ends.
        /// </summary>
        public object aNetChat(object sendCmd)
        {
            object obj;
            lock (this.networkStream)
            {
                try
                {
                    NetworkUtil.WriteToNetStream(this.networkStream, sendCmd);
                    obj = NetworkUtil.ReadFromNetStream(this.networkStream);
                    return obj;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
        /// <summary>
        /// Given in milliseconds (20000 is 20 seconds). Changing them affects only connections made
        /// afterwards.
        /// </summary>
        public static int NetworkStreamReadTimeout = 20000;
        public static int NetworkStreamWriteTimeout = 20000;
        public bool isConnected() 
        {
            // TcpClient.Connected reflects the most recent socket operation, not a live check, and
            // connectService must have run first.
            return this.tcpClt.Connected;
        }
    }
}
