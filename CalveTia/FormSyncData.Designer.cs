namespace CalveTia
{
    partial class FormSyncData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSyncData));
            this.panelBtns = new System.Windows.Forms.Panel();
            this.lblSyncItemTips = new System.Windows.Forms.Label();
            this.btnSyncData = new System.Windows.Forms.Button();
            this.lblProgessTips = new System.Windows.Forms.Label();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.tvList = new System.Windows.Forms.TreeView();
            this.panelBtns.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.lblSyncItemTips);
            this.panelBtns.Controls.Add(this.btnSyncData);
            this.panelBtns.Controls.Add(this.lblProgessTips);
            this.panelBtns.Controls.Add(this.progBar);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtns.Location = new System.Drawing.Point(0, 401);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(732, 62);
            this.panelBtns.TabIndex = 0;
            // 
            // lblSyncItemTips
            // 
            this.lblSyncItemTips.AutoSize = true;
            this.lblSyncItemTips.Location = new System.Drawing.Point(25, 38);
            this.lblSyncItemTips.Name = "lblSyncItemTips";
            this.lblSyncItemTips.Size = new System.Drawing.Size(15, 15);
            this.lblSyncItemTips.TabIndex = 19;
            this.lblSyncItemTips.Text = " ";
            // 
            // btnSyncData
            // 
            this.btnSyncData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSyncData.Location = new System.Drawing.Point(611, 6);
            this.btnSyncData.Name = "btnSyncData";
            this.btnSyncData.Size = new System.Drawing.Size(99, 36);
            this.btnSyncData.TabIndex = 0;
            this.btnSyncData.Text = "同步数据";
            this.btnSyncData.UseVisualStyleBackColor = true;
            this.btnSyncData.Click += new System.EventHandler(this.btnSyncData_Click);
            // 
            // lblProgessTips
            // 
            this.lblProgessTips.AutoSize = true;
            this.lblProgessTips.Location = new System.Drawing.Point(236, 14);
            this.lblProgessTips.Name = "lblProgessTips";
            this.lblProgessTips.Size = new System.Drawing.Size(31, 15);
            this.lblProgessTips.TabIndex = 18;
            this.lblProgessTips.Text = "0/0";
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(23, 10);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(207, 23);
            this.progBar.TabIndex = 17;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.lblTips);
            this.panelHeader.Controls.Add(this.lblCaption);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(732, 80);
            this.panelHeader.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(58, 52);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(172, 15);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "请选择要同步的数据项目";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(25, 20);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(144, 15);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "书法e学宝数据同步";
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.tvList);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 80);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(732, 321);
            this.panelContainer.TabIndex = 2;
            // 
            // tvList
            // 
            this.tvList.CheckBoxes = true;
            this.tvList.Location = new System.Drawing.Point(23, 18);
            this.tvList.Name = "tvList";
            this.tvList.ShowRootLines = false;
            this.tvList.Size = new System.Drawing.Size(687, 278);
            this.tvList.TabIndex = 0;
            // 
            // FormSyncData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 463);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelBtns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "书法E学宝 - 本地缓存";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBtns;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblProgessTips;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.Button btnSyncData;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TreeView tvList;
        private System.Windows.Forms.Label lblSyncItemTips;

    }
}
