namespace briveria.user
{
    partial class UCMemberCard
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMemberCard));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxCardInfo = new System.Windows.Forms.GroupBox();
            this.lblCardInfo = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.tabControlCard = new CCWin.SkinControl.SkinTabControl();
            this.tabPageAccount = new CCWin.SkinControl.SkinTabPage();
            this.lvAccount = new System.Windows.Forms.ListView();
            this.colChargeDate = new System.Windows.Forms.ColumnHeader();
            this.colAccountName = new System.Windows.Forms.ColumnHeader();
            this.colOperateName = new System.Windows.Forms.ColumnHeader();
            this.colChargeValue = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.tabPageBuy = new CCWin.SkinControl.SkinTabPage();
            this.lvOperate = new System.Windows.Forms.ListView();
            this.colOpChargeDate = new System.Windows.Forms.ColumnHeader();
            this.colOpAccountName = new System.Windows.Forms.ColumnHeader();
            this.colOpOperateName = new System.Windows.Forms.ColumnHeader();
            this.colOpChargeValue = new System.Windows.Forms.ColumnHeader();
            this.colOpPayModeName = new System.Windows.Forms.ColumnHeader();
            this.colOpPayCompanyName = new System.Windows.Forms.ColumnHeader();
            this.colOpPayStateName = new System.Windows.Forms.ColumnHeader();
            this.colOpDescription = new System.Windows.Forms.ColumnHeader();
            this.toolStripCard = new CCWin.SkinControl.SkinToolStrip();
            this.btnChangePass = new System.Windows.Forms.ToolStripButton();
            this.btnDeposit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxCardInfo.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.tabControlCard.SuspendLayout();
            this.tabPageAccount.SuspendLayout();
            this.tabPageBuy.SuspendLayout();
            this.toolStripCard.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxCardInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelRight);
            this.splitContainer1.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.SplitterDistance = 393;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBoxCardInfo
            // 
            this.groupBoxCardInfo.Controls.Add(this.lblCardInfo);
            this.groupBoxCardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCardInfo.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxCardInfo.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCardInfo.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxCardInfo.Name = "groupBoxCardInfo";
            this.groupBoxCardInfo.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxCardInfo.Size = new System.Drawing.Size(393, 605);
            this.groupBoxCardInfo.TabIndex = 5;
            this.groupBoxCardInfo.TabStop = false;
            this.groupBoxCardInfo.Text = "会员卡信息";
            // 
            // lblCardInfo
            // 
            this.lblCardInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCardInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardInfo.Location = new System.Drawing.Point(4, 34);
            this.lblCardInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCardInfo.Name = "lblCardInfo";
            this.lblCardInfo.Size = new System.Drawing.Size(385, 567);
            this.lblCardInfo.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.tabControlCard);
            this.panelRight.Controls.Add(this.toolStripCard);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(0, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(4);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(782, 605);
            this.panelRight.TabIndex = 6;
            // 
            // tabControlCard
            // 
            this.tabControlCard.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.tabControlCard.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.tabControlCard.Controls.Add(this.tabPageAccount);
            this.tabControlCard.Controls.Add(this.tabPageBuy);
            this.tabControlCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCard.HeadBack = null;
            this.tabControlCard.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.tabControlCard.ItemSize = new System.Drawing.Size(70, 36);
            this.tabControlCard.Location = new System.Drawing.Point(0, 25);
            this.tabControlCard.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlCard.Name = "tabControlCard";
            this.tabControlCard.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageArrowDown")));
            this.tabControlCard.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageArrowHover")));
            this.tabControlCard.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageCloseHover")));
            this.tabControlCard.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageCloseNormal")));
            this.tabControlCard.PageDown = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageDown")));
            this.tabControlCard.PageHover = ((System.Drawing.Image)(resources.GetObject("tabControlCard.PageHover")));
            this.tabControlCard.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.tabControlCard.PageNorml = null;
            this.tabControlCard.SelectedIndex = 0;
            this.tabControlCard.Size = new System.Drawing.Size(782, 580);
            this.tabControlCard.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlCard.TabIndex = 4;
            this.tabControlCard.SelectedIndexChanged += new System.EventHandler(this.tabControlCard_SelectedIndexChanged);
            // 
            // tabPageAccount
            // 
            this.tabPageAccount.BackColor = System.Drawing.Color.White;
            this.tabPageAccount.Controls.Add(this.lvAccount);
            this.tabPageAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageAccount.Location = new System.Drawing.Point(0, 36);
            this.tabPageAccount.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageAccount.Name = "tabPageAccount";
            this.tabPageAccount.Size = new System.Drawing.Size(782, 544);
            this.tabPageAccount.TabIndex = 0;
            this.tabPageAccount.TabItemImage = null;
            this.tabPageAccount.Text = "账目信息";
            // 
            // lvAccount
            // 
            this.lvAccount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChargeDate,
            this.colAccountName,
            this.colOperateName,
            this.colChargeValue,
            this.colDescription});
            this.lvAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAccount.FullRowSelect = true;
            this.lvAccount.HideSelection = false;
            this.lvAccount.Location = new System.Drawing.Point(0, 0);
            this.lvAccount.Margin = new System.Windows.Forms.Padding(4);
            this.lvAccount.MultiSelect = false;
            this.lvAccount.Name = "lvAccount";
            this.lvAccount.Size = new System.Drawing.Size(782, 544);
            this.lvAccount.TabIndex = 1;
            this.lvAccount.UseCompatibleStateImageBehavior = false;
            this.lvAccount.View = System.Windows.Forms.View.Details;
            // 
            // colChargeDate
            // 
            this.colChargeDate.Text = "发生日期";
            this.colChargeDate.Width = 160;
            // 
            // colAccountName
            // 
            this.colAccountName.Text = "账目";
            this.colAccountName.Width = 120;
            // 
            // colOperateName
            // 
            this.colOperateName.Text = "操作";
            this.colOperateName.Width = 80;
            // 
            // colChargeValue
            // 
            this.colChargeValue.Text = "发生金额";
            this.colChargeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colChargeValue.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Text = "备注";
            this.colDescription.Width = 280;
            // 
            // tabPageBuy
            // 
            this.tabPageBuy.BackColor = System.Drawing.Color.White;
            this.tabPageBuy.Controls.Add(this.lvOperate);
            this.tabPageBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageBuy.Location = new System.Drawing.Point(0, 36);
            this.tabPageBuy.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageBuy.Name = "tabPageBuy";
            this.tabPageBuy.Size = new System.Drawing.Size(782, 544);
            this.tabPageBuy.TabIndex = 1;
            this.tabPageBuy.TabItemImage = null;
            this.tabPageBuy.Text = "购买信息";
            // 
            // lvOperate
            // 
            this.lvOperate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOpChargeDate,
            this.colOpAccountName,
            this.colOpOperateName,
            this.colOpChargeValue,
            this.colOpPayModeName,
            this.colOpPayCompanyName,
            this.colOpPayStateName,
            this.colOpDescription});
            this.lvOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOperate.FullRowSelect = true;
            this.lvOperate.HideSelection = false;
            this.lvOperate.Location = new System.Drawing.Point(0, 0);
            this.lvOperate.Margin = new System.Windows.Forms.Padding(4);
            this.lvOperate.MultiSelect = false;
            this.lvOperate.Name = "lvOperate";
            this.lvOperate.Size = new System.Drawing.Size(782, 544);
            this.lvOperate.TabIndex = 1;
            this.lvOperate.UseCompatibleStateImageBehavior = false;
            this.lvOperate.View = System.Windows.Forms.View.Details;
            // 
            // colOpChargeDate
            // 
            this.colOpChargeDate.Text = "发生日期";
            this.colOpChargeDate.Width = 160;
            // 
            // colOpAccountName
            // 
            this.colOpAccountName.Text = "账目";
            this.colOpAccountName.Width = 120;
            // 
            // colOpOperateName
            // 
            this.colOpOperateName.Text = "操作";
            this.colOpOperateName.Width = 80;
            // 
            // colOpChargeValue
            // 
            this.colOpChargeValue.Text = "发生金额";
            this.colOpChargeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colOpChargeValue.Width = 90;
            // 
            // colOpPayModeName
            // 
            this.colOpPayModeName.Text = "支付模式";
            this.colOpPayModeName.Width = 120;
            // 
            // colOpPayCompanyName
            // 
            this.colOpPayCompanyName.Text = "支付公司";
            this.colOpPayCompanyName.Width = 120;
            // 
            // colOpPayStateName
            // 
            this.colOpPayStateName.Text = "交易状态";
            this.colOpPayStateName.Width = 120;
            // 
            // colOpDescription
            // 
            this.colOpDescription.Text = "备注";
            this.colOpDescription.Width = 260;
            // 
            // toolStripCard
            // 
            this.toolStripCard.Arrow = System.Drawing.Color.Black;
            this.toolStripCard.Back = System.Drawing.Color.White;
            this.toolStripCard.BackRadius = 4;
            this.toolStripCard.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.toolStripCard.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.toolStripCard.BaseFore = System.Drawing.Color.Black;
            this.toolStripCard.BaseForeAnamorphosis = false;
            this.toolStripCard.BaseForeAnamorphosisBorder = 4;
            this.toolStripCard.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.toolStripCard.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.toolStripCard.BaseHoverFore = System.Drawing.Color.Red;
            this.toolStripCard.BaseItemAnamorphosis = true;
            this.toolStripCard.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.BaseItemBorderShow = true;
            this.toolStripCard.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripCard.BaseItemDown")));
            this.toolStripCard.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripCard.BaseItemMouse")));
            this.toolStripCard.BaseItemNorml = null;
            this.toolStripCard.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.BaseItemRadius = 4;
            this.toolStripCard.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripCard.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.BindTabControl = null;
            this.toolStripCard.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.toolStripCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripCard.Fore = System.Drawing.Color.Black;
            this.toolStripCard.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.toolStripCard.HoverFore = System.Drawing.Color.Red;
            this.toolStripCard.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripCard.ItemAnamorphosis = true;
            this.toolStripCard.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.ItemBorderShow = true;
            this.toolStripCard.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.toolStripCard.ItemRadius = 4;
            this.toolStripCard.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangePass,
            this.btnDeposit});
            this.toolStripCard.Location = new System.Drawing.Point(0, 0);
            this.toolStripCard.Name = "toolStripCard";
            this.toolStripCard.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripCard.Size = new System.Drawing.Size(782, 25);
            this.toolStripCard.SkinAllColor = true;
            this.toolStripCard.TabIndex = 3;
            this.toolStripCard.Text = "会员卡工具条";
            this.toolStripCard.TitleAnamorphosis = true;
            this.toolStripCard.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.toolStripCard.TitleRadius = 4;
            this.toolStripCard.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // btnChangePass
            // 
            this.btnChangePass.Image = global::briveria.Properties.Resources.pencil;
            this.btnChangePass.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChangePass.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangePass.Name = "btnChangePass";
            this.btnChangePass.Size = new System.Drawing.Size(85, 22);
            this.btnChangePass.Text = "修改密码";
            this.btnChangePass.Click += new System.EventHandler(this.btnChangePass_Click);
            // 
            // btnDeposit
            // 
            this.btnDeposit.Image = global::briveria.Properties.Resources.edit_add;
            this.btnDeposit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeposit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(57, 22);
            this.btnDeposit.Text = "充值";
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            // 
            // UCMemberCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCMemberCard";
            this.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxCardInfo.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.tabControlCard.ResumeLayout(false);
            this.tabPageAccount.ResumeLayout(false);
            this.tabPageBuy.ResumeLayout(false);
            this.toolStripCard.ResumeLayout(false);
            this.toolStripCard.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxCardInfo;
        private System.Windows.Forms.Label lblCardInfo;
        private System.Windows.Forms.Panel panelRight;
        private CCWin.SkinControl.SkinTabControl tabControlCard;
        private CCWin.SkinControl.SkinTabPage tabPageAccount;
        private System.Windows.Forms.ListView lvAccount;
        private System.Windows.Forms.ColumnHeader colChargeDate;
        private System.Windows.Forms.ColumnHeader colAccountName;
        private System.Windows.Forms.ColumnHeader colOperateName;
        private System.Windows.Forms.ColumnHeader colChargeValue;
        private System.Windows.Forms.ColumnHeader colDescription;
        private CCWin.SkinControl.SkinTabPage tabPageBuy;
        private System.Windows.Forms.ListView lvOperate;
        private System.Windows.Forms.ColumnHeader colOpChargeDate;
        private System.Windows.Forms.ColumnHeader colOpAccountName;
        private System.Windows.Forms.ColumnHeader colOpOperateName;
        private System.Windows.Forms.ColumnHeader colOpChargeValue;
        private System.Windows.Forms.ColumnHeader colOpPayModeName;
        private System.Windows.Forms.ColumnHeader colOpPayCompanyName;
        private System.Windows.Forms.ColumnHeader colOpPayStateName;
        private System.Windows.Forms.ColumnHeader colOpDescription;
        private CCWin.SkinControl.SkinToolStrip toolStripCard;
        private System.Windows.Forms.ToolStripButton btnChangePass;
        private System.Windows.Forms.ToolStripButton btnDeposit;
    }
}
