namespace briveria.model
{
    partial class UCWorldCreate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelToolbar;
        private CCWin.SkinControl.SkinButton btnDesign;
        private CCWin.SkinControl.SkinButton btnRemote;
        private CCWin.SkinControl.SkinButton btnRemoteReset;
        private CCWin.SkinControl.SkinButton btnRemoteLeft;
        private CCWin.SkinControl.SkinButton btnRemoteRight;
        private CCWin.SkinControl.SkinButton btnDelete;
        private CCWin.SkinControl.SkinButton btnPrint;
        private CCWin.SkinControl.SkinButton btnLocal;
        private System.Windows.Forms.Integration.ElementHost elementHostWpf;
        private stroke.UCWpfCanvas ucWpfCanvas;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.btnDesign = new CCWin.SkinControl.SkinButton();
            this.btnRemote = new CCWin.SkinControl.SkinButton();
            this.btnRemoteReset = new CCWin.SkinControl.SkinButton();
            this.btnRemoteLeft = new CCWin.SkinControl.SkinButton();
            this.btnRemoteRight = new CCWin.SkinControl.SkinButton();
            this.btnDelete = new CCWin.SkinControl.SkinButton();
            this.btnPrint = new CCWin.SkinControl.SkinButton();
            this.btnLocal = new CCWin.SkinControl.SkinButton();
            this.elementHostWpf = new System.Windows.Forms.Integration.ElementHost();
            this.ucWpfCanvas = new briveria.stroke.UCWpfCanvas();
            this.panelToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.btnDesign);
            this.panelToolbar.Controls.Add(this.btnRemote);
            this.panelToolbar.Controls.Add(this.btnRemoteReset);
            this.panelToolbar.Controls.Add(this.btnRemoteLeft);
            this.panelToolbar.Controls.Add(this.btnRemoteRight);
            this.panelToolbar.Controls.Add(this.btnDelete);
            this.panelToolbar.Controls.Add(this.btnPrint);
            this.panelToolbar.Controls.Add(this.btnLocal);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(1229, 64);
            this.panelToolbar.TabIndex = 5;
            // 
            // btnDesign
            // 
            this.btnDesign.BackColor = System.Drawing.Color.Transparent;
            this.btnDesign.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDesign.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDesign.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDesign.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDesign.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDesign.Location = new System.Drawing.Point(293, 8);
            this.btnDesign.Margin = new System.Windows.Forms.Padding(4);
            this.btnDesign.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnDesign.Size = new System.Drawing.Size(135, 49);
            this.btnDesign.TabIndex = 30;
            this.btnDesign.Text = "书法字画";
            this.btnDesign.UseVisualStyleBackColor = false;
            this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
            // 
            // btnRemote
            // 
            this.btnRemote.BackColor = System.Drawing.Color.Transparent;
            this.btnRemote.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemote.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemote.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemote.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemote.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemote.Location = new System.Drawing.Point(152, 8);
            this.btnRemote.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemote.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemote.Name = "btnRemote";
            this.btnRemote.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRemote.Size = new System.Drawing.Size(135, 49);
            this.btnRemote.TabIndex = 29;
            this.btnRemote.Text = "云端图片";
            this.btnRemote.UseVisualStyleBackColor = false;
            this.btnRemote.Click += new System.EventHandler(this.btnRemote_Click);
            // 
            // btnRemoteReset
            // 
            this.btnRemoteReset.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoteReset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemoteReset.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteReset.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemoteReset.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoteReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoteReset.Location = new System.Drawing.Point(743, 8);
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
            this.btnRemoteLeft.Location = new System.Drawing.Point(601, 8);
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
            this.btnRemoteRight.Location = new System.Drawing.Point(884, 8);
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
            this.btnDelete.Location = new System.Drawing.Point(435, 8);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnDelete.Size = new System.Drawing.Size(135, 49);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "删图片";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPrint.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnPrint.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(1051, 8);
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
            // btnLocal
            // 
            this.btnLocal.BackColor = System.Drawing.Color.Transparent;
            this.btnLocal.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocal.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLocal.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnLocal.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLocal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLocal.Location = new System.Drawing.Point(11, 8);
            this.btnLocal.Margin = new System.Windows.Forms.Padding(4);
            this.btnLocal.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnLocal.Size = new System.Drawing.Size(135, 49);
            this.btnLocal.TabIndex = 23;
            this.btnLocal.Text = "本地图片";
            this.btnLocal.UseVisualStyleBackColor = false;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // elementHostWpf
            // 
            this.elementHostWpf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostWpf.Location = new System.Drawing.Point(0, 64);
            this.elementHostWpf.Name = "elementHostWpf";
            this.elementHostWpf.Size = new System.Drawing.Size(1229, 625);
            this.elementHostWpf.TabIndex = 6;
            this.elementHostWpf.Text = "elementHostWpf";
            this.elementHostWpf.Child = this.ucWpfCanvas;
            // 
            // UCWorldCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHostWpf);
            this.Controls.Add(this.panelToolbar);
            this.Name = "UCWorldCreate";
            this.Size = new System.Drawing.Size(1229, 689);
            this.panelToolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
