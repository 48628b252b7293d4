/*
 * Runs a client that talks to one host over two ZeroMQ channels. A subscriber socket, owned by a
 * background worker thread, receives published frames. Short-lived request sockets carry queued
 * outgoing messages and read back an acknowledgement that also holds the host's clock. Callers on
 * other threads only enqueue work through Send and PutCmd. The worker loop sends at most one
 * queued message and runs at most one command per pass, queues a heartbeat every few seconds, and
 * reconnects the subscriber when the host's heartbeats stop. Monitor events and send results flip
 * a shared online flag, and each change is reported through the callbacks inherited from ZmqCore.
 */
using System;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using AsyncIO;
using NetMQ;
using NetMQ.Sockets;
using NetMQ.Monitoring;
using RaltaFen;

namespace SelveRia
{
    /// <summary>
    /// ZMQ客户端类
    /// </summary>
    public class ZmqClient : ZmqCore
    {
        /// <summary>
        /// Inproc address on which NetMQMonitor reports the subscriber socket's events; built once
        /// with the "sub" suffix.
        /// </summary>
        private string ipcSub;            // IPC订阅套接字
        private string currHost;          // 服务端主机
        private string currTopic;         // 客户端主题
        private string currUser;          // 客户用户

        /// <summary>
        /// Read by the worker loop once per pass; Start sets it and Stop clears it, which is the
        /// only way the loop ends short of an exception.
        /// </summary>
        private bool running;             // 客户端开关

        /// <summary>
        /// Starts at 0, so the first loop pass queues a heartbeat at once; after that each beat
        /// moves it BEAT_INTERVAL seconds ahead.
        /// </summary>
        private long clientBeatNextTicks; // 客户端的心跳下次时间
        /// <summary>
        /// Deadline after which missing host heartbeats trigger a subscriber reconnect; moved
        /// forward on connect, on each received beat and on each reconnect.
        /// </summary>
        private long serverBeatTimeoutTicks; // 服务端的心跳超时时间
        private bool subSocketOK;   // 订阅套接字正常
        /// <summary>
        /// Result of the latest SendReq, written by the worker after each send; SendReq compares
        /// its new result against it so online state changes only on a flip.
        /// </summary>
        private bool reqSocketOK;   // 请求套接字正常
        /// <summary>
        /// Guarded by toggleUserState, so online and offline callbacks fire once per transition
        /// rather than on every event.
        /// </summary>
        private bool userOnline;    // 是否在线
         
        /// <summary>
        /// Set when the subscriber's local address text equals the host string; nothing in this
        /// class clears it again.
        /// </summary>
        private bool standAlone;    // 单机方式
        /// <summary>
        /// GetHostNow adds this to local time, so it is positive when the host clock reads later
        /// than the local one; it is measured from an OK acknowledgement and kept once nonzero.
        /// </summary>
        private int hostLocalTimeDiff; // 主机与本机的时间差值(单位毫秒)，正数表示主机时间比本机早，反之则反

        public bool IsStandAlone() { return standAlone; }
        public int GetHostLocalTimeDiff() { return hostLocalTimeDiff; }
        public DateTime GetHostNow()
        {
            DateTime hostNow = DateTime.Now; // 服务端时间
            // In stand-alone mode the client and host share one machine clock, so local time is
            // returned unchanged; a zero offset, meaning not yet measured, also returns local
            // time.
            if (!standAlone && hostLocalTimeDiff != 0)
            {
                hostNow = hostNow.AddMilliseconds(hostLocalTimeDiff);
            }
            return hostNow;
        }

