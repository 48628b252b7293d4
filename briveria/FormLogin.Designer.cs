namespace briveria {
    partial class FormLogin {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnLogin = new CCWin.SkinControl.SkinButton();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.txUser = new CCWin.SkinControl.SkinTextBox();
            this.txPass = new CCWin.SkinControl.SkinTextBox();
            this.panelServerHost = new System.Windows.Forms.FlowLayoutPanel();
            this.rbNetwordHwy = new CCWin.SkinControl.SkinRadioButton();
            this.rbNetwordCTC = new CCWin.SkinControl.SkinRadioButton();
            this.lnkRegister = new System.Windows.Forms.LinkLabel();
            this.lnkGetPass = new System.Windows.Forms.LinkLabel();
            this.lnkGetDeviceInfo = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblLogoTitle = new System.Windows.Forms.Label();
            this.panelServerHost.SuspendLayout();
            this.panelLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLogin.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnLogin.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(93, 244);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLogin.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnLogin.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnLogin.Size = new System.Drawing.Size(91, 34);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.Location = new System.Drawing.Point(25, 89);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(50, 25);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "用户";
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.BackColor = System.Drawing.Color.Transparent;
            this.lblPass.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPass.Location = new System.Drawing.Point(25, 142);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(50, 25);
            this.lblPass.TabIndex = 2;
            this.lblPass.Text = "口令";
            // 
            // txUser
            // 
            this.txUser.BackColor = System.Drawing.Color.Transparent;
            this.txUser.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txUser.Icon = null;
            this.txUser.IconIsButton = false;
            this.txUser.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txUser.IsPasswordChat = '\0';
            this.txUser.IsSystemPasswordChar = false;
            this.txUser.Lines = new string[0];
            this.txUser.Location = new System.Drawing.Point(93, 81);
            this.txUser.Margin = new System.Windows.Forms.Padding(0);
            this.txUser.MaxLength = 32767;
            this.txUser.MinimumSize = new System.Drawing.Size(28, 28);
            this.txUser.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txUser.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txUser.Multiline = true;
            this.txUser.Name = "txUser";
            this.txUser.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txUser.Padding = new System.Windows.Forms.Padding(5);
            this.txUser.ReadOnly = true;
            this.txUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txUser.Size = new System.Drawing.Size(220, 41);
            // 
            // 
            // 
            this.txUser.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txUser.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txUser.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txUser.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txUser.SkinTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txUser.SkinTxt.Multiline = true;
            this.txUser.SkinTxt.Name = "BaseText";
            this.txUser.SkinTxt.ReadOnly = true;
            this.txUser.SkinTxt.Size = new System.Drawing.Size(210, 31);
            this.txUser.SkinTxt.TabIndex = 0;
            this.txUser.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txUser.SkinTxt.WaterText = "";
            this.txUser.TabIndex = 6;
            this.txUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txUser.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txUser.WaterText = "";
            this.txUser.WordWrap = true;
            // 
            // txPass
            // 
            this.txPass.BackColor = System.Drawing.Color.Transparent;
            this.txPass.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.Icon = null;
            this.txPass.IconIsButton = false;
            this.txPass.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.IsPasswordChat = '*';
            this.txPass.IsSystemPasswordChar = false;
            this.txPass.Lines = new string[0];
            this.txPass.Location = new System.Drawing.Point(93, 136);
            this.txPass.Margin = new System.Windows.Forms.Padding(0);
            this.txPass.MaxLength = 32767;
            this.txPass.MinimumSize = new System.Drawing.Size(28, 28);
            this.txPass.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.Multiline = true;
            this.txPass.Name = "txPass";
            this.txPass.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass.Padding = new System.Windows.Forms.Padding(5);
            this.txPass.ReadOnly = false;
            this.txPass.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass.Size = new System.Drawing.Size(220, 38);
            // 
            // 
            // 
            this.txPass.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txPass.SkinTxt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPass.SkinTxt.Multiline = false;
            this.txPass.SkinTxt.Name = "BaseText";
            this.txPass.SkinTxt.PasswordChar = '*';
            this.txPass.SkinTxt.Size = new System.Drawing.Size(210, 28);
            this.txPass.SkinTxt.TabIndex = 0;
            this.txPass.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass.SkinTxt.WaterText = "";
            this.txPass.TabIndex = 0;
            this.txPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPass.WaterText = "";
            this.txPass.WordWrap = true;
            // 
            // panelServerHost
            // 
            this.panelServerHost.AutoSize = true;
            this.panelServerHost.BackColor = System.Drawing.Color.Transparent;
            this.panelServerHost.Controls.Add(this.rbNetwordHwy);
            this.panelServerHost.Controls.Add(this.rbNetwordCTC);
            this.panelServerHost.Location = new System.Drawing.Point(93, 192);
            this.panelServerHost.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelServerHost.Name = "panelServerHost";
            this.panelServerHost.Size = new System.Drawing.Size(220, 41);
            this.panelServerHost.TabIndex = 5;
            // 
            // rbNetwordHwy
            // 
            this.rbNetwordHwy.AutoSize = true;
            this.rbNetwordHwy.BackColor = System.Drawing.Color.Transparent;
            this.rbNetwordHwy.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbNetwordHwy.Checked = true;
            this.rbNetwordHwy.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbNetwordHwy.DownBack = null;
            this.rbNetwordHwy.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNetwordHwy.LightEffect = false;
            this.rbNetwordHwy.Location = new System.Drawing.Point(3, 2);
            this.rbNetwordHwy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbNetwordHwy.MouseBack = null;
            this.rbNetwordHwy.Name = "rbNetwordHwy";
            this.rbNetwordHwy.NormlBack = null;
            this.rbNetwordHwy.SelectedDownBack = null;
            this.rbNetwordHwy.SelectedMouseBack = null;
            this.rbNetwordHwy.SelectedNormlBack = null;
            this.rbNetwordHwy.Size = new System.Drawing.Size(90, 29);
            this.rbNetwordHwy.TabIndex = 0;
            this.rbNetwordHwy.TabStop = true;
            this.rbNetwordHwy.Text = "腾讯云";
            this.rbNetwordHwy.UseVisualStyleBackColor = false;
            // 
            // rbNetwordCTC
            // 
            this.rbNetwordCTC.AutoSize = true;
            this.rbNetwordCTC.BackColor = System.Drawing.Color.Transparent;
            this.rbNetwordCTC.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbNetwordCTC.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbNetwordCTC.DownBack = null;
            this.rbNetwordCTC.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNetwordCTC.LightEffect = false;
            this.rbNetwordCTC.Location = new System.Drawing.Point(99, 2);
            this.rbNetwordCTC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbNetwordCTC.MouseBack = null;
            this.rbNetwordCTC.Name = "rbNetwordCTC";
            this.rbNetwordCTC.NormlBack = null;
            this.rbNetwordCTC.SelectedDownBack = null;
            this.rbNetwordCTC.SelectedMouseBack = null;
            this.rbNetwordCTC.SelectedNormlBack = null;
            this.rbNetwordCTC.Size = new System.Drawing.Size(109, 29);
            this.rbNetwordCTC.TabIndex = 1;
            this.rbNetwordCTC.Text = "电信机房";
            this.rbNetwordCTC.UseVisualStyleBackColor = false;
            // 
            // lnkRegister
            // 
            this.lnkRegister.AutoSize = true;
            this.lnkRegister.BackColor = System.Drawing.Color.Transparent;
            this.lnkRegister.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.lnkRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkRegister.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lnkRegister.Location = new System.Drawing.Point(189, 292);
            this.lnkRegister.Name = "lnkRegister";
            this.lnkRegister.Size = new System.Drawing.Size(67, 15);
            this.lnkRegister.TabIndex = 2;
            this.lnkRegister.TabStop = true;
            this.lnkRegister.Text = "注册用户";
            this.lnkRegister.Visible = false;
            this.lnkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegister_LinkClicked);
            // 
            // lnkGetPass
            // 
            this.lnkGetPass.AutoSize = true;
            this.lnkGetPass.BackColor = System.Drawing.Color.Transparent;
            this.lnkGetPass.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.lnkGetPass.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkGetPass.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lnkGetPass.Location = new System.Drawing.Point(90, 292);
            this.lnkGetPass.Name = "lnkGetPass";
            this.lnkGetPass.Size = new System.Drawing.Size(67, 15);
            this.lnkGetPass.TabIndex = 3;
            this.lnkGetPass.TabStop = true;
            this.lnkGetPass.Text = "找回密码";
            this.lnkGetPass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetPass_LinkClicked);
            // 
            // lnkGetDeviceInfo
            // 
            this.lnkGetDeviceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkGetDeviceInfo.AutoSize = true;
            this.lnkGetDeviceInfo.BackColor = System.Drawing.Color.Transparent;
            this.lnkGetDeviceInfo.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.lnkGetDeviceInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkGetDeviceInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.lnkGetDeviceInfo.Location = new System.Drawing.Point(623, 418);
            this.lnkGetDeviceInfo.Name = "lnkGetDeviceInfo";
            this.lnkGetDeviceInfo.Size = new System.Drawing.Size(67, 15);
            this.lnkGetDeviceInfo.TabIndex = 4;
            this.lnkGetDeviceInfo.TabStop = true;
            this.lnkGetDeviceInfo.Text = "设备信息";
            this.lnkGetDeviceInfo.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.lnkGetDeviceInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetDeviceInfo_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(128, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(88, 25);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "用户登录";
            // 
            // panelLogin
            // 
            this.panelLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelLogin.BackColor = System.Drawing.Color.Transparent;
            this.panelLogin.Controls.Add(this.txPass);
            this.panelLogin.Controls.Add(this.lblTitle);
            this.panelLogin.Controls.Add(this.btnLogin);
            this.panelLogin.Controls.Add(this.lblUser);
            this.panelLogin.Controls.Add(this.lnkGetPass);
            this.panelLogin.Controls.Add(this.lblPass);
            this.panelLogin.Controls.Add(this.lnkRegister);
            this.panelLogin.Controls.Add(this.txUser);
            this.panelLogin.Controls.Add(this.panelServerHost);
            this.panelLogin.Location = new System.Drawing.Point(172, 88);
            this.panelLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(347, 345);
            this.panelLogin.TabIndex = 10;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::briveria.Properties.Resources.logo;
            this.picLogo.Location = new System.Drawing.Point(-8, -8);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(198, 66);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 11;
            this.picLogo.TabStop = false;
            // 
            // lblLogoTitle
            // 
            this.lblLogoTitle.AutoSize = true;
            this.lblLogoTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblLogoTitle.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogoTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(129)))), ((int)(((byte)(109)))));
            this.lblLogoTitle.Location = new System.Drawing.Point(190, 21);
            this.lblLogoTitle.Name = "lblLogoTitle";
            this.lblLogoTitle.Size = new System.Drawing.Size(169, 20);
            this.lblLogoTitle.TabIndex = 12;
            this.lblLogoTitle.Text = "简单·专业·高效";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::briveria.Properties.Resources.form_login_bg;
            this.CaptionBackColorBottom = System.Drawing.Color.Transparent;
            this.CaptionBackColorTop = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(697, 440);
            this.CloseDownBack = global::briveria.Properties.Resources.form_close_mouse;
            this.CloseMouseBack = global::briveria.Properties.Resources.form_close_mouse;
            this.CloseNormlBack = global::briveria.Properties.Resources.form_close_normal;
            this.ControlBoxOffset = new System.Drawing.Point(0, 0);
            this.Controls.Add(this.lblLogoTitle);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.panelLogin);
            this.Controls.Add(this.lnkGetDeviceInfo);
            this.EffectCaption = CCWin.TitleType.None;
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MiniDownBack = global::briveria.Properties.Resources.form_min_mouse;
            this.MinimizeBox = true;
            this.MiniMouseBack = global::briveria.Properties.Resources.form_min_mouse;
            this.MiniNormlBack = global::briveria.Properties.Resources.form_min_normal;
            this.Name = "FormLogin";
            this.ShowInTaskbar = true;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.panelServerHost.ResumeLayout(false);
            this.panelServerHost.PerformLayout();
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinButton btnLogin;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPass;
        private CCWin.SkinControl.SkinTextBox txUser;
        private CCWin.SkinControl.SkinTextBox txPass;
        private System.Windows.Forms.FlowLayoutPanel panelServerHost;
        private CCWin.SkinControl.SkinRadioButton rbNetwordHwy;
        private CCWin.SkinControl.SkinRadioButton rbNetwordCTC;
        private System.Windows.Forms.LinkLabel lnkRegister;
        private System.Windows.Forms.LinkLabel lnkGetPass;
        private System.Windows.Forms.LinkLabel lnkGetDeviceInfo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelLogin;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblLogoTitle;
    }
}
