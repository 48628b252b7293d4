/*
 * A dialog that creates or edits one related-contact record with a relation type, a contact name
 * and a phone number. A caller can set userRelation before showing the form, and the Load handler
 * copies its fields into the inputs. The type is picked through a selection dialog, which fills
 * typeId and typeName. OK checks the three inputs and posts every field to the save service. If
 * the save succeeds, userRelation is replaced with the server's reply, DialogResult becomes OK and
 * the form closes, so the caller reads the saved record from userRelation afterwards.
 */
using System;
using System.Windows.Forms;
using PrileTro;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using RaltaFen.Net.Http;

namespace briveria.user
{
    public partial class FormUserRelation : FormBase
    {
        public FormUserRelation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Null means a new record. After a successful save it holds the parsed server response
        /// rather than the caller's object.
        /// </summary>
        public JObject userRelation;
        /// <summary>
        /// Null until the first selection. The list returned by each selection is passed into the
        /// next SelectItems call.
        /// </summary>
        private List<ListItem> types;
        /// <summary>
        /// Chosen type id. txType is read-only and only shows typeName, so these two fields are the
        /// source for saving, and an empty value counts as no type chosen.
        /// </summary>
        private string typeId = "";
        private string typeName = "";
        private void FormUserRelation_Load(object sender, EventArgs e) 
        {
            try
            {
                if (userRelation != null)
                {
                    // Concatenating with "" turns a missing key, which gives a null token, into an
                    // empty string instead of throwing.
                    typeId = userRelation["typeId"] + "";
                    typeName = userRelation["typeName"] + "";
                    txType.Text = typeName;
                    txName.Text = userRelation["name"] + "";
                    txPhone.Text = userRelation["phone"] + "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        private void btnSelectType_Click(object sender, EventArgs e)
        {
            try
            {
                SelectResult result = AppUtils.SelectItems(mainParent, types,
                    "加载关系类型", typeId,
                    "/hw/relationTypeService/find.action", null, 0, "", "", "id", "name");
                // The returned list is stored even when nothing was selected.
                types = result.List;
                // Fields change only for a new, different selection, so cancelling or re-picking
                // the current type leaves them as they are.
                if (result.SelectedItem != null
                    && !typeId.Equals(result.SelectedItem.Id))
                {
                    typeId = result.SelectedItem.Id;
                    typeName = result.SelectedItem.Name;
                    txType.Text = typeName;
                }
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
                // Both type parts must be present, so a loaded record with an id but no typeName
                // is rejected here.
                if(string.IsNullOrWhiteSpace(typeId) || string.IsNullOrWhiteSpace(typeName))
                {
                    MessageBox.Show("类型不能为空", "提示");
                    txType.Focus();
                    return;
                }
                string name = txName.Text;
                if (string.IsNullOrWhiteSpace(name))
                {
                    MessageBox.Show("联系人不能为空", "提示");
                    txName.Focus();
                    return;
                }
                string phone = txPhone.Text;
                if (string.IsNullOrWhiteSpace(phone))
                {
                    MessageBox.Show("联系电话不能为空", "提示");
                    txPhone.Focus();
                    return;
                }
                // For a new record, id and relationUserId are "0" and the owner fields come from
                // the current user. When editing, all of them are copied from the loaded record,
                // so the owner is kept.
                string id = "0", userId = userInfo.Id + "", loginName = userInfo.LoginName,
                  nickName = userInfo.NickName, userName = userInfo.Name, relationUserId = "0";
                if (userRelation != null)
                {
                    id = userRelation["id"] + "";
                    userId = userRelation["userId"] + "";
                    loginName = userRelation["loginName"] + "";
                    nickName = userRelation["nickName"] + "";
                    userName = userRelation["userName"] + "";
                    relationUserId = userRelation["relationUserId"] + "";
                }
                string requestUrl = "/hw/userRelationService/set.action";
                NameValueCollection reqParams = new NameValueCollection();
                reqParams.Add("id", id);
                reqParams.Add("userId", userId);
                reqParams.Add("loginName", loginName);
                reqParams.Add("nickName", nickName);
                reqParams.Add("userName", userName);
                reqParams.Add("typeId", typeId);
                reqParams.Add("typeName", typeName);
                reqParams.Add("name", name);
                reqParams.Add("phone", phone);
                reqParams.Add("relationUserId", relationUserId);
                AppHttp.Post(this,"保存相关联系人", requestUrl, reqParams,
                    (data) =>
                    {
                        // The form closes only in this success path. On failure the message
                        // callback leaves the dialog open with the input intact.
                        userRelation = JObject.Parse(data);
                        DialogResult = DialogResult.OK;
                        Close();
                    },
                    (msg) =>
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
                // The caller sees Cancel and userRelation is left unchanged.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
