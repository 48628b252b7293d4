using System;
using CCWin.SkinControl;
using CCWin.SkinClass;

namespace briveria.grade
{
    partial class FormGradeCalligraphy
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

        #region

        private System.Windows.Forms.Panel panelBtn;
        private SkinCheckBox cbxShared;
        private SkinButton btnCancel;
        private SkinButton btnOk;
        private SkinTextBox txTeacher;
        private System.Windows.Forms.Label lblTeacher;
        private SkinTextBox txStudent;
        private System.Windows.Forms.Label lblStudent;
        private SkinTextBox txClass;
        private System.Windows.Forms.Label lblClass;
        private SkinTextBox txSchool;
        private System.Windows.Forms.Label lblSchool;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.cbxShared = new CCWin.SkinControl.SkinCheckBox();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.txTeacher = new CCWin.SkinControl.SkinTextBox();
            this.lblTeacher = new System.Windows.Forms.Label();
            this.txStudent = new CCWin.SkinControl.SkinTextBox();
            this.lblStudent = new System.Windows.Forms.Label();
            this.txClass = new CCWin.SkinControl.SkinTextBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.txSchool = new CCWin.SkinControl.SkinTextBox();
            this.lblSchool = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.cbxShared);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 169);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(627, 62);
            this.panelBtn.TabIndex = 15;
            // 
            // cbxShared
            // 
            this.cbxShared.AutoSize = true;
            this.cbxShared.BackColor = System.Drawing.Color.Transparent;
            this.cbxShared.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxShared.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxShared.DownBack = null;
            this.cbxShared.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxShared.LightEffect = false;
            this.cbxShared.Location = new System.Drawing.Point(34, 20);
            this.cbxShared.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxShared.MouseBack = null;
            this.cbxShared.Name = "cbxShared";
            this.cbxShared.NormlBack = null;
            this.cbxShared.SelectedDownBack = null;
            this.cbxShared.SelectedMouseBack = null;
            this.cbxShared.SelectedNormlBack = null;
            this.cbxShared.Size = new System.Drawing.Size(59, 19);
            this.cbxShared.TabIndex = 15;
            this.cbxShared.Text = "共享";
            this.cbxShared.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(507, 17);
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
            this.btnOk.Location = new System.Drawing.Point(399, 17);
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
            // txTeacher
            // 
            this.txTeacher.BackColor = System.Drawing.Color.Transparent;
            this.txTeacher.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txTeacher.Icon = null;
            this.txTeacher.IconIsButton = false;
            this.txTeacher.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txTeacher.IsPasswordChat = '\0';
            this.txTeacher.IsSystemPasswordChar = false;
            this.txTeacher.Lines = new string[0];
            this.txTeacher.Location = new System.Drawing.Point(376, 108);
            this.txTeacher.Margin = new System.Windows.Forms.Padding(0);
            this.txTeacher.MaxLength = 32767;
            this.txTeacher.MinimumSize = new System.Drawing.Size(37, 35);
            this.txTeacher.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txTeacher.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txTeacher.Multiline = true;
            this.txTeacher.Name = "txTeacher";
            this.txTeacher.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txTeacher.Padding = new System.Windows.Forms.Padding(7);
            this.txTeacher.ReadOnly = false;
            this.txTeacher.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txTeacher.Size = new System.Drawing.Size(219, 35);
            // 
            // 
            // 
            this.txTeacher.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txTeacher.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txTeacher.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txTeacher.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txTeacher.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txTeacher.SkinTxt.Multiline = true;
            this.txTeacher.SkinTxt.Name = "BaseText";
            this.txTeacher.SkinTxt.Size = new System.Drawing.Size(205, 21);
            this.txTeacher.SkinTxt.TabIndex = 0;
            this.txTeacher.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txTeacher.SkinTxt.WaterText = "";
            this.txTeacher.TabIndex = 23;
            this.txTeacher.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txTeacher.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txTeacher.WaterText = "";
            this.txTeacher.WordWrap = true;
            // 
            // lblTeacher
            // 
            this.lblTeacher.AutoSize = true;
            this.lblTeacher.Location = new System.Drawing.Point(331, 118);
            this.lblTeacher.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTeacher.Name = "lblTeacher";
            this.lblTeacher.Size = new System.Drawing.Size(37, 15);
            this.lblTeacher.TabIndex = 22;
            this.lblTeacher.Text = "老师";
            // 
            // txStudent
            // 
            this.txStudent.BackColor = System.Drawing.Color.Transparent;
            this.txStudent.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txStudent.Icon = null;
            this.txStudent.IconIsButton = false;
            this.txStudent.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txStudent.IsPasswordChat = '\0';
            this.txStudent.IsSystemPasswordChar = false;
            this.txStudent.Lines = new string[0];
            this.txStudent.Location = new System.Drawing.Point(84, 108);
            this.txStudent.Margin = new System.Windows.Forms.Padding(0);
            this.txStudent.MaxLength = 32767;
            this.txStudent.MinimumSize = new System.Drawing.Size(37, 35);
            this.txStudent.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txStudent.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txStudent.Multiline = true;
            this.txStudent.Name = "txStudent";
            this.txStudent.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txStudent.Padding = new System.Windows.Forms.Padding(7);
            this.txStudent.ReadOnly = false;
            this.txStudent.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txStudent.Size = new System.Drawing.Size(219, 35);
            // 
            // 
            // 
            this.txStudent.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txStudent.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txStudent.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txStudent.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txStudent.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txStudent.SkinTxt.Multiline = true;
            this.txStudent.SkinTxt.Name = "BaseText";
            this.txStudent.SkinTxt.Size = new System.Drawing.Size(205, 21);
            this.txStudent.SkinTxt.TabIndex = 0;
            this.txStudent.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txStudent.SkinTxt.WaterText = "";
            this.txStudent.TabIndex = 21;
            this.txStudent.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txStudent.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txStudent.WaterText = "";
            this.txStudent.WordWrap = true;
            // 
            // lblStudent
            // 
            this.lblStudent.AutoSize = true;
            this.lblStudent.Location = new System.Drawing.Point(39, 118);
            this.lblStudent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStudent.Name = "lblStudent";
            this.lblStudent.Size = new System.Drawing.Size(37, 15);
            this.lblStudent.TabIndex = 20;
            this.lblStudent.Text = "学生";
            // 
            // txClass
            // 
            this.txClass.BackColor = System.Drawing.Color.Transparent;
            this.txClass.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txClass.Icon = null;
            this.txClass.IconIsButton = false;
            this.txClass.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txClass.IsPasswordChat = '\0';
            this.txClass.IsSystemPasswordChar = false;
            this.txClass.Lines = new string[0];
            this.txClass.Location = new System.Drawing.Point(376, 56);
            this.txClass.Margin = new System.Windows.Forms.Padding(0);
            this.txClass.MaxLength = 32767;
            this.txClass.MinimumSize = new System.Drawing.Size(37, 35);
            this.txClass.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txClass.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txClass.Multiline = true;
            this.txClass.Name = "txClass";
            this.txClass.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txClass.Padding = new System.Windows.Forms.Padding(7);
            this.txClass.ReadOnly = false;
            this.txClass.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txClass.Size = new System.Drawing.Size(219, 35);
            // 
            // 
            // 
            this.txClass.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txClass.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txClass.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txClass.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txClass.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txClass.SkinTxt.Multiline = true;
            this.txClass.SkinTxt.Name = "BaseText";
            this.txClass.SkinTxt.Size = new System.Drawing.Size(205, 21);
            this.txClass.SkinTxt.TabIndex = 0;
            this.txClass.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txClass.SkinTxt.WaterText = "";
            this.txClass.TabIndex = 19;
            this.txClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txClass.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txClass.WaterText = "";
            this.txClass.WordWrap = true;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(332, 66);
            this.lblClass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(37, 15);
            this.lblClass.TabIndex = 18;
            this.lblClass.Text = "班级";
            // 
            // txSchool
            // 
            this.txSchool.BackColor = System.Drawing.Color.Transparent;
            this.txSchool.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txSchool.Icon = null;
            this.txSchool.IconIsButton = false;
            this.txSchool.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txSchool.IsPasswordChat = '\0';
            this.txSchool.IsSystemPasswordChar = false;
            this.txSchool.Lines = new string[0];
            this.txSchool.Location = new System.Drawing.Point(84, 56);
            this.txSchool.Margin = new System.Windows.Forms.Padding(0);
            this.txSchool.MaxLength = 32767;
            this.txSchool.MinimumSize = new System.Drawing.Size(37, 35);
            this.txSchool.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txSchool.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txSchool.Multiline = true;
            this.txSchool.Name = "txSchool";
            this.txSchool.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txSchool.Padding = new System.Windows.Forms.Padding(7);
            this.txSchool.ReadOnly = false;
            this.txSchool.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txSchool.Size = new System.Drawing.Size(219, 35);
            // 
            // 
            // 
            this.txSchool.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txSchool.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSchool.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txSchool.SkinTxt.Location = new System.Drawing.Point(7, 7);
            this.txSchool.SkinTxt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txSchool.SkinTxt.Multiline = true;
            this.txSchool.SkinTxt.Name = "BaseText";
            this.txSchool.SkinTxt.Size = new System.Drawing.Size(205, 21);
            this.txSchool.SkinTxt.TabIndex = 0;
            this.txSchool.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSchool.SkinTxt.WaterText = "";
            this.txSchool.TabIndex = 17;
            this.txSchool.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txSchool.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSchool.WaterText = "";
            this.txSchool.WordWrap = true;
            // 
            // lblSchool
            // 
            this.lblSchool.AutoSize = true;
            this.lblSchool.Location = new System.Drawing.Point(40, 66);
            this.lblSchool.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(37, 15);
            this.lblSchool.TabIndex = 16;
            this.lblSchool.Text = "学校";
            // 
            // FormGradeCalligraphy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 235);
            this.Controls.Add(this.txTeacher);
            this.Controls.Add(this.lblTeacher);
            this.Controls.Add(this.txStudent);
            this.Controls.Add(this.lblStudent);
            this.Controls.Add(this.txClass);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.txSchool);
            this.Controls.Add(this.lblSchool);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormGradeCalligraphy";
            this.Text = "发布作品";
            this.Load += new System.EventHandler(this.FormGradeCalligraphy_Load);
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
