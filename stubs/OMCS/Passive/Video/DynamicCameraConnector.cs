// 替身：代替 Oraycn OMCS.dll 的摄像头连接器 OMCS.Passive.Video.DynamicCameraConnector
// （briveria.FormChat 用它连接某个用户的摄像头并取当前画面，用于拍照和录像）。
// 替身没有 OMCS 服务器，不传输任何视频：本进程的多媒体管理器在工作（已登录）时连接成功，
// 当前画面是一张按管理器的摄像头分辨率生成的替身画面（灰底，写着摄像头的主人和时间）；
// 录像（BeginRecord/EndRecord，替身自有的成员）不编码任何视频，只写一个说明录了什么的占位文件。
using System;
using System.Drawing;
using ESBasic;

namespace OMCS.Passive.Video
{
    /// <summary>
    /// 连接到某个用户摄像头的连接器
    /// </summary>
    public class DynamicCameraConnector : IMultimediaConnector, IDisposable
    {
        private bool connected = false;

        /// <summary>
        /// 摄像头的主人（用户ID，多摄像头时为 用户ID@摄像头序号）
        /// </summary>
        public string OwnerID { get; private set; }

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool Connected
        {
            get { return connected; }
        }

        /// <summary>
        /// 连接结束（成功或失败）
        /// </summary>
        public event CbGeneric<ConnectResult> ConnectEnded;

        /// <summary>
        /// 开始连接某个用户的摄像头；结束时发出 ConnectEnded
        /// </summary>
        public void BeginConnect(string destUserID)
        {
            OwnerID = destUserID;
            ConnectResult result;
            if (string.IsNullOrWhiteSpace(destUserID))
            {
                result = ConnectResult.TargetNotOnline;
            }
            else if (!MultimediaManagerFactory.GetSingleton().Working)
            {
                result = ConnectResult.NotInitialized;
            }
            else
            {
                result = ConnectResult.Succeed;
            }
            connected = result == ConnectResult.Succeed;
            CbGeneric<ConnectResult> handler = ConnectEnded;
            if (handler != null)
            {
                handler(result);
            }
        }

        /// <summary>
        /// 当前画面（未连接时为 null）
        /// </summary>
        public Bitmap GetCurrentImage()
        {
            if (!connected)
            {
                return null;
            }
            Size size = MultimediaManagerFactory.GetSingleton().CameraVideoSize;
            if (size.Width <= 0 || size.Height <= 0)
            {
                size = new Size(640, 480);
            }
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.DimGray);
                using (Font font = new Font(FontFamily.GenericSansSerif, 16F))
                {
                    g.DrawString(OwnerID + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.White, 10F, 10F);
                }
            }
            return bmp;
        }

        private string recordFile = null;
        private DateTime recordBegin;

        /// <summary>
        /// 开始把画面录到文件（替身：结束时写占位文件）
        /// </summary>
        public void BeginRecord(string filePath)
        {
            if (!connected)
            {
                throw new InvalidOperationException("摄像头未连接");
            }
            recordFile = filePath;
            recordBegin = DateTime.Now;
        }

        /// <summary>
        /// 结束录像，返回录像文件名（没有在录时为 null）
        /// </summary>
        public string EndRecord()
        {
            string file = recordFile;
            recordFile = null;
            if (file != null)
            {
                System.IO.File.WriteAllText(file, "OMCS stand-in recording (no media): " + OwnerID + " "
                    + recordBegin.ToString("yyyy-MM-dd HH:mm:ss") + " - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return file;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            recordFile = null;
            connected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
