using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria.user
{
    /// <summary>
    /// 修改会员卡支付密码（UCMemberCard 打开）：窗口里直接放一个 UCChangePass，
    /// 给它 cardId 后就走会员卡密码修改（memberCardService/changePW），成功时 UCChangePass 关闭本窗口
    /// </summary>
    public class FormChangePass : FormBase
    {
        /// <summary>
        /// 会员卡ID
        /// </summary>
        public string cardId = "";

        private UCChangePass ucChangePass;

        public FormChangePass()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ucChangePass = new UCChangePass();
            this.SuspendLayout();
            // 
            // ucChangePass
            // 
            this.ucChangePass.Dock = DockStyle.Fill;
            this.ucChangePass.Name = "ucChangePass";
            // 
            // FormChangePass
            // 
            this.ClientSize = new Size(420, 290);
            this.Controls.Add(this.ucChangePass);
            this.Name = "FormChangePass";
            this.Text = "修改会员卡支付密码";
            this.Load += new EventHandler(this.FormChangePass_Load);
            this.ResumeLayout(false);
        }

        private void FormChangePass_Load(object sender, EventArgs e)
        {
            try
            {
                //UCChangePass成功后关闭它的Parent，所以直接放在本窗口里
                this.ucChangePass.cardId = this.cardId;
                AppUtils.BindVars(this, this.ucChangePass);
                this.ucChangePass.InitModule();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
