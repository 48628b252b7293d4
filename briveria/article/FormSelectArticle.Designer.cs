namespace briveria.article
{
    partial class FormSelectArticle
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.flowLayoutPanelShape = new System.Windows.Forms.FlowLayoutPanel();
            this.rbSelectTitle = new CCWin.SkinControl.SkinRadioButton();
            this.rbSelectKeyword = new CCWin.SkinControl.SkinRadioButton();
            this.rbSelectDescription = new CCWin.SkinControl.SkinRadioButton();
            this.cbxRetainComment = new CCWin.SkinControl.SkinCheckBox();
            this.cbxRetainFormat = new CCWin.SkinControl.SkinCheckBox();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.ucArticle = new briveria.article.UCArticle();
            this.panelBtn.SuspendLayout();
            this.flowLayoutPanelShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.flowLayoutPanelShape);
            this.panelBtn.Controls.Add(this.cbxRetainComment);
            this.panelBtn.Controls.Add(this.cbxRetainFormat);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 640);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(1184, 62);
            this.panelBtn.TabIndex = 3;
            // 
            // flowLayoutPanelShape
            // 
            this.flowLayoutPanelShape.AutoSize = true;
            this.flowLayoutPanelShape.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelShape.Controls.Add(this.rbSelectTitle);
            this.flowLayoutPanelShape.Controls.Add(this.rbSelectKeyword);
            this.flowLayoutPanelShape.Controls.Add(this.rbSelectDescription);
            this.flowLayoutPanelShape.Location = new System.Drawing.Point(487, 17);
            this.flowLayoutPanelShape.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.flowLayoutPanelShape.Name = "flowLayoutPanelShape";
            this.flowLayoutPanelShape.Size = new System.Drawing.Size(213, 25);
            this.flowLayoutPanelShape.TabIndex = 56;
            // 
            // rbSelectTitle
            // 
            this.rbSelectTitle.AutoSize = true;
            this.rbSelectTitle.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectTitle.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbSelectTitle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbSelectTitle.DownBack = null;
            this.rbSelectTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSelectTitle.LightEffect = false;
            this.rbSelectTitle.Location = new System.Drawing.Point(4, 3);
            this.rbSelectTitle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbSelectTitle.MouseBack = null;
            this.rbSelectTitle.Name = "rbSelectTitle";
            this.rbSelectTitle.NormlBack = null;
            this.rbSelectTitle.SelectedDownBack = null;
            this.rbSelectTitle.SelectedMouseBack = null;
            this.rbSelectTitle.SelectedNormlBack = null;
            this.rbSelectTitle.Size = new System.Drawing.Size(58, 19);
            this.rbSelectTitle.TabIndex = 3;
            this.rbSelectTitle.Text = "标题";
            this.rbSelectTitle.UseVisualStyleBackColor = false;
            // 
            // rbSelectKeyword
            // 
            this.rbSelectKeyword.AutoSize = true;
            this.rbSelectKeyword.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectKeyword.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbSelectKeyword.Checked = true;
            this.rbSelectKeyword.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbSelectKeyword.DownBack = null;
            this.rbSelectKeyword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSelectKeyword.LightEffect = false;
            this.rbSelectKeyword.Location = new System.Drawing.Point(70, 3);
            this.rbSelectKeyword.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbSelectKeyword.MouseBack = null;
            this.rbSelectKeyword.Name = "rbSelectKeyword";
            this.rbSelectKeyword.NormlBack = null;
            this.rbSelectKeyword.SelectedDownBack = null;
            this.rbSelectKeyword.SelectedMouseBack = null;
            this.rbSelectKeyword.SelectedNormlBack = null;
            this.rbSelectKeyword.Size = new System.Drawing.Size(73, 19);
            this.rbSelectKeyword.TabIndex = 4;
            this.rbSelectKeyword.TabStop = true;
            this.rbSelectKeyword.Text = "关键字";
            this.rbSelectKeyword.UseVisualStyleBackColor = false;
            // 
            // rbSelectDescription
            // 
            this.rbSelectDescription.AutoSize = true;
            this.rbSelectDescription.BackColor = System.Drawing.Color.Transparent;
            this.rbSelectDescription.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbSelectDescription.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbSelectDescription.DownBack = null;
            this.rbSelectDescription.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSelectDescription.LightEffect = false;
            this.rbSelectDescription.Location = new System.Drawing.Point(151, 3);
            this.rbSelectDescription.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbSelectDescription.MouseBack = null;
            this.rbSelectDescription.Name = "rbSelectDescription";
            this.rbSelectDescription.NormlBack = null;
            this.rbSelectDescription.SelectedDownBack = null;
            this.rbSelectDescription.SelectedMouseBack = null;
            this.rbSelectDescription.SelectedNormlBack = null;
            this.rbSelectDescription.Size = new System.Drawing.Size(58, 19);
            this.rbSelectDescription.TabIndex = 5;
            this.rbSelectDescription.Text = "描述";
            this.rbSelectDescription.UseVisualStyleBackColor = false;
            // 
            // cbxRetainComment
            // 
            this.cbxRetainComment.AutoSize = true;
            this.cbxRetainComment.BackColor = System.Drawing.Color.Transparent;
            this.cbxRetainComment.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxRetainComment.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxRetainComment.DownBack = null;
            this.cbxRetainComment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxRetainComment.LightEffect = false;
            this.cbxRetainComment.Location = new System.Drawing.Point(281, 20);
            this.cbxRetainComment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxRetainComment.MouseBack = null;
            this.cbxRetainComment.Name = "cbxRetainComment";
            this.cbxRetainComment.NormlBack = null;
            this.cbxRetainComment.SelectedDownBack = null;
            this.cbxRetainComment.SelectedMouseBack = null;
            this.cbxRetainComment.SelectedNormlBack = null;
            this.cbxRetainComment.Size = new System.Drawing.Size(179, 19);
            this.cbxRetainComment.TabIndex = 55;
            this.cbxRetainComment.Text = "保留破折号及后续内容";
            this.cbxRetainComment.UseVisualStyleBackColor = false;
            // 
            // cbxRetainFormat
            // 
            this.cbxRetainFormat.AutoSize = true;
            this.cbxRetainFormat.BackColor = System.Drawing.Color.Transparent;
            this.cbxRetainFormat.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxRetainFormat.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxRetainFormat.DownBack = null;
            this.cbxRetainFormat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxRetainFormat.LightEffect = false;
            this.cbxRetainFormat.Location = new System.Drawing.Point(24, 20);
            this.cbxRetainFormat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxRetainFormat.MouseBack = null;
            this.cbxRetainFormat.Name = "cbxRetainFormat";
            this.cbxRetainFormat.NormlBack = null;
            this.cbxRetainFormat.SelectedDownBack = null;
            this.cbxRetainFormat.SelectedMouseBack = null;
            this.cbxRetainFormat.SelectedNormlBack = null;
            this.cbxRetainFormat.Size = new System.Drawing.Size(224, 19);
            this.cbxRetainFormat.TabIndex = 54;
            this.cbxRetainFormat.Text = "保留标点、空格、回车等格式";
            this.cbxRetainFormat.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(1068, 17);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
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
            this.btnOk.Location = new System.Drawing.Point(960, 17);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ucArticle
            // 
            this.ucArticle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.ucArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArticle.Location = new System.Drawing.Point(4, 28);
            this.ucArticle.Name = "ucArticle";
            this.ucArticle.Size = new System.Drawing.Size(1184, 612);
            this.ucArticle.TabIndex = 4;
            // 
            // FormSelectArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 706);
            this.Controls.Add(this.ucArticle);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormSelectArticle";
            this.Text = "选择文字";
            this.Load += new System.EventHandler(this.FormSelectArticle_Load);
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.flowLayoutPanelShape.ResumeLayout(false);
            this.flowLayoutPanelShape.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private UCArticle ucArticle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelShape;
        private CCWin.SkinControl.SkinRadioButton rbSelectTitle;
        private CCWin.SkinControl.SkinRadioButton rbSelectKeyword;
        private CCWin.SkinControl.SkinRadioButton rbSelectDescription;
        private CCWin.SkinControl.SkinCheckBox cbxRetainComment;
        private CCWin.SkinControl.SkinCheckBox cbxRetainFormat;
    }
}
