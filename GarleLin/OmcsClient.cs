/*
 * Wraps the OMCS multimedia manager for a WinForms client and forwards its connection, connector
 * and device events to caller-supplied delegates. The constructor stores the host, port, seat
 * number and callbacks, then configures the factory's singleton manager: device indices, video
 * size, encode quality, frame rates and channel mode. It then subscribes five handlers, calls
 * Initialize, and raises a synthetic connection-success. Each handler drops the event if its
 * callback or form is missing or the form is being disposed. Otherwise it marshals itself onto the
 * form's thread with Invoke and calls a do* method, which builds the arguments and calls the
 * delegate. Close disposes the manager and clears the field, after which IsWorking reports false.
 */
using System;
using System.Collections.Generic;

using OMCS;
using OMCS.Passive;

using ESBasic;
using RaltaFen;

namespace GarleLin
{
    /// <summary>
    /// 请使用同步方式，异步方式经常会与应用窗体发生矛盾，还不如采用被动方式，自已取。
    /// 异步方式可能引发OMCS内部不停的推送信息过来，但是却来不及处理导致内存暴增。
    /// </summary>
    public class OmcsClient
    {
        /// <summary>
        /// Receives connected=true or false, plus the stored seat number, the endpoint's address
        /// text and port, and a short status text chosen by the calling handler.
        /// </summary>
        public delegate void OnConnectionEventDelegate(IMultimediaManager multimediaManager, bool connected, string seatNum, string address, int port, string desc);
        /// <summary>
        /// The last argument is a readable reason picked in doConnectorDisconnectedEvent from the
        /// raw disconnect type, which is also passed through.
        /// </summary>
        public delegate void OnConnectorDisconnectedEventDelegate(IMultimediaManager multimediaManager, IMultimediaConnector multimediaConnector
            , ConnectorDisconnectedType connectorDisconnectedType, string disconnectedReason);

        /// <summary>
        /// guestsCnt is the size of the manager's guest list for that device type, read when the
        /// event is forwarded.
        /// </summary>
        public delegate void OnDeviceEventDelegate(IMultimediaManager multimediaManager, bool connected
            , MultimediaDeviceType deviceType, string guest, int guestsCnt);


        /// <summary>
        /// Any of these three callbacks may be null; a handler whose callback is null ignores its
        /// event before any marshaling.
        /// </summary>
        private OnConnectionEventDelegate onConnectionEvent = null;
        private OnConnectorDisconnectedEventDelegate onConnectorDisconnectedEvent = null;
        private OnDeviceEventDelegate onDeviceEvent = null;

        private Logger log = null;
        /// <summary>
        /// Used for the disposal check and for Invoke. When it is null, every manager handler
        /// returns without calling its callback.
        /// </summary>
        private System.Windows.Forms.Form form = null;

        /// <summary>
        /// Set from MultimediaManagerFactory.GetSingleton in the constructor; Close disposes it and
        /// sets it to null.
        /// </summary>
        IMultimediaManager multimediaManager = null;

        private string serverHost = "127.0.0.1";
        private int serverPort ;
        private string seatNum = "";


        public IMultimediaManager GetManager() {
            return this.multimediaManager;
        }

        /// <summary>
        /// 允许传一个form，以便能处理事件后对于form窗体的Invoke(to refresh GUI)
        /// </summary>
        public OmcsClient(Logger log, System.Windows.Forms.Form form, OmcsParams clientParams
            , OnConnectionEventDelegate onConnectionEvent, OnDeviceEventDelegate onDeviceEvent
            , OnConnectorDisconnectedEventDelegate onConnectorDisconnectedEvent)
        {
            this.log = log;
            this.form = form;
            this.serverHost = clientParams.ServerHost;
            this.serverPort = clientParams.ServerPort;
            this.seatNum = clientParams.SeatNum;
            

            this.onConnectionEvent = onConnectionEvent;
            this.onDeviceEvent = onDeviceEvent;
            this.onConnectorDisconnectedEvent = onConnectorDisconnectedEvent;

            multimediaManager = MultimediaManagerFactory.GetSingleton();

            multimediaManager.AutoReconnect = true;

            multimediaManager.CoursewaresRootPath = clientParams.CoursewaresRootPath;

            multimediaManager.MicrophoneDeviceIndex = clientParams.MicrophoneIndex;
            multimediaManager.SpeakerIndex = clientParams.SpeakerIndex;
            multimediaManager.CameraDeviceIndex = clientParams.CameraIndex;
            

            multimediaManager.CameraVideoSize = clientParams.CameraVideoSize;

            multimediaManager.CameraEncodeQuality = clientParams.CameraEncodeQuality;
            multimediaManager.DesktopEncodeQuality = clientParams.DesktopEncodeQuality;

            multimediaManager.MaxCameraFrameRate = clientParams.MaxCameraFrameRate;
            multimediaManager.MaxDesktopFrameRate = clientParams.MaxDesktopFrameRate;

            multimediaManager.ChannelMode = ChannelMode.MesChannel;

            // Handlers are attached before Initialize, so events raised during initialization
            // already reach them.
            multimediaManager.ConnectionRebuildSucceed += new CbGeneric<System.Net.IPEndPoint>(MultimediaManager_ConnectionRebuildSucceed);
            multimediaManager.ConnectionInterrupted += new CbGeneric<System.Net.IPEndPoint>(MultimediaManager_ConnectionInterrupted);
            multimediaManager.ConnectorDisconnected += new CbGeneric<IMultimediaConnector, ConnectorDisconnectedType>(MultimediaManager_ConnectorDisconnected);
            multimediaManager.DeviceConnected += new CbGeneric<string, MultimediaDeviceType>(MultimediaManager_DeviceConnected);
            multimediaManager.DeviceDisconnected += new CbGeneric<string, MultimediaDeviceType>(MultimediaManager_DeviceDisconnected);
            
            // Passes the seat number, an empty string, and the configured host and port.
            multimediaManager.Initialize(this.seatNum, "", this.serverHost, this.serverPort);
        
            //非连接(掉线恢复)则强制触发!
            System.Net.IPEndPoint remoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(serverHost), serverPort);
            // Reports a connection success straight after Initialize, through the same path a real
            // rebuild event takes. If the constructor runs off the form's thread, the handler
            // marshals this call too.
            this.MultimediaManager_ConnectionRebuildSucceed(remoteEP);

        }

