/*
 * Browses a question bank in three linked views. InitModule fills the tree with levels. Selecting
 * a level fills the subject list, and selecting a subject fills the option list. Each clear
 * cascades downward, so a list never shows rows from an earlier parent. Tree node Tags hold level
 * ids, and list item Tags hold the TestSubject or TestSubjectOption they display. Double-clicking
 * a row builds an HTML description and calls showDetailInfo. That method opens an image dialog
 * after a download when the row has both an image path and a LastModified value, and a text dialog
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PrileTro;
using PrileTro.Dao;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using PrileTro.Entity;

namespace briveria.test
{
    public partial class UCTestSubject : UCBase
    {
        public UCTestSubject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nodes are appended rather than replaced, so each call adds another full set of levels. A
        /// null or empty level list leaves the tree empty.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                //加载分类
                List<TestSubjectLevel> dataList = TestDAO.GetLevels();
                if (dataList != null && dataList.Count > 0)
                {
                    // All nodes are built first and then added with a single AddRange call.
                    TreeNode[] nodes = new TreeNode[dataList.Count];
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        TestSubjectLevel item = dataList[i];
                        nodes[i] = new TreeNode(item.Name);
                        // tvCategory_AfterSelect unboxes this Tag with (int), so Id must be stored
                        // as a boxed int.
                        nodes[i].Tag = item.Id;
                        // Index 1 overrides the tree's default image index of 0 for these leaf
                        // nodes.
                        nodes[i].ImageIndex = 1;
                        nodes[i].SelectedImageIndex = 1;
                    }

                    this.tvCategory.Nodes.AddRange(nodes);
                }               
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载闯关题库出错：" + ex.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
            base.DisposeModule();
        }

        /// <summary>
        /// Options are cleared as well as subjects, because the previously selected subject belongs
        /// to the old level.
        /// </summary>
        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (this.lvOption.Items.Count > 0)
                {
                    this.lvOption.Items.Clear();
                }

                if (this.lvSubject.Items.Count > 0)
                {
                    this.lvSubject.Items.Clear();
                }

                if (this.tvCategory.SelectedNode != null)
                {
                    // SelectedNode is checked for null just above, so only the Tag cast can fail
                    // here.
                    int levelId = (int)this.tvCategory.SelectedNode.Tag;                    
                    List<TestSubject> dataList = TestDAO.GetSubjects(levelId);
                    if (dataList != null && dataList.Count > 0)
                    {
                        List<ListViewItem> items = new List<ListViewItem>();
                        foreach (TestSubject data in dataList)
                        {
                            // The "有" marker uses the same two-field test as showDetailInfo, so
                            // the column shows whether a double-click opens the image dialog.
                            string imageExists = "";
                            if (!string.IsNullOrWhiteSpace(data.SrcImage) 
                                && !string.IsNullOrWhiteSpace(data.LastModified))
                            {
                                imageExists = "有";
                            }
                            // The cell order must match the designer's columns: type, level,
                            // question, answer, image.
                            ListViewItem item = new ListViewItem(new string[] {
                                data.TypeName, 
                                data.LevelName,
                                data.Title,
                                data.Code,
                                imageExists});
                            // Later events read the subject from this Tag instead of from the cell
                            // text.
                            item.Tag = data;

                            items.Add(item);
                        }
                        this.lvSubject.Items.AddRange(items.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择闯关题库出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected. When the selection drops to zero,
        /// the options stay cleared.
        /// </summary>
        private void lvSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.lvOption.Items.Count > 0)
                {
                    this.lvOption.Items.Clear();
                }

                if (this.lvSubject.SelectedItems.Count > 0)
                {
                    TestSubject subject = (TestSubject)this.lvSubject.SelectedItems[0].Tag;
                    if (subject != null)
                    {
                        // Options are fetched for each selection change; nothing is cached.
                        List<TestSubjectOption> optionList = TestDAO.GetOptions(subject.Id);
                        if (optionList != null && optionList.Count > 0)
                        {
                            List<ListViewItem> items = new List<ListViewItem>();
                            foreach (TestSubjectOption data in optionList)
                            {
                                string imageExists = "";
                                if (!string.IsNullOrWhiteSpace(data.SrcImage)
                                    && !string.IsNullOrWhiteSpace(data.LastModified))
                                {
                                    imageExists = "有";
                                }
                                // The cell order matches the option columns: number, code, title,
                                // image.
                                ListViewItem item = new ListViewItem(new string[] {
                                    data.DisplayNo.ToString(),
                                    data.Code,
                                    data.Title,
                                    imageExists});
                                item.Tag = data;

                                items.Add(item);
                            }
                            this.lvOption.Items.AddRange(items.ToArray());
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择闯关题目出错：" + ex.Message, "提醒");
            }
        }

        private void lvSubject_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lvSubject.SelectedItems.Count > 0)
                {
                    ListViewItem item = this.lvSubject.SelectedItems[0];
                    TestSubject subject = (TestSubject)item.Tag;
                    // The order is the one-based row position; for example, Index 2 gives 3, so
                    // pathName becomes LevelName + TypeName + "3".
                    int order = item.Index + 1;
                    string pathName = subject.LevelName + subject.TypeName + order;                    
                    // Builds an HTML fragment with <b> labels separated by <br> tags. The
                    // description line is appended only when the subject's Description is not
                    // blank.
                    string description = "<b>类型：</b>" + subject.TypeName + "<br><b>等级：</b>" + subject.LevelName 
                        + "<br><b>问题：</b>" + subject.Title + "<br><b>答案：</b>" + subject.Code;
                    if (!string.IsNullOrWhiteSpace(subject.Description))
                    {
                        description = description + "<br><b>描述：</b>" + subject.Description;
                    }

                    //展示详情
                    this.showDetailInfo(
                        pathName,
                        description,
                        subject.Title,
                        subject.SrcImage,
                        subject.LastModified,
                        subject.LevelName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查看题目详情出错：" + ex.Message, "提醒");
            }
        }

        private void lvOption_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lvOption.SelectedItems.Count > 0)
                {
                    TestSubjectOption option = (TestSubjectOption)this.lvOption.SelectedItems[0].Tag;
                    // This string is passed as both the dialog title and the pathName argument;
                    // for Code "A" it is "选项A".
                    string pathName = "选项" + option.Code;
                    string description = "<b>序号：</b>" + option.DisplayNo
                        + "<br><b>代码：</b>" + option.Code + "<br><b>选项：</b>" + option.Title;
                    if (!string.IsNullOrWhiteSpace(option.Description)) 
                    {
                        description = description + "<br><b>描述：</b>" + option.Description;
                    }

                    //展示详情
                    this.showDetailInfo(
                        pathName,
                        description,
                        option.Title,
                        option.SrcImage,
                        option.LastModified,
                        pathName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查看选项详情出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// The caller's arguments fill an Article. The image branch is taken only when both
        /// srcImage and lastModified are non-blank; if either is blank, the text dialog opens.
        /// </summary>
        private void showDetailInfo(string title, string description, string keyword, string srcImage, string lastModified, string pathName)
        {
            //文章及图谱的包装
            Article article = new Article();
            article.Title = title;
            article.Description = description;
            article.Keyword = keyword;

            //判断图片是否存在
            if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
            {
                // The image path and timestamp are copied onto the article only in the image
                // branch.
                article.ContentExtra = srcImage;
                article.LastModified = lastModified;

                // The image dialog is opened only from the success callback, so it appears only
                // after the download succeeds. A failure shows the callback's message instead.
                AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, (fileName) =>
                {
                    briveria.article.FormArticleImage form = new briveria.article.FormArticleImage();
                    form.article = article;
                    form.pathName = pathName;
                    // ParentForm is cast to FormBase, so this control must be hosted in a
                    // FormBase. Otherwise the cast throws, and the caller's catch reports the
                    // error.
                    AppUtils.ShowDialog((FormBase)this.ParentForm, form);
                }, (msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            else
            {
                briveria.article.FormArticleText form = new briveria.article.FormArticleText();
                form.article = article;
                form.pathName = pathName;
                AppUtils.ShowDialog((FormBase)this.ParentForm, form);
            }
        }
    }
}
