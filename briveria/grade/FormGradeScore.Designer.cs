namespace briveria.grade
{
    partial class FormGradeScore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGradeScore));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.cbxItem = new CCWin.SkinControl.SkinComboBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelScoreCard = new System.Windows.Forms.Panel();
            this.groupBoxComment = new System.Windows.Forms.GroupBox();
            this.txCardComment = new CCWin.SkinControl.SkinTextBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.rbViewVideo = new CCWin.SkinControl.SkinRadioButton();
            this.rbViewImage = new CCWin.SkinControl.SkinRadioButton();
            this.flowLayoutPanelViewSelect = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBoxComment.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.flowLayoutPanelViewSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.cbxItem);
            this.panelBtn.Controls.Add(this.lblItem);
            this.panelBtn.Controls.Add(this.flowLayoutPanelViewSelect);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 604);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(1357, 62);
            this.panelBtn.TabIndex = 16;
            // 
            // cbxItem
            // 
            this.cbxItem.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxItem.BorderColor = System.Drawing.Color.Gray;
            this.cbxItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxItem.FormattingEnabled = true;
            this.cbxItem.Location = new System.Drawing.Point(72, 19);
            this.cbxItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxItem.Name = "cbxItem";
            this.cbxItem.Size = new System.Drawing.Size(296, 26);
            this.cbxItem.TabIndex = 26;
            this.cbxItem.WaterText = "";
            this.cbxItem.SelectedIndexChanged += new System.EventHandler(this.cbxItem_SelectedIndexChanged);
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(25, 23);
            this.lblItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(37, 15);
            this.lblItem.TabIndex = 25;
            this.lblItem.Text = "作品";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(1237, 17);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(1130, 17);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 28);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1357, 576);
            this.splitContainer1.SplitterDistance = 661;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.mediaPlayer);
            this.panel1.Controls.Add(this.picImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 576);
            this.panel1.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.lblTips.Location = new System.Drawing.Point(163, 262);
            this.lblTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(339, 52);
            this.lblTips.TabIndex = 9;
            this.lblTips.Text = "正在加载";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.mediaPlayer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(661, 576);
            this.mediaPlayer.TabIndex = 10;
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Black;
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(661, 576);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 11;
            this.picImage.TabStop = false;
            this.picImage.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelScoreCard);
            this.panel2.Controls.Add(this.groupBoxComment);
            this.panel2.Controls.Add(this.panelInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(691, 576);
            this.panel2.TabIndex = 0;
            // 
            // panelScoreCard
            // 
            this.panelScoreCard.AutoScroll = true;
            this.panelScoreCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.panelScoreCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScoreCard.Location = new System.Drawing.Point(0, 144);
            this.panelScoreCard.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelScoreCard.Name = "panelScoreCard";
            this.panelScoreCard.Size = new System.Drawing.Size(691, 350);
            this.panelScoreCard.TabIndex = 3;
            // 
            // groupBoxComment
            // 
            this.groupBoxComment.Controls.Add(this.txCardComment);
            this.groupBoxComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxComment.Location = new System.Drawing.Point(0, 494);
            this.groupBoxComment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxComment.Name = "groupBoxComment";
            this.groupBoxComment.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBoxComment.Size = new System.Drawing.Size(691, 82);
            this.groupBoxComment.TabIndex = 4;
            this.groupBoxComment.TabStop = false;
            this.groupBoxComment.Text = "评语";
            // 
            // txCardComment
            // 
            this.txCardComment.BackColor = System.Drawing.Color.Transparent;
            this.txCardComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCardComment.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCardComment.Icon = null;
            this.txCardComment.IconIsButton = false;
            this.txCardComment.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardComment.IsPasswordChat = '\0';
            this.txCardComment.IsSystemPasswordChar = false;
            this.txCardComment.Lines = new string[0];
            this.txCardComment.Location = new System.Drawing.Point(4, 21);
            this.txCardComment.Margin = new System.Windows.Forms.Padding(0);
            this.txCardComment.MaxLength = 32767;
            this.txCardComment.MinimumSize = new System.Drawing.Size(37, 35);
            this.txCardComment.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCardComment.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardComment.Multiline = true;
            this.txCardComment.Name = "txCardComment";
            this.txCardComment.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txCardComment.Padding = new System.Windows.Forms.Padding(7);
            this.txCardComment.ReadOnly = false;
            this.txCardComment.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txCardComment.Size = new System.Drawing.Size(683, 58);
            // 
            // txCardComment.BaseText
            // 
            this.txCardComment.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txCardComment.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCardComment.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txCardComment.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txCardComment.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txCardComment.SkinTxt.Multiline = true;
            this.txCardComment.SkinTxt.Name = "BaseText";
            this.txCardComment.SkinTxt.Size = new System.Drawing.Size(669, 44);
            this.txCardComment.SkinTxt.TabIndex = 0;
            this.txCardComment.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCardComment.SkinTxt.WaterText = "";
            this.txCardComment.TabIndex = 8;
            this.txCardComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txCardComment.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCardComment.WaterText = "";
            this.txCardComment.WordWrap = true;
            // 
            // panelInfo
            // 
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.lblInfo);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(691, 144);
            this.panelInfo.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(689, 142);
            this.lblInfo.TabIndex = 1;
            // 
            // rbViewVideo
            // 
            this.rbViewVideo.AutoSize = true;
            this.rbViewVideo.BackColor = System.Drawing.Color.Transparent;
            this.rbViewVideo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbViewVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbViewVideo.DownBack = null;
            this.rbViewVideo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbViewVideo.LightEffect = false;
            this.rbViewVideo.Location = new System.Drawing.Point(70, 3);
            this.rbViewVideo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbViewVideo.MouseBack = null;
            this.rbViewVideo.Name = "rbViewVideo";
            this.rbViewVideo.NormlBack = null;
            this.rbViewVideo.SelectedDownBack = null;
            this.rbViewVideo.SelectedMouseBack = null;
            this.rbViewVideo.SelectedNormlBack = null;
            this.rbViewVideo.Size = new System.Drawing.Size(58, 19);
            this.rbViewVideo.TabIndex = 4;
            this.rbViewVideo.Text = "视频";
            this.rbViewVideo.UseVisualStyleBackColor = false;
            this.rbViewVideo.CheckedChanged += new System.EventHandler(this.rbView_CheckedChanged);
            // 
            // rbViewImage
            // 
            this.rbViewImage.AutoSize = true;
            this.rbViewImage.BackColor = System.Drawing.Color.Transparent;
            this.rbViewImage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbViewImage.Checked = true;
            this.rbViewImage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbViewImage.DownBack = null;
            this.rbViewImage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbViewImage.LightEffect = false;
            this.rbViewImage.Location = new System.Drawing.Point(4, 3);
            this.rbViewImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbViewImage.MouseBack = null;
            this.rbViewImage.Name = "rbViewImage";
            this.rbViewImage.NormlBack = null;
            this.rbViewImage.SelectedDownBack = null;
            this.rbViewImage.SelectedMouseBack = null;
            this.rbViewImage.SelectedNormlBack = null;
            this.rbViewImage.Size = new System.Drawing.Size(58, 19);
            this.rbViewImage.TabIndex = 5;
            this.rbViewImage.TabStop = true;
            this.rbViewImage.Text = "图片";
            this.rbViewImage.UseVisualStyleBackColor = false;
            this.rbViewImage.CheckedChanged += new System.EventHandler(this.rbView_CheckedChanged);
            // 
            // flowLayoutPanelViewSelect
            // 
            this.flowLayoutPanelViewSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanelViewSelect.AutoSize = true;
            this.flowLayoutPanelViewSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelViewSelect.Controls.Add(this.rbViewImage);
            this.flowLayoutPanelViewSelect.Controls.Add(this.rbViewVideo);
            this.flowLayoutPanelViewSelect.Location = new System.Drawing.Point(487, 19);
            this.flowLayoutPanelViewSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.flowLayoutPanelViewSelect.Name = "flowLayoutPanelViewSelect";
            this.flowLayoutPanelViewSelect.Size = new System.Drawing.Size(132, 25);
            this.flowLayoutPanelViewSelect.TabIndex = 2;
            // 
            // FormGradeScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1365, 670);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormGradeScore";
            this.Text = "作品评分";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGradeScore_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGradeScore_FormClosed);
            this.Load += new System.EventHandler(this.FormGradeScore_Load);
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBoxComment.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.flowLayoutPanelViewSelect.ResumeLayout(false);
            this.flowLayoutPanelViewSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinComboBox cbxItem;
        private System.Windows.Forms.Label lblItem;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTips;
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelScoreCard;
        private System.Windows.Forms.GroupBox groupBoxComment;
        private CCWin.SkinControl.SkinTextBox txCardComment;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelViewSelect;
        private CCWin.SkinControl.SkinRadioButton rbViewImage;
        private CCWin.SkinControl.SkinRadioButton rbViewVideo;
    }
}
