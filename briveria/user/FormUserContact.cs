/*
 * A dialog that adds or edits one contact entry of a user: a contact type chosen from a list
 * loaded through a selection dialog, plus a free-text contact value. The caller may set
 * userContact before showing the form, and Load copies its type and value into the fields. The OK
 * button checks both fields, posts the full record to the set service, stores the parsed reply in
 * userContact and closes with DialogResult.OK. The type can only change through btnSelectType,
 * because txType is read-only.
 */
namespace briveria.user
{
    using PrileTro;
    using RaltaFen.Net.Http;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using CCWin;
    using CCWin.SkinControl;

    public class FormUserContact : FormBase
    {
        /// <summary>
        /// Both start empty, so a new contact cannot be saved until a type has been picked.
        /// </summary>
        private string typeId = "";
        private string typeName = "";

        private IContainer components = null;
        private Panel panelBtn;
        private SkinButton btnCancel;
        private SkinButton btnOk;
        private SkinButton btnSelectType;
        private SkinTextBox txUri;
        private SkinTextBox txType;
        private Label lblTypeReq;
        private Label lblType;
        private Label lblUriReq;
        private Label lblUri;

        /// <summary>
        /// Null means a new contact. After a successful save it holds the parsed response, so the
        /// caller reads it once the dialog returns OK.
        /// </summary>
        public JObject userContact;
        /// <summary>
        /// Null before the first selection. It is replaced by the list each selection returns and
        /// passed back in on later clicks.
        /// </summary>
        private List<ListItem> types;

        public FormUserContact()
        {
            this.InitializeComponent();
        }

