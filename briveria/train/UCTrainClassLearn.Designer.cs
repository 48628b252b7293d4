namespace briveria.train
{
    partial class UCTrainClassLearn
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTrainClassLearn));
            this.contextMenuLessonFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddLessonFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelLessonFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddLessonArticle = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelLessonArticle = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListContent = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvTrainClass = new System.Windows.Forms.ListView();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.lvTrainLesson = new System.Windows.Forms.ListView();
            this.rbtnsLearnMode = new UCRadioButtonList();
            this.lvContent = new System.Windows.Forms.ListView();
            this.contextMenuLessonFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuLessonFile
            // 
            this.contextMenuLessonFile.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuLessonFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddLessonFile,
            this.miDelLessonFile,
            this.miAddLessonArticle,
            this.miDelLessonArticle});
            this.contextMenuLessonFile.Name = "contextMenuLessonFile";
            this.contextMenuLessonFile.Size = new System.Drawing.Size(301, 200);
            this.contextMenuLessonFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLessonFile_Opening);
            // 
            // miAddLessonFile
            // 
            this.miAddLessonFile.Name = "miAddLessonFile";
            this.miAddLessonFile.Size = new System.Drawing.Size(300, 38);
            this.miAddLessonFile.Text = "增加备课资料";
            this.miAddLessonFile.Click += new System.EventHandler(this.miAddLessonFile_Click);
            // 
            // miDelLessonFile
            // 
            this.miDelLessonFile.Name = "miDelLessonFile";
            this.miDelLessonFile.Size = new System.Drawing.Size(300, 38);
            this.miDelLessonFile.Text = "删除备课资料";
            this.miDelLessonFile.Click += new System.EventHandler(this.miDelLessonFile_Click);
            // 
            // miAddLessonArticle
            // 
            this.miAddLessonArticle.Name = "miAddLessonArticle";
            this.miAddLessonArticle.Size = new System.Drawing.Size(300, 38);
            this.miAddLessonArticle.Text = "查询关联文库";
            this.miAddLessonArticle.Click += new System.EventHandler(this.miAddLessonArticle_Click);
            // 
            // miDelLessonArticle
            // 
            this.miDelLessonArticle.Name = "miDelLessonArticle";
            this.miDelLessonArticle.Size = new System.Drawing.Size(300, 38);
            this.miDelLessonArticle.Text = "删除关联文库";
            this.miDelLessonArticle.Click += new System.EventHandler(this.miDelLessonArticle_Click);
            // 
            // imageListContent
            // 
            this.imageListContent.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContent.ImageStream")));
            this.imageListContent.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListContent.Images.SetKeyName(0, "doc.png");
            this.imageListContent.Images.SetKeyName(1, "img.png");
            this.imageListContent.Images.SetKeyName(2, "video.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(6);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvContent);
            this.splitContainer1.Panel2MinSize = 250;
            this.splitContainer1.Size = new System.Drawing.Size(1682, 1072);
            this.splitContainer1.SplitterDistance = 717;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(6);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvTrainClass);
            this.splitContainer2.Panel1MinSize = 200;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelLeftBottom);
            this.splitContainer2.Panel2MinSize = 200;
            this.splitContainer2.Size = new System.Drawing.Size(717, 1072);
            this.splitContainer2.SplitterDistance = 480;
            this.splitContainer2.SplitterWidth = 8;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvTrainClass
            // 
            this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F);
            this.lvTrainClass.HideSelection = false;
            this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
            this.lvTrainClass.Margin = new System.Windows.Forms.Padding(6);
            this.lvTrainClass.MultiSelect = false;
            this.lvTrainClass.Name = "lvTrainClass";
            this.lvTrainClass.Size = new System.Drawing.Size(717, 480);
            this.lvTrainClass.TabIndex = 0;
            this.lvTrainClass.TileSize = new System.Drawing.Size(556, 28);
            this.lvTrainClass.UseCompatibleStateImageBehavior = false;
            this.lvTrainClass.View = System.Windows.Forms.View.Tile;
            this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.Controls.Add(this.lvTrainLesson);
            this.panelLeftBottom.Controls.Add(this.rbtnsLearnMode);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBottom.Margin = new System.Windows.Forms.Padding(6);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(717, 584);
            this.panelLeftBottom.TabIndex = 0;
            // 
            // lvTrainLesson
            // 
            this.lvTrainLesson.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lvTrainLesson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainLesson.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTrainLesson.HideSelection = false;
            this.lvTrainLesson.Location = new System.Drawing.Point(0, 0);
            this.lvTrainLesson.Margin = new System.Windows.Forms.Padding(6);
            this.lvTrainLesson.MultiSelect = false;
            this.lvTrainLesson.Name = "lvTrainLesson";
            this.lvTrainLesson.Size = new System.Drawing.Size(717, 523);
            this.lvTrainLesson.TabIndex = 1;
            this.lvTrainLesson.TileSize = new System.Drawing.Size(356, 44);
            this.lvTrainLesson.UseCompatibleStateImageBehavior = false;
            this.lvTrainLesson.View = System.Windows.Forms.View.Tile;
            this.lvTrainLesson.SelectedIndexChanged += new System.EventHandler(this.lvTrainLesson_SelectedIndexChanged);
            // 
            // rbtnsLearnMode
            // 
            this.rbtnsLearnMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rbtnsLearnMode.Location = new System.Drawing.Point(0, 523);
            this.rbtnsLearnMode.Margin = new System.Windows.Forms.Padding(6);
            this.rbtnsLearnMode.Name = "rbtnsLearnMode";
            this.rbtnsLearnMode.Size = new System.Drawing.Size(717, 61);
            this.rbtnsLearnMode.TabIndex = 2;
            this.rbtnsLearnMode.Visible = false;
            this.rbtnsLearnMode.CheckedChanged += new UCRadioButtonList.CheckedChangedHandler(this.rbtnsLearnMode_CheckedChanged);
            // 
            // lvContent
            // 
            this.lvContent.ContextMenuStrip = this.contextMenuLessonFile;
            this.lvContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvContent.HideSelection = false;
            this.lvContent.LargeImageList = this.imageListContent;
            this.lvContent.Location = new System.Drawing.Point(0, 0);
            this.lvContent.Margin = new System.Windows.Forms.Padding(6);
            this.lvContent.MultiSelect = false;
            this.lvContent.Name = "lvContent";
            this.lvContent.Size = new System.Drawing.Size(957, 1072);
            this.lvContent.SmallImageList = this.imageListContent;
            this.lvContent.TabIndex = 0;
            this.lvContent.UseCompatibleStateImageBehavior = false;
            this.lvContent.DoubleClick += new System.EventHandler(this.lvContent_DoubleClick);
            // 
            // UCTrainClassLearn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "UCTrainClassLearn";
            this.Size = new System.Drawing.Size(1682, 1072);
            this.contextMenuLessonFile.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panelLeftBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuLessonFile;
        private System.Windows.Forms.ToolStripMenuItem miAddLessonFile;
        private System.Windows.Forms.ToolStripMenuItem miDelLessonFile;
        private System.Windows.Forms.ToolStripMenuItem miAddLessonArticle;
        private System.Windows.Forms.ToolStripMenuItem miDelLessonArticle;
        private System.Windows.Forms.ImageList imageListContent;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panelLeftBottom;
        private System.Windows.Forms.ListView lvTrainClass;
        private System.Windows.Forms.ListView lvTrainLesson;
        private System.Windows.Forms.ListView lvContent;
        private UCRadioButtonList rbtnsLearnMode;
    }
}
