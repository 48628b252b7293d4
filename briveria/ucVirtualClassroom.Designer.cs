namespace briveria
{
    partial class UCVirtualClassroom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCVirtualClassroom));
            this.contextMenuStripCamera = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageListUser = new System.Windows.Forms.ImageList(this.components);
            this.lvUser = new System.Windows.Forms.ListView();
            this.txTips = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // contextMenuStripCamera
            // 
            this.contextMenuStripCamera.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripCamera.Name = "contextMenuStripCamera";
            this.contextMenuStripCamera.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripCamera.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripCamera_ItemClicked);
            // 
            // imageListUser
            // 
            this.imageListUser.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUser.ImageStream")));
            this.imageListUser.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUser.Images.SetKeyName(0, "nav_me.png");
            this.imageListUser.Images.SetKeyName(1, "nav_me2.png");
            // 
            // lvUser
            // 
            this.lvUser.ContextMenuStrip = this.contextMenuStripCamera;
            this.lvUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUser.HideSelection = false;
            this.lvUser.LargeImageList = this.imageListUser;
            this.lvUser.Location = new System.Drawing.Point(0, 0);
            this.lvUser.Margin = new System.Windows.Forms.Padding(4);
            this.lvUser.MultiSelect = false;
            this.lvUser.Name = "lvUser";
            this.lvUser.Size = new System.Drawing.Size(416, 298);
            this.lvUser.TabIndex = 1;
            this.lvUser.TileSize = new System.Drawing.Size(128, 128);
            this.lvUser.UseCompatibleStateImageBehavior = false;
            this.lvUser.SelectedIndexChanged += new System.EventHandler(this.lvUser_SelectedIndexChanged);
            this.lvUser.Click += new System.EventHandler(this.lvUser_Click);
            this.lvUser.DoubleClick += new System.EventHandler(this.lvUser_DoubleClick);
            // 
            // txTips
            // 
            this.txTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txTips.Location = new System.Drawing.Point(28, 24);
            this.txTips.Multiline = true;
            this.txTips.Name = "txTips";
            this.txTips.ReadOnly = true;
            this.txTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txTips.Size = new System.Drawing.Size(362, 237);
            this.txTips.TabIndex = 2;
            // 
            // UCVirtualClassroom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txTips);
            this.Controls.Add(this.lvUser);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCVirtualClassroom";
            this.Size = new System.Drawing.Size(416, 298);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripCamera;
        private System.Windows.Forms.ImageList imageListUser;
        private System.Windows.Forms.ListView lvUser;
        private System.Windows.Forms.TextBox txTips;
    }
}
