// 替身：代替 Oraycn OMCS.dll 命名空间 OMCS.Passive 下的连接器接口 IMultimediaConnector
// 与断开原因 ConnectorDisconnectedType（只含代码用到的取值）。
// 替身不建立到其他用户设备的连接器，所以从不发出 ConnectorDisconnected。
namespace OMCS.Passive
{
    /// <summary>
    /// 连接到其他用户设备的连接器（代码只把它作为事件参数传递）
    /// </summary>
    public interface IMultimediaConnector
    {
    }

    /// <summary>
    /// 连接器断开的原因
    /// </summary>
    public enum ConnectorDisconnectedType
    {
        /// <summary>客户端(连接器)掉线</summary>
        SELF,
        /// <summary>主机端(设备)掉线</summary>
        REMOTE,
        /// <summary>客户端(连接器)主动断开到设备的连接</summary>
        CLOSE_CONNECTOR,
        /// <summary>主机端(设备)主动断开客户端(连接器)到设备连接</summary>
        CLOSE_DEVICE,
        /// <summary>OMCS试用超时</summary>
        TRIAL_TIMEOUT
    }
}
