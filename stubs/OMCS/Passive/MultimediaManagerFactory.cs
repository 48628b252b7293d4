// 替身：代替 Oraycn OMCS.dll 的 OMCS.Passive.MultimediaManagerFactory 及其返回的多媒体管理器。
// 这里没有 OMCS 服务器，也不采集、不传输任何音视频：管理器只保存代码给它的设置，
// Initialize 后处于工作状态（Working），Dispose 时发出 ConnectionInterrupted（参数为登录时的服务器地址）后停止工作。
// 没有来宾能经服务器连接本机设备，所以 GetGuests 为空，DeviceConnected/DeviceDisconnected/ConnectorDisconnected 不会发出。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using ESBasic;

namespace OMCS.Passive
{
    /// <summary>
    /// 取得进程内唯一的多媒体管理器
    /// </summary>
    public static class MultimediaManagerFactory
    {
        private static readonly object locker = new object();
        private static StandInMultimediaManager singleton = null;

        /// <summary>
        /// 取得单例；上一个已释放时给一个新的
        /// </summary>
        public static IMultimediaManager GetSingleton()
        {
            lock (locker)
            {
                if (singleton == null || singleton.Disposed)
                {
                    singleton = new StandInMultimediaManager();
                }
                return singleton;
            }
        }
    }

    /// <summary>
    /// 替身管理器：保存设置，报告连接状态，不传媒体
    /// </summary>
    internal sealed class StandInMultimediaManager : IMultimediaManager, IDisposable
    {
        private IPEndPoint serverEndPoint = null;
        private bool working = false;
        private bool disposed = false;

        public bool AutoReconnect { get; set; }
        public string CoursewaresRootPath { get; set; }

        public int CameraDeviceIndex { get; set; }
        public int MicrophoneDeviceIndex { get; set; }
        public int SpeakerIndex { get; set; }

        public Size CameraVideoSize { get; set; }
        public int CameraEncodeQuality { get; set; }
        public int DesktopEncodeQuality { get; set; }
        public int MaxCameraFrameRate { get; set; }
        public int MaxDesktopFrameRate { get; set; }

        public ChannelMode ChannelMode { get; set; }

        public bool Working
        {
            get { return working; }
        }

        internal bool Disposed
        {
            get { return disposed; }
        }

        public event CbGeneric<IPEndPoint> ConnectionRebuildSucceed;
        public event CbGeneric<IPEndPoint> ConnectionInterrupted;
        public event CbGeneric<IMultimediaConnector, ConnectorDisconnectedType> ConnectorDisconnected;
        public event CbGeneric<string, MultimediaDeviceType> DeviceConnected;
        public event CbGeneric<string, MultimediaDeviceType> DeviceDisconnected;

        public void Initialize(string userID, string password, string serverIP, int serverPort)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("IMultimediaManager");
            }

            IPAddress address;
            if (IPAddress.TryParse(serverIP, out address))
            {
                serverEndPoint = new IPEndPoint(address, serverPort);
            }
            working = true;
        }

        public List<string> GetGuests(MultimediaDeviceType deviceType)
        {
            return new List<string>();
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;

            bool wasWorking = working;
            working = false;

            CbGeneric<IPEndPoint> interrupted = ConnectionInterrupted;
            if (wasWorking && interrupted != null && serverEndPoint != null)
            {
                interrupted(serverEndPoint);
            }

            ConnectionRebuildSucceed = null;
            ConnectionInterrupted = null;
            ConnectorDisconnected = null;
            DeviceConnected = null;
            DeviceDisconnected = null;
        }
    }
}
