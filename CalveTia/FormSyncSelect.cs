/*
 * Lets a user whose details are cached pick a cache type and, for most types, one category under
 * it, then opens a modal sync dialog for that choice. On load it checks the installation and the
 * user's role, then fills the left tree with cache types. Selecting a type clears the right tree
 * and refills it with categories. These come either from DAO lists read in place or from an async
 * task that shows a busy indicator until its callback runs. The two buttons read the current
 * selections from both trees and hand them to FormSyncFile as a whole-type or selected-category
 * sync.
 */
namespace CalveTia
{
	using PrileTro;
	using PrileTro.Entity;
	using PrileTro.Task;
	using RaltaFen;
	using RaltaFen.Task;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using PrileTro.Dao;

	public class FormSyncSelect : Form
	{
		private IContainer components;
		/// <summary>
		/// Set to this form itself in Load, then passed to the indicator helpers and async tasks as
		/// their host form.
		/// </summary>
		private Form form;
		private ImageList imageListTree;
		private Logger log;
		public string[] mainArgs;
		private Panel panelBtns;
		private SplitContainer splitContainer;
		private TreeView tvCategory;
		private TreeView tvList;
		/// <summary>
		/// Cached user set in Load; its CanHost flag decides access there and which training
		/// classes loadTrainClasses lists.
		/// </summary>
		private UserInfo userInfo;
        private Button btnSyncSelect;
        private Button btnSyncAll;

		public FormSyncSelect()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Needs a cache type selected in tvList and a category selected in tvCategory. The sync
		/// title is built from the category node's path, and the node itself goes to the sync
		/// dialog. If a category Tag does not parse as an integer, Convert.ToInt32 throws and the
		/// catch shows a message instead of opening the dialog.
		/// </summary>
		private void btnSyncSelect_Click(object sender, EventArgs e)
		{
			try
			{
                if (tvList.SelectedNode != null)
                {
                    string cacheCode = tvList.SelectedNode.Tag.ToString();
                    string cacheName = tvList.SelectedNode.Text;
                    if (tvCategory.SelectedNode != null)
                    {
                        int dataCode = Convert.ToInt32(tvCategory.SelectedNode.Tag.ToString());
                        string syncTitle = Utils.GetPathName(tvCategory.SelectedNode);
                        this.showFormSyncFile(cacheCode, cacheName, SyncType.Selected, syncTitle, tvCategory.SelectedNode);
                    }
                    else
                    {
                        MessageBox.Show("请先选择需要同步的具体类别", "提醒");
                    }
                }else
                {
                    MessageBox.Show("请先选择需要同步的缓存类别", "提醒");
                }
			}
			catch (Exception exception)
			{
				MessageBox.Show("下载选中内容出错：" + exception.Message, "提醒");
			}
		}

		/// <summary>
		/// Syncs everything in the selected cache type, so no category is needed: the cache name
		/// doubles as the title and no node is passed.
		/// </summary>
		private void btnSyncAll_Click(object sender, EventArgs e)
		{
			try
			{
                if (tvList.SelectedNode != null)
                {
                    string cacheCode = tvList.SelectedNode.Tag.ToString();
                    string cacheName = tvList.SelectedNode.Text;

                    this.showFormSyncFile(cacheCode, cacheName, SyncType.All, cacheName, null);
                }
                else
                {
                    MessageBox.Show("请先选择需要同步的缓存类别", "提醒");
                }
			}
			catch (Exception exception)
			{
				MessageBox.Show("下载全部内容出错：" + exception.Message, "提醒");
			}
		}

