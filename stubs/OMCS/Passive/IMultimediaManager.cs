// 替身：代替 Oraycn OMCS.dll 的多媒体管理器接口 OMCS.Passive.IMultimediaManager
// （只含 GarleLin.OmcsClient 用到的属性、方法与事件）。
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using ESBasic;

namespace OMCS.Passive
{
    /// <summary>
    /// 多媒体管理器：保存本机设备的设置，登录 OMCS 服务器，并报告连接与设备事件。
    /// 由 MultimediaManagerFactory.GetSingleton() 取得，用完转为 IDisposable 释放。
    /// </summary>
    public interface IMultimediaManager
    {
        bool AutoReconnect { get; set; }
        string CoursewaresRootPath { get; set; }

        int CameraDeviceIndex { get; set; }
        int MicrophoneDeviceIndex { get; set; }
        int SpeakerIndex { get; set; }

        Size CameraVideoSize { get; set; }
        int CameraEncodeQuality { get; set; }
        int DesktopEncodeQuality { get; set; }
        int MaxCameraFrameRate { get; set; }
        int MaxDesktopFrameRate { get; set; }

        ChannelMode ChannelMode { get; set; }

        /// <summary>
        /// 已登录且未释放
        /// </summary>
        bool Working { get; }

        /// <summary>
        /// 掉线后重连成功（参数为服务器地址）
        /// </summary>
        event CbGeneric<IPEndPoint> ConnectionRebuildSucceed;

        /// <summary>
        /// 与服务器的连接断开（参数为服务器地址）
        /// </summary>
        event CbGeneric<IPEndPoint> ConnectionInterrupted;

        /// <summary>
        /// 连接到其他用户设备的连接器断开
        /// </summary>
        event CbGeneric<IMultimediaConnector, ConnectorDisconnectedType> ConnectorDisconnected;

        /// <summary>
        /// 本机某设备被某个来宾连接（来宾用户名，设备类型）
        /// </summary>
        event CbGeneric<string, MultimediaDeviceType> DeviceConnected;

        /// <summary>
        /// 本机某设备被某个来宾释放（来宾用户名，设备类型）
        /// </summary>
        event CbGeneric<string, MultimediaDeviceType> DeviceDisconnected;

        /// <summary>
        /// 登录 OMCS 服务器
        /// </summary>
        void Initialize(string userID, string password, string serverIP, int serverPort);

        /// <summary>
        /// 正在连接本机某类设备的来宾
        /// </summary>
        List<string> GetGuests(MultimediaDeviceType deviceType);
    }
}
