using System.Drawing;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 学生端启动画面（主窗体加载完成后关闭）
    /// </summary>
    public class FormFlash : FormBase
    {
        private Label lblTips;

        public FormFlash()
        {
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
            this.lblTips.Text = "书法e学宝正在启动，请稍候……";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormFlash
            // 
            this.ClientSize = new Size(480, 270);
            this.ControlBox = false;
            this.Controls.Add(this.lblTips);
            this.Name = "FormFlash";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
