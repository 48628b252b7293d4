namespace briveria.train
{
    partial class UCTrainClassStudent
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
            this.components = new System.ComponentModel.Container();
            this.panelPage = new System.Windows.Forms.Panel();
            this.cbxPageSize = new CCWin.SkinControl.SkinComboBox();
            this.lblPageTips = new System.Windows.Forms.Label();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.cbxDistrict = new CCWin.SkinControl.SkinComboBox();
            this.cbxCity = new CCWin.SkinControl.SkinComboBox();
            this.cbxProvince = new CCWin.SkinControl.SkinComboBox();
            this.cbxType = new CCWin.SkinControl.SkinComboBox();
            this.cbxSubject = new CCWin.SkinControl.SkinComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.flowLayoutPanelList = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPage.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.cbxPageSize);
            this.panelPage.Controls.Add(this.btnPageNext);
            this.panelPage.Controls.Add(this.btnPagePrev);
            this.panelPage.Controls.Add(this.lblPageTips);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPage.Location = new System.Drawing.Point(0, 597);
            this.panelPage.Margin = new System.Windows.Forms.Padding(4);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(1101, 45);
            this.panelPage.TabIndex = 36;
            // 
            // cbxPageSize
            // 
            this.cbxPageSize.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxPageSize.BorderColor = System.Drawing.Color.Gray;
            this.cbxPageSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPageSize.FormattingEnabled = true;
            this.cbxPageSize.Items.AddRange(new object[] {
            "10",
            "20",
            "30"});
            this.cbxPageSize.Location = new System.Drawing.Point(21, 9);
            this.cbxPageSize.Margin = new System.Windows.Forms.Padding(4);
            this.cbxPageSize.Name = "cbxPageSize";
            this.cbxPageSize.Size = new System.Drawing.Size(73, 26);
            this.cbxPageSize.TabIndex = 14;
            this.cbxPageSize.WaterText = "";
            this.cbxPageSize.SelectedIndexChanged += new System.EventHandler(this.cbxPageSize_SelectedIndexChanged);
            // 
            // lblPageTips
            // 
            this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageTips.Location = new System.Drawing.Point(633, 9);
            this.lblPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageTips.Name = "lblPageTips";
            this.lblPageTips.Size = new System.Drawing.Size(357, 29);
            this.lblPageTips.TabIndex = 7;
            this.lblPageTips.Text = "0/0";
            this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Location = new System.Drawing.Point(1045, 9);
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
            this.btnPagePrev.Location = new System.Drawing.Point(999, 9);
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
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.FromArgb(237, 227, 215);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.cbxDistrict);
            this.panelSearch.Controls.Add(this.cbxCity);
            this.panelSearch.Controls.Add(this.cbxProvince);
            this.panelSearch.Controls.Add(this.cbxType);
            this.panelSearch.Controls.Add(this.cbxSubject);
            this.panelSearch.Controls.Add(this.lblAddress);
            this.panelSearch.Controls.Add(this.lblSubject);
            this.panelSearch.Controls.Add(this.lblType);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Margin = new System.Windows.Forms.Padding(4);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(1101, 60);
            this.panelSearch.TabIndex = 37;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearch.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSearch.Location = new System.Drawing.Point(956, 16);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSearch.Size = new System.Drawing.Size(100, 29);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxDistrict
            // 
            this.cbxDistrict.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxDistrict.BorderColor = System.Drawing.Color.Gray;
            this.cbxDistrict.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDistrict.FormattingEnabled = true;
            this.cbxDistrict.Location = new System.Drawing.Point(835, 16);
            this.cbxDistrict.Margin = new System.Windows.Forms.Padding(4);
            this.cbxDistrict.Name = "cbxDistrict";
            this.cbxDistrict.Size = new System.Drawing.Size(112, 26);
            this.cbxDistrict.TabIndex = 16;
            this.cbxDistrict.WaterText = "";
            // 
            // cbxCity
            // 
            this.cbxCity.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxCity.BorderColor = System.Drawing.Color.Gray;
            this.cbxCity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCity.FormattingEnabled = true;
            this.cbxCity.Location = new System.Drawing.Point(712, 16);
            this.cbxCity.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCity.Name = "cbxCity";
            this.cbxCity.Size = new System.Drawing.Size(112, 26);
            this.cbxCity.TabIndex = 15;
            this.cbxCity.WaterText = "";
            this.cbxCity.SelectedIndexChanged += new System.EventHandler(this.cbxCity_SelectedIndexChanged);
            // 
            // cbxProvince
            // 
            this.cbxProvince.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxProvince.BorderColor = System.Drawing.Color.Gray;
            this.cbxProvince.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProvince.FormattingEnabled = true;
            this.cbxProvince.Location = new System.Drawing.Point(591, 16);
            this.cbxProvince.Margin = new System.Windows.Forms.Padding(4);
            this.cbxProvince.Name = "cbxProvince";
            this.cbxProvince.Size = new System.Drawing.Size(112, 26);
            this.cbxProvince.TabIndex = 14;
            this.cbxProvince.WaterText = "";
            this.cbxProvince.SelectedIndexChanged += new System.EventHandler(this.cbxProvince_SelectedIndexChanged);
            // 
            // cbxType
            // 
            this.cbxType.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxType.BorderColor = System.Drawing.Color.Gray;
            this.cbxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new System.Drawing.Point(348, 16);
            this.cbxType.Margin = new System.Windows.Forms.Padding(4);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(145, 26);
            this.cbxType.TabIndex = 13;
            this.cbxType.WaterText = "";
            this.cbxType.SelectedIndexChanged += new System.EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // cbxSubject
            // 
            this.cbxSubject.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxSubject.BorderColor = System.Drawing.Color.Gray;
            this.cbxSubject.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSubject.FormattingEnabled = true;
            this.cbxSubject.Location = new System.Drawing.Point(100, 16);
            this.cbxSubject.Margin = new System.Windows.Forms.Padding(4);
            this.cbxSubject.Name = "cbxSubject";
            this.cbxSubject.Size = new System.Drawing.Size(139, 26);
            this.cbxSubject.TabIndex = 12;
            this.cbxSubject.WaterText = "";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(511, 22);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(67, 15);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "培训地点";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(21, 22);
            this.lblSubject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(67, 15);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "培训科目";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(253, 22);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(82, 15);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "培训班类型";
            // 
            // flowLayoutPanelList
            // 
            this.flowLayoutPanelList.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelList.Location = new System.Drawing.Point(0, 60);
            this.flowLayoutPanelList.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelList.Name = "flowLayoutPanelList";
            this.flowLayoutPanelList.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.flowLayoutPanelList.Size = new System.Drawing.Size(1101, 537);
            this.flowLayoutPanelList.TabIndex = 38;
            // 
            // UCTrainClassStudent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanelList);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.panelPage);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCTrainClassStudent";
            this.Size = new System.Drawing.Size(1101, 642);
            this.panelPage.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelPage;
        private CCWin.SkinControl.SkinComboBox cbxPageSize;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private System.Windows.Forms.Label lblPageTips;
        private System.Windows.Forms.Panel panelSearch;
        private CCWin.SkinControl.SkinButton btnSearch;
        private CCWin.SkinControl.SkinComboBox cbxDistrict;
        private CCWin.SkinControl.SkinComboBox cbxCity;
        private CCWin.SkinControl.SkinComboBox cbxProvince;
        private CCWin.SkinControl.SkinComboBox cbxType;
        private CCWin.SkinControl.SkinComboBox cbxSubject;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelList;
    }
}