        /// <summary>
        /// Synchronized so that PutCmd on any thread and the worker's Dequeue can run at the same
        /// time.
        /// </summary>
        private Queue waitExecCmds = Queue.Synchronized(new Queue()); // 指令
        /// <summary>
        /// Local address:port of the subscriber, copied into the third frame when a message is
        /// queued; it is empty while disconnected, so messages queued then carry an empty endpoint.
        /// </summary>
        private string subEndPoint = ""; // 发布者主机

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="log">日志</param>
        /// <param name="form">窗体</param>
        /// <param name="host">服务端主机</param>
        /// <param name="topic">表项</param>
        /// <param name="user">用户</param>
        /// <param name="showBeatMessage">显示心跳消息开关</param>
        /// <param name="showSendFailure">显示发送失败开关</param>
        public ZmqClient(Logger log, Form form, string host, string topic, string user, bool showBeatMessage = false, bool showSendFailure = false)
            :base(log, form, showBeatMessage, showSendFailure)
        {
            // Requests and published frames go to two fixed ports (18703 and 18704) on the same
            // host.
            hostRep = string.Format(ZmqConst.URL_REP, host);
            hostPub = string.Format(ZmqConst.URL_PUB, host);
            ipcSub = string.Format(ZmqConst.URL_IPC, "sub");
            currHost = host;
            currTopic = topic;
            currUser = user;
            log.Debug("Init Success: hostRep=" + hostRep + ", hostPub=" + hostPub + ", currUser=" + currUser + ", currTopic=" + currTopic);
        }

        #region

