using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaFen;
using GarleLin;

namespace LorviTo
{
    /// <summary>
    /// 书法e学宝音视频：本摄像头连接OMCS期间一直开着的窗口（FormDevice是选设备的对话框，确定或取消后就关闭，做不了这个窗口）。
    /// 启动后按参数连接OMCS，再打开设备对话框，确定则按选择重新连接；双击窗口可再次选择设备。
    /// 主程序关闭时 OmcsHelper.CloseAll 用 WndMsg 向这个标题的窗口发送 SYNC_EXIT（wParam=11, lParam=22），收到后断开OMCS、结束进程。
    /// </summary>
    public class FormClient : briveria.FormBase
    {
        private OmcsParams clientParams;    //启动参数
        private FormDevice formDevice;      //打开着的设备对话框
        private bool exiting = false;       //收到了主程序的退出消息
        private Label lblTips;

        public FormClient(OmcsParams clientParams)
        {
            this.clientParams = clientParams;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTips = new Label();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Dock = DockStyle.Fill;
            this.lblTips.Name = "lblTips";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTips.DoubleClick += new EventHandler(this.lblTips_DoubleClick);
            // 
            // FormClient
            // 
            this.ClientSize = new Size(360, 120);
            this.Controls.Add(this.lblTips);
            this.Name = "FormClient";
            this.Text = OmcsConst.CLIENT_WINDOW_TITLE;
            this.Load += new EventHandler(this.FormClient_Load);
            this.Shown += new EventHandler(this.FormClient_Shown);
            this.FormClosed += new FormClosedEventHandler(this.FormClient_FormClosed);
            this.ResumeLayout(false);
        }

        #region 窗体加载及关闭
        private void FormClient_Load(object sender, EventArgs e)
        {
            try
            {
                log = Logger.GetInstance(Logger.Level.ALL, "hw");
                mainParent = this;
                omcsHelper = new OmcsHelper(log, this, Utils.ToEnum<OmcsPrefer>(clientParams.CameraPrefer),
                    new OmcsClient.OnConnectionEventDelegate(this.omcsClient_OnConnectionEvent),
                    new OmcsClient.OnDeviceEventDelegate(this.omcsClient_OnDeviceEvent),
                    new OmcsClient.OnConnectorDisconnectedEventDelegate(this.omcsClient_OnConnectorDisconnectedEvent), null, null, null);
                omcsHelper.SetParams(clientParams);
                omcsHelper.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("连接音视频出错：" + ex.Message, "提醒");
            }
        }

        private void FormClient_Shown(object sender, EventArgs e)
        {
            this.showFormDevice();
        }

        private void FormClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (omcsHelper != null)
                {
                    omcsHelper.Close();
                }
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }

        //主程序的退出消息
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WndMsg.SYNC_EXIT && m.WParam.ToInt32() == 11 && m.LParam.ToInt32() == 22)
            {
                //设备对话框还开着：先关对话框，它返回后再关窗口
                exiting = true;
                if (formDevice != null)
                {
                    formDevice.Close();
                }
                else
                {
                    this.Close();
                }
                return;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region 设备选择
        private void lblTips_DoubleClick(object sender, EventArgs e)
        {
            this.showFormDevice();
        }

        private void showFormDevice()
        {
            try
            {
                if (omcsHelper != null && omcsHelper.GetClientParams() != null)
                {
                    FormDevice dlg = new FormDevice();
                    dlg.omcsHelper = omcsHelper;
                    dlg.clientParams = omcsHelper.GetClientParams();
                    formDevice = dlg;
                    DialogResult result = dlg.ShowDialog(this);
                    formDevice = null;
                    if (exiting)
                    {
                        this.Close();
                    }
                    else if (result == DialogResult.OK)
                    {
                        omcsHelper.Reset(dlg.clientParams);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region Omcs事件
        private void omcsClient_OnConnectionEvent(OMCS.Passive.IMultimediaManager multimediaManager, bool connected, string seatNum, string address, int port, string desc)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new OmcsClient.OnConnectionEventDelegate(omcsClient_OnConnectionEvent), multimediaManager, connected, seatNum, address, port, desc);
                return;
            }
            lblTips.Text = "【" + seatNum + "】" + (connected ? "已连接 " : "已断开 ") + address + ":" + port
                + "\r\n" + omcsHelper.GetCameraName(omcsHelper.GetClientParams().CameraIndex, true);
        }

        private void omcsClient_OnDeviceEvent(OMCS.Passive.IMultimediaManager multimediaManager, bool connected, OMCS.MultimediaDeviceType deviceType, string guest, int guestsCnt)
        {
            if (log != null)
            {
                log.Info("LorviTo " + deviceType + (connected ? " 被连接：" : " 被释放：") + guest + "，当前访问人数：" + guestsCnt);
            }
        }

        private void omcsClient_OnConnectorDisconnectedEvent(OMCS.Passive.IMultimediaManager multimediaManager, OMCS.Passive.IMultimediaConnector multimediaConnector, OMCS.Passive.ConnectorDisconnectedType connectorDisconnectedType, string disconnectedReason)
        {
            if (log != null)
            {
                log.Info("LorviTo ConnectorDisconnected " + connectorDisconnectedType + disconnectedReason);
            }
        }
        #endregion
    }
}
