using CCWin.SkinControl;
using System.Windows.Forms;
using briveria.Properties;

namespace briveria.user
{
    partial class FormUserEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBtn;
        private SkinButton btnCancel;
        private SkinButton btnOk;
        private SkinTextBox txDescription;
        private FlowLayoutPanel flowLayoutPanelSex;
        private SkinRadioButton rbMale;
        private SkinRadioButton rbFemale;
        private SkinTextBox txCardId;
        private SkinTextBox txName;
        private SkinTextBox txNickName;
        private SkinTextBox txLoginName;
        private System.Windows.Forms.DateTimePicker dtPickerBirthday;
        private System.Windows.Forms.Label lblBirthdayReq;
        private System.Windows.Forms.Label lblNameReq;
        private System.Windows.Forms.Label lblNickNameReq;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblCardId;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.Label lblLoginName;
        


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserEdit));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.txDescription = new CCWin.SkinControl.SkinTextBox();
            this.flowLayoutPanelSex = new System.Windows.Forms.FlowLayoutPanel();
            this.rbMale = new CCWin.SkinControl.SkinRadioButton();
            this.rbFemale = new CCWin.SkinControl.SkinRadioButton();
            this.txCardId = new CCWin.SkinControl.SkinTextBox();
            this.txName = new CCWin.SkinControl.SkinTextBox();
            this.txNickName = new CCWin.SkinControl.SkinTextBox();
            this.txLoginName = new CCWin.SkinControl.SkinTextBox();
            this.dtPickerBirthday = new System.Windows.Forms.DateTimePicker();
            this.lblBirthdayReq = new System.Windows.Forms.Label();
            this.lblNameReq = new System.Windows.Forms.Label();
            this.lblNickNameReq = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblCardId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNickName = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.flowLayoutPanelSex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 519);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(492, 62);
            this.panelBtn.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(350, 18);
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
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(240, 18);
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
            // txDescription
            // 
            this.txDescription.BackColor = System.Drawing.Color.Transparent;
            this.txDescription.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txDescription.DownBack")));
            this.txDescription.Icon = null;
            this.txDescription.IconIsButton = false;
            this.txDescription.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDescription.IsPasswordChat = '\0';
            this.txDescription.IsSystemPasswordChar = false;
            this.txDescription.Lines = new string[0];
            this.txDescription.Location = new System.Drawing.Point(134, 328);
            this.txDescription.Margin = new System.Windows.Forms.Padding(0);
            this.txDescription.MaxLength = 32767;
            this.txDescription.MinimumSize = new System.Drawing.Size(37, 35);
            this.txDescription.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txDescription.MouseBack")));
            this.txDescription.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txDescription.NormlBack")));
            this.txDescription.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txDescription.ReadOnly = false;
            this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txDescription.Size = new System.Drawing.Size(328, 166);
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
            this.txDescription.SkinTxt.Size = new System.Drawing.Size(314, 154);
            this.txDescription.SkinTxt.TabIndex = 0;
            this.txDescription.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txDescription.SkinTxt.WaterText = "";
            this.txDescription.TabIndex = 46;
            this.txDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txDescription.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txDescription.WaterText = "";
            this.txDescription.WordWrap = true;
            // 
            // flowLayoutPanelSex
            // 
            this.flowLayoutPanelSex.AutoSize = true;
            this.flowLayoutPanelSex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelSex.Controls.Add(this.rbMale);
            this.flowLayoutPanelSex.Controls.Add(this.rbFemale);
            this.flowLayoutPanelSex.Location = new System.Drawing.Point(134, 234);
            this.flowLayoutPanelSex.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelSex.Name = "flowLayoutPanelSex";
            this.flowLayoutPanelSex.Size = new System.Drawing.Size(102, 27);
            this.flowLayoutPanelSex.TabIndex = 45;
            // 
            // rbMale
            // 
            this.rbMale.AutoSize = true;
            this.rbMale.BackColor = System.Drawing.Color.Transparent;
            this.rbMale.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbMale.Checked = true;
            this.rbMale.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbMale.DownBack = null;
            this.rbMale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMale.LightEffect = false;
            this.rbMale.Location = new System.Drawing.Point(4, 4);
            this.rbMale.Margin = new System.Windows.Forms.Padding(4);
            this.rbMale.MouseBack = null;
            this.rbMale.Name = "rbMale";
            this.rbMale.NormlBack = null;
            this.rbMale.SelectedDownBack = null;
            this.rbMale.SelectedMouseBack = null;
            this.rbMale.SelectedNormlBack = null;
            this.rbMale.Size = new System.Drawing.Size(43, 19);
            this.rbMale.TabIndex = 22;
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
            this.rbFemale.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbFemale.LightEffect = false;
            this.rbFemale.Location = new System.Drawing.Point(55, 4);
            this.rbFemale.Margin = new System.Windows.Forms.Padding(4);
            this.rbFemale.MouseBack = null;
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.NormlBack = null;
            this.rbFemale.SelectedDownBack = null;
            this.rbFemale.SelectedMouseBack = null;
            this.rbFemale.SelectedNormlBack = null;
            this.rbFemale.Size = new System.Drawing.Size(43, 19);
            this.rbFemale.TabIndex = 23;
            this.rbFemale.TabStop = true;
            this.rbFemale.Text = "女";
            this.rbFemale.UseVisualStyleBackColor = false;
            // 
            // txCardId
            // 
            this.txCardId.BackColor = System.Drawing.Color.Transparent;
            this.txCardId.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txCardId.DownBack")));
            this.txCardId.Icon = null;
            this.txCardId.IconIsButton = false;
            this.txCardId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardId.IsPasswordChat = '\0';
            this.txCardId.IsSystemPasswordChar = false;
            this.txCardId.Lines = new string[0];
            this.txCardId.Location = new System.Drawing.Point(134, 185);
            this.txCardId.Margin = new System.Windows.Forms.Padding(0);
            this.txCardId.MaxLength = 32767;
            this.txCardId.MinimumSize = new System.Drawing.Size(37, 35);
            this.txCardId.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txCardId.MouseBack")));
            this.txCardId.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCardId.Multiline = true;
            this.txCardId.Name = "txCardId";
            this.txCardId.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txCardId.NormlBack")));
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
            this.txCardId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCardId.SkinTxt.WaterText = "";
            this.txCardId.TabIndex = 44;
            this.txCardId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txCardId.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCardId.WaterText = "";
            this.txCardId.WordWrap = true;
            // 
            // txName
            // 
            this.txName.BackColor = System.Drawing.Color.Transparent;
            this.txName.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txName.DownBack")));
            this.txName.Icon = null;
            this.txName.IconIsButton = false;
            this.txName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.IsPasswordChat = '\0';
            this.txName.IsSystemPasswordChar = false;
            this.txName.Lines = new string[0];
            this.txName.Location = new System.Drawing.Point(134, 141);
            this.txName.Margin = new System.Windows.Forms.Padding(0);
            this.txName.MaxLength = 32767;
            this.txName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txName.MouseBack")));
            this.txName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txName.Multiline = true;
            this.txName.Name = "txName";
            this.txName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txName.NormlBack")));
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
            this.txName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txName.SkinTxt.WaterText = "";
            this.txName.TabIndex = 43;
            this.txName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txName.WaterText = "";
            this.txName.WordWrap = true;
            // 
            // txNickName
            // 
            this.txNickName.BackColor = System.Drawing.Color.Transparent;
            this.txNickName.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txNickName.DownBack")));
            this.txNickName.Icon = null;
            this.txNickName.IconIsButton = false;
            this.txNickName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txNickName.IsPasswordChat = '\0';
            this.txNickName.IsSystemPasswordChar = false;
            this.txNickName.Lines = new string[0];
            this.txNickName.Location = new System.Drawing.Point(134, 95);
            this.txNickName.Margin = new System.Windows.Forms.Padding(0);
            this.txNickName.MaxLength = 32767;
            this.txNickName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txNickName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txNickName.MouseBack")));
            this.txNickName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txNickName.Multiline = true;
            this.txNickName.Name = "txNickName";
            this.txNickName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txNickName.NormlBack")));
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
            this.txNickName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txNickName.SkinTxt.WaterText = "";
            this.txNickName.TabIndex = 42;
            this.txNickName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txNickName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txNickName.WaterText = "";
            this.txNickName.WordWrap = true;
            // 
            // txLoginName
            // 
            this.txLoginName.BackColor = System.Drawing.Color.Transparent;
            this.txLoginName.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txLoginName.DownBack")));
            this.txLoginName.Icon = null;
            this.txLoginName.IconIsButton = false;
            this.txLoginName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txLoginName.IsPasswordChat = '\0';
            this.txLoginName.IsSystemPasswordChar = false;
            this.txLoginName.Lines = new string[0];
            this.txLoginName.Location = new System.Drawing.Point(134, 51);
            this.txLoginName.Margin = new System.Windows.Forms.Padding(0);
            this.txLoginName.MaxLength = 32767;
            this.txLoginName.MinimumSize = new System.Drawing.Size(37, 35);
            this.txLoginName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txLoginName.MouseBack")));
            this.txLoginName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txLoginName.Multiline = true;
            this.txLoginName.Name = "txLoginName";
            this.txLoginName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txLoginName.NormlBack")));
            this.txLoginName.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txLoginName.ReadOnly = true;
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
            this.txLoginName.SkinTxt.ReadOnly = true;
            this.txLoginName.SkinTxt.Size = new System.Drawing.Size(314, 23);
            this.txLoginName.SkinTxt.TabIndex = 0;
            this.txLoginName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txLoginName.SkinTxt.WaterText = "";
            this.txLoginName.TabIndex = 41;
            this.txLoginName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txLoginName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txLoginName.WaterText = "";
            this.txLoginName.WordWrap = true;
            // 
            // dtPickerBirthday
            // 
            this.dtPickerBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtPickerBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerBirthday.Location = new System.Drawing.Point(134, 279);
            this.dtPickerBirthday.Margin = new System.Windows.Forms.Padding(4);
            this.dtPickerBirthday.Name = "dtPickerBirthday";
            this.dtPickerBirthday.Size = new System.Drawing.Size(327, 25);
            this.dtPickerBirthday.TabIndex = 40;
            // 
            // lblBirthdayReq
            // 
            this.lblBirthdayReq.AutoSize = true;
            this.lblBirthdayReq.ForeColor = System.Drawing.Color.Red;
            this.lblBirthdayReq.Location = new System.Drawing.Point(39, 287);
            this.lblBirthdayReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBirthdayReq.Name = "lblBirthdayReq";
            this.lblBirthdayReq.Size = new System.Drawing.Size(15, 15);
            this.lblBirthdayReq.TabIndex = 39;
            this.lblBirthdayReq.Text = "*";
            // 
            // lblNameReq
            // 
            this.lblNameReq.AutoSize = true;
            this.lblNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblNameReq.Location = new System.Drawing.Point(39, 151);
            this.lblNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameReq.Name = "lblNameReq";
            this.lblNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblNameReq.TabIndex = 38;
            this.lblNameReq.Text = "*";
            // 
            // lblNickNameReq
            // 
            this.lblNickNameReq.AutoSize = true;
            this.lblNickNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblNickNameReq.Location = new System.Drawing.Point(39, 105);
            this.lblNickNameReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNickNameReq.Name = "lblNickNameReq";
            this.lblNickNameReq.Size = new System.Drawing.Size(15, 15);
            this.lblNickNameReq.TabIndex = 37;
            this.lblNickNameReq.Text = "*";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(55, 332);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(67, 15);
            this.lblDescription.TabIndex = 36;
            this.lblDescription.Text = "个人描述";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Location = new System.Drawing.Point(55, 287);
            this.lblBirthday.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(67, 15);
            this.lblBirthday.TabIndex = 35;
            this.lblBirthday.Text = "出生日期";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(55, 241);
            this.lblSex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(37, 15);
            this.lblSex.TabIndex = 34;
            this.lblSex.Text = "性别";
            // 
            // lblCardId
            // 
            this.lblCardId.AutoSize = true;
            this.lblCardId.Location = new System.Drawing.Point(55, 195);
            this.lblCardId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCardId.Name = "lblCardId";
            this.lblCardId.Size = new System.Drawing.Size(52, 15);
            this.lblCardId.TabIndex = 33;
            this.lblCardId.Text = "身份证";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(55, 151);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(37, 15);
            this.lblName.TabIndex = 32;
            this.lblName.Text = "姓名";
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(55, 105);
            this.lblNickName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(37, 15);
            this.lblNickName.TabIndex = 31;
            this.lblNickName.Text = "昵称";
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(55, 61);
            this.lblLoginName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(52, 15);
            this.lblLoginName.TabIndex = 30;
            this.lblLoginName.Text = "登录名";
            // 
            // FormUserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 585);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.flowLayoutPanelSex);
            this.Controls.Add(this.txCardId);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txNickName);
            this.Controls.Add(this.txLoginName);
            this.Controls.Add(this.dtPickerBirthday);
            this.Controls.Add(this.lblBirthdayReq);
            this.Controls.Add(this.lblNameReq);
            this.Controls.Add(this.lblNickNameReq);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblCardId);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNickName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormUserEdit";
            this.Text = "编辑用户信息";
            this.Load += new System.EventHandler(this.FormUserEdit_Load);
            this.panelBtn.ResumeLayout(false);
            this.flowLayoutPanelSex.ResumeLayout(false);
            this.flowLayoutPanelSex.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
