// 替身：代替 Oraycn OMCS.dll 的连接结果枚举 OMCS.Passive.ConnectResult（只含替身连接器给出的取值）。
namespace OMCS.Passive
{
    /// <summary>
    /// 连接到其他用户设备的结果
    /// </summary>
    public enum ConnectResult
    {
        /// <summary>连接成功</summary>
        Succeed,
        /// <summary>本机的多媒体管理器还未登录</summary>
        NotInitialized,
        /// <summary>目标用户不在线</summary>
        TargetNotOnline
    }
}
