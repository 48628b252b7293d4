namespace briveria
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelTitle = new System.Windows.Forms.Panel();
            this.txMsgTips = new System.Windows.Forms.TextBox();
            this.panelMainBtns = new System.Windows.Forms.Panel();
            this.linkPencil = new System.Windows.Forms.LinkLabel();
            this.linkGoHome = new System.Windows.Forms.LinkLabel();
            this.linkLogout = new System.Windows.Forms.LinkLabel();
            this.linkShare = new System.Windows.Forms.LinkLabel();
            this.linkShareLearn = new System.Windows.Forms.LinkLabel();
            this.linkWantSpeak = new System.Windows.Forms.LinkLabel();
            this.lblGetDeviceInfo = new System.Windows.Forms.Label();
            this.linkLockScreen = new System.Windows.Forms.LinkLabel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.picModuleTitleMW = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblModuleTitle = new System.Windows.Forms.Label();
            this.lblUserStateTips = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.lvModule = new System.Windows.Forms.ListView();
            this.imageListModule = new System.Windows.Forms.ImageList(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblDebugTips = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            this.panelMainBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModuleTitleMW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackgroundImage = global::briveria.Properties.Resources.top_gray_bg1;
            this.panelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitle.Controls.Add(this.txMsgTips);
            this.panelTitle.Controls.Add(this.panelMainBtns);
            this.panelTitle.Controls.Add(this.lblGetDeviceInfo);
            this.panelTitle.Controls.Add(this.linkLockScreen);
            this.panelTitle.Controls.Add(this.lblUserName);
            this.panelTitle.Controls.Add(this.picIcon);
            this.panelTitle.Controls.Add(this.picModuleTitleMW);
            this.panelTitle.Controls.Add(this.picLogo);
            this.panelTitle.Controls.Add(this.lblModuleTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(4, 28);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1224, 80);
            this.panelTitle.TabIndex = 0;
            // 
            // txMsgTips
            // 
            this.txMsgTips.Location = new System.Drawing.Point(301, 1);
            this.txMsgTips.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txMsgTips.Multiline = true;
            this.txMsgTips.Name = "txMsgTips";
            this.txMsgTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txMsgTips.Size = new System.Drawing.Size(385, 79);
            this.txMsgTips.TabIndex = 8;
            // 
            // panelMainBtns
            // 
            this.panelMainBtns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainBtns.BackColor = System.Drawing.Color.Transparent;
            this.panelMainBtns.Controls.Add(this.linkPencil);
            this.panelMainBtns.Controls.Add(this.linkGoHome);
            this.panelMainBtns.Controls.Add(this.linkLogout);
            this.panelMainBtns.Controls.Add(this.linkShare);
            this.panelMainBtns.Controls.Add(this.linkShareLearn);
            this.panelMainBtns.Controls.Add(this.linkWantSpeak);
            this.panelMainBtns.Location = new System.Drawing.Point(867, 40);
            this.panelMainBtns.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelMainBtns.Name = "panelMainBtns";
            this.panelMainBtns.Size = new System.Drawing.Size(355, 32);
            this.panelMainBtns.TabIndex = 7;
            // 
            // linkPencil
            // 
            this.linkPencil.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkPencil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPencil.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkPencil.Image = global::briveria.Properties.Resources.pencil;
            this.linkPencil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPencil.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkPencil.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkPencil.Location = new System.Drawing.Point(285, 5);
            this.linkPencil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkPencil.Name = "linkPencil";
            this.linkPencil.Size = new System.Drawing.Size(61, 22);
            this.linkPencil.TabIndex = 4;
            this.linkPencil.TabStop = true;
            this.linkPencil.Text = "画笔";
            this.linkPencil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkPencil.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkPencil.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPencil_LinkClicked);
            // 
            // linkGoHome
            // 
            this.linkGoHome.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkGoHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkGoHome.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkGoHome.Image = global::briveria.Properties.Resources.go_home2;
            this.linkGoHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkGoHome.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkGoHome.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkGoHome.Location = new System.Drawing.Point(217, 5);
            this.linkGoHome.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkGoHome.Name = "linkGoHome";
            this.linkGoHome.Size = new System.Drawing.Size(61, 22);
            this.linkGoHome.TabIndex = 3;
            this.linkGoHome.TabStop = true;
            this.linkGoHome.Text = "首页";
            this.linkGoHome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkGoHome.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkGoHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoHome_LinkClicked);
            // 
            // linkLogout
            // 
            this.linkLogout.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLogout.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLogout.Image = global::briveria.Properties.Resources.logout;
            this.linkLogout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLogout.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLogout.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLogout.Location = new System.Drawing.Point(149, 5);
            this.linkLogout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLogout.Name = "linkLogout";
            this.linkLogout.Size = new System.Drawing.Size(61, 22);
            this.linkLogout.TabIndex = 2;
            this.linkLogout.TabStop = true;
            this.linkLogout.Text = "注销";
            this.linkLogout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLogout.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLogout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLogout_LinkClicked);
            // 
            // linkShare
            // 
            this.linkShare.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkShare.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShare.Image = global::briveria.Properties.Resources.edit_fg;
            this.linkShare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkShare.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkShare.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShare.Location = new System.Drawing.Point(83, 5);
            this.linkShare.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkShare.Name = "linkShare";
            this.linkShare.Size = new System.Drawing.Size(61, 22);
            this.linkShare.TabIndex = 1;
            this.linkShare.TabStop = true;
            this.linkShare.Text = "共享";
            this.linkShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkShare.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShare.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShare_LinkClicked);
            // 
            // linkShareLearn
            // 
            this.linkShareLearn.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShareLearn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkShareLearn.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShareLearn.Image = global::briveria.Properties.Resources.edit_bg;
            this.linkShareLearn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkShareLearn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkShareLearn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShareLearn.Location = new System.Drawing.Point(12, 5);
            this.linkShareLearn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkShareLearn.Name = "linkShareLearn";
            this.linkShareLearn.Size = new System.Drawing.Size(61, 22);
            this.linkShareLearn.TabIndex = 0;
            this.linkShareLearn.TabStop = true;
            this.linkShareLearn.Text = "广播";
            this.linkShareLearn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkShareLearn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkShareLearn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShareLearn_LinkClicked);
            // 
            // linkWantSpeak
            // 
            this.linkWantSpeak.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkWantSpeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkWantSpeak.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkWantSpeak.Image = global::briveria.Properties.Resources.edit_fg;
            this.linkWantSpeak.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkWantSpeak.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWantSpeak.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkWantSpeak.Location = new System.Drawing.Point(217, 5);
            this.linkWantSpeak.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkWantSpeak.Name = "linkWantSpeak";
            this.linkWantSpeak.Size = new System.Drawing.Size(61, 22);
            this.linkWantSpeak.TabIndex = 5;
            this.linkWantSpeak.TabStop = true;
            this.linkWantSpeak.Text = "举手";
            this.linkWantSpeak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkWantSpeak.Visible = false;
            this.linkWantSpeak.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkWantSpeak.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWantSpeak_LinkClicked);
            // 
            // lblGetDeviceInfo
            // 
            this.lblGetDeviceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGetDeviceInfo.AutoSize = true;
            this.lblGetDeviceInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblGetDeviceInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.lblGetDeviceInfo.Location = new System.Drawing.Point(1147, 12);
            this.lblGetDeviceInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGetDeviceInfo.Name = "lblGetDeviceInfo";
            this.lblGetDeviceInfo.Size = new System.Drawing.Size(67, 15);
            this.lblGetDeviceInfo.TabIndex = 6;
            this.lblGetDeviceInfo.Text = "设备信息";
            this.lblGetDeviceInfo.Click += new System.EventHandler(this.lblGetDeviceInfo_Click);
            // 
            // linkLockScreen
            // 
            this.linkLockScreen.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLockScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLockScreen.BackColor = System.Drawing.Color.Transparent;
            this.linkLockScreen.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLockScreen.Image = global::briveria.Properties.Resources.edit_lock;
            this.linkLockScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLockScreen.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLockScreen.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLockScreen.Location = new System.Drawing.Point(1083, 8);
            this.linkLockScreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLockScreen.Name = "linkLockScreen";
            this.linkLockScreen.Size = new System.Drawing.Size(61, 22);
            this.linkLockScreen.TabIndex = 5;
            this.linkLockScreen.TabStop = true;
            this.linkLockScreen.Text = "锁屏";
            this.linkLockScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLockScreen.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.linkLockScreen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLockScreen_LinkClicked);
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(870, 12);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(52, 15);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "未登录";
            this.lblUserName.Click += new System.EventHandler(this.lblUserName_Click);
            // 
            // picIcon
            // 
            this.picIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::briveria.Properties.Resources.user;
            this.picIcon.Location = new System.Drawing.Point(795, 0);
            this.picIcon.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(72, 72);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            // 
            // picModuleTitleMW
            // 
            this.picModuleTitleMW.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picModuleTitleMW.BackColor = System.Drawing.Color.Transparent;
            this.picModuleTitleMW.Image = global::briveria.Properties.Resources.mw_module_title;
            this.picModuleTitleMW.Location = new System.Drawing.Point(494, 9);
            this.picModuleTitleMW.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.picModuleTitleMW.Name = "picModuleTitleMW";
            this.picModuleTitleMW.Size = new System.Drawing.Size(240, 62);
            this.picModuleTitleMW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picModuleTitleMW.TabIndex = 2;
            this.picModuleTitleMW.TabStop = false;
            this.picModuleTitleMW.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImage = global::briveria.Properties.Resources.logo;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLogo.Location = new System.Drawing.Point(3, -19);
            this.picLogo.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(291, 102);
            this.picLogo.TabIndex = 1;
            this.picLogo.TabStop = false;
            // 
            // lblModuleTitle
            // 
            this.lblModuleTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblModuleTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModuleTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblModuleTitle.Image = global::briveria.Properties.Resources.top_gray_title;
            this.lblModuleTitle.Location = new System.Drawing.Point(0, 0);
            this.lblModuleTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModuleTitle.Name = "lblModuleTitle";
            this.lblModuleTitle.Size = new System.Drawing.Size(1224, 80);
            this.lblModuleTitle.TabIndex = 0;
            this.lblModuleTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserStateTips
            // 
            this.lblUserStateTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserStateTips.BackColor = System.Drawing.Color.Transparent;
            this.lblUserStateTips.Location = new System.Drawing.Point(792, 6);
            this.lblUserStateTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserStateTips.Name = "lblUserStateTips";
            this.lblUserStateTips.Size = new System.Drawing.Size(288, 20);
            this.lblUserStateTips.TabIndex = 8;
            this.lblUserStateTips.Text = "【未在线】";
            this.lblUserStateTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(4, 108);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.lvModule);
            this.splitContainerMain.Panel1MinSize = 125;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.panelMain);
            this.splitContainerMain.Panel2MinSize = 225;
            this.splitContainerMain.Size = new System.Drawing.Size(1224, 546);
            this.splitContainerMain.SplitterDistance = 216;
            this.splitContainerMain.SplitterWidth = 5;
            this.splitContainerMain.TabIndex = 1;
            // 
            // lvModule
            // 
            this.lvModule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(127)))), ((int)(((byte)(116)))));
            this.lvModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModule.HideSelection = false;
            this.lvModule.LargeImageList = this.imageListModule;
            this.lvModule.Location = new System.Drawing.Point(0, 0);
            this.lvModule.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lvModule.MultiSelect = false;
            this.lvModule.Name = "lvModule";
            this.lvModule.ShowGroups = false;
            this.lvModule.Size = new System.Drawing.Size(216, 546);
            this.lvModule.SmallImageList = this.imageListModule;
            this.lvModule.TabIndex = 0;
            this.lvModule.UseCompatibleStateImageBehavior = false;
            this.lvModule.SelectedIndexChanged += new System.EventHandler(this.lvModule_SelectedIndexChanged);
            // 
            // imageListModule
            // 
            this.imageListModule.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListModule.ImageStream")));
            this.imageListModule.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListModule.Images.SetKeyName(0, "doc.png");
            this.imageListModule.Images.SetKeyName(1, "folder.png");
            this.imageListModule.Images.SetKeyName(2, "guan.png");
            this.imageListModule.Images.SetKeyName(3, "img.png");
            this.imageListModule.Images.SetKeyName(4, "loading.gif");
            this.imageListModule.Images.SetKeyName(5, "video.png");
            this.imageListModule.Images.SetKeyName(6, "me_change_pw.png");
            this.imageListModule.Images.SetKeyName(7, "me_config.png");
            this.imageListModule.Images.SetKeyName(8, "me_member_card.png");
            this.imageListModule.Images.SetKeyName(9, "me_user_info.png");
            this.imageListModule.Images.SetKeyName(10, "more_activity.png");
            this.imageListModule.Images.SetKeyName(11, "more_answer.png");
            this.imageListModule.Images.SetKeyName(12, "more_article.png");
            this.imageListModule.Images.SetKeyName(13, "more_billboard.png");
            this.imageListModule.Images.SetKeyName(14, "more_book.png");
            this.imageListModule.Images.SetKeyName(15, "more_calligraphy.png");
            this.imageListModule.Images.SetKeyName(16, "more_classroom.png");
            this.imageListModule.Images.SetKeyName(17, "more_create.png");
            this.imageListModule.Images.SetKeyName(18, "more_dict.png");
            this.imageListModule.Images.SetKeyName(19, "more_explore.png");
            this.imageListModule.Images.SetKeyName(20, "more_file.png");
            this.imageListModule.Images.SetKeyName(21, "more_font.png");
            this.imageListModule.Images.SetKeyName(22, "more_game.png");
            this.imageListModule.Images.SetKeyName(23, "more_grade.png");
            this.imageListModule.Images.SetKeyName(24, "more_layout.png");
            this.imageListModule.Images.SetKeyName(25, "more_layouts.png");
            this.imageListModule.Images.SetKeyName(26, "more_model.png");
            this.imageListModule.Images.SetKeyName(27, "more_show.png");
            this.imageListModule.Images.SetKeyName(28, "more_word.png");
            this.imageListModule.Images.SetKeyName(29, "more_words.png");
            this.imageListModule.Images.SetKeyName(30, "more_world.png");
            this.imageListModule.Images.SetKeyName(31, "msg_group.png");
            this.imageListModule.Images.SetKeyName(32, "msg_service.png");
            this.imageListModule.Images.SetKeyName(33, "msg_system.png");
            this.imageListModule.Images.SetKeyName(34, "train_comment_student.png");
            this.imageListModule.Images.SetKeyName(35, "train_comment_teacher.png");
            this.imageListModule.Images.SetKeyName(36, "train_correct.png");
            this.imageListModule.Images.SetKeyName(37, "train_learn.png");
            this.imageListModule.Images.SetKeyName(38, "train_learn_mw.png");
            this.imageListModule.Images.SetKeyName(39, "train_look.png");
            this.imageListModule.Images.SetKeyName(40, "train_reward.png");
            this.imageListModule.Images.SetKeyName(41, "train_signin.png");
            this.imageListModule.Images.SetKeyName(42, "train_student.png");
            this.imageListModule.Images.SetKeyName(43, "train_submit.png");
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Window;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1003, 546);
            this.panelMain.TabIndex = 0;
            // 
            // lblDebugTips
            // 
            this.lblDebugTips.AutoSize = true;
            this.lblDebugTips.Location = new System.Drawing.Point(7, 6);
            this.lblDebugTips.Name = "lblDebugTips";
            this.lblDebugTips.Size = new System.Drawing.Size(79, 15);
            this.lblDebugTips.TabIndex = 9;
            this.lblDebugTips.Text = "moduleUri";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(236)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(1232, 658);
            this.CloseDownBack = global::briveria.Properties.Resources.form_close_mouse;
            this.CloseMouseBack = global::briveria.Properties.Resources.form_close_mouse;
            this.CloseNormlBack = global::briveria.Properties.Resources.form_close_normal;
            this.Controls.Add(this.lblDebugTips);
            this.Controls.Add(this.lblUserStateTips);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.panelTitle);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaxDownBack = global::briveria.Properties.Resources.form_max_mouse;
            this.MaximizeBox = true;
            this.MaxMouseBack = global::briveria.Properties.Resources.form_max_mouse;
            this.MaxNormlBack = global::briveria.Properties.Resources.form_max_normal;
            this.MiniDownBack = global::briveria.Properties.Resources.form_min_mouse;
            this.MinimizeBox = true;
            this.MiniMouseBack = global::briveria.Properties.Resources.form_min_mouse;
            this.MinimumSize = new System.Drawing.Size(1227, 605);
            this.MiniNormlBack = global::briveria.Properties.Resources.form_min_normal;
            this.Name = "FormMain";
            this.RestoreDownBack = global::briveria.Properties.Resources.form_restore_mouse;
            this.RestoreMouseBack = global::briveria.Properties.Resources.form_restore_mouse;
            this.RestoreNormlBack = global::briveria.Properties.Resources.form_restore_normal;
            this.ShowInTaskbar = true;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelMainBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModuleTitleMW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Label lblModuleTitle;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.PictureBox picModuleTitleMW;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblGetDeviceInfo;
        private System.Windows.Forms.LinkLabel linkLockScreen;
        private System.Windows.Forms.Panel panelMainBtns;
        private System.Windows.Forms.LinkLabel linkShare;
        private System.Windows.Forms.LinkLabel linkShareLearn;
        private System.Windows.Forms.LinkLabel linkPencil;
        private System.Windows.Forms.LinkLabel linkGoHome;
        private System.Windows.Forms.LinkLabel linkLogout;
        private System.Windows.Forms.LinkLabel linkWantSpeak;
        private System.Windows.Forms.ListView lvModule;
        private System.Windows.Forms.ImageList imageListModule;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblUserStateTips;
        private System.Windows.Forms.Label lblDebugTips;
        private System.Windows.Forms.TextBox txMsgTips;
    }
}
