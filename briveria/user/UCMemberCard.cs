/*
 * Loads the signed-in user's member card from the server, shows its fields as text in the left
 * panel, and fills two list views on the right, one for account entries and one for purchase
 * entries. InitModule must run first: memberCard stays null until the find request returns a
 * non-empty array, and until then the loaders and the change-password button return without doing
 * anything. Each list is requested only when its tab is shown, and its flag then blocks further
 * requests. If a request ends in the message callback, the flag stays false, so showing that tab
 * again retries it.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;

using PrileTro;
using RaltaFen.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace briveria.user
{
    public partial class UCMemberCard : UCBase
    {
        /// <summary>
        /// First element of the array returned by find; null until that response arrives.
        /// </summary>
        private JObject memberCard = null;

        /// <summary>
        /// Set only inside the data callbacks, after rows are added, so a failed request leaves
        /// them false.
        /// </summary>
        private bool loadedAccount = false;
        private bool loadedOperate = false;

        public UCMemberCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When several cards come back, only the first is used. An empty array leaves memberCard
        /// null, so the panel stays blank and the tabs and buttons do nothing. loadAccount is
        /// called directly because the account tab starts out selected (SelectedIndex 0), so
        /// SelectedIndexChanged does not fire for it.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                string url = "/hw/memberCardService/find.action";
                NameValueCollection parameters = new NameValueCollection();
                parameters.Add("userId", AppEnv.USER_ID);

                AppHttp.Post(this.ParentForm, "加载会员卡信息", url, parameters, delegate(string data)
                {
                    JArray ja = JArray.Parse(data);
                    if (ja.Count > 0)
                    {
                        memberCard = (JObject)ja[0];

                        showCardInfo();

                        loadAccount();
                    }
                }, delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Every one of these eight keys must be present. The JObject indexer gives null for a
        /// missing key, and the ToString call on it then throws.
        /// </summary>
        private void showCardInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("登录名：" + memberCard["loginName"].ToString());
            sb.AppendLine("昵称：" + memberCard["nickName"].ToString());
            sb.AppendLine("姓名：" + memberCard["userName"].ToString());
            sb.AppendLine("卡号：" + memberCard["cardNo"].ToString());
            sb.AppendLine("类型：" + memberCard["levelName"].ToString());
            sb.AppendLine("余额：" + memberCard["balance"].ToString());
            sb.AppendLine("创建日期：" + memberCard["createDate"].ToString());
            sb.AppendLine("激活日期：" + memberCard["activateDate"].ToString());

            this.lblCardInfo.Text = sb.ToString();
        }

        private void btnChangePass_Click(object sender, EventArgs e)
        {
            try
            {
                if (memberCard == null)
                {
                    return;
                }

                // The card's id is passed to the dialog. The ParentForm cast throws if the host
                // form is not a FormBase, and the catch below shows that message.
                FormChangePass form = new FormChangePass();
                form.cardId = memberCard["id"].ToString();
                AppUtils.ShowDialog((FormBase)this.ParentForm, form);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnDeposit_Click(object sender, EventArgs e)
        {
            try
            {
                // No request is sent; the button only shows a notice.
                MessageBox.Show("请用手机上的【书法e学宝】进行充值。", "提醒");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Tabs are recognised by their caption text, so changing either tab's Text in the designer
        /// stops its list from loading.
        /// </summary>
        private void tabControlCard_SelectedIndexChanged(object sender, EventArgs e)
        {
         try
            {
               TabPage page = this.tabControlCard.SelectedTab;
                if (page != null)
                {
                    if (page.Text.Equals("账目信息"))
                    {
                        loadAccount();
                    }
                    else if (page.Text.Equals("购买信息"))
                    {
                        loadOperate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Sub-item indexes follow the lvAccount column order: date, account, operation, amount,
        /// remark. Tag keeps the whole JObject for later use.
        /// </summary>
        private void setItemAccount(ListViewItem lvItem, JObject item)
        {
            lvItem.Tag = item;

            string chargeDate = item["chargeDate"].ToString();
            string accountName = item["accountName"].ToString();
            string operateName = item["operateName"].ToString();
            string chargeValue = item["chargeValue"].ToString();
            string description = item["description"].ToString();

            System.Windows.Forms.ListViewItem.ListViewSubItemCollection subItems = lvItem.SubItems;
            subItems[0].Text = chargeDate;
            subItems[1].Text = accountName;
            subItems[2].Text = operateName;
            subItems[3].Text = chargeValue;
            subItems[4].Text = description;
        }

        private ListViewItem addItemAccount(JObject item)
        {
            // The five empty strings create the sub-items that setItemAccount writes at indexes 0
            // to 4.
            ListViewItem it = new ListViewItem(new string[] { "", "", "", "", "" });
            this.setItemAccount(it, item);

            this.lvAccount.Items.Add(it);

            return it;
        }

        /// <summary>
        /// Returns early once loaded or while there is no card, so switching tabs repeatedly sends
        /// at most one successful request.
        /// </summary>
        private void loadAccount()
        {
            if (loadedAccount)
            {
                return;
            }

            if (memberCard == null)
            {
                return;
            }

            // Removes rows already in the list so a retry does not append duplicates.
            if (this.lvAccount.Items.Count > 0)
            {
                this.lvAccount.Items.Clear();
            }

            string url = "/hw/memberCardAccountService/findByCardId.action";
            NameValueCollection parameters = new NameValueCollection();
            string cardId = memberCard["id"].ToString();
            parameters.Add("cardId", cardId);

            AppHttp.Post(this.ParentForm, "加载账目信息", url, parameters, delegate(string data)
            {
                JArray jsonArray = JArray.Parse(data);
                if (jsonArray.Count > 0)
                {
                    foreach (JObject item in jsonArray)
                    {
                        this.addItemAccount(item);
                    }
                }

                // Set even for an empty array, so a card with no entries is not requested again.
                loadedAccount = true;
            }, delegate(string msg)
            {
                MessageBox.Show(msg, "提醒");
            });
        }

        /// <summary>
        /// Same pattern as setItemAccount, using the eight lvOperate columns: date, account,
        /// operation, amount, pay mode, pay company, pay state, remark.
        /// </summary>
        private void setItemOperate(ListViewItem lvItem, JObject item)
        {
            lvItem.Tag = item;

            string chargeDate = item["chargeDate"].ToString();
            string accountName = item["accountName"].ToString();
            string operateName = item["operateName"].ToString();
            string chargeValue = item["chargeValue"].ToString();
            string payModeName = item["payModeName"].ToString();
            string payCompanyName = item["payCompanyName"].ToString();
            string payStateName = item["payStateName"].ToString();
            string description = item["description"].ToString();

            System.Windows.Forms.ListViewItem.ListViewSubItemCollection subItems = lvItem.SubItems;
            subItems[0].Text = chargeDate;
            subItems[1].Text = accountName;
            subItems[2].Text = operateName;
            subItems[3].Text = chargeValue;
            subItems[4].Text = payModeName;
            subItems[5].Text = payCompanyName;
            subItems[6].Text = payStateName;
            subItems[7].Text = description;
        }

        private ListViewItem addItemOperate(JObject item)
        {
            // Eight empty strings, one per lvOperate column, so indexes 0 to 7 exist.
            ListViewItem it = new ListViewItem(new string[] { "", "", "", "", "", "", "", "" });
            this.setItemOperate(it, item);

            this.lvOperate.Items.Add(it);

            return it;
        }

        /// <summary>
        /// Mirrors loadAccount for purchase entries, but only tab selection triggers it, so nothing
        /// is fetched until the purchase tab is opened.
        /// </summary>
        private void loadOperate()
        {
            if (loadedOperate)
            {
                return;
            }

            if (memberCard == null)
            {
                return;
            }

            if (this.lvOperate.Items.Count > 0)
            {
                this.lvOperate.Items.Clear();
            }

            string url = "/hw/memberCardOperateService/findByCardId.action";
            NameValueCollection parameters = new NameValueCollection();
            string cardId = memberCard["id"].ToString();
            parameters.Add("cardId", cardId);

            AppHttp.Post(this.ParentForm, "加载购买信息", url, parameters, delegate(string data)
            {
                JArray jsonArray = JArray.Parse(data);
                if (jsonArray.Count > 0)
                {
                    foreach (JObject item in jsonArray)
                    {
                        this.addItemOperate(item);
                    }
                }

                loadedOperate = true;
            }, delegate(string msg)
            {
                MessageBox.Show(msg, "提醒");
            });
        }
    }
}
