namespace briveria.train
{
    partial class UCTrainClassWorkCorrect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTrainClassWorkCorrect));
            this.imageListWork = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvTrainClass = new System.Windows.Forms.ListView();
            this.lvTrainLesson = new System.Windows.Forms.ListView();
            this.lvWork = new System.Windows.Forms.ListView();
            this.skinToolStripWork = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripBtnComment = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSubmit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.skinToolStripWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListWork
            // 
            this.imageListWork.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWork.ImageStream")));
            this.imageListWork.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWork.Images.SetKeyName(0, "img.png");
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
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvWork);
            this.splitContainer1.Panel2.Controls.Add(this.skinToolStripWork);
            this.splitContainer1.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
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
            this.splitContainer2.Panel1.Controls.Add(this.lvTrainClass);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lvTrainLesson);
            this.splitContainer2.Size = new System.Drawing.Size(233, 605);
            this.splitContainer2.SplitterDistance = 301;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvTrainClass
            // 
            this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTrainClass.HideSelection = false;
            this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
            this.lvTrainClass.Margin = new System.Windows.Forms.Padding(4);
            this.lvTrainClass.MultiSelect = false;
            this.lvTrainClass.Name = "lvTrainClass";
            this.lvTrainClass.Size = new System.Drawing.Size(233, 301);
            this.lvTrainClass.TabIndex = 1;
            this.lvTrainClass.TileSize = new System.Drawing.Size(196, 28);
            this.lvTrainClass.UseCompatibleStateImageBehavior = false;
            this.lvTrainClass.View = System.Windows.Forms.View.Tile;
            this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
            // 
            // lvTrainLesson
            // 
            this.lvTrainLesson.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lvTrainLesson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainLesson.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTrainLesson.HideSelection = false;
            this.lvTrainLesson.Location = new System.Drawing.Point(0, 0);
            this.lvTrainLesson.Margin = new System.Windows.Forms.Padding(4);
            this.lvTrainLesson.MultiSelect = false;
            this.lvTrainLesson.Name = "lvTrainLesson";
            this.lvTrainLesson.Size = new System.Drawing.Size(233, 299);
            this.lvTrainLesson.TabIndex = 1;
            this.lvTrainLesson.TileSize = new System.Drawing.Size(56, 44);
            this.lvTrainLesson.UseCompatibleStateImageBehavior = false;
            this.lvTrainLesson.View = System.Windows.Forms.View.Tile;
            this.lvTrainLesson.SelectedIndexChanged += new System.EventHandler(this.lvTrainLesson_SelectedIndexChanged);
            // 
            // lvWork
            // 
            this.lvWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWork.HideSelection = false;
            this.lvWork.LargeImageList = this.imageListWork;
            this.lvWork.Location = new System.Drawing.Point(0, 25);
            this.lvWork.Margin = new System.Windows.Forms.Padding(4);
            this.lvWork.MultiSelect = false;
            this.lvWork.Name = "lvWork";
            this.lvWork.ShowItemToolTips = true;
            this.lvWork.Size = new System.Drawing.Size(941, 580);
            this.lvWork.SmallImageList = this.imageListWork;
            this.lvWork.TabIndex = 3;
            this.lvWork.UseCompatibleStateImageBehavior = false;
            this.lvWork.SelectedIndexChanged += new System.EventHandler(this.lvWork_SelectedIndexChanged);
            this.lvWork.DoubleClick += new System.EventHandler(this.lvWork_DoubleClick);
            // 
            // skinToolStripWork
            // 
            this.skinToolStripWork.Arrow = System.Drawing.Color.Black;
            this.skinToolStripWork.Back = System.Drawing.Color.White;
            this.skinToolStripWork.BackRadius = 4;
            this.skinToolStripWork.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.skinToolStripWork.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.skinToolStripWork.BaseFore = System.Drawing.Color.Black;
            this.skinToolStripWork.BaseForeAnamorphosis = false;
            this.skinToolStripWork.BaseForeAnamorphosisBorder = 4;
            this.skinToolStripWork.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.skinToolStripWork.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.skinToolStripWork.BaseHoverFore = System.Drawing.Color.White;
            this.skinToolStripWork.BaseItemAnamorphosis = true;
            this.skinToolStripWork.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemBorderShow = true;
            this.skinToolStripWork.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("skinToolStripWork.BaseItemDown")));
            this.skinToolStripWork.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("skinToolStripWork.BaseItemMouse")));
            this.skinToolStripWork.BaseItemNorml = null;
            this.skinToolStripWork.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemRadius = 4;
            this.skinToolStripWork.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BindTabControl = null;
            this.skinToolStripWork.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinToolStripWork.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinToolStripWork.Fore = System.Drawing.Color.Black;
            this.skinToolStripWork.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.skinToolStripWork.HoverFore = System.Drawing.Color.White;
            this.skinToolStripWork.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.skinToolStripWork.ItemAnamorphosis = true;
            this.skinToolStripWork.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemBorderShow = true;
            this.skinToolStripWork.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemRadius = 4;
            this.skinToolStripWork.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnComment,
            this.toolStripBtnUpload,
            this.toolStripBtnSubmit});
            this.skinToolStripWork.Location = new System.Drawing.Point(0, 0);
            this.skinToolStripWork.Name = "skinToolStripWork";
            this.skinToolStripWork.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.Size = new System.Drawing.Size(941, 25);
            this.skinToolStripWork.SkinAllColor = true;
            this.skinToolStripWork.TabIndex = 5;
            this.skinToolStripWork.Text = "skinToolStrip1";
            this.skinToolStripWork.TitleAnamorphosis = true;
            this.skinToolStripWork.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.skinToolStripWork.TitleRadius = 4;
            this.skinToolStripWork.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolStripBtnComment
            // 
            this.toolStripBtnComment.Image = global::briveria.Properties.Resources.pencil;
            this.toolStripBtnComment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnComment.Name = "toolStripBtnComment";
            this.toolStripBtnComment.Size = new System.Drawing.Size(55, 22);
            this.toolStripBtnComment.Text = "批注";
            this.toolStripBtnComment.Click += new System.EventHandler(this.toolStripBtnComment_Click);
            // 
            // toolStripBtnUpload
            // 
            this.toolStripBtnUpload.Image = global::briveria.Properties.Resources.image_add;
            this.toolStripBtnUpload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUpload.Name = "toolStripBtnUpload";
            this.toolStripBtnUpload.Size = new System.Drawing.Size(87, 22);
            this.toolStripBtnUpload.Text = "上传图片";
            this.toolStripBtnUpload.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
            // 
            // toolStripBtnSubmit
            // 
            this.toolStripBtnSubmit.Image = global::briveria.Properties.Resources.ok;
            this.toolStripBtnSubmit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSubmit.Name = "toolStripBtnSubmit";
            this.toolStripBtnSubmit.Size = new System.Drawing.Size(87, 22);
            this.toolStripBtnSubmit.Text = "提交作业";
            this.toolStripBtnSubmit.Click += new System.EventHandler(this.toolStripBtnSubmit_Click);
            // 
            // UCTrainClassWorkCorrect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCTrainClassWorkCorrect";
            this.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.skinToolStripWork.ResumeLayout(false);
            this.skinToolStripWork.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageListWork;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvTrainClass;
        private System.Windows.Forms.ListView lvTrainLesson;
        private System.Windows.Forms.ListView lvWork;
        private CCWin.SkinControl.SkinToolStrip skinToolStripWork;
        private System.Windows.Forms.ToolStripButton toolStripBtnComment;
        private System.Windows.Forms.ToolStripButton toolStripBtnUpload;
        private System.Windows.Forms.ToolStripButton toolStripBtnSubmit;
    }
}