        /// <summary>
        /// Fills tvCategory through an async task. The busy indicator is removed on success, on
        /// failure, and in the catch when starting the task throws.
        /// </summary>
        private void loadArticleCategory()
        {
            PictureBox pb = null;
            try
            {
                pb = Utils.AddIndicator(this.form);

                AsyncTaskTreeArticle asyncTask = new AsyncTaskTreeArticle(this.form, null);
                asyncTask.DoTask(delegate(string data)
                {
                    TreeNode[] treeNodes = asyncTask.treeNodes;
                    if ((treeNodes != null) && (treeNodes.Length > 0))
                    {
                        tvCategory.Nodes.AddRange(treeNodes);
                    }

                    Utils.RemoveIndicator(this.form, pb);
                }, delegate(string msg)
                {
                    Utils.RemoveIndicator(this.form, pb);
                    MessageBox.Show("加载文库目录失败：" + msg, "提醒");
                }, null);
            }
            catch (Exception e)
            {
                // pb is still null if adding the indicator itself threw, so there is nothing to
                // remove.
                if (pb != null)
                {
                    Utils.RemoveIndicator(this.form, pb);
                }
                MessageBox.Show("加载文库目录出错：" + e.Message, "提醒");
            }
        }

        /// <summary>
        /// Adds one flat node per test level, tagged with its Id; image index 1 is the item icon
        /// from imageListTree. A null or empty list leaves the tree empty.
        /// </summary>
        private void loadTestLevels()
        {
            List<TestSubjectLevel> items = TestDAO.GetLevels();
            if (items != null && items.Count > 0)
            {
                TreeNode[] treeNodes = new TreeNode[items.Count];
                for (int n = 0; n < items.Count; n++)
                {
                    TestSubjectLevel level = items[n];
                    treeNodes[n] = new TreeNode(level.Name);
                    treeNodes[n].Tag = level.Id;
                    treeNodes[n].ImageIndex = 1;
                    treeNodes[n].SelectedImageIndex = 1;
                }
                tvCategory.Nodes.AddRange(treeNodes);
            }
        }

        /// <summary>
        /// Same flat layout as the test levels, built from the explore model font list.
        /// </summary>
        private void loadExploreModelFonts()
        {
            List<ListItem> items = ExploreDAO.GetModelFonts();
            if (items != null && items.Count > 0)
            {
                List<TreeNode> lstNodes = new List<TreeNode>();
                foreach (ListItem li in items)
                {
                    TreeNode node = new TreeNode(li.Name);
                    node.Tag = li.Id;
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                    lstNodes.Add(node);
                }
                tvCategory.Nodes.AddRange(lstNodes.ToArray());
            }
        }

		/// <summary>
		/// bizType selects the stroke data kind: loadCategory passes 2 for StrokeLayout and 1 for
		/// StrokeWord. cacheName is used only in the error messages.
		/// </summary>
		private void loadStrokeCategory(int bizType, string cacheCode, string cacheName)
		{
			PictureBox pb = null;
			try
			{
				pb = Utils.AddIndicator(this.form);

                AsyncTaskTreeStrokeCategory asyncTask = new AsyncTaskTreeStrokeCategory(this.form, bizType, cacheCode, false, null);
                asyncTask.DoTask(delegate(string data)
				{
					TreeNode[] treeNodes = asyncTask.treeNodes;
					if ((treeNodes != null) && (treeNodes.Length > 0))
					{
						tvCategory.Nodes.AddRange(treeNodes);
					}

                    Utils.RemoveIndicator(this.form, pb);
				}, delegate(string msg)
				{
                    Utils.RemoveIndicator(this.form, pb);
					MessageBox.Show("加载" + cacheName + "资料目录失败：" + msg, "提醒");
				}, null);
			}
			catch (Exception e)
			{
				if (pb != null)
				{
					Utils.RemoveIndicator(this.form, pb);
				}
				MessageBox.Show("加载" + cacheName + "资料目录出错：" + e.Message, "提醒");
			}
		}


