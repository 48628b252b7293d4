/*
 * Shared protocol constants: endpoint templates, separators, timing values, topic names and action
 * strings that the client, helper and message classes use to build and recognize frames.
 */
namespace SelveRia
{
    /// <summary>
    /// ZMQ常量
    /// </summary>
    public class ZmqConst
    {
        public const string DATETIME_FORMAT_BEAT = "yyyy-MM-dd HH:mm:ss.fff"; // 日期时间格式
        /// <summary>
        /// 17 characters long; an OK ack is "OK" followed by this text, which gives the
        /// 19-character minimum checked in ZmqClient.
        /// </summary>
        public const string DATETIME_FORMAT_OK = "yyyyMMddHHmmssfff"; // OK的日期时间格式

        /// <summary>
        /// {0} takes a suffix; ZmqClient passes "sub" for its subscriber monitor.
        /// </summary>
        public const string URL_IPC = "inproc://zmq{0}.inproc"; // IPC地址
        /// <summary>
        /// {0} takes the host; requests and publishing use separate fixed ports.
        /// </summary>
        public const string URL_REP = "tcp://{0}:18703"; // 应答套接字地址
        public const string URL_PUB = "tcp://{0}:18704"; // 发布套接字地址

        public const string REP_OK = "OK"; // 应答成功
        public const string REP_ERR = "ERR"; // 应答失败

        public const char MSG_SEP_CHAR = '#'; // 消息分隔字符
        /// <summary>
        /// Separates session items in a user-list reply.
        /// </summary>
        public const char MSG_SEP_ITEM = '\b'; // 消息分隔项
        /// <summary>
        /// Joins frames into the text handed to callbacks; the helper splits the text back on it.
        /// </summary>
        public const char MSG_SEP_BODY = ','; // 消息段分隔

        /// <summary>
        /// In milliseconds; ZmqCore turns it into the send and receive timeout.
        /// </summary>
        public const int TIMEOUT_OPERATE = 100; // 操作超时时间
        public const int REP_INTERVAL = 100; // 应答间隔时间
        public const int RUN_INTERVAL = 10; // 运行间隔时间
        /// <summary>
        /// Seconds between client beats; multiplied by BEAT_TIMEOUT_CNT it gives the 15-second host
        /// heartbeat deadline.
        /// </summary>
        public const int BEAT_INTERVAL = 5; // 心跳间隔时间
        public const int BEAT_TIMEOUT_CNT = 3; // 指定间隔次数超时为超时

        /** 消息头信息 */
        public const string DEST_TOPIC = "Topic"; // 目标主题
        public const string TOPIC_SERVER = "TopicServer"; // 服务端主题
        public const string TOPIC_ALL = "TopicAll"; // 全部主题
        public const string TOPIC_MASTER = "TopicMaster"; // 主控端主题
        public const string TOPIC_CLIENT = "TopicClient"; // 客控端主题
        public const string TOPIC_DEVICE = "TopicDevice"; // 设备端主题
        public const string USER_MASTER_ID = "M001";

        /// <summary>
        /// Minimum frame count before index 3 is read as the action.
        /// </summary>
        public const int MSG_FRAME_THRESHOLD = 5; // 消息帧阀值

        // 用户
        public const int USER_LIST_ITEM_CNT = 4; // 每项用户个数

        public const string ZMQ_SERVER_SHUTDOWN = "ZmqServerShutdown";

        /// <summary>
        /// Prefix shared by every OprUser constant below; the helper matches it with StartsWith.
        /// </summary>
        public const string OPERATE_USER = "OprUser"; // 用户操作
        public const string OPERATE_USER_ONLINE = "OprUserOnline"; // 用户上线
        public const string OPERATE_USER_OFFLINE = "OprUserOffline"; // 用户下线
        public const string OPERATE_USER_LOGON = "OprUserLogon"; // 用户登录
        public const string OPERATE_USER_LIST_REQ = "OprUserListReq"; // 用户列表请求
        public const string OPERATE_USER_LIST_REP = "OprUserListRep"; // 用户列表响应
        public const string OPERATE_USER_SUB_REP = "OprUserSubRep"; // 订阅响应

        public const string MESSAGE_TO = "MsgTo"; // 发送消息
        public const string MESSAGE_TO_SERVER = "MsgToServer"; // 发送消息给服务器
        public const string MESSAGE_TO_USER = "MsgToUser"; // 发送消息给用户
        public const string MESSAGE_TO_GROUP = "MsgToGroup"; // 发送消息给指定组
        public const string MESSAGE_TO_ALL = "MsgToAll"; // 发送消息给所有

        public const string BEAT_TO = "BeatTo"; // 心跳
        public const string BEAT_TO_SERVER = "BeatToServer"; // 心跳给服务端
        public const string BEAT_TO_CLIENT = "BeatToClient"; // 心跳给客户端

        public const string ACTION_MESSAGE = "Msg"; // 消息
        public const string ACTION_OPERATE = "Opr"; // 操作
        /// <summary>
        /// Beats are recognized with StartsWith, so any action beginning with "Beat" counts as one.
        /// </summary>
        public const string ACTION_BEAT = "Beat"; // 心跳

        /// <summary>
        /// 命令常量
        /// </summary>
        public const string CMD_RECONNECT_SUB = "CmdReconnectSub"; // 重新连接订阅套接字
    }
}
