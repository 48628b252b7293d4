// 替身：代替 Oraycn OMCS.dll 命名空间 OMCS.Tools 下的设备信息类
// CameraInformation、CameraCapability、MicrophoneInformation、SpeakerInformation（只含代码读取的属性）。
using System.Collections.Generic;
using System.Drawing;

namespace OMCS.Tools
{
    /// <summary>
    /// 摄像头的一种能力：分辨率及该分辨率下的最大帧率
    /// </summary>
    public class CameraCapability
    {
        public CameraCapability(Size videoSize, int maxFrameRate)
        {
            this.VideoSize = videoSize;
            this.MaxFrameRate = maxFrameRate;
        }

        public Size VideoSize { get; private set; }

        public int MaxFrameRate { get; private set; }
    }

    /// <summary>
    /// 摄像头
    /// </summary>
    public class CameraInformation
    {
        public CameraInformation(int index, string name, string description, List<CameraCapability> cameraCapabilities)
        {
            this.Index = index;
            this.Name = name;
            this.Description = description;
            this.CameraCapabilities = cameraCapabilities ?? new List<CameraCapability>();
        }

        public int Index { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// 设备标识；虚拟（软件）设备以 "@device:sw:" 开头
        /// </summary>
        public string Description { get; private set; }

        public List<CameraCapability> CameraCapabilities { get; private set; }
    }

    /// <summary>
    /// 麦克风
    /// </summary>
    public class MicrophoneInformation
    {
        public MicrophoneInformation(int index, string name, string description)
        {
            this.Index = index;
            this.Name = name;
            this.Description = description;
        }

        public int Index { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// 设备标识；虚拟（软件）设备以 "@device:sw:" 开头
        /// </summary>
        public string Description { get; private set; }
    }

    /// <summary>
    /// 扬声器
    /// </summary>
    public class SpeakerInformation
    {
        public SpeakerInformation(int index, string name)
        {
            this.Index = index;
            this.Name = name;
        }

        public int Index { get; private set; }

        public string Name { get; private set; }
    }
}
