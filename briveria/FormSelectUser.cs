using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 选择共享的学生（在线的学生席位，来自Zmq用户列表）
    /// </summary>
    public class FormSelectUser : FormBase
    {
        public List<string> selectedUsers;          //选中的用户（null表示全部）

        private CheckedListBox clbUsers;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectUser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.clbUsers = new CheckedListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbUsers
            // 
            this.clbUsers.CheckOnClick = true;
            this.clbUsers.Font = new Font("微软雅黑", 10.5F);
            this.clbUsers.Location = new Point(12, 40);
            this.clbUsers.Name = "clbUsers";
            this.clbUsers.Size = new Size(356, 300);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(188, 352);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(283, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormSelectUser
            // 
            this.ClientSize = new Size(380, 394);
            this.Controls.Add(this.clbUsers);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSelectUser";
            this.Text = "选择学生";
            this.Load += new EventHandler(this.FormSelectUser_Load);
            this.ResumeLayout(false);
        }

        private void FormSelectUser_Load(object sender, EventArgs e)
        {
            try
            {
                if (zmqHelper != null)
                {
                    foreach (string user in zmqHelper.GetUsers("S"))
                    {
                        clbUsers.Items.Add(user, selectedUsers == null || selectedUsers.Contains(user));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> users = new List<string>();
            foreach (object item in clbUsers.CheckedItems)
            {
                users.Add(item.ToString());
            }
            if (users.Count == 0)
            {
                MessageBox.Show("请选择学生。", "提示");
                return;
            }
            selectedUsers = users;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
