namespace briveria.user
{
    partial class FormUserRelation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserRelation));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.btnSelectType = new CCWin.SkinControl.SkinButton();
            this.txPhone = new CCWin.SkinControl.SkinTextBox();
            this.txName = new CCWin.SkinControl.SkinTextBox();
            this.txType = new CCWin.SkinControl.SkinTextBox();
            this.lblPhoneReq = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblTypeReq = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblNameReq = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 206);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(425, 62);
            this.panelBtn.TabIndex = 24;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(289, 16);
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
            this.btnOk.Location = new System.Drawing.Point(179, 16);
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
            // btnSelectType
            // 
            this.btnSelectType.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectType.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectType.DownBack = null;
            this.btnSelectType.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Location = new System.Drawing.Point(357, 59);
            this.btnSelectType.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectType.MouseBack = null;
            this.btnSelectType.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Name = "btnSelectType";
            this.btnSelectType.NormlBack = null;
            this.btnSelectType.Size = new System.Drawing.Size(36, 29);
            this.btnSelectType.TabIndex = 47;
            this.btnSelectType.Text = "…";
            this.btnSelectType.UseVisualStyleBackColor = false;
            this.btnSelectType.Click += new System.EventHandler(this.btnSelectType_Click);
            // 
            // txPhone
            // 
            this.txPhone.BackColor = System.Drawing.Color.Transparent;
            this.txPhone.DownBack = ((System.Drawing.Image)(resources.GetObject("txPhone.DownBack")));
            this.txPhone.Icon = null;
            this.txPhone.IconIsButton = false;
            this.txPhone.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPhone.IsPasswordChat = '\0';
            this.txPhone.IsSystemPasswordChar = false;
            this.txPhone.Lines = new string[0];
            this.txPhone.Location = new System.Drawing.Point(132, 144);
            this.txPhone.Margin = new System.Windows.Forms.Padding(0);
            this.txPhone.MaxLength = 32767;
            this.txPhone.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPhone.MouseBack = ((System.Drawing.Image)(resources.GetObject("txPhone.MouseBack")));
            this.txPhone.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPhone.Multiline = true;
            this.txPhone.Name = "txPhone";
            this.txPhone.NormlBack = ((System.Drawing.Image)(resources.GetObject("txPhone.NormlBack")));
            this.txPhone.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPhone.ReadOnly = false;
            this.txPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPhone.Size = new System.Drawing.Size(263, 35);
            // 
            // txPhone.BaseText
            // 
            this.txPhone.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPhone.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPhone.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPhone.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPhone.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPhone.SkinTxt.Multiline = true;
            this.txPhone.SkinTxt.Name = "BaseText";
            this.txPhone.SkinTxt.Size = new System.Drawing.Size(249, 23);
            this.txPhone.SkinTxt.TabIndex = 0;
            this.txPhone.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPhone.SkinTxt.WaterText = "";
            this.txPhone.TabIndex = 46;
            this.txPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPhone.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPhone.WaterText = "";
            this.txPhone.WordWrap = true;
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.Transparent;
            this.txName.DownBack = ((System.Drawing.Image)(resources.GetObject("txName.DownBack")));
            this.txName.Icon = null;
            this.txName.IconIsButton = false;
            this.txName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.IsPasswordChat = '\0';
            this.txName.IsSystemPasswordChar = false;
            this.txName.Lines = new string[0];
            this.txName.Location = new System.Drawing.Point(132, 99);
            this.txName.Margin = new System.Windows.Forms.Padding(0);
            this.txName.MaxLength = 32767;
            this.txName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txName.MouseBack = ((System.Drawing.Image)(resources.GetObject("txName.MouseBack")));
            this.txName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.Multiline = true;
            this.txName.Name = "txName";
            this.txName.NormlBack = ((System.Drawing.Image)(resources.GetObject("txName.NormlBack")));
            this.txName.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txName.ReadOnly = false;
            this.txName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txName.Size = new System.Drawing.Size(263, 35);
            // 
            // txName.BaseText
            // 
            this.txName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txName.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txName.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txName.SkinTxt.Multiline = true;
            this.txName.SkinTxt.Name = "BaseText";
            this.txName.SkinTxt.Size = new System.Drawing.Size(249, 23);
            this.txName.SkinTxt.TabIndex = 0;
            this.txName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txName.SkinTxt.WaterText = "";
            this.txName.TabIndex = 45;
            this.txName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txName.WaterText = "";
            this.txName.WordWrap = true;
            // 
            // txType
            // 
            this.txType.BackColor = System.Drawing.Color.Transparent;
            this.txType.DownBack = ((System.Drawing.Image)(resources.GetObject("txType.DownBack")));
            this.txType.Icon = null;
            this.txType.IconIsButton = false;
            this.txType.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.IsPasswordChat = '\0';
            this.txType.IsSystemPasswordChar = false;
            this.txType.Lines = new string[0];
            this.txType.Location = new System.Drawing.Point(132, 55);
            this.txType.Margin = new System.Windows.Forms.Padding(0);
            this.txType.MaxLength = 32767;
            this.txType.MinimumSize = new System.Drawing.Size(37, 35);
            this.txType.MouseBack = ((System.Drawing.Image)(resources.GetObject("txType.MouseBack")));
            this.txType.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.Multiline = true;
            this.txType.Name = "txType";
            this.txType.NormlBack = ((System.Drawing.Image)(resources.GetObject("txType.NormlBack")));
            this.txType.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txType.ReadOnly = true;
            this.txType.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txType.Size = new System.Drawing.Size(217, 35);
            // 
            // txType.BaseText
            // 
            this.txType.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txType.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txType.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txType.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txType.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txType.SkinTxt.Multiline = true;
            this.txType.SkinTxt.Name = "BaseText";
            this.txType.SkinTxt.ReadOnly = true;
            this.txType.SkinTxt.Size = new System.Drawing.Size(203, 23);
            this.txType.SkinTxt.TabIndex = 0;
            this.txType.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.SkinTxt.WaterText = "";
            this.txType.TabIndex = 44;
            this.txType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txType.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.WaterText = "";
            this.txType.WordWrap = true;
            // 
            // lblPhoneReq
            // 
            this.lblPhoneReq.AutoSize = true;
            this.lblPhoneReq.ForeColor = System.Drawing.Color.Red;
            this.lblPhoneReq.Location = new System.Drawing.Point(37, 154);
            this.lblPhoneReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhoneReq.Name = "lblPhoneReq";
            this.lblPhoneReq.Size = new System.Drawing.Size(15, 15);
            this.lblPhoneReq.TabIndex = 42;
            this.lblPhoneReq.Text = "*";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(53, 154);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(67, 15);
            this.lblPhone.TabIndex = 43;
            this.lblPhone.Text = "联系电话";
            // 
            // lblTypeReq
            // 
            this.lblTypeReq.AutoSize = true;
            this.lblTypeReq.ForeColor = System.Drawing.Color.Red;
            this.lblTypeReq.Location = new System.Drawing.Point(37, 65);
            this.lblTypeReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTypeReq.Name = "lblTypeReq";
            this.lblTypeReq.Size = new System.Drawing.Size(15, 15);
            this.lblTypeReq.TabIndex = 38;
            this.lblTypeReq.Text = "*";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(53, 65);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(67, 15);
            this.lblType.TabIndex = 39;
            this.lblType.Text = "关系类型";
            // 
            // lblNameReq
            // 
            this.lblNameReq.AutoSize = true;
            this.lblNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblNameReq.Location = new System.Drawing.Point(37, 109);
            this.lblNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameReq.Name = "lblNameReq";
            this.lblNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblNameReq.TabIndex = 40;
            this.lblNameReq.Text = "*";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(53, 109);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(52, 15);
            this.lblName.TabIndex = 41;
            this.lblName.Text = "联系人";
            // 
            // FormUserRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 272);
            this.Controls.Add(this.btnSelectType);
            this.Controls.Add(this.txPhone);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txType);
            this.Controls.Add(this.lblPhoneReq);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblTypeReq);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblNameReq);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormUserRelation";
            this.Text = "编辑相关联系人";
            this.Load += new System.EventHandler(this.FormUserRelation_Load);
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinButton btnSelectType;
        private CCWin.SkinControl.SkinTextBox txPhone;
        private CCWin.SkinControl.SkinTextBox txName;
        private CCWin.SkinControl.SkinTextBox txType;
        private System.Windows.Forms.Label lblPhoneReq;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblTypeReq;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblNameReq;
        private System.Windows.Forms.Label lblName;
    }
}
