/*
 * Runs the login dialog. On load it puts the cached user's login name into the read-only user box
 * and checks the server radio button that matches the saved host preference; if either is missing,
 * it closes with Cancel. Login checks both fields, picks the host from the radio button, stores it
 * in AppEnv.SERVER_HOST and in SysConfig, then calls CacheUtils.GetJsonUser, which closes the
 * dialog with OK on success. The links open registration, password recovery (after fetching the
 * user's contacts) and a device-info message.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CCWin;
using System.Collections.Specialized;

using PrileTro;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;

namespace briveria
{
	public partial class FormLogin : FormBase
	{
		public FormLogin()
		{
			InitializeComponent();
		}

		private void FormLogin_Load(object sender, EventArgs e)
		{
			try
			{
				//加载登录用户
				userInfo = CacheUtils.GetUserInfo();

				String SERVER_HOST = SysConfig.GetString("ServerHostPref", AppEnv.GetSetting("ServerHostCloud", "https://sf.cloud.example"));
				// A blank saved host or no cached user ends the dialog with Cancel, so the caller
				// can tell it apart from a login that succeeded.
				if (SERVER_HOST == null || userInfo == null || string.IsNullOrWhiteSpace(SERVER_HOST))
				{
					MessageBox.Show("程序没有安装完整，请重新安装", "提醒");
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					this.Close();
					return;
				}

				this.txUser.Text = userInfo.LoginName;

				// Any saved host that differs from the ServerHostCloud setting selects
				// rbNetwordCTC, even if it matches neither setting.
				if (SERVER_HOST.Equals(AppEnv.GetSetting("ServerHostCloud", "https://sf.cloud.example")))
				{
					this.rbNetwordHwy.Checked = true;
				}
				else
				{
					this.rbNetwordCTC.Checked = true;
				}


				if (AppEnv.IsPersonal())
				{
					this.lnkGetDeviceInfo.Visible = false;
				}

				this.txPass.Focus();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("打开登录窗口出错：" + ex.Message, "提醒");
			}
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			try
			{
				string loginName = txUser.Text.Trim();
				if (string.IsNullOrWhiteSpace(loginName))
				{
					MessageBox.Show("用户不能为空。", "提示");
					this.txUser.Focus();
					return;
				}

				string passWord = txPass.Text.Trim();
				if (string.IsNullOrWhiteSpace(passWord))
				{
					MessageBox.Show("密码不能为空。", "提示");
					this.txPass.Focus();
					return;
				}

				// The preference is saved before the request is made, so it persists even when the
				// login then fails.
				AppEnv.SERVER_HOST = rbNetwordHwy.Checked ? AppEnv.GetSetting("ServerHostCloud", "https://sf.cloud.example") : AppEnv.GetSetting("ServerHostCTC", "http://203.0.113.10:8080");
				SysConfig.SetValue("ServerHostPref", AppEnv.SERVER_HOST);

				// On success the dialog closes with OK; on failure it only shows the message and
				// stays open for another try.
				CacheUtils.GetJsonUser(this, "用户登录", loginName, passWord, (data) =>{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}, (msg) =>{
					MessageBox.Show(msg, "提示"); 
				});
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("登录出错：" + ex.Message, "提醒");
			}
		}

		private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				user.FormUserRegister dlg = new user.FormUserRegister();
				// The user box is read-only, so registration is the only shown path that puts a
				// different name into it.
				if (AppUtils.ShowDialog(this, dlg) == System.Windows.Forms.DialogResult.OK)
				{
					txUser.Text = dlg.loginName;
					txPass.Focus();
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(this, ex.Message, "提醒");
			}
		}
		
		private void lnkGetPass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string loginName = txUser.Text.Trim();
				if (string.IsNullOrWhiteSpace(loginName))
				{
					MessageBox.Show("用户不能为空。", "提示");
					this.txUser.Focus();
					return;
				}

				String cmd = "/hw/auditService/getContacts.action";
				NameValueCollection reqParams = new NameValueCollection();
				reqParams.Add("loginName", loginName);

				AppHttp.Post(this, "获取密保手机", cmd, reqParams,
					delegate(string data)
					{
						// A non-empty JSON array opens FormGetPass with those items; an empty
						// array shows the same failure text as the error callback.
						JArray items = JArray.Parse(data);
						if (items != null && items.Count > 0)
						{
							user.FormGetPass frm = new briveria.user.FormGetPass();
							frm.items = items;
							if (AppUtils.ShowDialog(this, frm) == System.Windows.Forms.DialogResult.OK)
							{
								this.txPass.Focus();
							}
						}
						else
						{
							MessageBox.Show("获取密保手机失败，请联系客服。", "提醒");
						}
					},
					delegate(string msg)
					{
						MessageBox.Show("获取密保手机失败，请联系客服。\r\n" + msg, "提醒");
					}
				);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void lnkGetDeviceInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Nothing is shown when omcsHelper is null or returns blank text.
			if (omcsHelper != null)
			{
				//获取设备信息
				String configInfo = omcsHelper.GetDeviceInfo();
				if (!string.IsNullOrWhiteSpace(configInfo))
				{
					MessageBox.Show(configInfo, "设备信息");
				}
			}
		}
	}
}
