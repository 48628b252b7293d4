/*
 * Carries one unpacked message, with its destination, sending user, sender endpoint, action and
 * remaining data arguments, plus text forms for logging and for rejoining the arguments.
 */
using System;
using System.Text;

namespace SelveRia
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public class ZmqMsg
    {
        private string dest;     // 目标主题
        private string user;     // 用户
        private string endPoint; // 端点
        private string action;   // 操作
        /// <summary>
        /// Data entries that follow the header fields.
        /// </summary>
        private string[] args;    // 数据

        public string Dest
        {
            get { return dest; }
            set { dest = value; }
        }

        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public string EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        public string[] Args
        {
            get { return args; }
            set { args = value; }
        }

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // Header fields come first, then each argument with its index, such as ",args[0]=".
            strBuilder.Append("dest=" + dest + ",user=" + user + ",endPoint=" + endPoint + ",action=" + action);
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    strBuilder.Append(",args[" + i + "]=" + args[i]);
                }
            }
            return strBuilder.ToString();
        }

        public string ArgsToString()
        {
            // Rejoins the arguments with commas, the separator ZmqClient uses to join frames.
            return string.Join(ZmqConst.MSG_SEP_BODY.ToString(), args);
        }
    }
}
