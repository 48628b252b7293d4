using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen;

namespace briveria.model
{
    /// <summary>
    /// 选择字形：列出一个字在各字库（或各字体）里的字形图片，选中的作为格子里的字
    /// </summary>
    public class FormSelectModel : FormBase
    {
        public JArray models = null;            //可选的字形
        public JObject selectedModel = null;    //选中的字形

        private ListView lvModel;
        private ImageList imageList;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectModel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvModel = new ListView();
            this.imageList = new ImageList();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(128, 128);
            this.lvModel.LargeImageList = this.imageList;
            this.lvModel.View = View.LargeIcon;
            this.lvModel.MultiSelect = false;
            this.lvModel.HideSelection = false;
            this.lvModel.Location = new Point(10, 34);
            this.lvModel.Size = new Size(620, 380);
            this.lvModel.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(220, 425);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(330, 425);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.lvModel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(640, 470);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择字形";
            this.Load += new EventHandler(this.FormSelectModel_Load);
            this.ResumeLayout(false);
        }

        //字形的显示名称：字库名、标题、字，都没有时用编号
        private static string makeName(JObject model)
        {
            foreach (string key in new string[] { "categoryName", "title", "keyword" })
            {
                if (model[key] != null && !string.IsNullOrWhiteSpace(model[key].ToString()))
                {
                    return model[key].ToString();
                }
            }
            return "#" + model["id"];
        }

        private void FormSelectModel_Load(object sender, EventArgs e)
        {
            try
            {
                if (models == null || models.Count == 0)
                {
                    return;
                }
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (JObject model in models)
                {
                    ListViewItem lvItem = new ListViewItem(makeName(model));
                    lvItem.Tag = model;
                    items.Add(lvItem);
                }
                lvModel.Items.AddRange(items.ToArray());

                foreach (ListViewItem lvItem in items)
                {
                    JObject model = (JObject)lvItem.Tag;
                    string normalImage = model["normalImage"] != null ? model["normalImage"].ToString() : "";
                    string lastModified = model["lastModified"] != null ? model["lastModified"].ToString() : "";
                    if (!string.IsNullOrWhiteSpace(normalImage) && !string.IsNullOrWhiteSpace(lastModified))
                    {
                        ListViewItem currentItem = lvItem;
                        AppHttp.Download(this, "加载字形", normalImage, lastModified, (fileName) =>
                        {
                            Utils.SetListViewItemImage(imageList, currentItem, "hw", fileName, false, false);
                        }, (msg) =>
                        {
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载字形出错：" + ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvModel.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请先选择字形，再点确定。", "提示");
                    return;
                }
                selectedModel = (JObject)lvModel.SelectedItems[0].Tag;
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
