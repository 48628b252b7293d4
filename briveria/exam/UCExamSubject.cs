/*
 * Implements a user control for browsing an exam question bank by drilling down from organization
 * to topics, then subjects, then options. Each selection handler clears every list below it and
 * refills the next list from ExamDAO. It stores each loaded entity in its ListViewItem.Tag, so
 * later handlers and GetSelectedSubject read it back without another query. InitModule has to run
 * first, because it fills the organization combo box whose selection drives the rest.
 * Double-clicking a subject or an option builds a marked-up description and hands it to
 * showDetailInfo, which opens either an image dialog after a download or a text dialog.
 */
using PrileTro.Dao;
using PrileTro.Entity;
using RaltaFen.Net.Http;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using briveria.article;

namespace briveria.exam
{
    public class UCExamSubject : UCBase
    {
        /// <summary>
        /// Organization to preselect when InitModule binds the combo box; a value of zero or less
        /// means none, and InitModule then replaces it with the first organization's Id.
        /// </summary>
        public int selectedOrgId;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        private ListView lvTopic;
        private ColumnHeader colTopicModeName;
        private ColumnHeader colTopicName;
        private Panel panel2;
        private Label label1;
        private ComboBox cbxOrg;
        private SplitContainer splitContainer2;
        private ListView lvSubject;
        private ColumnHeader colSubjectType;
        private ColumnHeader colSubjectTitle;
        private ColumnHeader colSubjectCode;
        private ColumnHeader colSubjectImage;
        private ListView lvOption;
        private ColumnHeader colOptionDisplayNo;
        private ColumnHeader colOptionCode;
        private ColumnHeader colOptionTitle;
        private ColumnHeader colOptionImage;
        private ColumnHeader colTopicPatternName;
        
