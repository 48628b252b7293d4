namespace briveria.test {
    partial class UCTestRace {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelTest = new System.Windows.Forms.Panel();
            this.btnRace = new CCWin.SkinControl.SkinButton();
            this.btnSelect = new CCWin.SkinControl.SkinButton();
            this.panelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.btnPageNext = new CCWin.SkinControl.SkinButton();
            this.btnPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblProgressTips = new CCWin.SkinControl.SkinLabel();
            this.lblLevelName = new CCWin.SkinControl.SkinLabel();
            this.txRaceTips = new System.Windows.Forms.TextBox();
            this.panelRaceResult = new System.Windows.Forms.Panel();
            this.lblRaceFirstUser = new System.Windows.Forms.Label();
            this.lblRaceErrorCnt = new System.Windows.Forms.Label();
            this.lblRaceOkCnt = new System.Windows.Forms.Label();
            this.lblRaceFirst = new System.Windows.Forms.Label();
            this.lblRaceError = new System.Windows.Forms.Label();
            this.lblRaceOk = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelTest.SuspendLayout();
            this.panelRaceResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(6);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.splitContainer.Panel1.Controls.Add(this.panelTest);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.splitContainer.Panel2.Controls.Add(this.txRaceTips);
            this.splitContainer.Panel2.Controls.Add(this.panelRaceResult);
            this.splitContainer.Size = new System.Drawing.Size(2028, 1040);
            this.splitContainer.SplitterDistance = 1704;
            this.splitContainer.SplitterWidth = 8;
            this.splitContainer.TabIndex = 1;
            // 
            // panelTest
            // 
            this.panelTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.panelTest.Controls.Add(this.btnRace);
            this.panelTest.Controls.Add(this.btnSelect);
            this.panelTest.Controls.Add(this.panelContainer);
            this.panelTest.Controls.Add(this.btnSubmit);
            this.panelTest.Controls.Add(this.btnPageNext);
            this.panelTest.Controls.Add(this.btnPagePrev);
            this.panelTest.Controls.Add(this.lblProgressTips);
            this.panelTest.Controls.Add(this.lblLevelName);
            this.panelTest.Location = new System.Drawing.Point(34, 40);
            this.panelTest.Margin = new System.Windows.Forms.Padding(6);
            this.panelTest.Name = "panelTest";
            this.panelTest.Size = new System.Drawing.Size(1636, 960);
            this.panelTest.TabIndex = 16;
            // 
            // btnRace
            // 
            this.btnRace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRace.BackColor = System.Drawing.Color.Transparent;
            this.btnRace.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRace.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRace.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRace.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRace.Location = new System.Drawing.Point(1242, 834);
            this.btnRace.Margin = new System.Windows.Forms.Padding(6);
            this.btnRace.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRace.Name = "btnRace";
            this.btnRace.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRace.Size = new System.Drawing.Size(202, 78);
            this.btnRace.TabIndex = 20;
            this.btnRace.Text = "开始";
            this.btnRace.UseVisualStyleBackColor = false;
            this.btnRace.Click += new System.EventHandler(this.btnRace_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelect.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelect.Location = new System.Drawing.Point(180, 834);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(6);
            this.btnSelect.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSelect.Size = new System.Drawing.Size(202, 78);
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
            this.panelContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContainer.Location = new System.Drawing.Point(154, 136);
            this.panelContainer.Margin = new System.Windows.Forms.Padding(6);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(1330, 680);
            this.panelContainer.TabIndex = 18;
            this.panelContainer.WrapContents = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSubmit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(1242, 834);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(6);
            this.btnSubmit.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSubmit.Size = new System.Drawing.Size(202, 78);
            this.btnSubmit.TabIndex = 16;
            this.btnSubmit.Text = "抢答";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnPageNext
            // 
            this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPageNext.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPageNext.Location = new System.Drawing.Point(898, 834);
            this.btnPageNext.Margin = new System.Windows.Forms.Padding(6);
            this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPageNext.Name = "btnPageNext";
            this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPageNext.Size = new System.Drawing.Size(202, 77);
            this.btnPageNext.TabIndex = 15;
            this.btnPageNext.Text = "下一题";
            this.btnPageNext.UseVisualStyleBackColor = false;
            this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
            // 
            // btnPagePrev
            // 
            this.btnPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPagePrev.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPagePrev.Location = new System.Drawing.Point(530, 834);
            this.btnPagePrev.Margin = new System.Windows.Forms.Padding(6);
            this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPagePrev.Name = "btnPagePrev";
            this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPagePrev.Size = new System.Drawing.Size(202, 77);
            this.btnPagePrev.TabIndex = 14;
            this.btnPagePrev.Text = "上一题";
            this.btnPagePrev.UseVisualStyleBackColor = false;
            this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
            // 
            // lblProgressTips
            // 
            this.lblProgressTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblProgressTips.AutoSize = true;
            this.lblProgressTips.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressTips.BorderColor = System.Drawing.Color.White;
            this.lblProgressTips.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgressTips.Location = new System.Drawing.Point(760, 850);
            this.lblProgressTips.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblProgressTips.Name = "lblProgressTips";
            this.lblProgressTips.Size = new System.Drawing.Size(104, 50);
            this.lblProgressTips.TabIndex = 13;
            this.lblProgressTips.Text = "1/10";
            // 
            // lblLevelName
            // 
            this.lblLevelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLevelName.BackColor = System.Drawing.Color.Transparent;
            this.lblLevelName.BorderColor = System.Drawing.Color.White;
            this.lblLevelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLevelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.lblLevelName.Location = new System.Drawing.Point(154, 19);
            this.lblLevelName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblLevelName.Name = "lblLevelName";
            this.lblLevelName.Size = new System.Drawing.Size(1330, 110);
            this.lblLevelName.TabIndex = 1;
            this.lblLevelName.Text = "关卡等级";
            this.lblLevelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txRaceTips
            // 
            this.txRaceTips.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.txRaceTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txRaceTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txRaceTips.Location = new System.Drawing.Point(0, 0);
            this.txRaceTips.Margin = new System.Windows.Forms.Padding(6);
            this.txRaceTips.Multiline = true;
            this.txRaceTips.Name = "txRaceTips";
            this.txRaceTips.ReadOnly = true;
            this.txRaceTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txRaceTips.Size = new System.Drawing.Size(316, 792);
            this.txRaceTips.TabIndex = 1;
            // 
            // panelRaceResult
            // 
            this.panelRaceResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRaceResult.Controls.Add(this.lblRaceFirstUser);
            this.panelRaceResult.Controls.Add(this.lblRaceErrorCnt);
            this.panelRaceResult.Controls.Add(this.lblRaceOkCnt);
            this.panelRaceResult.Controls.Add(this.lblRaceFirst);
            this.panelRaceResult.Controls.Add(this.lblRaceError);
            this.panelRaceResult.Controls.Add(this.lblRaceOk);
            this.panelRaceResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRaceResult.Location = new System.Drawing.Point(0, 792);
            this.panelRaceResult.Margin = new System.Windows.Forms.Padding(6);
            this.panelRaceResult.Name = "panelRaceResult";
            this.panelRaceResult.Size = new System.Drawing.Size(316, 248);
            this.panelRaceResult.TabIndex = 0;
            // 
            // lblRaceFirstUser
            // 
            this.lblRaceFirstUser.AutoSize = true;
            this.lblRaceFirstUser.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceFirstUser.Location = new System.Drawing.Point(240, 166);
            this.lblRaceFirstUser.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceFirstUser.Name = "lblRaceFirstUser";
            this.lblRaceFirstUser.Size = new System.Drawing.Size(125, 50);
            this.lblRaceFirstUser.TabIndex = 5;
            this.lblRaceFirstUser.Text = "M000";
            // 
            // lblRaceErrorCnt
            // 
            this.lblRaceErrorCnt.AutoSize = true;
            this.lblRaceErrorCnt.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceErrorCnt.Location = new System.Drawing.Point(240, 96);
            this.lblRaceErrorCnt.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceErrorCnt.Name = "lblRaceErrorCnt";
            this.lblRaceErrorCnt.Size = new System.Drawing.Size(44, 50);
            this.lblRaceErrorCnt.TabIndex = 4;
            this.lblRaceErrorCnt.Text = "0";
            // 
            // lblRaceOkCnt
            // 
            this.lblRaceOkCnt.AutoSize = true;
            this.lblRaceOkCnt.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceOkCnt.Location = new System.Drawing.Point(240, 26);
            this.lblRaceOkCnt.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceOkCnt.Name = "lblRaceOkCnt";
            this.lblRaceOkCnt.Size = new System.Drawing.Size(44, 50);
            this.lblRaceOkCnt.TabIndex = 3;
            this.lblRaceOkCnt.Text = "0";
            // 
            // lblRaceFirst
            // 
            this.lblRaceFirst.AutoSize = true;
            this.lblRaceFirst.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceFirst.Location = new System.Drawing.Point(14, 166);
            this.lblRaceFirst.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceFirst.Name = "lblRaceFirst";
            this.lblRaceFirst.Size = new System.Drawing.Size(212, 50);
            this.lblRaceFirst.TabIndex = 2;
            this.lblRaceFirst.Text = "抢答成功：";
            // 
            // lblRaceError
            // 
            this.lblRaceError.AutoSize = true;
            this.lblRaceError.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceError.Location = new System.Drawing.Point(14, 96);
            this.lblRaceError.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceError.Name = "lblRaceError";
            this.lblRaceError.Size = new System.Drawing.Size(212, 50);
            this.lblRaceError.TabIndex = 1;
            this.lblRaceError.Text = "答错人数：";
            // 
            // lblRaceOk
            // 
            this.lblRaceOk.AutoSize = true;
            this.lblRaceOk.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lblRaceOk.Location = new System.Drawing.Point(14, 26);
            this.lblRaceOk.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblRaceOk.Name = "lblRaceOk";
            this.lblRaceOk.Size = new System.Drawing.Size(212, 50);
            this.lblRaceOk.TabIndex = 0;
            this.lblRaceOk.Text = "答对人数：";
            // 
            // UCTestRace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "UCTestRace";
            this.Size = new System.Drawing.Size(2028, 1040);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelTest.ResumeLayout(false);
            this.panelTest.PerformLayout();
            this.panelRaceResult.ResumeLayout(false);
            this.panelRaceResult.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TextBox txRaceTips;
        private System.Windows.Forms.Panel panelRaceResult;
        private System.Windows.Forms.Label lblRaceOk;
        private System.Windows.Forms.Label lblRaceErrorCnt;
        private System.Windows.Forms.Label lblRaceOkCnt;
        private System.Windows.Forms.Label lblRaceFirst;
        private System.Windows.Forms.Label lblRaceError;
        private System.Windows.Forms.Label lblRaceFirstUser;
        private System.Windows.Forms.Panel panelTest;
        private CCWin.SkinControl.SkinButton btnRace;
        private CCWin.SkinControl.SkinButton btnSelect;
        private System.Windows.Forms.FlowLayoutPanel panelContainer;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private CCWin.SkinControl.SkinButton btnPageNext;
        private CCWin.SkinControl.SkinButton btnPagePrev;
        private CCWin.SkinControl.SkinLabel lblProgressTips;
        private CCWin.SkinControl.SkinLabel lblLevelName;

    }
}
