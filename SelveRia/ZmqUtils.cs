/*
 * Provides static helpers for the relay's message layout and socket I/O. Messages are arrays of
 * string frames: destination, user, endpoint, action, then arguments. PackMsgs builds that layout,
 * UnpackMsgs reverses it, and MsgAction names the routing case for a destination. The send and
 * receive helpers move one array as one multipart message, and the timed variants stop at the
 * first frame that times out. The remaining helpers turn monitor event arguments into sessions or
 * log text and format endpoints as address:port strings.
 */
using System;
using NetMQ;
using RaltaFen;
using NetMQ.Monitoring;
using System.Text;
using System.Collections.Generic;

namespace SelveRia
{
    public enum ZmqAction { Connected, Disconnected, Received, SendSuccess, SendFailure, UserOnline, UserOffline, Connecting, BeKick }

    public class ZmqUtils
    {
        /// <summary>
        /// With more than five frames, the first five are labelled by their role and the rest
        /// listed by index, e.g. six frames give
        /// dest=..,user=..,endPoint=..,action=..,data=..,msgs[5]=... Five or fewer are all listed
        /// by index. Nothing is logged if the logger, tips or frames are missing or empty.
        /// </summary>
        public static void LogMsgs(Logger log, string tips, string[] msgs)
        {
            if (log != null && !string.IsNullOrWhiteSpace(tips) && msgs != null && msgs.Length > 0)
            {
                StringBuilder tmpMsg = new StringBuilder();
                int startIdx = 0;
                if (msgs.Length > 5)
                {
                    tmpMsg.Append("dest=" + msgs[0] + ",user=" + msgs[1] + ",endPoint=" + msgs[2] + ",action=" + msgs[3] + ",data=" + msgs[4]);
                    startIdx = 5;
                }
                for (int i = startIdx; i < msgs.Length; i++)
                {
                    if (tmpMsg.Length > 0) { tmpMsg.Append(","); }
                    tmpMsg.Append("msgs[" + i.ToString() + "]=" + msgs[i]);
                }
                log.Info(tips + " " + tmpMsg.ToString());
            }
        }

        #region EndPoint类型转换
        /// <summary>
        /// Formats as address:port; a null Address leaves only the colon and the port.
        /// </summary>
        public static string endpointToStr(System.Net.IPEndPoint endPoint)
        {
            return (endPoint.Address?.ToString() + ":" + endPoint.Port.ToString());
        }

        /// <summary>
        /// Splits on every colon, so IPv4 text gives two parts but IPv6 address text gives more.
        /// </summary>
        public static string[] endpointToArr(string endpointStr)
        {
            char[] splitSignChars = { ':' };
            return endpointStr.Split(splitSignChars);
        }
        #endregion

        #region 监控事件工具类
        /// <summary>
        /// Builds a log suffix by event-args subtype: socket events give the hash code and
        /// endpoints, error events the code, interval events the interval. Any other type, or null,
        /// gives an empty string.
        /// </summary>
        public static string GetEventArgsInfo(NetMQMonitorEventArgs e)
        {
            StringBuilder eventArgsInfo = new StringBuilder();
            if (e != null)
            {
                if (e is NetMQMonitorSocketEventArgs)
                {
                    var eventArgs = (NetMQMonitorSocketEventArgs)e;
                    if (eventArgs.Socket != null)
                    {
                        //socket hashcode
                        eventArgsInfo.Append(" socketHashCode=" + eventArgs.Socket.GetHashCode().ToString());
                        // The remote endpoint is read only when a local one exists. An exception
                        // while reading either adds a line break instead of failing the whole
                        // call.
                        try
                        {
                            if (eventArgs.Socket.LocalEndPoint != null)
                            {
                                var endPoint = eventArgs.Socket.LocalEndPoint;
                                eventArgsInfo.Append(" localEndPoint={" + endpointToStr(endPoint) + "}");
                                try
                                {
                                    if (eventArgs.Socket.RemoteEndPoint != null)
                                    {
                                        var endPoint1 = eventArgs.Socket.RemoteEndPoint;
                                        eventArgsInfo.Append(" remoteEndPoint={" + endpointToStr(endPoint1) + "}");
                                    }
                                }
                                catch
                                {
                                    eventArgsInfo.AppendLine();
                                }
                            }
                        }
                        catch
                        {
                            eventArgsInfo.AppendLine();
                        }
                    }
                }
                else if (e is NetMQMonitorErrorEventArgs)
                {
                    NetMQMonitorErrorEventArgs eventArgs = (NetMQMonitorErrorEventArgs)e;
                    eventArgsInfo.Append(" errorCode=" + eventArgs.ErrorCode.ToString());
                }
                else if (e is NetMQMonitorIntervalEventArgs)
                {
                    NetMQMonitorIntervalEventArgs eventArgs = (NetMQMonitorIntervalEventArgs)e;
                    eventArgsInfo.Append(" interval=" + eventArgs.Interval.ToString());
                }
            }
            return eventArgsInfo.ToString();
        }

