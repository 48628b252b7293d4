using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using OMCS.Passive;
using OMCS.Passive.Video;
using RaltaFen;
using PrileTro;

namespace briveria
{
    /// <summary>
    /// 视频窗口：连接某个用户的摄像头（经OMCS），拍照或录像，把文件存到本机的 fileDirPrefix 目录下（学生端先上传到老师主机的 fileUrlPrefix）。
    /// 评测考试和课堂资料以模式窗口打开，完成后返回OK并给出 srcFileName/destFileName；虚拟教室以非模式窗口打开，每次完成调用 onUploadComplete。
    /// autoAction 时连接成功后自动拍照，或自动录像 recordDuration 秒，完成后关闭。
    /// </summary>
    public class FormChat : FormBase
    {
        /// <summary>
        /// 文件上传（保存）完成回调：摄像头的主人，拍照/录像的原文件，保存到本机的文件
        /// </summary>
        public delegate void OnUploadCompleteDelegate(string user, string srcFileName, string destFileName);

        public OnUploadCompleteDelegate onUploadComplete = null;   //上传完成回调

        public string destUser { get; set; }                        //摄像头的主人（座位号，多摄像头时为 座位号@摄像头序号）
        public string chatAction { get; set; }                      //photo:拍照 video:录像
        public bool autoAction { get; set; }                        //连接成功后自动拍照或录像
        public int recordDuration { get; set; }                     //自动录像的秒数
        public string fileDirPrefix { get; set; }                   //本机保存目录（hw下的子目录）
        public string fileUrlPrefix { get; set; }                   //学生端上传到老师主机的URL前缀
        public string srcFileName { get; private set; }             //拍照/录像的原文件
        public string destFileName { get; private set; }            //保存到本机的文件

        private DynamicCameraConnector cameraConnector = null;
        private bool recording = false;
        private bool uploading = false;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picCamera;
        private Label lblTips;
        private Button btnPhoto;
        private Button btnRecord;
        private Button btnClose;
        private Timer timerFrame;
        private Timer timerRecord;

        public FormChat()
        {
            destUser = "";
            chatAction = "video";
            autoAction = false;
            recordDuration = 0;
            fileDirPrefix = "StudentFile";
            fileUrlPrefix = "/hw/StudentFile";
            srcFileName = "";
            destFileName = "";
            InitializeComponent();
        }

        #region 窗体加载及关闭
        private void FormChat_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = (IsPhoto() ? "拍照" : "录像") + "【" + destUser + "】";
                btnPhoto.Enabled = false;
                btnRecord.Enabled = false;
                lblTips.Text = "正在连接摄像头...";

