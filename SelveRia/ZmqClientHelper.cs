/*
 * Wraps a ZmqClient for a form. It routes outgoing text to broadcast topics or to single users,
 * and it merges the six client events it subscribes to into one OnEventDelegate call tagged with a
 * ZmqAction. When asked, it also keeps a table of user sessions built from user-list replies and
 * online/offline notices. Because ZmqCore raises events on the form's thread, the table is updated
 * on that thread. Open starts the client and Close stops and releases it; after Close, sends are
 * ignored and host-time and mode queries return local defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaltaFen;

namespace SelveRia
{
    /// <summary>
    /// ZMQ客户端助手
    /// </summary>
    public class ZmqClientHelper
    {
        #region Define

        private Logger _log;                 // 日志
        private Form _form;                  // 窗体
        private OnEventDelegate _onEvent;    // 事件
        private ZmqClient _zmqClient;        // ZMQ客户端
        /// <summary>
        /// When false, received user operations are still forwarded to onEvent but are not applied
        /// to the session table.
        /// </summary>
        private bool _needUserList;          // 是否需要用户数据
        /// <summary>
        /// Targets for SendToUsers; null or empty means broadcast to the client topic instead.
        /// </summary>
        private List<string> selectedUsers;  // 消息用户
        public List<string> SelectedUsers
        {
            get { return selectedUsers; }
            set { selectedUsers = value; }
        }

        private string _host = ""; // 执主机
        private string _topic = ""; // 主题
        private string _user = ""; // 用户

        public delegate void OnEventDelegate(ZmqAction zmqAction, string user, string data, ZmqMsg zmqMsg); // 自定义事件

        /// <summary>
        /// Keyed by user name and changed only by processUserOpr; GetUserSessions hands out this
        /// same instance, not a copy.
        /// </summary>
        private Dictionary<string, ZmqSession> userSessions = new Dictionary<string, ZmqSession>();

        #endregion

        public ZmqClientHelper(Logger log, Form form, string host, string topic, string user, bool needUserList, OnEventDelegate onEvent)
        {
            _log = log;
            _form = form;
            _host = host;
            _topic = topic;
            _user = user;
            _needUserList = needUserList;
            _onEvent = onEvent;

            // The client is created with beat messages and send failures hidden, so neither beats
            // nor failed sends reach onEvent.
            _zmqClient = new ZmqClient(_log, _form, _host, _topic, _user);
            // Handlers are attached here, before Open can call Start, so no early connection event
            // is missed.
            _zmqClient.OnUserOnline += new ZmqCore.OnUserOnlineDelegate(ZmqClient_OnUserOnline);
            _zmqClient.OnUserOffline += new ZmqCore.OnUserOfflineDelegate(ZmqClient_OnUserOffline);
            _zmqClient.OnReceived += new ZmqCore.OnReceivedDelegate(ZmqClient_OnReceived);
            _zmqClient.OnSended += new ZmqCore.OnSendedDelegate(ZmqClient_OnSended);
            _zmqClient.OnConnected += new ZmqCore.OnConnectedDelegate(ZmqClient_OnConnected);
            _zmqClient.OnDisconnected += new ZmqCore.OnDisconnectedDelegate(ZmqClient_OnDisconnected);
        }

        #region Open/Close

        /// <summary>
        /// 开启
        /// </summary>
        public void Open()
        {
            if (_zmqClient != null)
            {
                _zmqClient.Start();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            if (_zmqClient != null)
            {
                _zmqClient.Stop();
                // Dropping the reference turns later Open, send and host-query calls into no-ops
                // or local defaults; connecting again needs a new helper.
                _zmqClient = null;
            }
        }
        #endregion

        #region doSend

        private void doSend(string dest, string msg)
        {
            if (_zmqClient != null)
            {
                string action;

                // A user-list request to the server is special-cased: the request constant becomes
                // the action, and the data is replaced by this client's topic.
                if (dest.Equals(ZmqConst.TOPIC_SERVER) && msg.Equals(ZmqConst.OPERATE_USER_LIST_REQ))
                {
                    action = ZmqConst.OPERATE_USER_LIST_REQ;
                    msg = _topic;
                }
                else
                {
                    action = ZmqUtils.MsgAction(dest);
                }

                // ZmqClient drops blank messages and queues the rest for its worker thread;
                // nothing here reports delivery.
                _zmqClient.Send(dest, action, msg);
            }
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetHostNow()
        {
            if (_zmqClient != null)
            {
                return _zmqClient.GetHostNow();
            }
            return DateTime.Now;
        }

        /// <summary>
        /// 单机方式
        /// </summary>
        public bool IsStandAlone()
        {
            bool standAlone = false;
            if (_zmqClient != null)
            {
                standAlone = _zmqClient.IsStandAlone();
            }
            return standAlone;
        }

        /// <summary>
        /// 获取服务端和本机的时间差
        /// </summary>
        public int GetHostLocalTimeDiff()
        {
            int timeDiff = 0;
            if (_zmqClient != null)
            {
                timeDiff = _zmqClient.GetHostLocalTimeDiff();
            }
            return timeDiff;
        }

        /// <summary>
        /// 请求用户列表
        /// </summary>
        public void ReqUserList()
        {
            doSend(ZmqConst.TOPIC_SERVER, ZmqConst.OPERATE_USER_LIST_REQ);
        }

        /// <summary>
        /// 发送给客户广播
        /// </summary>
        /// <param name="msg">消息</param>
        public void SendToClient(string msg)
        {
            doSend(ZmqConst.TOPIC_CLIENT, msg);
        }

        /// <summary>
        /// 发送给设备广播
        /// </summary>
        /// <param name="msg">消息</param>
        public void SendToDevice(string msg)
        {
            doSend(ZmqConst.TOPIC_DEVICE, msg);
        }

        /// <summary>
        /// 发送管理端广播
        /// </summary>
        /// <param name="msg">消息</param>
        public void SendToMaster(string msg)
        {
            doSend(ZmqConst.TOPIC_MASTER, msg);
        }

        /// <summary>
        /// 发送所有广播
        /// </summary>
        /// <param name="msg">消息</param>
        public void SendToAll(string msg)
        {
            doSend(ZmqConst.TOPIC_ALL, msg);
        }

        /// <summary>
        /// 发送指定用户
        /// </summary>
        public void SendToUser(string user, string msg)
        {
            doSend(user, msg);
        }

        /// <summary>
        /// 发送选择的目标用户
        /// </summary>
        public void SendToUsers(string msg)
        {
            // Each selected user gets a separate request; with no selection the message goes to
            // the whole client topic.
            if (selectedUsers != null && selectedUsers.Count > 0)
            {
                foreach (string selectedUser in selectedUsers)
                {
                    SendToUser(selectedUser, msg);
                }
            }
            else
            {
                SendToClient(msg);
            }
        }

        #endregion 

        #region doEvent

        /// <summary>
        /// ZMQ客户端用户上线
        /// </summary>
        private void ZmqClient_OnUserOnline(string user, string data)
        {
            if (_onEvent != null)
            {
                _onEvent(ZmqAction.UserOnline, user, data, null);
            }
        }

        /// <summary>
        /// ZMQ客户端用户下线
        /// </summary>
        private void ZmqClient_OnUserOffline(string user, string data)
        {
            if (_onEvent != null)
            {
                _onEvent(ZmqAction.UserOffline, user, data, null);
            }
        }

        /// <summary>
        /// ZMQ客户端接收消息
        /// </summary>
        private void ZmqClient_OnReceived(string data)
        {
            if (!string.IsNullOrWhiteSpace(data))
            {
                // The comma-joined frames from ZmqClient are split back apart; a comma inside a
                // frame splits too, so such data spreads over several entries.
                string[] args = data.Split(new char[] { ZmqConst.MSG_SEP_BODY });

                if (args != null)
                {
                    ZmqMsg zmqMsg = ZmqUtils.UnpackMsgs(args);

                    // A message that unpacks to no arguments is dropped without raising any event.
                    if (zmqMsg != null && zmqMsg.Args.Length > 0)
                    {
                        // 操作类型
                        if (_needUserList && zmqMsg.Action.StartsWith(ZmqConst.OPERATE_USER))
                        {
                            // OPERATE_USER is a prefix of every user operation constant, so list
                            // replies and online/offline notices all come here, with the session
                            // text in the first argument.
                            processUserOpr(zmqMsg.Action, zmqMsg.Args[0]);
                        }

                        if (_onEvent != null)
                        {
                            // Received events carry this client's user name, the raw joined text
                            // and the unpacked message.
                            _onEvent(ZmqAction.Received, _user, data, zmqMsg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ZMQ客户端发送消息
        /// </summary>
        private void ZmqClient_OnSended(bool success, string data)
        {
            if (_onEvent != null)
            {
                ZmqAction zmqAction = success ? ZmqAction.SendSuccess : ZmqAction.SendFailure;
                _onEvent(zmqAction, _user, data, null);
            }
        }

        /// <summary>
        /// ZMQ客户端连接
        /// </summary>
        private void ZmqClient_OnConnected(string data)
        {
            if (_onEvent != null)
            {
                _onEvent(ZmqAction.Connected, _user, data, null);
            }
        }

        /// <summary>
        /// ZMQ客户端断开
        /// </summary>
        private void ZmqClient_OnDisconnected(string data)
        {
            if (_onEvent != null)
            {
                _onEvent(ZmqAction.Disconnected, _user, data, null);
            }
        }

        #endregion

        #region userSessions

        /// <summary>
        /// 处理用户操作
        /// </summary>
        /// <param name="msgAction"></param>
        /// <param name="msgData"></param>
        private void processUserOpr(string msgAction, string msgData)
        {
            if (msgAction.Equals(ZmqConst.OPERATE_USER_LIST_REP))
            {
                // A list reply replaces the whole table. Items are split on '\b'; Dictionary.Add
                // throws on a repeated user name, which stops filling the remaining items, and
                // ZmqCore's callback wrapper swallows that error.
                userSessions.Clear();

                string[] userSessionStrs = msgData.Split(new char[] { ZmqConst.MSG_SEP_ITEM });
                if (userSessionStrs.Length > 0)
                {
                    for (int i = 0; i < userSessionStrs.Length; i++)
                    {
                        ZmqSession userSession = new ZmqSession(userSessionStrs[i]);
                        userSessions.Add(userSession.User, userSession);
                    }
                }
            }
            else if (msgAction.Equals(ZmqConst.OPERATE_USER_ONLINE) || msgAction.Equals(ZmqConst.OPERATE_USER_OFFLINE))
            {
                ZmqSession userSession = new ZmqSession(msgData);
                if (userSession != null)
                {
                    // Notices about this client's own user act on the table as a whole: coming
                    // online asks the server for a fresh list, and going offline empties the
                    // table.
                    if (userSession.User.Equals(_user))
                    {
                        if (msgAction.Equals(ZmqConst.OPERATE_USER_ONLINE))
                        {
                            ReqUserList(); // 如果是本身用户上线，则请求用户列表
                        }
                        else if (msgAction.Equals(ZmqConst.OPERATE_USER_OFFLINE))
                        {
                            userSessions.Clear(); // 清空回话
                        }
                    }
                    else
                    {
                        if (msgAction.Equals(ZmqConst.OPERATE_USER_ONLINE))
                        {
                            // Other users are added or replaced when they come online and removed
                            // when they go offline; an offline notice for an unknown user changes
                            // nothing.
                            if (!userSessions.ContainsKey(userSession.User))
                            {
                                userSessions.Add(userSession.User, userSession);
                            }
                            else
                            {
                                userSessions[userSession.User] = userSession;
                            }
                        }
                        else if (msgAction.Equals(ZmqConst.OPERATE_USER_OFFLINE))
                        {
                            if (userSessions.ContainsKey(userSession.User))
                            {
                                userSessions.Remove(userSession.User);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取用户会话
        /// </summary>
        public Dictionary<string, ZmqSession> GetUserSessions()
        {
            return userSessions;
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        public List<string> GetUsers(string userType = "")
        {
            // Returns a new list on each call; a non-empty userType is matched as a prefix of the
            // user name, so "M" would select names such as M001.
            List<string> users = new List<string>();

            if (userSessions != null && userSessions.Count > 0)
            {
                List<string> allUsers = userSessions.Keys.ToList<string>();
                if (string.IsNullOrWhiteSpace(userType))
                {
                    users.AddRange(allUsers);
                }
                else
                {
                    foreach (string user in allUsers)
                    {
                        if (user.StartsWith(userType))
                        {
                            users.Add(user);
                        }
                    }
                }
            }

            return users;
        }

        /// <summary>
        /// 获取会话
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public ZmqSession GetSession(string user)
        {
            ZmqSession session = null;

            // Returns null when the user has no session.
            if (userSessions != null && userSessions.Count > 0 && userSessions.ContainsKey(user))
            {
                session = userSessions[user];
            }

            return session;
        }

        public string GetClientUser()
        {
            return _user;
        }
        #endregion
    }
}
