/*
 * Shows a category tree on the left and a paged list of articles on the right, or a VIP notice in
 * their place. InitModule loads the tree nodes asynchronously. Selecting a node, clicking the
 * article search button and toggling the children checkbox all go through loadArticles, which
 * rebuilds the SQL template and its parameters, counts the rows and resets to page 1. loadPage
 * then fills one page of list items, and the paging buttons reuse that stored template, so they
 * rely on loadArticles having run first. Double-clicking an item opens a viewer chosen by article
 * type, and thumbnails for image-text articles are fetched by contentLoader, which is stopped
 * before every page fill and in DisposeModule.
 */
using CCWin.SkinControl;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaFen;
using PrileTro;
using PrileTro.Entity;
using System.Collections.Generic;
using PrileTro.Task;
using RaltaFen.Data;
using PrileTro.Dao;
using RaltaFen.Net.Http;
using System.Diagnostics;

namespace briveria.article
{
    /// <summary>
    /// Keeps the category search state and the paging state in fields, so that repeated button
    /// clicks continue from the previous result instead of starting over.
    /// </summary>
    public class UCArticle : UCBase
    {
        //“文库”模块中的“根目录”
        public List<String> rootCategoryIds;

        private List<TreeNode> searchedCategoryNodes = new List<TreeNode>(); //搜索目录时得到的匹配节点
        private String searchCategoryTxt0 = ""; //搜索目录时的原始文本
        /// <summary>
        /// Starting at -1 means the first increment in selectNextSearchedCategoryNode selects index
        /// 0.
        /// </summary>
        private int searchCategoryIndex = -1; //最后搜索到的节点在 searchedCategoryNodes 中的 Index 

        private SplitContainer splitContainer;
        private TreeView tvCategory;
        private Panel panel2;
        private SkinTextBox txSearchCategory;
        private SkinButton btnSearchCategory;
        private ImageList imageListTree;
        private ListView lvArticle;
        private Panel panel1;
        private Label lblPageTips;
        private SkinButton btnPageNext;
        private SkinButton btnPagePrev;
        private SkinButton btnSearchArticle;
        private SkinTextBox txSearchArticle;
        private CCWin.SkinControl.SkinCheckBox cbxContainChildren;
        private ImageList imageListArticle;
        private Label lblVipTips;

        /// <summary>
        /// Parameters that match sqlFmt. Both fields are rebuilt by loadArticles and reused
        /// unchanged by every loadPage call.
        /// </summary>
        private SqlParams ps;
        /// <summary>
        /// Query text with a {0} placeholder for the column list, filled with "count(id) cnt" for
        /// the row count and with "*" for fetching a page.
        /// </summary>
        private String sqlFmt = "";

        /// <summary>
        /// The 1-based current page, or 0 when the last query matched no rows.
        /// </summary>
        private int pageNo = 0;
        private int pageCnt = 0;
        private int rowsCnt = 0;
        /// <summary>
        /// Comma-separated category ids placed inside the SQL IN list, built either from the
        /// selected node alone or by filterNode.
        /// </summary>
        private String categoryIds = "";
        /// <summary>
        /// Raised back to 20 by loadArticles whenever it is smaller.
        /// </summary>
        private int pageSize = 20;
        private IContainer components;

        /// <summary>
        /// Created in InitModule only when the browser panel is shown; loadPage and DisposeModule
        /// call Stop on it.
        /// </summary>
        private ContentLoader contentLoader;

