// 替代 Interop.WMPLib.dll（Windows Media Player 的 COM 互操作程序集）里 AxWindowsMediaPlayer 用到的接口和枚举：
// 只有 MediaPlayHelper 调用的成员。真实程序集是单独的 Interop.WMPLib.dll，这里与 AxWMPLib 放在同一个替身程序集里。
namespace WMPLib
{
    /// <summary>
    /// 播放状态
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsReady = 10
    }

    /// <summary>
    /// 播放控制
    /// </summary>
    public interface IWMPControls
    {
        double currentPosition { get; set; }
        void play();
        void pause();
        void stop();
    }

    /// <summary>
    /// 播放设置
    /// </summary>
    public interface IWMPSettings
    {
        bool autoStart { get; set; }
    }

    /// <summary>
    /// 当前媒体
    /// </summary>
    public interface IWMPMedia
    {
        string sourceURL { get; }
        double duration { get; }
    }
}
