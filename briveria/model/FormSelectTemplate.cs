using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen;

namespace briveria.model
{
    /// <summary>
    /// 选择模板：与FormImgSelect同类的图片选择窗口，列出模板库（template=1）里这一业务类型的画布及其预览图
    /// </summary>
    public class FormSelectTemplate : FormBase
    {
        public string bizType = "0";            //业务类型（1集字，2创作）
        public JObject selectedImg = null;      //选中的模板（id、name、tmpImage、lastModified）

        private ListView lvImg;
        private ImageList imageList;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectTemplate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvImg = new ListView();
            this.imageList = new ImageList();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(160, 128);
            this.lvImg.LargeImageList = this.imageList;
            this.lvImg.View = View.LargeIcon;
            this.lvImg.MultiSelect = false;
            this.lvImg.HideSelection = false;
            this.lvImg.Location = new Point(10, 34);
            this.lvImg.Size = new Size(760, 460);
            this.lvImg.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(290, 505);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(400, 505);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.lvImg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(780, 550);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择模板";
            this.Load += new EventHandler(this.FormSelectTemplate_Load);
            this.ResumeLayout(false);
        }

        private void FormSelectTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                string url = "/hw/calligraphyDesignService/listByUserIdAndBizTypeAndTemplate.action";
                NameValueCollection ps = new NameValueCollection();
                ps.Add("bizType", bizType);
                ps.Add("template", "1");
                AppHttp.Post(this, "加载模板", url, ps, (data) =>
                {
                    try
                    {
                        showTemplates(JArray.Parse(data));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("加载模板出错：" + ex.Message, "提醒");
                    }
                }, (msg) =>
                {
                    MessageBox.Show("加载模板失败：" + msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void showTemplates(JArray templates)
        {
            lvImg.Items.Clear();
            if (templates.Count == 0)
            {
                MessageBox.Show("模板库里还没有模板", "提醒");
                return;
            }
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (JObject t in templates)
            {
                ListViewItem lvItem = new ListViewItem(t["name"].ToString());
                lvItem.Tag = t;
                items.Add(lvItem);
            }
            lvImg.Items.AddRange(items.ToArray());
            foreach (ListViewItem lvItem in items)
            {
                JObject t = (JObject)lvItem.Tag;
                string tmpImage = t["tmpImage"].ToString();
                string lastModified = t["lastModified"].ToString();
                if (!string.IsNullOrWhiteSpace(tmpImage) && !string.IsNullOrWhiteSpace(lastModified))
                {
                    ListViewItem currentItem = lvItem;
                    AppHttp.Download(this, "加载模板图片", tmpImage, lastModified, (fileName) =>
                    {
                        Utils.SetListViewItemImage(imageList, currentItem, "hw", fileName, false, false);
                    }, (msg) =>
                    {
                        MessageBox.Show(msg, "提醒");
                    });
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvImg.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请先选择模板，再点确定。", "提醒");
                    return;
                }
                selectedImg = (JObject)lvImg.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
