/*
 * Shows and edits one user's profile held in a JObject. The caller sets the public user field
 * before the form loads. Load copies its fields into the controls. OK checks that nickname, name
 * and birthday are filled, posts the form values to the server, and on success writes the edited
 * values back into the same JObject and closes with DialogResult.OK. The caller reads the changes
 * from the object it passed in.
 */
using System;
using System.Windows.Forms;
using RaltaFen.Net.Http;
using PrileTro;
using Newtonsoft.Json.Linq;

namespace briveria.user
{
    //用户信息编辑
    public partial class FormUserEdit : FormBase
    {
        public FormUserEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before the form is shown; while it is null, both Load and OK return
        /// without doing anything.
        /// </summary>
        public JObject user;

        private void FormUserEdit_Load(object sender, EventArgs e)
        {
            try
            {
                if (user == null)
                {
                    return;
                }

                // Each key must exist: a missing key gives a null token, so ToString throws. The
                // catch below then shows the message, and the remaining controls keep their
                // designer defaults.
                this.txLoginName.Text = user["loginName"].ToString();
                this.txNickName.Text = user["nickName"].ToString();
                this.txName.Text = user["name"].ToString();
                this.txCardId.Text = user["cardId"].ToString();
                // Only the exact string "男" selects male; any other value, including an empty one,
                // selects female.
                if (user["sex"].ToString().Equals("男"))
                {
                    rbMale.Checked = true;
                    rbFemale.Checked = false;
                }
                else
                {
                    rbMale.Checked = false;
                    rbFemale.Checked = true;
                }

                dtPickerBirthday.Value = Convert.ToDateTime(user["birthday"].ToString()); //服务器给的是“yyyy-MM-dd HH:mm”，Mono 的 Text 只认 CustomFormat

                this.txDescription.Text = user["description"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        } 

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (user == null)
                {
                    return;
                }

                string nickName = this.txNickName.Text;
                if (string.IsNullOrWhiteSpace(nickName))
                {
                    MessageBox.Show("昵称不能为空。", "提示");
                    txNickName.Focus();
                    return;
                }

                string name = this.txName.Text;
                if (string.IsNullOrWhiteSpace(name))
                {
                    MessageBox.Show("姓名不能为空。", "提示");
                    txName.Focus();
                    return;
                }

                // The picker's custom format gives text such as "1990-05-01", so this check only
                // fails if that format yields no text.
                string birthday = this.dtPickerBirthday.Text;
                if (string.IsNullOrWhiteSpace(birthday))
                {
                    MessageBox.Show("出生日期不能为空。", "提示");
                    dtPickerBirthday.Focus();
                    return;
                }

                string sex = "";
                if (rbMale.Checked)
                {
                    sex = "男";
                }
                else
                {
                    sex = "女";
                }

                string cardId = this.txCardId.Text;
                string description = this.txDescription.Text;

                String path = "/hw/userService/set.action";
                System.Collections.Specialized.NameValueCollection nvl = new System.Collections.Specialized.NameValueCollection();
                // id, loginName and identifyId are sent back unchanged from the loaded object, so
                // the read-only login name box never affects what is saved.
                nvl.Add("id", user["id"].ToString());
                nvl.Add("loginName", user["loginName"].ToString());
                nvl.Add("identifyId", user["identifyId"].ToString());
                nvl.Add("nickName", nickName);
                nvl.Add("name", name);
                // Turns "1990-05-01" into "1990-05-01 00:00", the date-plus-time shape the server
                // uses.
                nvl.Add("birthday", birthday + " 00:00");
                nvl.Add("sex", sex);
                nvl.Add("cardId", cardId);
                nvl.Add("description", description);

                AppHttp.Post(this, "保存用户信息", path, nvl, data =>
                {
                    JObject rt = JObject.Parse(data);
                    // The local object is only updated inside the callback that receives the
                    // response data. A failure leaves it unchanged and keeps the form open.
                    this.user["nickName"] = nickName;
                    this.user["name"] = name;
                    this.user["cardId"] = cardId;
                    this.user["sex"] = sex;
                    // Stores the date without the " 00:00" suffix that was sent to the server.
                    this.user["birthday"] = birthday;
                    this.user["description"] = description;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }, msg =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing with Cancel leaves the user object exactly as it was loaded.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
