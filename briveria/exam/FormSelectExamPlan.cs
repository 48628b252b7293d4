using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;

namespace briveria.exam
{
    /// <summary>
    /// 选择考试安排：从服务器加载考试安排列表（examPlanService/find），选中的安排放在 examPlan
    /// </summary>
    public class FormSelectExamPlan : FormBase
    {
        public JObject examPlan { get; private set; }   //选中的考试安排

        private ListView lvPlan;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectExamPlan()
        {
            InitializeComponent();
        }

        private void FormSelectExamPlan_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "选择考试安排";
                loadPlans();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载考试安排出错：" + ex.Message, "提醒");
            }
        }

        private void loadPlans()
        {
            string uri = "/hw/examPlanService/find.action";
            NameValueCollection nv = new NameValueCollection();
            nv.Add("userId", AppEnv.USER_ID);
            AppHttp.Post(this, "加载考试安排", uri, nv, delegate (string data)
            {
                try
                {
                    lvPlan.Items.Clear();
                    JArray plans = JArray.Parse(data);
                    foreach (JObject plan in plans)
                    {
                        ListViewItem item = new ListViewItem(plan["name"].ToString());
                        item.SubItems.Add(plan["beginTime"].ToString() + "～" + plan["endTime"].ToString());
                        item.SubItems.Add(plan["classroomName"].ToString());
                        item.SubItems.Add(plan["modeName"].ToString());
                        item.Tag = plan;
                        lvPlan.Items.Add(item);
                    }
                    if (plans.Count == 0)
                    {
                        MessageBox.Show(this, "没有考试安排", "提醒");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "提醒");
                }
            }, delegate (string msg)
            {
                MessageBox.Show(this, "加载考试安排失败：" + msg, "提醒");
            });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvPlan.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择考试安排", "提醒");
                return;
            }
            examPlan = (JObject)lvPlan.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lvPlan = new ListView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvPlan
            // 
            this.lvPlan.Columns.Add("考试名称", 220);
            this.lvPlan.Columns.Add("考试时间", 220);
            this.lvPlan.Columns.Add("考场", 100);
            this.lvPlan.Columns.Add("模式", 80);
            this.lvPlan.FullRowSelect = true;
            this.lvPlan.HideSelection = false;
            this.lvPlan.MultiSelect = false;
            this.lvPlan.Location = new Point(12, 40);
            this.lvPlan.Name = "lvPlan";
            this.lvPlan.Size = new Size(640, 340);
            this.lvPlan.View = View.Details;
            this.lvPlan.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(472, 392);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(567, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormSelectExamPlan
            // 
            this.ClientSize = new Size(664, 434);
            this.Controls.Add(this.lvPlan);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSelectExamPlan";
            this.Load += new EventHandler(this.FormSelectExamPlan_Load);
            this.ResumeLayout(false);
        }
    }
}
