using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarleLin;
using OMCS;
using OMCS.Passive;
using OMCS.Tools;
using PrileTro;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 本地缓存（Utils.GetAppCachePath("hw")）里的 SysConfig.db：没有就从 out/db 复制（CacheUtils.InitCache），
    /// 记下测试会改的 OMCS 设置，结束时还原。
    /// </summary>
    public class OmcsSysConfigFixture : IDisposable
    {
        private readonly int cameraIndex0;
        private readonly string audioVideoDevices0;

        public OmcsSysConfigFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "out", "db")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            Assert.NotNull(dir);
            CacheUtils.InitCache(Path.Combine(dir, "out", "db"), false, false);

            cameraIndex0 = SysConfig.GetInt("OmcsCameraIndex", -1);
            audioVideoDevices0 = SysConfig.GetString("OmcsAudioVideoDevices", "");
        }

        public void Dispose()
        {
            SysConfig.SetValue("OmcsCameraIndex", cameraIndex0);
            SysConfig.SetValue("OmcsAudioVideoDevices", audioVideoDevices0);
        }
    }

    /// <summary>
    /// GarleLin：OmcsHelper 按 FormMain 的方式创建（设备取自 OMCS 替身），OmcsClient 的连接事件，OmcsParams 的字符串形式
    /// </summary>
    [Collection("HwCache")]
    public class GarleLinTests : IClassFixture<OmcsSysConfigFixture>, IDisposable
    {
        private const string CAMERA_KEY = "0_OMCS Stand-in Camera";

        private readonly Form form = new Form();
        private readonly List<string> connectionEvents = new List<string>();

        public GarleLinTests(OmcsSysConfigFixture fixture)
        {
            SysConfig.SetValue("OmcsCameraIndex", -1);
            SysConfig.SetValue("OmcsAudioVideoDevices", "");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// 与 FormMain_Load 一样：偏好取自 SysConfig，设备列表传 null（由 OMCS 枚举）
        /// </summary>
        private OmcsHelper newHelper(List<CameraInformation> cameras = null, List<MicrophoneInformation> microphones = null)
        {
            OmcsPrefer omcsPrefer = Utils.ToEnum<OmcsPrefer>(SysConfig.GetString("OmcsPreferVideoSizeMode", OmcsPrefer.Fix.ToString()));
            return new OmcsHelper(new Logger(Logger.Level.OFF), form, omcsPrefer,
                new OmcsClient.OnConnectionEventDelegate(onConnection),
                new OmcsClient.OnDeviceEventDelegate((m, connected, type, guest, cnt) => { }),
                new OmcsClient.OnConnectorDisconnectedEventDelegate((m, c, type, reason) => { }), cameras, microphones, null);
        }

        private void onConnection(IMultimediaManager multimediaManager, bool connected, string seatNum, string address, int port, string desc)
        {
            connectionEvents.Add(connected + "|" + seatNum + "|" + address + ":" + port + "|" + desc);
        }

        [Fact]
        public void DeviceLists_AndDefaultsSavedToSysConfig()
        {
            OmcsHelper helper = newHelper();

            Assert.Single(helper.GetCameras());
            Assert.Single(helper.GetMicrophones());
            Assert.Single(helper.GetSpeakers());
            Assert.Equal("0", helper.GetCameraIndexSS());
            Assert.Equal(0, helper.GetCameraMatchMicrophoneIndex(0));

            string info = helper.GetDeviceInfo();
            Assert.Contains("0、摄像头 (OMCS Stand-in Camera)", info);
            Assert.Contains("1920x1080 【5】", info);
            Assert.Contains("关联：0、麦克风 (OMCS Stand-in Camera)", info);
            Assert.Contains("扬声器：", info);

            // SyncConfig：未设默认摄像头时记下第一个，并按偏好（Fix → 640x480）写下各摄像头的分辨率
            Assert.Equal(0, SysConfig.GetInt("OmcsCameraIndex", -1));
            Assert.Equal(CAMERA_KEY + "=640x480", SysConfig.GetString("OmcsAudioVideoDevices", ""));
        }

        [Fact]
        public void Open_RaisesConnected_Close_RaisesDisconnected()
        {
            OmcsHelper helper = newHelper();
            string dir = Path.Combine(Path.GetTempPath(), "Coursewares");

            helper.Open("127.0.0.1", 18702, "S001_0", dir);
            Assert.True(helper.IsWorking());
            Assert.Equal(new[] { "True|S001_0|127.0.0.1:18702|连接成功" }, connectionEvents);
            OmcsParams clientParams = helper.GetClientParams();
            Assert.Equal(0, clientParams.CameraIndex);
            Assert.Equal(0, clientParams.MicrophoneIndex);
            Assert.Equal(new Size(640, 480), clientParams.CameraVideoSize);

            helper.Close();
            Assert.False(helper.IsWorking());
            Assert.Equal("False|S001_0|127.0.0.1:18702|连接断开", connectionEvents[1]);
            Assert.Equal(2, connectionEvents.Count);
        }

        [Fact]
        public void OmcsParams_RoundTripsThroughStartArgs()
        {
            OmcsHelper helper = newHelper();
            helper.SetParams("127.0.0.1", 18702, "M001@1", "/tmp/hw/Coursewares");
            helper.GetClientParams().CameraVideoSize = new Size(1280, 720);
            string startArgs = helper.GetClientParams().ToString();

            // LorviTo 收到的启动参数
            OmcsHelper lorviTo = newHelper();
            lorviTo.SetParams(startArgs);
            OmcsParams p = lorviTo.GetClientParams();
            Assert.Equal(startArgs, p.ToString());
            Assert.Equal("M001@1", p.SeatNum);
            Assert.Equal(new Size(1280, 720), p.CameraVideoSize);
            Assert.Equal("Fix", p.CameraPrefer);

            // 字段不足 13 个：保持默认值
            Assert.Equal(-1, new OmcsParams("/tmp#0#0").CameraIndex);
        }

        [Fact]
        public void CameraVideoSize_FollowsConfigAndFrameRate()
        {
            OmcsHelper helper = newHelper();
            CameraInformation camera = helper.GetCameras()[0];

            SysConfig.SetValue("OmcsAudioVideoDevices", CAMERA_KEY + "=1280x720");
            Assert.Equal(new Size(1280, 720), helper.GetCameraVideoSize(camera, helper.LoadConfig()));

            // 1920x1080 只有 5 帧：先找 30 帧的尺寸，回到 640x480
            SysConfig.SetValue("OmcsAudioVideoDevices", CAMERA_KEY + "=1920x1080");
            Assert.Equal(new Size(640, 480), helper.GetCameraVideoSize(camera, helper.LoadConfig()));

            Assert.Equal(new Size(1280, 720), helper.GetPreferVideoSize(camera, OmcsPrefer.Max));
            Assert.Equal(new Size(320, 240), helper.GetPreferVideoSize(camera, OmcsPrefer.Min));
        }

        [Fact]
        public void CameraMatchesMicrophoneByName_VirtualDevicesSkipped()
        {
            List<CameraCapability> caps = new List<CameraCapability> { new CameraCapability(new Size(640, 480), 30) };
            List<CameraInformation> cameras = new List<CameraInformation>
            {
                new CameraInformation(0, "USB Camera A", "@device:pnp:a", caps),
                new CameraInformation(1, "HD Webcam", "@device:pnp:b", caps),
                new CameraInformation(2, "Virtual Cam", "@device:sw:c", caps)
            };
            List<MicrophoneInformation> microphones = new List<MicrophoneInformation>
            {
                new MicrophoneInformation(0, "麦克风 (HD Webcam)", "@device:cm:0"),
                new MicrophoneInformation(1, "麦克风 (USB Camera A)", "@device:cm:1"),
                new MicrophoneInformation(2, "Virtual Mic", "@device:sw:2")
            };

            OmcsHelper helper = newHelper(cameras, microphones);

            Assert.Equal("0_1", helper.GetCameraIndexSS());
            Assert.Equal(2, helper.GetMicrophones().Count);
            Assert.Equal(1, helper.GetCameraMatchMicrophoneIndex(0));
            Assert.Equal(0, helper.GetCameraMatchMicrophoneIndex(1));
            Assert.Equal(-1, helper.GetCameraMatchMicrophoneIndex(2));
        }
    }
}
