namespace briveria.user
{
    partial class UCConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfig));
            this.panelContainer = new System.Windows.Forms.Panel();
            this.btnFileManager = new CCWin.SkinControl.SkinButton();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.btnCacheManage = new CCWin.SkinControl.SkinButton();
            this.btnAbout = new CCWin.SkinControl.SkinButton();
            this.lblCacheSize = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnEnvParams = new CCWin.SkinControl.SkinButton();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelContainer.Controls.Add(this.btnEnvParams);
            this.panelContainer.Controls.Add(this.btnFileManager);
            this.panelContainer.Controls.Add(this.lblFileSize);
            this.panelContainer.Controls.Add(this.btnCacheManage);
            this.panelContainer.Controls.Add(this.btnAbout);
            this.panelContainer.Controls.Add(this.lblCacheSize);
            this.panelContainer.Controls.Add(this.lblVersion);
            this.panelContainer.Location = new System.Drawing.Point(25, 43);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(350, 324);
            this.panelContainer.TabIndex = 1;
            // 
            // btnFileManager
            // 
            this.btnFileManager.BackColor = System.Drawing.Color.Transparent;
            this.btnFileManager.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFileManager.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnFileManager.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnFileManager.Location = new System.Drawing.Point(126, 241);
            this.btnFileManager.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFileManager.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnFileManager.Name = "btnFileManager";
            this.btnFileManager.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnFileManager.Size = new System.Drawing.Size(100, 28);
            this.btnFileManager.TabIndex = 25;
            this.btnFileManager.Text = "文件管理";
            this.btnFileManager.UseVisualStyleBackColor = false;
            this.btnFileManager.Click += new System.EventHandler(this.btnFileManager_Click);
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.ForeColor = System.Drawing.Color.Gray;
            this.lblFileSize.Location = new System.Drawing.Point(120, 159);
            this.lblFileSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(106, 15);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "缓存文件：0MB";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCacheManage
            // 
            this.btnCacheManage.BackColor = System.Drawing.Color.Transparent;
            this.btnCacheManage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCacheManage.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCacheManage.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCacheManage.Location = new System.Drawing.Point(126, 203);
            this.btnCacheManage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCacheManage.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCacheManage.Name = "btnCacheManage";
            this.btnCacheManage.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCacheManage.Size = new System.Drawing.Size(100, 28);
            this.btnCacheManage.TabIndex = 23;
            this.btnCacheManage.Text = "缓存管理";
            this.btnCacheManage.UseVisualStyleBackColor = false;
            this.btnCacheManage.Click += new System.EventHandler(this.btnCacheManage_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAbout.DownBack = ((System.Drawing.Image)(resources.GetObject("btnAbout.DownBack")));
            this.btnAbout.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnAbout.Location = new System.Drawing.Point(126, 65);
            this.btnAbout.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAbout.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnAbout.MouseBack")));
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnAbout.NormlBack")));
            this.btnAbout.Size = new System.Drawing.Size(100, 28);
            this.btnAbout.TabIndex = 12;
            this.btnAbout.Text = "关于";
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblCacheSize
            // 
            this.lblCacheSize.AutoSize = true;
            this.lblCacheSize.ForeColor = System.Drawing.Color.Gray;
            this.lblCacheSize.Location = new System.Drawing.Point(120, 128);
            this.lblCacheSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCacheSize.Name = "lblCacheSize";
            this.lblCacheSize.Size = new System.Drawing.Size(106, 15);
            this.lblCacheSize.TabIndex = 8;
            this.lblCacheSize.Text = "缓存数据：0MB";
            this.lblCacheSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.lblVersion.Location = new System.Drawing.Point(4, 14);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(342, 31);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "版本号：1.0.1 20151110.2233";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEnvParams
            // 
            this.btnEnvParams.BackColor = System.Drawing.Color.Transparent;
            this.btnEnvParams.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEnvParams.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnEnvParams.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnEnvParams.Location = new System.Drawing.Point(126, 277);
            this.btnEnvParams.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnEnvParams.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnEnvParams.Name = "btnEnvParams";
            this.btnEnvParams.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnEnvParams.Size = new System.Drawing.Size(100, 28);
            this.btnEnvParams.TabIndex = 26;
            this.btnEnvParams.Text = "环境参数";
            this.btnEnvParams.UseVisualStyleBackColor = false;
            this.btnEnvParams.Click += new System.EventHandler(this.btnEnvParams_Click);
            // 
            // UCConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainer);
            this.Name = "UCConfig";
            this.Size = new System.Drawing.Size(400, 412);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContainer;
        private CCWin.SkinControl.SkinButton btnCacheManage;
        private CCWin.SkinControl.SkinButton btnAbout;
        private System.Windows.Forms.Label lblCacheSize;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblFileSize;
        private CCWin.SkinControl.SkinButton btnFileManager;
        private CCWin.SkinControl.SkinButton btnEnvParams;
    }
}
