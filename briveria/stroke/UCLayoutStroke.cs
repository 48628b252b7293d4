using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileTro;
using PrileTro.Dao;
using PrileTro.Entity;
using RaltaFen;

namespace briveria.stroke
{
    /// <summary>
    /// 拼字：把拼字部件（本地缓存StrokeLayout里的部件及其各种写法）并排摆出来看。
    /// 菜单打开时由“选部件”从部件库选（FormStrokeSelect），FormLayoutStroke打开时直接给出部件。
    /// </summary>
    public class UCLayoutStroke : UCBase
    {
        private const string CACHE_TYPE = "StrokeLayout";
        private const string ACTION_SELECT = "选部件";

        private ToolStrip toolStrip;
        private ToolStripButton btnSelect;
        private ToolStripButton btnClear;
        private ListView lvStroke;
        private ImageList imageList;

        public UCLayoutStroke()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ToolStrip();
            this.btnSelect = new ToolStripButton();
            this.btnClear = new ToolStripButton();
            this.lvStroke = new ListView();
            this.imageList = new ImageList();
            this.SuspendLayout();
            this.btnSelect.Text = ACTION_SELECT;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.btnSelect, this.btnClear });
            this.toolStrip.Dock = DockStyle.Top;
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(160, 160);
            this.lvStroke.LargeImageList = this.imageList;
            this.lvStroke.View = View.LargeIcon;
            this.lvStroke.Dock = DockStyle.Fill;
            this.lvStroke.BackColor = Color.White;
            this.Controls.Add(this.lvStroke);
            this.Controls.Add(this.toolStrip);
            this.Name = "UCLayoutStroke";
            this.Size = new Size(830, 736);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void InitModule()
        {
            try
            {
                clearLayout();
            }
            catch (Exception e)
            {
                MessageBox.Show("打开拼字模块出错：" + e.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
            try
            {
                clearLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 摆出一个部件及其各种写法
        /// </summary>
        /// <param name="stroke">部件（Children为要摆出的写法；为null时从本地缓存取它的全部写法）</param>
        /// <param name="append">true加在已摆出的部件后面，false先清空再摆</param>
        public void LoadStroke(CalligraphyStroke stroke, bool append)
        {
            if (!append)
            {
                clearLayout();
            }
            if (stroke == null)
            {
                return;
            }
            List<CalligraphyStroke> children = stroke.Children;
            if (children == null)
            {
                string sql = "select * from CalligraphyStroke where parentId=" + stroke.Id.ToString() + " order by displayNo";
                children = StrokeDAO.GetStrokes(CACHE_TYPE, sql) ?? new List<CalligraphyStroke>();
            }

            List<CalligraphyStroke> shown = new List<CalligraphyStroke>();
            shown.Add(stroke);
            shown.AddRange(children);
            foreach (CalligraphyStroke s in shown)
            {
                ListViewItem lvItem = new ListViewItem(s.Title + "-" + s.Keyword);
                lvItem.Tag = s;
                lvStroke.Items.Add(lvItem);
                if (!string.IsNullOrWhiteSpace(s.NormalImage) && !string.IsNullOrWhiteSpace(s.LastModified))
                {
                    ListViewItem currentItem = lvItem;
                    AppHttp.Download(this.ParentForm, "加载部件图片", s.NormalImage, s.LastModified, (fileName) =>
                    {
                        Utils.SetListViewItemImage(imageList, currentItem, "hw", fileName, false, false);
                    }, (msg) =>
                    {
                        MessageBox.Show("加载部件图片失败：" + msg, "提醒");
                    });
                }
            }
        }

        private void clearLayout()
        {
            lvStroke.Items.Clear();
            Utils.ResetImageList(imageList, 0);
        }

        //选部件
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                FormStrokeSelect f = new FormStrokeSelect();
                f.action = ACTION_SELECT;
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                {
                    LoadStroke(f.selectedStroke, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择部件出错：" + ex.Message, "提醒");
            }
        }

        //清空
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                clearLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