        private void FormUserContact_Load(object sender, EventArgs e)
        {
            try
            {
                // A key missing from userContact makes the indexer return null, so ToString
                // throws. The catch below shows that message and leaves the fields partly filled.
                if (this.userContact != null)
                {
                    this.typeId = this.userContact["typeId"].ToString();
                    this.typeName = this.userContact["typeName"].ToString();
                    this.txType.Text = this.typeName;
                    this.txUri.Text = this.userContact["uri"].ToString();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提醒");
            }
        }

        private void btnSelectType_Click(object sender, EventArgs e)
        {
            try
            {
                SelectResult result = AppUtils.SelectItems(this, this.types, "加载联系方式类型", this.typeId, "/hw/contactTypeService/find.action", null, 0, "", "", "id", "name");
                this.types = result.List;
                // Fields change only when an item was chosen and its id differs from the current
                // one. Cancelling or re-picking the same type keeps the fields as they are.
                if ((result.SelectedItem != null) && !this.typeId.Equals(result.SelectedItem.Id))
                {
                    this.typeId = result.SelectedItem.Id;
                    this.typeName = result.SelectedItem.Name;
                    this.txType.Text = this.typeName;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The type is checked before the contact value. The first empty one shows a
                // prompt, gets focus and stops the save, so no request is sent.
                if (string.IsNullOrWhiteSpace(this.typeId) || string.IsNullOrWhiteSpace(this.typeName))
                {
                    MessageBox.Show("类型不能为空", "提示");
                    this.txType.Focus();
                }
                else
                {
                    string text = this.txUri.Text;
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        MessageBox.Show("联系方式不能为空", "提示");
                        this.txUri.Focus();
                    }
                    else
                    {
                        // These defaults describe a new record: id "0", owned by the current
                        // userInfo. When editing, all of them are replaced by values from
                        // userContact, so the record keeps its original owner, identifyCode and
                        // expireTime.
                        string id = "0";
                        string userId = userInfo.Id.ToString();
                        string loginName = userInfo.LoginName;
                        string nickName = userInfo.NickName;
                        string name = userInfo.Name;
                        string identifyCode = "";
                        string expireTime = "";
                        if (this.userContact != null)
                        {
                            id = this.userContact["id"].ToString();
                            userId = this.userContact["userId"].ToString();
                            loginName = this.userContact["loginName"].ToString();
                            nickName = this.userContact["nickName"].ToString();
                            name = this.userContact["userName"].ToString();
                            identifyCode = this.userContact["identifyCode"].ToString();
                            expireTime = this.userContact["expireTime"].ToString();
                        }
                        string serviceName = "/hw/userContactService/set.action";
                        NameValueCollection setParts = new NameValueCollection();
                        setParts.Add("id", id);
                        setParts.Add("userId", userId);
                        setParts.Add("loginName", loginName);
                        setParts.Add("nickName", nickName);
                        // The local name is sent under the key "userName", which matches the key
                        // read back from userContact.
                        setParts.Add("userName", name);
                        setParts.Add("typeId", this.typeId);
                        setParts.Add("typeName", this.typeName);
                        setParts.Add("uri", text);
                        setParts.Add("identifyCode", identifyCode);
                        setParts.Add("expireTime", expireTime);
                        // On success the reply replaces userContact before the dialog closes. On
                        // failure only a message is shown and the form stays open, so the user can
                        // retry.
                        AppHttp.Post(this, "保存相关联系人", serviceName, setParts, delegate(string data)
                        {
                            this.userContact = JObject.Parse(data);
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }, delegate(string msg)
                        {
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling leaves userContact as the caller passed it.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提醒");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the three button handlers and the Load handler. Making
        /// txType read-only here is what confines type changes to the selection dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserContact));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.btnSelectType = new CCWin.SkinControl.SkinButton();
            this.txUri = new CCWin.SkinControl.SkinTextBox();
            this.txType = new CCWin.SkinControl.SkinTextBox();
            this.lblTypeReq = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblUriReq = new System.Windows.Forms.Label();
            this.lblUri = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // panelBtn
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 166);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(425, 62);
            this.panelBtn.TabIndex = 35;
            // btnCancel
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(281, 18);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnOk
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(173, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // btnSelectType
            this.btnSelectType.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectType.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectType.DownBack = null;
            this.btnSelectType.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Location = new System.Drawing.Point(357, 56);
            this.btnSelectType.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectType.MouseBack = null;
            this.btnSelectType.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Name = "btnSelectType";
            this.btnSelectType.NormlBack = null;
            this.btnSelectType.Size = new System.Drawing.Size(36, 29);
            this.btnSelectType.TabIndex = 51;
            this.btnSelectType.Text = "…";
            this.btnSelectType.UseVisualStyleBackColor = false;
            this.btnSelectType.Click += new System.EventHandler(this.btnSelectType_Click);
            // txUri
            this.txUri.BackColor = System.Drawing.Color.Transparent;
            this.txUri.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txUri.DownBack")));
            this.txUri.Icon = null;
            this.txUri.IconIsButton = false;
            this.txUri.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txUri.IsPasswordChat = '\0';
            this.txUri.IsSystemPasswordChar = false;
            this.txUri.Lines = new string[0];
            this.txUri.Location = new System.Drawing.Point(132, 104);
            this.txUri.Margin = new System.Windows.Forms.Padding(0);
            this.txUri.MaxLength = 32767;
            this.txUri.MinimumSize = new System.Drawing.Size(37, 35);
            this.txUri.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txUri.MouseBack")));
            this.txUri.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txUri.Multiline = true;
            this.txUri.Name = "txUri";
            this.txUri.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txUri.NormlBack")));
            this.txUri.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txUri.ReadOnly = false;
            this.txUri.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txUri.Size = new System.Drawing.Size(263, 35);
            this.txUri.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txUri.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txUri.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txUri.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txUri.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txUri.SkinTxt.Multiline = true;
            this.txUri.SkinTxt.Name = "BaseText";
            this.txUri.SkinTxt.Size = new System.Drawing.Size(249, 23);
            this.txUri.SkinTxt.TabIndex = 0;
            this.txUri.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txUri.SkinTxt.WaterText = "";
            this.txUri.TabIndex = 50;
            this.txUri.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txUri.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txUri.WaterText = "";
            this.txUri.WordWrap = true;
            // txType
            this.txType.BackColor = System.Drawing.Color.Transparent;
            this.txType.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txType.DownBack")));
            this.txType.Icon = null;
            this.txType.IconIsButton = false;
            this.txType.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.IsPasswordChat = '\0';
            this.txType.IsSystemPasswordChar = false;
            this.txType.Lines = new string[0];
            this.txType.Location = new System.Drawing.Point(132, 52);
            this.txType.Margin = new System.Windows.Forms.Padding(0);
            this.txType.MaxLength = 32767;
            this.txType.MinimumSize = new System.Drawing.Size(37, 35);
            this.txType.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txType.MouseBack")));
            this.txType.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.Multiline = true;
            this.txType.Name = "txType";
            this.txType.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txType.NormlBack")));
            this.txType.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txType.ReadOnly = true;
            this.txType.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txType.Size = new System.Drawing.Size(217, 35);
            this.txType.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txType.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txType.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txType.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txType.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txType.SkinTxt.Multiline = true;
            this.txType.SkinTxt.Name = "BaseText";
            this.txType.SkinTxt.ReadOnly = true;
            this.txType.SkinTxt.Size = new System.Drawing.Size(203, 23);
            this.txType.SkinTxt.TabIndex = 0;
            this.txType.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.SkinTxt.WaterText = "";
            this.txType.TabIndex = 49;
            this.txType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txType.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.WaterText = "";
            this.txType.WordWrap = true;
            // lblTypeReq
            this.lblTypeReq.AutoSize = true;
            this.lblTypeReq.ForeColor = System.Drawing.Color.Red;
            this.lblTypeReq.Location = new System.Drawing.Point(37, 62);
            this.lblTypeReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTypeReq.Name = "lblTypeReq";
            this.lblTypeReq.Size = new System.Drawing.Size(15, 15);
            this.lblTypeReq.TabIndex = 45;
            this.lblTypeReq.Text = "*";
            // lblType
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(53, 62);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(67, 15);
            this.lblType.TabIndex = 46;
            this.lblType.Text = "方式类型";
            // lblUriReq
            this.lblUriReq.AutoSize = true;
            this.lblUriReq.ForeColor = System.Drawing.Color.Red;
            this.lblUriReq.Location = new System.Drawing.Point(37, 114);
            this.lblUriReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUriReq.Name = "lblUriReq";
            this.lblUriReq.Size = new System.Drawing.Size(15, 15);
            this.lblUriReq.TabIndex = 47;
            this.lblUriReq.Text = "*";
            // lblUri
            this.lblUri.AutoSize = true;
            this.lblUri.Location = new System.Drawing.Point(53, 114);
            this.lblUri.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUri.Name = "lblUri";
            this.lblUri.Size = new System.Drawing.Size(67, 15);
            this.lblUri.TabIndex = 48;
            this.lblUri.Text = "联系方式";
            // FormUserContact
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 232);
            this.Controls.Add(this.btnSelectType);
            this.Controls.Add(this.txUri);
            this.Controls.Add(this.txType);
            this.Controls.Add(this.lblTypeReq);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblUriReq);
            this.Controls.Add(this.lblUri);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormUserContact";
            this.Text = "编辑联系方式";
            this.Load += new System.EventHandler(this.FormUserContact_Load);
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
