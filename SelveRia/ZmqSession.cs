/*
 * Holds one subscriber connection's user, topic, local and remote endpoints and socket code. It
 * converts them to and from a single '#'-separated string used in the server's broadcast payloads.
 */
using System;

namespace SelveRia
{
    public class ZmqSession
    {
        private string user;
        private string topic;
        private string localEndPoint;
        private string remoteEndPoint;
        private int socketCode;

        public string User { get { return this.user; } set { this.user = value; } }
        public string Topic { get { return this.topic; } set { this.topic = value; } }
        public string LocalEndPoint { get { return this.localEndPoint; } set { this.localEndPoint = value; } }
        public string RemoteEndPoint { get { return this.remoteEndPoint; } set { this.remoteEndPoint = value; } }
        public int SocketCode { get { return this.socketCode; } set { this.socketCode = value; } }
        public ZmqSession()
        {
            ;
        }
        /// <summary>
        /// 解析字符串
        /// </summary>
        /// <param name="data">data</param>
        public ZmqSession(string data)
            : this()
        {
            // Exactly five parts are required; otherwise every field keeps its default (null
            // strings, code 0). A non-numeric last part makes Convert.ToInt32 throw.
            char[] splitSign = { '#' };
            string[] dataArr = data.Split(splitSign);
            if (dataArr.Length == 5)
            {
                user = dataArr[0];
                topic = dataArr[1];
                localEndPoint = dataArr[2];
                remoteEndPoint = dataArr[3];
                socketCode = Convert.ToInt32(dataArr[4]);
            }
        }
        /// <summary>
        /// Inverse of the parsing constructor, so u1#t1#L#R#42 round-trips. A '#' inside any field
        /// yields more than five parts, and the text then no longer parses.
        /// </summary>
        public override string ToString()
        {
            string[] dataArr = { user, topic, localEndPoint, remoteEndPoint, socketCode.ToString() };
            return String.Join('#'.ToString(), dataArr);
        }
    }
}
