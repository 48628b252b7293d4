namespace briveria.user
{
	partial class UCUser
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(briveria.user.UCUser));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelUser = new System.Windows.Forms.Panel();
			this.groupBoxUserInfo = new System.Windows.Forms.GroupBox();
			this.lblUserInfo = new System.Windows.Forms.Label();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.pictureBoxPortrait = new System.Windows.Forms.PictureBox();
			this.tabControlList = new CCWin.SkinControl.SkinTabControl();
			this.tabPageUserAddress = new CCWin.SkinControl.SkinTabPage();
			this.lvAddress = new System.Windows.Forms.ListView();
			this.colAddressType = new System.Windows.Forms.ColumnHeader();
			this.colPostCode = new System.Windows.Forms.ColumnHeader();
			this.colAddressInfo = new System.Windows.Forms.ColumnHeader();
			this.toolStripAddress = new CCWin.SkinControl.SkinToolStrip();
			this.btnAddressAdd = new System.Windows.Forms.ToolStripButton();
			this.btnAddressDel = new System.Windows.Forms.ToolStripButton();
			this.tabPageUserRelation = new CCWin.SkinControl.SkinTabPage();
			this.lvRelation = new System.Windows.Forms.ListView();
			this.colRelationType = new System.Windows.Forms.ColumnHeader();
			this.colRelationName = new System.Windows.Forms.ColumnHeader();
			this.colRelationPhone = new System.Windows.Forms.ColumnHeader();
			this.toolStripRelation = new CCWin.SkinControl.SkinToolStrip();
			this.btnRelationAdd = new System.Windows.Forms.ToolStripButton();
			this.btnRelationDel = new System.Windows.Forms.ToolStripButton();
			this.tabPageUserContact = new CCWin.SkinControl.SkinTabPage();
			this.lvContact = new System.Windows.Forms.ListView();
			this.colContactType = new System.Windows.Forms.ColumnHeader();
			this.colContactUri = new System.Windows.Forms.ColumnHeader();
			this.toolStripContact = new CCWin.SkinControl.SkinToolStrip();
			this.btnContactAdd = new System.Windows.Forms.ToolStripButton();
			this.btnContactDel = new System.Windows.Forms.ToolStripButton();
			this.tabPageUserSkill = new CCWin.SkinControl.SkinTabPage();
			this.lvSkill = new System.Windows.Forms.ListView();
			this.colSkillFont = new System.Windows.Forms.ColumnHeader();
			this.colSkillLevel = new System.Windows.Forms.ColumnHeader();
			this.colSkillReviewDate = new System.Windows.Forms.ColumnHeader();
			this.colSkillCurrFlag = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelUser.SuspendLayout();
			this.groupBoxUserInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPortrait)).BeginInit();
			this.tabControlList.SuspendLayout();
			this.tabPageUserAddress.SuspendLayout();
			this.toolStripAddress.SuspendLayout();
			this.tabPageUserRelation.SuspendLayout();
			this.toolStripRelation.SuspendLayout();
			this.tabPageUserContact.SuspendLayout();
			this.toolStripContact.SuspendLayout();
			this.tabPageUserSkill.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelUser);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabControlList);
			this.splitContainer1.Size = new System.Drawing.Size(1179, 605);
			this.splitContainer1.SplitterDistance = 433;
			this.splitContainer1.TabIndex = 0;
			// 
			// panelUser
			// 
			this.panelUser.Controls.Add(this.groupBoxUserInfo);
			this.panelUser.Controls.Add(this.pictureBoxIcon);
			this.panelUser.Controls.Add(this.pictureBoxPortrait);
			this.panelUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUser.Location = new System.Drawing.Point(0, 0);
			this.panelUser.Margin = new System.Windows.Forms.Padding(4);
			this.panelUser.Name = "panelUser";
			this.panelUser.Size = new System.Drawing.Size(433, 605);
			this.panelUser.TabIndex = 1;
			// 
			// groupBoxUserInfo
			// 
			this.groupBoxUserInfo.Controls.Add(this.lblUserInfo);
			this.groupBoxUserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxUserInfo.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.groupBoxUserInfo.Location = new System.Drawing.Point(0, 200);
			this.groupBoxUserInfo.Margin = new System.Windows.Forms.Padding(4);
			this.groupBoxUserInfo.Name = "groupBoxUserInfo";
			this.groupBoxUserInfo.Padding = new System.Windows.Forms.Padding(4);
			this.groupBoxUserInfo.Size = new System.Drawing.Size(433, 405);
			this.groupBoxUserInfo.TabIndex = 2;
			this.groupBoxUserInfo.TabStop = false;
			this.groupBoxUserInfo.Text = "用户信息";
			// 
			// lblUserInfo
			// 
			this.lblUserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUserInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblUserInfo.Location = new System.Drawing.Point(4, 34);
			this.lblUserInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblUserInfo.Name = "lblUserInfo";
			this.lblUserInfo.Size = new System.Drawing.Size(425, 367);
			this.lblUserInfo.TabIndex = 0;
			this.lblUserInfo.DoubleClick += new System.EventHandler(this.lblUserInfo_DoubleClick);
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Image = global::briveria.Properties.Resources.user;
			this.pictureBoxIcon.Location = new System.Drawing.Point(64, 59);
			this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(88, 82);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon.TabIndex = 1;
			this.pictureBoxIcon.TabStop = false;
			this.pictureBoxIcon.DoubleClick += new System.EventHandler(this.pictureBoxIcon_DoubleClick);
			// 
			// pictureBoxPortrait
			// 
			this.pictureBoxPortrait.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBoxPortrait.Image = global::briveria.Properties.Resources.link_green;
			this.pictureBoxPortrait.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxPortrait.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBoxPortrait.Name = "pictureBoxPortrait";
			this.pictureBoxPortrait.Size = new System.Drawing.Size(433, 200);
			this.pictureBoxPortrait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxPortrait.TabIndex = 0;
			this.pictureBoxPortrait.TabStop = false;
			this.pictureBoxPortrait.DoubleClick += new System.EventHandler(this.pictureBoxPortrait_DoubleClick);
			// 
			// tabControlList
			// 
			this.tabControlList.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
			this.tabControlList.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.tabControlList.Controls.Add(this.tabPageUserAddress);
			this.tabControlList.Controls.Add(this.tabPageUserRelation);
			this.tabControlList.Controls.Add(this.tabPageUserContact);
			this.tabControlList.Controls.Add(this.tabPageUserSkill);
			this.tabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabControlList.HeadBack = null;
			this.tabControlList.ImgTxtOffset = new System.Drawing.Point(0, 0);
			this.tabControlList.ItemSize = new System.Drawing.Size(70, 36);
			this.tabControlList.Location = new System.Drawing.Point(0, 0);
			this.tabControlList.Margin = new System.Windows.Forms.Padding(4);
			this.tabControlList.Name = "tabControlList";
			this.tabControlList.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageArrowDown")));
			this.tabControlList.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageArrowHover")));
			this.tabControlList.PageBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
			this.tabControlList.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageCloseHover")));
			this.tabControlList.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageCloseNormal")));
			this.tabControlList.PageDown = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageDown")));
			this.tabControlList.PageHover = ((System.Drawing.Image)(resources.GetObject("tabControlList.PageHover")));
			this.tabControlList.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
			this.tabControlList.PageNorml = null;
			this.tabControlList.SelectedIndex = 0;
			this.tabControlList.Size = new System.Drawing.Size(742, 605);
			this.tabControlList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlList.TabIndex = 2;
			this.tabControlList.SelectedIndexChanged += new System.EventHandler(this.tabControlList_SelectedIndexChanged);
			// 
			// tabPageUserAddress
			// 
			this.tabPageUserAddress.BackColor = System.Drawing.Color.White;
			this.tabPageUserAddress.Controls.Add(this.lvAddress);
			this.tabPageUserAddress.Controls.Add(this.toolStripAddress);
			this.tabPageUserAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPageUserAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPageUserAddress.Location = new System.Drawing.Point(0, 36);
			this.tabPageUserAddress.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageUserAddress.Name = "tabPageUserAddress";
			this.tabPageUserAddress.Size = new System.Drawing.Size(742, 569);
			this.tabPageUserAddress.TabIndex = 0;
			this.tabPageUserAddress.TabItemImage = null;
			this.tabPageUserAddress.Text = "联系地址";
			// 
			// lvAddress
			// 
			this.lvAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddressType,
            this.colPostCode,
            this.colAddressInfo});
			this.lvAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAddress.FullRowSelect = true;
			this.lvAddress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAddress.HideSelection = false;
			this.lvAddress.Location = new System.Drawing.Point(0, 25);
			this.lvAddress.Margin = new System.Windows.Forms.Padding(4);
			this.lvAddress.MultiSelect = false;
			this.lvAddress.Name = "lvAddress";
			this.lvAddress.Size = new System.Drawing.Size(742, 544);
			this.lvAddress.TabIndex = 2;
			this.lvAddress.UseCompatibleStateImageBehavior = false;
			this.lvAddress.View = System.Windows.Forms.View.Details;
			this.lvAddress.DoubleClick += new System.EventHandler(this.lvAddress_DoubleClick);
			// 
			// colAddressType
			// 
			this.colAddressType.Text = "类型";
			this.colAddressType.Width = 100;
			// 
			// colPostCode
			// 
			this.colPostCode.Text = "邮编";
			this.colPostCode.Width = 80;
			// 
			// colAddressInfo
			// 
			this.colAddressInfo.Text = "地址";
			this.colAddressInfo.Width = 560;
			// 
			// toolStripAddress
			// 
			this.toolStripAddress.Arrow = System.Drawing.Color.Black;
			this.toolStripAddress.Back = System.Drawing.Color.White;
			this.toolStripAddress.BackRadius = 4;
			this.toolStripAddress.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.toolStripAddress.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
			this.toolStripAddress.BaseFore = System.Drawing.Color.Black;
			this.toolStripAddress.BaseForeAnamorphosis = false;
			this.toolStripAddress.BaseForeAnamorphosisBorder = 4;
			this.toolStripAddress.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.toolStripAddress.BaseForeOffset = new System.Drawing.Point(0, 0);
			this.toolStripAddress.BaseHoverFore = System.Drawing.Color.Red;
			this.toolStripAddress.BaseItemAnamorphosis = true;
			this.toolStripAddress.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(148)))), ((int)(((byte)(60)))));
			this.toolStripAddress.BaseItemBorderShow = true;
			this.toolStripAddress.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripAddress.BaseItemDown")));
			this.toolStripAddress.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripAddress.BaseItemMouse")));
			this.toolStripAddress.BaseItemNorml = null;
			this.toolStripAddress.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.BaseItemRadius = 4;
			this.toolStripAddress.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripAddress.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.BindTabControl = null;
			this.toolStripAddress.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.toolStripAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolStripAddress.Fore = System.Drawing.Color.Black;
			this.toolStripAddress.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.toolStripAddress.HoverFore = System.Drawing.Color.Red;
			this.toolStripAddress.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripAddress.ItemAnamorphosis = true;
			this.toolStripAddress.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.ItemBorderShow = true;
			this.toolStripAddress.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripAddress.ItemRadius = 4;
			this.toolStripAddress.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddressAdd,
            this.btnAddressDel});
			this.toolStripAddress.Location = new System.Drawing.Point(0, 0);
			this.toolStripAddress.Name = "toolStripAddress";
			this.toolStripAddress.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripAddress.Size = new System.Drawing.Size(742, 25);
			this.toolStripAddress.SkinAllColor = true;
			this.toolStripAddress.TabIndex = 0;
			this.toolStripAddress.Text = "联系地址工具条";
			this.toolStripAddress.TitleAnamorphosis = true;
			this.toolStripAddress.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.toolStripAddress.TitleRadius = 4;
			this.toolStripAddress.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// btnAddressAdd
			// 
			this.btnAddressAdd.Image = global::briveria.Properties.Resources.edit_add;
			this.btnAddressAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddressAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddressAdd.Name = "btnAddressAdd";
			this.btnAddressAdd.Size = new System.Drawing.Size(57, 22);
			this.btnAddressAdd.Text = "新增";
			this.btnAddressAdd.Click += new System.EventHandler(this.btnAddressAdd_Click);
			// 
			// btnAddressDel
			// 
			this.btnAddressDel.Image = global::briveria.Properties.Resources.edit_remove;
			this.btnAddressDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddressDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddressDel.Name = "btnAddressDel";
			this.btnAddressDel.Size = new System.Drawing.Size(55, 22);
			this.btnAddressDel.Text = "删除";
			this.btnAddressDel.Click += new System.EventHandler(this.btnAddressDel_Click);
			// 
			// tabPageUserRelation
			// 
			this.tabPageUserRelation.BackColor = System.Drawing.Color.White;
			this.tabPageUserRelation.Controls.Add(this.lvRelation);
			this.tabPageUserRelation.Controls.Add(this.toolStripRelation);
			this.tabPageUserRelation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPageUserRelation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPageUserRelation.Location = new System.Drawing.Point(0, 36);
			this.tabPageUserRelation.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageUserRelation.Name = "tabPageUserRelation";
			this.tabPageUserRelation.Size = new System.Drawing.Size(742, 569);
			this.tabPageUserRelation.TabIndex = 1;
			this.tabPageUserRelation.TabItemImage = null;
			this.tabPageUserRelation.Text = "相关联系人";
			// 
			// lvRelation
			// 
			this.lvRelation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRelationType,
            this.colRelationName,
            this.colRelationPhone});
			this.lvRelation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRelation.FullRowSelect = true;
			this.lvRelation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvRelation.HideSelection = false;
			this.lvRelation.Location = new System.Drawing.Point(0, 25);
			this.lvRelation.Margin = new System.Windows.Forms.Padding(4);
			this.lvRelation.MultiSelect = false;
			this.lvRelation.Name = "lvRelation";
			this.lvRelation.Size = new System.Drawing.Size(742, 544);
			this.lvRelation.TabIndex = 2;
			this.lvRelation.UseCompatibleStateImageBehavior = false;
			this.lvRelation.View = System.Windows.Forms.View.Details;
			this.lvRelation.DoubleClick += new System.EventHandler(this.lvRelation_DoubleClick);
			// 
			// colRelationType
			// 
			this.colRelationType.Text = "类型";
			this.colRelationType.Width = 80;
			// 
			// colRelationName
			// 
			this.colRelationName.Text = "姓名";
			this.colRelationName.Width = 160;
			// 
			// colRelationPhone
			// 
			this.colRelationPhone.Text = "电话";
			this.colRelationPhone.Width = 260;
			// 
			// toolStripRelation
			// 
			this.toolStripRelation.Arrow = System.Drawing.Color.Black;
			this.toolStripRelation.Back = System.Drawing.Color.White;
			this.toolStripRelation.BackRadius = 4;
			this.toolStripRelation.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.toolStripRelation.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
			this.toolStripRelation.BaseFore = System.Drawing.Color.Black;
			this.toolStripRelation.BaseForeAnamorphosis = false;
			this.toolStripRelation.BaseForeAnamorphosisBorder = 4;
			this.toolStripRelation.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.toolStripRelation.BaseForeOffset = new System.Drawing.Point(0, 0);
			this.toolStripRelation.BaseHoverFore = System.Drawing.Color.Red;
			this.toolStripRelation.BaseItemAnamorphosis = true;
			this.toolStripRelation.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(148)))), ((int)(((byte)(60)))));
			this.toolStripRelation.BaseItemBorderShow = true;
			this.toolStripRelation.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripRelation.BaseItemDown")));
			this.toolStripRelation.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripRelation.BaseItemMouse")));
			this.toolStripRelation.BaseItemNorml = null;
			this.toolStripRelation.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.BaseItemRadius = 4;
			this.toolStripRelation.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripRelation.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.BindTabControl = null;
			this.toolStripRelation.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.toolStripRelation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolStripRelation.Fore = System.Drawing.Color.Black;
			this.toolStripRelation.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.toolStripRelation.HoverFore = System.Drawing.Color.White;
			this.toolStripRelation.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripRelation.ItemAnamorphosis = true;
			this.toolStripRelation.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.ItemBorderShow = true;
			this.toolStripRelation.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripRelation.ItemRadius = 4;
			this.toolStripRelation.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripRelation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRelationAdd,
            this.btnRelationDel});
			this.toolStripRelation.Location = new System.Drawing.Point(0, 0);
			this.toolStripRelation.Name = "toolStripRelation";
			this.toolStripRelation.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripRelation.Size = new System.Drawing.Size(742, 25);
			this.toolStripRelation.SkinAllColor = true;
			this.toolStripRelation.TabIndex = 1;
			this.toolStripRelation.Text = "相关联系人工具条";
			this.toolStripRelation.TitleAnamorphosis = true;
			this.toolStripRelation.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.toolStripRelation.TitleRadius = 4;
			this.toolStripRelation.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// btnRelationAdd
			// 
			this.btnRelationAdd.Image = global::briveria.Properties.Resources.edit_add;
			this.btnRelationAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRelationAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRelationAdd.Name = "btnRelationAdd";
			this.btnRelationAdd.Size = new System.Drawing.Size(57, 22);
			this.btnRelationAdd.Text = "新增";
			this.btnRelationAdd.Click += new System.EventHandler(this.btnRelationAdd_Click);
			// 
			// btnRelationDel
			// 
			this.btnRelationDel.Image = global::briveria.Properties.Resources.edit_remove;
			this.btnRelationDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRelationDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRelationDel.Name = "btnRelationDel";
			this.btnRelationDel.Size = new System.Drawing.Size(55, 22);
			this.btnRelationDel.Text = "删除";
			this.btnRelationDel.Click += new System.EventHandler(this.btnRelationDel_Click);
			// 
			// tabPageUserContact
			// 
			this.tabPageUserContact.BackColor = System.Drawing.Color.White;
			this.tabPageUserContact.Controls.Add(this.lvContact);
			this.tabPageUserContact.Controls.Add(this.toolStripContact);
			this.tabPageUserContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPageUserContact.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPageUserContact.Location = new System.Drawing.Point(0, 36);
			this.tabPageUserContact.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageUserContact.Name = "tabPageUserContact";
			this.tabPageUserContact.Size = new System.Drawing.Size(742, 569);
			this.tabPageUserContact.TabIndex = 2;
			this.tabPageUserContact.TabItemImage = null;
			this.tabPageUserContact.Text = "联系方式";
			// 
			// lvContact
			// 
			this.lvContact.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colContactType,
            this.colContactUri});
			this.lvContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvContact.FullRowSelect = true;
			this.lvContact.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvContact.HideSelection = false;
			this.lvContact.Location = new System.Drawing.Point(0, 25);
			this.lvContact.Margin = new System.Windows.Forms.Padding(4);
			this.lvContact.MultiSelect = false;
			this.lvContact.Name = "lvContact";
			this.lvContact.Size = new System.Drawing.Size(742, 544);
			this.lvContact.TabIndex = 2;
			this.lvContact.UseCompatibleStateImageBehavior = false;
			this.lvContact.View = System.Windows.Forms.View.Details;
			this.lvContact.DoubleClick += new System.EventHandler(this.lvContact_DoubleClick);
			// 
			// colContactType
			// 
			this.colContactType.Text = "类型";
			this.colContactType.Width = 80;
			// 
			// colContactUri
			// 
			this.colContactUri.Text = "联系方式";
			this.colContactUri.Width = 260;
			// 
			// toolStripContact
			// 
			this.toolStripContact.Arrow = System.Drawing.Color.Black;
			this.toolStripContact.Back = System.Drawing.Color.White;
			this.toolStripContact.BackRadius = 4;
			this.toolStripContact.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.toolStripContact.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
			this.toolStripContact.BaseFore = System.Drawing.Color.Black;
			this.toolStripContact.BaseForeAnamorphosis = false;
			this.toolStripContact.BaseForeAnamorphosisBorder = 4;
			this.toolStripContact.BaseForeAnamorphosisColor = System.Drawing.Color.White;
			this.toolStripContact.BaseForeOffset = new System.Drawing.Point(0, 0);
			this.toolStripContact.BaseHoverFore = System.Drawing.Color.Red;
			this.toolStripContact.BaseItemAnamorphosis = true;
			this.toolStripContact.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(148)))), ((int)(((byte)(60)))));
			this.toolStripContact.BaseItemBorderShow = true;
			this.toolStripContact.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripContact.BaseItemDown")));
			this.toolStripContact.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripContact.BaseItemMouse")));
			this.toolStripContact.BaseItemNorml = null;
			this.toolStripContact.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.BaseItemRadius = 4;
			this.toolStripContact.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripContact.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.BindTabControl = null;
			this.toolStripContact.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.toolStripContact.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.toolStripContact.Fore = System.Drawing.Color.Black;
			this.toolStripContact.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
			this.toolStripContact.HoverFore = System.Drawing.Color.White;
			this.toolStripContact.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripContact.ItemAnamorphosis = true;
			this.toolStripContact.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.ItemBorderShow = true;
			this.toolStripContact.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.toolStripContact.ItemRadius = 4;
			this.toolStripContact.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnContactAdd,
            this.btnContactDel});
			this.toolStripContact.Location = new System.Drawing.Point(0, 0);
			this.toolStripContact.Name = "toolStripContact";
			this.toolStripContact.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.toolStripContact.Size = new System.Drawing.Size(742, 25);
			this.toolStripContact.SkinAllColor = true;
			this.toolStripContact.TabIndex = 1;
			this.toolStripContact.Text = "联系方式工具条";
			this.toolStripContact.TitleAnamorphosis = true;
			this.toolStripContact.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
			this.toolStripContact.TitleRadius = 4;
			this.toolStripContact.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// btnContactAdd
			// 
			this.btnContactAdd.Image = global::briveria.Properties.Resources.edit_add;
			this.btnContactAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnContactAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnContactAdd.Name = "btnContactAdd";
			this.btnContactAdd.Size = new System.Drawing.Size(57, 22);
			this.btnContactAdd.Text = "新增";
			this.btnContactAdd.Click += new System.EventHandler(this.btnContactAdd_Click);
			// 
			// btnContactDel
			// 
			this.btnContactDel.Image = global::briveria.Properties.Resources.edit_remove;
			this.btnContactDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnContactDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnContactDel.Name = "btnContactDel";
			this.btnContactDel.Size = new System.Drawing.Size(55, 22);
			this.btnContactDel.Text = "删除";
			this.btnContactDel.Click += new System.EventHandler(this.btnContactDel_Click);
			// 
			// tabPageUserSkill
			// 
			this.tabPageUserSkill.BackColor = System.Drawing.Color.White;
			this.tabPageUserSkill.Controls.Add(this.lvSkill);
			this.tabPageUserSkill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPageUserSkill.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPageUserSkill.Location = new System.Drawing.Point(0, 36);
			this.tabPageUserSkill.Margin = new System.Windows.Forms.Padding(4);
			this.tabPageUserSkill.Name = "tabPageUserSkill";
			this.tabPageUserSkill.Size = new System.Drawing.Size(742, 569);
			this.tabPageUserSkill.TabIndex = 3;
			this.tabPageUserSkill.TabItemImage = null;
			this.tabPageUserSkill.Text = "用户技能";
			// 
			// lvSkill
			// 
			this.lvSkill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSkillFont,
            this.colSkillLevel,
            this.colSkillReviewDate,
            this.colSkillCurrFlag});
			this.lvSkill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSkill.FullRowSelect = true;
			this.lvSkill.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSkill.HideSelection = false;
			this.lvSkill.Location = new System.Drawing.Point(0, 0);
			this.lvSkill.Margin = new System.Windows.Forms.Padding(4);
			this.lvSkill.MultiSelect = false;
			this.lvSkill.Name = "lvSkill";
			this.lvSkill.Size = new System.Drawing.Size(742, 569);
			this.lvSkill.TabIndex = 1;
			this.lvSkill.UseCompatibleStateImageBehavior = false;
			this.lvSkill.View = System.Windows.Forms.View.Details;
			// 
			// colSkillFont
			// 
			this.colSkillFont.Text = "技能";
			this.colSkillFont.Width = 140;
			// 
			// colSkillLevel
			// 
			this.colSkillLevel.Text = "级别";
			this.colSkillLevel.Width = 140;
			// 
			// colSkillReviewDate
			// 
			this.colSkillReviewDate.Text = "评估日期";
			this.colSkillReviewDate.Width = 100;
			// 
			// colSkillCurrFlag
			// 
			this.colSkillCurrFlag.Text = "是否当前级别";
			this.colSkillCurrFlag.Width = 120;
			// 
			// UCUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "UCUser";
			this.Size = new System.Drawing.Size(1179, 605);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panelUser.ResumeLayout(false);
			this.groupBoxUserInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPortrait)).EndInit();
			this.tabControlList.ResumeLayout(false);
			this.tabPageUserAddress.ResumeLayout(false);
			this.tabPageUserAddress.PerformLayout();
			this.toolStripAddress.ResumeLayout(false);
			this.toolStripAddress.PerformLayout();
			this.tabPageUserRelation.ResumeLayout(false);
			this.tabPageUserRelation.PerformLayout();
			this.toolStripRelation.ResumeLayout(false);
			this.toolStripRelation.PerformLayout();
			this.tabPageUserContact.ResumeLayout(false);
			this.tabPageUserContact.PerformLayout();
			this.toolStripContact.ResumeLayout(false);
			this.toolStripContact.PerformLayout();
			this.tabPageUserSkill.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Windows 窗体设计器生成的代码
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelUser;
        private System.Windows.Forms.GroupBox groupBoxUserInfo;
        private System.Windows.Forms.Label lblUserInfo;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.PictureBox pictureBoxPortrait;
        private CCWin.SkinControl.SkinTabControl tabControlList;
        private CCWin.SkinControl.SkinTabPage tabPageUserAddress;
        private System.Windows.Forms.ListView lvAddress;
        private System.Windows.Forms.ColumnHeader colAddressType;
        private System.Windows.Forms.ColumnHeader colPostCode;
        private System.Windows.Forms.ColumnHeader colAddressInfo;
        private CCWin.SkinControl.SkinToolStrip toolStripAddress;
        private System.Windows.Forms.ToolStripButton btnAddressAdd;
        private System.Windows.Forms.ToolStripButton btnAddressDel;
        private CCWin.SkinControl.SkinTabPage tabPageUserRelation;
        private System.Windows.Forms.ListView lvRelation;
        private System.Windows.Forms.ColumnHeader colRelationType;
        private System.Windows.Forms.ColumnHeader colRelationName;
        private System.Windows.Forms.ColumnHeader colRelationPhone;
        private CCWin.SkinControl.SkinToolStrip toolStripRelation;
        private System.Windows.Forms.ToolStripButton btnRelationAdd;
        private System.Windows.Forms.ToolStripButton btnRelationDel;
        private CCWin.SkinControl.SkinTabPage tabPageUserContact;
        private System.Windows.Forms.ListView lvContact;
        private System.Windows.Forms.ColumnHeader colContactType;
        private System.Windows.Forms.ColumnHeader colContactUri;
        private CCWin.SkinControl.SkinToolStrip toolStripContact;
        private System.Windows.Forms.ToolStripButton btnContactAdd;
        private System.Windows.Forms.ToolStripButton btnContactDel;
        private CCWin.SkinControl.SkinTabPage tabPageUserSkill;
        private System.Windows.Forms.ListView lvSkill;
        private System.Windows.Forms.ColumnHeader colSkillFont;
        private System.Windows.Forms.ColumnHeader colSkillLevel;
        private System.Windows.Forms.ColumnHeader colSkillReviewDate;
        private System.Windows.Forms.ColumnHeader colSkillCurrFlag;
        #endregion
    }
}
