/*
 * A user control that lets a user change a password after checking the three entry boxes locally.
 * On submit it validates the old, new and confirmation values, then picks one of two service
 * endpoints based on cardId. It posts the id with the old and new passwords through AppHttp.Post,
 * and its callbacks report the outcome. A positive numeric reply counts as success: a
 * login-password change then calls ExitApp on the main form, while a card-password change closes
 * the parent form.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PrileTro;
using RaltaFen.Net.Http;

namespace briveria.user {
    public class UCChangePass : UCBase {

        /// <summary>
        /// Empty or whitespace selects the login-password endpoint with AppEnv.USER_ID; any other
        /// value is sent as the id for the card payment-password endpoint, so set it before the
        /// user submits.
        /// </summary>
        public string cardId = "";

        public UCChangePass() {

            InitializeComponent();
        }

        /// <summary>
        /// Only moves focus to the old-password box; an exception is shown in a message box instead
        /// of propagating.
        /// </summary>
        public override void InitModule() {

            try {
                txPass0.Focus();
            }
            catch (Exception e) {

                MessageBox.Show(e.Message, "提醒");
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message,
        /// focuses that box and returns.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e) {

            String tip;

            try {
                // Values are trimmed before comparison and sending, so " abc " and "abc" count as
                // the same password.
                string pass0 = txPass0.Text.Trim();
                if (String.IsNullOrWhiteSpace(pass0)) {

                    MessageBox.Show("旧密码不能为空。", "提示");
                    txPass0.Focus();
                    return;
                }

                string pass = txPass.Text.Trim();
                if (String.IsNullOrWhiteSpace(pass)) {

                    MessageBox.Show("新密码不能为空。", "提示");
                    txPass.Focus();
                    return;
                }

                // string.Equals is ordinal and case-sensitive, so old "Abc" and new "abc" pass
                // this check.
                if (pass0.Equals(pass)) {

                    MessageBox.Show("新旧密码不能相同。", "提示");
                    txPass.Focus();
                    return;
                }

                string pass1 = txPass1.Text.Trim();
                if (String.IsNullOrWhiteSpace(pass1)) {

                    MessageBox.Show("确认密码不能为空。", "提示");
                    txPass1.Focus();
                    return;
                }

                if (!pass.Equals(pass1)) {

                    MessageBox.Show("两次输入的密码不一致。", "提示");
                    txPass1.Focus();
                    return;
                }

                string id = AppEnv.USER_ID;
                // With no user id, nothing is sent and no message appears.
                if (!String.IsNullOrWhiteSpace(id)) {

                    NameValueCollection param = new NameValueCollection();

                    string url = "";
                    tip = "";
                    if (String.IsNullOrWhiteSpace(cardId)) {

                        tip = "用户登录密码修改";
                        url = "/hw/auditService/changePW.action";
                        param.Add("id", id);
                    }
                    else {
                        
                        tip = "会员卡支付密码修改";
                        url = "/hw/memberCardService/changePW.action";
                        param.Add("id", cardId);
                    }
                    // Both endpoints receive the same password0/password pair; only the id value
                    // differs.
                    param.Add("password0", pass0);
                    param.Add("password", pass);

                    AppHttp.Post(this.ParentForm, tip, url, param,
                        delegate(String data) {

                            // The reply must parse as an integer: "1" means success, while "0" or
                            // "-1" shows the failure message built from tip.
                            if (Convert.ToInt32(data) > 0) {

                                if (String.IsNullOrWhiteSpace(cardId)) {

                                    MessageBox.Show(tip + "成功。", "提醒");

                                    // ExitApp runs only when mainParent is a FormMain and receives
                                    // the running assembly's file path; otherwise only the success
                                    // message appears.
                                    if ((this.mainParent) is FormMain) {

                                        string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                        ((FormMain)(this.mainParent)).ExitApp(path, "", "", false);
                                    }
                                }
                                else {
                                    MessageBox.Show(tip + "成功。", "提醒");

                                    ((FormBase)(this.Parent)).Close();
                                }
                            }
                            else {
                                MessageBox.Show(tip + "失败。", "提醒");
                            }
                        },
                        delegate(String msg) {

                            MessageBox.Show(msg, "提醒");
                        });
                }
            }
            catch (Exception ex) {

                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {

            // components is created in InitializeComponent, so it is null only if disposal happens
            // before that runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.txPass1 = new CCWin.SkinControl.SkinTextBox();
            this.txPass = new CCWin.SkinControl.SkinTextBox();
            this.txPass0 = new CCWin.SkinControl.SkinTextBox();
            this.lblPass1 = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblPass0 = new System.Windows.Forms.Label();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelContainer.Controls.Add(this.btnSubmit);
            this.panelContainer.Controls.Add(this.txPass1);
            this.panelContainer.Controls.Add(this.txPass);
            this.panelContainer.Controls.Add(this.txPass0);
            this.panelContainer.Controls.Add(this.lblPass1);
            this.panelContainer.Controls.Add(this.lblPass);
            this.panelContainer.Controls.Add(this.lblPass0);
            this.panelContainer.Location = new System.Drawing.Point(19, 22);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(373, 209);
            this.panelContainer.TabIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = ((System.Drawing.Image)(Properties.Resources.btn_red_down));
            this.btnSubmit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.Location = new System.Drawing.Point(95, 159);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSubmit.MouseBack = ((System.Drawing.Image)(Properties.Resources.btn_red_down));
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = ((System.Drawing.Image)(Properties.Resources.btn_red_normal));
            this.btnSubmit.Size = new System.Drawing.Size(100, 29);
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txPass1
            // 
            this.txPass1.BackColor = System.Drawing.Color.Transparent;
            this.txPass1.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass1.Icon = null;
            this.txPass1.IconIsButton = false;
            this.txPass1.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass1.IsPasswordChat = '●';
            this.txPass1.IsSystemPasswordChar = false;
            this.txPass1.Lines = new string[0];
            this.txPass1.Location = new System.Drawing.Point(95, 109);
            this.txPass1.Margin = new System.Windows.Forms.Padding(0);
            this.txPass1.MaxLength = 32767;
            this.txPass1.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPass1.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass1.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass1.Multiline = true;
            this.txPass1.Name = "txPass1";
            this.txPass1.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass1.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPass1.ReadOnly = false;
            this.txPass1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass1.Size = new System.Drawing.Size(247, 35);
            this.txPass1.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass1.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass1.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass1.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPass1.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPass1.SkinTxt.Multiline = false;
            this.txPass1.SkinTxt.Name = "BaseText";
            this.txPass1.SkinTxt.PasswordChar = '●';
            this.txPass1.SkinTxt.Size = new System.Drawing.Size(233, 23);
            this.txPass1.SkinTxt.TabIndex = 0;
            this.txPass1.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass1.SkinTxt.WaterText = "";
            this.txPass1.TabIndex = 9;
            this.txPass1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass1.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass1.WaterText = "";
            this.txPass1.WordWrap = true;
            // 
            // txPass
            // 
            this.txPass.BackColor = System.Drawing.Color.Transparent;
            this.txPass.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.Icon = null;
            this.txPass.IconIsButton = false;
            this.txPass.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.IsPasswordChat = '●';
            this.txPass.IsSystemPasswordChar = false;
            this.txPass.Lines = new string[0];
            this.txPass.Location = new System.Drawing.Point(95, 62);
            this.txPass.Margin = new System.Windows.Forms.Padding(0);
            this.txPass.MaxLength = 32767;
            this.txPass.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPass.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.Multiline = true;
            this.txPass.Name = "txPass";
            this.txPass.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPass.ReadOnly = false;
            this.txPass.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass.Size = new System.Drawing.Size(247, 35);
            this.txPass.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPass.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPass.SkinTxt.Multiline = false;
            this.txPass.SkinTxt.Name = "BaseText";
            this.txPass.SkinTxt.PasswordChar = '●';
            this.txPass.SkinTxt.Size = new System.Drawing.Size(233, 23);
            this.txPass.SkinTxt.TabIndex = 0;
            this.txPass.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass.SkinTxt.WaterText = "";
            this.txPass.TabIndex = 8;
            this.txPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass.WaterText = "";
            this.txPass.WordWrap = true;
            // 
            // txPass0
            // 
            this.txPass0.BackColor = System.Drawing.Color.Transparent;
            this.txPass0.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass0.Icon = null;
            this.txPass0.IconIsButton = false;
            this.txPass0.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass0.IsPasswordChat = '●';
            this.txPass0.IsSystemPasswordChar = false;
            this.txPass0.Lines = new string[0];
            this.txPass0.Location = new System.Drawing.Point(95, 16);
            this.txPass0.Margin = new System.Windows.Forms.Padding(0);
            this.txPass0.MaxLength = 32767;
            this.txPass0.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPass0.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass0.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass0.Multiline = true;
            this.txPass0.Name = "txPass0";
            this.txPass0.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass0.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPass0.ReadOnly = false;
            this.txPass0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass0.Size = new System.Drawing.Size(247, 35);
            this.txPass0.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass0.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass0.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass0.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPass0.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPass0.SkinTxt.Multiline = false;
            this.txPass0.SkinTxt.Name = "BaseText";
            this.txPass0.SkinTxt.PasswordChar = '●';
            this.txPass0.SkinTxt.Size = new System.Drawing.Size(233, 23);
            this.txPass0.SkinTxt.TabIndex = 0;
            this.txPass0.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass0.SkinTxt.WaterText = "";
            this.txPass0.TabIndex = 7;
            this.txPass0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass0.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass0.WaterText = "";
            this.txPass0.WordWrap = true;
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.Location = new System.Drawing.Point(17, 119);
            this.lblPass1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Size = new System.Drawing.Size(67, 15);
            this.lblPass1.TabIndex = 4;
            this.lblPass1.Text = "确认密码";
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(17, 72);
            this.lblPass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(52, 15);
            this.lblPass.TabIndex = 2;
            this.lblPass.Text = "新密码";
            // 
            // lblPass0
            // 
            this.lblPass0.AutoSize = true;
            this.lblPass0.Location = new System.Drawing.Point(17, 26);
            this.lblPass0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPass0.Name = "lblPass0";
            this.lblPass0.Size = new System.Drawing.Size(52, 15);
            this.lblPass0.TabIndex = 0;
            this.lblPass0.Text = "旧密码";
            // 
            // UCChangePass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainer);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.Name = "UCChangePass";
            this.Size = new System.Drawing.Size(411, 252);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelContainer;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private CCWin.SkinControl.SkinTextBox txPass1;
        private CCWin.SkinControl.SkinTextBox txPass;
        private CCWin.SkinControl.SkinTextBox txPass0;
        private System.Windows.Forms.Label lblPass1;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblPass0;
    }
}
