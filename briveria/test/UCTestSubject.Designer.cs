namespace briveria.test
{
    partial class UCTestSubject
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTestSubject));
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvCategory = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvSubject = new System.Windows.Forms.ListView();
            this.colSubjectType = new System.Windows.Forms.ColumnHeader();
            this.colSubjectLevel = new System.Windows.Forms.ColumnHeader();
            this.colSubjectTitle = new System.Windows.Forms.ColumnHeader();
            this.colSubjectCode = new System.Windows.Forms.ColumnHeader();
            this.colSubjectImage = new System.Windows.Forms.ColumnHeader();
            this.lvOption = new System.Windows.Forms.ListView();
            this.colOptionDisplayNo = new System.Windows.Forms.ColumnHeader();
            this.colOptionCode = new System.Windows.Forms.ColumnHeader();
            this.colOptionTitle = new System.Windows.Forms.ColumnHeader();
            this.colOptionImage = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.tvCategory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1064, 645);
            this.splitContainer1.SplitterDistance = 290;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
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
            this.tvCategory.Size = new System.Drawing.Size(290, 645);
            this.tvCategory.TabIndex = 1;
            this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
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
            this.splitContainer2.Panel1.Controls.Add(this.lvSubject);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvOption);
            this.splitContainer2.Size = new System.Drawing.Size(769, 645);
            this.splitContainer2.SplitterDistance = 393;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvSubject
            // 
            this.lvSubject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSubjectType,
            this.colSubjectLevel,
            this.colSubjectTitle,
            this.colSubjectCode,
            this.colSubjectImage});
            this.lvSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSubject.FullRowSelect = true;
            this.lvSubject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSubject.HideSelection = false;
            this.lvSubject.Location = new System.Drawing.Point(0, 0);
            this.lvSubject.Margin = new System.Windows.Forms.Padding(4);
            this.lvSubject.MultiSelect = false;
            this.lvSubject.Name = "lvSubject";
            this.lvSubject.Size = new System.Drawing.Size(769, 393);
            this.lvSubject.TabIndex = 3;
            this.lvSubject.UseCompatibleStateImageBehavior = false;
            this.lvSubject.View = System.Windows.Forms.View.Details;
            this.lvSubject.SelectedIndexChanged += new System.EventHandler(this.lvSubject_SelectedIndexChanged);
            this.lvSubject.DoubleClick += new System.EventHandler(this.lvSubject_DoubleClick);
            // 
            // colSubjectType
            // 
            this.colSubjectType.Text = "类型";
            this.colSubjectType.Width = 80;
            // 
            // colSubjectLevel
            // 
            this.colSubjectLevel.Text = "等级";
            this.colSubjectLevel.Width = 180;
            // 
            // colSubjectTitle
            // 
            this.colSubjectTitle.Text = "问题";
            this.colSubjectTitle.Width = 460;
            // 
            // colSubjectCode
            // 
            this.colSubjectCode.Text = "答案";
            // 
            // colSubjectImage
            // 
            this.colSubjectImage.Text = "问题图片";
            this.colSubjectImage.Width = 160;
            // 
            // lvOption
            // 
            this.lvOption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOptionDisplayNo,
            this.colOptionCode,
            this.colOptionTitle,
            this.colOptionImage});
            this.lvOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOption.FullRowSelect = true;
            this.lvOption.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOption.HideSelection = false;
            this.lvOption.Location = new System.Drawing.Point(0, 0);
            this.lvOption.Margin = new System.Windows.Forms.Padding(4);
            this.lvOption.MultiSelect = false;
            this.lvOption.Name = "lvOption";
            this.lvOption.Size = new System.Drawing.Size(769, 247);
            this.lvOption.TabIndex = 3;
            this.lvOption.UseCompatibleStateImageBehavior = false;
            this.lvOption.View = System.Windows.Forms.View.Details;
            this.lvOption.DoubleClick += new System.EventHandler(this.lvOption_DoubleClick);
            // 
            // colOptionDisplayNo
            // 
            this.colOptionDisplayNo.Text = "序号";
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
            this.colOptionImage.Text = "选项图片";
            this.colOptionImage.Width = 160;
            // 
            // UCTestSubject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCTestSubject";
            this.Size = new System.Drawing.Size(1064, 645);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvCategory;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvSubject;
        private System.Windows.Forms.ColumnHeader colSubjectType;
        private System.Windows.Forms.ColumnHeader colSubjectLevel;
        private System.Windows.Forms.ColumnHeader colSubjectTitle;
        private System.Windows.Forms.ColumnHeader colSubjectCode;
        private System.Windows.Forms.ColumnHeader colSubjectImage;
        private System.Windows.Forms.ListView lvOption;
        private System.Windows.Forms.ColumnHeader colOptionDisplayNo;
        private System.Windows.Forms.ColumnHeader colOptionCode;
        private System.Windows.Forms.ColumnHeader colOptionTitle;
        private System.Windows.Forms.ColumnHeader colOptionImage;

    }
}
