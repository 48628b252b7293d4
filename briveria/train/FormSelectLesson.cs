using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;

namespace briveria.train
{
    /// <summary>
    /// 选择培训班的课次（新增作业时）：给定 classId，确定后 lessonId/lessonOrder 为选中的课次
    /// </summary>
    public class FormSelectLesson : FormBase
    {
        public int classId = 0;                     //培训班ID
        public int lessonId = 0;                    //选中的课次ID
        public int lessonOrder = 0;                 //选中的课次序号

        private ListView lvLesson;
        private ColumnHeader colLesson;
        private ColumnHeader colTime;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectLesson()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lvLesson = new ListView();
            this.colLesson = new ColumnHeader();
            this.colTime = new ColumnHeader();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvLesson
            // 
            this.lvLesson.Columns.AddRange(new ColumnHeader[] { this.colLesson, this.colTime });
            this.lvLesson.Font = new Font("微软雅黑", 10.5F);
            this.lvLesson.FullRowSelect = true;
            this.lvLesson.HideSelection = false;
            this.lvLesson.Location = new Point(12, 40);
            this.lvLesson.MultiSelect = false;
            this.lvLesson.Name = "lvLesson";
            this.lvLesson.Size = new Size(416, 260);
            this.lvLesson.View = View.Details;
            this.lvLesson.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // colLesson
            // 
            this.colLesson.Text = "课次";
            this.colLesson.Width = 200;
            // 
            // colTime
            // 
            this.colTime.Text = "时间";
            this.colTime.Width = 200;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(248, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(343, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormSelectLesson
            // 
            this.ClientSize = new Size(440, 354);
            this.Controls.Add(this.lvLesson);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSelectLesson";
            this.Text = "选择课次";
            this.Load += new EventHandler(this.FormSelectLesson_Load);
            this.ResumeLayout(false);
        }

        //加载培训班的课次
        private void FormSelectLesson_Load(object sender, EventArgs e)
        {
            try
            {
                string url = "/hw/trainClassLessonService/findWithStateName.action";
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("classId", classId.ToString());

                AppHttp.Post(this, "加载课次", url, nvc, delegate(string data)
                {
                    JArray jsonArray = JArray.Parse(data);
                    foreach (JObject lessonObj in jsonArray)
                    {
                        string text = "课次" + lessonObj["lessonOrder"].ToString() + "（" + lessonObj["stateName"].ToString() + "）";
                        string time = lessonObj["beginTime"].ToString();
                        ListViewItem item = new ListViewItem(new string[] { text, time });
                        item.Tag = lessonObj;
                        this.lvLesson.Items.Add(item);
                    }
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

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvLesson.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择课次。", "提示");
                    return;
                }
                JObject lessonObj = (JObject)this.lvLesson.SelectedItems[0].Tag;
                lessonId = (int)lessonObj["id"];
                lessonOrder = (int)lessonObj["lessonOrder"];
                this.DialogResult = DialogResult.OK;
                this.Close();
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
