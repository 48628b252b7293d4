/*
 * Lets the user pick one of their contacts, have a verification code sent to it, then submit that
 * code so a password is sent. The caller must assign items before the form loads. Load masks each
 * contact's uri for display, fills the combo box and creates the timer. Each button click posts to
 * one of two endpoints, chosen by action. A successful code request starts a one-second countdown.
 * When the countdown ends, action switches to the password step and the controls are enabled
 * again.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using System.Collections.Specialized;

using PrileTro;
using Newtonsoft.Json.Linq;

using RaltaFen.Net.Http;

namespace briveria.user
{
    public partial class FormGetPass : FormBase
    {
        
        /// <summary>
        /// Contact entries, each read for "id" and "uri". If this is null or empty at load, the
        /// combo box stays empty and no timer is created.
        /// </summary>
        public JArray items;
   
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Number of ticks since the countdown started; getCodeComplete resets it to zero.
        /// </summary>
        private int cnt;
        
        /// <summary>
        /// Only timer_Tick changes this, and only from getCode to getPass; nothing here sets it
        /// back.
        /// </summary>
        private string action = "getCode";//getCode:获取验证码；getPass:获取密码

        public FormGetPass()
        {
            InitializeComponent();
        }

        private void FormGetPass_Load(object sender, EventArgs e)
        {
            try
            {
                if(items!=null && items.Count>0)
                {
                    foreach (JObject n in items)
                    {
                        string uri = n["uri"].ToString();
                        if(uri.Length>=11)
                        { 
                            // Hides characters 4 to 7, so "13812345678" becomes "138****5678". A
                            // uri shorter than 11 characters is shown unchanged.
                            uri = uri.Substring(0,3) + "****" + uri.Substring(7);
                            
                        }
                        // The masked text is written as uri2, which becomes the display field; id
                        // stays the selected value.
                        n["uri2"]= uri;
                    }
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 1000;//1秒一次
                    timer.Tick += new EventHandler(timer_Tick);

                    string firstId = ((JObject)items[0])["id"].ToString();
                    AppUtils.LoadComboBox (cbxPhone, items, 0, firstId, "id","uri2");

                    this.txCode.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        private void FormGetPass_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }

        }
        private void btnGetPass_Click(object sender, EventArgs e)
        {
            string tips;
            try
            {
                if (this.cbxPhone.SelectedItem == null)
                {
                    return;
                }

                // Both controls stay disabled while the request runs. Every failure path enables
                // them again, but after a sent code they stay disabled until the countdown ends.
                btnGetPass.Enabled = false;
                cbxPhone.Enabled = false;
                
                // The selected value is the contact id, not the phone text.
                string userContactId = ((ListItem)cbxPhone.SelectedItem).Id;
               
                string url = "";
                NameValueCollection nv = new NameValueCollection();
                nv.Add("userContactId", userContactId);


                tips = "";
                if (action.Equals("getCode"))
                {
                    tips = "获取验证码";
                    url = "/hw/auditService/getCode.action";
                   
                }
                else
                {
                    string code = txCode.Text;
                    if (string.IsNullOrWhiteSpace(code))
                    {
                        MessageBox.Show("验证码必须输入", "提示");
                        btnGetPass.Enabled = true;
                        cbxPhone.Enabled = true;
                        this.txCode.Focus();
                        return;
                    }

                    tips = "获取密码";
                    url = "/hw/auditService/identifyCode.action";
                    nv.Add("iCode", code);
                   
                }


                // The reply is parsed as an integer, and a value above zero counts as success.
                AppHttp.Post(this, tips, url, nv, delegate(string data)
                {
                    
                    int hasRet = Convert.ToInt32(data);

                    if (hasRet > 0)
                    {

                        if (action.Equals("getCode"))
                        {
                                MessageBox.Show("验证码已发送，请注意查收。");
                             

                                GetCodeCompleteDelegate handle = new GetCodeCompleteDelegate(getCodeComplete);
                                // BeginInvoke queues getCodeComplete on the form's UI thread,
                                // which updates the button text and starts the timer.
                                this.BeginInvoke(handle);
                        }
                        else {
                            MessageBox.Show("密码已发送，请注意查收。");
                            // Setting DialogResult to OK lets the caller tell that the password
                            // was sent.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }

                    }
                    else
                    {
                        btnGetPass.Enabled = true;
                        cbxPhone.Enabled = true;
                        MessageBox.Show(tips + "失败", "提示");
                    }
                },
                delegate(string msg)
                {
                    btnGetPass.Enabled = true;
                    cbxPhone.Enabled = true;
                    MessageBox.Show(tips +"失败", "提醒");
                });
            }
            catch (Exception ex)
            {
                btnGetPass.Enabled = true;
                cbxPhone.Enabled = true;
                MessageBox.Show(ex.Message, "提醒");
            }

        }

         
        #region 倒计时
        private void timer_Tick(object sender, EventArgs e)
        {
            
            cnt++;
            // The first tick shows 59 and the sixtieth shows 0. On the sixty-first tick cnt is 61,
            // so -1 is written and at once replaced below.
            int waitSeconds = 60-cnt;
                
            String yesTips = "验证码获取中（" + waitSeconds + "）";
            btnGetPass.Text = yesTips;

            if (cnt > 60) {
                timer.Stop();
                btnGetPass.Text = "获取密码";
                // After this, the next click sends the typed code to identifyCode.action instead
                // of requesting another code.
                action = "getPass";
                btnGetPass.Enabled = true;
                cbxPhone.Enabled = true;

            }
        }
        #endregion
        private delegate void GetCodeCompleteDelegate();
        private delegate void WaitingSendCodeDelegate();
        private void getCodeComplete()
        {
            this.btnGetPass.Text = "验证码获取中（60）";
            // cnt must be reset here, or a second countdown would start from the old count.
            this.cnt = 0;
            this.timer.Start();
        }
    }
}
