/*
 * Runs the server side of a ZeroMQ message relay. A publisher thread broadcasts queued multi-frame
 * messages and heartbeats. A response thread acknowledges each client request, then either handles
 * operations addressed to TopicServer or re-queues the message for broadcast. A monitor on the
 * publisher socket fills a session table keyed by socket hash code, which the monitor callbacks
 * and the request handlers share under a lock. In the shown code only the publisher loop writes to
 * the publisher socket; everything else, Send included, only enqueues onto the shared send queue.
 */
using System;
using NetMQ;
using NetMQ.Sockets;
using NetMQ.Monitoring;
using RaltaFen;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SelveRia
{
    public class ZmqServer : ZmqCore
    {
        /// <summary>
        /// Each worker loop checks its flag once per pass, so clearing it ends the loop after the
        /// current send or receive timeout plus the 10 ms sleep.
        /// </summary>
        protected bool repRunning = false;
        protected bool pubRunning = false;

        /// <summary>
        /// Connected subscribers keyed by the hash code of their monitored socket; Accepted adds an
        /// entry and Disconnected removes it.
        /// </summary>
        private Dictionary<int, ZmqSession> currSessions = new Dictionary<int, ZmqSession>();
        protected string ipcPub = "";
        protected string ipcRep = "";
        /// <summary>
        /// The server's local endpoint as reported by the latest accepted subscriber connection. It
        /// fills frame 2 of every server-sent message and enables heartbeats while non-blank, and
        /// it is cleared when the session table empties.
        /// </summary>
        protected string pubEndPoint = "";

        public ZmqServer(RaltaFen.Logger log, System.Windows.Forms.Form form = null, bool showBeatMessage = false, bool showSendFailure = false)
            : base(log, form, showBeatMessage, showSendFailure)
        {
            //设置HOST
            hostPub = "tcp://*:18704";
            hostRep = "tcp://*:18703";
            // The inproc address that the publisher's monitor binds to.
            ipcPub = "inproc://zmqpub.inproc";
            ipcRep = "inproc://zmqrep.inproc";
            log.Debug("Init Success: hostRep=" + hostRep + ", hostPub=" + hostPub);
        }
        public void Start()
        {
            try
            {
                log.Debug("Start Begin");
                pubRunning = true;
                Thread pubThread = new Thread(new ThreadStart(this.doPubTask));
                pubThread.IsBackground = true;
                pubThread.Start();

                repRunning = true;
                Thread repThread = new Thread(new ThreadStart(this.doRepTask));
                repThread.IsBackground = true;
                repThread.Start();

                log.Debug("Start Success");
            }
            catch (Exception ex)
            {
                log.Error("Start Error: " + ex.Message, ex);
            }
        }
        public void Stop()
        {
            try
            {
                log.Debug("Stop Begin");
                DateTime now = DateTime.Now;
                // The shutdown notice is enqueued while the publisher loop is still running,
                // before the flags are cleared below.
                Send("TopicAll", "MsgToAll", "ZmqServerShutdown#" + now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                repRunning = false;
                pubRunning = false;
                // Waits 600 ms so both loops, which sleep 10 ms per pass, can see their cleared
                // flags and dispose their sockets before Stop returns.
                Thread.Sleep(500 + 100);
                log.Debug("Stop Success");
            }
            catch (Exception ex)
            {
                log.Error("Stop Error: " + ex.Message, ex);
            }
        }
        private void doPubTask()
        {
            try
            {
                // Heartbeat due time in DateTime ticks. The value 0 makes the first check pass at
                // once, so a beat is queued as soon as an accepted subscriber sets pubEndPoint.
                long nextBeatTime = 0;
                using (var pubSocket = new PublisherSocket())
                {
                    // Monitor events fire on the monitor's own thread, concurrently with the send
                    // loop below, which is why session table access is locked.
                    using (var pubMonitor = new NetMQMonitor(pubSocket, ipcPub, SocketEvents.All))
                    {
                        pubMonitor.Accepted += (object s, NetMQMonitorSocketEventArgs e) =>
                        {
                            try
                            {
                                // SocketCode is the accepted socket's hash code, the same value
                                // the Disconnected handler recomputes to find this entry.
                                ZmqSession session = ZmqUtils.MakeSession(e);
                                //Problem: server's local endpoint = client's remote endpoint
                                //Solution: from server's local endpoint
                                pubEndPoint = session.LocalEndPoint;
                                // Dictionary.Add throws on a repeated code; the catch below then
                                // logs it and the UI callback is skipped.
                                lock (currSessions) currSessions.Add(session.SocketCode, session);
                                string info = "socketCode=" + session.SocketCode.ToString()
                                            + ",subEndPoint=" + session.RemoteEndPoint
                                            + ",pubRunning=" + pubRunning.ToString()
                                            + ",currSessions.Cnt=" + currSessions.Count.ToString();
                                log.Debug("PubMonitor_Accepted " + info);
                                //回调UI
                                onAcceptedCallback(info);
                            }
                            catch (Exception ex)
                            {
                                log.Error("PubMonitor_Accepted Error: " + ex.Message, ex);
                            }
                        };
                        pubMonitor.Disconnected += (object s, NetMQMonitorSocketEventArgs e) =>
                        {
                            try
                            {
                                int code = e.Socket.GetHashCode();
                                ZmqSession session = null;
                                lock (currSessions)
                                {
                                    if (currSessions.TryGetValue(code, out session))
                                        currSessions.Remove(code);
                                }
                                if (session != null)
                                {
                                    //通知所有的客户端离线
                                    if (session != null && !string.IsNullOrWhiteSpace(session.User))
                                    {
                                        string data = session.ToString();
                                        Send("TopicAll", "OprUserOffline", data);
                                        onUserOfflineCallback(session.User, "OprUserOffline");
                                    }
                                }
                                // With no subscribers left, clearing pubEndPoint stops heartbeats,
                                // and resetting nextBeatTime lets the next accepted subscriber get
                                // a beat on the loop's next pass.
                                if (currSessions.Count == 0) {
                                    pubEndPoint = "";
                                    nextBeatTime = 0;
                                }
                                string info = "socketCode=" + code.ToString();
                                if (session != null) {
                                    info += ",subEndPoint=" + session.RemoteEndPoint;
                                }
                                info += ",pubRunning=" + pubRunning.ToString()
                                      + ",currSessions.Cnt=" + currSessions.Count.ToString();
                                log.Debug("PubMonitor_Disconnected " + info);
                                //回调UI
                                onDisconnectedCallback(info);
                            }
                            catch (Exception ex)
                            {
                                log.Error("PubMonitor_Disconnected Error: " + ex.Message, ex);
                            }
                        };
                        //异步启动监控
                        pubMonitor.StartAsync();
                        //绑定服务端口
                        pubSocket.Bind(hostPub);
                        //PUB端一直往外发送数据
                        while (pubRunning)
                        {
                            //有消息发送
                            if (waitSendMsgs.Count > 0)
                            {
                                // At most one message is dequeued per pass and each pass sleeps 10
                                // ms, so the queue drains at no more than about 100 messages per
                                // second. The Count check above keeps Dequeue off an empty queue.
                                string[] msgs = (string[])waitSendMsgs.Dequeue();
                                //发送最大等待时间
                                bool success = ZmqUtils.SendMsgsAsync(pubSocket, msgs, timeout);
                                if (success || showSendFailure)
                                {
                                    bool showMsgFlag = true;
                                    // Frame 3 holds the action. Actions starting with Beat, such
                                    // as this loop's own BeatToClient, are shown only when
                                    // showBeatMessage is set.
                                    if (msgs.Length >= 5 && !string.IsNullOrWhiteSpace(msgs[3]) && msgs[3].StartsWith("Beat"))
                                    {
                                        showMsgFlag = showBeatMessage;
                                    }
                                    if (showMsgFlag)
                                    {
                                        string data = string.Join(','.ToString(), msgs);
                                        log.Info("SendData=" + data);
                                        //回调UI
                                        onSendedCallback(success, data);
                                    }
                                }
                            }
                            //发送心跳包，pubEndPoint不为空
                            DateTime now = DateTime.Now;
                            // Worked example: a beat queued at tick T sets nextBeatTime to T +
                            // 50,000,000, which is 5 s at 10,000,000 ticks per second. With 10 ms
                            // passes, the next beat is queued within about 10 ms after that.
                            if (!string.IsNullOrWhiteSpace(pubEndPoint) && now.Ticks >= nextBeatTime)
                            {
                                nextBeatTime = now.AddSeconds(5).Ticks;
                                Send("TopicAll", "BeatToClient", now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            }
                            //同样的线程等待，避免发送接收线程太过紧密
                            Thread.Sleep(10);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("doPubTask Error: " + ex.Message, ex);
            }
        }
        private void doRepTask()
        {
            try
            {
                using (var repSocket = new ResponseSocket())
                {
                    //绑定服务端口
                    repSocket.Bind(hostRep);
                    //REP端一直接收数据
                    while (repRunning)
                    {
                        //接收消息，最大阻塞时间timeout
                        string[] msgs = ZmqUtils.RecvMsgsAsync(repSocket, timeout);
                        // Null means no frame arrived within timeout, so no reply is owed. A REP
                        // socket must reply before it can receive again, so the acknowledgement is
                        // sent first, before any handling.
                        if (msgs != null && msgs.Length > 0)
                        {
                            //立即反馈，供客户端解锁
                            repSocket.SendFrame("OK" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                            string data = string.Join(','.ToString(), msgs);
                            log.Info("recvData=" + data + ", msgs.Length=" + msgs.Length.ToString());
                            bool showMsgFlag = true;
                            if (msgs.Length >= 5 && !string.IsNullOrWhiteSpace(msgs[3]) && msgs[3].StartsWith("Beat"))
                            {
                                showMsgFlag = showBeatMessage;
                                log.Info("showBeatMessage=" + showBeatMessage.ToString());
                            }
                            if (showMsgFlag)
                            {
                                log.Info("recvData1=" + data);
                                //回调UI
                                onReceivedCallback(data);
                            }
                            //判断消息段数完整
                            if (msgs.Length >= 5)
                            {
                                // Reached only with at least five frames, the minimum UnpackMsgs
                                // accepts. Shorter messages were acknowledged and logged above but
                                // are neither handled nor forwarded.
                                log.Info("msgs.Length=" + msgs.Length.ToString());
                                //判断消息目的是否是服务器
                                if (msgs[0].Equals("TopicServer"))
                                {
                                    log.Info("msgs[0]=" + msgs[0]);
                                    ZmqMsg zmqMsg = ZmqUtils.UnpackMsgs(msgs);
                                    // Only OprUserLogon and OprUserListReq are acted on. Any other
                                    // action sent to TopicServer gets nothing beyond the
                                    // acknowledgement.
                                    if (zmqMsg != null && zmqMsg.Action.StartsWith("Opr"))
                                    {
                                        if (zmqMsg.Action.Equals("OprUserLogon"))
                                        {
                                            //进行用户识别
                                            doUserLogon(zmqMsg);
                                        }
                                        else if (zmqMsg.Action.Equals("OprUserListReq"))
                                        {
                                            //响应用户列表查询
                                            doUserList(zmqMsg);
                                        }
                                    }
                                }
                                else
                                {
                                    // Anything not addressed to TopicServer is re-published
                                    // unchanged. Frame 0 acts as the PUB topic, so subscriptions
                                    // whose prefix matches it, such as TopicAll or a user name,
                                    // receive it.
                                    log.Info("转发数据：" + data);
                                    //回调UI
                                    onReceivedCallback("转发数据：" + data);
                                    //转发消息，发送到待发送队列
                                    waitSendMsgs.Enqueue(msgs);
                                }
                            }
                        }
                        //正常模式下线程等待，不能太过处于紧密等待则CUP会爆表,特殊情况下需降低等待时间
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("doRepTask Error: " + ex.Message, ex);
            }
        }
        /// <summary>
        /// 发送一个字符串服务接口
        /// </summary>
        private void Send(string dest, string action, string data)
        {
            // Server-sent messages use five frames: dest, TopicServer in the user frame,
            // pubEndPoint, action and data. pubEndPoint is blank until a subscriber has been
            // accepted.
            string[] newMsgs =
            {
                dest,
				"TopicServer",
				pubEndPoint,
				action,
				data
			};
            if (newMsgs != null)
            {
                //发送信息，发送到待发送队列
                waitSendMsgs.Enqueue(newMsgs);
            }
        }
        /// <summary>
        /// Ties a logon to the subscriber session whose remote endpoint begins with the endpoint
        /// the client sent in frame 2. It then records user and topic and broadcasts OprUserOnline
        /// with the session's '#'-joined fields. If no session matches, nothing happens.
        /// </summary>
        private void doUserLogon(ZmqMsg zmqMsg)
        {
            string endPoint = zmqMsg.EndPoint;
            ZmqSession session = getSessionByRemoteEndPoint(endPoint);
            if (session != null)
            {
                session.User = zmqMsg.User;
                session.Topic = zmqMsg.ArgsToString();
                string data = session.ToString();
                Send("TopicAll", "OprUserOnline", data);
                //回调UI
                onUserOnlineCallback(session.User, "OprUserOnline");
            }
        }
        /// <summary>
        /// Replies with every session's '#'-joined fields, separated by a backspace character, e.g.
        /// two sessions give A\bB. The reply uses the requester's user name as its topic. With no
        /// sessions, no reply is sent at all.
        /// </summary>
        private void doUserList(ZmqMsg zmqMsg)
        {
            if (currSessions.Count > 0)
            {
                StringBuilder tmpSb = new StringBuilder();
                lock (currSessions)
                foreach (var session in currSessions.Values)
                {
                    if (tmpSb.Length > 0)
                    {
                        tmpSb.Append('\b');
                    }
                    string tmpData = session.ToString();
                    tmpSb.Append(tmpData);
                }
                string data = tmpSb.ToString();
                Send(zmqMsg.User, "OprUserListRep", data);
            }
        }
        /// <summary>
        /// Prefix match on the remote endpoint string: a value holding only the address part
        /// matches the first session from that address in dictionary enumeration order. Returns
        /// null when none match.
        /// </summary>
        private ZmqSession getSessionByRemoteEndPoint(string remoteEndPoint)
        {
            lock (currSessions)
            foreach (var session in currSessions.Values)
            {
                if (session.RemoteEndPoint.StartsWith(remoteEndPoint)) return session;
            }
            return null;
        }
    }
}
