namespace briveria.exam
{
    partial class UCExamManagerCS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelClientResult = new System.Windows.Forms.Panel();
            this.lblClientResultStateName = new System.Windows.Forms.Label();
            this.lblClientResultUserName = new System.Windows.Forms.Label();
            this.lblClientResultPlanName = new System.Windows.Forms.Label();
            this.panelClientLogin = new System.Windows.Forms.Panel();
            this.btnClientLogin = new CCWin.SkinControl.SkinButton();
            this.txClientLoginName = new System.Windows.Forms.TextBox();
            this.lblClientLoginTip = new System.Windows.Forms.Label();
            this.lblClientLoginTitle = new System.Windows.Forms.Label();
            this.panelClientExam = new System.Windows.Forms.Panel();
            this.panelClientContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelClientExamTitle = new System.Windows.Forms.Panel();
            this.lblClientExamTimeCnt = new System.Windows.Forms.Label();
            this.lblClientExamStateName = new System.Windows.Forms.Label();
            this.lblClientExamPlanName = new System.Windows.Forms.Label();
            this.panelClientBtns = new System.Windows.Forms.Panel();
            this.panelClientPage = new System.Windows.Forms.Panel();
            this.btnClientPageNext = new CCWin.SkinControl.SkinButton();
            this.btnClientPagePrev = new CCWin.SkinControl.SkinButton();
            this.lblClientPageTips = new CCWin.SkinControl.SkinLabel();
            this.panelClientPhoto = new System.Windows.Forms.Panel();
            this.cbxClientCameraIndex = new CCWin.SkinControl.SkinComboBox();
            this.btnClientImage = new CCWin.SkinControl.SkinButton();
            this.btnClientVideo = new CCWin.SkinControl.SkinButton();
            this.lblClientExamUserName = new System.Windows.Forms.Label();
            this.btnClientExamCancel = new CCWin.SkinControl.SkinButton();
            this.btnClientExamSubmit = new CCWin.SkinControl.SkinButton();
            this.txTips = new System.Windows.Forms.TextBox();
            this.panelClient.SuspendLayout();
            this.panelClientResult.SuspendLayout();
            this.panelClientLogin.SuspendLayout();
            this.panelClientExam.SuspendLayout();
            this.panelClientExamTitle.SuspendLayout();
            this.panelClientBtns.SuspendLayout();
            this.panelClientPage.SuspendLayout();
            this.panelClientPhoto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClient.Controls.Add(this.panelClientResult);
            this.panelClient.Controls.Add(this.panelClientLogin);
            this.panelClient.Controls.Add(this.panelClientExam);
            this.panelClient.Location = new System.Drawing.Point(44, 41);
            this.panelClient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(978, 600);
            this.panelClient.TabIndex = 2;
            // 
            // panelClientResult
            // 
            this.panelClientResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelClientResult.Controls.Add(this.lblClientResultStateName);
            this.panelClientResult.Controls.Add(this.lblClientResultUserName);
            this.panelClientResult.Controls.Add(this.lblClientResultPlanName);
            this.panelClientResult.Location = new System.Drawing.Point(267, 167);
            this.panelClientResult.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientResult.Name = "panelClientResult";
            this.panelClientResult.Size = new System.Drawing.Size(444, 267);
            this.panelClientResult.TabIndex = 2;
            this.panelClientResult.Visible = false;
            // 
            // lblClientResultStateName
            // 
            this.lblClientResultStateName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClientResultStateName.Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientResultStateName.ForeColor = System.Drawing.Color.Red;
            this.lblClientResultStateName.Location = new System.Drawing.Point(0, 58);
            this.lblClientResultStateName.Name = "lblClientResultStateName";
            this.lblClientResultStateName.Size = new System.Drawing.Size(444, 151);
            this.lblClientResultStateName.TabIndex = 0;
            this.lblClientResultStateName.Text = "已交卷";
            this.lblClientResultStateName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClientResultUserName
            // 
            this.lblClientResultUserName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblClientResultUserName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientResultUserName.ForeColor = System.Drawing.Color.Black;
            this.lblClientResultUserName.Location = new System.Drawing.Point(0, 209);
            this.lblClientResultUserName.Name = "lblClientResultUserName";
            this.lblClientResultUserName.Size = new System.Drawing.Size(444, 58);
            this.lblClientResultUserName.TabIndex = 2;
            this.lblClientResultUserName.Text = "学员";
            this.lblClientResultUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClientResultPlanName
            // 
            this.lblClientResultPlanName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblClientResultPlanName.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientResultPlanName.ForeColor = System.Drawing.Color.Black;
            this.lblClientResultPlanName.Location = new System.Drawing.Point(0, 0);
            this.lblClientResultPlanName.Name = "lblClientResultPlanName";
            this.lblClientResultPlanName.Size = new System.Drawing.Size(444, 58);
            this.lblClientResultPlanName.TabIndex = 1;
            this.lblClientResultPlanName.Text = "评测考试";
            this.lblClientResultPlanName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelClientLogin
            // 
            this.panelClientLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelClientLogin.Controls.Add(this.btnClientLogin);
            this.panelClientLogin.Controls.Add(this.txClientLoginName);
            this.panelClientLogin.Controls.Add(this.lblClientLoginTip);
            this.panelClientLogin.Controls.Add(this.lblClientLoginTitle);
            this.panelClientLogin.Location = new System.Drawing.Point(222, 133);
            this.panelClientLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientLogin.Name = "panelClientLogin";
            this.panelClientLogin.Size = new System.Drawing.Size(533, 333);
            this.panelClientLogin.TabIndex = 0;
            this.panelClientLogin.Visible = false;
            // 
            // btnClientLogin
            // 
            this.btnClientLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClientLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnClientLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientLogin.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientLogin.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClientLogin.Location = new System.Drawing.Point(199, 237);
            this.btnClientLogin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientLogin.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientLogin.Name = "btnClientLogin";
            this.btnClientLogin.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnClientLogin.Size = new System.Drawing.Size(135, 48);
            this.btnClientLogin.TabIndex = 17;
            this.btnClientLogin.Text = "登录";
            this.btnClientLogin.UseVisualStyleBackColor = false;
            this.btnClientLogin.Visible = false;
            this.btnClientLogin.Click += new System.EventHandler(this.btnClientLogin_Click);
            // 
            // txClientLoginName
            // 
            this.txClientLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txClientLoginName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txClientLoginName.Location = new System.Drawing.Point(133, 162);
            this.txClientLoginName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txClientLoginName.Name = "txClientLoginName";
            this.txClientLoginName.Size = new System.Drawing.Size(267, 34);
            this.txClientLoginName.TabIndex = 2;
            this.txClientLoginName.Visible = false;
            // 
            // lblClientLoginTip
            // 
            this.lblClientLoginTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblClientLoginTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientLoginTip.Location = new System.Drawing.Point(0, 73);
            this.lblClientLoginTip.Name = "lblClientLoginTip";
            this.lblClientLoginTip.Size = new System.Drawing.Size(533, 63);
            this.lblClientLoginTip.TabIndex = 1;
            this.lblClientLoginTip.Text = "请输入学号、手机号、或身份证号";
            this.lblClientLoginTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClientLoginTitle
            // 
            this.lblClientLoginTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblClientLoginTitle.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientLoginTitle.Location = new System.Drawing.Point(0, 0);
            this.lblClientLoginTitle.Name = "lblClientLoginTitle";
            this.lblClientLoginTitle.Size = new System.Drawing.Size(533, 73);
            this.lblClientLoginTitle.TabIndex = 0;
            this.lblClientLoginTitle.Text = "考试登录";
            this.lblClientLoginTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelClientExam
            // 
            this.panelClientExam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClientExam.Controls.Add(this.panelClientContainer);
            this.panelClientExam.Controls.Add(this.panelClientExamTitle);
            this.panelClientExam.Controls.Add(this.panelClientBtns);
            this.panelClientExam.Location = new System.Drawing.Point(44, 25);
            this.panelClientExam.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientExam.Name = "panelClientExam";
            this.panelClientExam.Size = new System.Drawing.Size(889, 550);
            this.panelClientExam.TabIndex = 1;
            this.panelClientExam.Visible = false;
            // 
            // panelClientContainer
            // 
            this.panelClientContainer.AutoScroll = true;
            this.panelClientContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClientContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelClientContainer.Location = new System.Drawing.Point(0, 72);
            this.panelClientContainer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelClientContainer.Name = "panelClientContainer";
            this.panelClientContainer.Size = new System.Drawing.Size(889, 403);
            this.panelClientContainer.TabIndex = 4;
            this.panelClientContainer.WrapContents = false;
            // 
            // panelClientExamTitle
            // 
            this.panelClientExamTitle.Controls.Add(this.lblClientExamTimeCnt);
            this.panelClientExamTitle.Controls.Add(this.lblClientExamStateName);
            this.panelClientExamTitle.Controls.Add(this.lblClientExamPlanName);
            this.panelClientExamTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelClientExamTitle.Location = new System.Drawing.Point(0, 0);
            this.panelClientExamTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientExamTitle.Name = "panelClientExamTitle";
            this.panelClientExamTitle.Size = new System.Drawing.Size(889, 72);
            this.panelClientExamTitle.TabIndex = 3;
            // 
            // lblClientExamTimeCnt
            // 
            this.lblClientExamTimeCnt.AutoSize = true;
            this.lblClientExamTimeCnt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientExamTimeCnt.ForeColor = System.Drawing.Color.Red;
            this.lblClientExamTimeCnt.Location = new System.Drawing.Point(91, 23);
            this.lblClientExamTimeCnt.Name = "lblClientExamTimeCnt";
            this.lblClientExamTimeCnt.Size = new System.Drawing.Size(82, 24);
            this.lblClientExamTimeCnt.TabIndex = 21;
            this.lblClientExamTimeCnt.Text = "倒计时";
            this.lblClientExamTimeCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClientExamTimeCnt.Visible = false;
            // 
            // lblClientExamStateName
            // 
            this.lblClientExamStateName.AutoSize = true;
            this.lblClientExamStateName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientExamStateName.ForeColor = System.Drawing.Color.Red;
            this.lblClientExamStateName.Location = new System.Drawing.Point(0, 23);
            this.lblClientExamStateName.Name = "lblClientExamStateName";
            this.lblClientExamStateName.Size = new System.Drawing.Size(82, 24);
            this.lblClientExamStateName.TabIndex = 20;
            this.lblClientExamStateName.Text = "签到中";
            this.lblClientExamStateName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClientExamStateName.Visible = false;
            // 
            // lblClientExamPlanName
            // 
            this.lblClientExamPlanName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClientExamPlanName.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientExamPlanName.Location = new System.Drawing.Point(0, 0);
            this.lblClientExamPlanName.Name = "lblClientExamPlanName";
            this.lblClientExamPlanName.Size = new System.Drawing.Size(889, 72);
            this.lblClientExamPlanName.TabIndex = 0;
            this.lblClientExamPlanName.Text = "评测考试";
            this.lblClientExamPlanName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelClientBtns
            // 
            this.panelClientBtns.Controls.Add(this.panelClientPage);
            this.panelClientBtns.Controls.Add(this.panelClientPhoto);
            this.panelClientBtns.Controls.Add(this.lblClientExamUserName);
            this.panelClientBtns.Controls.Add(this.btnClientExamCancel);
            this.panelClientBtns.Controls.Add(this.btnClientExamSubmit);
            this.panelClientBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientBtns.Location = new System.Drawing.Point(0, 475);
            this.panelClientBtns.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientBtns.Name = "panelClientBtns";
            this.panelClientBtns.Size = new System.Drawing.Size(889, 75);
            this.panelClientBtns.TabIndex = 1;
            // 
            // panelClientPage
            // 
            this.panelClientPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClientPage.Controls.Add(this.btnClientPageNext);
            this.panelClientPage.Controls.Add(this.btnClientPagePrev);
            this.panelClientPage.Controls.Add(this.lblClientPageTips);
            this.panelClientPage.Location = new System.Drawing.Point(80, 10);
            this.panelClientPage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientPage.Name = "panelClientPage";
            this.panelClientPage.Size = new System.Drawing.Size(463, 58);
            this.panelClientPage.TabIndex = 4;
            this.panelClientPage.Visible = false;
            // 
            // btnClientPageNext
            // 
            this.btnClientPageNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClientPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnClientPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientPageNext.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientPageNext.Location = new System.Drawing.Point(286, 6);
            this.btnClientPageNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientPageNext.Name = "btnClientPageNext";
            this.btnClientPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnClientPageNext.Size = new System.Drawing.Size(135, 47);
            this.btnClientPageNext.TabIndex = 18;
            this.btnClientPageNext.Text = "下一题";
            this.btnClientPageNext.UseVisualStyleBackColor = false;
            this.btnClientPageNext.Click += new System.EventHandler(this.btnClientPageNext_Click);
            // 
            // btnClientPagePrev
            // 
            this.btnClientPagePrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClientPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnClientPagePrev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientPagePrev.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientPagePrev.Location = new System.Drawing.Point(41, 6);
            this.btnClientPagePrev.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientPagePrev.Name = "btnClientPagePrev";
            this.btnClientPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnClientPagePrev.Size = new System.Drawing.Size(135, 47);
            this.btnClientPagePrev.TabIndex = 17;
            this.btnClientPagePrev.Text = "上一题";
            this.btnClientPagePrev.UseVisualStyleBackColor = false;
            this.btnClientPagePrev.Click += new System.EventHandler(this.btnClientPagePrev_Click);
            // 
            // lblClientPageTips
            // 
            this.lblClientPageTips.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblClientPageTips.AutoSize = true;
            this.lblClientPageTips.BackColor = System.Drawing.Color.Transparent;
            this.lblClientPageTips.BorderColor = System.Drawing.Color.White;
            this.lblClientPageTips.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientPageTips.Location = new System.Drawing.Point(195, 16);
            this.lblClientPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClientPageTips.Name = "lblClientPageTips";
            this.lblClientPageTips.Size = new System.Drawing.Size(66, 31);
            this.lblClientPageTips.TabIndex = 16;
            this.lblClientPageTips.Text = "1/10";
            // 
            // panelClientPhoto
            // 
            this.panelClientPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClientPhoto.Controls.Add(this.cbxClientCameraIndex);
            this.panelClientPhoto.Controls.Add(this.btnClientImage);
            this.panelClientPhoto.Controls.Add(this.btnClientVideo);
            this.panelClientPhoto.Location = new System.Drawing.Point(80, 10);
            this.panelClientPhoto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelClientPhoto.Name = "panelClientPhoto";
            this.panelClientPhoto.Size = new System.Drawing.Size(463, 58);
            this.panelClientPhoto.TabIndex = 4;
            this.panelClientPhoto.Visible = false;
            // 
            // cbxClientCameraIndex
            // 
            this.cbxClientCameraIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxClientCameraIndex.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxClientCameraIndex.BorderColor = System.Drawing.Color.Gray;
            this.cbxClientCameraIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxClientCameraIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxClientCameraIndex.FormattingEnabled = true;
            this.cbxClientCameraIndex.Location = new System.Drawing.Point(19, 17);
            this.cbxClientCameraIndex.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxClientCameraIndex.Name = "cbxClientCameraIndex";
            this.cbxClientCameraIndex.Size = new System.Drawing.Size(111, 26);
            this.cbxClientCameraIndex.TabIndex = 26;
            this.cbxClientCameraIndex.Visible = false;
            this.cbxClientCameraIndex.WaterText = "";
            this.cbxClientCameraIndex.SelectedIndexChanged += new System.EventHandler(this.cbxClientCameraIndex_SelectedIndexChanged);
            // 
            // btnClientImage
            // 
            this.btnClientImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientImage.BackColor = System.Drawing.Color.Transparent;
            this.btnClientImage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientImage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClientImage.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnClientImage.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientImage.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientImage.Location = new System.Drawing.Point(321, 6);
            this.btnClientImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientImage.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnClientImage.Name = "btnClientImage";
            this.btnClientImage.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnClientImage.Size = new System.Drawing.Size(135, 47);
            this.btnClientImage.TabIndex = 20;
            this.btnClientImage.Text = "拍照";
            this.btnClientImage.UseVisualStyleBackColor = false;
            this.btnClientImage.Visible = false;
            this.btnClientImage.Click += new System.EventHandler(this.btnClientImage_Click);
            // 
            // btnClientVideo
            // 
            this.btnClientVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientVideo.BackColor = System.Drawing.Color.Transparent;
            this.btnClientVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientVideo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClientVideo.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnClientVideo.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientVideo.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientVideo.Location = new System.Drawing.Point(157, 6);
            this.btnClientVideo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientVideo.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnClientVideo.Name = "btnClientVideo";
            this.btnClientVideo.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnClientVideo.Size = new System.Drawing.Size(135, 47);
            this.btnClientVideo.TabIndex = 21;
            this.btnClientVideo.Text = "录像";
            this.btnClientVideo.UseVisualStyleBackColor = false;
            this.btnClientVideo.Visible = false;
            this.btnClientVideo.Click += new System.EventHandler(this.btnClientVideo_Click);
            // 
            // lblClientExamUserName
            // 
            this.lblClientExamUserName.AutoSize = true;
            this.lblClientExamUserName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClientExamUserName.Location = new System.Drawing.Point(3, 27);
            this.lblClientExamUserName.Name = "lblClientExamUserName";
            this.lblClientExamUserName.Size = new System.Drawing.Size(58, 24);
            this.lblClientExamUserName.TabIndex = 19;
            this.lblClientExamUserName.Text = "学员";
            // 
            // btnClientExamCancel
            // 
            this.btnClientExamCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientExamCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnClientExamCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientExamCancel.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientExamCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientExamCancel.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientExamCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClientExamCancel.Location = new System.Drawing.Point(717, 15);
            this.btnClientExamCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientExamCancel.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientExamCancel.Name = "btnClientExamCancel";
            this.btnClientExamCancel.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnClientExamCancel.Size = new System.Drawing.Size(135, 48);
            this.btnClientExamCancel.TabIndex = 18;
            this.btnClientExamCancel.Text = "弃考";
            this.btnClientExamCancel.UseVisualStyleBackColor = false;
            this.btnClientExamCancel.Visible = false;
            this.btnClientExamCancel.Click += new System.EventHandler(this.btnClientExamCancel_Click);
            // 
            // btnClientExamSubmit
            // 
            this.btnClientExamSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientExamSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnClientExamSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClientExamSubmit.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientExamSubmit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClientExamSubmit.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClientExamSubmit.Location = new System.Drawing.Point(558, 16);
            this.btnClientExamSubmit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClientExamSubmit.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnClientExamSubmit.Name = "btnClientExamSubmit";
            this.btnClientExamSubmit.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnClientExamSubmit.Size = new System.Drawing.Size(135, 47);
            this.btnClientExamSubmit.TabIndex = 17;
            this.btnClientExamSubmit.Text = "交卷";
            this.btnClientExamSubmit.UseVisualStyleBackColor = false;
            this.btnClientExamSubmit.Visible = false;
            this.btnClientExamSubmit.Click += new System.EventHandler(this.btnClientExamSubmit_Click);
            // 
            // txTips
            // 
            this.txTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txTips.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txTips.Location = new System.Drawing.Point(586, 140);
            this.txTips.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txTips.Multiline = true;
            this.txTips.Name = "txTips";
            this.txTips.ReadOnly = true;
            this.txTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txTips.Size = new System.Drawing.Size(445, 401);
            this.txTips.TabIndex = 4;
            // 
            // UCExamManagerCS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txTips);
            this.Controls.Add(this.panelClient);
            this.Name = "UCExamManagerCS";
            this.Size = new System.Drawing.Size(1067, 683);
            this.panelClient.ResumeLayout(false);
            this.panelClientResult.ResumeLayout(false);
            this.panelClientLogin.ResumeLayout(false);
            this.panelClientLogin.PerformLayout();
            this.panelClientExam.ResumeLayout(false);
            this.panelClientExamTitle.ResumeLayout(false);
            this.panelClientExamTitle.PerformLayout();
            this.panelClientBtns.ResumeLayout(false);
            this.panelClientBtns.PerformLayout();
            this.panelClientPage.ResumeLayout(false);
            this.panelClientPage.PerformLayout();
            this.panelClientPhoto.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelClientResult;
        private System.Windows.Forms.Label lblClientResultStateName;
        private System.Windows.Forms.Label lblClientResultUserName;
        private System.Windows.Forms.Label lblClientResultPlanName;
        private System.Windows.Forms.Panel panelClientLogin;
        private CCWin.SkinControl.SkinButton btnClientLogin;
        private System.Windows.Forms.TextBox txClientLoginName;
        private System.Windows.Forms.Label lblClientLoginTip;
        private System.Windows.Forms.Label lblClientLoginTitle;
        private System.Windows.Forms.Panel panelClientExam;
        private System.Windows.Forms.FlowLayoutPanel panelClientContainer;
        private System.Windows.Forms.Panel panelClientExamTitle;
        private System.Windows.Forms.Label lblClientExamTimeCnt; 
        private System.Windows.Forms.Label lblClientExamStateName;
        private System.Windows.Forms.Label lblClientExamPlanName;
        private System.Windows.Forms.Panel panelClientBtns;
        private System.Windows.Forms.Panel panelClientPage;
        private CCWin.SkinControl.SkinButton btnClientPageNext;
        private CCWin.SkinControl.SkinButton btnClientPagePrev;
        private CCWin.SkinControl.SkinLabel lblClientPageTips;
        private System.Windows.Forms.Panel panelClientPhoto;
        private CCWin.SkinControl.SkinComboBox cbxClientCameraIndex;
        private CCWin.SkinControl.SkinButton btnClientImage;
        private CCWin.SkinControl.SkinButton btnClientVideo;
        private System.Windows.Forms.Label lblClientExamUserName;
        private CCWin.SkinControl.SkinButton btnClientExamCancel;
        private CCWin.SkinControl.SkinButton btnClientExamSubmit;
        private System.Windows.Forms.TextBox txTips;
    }
}
