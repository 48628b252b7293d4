using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 输入会员卡支付密码（报名收费的远程培训班时，从会员卡余额扣费）：确定后 pass 为输入的密码
    /// </summary>
    public class FormInputPass : FormBase
    {
        public string pass = "";                    //输入的密码

        private Label lblPass;
        private TextBox txPass;
        private Button btnOk;
        private Button btnCancel;

        public FormInputPass()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPass = new Label();
            this.txPass = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new Point(12, 52);
            this.lblPass.Name = "lblPass";
            this.lblPass.Text = "会员卡支付密码";
            // 
            // txPass
            // 
            this.txPass.Font = new Font("微软雅黑", 10.5F);
            this.txPass.Location = new Point(130, 48);
            this.txPass.Name = "txPass";
            this.txPass.PasswordChar = '●';
            this.txPass.Size = new Size(220, 26);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(170, 96);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(265, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormInputPass
            // 
            this.ClientSize = new Size(370, 140);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.txPass);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormInputPass";
            this.Text = "输入会员卡密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(this.txPass.Text))
                {
                    MessageBox.Show("密码不能为空。", "提示");
                    this.txPass.Focus();
                    return;
                }
                pass = this.txPass.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
