namespace briveria.grade
{
    partial class UCGradeCalligraphy
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMiImageLook;
        private System.Windows.Forms.ToolStripMenuItem toolStripMiVideoLook;
        private System.Windows.Forms.ImageList imageListFile;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView tvCategory;
        private System.Windows.Forms.GroupBox groupBoxLevelInfo;
        private System.Windows.Forms.Panel panelLevelInfo;
        private System.Windows.Forms.Label lblLevelInfo;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvItem;
        private System.Windows.Forms.ColumnHeader colSchool;
        private System.Windows.Forms.ColumnHeader colClasz;
        private System.Windows.Forms.ColumnHeader colStudent;
        private System.Windows.Forms.ColumnHeader colTeacher;
        private System.Windows.Forms.ColumnHeader colLevelName;
        private System.Windows.Forms.ColumnHeader colPassed;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colShared;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripBtnAdd;
        private System.Windows.Forms.ToolStripButton toolStripBtnEdit;
        private System.Windows.Forms.ToolStripButton toolStripBtnDel;
        private System.Windows.Forms.ToolStripButton toolStripBtnPublish;
        private System.Windows.Forms.ToolStripButton toolStripBtnPassed;
        private System.Windows.Forms.ToolStripButton toolStripBtnArchive;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private System.Windows.Forms.Label lblPageTips;
        private System.Windows.Forms.TabControl tabControlMore;
        private System.Windows.Forms.TabPage tabPageFile;
        private System.Windows.Forms.ListView lvFile;
        private System.Windows.Forms.ToolStrip toolStripFile;
        private System.Windows.Forms.ToolStripButton toolStripBtnAddFile;
        private System.Windows.Forms.ToolStripButton toolStripBtnEditFile;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelFile;
        private System.Windows.Forms.ToolStripDropDownButton toolStripBtnMgrImg;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiUploadImg;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiDelImg;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiLookImg;
        private System.Windows.Forms.ToolStripDropDownButton toolStripBtnMgrVideo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiUploadVideo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiDelVideo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMiLookVideo;
        private System.Windows.Forms.TabPage tabPageScore;
        private System.Windows.Forms.ListView lvCard;
        private System.Windows.Forms.ColumnHeader colScoreRuleTotalScore;
        private System.Windows.Forms.ColumnHeader colScoreGradeTotalScore;
        private System.Windows.Forms.ColumnHeader colScorePassed;
        private System.Windows.Forms.ColumnHeader colScoreComment;
        private System.Windows.Forms.ColumnHeader colScoreUserName;
        private System.Windows.Forms.ToolStrip toolStripScore;
        private System.Windows.Forms.ToolStripButton toolStripBtnAddScore;
        private System.Windows.Forms.ToolStripButton toolStripBtnLookScore;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelScore;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGradeCalligraphy));
            this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMiImageLook = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMiVideoLook = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListFile = new System.Windows.Forms.ImageList(this.components);
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.groupBoxLevelInfo = new System.Windows.Forms.GroupBox();
            this.panelLevelInfo = new System.Windows.Forms.Panel();
            this.lblLevelInfo = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvItem = new System.Windows.Forms.ListView();
            this.colSchool = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colClasz = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colStudent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colTeacher = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colLevelName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPassed = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colShared = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPublish = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPassed = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnArchive = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblPageTips = new System.Windows.Forms.Label();
            this.tabControlMore = new System.Windows.Forms.TabControl();
            this.tabPageFile = new System.Windows.Forms.TabPage();
            this.lvFile = new System.Windows.Forms.ListView();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAddFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnEditFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnMgrImg = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMiUploadImg = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMiDelImg = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMiLookImg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnMgrVideo = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMiUploadVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMiDelVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMiLookVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageScore = new System.Windows.Forms.TabPage();
            this.lvCard = new System.Windows.Forms.ListView();
            this.colScoreRuleTotalScore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colScoreGradeTotalScore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colScorePassed = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colScoreComment = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colScoreUserName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.toolStripScore = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAddScore = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnLookScore = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelScore = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStripFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBoxLevelInfo.SuspendLayout();
            this.panelLevelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlMore.SuspendLayout();
            this.tabPageFile.SuspendLayout();
            this.toolStripFile.SuspendLayout();
            this.tabPageScore.SuspendLayout();
            this.toolStripScore.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripFile
            // 
            this.contextMenuStripFile.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMiImageLook,
            this.toolStripMiVideoLook});
            this.contextMenuStripFile.Name = "contextMenuStripFile";
            this.contextMenuStripFile.Size = new System.Drawing.Size(139, 52);
            // 
            // toolStripMiImageLook
            // 
            this.toolStripMiImageLook.Name = "toolStripMiImageLook";
            this.toolStripMiImageLook.Size = new System.Drawing.Size(210, 24);
            this.toolStripMiImageLook.Text = "查看图片";
            this.toolStripMiImageLook.Click += new System.EventHandler(this.toolStripMiImageLook_Click);
            // 
            // toolStripMiVideoLook
            // 
            this.toolStripMiVideoLook.Name = "toolStripMiVideoLook";
            this.toolStripMiVideoLook.Size = new System.Drawing.Size(210, 24);
            this.toolStripMiVideoLook.Text = "查看视频";
            this.toolStripMiVideoLook.Click += new System.EventHandler(this.toolStripMiVideoLook_Click);
            // 
            // imageListFile
            // 
            this.imageListFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFile.ImageStream")));
            this.imageListFile.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFile.Images.SetKeyName(0, "img.png");
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "tree_folder.png");
            this.imageListTree.Images.SetKeyName(1, "tree_item.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1067, 600);
            this.splitContainer1.SplitterDistance = 298;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tvCategory);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBoxLevelInfo);
            this.splitContainer3.Size = new System.Drawing.Size(298, 600);
            this.splitContainer3.SplitterDistance = 375;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // tvCategory
            // 
            this.tvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCategory.HideSelection = false;
            this.tvCategory.ImageIndex = 0;
            this.tvCategory.ImageList = this.imageListTree;
            this.tvCategory.ItemHeight = 20;
            this.tvCategory.Location = new System.Drawing.Point(0, 0);
            this.tvCategory.Margin = new System.Windows.Forms.Padding(4);
            this.tvCategory.Name = "tvCategory";
            this.tvCategory.SelectedImageIndex = 0;
            this.tvCategory.Size = new System.Drawing.Size(298, 375);
            this.tvCategory.TabIndex = 2;
            this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
            // 
            // groupBoxLevelInfo
            // 
            this.groupBoxLevelInfo.Controls.Add(this.panelLevelInfo);
            this.groupBoxLevelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLevelInfo.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLevelInfo.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxLevelInfo.Name = "groupBoxLevelInfo";
            this.groupBoxLevelInfo.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxLevelInfo.Size = new System.Drawing.Size(298, 220);
            this.groupBoxLevelInfo.TabIndex = 4;
            this.groupBoxLevelInfo.TabStop = false;
            this.groupBoxLevelInfo.Text = "等级信息";
            // 
            // panelLevelInfo
            // 
            this.panelLevelInfo.AutoScroll = true;
            this.panelLevelInfo.Controls.Add(this.lblLevelInfo);
            this.panelLevelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLevelInfo.Location = new System.Drawing.Point(4, 22);
            this.panelLevelInfo.Margin = new System.Windows.Forms.Padding(4);
            this.panelLevelInfo.Name = "panelLevelInfo";
            this.panelLevelInfo.Size = new System.Drawing.Size(290, 194);
            this.panelLevelInfo.TabIndex = 3;
            // 
            // lblLevelInfo
            // 
            this.lblLevelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLevelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLevelInfo.Location = new System.Drawing.Point(0, 0);
            this.lblLevelInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevelInfo.Name = "lblLevelInfo";
            this.lblLevelInfo.Size = new System.Drawing.Size(166, 355);
            this.lblLevelInfo.TabIndex = 0;
            this.lblLevelInfo.Text = "无";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvItem);
            this.splitContainer2.Panel1.Controls.Add(this.toolStripMain);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControlMore);
            this.splitContainer2.Size = new System.Drawing.Size(764, 600);
            this.splitContainer2.SplitterDistance = 240;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvItem
            // 
            this.lvItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSchool,
            this.colClasz,
            this.colStudent,
            this.colTeacher,
            this.colLevelName,
            this.colPassed,
            this.colStatus,
            this.colShared});
            this.lvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItem.FullRowSelect = true;
            this.lvItem.HideSelection = false;
            this.lvItem.Location = new System.Drawing.Point(0, 25);
            this.lvItem.Margin = new System.Windows.Forms.Padding(4);
            this.lvItem.MultiSelect = false;
            this.lvItem.Name = "lvItem";
            this.lvItem.Size = new System.Drawing.Size(764, 170);
            this.lvItem.TabIndex = 36;
            this.lvItem.UseCompatibleStateImageBehavior = false;
            this.lvItem.View = System.Windows.Forms.View.Details;
            this.lvItem.SelectedIndexChanged += new System.EventHandler(this.lvItem_SelectedIndexChanged);
            // 
            // colSchool
            // 
            this.colSchool.Text = "学校";
            this.colSchool.Width = 140;
            // 
            // colClasz
            // 
            this.colClasz.Text = "班级";
            this.colClasz.Width = 80;
            // 
            // colStudent
            // 
            this.colStudent.Text = "学生";
            // 
            // colTeacher
            // 
            this.colTeacher.Text = "老师";
            // 
            // colLevelName
            // 
            this.colLevelName.Text = "级别";
            this.colLevelName.Width = 120;
            // 
            // colPassed
            // 
            this.colPassed.Text = "通过";
            // 
            // colStatus
            // 
            this.colStatus.Text = "状态";
            // 
            // colShared
            // 
            this.colShared.Text = "共享";
            // 
            // toolStripMain
            // 
            this.toolStripMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAdd,
            this.toolStripBtnEdit,
            this.toolStripBtnDel,
            this.toolStripBtnPublish,
            this.toolStripBtnPassed,
            this.toolStripBtnArchive});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripMain.Size = new System.Drawing.Size(764, 25);
            this.toolStripMain.TabIndex = 37;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripBtnAdd
            // 
            this.toolStripBtnAdd.Image = global::briveria.Properties.Resources.edit_new;
            this.toolStripBtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAdd.Name = "toolStripBtnAdd";
            this.toolStripBtnAdd.Size = new System.Drawing.Size(54, 22);
            this.toolStripBtnAdd.Text = "新增";
            this.toolStripBtnAdd.Click += new System.EventHandler(this.toolStripBtnAdd_Click);
            // 
            // toolStripBtnEdit
            // 
            this.toolStripBtnEdit.Image = global::briveria.Properties.Resources.edit_prop;
            this.toolStripBtnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnEdit.Name = "toolStripBtnEdit";
            this.toolStripBtnEdit.Size = new System.Drawing.Size(57, 22);
            this.toolStripBtnEdit.Text = "修改";
            this.toolStripBtnEdit.Click += new System.EventHandler(this.toolStripBtnEdit_Click);
            // 
            // toolStripBtnDel
            // 
            this.toolStripBtnDel.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolStripBtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDel.Name = "toolStripBtnDel";
            this.toolStripBtnDel.Size = new System.Drawing.Size(55, 22);
            this.toolStripBtnDel.Text = "删除";
            this.toolStripBtnDel.Click += new System.EventHandler(this.toolStripBtnDel_Click);
            // 
            // toolStripBtnPublish
            // 
            this.toolStripBtnPublish.Image = global::briveria.Properties.Resources.edit_font;
            this.toolStripBtnPublish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnPublish.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPublish.Name = "toolStripBtnPublish";
            this.toolStripBtnPublish.Size = new System.Drawing.Size(57, 22);
            this.toolStripBtnPublish.Text = "发布";
            this.toolStripBtnPublish.Click += new System.EventHandler(this.toolStripBtnPublish_Click);
            // 
            // toolStripBtnPassed
            // 
            this.toolStripBtnPassed.Image = global::briveria.Properties.Resources.ok;
            this.toolStripBtnPassed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnPassed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPassed.Name = "toolStripBtnPassed";
            this.toolStripBtnPassed.Size = new System.Drawing.Size(57, 22);
            this.toolStripBtnPassed.Text = "通过";
            this.toolStripBtnPassed.Click += new System.EventHandler(this.toolStripBtnPassed_Click);
            // 
            // toolStripBtnArchive
            // 
            this.toolStripBtnArchive.Image = global::briveria.Properties.Resources.edit_local_res;
            this.toolStripBtnArchive.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnArchive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnArchive.Name = "toolStripBtnArchive";
            this.toolStripBtnArchive.Size = new System.Drawing.Size(57, 22);
            this.toolStripBtnArchive.Text = "存档";
            this.toolStripBtnArchive.Click += new System.EventHandler(this.toolStripBtnArchive_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPageNext);
            this.panel1.Controls.Add(this.btnPagePrev);
            this.panel1.Controls.Add(this.lblPageTips);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 195);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 45);
            this.panel1.TabIndex = 35;
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Location = new System.Drawing.Point(709, 9);
            this.btnPageNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPageNext.Size = new System.Drawing.Size(39, 29);
            this.btnPageNext.TabIndex = 9;
            this.btnPageNext.Text = ">>";
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrev
            // 
            this.btnPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPagePrev.Location = new System.Drawing.Point(662, 9);
            this.btnPagePrev.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.Name = "btnPagePrev";
            this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPagePrev.Size = new System.Drawing.Size(39, 29);
            this.btnPagePrev.TabIndex = 8;
            this.btnPagePrev.Text = "<<";
            this.btnPagePrev.UseVisualStyleBackColor = false;
            this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
            // 
            // lblPageTips
            // 
            this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageTips.Location = new System.Drawing.Point(297, 9);
            this.lblPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageTips.Name = "lblPageTips";
            this.lblPageTips.Size = new System.Drawing.Size(357, 29);
            this.lblPageTips.TabIndex = 7;
            this.lblPageTips.Text = "0/0";
            this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControlMore
            // 
            this.tabControlMore.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControlMore.Controls.Add(this.tabPageFile);
            this.tabControlMore.Controls.Add(this.tabPageScore);
            this.tabControlMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMore.Location = new System.Drawing.Point(0, 0);
            this.tabControlMore.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlMore.Name = "tabControlMore";
            this.tabControlMore.SelectedIndex = 0;
            this.tabControlMore.Size = new System.Drawing.Size(764, 355);
            this.tabControlMore.TabIndex = 5;
            // 
            // tabPageFile
            // 
            this.tabPageFile.Controls.Add(this.lvFile);
            this.tabPageFile.Controls.Add(this.toolStripFile);
            this.tabPageFile.Location = new System.Drawing.Point(4, 4);
            this.tabPageFile.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageFile.Name = "tabPageFile";
            this.tabPageFile.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageFile.Size = new System.Drawing.Size(756, 326);
            this.tabPageFile.TabIndex = 0;
            this.tabPageFile.Text = "文件";
            this.tabPageFile.UseVisualStyleBackColor = true;
            // 
            // lvFile
            // 
            this.lvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFile.HideSelection = false;
            this.lvFile.LargeImageList = this.imageListFile;
            this.lvFile.Location = new System.Drawing.Point(4, 29);
            this.lvFile.Margin = new System.Windows.Forms.Padding(4);
            this.lvFile.MultiSelect = false;
            this.lvFile.Name = "lvFile";
            this.lvFile.Size = new System.Drawing.Size(748, 293);
            this.lvFile.TabIndex = 31;
            this.lvFile.UseCompatibleStateImageBehavior = false;
            this.lvFile.SelectedIndexChanged += new System.EventHandler(this.lvFile_SelectedIndexChanged);
            this.lvFile.DoubleClick += new System.EventHandler(this.lvFile_DoubleClick);
            // 
            // toolStripFile
            // 
            this.toolStripFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripFile.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAddFile,
            this.toolStripBtnEditFile,
            this.toolStripBtnDelFile,
            this.toolStripBtnMgrImg,
            this.toolStripBtnMgrVideo});
            this.toolStripFile.Location = new System.Drawing.Point(4, 4);
            this.toolStripFile.Name = "toolStripFile";
            this.toolStripFile.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripFile.Size = new System.Drawing.Size(748, 25);
            this.toolStripFile.TabIndex = 6;
            this.toolStripFile.Text = "toolStrip1";
            // 
            // toolStripBtnAddFile
            // 
            this.toolStripBtnAddFile.Image = global::briveria.Properties.Resources.edit_new;
            this.toolStripBtnAddFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddFile.Name = "toolStripBtnAddFile";
            this.toolStripBtnAddFile.Size = new System.Drawing.Size(84, 22);
            this.toolStripBtnAddFile.Text = "增加文件";
            this.toolStripBtnAddFile.Click += new System.EventHandler(this.toolStripBtnAddFile_Click);
            // 
            // toolStripBtnEditFile
            // 
            this.toolStripBtnEditFile.Image = global::briveria.Properties.Resources.edit_prop;
            this.toolStripBtnEditFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnEditFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnEditFile.Name = "toolStripBtnEditFile";
            this.toolStripBtnEditFile.Size = new System.Drawing.Size(87, 22);
            this.toolStripBtnEditFile.Text = "修改文件";
            this.toolStripBtnEditFile.Click += new System.EventHandler(this.toolStripBtnEditFile_Click);
            // 
            // toolStripBtnDelFile
            // 
            this.toolStripBtnDelFile.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolStripBtnDelFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnDelFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelFile.Name = "toolStripBtnDelFile";
            this.toolStripBtnDelFile.Size = new System.Drawing.Size(85, 22);
            this.toolStripBtnDelFile.Text = "删除文件";
            this.toolStripBtnDelFile.Click += new System.EventHandler(this.toolStripBtnDelFile_Click);
            // 
            // toolStripBtnMgrImg
            // 
            this.toolStripBtnMgrImg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMiUploadImg,
            this.ToolStripMiDelImg,
            this.ToolStripMiLookImg});
            this.toolStripBtnMgrImg.Image = global::briveria.Properties.Resources.image_add;
            this.toolStripBtnMgrImg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnMgrImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnMgrImg.Name = "toolStripBtnMgrImg";
            this.toolStripBtnMgrImg.Size = new System.Drawing.Size(67, 22);
            this.toolStripBtnMgrImg.Text = "图片";
            // 
            // ToolStripMiUploadImg
            // 
            this.ToolStripMiUploadImg.Name = "ToolStripMiUploadImg";
            this.ToolStripMiUploadImg.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiUploadImg.Text = "上传图片";
            this.ToolStripMiUploadImg.Click += new System.EventHandler(this.ToolStripMiUploadImg_Click);
            // 
            // ToolStripMiDelImg
            // 
            this.ToolStripMiDelImg.Name = "ToolStripMiDelImg";
            this.ToolStripMiDelImg.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiDelImg.Text = "清除图片";
            this.ToolStripMiDelImg.Click += new System.EventHandler(this.ToolStripMiDelImg_Click);
            // 
            // ToolStripMiLookImg
            // 
            this.ToolStripMiLookImg.Name = "ToolStripMiLookImg";
            this.ToolStripMiLookImg.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiLookImg.Text = "查看图片";
            this.ToolStripMiLookImg.Click += new System.EventHandler(this.ToolStripMiLookImg_Click);
            // 
            // toolStripBtnMgrVideo
            // 
            this.toolStripBtnMgrVideo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMiUploadVideo,
            this.ToolStripMiDelVideo,
            this.ToolStripMiLookVideo});
            this.toolStripBtnMgrVideo.Image = global::briveria.Properties.Resources.edit_font;
            this.toolStripBtnMgrVideo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnMgrVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnMgrVideo.Name = "toolStripBtnMgrVideo";
            this.toolStripBtnMgrVideo.Size = new System.Drawing.Size(67, 22);
            this.toolStripBtnMgrVideo.Text = "视频";
            // 
            // ToolStripMiUploadVideo
            // 
            this.ToolStripMiUploadVideo.Name = "ToolStripMiUploadVideo";
            this.ToolStripMiUploadVideo.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiUploadVideo.Text = "上传视频";
            this.ToolStripMiUploadVideo.Click += new System.EventHandler(this.ToolStripMiUploadVideo_Click);
            // 
            // ToolStripMiDelVideo
            // 
            this.ToolStripMiDelVideo.Name = "ToolStripMiDelVideo";
            this.ToolStripMiDelVideo.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiDelVideo.Text = "清除视频";
            this.ToolStripMiDelVideo.Click += new System.EventHandler(this.ToolStripMiDelVideo_Click);
            // 
            // ToolStripMiLookVideo
            // 
            this.ToolStripMiLookVideo.Name = "ToolStripMiLookVideo";
            this.ToolStripMiLookVideo.Size = new System.Drawing.Size(224, 26);
            this.ToolStripMiLookVideo.Text = "查看视频";
            this.ToolStripMiLookVideo.Click += new System.EventHandler(this.ToolStripMiLookVideo_Click);
            // 
            // tabPageScore
            // 
            this.tabPageScore.Controls.Add(this.lvCard);
            this.tabPageScore.Controls.Add(this.toolStripScore);
            this.tabPageScore.Location = new System.Drawing.Point(4, 4);
            this.tabPageScore.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageScore.Name = "tabPageScore";
            this.tabPageScore.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageScore.Size = new System.Drawing.Size(756, 326);
            this.tabPageScore.TabIndex = 1;
            this.tabPageScore.Text = "评分";
            this.tabPageScore.UseVisualStyleBackColor = true;
            // 
            // lvCard
            // 
            this.lvCard.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colScoreRuleTotalScore,
            this.colScoreGradeTotalScore,
            this.colScorePassed,
            this.colScoreComment,
            this.colScoreUserName});
            this.lvCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCard.FullRowSelect = true;
            this.lvCard.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCard.HideSelection = false;
            this.lvCard.Location = new System.Drawing.Point(4, 35);
            this.lvCard.Margin = new System.Windows.Forms.Padding(4);
            this.lvCard.MultiSelect = false;
            this.lvCard.Name = "lvCard";
            this.lvCard.Size = new System.Drawing.Size(748, 287);
            this.lvCard.TabIndex = 4;
            this.lvCard.UseCompatibleStateImageBehavior = false;
            this.lvCard.View = System.Windows.Forms.View.Details;
            this.lvCard.DoubleClick += new System.EventHandler(this.lvCard_DoubleClick);
            // 
            // colScoreRuleTotalScore
            // 
            this.colScoreRuleTotalScore.Text = "应得分";
            this.colScoreRuleTotalScore.Width = 80;
            // 
            // colScoreGradeTotalScore
            // 
            this.colScoreGradeTotalScore.Text = "实得分";
            this.colScoreGradeTotalScore.Width = 80;
            // 
            // colScorePassed
            // 
            this.colScorePassed.Text = "通过与否";
            this.colScorePassed.Width = 80;
            // 
            // colScoreComment
            // 
            this.colScoreComment.Text = "评语";
            this.colScoreComment.Width = 460;
            // 
            // colScoreUserName
            // 
            this.colScoreUserName.Text = "评分人";
            this.colScoreUserName.Width = 80;
            // 
            // toolStripScore
            // 
            this.toolStripScore.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripScore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAddScore,
            this.toolStripBtnLookScore,
            this.toolStripBtnDelScore});
            this.toolStripScore.Location = new System.Drawing.Point(4, 4);
            this.toolStripScore.Name = "toolStripScore";
            this.toolStripScore.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripScore.Size = new System.Drawing.Size(748, 31);
            this.toolStripScore.TabIndex = 6;
            this.toolStripScore.Text = "toolStrip1";
            // 
            // toolStripBtnAddScore
            // 
            this.toolStripBtnAddScore.Image = global::briveria.Properties.Resources.edit_new;
            this.toolStripBtnAddScore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddScore.Name = "toolStripBtnAddScore";
            this.toolStripBtnAddScore.Size = new System.Drawing.Size(97, 28);
            this.toolStripBtnAddScore.Text = "新增评分";
            this.toolStripBtnAddScore.Click += new System.EventHandler(this.toolStripBtnAddScore_Click);
            // 
            // toolStripBtnLookScore
            // 
            this.toolStripBtnLookScore.Image = global::briveria.Properties.Resources.edit_prop;
            this.toolStripBtnLookScore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnLookScore.Name = "toolStripBtnLookScore";
            this.toolStripBtnLookScore.Size = new System.Drawing.Size(97, 28);
            this.toolStripBtnLookScore.Text = "查看评分";
            this.toolStripBtnLookScore.Click += new System.EventHandler(this.toolStripBtnLookScore_Click);
            // 
            // toolStripBtnDelScore
            // 
            this.toolStripBtnDelScore.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolStripBtnDelScore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelScore.Name = "toolStripBtnDelScore";
            this.toolStripBtnDelScore.Size = new System.Drawing.Size(97, 28);
            this.toolStripBtnDelScore.Text = "删除评分";
            this.toolStripBtnDelScore.Click += new System.EventHandler(this.toolStripBtnDelScore_Click);
            // 
            // UCGradeCalligraphy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCGradeCalligraphy";
            this.Size = new System.Drawing.Size(1067, 600);
            this.contextMenuStripFile.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.groupBoxLevelInfo.ResumeLayout(false);
            this.panelLevelInfo.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControlMore.ResumeLayout(false);
            this.tabPageFile.ResumeLayout(false);
            this.tabPageFile.PerformLayout();
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.tabPageScore.ResumeLayout(false);
            this.tabPageScore.PerformLayout();
            this.toolStripScore.ResumeLayout(false);
            this.toolStripScore.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