        /// <summary>
        /// Builds a two-level tree. Each org becomes a folder node (image 0) tagged with its
        /// integer id, and its topics become item children (image 1). Topics are fetched with one
        /// GetTopics call per org, and the tree is fully expanded so the topics show without
        /// clicking.
        /// </summary>
        private void loadExamOrgAndTopics()
        {
            List<ListItem> orgs = ExamDAO.GetOrgs();
            if (orgs != null && orgs.Count > 0)
            {
                List<TreeNode> lstNodes = new List<TreeNode>();
                foreach(ListItem item in orgs)
                {
                    int orgId = Convert.ToInt32(item.Id);
                    TreeNode listNode = new TreeNode(item.Name);
                    listNode.Tag = orgId;
                    listNode.ImageIndex = 0;
                    listNode.SelectedImageIndex = 0;
                    lstNodes.Add(listNode);

                    List<ExamTopic> topics = ExamDAO.GetTopics(orgId);
                    if (topics != null && topics.Count > 0)
                    {
                        foreach (ExamTopic topic in topics)
                        {
                            TreeNode topicNode = new TreeNode(topic.Name);
                            topicNode.Tag = topic.Id;
                            topicNode.ImageIndex = 1;
                            topicNode.SelectedImageIndex = 1;
                            listNode.Nodes.Add(topicNode);
                        }
                    }
                }
                tvCategory.Nodes.AddRange(lstNodes.ToArray());

                this.tvCategory.ExpandAll();
            }
        }


		/// <summary>
		/// Fills tvList with one node per cache type except ModelCategory. Each node's Tag holds
		/// the type code that tvList_AfterSelect and both buttons read back.
		/// </summary>
		private void loadCacheList()
		{
			List<CacheItem> items = CacheUtils.GetCacheTypeItems();
			if ((items != null) && (items.Count > 0))
			{
				foreach (CacheItem item in items)
				{
					if (!item.Code.Equals("ModelCategory"))
					{
						TreeNode listNode = new TreeNode(item.Name);
						listNode.Tag = item.Code;
						listNode.Checked = true;
						tvList.Nodes.Add(listNode);
					}
				}
			}
		}

		/// <summary>
		/// Maps a cache type code to its category loader. A code with no branch here leaves
		/// tvCategory empty.
		/// </summary>
		private void loadCategory(string cacheCode, string cacheName)
		{
			if (cacheCode.Equals("TrainData"))
			{
				this.loadTrainClasses();
			}
            else if (cacheCode.Equals("ArticleData"))
			{
                this.loadArticleCategory();
			}
            else if (cacheCode.Equals("TestSubject"))
            {
                this.loadTestLevels();
            }
            else if (cacheCode.Equals("ExploreModel"))
            {
                this.loadExploreModelFonts();
            }
			else if (cacheCode.Equals("StrokeLayout"))
			{
				this.loadStrokeCategory(2, cacheCode, cacheName);
			}
			else if (cacheCode.Equals("StrokeWord"))
			{
				this.loadStrokeCategory(1, cacheCode, cacheName);
			}
            else if (cacheCode.Equals("ExamSubject"))
            {
                this.loadExamOrgAndTopics();
            }
		}

		/// <summary>
		/// Users with CanHost equal to 1 see every class from GetClasses(0); others see only
		/// classes whose TypeName contains one of the two fixed keywords. The label joins both
		/// names, so a class named A with TypeName B shows as A【B】.
		/// </summary>
		private void loadTrainClasses()
		{
			List<TrainClass> items = TrainDAO.GetClasses(0);
			if (items != null && items.Count > 0)
			{
				List<TreeNode> lstNodes = new List<TreeNode>();
				foreach (TrainClass c in items)
				{
					bool isShow = false;
					if (this.userInfo.CanHost == 1)
					{
						isShow = true;
					}
					else if (c.TypeName.Contains("免费") || c.TypeName.Contains("在线"))
					{
						isShow = true;
					}
					if (isShow)
					{
						TreeNode cateNode = new TreeNode(c.Name + "【" + c.TypeName + "】");
						cateNode.Tag = c.Id;
						cateNode.ImageIndex = 1;
						cateNode.SelectedImageIndex = 1;
						lstNodes.Add(cateNode);
					}
				}
				tvCategory.Nodes.AddRange(lstNodes.ToArray());
			}
		}