        /// <summary>
        /// A second call does nothing because the field is already null; the do* methods also check
        /// for null before using the manager.
        /// </summary>
        public void Close() {
            if (multimediaManager != null)
            {
                ((IDisposable)multimediaManager).Dispose();
                multimediaManager = null;
            }
        }

        /// <summary>
        /// Returns false after Close or before a manager exists; otherwise it returns the manager's
        /// Working flag.
        /// </summary>
        public bool IsWorking() {
            bool rnt = false;
            if (this.multimediaManager != null) {
                rnt = this.multimediaManager.Working;
            }
            return rnt;
        }

        /// <summary>
        /// Reads and writes the manager's CameraDeviceIndex directly, with no separate copy kept
        /// here.
        /// </summary>
        public int CameraIndex {
            get {
                return this.multimediaManager.CameraDeviceIndex;
            }
            set
            {
                this.multimediaManager.CameraDeviceIndex = value;
            }
        }

        /// <summary>
        /// Pass-through to the manager's MicrophoneDeviceIndex, like CameraIndex.
        /// </summary>
        public int MicrophoneIndex
        {
            get
            {
                return this.multimediaManager.MicrophoneDeviceIndex;
            }
            set
            {
                this.multimediaManager.MicrophoneDeviceIndex = value;
            }
        }

        private void doConnectionEvent(bool connected, System.Net.IPEndPoint ipEndPoint, string desc) {
            if (this.onConnectionEvent != null)
            {
                string address = "";
                int port = 0;
                if (ipEndPoint != null) {
                    port = ipEndPoint.Port;
                    if (ipEndPoint.Address != null) {
                        address = ipEndPoint.Address.ToString();
                    }
                }
                if (this.log != null) {
                    this.log.Info("OmcsClient.doConnectionEvent connected=" + connected + ", seatNum=" + this.seatNum + ", address=" + address + ", port=" + port);
                }
                this.onConnectionEvent(this.multimediaManager, connected, this.seatNum, address, port, desc);
            }
        }

        private void doDeviceEvent(bool connected, string guest, MultimediaDeviceType deviceType) {
            if (this.multimediaManager != null && this.onDeviceEvent != null) //对于每一个视频设备，都分别通知，包含屏幕捕捉，摄像头，浏览器插件，等等
            {
                // The guest list is fetched per event, so the count reflects the manager's state
                // when the UI thread processes the notification.
                List<string> guests = multimediaManager.GetGuests(deviceType);
                
                if (this.log != null)
                {
                    this.log.Info("OmcsClient.doDeviceEvent connected=" + connected + ", deviceType=" + deviceType.ToString() + ", guest=" + guest + ", guestsCount=" + guests.Count);
                }
                this.onDeviceEvent(this.multimediaManager, connected, deviceType, guest, guests.Count);
            }
        }

        private void doConnectorDisconnectedEvent(IMultimediaConnector connector, ConnectorDisconnectedType type)
        {
            if (this.multimediaManager != null && this.onConnectorDisconnectedEvent != null)
            {
                // Fallback text for any type not matched below; the chain maps SELF, REMOTE,
                // CLOSE_CONNECTOR, CLOSE_DEVICE and TRIAL_TIMEOUT to their own texts.
                string dstType = "(连接器)其他原因失去连接";
                if (type == ConnectorDisconnectedType.SELF)
                {
                    dstType = "客户端(连接器)掉线";
                }
                else if (type == ConnectorDisconnectedType.REMOTE)
                {
                    dstType = "主机端(设备)掉线";
                }
                else if (type == ConnectorDisconnectedType.CLOSE_CONNECTOR)
                {
                    dstType = "客户端(连接器)主动断开到设备的连接";
                }
                else if (type == ConnectorDisconnectedType.CLOSE_DEVICE)
                {
                    dstType = "主机端(设备)主动断开客户端(连接器)到设备连接";
                }
                else if (type == ConnectorDisconnectedType.TRIAL_TIMEOUT)
                {
                    dstType = "OMCS试用超时";
                }
                this.onConnectorDisconnectedEvent(this.multimediaManager, connector, type, dstType);
            }
        }
        
