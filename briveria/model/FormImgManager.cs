/*
 * Shows the picture slots held in the public imgs array as ListView items, each labelled by
 * position and size, and lets the user add, edit, delete or re-source the selected slot. Each list
 * item's Tag holds the JObject it was built from, so dialogs and upload or download callbacks
 * change the caller's JSON objects directly. Add and delete write into grid's "imgs" array when
 * grid is set, otherwise into design's, and every button does nothing while design is null.
 * Pictures arrive through success callbacks that swap an item's placeholder image for a local
 * file. Any change sets the modified flag, and the Return button turns that flag into
 * DialogResult.OK or Cancel for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaFen;
using RaltaFen.Net;
using PrileTro;
using Newtonsoft.Json.Linq;
using RaltaFen.Net.Http;

namespace briveria.model
{
    public partial class FormImgManager : FormBase
    {
        /// <summary>
        /// 图片业务类型
        /// </summary>
        public String bizType = "0";
        /// <summary>
        /// 上传的图片归属模板
        /// </summary>
        public JObject design;
        /// <summary>
        /// 上传的图片归属网格
        /// </summary>
        public JObject grid;
        /// <summary>
        /// 图片集合
        /// </summary>
        public JArray imgs;
        /// <summary>
        /// 是否修改过
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// 图片管理
        /// </summary>
        public FormImgManager()
        {
            // Builds the controls and wires Load and the button clicks; design, grid, imgs and
            // bizType are public fields, so they must be set after construction and before the
            // form is shown, because Load reads imgs.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void FormImgManager_Load(object sender, EventArgs e)
        {
            try
            {
                // Clearing the items and resetting the image list first means a repeated Load
                // rebuilds the list instead of appending to it.
                lvImg.Items.Clear();
                Utils.ResetImageList(imageList, 1);
                if (imgs != null && imgs.Count > 0)
                {
                    List<ListViewItem> listItems = new List<ListViewItem>();
                    // The cast to JObject throws if any element of imgs is not an object, and the
                    // outer catch then shows the message and no items are added.
                    foreach (JObject img in imgs)
                    {
                        // The second argument is the "img.png" placeholder key from the designer's
                        // image list; for x 10, y 20, width 100, height 50 the label is
                        // "10:20-100:50".
                        ListViewItem lvItem = new ListViewItem(this.makeName(img), "img.png");
                        lvItem.Tag = img;
                        listItems.Add(lvItem);
                    }
                    // All items are added before any download starts, so each callback finds its
                    // item already in the list.
                    lvImg.Items.AddRange(listItems.ToArray());
                    foreach (ListViewItem item in listItems)
                    {
                        JObject img = (JObject)item.Tag;
                        // A missing "srcImage" or "lastModified" key makes ToString throw, and the
                        // outer catch then skips the downloads for this item and every later one.
                        String srcImage = img["srcImage"].ToString();
                        String lastModified = img["lastModified"].ToString();
                        // Items without a source or timestamp keep the placeholder picture.
                        if (!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified))
                        {
                            // 加载图片
                            ListViewItem currentItem = item;
                            // The per-iteration copy currentItem ties each callback to its own
                            // item; lastModified is passed along with the source path.
                            AppHttp.Download(this, "加载图片", srcImage, lastModified, new HttpUtils.SuccessDelegate(delegate(String fileName)
                            {
                                Utils.SetListViewItemImage(imageList, currentItem, "hw", fileName, false, false);
                            }), new HttpUtils.FailureDelegate(delegate(String msg)
                            {
                                // A failed download only reports its message; other items keep
                                // their downloads and their placeholders.
                                MessageBox.Show(msg, "提醒");
                            }));
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 新增按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // A missing "id" key yields a null token, and Convert.ToInt32 turns null into
                    // 0.
                    Int32 designId = Convert.ToInt32(design["id"]);
                    // 0 is passed to the dialog when the slot belongs to the template rather than
                    // to a grid.
                    Int32 gridId = 0;
                    if (grid != null)
                    {
                        gridId = Convert.ToInt32(grid["id"]);
                    }
                    // 新增图片
                    FormImgDesign dialog = new FormImgDesign();
                    dialog.designId = designId;
                    dialog.gridId = gridId;
                    if (AppUtils.ShowDialog(this, dialog) == DialogResult.OK)
                    {
                        // 更新imgs数组
                        JArray _imgs = (JArray)design["imgs"];
                        if (grid != null)
                        {
                            _imgs = (JArray)grid["imgs"];
                        }
                        JObject img = dialog.img;
                        // The same JObject goes into the JSON array and into the item's Tag, so a
                        // later edit or delete acts on the stored record.
                        _imgs.Add(img);
                        ListViewItem lvItem = new ListViewItem(this.makeName(img), "img.png");
                        lvItem.Tag = img;
                        lvImg.Items.Add(lvItem);
                        // Selecting the new item lets Edit, Local or Cloud act on it right away.
                        lvItem.Selected = true;
                        modified = true;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 修改按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    Int32 designId = Convert.ToInt32(design["id"]);
                    Int32 gridId = 0;
                    if (grid != null)
                    {
                        gridId = Convert.ToInt32(grid["id"]);
                    }
                    // 修改图片
                    if (lvImg.SelectedItems.Count > 0)
                    {
                        // MultiSelect is false in the designer, so at most one item is selected.
                        ListViewItem lvItem = lvImg.SelectedItems[0];
                        JObject img = (JObject)lvItem.Tag;
                        if (img != null)
                        {
                            FormImgDesign dialog = new FormImgDesign();
                            dialog.designId = designId;
                            dialog.gridId = gridId;
                            // The dialog gets the stored object itself; the label is rebuilt from
                            // img after OK, so only changes the dialog makes to that same object
                            // show up.
                            dialog.img = img;
                            if (AppUtils.ShowDialog(this, dialog) == DialogResult.OK)
                            {
                                String name = this.makeName(img);
                                lvItem.Text = name;
                                modified = true;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择图片，再点编辑图片。", "提示");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // 删除图片
                    if (lvImg.SelectedItems.Count > 0)
                    {
                        ListViewItem lvItem = lvImg.SelectedItems[0];
                        JObject img = (JObject)lvItem.Tag;
                        if (img != null)
                        {
                            // Button2 makes "No" the default, so pressing Enter does not delete.
                            if (MessageBox.Show("确认删除选中图片吗？", "确认",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // 删除imgs数组
                                JArray _imgs = (JArray)design["imgs"];
                                if (grid != null)
                                {
                                    _imgs = (JArray)grid["imgs"];
                                }
                                // The JSON entry is removed only when the array contains it, but
                                // the list item is removed either way.
                                if (_imgs.Contains(img))
                                {
                                    _imgs.Remove(img);
                                }
                                lvImg.Items.Remove(lvItem);
                                modified = true; ;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择图片，再点删除图片。", "提示");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 上传本地图片按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnLocalImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // 修改图片
                    if (lvImg.SelectedItems.Count > 0)
                    {
                        ListViewItem lvItem = lvImg.SelectedItems[0];
                        JObject img = (JObject)lvItem.Tag;
                        if (img != null)
                        {
                            String fileName = "";

                            // The success callback reads the captured variable fileName, which
                            // holds whatever UploadCacheImage returned; the callback's argument
                            // data becomes the new srcImage.
                            fileName = AppHttp.UploadCacheImage(this, "上传本地图片", userInfo.Id.ToString(), new HttpUtils.SuccessDelegate(delegate(String data)
                            {
                                try
                                {
                                    // The timestamp has minute precision in the format "yyyy-MM-dd
                                    // HH:mm" and becomes the lastModified that downloads pass
                                    // back.
                                    String lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    img["srcImage"] = data;
                                    img["lastModified"] = lastModified;
                                    modified = true;
                                    // destFileName is derived from the picked local file and the
                                    // returned data; that file is encrypted and then shown on the
                                    // item.
                                    String destFileName = Utils.LocalFileToUrlFile(fileName, data);
                                    Utils.EncryptFile(destFileName);
                                    Utils.SetListViewItemImage(imageList, lvItem, "hw", destFileName, false, false);
                                }
                                catch (Exception exp)
                                {
                                    // srcImage, lastModified and modified are already set when a
                                    // later step fails here, so the JSON record holds the new
                                    // source even if the item keeps its old picture.
                                    MessageBox.Show("上传失败" + exp.Message, "提示");
                                }
                            }));
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择图片，再点上传本地图片。", "提示");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 上传云端图片按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnRemoteImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // 修改图片
                    if (lvImg.SelectedItems.Count > 0)
                    {
                        ListViewItem lvItem = lvImg.SelectedItems[0];
                        JObject img = (JObject)lvItem.Tag;
                        if (img != null)
                        {
                            FormImgSelect dialog = new FormImgSelect();
                            // bizType, "0" unless the caller sets it, is passed on to the
                            // selection dialog.
                            dialog.bizType = this.bizType;
                            if (AppUtils.ShowDialog(this, dialog) == DialogResult.OK)
                            {
                                JObject imgData = dialog.selectedImg;
                                String lastModified = imgData["lastModified"].ToString();
                                // Only the source and timestamp are copied from the chosen
                                // picture, so the slot keeps its x, y, width and height and its
                                // list label does not change.
                                String srcImage = imgData["srcImage"].ToString();
                                img["srcImage"] = srcImage;
                                img["lastModified"] = lastModified;
                                // The change is recorded even when the chosen picture has an empty
                                // source and nothing is downloaded.
                                modified = true;
                                if (!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified))
                                {
                                    // 加载图片
                                    AppHttp.Download(this, "加载图片", srcImage, lastModified, new HttpUtils.SuccessDelegate(delegate(String fileName)
                                    {
                                        Utils.SetListViewItemImage(imageList, lvItem, "hw", fileName, false, false);
                                    }), new HttpUtils.FailureDelegate(delegate(String msg)
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    }));
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择图片，再点上传云端图片。", "提示");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // OK tells the caller that the JSON was changed by an add, edit, delete or new
                // source; Cancel means nothing was changed.
                if (modified)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
                this.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提醒");
            }
        }

        /// <summary>
        /// 构造图片名称
        /// </summary>
        /// <param name="img">图片对象</param>
        /// <returns>图片名称</returns>
        private String makeName(JObject img)
        {
            // A missing x, y, width or height key throws here, and the exception goes to the
            // calling handler's catch.
            String name = img["x"].ToString() + ":" + img["y"].ToString() + "-" + img["width"].ToString() + ":" + img["height"].ToString();
            return name;
        }
    }
}
