namespace briveria.stroke
{
    partial class UCMakeWord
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.btnRemoteReset = new CCWin.SkinControl.SkinButton();
            this.btnRemoteLeft = new CCWin.SkinControl.SkinButton();
            this.btnRemoteRight = new CCWin.SkinControl.SkinButton();
            this.btnDelete = new CCWin.SkinControl.SkinButton();
            this.panelSpace = new System.Windows.Forms.FlowLayoutPanel();
            this.rbSpaceMi = new CCWin.SkinControl.SkinRadioButton();
            this.rbSpaceNine = new CCWin.SkinControl.SkinRadioButton();
            this.btnPrint = new CCWin.SkinControl.SkinButton();
            this.btnSelect = new CCWin.SkinControl.SkinButton();
            this.elementHostWpf = new System.Windows.Forms.Integration.ElementHost();
            this.ucWpfCanvas = new UCWpfCanvas();
            this.panelToolbar.SuspendLayout();
            this.panelSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.btnRemoteReset);
            this.panelToolbar.Controls.Add(this.btnRemoteLeft);
            this.panelToolbar.Controls.Add(this.btnRemoteRight);
            this.panelToolbar.Controls.Add(this.btnDelete);
            this.panelToolbar.Controls.Add(this.panelSpace);
            this.panelToolbar.Controls.Add(this.btnPrint);
            this.panelToolbar.Controls.Add(this.btnSelect);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(1279, 64);
            this.panelToolbar.TabIndex = 3;
            // 
            // btnRemoteReset
            // 
            this.btnRemoteReset.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoteReset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemoteReset.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteReset.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemoteReset.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoteReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoteReset.Location = new System.Drawing.Point(479, 8);
            this.btnRemoteReset.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemoteReset.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteReset.Name = "btnRemoteReset";
            this.btnRemoteReset.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRemoteReset.Size = new System.Drawing.Size(135, 49);
            this.btnRemoteReset.TabIndex = 28;
            this.btnRemoteReset.Text = "重置";
            this.btnRemoteReset.UseVisualStyleBackColor = false;
            this.btnRemoteReset.Click += new System.EventHandler(this.btnRemoteReset_Click);
            // 
            // btnRemoteLeft
            // 
            this.btnRemoteLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoteLeft.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemoteLeft.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteLeft.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemoteLeft.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoteLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoteLeft.Location = new System.Drawing.Point(337, 8);
            this.btnRemoteLeft.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemoteLeft.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteLeft.Name = "btnRemoteLeft";
            this.btnRemoteLeft.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRemoteLeft.Size = new System.Drawing.Size(135, 49);
            this.btnRemoteLeft.TabIndex = 27;
            this.btnRemoteLeft.Text = "左旋";
            this.btnRemoteLeft.UseVisualStyleBackColor = false;
            this.btnRemoteLeft.Click += new System.EventHandler(this.btnRemoteLeft_Click);
            // 
            // btnRemoteRight
            // 
            this.btnRemoteRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoteRight.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemoteRight.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteRight.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemoteRight.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoteRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoteRight.Location = new System.Drawing.Point(620, 8);
            this.btnRemoteRight.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemoteRight.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteRight.Name = "btnRemoteRight";
            this.btnRemoteRight.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRemoteRight.Size = new System.Drawing.Size(135, 49);
            this.btnRemoteRight.TabIndex = 26;
            this.btnRemoteRight.Text = "右旋";
            this.btnRemoteRight.UseVisualStyleBackColor = false;
            this.btnRemoteRight.Click += new System.EventHandler(this.btnRemoteRight_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDelete.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDelete.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Location = new System.Drawing.Point(160, 8);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnDelete.Size = new System.Drawing.Size(135, 49);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "删笔画";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panelSpace
            // 
            this.panelSpace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSpace.AutoSize = true;
            this.panelSpace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpace.Controls.Add(this.rbSpaceMi);
            this.panelSpace.Controls.Add(this.rbSpaceNine);
            this.panelSpace.Location = new System.Drawing.Point(1073, 12);
            this.panelSpace.Margin = new System.Windows.Forms.Padding(4);
            this.panelSpace.Name = "panelSpace";
            this.panelSpace.Size = new System.Drawing.Size(202, 39);
            this.panelSpace.TabIndex = 24;
            // 
            // rbSpaceMi
            // 
            this.rbSpaceMi.AutoSize = true;
            this.rbSpaceMi.BackColor = System.Drawing.Color.Transparent;
            this.rbSpaceMi.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbSpaceMi.Checked = true;
            this.rbSpaceMi.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbSpaceMi.DownBack = null;
            this.rbSpaceMi.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSpaceMi.LightEffect = false;
            this.rbSpaceMi.Location = new System.Drawing.Point(4, 4);
            this.rbSpaceMi.Margin = new System.Windows.Forms.Padding(4);
            this.rbSpaceMi.MouseBack = null;
            this.rbSpaceMi.Name = "rbSpaceMi";
            this.rbSpaceMi.NormlBack = null;
            this.rbSpaceMi.SelectedDownBack = null;
            this.rbSpaceMi.SelectedMouseBack = null;
            this.rbSpaceMi.SelectedNormlBack = null;
            this.rbSpaceMi.Size = new System.Drawing.Size(93, 31);
            this.rbSpaceMi.TabIndex = 17;
            this.rbSpaceMi.TabStop = true;
            this.rbSpaceMi.Text = "米字格";
            this.rbSpaceMi.UseVisualStyleBackColor = false;
            this.rbSpaceMi.CheckedChanged += new System.EventHandler(this.rbSpaceMi_CheckedChanged);
            // 
            // rbSpaceNine
            // 
            this.rbSpaceNine.AutoSize = true;
            this.rbSpaceNine.BackColor = System.Drawing.Color.Transparent;
            this.rbSpaceNine.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbSpaceNine.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbSpaceNine.DownBack = null;
            this.rbSpaceNine.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSpaceNine.LightEffect = false;
            this.rbSpaceNine.Location = new System.Drawing.Point(105, 4);
            this.rbSpaceNine.Margin = new System.Windows.Forms.Padding(4);
            this.rbSpaceNine.MouseBack = null;
            this.rbSpaceNine.Name = "rbSpaceNine";
            this.rbSpaceNine.NormlBack = null;
            this.rbSpaceNine.SelectedDownBack = null;
            this.rbSpaceNine.SelectedMouseBack = null;
            this.rbSpaceNine.SelectedNormlBack = null;
            this.rbSpaceNine.Size = new System.Drawing.Size(93, 31);
            this.rbSpaceNine.TabIndex = 18;
            this.rbSpaceNine.TabStop = true;
            this.rbSpaceNine.Text = "九宫格";
            this.rbSpaceNine.UseVisualStyleBackColor = false;
            this.rbSpaceNine.CheckedChanged += new System.EventHandler(this.rbSpaceNine_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPrint.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPrint.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(796, 8);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnPrint.Size = new System.Drawing.Size(135, 48);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelect.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelect.Location = new System.Drawing.Point(17, 8);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnSelect.Size = new System.Drawing.Size(135, 49);
            this.btnSelect.TabIndex = 23;
            this.btnSelect.Text = "选笔画";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // elementHostWpf
            // 
            this.elementHostWpf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostWpf.Location = new System.Drawing.Point(0, 64);
            this.elementHostWpf.Name = "elementHostWpf";
            this.elementHostWpf.Size = new System.Drawing.Size(1279, 606);
            this.elementHostWpf.TabIndex = 4;
            this.elementHostWpf.Text = "elementHostWpf";
            this.elementHostWpf.Child = this.ucWpfCanvas;
            // 
            // UCMakeWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHostWpf);
            this.Controls.Add(this.panelToolbar);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCMakeWord";
            this.Size = new System.Drawing.Size(1279, 670);
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            this.panelSpace.ResumeLayout(false);
            this.panelSpace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelToolbar;
        private CCWin.SkinControl.SkinButton btnRemoteReset;
        private CCWin.SkinControl.SkinButton btnRemoteLeft;
        private CCWin.SkinControl.SkinButton btnRemoteRight;
        private CCWin.SkinControl.SkinButton btnDelete;
        private System.Windows.Forms.FlowLayoutPanel panelSpace;
        private CCWin.SkinControl.SkinRadioButton rbSpaceMi;
        private CCWin.SkinControl.SkinRadioButton rbSpaceNine;
        private CCWin.SkinControl.SkinButton btnPrint;
        private CCWin.SkinControl.SkinButton btnSelect;
        private System.Windows.Forms.Integration.ElementHost elementHostWpf;
        private UCWpfCanvas ucWpfCanvas;
    }
}
