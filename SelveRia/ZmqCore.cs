/*
 * Shared event plumbing for the ZeroMQ classes: seven public events backed by protected delegate
 * fields, together with the logger, target form, timeout, display flags and a synchronized send
 * queue. Subclasses raise events through the protected callback methods. When called from another
 * thread, these methods move the call onto the form's UI thread with BeginInvoke. Without a form
 * or without a subscriber, a callback does nothing, and any exception from a handler is swallowed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaltaFen;

namespace SelveRia
{
    /// <summary>
    /// ZMQ核心
    /// </summary>
    public class ZmqCore
    {
        #region 委托

        public delegate void OnAcceptedDelegate(string data); // 接受回调
        public delegate void OnConnectedDelegate(string data); // 连接回调
        public delegate void OnDisconnectedDelegate(string data); // 断开回调
        public delegate void OnReceivedDelegate(string data); // 接收回调
        public delegate void OnSendedDelegate(bool success, string data); // 发送回调
        public delegate void OnUserOfflineDelegate(string user, string data); // 用户下线
        public delegate void OnUserOnlineDelegate(string user, string data); // 用户上线

        /// <summary>
        /// Each event stores its handlers in the matching protected field, which the callbacks
        /// below test for null before raising.
        /// </summary>
        public event OnAcceptedDelegate OnAccepted
        {
            add { onAccepted += value; }
            remove { onAccepted -= value; }
        }
        public event OnConnectedDelegate OnConnected
        {
            add { onConnected += value; }
            remove { onConnected -= value; }
        }
        public event OnDisconnectedDelegate OnDisconnected
        {
            add { onDisconnected += value; }
            remove { onDisconnected -= value; }
        }
        public event OnReceivedDelegate OnReceived
        {
            add { onReceived += value; }
            remove { onReceived -= value; }
        }
        public event OnSendedDelegate OnSended
        {
            add { onSended += value; }
            remove { onSended -= value; }
        }
        public event OnUserOnlineDelegate OnUserOnline
        {
            add { onUserOnline += value; }
            remove { onUserOnline -= value; }
        }
        public event OnUserOfflineDelegate OnUserOffline
        {
            add { onUserOffline += value; }
            remove { onUserOffline -= value; }
        }

        protected OnAcceptedDelegate onAccepted;
        protected OnConnectedDelegate onConnected;
        protected OnDisconnectedDelegate onDisconnected;
        protected OnReceivedDelegate onReceived;
        protected OnSendedDelegate onSended;
        protected OnUserOnlineDelegate onUserOnline;
        protected OnUserOfflineDelegate onUserOffline;
        #endregion

        protected Logger log;
        protected Form form;

        protected string hostPub = ""; // 发布套接字主机
        protected string hostRep = ""; // 应答套接字主机
        
        /// <summary>
        /// 100 ms, used by ZmqClient for sending and for each wait on a reply or on published
        /// frames.
        /// </summary>
        protected TimeSpan timeout = TimeSpan.FromMilliseconds(ZmqConst.TIMEOUT_OPERATE); // 操作超时时间
        protected bool showBeatMessage;   // 是否现实心跳消息
        protected bool showSendFailure;   // 是否显示发送失败

        /// <summary>
        /// Synchronized because any thread may enqueue while the worker thread dequeues; each item
        /// is a string array of frames.
        /// </summary>
        protected Queue waitSendMsgs = Queue.Synchronized(new Queue()); // 消息发送队列

        #region 构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        public ZmqCore(Logger log, Form form = null, bool showBeatMessage = false, bool showSendFailure = false)
        {
            this.log = log;
            this.form = form;
            this.showBeatMessage = showBeatMessage;
            this.showSendFailure = showSendFailure;
        }
        #endregion

        #region 回调

        protected void onAcceptedCallback(string data)
        {
            try
            {
                // With form null this callback, like all the others, returns without raising
                // anything.
                if (form != null && onAccepted != null)
                {
                    // From a worker thread the same method is posted to the UI thread without
                    // waiting; there InvokeRequired is false and the handler runs. The worker
                    // carries on at once, so a handler can run after later state changes.
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnAcceptedDelegate(onAcceptedCallback), new object[] { data });
                    }
                    else
                    {
                        // Handler exceptions on the UI thread are caught by this posted call and
                        // are neither logged nor rethrown.
                        onAccepted(data);
                    }
                }
            }
            catch { }
        }

        protected void onConnectedCallback(string data)
        {
            try
            {
                if (form != null && onConnected != null)
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnConnectedDelegate(onConnectedCallback), new object[] { data });
                    }
                    else
                    {
                        onConnected(data);
                    }
                }
            }
            catch { }
        }

        protected void onDisconnectedCallback(string data)
        {
            try
            {
                if (form != null && onDisconnected != null)
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnDisconnectedDelegate(onDisconnectedCallback), new object[] { data });
                    }
                    else
                    {
                        onDisconnected(data);
                    }
                }
            }
            catch { }
        }

        protected void onReceivedCallback(string data)
        {
            try
            {
                if (form != null && onReceived != null)
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnReceivedDelegate(onReceivedCallback), new object[] { data });
                    }
                    else
                    {
                        onReceived(data);
                    }
                }
            }
            catch { }
        }

        protected void onSendedCallback(bool success, string data)
        {
            try
            {
                if (form != null && onSended != null)
                {
                    if (form.InvokeRequired)
                    {
                        // Arguments go into the object array in delegate parameter order, because
                        // BeginInvoke passes them by position.
                        form.BeginInvoke(new OnSendedDelegate(onSendedCallback), new object[] { success, data });
                    }
                    else
                    {
                        onSended(success, data);
                    }
                }
            }
            catch { }
        }

        protected void onUserOnlineCallback(string user, string data)
        {
            try
            {
                if (form != null && onUserOnline != null)
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnUserOnlineDelegate(onUserOnlineCallback), new object[] { user, data });
                    }
                    else
                    {
                        onUserOnline(user, data);
                    }
                }
            }
            catch { }
        }

        protected void onUserOfflineCallback(string user, string data)
        {
            try
            {
                if (form != null && onUserOffline != null)
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new OnUserOfflineDelegate(onUserOfflineCallback), new object[] { user, data });
                    }
                    else
                    {
                        onUserOffline(user, data);
                    }
                }
            }
            catch { }
        }
        #endregion

    }
}