        /// <summary>
        /// 开始工作
        /// </summary>
        public void Start()
        {
            try
            {
                log.Debug("Start Begin");

                // Set before the thread starts, so the loop's first check already sees true.
                running = true;

                // A background thread does not keep the process alive, so closing the application
                // ends the worker even if Stop was never called.
                Thread t = new Thread(doTask);
                t.IsBackground = true;
                t.Start();

                log.Debug("Start Success");
            }
            catch (Exception ex)
            {
                log.Error("Start Error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 停止工作
        /// </summary>
        public void Stop()
        {
            try
            {
                log.Debug("Stop Begin");

                // The worker notices this only at its next loop check; Stop does not join the
                // thread but waits a fixed 400 ms.
                running = false; // 关闭客户端
                Thread.Sleep(400); // 让线程运行完停止命令

                log.Debug("Stop Success");
            }
            catch (Exception ex)
            {
                log.Error("Stop Error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// 发送请求消息
        /// </summary>
        /// <param name="action">操作</param>
        /// <param name="data">数据</param>
        public void Send(string dest, string action, string data)
        {
            // A message with any blank part is dropped silently; nothing reports the skip.
            if (string.IsNullOrWhiteSpace(dest) || string.IsNullOrWhiteSpace(action) || string.IsNullOrWhiteSpace(data))
            {
                return;
            }

            // Frame order is dest, user, endpoint, action, data; readers take the action from
            // index 3, which is why five frames are needed before the beat checks look at it.
            string[] msgs = { dest, currUser, subEndPoint, action, data };
            waitSendMsgs.Enqueue(msgs);
        }

        /// <summary>
        /// 放入控制命令
        /// </summary>
        public void PutCmd(string cmd)
        {
            if (string.IsNullOrWhiteSpace(cmd))
            {
                return;
            }

            // Commands are only queued here; the worker takes at most one per loop pass.
            waitExecCmds.Enqueue(cmd);
        }

        /// <summary>
        /// 切换用户状态(上线/下线)
        /// </summary>
        /// <param name="wantOnline">是否上线</param>
        private void toggleUserState(string tips, bool wantOnline)
        {
            // Each branch acts only on a real change of userOnline, so repeated Connected events
            // or repeated successful sends raise at most one online callback; tips only labels the
            // log line.
            if (wantOnline)
            {
                if (!userOnline)
                {
                    userOnline = true;
                    log.Debug(tips + " Online");
                    onUserOnlineCallback(currUser, ZmqConst.OPERATE_USER_ONLINE);
                }
            }
            else
            {
                if (userOnline) // 如果原来是在线就要执行下线回调
                {
                    userOnline = false;
                    log.Debug(tips + " Offline");
                    onUserOfflineCallback(currUser, ZmqConst.OPERATE_USER_OFFLINE);
                }
            }
        }
        #endregion

        #region doSend

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="msgs">消息字符串数组</param>
        /// <returns>true=发送成功，false=发送失败</returns>
        private bool SendReq(string[] msgs)
        {
            // Becomes true only when the message was sent and an acknowledgement arrived; the
            // worker stores it in reqSocketOK.
            bool sendSuccess = false;

            try
            {
                bool success = false; // 发送是否成功
                string extendStr = ""; // 拓展信息
                // A new request socket is made for each message, connected, used for one send and
                // one receive, then disconnected and disposed, so no socket state carries over
                // between messages.
                using (RequestSocket reqSocket = new RequestSocket())
                {
                    reqSocket.Connect(hostRep);

                    // Start time of the exchange, used below to estimate transit time.
                    DateTime nowTime = DateTime.Now;
                    success = ZmqUtils.SendMsgsAsync(reqSocket, msgs, timeout); // 发送消息

                    if (success)
                    {
                        // This fixed REP_INTERVAL pause falls inside the measured round trip and
                        // is subtracted again when transit time is computed.
                        Thread.Sleep(ZmqConst.REP_INTERVAL); // 不间隔的话几万次后会出问题

                        string ack = "";
                        // The reply wait uses the same 100 ms timeout; when no reply comes, the
                        // send counts as failed even though the message left.
                        success = reqSocket.TryReceiveFrameString(timeout, out ack); // 接收ACK

                        if (success) // 收到结果
                        {
                            DateTime recvTime = DateTime.Now; // 记录收到时间
                            TimeSpan ms = recvTime.Subtract(nowTime);
                            // Estimated one-way transit is the round trip minus the fixed pause,
                            // halved: for a 160 ms round trip, (160 - 100) / 2 = 30 ms.
                            double diff = (ms.Milliseconds - ZmqConst.REP_INTERVAL) / 2.0;
                            extendStr = ",ack=" + ack + ",ms=" + diff;

                            // A timestamped OK is "OK" followed by the 17-character
                            // DATETIME_FORMAT_OK text, so at least 19 characters; any other ack is
                            // only logged.
                            if (!string.IsNullOrWhiteSpace(ack) && ack.StartsWith(ZmqConst.REP_OK) && ack.Length >= 19) // 反回OK+时间戳
                            {
                                DateTime hostTime;
                                // Substring(2) drops the "OK"; if parsing fails, the local time is
                                // used as host time, so the offset then reflects only the transit
                                // estimate.
                                if (!DateTime.TryParseExact(ack.Substring(2), ZmqConst.DATETIME_FORMAT_OK, CultureInfo.CurrentCulture, DateTimeStyles.None, out hostTime))
                                {
                                    hostTime = DateTime.Now;
                                }

                                extendStr += ",ht=" + hostTime.ToString("yyyy-MM-dd HH:mm:ss.fff"); // 记录服务端时间

                                // The offset is measured only while it is still 0, so once set it
                                // stays fixed for this client. Example: host stamp 10:00:00.500
                                // plus 30 ms transit gives 10:00:00.530; received at local
                                // 10:00:00.200, the offset becomes +330. Equal times leave it at
                                // 0, and the next ack measures again.
                                if (hostLocalTimeDiff == 0)
                                {
                                    hostTime = hostTime.AddMilliseconds(diff);
                                    // 主机时间比收到消息的本机时间早，表示还可以加上网络传输时间
                                    if (hostTime > recvTime)
                                    {
                                        TimeSpan ts = hostTime.Subtract(recvTime);
                                        hostLocalTimeDiff = Convert.ToInt32(ts.TotalMilliseconds);
                                    }
                                    // 主机时间比绥到消息的本机时间晚，表示可以减去网络传输时间
                                    else if (hostTime < recvTime)
                                    {
                                        TimeSpan ts = recvTime.Subtract(hostTime);
                                        hostLocalTimeDiff = -1 * Convert.ToInt32(ts.TotalMilliseconds);
                                    }

                                    extendStr += ",diff=" + hostLocalTimeDiff;
                                }
                            }

                            sendSuccess = success;
                        }
                    }

                    reqSocket.Disconnect(hostRep);
                }

                // 发送成功
                if (success)
                {
                    // Compared with the previous send result, so a first success after failures
                    // goes online and a failure after a success goes offline.
                    if (!reqSocketOK)
                    {
                        toggleUserState("SendReq", true);
                    }
                }
                else
                {
                    if (reqSocketOK)
                    {
                        toggleUserState("SendReq", false);
                    }
                }

                // 发送结果触发事件
                if (showSendFailure || success)
                {
                    // Reached for every success, and for failures only when showSendFailure is on;
                    // beat messages, recognized by the action frame at index 3, are further gated
                    // by showBeatMessage.
                    bool showSend = true;
                    if (msgs.Length >= ZmqConst.MSG_FRAME_THRESHOLD)
                    {
                        if (!string.IsNullOrWhiteSpace(msgs[3]) && msgs[3].StartsWith(ZmqConst.ACTION_BEAT))
                        {
                            showSend = showBeatMessage;
                        }
                    }
                    if (showSend)
                    {
                        // The logged and reported text is the frames joined with commas, plus the
                        // ack, transit estimate, host time and offset gathered above.
                        string sendData = string.Join(ZmqConst.MSG_SEP_BODY.ToString(), msgs);
                        sendData += extendStr;

                        log.Info("SendData=" + sendData);
                        onSendedCallback(success, sendData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the method returns whatever sendSuccess held at that
                // point.
                log.Error("SendReq Error: " + ex.Message, ex);
            }

            return sendSuccess;
        }

        /// <summary>
        /// 重新设置服务端心跳超时时间
        /// </summary>
        private void resetServerBeatTimeoutTicks()
        {
            // Three beats of 5 seconds each put the deadline 15 seconds from now.
            serverBeatTimeoutTicks = DateTime.Now.AddSeconds(ZmqConst.BEAT_TIMEOUT_CNT * ZmqConst.BEAT_INTERVAL).Ticks;
        }
        #endregion

        #region doTask

        /// <summary>
        /// 执行线程
        /// </summary>
        private void doTask()
        {
            try
            {
                // The socket and its monitor live for the whole worker run and are disposed when
                // the loop ends or an exception escapes.
                using (SubscriberSocket subSocket = new SubscriberSocket())
                using (NetMQMonitor subMonitor = new NetMQMonitor(subSocket, ipcSub, SocketEvents.All))
                {
                    #region SubMonitor Event

                    // 订阅者监视器连上
                    subMonitor.Connected += (s, e) =>
                    {
                        try
                        {
                            // ZeroMQ subscriptions match the leading frame by prefix, so the
                            // client receives broadcasts to everyone, to its topic and to its own
                            // user name; they are set again on every connect, including after each
                            // reconnect below.
                            subSocket.Subscribe(ZmqConst.TOPIC_ALL);
                            subSocket.Subscribe(currTopic);
                            subSocket.Subscribe(currUser);

                            subSocketOK = true;
                            // A fresh connection gets a full timeout window before the heartbeat
                            // check can fire.
                            resetServerBeatTimeoutTicks(); // 重新计算服务端心跳超时时间

                            string address = e.Socket.LocalEndPoint.Address.ToString();
                            int port = e.Socket.LocalEndPoint.Port;
                            subEndPoint = address + ":" + port;
                            // The comparison uses the local address text against the host string
                            // as given, so a host given by name does not match here.
                            if (address.Equals(currHost))
                            {
                                standAlone = true;
                            }

                            // 套接字状态
                            string socketState = "socketCode=" + e.Socket.GetHashCode() + ", subEndPoint=" + subEndPoint + ", running=" + running + ",standAlone=" + standAlone;
                            log.Debug("SubMonitor_Connected " + socketState);
                            onConnectedCallback(socketState);

                            toggleUserState("subSocket_Connected", true);

                            // Logon goes through the send queue, so the worker sends it on a later
                            // pass, already carrying the new endpoint.
                            Send(ZmqConst.TOPIC_SERVER, ZmqConst.OPERATE_USER_LOGON, currTopic); // 用户登录
                        }
                        catch (Exception ex)
                        {
                            log.Error("SubMonitor_Connected Error: " + ex.Message, ex);
                        }
                    };

                    // 订阅者监视器掉线
                    subMonitor.Disconnected += (s, e) =>
                    {
                        try
                        {
                            // Marking the subscriber down also pauses the heartbeat-timeout
                            // reconnect check until the next connect.
                            subSocketOK = false;

                            subEndPoint = "";

                            // 套接字状态
                            string socketState = "socketCode=" + e.Socket.GetHashCode() + ", running=" + running;
                            log.Debug("SubMonitor_Disconnected " + socketState);
                            onDisconnectedCallback(socketState);

                            toggleUserState("subSocket_Disconnected", false);
                        }
                        catch (Exception ex)
                        {
                            log.Error("SubMonitor_Disconnected Error: " + ex.Message, ex);
                        }
                    };

                    #endregion

                    // The monitor runs on its own thread, so these handlers run alongside the loop
                    // below and share its fields.
                    subMonitor.StartAsync();

                    // Connect returns without waiting; the Connected handler runs once the link is
                    // actually up.
                    subSocket.Connect(hostPub);

                    while (running) // 运行阶段
                    {
                        #region recvMsgs

                        // Called with the 100 ms operation timeout from ZmqCore.
                        string[] msgs = ZmqUtils.RecvMsgsAsync(subSocket, timeout); // 订阅者只能接收消息

                        // A null result is skipped.
                        if (msgs != null && msgs.Length >= 0)
                        {
                            bool showRecv = true;
                            // Every received beat, shown or not, moves the host-heartbeat deadline
                            // forward; a message must have at least five frames for its action to
                            // be checked.
                            if (msgs.Length >= ZmqConst.MSG_FRAME_THRESHOLD)
                            {
                                if (!string.IsNullOrWhiteSpace(msgs[3]) && msgs[3].StartsWith(ZmqConst.ACTION_BEAT))
                                {
                                    showRecv = showBeatMessage;
                                    resetServerBeatTimeoutTicks(); // 重新计算服务端心跳超时时间
                                }
                            }

                            if (showRecv)
                            {
                                string recvData = string.Join(ZmqConst.MSG_SEP_BODY.ToString(), msgs);
                                log.Info("recvData=" + recvData);
                                onReceivedCallback(recvData);
                            }
                        }

                        #endregion

                        // At most one queued request is sent per pass, and each takes a full
                        // request round trip, so a backlog drains one message per pass.
                        if (waitSendMsgs.Count > 0)
                        {
                            reqSocketOK = SendReq((string[])waitSendMsgs.Dequeue()); // 发送请求
                        }

                        DateTime nowTime = DateTime.Now;

                        // 心跳
                        if (nowTime.Ticks >= clientBeatNextTicks)
                        {
                            // The next beat is scheduled 5 seconds ahead; this beat is queued like
                            // any other message and goes out on a later pass.
                            clientBeatNextTicks = nowTime.AddSeconds(ZmqConst.BEAT_INTERVAL).Ticks;
                            Send(ZmqConst.TOPIC_SERVER, ZmqConst.ACTION_BEAT, nowTime.ToString(ZmqConst.DATETIME_FORMAT_BEAT));
                        }

                        bool needSubReconnect = false; // 重新连接订阅

                        // 如果有指令需要执行
                        if (waitExecCmds.Count > 0)
                        {
                            // Commands other than CMD_RECONNECT_SUB are consumed and have no
                            // effect.
                            string cmd = waitExecCmds.Dequeue().ToString();

                            if (cmd.Equals(ZmqConst.CMD_RECONNECT_SUB))
                            {
                                needSubReconnect = true;
                            }
                        }

                        // 发送套接字和订阅套接字正常，但服务端心跳超时
                        if (!needSubReconnect && reqSocketOK && subSocketOK && nowTime.Ticks >= serverBeatTimeoutTicks)
                        {
                            // The timeout check runs only while both sockets are up, so a host
                            // that still answers requests but publishes no beat for 15 seconds
                            // forces a resubscribe.
                            needSubReconnect = true;
                        }

                        if (needSubReconnect)
                        {
                            log.Debug("subSocket Reconnect Begin");

                            // State is reset before disconnecting; the Connected handler sets it
                            // again and re-subscribes once the new link is up.
                            subSocketOK = false;
                            subEndPoint = "";

                            // Moving the deadline 15 seconds ahead keeps the next pass from
                            // reconnecting again at once.
                            resetServerBeatTimeoutTicks(); // 重新计算服务端心跳超时时间

                            subSocket.Disconnect(hostPub);
                            // The whole loop, receiving and sending included, pauses for this
                            // second.
                            Thread.Sleep(1000);
                            subSocket.Connect(hostPub);

                            log.Debug("subSocket Reconnect End");
                        }

                        // Short pause between passes; together with the 100 ms receive wait it
                        // sets the loop pace.
                        Thread.Sleep(ZmqConst.RUN_INTERVAL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any escaping error ends the worker thread; only another Start call creates a new
                // one.
                log.Error(ex.Message, ex);
            }
        }
        #endregion
    }
}
