namespace briveria.user
{
    partial class FormGetPass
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnGetPass = new CCWin.SkinControl.SkinButton();
            this.txCode = new CCWin.SkinControl.SkinTextBox();
            this.cbxPhone = new CCWin.SkinControl.SkinComboBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnGetPass
            // 
            this.btnGetPass.BackColor = System.Drawing.Color.Transparent;
            this.btnGetPass.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGetPass.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnGetPass.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnGetPass.ForeColor = System.Drawing.Color.White;
            this.btnGetPass.IsDrawBorder = false;
            this.btnGetPass.Location = new System.Drawing.Point(148, 161);
            this.btnGetPass.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetPass.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnGetPass.Name = "btnGetPass";
            this.btnGetPass.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnGetPass.Size = new System.Drawing.Size(100, 29);
            this.btnGetPass.TabIndex = 14;
            this.btnGetPass.Text = "获取验证码";
            this.btnGetPass.UseVisualStyleBackColor = false;
            this.btnGetPass.Click += new System.EventHandler(this.btnGetPass_Click);
            // 
            // txCode
            // 
            this.txCode.BackColor = System.Drawing.Color.Transparent;
            this.txCode.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCode.Icon = null;
            this.txCode.IconIsButton = false;
            this.txCode.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCode.IsPasswordChat = '\0';
            this.txCode.IsSystemPasswordChar = false;
            this.txCode.Lines = new string[0];
            this.txCode.Location = new System.Drawing.Point(116, 107);
            this.txCode.Margin = new System.Windows.Forms.Padding(0);
            this.txCode.MaxLength = 32767;
            this.txCode.MinimumSize = new System.Drawing.Size(37, 35);
            this.txCode.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txCode.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCode.Multiline = true;
            this.txCode.Name = "txCode";
            this.txCode.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txCode.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txCode.ReadOnly = false;
            this.txCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txCode.Size = new System.Drawing.Size(209, 35);
            // 
            // txCode.BaseText
            // 
            this.txCode.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txCode.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCode.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txCode.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txCode.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txCode.SkinTxt.Multiline = true;
            this.txCode.SkinTxt.Name = "BaseText";
            this.txCode.SkinTxt.Size = new System.Drawing.Size(195, 23);
            this.txCode.SkinTxt.TabIndex = 0;
            this.txCode.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCode.SkinTxt.WaterText = "";
            this.txCode.TabIndex = 13;
            this.txCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txCode.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCode.WaterText = "";
            this.txCode.WordWrap = true;
            // 
            // cbxPhone
            // 
            this.cbxPhone.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxPhone.BorderColor = System.Drawing.Color.Gray;
            this.cbxPhone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxPhone.FormattingEnabled = true;
            this.cbxPhone.Location = new System.Drawing.Point(116, 67);
            this.cbxPhone.Margin = new System.Windows.Forms.Padding(4);
            this.cbxPhone.Name = "cbxPhone";
            this.cbxPhone.Size = new System.Drawing.Size(208, 26);
            this.cbxPhone.TabIndex = 12;
            this.cbxPhone.WaterText = "";
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(224, 161);
            this.lblTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(0, 15);
            this.lblTips.TabIndex = 11;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(56, 117);
            this.lblCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(52, 15);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "验证码";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(56, 74);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(52, 15);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.Text = "手机号";
            // 
            // FormGetPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 226);
            this.Controls.Add(this.btnGetPass);
            this.Controls.Add(this.txCode);
            this.Controls.Add(this.cbxPhone);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblPhone);
            this.Name = "FormGetPass";
            this.Text = "获取密码";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGetPass_FormClosed);
            this.Load += new System.EventHandler(this.FormGetPass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinButton btnGetPass;
        private CCWin.SkinControl.SkinTextBox txCode;
        private CCWin.SkinControl.SkinComboBox cbxPhone;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblPhone;
    }
}
