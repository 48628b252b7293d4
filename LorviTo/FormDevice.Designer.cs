namespace LorviTo
{
    partial class FormDevice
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBtns = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.tvCamera = new System.Windows.Forms.TreeView();
            this.cbxMicrophone = new System.Windows.Forms.ComboBox();
            this.cbxSpeaker = new System.Windows.Forms.ComboBox();
            this.lblCameraEncodeQuality = new System.Windows.Forms.Label();
            this.lblMaxCameraFrameRate = new System.Windows.Forms.Label();
            this.gbCamera = new System.Windows.Forms.GroupBox();
            this.tbMaxCameraFrameRate = new CCWin.SkinControl.SkinTrackBar();
            this.tbCameraEncodeQuality = new CCWin.SkinControl.SkinTrackBar();
            this.gbMicrophone = new System.Windows.Forms.GroupBox();
            this.gbSpeaker = new System.Windows.Forms.GroupBox();
            this.gbDesktop = new System.Windows.Forms.GroupBox();
            this.tbMaxDesktopFrameRate = new CCWin.SkinControl.SkinTrackBar();
            this.tbDesktopEncodeQuality = new CCWin.SkinControl.SkinTrackBar();
            this.lblMaxDesktopFrameRate = new System.Windows.Forms.Label();
            this.lblDesktopEncodeQuality = new System.Windows.Forms.Label();
            this.panelBtns.SuspendLayout();
            this.gbCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxCameraFrameRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCameraEncodeQuality)).BeginInit();
            this.gbMicrophone.SuspendLayout();
            this.gbSpeaker.SuspendLayout();
            this.gbDesktop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxDesktopFrameRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesktopEncodeQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.btnCancel);
            this.panelBtns.Controls.Add(this.btnOk);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtns.Location = new System.Drawing.Point(4, 495);
            this.panelBtns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(845, 62);
            this.panelBtns.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::LorviTo.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(723, 18);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.MouseBack = global::LorviTo.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::LorviTo.Properties.Resources.btn_gray_normal;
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
            this.btnOk.DownBack = global::LorviTo.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(615, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.MouseBack = global::LorviTo.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::LorviTo.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tvCamera
            // 
            this.tvCamera.HideSelection = false;
            this.tvCamera.Location = new System.Drawing.Point(22, 24);
            this.tvCamera.Name = "tvCamera";
            this.tvCamera.Size = new System.Drawing.Size(350, 257);
            this.tvCamera.TabIndex = 4;
            this.tvCamera.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCamera_AfterSelect);
            // 
            // cbxMicrophone
            // 
            this.cbxMicrophone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMicrophone.FormattingEnabled = true;
            this.cbxMicrophone.Location = new System.Drawing.Point(26, 35);
            this.cbxMicrophone.Name = "cbxMicrophone";
            this.cbxMicrophone.Size = new System.Drawing.Size(350, 23);
            this.cbxMicrophone.TabIndex = 7;
            // 
            // cbxSpeaker
            // 
            this.cbxSpeaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpeaker.FormattingEnabled = true;
            this.cbxSpeaker.Location = new System.Drawing.Point(26, 37);
            this.cbxSpeaker.Name = "cbxSpeaker";
            this.cbxSpeaker.Size = new System.Drawing.Size(350, 23);
            this.cbxSpeaker.TabIndex = 9;
            // 
            // lblCameraEncodeQuality
            // 
            this.lblCameraEncodeQuality.AutoSize = true;
            this.lblCameraEncodeQuality.Location = new System.Drawing.Point(22, 312);
            this.lblCameraEncodeQuality.Name = "lblCameraEncodeQuality";
            this.lblCameraEncodeQuality.Size = new System.Drawing.Size(82, 15);
            this.lblCameraEncodeQuality.TabIndex = 10;
            this.lblCameraEncodeQuality.Text = "相机清晰度";
            // 
            // lblMaxCameraFrameRate
            // 
            this.lblMaxCameraFrameRate.AutoSize = true;
            this.lblMaxCameraFrameRate.Location = new System.Drawing.Point(22, 379);
            this.lblMaxCameraFrameRate.Name = "lblMaxCameraFrameRate";
            this.lblMaxCameraFrameRate.Size = new System.Drawing.Size(82, 15);
            this.lblMaxCameraFrameRate.TabIndex = 12;
            this.lblMaxCameraFrameRate.Text = "最大帧速度";
            // 
            // gbCamera
            // 
            this.gbCamera.Controls.Add(this.tbMaxCameraFrameRate);
            this.gbCamera.Controls.Add(this.tbCameraEncodeQuality);
            this.gbCamera.Controls.Add(this.tvCamera);
            this.gbCamera.Controls.Add(this.lblMaxCameraFrameRate);
            this.gbCamera.Controls.Add(this.lblCameraEncodeQuality);
            this.gbCamera.Location = new System.Drawing.Point(18, 44);
            this.gbCamera.Name = "gbCamera";
            this.gbCamera.Size = new System.Drawing.Size(397, 436);
            this.gbCamera.TabIndex = 13;
            this.gbCamera.TabStop = false;
            this.gbCamera.Text = "摄像头";
            // 
            // tbMaxCameraFrameRate
            // 
            this.tbMaxCameraFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.tbMaxCameraFrameRate.Bar = null;
            this.tbMaxCameraFrameRate.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.tbMaxCameraFrameRate.Location = new System.Drawing.Point(120, 358);
            this.tbMaxCameraFrameRate.Maximum = 10;
            this.tbMaxCameraFrameRate.Minimum = 1;
            this.tbMaxCameraFrameRate.Name = "tbMaxCameraFrameRate";
            this.tbMaxCameraFrameRate.Size = new System.Drawing.Size(252, 56);
            this.tbMaxCameraFrameRate.TabIndex = 14;
            this.tbMaxCameraFrameRate.Track = null;
            this.tbMaxCameraFrameRate.Value = 10;
            // 
            // tbCameraEncodeQuality
            // 
            this.tbCameraEncodeQuality.BackColor = System.Drawing.Color.Transparent;
            this.tbCameraEncodeQuality.Bar = null;
            this.tbCameraEncodeQuality.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.tbCameraEncodeQuality.Location = new System.Drawing.Point(120, 291);
            this.tbCameraEncodeQuality.Maximum = 31;
            this.tbCameraEncodeQuality.Name = "tbCameraEncodeQuality";
            this.tbCameraEncodeQuality.Size = new System.Drawing.Size(252, 56);
            this.tbCameraEncodeQuality.TabIndex = 13;
            this.tbCameraEncodeQuality.Track = null;
            this.tbCameraEncodeQuality.Value = 31;
            // 
            // gbMicrophone
            // 
            this.gbMicrophone.Controls.Add(this.cbxMicrophone);
            this.gbMicrophone.Location = new System.Drawing.Point(438, 44);
            this.gbMicrophone.Name = "gbMicrophone";
            this.gbMicrophone.Size = new System.Drawing.Size(397, 82);
            this.gbMicrophone.TabIndex = 14;
            this.gbMicrophone.TabStop = false;
            this.gbMicrophone.Text = "麦克风";
            // 
            // gbSpeaker
            // 
            this.gbSpeaker.Controls.Add(this.cbxSpeaker);
            this.gbSpeaker.Location = new System.Drawing.Point(438, 167);
            this.gbSpeaker.Name = "gbSpeaker";
            this.gbSpeaker.Size = new System.Drawing.Size(397, 82);
            this.gbSpeaker.TabIndex = 15;
            this.gbSpeaker.TabStop = false;
            this.gbSpeaker.Text = "扬声器";
            // 
            // gbDesktop
            // 
            this.gbDesktop.Controls.Add(this.tbMaxDesktopFrameRate);
            this.gbDesktop.Controls.Add(this.tbDesktopEncodeQuality);
            this.gbDesktop.Controls.Add(this.lblMaxDesktopFrameRate);
            this.gbDesktop.Controls.Add(this.lblDesktopEncodeQuality);
            this.gbDesktop.Location = new System.Drawing.Point(438, 297);
            this.gbDesktop.Name = "gbDesktop";
            this.gbDesktop.Size = new System.Drawing.Size(397, 183);
            this.gbDesktop.TabIndex = 16;
            this.gbDesktop.TabStop = false;
            this.gbDesktop.Text = "共享桌面";
            // 
            // tbMaxDesktopFrameRate
            // 
            this.tbMaxDesktopFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.tbMaxDesktopFrameRate.Bar = null;
            this.tbMaxDesktopFrameRate.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.tbMaxDesktopFrameRate.Location = new System.Drawing.Point(124, 103);
            this.tbMaxDesktopFrameRate.Maximum = 10;
            this.tbMaxDesktopFrameRate.Minimum = 1;
            this.tbMaxDesktopFrameRate.Name = "tbMaxDesktopFrameRate";
            this.tbMaxDesktopFrameRate.Size = new System.Drawing.Size(252, 56);
            this.tbMaxDesktopFrameRate.TabIndex = 18;
            this.tbMaxDesktopFrameRate.Track = null;
            this.tbMaxDesktopFrameRate.Value = 10;
            // 
            // tbDesktopEncodeQuality
            // 
            this.tbDesktopEncodeQuality.BackColor = System.Drawing.Color.Transparent;
            this.tbDesktopEncodeQuality.Bar = null;
            this.tbDesktopEncodeQuality.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.tbDesktopEncodeQuality.Location = new System.Drawing.Point(124, 36);
            this.tbDesktopEncodeQuality.Maximum = 31;
            this.tbDesktopEncodeQuality.Name = "tbDesktopEncodeQuality";
            this.tbDesktopEncodeQuality.Size = new System.Drawing.Size(252, 56);
            this.tbDesktopEncodeQuality.TabIndex = 17;
            this.tbDesktopEncodeQuality.Track = null;
            this.tbDesktopEncodeQuality.Value = 31;
            // 
            // lblMaxDesktopFrameRate
            // 
            this.lblMaxDesktopFrameRate.AutoSize = true;
            this.lblMaxDesktopFrameRate.Location = new System.Drawing.Point(26, 124);
            this.lblMaxDesktopFrameRate.Name = "lblMaxDesktopFrameRate";
            this.lblMaxDesktopFrameRate.Size = new System.Drawing.Size(82, 15);
            this.lblMaxDesktopFrameRate.TabIndex = 16;
            this.lblMaxDesktopFrameRate.Text = "最大帧速度";
            // 
            // lblDesktopEncodeQuality
            // 
            this.lblDesktopEncodeQuality.AutoSize = true;
            this.lblDesktopEncodeQuality.Location = new System.Drawing.Point(26, 57);
            this.lblDesktopEncodeQuality.Name = "lblDesktopEncodeQuality";
            this.lblDesktopEncodeQuality.Size = new System.Drawing.Size(82, 15);
            this.lblDesktopEncodeQuality.TabIndex = 15;
            this.lblDesktopEncodeQuality.Text = "桌面清晰度";
            // 
            // FormDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 561);
            this.Controls.Add(this.gbDesktop);
            this.Controls.Add(this.gbSpeaker);
            this.Controls.Add(this.gbMicrophone);
            this.Controls.Add(this.gbCamera);
            this.Controls.Add(this.panelBtns);
            this.Name = "FormDevice";
            this.Text = "配置音视频参数";
            this.Load += new System.EventHandler(this.FormDevice_Load);
            this.panelBtns.ResumeLayout(false);
            this.gbCamera.ResumeLayout(false);
            this.gbCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxCameraFrameRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCameraEncodeQuality)).EndInit();
            this.gbMicrophone.ResumeLayout(false);
            this.gbSpeaker.ResumeLayout(false);
            this.gbDesktop.ResumeLayout(false);
            this.gbDesktop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxDesktopFrameRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesktopEncodeQuality)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBtns;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private System.Windows.Forms.TreeView tvCamera;
        private System.Windows.Forms.ComboBox cbxMicrophone;
        private System.Windows.Forms.ComboBox cbxSpeaker;
        private System.Windows.Forms.Label lblCameraEncodeQuality;
        private System.Windows.Forms.Label lblMaxCameraFrameRate;
        private System.Windows.Forms.GroupBox gbCamera;
        private System.Windows.Forms.GroupBox gbMicrophone;
        private System.Windows.Forms.GroupBox gbSpeaker;
        private System.Windows.Forms.GroupBox gbDesktop;
        private CCWin.SkinControl.SkinTrackBar tbMaxCameraFrameRate;
        private CCWin.SkinControl.SkinTrackBar tbCameraEncodeQuality;
        private CCWin.SkinControl.SkinTrackBar tbMaxDesktopFrameRate;
        private CCWin.SkinControl.SkinTrackBar tbDesktopEncodeQuality;
        private System.Windows.Forms.Label lblMaxDesktopFrameRate;
        private System.Windows.Forms.Label lblDesktopEncodeQuality;
    }
}
