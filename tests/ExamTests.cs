using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using briveria;
using briveria.exam;
using Newtonsoft.Json.Linq;
using PrileTro.Entity;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 学生端的评测考试（UCExamManagerCS，老师打开考试时由 ExamPlanOpen 强制打开）
    /// </summary>
    public partial class StudentSide
    {
        private UCExamManagerCS exam()
        {
            return (UCExamManagerCS)UiThread.Field(form, "currentModule");
        }

        //输入学号等，点“登录”
        public void ExamLogin(string loginName)
        {
            ui.Run(() =>
            {
                ((TextBox)UiThread.Field(exam(), "txClientLoginName")).Text = loginName;
                UiThread.Call(exam(), "btnClientLogin_Click", exam(), EventArgs.Empty);
            });
        }

        //显示的是哪一页：login、exam:考试状态、result:结束状态
        public string ExamState()
        {
            return ui.Run(() =>
            {
                UCExamManagerCS m = form.IsDisposed ? null : UiThread.Field(form, "currentModule") as UCExamManagerCS;
                if (m == null)
                {
                    return "";
                }
                if (((Panel)UiThread.Field(m, "panelClientExam")).Visible)
                {
                    return "exam:" + ((Label)UiThread.Field(m, "lblClientExamStateName")).Text;
                }
                if (((Panel)UiThread.Field(m, "panelClientResult")).Visible)
                {
                    return "result:" + ((Label)UiThread.Field(m, "lblClientResultStateName")).Text;
                }
                return "login";
            });
        }

        //逐页选答案（单选题的选项），翻到下一页
        public void ExamAnswer(params string[] codes)
        {
            ui.Run(() =>
            {
                for (int i = 0; i < codes.Length; i++)
                {
                    Control page = (Control)UiThread.Field(exam(), "panelClientContainer");
                    page.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<RadioButton>().Single(r => (string)r.Tag == codes[i]).Checked = true;
                    if (i < codes.Length - 1)
                    {
                        UiThread.Call(exam(), "btnClientPageNext_Click", exam(), EventArgs.Empty);
                    }
                }
            });
        }

        //拍照：FormChat（OMCS 替身摄像头）连上后按“拍照”，上传到老师机；返回照片文件名
        public string ExamPhoto()
        {
            FormChat chat = null;
            ui.OnDialog = f =>
            {
                chat = f as FormChat;
                if (chat == null || !((Button)UiThread.Field(chat, "btnPhoto")).Enabled)
                {
                    return false;
                }
                UiThread.Call(chat, "btnPhoto_Click", chat, EventArgs.Empty);
                return true;
            };
            ui.Run(() => UiThread.Call(exam(), "btnClientImage_Click", exam(), EventArgs.Empty));
            return Path.GetFileName(chat.srcFileName);
        }

        //交卷或弃考（确认框答“是”）
        public void ExamSubmit(bool abandon)
        {
            ui.Run(() => UiThread.Call(exam(), abandon ? "btnClientExamCancel_Click" : "btnClientExamSubmit_Click", exam(), EventArgs.Empty));
        }
    }

    /// <summary>
    /// 评测考试：老师主机（许可检查之后的 UCExamManager）选考试安排、指定题目、签到、开始/结束考试，接收学生的答卷和照片并上传；
    /// 学生端（UCExamManagerCS）用学号登录、答题、拍照、交卷或弃考；经真实的 Zmq 服务端和两个 ZmqClientHelper
    /// </summary>
    [Collection("Classroom")]
    public class ExamTests : IClassFixture<ClassroomFixture>, IDisposable
    {
        private readonly ClassroomFixture c;
        private readonly string appData;

        public ExamTests(ClassroomFixture c)
        {
            this.c = c;
            // 老师机本地数据根目录就是老师机文件服务的目录：学生上传的考试文件老师从这里再上传到服务器
            appData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", c.Server.LanRoot);
        }

        public void Dispose()
        {
            c.CloseModule();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", appData);
        }

        //依次处理模式对话框：每一步处理了就进到下一步
        private static Func<Form, bool> Steps(params Func<Form, bool>[] steps)
        {
            int i = 0;
            return f =>
            {
                if (steps[i](f))
                {
                    i++;
                }
                return i == steps.Length;
            };
        }

        private T Get<T>(UCBase exam, string field)
        {
            return c.Teacher.Run(() => (T)UiThread.Field(exam, field));
        }

        private void Click(UCBase exam, string handler)
        {
            c.Teacher.Run(() => UiThread.Call(exam, handler, exam, EventArgs.Empty));
        }

        //服务器上存的一行（替身服务器每个实体一个 JSON 文件）
        private JObject Row(string entity, Func<JObject, bool> match)
        {
            try
            {
                return JArray.Parse(File.ReadAllText(Path.Combine(c.Server.DataDir, entity + ".json"))).Cast<JObject>().FirstOrDefault(match);
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// 老师打开评测考试（学生端随之打开），选理论考试安排（1），没有题目时指定题目
        /// </summary>
        private UCBase OpenTheoryExam()
        {
            UCBase exam = c.LoadModule((ModuleInfo)UiThread.Field(c.Main, "examModuleInfo"));
            Assert.True(UiThread.WaitFor(() => Get<Control>(exam, "btnSelectPlan").Visible), "signin/signout states not loaded");
            Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == "briveria.exam.UCExamManagerCS"), "student exam screen not opened");

            SelectPlan(exam, 1);
            // 人脸加载完：开始处理签退、资料和文件队列
            Assert.True(UiThread.WaitFor(() => Get<object>(exam, "examResultTimer") != null), "exam plan not loaded");
            if (Get<Control>(exam, "btnSelectSubject").Visible)
            {
                Click(exam, "btnSelectSubject_Click");
            }
            Assert.True(UiThread.WaitFor(() => Get<Control>(exam, "btnSignin").Visible), "no subject");
            Assert.Equal("理论考试，共2题", Get<Control>(exam, "txSubjectDescription").Text);
            return exam;
        }

        /// <summary>
        /// 点“选择考试安排”，在 FormSelectExamPlan 里选 planId 这一场
        /// </summary>
        private void SelectPlan(UCBase exam, int planId)
        {
            c.Teacher.OnDialog = f =>
            {
                ListView lvPlan = f is FormSelectExamPlan ? (ListView)UiThread.Field(f, "lvPlan") : null;
                if (lvPlan == null || lvPlan.Items.Count == 0)
                {
                    return false;
                }
                lvPlan.Items.Cast<ListViewItem>().First(i => (int)((JObject)i.Tag)["id"] == planId).Selected = true;
                UiThread.Call(f, "btnOk_Click", f, EventArgs.Empty);
                return true;
            };
            Click(exam, "btnSelectPlan_Click");
        }

        /// <summary>
        /// 手动签到：选人员，选签到状态“参加”，选签到照片
        /// </summary>
        private void SignIn(UCBase exam, int index)
        {
            string face = Path.Combine(c.Server.TempDir, "face" + index + ".png");
            using (Bitmap bmp = new Bitmap(32, 32))
            {
                bmp.Save(face, ImageFormat.Png);
            }
            c.Teacher.OnDialog = Steps(f =>
            {
                FormSelectItem select = f as FormSelectItem;
                if (select == null)
                {
                    return false;
                }
                ((ListBox)UiThread.Field(select, "lbItems")).SelectedItem = "参加";
                UiThread.Call(select, "btnOk_Click", select, EventArgs.Empty);
                return true;
            }, f =>
            {
                // Mono 的打开文件对话框：填文件名，按“打开”
                if (f.GetType().Name != "DialogForm")
                {
                    return false;
                }
                object owner = UiThread.Field(f, "owner");
                ((ComboBox)UiThread.Field(owner, "fileNameComboBox")).Text = face;
                MethodInfo open = typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                f.BeginInvoke(new Action(() => open.Invoke(owner, new object[] { f, EventArgs.Empty })));
                return true;
            });
            c.Teacher.Run(() => ((ListView)UiThread.Field(exam, "lvUser")).Items[index].Selected = true);
            Click(exam, "btnSignin_Click");
            Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => (string)((JArray)UiThread.Field(exam, "examResults"))[index]["signinStateId"] == "1")), "not signed in");
        }

        [Fact]
        public void TeacherProctorsExamStudentAnswersTakesPhotoAndHandsIn()
        {
            UCBase exam = OpenTheoryExam();
            SignIn(exam, 0);
            Assert.Equal("1", (string)Row("ExamResult", r => (int)r["id"] == 1)["signinStateId"]);

            // 学生用学号登录，老师开始考试，学生逐题作答
            c.Student.ExamLogin("20240001");
            Assert.True(UiThread.WaitFor(() => c.Student.ExamState() == "exam:签到中"), "student not logged in: " + string.Join(" | ", c.Student.Messages()));
            Click(exam, "btnExamBegin_Click");
            Assert.True(UiThread.WaitFor(() => c.Student.ExamState() == "exam:考试中"), "exam not started on student");
            c.Student.ExamAnswer("A", "B");

            // 拍照：照片上传到老师机 /hw/ExamFile/S001/
            string photo = c.Student.ExamPhoto();
            Assert.True(File.Exists(Path.Combine(c.Server.LanRoot, "hw", "ExamFile", "S001", photo)), "photo not on the teacher host");

            // 交卷：老师签退（服务器判分），把照片作为考试资料上传到服务器
            c.Student.ExamSubmit(false);
            Assert.Equal("result:已交卷", c.Student.ExamState());
            Assert.True(UiThread.WaitFor(() =>
            {
                JObject r = Row("ExamResult", x => (int)x["id"] == 1);
                return r != null && (int?)r["signoutStateId"] == 1;
            }), "not signed out");
            JObject result = Row("ExamResult", x => (int)x["id"] == 1);
            Assert.Equal("1-A|2-B", (string)result["answerCodes"]);
            Assert.Equal(2, (int)result["score"]);
            Assert.True(UiThread.WaitFor(() =>
            {
                JObject d = Row("ExamResultDatum", x => (int?)x["resultId"] == 1);
                return d != null && !string.IsNullOrEmpty((string)d["content"]);
            }), "photo not uploaded to the server");
            JObject datum = Row("ExamResultDatum", x => (int?)x["resultId"] == 1);
            Assert.Equal("图像", (string)datum["typeName"]);
            Assert.Equal("拍照1", (string)datum["name"]);
            Assert.Equal(File.ReadAllBytes(Path.Combine(c.Server.LanRoot, "hw", "ExamFile", "S001", photo)), File.ReadAllBytes(c.Server.StoredFile((string)datum["content"])));

            Click(exam, "btnExamEnd_Click");
            Assert.Equal("已结束", Get<Control>(exam, "lblExamStateName").Text);

            // 结束后选下一场（书写考试），报名的人没有人脸照片：它从待签到开始，人员加载完成后队列照常处理
            using (WebClient wc = new WebClient())
            {
                wc.UploadValues(c.Server.Host + "/hw/examResultService/set.action", new NameValueCollection { { "id", "3" }, { "userFace", "" } });
            }
            Assert.True(UiThread.WaitFor(() => new[] { "examResultSignoutQueue", "examResultDatumQueue", "examResultDatumFileQueue" }.All(q => Get<Queue>(exam, q).Count == 0)));
            Func<int> loaded = () => c.Teacher.Run(() => c.Teacher.Messages.Count(m => m.StartsWith("考试信息及人员人脸加载完成")));
            int loadedBefore = loaded();
            SelectPlan(exam, 2);
            Assert.True(UiThread.WaitFor(() => loaded() == loadedBefore + 1), "exam plan 2 not loaded");
            Assert.Equal("待签到", Get<Control>(exam, "lblExamStateName").Text);
        }

        [Fact]
        public void WrongStudentNumberIsRefusedAndAbandoningSendsEmptyAnswers()
        {
            UCBase exam = OpenTheoryExam();

            // 没填、没预约、还没签到：都登录不了
            c.Student.ExamLogin("");
            c.Student.ExamLogin("20249999");
            Assert.True(UiThread.WaitFor(() => c.Student.Messages().Any(m => m.StartsWith("登录考试失败"))), "no refusal");
            c.Student.ExamLogin("20240002");
            Assert.True(UiThread.WaitFor(() => c.Student.Messages().Count(m => m.StartsWith("登录考试失败")) == 2), "no refusal");
            string[] messages = c.Student.Messages();
            Assert.Contains("请输入学号、手机号、或身份证号", messages);
            Assert.Contains("登录考试失败，你没有预约这场考试，或者走错考场了，请确认你的预约信息", messages);
            Assert.Contains("登录考试失败，你还未签到，请先到老师主机上去签到，然后再来学生端登录考试", messages);
            Assert.Equal("login", c.Student.ExamState());

            // 签到后登录，开始考试，学生直接弃考：没翻到的题答案为空（第一页默认选中第一个选项）
            SignIn(exam, 1);
            c.Student.ExamLogin("20240002");
            Assert.True(UiThread.WaitFor(() => c.Student.ExamState().StartsWith("exam:")), "student not logged in");
            Click(exam, "btnExamBegin_Click");
            Assert.True(UiThread.WaitFor(() => c.Student.ExamState() == "exam:考试中"));
            c.Student.ExamSubmit(true);
            Assert.Equal("result:已弃考", c.Student.ExamState());
            Assert.True(UiThread.WaitFor(() =>
            {
                JObject r = Row("ExamResult", x => (int)x["id"] == 2);
                return r != null && (int?)r["signoutStateId"] == 2;
            }), "not signed out");
            JObject result = Row("ExamResult", x => (int)x["id"] == 2);
            Assert.Equal("弃考", (string)result["signoutStateName"]);
            Assert.Equal("1-A|2-", (string)result["answerCodes"]);
            Assert.Equal(1, (int)result["score"]);
        }
    }
}
