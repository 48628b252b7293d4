using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;

namespace briveria.train
{
    /// <summary>
    /// 新增或修改培训班评价（UCTrainClassComment 打开）：
    /// 模块 train_comment_teacher 为学生评价本班老师，train_comment_student 为老师评价本班的一个学生；
    /// 星级 1～5 加评语，保存到 trainClassCommentService/set
    /// </summary>
    public class FormTrainComment : FormBase
    {
        public TrainClass trainClass;               //培训班
        public List<ListItem> list;                 //本班学员列表（老师评价学生时选择用，关闭后交回调用方）
        public JObject trainClassComment;           //评价（null为新增，保存后为服务器返回的评价）

        private string studentId = "";
        private string studentName = "";

        private Label lblStudent;
        private TextBox txStudent;
        private Button btnSelectStudent;
        private Label lblScore;
        private FlowLayoutPanel panelScore;
        private RadioButton[] rbScores;
        private Label lblComments;
        private TextBox txComments;
        private Button btnOk;
        private Button btnCancel;

        public FormTrainComment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStudent = new Label();
            this.txStudent = new TextBox();
            this.btnSelectStudent = new Button();
            this.lblScore = new Label();
            this.panelScore = new FlowLayoutPanel();
            this.lblComments = new Label();
            this.txComments = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblStudent
            // 
            this.lblStudent.AutoSize = true;
            this.lblStudent.Location = new Point(12, 48);
            this.lblStudent.Name = "lblStudent";
            this.lblStudent.Text = "学生";
            // 
            // txStudent
            // 
            this.txStudent.Location = new Point(80, 44);
            this.txStudent.Name = "txStudent";
            this.txStudent.ReadOnly = true;
            this.txStudent.Size = new Size(290, 26);
            // 
            // btnSelectStudent
            // 
            this.btnSelectStudent.Location = new Point(376, 42);
            this.btnSelectStudent.Name = "btnSelectStudent";
            this.btnSelectStudent.Size = new Size(36, 29);
            this.btnSelectStudent.Text = "…";
            this.btnSelectStudent.Click += new EventHandler(this.btnSelectStudent_Click);
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.Location = new Point(12, 88);
            this.lblScore.Name = "lblScore";
            this.lblScore.Text = "星级";
            // 
            // panelScore
            // 
            this.panelScore.Location = new Point(80, 80);
            this.panelScore.Name = "panelScore";
            this.panelScore.Size = new Size(332, 32);
            this.rbScores = new RadioButton[5];
            for (int i = 0; i < 5; i++)
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Name = "rbScore" + (i + 1);
                rb.Text = new string('★', i + 1);
                rb.Tag = i + 1;
                this.rbScores[i] = rb;
                this.panelScore.Controls.Add(rb);
            }
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new Point(12, 124);
            this.lblComments.Name = "lblComments";
            this.lblComments.Text = "评语";
            // 
            // txComments
            // 
            this.txComments.Location = new Point(80, 120);
            this.txComments.Multiline = true;
            this.txComments.Name = "txComments";
            this.txComments.ScrollBars = ScrollBars.Vertical;
            this.txComments.Size = new Size(332, 120);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(232, 252);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(327, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormTrainComment
            // 
            this.ClientSize = new Size(424, 294);
            this.Controls.Add(this.lblStudent);
            this.Controls.Add(this.txStudent);
            this.Controls.Add(this.btnSelectStudent);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.panelScore);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txComments);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormTrainComment";
            this.Text = "评价";
            this.Load += new EventHandler(this.FormTrainComment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //老师评价学生
        private bool isStudentPage()
        {
            return moduleInfo != null && "train_comment_student".Equals(moduleInfo.Action);
        }

        private void FormTrainComment_Load(object sender, EventArgs e)
        {
            try
            {
                bool studentPage = isStudentPage();
                this.lblStudent.Visible = studentPage;
                this.txStudent.Visible = studentPage;
                this.btnSelectStudent.Visible = studentPage;
                if (studentPage)
                {
                    this.Text = "评价【" + trainClass.Name + "】的学生";
                }
                else
                {
                    this.Text = "评价【" + trainClass.TeacherName + "】老师";
                }

                if (trainClassComment != null)
                {
                    studentId = trainClassComment["studentId"].ToString();
                    studentName = trainClassComment["studentName"].ToString();
                    this.txStudent.Text = studentName;
                    this.btnSelectStudent.Enabled = false; //修改时不换学生
                    int score = (int)trainClassComment["score"];
                    if (score >= 1 && score <= 5)
                    {
                        this.rbScores[score - 1].Checked = true;
                    }
                    this.txComments.Text = trainClassComment["comments"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择本班学生
        private void btnSelectStudent_Click(object sender, EventArgs e)
        {
            try
            {
                SelectResult result = AppUtils.SelectItems(this, list, "加载学员", studentId,
                    "/hw/trainClassStudentService/findWithNameByClassId.action", null, 0, "classId", trainClass.Id.ToString(), "userId", "studentName");
                if (result.List != null)
                {
                    list = result.List;
                }
                if (result.SelectedItem != null)
                {
                    studentId = result.SelectedItem.Id;
                    studentName = result.SelectedItem.Name;
                    this.txStudent.Text = studentName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool studentPage = isStudentPage();
                if (studentPage && String.IsNullOrWhiteSpace(studentId))
                {
                    MessageBox.Show("请选择学生。", "提示");
                    return;
                }
                int score = 0;
                foreach (RadioButton rb in rbScores)
                {
                    if (rb.Checked)
                    {
                        score = (int)rb.Tag;
                    }
                }
                if (score == 0)
                {
                    MessageBox.Show("请选择星级。", "提示");
                    return;
                }

                string sid = studentPage ? studentId : userInfo.Id.ToString();
                string tid = studentPage ? userInfo.Id.ToString() : trainClass.TeacherId.ToString();
                string comments = this.txComments.Text.Trim();

                string url = "/hw/trainClassCommentService/set.action";
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("id", trainClassComment != null ? trainClassComment["id"].ToString() : "0");
                nvc.Add("classId", trainClass.Id.ToString());
                nvc.Add("studentId", sid);
                nvc.Add("teacherId", tid);
                nvc.Add("score", score.ToString());
                nvc.Add("comments", comments);

                AppHttp.Post(this, "保存评价", url, nvc, delegate(string data)
                {
                    trainClassComment = JObject.Parse(data);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }, delegate(string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
