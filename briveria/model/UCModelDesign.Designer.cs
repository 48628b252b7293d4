namespace briveria.model
{
    partial class UCModelDesign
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCModelDesign));
            this.toolStripDesign = new CCWin.SkinControl.SkinToolStrip();
            this.toolBtnDesignNewMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolBtnDesignNewFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnDesignNewFromSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnDesignOpen = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDesignDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnDesignPage = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolBtnDesignProp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemBgUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBgUploadLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBgUploadRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBgClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFgUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFgUploadLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFgUploadRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFgClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemPageImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnCellRemoteLeft = new System.Windows.Forms.ToolStripButton();
            this.toolBtnCellRemoteRight = new System.Windows.Forms.ToolStripButton();
            this.toolBtnCellSelectChar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnDesignPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDesignSave = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.canvas = new UCModelDesignCanvas();
            this.lblName = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBoxGrid = new System.Windows.Forms.GroupBox();
            this.lvGrid = new System.Windows.Forms.ListView();
            this.toolStripGrid = new CCWin.SkinControl.SkinToolStrip();
            this.toolBtnGridAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolBtnGridAddGridH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnGridAddGridV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnGridAddPan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnGridAddCircle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBtnGridDel = new System.Windows.Forms.ToolStripButton();
            this.toolBtnGridEdit = new System.Windows.Forms.ToolStripButton();
            this.toolBtnGridImg = new System.Windows.Forms.ToolStripButton();
            this.groupBoxModel = new System.Windows.Forms.GroupBox();
            this.lvModel = new System.Windows.Forms.ListView();
            this.toolStripModel = new CCWin.SkinControl.SkinToolStrip();
            this.toolBtnModelAdd = new System.Windows.Forms.ToolStripButton();
            this.toolBtnModelDel = new System.Windows.Forms.ToolStripButton();
            this.toolBtnModelMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolBtnModelMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripDesign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBoxGrid.SuspendLayout();
            this.toolStripGrid.SuspendLayout();
            this.groupBoxModel.SuspendLayout();
            this.toolStripModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDesign
            // 
            this.toolStripDesign.Arrow = System.Drawing.Color.Black;
            this.toolStripDesign.Back = System.Drawing.Color.Gray;
            this.toolStripDesign.BackRadius = 4;
            this.toolStripDesign.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.toolStripDesign.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.toolStripDesign.BaseFore = System.Drawing.Color.Black;
            this.toolStripDesign.BaseForeAnamorphosis = false;
            this.toolStripDesign.BaseForeAnamorphosisBorder = 4;
            this.toolStripDesign.BaseForeAnamorphosisColor = System.Drawing.Color.Gray;
            this.toolStripDesign.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.toolStripDesign.BaseHoverFore = System.Drawing.Color.Gray;
            this.toolStripDesign.BaseItemAnamorphosis = true;
            this.toolStripDesign.BaseItemBorder = System.Drawing.Color.Gray;
            this.toolStripDesign.BaseItemBorderShow = true;
            this.toolStripDesign.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripDesign.BaseItemDown")));
            this.toolStripDesign.BaseItemHover = System.Drawing.Color.Gray;
            this.toolStripDesign.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripDesign.BaseItemMouse")));
            this.toolStripDesign.BaseItemNorml = null;
            this.toolStripDesign.BaseItemPressed = System.Drawing.Color.Gray;
            this.toolStripDesign.BaseItemRadius = 4;
            this.toolStripDesign.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripDesign.BaseItemSplitter = System.Drawing.Color.Gray;
            this.toolStripDesign.BindTabControl = null;
            this.toolStripDesign.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.toolStripDesign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripDesign.Fore = System.Drawing.Color.Black;
            this.toolStripDesign.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.toolStripDesign.HoverFore = System.Drawing.Color.White;
            this.toolStripDesign.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripDesign.ItemAnamorphosis = true;
            this.toolStripDesign.ItemBorder = System.Drawing.Color.Gray;
            this.toolStripDesign.ItemBorderShow = true;
            this.toolStripDesign.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripDesign.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripDesign.ItemRadius = 4;
            this.toolStripDesign.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripDesign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnDesignNewMenu,
            this.toolBtnDesignOpen,
            this.toolBtnDesignDel,
            this.toolStripSeparator3,
            this.toolBtnDesignPage,
            this.toolStripSeparator5,
            this.toolBtnCellRemoteLeft,
            this.toolBtnCellRemoteRight,
            this.toolBtnCellSelectChar,
            this.toolStripSeparator6,
            this.toolBtnDesignPrint,
            this.toolBtnDesignSave});
            this.toolStripDesign.Location = new System.Drawing.Point(0, 0);
            this.toolStripDesign.Name = "toolStripDesign";
            this.toolStripDesign.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripDesign.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripDesign.Size = new System.Drawing.Size(1140, 25);
            this.toolStripDesign.SkinAllColor = true;
            this.toolStripDesign.TabIndex = 3;
            this.toolStripDesign.Text = "设计工具条";
            this.toolStripDesign.TitleAnamorphosis = true;
            this.toolStripDesign.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripDesign.TitleRadius = 4;
            this.toolStripDesign.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolBtnDesignNewMenu
            // 
            this.toolBtnDesignNewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnDesignNewFromTemplate,
            this.toolBtnDesignNewFromSize});
            this.toolBtnDesignNewMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolBtnDesignNewMenu.Image = global::briveria.Properties.Resources.edit_new;
            this.toolBtnDesignNewMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignNewMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignNewMenu.Name = "toolBtnDesignNewMenu";
            this.toolBtnDesignNewMenu.Size = new System.Drawing.Size(64, 22);
            this.toolBtnDesignNewMenu.Text = "新建";
            // 
            // toolBtnDesignNewFromTemplate
            // 
            this.toolBtnDesignNewFromTemplate.Name = "toolBtnDesignNewFromTemplate";
            this.toolBtnDesignNewFromTemplate.Size = new System.Drawing.Size(178, 26);
            this.toolBtnDesignNewFromTemplate.Text = "选择模板新建";
            this.toolBtnDesignNewFromTemplate.Click += new System.EventHandler(this.toolBtnDesignNewFromTemplate_Click);
            // 
            // toolBtnDesignNewFromSize
            // 
            this.toolBtnDesignNewFromSize.Name = "toolBtnDesignNewFromSize";
            this.toolBtnDesignNewFromSize.Size = new System.Drawing.Size(178, 26);
            this.toolBtnDesignNewFromSize.Text = "新建空白画布";
            this.toolBtnDesignNewFromSize.Click += new System.EventHandler(this.toolBtnDesignNewFromSize_Click);
            // 
            // toolBtnDesignOpen
            // 
            this.toolBtnDesignOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolBtnDesignOpen.Image = global::briveria.Properties.Resources.edit_open;
            this.toolBtnDesignOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignOpen.Name = "toolBtnDesignOpen";
            this.toolBtnDesignOpen.Size = new System.Drawing.Size(57, 22);
            this.toolBtnDesignOpen.Text = "打开";
            this.toolBtnDesignOpen.Click += new System.EventHandler(this.toolBtnDesignOpen_Click);
            // 
            // toolBtnDesignDel
            // 
            this.toolBtnDesignDel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolBtnDesignDel.Image = global::briveria.Properties.Resources.edit_delete;
            this.toolBtnDesignDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignDel.Name = "toolBtnDesignDel";
            this.toolBtnDesignDel.Size = new System.Drawing.Size(57, 22);
            this.toolBtnDesignDel.Text = "删除";
            this.toolBtnDesignDel.Click += new System.EventHandler(this.toolBtnDesignDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnDesignPage
            // 
            this.toolBtnDesignPage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnDesignProp,
            this.toolStripSeparator1,
            this.toolStripMenuItemBgUpload,
            this.toolStripMenuItemBgClear,
            this.toolStripSeparator2,
            this.toolStripMenuItemFgUpload,
            this.toolStripMenuItemFgClear,
            this.toolStripSeparator4,
            this.toolStripMenuItemPageImage});
            this.toolBtnDesignPage.Image = global::briveria.Properties.Resources.edit_prop;
            this.toolBtnDesignPage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignPage.Name = "toolBtnDesignPage";
            this.toolBtnDesignPage.Size = new System.Drawing.Size(67, 22);
            this.toolBtnDesignPage.Text = "画布";
            // 
            // toolBtnDesignProp
            // 
            this.toolBtnDesignProp.Name = "toolBtnDesignProp";
            this.toolBtnDesignProp.Size = new System.Drawing.Size(193, 26);
            this.toolBtnDesignProp.Text = "画布设置";
            this.toolBtnDesignProp.Click += new System.EventHandler(this.toolBtnDesignProp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripMenuItemBgUpload
            // 
            this.toolStripMenuItemBgUpload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemBgUploadLocal,
            this.toolStripMenuItemBgUploadRemote});
            this.toolStripMenuItemBgUpload.Name = "toolStripMenuItemBgUpload";
            this.toolStripMenuItemBgUpload.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItemBgUpload.Text = "设置背景图";
            // 
            // toolStripMenuItemBgUploadLocal
            // 
            this.toolStripMenuItemBgUploadLocal.Name = "toolStripMenuItemBgUploadLocal";
            this.toolStripMenuItemBgUploadLocal.Size = new System.Drawing.Size(148, 26);
            this.toolStripMenuItemBgUploadLocal.Text = "本地图片";
            this.toolStripMenuItemBgUploadLocal.Click += new System.EventHandler(this.toolStripMenuItemBgUploadLocal_Click);
            // 
            // toolStripMenuItemBgUploadRemote
            // 
            this.toolStripMenuItemBgUploadRemote.Name = "toolStripMenuItemBgUploadRemote";
            this.toolStripMenuItemBgUploadRemote.Size = new System.Drawing.Size(148, 26);
            this.toolStripMenuItemBgUploadRemote.Text = "云端图片";
            this.toolStripMenuItemBgUploadRemote.Click += new System.EventHandler(this.toolStripMenuItemBgUploadRemote_Click);
            // 
            // toolStripMenuItemBgClear
            // 
            this.toolStripMenuItemBgClear.Name = "toolStripMenuItemBgClear";
            this.toolStripMenuItemBgClear.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItemBgClear.Text = "清除背景图";
            this.toolStripMenuItemBgClear.Click += new System.EventHandler(this.toolStripMenuItemBgClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripMenuItemFgUpload
            // 
            this.toolStripMenuItemFgUpload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFgUploadLocal,
            this.toolStripMenuItemFgUploadRemote});
            this.toolStripMenuItemFgUpload.Name = "toolStripMenuItemFgUpload";
            this.toolStripMenuItemFgUpload.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItemFgUpload.Text = "设置前景图";
            // 
            // toolStripMenuItemFgUploadLocal
            // 
            this.toolStripMenuItemFgUploadLocal.Name = "toolStripMenuItemFgUploadLocal";
            this.toolStripMenuItemFgUploadLocal.Size = new System.Drawing.Size(148, 26);
            this.toolStripMenuItemFgUploadLocal.Text = "本地图片";
            this.toolStripMenuItemFgUploadLocal.Click += new System.EventHandler(this.toolStripMenuItemFgUploadLocal_Click);
            // 
            // toolStripMenuItemFgUploadRemote
            // 
            this.toolStripMenuItemFgUploadRemote.Name = "toolStripMenuItemFgUploadRemote";
            this.toolStripMenuItemFgUploadRemote.Size = new System.Drawing.Size(148, 26);
            this.toolStripMenuItemFgUploadRemote.Text = "云端图片";
            this.toolStripMenuItemFgUploadRemote.Click += new System.EventHandler(this.toolStripMenuItemFgUploadRemote_Click);
            // 
            // toolStripMenuItemFgClear
            // 
            this.toolStripMenuItemFgClear.Name = "toolStripMenuItemFgClear";
            this.toolStripMenuItemFgClear.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItemFgClear.Text = "清除前景图";
            this.toolStripMenuItemFgClear.Click += new System.EventHandler(this.toolStripMenuItemFgClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripMenuItemPageImage
            // 
            this.toolStripMenuItemPageImage.Name = "toolStripMenuItemPageImage";
            this.toolStripMenuItemPageImage.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItemPageImage.Text = "自定义图片管理";
            this.toolStripMenuItemPageImage.Click += new System.EventHandler(this.toolStripMenuItemPageImage_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnCellRemoteLeft
            // 
            this.toolBtnCellRemoteLeft.Image = global::briveria.Properties.Resources.rotate_left;
            this.toolBtnCellRemoteLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnCellRemoteLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCellRemoteLeft.Name = "toolBtnCellRemoteLeft";
            this.toolBtnCellRemoteLeft.Size = new System.Drawing.Size(54, 22);
            this.toolBtnCellRemoteLeft.Text = "左转";
            this.toolBtnCellRemoteLeft.Click += new System.EventHandler(this.toolBtnCellRemoteLeft_Click);
            // 
            // toolBtnCellRemoteRight
            // 
            this.toolBtnCellRemoteRight.Image = global::briveria.Properties.Resources.rotate_right;
            this.toolBtnCellRemoteRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnCellRemoteRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCellRemoteRight.Name = "toolBtnCellRemoteRight";
            this.toolBtnCellRemoteRight.Size = new System.Drawing.Size(54, 22);
            this.toolBtnCellRemoteRight.Text = "右转";
            this.toolBtnCellRemoteRight.Click += new System.EventHandler(this.toolBtnCellRemoteRight_Click);
            // 
            // toolBtnCellSelectChar
            // 
            this.toolBtnCellSelectChar.Image = global::briveria.Properties.Resources.edit_text;
            this.toolBtnCellSelectChar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnCellSelectChar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCellSelectChar.Name = "toolBtnCellSelectChar";
            this.toolBtnCellSelectChar.Size = new System.Drawing.Size(53, 22);
            this.toolBtnCellSelectChar.Text = "选字";
            this.toolBtnCellSelectChar.Click += new System.EventHandler(this.toolBtnCellSelectChar_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnDesignPrint
            // 
            this.toolBtnDesignPrint.Image = global::briveria.Properties.Resources.edit_print;
            this.toolBtnDesignPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignPrint.Name = "toolBtnDesignPrint";
            this.toolBtnDesignPrint.Size = new System.Drawing.Size(55, 22);
            this.toolBtnDesignPrint.Text = "打印";
            this.toolBtnDesignPrint.Click += new System.EventHandler(this.toolBtnDesignPrint_Click);
            // 
            // toolBtnDesignSave
            // 
            this.toolBtnDesignSave.Image = global::briveria.Properties.Resources.edit_save;
            this.toolBtnDesignSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnDesignSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnDesignSave.Name = "toolBtnDesignSave";
            this.toolBtnDesignSave.Size = new System.Drawing.Size(57, 22);
            this.toolBtnDesignSave.Text = "保存";
            this.toolBtnDesignSave.Click += new System.EventHandler(this.toolBtnDesignSave_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelContainer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1140, 537);
            this.splitContainer1.SplitterDistance = 865;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 4;
            // 
            // panelContainer
            // 
            this.panelContainer.AutoScroll = true;
            this.panelContainer.AutoScrollMargin = new System.Drawing.Size(60, 60);
            this.panelContainer.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.panelContainer.Controls.Add(this.canvas);
            this.panelContainer.Controls.Add(this.lblName);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(865, 537);
            this.panelContainer.TabIndex = 0;
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.Location = new System.Drawing.Point(80, 75);
            this.canvas.Margin = new System.Windows.Forms.Padding(5);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(267, 250);
            this.canvas.TabIndex = 2;
            this.canvas.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblName.Location = new System.Drawing.Point(75, 22);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(66, 27);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "标题";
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
            this.splitContainer2.Panel1.Controls.Add(this.groupBoxGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBoxModel);
            this.splitContainer2.Size = new System.Drawing.Size(270, 537);
            this.splitContainer2.SplitterDistance = 275;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBoxGrid
            // 
            this.groupBoxGrid.Controls.Add(this.lvGrid);
            this.groupBoxGrid.Controls.Add(this.toolStripGrid);
            this.groupBoxGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxGrid.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxGrid.Name = "groupBoxGrid";
            this.groupBoxGrid.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxGrid.Size = new System.Drawing.Size(270, 275);
            this.groupBoxGrid.TabIndex = 0;
            this.groupBoxGrid.TabStop = false;
            this.groupBoxGrid.Text = "表格";
            // 
            // lvGrid
            // 
            this.lvGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGrid.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvGrid.HideSelection = false;
            this.lvGrid.Location = new System.Drawing.Point(4, 47);
            this.lvGrid.Margin = new System.Windows.Forms.Padding(4);
            this.lvGrid.MultiSelect = false;
            this.lvGrid.Name = "lvGrid";
            this.lvGrid.Size = new System.Drawing.Size(262, 224);
            this.lvGrid.TabIndex = 1;
            this.lvGrid.TileSize = new System.Drawing.Size(196, 28);
            this.lvGrid.UseCompatibleStateImageBehavior = false;
            this.lvGrid.View = System.Windows.Forms.View.Tile;
            // 
            // toolStripGrid
            // 
            this.toolStripGrid.Arrow = System.Drawing.Color.Black;
            this.toolStripGrid.Back = System.Drawing.Color.White;
            this.toolStripGrid.BackRadius = 4;
            this.toolStripGrid.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.toolStripGrid.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.toolStripGrid.BaseFore = System.Drawing.Color.Black;
            this.toolStripGrid.BaseForeAnamorphosis = false;
            this.toolStripGrid.BaseForeAnamorphosisBorder = 4;
            this.toolStripGrid.BaseForeAnamorphosisColor = System.Drawing.Color.Gray;
            this.toolStripGrid.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.toolStripGrid.BaseHoverFore = System.Drawing.Color.Gray;
            this.toolStripGrid.BaseItemAnamorphosis = true;
            this.toolStripGrid.BaseItemBorder = System.Drawing.Color.Gray;
            this.toolStripGrid.BaseItemBorderShow = true;
            this.toolStripGrid.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripGrid.BaseItemDown")));
            this.toolStripGrid.BaseItemHover = System.Drawing.Color.Gray;
            this.toolStripGrid.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripGrid.BaseItemMouse")));
            this.toolStripGrid.BaseItemNorml = null;
            this.toolStripGrid.BaseItemPressed = System.Drawing.Color.Gray;
            this.toolStripGrid.BaseItemRadius = 4;
            this.toolStripGrid.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripGrid.BaseItemSplitter = System.Drawing.Color.Gray;
            this.toolStripGrid.BindTabControl = null;
            this.toolStripGrid.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.toolStripGrid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripGrid.Fore = System.Drawing.Color.Black;
            this.toolStripGrid.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.toolStripGrid.HoverFore = System.Drawing.Color.White;
            this.toolStripGrid.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripGrid.ItemAnamorphosis = true;
            this.toolStripGrid.ItemBorder = System.Drawing.Color.Gray;
            this.toolStripGrid.ItemBorderShow = true;
            this.toolStripGrid.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripGrid.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripGrid.ItemRadius = 4;
            this.toolStripGrid.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnGridAdd,
            this.toolBtnGridDel,
            this.toolBtnGridEdit,
            this.toolBtnGridImg});
            this.toolStripGrid.Location = new System.Drawing.Point(4, 22);
            this.toolStripGrid.Name = "toolStripGrid";
            this.toolStripGrid.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripGrid.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripGrid.Size = new System.Drawing.Size(262, 25);
            this.toolStripGrid.SkinAllColor = true;
            this.toolStripGrid.TabIndex = 2;
            this.toolStripGrid.Text = "表格工具条";
            this.toolStripGrid.TitleAnamorphosis = true;
            this.toolStripGrid.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripGrid.TitleRadius = 4;
            this.toolStripGrid.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolBtnGridAdd
            // 
            this.toolBtnGridAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnGridAddGridH,
            this.toolBtnGridAddGridV,
            this.toolBtnGridAddPan,
            this.toolBtnGridAddCircle});
            this.toolBtnGridAdd.Image = global::briveria.Properties.Resources.edit_add;
            this.toolBtnGridAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGridAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGridAdd.Name = "toolBtnGridAdd";
            this.toolBtnGridAdd.Size = new System.Drawing.Size(67, 22);
            this.toolBtnGridAdd.Text = "增加";
            // 
            // toolBtnGridAddGridH
            // 
            this.toolBtnGridAddGridH.Name = "toolBtnGridAddGridH";
            this.toolBtnGridAddGridH.Size = new System.Drawing.Size(118, 26);
            this.toolBtnGridAddGridH.Text = "横幅";
            this.toolBtnGridAddGridH.Click += new System.EventHandler(this.toolBtnGridAddGridH_Click);
            // 
            // toolBtnGridAddGridV
            // 
            this.toolBtnGridAddGridV.Name = "toolBtnGridAddGridV";
            this.toolBtnGridAddGridV.Size = new System.Drawing.Size(118, 26);
            this.toolBtnGridAddGridV.Text = "竖幅";
            this.toolBtnGridAddGridV.Click += new System.EventHandler(this.toolBtnGridAddGridV_Click);
            // 
            // toolBtnGridAddPan
            // 
            this.toolBtnGridAddPan.Name = "toolBtnGridAddPan";
            this.toolBtnGridAddPan.Size = new System.Drawing.Size(118, 26);
            this.toolBtnGridAddPan.Text = "扇形";
            this.toolBtnGridAddPan.Click += new System.EventHandler(this.toolBtnGridAddPan_Click);
            // 
            // toolBtnGridAddCircle
            // 
            this.toolBtnGridAddCircle.Name = "toolBtnGridAddCircle";
            this.toolBtnGridAddCircle.Size = new System.Drawing.Size(118, 26);
            this.toolBtnGridAddCircle.Text = "圆形";
            this.toolBtnGridAddCircle.Click += new System.EventHandler(this.toolBtnGridAddCircle_Click);
            // 
            // toolBtnGridDel
            // 
            this.toolBtnGridDel.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolBtnGridDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGridDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGridDel.Name = "toolBtnGridDel";
            this.toolBtnGridDel.Size = new System.Drawing.Size(55, 22);
            this.toolBtnGridDel.Text = "删除";
            this.toolBtnGridDel.Click += new System.EventHandler(this.toolBtnGridDel_Click);
            // 
            // toolBtnGridEdit
            // 
            this.toolBtnGridEdit.Image = global::briveria.Properties.Resources.pencil;
            this.toolBtnGridEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGridEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGridEdit.Name = "toolBtnGridEdit";
            this.toolBtnGridEdit.Size = new System.Drawing.Size(55, 22);
            this.toolBtnGridEdit.Text = "编辑";
            this.toolBtnGridEdit.Click += new System.EventHandler(this.toolBtnGridEdit_Click);
            // 
            // toolBtnGridImg
            // 
            this.toolBtnGridImg.Image = global::briveria.Properties.Resources.edit_fg;
            this.toolBtnGridImg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnGridImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnGridImg.Name = "toolBtnGridImg";
            this.toolBtnGridImg.Size = new System.Drawing.Size(57, 22);
            this.toolBtnGridImg.Text = "图片";
            this.toolBtnGridImg.Click += new System.EventHandler(this.toolBtnGridImg_Click);
            // 
            // groupBoxModel
            // 
            this.groupBoxModel.Controls.Add(this.lvModel);
            this.groupBoxModel.Controls.Add(this.toolStripModel);
            this.groupBoxModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxModel.Location = new System.Drawing.Point(0, 0);
            this.groupBoxModel.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxModel.Name = "groupBoxModel";
            this.groupBoxModel.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxModel.Size = new System.Drawing.Size(270, 257);
            this.groupBoxModel.TabIndex = 0;
            this.groupBoxModel.TabStop = false;
            this.groupBoxModel.Text = "字库";
            // 
            // lvModel
            // 
            this.lvModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvModel.HideSelection = false;
            this.lvModel.Location = new System.Drawing.Point(4, 53);
            this.lvModel.Margin = new System.Windows.Forms.Padding(4);
            this.lvModel.MultiSelect = false;
            this.lvModel.Name = "lvModel";
            this.lvModel.Size = new System.Drawing.Size(262, 200);
            this.lvModel.TabIndex = 1;
            this.lvModel.TileSize = new System.Drawing.Size(196, 28);
            this.lvModel.UseCompatibleStateImageBehavior = false;
            this.lvModel.View = System.Windows.Forms.View.Tile;
            // 
            // toolStripModel
            // 
            this.toolStripModel.Arrow = System.Drawing.Color.Black;
            this.toolStripModel.Back = System.Drawing.Color.White;
            this.toolStripModel.BackRadius = 4;
            this.toolStripModel.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.toolStripModel.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.toolStripModel.BaseFore = System.Drawing.Color.Black;
            this.toolStripModel.BaseForeAnamorphosis = false;
            this.toolStripModel.BaseForeAnamorphosisBorder = 4;
            this.toolStripModel.BaseForeAnamorphosisColor = System.Drawing.Color.Gray;
            this.toolStripModel.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.toolStripModel.BaseHoverFore = System.Drawing.Color.Gray;
            this.toolStripModel.BaseItemAnamorphosis = true;
            this.toolStripModel.BaseItemBorder = System.Drawing.Color.Gray;
            this.toolStripModel.BaseItemBorderShow = true;
            this.toolStripModel.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripModel.BaseItemDown")));
            this.toolStripModel.BaseItemHover = System.Drawing.Color.Gray;
            this.toolStripModel.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripModel.BaseItemMouse")));
            this.toolStripModel.BaseItemNorml = null;
            this.toolStripModel.BaseItemPressed = System.Drawing.Color.Gray;
            this.toolStripModel.BaseItemRadius = 4;
            this.toolStripModel.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripModel.BaseItemSplitter = System.Drawing.Color.Gray;
            this.toolStripModel.BindTabControl = null;
            this.toolStripModel.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.toolStripModel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripModel.Fore = System.Drawing.Color.Black;
            this.toolStripModel.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.toolStripModel.HoverFore = System.Drawing.Color.White;
            this.toolStripModel.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripModel.ItemAnamorphosis = true;
            this.toolStripModel.ItemBorder = System.Drawing.Color.Gray;
            this.toolStripModel.ItemBorderShow = true;
            this.toolStripModel.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripModel.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.toolStripModel.ItemRadius = 4;
            this.toolStripModel.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnModelAdd,
            this.toolBtnModelDel,
            this.toolBtnModelMoveUp,
            this.toolBtnModelMoveDown});
            this.toolStripModel.Location = new System.Drawing.Point(4, 22);
            this.toolStripModel.Name = "toolStripModel";
            this.toolStripModel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripModel.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripModel.Size = new System.Drawing.Size(262, 31);
            this.toolStripModel.SkinAllColor = true;
            this.toolStripModel.TabIndex = 2;
            this.toolStripModel.Text = "字库工具条";
            this.toolStripModel.TitleAnamorphosis = true;
            this.toolStripModel.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripModel.TitleRadius = 4;
            this.toolStripModel.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolBtnModelAdd
            // 
            this.toolBtnModelAdd.Image = global::briveria.Properties.Resources.edit_add;
            this.toolBtnModelAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnModelAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnModelAdd.Name = "toolBtnModelAdd";
            this.toolBtnModelAdd.Size = new System.Drawing.Size(57, 28);
            this.toolBtnModelAdd.Text = "增加";
            this.toolBtnModelAdd.Click += new System.EventHandler(this.toolBtnModelAdd_Click);
            // 
            // toolBtnModelDel
            // 
            this.toolBtnModelDel.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolBtnModelDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnModelDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnModelDel.Name = "toolBtnModelDel";
            this.toolBtnModelDel.Size = new System.Drawing.Size(55, 28);
            this.toolBtnModelDel.Text = "删除";
            this.toolBtnModelDel.Click += new System.EventHandler(this.toolBtnModelDel_Click);
            // 
            // toolBtnModelMoveUp
            // 
            this.toolBtnModelMoveUp.Image = global::briveria.Properties.Resources.move_up;
            this.toolBtnModelMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnModelMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnModelMoveUp.Name = "toolBtnModelMoveUp";
            this.toolBtnModelMoveUp.Size = new System.Drawing.Size(55, 28);
            this.toolBtnModelMoveUp.Text = "上移";
            this.toolBtnModelMoveUp.Click += new System.EventHandler(this.toolBtnModelMoveUp_Click);
            // 
            // toolBtnModelMoveDown
            // 
            this.toolBtnModelMoveDown.Image = global::briveria.Properties.Resources.move_down;
            this.toolBtnModelMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBtnModelMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnModelMoveDown.Name = "toolBtnModelMoveDown";
            this.toolBtnModelMoveDown.Size = new System.Drawing.Size(55, 28);
            this.toolBtnModelMoveDown.Text = "下移";
            this.toolBtnModelMoveDown.Click += new System.EventHandler(this.toolBtnModelMoveDown_Click);
            // 
            // UCModelDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripDesign);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCModelDesign";
            this.Size = new System.Drawing.Size(1140, 562);
            this.toolStripDesign.ResumeLayout(false);
            this.toolStripDesign.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBoxGrid.ResumeLayout(false);
            this.groupBoxGrid.PerformLayout();
            this.toolStripGrid.ResumeLayout(false);
            this.toolStripGrid.PerformLayout();
            this.groupBoxModel.ResumeLayout(false);
            this.groupBoxModel.PerformLayout();
            this.toolStripModel.ResumeLayout(false);
            this.toolStripModel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinToolStrip toolStripDesign;
        private System.Windows.Forms.ToolStripDropDownButton toolBtnDesignNewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolBtnDesignNewFromTemplate;
        private System.Windows.Forms.ToolStripMenuItem toolBtnDesignNewFromSize;
        private System.Windows.Forms.ToolStripButton toolBtnDesignOpen;
        private System.Windows.Forms.ToolStripButton toolBtnDesignDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolBtnDesignPage;
        private System.Windows.Forms.ToolStripMenuItem toolBtnDesignProp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBgUpload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBgUploadLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBgUploadRemote;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBgClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFgUpload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFgUploadLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFgUploadRemote;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFgClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPageImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolBtnCellRemoteLeft;
        private System.Windows.Forms.ToolStripButton toolBtnCellRemoteRight;
        private System.Windows.Forms.ToolStripButton toolBtnCellSelectChar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolBtnDesignPrint;
        private System.Windows.Forms.ToolStripButton toolBtnDesignSave;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelContainer;
        private UCModelDesignCanvas canvas;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBoxGrid;
        private System.Windows.Forms.ListView lvGrid;
        private CCWin.SkinControl.SkinToolStrip toolStripGrid;
        private System.Windows.Forms.ToolStripDropDownButton toolBtnGridAdd;
        private System.Windows.Forms.ToolStripMenuItem toolBtnGridAddGridH;
        private System.Windows.Forms.ToolStripMenuItem toolBtnGridAddGridV;
        private System.Windows.Forms.ToolStripMenuItem toolBtnGridAddPan;
        private System.Windows.Forms.ToolStripMenuItem toolBtnGridAddCircle;
        private System.Windows.Forms.ToolStripButton toolBtnGridDel;
        private System.Windows.Forms.ToolStripButton toolBtnGridEdit;
        private System.Windows.Forms.ToolStripButton toolBtnGridImg;
        private System.Windows.Forms.GroupBox groupBoxModel;
        private System.Windows.Forms.ListView lvModel;
        private CCWin.SkinControl.SkinToolStrip toolStripModel;
        private System.Windows.Forms.ToolStripButton toolBtnModelAdd;
        private System.Windows.Forms.ToolStripButton toolBtnModelDel;
        private System.Windows.Forms.ToolStripButton toolBtnModelMoveUp;
        private System.Windows.Forms.ToolStripButton toolBtnModelMoveDown;
    }
}
