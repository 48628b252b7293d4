namespace briveria.user
{
    partial class FormUserRegister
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
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtPickerBirthday = new System.Windows.Forms.DateTimePicker();
            this.txDescription = new CCWin.SkinControl.SkinTextBox();
            this.txPass1 = new CCWin.SkinControl.SkinTextBox();
            this.txPass = new CCWin.SkinControl.SkinTextBox();
            this.txCardId = new CCWin.SkinControl.SkinTextBox();
            this.txName = new CCWin.SkinControl.SkinTextBox();
            this.txNickName = new CCWin.SkinControl.SkinTextBox();
            this.txLoginName = new CCWin.SkinControl.SkinTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblLoginNameReq = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.flowLayoutPanelType = new System.Windows.Forms.FlowLayoutPanel();
            this.rbRoleStudent = new CCWin.SkinControl.SkinRadioButton();
            this.rbRoleAduit = new CCWin.SkinControl.SkinRadioButton();
            this.flowLayoutPanelSex = new System.Windows.Forms.FlowLayoutPanel();
            this.rbMale = new CCWin.SkinControl.SkinRadioButton();
            this.rbFemale = new CCWin.SkinControl.SkinRadioButton();
            this.lblNickName = new System.Windows.Forms.Label();
            this.lblTypeReq = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCardId = new System.Windows.Forms.Label();
            this.lblPassReq1 = new System.Windows.Forms.Label();
            this.lblPassReq = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblPass1 = new System.Windows.Forms.Label();
            this.lblNickNameReq = new System.Windows.Forms.Label();
            this.lblNameReq = new System.Windows.Forms.Label();
            this.lblBirthdayReq = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelType.SuspendLayout();
            this.flowLayoutPanelSex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 534);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(468, 62);
            this.panelBtn.TabIndex = 28;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(352, 16);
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
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOk.IsDrawBorder = false;
            this.btnOk.IsDrawGlass = false;
            this.btnOk.Location = new System.Drawing.Point(228, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Palace = true;
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtPickerBirthday);
            this.panel1.Controls.Add(this.txDescription);
            this.panel1.Controls.Add(this.txPass1);
            this.panel1.Controls.Add(this.txPass);
            this.panel1.Controls.Add(this.txCardId);
            this.panel1.Controls.Add(this.txName);
            this.panel1.Controls.Add(this.txNickName);
            this.panel1.Controls.Add(this.txLoginName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblLoginNameReq);
            this.panel1.Controls.Add(this.lblLoginName);
            this.panel1.Controls.Add(this.flowLayoutPanelType);
            this.panel1.Controls.Add(this.flowLayoutPanelSex);
            this.panel1.Controls.Add(this.lblNickName);
            this.panel1.Controls.Add(this.lblTypeReq);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblCardId);
            this.panel1.Controls.Add(this.lblPassReq1);
            this.panel1.Controls.Add(this.lblPassReq);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.lblBirthday);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.lblPass);
            this.panel1.Controls.Add(this.lblPass1);
            this.panel1.Controls.Add(this.lblNickNameReq);
            this.panel1.Controls.Add(this.lblNameReq);
            this.panel1.Controls.Add(this.lblBirthdayReq);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 28);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 506);
            this.panel1.TabIndex = 30;
            // 
            // dtPickerBirthday
            // 
            this.dtPickerBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtPickerBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerBirthday.Location = new System.Drawing.Point(109, 356);
            this.dtPickerBirthday.Margin = new System.Windows.Forms.Padding(4);
            this.dtPickerBirthday.Name = "dtPickerBirthday";
            this.dtPickerBirthday.Size = new System.Drawing.Size(327, 25);
            this.dtPickerBirthday.TabIndex = 35;
            // 
            // txDescription
            // 
            this.txDescription.BackColor = System.Drawing.Color.Transparent;
            this.txDescription.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txDescription.Icon = null;
            this.txDescription.IconIsButton = false;
            this.txDescription.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDescription.IsPasswordChat = '\0';
            this.txDescription.IsSystemPasswordChar = false;
            this.txDescription.Lines = new string[0];
            this.txDescription.Location = new System.Drawing.Point(109, 396);
            this.txDescription.Margin = new System.Windows.Forms.Padding(0);
            this.txDescription.MaxLength = 32767;
            this.txDescription.MinimumSize = new System.Drawing.Size(37, 35);
            this.txDescription.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txDescription.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txDescription.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txDescription.ReadOnly = false;
            this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txDescription.Size = new System.Drawing.Size(328, 85);
            // 
            // 
            // 
            this.txDescription.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txDescription.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txDescription.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txDescription.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txDescription.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txDescription.SkinTxt.Multiline = true;
            this.txDescription.SkinTxt.Name = "BaseText";
            this.txDescription.SkinTxt.Size = new System.Drawing.Size(314, 73);
            this.txDescription.SkinTxt.TabIndex = 0;
            this.txDescription.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txDescription.SkinTxt.WaterText = "";
            this.txDescription.TabIndex = 34;
            this.txDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txDescription.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txDescription.WaterText = "";
            this.txDescription.WordWrap = true;
            // 
            // txPass1
            // 
            this.txPass1.BackColor = System.Drawing.Color.Transparent;
            this.txPass1.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass1.Icon = null;
            this.txPass1.IconIsButton = false;
            this.txPass1.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass1.IsPasswordChat = '●';
            this.txPass1.IsSystemPasswordChar = false;
            this.txPass1.Lines = new string[0];
            this.txPass1.Location = new System.Drawing.Point(109, 308);
            this.txPass1.Margin = new System.Windows.Forms.Padding(0);
            this.txPass1.MaxLength = 32767;
            this.txPass1.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPass1.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass1.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass1.Multiline = true;
            this.txPass1.Name = "txPass1";
            this.txPass1.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass1.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPass1.ReadOnly = false;
            this.txPass1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass1.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txPass1.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass1.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass1.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass1.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPass1.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPass1.SkinTxt.Multiline = false;
            this.txPass1.SkinTxt.Name = "BaseText";
            this.txPass1.SkinTxt.PasswordChar = '●';
            this.txPass1.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txPass1.SkinTxt.TabIndex = 0;
            this.txPass1.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txPass1.SkinTxt.WaterText = "";
            this.txPass1.TabIndex = 32;
            this.txPass1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass1.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txPass1.WaterText = "";
            this.txPass1.WordWrap = true;
            // 
            // txPass
            // 
            this.txPass.BackColor = System.Drawing.Color.Transparent;
            this.txPass.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.Icon = null;
            this.txPass.IconIsButton = false;
            this.txPass.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.IsPasswordChat = '●';
            this.txPass.IsSystemPasswordChar = false;
            this.txPass.Lines = new string[0];
            this.txPass.Location = new System.Drawing.Point(109, 264);
            this.txPass.Margin = new System.Windows.Forms.Padding(0);
            this.txPass.MaxLength = 32767;
            this.txPass.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPass.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txPass.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPass.Multiline = true;
            this.txPass.Name = "txPass";
            this.txPass.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txPass.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPass.ReadOnly = false;
            this.txPass.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPass.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txPass.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPass.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPass.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPass.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPass.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPass.SkinTxt.Multiline = false;
            this.txPass.SkinTxt.Name = "BaseText";
            this.txPass.SkinTxt.PasswordChar = '●';
            this.txPass.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txPass.SkinTxt.TabIndex = 0;
            this.txPass.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txPass.SkinTxt.WaterText = "";
            this.txPass.TabIndex = 31;
            this.txPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPass.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txPass.WaterText = "";
            this.txPass.WordWrap = true;
            // 
            // txCardId
            // 
            this.txCardId.BackColor = System.Drawing.Color.Transparent;
            this.txCardId.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCardId.Icon = null;
            this.txCardId.IconIsButton = false;
            this.txCardId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardId.IsPasswordChat = '\0';
            this.txCardId.IsSystemPasswordChar = false;
            this.txCardId.Lines = new string[0];
            this.txCardId.Location = new System.Drawing.Point(109, 182);
            this.txCardId.Margin = new System.Windows.Forms.Padding(0);
            this.txCardId.MaxLength = 32767;
            this.txCardId.MinimumSize = new System.Drawing.Size(37, 35);
            this.txCardId.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCardId.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardId.Multiline = true;
            this.txCardId.Name = "txCardId";
            this.txCardId.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txCardId.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txCardId.ReadOnly = false;
            this.txCardId.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txCardId.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txCardId.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txCardId.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCardId.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txCardId.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txCardId.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txCardId.SkinTxt.Multiline = true;
            this.txCardId.SkinTxt.Name = "BaseText";
            this.txCardId.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txCardId.SkinTxt.TabIndex = 0;
            this.txCardId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txCardId.SkinTxt.WaterText = "";
            this.txCardId.TabIndex = 30;
            this.txCardId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txCardId.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txCardId.WaterText = "";
            this.txCardId.WordWrap = true;
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.Transparent;
            this.txName.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txName.Icon = null;
            this.txName.IconIsButton = false;
            this.txName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.IsPasswordChat = '\0';
            this.txName.IsSystemPasswordChar = false;
            this.txName.Lines = new string[0];
            this.txName.Location = new System.Drawing.Point(109, 139);
            this.txName.Margin = new System.Windows.Forms.Padding(0);
            this.txName.MaxLength = 32767;
            this.txName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txName.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.Multiline = true;
            this.txName.Name = "txName";
            this.txName.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txName.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txName.ReadOnly = false;
            this.txName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txName.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txName.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txName.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txName.SkinTxt.Multiline = true;
            this.txName.SkinTxt.Name = "BaseText";
            this.txName.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txName.SkinTxt.TabIndex = 0;
            this.txName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txName.SkinTxt.WaterText = "";
            this.txName.TabIndex = 29;
            this.txName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txName.WaterText = "";
            this.txName.WordWrap = true;
            // 
            // txNickName
            // 
            this.txNickName.BackColor = System.Drawing.Color.Transparent;
            this.txNickName.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txNickName.Icon = null;
            this.txNickName.IconIsButton = false;
            this.txNickName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txNickName.IsPasswordChat = '\0';
            this.txNickName.IsSystemPasswordChar = false;
            this.txNickName.Lines = new string[0];
            this.txNickName.Location = new System.Drawing.Point(109, 95);
            this.txNickName.Margin = new System.Windows.Forms.Padding(0);
            this.txNickName.MaxLength = 32767;
            this.txNickName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txNickName.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txNickName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txNickName.Multiline = true;
            this.txNickName.Name = "txNickName";
            this.txNickName.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txNickName.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txNickName.ReadOnly = false;
            this.txNickName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txNickName.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txNickName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txNickName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txNickName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txNickName.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txNickName.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txNickName.SkinTxt.Multiline = true;
            this.txNickName.SkinTxt.Name = "BaseText";
            this.txNickName.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txNickName.SkinTxt.TabIndex = 0;
            this.txNickName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txNickName.SkinTxt.WaterText = "";
            this.txNickName.TabIndex = 28;
            this.txNickName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txNickName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txNickName.WaterText = "";
            this.txNickName.WordWrap = true;
            // 
            // txLoginName
            // 
            this.txLoginName.BackColor = System.Drawing.Color.Transparent;
            this.txLoginName.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txLoginName.Icon = null;
            this.txLoginName.IconIsButton = false;
            this.txLoginName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txLoginName.IsPasswordChat = '\0';
            this.txLoginName.IsSystemPasswordChar = false;
            this.txLoginName.Lines = new string[0];
            this.txLoginName.Location = new System.Drawing.Point(109, 51);
            this.txLoginName.Margin = new System.Windows.Forms.Padding(0);
            this.txLoginName.MaxLength = 32767;
            this.txLoginName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txLoginName.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txLoginName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txLoginName.Multiline = true;
            this.txLoginName.Name = "txLoginName";
            this.txLoginName.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txLoginName.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txLoginName.ReadOnly = false;
            this.txLoginName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txLoginName.Size = new System.Drawing.Size(328, 35);
            // 
            // 
            // 
            this.txLoginName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txLoginName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLoginName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txLoginName.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txLoginName.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txLoginName.SkinTxt.Multiline = true;
            this.txLoginName.SkinTxt.Name = "BaseText";
            this.txLoginName.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txLoginName.SkinTxt.TabIndex = 0;
            this.txLoginName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txLoginName.SkinTxt.WaterText = "";
            this.txLoginName.TabIndex = 27;
            this.txLoginName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txLoginName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txLoginName.WaterText = "";
            this.txLoginName.WordWrap = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(31, 149);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(37, 15);
            this.lblName.TabIndex = 10;
            this.lblName.Text = "姓名";
            // 
            // lblLoginNameReq
            // 
            this.lblLoginNameReq.AutoSize = true;
            this.lblLoginNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblLoginNameReq.Location = new System.Drawing.Point(15, 61);
            this.lblLoginNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoginNameReq.Name = "lblLoginNameReq";
            this.lblLoginNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblLoginNameReq.TabIndex = 3;
            this.lblLoginNameReq.Text = "*";
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(31, 61);
            this.lblLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(52, 15);
            this.lblLoginName.TabIndex = 4;
            this.lblLoginName.Text = "登录名";
            // 
            // flowLayoutPanelType
            // 
            this.flowLayoutPanelType.AutoSize = true;
            this.flowLayoutPanelType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelType.Controls.Add(this.rbRoleStudent);
            this.flowLayoutPanelType.Controls.Add(this.rbRoleAduit);
            this.flowLayoutPanelType.Location = new System.Drawing.Point(109, 12);
            this.flowLayoutPanelType.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelType.Name = "flowLayoutPanelType";
            this.flowLayoutPanelType.Size = new System.Drawing.Size(136, 32);
            this.flowLayoutPanelType.TabIndex = 2;
            // 
            // rbRoleStudent
            // 
            this.rbRoleStudent.AutoSize = true;
            this.rbRoleStudent.BackColor = System.Drawing.Color.Transparent;
            this.rbRoleStudent.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbRoleStudent.Checked = true;
            this.rbRoleStudent.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbRoleStudent.DownBack = null;
            this.rbRoleStudent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRoleStudent.LightEffect = false;
            this.rbRoleStudent.Location = new System.Drawing.Point(4, 4);
            this.rbRoleStudent.Margin = new System.Windows.Forms.Padding(4);
            this.rbRoleStudent.MouseBack = null;
            this.rbRoleStudent.Name = "rbRoleStudent";
            this.rbRoleStudent.NormlBack = null;
            this.rbRoleStudent.SelectedDownBack = null;
            this.rbRoleStudent.SelectedMouseBack = null;
            this.rbRoleStudent.SelectedNormlBack = null;
            this.rbRoleStudent.Size = new System.Drawing.Size(60, 24);
            this.rbRoleStudent.TabIndex = 2;
            this.rbRoleStudent.TabStop = true;
            this.rbRoleStudent.Text = "学生";
            this.rbRoleStudent.UseVisualStyleBackColor = false;
            // 
            // rbRoleAduit
            // 
            this.rbRoleAduit.AutoSize = true;
            this.rbRoleAduit.BackColor = System.Drawing.Color.Transparent;
            this.rbRoleAduit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbRoleAduit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbRoleAduit.DownBack = null;
            this.rbRoleAduit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbRoleAduit.LightEffect = false;
            this.rbRoleAduit.Location = new System.Drawing.Point(72, 4);
            this.rbRoleAduit.Margin = new System.Windows.Forms.Padding(4);
            this.rbRoleAduit.MouseBack = null;
            this.rbRoleAduit.Name = "rbRoleAduit";
            this.rbRoleAduit.NormlBack = null;
            this.rbRoleAduit.SelectedDownBack = null;
            this.rbRoleAduit.SelectedMouseBack = null;
            this.rbRoleAduit.SelectedNormlBack = null;
            this.rbRoleAduit.Size = new System.Drawing.Size(60, 24);
            this.rbRoleAduit.TabIndex = 3;
            this.rbRoleAduit.Text = "成人";
            this.rbRoleAduit.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanelSex
            // 
            this.flowLayoutPanelSex.AutoSize = true;
            this.flowLayoutPanelSex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelSex.Controls.Add(this.rbMale);
            this.flowLayoutPanelSex.Controls.Add(this.rbFemale);
            this.flowLayoutPanelSex.Location = new System.Drawing.Point(109, 225);
            this.flowLayoutPanelSex.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelSex.Name = "flowLayoutPanelSex";
            this.flowLayoutPanelSex.Size = new System.Drawing.Size(106, 32);
            this.flowLayoutPanelSex.TabIndex = 15;
            // 
            // rbMale
            // 
            this.rbMale.AutoSize = true;
            this.rbMale.BackColor = System.Drawing.Color.Transparent;
            this.rbMale.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbMale.Checked = true;
            this.rbMale.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbMale.DownBack = null;
            this.rbMale.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMale.LightEffect = false;
            this.rbMale.Location = new System.Drawing.Point(4, 4);
            this.rbMale.Margin = new System.Windows.Forms.Padding(4);
            this.rbMale.MouseBack = null;
            this.rbMale.Name = "rbMale";
            this.rbMale.NormlBack = null;
            this.rbMale.SelectedDownBack = null;
            this.rbMale.SelectedMouseBack = null;
            this.rbMale.SelectedNormlBack = null;
            this.rbMale.Size = new System.Drawing.Size(45, 24);
            this.rbMale.TabIndex = 41;
            this.rbMale.TabStop = true;
            this.rbMale.Text = "男";
            this.rbMale.UseVisualStyleBackColor = false;
            // 
            // rbFemale
            // 
            this.rbFemale.AutoSize = true;
            this.rbFemale.BackColor = System.Drawing.Color.Transparent;
            this.rbFemale.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbFemale.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbFemale.DownBack = null;
            this.rbFemale.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbFemale.LightEffect = false;
            this.rbFemale.Location = new System.Drawing.Point(57, 4);
            this.rbFemale.Margin = new System.Windows.Forms.Padding(4);
            this.rbFemale.MouseBack = null;
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.NormlBack = null;
            this.rbFemale.SelectedDownBack = null;
            this.rbFemale.SelectedMouseBack = null;
            this.rbFemale.SelectedNormlBack = null;
            this.rbFemale.Size = new System.Drawing.Size(45, 24);
            this.rbFemale.TabIndex = 42;
            this.rbFemale.Text = "女";
            this.rbFemale.UseVisualStyleBackColor = false;
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(31, 105);
            this.lblNickName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(37, 15);
            this.lblNickName.TabIndex = 7;
            this.lblNickName.Text = "昵称";
            // 
            // lblTypeReq
            // 
            this.lblTypeReq.AutoSize = true;
            this.lblTypeReq.ForeColor = System.Drawing.Color.Red;
            this.lblTypeReq.Location = new System.Drawing.Point(15, 21);
            this.lblTypeReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTypeReq.Name = "lblTypeReq";
            this.lblTypeReq.Size = new System.Drawing.Size(15, 15);
            this.lblTypeReq.TabIndex = 0;
            this.lblTypeReq.Text = "*";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(31, 21);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(37, 15);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "类型";
            // 
            // lblCardId
            // 
            this.lblCardId.AutoSize = true;
            this.lblCardId.Location = new System.Drawing.Point(31, 192);
            this.lblCardId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCardId.Name = "lblCardId";
            this.lblCardId.Size = new System.Drawing.Size(52, 15);
            this.lblCardId.TabIndex = 12;
            this.lblCardId.Text = "身份证";
            // 
            // lblPassReq1
            // 
            this.lblPassReq1.AutoSize = true;
            this.lblPassReq1.ForeColor = System.Drawing.Color.Red;
            this.lblPassReq1.Location = new System.Drawing.Point(15, 318);
            this.lblPassReq1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassReq1.Name = "lblPassReq1";
            this.lblPassReq1.Size = new System.Drawing.Size(15, 15);
            this.lblPassReq1.TabIndex = 19;
            this.lblPassReq1.Text = "*";
            // 
            // lblPassReq
            // 
            this.lblPassReq.AutoSize = true;
            this.lblPassReq.ForeColor = System.Drawing.Color.Red;
            this.lblPassReq.Location = new System.Drawing.Point(15, 274);
            this.lblPassReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassReq.Name = "lblPassReq";
            this.lblPassReq.Size = new System.Drawing.Size(15, 15);
            this.lblPassReq.TabIndex = 16;
            this.lblPassReq.Text = "*";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(31, 234);
            this.lblSex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(37, 15);
            this.lblSex.TabIndex = 14;
            this.lblSex.Text = "性别";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Location = new System.Drawing.Point(31, 361);
            this.lblBirthday.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(67, 15);
            this.lblBirthday.TabIndex = 23;
            this.lblBirthday.Text = "出生日期";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(31, 400);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(67, 15);
            this.lblDescription.TabIndex = 25;
            this.lblDescription.Text = "个人描述";
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(31, 274);
            this.lblPass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(37, 15);
            this.lblPass.TabIndex = 17;
            this.lblPass.Text = "密码";
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.Location = new System.Drawing.Point(31, 318);
            this.lblPass1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Size = new System.Drawing.Size(67, 15);
            this.lblPass1.TabIndex = 20;
            this.lblPass1.Text = "确认密码";
            // 
            // lblNickNameReq
            // 
            this.lblNickNameReq.AutoSize = true;
            this.lblNickNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblNickNameReq.Location = new System.Drawing.Point(15, 105);
            this.lblNickNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNickNameReq.Name = "lblNickNameReq";
            this.lblNickNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblNickNameReq.TabIndex = 6;
            this.lblNickNameReq.Text = "*";
            // 
            // lblNameReq
            // 
            this.lblNameReq.AutoSize = true;
            this.lblNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblNameReq.Location = new System.Drawing.Point(15, 149);
            this.lblNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameReq.Name = "lblNameReq";
            this.lblNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblNameReq.TabIndex = 9;
            this.lblNameReq.Text = "*";
            // 
            // lblBirthdayReq
            // 
            this.lblBirthdayReq.AutoSize = true;
            this.lblBirthdayReq.ForeColor = System.Drawing.Color.Red;
            this.lblBirthdayReq.Location = new System.Drawing.Point(15, 361);
            this.lblBirthdayReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBirthdayReq.Name = "lblBirthdayReq";
            this.lblBirthdayReq.Size = new System.Drawing.Size(15, 15);
            this.lblBirthdayReq.TabIndex = 22;
            this.lblBirthdayReq.Text = "*";
            // 
            // FormUserRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormUserRegister";
            this.Text = "注册用户";
            this.Load += new System.EventHandler(this.FormUserRegister_Load);
            this.panelBtn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanelType.ResumeLayout(false);
            this.flowLayoutPanelType.PerformLayout();
            this.flowLayoutPanelSex.ResumeLayout(false);
            this.flowLayoutPanelSex.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtPickerBirthday;
        private CCWin.SkinControl.SkinTextBox txDescription;
        private CCWin.SkinControl.SkinTextBox txPass1;
        private CCWin.SkinControl.SkinTextBox txPass;
        private CCWin.SkinControl.SkinTextBox txCardId;
        private CCWin.SkinControl.SkinTextBox txName;
        private CCWin.SkinControl.SkinTextBox txNickName;
        private CCWin.SkinControl.SkinTextBox txLoginName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblLoginNameReq;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelType;
        private CCWin.SkinControl.SkinRadioButton rbRoleStudent;
        private CCWin.SkinControl.SkinRadioButton rbRoleAduit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSex;
        private CCWin.SkinControl.SkinRadioButton rbMale;
        private CCWin.SkinControl.SkinRadioButton rbFemale;
        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.Label lblTypeReq;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblCardId;
        private System.Windows.Forms.Label lblPassReq1;
        private System.Windows.Forms.Label lblPassReq;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblPass1;
        private System.Windows.Forms.Label lblNickNameReq;
        private System.Windows.Forms.Label lblNameReq;
        private System.Windows.Forms.Label lblBirthdayReq;
    }
}
