namespace briveria.stroke
{
    partial class FormLayoutStroke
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
            this.ucLayoutStroke = new briveria.stroke.UCLayoutStroke();
            this.SuspendLayout();
            // 
            // ucLayoutStroke
            // 
            this.ucLayoutStroke.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.ucLayoutStroke.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLayoutStroke.Location = new System.Drawing.Point(4, 28);
            this.ucLayoutStroke.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ucLayoutStroke.Name = "ucLayoutStroke";
            this.ucLayoutStroke.Size = new System.Drawing.Size(830, 736);
            this.ucLayoutStroke.TabIndex = 0;
            // 
            // FormLayoutStroke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 768);
            this.Controls.Add(this.ucLayoutStroke);
            this.Name = "FormLayoutStroke";
            this.Text = "拼字";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLayoutStroke_FormClosed);
            this.Load += new System.EventHandler(this.FormLayoutStroke_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private UCLayoutStroke ucLayoutStroke;
    }
}
