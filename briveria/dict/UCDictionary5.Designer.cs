namespace briveria.dict
{
    partial class UCDictionary5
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
		this.toolStripMain = new System.Windows.Forms.ToolStrip();
		this.toolStripLabelChar = new System.Windows.Forms.ToolStripLabel();
		this.toolStripTxChar = new System.Windows.Forms.ToolStripTextBox();
		this.toolStripBtnSearch = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripBtnSelectChar = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripBtnExportImage = new System.Windows.Forms.ToolStripButton();
		this.panelContainer = new System.Windows.Forms.Panel();
		this.canvas = new briveria.model.UCModelDesignCanvas();
		this.toolStripMain.SuspendLayout();
		this.panelContainer.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolStripMain
		// 
		this.toolStripMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
		this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripLabelChar,
		this.toolStripTxChar,
		this.toolStripBtnSearch,
		this.toolStripSeparator1,
		this.toolStripBtnSelectChar,
		this.toolStripSeparator2,
		this.toolStripBtnExportImage});
		this.toolStripMain.Location = new System.Drawing.Point(0, 0);
		this.toolStripMain.Name = "toolStripMain";
		this.toolStripMain.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
		this.toolStripMain.Size = new System.Drawing.Size(964, 27);
		this.toolStripMain.TabIndex = 1;
		this.toolStripMain.Text = "toolStrip1";
		// 
		// toolStripLabelChar
		// 
		this.toolStripLabelChar.Name = "toolStripLabelChar";
		this.toolStripLabelChar.Size = new System.Drawing.Size(82, 24);
		this.toolStripLabelChar.Text = "要查找的字";
		// 
		// toolStripTxChar
		// 
		this.toolStripTxChar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.toolStripTxChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.toolStripTxChar.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
		this.toolStripTxChar.Name = "toolStripTxChar";
		this.toolStripTxChar.Size = new System.Drawing.Size(133, 27);
		// 
		// toolStripBtnSearch
		// 
		this.toolStripBtnSearch.Image = global::briveria.Properties.Resources.edit_open;
		this.toolStripBtnSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.toolStripBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripBtnSearch.Name = "toolStripBtnSearch";
		this.toolStripBtnSearch.Size = new System.Drawing.Size(57, 24);
		this.toolStripBtnSearch.Text = "查找";
		this.toolStripBtnSearch.Click += new System.EventHandler(this.toolStripBtnSearch_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
		// 
		// toolStripBtnSelectChar
		// 
		this.toolStripBtnSelectChar.Image = global::briveria.Properties.Resources.edit_text;
		this.toolStripBtnSelectChar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.toolStripBtnSelectChar.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripBtnSelectChar.Name = "toolStripBtnSelectChar";
		this.toolStripBtnSelectChar.Size = new System.Drawing.Size(53, 24);
		this.toolStripBtnSelectChar.Text = "选字";
		this.toolStripBtnSelectChar.Click += new System.EventHandler(this.toolStripBtnSelectChar_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
		// 
		// toolStripBtnExportImage
		// 
		this.toolStripBtnExportImage.Image = global::briveria.Properties.Resources.edit_print;
		this.toolStripBtnExportImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.toolStripBtnExportImage.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolStripBtnExportImage.Name = "toolStripBtnExportImage";
		this.toolStripBtnExportImage.Size = new System.Drawing.Size(85, 24);
		this.toolStripBtnExportImage.Text = "导出图片";
		this.toolStripBtnExportImage.Click += new System.EventHandler(this.toolStripBtnExportImage_Click);
		// 
		// panelContainer
		// 
		this.panelContainer.AutoScroll = true;
		this.panelContainer.AutoScrollMargin = new System.Drawing.Size(60, 60);
		this.panelContainer.BackColor = System.Drawing.SystemColors.WindowFrame;
		this.panelContainer.Controls.Add(this.canvas);
		this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelContainer.Location = new System.Drawing.Point(0, 27);
		this.panelContainer.Margin = new System.Windows.Forms.Padding(4);
		this.panelContainer.Name = "panelContainer";
		this.panelContainer.Size = new System.Drawing.Size(964, 575);
		this.panelContainer.TabIndex = 2;
		// 
		// canvas
		// 
		this.canvas.BackColor = System.Drawing.Color.White;
		this.canvas.Location = new System.Drawing.Point(13, 12);
		this.canvas.Margin = new System.Windows.Forms.Padding(5);
		this.canvas.Name = "canvas";
		this.canvas.Size = new System.Drawing.Size(267, 250);
		this.canvas.TabIndex = 2;
		this.canvas.Visible = false;
		// 
		// UCDictionary5
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panelContainer);
		this.Controls.Add(this.toolStripMain);
		this.Margin = new System.Windows.Forms.Padding(5);
		this.Name = "UCDictionary5";
		this.Size = new System.Drawing.Size(964, 602);
		this.toolStripMain.ResumeLayout(false);
		this.toolStripMain.PerformLayout();
		this.panelContainer.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

        }
        #endregion
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripLabel toolStripLabelChar;
		private System.Windows.Forms.ToolStripTextBox toolStripTxChar;
		private System.Windows.Forms.ToolStripButton toolStripBtnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripBtnSelectChar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripBtnExportImage;
		private System.Windows.Forms.Panel panelContainer;
		private model.UCModelDesignCanvas canvas;
	}
}
