namespace briveria.test
{
    partial class UCTestAnswer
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTestAnswer));
            this.panelResult = new System.Windows.Forms.Panel();
            this.lblScore = new CCWin.SkinControl.SkinLabel();
            this.btnResult = new CCWin.SkinControl.SkinButton();
            this.btnReplay = new CCWin.SkinControl.SkinButton();
            this.picTestSuccess = new System.Windows.Forms.PictureBox();
            this.picTestFailure = new System.Windows.Forms.PictureBox();
            this.panelTest = new System.Windows.Forms.Panel();
            this.btnSelect = new CCWin.SkinControl.SkinButton();
            this.panelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblProgressTips = new CCWin.SkinControl.SkinLabel();
            this.lblLevelName = new CCWin.SkinControl.SkinLabel();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTestSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTestFailure)).BeginInit();
            this.panelTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelResult
            // 
            this.panelResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResult.Controls.Add(this.btnResult);
            this.panelResult.Controls.Add(this.btnReplay);
            this.panelResult.Controls.Add(this.lblScore);
            this.panelResult.Controls.Add(this.picTestSuccess);
            this.panelResult.Controls.Add(this.picTestFailure);
            this.panelResult.Location = new System.Drawing.Point(27, 25);
            this.panelResult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1013, 600);
            this.panelResult.TabIndex = 17;
            this.panelResult.Visible = false;
            // 
            // lblScore
            // 
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.BorderColor = System.Drawing.Color.White;
            this.lblScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.lblScore.Location = new System.Drawing.Point(0, 0);
            this.lblScore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(1013, 81);
            this.lblScore.TabIndex = 2;
            this.lblScore.Text = "100分";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnResult
            // 
            this.btnResult.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnResult.BackColor = System.Drawing.Color.Transparent;
            this.btnResult.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnResult.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnResult.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnResult.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnResult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnResult.Location = new System.Drawing.Point(361, 531);
            this.btnResult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnResult.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnResult.Name = "btnResult";
            this.btnResult.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnResult.Size = new System.Drawing.Size(135, 49);
            this.btnResult.TabIndex = 18;
            this.btnResult.Text = "详情";
            this.btnResult.UseVisualStyleBackColor = false;
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // btnReplay
            // 
            this.btnReplay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReplay.BackColor = System.Drawing.Color.Transparent;
            this.btnReplay.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnReplay.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnReplay.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnReplay.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReplay.Location = new System.Drawing.Point(532, 531);
            this.btnReplay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReplay.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnReplay.Name = "btnReplay";
            this.btnReplay.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnReplay.Size = new System.Drawing.Size(135, 49);
            this.btnReplay.TabIndex = 17;
            this.btnReplay.Text = "重玩";
            this.btnReplay.UseVisualStyleBackColor = false;
            this.btnReplay.Click += new System.EventHandler(this.btnReplay_Click);
            // 
            // picTestSuccess
            // 
            this.picTestSuccess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picTestSuccess.Image = ((System.Drawing.Image)(resources.GetObject("picTestSuccess.Image")));
            this.picTestSuccess.Location = new System.Drawing.Point(173, 50);
            this.picTestSuccess.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTestSuccess.Name = "picTestSuccess";
            this.picTestSuccess.Size = new System.Drawing.Size(667, 500);
            this.picTestSuccess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTestSuccess.TabIndex = 14;
            this.picTestSuccess.TabStop = false;
            this.picTestSuccess.Visible = false;
            // 
            // picTestFailure
            // 
            this.picTestFailure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picTestFailure.Image = ((System.Drawing.Image)(resources.GetObject("picTestFailure.Image")));
            this.picTestFailure.Location = new System.Drawing.Point(173, 50);
            this.picTestFailure.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picTestFailure.Name = "picTestFailure";
            this.picTestFailure.Size = new System.Drawing.Size(667, 500);
            this.picTestFailure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTestFailure.TabIndex = 15;
            this.picTestFailure.TabStop = false;
            this.picTestFailure.Visible = false;
            // 
            // panelTest
            // 
            this.panelTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTest.Controls.Add(this.btnSelect);
            this.panelTest.Controls.Add(this.panelContainer);
            this.panelTest.Controls.Add(this.btnSubmit);
            this.panelTest.Controls.Add(this.btnPageNext);
            this.panelTest.Controls.Add(this.btnPagePrev);
            this.panelTest.Controls.Add(this.lblProgressTips);
            this.panelTest.Controls.Add(this.lblLevelName);
            this.panelTest.Location = new System.Drawing.Point(27, 25);
            this.panelTest.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelTest.Name = "panelTest";
            this.panelTest.Size = new System.Drawing.Size(1013, 600);
            this.panelTest.TabIndex = 18;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnSelect.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelect.Location = new System.Drawing.Point(120, 521);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSelect.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSelect.Size = new System.Drawing.Size(135, 49);
            this.btnSelect.TabIndex = 19;
            this.btnSelect.Text = "选关";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.AutoScroll = true;
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContainer.Location = new System.Drawing.Point(103, 85);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(810, 426);
            this.panelContainer.TabIndex = 18;
            this.panelContainer.WrapContents = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnSubmit.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSubmit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(751, 521);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSubmit.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSubmit.Size = new System.Drawing.Size(135, 49);
            this.btnSubmit.TabIndex = 16;
            this.btnSubmit.Text = "闯关";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPageNext.Location = new System.Drawing.Point(560, 521);
            this.btnPageNext.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPageNext.Size = new System.Drawing.Size(135, 48);
            this.btnPageNext.TabIndex = 15;
            this.btnPageNext.Text = "下一题";
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrev
            // 
            this.btnPagePrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Default;
            this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPagePrev.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPagePrev.Location = new System.Drawing.Point(315, 521);
            this.btnPagePrev.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.Name = "btnPagePrev";
            this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPagePrev.Size = new System.Drawing.Size(135, 48);
            this.btnPagePrev.TabIndex = 14;
            this.btnPagePrev.Text = "上一题";
            this.btnPagePrev.UseVisualStyleBackColor = false;
            this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
            // 
            // lblProgressTips
            // 
            this.lblProgressTips.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblProgressTips.AutoSize = true;
            this.lblProgressTips.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressTips.BorderColor = System.Drawing.Color.White;
            this.lblProgressTips.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgressTips.Location = new System.Drawing.Point(468, 531);
            this.lblProgressTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProgressTips.Name = "lblProgressTips";
            this.lblProgressTips.Size = new System.Drawing.Size(66, 31);
            this.lblProgressTips.TabIndex = 13;
            this.lblProgressTips.Text = "1/10";
            // 
            // lblLevelName
            // 
            this.lblLevelName.BackColor = System.Drawing.Color.Transparent;
            this.lblLevelName.BorderColor = System.Drawing.Color.White;
            this.lblLevelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLevelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLevelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.lblLevelName.Location = new System.Drawing.Point(0, 0);
            this.lblLevelName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLevelName.Name = "lblLevelName";
            this.lblLevelName.Size = new System.Drawing.Size(1013, 81);
            this.lblLevelName.TabIndex = 1;
            this.lblLevelName.Text = "关卡等级";
            this.lblLevelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCTestAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTest);
            this.Controls.Add(this.panelResult);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "UCTestAnswer";
            this.Size = new System.Drawing.Size(1067, 650);
            this.panelResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTestSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTestFailure)).EndInit();
            this.panelTest.ResumeLayout(false);
            this.panelTest.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panelResult;
        private CCWin.SkinControl.SkinButton btnResult;
        private CCWin.SkinControl.SkinButton btnReplay;
        private CCWin.SkinControl.SkinLabel lblScore;
        private System.Windows.Forms.PictureBox picTestSuccess;
        private System.Windows.Forms.PictureBox picTestFailure;
        private System.Windows.Forms.Panel panelTest;
        private CCWin.SkinControl.SkinButton btnSelect;
        private System.Windows.Forms.FlowLayoutPanel panelContainer;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private CCWin.SkinControl.SkinLabel lblProgressTips;
        private CCWin.SkinControl.SkinLabel lblLevelName;
    }
}
