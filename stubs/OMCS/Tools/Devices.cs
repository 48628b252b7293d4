// 替身：代替 Oraycn OMCS.dll 的设备枚举 OMCS.Tools.Camera.GetCameras() 与
// OMCS.Tools.SoundDevice.GetMicrophones()/GetSpeakers()。
// 不访问真实硬件：固定报告一个替身摄像头（320x240、640x480、1280x720 各 30 帧，1920x1080 5 帧）、
// 一个与之同名关联的麦克风和一个扬声器，序号都是 0。
using System.Collections.Generic;
using System.Drawing;

namespace OMCS.Tools
{
    /// <summary>
    /// 摄像头枚举
    /// </summary>
    public static class Camera
    {
        internal const string STANDIN_CAMERA_NAME = "OMCS Stand-in Camera";

        public static List<CameraInformation> GetCameras()
        {
            List<CameraCapability> capabilities = new List<CameraCapability>();
            capabilities.Add(new CameraCapability(new Size(320, 240), 30));
            capabilities.Add(new CameraCapability(new Size(640, 480), 30));
            capabilities.Add(new CameraCapability(new Size(1280, 720), 30));
            capabilities.Add(new CameraCapability(new Size(1920, 1080), 5));

            List<CameraInformation> cameras = new List<CameraInformation>();
            cameras.Add(new CameraInformation(0, STANDIN_CAMERA_NAME, "@device:pnp:omcs-standin-camera-0", capabilities));
            return cameras;
        }
    }

    /// <summary>
    /// 声音设备枚举
    /// </summary>
    public static class SoundDevice
    {
        public static List<MicrophoneInformation> GetMicrophones()
        {
            List<MicrophoneInformation> microphones = new List<MicrophoneInformation>();
            microphones.Add(new MicrophoneInformation(0, "麦克风 (" + Camera.STANDIN_CAMERA_NAME + ")", "@device:cm:omcs-standin-microphone-0"));
            return microphones;
        }

        public static List<SpeakerInformation> GetSpeakers()
        {
            List<SpeakerInformation> speakers = new List<SpeakerInformation>();
            speakers.Add(new SpeakerInformation(0, "扬声器 (OMCS Stand-in Audio)"));
            return speakers;
        }
    }
}
