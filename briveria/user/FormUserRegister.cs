/*
 * Collects a new user's registration details, checks them, and posts them to a register endpoint.
 * A click on OK reads the fields in a fixed order and stops at the first missing or mismatched
 * value, showing a message and focusing that control. Only after every check passes are the values
 * put into a form-field collection and sent. On success the server's login name is stored in the
 * public loginName field and the form closes with DialogResult.OK, so a caller that opened it as a
 * dialog can read that field afterwards. Cancel closes with DialogResult.Cancel.
 */
using RaltaFen.Net.Http;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace briveria.user
{
    public partial class FormUserRegister : FormBase
    {
        //登录名
        public string loginName = "";

        //构造函数
        public FormUserRegister()
        {
            // This wires up the Load and both button Click handlers, so it must run before the
            // form is shown.
            InitializeComponent();
        }

        //窗体加载
        private void FormUserRegister_Load(object sender, EventArgs e)
        {
            try
            {
                // Puts the caret in the login-name box as soon as the form opens.
                txLoginName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //确定
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                //获取界面信息
                String loginName = txLoginName.Text;
                // Whitespace-only input counts as empty here; the early return means at most one
                // message is shown per click.
                if (String.IsNullOrWhiteSpace(loginName))//非空检验
                {
                    MessageBox.Show("登录名不能为空。", "提示");
                    txLoginName.Focus();
                    return;
                }
                String nickName = txNickName.Text;
                if (String.IsNullOrWhiteSpace(nickName))//非空检验
                {
                    MessageBox.Show("昵称不能为空。", "提示");
                    txNickName.Focus();
                    return;
                }
                String name = txName.Text;
                if (String.IsNullOrWhiteSpace(name))//非空检验
                {
                    MessageBox.Show("姓名不能为空。", "提示");
                    txName.Focus();
                    return;
                }
                // Both passwords are trimmed before they are compared and sent, so " abc" and
                // "abc" match. Login name, nickname and name are sent untrimmed.
                String pass = txPass.Text.Trim();
                if (String.IsNullOrWhiteSpace(pass))//非空检验
                {
                    MessageBox.Show(mainParent, "密码不能为空。", "提示");
                    txPass.Focus();
                    return;
                }
                String pass1 = txPass1.Text.Trim();
                if (String.IsNullOrWhiteSpace(pass1))//非空检验
                {
                    MessageBox.Show(mainParent, "确认密码不能为空。", "提示");
                    txPass1.Focus();
                    return;
                }
                if (!pass.Equals(pass1))//密码不一致
                {
                    MessageBox.Show(mainParent, "两次输入的密码不一致。", "提示");
                    txPass1.Focus();
                    return;
                }
                // The designer gives the picker the custom format yyyy-MM-dd, so this text looks
                // like "2001-05-07" and is sent as "2001-05-07 00:00".
                String birthday = dtPickerBirthday.Text;
                if (String.IsNullOrWhiteSpace(birthday))//非空检验
                {
                    MessageBox.Show("出生日期不能为空。", "提示");
                    dtPickerBirthday.Focus();
                    return;
                }
                String type = "";
                // The student button is checked in the designer, so an untouched form sends role
                // id "2"; any other choice sends "3".
                if (rbRoleStudent.Checked)
                {
                    type = "2";//学生
                }
                else
                {
                    type = "3";//成人
                }
                String sex = "";
                if (rbMale.Checked)
                {
                    sex = "男";
                }
                else
                {
                    sex = "女";
                }
                String cardId = txCardId.Text;
                String description = txDescription.Text;

                //申请注册
                String url = "/hw/auditService/register.action";
                NameValueCollection collection = new NameValueCollection();
                collection.Add("id", "0");
                collection.Add("roleId", type);
                collection.Add("loginName", loginName);
                collection.Add("nickName", nickName);
                collection.Add("name", name);
                collection.Add("sex", sex);
                collection.Add("password", pass);
                collection.Add("birthday", birthday + " 00:00");
                collection.Add("cardId", cardId);
                collection.Add("identifyId", "1");
                collection.Add("description", description);
                // The first callback handles success and the second shows the failure message,
                // leaving the form open so the user can correct the input.
                PrileTro.AppHttp.Post(this, "注册用户", url, collection, (String data) =>
                {
                    Newtonsoft.Json.Linq.JObject jSondata = Newtonsoft.Json.Linq.JObject.Parse(data);
                    // this.loginName is the form's public field, not the local variable of the
                    // same name declared above.
                    this.loginName = jSondata["loginName"].ToString();
                    DialogResult = DialogResult.OK;
                    Close();
                }, (String msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
