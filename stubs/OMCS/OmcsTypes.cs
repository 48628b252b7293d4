// 替身：代替 Oraycn OMCS.dll 命名空间 OMCS 下的枚举 MultimediaDeviceType、ChannelMode
// （只含 GarleLin / briveria 用到的取值）。
namespace OMCS
{
    /// <summary>
    /// 多媒体设备类型（摄像头、麦克风、电脑桌面、电子白板、短消息）
    /// </summary>
    public enum MultimediaDeviceType
    {
        CAMERA,
        AUDIO,
        DESKTOP,
        WHITEBOARD,
        MESSAGE
    }

    /// <summary>
    /// 与 OMCS 服务器之间的通道模式
    /// </summary>
    public enum ChannelMode
    {
        MesChannel
    }
}