        ///////////////////////////////////////////////////////////////////////////////
        public UCArticle()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses between the VIP notice and the article browser, and when the browser is shown,
        /// creates the thumbnail loader and starts loading the category tree in the background.
        /// </summary>
        public override void InitModule()
        {
            PictureBox pb = null;
            try
            {
                // The notice replaces the browser only when all four conditions hold: master
                // environment, a configurable module, a VIP requirement, and no valid VIP.
                if (AppEnv.IsMaster() && this.moduleInfo.CanConfig == 1 && this.moduleInfo.NeedVip == 1 && (!this.moduleInfo.VipValid))
                {
                    this.splitContainer.Visible = false;
                    lblVipTips.Visible = true;
                }
                else
                {
                    this.splitContainer.Visible = true;
                    lblVipTips.Visible = false;
                }

                if (this.splitContainer.Visible)
                {
                    contentLoader = new ContentLoader((FormBase)this.ParentForm, "文库内容", imageListArticle, null);
                    // The busy indicator is added before the task starts; the success callback,
                    // the failure callback and the catch block each remove it, the catch block
                    // only if it was created.
                    pb = Utils.AddIndicator(this.ParentForm);
                    AsyncTaskTreeArticle task = new AsyncTaskTreeArticle(this.ParentForm, rootCategoryIds);
                    task.DoTask((data) =>
                    {
                        // The nodes are read from the task's treeNodes field rather than from the
                        // callback's data argument.
                        TreeNode[] nodes = task.treeNodes;
                        if (nodes != null && nodes.Length > 0)
                        {
                            this.tvCategory.Nodes.AddRange(nodes);
                        }
                        Utils.RemoveIndicator(this.ParentForm, pb);
                    }, (msg) =>
                    {
                        Utils.RemoveIndicator(this.ParentForm, pb);
                        MessageBox.Show("加载文库目录失败：" + msg, "提醒");
                    }, null);
                }
            }
            catch (Exception ex)
            {
                if (pb != null)
                {
                    Utils.RemoveIndicator(this.ParentForm, pb);
                }
                MessageBox.Show("加载文库目录出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Stops any thumbnail download still running and ignores errors from doing so.
        /// </summary>
        public override void DisposeModule()
        {
            try
            {
                if (contentLoader != null)
                {
                    contentLoader.Stop();
                }
            }
            catch (Exception)
            {
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        //===========================================================================
        private void btnSearchCategory_Click(object sender, EventArgs e)
        {
            // Each click with unchanged text moves to the next match; new text first collects
            // every match again.
            try
            {
                String searchTxt = this.txSearchCategory.Text;
                // Blank text clears all search state and restores the plain caption, so the next
                // non-blank search starts fresh.
                if (String.IsNullOrWhiteSpace(searchTxt))
                {
                    this.btnSearchCategory.Text = "查目录";
                    searchCategoryTxt0 = "";
                    searchedCategoryNodes = new List<TreeNode>();
                    searchCategoryIndex = -1;

                    MessageBox.Show("请输入要查找的目录关键字", "提示");
                    this.txSearchCategory.Focus();
                }
                else
                {
                    // Example: text matching three nodes gives captions 1/3, 2/3, 3/3 and then 1/3
                    // again on four clicks with the same text.
                    if (!searchTxt.Equals(searchCategoryTxt0))
                    {
                        searchCategoryTxt0 = searchTxt;
                        searchedCategoryNodes = new List<TreeNode>();
                        searchCategoryIndex = -1;

                        searchCategoryNodes(this.tvCategory.Nodes);
                    }
                    selectNextSearchedCategoryNode();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查找目录出错：" + ex.Message, "提醒");
            }
        }

        private void btnSearchArticle_Click(object sender, EventArgs e)
        {
            try
            {
                loadArticles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("查内容出错：" + ex.Message, "提醒");
            }
        }

        private void cbxContainChildren_CheckedChanged(object sender, EventArgs e)
        {
            // In children mode with blank search text, loadArticles shows a prompt and returns
            // without reloading.
            try { loadArticles(); }
            catch (Exception ex) { MessageBox.Show("过滤内容失败：" + ex.Message, "提醒"); }
        }

        //===========================================================================
        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops at page 1; pageNo is 0 when nothing matched, so nothing happens then
                // either.
                if (this.pageNo > 1)
                {
                    this.pageNo--;
                    loadPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("向前翻页出错：" + ex.Message, "错误");
            }
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops at pageCnt.
                if (this.pageNo < this.pageCnt)
                {
                    this.pageNo++;
                    loadPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("向后翻页出错：" + ex.Message, "错误");
            }
        }

        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                loadArticles();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载文库内容出错：" + ex.Message, "提醒");
            }
        }

        //===========================================================================
        private void lvArticle_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A selected category is needed because its path name is passed to every viewer
                // form.
                if (this.tvCategory.SelectedNode != null)
                {
                    if (this.lvArticle.SelectedItems.Count > 0)
                    {
                        Article article = (Article)(this.lvArticle.SelectedItems[0].Tag);
                        String pathName = Utils.GetPathName(this.tvCategory.SelectedNode);
                        // Articles with both ContentExtra and LastModified are opened by type; any
                        // other article is shown as text. loadPage has already copied Content into
                        // a blank ContentExtra, so this tests Content as well.
                        if (!String.IsNullOrWhiteSpace(article.ContentExtra) && !String.IsNullOrWhiteSpace(article.LastModified))
                        {
                            if (article.TypeName.Equals("图文"))
                            {
                                FormArticleImage fm = new FormArticleImage();
                                fm.article = article;
                                fm.pathName = pathName;
                                AppUtils.ShowDialog((FormBase)this.ParentForm, fm);
                            }
                            else if (article.TypeName.Equals("视频"))
                            {
                                FormArticleVideo fm = new FormArticleVideo();
                                fm.article = article;
                                fm.pathName = pathName;
                                AppUtils.ShowDialog((FormBase)this.ParentForm, fm);
                            }
                            else
                            {
                                // Any type other than image-text or video is downloaded using
                                // ContentExtra and LastModified. The file is passed to
                                // Utils.DecryptFile, and a non-blank returned path is opened with
                                // Process.Start.
                                AppHttp.Download(this.ParentForm, "加载文档", article.ContentExtra, article.LastModified, (fileName) => 
                                {
                                    String outPutPath = Utils.DecryptFile("hw", fileName, false);
                                    if (!String.IsNullOrWhiteSpace(outPutPath))
                                    {
                                        System.Diagnostics.Process.Start(outPutPath);
                                    }
                                }, (msg) => 
                                {
                                    MessageBox.Show("加载文档失败：" + msg, "提醒");
                                });
                            }
                        }
                        else
                        {
                            FormArticleText fm = new FormArticleText();
                            fm.article = article;
                            fm.pathName = pathName;
                            AppUtils.ShowDialog((FormBase)this.ParentForm, fm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开文库详细信息窗口出错：" + ex.Message, "提醒");
            }
        }

        //===========================================================================
        ///<summary>递归过滤</summary>
        private void filterNode(TreeNode node)
        {
            // Appends the node's Tag id and then the ids of all its descendants, depth first. For
            // node A with children B and C under it, the result is "A,B,C" in Tag values. Callers
            // must reset categoryIds to "" first, because it only appends.
            if (node != null)
            {
                String id = node.Tag.ToString();
                if (categoryIds.Length > 0) { categoryIds += ","; }
                categoryIds += id;

                if (node.Nodes != null && node.Nodes.Count > 0)
                {
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        filterNode(node.Nodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the query for the selected category and the search text, counts the matching
        /// rows, sets the page count, moves to page 1 and fills it. It does nothing when no node is
        /// selected.
        /// </summary>
        private void loadArticles()
        {
            if (this.tvCategory.SelectedNode != null)
            {
                String title = this.txSearchArticle.Text;
                categoryIds = "";
                // Children mode requires search text.
                if (this.cbxContainChildren.Checked)
                {
                    if (String.IsNullOrWhiteSpace(title))
                    {
                        MessageBox.Show("按【包含子目录的内容】模式查找时，查找内容不能为空", "提醒");
                        this.txSearchArticle.Focus();
                        return;
                    }
                    filterNode(this.tvCategory.SelectedNode);
                }
                else
                {
                    categoryIds = this.tvCategory.SelectedNode.Tag.ToString();
                }

                // The category ids are written directly into the IN list, while the search text
                // goes through parameters.
                this.sqlFmt = "select {0} from Article where categoryId in (" + categoryIds + ")";
                this.ps = SqlParams.Inst();
                if (!String.IsNullOrWhiteSpace(title))
                {
                    // The same text is bound to three parameters, and each is wrapped in '%' with
                    // SQL || concatenation, so a row matches if the title, keyword or description
                    // contains the text.
                    this.sqlFmt += " and (title like '%'||@title||'%' or keyword like '%'||@keyword||'%' or description like '%'||@description||'%')";
                    this.ps.AddParam("title", title).AddParam("keyword", title).AddParam("description", title);
                }

                String sql = String.Format(sqlFmt, "count(id) cnt");
                SqlHelper sqlHelper = CacheUtils.GetSqlHelper("ArticleData");
                this.rowsCnt = SqlUtils.GetInt(sqlHelper, sql, ps, 0);
                if (this.pageSize < 20) { this.pageSize = 20; }
                // Example: 45 rows at 20 per page gives 2.25, rounded up to 3 pages; 0 rows gives
                // 0 pages, and pageNo becomes 0.
                this.pageCnt = (int)(Math.Ceiling(((double)this.rowsCnt) / this.pageSize));
                if (this.pageCnt > 0)
                {
                    this.pageNo = 1;
                }
                else
                {
                    this.pageNo = 0;
                }

                loadPage();
            }
        }

        /// <summary>
        /// Stops pending thumbnail loads and clears the list before fetching, so thumbnails from an
        /// earlier page are not applied to the new items.
        /// </summary>
        private void loadPage()
        {
            this.contentLoader.Stop();
            this.lvArticle.Items.Clear();
            // The 3 equals the number of named icons registered in InitializeComponent.
            Utils.ResetImageList(this.imageListArticle, 3);
            int p = this.pageNo;
            // The page is clamped to the range from 1 to pageCnt for the offset only; pageNo
            // itself is not changed. Example: page 3 at size 20 starts at row 40.
            if (p <= 0) { p = 1; }
            if (p > this.pageCnt) { p = this.pageCnt; }
            int begNum = this.pageSize * (p - 1);

            // Sorting by categoryId and then displayNo keeps the order consistent across pages.
            String sql = String.Format(this.sqlFmt, "*") + " order by categoryId,displayNo";
            List<Article> articles = ArticleDAO.GetArticles(sql, ps, begNum, this.pageSize);
            if (articles != null && articles.Count > 0)
            {
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (Article article in articles)
                {
                    // A blank ContentExtra is filled from Content here, which is what the
                    // double-click handler and the thumbnail queue below then see.
                    if (String.IsNullOrWhiteSpace(article.ContentExtra))
                    {
                        article.ContentExtra = article.Content;
                    }
                    // These keys must match the names set on imageListArticle in
                    // InitializeComponent.
                    String imageKey = "doc.png";
                    if (article.TypeName.Equals("图文"))
                    {
                        imageKey = "img.png";
                    }
                    else if (article.TypeName.Equals("视频"))
                    {
                        imageKey = "video.png";
                    }
                    // Spaces are removed from the title for display only; the Article in Tag keeps
                    // its original title.
                    ListViewItem item = new ListViewItem(article.Title.Replace(" ", ""), imageKey);
                    item.Tag = article;
                    item.ToolTipText = article.Description;
                    items.Add(item);
                }
                if (items.Count > 0)
                {
                    this.lvArticle.Items.AddRange(items.ToArray());

                    List<ListItem> imageItems = new List<ListItem>();
                    foreach (ListViewItem item in items)
                    {
                        Article article = (Article)item.Tag;
                        // Only image-text articles that have both ContentExtra and LastModified
                        // are queued for thumbnails. ContentExtra goes into Id, LastModified into
                        // Name, and the list item into Tag.
                        if (article.TypeName.Equals("图文") && (!String.IsNullOrWhiteSpace(article.ContentExtra)) && (!String.IsNullOrWhiteSpace(article.LastModified)))
                        {
                            ListItem li = new ListItem();
                            li.Id = article.ContentExtra;
                            li.Name = article.LastModified;
                            li.Tag = item;
                            imageItems.Add(li);
                        }
                    }
                    if (imageItems.Count > 0)
                    {
                        contentLoader.Start(imageItems, (data) => {
                            //加载完毕
                        }, (msg) => {
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }
            // The label shows pageNo as stored, so it reads page 0 of 0 when nothing matched.
            this.lblPageTips.Text = "第" + this.pageNo.ToString() + "页/共" + this.pageCnt.ToString() + "页，共" + this.rowsCnt + "个，每页" + this.pageSize.ToString() + "个";
        }

        ///////////////////////////////////////////////////////////////////////////////
        //===========================================================================
        ///<summary>递归搜索符合searchCategoryTxt0的目录节点</summary>
        private void searchCategoryNodes(TreeNodeCollection nodes)
        {
            // Pre-order walk, so matches are listed in the order the tree displays them. The
            // comparison is a case-sensitive substring match.
            foreach (TreeNode item in nodes)
            {
                if (item.Text.Contains(searchCategoryTxt0))
                {
                    searchedCategoryNodes.Add(item);
                }

                if (item.Nodes != null && item.Nodes.Count > 0)
                {
                    searchCategoryNodes(item.Nodes);
                }
            }
        }

        private void selectNextSearchedCategoryNode()
        {
            if (searchedCategoryNodes.Count > 0)
            {
                searchCategoryIndex++;
                // Wraps around to the first match after the last one.
                if (searchCategoryIndex >= searchedCategoryNodes.Count)
                {
                    searchCategoryIndex = 0;
                }
                TreeNode node = searchedCategoryNodes[searchCategoryIndex];
                // Expands every ancestor so the node is visible. Setting SelectedNode raises
                // AfterSelect, which reloads the article list for the match.
                for (TreeNode pnode = node.Parent; pnode != null; pnode = pnode.Parent)
                {
                    pnode.Expand();
                }
                this.tvCategory.SelectedNode = node;
                // The caption shows the 1-based position among the matches.
                this.btnSearchCategory.Text = "查目录" + (searchCategoryIndex + 1) + "/" + searchedCategoryNodes.Count;
            }
            else
            {
                this.btnSearchCategory.Text = "查目录0/0";
            }
        }

        /////////////////////////////////////////////////////////////////////////
        public Article GetSelectedArticle()
        {
            // Returns the Article stored in the Tag of the first selected item, or null when
            // nothing is selected; MultiSelect is off, so there is at most one.
            if (lvArticle.SelectedItems != null && lvArticle.SelectedItems.Count > 0)
            {
                return (Article)lvArticle.SelectedItems[0].Tag;
            }
            return null;
        }


        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both image lists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires every event handler in this class and registers the icon
        /// key names that loadPage looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCArticle));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSearchCategory = new CCWin.SkinControl.SkinButton();
            this.txSearchCategory = new CCWin.SkinControl.SkinTextBox();
            this.lvArticle = new System.Windows.Forms.ListView();
            this.imageListArticle = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxContainChildren = new CCWin.SkinControl.SkinCheckBox();
            this.btnSearchArticle = new CCWin.SkinControl.SkinButton();
            this.txSearchArticle = new CCWin.SkinControl.SkinTextBox();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblPageTips = new System.Windows.Forms.Label();
            this.lblVipTips = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tvCategory);
            this.splitContainer.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.lvArticle);
            this.splitContainer.Panel2.Controls.Add(this.panel1);
            this.splitContainer.Size = new System.Drawing.Size(1776, 976);
            this.splitContainer.SplitterDistance = 399;
            this.splitContainer.SplitterWidth = 8;
            this.splitContainer.TabIndex = 0;
            // 
            // tvCategory
            // 
            this.tvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCategory.HideSelection = false;
            this.tvCategory.ImageIndex = 0;
            this.tvCategory.ImageList = this.imageListTree;
            this.tvCategory.ItemHeight = 20;
            this.tvCategory.Location = new System.Drawing.Point(0, 66);
            this.tvCategory.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.SelectedImageIndex = 0;
            this.tvCategory.Size = new System.Drawing.Size(399, 910);
            this.tvCategory.TabIndex = 3;
            this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "tree_folder.png");
            this.imageListTree.Images.SetKeyName(1, "tree_item.png");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSearchCategory);
            this.panel2.Controls.Add(this.txSearchCategory);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 66);
            this.panel2.TabIndex = 2;
            // 
            // btnSearchCategory
            // 
            this.btnSearchCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchCategory.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCategory.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnSearchCategory.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearchCategory.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSearchCategory.Location = new System.Drawing.Point(237, 10);
            this.btnSearchCategory.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSearchCategory.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearchCategory.Name = "btnSearchCategory";
            this.btnSearchCategory.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSearchCategory.Size = new System.Drawing.Size(154, 46);
            this.btnSearchCategory.TabIndex = 10;
            this.btnSearchCategory.Text = "查目录";
            this.btnSearchCategory.UseVisualStyleBackColor = false;
            this.btnSearchCategory.Click += new System.EventHandler(this.btnSearchCategory_Click);
            // 
            // txSearchCategory
            // 
            this.txSearchCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txSearchCategory.BackColor = System.Drawing.Color.Transparent;
            this.txSearchCategory.DownBack = null;
            this.txSearchCategory.Icon = null;
            this.txSearchCategory.IconIsButton = false;
            this.txSearchCategory.IconMouseState = CCWin.SkinClass.ControlState.Default;
            this.txSearchCategory.IsPasswordChat = '\0';
            this.txSearchCategory.IsSystemPasswordChar = false;
            this.txSearchCategory.Lines = new string[0];
            this.txSearchCategory.Location = new System.Drawing.Point(8, 3);
            this.txSearchCategory.Margin = new System.Windows.Forms.Padding(0);
            this.txSearchCategory.MaxLength = 32767;
            this.txSearchCategory.MinimumSize = new System.Drawing.Size(56, 56);
            this.txSearchCategory.MouseBack = null;
            this.txSearchCategory.MouseState = CCWin.SkinClass.ControlState.Default;
            this.txSearchCategory.Multiline = true;
            this.txSearchCategory.Name = "txSearchCategory";
            this.txSearchCategory.NormlBack = null;
            this.txSearchCategory.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.txSearchCategory.ReadOnly = false;
            this.txSearchCategory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txSearchCategory.Size = new System.Drawing.Size(225, 56);
            this.txSearchCategory.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txSearchCategory.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSearchCategory.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txSearchCategory.SkinTxt.Location = new System.Drawing.Point(10, 10);
            this.txSearchCategory.SkinTxt.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txSearchCategory.SkinTxt.Multiline = true;
            this.txSearchCategory.SkinTxt.Name = "BaseText";
            this.txSearchCategory.SkinTxt.Size = new System.Drawing.Size(205, 36);
            this.txSearchCategory.SkinTxt.TabIndex = 0;
            this.txSearchCategory.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSearchCategory.SkinTxt.WaterText = "";
            this.txSearchCategory.TabIndex = 0;
            this.txSearchCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txSearchCategory.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSearchCategory.WaterText = "";
            this.txSearchCategory.WordWrap = true;
            // 
            // lvArticle
            // 
            this.lvArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvArticle.HideSelection = false;
            this.lvArticle.LargeImageList = this.imageListArticle;
            this.lvArticle.Location = new System.Drawing.Point(0, 66);
            this.lvArticle.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lvArticle.MultiSelect = false;
            this.lvArticle.Name = "lvArticle";
            this.lvArticle.Size = new System.Drawing.Size(1369, 910);
            this.lvArticle.SmallImageList = this.imageListArticle;
            this.lvArticle.TabIndex = 3;
            this.lvArticle.UseCompatibleStateImageBehavior = false;
            this.lvArticle.DoubleClick += new System.EventHandler(this.lvArticle_DoubleClick);
            // 
            // imageListArticle
            // 
            this.imageListArticle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListArticle.ImageStream")));
            this.imageListArticle.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListArticle.Images.SetKeyName(0, "doc.png");
            this.imageListArticle.Images.SetKeyName(1, "img.png");
            this.imageListArticle.Images.SetKeyName(2, "video.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxContainChildren);
            this.panel1.Controls.Add(this.btnSearchArticle);
            this.panel1.Controls.Add(this.txSearchArticle);
            this.panel1.Controls.Add(this.btnPageNext);
            this.panel1.Controls.Add(this.btnPagePrev);
            this.panel1.Controls.Add(this.lblPageTips);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1369, 66);
            this.panel1.TabIndex = 2;
            // 
            // cbxContainChildren
            // 
            this.cbxContainChildren.AutoSize = true;
            this.cbxContainChildren.BackColor = System.Drawing.Color.Transparent;
            this.cbxContainChildren.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxContainChildren.ControlState = CCWin.SkinClass.ControlState.Default;
            this.cbxContainChildren.DownBack = null;
            this.cbxContainChildren.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxContainChildren.LightEffect = false;
            this.cbxContainChildren.Location = new System.Drawing.Point(494, 18);
            this.cbxContainChildren.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxContainChildren.MouseBack = null;
            this.cbxContainChildren.Name = "cbxContainChildren";
            this.cbxContainChildren.NormlBack = null;
            this.cbxContainChildren.SelectedDownBack = null;
            this.cbxContainChildren.SelectedMouseBack = null;
            this.cbxContainChildren.SelectedNormlBack = null;
            this.cbxContainChildren.Size = new System.Drawing.Size(234, 28);
            this.cbxContainChildren.TabIndex = 13;
            this.cbxContainChildren.Text = "包含子目录的内容";
            this.cbxContainChildren.UseVisualStyleBackColor = true;
            this.cbxContainChildren.CheckedChanged += new System.EventHandler(this.cbxContainChildren_CheckedChanged);
            // 
            // btnSearchArticle
            // 
            this.btnSearchArticle.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchArticle.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnSearchArticle.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearchArticle.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSearchArticle.Location = new System.Drawing.Point(350, 10);
            this.btnSearchArticle.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSearchArticle.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearchArticle.Name = "btnSearchArticle";
            this.btnSearchArticle.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSearchArticle.Size = new System.Drawing.Size(130, 46);
            this.btnSearchArticle.TabIndex = 12;
            this.btnSearchArticle.Text = "查内容";
            this.btnSearchArticle.UseVisualStyleBackColor = false;
            this.btnSearchArticle.Click += new System.EventHandler(this.btnSearchArticle_Click);
            // 
            // txSearchArticle
            // 
            this.txSearchArticle.BackColor = System.Drawing.Color.Transparent;
            this.txSearchArticle.DownBack = null;
            this.txSearchArticle.Icon = null;
            this.txSearchArticle.IconIsButton = false;
            this.txSearchArticle.IconMouseState = CCWin.SkinClass.ControlState.Default;
            this.txSearchArticle.IsPasswordChat = '\0';
            this.txSearchArticle.IsSystemPasswordChar = false;
            this.txSearchArticle.Lines = new string[0];
            this.txSearchArticle.Location = new System.Drawing.Point(10, 3);
            this.txSearchArticle.Margin = new System.Windows.Forms.Padding(0);
            this.txSearchArticle.MaxLength = 32767;
            this.txSearchArticle.MinimumSize = new System.Drawing.Size(56, 56);
            this.txSearchArticle.MouseBack = null;
            this.txSearchArticle.MouseState = CCWin.SkinClass.ControlState.Default;
            this.txSearchArticle.Multiline = true;
            this.txSearchArticle.Name = "txSearchArticle";
            this.txSearchArticle.NormlBack = null;
            this.txSearchArticle.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.txSearchArticle.ReadOnly = false;
            this.txSearchArticle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txSearchArticle.Size = new System.Drawing.Size(334, 56);
            this.txSearchArticle.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txSearchArticle.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSearchArticle.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txSearchArticle.SkinTxt.Location = new System.Drawing.Point(10, 10);
            this.txSearchArticle.SkinTxt.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.txSearchArticle.SkinTxt.Multiline = true;
            this.txSearchArticle.SkinTxt.Name = "BaseText";
            this.txSearchArticle.SkinTxt.Size = new System.Drawing.Size(314, 36);
            this.txSearchArticle.SkinTxt.TabIndex = 0;
            this.txSearchArticle.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSearchArticle.SkinTxt.WaterText = "";
            this.txSearchArticle.TabIndex = 11;
            this.txSearchArticle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txSearchArticle.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSearchArticle.WaterText = "";
            this.txSearchArticle.WordWrap = true;
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPageNext.Location = new System.Drawing.Point(1285, 10);
            this.btnPageNext.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPageNext.Size = new System.Drawing.Size(58, 46);
            this.btnPageNext.TabIndex = 9;
            this.btnPageNext.Text = ">>";
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrev
            // 
            this.btnPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPagePrev.Location = new System.Drawing.Point(1215, 10);
            this.btnPagePrev.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.Name = "btnPagePrev";
            this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPagePrev.Size = new System.Drawing.Size(58, 46);
            this.btnPagePrev.TabIndex = 8;
            this.btnPagePrev.Text = "<<";
            this.btnPagePrev.UseVisualStyleBackColor = false;
            this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
            // 
            // lblPageTips
            // 
            this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageTips.Location = new System.Drawing.Point(751, 10);
            this.lblPageTips.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblPageTips.Name = "lblPageTips";
            this.lblPageTips.Size = new System.Drawing.Size(454, 46);
            this.lblPageTips.TabIndex = 7;
            this.lblPageTips.Text = "0/0";
            this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVipTips
            // 
            this.lblVipTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVipTips.Location = new System.Drawing.Point(609, 408);
            this.lblVipTips.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblVipTips.Name = "lblVipTips";
            this.lblVipTips.Size = new System.Drawing.Size(560, 160);
            this.lblVipTips.TabIndex = 2;
            this.lblVipTips.Text = "付费模块，请到APP里购买VIP服务";
            this.lblVipTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVipTips.Visible = false;
            // 
            // UCArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblVipTips);
            this.Controls.Add(this.splitContainer);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "UCArticle";
            this.Size = new System.Drawing.Size(1776, 976);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
