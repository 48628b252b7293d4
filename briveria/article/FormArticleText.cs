using System;
using System.Drawing;
using System.Windows.Forms;
using PrileTro.Entity;

namespace briveria.article
{
    /// <summary>
    /// 文库文章（文字）：标题、目录、关键字、简介和正文
    /// </summary>
    public class FormArticleText : FormBase
    {
        public Article article;                     //文章
        public string pathName = "";                //所在目录

        private Label lblTitle;
        private TextBox txContent;

        public FormArticleText()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txContent = new TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(760, 48);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txContent
            // 
            this.txContent.Dock = DockStyle.Fill;
            this.txContent.Font = new Font("微软雅黑", 12F);
            this.txContent.Multiline = true;
            this.txContent.Name = "txContent";
            this.txContent.ReadOnly = true;
            this.txContent.BackColor = Color.White;
            this.txContent.ScrollBars = ScrollBars.Vertical;
            // 
            // FormArticleText
            // 
            this.ClientSize = new Size(760, 560);
            this.Controls.Add(this.txContent);
            this.Controls.Add(this.lblTitle);
            this.Name = "FormArticleText";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文库";
            this.Load += new EventHandler(this.FormArticleText_Load);
            this.ResumeLayout(false);
        }

        private void FormArticleText_Load(object sender, EventArgs e)
        {
            try
            {
                if (article != null)
                {
                    this.Text = pathName;
                    this.lblTitle.Text = article.Title;
                    this.txContent.Text = ArticleText(article, pathName);
                    this.txContent.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示文库内容出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 文章的文字：目录、关键字、简介、正文（空的不显示）
        /// </summary>
        public static string ArticleText(Article article, string pathName)
        {
            string text = "";
            text += line("目录", pathName);
            text += line("关键字", article.Keyword);
            text += line("简介", article.Description);
            if (!String.IsNullOrWhiteSpace(article.Content) && !article.Content.Equals(article.ContentExtra))
            {
                text += "\r\n" + article.Content.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
            return text;
        }

        private static string line(string name, string val)
        {
            return String.IsNullOrWhiteSpace(val) ? "" : name + "：" + val + "\r\n";
        }
    }
}
