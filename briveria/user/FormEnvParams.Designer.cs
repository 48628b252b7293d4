namespace briveria.user
{
    partial class FormEnvParams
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnvParams));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.cbxAutoOpenHome = new CCWin.SkinControl.SkinCheckBox();
            this.cbxCanSelectShareUsers = new CCWin.SkinControl.SkinCheckBox();
            this.gbOmcsParams = new System.Windows.Forms.GroupBox();
            this.tvOmcsAudioVideoDevices = new System.Windows.Forms.TreeView();
            this.cbxOmcsShowRealtimeInfo = new CCWin.SkinControl.SkinCheckBox();
            this.rbtnsOmcsPrefer = new UCRadioButtonList();
            this.btnSelectOmcsCameraIndex = new CCWin.SkinControl.SkinButton();
            this.txOmcsCameraIndex = new CCWin.SkinControl.SkinTextBox();
            this.btnSelectOmcsVideoSize = new CCWin.SkinControl.SkinButton();
            this.lblOmcsAudioVideoDevices = new System.Windows.Forms.Label();
            this.lblOmcsPrefer = new System.Windows.Forms.Label();
            this.lblOmcsCameraIndex = new System.Windows.Forms.Label();
            this.gbEnvParams = new System.Windows.Forms.GroupBox();
            this.panelBtn.SuspendLayout();
            this.gbOmcsParams.SuspendLayout();
            this.gbEnvParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 521);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(588, 62);
            this.panelBtn.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(446, 18);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 3;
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
            this.btnOk.Location = new System.Drawing.Point(336, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbxAutoOpenHome
            // 
            this.cbxAutoOpenHome.AutoSize = true;
            this.cbxAutoOpenHome.BackColor = System.Drawing.Color.Transparent;
            this.cbxAutoOpenHome.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxAutoOpenHome.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxAutoOpenHome.DownBack = null;
            this.cbxAutoOpenHome.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxAutoOpenHome.LightEffect = false;
            this.cbxAutoOpenHome.Location = new System.Drawing.Point(28, 40);
            this.cbxAutoOpenHome.MouseBack = null;
            this.cbxAutoOpenHome.Name = "cbxAutoOpenHome";
            this.cbxAutoOpenHome.NormlBack = null;
            this.cbxAutoOpenHome.SelectedDownBack = null;
            this.cbxAutoOpenHome.SelectedMouseBack = null;
            this.cbxAutoOpenHome.SelectedNormlBack = null;
            this.cbxAutoOpenHome.Size = new System.Drawing.Size(121, 24);
            this.cbxAutoOpenHome.TabIndex = 4;
            this.cbxAutoOpenHome.Text = "自动打开首页";
            this.cbxAutoOpenHome.UseVisualStyleBackColor = false;
            // 
            // cbxCanSelectShareUsers
            // 
            this.cbxCanSelectShareUsers.AutoSize = true;
            this.cbxCanSelectShareUsers.BackColor = System.Drawing.Color.Transparent;
            this.cbxCanSelectShareUsers.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxCanSelectShareUsers.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxCanSelectShareUsers.DownBack = null;
            this.cbxCanSelectShareUsers.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxCanSelectShareUsers.LightEffect = false;
            this.cbxCanSelectShareUsers.Location = new System.Drawing.Point(271, 40);
            this.cbxCanSelectShareUsers.MouseBack = null;
            this.cbxCanSelectShareUsers.Name = "cbxCanSelectShareUsers";
            this.cbxCanSelectShareUsers.NormlBack = null;
            this.cbxCanSelectShareUsers.SelectedDownBack = null;
            this.cbxCanSelectShareUsers.SelectedMouseBack = null;
            this.cbxCanSelectShareUsers.SelectedNormlBack = null;
            this.cbxCanSelectShareUsers.Size = new System.Drawing.Size(136, 24);
            this.cbxCanSelectShareUsers.TabIndex = 5;
            this.cbxCanSelectShareUsers.Text = "能选择共享用户";
            this.cbxCanSelectShareUsers.UseVisualStyleBackColor = false;
            this.cbxCanSelectShareUsers.Visible = false;
            // 
            // gbOmcsParams
            // 
            this.gbOmcsParams.Controls.Add(this.tvOmcsAudioVideoDevices);
            this.gbOmcsParams.Controls.Add(this.cbxOmcsShowRealtimeInfo);
            this.gbOmcsParams.Controls.Add(this.rbtnsOmcsPrefer);
            this.gbOmcsParams.Controls.Add(this.btnSelectOmcsCameraIndex);
            this.gbOmcsParams.Controls.Add(this.txOmcsCameraIndex);
            this.gbOmcsParams.Controls.Add(this.btnSelectOmcsVideoSize);
            this.gbOmcsParams.Controls.Add(this.lblOmcsAudioVideoDevices);
            this.gbOmcsParams.Controls.Add(this.lblOmcsPrefer);
            this.gbOmcsParams.Controls.Add(this.lblOmcsCameraIndex);
            this.gbOmcsParams.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbOmcsParams.Location = new System.Drawing.Point(33, 161);
            this.gbOmcsParams.Name = "gbOmcsParams";
            this.gbOmcsParams.Size = new System.Drawing.Size(529, 345);
            this.gbOmcsParams.TabIndex = 6;
            this.gbOmcsParams.TabStop = false;
            this.gbOmcsParams.Text = "摄像头参数";
            this.gbOmcsParams.Visible = false;
            // 
            // tvOmcsAudioVideoDevices
            // 
            this.tvOmcsAudioVideoDevices.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvOmcsAudioVideoDevices.HideSelection = false;
            this.tvOmcsAudioVideoDevices.Location = new System.Drawing.Point(121, 220);
            this.tvOmcsAudioVideoDevices.Name = "tvOmcsAudioVideoDevices";
            this.tvOmcsAudioVideoDevices.ShowLines = false;
            this.tvOmcsAudioVideoDevices.ShowRootLines = false;
            this.tvOmcsAudioVideoDevices.Size = new System.Drawing.Size(334, 97);
            this.tvOmcsAudioVideoDevices.TabIndex = 53;
            // 
            // cbxOmcsShowRealtimeInfo
            // 
            this.cbxOmcsShowRealtimeInfo.AutoSize = true;
            this.cbxOmcsShowRealtimeInfo.BackColor = System.Drawing.Color.Transparent;
            this.cbxOmcsShowRealtimeInfo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxOmcsShowRealtimeInfo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxOmcsShowRealtimeInfo.DownBack = null;
            this.cbxOmcsShowRealtimeInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxOmcsShowRealtimeInfo.LightEffect = false;
            this.cbxOmcsShowRealtimeInfo.Location = new System.Drawing.Point(28, 48);
            this.cbxOmcsShowRealtimeInfo.MouseBack = null;
            this.cbxOmcsShowRealtimeInfo.Name = "cbxOmcsShowRealtimeInfo";
            this.cbxOmcsShowRealtimeInfo.NormlBack = null;
            this.cbxOmcsShowRealtimeInfo.SelectedDownBack = null;
            this.cbxOmcsShowRealtimeInfo.SelectedMouseBack = null;
            this.cbxOmcsShowRealtimeInfo.SelectedNormlBack = null;
            this.cbxOmcsShowRealtimeInfo.Size = new System.Drawing.Size(166, 24);
            this.cbxOmcsShowRealtimeInfo.TabIndex = 52;
            this.cbxOmcsShowRealtimeInfo.Text = "显示摄像头实时信息";
            this.cbxOmcsShowRealtimeInfo.UseVisualStyleBackColor = false;
            // 
            // rbtnsOmcsPrefer
            // 
            this.rbtnsOmcsPrefer.Location = new System.Drawing.Point(121, 94);
            this.rbtnsOmcsPrefer.Name = "rbtnsOmcsPrefer";
            this.rbtnsOmcsPrefer.Size = new System.Drawing.Size(286, 38);
            this.rbtnsOmcsPrefer.TabIndex = 51;
            this.rbtnsOmcsPrefer.CheckedChanged += new UCRadioButtonList.CheckedChangedHandler(this.rbtnsOmcsPrefer_CheckedChanged);
            // 
            // btnSelectOmcsCameraIndex
            // 
            this.btnSelectOmcsCameraIndex.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectOmcsCameraIndex.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsCameraIndex.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsCameraIndex.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectOmcsCameraIndex.DownBack = null;
            this.btnSelectOmcsCameraIndex.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsCameraIndex.Location = new System.Drawing.Point(465, 155);
            this.btnSelectOmcsCameraIndex.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectOmcsCameraIndex.MouseBack = null;
            this.btnSelectOmcsCameraIndex.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsCameraIndex.Name = "btnSelectOmcsCameraIndex";
            this.btnSelectOmcsCameraIndex.NormlBack = null;
            this.btnSelectOmcsCameraIndex.Size = new System.Drawing.Size(36, 29);
            this.btnSelectOmcsCameraIndex.TabIndex = 50;
            this.btnSelectOmcsCameraIndex.Text = "…";
            this.btnSelectOmcsCameraIndex.UseVisualStyleBackColor = false;
            this.btnSelectOmcsCameraIndex.Click += new System.EventHandler(this.btnSelectOmcsCameraIndex_Click);
            // 
            // txOmcsCameraIndex
            // 
            this.txOmcsCameraIndex.BackColor = System.Drawing.Color.Transparent;
            this.txOmcsCameraIndex.DownBack = ((System.Drawing.Image)(resources.GetObject("txOmcsCameraIndex.DownBack")));
            this.txOmcsCameraIndex.Icon = null;
            this.txOmcsCameraIndex.IconIsButton = false;
            this.txOmcsCameraIndex.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txOmcsCameraIndex.IsPasswordChat = '\0';
            this.txOmcsCameraIndex.IsSystemPasswordChar = false;
            this.txOmcsCameraIndex.Lines = new string[0];
            this.txOmcsCameraIndex.Location = new System.Drawing.Point(121, 152);
            this.txOmcsCameraIndex.Margin = new System.Windows.Forms.Padding(0);
            this.txOmcsCameraIndex.MaxLength = 32767;
            this.txOmcsCameraIndex.MinimumSize = new System.Drawing.Size(37, 35);
            this.txOmcsCameraIndex.MouseBack = ((System.Drawing.Image)(resources.GetObject("txOmcsCameraIndex.MouseBack")));
            this.txOmcsCameraIndex.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txOmcsCameraIndex.Multiline = true;
            this.txOmcsCameraIndex.Name = "txOmcsCameraIndex";
            this.txOmcsCameraIndex.NormlBack = ((System.Drawing.Image)(resources.GetObject("txOmcsCameraIndex.NormlBack")));
            this.txOmcsCameraIndex.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txOmcsCameraIndex.ReadOnly = true;
            this.txOmcsCameraIndex.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txOmcsCameraIndex.Size = new System.Drawing.Size(334, 35);
            // 
            // 
            // 
            this.txOmcsCameraIndex.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txOmcsCameraIndex.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txOmcsCameraIndex.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txOmcsCameraIndex.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txOmcsCameraIndex.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txOmcsCameraIndex.SkinTxt.Multiline = true;
            this.txOmcsCameraIndex.SkinTxt.Name = "BaseText";
            this.txOmcsCameraIndex.SkinTxt.ReadOnly = true;
            this.txOmcsCameraIndex.SkinTxt.Size = new System.Drawing.Size(320, 23);
            this.txOmcsCameraIndex.SkinTxt.TabIndex = 0;
            this.txOmcsCameraIndex.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txOmcsCameraIndex.SkinTxt.WaterText = "";
            this.txOmcsCameraIndex.TabIndex = 49;
            this.txOmcsCameraIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txOmcsCameraIndex.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txOmcsCameraIndex.WaterText = "";
            this.txOmcsCameraIndex.WordWrap = true;
            // 
            // btnSelectOmcsVideoSize
            // 
            this.btnSelectOmcsVideoSize.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectOmcsVideoSize.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsVideoSize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsVideoSize.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectOmcsVideoSize.DownBack = null;
            this.btnSelectOmcsVideoSize.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsVideoSize.Location = new System.Drawing.Point(465, 224);
            this.btnSelectOmcsVideoSize.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectOmcsVideoSize.MouseBack = null;
            this.btnSelectOmcsVideoSize.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectOmcsVideoSize.Name = "btnSelectOmcsVideoSize";
            this.btnSelectOmcsVideoSize.NormlBack = null;
            this.btnSelectOmcsVideoSize.Size = new System.Drawing.Size(36, 29);
            this.btnSelectOmcsVideoSize.TabIndex = 48;
            this.btnSelectOmcsVideoSize.Text = "…";
            this.btnSelectOmcsVideoSize.UseVisualStyleBackColor = false;
            this.btnSelectOmcsVideoSize.Click += new System.EventHandler(this.btnSelectOmcsVideoSize_Click);
            // 
            // lblOmcsAudioVideoDevices
            // 
            this.lblOmcsAudioVideoDevices.AutoSize = true;
            this.lblOmcsAudioVideoDevices.Location = new System.Drawing.Point(25, 231);
            this.lblOmcsAudioVideoDevices.Name = "lblOmcsAudioVideoDevices";
            this.lblOmcsAudioVideoDevices.Size = new System.Drawing.Size(84, 20);
            this.lblOmcsAudioVideoDevices.TabIndex = 2;
            this.lblOmcsAudioVideoDevices.Text = "视频分辨率";
            // 
            // lblOmcsPrefer
            // 
            this.lblOmcsPrefer.AutoSize = true;
            this.lblOmcsPrefer.Location = new System.Drawing.Point(25, 103);
            this.lblOmcsPrefer.Name = "lblOmcsPrefer";
            this.lblOmcsPrefer.Size = new System.Drawing.Size(84, 20);
            this.lblOmcsPrefer.TabIndex = 1;
            this.lblOmcsPrefer.Text = "分辨率优选";
            // 
            // lblOmcsCameraIndex
            // 
            this.lblOmcsCameraIndex.AutoSize = true;
            this.lblOmcsCameraIndex.Location = new System.Drawing.Point(25, 162);
            this.lblOmcsCameraIndex.Name = "lblOmcsCameraIndex";
            this.lblOmcsCameraIndex.Size = new System.Drawing.Size(84, 20);
            this.lblOmcsCameraIndex.TabIndex = 0;
            this.lblOmcsCameraIndex.Text = "默认摄像头";
            // 
            // gbEnvParams
            // 
            this.gbEnvParams.Controls.Add(this.cbxAutoOpenHome);
            this.gbEnvParams.Controls.Add(this.cbxCanSelectShareUsers);
            this.gbEnvParams.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbEnvParams.Location = new System.Drawing.Point(33, 52);
            this.gbEnvParams.Name = "gbEnvParams";
            this.gbEnvParams.Size = new System.Drawing.Size(529, 90);
            this.gbEnvParams.TabIndex = 7;
            this.gbEnvParams.TabStop = false;
            this.gbEnvParams.Text = "运行参数";
            // 
            // FormEnvParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 587);
            this.Controls.Add(this.gbEnvParams);
            this.Controls.Add(this.gbOmcsParams);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormEnvParams";
            this.Text = "环境参数配置";
            this.Load += new System.EventHandler(this.FormEnvParams_Load);
            this.panelBtn.ResumeLayout(false);
            this.gbOmcsParams.ResumeLayout(false);
            this.gbOmcsParams.PerformLayout();
            this.gbEnvParams.ResumeLayout(false);
            this.gbEnvParams.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinCheckBox cbxAutoOpenHome;
        private CCWin.SkinControl.SkinCheckBox cbxCanSelectShareUsers;
        private System.Windows.Forms.GroupBox gbOmcsParams;
        private System.Windows.Forms.Label lblOmcsAudioVideoDevices;
        private System.Windows.Forms.Label lblOmcsPrefer;
        private System.Windows.Forms.Label lblOmcsCameraIndex;
        private System.Windows.Forms.GroupBox gbEnvParams;
        private CCWin.SkinControl.SkinButton btnSelectOmcsVideoSize;
        private CCWin.SkinControl.SkinButton btnSelectOmcsCameraIndex;
        private CCWin.SkinControl.SkinTextBox txOmcsCameraIndex;
        private UCRadioButtonList rbtnsOmcsPrefer;
        private CCWin.SkinControl.SkinCheckBox cbxOmcsShowRealtimeInfo;
        private System.Windows.Forms.TreeView tvOmcsAudioVideoDevices;
    }
}
