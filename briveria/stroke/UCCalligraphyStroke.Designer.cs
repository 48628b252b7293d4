namespace briveria.stroke
{
    partial class UCCalligraphyStroke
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCalligraphyStroke));
      this.imageChild = new System.Windows.Forms.ImageList(this.components);
      this.imageListTree = new System.Windows.Forms.ImageList(this.components);
      this.splitContainerMain = new System.Windows.Forms.SplitContainer();
      this.tvCategory = new System.Windows.Forms.TreeView();
      this.splitContainerRight = new System.Windows.Forms.SplitContainer();
      this.lvParent = new System.Windows.Forms.ListView();
      this.colParentDisplayNo = new System.Windows.Forms.ColumnHeader();
      this.colParentTitle = new System.Windows.Forms.ColumnHeader();
      this.colParentKeyword = new System.Windows.Forms.ColumnHeader();
      this.colParentResourceType = new System.Windows.Forms.ColumnHeader();
      this.colParentType = new System.Windows.Forms.ColumnHeader();
      this.colParentFont = new System.Windows.Forms.ColumnHeader();
      this.colParentAuthor = new System.Windows.Forms.ColumnHeader();
      this.colParentNormalImg = new System.Windows.Forms.ColumnHeader();
      this.colParentProcessImg = new System.Windows.Forms.ColumnHeader();
      this.colParentOriginalImg = new System.Windows.Forms.ColumnHeader();
      this.colParentDesc = new System.Windows.Forms.ColumnHeader();
      this.lvChild = new System.Windows.Forms.ListView();
      this.colChildDisplayNo = new System.Windows.Forms.ColumnHeader();
      this.colChildTitle = new System.Windows.Forms.ColumnHeader();
      this.colChildKeyword = new System.Windows.Forms.ColumnHeader();
      this.colChildProcessImage = new System.Windows.Forms.ColumnHeader();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
      this.splitContainerRight.Panel1.SuspendLayout();
      this.splitContainerRight.Panel2.SuspendLayout();
      this.splitContainerRight.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageChild
      // 
      this.imageChild.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageChild.ImageStream")));
      this.imageChild.TransparentColor = System.Drawing.Color.Transparent;
      this.imageChild.Images.SetKeyName(0, "img.png");
      // 
      // imageListTree
      // 
      this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
      this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListTree.Images.SetKeyName(0, "tree_folder.png");
      this.imageListTree.Images.SetKeyName(1, "tree_item.png");
      // 
      // splitContainerMain
      // 
      this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
      this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerMain.Name = "splitContainerMain";
      // 
      // splitContainerMain.Panel1
      // 
      this.splitContainerMain.Panel1.Controls.Add(this.tvCategory);
      // 
      // splitContainerMain.Panel2
      // 
      this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
      this.splitContainerMain.Size = new System.Drawing.Size(1021, 604);
      this.splitContainerMain.SplitterDistance = 297;
      this.splitContainerMain.SplitterWidth = 5;
      this.splitContainerMain.TabIndex = 1;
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
      this.tvCategory.Size = new System.Drawing.Size(297, 604);
      this.tvCategory.TabIndex = 2;
      this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
      // 
      // splitContainerRight
      // 
      this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
      this.splitContainerRight.Margin = new System.Windows.Forms.Padding(4);
      this.splitContainerRight.Name = "splitContainerRight";
      this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerRight.Panel1
      // 
      this.splitContainerRight.Panel1.Controls.Add(this.lvParent);
      // 
      // splitContainerRight.Panel2
      // 
      this.splitContainerRight.Panel2.Controls.Add(this.lvChild);
      this.splitContainerRight.Size = new System.Drawing.Size(719, 604);
      this.splitContainerRight.SplitterDistance = 325;
      this.splitContainerRight.SplitterWidth = 5;
      this.splitContainerRight.TabIndex = 0;
      // 
      // lvParent
      // 
      this.lvParent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colParentDisplayNo,
            this.colParentTitle,
            this.colParentKeyword,
            this.colParentResourceType,
            this.colParentType,
            this.colParentFont,
            this.colParentAuthor,
            this.colParentNormalImg,
            this.colParentProcessImg,
            this.colParentOriginalImg,
            this.colParentDesc});
      this.lvParent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvParent.FullRowSelect = true;
      this.lvParent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvParent.HideSelection = false;
      this.lvParent.Location = new System.Drawing.Point(0, 0);
      this.lvParent.Margin = new System.Windows.Forms.Padding(4);
      this.lvParent.MultiSelect = false;
      this.lvParent.Name = "lvParent";
      this.lvParent.Size = new System.Drawing.Size(719, 325);
      this.lvParent.TabIndex = 4;
      this.lvParent.UseCompatibleStateImageBehavior = false;
      this.lvParent.View = System.Windows.Forms.View.Details;
      this.lvParent.SelectedIndexChanged += new System.EventHandler(this.lvParent_SelectedIndexChanged);
      this.lvParent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvParent_MouseDoubleClick);
      // 
      // colParentDisplayNo
      // 
      this.colParentDisplayNo.Text = "编号";
      // 
      // colParentTitle
      // 
      this.colParentTitle.Text = "标题";
      this.colParentTitle.Width = 220;
      // 
      // colParentKeyword
      // 
      this.colParentKeyword.Text = "关键字";
      this.colParentKeyword.Width = 80;
      // 
      // colParentResourceType
      // 
      this.colParentResourceType.Text = "资源类型";
      this.colParentResourceType.Width = 80;
      // 
      // colParentType
      // 
      this.colParentType.Text = "笔画类型";
      this.colParentType.Width = 80;
      // 
      // colParentFont
      // 
      this.colParentFont.Text = "字体";
      // 
      // colParentAuthor
      // 
      this.colParentAuthor.Text = "作者";
      // 
      // colParentNormalImg
      // 
      this.colParentNormalImg.Text = "透明图";
      // 
      // colParentProcessImg
      // 
      this.colParentProcessImg.Text = "反白图";
      // 
      // colParentOriginalImg
      // 
      this.colParentOriginalImg.Text = "原帖图";
      // 
      // colParentDesc
      // 
      this.colParentDesc.Text = "描述";
      this.colParentDesc.Width = 160;
      // 
      // lvChild
      // 
      this.lvChild.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChildDisplayNo,
            this.colChildTitle,
            this.colChildKeyword,
            this.colChildProcessImage});
      this.lvChild.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvChild.FullRowSelect = true;
      this.lvChild.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvChild.HideSelection = false;
      this.lvChild.LargeImageList = this.imageChild;
      this.lvChild.Location = new System.Drawing.Point(0, 0);
      this.lvChild.Margin = new System.Windows.Forms.Padding(4);
      this.lvChild.MultiSelect = false;
      this.lvChild.Name = "lvChild";
      this.lvChild.Size = new System.Drawing.Size(719, 274);
      this.lvChild.TabIndex = 4;
      this.lvChild.UseCompatibleStateImageBehavior = false;
      this.lvChild.DoubleClick += new System.EventHandler(this.lvChild_DoubleClick);
      // 
      // colChildDisplayNo
      // 
      this.colChildDisplayNo.Text = "序号";
      // 
      // colChildTitle
      // 
      this.colChildTitle.Text = "标题";
      this.colChildTitle.Width = 80;
      // 
      // colChildKeyword
      // 
      this.colChildKeyword.Text = "关键字";
      this.colChildKeyword.Width = 80;
      // 
      // colChildProcessImage
      // 
      this.colChildProcessImage.Text = "笔画图片";
      // 
      // UCCalligraphyStroke
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainerMain);
      this.Margin = new System.Windows.Forms.Padding(5);
      this.Name = "UCCalligraphyStroke";
      this.Size = new System.Drawing.Size(1021, 604);
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.splitContainerRight.Panel1.ResumeLayout(false);
      this.splitContainerRight.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
      this.splitContainerRight.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ImageList imageChild;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TreeView tvCategory;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private System.Windows.Forms.ListView lvParent;
        private System.Windows.Forms.ColumnHeader colParentDisplayNo;
        private System.Windows.Forms.ColumnHeader colParentTitle;
        private System.Windows.Forms.ColumnHeader colParentKeyword;
        private System.Windows.Forms.ColumnHeader colParentFont;
        private System.Windows.Forms.ColumnHeader colParentAuthor;
        private System.Windows.Forms.ColumnHeader colParentDesc;
        private System.Windows.Forms.ListView lvChild;
        private System.Windows.Forms.ColumnHeader colChildDisplayNo;
        private System.Windows.Forms.ColumnHeader colChildTitle;
        private System.Windows.Forms.ColumnHeader colChildKeyword;
        private System.Windows.Forms.ColumnHeader colChildProcessImage;
    private System.Windows.Forms.ColumnHeader colParentResourceType;
    private System.Windows.Forms.ColumnHeader colParentType;
    private System.Windows.Forms.ColumnHeader colParentNormalImg;
    private System.Windows.Forms.ColumnHeader colParentProcessImg;
    private System.Windows.Forms.ColumnHeader colParentOriginalImg;
  }
}