        public UCExamSubject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the organizations and binds them to the combo box. A null or empty list leaves the
        /// combo box unbound and selectedOrgId unchanged, and any exception is shown in a message
        /// box rather than thrown.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                List<PrileTro.ListItem> orgs = ExamDAO.GetOrgs();
                if (orgs != null)
                {
                    if (orgs.Count > 0)
                    {
                        // With a single organization there is nothing to choose, so the combo box
                        // stays disabled, which is also its initial state.
                        if(orgs.Count == 1)
                        {
                            cbxOrg.Enabled = false;
                        }
                        else
                        {
                            cbxOrg.Enabled = true;
                        }

                        if (selectedOrgId <= 0)
                        {
                            // For example, organizations with Ids "7" and "9" and selectedOrgId 0
                            // give 7; a non-numeric Id makes Convert.ToInt32 throw, and the catch
                            // below reports it.
                            selectedOrgId = Convert.ToInt32(orgs[0].Id);
                        }
                        AppUtils.BindComboBox(cbxOrg, orgs, selectedOrgId.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载评测题库出错：" + ex.Message, "提醒");
            }
        }


        public override void DisposeModule()
        {
            base.DisposeModule();
        }

        private void cbxOrg_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // All three lists are cleared before anything else, so a null selection or a
                // failed load never leaves another organization's topics, subjects or options on
                // screen.
                lvTopic.Items.Clear();
                lvSubject.Items.Clear();
                lvOption.Items.Clear();

                if (cbxOrg.SelectedValue != null)
                {
                    int org_id = Convert.ToInt32(cbxOrg.SelectedValue);
                    List<ExamTopic> topics = ExamDAO.GetTopics(org_id);
                    if (topics != null)
                    {
                        if (topics.Count > 0)
                        {
                            foreach (ExamTopic topic in topics)
                            {
                                // Cell order must match the lvTopic columns: mode, pattern, then
                                // name.
                                ListViewItem item = new ListViewItem(new string[] { topic.ModeName, topic.PatternName, topic.Name});
                                // lvTopic_SelectedIndexChanged casts this Tag back to ExamTopic to
                                // get the Id for loading subjects.
                                item.Tag = topic;
                                lvTopic.Items.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择组织机构出错：" + ex.Message, "提醒");
            }
        }

        private void lvTopic_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This event also fires when the selection is removed; the lists are cleared
                // first, and the count check below then leaves them empty.
                lvSubject.Items.Clear();
                lvOption.Items.Clear();

                if (lvTopic.SelectedItems != null)
                {
                    if (lvTopic.SelectedItems.Count > 0)
                    {
                        // MultiSelect is off, so the first selected item is the only one.
                        ExamTopic topic = (ExamTopic)lvTopic.SelectedItems[0].Tag;
                        List<ExamSubject> subjects = ExamDAO.GetSubjects(topic.Id);

                        if (subjects != null)
                        {
                            if (subjects.Count > 0)
                            {
                                foreach (ExamSubject subject in subjects)
                                {
                                    string existImage = "";
                                    // The image column is marked only when both SrcImage and
                                    // LastModified are non-blank, the same test showDetailInfo
                                    // uses, so a marked row opens the image dialog.
                                    if (!string.IsNullOrWhiteSpace(subject.SrcImage) && !string.IsNullOrWhiteSpace(subject.LastModified))
                                    {
                                        existImage = "有";
                                    }
                                    ListViewItem item = new ListViewItem(new string[] { subject.TypeName, subject.Title, subject.Code,existImage});
                                    item.Tag = subject;
                                    lvSubject.Items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择评测主题出错：" + ex.Message, "提醒");
            }
        }

        private void lvSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lvOption.Items.Clear();

                if (lvSubject.SelectedItems != null)
                {
                    if (lvSubject.SelectedItems.Count > 0)
                    {
                        // The Tag cast relies on lvSubject_SelectedIndexChanged's caller having
                        // stored an ExamSubject in every lvSubject item.
                        List<ExamSubjectOption> options = ExamDAO.GetOptions(((ExamSubject)lvSubject.SelectedItems[0].Tag).Id);
                        if (options != null)
                        {
                            if (options.Count > 0)
                            {
                                foreach (ExamSubjectOption option in options)
                                {
                                    string existImage = "";
                                    // Same two-field test as for subjects, matching
                                    // showDetailInfo's choice of dialog.
                                    if (!string.IsNullOrWhiteSpace(option.SrcImage) && !string.IsNullOrWhiteSpace(option.LastModified))
                                    {
                                        existImage = "有";
                                    }
                                    ListViewItem item = new ListViewItem(new string[] { option.DisplayNo.ToString(), option.Code, option.Title, existImage});
                                    item.Tag = option;
                                    lvOption.Items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择评测题目出错：" + ex.Message, "提醒");
            }
        }

        private void lvSubject_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lvSubject.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvSubject.SelectedItems[0];
                    ExamSubject subject = (ExamSubject)item.Tag;
                    // The number is the row's 1-based position in the list, not a stored field;
                    // for example, the third row gives 3, so pathName becomes TopicName + TypeName
                    // + "3".
                    int displayNo = item.Index + 1;
                    string pathName = subject.TopicName + subject.TypeName + displayNo.ToString();
                    // Labels are wrapped in <b> tags and fields are separated by <br>; the
                    // description line is appended only when it is non-blank.
                    string description = "<b>类型：</b>" + subject.TypeName + "<br><b>科目：</b>" + subject.TopicName + "<br><b>题目：</b>" + subject.Title + "<br><b>答案：</b>" + subject.Code;
                    if(!string.IsNullOrWhiteSpace(subject.Description))
                    {
                        description += "<br><b>描述：</b>" + subject.Description;
                    }
                    showDetailInfo(pathName, description, subject.Title, subject.SrcImage, subject.LastModified, subject.TopicName);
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
                if (lvOption.SelectedItems.Count > 0)
                {
                    ExamSubjectOption option = (ExamSubjectOption)lvOption.SelectedItems[0].Tag;
                    // The same "选项" + Code string is passed both as the dialog title and as
                    // pathName.
                    string pathName = "选项" + option.Code;
                    string description = "<b>序号：</b>" + option.DisplayNo.ToString() + "<br><b>代码：</b>" + option.Code + "<br><b>选项：</b>" + option.Title;
                    if (!string.IsNullOrWhiteSpace(option.Description))
                    {
                        description += "<br><b>描述：</b>" + option.Description;
                    }
                    showDetailInfo(pathName, description, option.Title, option.SrcImage, option.LastModified, pathName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查看选项详情出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Wraps the details in an Article and shows it in a modal dialog owned by ParentForm,
        /// which must be a FormBase for the cast to succeed. It has no try block of its own, so
        /// exceptions thrown here reach the calling double-click handler's catch.
        /// </summary>
        private void showDetailInfo(string title, string description, string keyword, string srcImage, string lastModified, string pathName)
        {
            Article article = new Article();
            article.Title = title;
            article.Description = description;
            article.Keyword = keyword;

            if(!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
            {
                // The image source and timestamp are copied into the article before the download,
                // so the image dialog opened in the success callback can use them.
                article.ContentExtra = srcImage;
                article.LastModified = lastModified;
                // The image dialog opens only from the success delegate; the failure delegate
                // shows the message instead, and no text dialog is used as a fallback.
                PrileTro.AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, new HttpUtils.SuccessDelegate(delegate(string fileName) {
                    FormArticleImage f = new FormArticleImage();
                    f.article = article;
                    f.pathName = pathName;
                    AppUtils.ShowDialog((FormBase)this.ParentForm, f);
                }), new HttpUtils.FailureDelegate(delegate(string msg){
                    MessageBox.Show(msg, "提醒");
                }));
            }
            else
            {
                // With no image source or timestamp, only the text dialog is shown, and nothing is
                // downloaded.
                FormArticleText f = new FormArticleText();
                f.article = article;
                f.pathName = pathName;
                AppUtils.ShowDialog((FormBase)this.ParentForm, f);
            }
        }

        /// <summary>
        /// Returns null when no subject row is selected.
        /// </summary>
        public ExamSubject GetSelectedSubject()
        {
            ExamSubject subject = null;
            if (lvSubject.SelectedItems.Count > 0)
            {
                subject = (ExamSubject)lvSubject.SelectedItems[0].Tag;
            }
            return subject;
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a left pane with the organization combo box above the topic list, and a right
        /// pane split horizontally with subjects above options. It wires the selection and
        /// double-click handlers; lvOption has only a double-click handler, because nothing lies
        /// below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.lvTopic = new ListView();
            this.colTopicModeName = new ColumnHeader();
            this.colTopicPatternName = new ColumnHeader();
            this.colTopicName = new ColumnHeader();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.cbxOrg = new ComboBox();
            this.splitContainer2 = new SplitContainer();
            this.lvSubject = new ListView();
            this.colSubjectType = new ColumnHeader();
            this.colSubjectTitle = new ColumnHeader();
            this.colSubjectCode = new ColumnHeader();
            this.colSubjectImage = new ColumnHeader();
            this.lvOption = new ListView();
            this.colOptionDisplayNo = new ColumnHeader();
            this.colOptionCode = new ColumnHeader();
            this.colOptionTitle = new ColumnHeader();
            this.colOptionImage = new ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lvTopic);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1158, 595);
            this.splitContainer1.SplitterDistance = 301;
            this.splitContainer1.TabIndex = 7;
            // 
            // lvTopic
            // 
            this.lvTopic.Columns.AddRange(new ColumnHeader[] { this.colTopicModeName, this.colTopicPatternName, this.colTopicName });
            this.lvTopic.Dock = DockStyle.Fill;
            this.lvTopic.FullRowSelect = true;
            this.lvTopic.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvTopic.HideSelection = false;
            this.lvTopic.Location = new System.Drawing.Point(0, 42);
            this.lvTopic.Margin = new Padding(4, 3, 4, 3);
            this.lvTopic.MultiSelect = false;
            this.lvTopic.Name = "lvTopic";
            this.lvTopic.Size = new System.Drawing.Size(301, 553);
            this.lvTopic.TabIndex = 6;
            this.lvTopic.UseCompatibleStateImageBehavior = false;
            this.lvTopic.View = View.Details;
            this.lvTopic.SelectedIndexChanged += new EventHandler(this.lvTopic_SelectedIndexChanged);
            // 
            // colTopicModeName
            // 
            this.colTopicModeName.Text = "评测类型";
            this.colTopicModeName.Width = 80;
            // 
            // colTopicPatternName
            // 
            this.colTopicPatternName.Text = "考试模式";
            this.colTopicPatternName.Width = 80;
            // 
            // colTopicName
            // 
            this.colTopicName.Text = "科目";
            this.colTopicName.Width = 320;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbxOrg);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(301, 42);
            this.panel2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "机构";
            // 
            // cbxOrg
            // 
            this.cbxOrg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbxOrg.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOrg.Enabled = false;
            this.cbxOrg.FormattingEnabled = true;
            this.cbxOrg.Location = new System.Drawing.Point(61, 10);
            this.cbxOrg.Margin = new Padding(3, 2, 3, 2);
            this.cbxOrg.Name = "cbxOrg";
            this.cbxOrg.Size = new System.Drawing.Size(224, 23);
            this.cbxOrg.TabIndex = 0;
            this.cbxOrg.SelectedIndexChanged += new EventHandler(this.cbxOrg_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new Padding(3, 2, 3, 2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lvSubject);
            this.splitContainer2.Panel2.Controls.Add(this.lvOption);
            this.splitContainer2.Size = new System.Drawing.Size(853, 595);
            this.splitContainer2.SplitterDistance = 379;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvSubject
            // 
            this.lvSubject.Columns.AddRange(new ColumnHeader[] { this.colSubjectType, this.colSubjectTitle, this.colSubjectCode, this.colSubjectImage });
            this.lvSubject.Dock = DockStyle.Fill;
            this.lvSubject.FullRowSelect = true;
            this.lvSubject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvSubject.HideSelection = false;
            this.lvSubject.Location = new System.Drawing.Point(0, 0);
            this.lvSubject.Margin = new Padding(4, 3, 4, 3);
            this.lvSubject.MultiSelect = false;
            this.lvSubject.Name = "lvSubject";
            this.lvSubject.Size = new System.Drawing.Size(853, 379);
            this.lvSubject.TabIndex = 4;
            this.lvSubject.UseCompatibleStateImageBehavior = false;
            this.lvSubject.View = View.Details;
            this.lvSubject.SelectedIndexChanged += new EventHandler(this.lvSubject_SelectedIndexChanged);
            this.lvSubject.DoubleClick += new EventHandler(this.lvSubject_DoubleClick);
            // 
            // colSubjectType
            // 
            this.colSubjectType.Text = "类型";
            this.colSubjectType.Width = 80;
            // 
            // colSubjectTitle
            // 
            this.colSubjectTitle.Text = "题目";
            this.colSubjectTitle.Width = 460;
            // 
            // colSubjectCode
            // 
            this.colSubjectCode.Text = "答案";
            // 
            // colSubjectImage
            // 
            this.colSubjectImage.Text = "图片";
            // 
            // lvOption
            // 
            this.lvOption.Columns.AddRange(new ColumnHeader[] { this.colOptionDisplayNo, this.colOptionCode, this.colOptionTitle, this.colOptionImage });
            this.lvOption.Dock = DockStyle.Fill;
            this.lvOption.FullRowSelect = true;
            this.lvOption.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvOption.HideSelection = false;
            this.lvOption.Location = new System.Drawing.Point(0, 0);
            this.lvOption.Margin = new Padding(4, 3, 4, 3);
            this.lvOption.MultiSelect = false;
            this.lvOption.Name = "lvOption";
            this.lvOption.Size = new System.Drawing.Size(853, 213);
            this.lvOption.TabIndex = 4;
            this.lvOption.UseCompatibleStateImageBehavior = false;
            this.lvOption.View = View.Details;
            this.lvOption.DoubleClick += new EventHandler(this.lvOption_DoubleClick);
            // 
            // colOptionDisplayNo
            // 
            this.colOptionDisplayNo.Text = "序号";
            this.colOptionDisplayNo.Width = 80;
            // 
            // colOptionCode
            // 
            this.colOptionCode.Text = "代码";
            this.colOptionCode.Width = 80;
            // 
            // colOptionTitle
            // 
            this.colOptionTitle.Text = "选项";
            this.colOptionTitle.Width = 360;
            // 
            // colOptionImage
            // 
            this.colOptionImage.Text = "图片";
            // 
            // UCExamSubject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new Padding(5);
            this.Name = "UCExamSubject";
            this.Size = new System.Drawing.Size(1158, 595);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
