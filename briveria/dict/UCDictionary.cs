/*
 * A user control that looks up calligraphy model images for one character and shows them as paged
 * thumbnails. InitModule fills the type box according to the user's permissions and loads the
 * category box from the server. A search posts the character, type and category, keeps the entries
 * that have an image address, stores them in the shared models array and computes the page count.
 * ShowPage then draws one 20-item slice and downloads its thumbnails one by one. The page buttons
 * move pageNo and redraw, a double-click opens the full image, and the loading flag blocks a new
 * search or image view while a request is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using CCWin.SkinControl;
using PrileTro;
using briveria.train;
using RaltaFen.Net.Http;
using RaltaFen;

namespace briveria.dict
{
    /// <summary>
    /// 书法字典
    /// </summary>
    public class UCDictionary : UCBase
    {
        //页大小
        private int pageRows = 20;

        /// <summary>
        /// Set before a search post or an image download and cleared in both callbacks; search and
        /// double-click return early while it is true, but the page buttons do not check it.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Results of the last search after filtering, so every entry has a non-blank image address
        /// and lastModified value; null until the first search succeeds.
        /// </summary>
        private JArray models;
        /// <summary>
        /// One-based current page, or 0 when the last search kept nothing; pageCnt is the matching
        /// page total.
        /// </summary>
        private int pageNo;
        private int pageCnt;

        /// <summary>
        /// JSON key holding the image address, read by the search filter, ShowPage and the
        /// double-click handler.
        /// </summary>
        private String imageField = "iconImage";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListModel;
        private System.Windows.Forms.Panel panelBtns;
        private CCWin.SkinControl.SkinComboBox cbxType;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private System.Windows.Forms.Label lblPageTips;
        private CCWin.SkinControl.SkinButton btnSearch;
        private CCWin.SkinControl.SkinComboBox cbxCategory;
        private CCWin.SkinControl.SkinTextBox txChar;
        private System.Windows.Forms.Label lblChar;
        private System.Windows.Forms.ListView lvModel;

        /// <summary>
        /// 构造方法
        /// </summary>
        public UCDictionary()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化模块
        /// </summary>
        public override void InitModule()
        {
            try
            {
                //加载类型
                List<ListItem> list = new List<ListItem>();
                // Each permitted option overrides the default, so the last one added is selected:
                // with both flags at 1 the list is 3, 5, 2 and "2" ends up selected.
                String typeId = "3";
                list.Add(new ListItem("3", "篆刻"));
                if (userInfo.CanHardPen == 1)
                {
                    list.Add(new ListItem("5", "硬笔"));
                    typeId = "5";
                }
                if (userInfo.CanSoftPen == 1)
                {
                    list.Add(new ListItem("2", "毛笔"));
                    typeId = "2";
                }
                cbxType.ValueMember = "id";
                cbxType.DisplayMember = "name";
                cbxType.DataSource = list;
                AppUtils.BindComboBox(cbxType, list, typeId);

                //加载书法字类别
                AppUtils.LoadComboBox(this.ParentForm, cbxCategory, "/hw/calligraphyModelFontCategoryService/find.action", "加载字典类别",
                    0, "", "", "", "id", "name", null);
            }
            catch (Exception ex)
            {
                // A failure only shows a message; the control stays open with whatever was loaded.
                MessageBox.Show("打开字典模块出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 销毁模块
        /// </summary>
        public override void DisposeModule()
        {
            // Nothing extra to release here; the image list is freed through components in
            // Dispose.
            base.DisposeModule();
        }

        //显示页
        private void ShowPage()
        {
            lvModel.Items.Clear();

            // Index 0 is the "img.png" placeholder from the resource stream, and every new item
            // starts with that key, so only the downloaded images after it are removed.
            while (imageListModel.Images.Count > 1)
            {
                imageListModel.Images.RemoveAt(imageListModel.Images.Count - 1);
            }
            Utils.CollectGC();

            if (models != null && models.Count > 0)
            {
                // With pageNo 3 and 45 models, start is 40 and end 60 is capped to 45, giving 5
                // items; pageNo 0 never reaches here because models is then empty.
                int start = (pageNo - 1) * pageRows;
                int end = pageNo * pageRows;
                if (end > models.Count)
                {
                    end = models.Count;
                }

                //显示缩略图
                List<ListViewItem> itemList = new List<ListViewItem>();
                for (int i = start; i < end; i++)
                {
                    JObject item = (JObject)models[i];
                    // Text is title, a space, then keyword and displayNo with no separator between
                    // them; Tag keeps the JObject for the double-click handler.
                    ListViewItem listViewItem = new ListViewItem(item["title"].ToString() + " " + item["keyword"].ToString() + item["displayNo"].ToString(), "img.png");
                    listViewItem.Tag = item;
                    itemList.Add(listViewItem);
                }
                // Items are added to the view before any download starts, so each callback finds
                // its item already shown.
                lvModel.Items.AddRange(itemList.ToArray());
                foreach (ListViewItem listViewItem in itemList)
                {
                    JObject item = (JObject)listViewItem.Tag;
                    String contentUrl = item[imageField].ToString();
                    String lastModified = item["lastModified"].ToString();
                    if (!String.IsNullOrWhiteSpace(contentUrl) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        AppHttp.Download(ParentForm, "加载图片", contentUrl, lastModified, delegate(String fileName)
                        {
                            //显示缩略图
                            Utils.SetListViewItemImage(imageListModel, listViewItem, "hw", fileName, false, false);
                        }, delegate(String msg)
                        {
                            // Each failed thumbnail reports on its own, so several failures on one
                            // page show several message boxes.
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }

            // Example for page 2 of 45 results: "第2页/共3页，共45个，每页20个", meaning page 2 of 3, 45
            // items, 20 per page.
            lblPageTips.Text = "第" + pageNo + "页/共" + pageCnt + "页，共" + (models != null ? models.Count : 0) + "个，每页" + pageRows + "个";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }

                String keyword = txChar.Text;
                // "0" is sent when nothing is selected in the box.
                String typeId = "0";
                if (cbxType.SelectedItem != null)
                {
                    typeId = ((ListItem)cbxType.SelectedItem).Id;
                }
                String categoryId = "0";
                if (cbxCategory.SelectedItem != null)
                {
                    categoryId = ((ListItem)cbxCategory.SelectedItem).Id;
                }
                // The view is cleared before the keyword is checked, so a blank keyword leaves an
                // empty list and sends no request, while models and the page fields keep their old
                // values.
                lvModel.Items.Clear();

                while (imageListModel.Images.Count > 1)
                {
                    imageListModel.Images.RemoveAt(imageListModel.Images.Count - 1);
                }

                if (!String.IsNullOrWhiteSpace(keyword) && !String.IsNullOrWhiteSpace(categoryId))
                {
                    // Only the first UTF-16 character is searched, for example "永字" becomes "永",
                    // and it is written back so the box shows what was sent.
                    keyword = keyword.Substring(0, 1);
                    txChar.Text = keyword;//只取一个字

                    //开始加载
                    loading = true;

                    //获取字典信息
                    String url = "/hw/calligraphyModelService/findModelsByFontCategoryIdAndTypeIdAndKeyword.action";
                    System.Collections.Specialized.NameValueCollection reqParam = new System.Collections.Specialized.NameValueCollection();
                    reqParam.Add("categoryId", categoryId);
                    reqParam.Add("typeId", typeId);
                    reqParam.Add("keyword", keyword);
                    //搜索信息
                    AppHttp.Post(ParentForm, "搜索字典信息", url, reqParam, delegate(String data)
                    {
                        //结束加载
                        loading = false;

                        // loading was already cleared above, so a parse failure still unlocks
                        // searching.
                        try
                        {
                            JArray array = JArray.Parse(data);

                            //找到有效的图片信息
                            models = new JArray();
                            // Entries missing either value are dropped here, so later code can
                            // read both without checks and the page count covers only the kept
                            // entries.
                            if (array != null && array.Count > 0)
                            {
                                for (int i = 0; i < array.Count; i++)
                                {
                                    JObject item = (JObject)array[i];
                                    String contentUrl = item[imageField].ToString();
                                    String lastModified = item["lastModified"].ToString();
                                    if (!String.IsNullOrWhiteSpace(contentUrl) && !String.IsNullOrWhiteSpace(lastModified))
                                    {
                                        models.Add(item);
                                    }
                                }
                            }

                            // Both are reset first; if nothing is kept they stay 0 and ShowPage
                            // just clears the view and shows zero pages.
                            pageNo = 0;
                            pageCnt = 0;
                            if (models != null && models.Count > 0)
                            {
                                // Example: 41 kept entries give ceil(41 / 20) = 3 pages, starting
                                // at page 1.
                                pageCnt = (int)Math.Ceiling((double)models.Count / (double)pageRows);
                                pageNo = 1;
                            }

                            //显示页
                            ShowPage();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("显示图片出错：" + ex.Message, "提醒");
                        }
                    }, delegate(String msg)
                    {
                        //结束加载
                        loading = false;

                        MessageBox.Show(msg, "提醒");
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查找出错：" + ex.Message, "提醒");
            }
        }

        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                // The local copy is compared with the field, so ShowPage runs only when the page
                // actually changes; at page 1 the value is clamped back to 1 and nothing is
                // redrawn.
                int pageNo = this.pageNo;
                pageNo--;//页号减１
                if (pageNo <= 0)
                {
                    pageNo = 1;
                }

                if (this.pageNo != pageNo)
                {
                    this.pageNo = pageNo;

                    this.ShowPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("向前翻页出错：" + ex.Message, "提醒");
            }
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                int pageNo = this.pageNo;
                pageNo++;//页号加１
                // Example: on page 3 of 3 the value 4 is clamped to 3, equals the field, and no
                // redraw happens.
                if (pageNo > this.pageCnt)
                {
                    pageNo = this.pageCnt;
                }

                if (this.pageNo != pageNo)
                {
                    this.pageNo = pageNo;

                    this.ShowPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("向后翻页出错：" + ex.Message, "提醒");
            }
        }

        private void lvModel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }

                // Only the first selected item is opened.
                if (lvModel.SelectedItems.Count > 0)
                {
                    //查看字典图片内容
                    ListViewItem item = lvModel.SelectedItems[0];
                    // Tag holds the JObject stored by ShowPage.
                    JObject jItem = (JObject)item.Tag;
                    String contentUrl = jItem[imageField].ToString();
                    String lastModified = jItem["lastModified"].ToString();
                    if (!String.IsNullOrWhiteSpace(contentUrl) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        loading = true;
                        // The downloaded file name is not used; the viewer is given the address
                        // and lastModified value again.
                        AppHttp.Download(ParentForm, "加载字典图片", contentUrl, lastModified, delegate(String fileName)
                        {
                            loading = false;

                            //显示图片对话框
                            FormUtils.ShowImage((FormBase)this.ParentForm, item.Text, contentUrl, lastModified, true, null);
                        }, delegate(String msg)
                        {
                            loading = false;
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查看明细信息出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// components owns imageListModel, so disposing it also frees the downloaded thumbnail
        /// images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top panel holding the search and paging controls and a list view filling the
        /// rest, with both of its image lists set to imageListModel. Only the three buttons and the
        /// list view double-click get handlers, so changing either combo box does not start a
        /// search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDictionary));
            this.imageListModel = new System.Windows.Forms.ImageList(this.components);
            this.panelBtns = new System.Windows.Forms.Panel();
            this.cbxType = new CCWin.SkinControl.SkinComboBox();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblPageTips = new System.Windows.Forms.Label();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.cbxCategory = new CCWin.SkinControl.SkinComboBox();
            this.txChar = new CCWin.SkinControl.SkinTextBox();
            this.lblChar = new System.Windows.Forms.Label();
            this.lvModel = new System.Windows.Forms.ListView();
            this.panelBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListModel
            // 
            this.imageListModel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListModel.ImageStream")));
            this.imageListModel.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListModel.Images.SetKeyName(0, "img.png");
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.cbxType);
            this.panelBtns.Controls.Add(this.btnPageNext);
            this.panelBtns.Controls.Add(this.btnPagePrev);
            this.panelBtns.Controls.Add(this.lblPageTips);
            this.panelBtns.Controls.Add(this.btnSearch);
            this.panelBtns.Controls.Add(this.cbxCategory);
            this.panelBtns.Controls.Add(this.txChar);
            this.panelBtns.Controls.Add(this.lblChar);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBtns.Location = new System.Drawing.Point(0, 0);
            this.panelBtns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(1268, 63);
            this.panelBtns.TabIndex = 1;
            // 
            // cbxType
            // 
            this.cbxType.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxType.BorderColor = System.Drawing.Color.Gray;
            this.cbxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new System.Drawing.Point(400, 19);
            this.cbxType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(92, 26);
            this.cbxType.TabIndex = 7;
            this.cbxType.WaterText = "";
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Location = new System.Drawing.Point(1198, 17);
            this.btnPageNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPageNext.Size = new System.Drawing.Size(39, 28);
            this.btnPageNext.TabIndex = 6;
            this.btnPageNext.Text = ">>";
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrev
            // 
            this.btnPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPagePrev.Location = new System.Drawing.Point(1152, 17);
            this.btnPagePrev.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.Name = "btnPagePrev";
            this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPagePrev.Size = new System.Drawing.Size(39, 28);
            this.btnPagePrev.TabIndex = 5;
            this.btnPagePrev.Text = "<<";
            this.btnPagePrev.UseVisualStyleBackColor = false;
            this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
            // 
            // lblPageTips
            // 
            this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageTips.Location = new System.Drawing.Point(787, 17);
            this.lblPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageTips.Name = "lblPageTips";
            this.lblPageTips.Size = new System.Drawing.Size(357, 28);
            this.lblPageTips.TabIndex = 4;
            this.lblPageTips.Text = "0/0";
            this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearch.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSearch.Location = new System.Drawing.Point(499, 17);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSearch.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxCategory
            // 
            this.cbxCategory.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxCategory.BorderColor = System.Drawing.Color.Gray;
            this.cbxCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCategory.FormattingEnabled = true;
            this.cbxCategory.Location = new System.Drawing.Point(301, 19);
            this.cbxCategory.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxCategory.Name = "cbxCategory";
            this.cbxCategory.Size = new System.Drawing.Size(92, 26);
            this.cbxCategory.TabIndex = 2;
            this.cbxCategory.WaterText = "";
            // 
            // txChar
            // 
            this.txChar.BackColor = System.Drawing.Color.Transparent;
            this.txChar.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txChar.Icon = null;
            this.txChar.IconIsButton = false;
            this.txChar.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txChar.IsPasswordChat = '\0';
            this.txChar.IsSystemPasswordChar = false;
            this.txChar.Lines = new string[0];
            this.txChar.Location = new System.Drawing.Point(116, 13);
            this.txChar.Margin = new System.Windows.Forms.Padding(0);
            this.txChar.MaxLength = 32767;
            this.txChar.MinimumSize = new System.Drawing.Size(37, 35);
            this.txChar.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txChar.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txChar.Multiline = true;
            this.txChar.Name = "txChar";
            this.txChar.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txChar.Padding = new System.Windows.Forms.Padding(7);
            this.txChar.ReadOnly = false;
            this.txChar.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txChar.Size = new System.Drawing.Size(181, 35);
            // 
            // 
            // 
            this.txChar.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txChar.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txChar.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txChar.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txChar.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txChar.SkinTxt.Multiline = true;
            this.txChar.SkinTxt.Name = "BaseText";
            this.txChar.SkinTxt.Size = new System.Drawing.Size(167, 21);
            this.txChar.SkinTxt.TabIndex = 0;
            this.txChar.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txChar.SkinTxt.WaterText = "";
            this.txChar.TabIndex = 1;
            this.txChar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txChar.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txChar.WaterText = "";
            this.txChar.WordWrap = true;
            // 
            // lblChar
            // 
            this.lblChar.AutoSize = true;
            this.lblChar.Location = new System.Drawing.Point(21, 23);
            this.lblChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChar.Name = "lblChar";
            this.lblChar.Size = new System.Drawing.Size(82, 15);
            this.lblChar.TabIndex = 0;
            this.lblChar.Text = "书法大字典";
            // 
            // lvModel
            // 
            this.lvModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModel.HideSelection = false;
            this.lvModel.LargeImageList = this.imageListModel;
            this.lvModel.Location = new System.Drawing.Point(0, 63);
            this.lvModel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lvModel.Name = "lvModel";
            this.lvModel.Size = new System.Drawing.Size(1268, 544);
            this.lvModel.SmallImageList = this.imageListModel;
            this.lvModel.TabIndex = 2;
            this.lvModel.UseCompatibleStateImageBehavior = false;
            this.lvModel.DoubleClick += new System.EventHandler(this.lvModel_DoubleClick);
            // 
            // UCDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvModel);
            this.Controls.Add(this.panelBtns);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCDictionary";
            this.Size = new System.Drawing.Size(1268, 607);
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