                cameraConnector = new DynamicCameraConnector();
                cameraConnector.ConnectEnded += new ESBasic.CbGeneric<ConnectResult>(cameraConnector_ConnectEnded);
                cameraConnector.BeginConnect(destUser);
            }
            catch (Exception ex)
            {
                MessageBox.Show("连接摄像头出错：" + ex.Message, "提醒");
            }
        }

        private void FormChat_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timerFrame.Stop();
                timerRecord.Stop();
                if (cameraConnector != null)
                {
                    cameraConnector.Disconnect();
                    cameraConnector = null;
                }
                recording = false;
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }
        #endregion

        #region 摄像头
        private bool IsPhoto()
        {
            return "photo".Equals(chatAction);
        }

        private void cameraConnector_ConnectEnded(ConnectResult result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectResult>(cameraConnector_ConnectEnded), result);
                return;
            }
            try
            {
                if (result != ConnectResult.Succeed)
                {
                    lblTips.Text = "连接摄像头失败：" + result.ToString();
                    if (autoAction && this.Modal)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    return;
                }
                lblTips.Text = "摄像头已连接";
                btnPhoto.Enabled = true;
                btnRecord.Enabled = true;
                showFrame();
                timerFrame.Start();

                if (autoAction)
                {
                    if (IsPhoto())
                    {
                        takePhoto();
                    }
                    else
                    {
                        beginRecord();
                        timerRecord.Interval = Math.Max(1, recordDuration) * 1000;
                        timerRecord.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void showFrame()
        {
            if (cameraConnector != null)
            {
                Bitmap bmp = cameraConnector.GetCurrentImage();
                if (bmp != null)
                {
                    Image old = picCamera.Image;
                    picCamera.Image = bmp;
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
        }

        //文件名：主人_时间
        private string makeFileName()
        {
            return getUserCode() + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        //座位号（去掉摄像头序号）
        private string getUserCode()
        {
            string code = destUser ?? "";
            int pos = code.IndexOfAny(new char[] { '_', '@' });
            if (pos > 0)
            {
                code = code.Substring(0, pos);
            }
            return code;
        }

        private void takePhoto()
        {
            Bitmap bmp = cameraConnector == null ? null : cameraConnector.GetCurrentImage();
            if (bmp == null)
            {
                MessageBox.Show("摄像头未连接", "提醒");
                return;
            }
            string fileName = Utils.GetSaveFileName("hw", ".jpg", "temp", makeFileName());
            bmp.Save(fileName, ImageFormat.Jpeg);
            bmp.Dispose();
            uploadFile(fileName);
        }

        private void beginRecord()
        {
            string fileName = Utils.GetSaveFileName("hw", ".mp4", "temp", makeFileName());
            cameraConnector.BeginRecord(fileName);
            recording = true;
            btnRecord.Text = "停止";
            btnPhoto.Enabled = false;
            lblTips.Text = "正在录像...";
        }

        private void endRecord()
        {
            timerRecord.Stop();
            recording = false;
            btnRecord.Text = "录像";
            btnPhoto.Enabled = true;
            string fileName = cameraConnector == null ? null : cameraConnector.EndRecord();
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                uploadFile(fileName);
            }
        }
        #endregion

        #region 上传及保存
        private void uploadFile(string srcFile)
        {
            string fileName = Path.GetFileName(srcFile);
            string userCode = getUserCode();
            string destFile = Utils.GetAppCustomPath("hw", fileDirPrefix) + Path.DirectorySeparatorChar + userCode + Path.DirectorySeparatorChar + fileName;
            if (AppEnv.IsStudent())
            {
                string contentType = Utils.GetMimeType(Path.GetExtension(srcFile).ToLower());
                string url = fileUrlPrefix + "/" + userCode + "/" + fileName;
                uploading = true;
                lblTips.Text = "正在上传文件...";
                AppHttp.Upload(this, "上传文件", url, srcFile, contentType, null, (string data) =>
                {
                    uploading = false;
                    uploadFileEnd(srcFile, destFile);
                }, (string msg) =>
                {
                    uploading = false;
                    lblTips.Text = "上传失败：" + msg;
                    if (autoAction && this.Modal)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("上传失败：" + msg, "提醒");
                    }
                });
            }
            else
            {
                uploadFileEnd(srcFile, destFile);
            }
        }

        private void uploadFileEnd(string srcFile, string destFile)
        {
            string destDir = Path.GetDirectoryName(destFile);
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            File.Copy(srcFile, destFile, true);

            srcFileName = srcFile;
            destFileName = destFile;
            lblTips.Text = "已保存：" + Path.GetFileName(destFile);

            if (onUploadComplete != null)
            {
                onUploadComplete(destUser, srcFile, destFile);
            }
            if (this.Modal)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region 页面控件事件
        private void timerFrame_Tick(object sender, EventArgs e)
        {
            try
            {
                showFrame();
            }
            catch
            {
                timerFrame.Stop();
            }
        }

        private void timerRecord_Tick(object sender, EventArgs e)
        {
            try
            {
                endRecord();
            }
            catch (Exception ex)
            {
                MessageBox.Show("录像出错：" + ex.Message, "提醒");
            }
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (!uploading && !recording)
                {
                    takePhoto();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("拍照出错：" + ex.Message, "提醒");
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (uploading)
                {
                    return;
                }
                if (recording)
                {
                    endRecord();
                }
                else
                {
                    beginRecord();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("录像出错：" + ex.Message, "提醒");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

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
            this.picCamera = new PictureBox();
            this.lblTips = new Label();
            this.btnPhoto = new Button();
            this.btnRecord = new Button();
            this.btnClose = new Button();
            this.timerFrame = new Timer(this.components);
            this.timerRecord = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).BeginInit();
            this.SuspendLayout();
            // 
            // picCamera
            // 
            this.picCamera.BackColor = Color.Black;
            this.picCamera.Location = new Point(12, 40);
            this.picCamera.Name = "picCamera";
            this.picCamera.Size = new Size(640, 480);
            this.picCamera.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new Point(12, 536);
            this.lblTips.Name = "lblTips";
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new Point(376, 530);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new Size(85, 30);
            this.btnPhoto.Text = "拍照";
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new Point(471, 530);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new Size(85, 30);
            this.btnRecord.Text = "录像";
            this.btnRecord.Click += new EventHandler(this.btnRecord_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(566, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 30);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // timerFrame
            // 
            this.timerFrame.Interval = 200;
            this.timerFrame.Tick += new EventHandler(this.timerFrame_Tick);
            // 
            // timerRecord
            // 
            this.timerRecord.Tick += new EventHandler(this.timerRecord_Tick);
            // 
            // FormChat
            // 
            this.ClientSize = new Size(664, 572);
            this.Controls.Add(this.picCamera);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.btnClose);
            this.Name = "FormChat";
            this.Text = "视频";
            this.Load += new EventHandler(this.FormChat_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormChat_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