        #region ============MultimediaManager&Connector的连接回调函数============
        /// <summary>
        /// Serves both real reconnect events from the manager and the forced call in the
        /// constructor.
        /// </summary>
        private void MultimediaManager_ConnectionRebuildSucceed(System.Net.IPEndPoint ipEndPoint) {
            // The empty catch discards any exception, including one thrown by the caller's
            // callback, so none propagates back to the code that raised the event.
            try
            {
                // Without a callback, a form or an endpoint the event is dropped silently.
                if (this.onConnectionEvent != null && this.form != null && ipEndPoint != null)
                {
                    // Invoke on a form that is disposing or disposed would throw, so the event is
                    // dropped instead.
                    if (this.form.Disposing || this.form.IsDisposed)
                    {
                        return;
                    }

                    // Invoke blocks this thread until the UI thread re-runs this method. There
                    // InvokeRequired is false, so the else branch forwards the event exactly once.
                    if (this.form.InvokeRequired == true)
                    {
                        this.form.Invoke(new CbGeneric<System.Net.IPEndPoint>(this.MultimediaManager_ConnectionRebuildSucceed), new object[] { ipEndPoint });
                    }
                    else
                    {
                        this.doConnectionEvent(true, ipEndPoint, "连接成功");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same guard and marshaling steps as the rebuild handler, but it reports connected=false
        /// with the text for a broken connection.
        /// </summary>
        private void MultimediaManager_ConnectionInterrupted(System.Net.IPEndPoint ipEndPoint)
        {
            try
            {
                if (this.onConnectionEvent != null && this.form != null && ipEndPoint != null)
                {
                    if (this.form.Disposing || this.form.IsDisposed)
                    {
                        return;
                    }
                    if (this.form.InvokeRequired == true)
                    {
                        this.form.Invoke(new CbGeneric<System.Net.IPEndPoint>(this.MultimediaManager_ConnectionInterrupted), new object[] { ipEndPoint });
                    }
                    else
                    {
                        this.doConnectionEvent(false, ipEndPoint, "连接断开");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Also requires a non-null connector; both the connector and the type are passed through
        /// Invoke unchanged.
        /// </summary>
        private void MultimediaManager_ConnectorDisconnected(IMultimediaConnector connector, ConnectorDisconnectedType type)
        {
            try
            {
                if (this.onConnectorDisconnectedEvent != null && this.form != null && connector != null)
                {
                    if (this.form.Disposing || this.form.IsDisposed)
                    {
                        return;
                    }
                    if (this.form.InvokeRequired == true)
                    {
                        this.form.Invoke(new CbGeneric<IMultimediaConnector, ConnectorDisconnectedType>(this.MultimediaManager_ConnectorDisconnected), new object[] { connector, type });
                    }
                    else
                    {
                        this.doConnectorDisconnectedEvent(connector, type);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Unlike the connection handlers, it does not check guest for null; it forwards
        /// connected=true to doDeviceEvent once on the UI thread.
        /// </summary>
        private void MultimediaManager_DeviceConnected(string guest, MultimediaDeviceType deviceType)
        {
            try
            {
                if (this.onDeviceEvent != null && this.form != null)
                {
                    if (this.form.Disposing || this.form.IsDisposed)
                    {
                        return;
                    }
                    if (this.form.InvokeRequired == true)
                    {
                        this.form.Invoke(new CbGeneric<string, MultimediaDeviceType>(this.MultimediaManager_DeviceConnected), new object[] { guest, deviceType });
                    }
                    else
                    {
                        this.doDeviceEvent(true, guest, deviceType);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Counterpart of DeviceConnected: same checks and marshaling, forwarding connected=false.
        /// </summary>
        private void MultimediaManager_DeviceDisconnected(string guest, MultimediaDeviceType deviceType)
        {
            try
            {
                if (this.onDeviceEvent != null && this.form != null)
                {
                    if (this.form.Disposing || this.form.IsDisposed)
                    {
                        return;
                    }
                    if (this.form.InvokeRequired == true)
                    {
                        this.form.Invoke(new CbGeneric<string, MultimediaDeviceType>(this.MultimediaManager_DeviceDisconnected), new object[] { guest, deviceType });
                    }
                    else
                    {
                        this.doDeviceEvent(false, guest, deviceType);
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
