using System;
using System.Drawing;
using System.Windows.Forms;
using KaiwaProjects;
using PrileTro;
using PrileTro.Entity;

namespace briveria.article
{
    /// <summary>
    /// 文库文章（图文）：下载 ContentExtra 指向的图片，在可缩放的图片控件里显示，下方是文字
    /// </summary>
    public class FormArticleImage : FormBase
    {
        public Article article;                     //文章（ContentExtra 为图片地址，LastModified 为修改时间）
        public string pathName = "";                //所在目录

        private KpImageViewer imgViewer;
        private Label lblInfo;

        public FormArticleImage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.imgViewer = new KpImageViewer();
            this.lblInfo = new Label();
            this.SuspendLayout();
            // 
            // imgViewer
            // 
            this.imgViewer.BackgroundColor = Color.FromArgb(237, 227, 215);
            this.imgViewer.Dock = DockStyle.Fill;
            this.imgViewer.Name = "imgViewer";
            this.imgViewer.Zoom = 100D;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = DockStyle.Bottom;
            this.lblInfo.Font = new Font("微软雅黑", 10.5F);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(900, 80);
            // 
            // FormArticleImage
            // 
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.imgViewer);
            this.Controls.Add(this.lblInfo);
            this.Name = "FormArticleImage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文库";
            this.Load += new EventHandler(this.FormArticleImage_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormArticleImage_FormClosed);
            this.ResumeLayout(false);
        }

        private void FormArticleImage_Load(object sender, EventArgs e)
        {
            try
            {
                if (article != null)
                {
                    this.Text = pathName + " " + article.Title;
                    this.lblInfo.Text = FormArticleText.ArticleText(article, "");
                    if (!String.IsNullOrWhiteSpace(article.ContentExtra) && !String.IsNullOrWhiteSpace(article.LastModified))
                    {
                        AppHttp.Download(this, "加载图片", article.ContentExtra, article.LastModified, (fileName) =>
                        {
                            RaltaFen.Utils.SetKpImageViewer(imgViewer, "hw", "", article.ContentExtra, article.LastModified);
                        }, (msg) =>
                        {
                            MessageBox.Show("加载图片失败：" + msg, "提醒");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示文库图片出错：" + ex.Message, "提醒");
            }
        }

        private void FormArticleImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (imgViewer.Image != null)
                {
                    imgViewer.Image.Dispose();
                    imgViewer.Image = null;
                }
            }
            catch
            {
            }
        }
    }
}
