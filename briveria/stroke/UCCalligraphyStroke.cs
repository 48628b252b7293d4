/*
 * Implements a stroke-browsing module with a category tree, a parent stroke list and a child
 * stroke list, and picks its business type from the module name. InitModule sets bizType, the
 * cache keys and the shared SQL template. It then either loads the category tree or, when keyword
 * is set, loads matching top-level strokes straight away. Selecting a tree node fills lvParent;
 * selecting a parent row fills lvChild and starts contentLoader on the children's images.
 * Double-clicking a row opens an image or text dialog. GetSelectedStroke hands the chosen parent
 * and its children to the host as clones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrileTro;
using PrileTro.Task;
using RaltaFen.Net.Http;
using briveria.article;
using PrileTro.Entity;
using RaltaFen.Task;
using PrileTro.Dao;
using RaltaFen;

namespace briveria.stroke
{
    /// <summary>
    /// 笔画管理
    /// </summary>
    public partial class UCCalligraphyStroke : UCBase
    {
        /// <summary>
        /// When non-empty by the time InitModule runs, the tree is hidden and parents are searched
        /// by exact keyword instead of by category.
        /// </summary>
        public string keyword = "";
        /// <summary>
        /// 1 when the module name contains 造字 and 2 otherwise; it is baked into sqlFmt and decides
        /// which children GetSelectedStroke returns.
        /// </summary>
        private int bizType;
        /// <summary>
        /// Created in InitModule and stopped in DisposeModule; loadChildStrokes restarts it for
        /// each parent selection.
        /// </summary>
        private ContentLoader contentLoader;
        /// <summary>
        /// Cache key passed to both the category task and StrokeDAO.GetStrokes, so tree and lists
        /// read the same stroke cache.
        /// </summary>
        private string cacheType = "";
        private string cacheName = "";

        /// <summary>
        /// Placeholder {0} takes the parentId and {1} an extra condition starting with " and ", or
        /// an empty string.
        /// </summary>
        private string sqlFmt = "";

        public UCCalligraphyStroke()
        {
            InitializeComponent();
        }
        public override void InitModule()
        {
            try
            {
                if (moduleInfo.Name.IndexOf("造字") >= 0)
                {
                    bizType = 1;
                    cacheName = "造字";
                    cacheType = "StrokeWord";
                }
                else
                {
                    bizType = 2;
                    cacheName = "拼字";
                    cacheType = "StrokeLayout";
                }

                // For bizType 1 and category 5, loadParentStrokes formats this to "select * from
                // CalligraphyStroke where bizType=1 and parentId=0 and categoryId=5 order by
                // categoryId,displayNo".
                sqlFmt = "select * from CalligraphyStroke where bizType=" + bizType.ToString() + " and parentId={0}{1} order by categoryId,displayNo";

                // 资料类型管理窗口只能选择一条记录
                if (moduleInfo.Name.IndexOf("资料") >= 0)
                {
                    lvChild.MultiSelect = false;
                }
                else
                {
                    // Overrides the designer's MultiSelect=false; with bizType 1,
                    // GetSelectedStroke returns exactly the selected children, so multi-select
                    // lets several be returned at once.
                    lvChild.MultiSelect = true;
                }
                // Needs ParentForm to be a FormBase, so InitModule must run after the control is
                // placed on such a form, or the cast throws and the catch below reports it.
                contentLoader = new ContentLoader((FormBase)ParentForm, cacheName + "笔画", imageChild, null); // 初始化内容下载程序
                if (!string.IsNullOrWhiteSpace(keyword))
                {
                    // Keyword mode has no category to pick, so the tree panel is collapsed and
                    // parents load immediately with categoryId 0.
                    this.splitContainerMain.Panel1Collapsed = true;
                    loadParentStrokes(0);
                }
                else
                {
                    this.splitContainerMain.Panel1Collapsed = false;
                    loadCategory();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("加载资料目录出错：" + e.Message, "提醒");
            }
        }
        public override void DisposeModule()
        {
            try
            {
                // Any exception from Stop is ignored, including the one raised when InitModule
                // failed before contentLoader was assigned.
                contentLoader.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 加载目录
        /// </summary>
        private void loadCategory()
        {
            // The indicator must be removed on both the success and failure callbacks, or it stays
            // on the form.
            PictureBox pb = Utils.AddIndicator(ParentForm);
            AsyncTaskTreeStrokeCategory task = new AsyncTaskTreeStrokeCategory(ParentForm, bizType, cacheType, true, null);
            task.DoTask(data =>
            {
                // The nodes are read from the task's treeNodes field rather than from the
                // callback's data argument; an empty or null result leaves the tree untouched.
                TreeNode[] nodes = task.treeNodes;
                if (nodes != null && nodes.Length > 0)
                {
                    tvCategory.Nodes.AddRange(nodes);
                }
                Utils.RemoveIndicator(ParentForm, pb);
            }, msg =>
            {
                Utils.RemoveIndicator(ParentForm, pb);
                MessageBox.Show("加载资料目录失败：" + msg, "提醒");
            }, null);
        }
        /// <summary>
        /// 加载主类资料
        /// </summary>
        /// <param name="categoryId">根据目录</param>
        private void loadParentStrokes(int categoryId)
        {
            // With no category and no keyword nothing is queried, so selecting a node whose Tag is
            // 0 or less simply leaves lvParent empty.
            if (categoryId > 0 || !String.IsNullOrWhiteSpace(keyword))
            {
                string cond = "";
                // A category takes precedence over the keyword when both are present.
                if (categoryId > 0)
                {
                    cond = " and categoryId=" + categoryId.ToString();
                }
                else
                    if (!string.IsNullOrWhiteSpace(keyword))
                {
                    // Doubling single quotes keeps a keyword such as O'Neil inside the quoted
                    // literal: keyword='O''Neil'.
                    cond = " and keyword='" + keyword.Replace("'", "''") + "'";
                }
                // Parent rows are those with parentId 0.
                string sql = string.Format(sqlFmt, 0, cond);
                List<CalligraphyStroke> strokes = StrokeDAO.GetStrokes(cacheType, sql);
                if (strokes != null && strokes.Count > 0)
                {
                    List<ListViewItem> items = new List<ListViewItem>();
                    foreach (CalligraphyStroke stroke in strokes)
                    {
                        string normalImage = "";
                        string processImage = "";
                        string originalImage = "";
                        // The three image columns show 有 only when the stroke has a LastModified
                        // value as well as the image field; otherwise they stay blank.
                        if (!string.IsNullOrWhiteSpace(stroke.LastModified))
                        {
                            if (!string.IsNullOrWhiteSpace(stroke.NormalImage))
                                normalImage = "有";
                            if (!string.IsNullOrWhiteSpace(stroke.ProcessImage))
                                processImage = "有";
                            if (!string.IsNullOrWhiteSpace(stroke.OriginalImage))
                                originalImage = "有";
                        }
                        // Cell order must match the designer's column order, because
                        // showDetailInfo relies on indices 7, 8 and 9 being the 透明图, 反白图 and 原帖图
                        // columns.
                        ListViewItem lvi = new ListViewItem(new List<string>(){
                            stroke.DisplayNo.ToString(),stroke.Title,stroke.Keyword,stroke.ResourceTypeName,
                            stroke.TypeName,stroke.FontName,stroke.Author,
                            normalImage,processImage,originalImage,
                            stroke.Description
                        }.ToArray());
                        lvi.Tag = stroke;
                        items.Add(lvi);
                    }
                    lvParent.Items.AddRange(items.ToArray());
                }
            }
        }
        /// <summary>
        /// 加载子类资料
        /// </summary>
        /// <param name="parentId">父节点</param>
        private void loadChildStrokes(int parentId)
        {
            // A parent Id of 0 or less would match parent rows themselves (parentId=0), so such
            // ids are skipped.
            if (parentId > 0)
            {
                string sql = string.Format(sqlFmt, parentId, "");
                List<CalligraphyStroke> strokes = StrokeDAO.GetStrokes(cacheType, sql);
                if (strokes != null && strokes.Count > 0)
                {
                    List<ListViewItem> items = new List<ListViewItem>();
                    foreach (CalligraphyStroke stroke in strokes)
                    {
                        string processImageTag = "";
                        if (!string.IsNullOrWhiteSpace(stroke.LastModified) && !string.IsNullOrWhiteSpace(stroke.NormalImage))
                        {
                            processImageTag = "有";
                        }
                        ListViewItem lvi = null;
                        // The designer leaves lvChild.View at its default LargeIcon, so unless
                        // View is switched to Details, the else branch runs and each item shows
                        // "title-keyword" with the img.png image key.
                        if (lvChild.View == View.Details)
                        {
                            lvi = new ListViewItem(new List<string>()
                            {
                            stroke.DisplayNo.ToString(),stroke.Title,stroke.Keyword,processImageTag
                            }.ToArray());
                        }
                        else
                        {
                            lvi = new ListViewItem(stroke.Title + "-" + stroke.Keyword, "img.png");
                        }
                        lvi.Tag = stroke;
                        items.Add(lvi);
                    }
                    lvChild.Items.AddRange(items.ToArray());
                    // Only children with both a NormalImage and a LastModified are handed to the
                    // loader. Each ListItem carries NormalImage in Id, LastModified in Name and
                    // the owning row in Tag.
                    List<ListItem> ltiStrokes = new List<ListItem>();
                    foreach (ListViewItem lvi in items)
                    {
                        CalligraphyStroke stroke = (CalligraphyStroke)lvi.Tag;
                        if (!string.IsNullOrWhiteSpace(stroke.NormalImage) && !string.IsNullOrWhiteSpace(stroke.LastModified))
                        {
                            ListItem lti = new ListItem();
                            lti.Id = stroke.NormalImage;
                            lti.Name = stroke.LastModified;
                            lti.Tag = lvi;
                            ltiStrokes.Add(lti);
                        }
                    }
                    if (ltiStrokes.Count > 0)
                    {
                        // The success callback is empty; the loader is only given the items, and
                        // failures are shown as a message box.
                        this.contentLoader.Start(ltiStrokes, delegate(string data)
                        {
                        }, msg =>
                        {
                            MessageBox.Show(msg, "提醒");
                        });
                    }
                }
            }
        }

        private void resetParent()
        {
            // Clearing is skipped when the list is already empty.
            if (lvParent.Items.Count > 0)
                lvParent.Items.Clear();
        }

        /// <summary>
        /// Called before each new parent or category is shown, so rows and imageChild from the
        /// previous selection do not mix with the new ones.
        /// </summary>
        private void resetChild()
        {
            lvChild.Items.Clear();
            Utils.ResetImageList(imageChild, 1);
        }

        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                resetChild();
                resetParent();
                if (tvCategory.SelectedNode != null)
                {
                    // Tree node Tags must be boxed int category ids; any other Tag throws an
                    // InvalidCastException here, which the catch shows as a message.
                    int id = (int)tvCategory.SelectedNode.Tag;
                    loadParentStrokes(id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        private void lvParent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Children are cleared even when the selection becomes empty, so deselecting a
                // parent leaves lvChild blank.
                resetChild();
                Utils.CollectGC();
                if (lvParent.SelectedItems.Count > 0)
                {
                    CalligraphyStroke stroke = (CalligraphyStroke)lvParent.SelectedItems[0].Tag;
                    if (stroke != null)
                    {
                        int id = stroke.Id;
                        loadChildStrokes(id);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        /// <summary>
        /// 双击父类节点显示详情
        /// </summary>
        private void lvParent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (lvParent.SelectedItems.Count > 0)
                {
                    ListViewItem selectedItem = lvParent.SelectedItems[0];
                    // The sub-item under the cursor gives the column index, which lets
                    // showDetailInfo open the image matching the clicked column.
                    ListViewItem.ListViewSubItem subItem = selectedItem.GetSubItemAt(e.X, e.Y);
                    int colIndex = selectedItem.SubItems.IndexOf(subItem);
                    string colHeaderText = lvParent.Columns[colIndex].Text;
                    CalligraphyStroke stroke = (CalligraphyStroke)selectedItem.Tag;
                    showDetailInfo(stroke, true, colIndex, colHeaderText);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        /// <summary>
        /// 双击子类节点显示详情
        /// </summary>
        private void lvChild_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lvChild.SelectedItems.Count > 0)
                {
                    CalligraphyStroke stroke = (CalligraphyStroke)lvChild.SelectedItems[0].Tag;
                    showDetailInfo(stroke, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        /// <summary>
        /// columnIndex and columnHeaderText only matter for parent rows; children always use
        /// NormalImage. An image dialog opens only when an image source and LastModified both
        /// exist; otherwise the text dialog opens.
        /// </summary>
        private void showDetailInfo(CalligraphyStroke stroke, bool isParent, int columnIndex = -1, string columnHeaderText = "")
        {
            if (stroke != null)
            {
                Article article = new Article();
                article.Title = stroke.Title;
                article.Keyword = stroke.Keyword;
                article.Description = stroke.Description;
                string srcImage = "";
                string imageTypeName = "";
                if (isParent)
                { //点击左侧列表,时显示所有图片,优先级:原帖图 > 反白图 > 透明图
                    bool ready = false;
                    // A click on an image column wins when that image exists. Clicking the 反白图
                    // column (index 8) of a stroke with ProcessImage gives pathName
                    // "keyword【反白图】".
                    if (columnIndex == 9)
                    {
                        if (!string.IsNullOrWhiteSpace(stroke.OriginalImage))
                        {
                            srcImage = stroke.OriginalImage;
                            imageTypeName = "原始图";
                            ready = true;
                        }
                    }
                    else
                        if (columnIndex == 8)
                        {
                            if (!string.IsNullOrWhiteSpace(stroke.ProcessImage))
                            {
                                srcImage = stroke.ProcessImage;
                                imageTypeName = "反白图";
                                ready = true;
                            }
                        }
                        else
                            if (columnIndex == 7)
                            {
                                if (!string.IsNullOrWhiteSpace(stroke.NormalImage))
                                {
                                    srcImage = stroke.NormalImage;
                                    imageTypeName = "透明图";
                                    ready = true;
                                }
                            }
                    // Reached when another column was clicked or the clicked image is empty. It
                    // falls back in order: original, then process, then normal, and the last label
                    // stays even if NormalImage is empty too.
                    if (!ready)
                    {
                        imageTypeName = "原始图";
                        srcImage = stroke.OriginalImage;
                        if (string.IsNullOrWhiteSpace(srcImage))
                        {
                            imageTypeName = "反白图";
                            srcImage = stroke.ProcessImage;
                        }
                        if (string.IsNullOrWhiteSpace(srcImage))
                        {
                            imageTypeName = "透明图";
                            srcImage = stroke.NormalImage;
                        }
                    }
                }
                else
                {
                    // 子类默认显示透明图
                    imageTypeName = "透明图";
                    srcImage = stroke.NormalImage;
                }

                string pathName = stroke.Keyword;
                // Both branches above always set imageTypeName, so the bracketed suffix is always
                // appended; only the image dialog uses pathName, while the text dialog takes the
                // bare keyword.
                if (!string.IsNullOrWhiteSpace(imageTypeName))
                {
                    pathName += "【" + imageTypeName + "】";
                }

                if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(stroke.LastModified))
                {
                    // The dialog opens only from the success callback. The failure callback is
                    // empty, so a failed download shows nothing, and the return stops the text
                    // dialog from opening too.
                    AppHttp.Download(ParentForm, "加载笔画图片", srcImage, stroke.LastModified, fileName =>
                    {
                        article.ContentExtra = srcImage;
                        article.LastModified = stroke.LastModified;
                        FormArticleImage fai = new FormArticleImage();
                        fai.article = article;
                        fai.pathName = pathName;
                        AppUtils.ShowDialog((FormBase)this.ParentForm, fai);
                    }, msg =>
                    {
                    });
                    return;
                }
                FormArticleText fat = new FormArticleText();
                fat.article = article;
                fat.pathName = stroke.Keyword;

                AppUtils.ShowDialog((FormBase)this.ParentForm, fat);
            }
        }

        private CalligraphyStroke cloneItemStroke(ListViewItem lviItem)
        {
            return (CalligraphyStroke)((CalligraphyStroke)lviItem.Tag).Clone();
        }
        /// <summary>
        /// 返回当前选定的主类下的子类集合
        /// </summary>
        /// <returns></returns>
        public CalligraphyStroke GetSelectedStroke()
        {
            // Returns null when no parent row is selected.
            CalligraphyStroke stroke = null;
            if (lvParent.SelectedItems.Count > 0)
            {
                // Clone results, not the objects held in the rows' Tag, are returned, and the
                // clone gets a fresh Children list built below.
                stroke = (CalligraphyStroke)((CalligraphyStroke)lvParent.SelectedItems[0].Tag).Clone();
                stroke.Children = new List<CalligraphyStroke>();
                System.Collections.ICollection collect = null;
                // bizType 1 takes only the highlighted children, which may be none; bizType 2
                // takes every child row in display order.
                if (bizType == 1)
                {
                    //造字选中的子类有效
                    collect = lvChild.SelectedItems;
                }
                else
                {
                    //拼字时，所有的子类都有效
                    collect = lvChild.Items;
                }
                if (collect != null && collect.Count > 0)
                {
                    foreach (object obj in collect)
                    {
                        ListViewItem lvi = (ListViewItem)obj;
                        CalligraphyStroke c = (CalligraphyStroke)((CalligraphyStroke)lvi.Tag).Clone();
                        stroke.Children.Add(c);
                    }
                }
            }
            return stroke;
        }
    }
}
