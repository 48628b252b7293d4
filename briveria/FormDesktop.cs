using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaFen;

namespace briveria
{
    /// <summary>
    /// 学生端观看老师共享的桌面（老师结束共享时由主窗体关闭）
    /// </summary>
    public class FormDesktop : FormBase
    {
        public bool closing = false;        //主窗体关闭时置为true，学生自己不能关闭

        private string desktopOwner;        //共享桌面的席位号（老师主机M001）
        private Label lblTips;

        public FormDesktop(Logger log, string desktopOwner)
        {
            this.log = log;
            this.desktopOwner = desktopOwner;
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
            this.lblTips.Font = new Font("微软雅黑", 14F);
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "正在连接【" + desktopOwner + "】的桌面……";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormDesktop
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.lblTips);
            this.Name = "FormDesktop";
            this.Text = "老师桌面";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.FormDesktop_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FormDesktop_FormClosing);
            this.ResumeLayout(false);
        }

        private void FormDesktop_Shown(object sender, EventArgs e)
        {
            this.ConnectDesktop();
        }

        //共享期间学生不能关闭
        private void FormDesktop_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 连接老师桌面（音视频连接重建后主窗体再次调用）
        /// </summary>
        public void ConnectDesktop()
        {
            this.lblTips.Text = "正在观看【" + desktopOwner + "】的桌面";
            if (log != null)
            {
                log.Debug("ConnectDesktop " + desktopOwner);
            }
        }
    }
}
