/*
 * Shows one user's profile in a split view: text details and two images on the left, and tabbed
 * lists of addresses, related contacts, contact methods and skills on the right. InitModule
 * fetches the profile JSON into the user field, downloads any stored images, and loads the address
 * list. The other lists load the first time their tab is selected, each guarded by a loaded flag
 * that is set only after a successful fetch. List rows keep their JSON object in Tag, which the
 * edit dialogs and deleteItem read back, and the setItem helpers rewrite a row's cells and Tag
 * together. Double-clicks on the images and on the details label upload a new image or open an
 * edit dialog, then push the changes into userInfo and the main form.
 */
namespace briveria.user
{
    using System;
    using System.Collections.Specialized;
    using System.Text;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using briveria;
    using PrileTro;
    using RaltaFen;
    using RaltaFen.Net.Http;
    using CCWin.SkinControl;
    using System.Drawing;

    public partial class UCUser : UCBase
    {
        /// <summary>
        /// Profile JSON from the get action. It stays null until that request succeeds, and after
        /// an OK in the edit dialog it is replaced by the dialog's object.
        /// </summary>
        private JObject user = null;
        /// <summary>
        /// One flag per tab list. Each is set only in its load's success callback, so a failed
        /// request leaves it false and the next selection of that tab retries. Once it is true, the
        /// load method returns at once and the list is never refetched.
        /// </summary>
        private bool loadedAddress = false;
        private bool loadedRelation = false;
        private bool loadedContact = false;
        private bool loadedSkill = false;
        public UCUser()
        {
            this.InitializeComponent();
        }
        #region // interfaces