        /// <summary>
        /// 记录监控事件信息
        /// </summary>
        public static void MonitorEvent(Logger log, NetMQMonitorEventArgs e, string eventName)
        {
            // Errors while logging are caught and logged without the exception object, so this
            // call does not throw to its caller.
            try
            {
                log.Debug(eventName + GetEventArgsInfo(e));
            }
            catch (Exception ex)
            {
                log.Error(eventName + " Error: " + ex.Message, null);
            }
        }
        #endregion

        #region 异步发送队列及接收多段消息工具类
        /// <summary>
        /// 异步发送字符串数组
        /// </summary>
        public static bool SendMsgsAsync(NetMQSocket socket, string[] msgs, TimeSpan timeout)
        {
            // Every frame but the last is sent with the more flag, e.g. three frames send true,
            // true, false, so they go out as one multipart message. Each frame waits up to
            // timeout, and the first failure stops the loop and returns false, with earlier frames
            // already handed to the socket. A null or empty array also returns false.
            bool success = false;
            if (socket != null && msgs != null && msgs.Length >= 0)
            {
                for (int i = 0; i < msgs.Length; i++)
                {
                    //true for a multipart message, false for the last (or only) frame of a message
                    bool more = (i < msgs.Length - 1);
                    success = socket.TrySendFrame(timeout, msgs[i], more);
                    if (false == success)
                    {
                        break;
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// 异步接收字符串数组
        /// </summary>
        public static string[] RecvMsgsAsync(NetMQSocket socket, TimeSpan timeout)
        {
            // Reads frames while the more flag stays set, each waiting up to timeout. Null means
            // the socket was null or the first frame did not arrive in time. A timeout after some
            // frames returns only the frames read so far, and null frame text is stored as an
            // empty string.
            if (socket != null)
            {
                List<string> retLst = null;
                bool more = true;
                while (more)
                {
                    bool success = socket.TryReceiveFrameString(timeout, out string msg, out more);
                    if (false == success)
                    {
                        break;
                    }
                    if (msg == null) msg = "";
                    if (retLst == null) { retLst = new List<string>(); }
                    retLst.Add(msg);
                }
                if (retLst != null && retLst.Count > 0)
                {
                    return retLst.ToArray();
                }
            }
            return null;
        }
        /// <summary>
        /// 同步发送字符串数组
        /// </summary>
        public static void SendMsgs(NetMQSocket socket, string[] msgs)
        {
            // Blocking counterpart of SendMsgsAsync with the same more-flag pattern, but with no
            // timeout and no result.
            if (socket != null && msgs != null && msgs.Length >= 0)
            {
                for (int i = 0; i < msgs.Length; i++)
                {
                    //true for a multipart message, false for the last (or only) frame of a message
                    bool more = (i < msgs.Length - 1);
                    socket.SendFrame(msgs[i], more);
                }
            }
        }
        /// <summary>
        /// 同步接收字符串数组
        /// </summary>
        public static string[] RecvMsgs(NetMQSocket socket)
        {
            // Blocks until a whole multipart message has arrived; it returns null only when the
            // socket is null.
            if (socket != null)
            {
                List<string> retLst = new List<string>();
                bool more = true;
                while (more)
                {
                    var msg = socket.ReceiveFrameString(out more);
                    if (msg == null) msg = "";
                    retLst.Add(msg);
                }
                if (retLst != null && retLst.Count > 0)
                {
                    return retLst.ToArray();
                }
            }
            return null;
        }
        #endregion
        #region 解包和打包工具
        /// <summary>
        /// Prepends four header frames to args, e.g. one argument yields five frames (dest, user,
        /// endPoint, action, arg), the minimum the server routes. Returns null unless dest, action
        /// and endPoint are non-blank and args has at least one entry; user may be blank.
        /// </summary>
        public static string[] PackMsgs(string dest, string user, string endPoint, string action, string[] args)
        {
            if (!string.IsNullOrWhiteSpace(dest) && !string.IsNullOrWhiteSpace(action) && !string.IsNullOrWhiteSpace(endPoint) && args != null && args.Length > 0)
            {
                int baseLen = 4;
                string[] ret = new string[args.Length + baseLen];
                ret[0] = dest;
                ret[1] = user;
                ret[2] = endPoint;
                ret[3] = action;
                Array.Copy(args, 0, ret, baseLen, args.Length);
                return ret;
            }
            return null;
        }
        public static string[] PackMsgs(ZmqMsg zmqMsg)
        {
            if (zmqMsg != null)
            {
                return PackMsgs(zmqMsg.Dest, zmqMsg.User, zmqMsg.EndPoint, zmqMsg.Action, zmqMsg.Args);
            }
            return null;
        }
        /// <summary>
        /// Inverse of PackMsgs: it needs more than four frames, maps frames 0 to 3 to the header
        /// fields and copies the rest into Args. Otherwise it returns null.
        /// </summary>
        public static ZmqMsg UnpackMsgs(string[] msgs)
        {
            ZmqMsg sender = null;
            int baseLen = 4;
            if (msgs != null && msgs.Length > baseLen)
            {
                sender = new ZmqMsg();
                sender.Dest = msgs[0];
                sender.User = msgs[1];
                sender.EndPoint = msgs[2];
                sender.Action = msgs[3];
                sender.Args = new string[msgs.Length - baseLen];
                Array.Copy(msgs, baseLen, sender.Args, 0, sender.Args.Length);
            }
            return sender;
        }

        /// <summary>
        /// Chooses by destination name: TopicAll and TopicServer get their own actions, and any
        /// other name starting with Topic counts as a group. Anything else, such as a plain user
        /// name, gives MsgToUser.
        /// </summary>
        public static string MsgAction(string dest)
        {
            string action = "";
            if (dest.StartsWith("Topic"))
            {
                if (dest.Equals("TopicAll"))
                {
                    action = "MsgToAll";
                }
                else if (dest.Equals("TopicServer"))
                {
                    action = "MsgToServer";
                }
                else
                {
                    action = "MsgToGroup";
                }
            }
            else
            {
                action = "MsgToUser";
            }
            return action;
        }
        #endregion
        #region EndPoint处理类
        /// <summary>
        /// SocketCode is the socket's hash code, the key the server recomputes on disconnect. The
        /// local endpoint is read only after a non-null remote one, and an exception leaves the
        /// remaining endpoint fields null. A null event or socket yields a null session.
        /// </summary>
        public static ZmqSession MakeSession(NetMQMonitorSocketEventArgs e)
        {
            ZmqSession session = null;
            if (e != null && e.Socket != null)
            {
                session = new ZmqSession();
                session.SocketCode = e.Socket.GetHashCode();
                try
                {
                    if (e.Socket.RemoteEndPoint != null)
                    {
                        var endPoint = e.Socket.RemoteEndPoint;
                        session.RemoteEndPoint = ZmqUtils.endpointToStr(endPoint);
                        try
                        {
                            if (e.Socket.LocalEndPoint != null)
                            {
                                var endPoint1 = e.Socket.LocalEndPoint;
                                session.LocalEndPoint = ZmqUtils.endpointToStr(endPoint1);
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return session;
        }
        #endregion
    }
}
