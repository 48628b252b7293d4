/*
 * A dialog for entering or editing the school, class, student, teacher and shared flag of one work
 * entry under a grade level, saved through an HTTP post. Before it is shown, gradeLevel must be
 * set, and gradeCalligraphy too when an existing entry is edited. Load copies gradeCalligraphy
 * into the fields and picks the title. btnOk checks the fields and merges them with gradeLevel
 * values. It posts them, and on a positive returned id stores the response in gradeCalligraphy and
 * closes with OK.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using PrileTro;
using RaltaFen.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace briveria.grade
{
    /// <summary>
    /// 文件名：FormGradeCalligraphy.cs
    /// 描述  ：晋升等级测试作品信息窗体类
    /// </summary>
    public partial class FormGradeCalligraphy : FormBase
    {
        /// <summary>晋升等级</summary>
        public JObject gradeLevel;

        /// <summary>晋升等级作品项</summary>
        public JObject gradeCalligraphy;

        /// <summary>
        /// 功  能：构造函数
        /// </summary>
        public FormGradeCalligraphy()
        {
            InitializeComponent();
        }

        private void FormGradeCalligraphy_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-null gradeCalligraphy means edit mode; null means a new entry, and the
                // fields stay empty.
                if (gradeCalligraphy != null)
                {
                    txSchool.Text = gradeCalligraphy["school"].ToString();
                    txClass.Text = gradeCalligraphy["clasz"].ToString();
                    txStudent.Text = gradeCalligraphy["student"].ToString();
                    txTeacher.Text = gradeCalligraphy["teacher"].ToString();
                    var shared = false;
                    // Only the exact string "1" checks the box; "0" or any other value leaves it
                    // unchecked.
                    if(gradeCalligraphy["shared"].ToString().Equals("1"))
                    {
                        shared = true;
                    }
                    cbxShared.Checked = shared;
                    this.Text = "修改作品信息";
                }
                else
                {
                    this.Text = "增加作品信息";
                }
                txSchool.Focus();
            }
            catch (Exception ex)
            {
                // A missing key in gradeCalligraphy gives a null token, so ToString throws and
                // lands here; the form still opens with whatever fields were filled.
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 功  能：确定按钮的Click事件处理方法
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are checked in on-screen order; the first empty or whitespace-only one
                // stops the save and takes focus.
                var school = txSchool.Text;
                if (string.IsNullOrWhiteSpace(school))
                {
                    MessageBox.Show("学校不能为空。", "提示");
                    txSchool.Focus();
                    return;
                }

                var clasz = txClass.Text;
                if (string.IsNullOrWhiteSpace(clasz))
                {
                    MessageBox.Show("班级不能为空。", "提示");
                    txClass.Focus();
                    return;
                }

                var student = txStudent.Text;
                if (string.IsNullOrWhiteSpace(student))
                {
                    MessageBox.Show("学生不能为空。", "提示");
                    txStudent.Focus();
                    return;
                }

                var teacher = txTeacher.Text;
                if (string.IsNullOrWhiteSpace(teacher))
                {
                    MessageBox.Show("老师不能为空。", "提示");
                    txTeacher.Focus();
                    return;
                }
                
                // Encodes the checkbox the same way Load decodes it: checked is "1", unchecked is
                // "0".
                var shared = "0";
                if (cbxShared.Checked)
                {
                    shared = "1";
                }

                // The defaults describe a new entry: id "0", zero scores, passed "0" and status
                // "1". Level id, name, code, gradeCnt and passRatio are read from gradeLevel, so a
                // null gradeLevel or a missing key throws into the catch below.
                var url = "/hw/gradeCalligraphyService/set.action";
                var publisher = PrileTro.AppEnv.USER_ID;
                //值：晋升等级项
                var params_ = new NameValueCollection
                {
                    {"id", "0"},
                    {"orgId", "1"},
                    {"publisherId", publisher},
                    {"school", school},
                    {"clasz", clasz},
                    {"student", student},
                    {"teacher", teacher},
                    {"levelId", gradeLevel["id"].ToString()},
                    {"levelName", gradeLevel["name"].ToString()},
                    {"levelCode", gradeLevel["code"].ToString()},
                    {"gradeCnt", gradeLevel["gradeCnt"].ToString()},
                    {"passRatio", gradeLevel["passRatio"].ToString()},
                    {"gradeTotalScore", "0"},
                    {"ruleTotalScore", "0"},
                    {"levelPassScore", "0" },
                    {"passed", "0"},
                    {"status", "1"},
                    { "shared", shared}
                };
                // In edit mode the stored id, scores, passed and status replace the defaults, so
                // saving keeps the existing scoring and changes only the fields on this form.
                if (gradeCalligraphy != null)
                {
                    params_["id"] = gradeCalligraphy["id"].ToString();
                    params_["gradeTotalScore"] = gradeCalligraphy["gradeTotalScore"].ToString();
                    params_["ruleTotalScore"] = gradeCalligraphy["ruleTotalScore"].ToString();
                    params_["levelPassScore"] = gradeCalligraphy["levelPassScore"].ToString();
                    params_["passed"] = gradeCalligraphy["passed"].ToString();
                    params_["status"] = gradeCalligraphy["status"].ToString();
                }
                // The success callback parses the body as a JSON object and treats id > 0 as
                // saved. For example, {"id": 42, ...} is kept and closes the form, while an id of
                // 0 shows the failure message and leaves the form open for another try. The second
                // callback shows the error text it receives.
                AppHttp.Post(ParentForm, "保存作品信息", url, params_, data =>
                {
                    var calligraphy = JObject.Parse(data);
                    if (Convert.ToInt32(calligraphy["id"]) > 0)
                    {
                        // Once the dialog returns OK, the public field holds the server's record,
                        // including any newly assigned id.
                        gradeCalligraphy = calligraphy;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("保存作品信息失败", "提醒");
                    }
                }, msg => { MessageBox.Show(msg, "提醒"); });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 功  能：取消按钮的Click事件处理方法
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel never touches gradeCalligraphy, so it still holds the record exactly as
                // it was passed in.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

    }
}
