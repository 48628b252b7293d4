namespace briveria {
	partial class FormTest {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.txHost = new System.Windows.Forms.TextBox();
			this.panelHostType = new System.Windows.Forms.Panel();
			this.rbStudent = new System.Windows.Forms.RadioButton();
			this.rbTeacher = new System.Windows.Forms.RadioButton();
			this.btnSelectAndUploadFile = new System.Windows.Forms.Button();
			this.btnUploadFile = new System.Windows.Forms.Button();
			this.txUploadFile = new System.Windows.Forms.TextBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.btnDownloadFile = new System.Windows.Forms.Button();
			this.txDownloadFile = new System.Windows.Forms.TextBox();
			this.btnKillProcess = new System.Windows.Forms.Button();
			this.btnStartProcess = new System.Windows.Forms.Button();
			this.panelMimeType = new System.Windows.Forms.Panel();
			this.rbMimeTypeAll = new System.Windows.Forms.RadioButton();
			this.rbMimeTypeAudio = new System.Windows.Forms.RadioButton();
			this.rbMimeTypeImage = new System.Windows.Forms.RadioButton();
			this.rbMimeTypeVideo = new System.Windows.Forms.RadioButton();
			this.lblEntityName = new System.Windows.Forms.Label();
			this.txEntityName = new System.Windows.Forms.TextBox();
			this.txEntityField = new System.Windows.Forms.TextBox();
			this.lblEntityField = new System.Windows.Forms.Label();
			this.txEntityId = new System.Windows.Forms.TextBox();
			this.lblEntityId = new System.Windows.Forms.Label();
			this.groupBoxProcess = new System.Windows.Forms.GroupBox();
			this.txProcessName = new System.Windows.Forms.TextBox();
			this.txProcessFileName = new System.Windows.Forms.TextBox();
			this.groupBoxFile = new System.Windows.Forms.GroupBox();
			this.txContent = new System.Windows.Forms.TextBox();
			this.lblContent = new System.Windows.Forms.Label();
			this.txListFile = new System.Windows.Forms.TextBox();
			this.txRemoveFile = new System.Windows.Forms.TextBox();
			this.btnListFile = new System.Windows.Forms.Button();
			this.btnRemoveFile = new System.Windows.Forms.Button();
			this.btnUploadAudio = new System.Windows.Forms.Button();
			this.btnDownloadPatch = new System.Windows.Forms.Button();
			this.txDownloadFile3 = new System.Windows.Forms.TextBox();
			this.txDownloadFile2 = new System.Windows.Forms.TextBox();
			this.btnClearImage = new System.Windows.Forms.Button();
			this.btnUploadCacheImage = new System.Windows.Forms.Button();
			this.btnUploadVideo = new System.Windows.Forms.Button();
			this.btnUploadImage = new System.Windows.Forms.Button();
			this.panelHostType.SuspendLayout();
			this.panelMimeType.SuspendLayout();
			this.groupBoxProcess.SuspendLayout();
			this.groupBoxFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// txHost
			// 
			this.txHost.Location = new System.Drawing.Point(261, 62);
			this.txHost.Name = "txHost";
			this.txHost.Size = new System.Drawing.Size(163, 25);
			this.txHost.TabIndex = 22;
			this.txHost.Text = "192.168.1.48";
			// 
			// panelHostType
			// 
			this.panelHostType.Controls.Add(this.rbStudent);
			this.panelHostType.Controls.Add(this.rbTeacher);
			this.panelHostType.Location = new System.Drawing.Point(22, 42);
			this.panelHostType.Name = "panelHostType";
			this.panelHostType.Size = new System.Drawing.Size(213, 60);
			this.panelHostType.TabIndex = 21;
			// 
			// rbStudent
			// 
			this.rbStudent.AutoSize = true;
			this.rbStudent.Checked = true;
			this.rbStudent.Location = new System.Drawing.Point(107, 20);
			this.rbStudent.Name = "rbStudent";
			this.rbStudent.Size = new System.Drawing.Size(73, 19);
			this.rbStudent.TabIndex = 1;
			this.rbStudent.TabStop = true;
			this.rbStudent.Text = "学生端";
			this.rbStudent.UseVisualStyleBackColor = true;
			this.rbStudent.Click += new System.EventHandler(this.rbHostType_Click);
			// 
			// rbTeacher
			// 
			this.rbTeacher.AutoSize = true;
			this.rbTeacher.Location = new System.Drawing.Point(16, 20);
			this.rbTeacher.Name = "rbTeacher";
			this.rbTeacher.Size = new System.Drawing.Size(73, 19);
			this.rbTeacher.TabIndex = 0;
			this.rbTeacher.Text = "老师端";
			this.rbTeacher.UseVisualStyleBackColor = true;
			this.rbTeacher.Click += new System.EventHandler(this.rbHostType_Click);
			// 
			// btnSelectAndUploadFile
			// 
			this.btnSelectAndUploadFile.Location = new System.Drawing.Point(692, 255);
			this.btnSelectAndUploadFile.Name = "btnSelectAndUploadFile";
			this.btnSelectAndUploadFile.Size = new System.Drawing.Size(97, 23);
			this.btnSelectAndUploadFile.TabIndex = 20;
			this.btnSelectAndUploadFile.Text = "选择并上传";
			this.btnSelectAndUploadFile.UseVisualStyleBackColor = true;
			this.btnSelectAndUploadFile.Click += new System.EventHandler(this.btnSelectAndUploadFile_Click);
			// 
			// btnUploadFile
			// 
			this.btnUploadFile.Location = new System.Drawing.Point(589, 255);
			this.btnUploadFile.Name = "btnUploadFile";
			this.btnUploadFile.Size = new System.Drawing.Size(97, 23);
			this.btnUploadFile.TabIndex = 19;
			this.btnUploadFile.Text = "上传文件";
			this.btnUploadFile.UseVisualStyleBackColor = true;
			this.btnUploadFile.Click += new System.EventHandler(this.btnUploadFile_Click);
			// 
			// txUploadFile
			// 
			this.txUploadFile.Location = new System.Drawing.Point(22, 254);
			this.txUploadFile.Name = "txUploadFile";
			this.txUploadFile.Size = new System.Drawing.Size(458, 25);
			this.txUploadFile.TabIndex = 18;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Location = new System.Drawing.Point(486, 255);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(97, 23);
			this.btnSelectFile.TabIndex = 17;
			this.btnSelectFile.Text = "选择文件";
			this.btnSelectFile.UseVisualStyleBackColor = true;
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// btnDownloadFile
			// 
			this.btnDownloadFile.Location = new System.Drawing.Point(501, 132);
			this.btnDownloadFile.Name = "btnDownloadFile";
			this.btnDownloadFile.Size = new System.Drawing.Size(97, 23);
			this.btnDownloadFile.TabIndex = 16;
			this.btnDownloadFile.Text = "下载文件";
			this.btnDownloadFile.UseVisualStyleBackColor = true;
			this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
			// 
			// txDownloadFile
			// 
			this.txDownloadFile.Location = new System.Drawing.Point(21, 131);
			this.txDownloadFile.Name = "txDownloadFile";
			this.txDownloadFile.Size = new System.Drawing.Size(458, 25);
			this.txDownloadFile.TabIndex = 15;
			this.txDownloadFile.Text = "/hw/cache/UserModule.db";
			// 
			// btnKillProcess
			// 
			this.btnKillProcess.Location = new System.Drawing.Point(1053, 36);
			this.btnKillProcess.Name = "btnKillProcess";
			this.btnKillProcess.Size = new System.Drawing.Size(97, 23);
			this.btnKillProcess.TabIndex = 14;
			this.btnKillProcess.Text = "杀死进程";
			this.btnKillProcess.UseVisualStyleBackColor = true;
			this.btnKillProcess.Click += new System.EventHandler(this.btnKillProcess_Click);
			// 
			// btnStartProcess
			// 
			this.btnStartProcess.Location = new System.Drawing.Point(462, 36);
			this.btnStartProcess.Name = "btnStartProcess";
			this.btnStartProcess.Size = new System.Drawing.Size(97, 23);
			this.btnStartProcess.TabIndex = 13;
			this.btnStartProcess.Text = "启动进程";
			this.btnStartProcess.UseVisualStyleBackColor = true;
			this.btnStartProcess.Click += new System.EventHandler(this.btnStartProcess_Click);
			// 
			// panelMimeType
			// 
			this.panelMimeType.Controls.Add(this.rbMimeTypeAll);
			this.panelMimeType.Controls.Add(this.rbMimeTypeAudio);
			this.panelMimeType.Controls.Add(this.rbMimeTypeImage);
			this.panelMimeType.Controls.Add(this.rbMimeTypeVideo);
			this.panelMimeType.Location = new System.Drawing.Point(486, 42);
			this.panelMimeType.Name = "panelMimeType";
			this.panelMimeType.Size = new System.Drawing.Size(337, 60);
			this.panelMimeType.TabIndex = 22;
			// 
			// rbMimeTypeAll
			// 
			this.rbMimeTypeAll.AutoSize = true;
			this.rbMimeTypeAll.Location = new System.Drawing.Point(249, 21);
			this.rbMimeTypeAll.Name = "rbMimeTypeAll";
			this.rbMimeTypeAll.Size = new System.Drawing.Size(58, 19);
			this.rbMimeTypeAll.TabIndex = 3;
			this.rbMimeTypeAll.Text = "所有";
			this.rbMimeTypeAll.UseVisualStyleBackColor = true;
			// 
			// rbMimeTypeAudio
			// 
			this.rbMimeTypeAudio.AutoSize = true;
			this.rbMimeTypeAudio.Location = new System.Drawing.Point(96, 21);
			this.rbMimeTypeAudio.Name = "rbMimeTypeAudio";
			this.rbMimeTypeAudio.Size = new System.Drawing.Size(58, 19);
			this.rbMimeTypeAudio.TabIndex = 2;
			this.rbMimeTypeAudio.Text = "音频";
			this.rbMimeTypeAudio.UseVisualStyleBackColor = true;
			// 
			// rbMimeTypeImage
			// 
			this.rbMimeTypeImage.AutoSize = true;
			this.rbMimeTypeImage.Checked = true;
			this.rbMimeTypeImage.Location = new System.Drawing.Point(172, 21);
			this.rbMimeTypeImage.Name = "rbMimeTypeImage";
			this.rbMimeTypeImage.Size = new System.Drawing.Size(58, 19);
			this.rbMimeTypeImage.TabIndex = 1;
			this.rbMimeTypeImage.TabStop = true;
			this.rbMimeTypeImage.Text = "图片";
			this.rbMimeTypeImage.UseVisualStyleBackColor = true;
			// 
			// rbMimeTypeVideo
			// 
			this.rbMimeTypeVideo.AutoSize = true;
			this.rbMimeTypeVideo.Location = new System.Drawing.Point(16, 21);
			this.rbMimeTypeVideo.Name = "rbMimeTypeVideo";
			this.rbMimeTypeVideo.Size = new System.Drawing.Size(58, 19);
			this.rbMimeTypeVideo.TabIndex = 0;
			this.rbMimeTypeVideo.Text = "视频";
			this.rbMimeTypeVideo.UseVisualStyleBackColor = true;
			// 
			// lblEntityName
			// 
			this.lblEntityName.AutoSize = true;
			this.lblEntityName.Location = new System.Drawing.Point(15, 297);
			this.lblEntityName.Name = "lblEntityName";
			this.lblEntityName.Size = new System.Drawing.Size(87, 15);
			this.lblEntityName.TabIndex = 23;
			this.lblEntityName.Text = "EntityName";
			// 
			// txEntityName
			// 
			this.txEntityName.Location = new System.Drawing.Point(108, 294);
			this.txEntityName.Name = "txEntityName";
			this.txEntityName.Size = new System.Drawing.Size(167, 25);
			this.txEntityName.TabIndex = 24;
			this.txEntityName.Text = "UserImageCache";
			// 
			// txEntityField
			// 
			this.txEntityField.Location = new System.Drawing.Point(389, 294);
			this.txEntityField.Name = "txEntityField";
			this.txEntityField.Size = new System.Drawing.Size(159, 25);
			this.txEntityField.TabIndex = 26;
			this.txEntityField.Text = "srcImage";
			// 
			// lblEntityField
			// 
			this.lblEntityField.AutoSize = true;
			this.lblEntityField.Location = new System.Drawing.Point(288, 297);
			this.lblEntityField.Name = "lblEntityField";
			this.lblEntityField.Size = new System.Drawing.Size(95, 15);
			this.lblEntityField.TabIndex = 25;
			this.lblEntityField.Text = "EntityField";
			// 
			// txEntityId
			// 
			this.txEntityId.Location = new System.Drawing.Point(643, 294);
			this.txEntityId.Name = "txEntityId";
			this.txEntityId.Size = new System.Drawing.Size(146, 25);
			this.txEntityId.TabIndex = 28;
			this.txEntityId.Text = "6";
			// 
			// lblEntityId
			// 
			this.lblEntityId.AutoSize = true;
			this.lblEntityId.Location = new System.Drawing.Point(566, 297);
			this.lblEntityId.Name = "lblEntityId";
			this.lblEntityId.Size = new System.Drawing.Size(71, 15);
			this.lblEntityId.TabIndex = 27;
			this.lblEntityId.Text = "EntityId";
			// 
			// groupBoxProcess
			// 
			this.groupBoxProcess.Controls.Add(this.txProcessName);
			this.groupBoxProcess.Controls.Add(this.txProcessFileName);
			this.groupBoxProcess.Controls.Add(this.btnStartProcess);
			this.groupBoxProcess.Controls.Add(this.btnKillProcess);
			this.groupBoxProcess.Location = new System.Drawing.Point(12, 47);
			this.groupBoxProcess.Name = "groupBoxProcess";
			this.groupBoxProcess.Size = new System.Drawing.Size(1172, 88);
			this.groupBoxProcess.TabIndex = 29;
			this.groupBoxProcess.TabStop = false;
			this.groupBoxProcess.Text = "进程操作测试";
			// 
			// txProcessName
			// 
			this.txProcessName.Location = new System.Drawing.Point(609, 35);
			this.txProcessName.Name = "txProcessName";
			this.txProcessName.Size = new System.Drawing.Size(433, 25);
			this.txProcessName.TabIndex = 14;
			this.txProcessName.Text = "SeltaRixClient";
			// 
			// txProcessFileName
			// 
			this.txProcessFileName.Location = new System.Drawing.Point(17, 35);
			this.txProcessFileName.Name = "txProcessFileName";
			this.txProcessFileName.Size = new System.Drawing.Size(433, 25);
			this.txProcessFileName.TabIndex = 0;
			this.txProcessFileName.Text = "d:\\书法e学宝\\SeltaRixClient.exe";
			// 
			// groupBoxFile
			// 
			this.groupBoxFile.Controls.Add(this.txContent);
			this.groupBoxFile.Controls.Add(this.lblContent);
			this.groupBoxFile.Controls.Add(this.txListFile);
			this.groupBoxFile.Controls.Add(this.txRemoveFile);
			this.groupBoxFile.Controls.Add(this.btnListFile);
			this.groupBoxFile.Controls.Add(this.btnRemoveFile);
			this.groupBoxFile.Controls.Add(this.btnUploadAudio);
			this.groupBoxFile.Controls.Add(this.btnDownloadPatch);
			this.groupBoxFile.Controls.Add(this.txDownloadFile3);
			this.groupBoxFile.Controls.Add(this.txDownloadFile2);
			this.groupBoxFile.Controls.Add(this.btnClearImage);
			this.groupBoxFile.Controls.Add(this.btnUploadCacheImage);
			this.groupBoxFile.Controls.Add(this.btnUploadVideo);
			this.groupBoxFile.Controls.Add(this.btnUploadImage);
			this.groupBoxFile.Controls.Add(this.txHost);
			this.groupBoxFile.Controls.Add(this.txDownloadFile);
			this.groupBoxFile.Controls.Add(this.txEntityId);
			this.groupBoxFile.Controls.Add(this.btnDownloadFile);
			this.groupBoxFile.Controls.Add(this.lblEntityId);
			this.groupBoxFile.Controls.Add(this.btnSelectFile);
			this.groupBoxFile.Controls.Add(this.txEntityField);
			this.groupBoxFile.Controls.Add(this.txUploadFile);
			this.groupBoxFile.Controls.Add(this.lblEntityField);
			this.groupBoxFile.Controls.Add(this.btnUploadFile);
			this.groupBoxFile.Controls.Add(this.btnSelectAndUploadFile);
			this.groupBoxFile.Controls.Add(this.txEntityName);
			this.groupBoxFile.Controls.Add(this.panelHostType);
			this.groupBoxFile.Controls.Add(this.lblEntityName);
			this.groupBoxFile.Controls.Add(this.panelMimeType);
			this.groupBoxFile.Location = new System.Drawing.Point(12, 153);
			this.groupBoxFile.Name = "groupBoxFile";
			this.groupBoxFile.Size = new System.Drawing.Size(1172, 382);
			this.groupBoxFile.TabIndex = 30;
			this.groupBoxFile.TabStop = false;
			this.groupBoxFile.Text = "文件上传下载";
			// 
			// txContent
			// 
			this.txContent.Location = new System.Drawing.Point(107, 335);
			this.txContent.Name = "txContent";
			this.txContent.Size = new System.Drawing.Size(682, 25);
			this.txContent.TabIndex = 42;
			this.txContent.Text = "/hw/file/UserImageCache/SrcImage/SrcImage6.png";
			// 
			// lblContent
			// 
			this.lblContent.AutoSize = true;
			this.lblContent.Location = new System.Drawing.Point(35, 338);
			this.lblContent.Name = "lblContent";
			this.lblContent.Size = new System.Drawing.Size(63, 15);
			this.lblContent.TabIndex = 41;
			this.lblContent.Text = "Content";
			// 
			// txListFile
			// 
			this.txListFile.Location = new System.Drawing.Point(677, 162);
			this.txListFile.Name = "txListFile";
			this.txListFile.Size = new System.Drawing.Size(352, 25);
			this.txListFile.TabIndex = 40;
			this.txListFile.Text = "/hw/StudentFile/S001";
			// 
			// txRemoveFile
			// 
			this.txRemoveFile.Location = new System.Drawing.Point(677, 131);
			this.txRemoveFile.Name = "txRemoveFile";
			this.txRemoveFile.Size = new System.Drawing.Size(352, 25);
			this.txRemoveFile.TabIndex = 39;
			this.txRemoveFile.Text = "/hw/StudentFile/S001/门钥匙.docx";
			// 
			// btnListFile
			// 
			this.btnListFile.Location = new System.Drawing.Point(1035, 163);
			this.btnListFile.Name = "btnListFile";
			this.btnListFile.Size = new System.Drawing.Size(97, 23);
			this.btnListFile.TabIndex = 38;
			this.btnListFile.Text = "列出文件";
			this.btnListFile.UseVisualStyleBackColor = true;
			this.btnListFile.Click += new System.EventHandler(this.btnListFile_Click);
			// 
			// btnRemoveFile
			// 
			this.btnRemoveFile.Location = new System.Drawing.Point(1035, 132);
			this.btnRemoveFile.Name = "btnRemoveFile";
			this.btnRemoveFile.Size = new System.Drawing.Size(97, 23);
			this.btnRemoveFile.TabIndex = 37;
			this.btnRemoveFile.Text = "删除文件";
			this.btnRemoveFile.UseVisualStyleBackColor = true;
			this.btnRemoveFile.Click += new System.EventHandler(this.btnRemoveFile_Click);
			// 
			// btnUploadAudio
			// 
			this.btnUploadAudio.Location = new System.Drawing.Point(1035, 253);
			this.btnUploadAudio.Name = "btnUploadAudio";
			this.btnUploadAudio.Size = new System.Drawing.Size(115, 23);
			this.btnUploadAudio.TabIndex = 36;
			this.btnUploadAudio.Text = "上传音频";
			this.btnUploadAudio.UseVisualStyleBackColor = true;
			this.btnUploadAudio.Click += new System.EventHandler(this.btnUploadAudio_Click);
			// 
			// btnDownloadPatch
			// 
			this.btnDownloadPatch.Location = new System.Drawing.Point(501, 193);
			this.btnDownloadPatch.Name = "btnDownloadPatch";
			this.btnDownloadPatch.Size = new System.Drawing.Size(97, 23);
			this.btnDownloadPatch.TabIndex = 35;
			this.btnDownloadPatch.Text = "批量下载";
			this.btnDownloadPatch.UseVisualStyleBackColor = true;
			this.btnDownloadPatch.Click += new System.EventHandler(this.btnDownloadPatch_Click);
			// 
			// txDownloadFile3
			// 
			this.txDownloadFile3.Location = new System.Drawing.Point(22, 193);
			this.txDownloadFile3.Name = "txDownloadFile3";
			this.txDownloadFile3.Size = new System.Drawing.Size(458, 25);
			this.txDownloadFile3.TabIndex = 34;
			this.txDownloadFile3.Text = "/hw/cache/UserModule.db";
			// 
			// txDownloadFile2
			// 
			this.txDownloadFile2.Location = new System.Drawing.Point(21, 162);
			this.txDownloadFile2.Name = "txDownloadFile2";
			this.txDownloadFile2.Size = new System.Drawing.Size(458, 25);
			this.txDownloadFile2.TabIndex = 33;
			this.txDownloadFile2.Text = "/hw/cache/UserModule.db";
			// 
			// btnClearImage
			// 
			this.btnClearImage.Location = new System.Drawing.Point(816, 296);
			this.btnClearImage.Name = "btnClearImage";
			this.btnClearImage.Size = new System.Drawing.Size(115, 23);
			this.btnClearImage.TabIndex = 32;
			this.btnClearImage.Text = "清除图像";
			this.btnClearImage.UseVisualStyleBackColor = true;
			this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
			// 
			// btnUploadCacheImage
			// 
			this.btnUploadCacheImage.Location = new System.Drawing.Point(954, 296);
			this.btnUploadCacheImage.Name = "btnUploadCacheImage";
			this.btnUploadCacheImage.Size = new System.Drawing.Size(115, 23);
			this.btnUploadCacheImage.TabIndex = 31;
			this.btnUploadCacheImage.Text = "上传缓存图像";
			this.btnUploadCacheImage.UseVisualStyleBackColor = true;
			this.btnUploadCacheImage.Click += new System.EventHandler(this.btnUploadCacheImage_Click);
			// 
			// btnUploadVideo
			// 
			this.btnUploadVideo.Location = new System.Drawing.Point(914, 253);
			this.btnUploadVideo.Name = "btnUploadVideo";
			this.btnUploadVideo.Size = new System.Drawing.Size(115, 23);
			this.btnUploadVideo.TabIndex = 30;
			this.btnUploadVideo.Text = "上传视频";
			this.btnUploadVideo.UseVisualStyleBackColor = true;
			this.btnUploadVideo.Click += new System.EventHandler(this.btnUploadVideo_Click);
			// 
			// btnUploadImage
			// 
			this.btnUploadImage.Location = new System.Drawing.Point(795, 253);
			this.btnUploadImage.Name = "btnUploadImage";
			this.btnUploadImage.Size = new System.Drawing.Size(115, 23);
			this.btnUploadImage.TabIndex = 29;
			this.btnUploadImage.Text = "上传图片";
			this.btnUploadImage.UseVisualStyleBackColor = true;
			this.btnUploadImage.Click += new System.EventHandler(this.btnUploadImage_Click);
			// 
			// FormTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1196, 553);
			this.Controls.Add(this.groupBoxFile);
			this.Controls.Add(this.groupBoxProcess);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormTest";
			this.Text = "FormTest";
			this.Load += new System.EventHandler(this.FormTest_Load);
			this.panelHostType.ResumeLayout(false);
			this.panelHostType.PerformLayout();
			this.panelMimeType.ResumeLayout(false);
			this.panelMimeType.PerformLayout();
			this.groupBoxProcess.ResumeLayout(false);
			this.groupBoxProcess.PerformLayout();
			this.groupBoxFile.ResumeLayout(false);
			this.groupBoxFile.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.TextBox txHost;
		private System.Windows.Forms.Panel panelHostType;
		private System.Windows.Forms.RadioButton rbStudent;
		private System.Windows.Forms.RadioButton rbTeacher;
		private System.Windows.Forms.Button btnSelectAndUploadFile;
		private System.Windows.Forms.Button btnUploadFile;
		private System.Windows.Forms.TextBox txUploadFile;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.Button btnDownloadFile;
		private System.Windows.Forms.TextBox txDownloadFile;
		private System.Windows.Forms.Button btnKillProcess;
		private System.Windows.Forms.Button btnStartProcess;
		private System.Windows.Forms.Panel panelMimeType;
		private System.Windows.Forms.RadioButton rbMimeTypeImage;
		private System.Windows.Forms.RadioButton rbMimeTypeVideo;
		private System.Windows.Forms.Label lblEntityName;
		private System.Windows.Forms.TextBox txEntityName;
		private System.Windows.Forms.TextBox txEntityField;
		private System.Windows.Forms.Label lblEntityField;
		private System.Windows.Forms.TextBox txEntityId;
		private System.Windows.Forms.Label lblEntityId;
		private System.Windows.Forms.GroupBox groupBoxProcess;
		private System.Windows.Forms.TextBox txProcessName;
		private System.Windows.Forms.TextBox txProcessFileName;
		private System.Windows.Forms.GroupBox groupBoxFile;
		private System.Windows.Forms.Button btnUploadVideo;
		private System.Windows.Forms.Button btnUploadImage;
		private System.Windows.Forms.Button btnUploadCacheImage;
		private System.Windows.Forms.Button btnClearImage;
		private System.Windows.Forms.Button btnDownloadPatch;
		private System.Windows.Forms.TextBox txDownloadFile3;
		private System.Windows.Forms.TextBox txDownloadFile2;
		private System.Windows.Forms.RadioButton rbMimeTypeAudio;
		private System.Windows.Forms.Button btnUploadAudio;
		private System.Windows.Forms.RadioButton rbMimeTypeAll;
		private System.Windows.Forms.Button btnListFile;
		private System.Windows.Forms.Button btnRemoveFile;
		private System.Windows.Forms.TextBox txListFile;
		private System.Windows.Forms.TextBox txRemoveFile;
		private System.Windows.Forms.TextBox txContent;
		private System.Windows.Forms.Label lblContent;
	}
}