        // 模块初始化，需在切换模块时先调用UnInitModule，然后根据该模块需要显示的内容情况再更新模块界面显示
        public override void InitModule()
        {
            try
            {
                Utils.EllipseControl(this.pictureBoxIcon);//图标如需椭圆形显示

                // 显示或更新模块界面数据
                #region // 加载数据
                string url = "/hw/userService/get.action";
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("id", userInfo.Id.ToString());
                // The success callback parses the reply as a single JSON object and fills the
                // details label. The failure callback only shows the message, so user stays null.
                AppHttp.Post(this.ParentForm, "加载用户信息", url, nvc,
                    delegate(string data)
                    {
                        this.user = JObject.Parse(data);
                        showUserInfo();
                    },
                    delegate(string msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    });
                // Stored images are fetched only when userInfo carries a modification stamp, which
                // is also passed to each Download. When an icon exists, the portrait is started
                // from the icon's success callback instead of here, so the two downloads run one
                // after the other and a failed icon download also skips the portrait.
                if (!string.IsNullOrWhiteSpace(userInfo.LastModified))
                {
                    if (!string.IsNullOrWhiteSpace(userInfo.Icon))
                    {
                        this.loadUserIcon();
                    }
                    else if (!string.IsNullOrWhiteSpace(userInfo.Portrait))
                    {
                        this.loadUserPortrait();
                    }
                }
                // The address tab is the first page and is selected at start (SelectedIndex 0), so
                // its list is loaded here directly rather than through
                // tabControlList_SelectedIndexChanged.
                this.loadAddress();
                #endregion
            }
            catch (System.Exception ex)
            {
                // Errors delivered to the Post and Download error callbacks are shown by those
                // callbacks, not by this handler.
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        #endregion

        #region // download and upload file

        /// <summary>
        /// Downloads the file named by userInfo.Icon into pictureBoxIcon. On success it continues
        /// to the portrait when one is stored, which makes it the first step of the chain started
        /// in InitModule.
        /// </summary>
        private void loadUserIcon()
        {
            AppHttp.Download(this.ParentForm, "加载头像", userInfo.Icon, userInfo.LastModified,
                delegate(string fileName)
                {
                    Utils.SetPictureBoxImage(this.pictureBoxIcon, "hw", fileName, true, false);
                    if (!string.IsNullOrWhiteSpace(userInfo.Portrait))
                    {
                        this.loadUserPortrait();
                    }
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }
        /// <summary>
        /// Downloads the file named by userInfo.Portrait into pictureBoxPortrait. It is the last
        /// step of the chain and starts no further request.
        /// </summary>
        private void loadUserPortrait()
        {
            AppHttp.Download(this.ParentForm, "加载肖像", userInfo.Portrait, userInfo.LastModified,
                delegate(string fileName)
                {
                    Utils.SetPictureBoxImage(this.pictureBoxPortrait, "hw", fileName, true, false);
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }

        #endregion

        // 显示用户信息
        private void showUserInfo()
        {
            // Builds one line per field in a fixed order, each a label followed by the JSON value.
            // All nine keys must be present, because a missing key yields a null token and
            // ToString then throws. The label's whole text is replaced each time.
            StringBuilder buffer = new StringBuilder();
            buffer.AppendLine("登录名：" + this.user["loginName"].ToString());
            buffer.AppendLine("昵称：" + this.user["nickName"].ToString());
            buffer.AppendLine("姓名：" + this.user["name"].ToString());
            buffer.AppendLine("性别：" + this.user["sex"].ToString());
            buffer.AppendLine("身份证：" + this.user["cardId"].ToString());
            buffer.AppendLine("出生日期：" + this.user["birthday"].ToString());
            buffer.AppendLine("注册日期：" + this.user["registerDate"].ToString());
            buffer.AppendLine("激活日期：" + this.user["activateDate"].ToString());
            buffer.AppendLine("描述：" + this.user["description"].ToString());
            this.lblUserInfo.Text = buffer.ToString();
        }

        // 双击头像图标
        private void pictureBoxIcon_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                string fileName = "";

                // fileName is declared before the call so the success delegate can capture it. A
                // closure captures the variable itself, so the delegate reads whatever UploadImage
                // has assigned to it by the time the delegate runs.
                fileName = AppHttp.UploadImage(this.ParentForm, "上传头像", "User", "icon", userInfo.Id.ToString(),
                    delegate(string data)
                    {
                        // The server's reply becomes the new userInfo.Icon. LastModified is
                        // stamped with local time to the minute, and the download path later
                        // passes this stamp along with the file name.
                        userInfo.Icon = data;
                        userInfo.LastModified = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        // picUrl is passed to the main form so that its own copy of the icon
                        // updates as well.
                        string picUrl = Utils.LocalFileToUrlFile(fileName, data);
                        Utils.SetPictureBoxImage(this.pictureBoxIcon, "hw", fileName, true, true);
                        // Only a FormMain host gets the header icon refreshed; any other parent is
                        // left unchanged.
                        if (mainParent is FormMain)
                        {
                            ((FormMain)mainParent).SetUserIconImage(picUrl, true);
                        }
                    }
                );
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 双击头像肖像
        private void pictureBoxPortrait_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                string fileName = "";

                // Follows the same flow as the icon upload but uses the "portrait" field. The
                // result of LocalFileToUrlFile is discarded here, and no main-form image is
                // refreshed.
                fileName = AppHttp.UploadImage(this.ParentForm, "上传肖像", "User", "portrait", userInfo.Id.ToString(),
                    delegate(string data)
                    {
                        userInfo.Portrait = data;
                        userInfo.LastModified = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                        Utils.LocalFileToUrlFile(fileName, data);
                        Utils.SetPictureBoxImage(this.pictureBoxPortrait, "hw", fileName, true, true);
                    }
                );
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 双击用户信息，修改用户属性
        private void lblUserInfo_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // user is null until the initial get succeeds, so a double-click before then does
                // nothing.
                if (this.user != null)
                {
                    FormUserEdit form = new FormUserEdit();
                    // The dialog receives this same JObject. After OK, the field takes whatever
                    // object form.user then holds.
                    form.user = this.user;
                    if (AppUtils.ShowDialog(this.ParentForm as FormBase, form) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.user = form.user;
                        showUserInfo();
                        // 显示昵称
                        userInfo.NickName = this.user["nickName"].ToString();
                        // Name and nickname are copied into userInfo so that ShowUserName on the
                        // main form displays the edited values.
                        userInfo.Name = this.user["name"].ToString();
                        if (mainParent is FormMain)
                        {
                            ((FormMain)mainParent).ShowUserName();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // tab页改变事件
        private void tabControlList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tabs are told apart by their Text, which must match the designer's tab titles
                // exactly. If a tab title is renamed without changing these strings, that tab's
                // list never loads. Each load method returns at once once it has loaded, so
                // reselecting a tab sends no request.
                System.Windows.Forms.TabPage tabPage = this.tabControlList.SelectedTab;
                if (tabPage != null)
                {
                    if (tabPage.Text.Equals("联系地址"))
                    {
                        this.loadAddress();
                    }
                    else if (tabPage.Text.Equals("相关联系人"))
                    {
                        this.loadRelation();
                    }
                    else if (tabPage.Text.Equals("联系方式"))
                    {
                        this.loadContact();
                    }
                    else if (tabPage.Text.Equals("用户技能"))
                    {
                        this.loadSkill();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        #region // functions of user address

        private void setItemAddress(ListViewItem lvItem, JObject item)
        {
            // Tag holds the JSON so that editUserAddress and deleteItem can read it back. After an
            // edit, this call replaces it with the dialog's object.
            lvItem.Tag = item;
            string typeName = item["typeName"].ToString();
            string provinceName = item["provinceName"].ToString();
            string cityName = item["cityName"].ToString();
            string districtName = item["districtName"].ToString();
            string address = item["address"].ToString();
            string postcode = item["postcode"].ToString();
            // The parts are joined with no separator. For example, "P", "C", "D" and "12 Road"
            // give "PCD12 Road".
            string addr = provinceName + cityName + districtName + address;

            // Sub-items 0 to 2 must already exist, which addItemAddress ensures by seeding three
            // empty strings. Their order follows the designer columns: type, postcode, address.
            ListViewItem.ListViewSubItemCollection subItems = lvItem.SubItems;
            subItems[0].Text = typeName;
            subItems[1].Text = postcode;
            subItems[2].Text = addr;
        }
        private ListViewItem addItemAddress(JObject item)
        {
            ListViewItem lvItem = new ListViewItem(new String[] { "", "", "" });
            this.setItemAddress(lvItem, item);
            this.lvAddress.Items.Add(lvItem);
            return lvItem;
        }
        private void loadAddress()
        {
            if (this.loadedAddress)
            {
                return;
            }
            // Clears rows already present, such as ones added with the Add button after a failed
            // load, so that a successful fetch leaves exactly the server's rows.
            if (this.lvAddress.Items.Count > 0)
            {
                this.lvAddress.Items.Clear();
            }
            string url = "/hw/userAddressService/findByUserId.action";
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("userId", userInfo.Id.ToString());

            // The request is keyed by userId, and the reply is expected to be a JSON array of
            // address objects.
            AppHttp.Post(this.ParentForm, "加载地址", url, nvc,
                delegate(string data)
                {
                    JArray jsonArray = JArray.Parse(data);
                    // An empty array still marks the list as loaded, so an empty list is not
                    // fetched again.
                    if (jsonArray.Count > 0)
                    {
                        foreach (JObject item in jsonArray)
                        {
                            this.addItemAddress(item);
                        }
                    }
                    this.loadedAddress = true;
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }

        #endregion

        #region // functions of user relation

        /// <summary>
        /// Fills the three relation cells (type, name, phone) and stores the JSON in Tag for
        /// editing and deletion.
        /// </summary>
        private void setItemRelation(ListViewItem lvItem, JObject item)
        {
            lvItem.Tag = item;
            string typeName = item["typeName"].ToString();
            string name = item["name"].ToString();
            string phone = item["phone"].ToString();

            ListViewItem.ListViewSubItemCollection subItems = lvItem.SubItems;
            subItems[0].Text = typeName;
            subItems[1].Text = name;
            subItems[2].Text = phone;
        }
        private ListViewItem addItemRelation(JObject item)
        {
            // Seeds three empty cells so that setItemRelation can index 0 to 2.
            ListViewItem lvItem = new ListViewItem(new String[] { "", "", "" });
            this.setItemRelation(lvItem, item);
            this.lvRelation.Items.Add(lvItem);
            return lvItem;
        }
        private void loadRelation()
        {
            if (this.loadedRelation)
            {
                return;
            }
            // Drops rows added before a successful load, as in loadAddress.
            if (this.lvRelation.Items.Count > 0)
            {
                this.lvRelation.Items.Clear();
            }
            string url = "/hw/userRelationService/findByUserId.action";
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("userId", userInfo.Id.ToString());

            AppHttp.Post(this.ParentForm, "加载相关联系人", url, nvc,
                delegate(string data)
                {
                    JArray jsonArray = JArray.Parse(data);
                    if (jsonArray.Count > 0)
                    {
                        foreach (JObject item in jsonArray)
                        {
                            this.addItemRelation(item);
                        }
                    }
                    // Set even when the array is empty; a failed request leaves the flag false so
                    // the tab retries.
                    this.loadedRelation = true;
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }

        #endregion

        #region // functions of user contact

        /// <summary>
        /// Contact rows have two cells, type and uri, matching the two columns of lvContact.
        /// </summary>
        private void setItemContact(ListViewItem lvItem, JObject item)
        {
            lvItem.Tag = item;
            string typeName = item["typeName"].ToString();
            string uri = item["uri"].ToString();

            ListViewItem.ListViewSubItemCollection subItems = lvItem.SubItems;
            subItems[0].Text = typeName;
            subItems[1].Text = uri;
        }
        private ListViewItem addItemContact(JObject item)
        {
            // Two empty cells are seeded here, one fewer than the other lists.
            ListViewItem lvItem = new ListViewItem(new String[] { "", "" });
            this.setItemContact(lvItem, item);
            this.lvContact.Items.Add(lvItem);
            return lvItem;
        }
        private void loadContact()
        {
            if (this.loadedContact)
            {
                return;
            }
            // Removes earlier rows so that the fetched array fully defines the list.
            if (this.lvContact.Items.Count > 0)
            {
                this.lvContact.Items.Clear();
            }
            string url = "/hw/userContactService/findByUserId.action";
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("userId", userInfo.Id.ToString());

            AppHttp.Post(this.ParentForm, "加载联系方式", url, nvc,
                delegate(string data)
                {
                    JArray jsonArray = JArray.Parse(data);
                    if (jsonArray.Count > 0)
                    {
                        foreach (JObject item in jsonArray)
                        {
                            this.addItemContact(item);
                        }
                    }
                    this.loadedContact = true;
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }

        #endregion

        #region // functions of user skill

        /// <summary>
        /// Unlike the other lists, skill rows are built inline because there is no add or edit path
        /// for them.
        /// </summary>
        private void loadSkill()
        {
            if (this.loadedSkill)
            {
                return;
            }
            if (this.lvSkill.Items.Count > 0)
            {
                this.lvSkill.Items.Clear();
            }
            string url = "/hw/userSkillService/findByUserId.action";
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("userId", userInfo.Id.ToString());

            AppHttp.Post(this.ParentForm, "加载用户技能", url, nvc,
                delegate(string data)
                {
                    JArray jsonArray = JArray.Parse(data);
                    if (jsonArray.Count > 0)
                    {
                        foreach (JObject item in jsonArray)
                        {
                            string fontName = item["fontName"].ToString();
                            string levelName = item["levelName"].ToString();
                            string reviewDate = item["reviewDate"].ToString();
                            // A currFlag of "1" shows 是; any other value shows 否.
                            string currFlag = item["currFlag"].ToString().Equals("1") ? "是" : "否";

                            // The four cells follow the column order of lvSkill, and Tag keeps the
                            // JSON as in the other lists.
                            System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem(new String[] { fontName, levelName, reviewDate, currFlag });
                            lvItem.Tag = item;
                            this.lvSkill.Items.Add(lvItem);
                        }
                    }
                    this.loadedSkill = true;
                },
                delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }

        #endregion

        // 新增地址
        private void btnAddressAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A null row puts editUserAddress in add mode.
                this.editUserAddress(null);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 删除地址
        private void btnAddressDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The three delete buttons differ only in the list, the endpoint and the noun used
                // in the prompts.
                this.deleteItem(this.lvAddress, "/hw/userAddressService/del.action", "地址");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 双击地址，修改地址
        private void lvAddress_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // MultiSelect is off, so index 0 is the only selected row.
                if (this.lvAddress.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvAddress.SelectedItems[0];
                    this.editUserAddress(lvItem);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 新增相关联系人
        private void btnRelationAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.editUserRelation(null);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 删除相关联系人
        private void btnRelationDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.deleteItem(this.lvRelation, "/hw/userRelationService/del.action", "相关联系人");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 双击相关联系人，修改相关联系人
        private void lvRelation_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.lvRelation.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvRelation.SelectedItems[0];
                    this.editUserRelation(lvItem);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 新增联系方式
        private void btnContactAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.editUserContact(null);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 删除联系方式
        private void btnContactDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.deleteItem(this.lvContact, "/hw/userContactService/del.action", "联系方式");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        // 双击联系方式，修改联系方式
        private void lvContact_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.lvContact.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvContact.SelectedItems[0];
                    this.editUserContact(lvItem);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        // 编辑用户地址
        private void editUserAddress(ListViewItem lvItem = null)
        {
            // With a row, the dialog opens in edit mode on that row's Tag object; without one, it
            // opens empty in add mode. On OK, the row is rewritten from form.userAddress, or a new
            // row is appended and selected. Cancel leaves the list untouched.
            FormUserAddress form = new FormUserAddress();
            if (lvItem != null)
            {
                form.Text = "编辑用户地址";
                // The as cast gives null if the Tag holds anything other than a JObject.
                form.userAddress = lvItem.Tag as JObject;
            }
            else
            {
                form.Text = "新增用户地址";
            }
            if (AppUtils.ShowDialog(this.ParentForm as FormBase, form) == DialogResult.OK)
            {
                if (lvItem != null)
                {
                    this.setItemAddress(lvItem, form.userAddress);
                }
                else
                {
                    ListViewItem item = this.addItemAddress(form.userAddress);
                    // Because MultiSelect is off, selecting the new row also deselects the
                    // previous one.
                    item.Selected = true;
                }
            }
        }
        // 编辑相关联系人
        private void editUserRelation(ListViewItem lvItem = null)
        {
            // Same flow as editUserAddress, using FormUserRelation and the relation row helpers.
            FormUserRelation form = new FormUserRelation();
            if (lvItem != null)
            {
                form.Text = "编辑相关联系人";
                form.userRelation = lvItem.Tag as JObject;
            }
            else
            {
                form.Text = "新增相关联系人";
            }
            if (AppUtils.ShowDialog(this.ParentForm as FormBase, form) == DialogResult.OK)
            {
                if (lvItem != null)
                {
                    this.setItemRelation(lvItem, form.userRelation);
                }
                else
                {
                    ListViewItem item = this.addItemRelation(form.userRelation);
                    item.Selected = true;
                }
            }
        }
        // 编辑联系方式
        private void editUserContact(ListViewItem lvItem = null)
        {
            // Same flow again for contact methods, whose rows carry two cells instead of three.
            FormUserContact form = new FormUserContact();
            if (lvItem != null)
            {
                form.Text = "编辑联系方式";
                form.userContact = lvItem.Tag as JObject;
            }
            else
            {
                form.Text = "新增联系方式";
            }
            if (AppUtils.ShowDialog(this.ParentForm as FormBase, form) == DialogResult.OK)
            {
                if (lvItem != null)
                {
                    this.setItemContact(lvItem, form.userContact);
                }
                else
                {
                    ListViewItem item = this.addItemContact(form.userContact);
                    item.Selected = true;
                }
            }
        }

        // 删除列表项
        private void deleteItem(ListView listView, string url, string tip)
        {
            // Needs a selected row whose Tag is a JObject with an "id" key; without a selection,
            // or with any other Tag, nothing happens. After the user confirms (Yes is the default
            // button), it posts the id to url and removes the row only when the reply is a count
            // above zero.
            if (listView.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = listView.SelectedItems[0];
                JObject jsonObject = lvItem.Tag as JObject;
                if (jsonObject != null)
                {
                    string id = jsonObject["id"].ToString();
                    if (MessageBox.Show("确认删除选中" + tip + "吗？", "确认",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        NameValueCollection nvc = new NameValueCollection();
                        nvc.Add("id", id);
                        // lvItem is captured, so the row removed is the one the user confirmed,
                        // even if the selection changes before the reply arrives.
                        AppHttp.Post(this.ParentForm, "删除" + tip, url, nvc,
                                delegate(string data)
                                {
                                    // A reply of "1" removes the row, while "0" or a negative
                                    // count shows the failure message. A non-numeric reply makes
                                    // Convert.ToInt32 throw a FormatException.
                                    if (Convert.ToInt32(data) > 0)
                                    {
                                        listView.Items.Remove(lvItem);
                                    }
                                    else
                                    {
                                        MessageBox.Show("删除失败", "提醒");
                                    }
                                },
                                delegate(string msg)
                                {
                                    MessageBox.Show(msg, "提醒");
                                }
                            );
                    }
                }
            }
        }
    }
}