		/// <summary>
		/// Closes this form and then ends the application; the DoEvents call in between lets
		/// messages queued by the close be handled before Exit.
		/// </summary>
		private void ExitApp()
		{
			base.Close();
			if (Type.GetType("Mono.Runtime") == null) // Mono 的 DoEvents 会取走主窗体关闭时投递的退出消息，程序就不退出了
			{
				Application.DoEvents();
			}
			Application.Exit();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Closes the logger opened in Load; any error while logging or closing is ignored so that
		/// closing the form cannot fail here.
		/// </summary>
		private void FormSyncSelect_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (this.log != null)
				{
					this.log.Debug("FormAppCache Close");
					this.log.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs the access checks in order: installation, then cached user, then role. Only the
		/// installation failure returns early; the other failures call ExitApp and then continue to
		/// the open log line. For a valid user, the shared AppEnv values are set before the cache
		/// list loads.
		/// </summary>
		private void FormSyncSelect_Load(object sender, EventArgs e)
		{
			try
			{
				this.log = Logger.GetInstance(Logger.Level.DEBUG, "hw");

				this.form = this;

				if (!AppEnv.IsRegistry())
				{
					MessageBox.Show("请先安装程序", "提醒");
					this.DialogResult = DialogResult.Cancel;
					this.ExitApp();
					return;
				}

				this.userInfo = CacheUtils.GetUserInfo();
				if (this.userInfo != null)
				{
					AppEnv.USER_ID = this.userInfo.Id.ToString();
					AppEnv.USER_NAME = this.userInfo.Name;
					AppEnv.TOKEN = this.userInfo.Token.ToString();
					AppEnv.MODULE_ID = "0";

					// Allowed: a master machine whose user has CanHost 1, or any student machine;
					// everyone else is refused.
					if ((AppEnv.IsMaster() && this.userInfo.CanHost == 1) || AppEnv.IsStudent())
					{
						this.loadCacheList();
					}
					else
					{
						MessageBox.Show("老师主机或学生端才能同步文件", "提示");
						this.DialogResult = DialogResult.Cancel;
						this.ExitApp();
					}
				}
				else
				{
					MessageBox.Show("请先进行用户登录，再进行同步", "提示");
					this.DialogResult = DialogResult.Cancel;
					this.ExitApp();
				}

				this.log.Debug("FormAppCache Open");
			}
			catch (Exception exception)
			{
				MessageBox.Show("加载数据项出错：" + exception.Message, "提醒");
				return;
			}
		}

        /// <summary>
        /// Designer layout: the list tree on the left, the category tree on the right and the two
        /// buttons docked below. In imageListTree, index 0 is the folder icon and index 1 the item
        /// icon that the load methods assign.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSyncSelect));
            this.panelBtns = new System.Windows.Forms.Panel();
            this.btnSyncSelect = new System.Windows.Forms.Button();
            this.btnSyncAll = new System.Windows.Forms.Button();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvList = new System.Windows.Forms.TreeView();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.panelBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.btnSyncSelect);
            this.panelBtns.Controls.Add(this.btnSyncAll);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtns.Location = new System.Drawing.Point(0, 401);
            this.panelBtns.Margin = new System.Windows.Forms.Padding(2);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(732, 62);
            this.panelBtns.TabIndex = 0;
            // 
            // btnSyncSelect
            // 
            this.btnSyncSelect.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSyncSelect.Location = new System.Drawing.Point(504, 12);
            this.btnSyncSelect.Name = "btnSyncSelect";
            this.btnSyncSelect.Size = new System.Drawing.Size(99, 36);
            this.btnSyncSelect.TabIndex = 2;
            this.btnSyncSelect.Text = "下载选中";
            this.btnSyncSelect.UseVisualStyleBackColor = true;
            this.btnSyncSelect.Click += new System.EventHandler(this.btnSyncSelect_Click);
            // 
            // btnSyncAll
            // 
            this.btnSyncAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSyncAll.Location = new System.Drawing.Point(619, 12);
            this.btnSyncAll.Name = "btnSyncAll";
            this.btnSyncAll.Size = new System.Drawing.Size(99, 36);
            this.btnSyncAll.TabIndex = 1;
            this.btnSyncAll.Text = "下载全部";
            this.btnSyncAll.UseVisualStyleBackColor = true;
            this.btnSyncAll.Click += new System.EventHandler(this.btnSyncAll_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tvList);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tvCategory);
            this.splitContainer.Size = new System.Drawing.Size(732, 401);
            this.splitContainer.SplitterDistance = 285;
            this.splitContainer.SplitterWidth = 3;
            this.splitContainer.TabIndex = 1;
            // 
            // tvList
            // 
            this.tvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvList.FullRowSelect = true;
            this.tvList.HideSelection = false;
            this.tvList.Location = new System.Drawing.Point(0, 0);
            this.tvList.Margin = new System.Windows.Forms.Padding(2);
            this.tvList.Name = "tvList";
            this.tvList.ShowRootLines = false;
            this.tvList.Size = new System.Drawing.Size(285, 401);
            this.tvList.TabIndex = 0;
            this.tvList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvList_AfterSelect);
            // 
            // tvCategory
            // 
            this.tvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCategory.HideSelection = false;
            this.tvCategory.ImageIndex = 0;
            this.tvCategory.ImageList = this.imageListTree;
            this.tvCategory.Location = new System.Drawing.Point(0, 0);
            this.tvCategory.Margin = new System.Windows.Forms.Padding(2);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.SelectedImageIndex = 0;
            this.tvCategory.Size = new System.Drawing.Size(444, 401);
            this.tvCategory.TabIndex = 0;
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "tree_folder.png");
            this.imageListTree.Images.SetKeyName(1, "tree_item.png");
            // 
            // FormSyncSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 463);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelBtns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSyncSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "书法E学宝 - 选择类别";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSyncSelect_FormClosed);
            this.Load += new System.EventHandler(this.FormSyncSelect_Load);
            this.panelBtns.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Passes the choice to a new FormSyncFile through its public fields and shows it modally
        /// with this form as owner, so the call returns only once that dialog closes.
        /// </summary>
        private void showFormSyncFile(string cacheCode, string cacheName, SyncType syncType, string syncTitle, TreeNode selectedNode = null)
        {
            FormSyncFile form = new FormSyncFile();
            form.cacheCode = cacheCode;
            form.cacheName = cacheName;
            form.syncType = syncType;
            form.syncTitle = syncTitle;
            form.selectedNode = selectedNode;

            form.ShowDialog(this);
        }

		/// <summary>
		/// Clears old categories first so that switching cache types never stacks two lists. The
		/// select button is hidden for ExploreModel, ExamSubject and TestSubject, which leaves only
		/// the whole-type sync for them.
		/// </summary>
		private void tvList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
                tvCategory.Nodes.Clear();

				if (tvList.SelectedNode != null)
				{
                    string cacheName = tvList.SelectedNode.Text;
                    string cacheCode = tvList.SelectedNode.Tag.ToString();
                    if (cacheCode.Equals("ExploreModel") || cacheCode.Equals("ExamSubject") || cacheCode.Equals("TestSubject"))
                    {
                        btnSyncSelect.Visible = false;
                    }else
                    {
                        btnSyncSelect.Visible = true;
                    }
					this.loadCategory(cacheCode, cacheName);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("加载需同步的详细信息出错：" + exception.Message, "提醒");
			}
		}

		
	}
}
