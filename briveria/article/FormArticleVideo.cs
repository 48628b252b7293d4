using System;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using PrileTro.Entity;

namespace briveria.article
{
    /// <summary>
    /// 文库文章（视频）：用媒体播放器播放 ContentExtra 指向的视频，下方是文字
    /// </summary>
    public class FormArticleVideo : FormBase
    {
        public Article article;                     //文章（ContentExtra 为视频地址，LastModified 为修改时间）
        public string pathName = "";                //所在目录

        private AxWindowsMediaPlayer mediaPlayer;
        private Label lblTips;
        private Label lblInfo;
        private MediaPlayHelper mediaPlayHelper;

        public FormArticleVideo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mediaPlayer = new AxWindowsMediaPlayer();
            this.lblTips = new Label();
            this.lblInfo = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Anchor = AnchorStyles.None;
            this.lblTips.Location = new Point(300, 260);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(300, 60);
            this.lblTips.Text = "正在加载";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Dock = DockStyle.Fill;
            this.mediaPlayer.Name = "mediaPlayer";
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = DockStyle.Bottom;
            this.lblInfo.Font = new Font("微软雅黑", 10.5F);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(900, 80);
            // 
            // FormArticleVideo
            // 
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.mediaPlayer);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormArticleVideo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文库";
            this.Load += new EventHandler(this.FormArticleVideo_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormArticleVideo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            this.ResumeLayout(false);
        }

        private void FormArticleVideo_Load(object sender, EventArgs e)
        {
            try
            {
                mediaPlayHelper = new MediaPlayHelper(this, mediaPlayer, null, lblTips, null);
                mediaPlayHelper.Init();
                if (article != null)
                {
                    this.Text = pathName + " " + article.Title;
                    this.lblInfo.Text = FormArticleText.ArticleText(article, "");
                    mediaPlayHelper.LoadFile("", article.ContentExtra, article.LastModified, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("播放文库视频出错：" + ex.Message, "提醒");
            }
        }

        private void FormArticleVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (mediaPlayHelper != null)
                {
                    mediaPlayHelper.Close();
                }
            }
            catch
            {
            }
        }
    }
}
