using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileTro.Entity;

namespace briveria.test
{
    /// <summary>
    /// 闯关结果：逐题列出正确答案、所选答案和对错
    /// </summary>
    public class FormTestAnswer : FormBase
    {
        public string levelName { get; set; }           //关卡名称
        public List<TestSubject> subjects { get; set; }  //本关的题目（AnswerCode为所选答案）

        private ListView lvAnswer;
        private Label lblTitle;
        private Button btnClose;

        public FormTestAnswer()
        {
            InitializeComponent();
        }

        private void FormTestAnswer_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "闯关结果";
                lvAnswer.Items.Clear();
                int score = 0;
                int count = 0;
                if (subjects != null)
                {
                    count = subjects.Count;
                    for (int i = 0; i < subjects.Count; i++)
                    {
                        TestSubject subject = subjects[i];
                        string answerCode = subject.AnswerCode ?? "";
                        bool right = answerCode.Equals(subject.Code);
                        if (right)
                        {
                            score++;
                        }
                        ListViewItem item = new ListViewItem((i + 1).ToString());
                        item.SubItems.Add(subject.Title);
                        item.SubItems.Add(subject.Code);
                        item.SubItems.Add(answerCode);
                        item.SubItems.Add(right ? "对" : "错");
                        item.ForeColor = right ? Color.Green : Color.Red;
                        item.Tag = subject;
                        lvAnswer.Items.Add(item);
                    }
                }
                lblTitle.Text = levelName + "：答对" + score + "题，共" + count + "题";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lvAnswer = new ListView();
            this.lblTitle = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 40);
            this.lblTitle.Name = "lblTitle";
            // 
            // lvAnswer
            // 
            this.lvAnswer.Columns.Add("序号", 50);
            this.lvAnswer.Columns.Add("题目", 300);
            this.lvAnswer.Columns.Add("正确答案", 80);
            this.lvAnswer.Columns.Add("你的答案", 80);
            this.lvAnswer.Columns.Add("结果", 60);
            this.lvAnswer.FullRowSelect = true;
            this.lvAnswer.Location = new Point(12, 72);
            this.lvAnswer.Name = "lvAnswer";
            this.lvAnswer.Size = new Size(600, 340);
            this.lvAnswer.View = View.Details;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(527, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 30);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormTestAnswer
            // 
            this.ClientSize = new Size(624, 464);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lvAnswer);
            this.Controls.Add(this.btnClose);
            this.Name = "FormTestAnswer";
            this.Load += new EventHandler(this.FormTestAnswer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
