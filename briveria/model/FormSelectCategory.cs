using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileTro.Task;
using RaltaFen;

namespace briveria.model
{
    /// <summary>
    /// 选择字库：字帖分类树（本地缓存ModelCategory，由同步工具下载），已加入画布的字库不能再选
    /// </summary>
    public class FormSelectCategory : FormBase
    {
        public List<string> categoryIds = null;     //画布已有的字库
        public int categoryId = 0;                  //选中的字库
        public string categoryName = "";            //选中的字库名称

        private TreeView tvCategory;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectCategory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tvCategory = new TreeView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.tvCategory.Location = new Point(10, 34);
            this.tvCategory.Size = new Size(360, 400);
            this.tvCategory.HideSelection = false;
            this.tvCategory.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(90, 445);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(200, 445);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.tvCategory);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(380, 490);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择字库";
            this.Load += new EventHandler(this.FormSelectCategory_Load);
            this.ResumeLayout(false);
        }

        private void FormSelectCategory_Load(object sender, EventArgs e)
        {
            try
            {
                PictureBox pb = Utils.AddIndicator(this);
                AsyncTaskTreeModelCategory task = new AsyncTaskTreeModelCategory(this);
                task.DoTask(data =>
                {
                    Utils.RemoveIndicator(this, pb);
                    if (task.treeNodes != null && task.treeNodes.Length > 0)
                    {
                        tvCategory.Nodes.AddRange(task.treeNodes);
                        tvCategory.ExpandAll();
                    }
                    else
                    {
                        MessageBox.Show("没有字库，请先用同步工具下载集字分类", "提醒");
                    }
                }, msg =>
                {
                    Utils.RemoveIndicator(this, pb);
                    MessageBox.Show("加载字库失败：" + msg, "提醒");
                }, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载字库出错：" + ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = tvCategory.SelectedNode;
                if (node == null)
                {
                    MessageBox.Show("请先选择字库，再点确定。", "提示");
                    return;
                }
                if (node.Nodes.Count > 0)
                {
                    //字形挂在具体的字帖下，分类本身没有字形
                    MessageBox.Show("请展开分类，选择其中的字帖作为字库。", "提示");
                    return;
                }
                if (categoryIds != null && categoryIds.Contains(node.Tag.ToString()))
                {
                    MessageBox.Show("该字库已经加入画布，请选择其他字库。", "提示");
                    return;
                }
                categoryId = Convert.ToInt32(node.Tag);
                categoryName = node.Text;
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
