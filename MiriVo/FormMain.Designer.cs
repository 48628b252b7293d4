namespace MiriVo
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.lnkRegister = new System.Windows.Forms.LinkLabel();
            this.cbxClearCache = new System.Windows.Forms.CheckBox();
            this.cbxClearFile = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.cbxAppType = new System.Windows.Forms.ComboBox();
            this.lblAppType = new System.Windows.Forms.Label();
            this.txFieldB = new System.Windows.Forms.TextBox();
            this.txFieldA = new System.Windows.Forms.TextBox();
            this.lblFieldB = new System.Windows.Forms.Label();
            this.lblFieldA = new System.Windows.Forms.Label();
            this.lblHeaderSep = new System.Windows.Forms.Label();
            this.lblFooterSep = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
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
            this.panelHeader.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(58, 52);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(232, 15);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "请选择安装模式，并输入相关信息";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(25, 20);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(128, 15);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "请登录书法e学宝";
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.lnkRegister);
            this.panelFooter.Controls.Add(this.cbxClearCache);
            this.panelFooter.Controls.Add(this.cbxClearFile);
            this.panelFooter.Controls.Add(this.btnOK);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 401);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(732, 62);
            this.panelFooter.TabIndex = 1;
            // 
            // lnkRegister
            // 
            this.lnkRegister.AutoSize = true;
            this.lnkRegister.Location = new System.Drawing.Point(515, 22);
            this.lnkRegister.Name = "lnkRegister";
            this.lnkRegister.Size = new System.Drawing.Size(67, 15);
            this.lnkRegister.TabIndex = 8;
            this.lnkRegister.TabStop = true;
            this.lnkRegister.Text = "注册用户";
            this.lnkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegister_LinkClicked);
            // 
            // cbxClearCache
            // 
            this.cbxClearCache.AutoSize = true;
            this.cbxClearCache.Checked = true;
            this.cbxClearCache.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxClearCache.Location = new System.Drawing.Point(28, 22);
            this.cbxClearCache.Name = "cbxClearCache";
            this.cbxClearCache.Size = new System.Drawing.Size(119, 19);
            this.cbxClearCache.TabIndex = 6;
            this.cbxClearCache.Text = "清除缓存数据";
            this.cbxClearCache.UseVisualStyleBackColor = true;
            this.cbxClearCache.Visible = false;
            // 
            // cbxClearFile
            // 
            this.cbxClearFile.AutoSize = true;
            this.cbxClearFile.Location = new System.Drawing.Point(189, 22);
            this.cbxClearFile.Name = "cbxClearFile";
            this.cbxClearFile.Size = new System.Drawing.Size(119, 19);
            this.cbxClearFile.TabIndex = 7;
            this.cbxClearFile.Text = "清除缓存文件";
            this.cbxClearFile.UseVisualStyleBackColor = true;
            this.cbxClearFile.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(608, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(99, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "登录";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.cbxAppType);
            this.panelContainer.Controls.Add(this.lblAppType);
            this.panelContainer.Controls.Add(this.txFieldB);
            this.panelContainer.Controls.Add(this.txFieldA);
            this.panelContainer.Controls.Add(this.lblFieldB);
            this.panelContainer.Controls.Add(this.lblFieldA);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 82);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(732, 317);
            this.panelContainer.TabIndex = 2;
            // 
            // cbxAppType
            // 
            this.cbxAppType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAppType.FormattingEnabled = true;
            this.cbxAppType.Location = new System.Drawing.Point(297, 81);
            this.cbxAppType.Name = "cbxAppType";
            this.cbxAppType.Size = new System.Drawing.Size(204, 23);
            this.cbxAppType.TabIndex = 5;
            this.cbxAppType.SelectedIndexChanged += new System.EventHandler(this.cbxAppType_SelectedIndexChanged);
            // 
            // lblAppType
            // 
            this.lblAppType.Location = new System.Drawing.Point(186, 81);
            this.lblAppType.Name = "lblAppType";
            this.lblAppType.Size = new System.Drawing.Size(100, 23);
            this.lblAppType.TabIndex = 4;
            this.lblAppType.Text = "安装模式";
            this.lblAppType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txFieldB
            // 
            this.txFieldB.Location = new System.Drawing.Point(297, 187);
            this.txFieldB.Name = "txFieldB";
            this.txFieldB.Size = new System.Drawing.Size(204, 25);
            this.txFieldB.TabIndex = 3;
            this.txFieldB.Text = "S123";
            // 
            // txFieldA
            // 
            this.txFieldA.Location = new System.Drawing.Point(297, 133);
            this.txFieldA.Name = "txFieldA";
            this.txFieldA.Size = new System.Drawing.Size(204, 25);
            this.txFieldA.TabIndex = 2;
            this.txFieldA.Text = "192.168.1.200";
            // 
            // lblFieldB
            // 
            this.lblFieldB.Location = new System.Drawing.Point(186, 188);
            this.lblFieldB.Name = "lblFieldB";
            this.lblFieldB.Size = new System.Drawing.Size(100, 23);
            this.lblFieldB.TabIndex = 1;
            this.lblFieldB.Text = "口令";
            this.lblFieldB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFieldA
            // 
            this.lblFieldA.Location = new System.Drawing.Point(186, 134);
            this.lblFieldA.Name = "lblFieldA";
            this.lblFieldA.Size = new System.Drawing.Size(100, 23);
            this.lblFieldA.TabIndex = 0;
            this.lblFieldA.Text = "用户";
            this.lblFieldA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeaderSep
            // 
            this.lblHeaderSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeaderSep.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeaderSep.Location = new System.Drawing.Point(0, 80);
            this.lblHeaderSep.Name = "lblHeaderSep";
            this.lblHeaderSep.Size = new System.Drawing.Size(732, 2);
            this.lblHeaderSep.TabIndex = 3;
            // 
            // lblFooterSep
            // 
            this.lblFooterSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFooterSep.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFooterSep.Location = new System.Drawing.Point(0, 399);
            this.lblFooterSep.Name = "lblFooterSep";
            this.lblFooterSep.Size = new System.Drawing.Size(732, 2);
            this.lblFooterSep.TabIndex = 4;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 463);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.lblFooterSep);
            this.Controls.Add(this.lblHeaderSep);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "安装配置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label lblHeaderSep;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblFooterSep;
        private System.Windows.Forms.TextBox txFieldB;
        private System.Windows.Forms.TextBox txFieldA;
        private System.Windows.Forms.Label lblFieldB;
        private System.Windows.Forms.Label lblFieldA;
        private System.Windows.Forms.ComboBox cbxAppType;
        private System.Windows.Forms.Label lblAppType;
        private System.Windows.Forms.CheckBox cbxClearCache;
        private System.Windows.Forms.CheckBox cbxClearFile;
        private System.Windows.Forms.LinkLabel lnkRegister;
    }
}
