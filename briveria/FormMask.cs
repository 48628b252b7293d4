using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 锁屏蒙版：盖住整个屏幕，双击解锁（AppUtils.ShowMask以模式窗口打开）
    /// </summary>
    public class FormMask : Form
    {
        private Label lblTips;

        public FormMask()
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
            this.lblTips.Font = new Font("微软雅黑", 24F);
            this.lblTips.ForeColor = Color.White;
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "屏幕已锁定，双击解锁";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTips.DoubleClick += new EventHandler(this.FormMask_DoubleClick);
            // 
            // FormMask
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.lblTips);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormMask";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new EventHandler(this.FormMask_Load);
            this.DoubleClick += new EventHandler(this.FormMask_DoubleClick);
            this.ResumeLayout(false);
        }

        //盖住整个屏幕
        private void FormMask_Load(object sender, EventArgs e)
        {
            this.Bounds = Screen.PrimaryScreen.Bounds;
        }

        //解锁
        private void FormMask_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
