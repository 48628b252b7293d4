namespace briveria
{
    partial class UCStudentFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStudentFile));
            this.imageListUser = new System.Windows.Forms.ImageList(this.components);
            this.imageListFile = new System.Windows.Forms.ImageList(this.components);
            this.panelBtns = new System.Windows.Forms.Panel();
            this.txSelTips = new System.Windows.Forms.TextBox();
            this.cbxCameraIndex = new CCWin.SkinControl.SkinComboBox();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblPageTips = new System.Windows.Forms.Label();
            this.flowLayoutPanelBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUpload = new CCWin.SkinControl.SkinButton();
            this.btnPhoto = new CCWin.SkinControl.SkinButton();
            this.btnVideo = new CCWin.SkinControl.SkinButton();
            this.btnDelete = new CCWin.SkinControl.SkinButton();
            this.btnCopyToTrain = new CCWin.SkinControl.SkinButton();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.lvFile = new System.Windows.Forms.ListView();
            this.lvUser = new System.Windows.Forms.ListView();
            this.panelBtns.SuspendLayout();
            this.flowLayoutPanelBtns.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListUser
            // 
            this.imageListUser.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUser.ImageStream")));
            this.imageListUser.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUser.Images.SetKeyName(0, "nav_me.png");
            // 
            // imageListFile
            // 
            this.imageListFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFile.ImageStream")));
            this.imageListFile.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFile.Images.SetKeyName(0, "doc.png");
            this.imageListFile.Images.SetKeyName(1, "img.png");
            this.imageListFile.Images.SetKeyName(2, "video.png");
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.txSelTips);
            this.panelBtns.Controls.Add(this.cbxCameraIndex);
            this.panelBtns.Controls.Add(this.btnPageNext);
            this.panelBtns.Controls.Add(this.btnPagePrev);
            this.panelBtns.Controls.Add(this.lblPageTips);
            this.panelBtns.Controls.Add(this.flowLayoutPanelBtns);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtns.Location = new System.Drawing.Point(0, 534);
            this.panelBtns.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(1170, 66);
            this.panelBtns.TabIndex = 2;
            // 
            // txSelTips
            // 
            this.txSelTips.Location = new System.Drawing.Point(738, 4);
            this.txSelTips.Multiline = true;
            this.txSelTips.Name = "txSelTips";
            this.txSelTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txSelTips.Size = new System.Drawing.Size(167, 59);
            this.txSelTips.TabIndex = 26;
            // 
            // cbxCameraIndex
            // 
            this.cbxCameraIndex.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxCameraIndex.BorderColor = System.Drawing.Color.Gray;
            this.cbxCameraIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxCameraIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCameraIndex.FormattingEnabled = true;
            this.cbxCameraIndex.Location = new System.Drawing.Point(619, 21);
            this.cbxCameraIndex.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCameraIndex.Name = "cbxCameraIndex";
            this.cbxCameraIndex.Size = new System.Drawing.Size(111, 26);
            this.cbxCameraIndex.TabIndex = 25;
            this.cbxCameraIndex.WaterText = "";
            this.cbxCameraIndex.SelectedIndexChanged += new System.EventHandler(this.cbxCameraIndex_SelectedIndexChanged);
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Location = new System.Drawing.Point(1107, 20);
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
            this.btnPagePrev.Location = new System.Drawing.Point(1061, 20);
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
            // lblPageTips
            // 
            this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageTips.Location = new System.Drawing.Point(785, 20);
            this.lblPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageTips.Name = "lblPageTips";
            this.lblPageTips.Size = new System.Drawing.Size(268, 29);
            this.lblPageTips.TabIndex = 7;
            this.lblPageTips.Text = "0/0";
            this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanelBtns
            // 
            this.flowLayoutPanelBtns.Controls.Add(this.btnUpload);
            this.flowLayoutPanelBtns.Controls.Add(this.btnPhoto);
            this.flowLayoutPanelBtns.Controls.Add(this.btnVideo);
            this.flowLayoutPanelBtns.Controls.Add(this.btnDelete);
            this.flowLayoutPanelBtns.Controls.Add(this.btnCopyToTrain);
            this.flowLayoutPanelBtns.Location = new System.Drawing.Point(23, 16);
            this.flowLayoutPanelBtns.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelBtns.Name = "flowLayoutPanelBtns";
            this.flowLayoutPanelBtns.Size = new System.Drawing.Size(592, 36);
            this.flowLayoutPanelBtns.TabIndex = 4;
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpload.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnUpload.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnUpload.Location = new System.Drawing.Point(4, 4);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnUpload.Size = new System.Drawing.Size(100, 29);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "上传文件";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Visible = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnPhoto
            // 
            this.btnPhoto.BackColor = System.Drawing.Color.Transparent;
            this.btnPhoto.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPhoto.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPhoto.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPhoto.Location = new System.Drawing.Point(112, 4);
            this.btnPhoto.Margin = new System.Windows.Forms.Padding(4);
            this.btnPhoto.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPhoto.Size = new System.Drawing.Size(100, 29);
            this.btnPhoto.TabIndex = 2;
            this.btnPhoto.Text = "拍照上传";
            this.btnPhoto.UseVisualStyleBackColor = false;
            this.btnPhoto.Visible = false;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // btnVideo
            // 
            this.btnVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnVideo.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnVideo.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnVideo.Location = new System.Drawing.Point(220, 4);
            this.btnVideo.Margin = new System.Windows.Forms.Padding(4);
            this.btnVideo.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnVideo.Size = new System.Drawing.Size(100, 29);
            this.btnVideo.TabIndex = 3;
            this.btnVideo.Text = "录像上传";
            this.btnVideo.UseVisualStyleBackColor = false;
            this.btnVideo.Visible = false;
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDelete.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDelete.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDelete.Location = new System.Drawing.Point(328, 4);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnDelete.Size = new System.Drawing.Size(100, 29);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除文件";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopyToTrain
            // 
            this.btnCopyToTrain.BackColor = System.Drawing.Color.Transparent;
            this.btnCopyToTrain.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCopyToTrain.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnCopyToTrain.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCopyToTrain.Location = new System.Drawing.Point(436, 4);
            this.btnCopyToTrain.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopyToTrain.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnCopyToTrain.Name = "btnCopyToTrain";
            this.btnCopyToTrain.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnCopyToTrain.Size = new System.Drawing.Size(139, 29);
            this.btnCopyToTrain.TabIndex = 4;
            this.btnCopyToTrain.Text = "复制到备课资料";
            this.btnCopyToTrain.UseVisualStyleBackColor = false;
            this.btnCopyToTrain.Visible = false;
            this.btnCopyToTrain.Click += new System.EventHandler(this.btnCopyToTrain_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.lvFile);
            this.panelContainer.Controls.Add(this.lvUser);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(1170, 534);
            this.panelContainer.TabIndex = 3;
            // 
            // lvFile
            // 
            this.lvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFile.HideSelection = false;
            this.lvFile.LargeImageList = this.imageListFile;
            this.lvFile.Location = new System.Drawing.Point(348, 0);
            this.lvFile.Margin = new System.Windows.Forms.Padding(4);
            this.lvFile.MultiSelect = false;
            this.lvFile.Name = "lvFile";
            this.lvFile.Size = new System.Drawing.Size(822, 534);
            this.lvFile.TabIndex = 1;
            this.lvFile.UseCompatibleStateImageBehavior = false;
            this.lvFile.SelectedIndexChanged += new System.EventHandler(this.lvFile_SelectedIndexChanged);
            this.lvFile.DoubleClick += new System.EventHandler(this.lvFile_DoubleClick);
            // 
            // lvUser
            // 
            this.lvUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvUser.HideSelection = false;
            this.lvUser.LargeImageList = this.imageListUser;
            this.lvUser.Location = new System.Drawing.Point(0, 0);
            this.lvUser.Margin = new System.Windows.Forms.Padding(4);
            this.lvUser.MultiSelect = false;
            this.lvUser.Name = "lvUser";
            this.lvUser.Size = new System.Drawing.Size(348, 534);
            this.lvUser.TabIndex = 0;
            this.lvUser.UseCompatibleStateImageBehavior = false;
            this.lvUser.SelectedIndexChanged += new System.EventHandler(this.lvUser_SelectedIndexChanged);
            // 
            // UCStudentFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.panelBtns);
            this.Name = "UCStudentFile";
            this.Size = new System.Drawing.Size(1170, 600);
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            this.flowLayoutPanelBtns.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageListUser;
        private System.Windows.Forms.ImageList imageListFile;
        private System.Windows.Forms.Panel panelBtns;
        private CCWin.SkinControl.SkinComboBox cbxCameraIndex;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private System.Windows.Forms.Label lblPageTips;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelBtns;
        private CCWin.SkinControl.SkinButton btnUpload;
        private CCWin.SkinControl.SkinButton btnPhoto;
        private CCWin.SkinControl.SkinButton btnVideo;
        private CCWin.SkinControl.SkinButton btnDelete;
        private CCWin.SkinControl.SkinButton btnCopyToTrain;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.ListView lvFile;
        private System.Windows.Forms.ListView lvUser;
        private System.Windows.Forms.TextBox txSelTips;
    }
}
