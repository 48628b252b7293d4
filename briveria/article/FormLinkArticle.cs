using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileTro.Dao;
using PrileTro.Entity;

namespace briveria.article
{
    /// <summary>
    /// 选择要关联到课次的文库文章：左边文库分类，右边分类下的文章（本地ArticleData缓存），选中的文章放在 selectedArticle
    /// </summary>
    public class FormLinkArticle : FormBase
    {
        public Article selectedArticle { get; private set; }    //选中的文章

        private TreeView tvCategory;
        private ListView lvArticle;
        private Button btnOk;
        private Button btnCancel;

        public FormLinkArticle()
        {
            InitializeComponent();
        }

        private void FormLinkArticle_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "关联文库";
                tvCategory.Nodes.Clear();
                TreeNode all = new TreeNode("全部");
                all.Tag = 0;
                tvCategory.Nodes.Add(all);
                List<ArticleCategory> categories = ArticleDAO.GetCategories();
                if (categories != null)
                {
                    Dictionary<int, TreeNode> nodes = new Dictionary<int, TreeNode>();
                    foreach (ArticleCategory category in categories)
                    {
                        TreeNode node = new TreeNode(category.Name);
                        node.Tag = category.Id;
                        nodes[category.Id] = node;
                        TreeNode parent;
                        if (nodes.TryGetValue(category.ParentId, out parent))
                        {
                            parent.Nodes.Add(node);
                        }
                        else
                        {
                            all.Nodes.Add(node);
                        }
                    }
                }
                all.Expand();
                tvCategory.SelectedNode = all;
                showArticles(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载文库出错：" + ex.Message, "提醒");
            }
        }

        private void showArticles(int categoryId)
        {
            lvArticle.Items.Clear();
            List<Article> articles = ArticleDAO.GetArticles(categoryId);
            if (articles != null)
            {
                foreach (Article article in articles)
                {
                    ListViewItem item = new ListViewItem(article.Title);
                    item.SubItems.Add(article.TypeName);
                    item.Tag = article;
                    lvArticle.Items.Add(item);
                }
            }
        }

        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null && e.Node.Tag != null)
                {
                    showArticles(Convert.ToInt32(e.Node.Tag));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvArticle.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择文章", "提醒");
                return;
            }
            selectedArticle = (Article)lvArticle.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tvCategory = new TreeView();
            this.lvArticle = new ListView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // tvCategory
            // 
            this.tvCategory.HideSelection = false;
            this.tvCategory.Location = new Point(12, 40);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.Size = new Size(200, 360);
            this.tvCategory.AfterSelect += new TreeViewEventHandler(this.tvCategory_AfterSelect);
            // 
            // lvArticle
            // 
            this.lvArticle.Columns.Add("标题", 300);
            this.lvArticle.Columns.Add("类型", 80);
            this.lvArticle.FullRowSelect = true;
            this.lvArticle.HideSelection = false;
            this.lvArticle.MultiSelect = false;
            this.lvArticle.Location = new Point(222, 40);
            this.lvArticle.Name = "lvArticle";
            this.lvArticle.Size = new Size(430, 360);
            this.lvArticle.View = View.Details;
            this.lvArticle.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(472, 412);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(567, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormLinkArticle
            // 
            this.ClientSize = new Size(664, 454);
            this.Controls.Add(this.tvCategory);
            this.Controls.Add(this.lvArticle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormLinkArticle";
            this.Load += new EventHandler(this.FormLinkArticle_Load);
            this.ResumeLayout(false);
        }
    }
}
