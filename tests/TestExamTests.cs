using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using briveria;
using briveria.test;
using GarleLin;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 闯关（UCTestAnswer，题目来自同步到本地的 TestSubject 缓存）与视频窗口 FormChat（经 OMCS 替身拍照保存）
    /// </summary>
    [Collection("HwCache")]
    public class TestExamTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly List<string> messages = new List<string>();
        private readonly System.Windows.Forms.Timer msgBoxTimer = new System.Windows.Forms.Timer();

        public TestExamTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            AppEnv.USER_ID = ServerFixture.TeacherId.ToString();
            CacheUtils.InitCache(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db")), false, false);

            // 弹出的 MessageBox 记下文字后关闭
            msgBoxTimer.Interval = 100;
            msgBoxTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                }
            };
            msgBoxTimer.Start();
        }

        public void Dispose()
        {
            msgBoxTimer.Stop();
            msgBoxTimer.Dispose();
        }

        #region 辅助
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        private static void Pump(Func<bool> done, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 像 CalveTia 那样把一类缓存的各表从服务器同步到本地
        /// </summary>
        private void SyncCache(Form form, string cacheCode)
        {
            foreach (CacheItem item in CacheUtils.GetCacheConfigItems(cacheCode))
            {
                bool done = false;
                string error = null;
                CacheUtils.GetJson(form, ServerFixture.TeacherId, cacheCode, cacheCode, item.Code, item.Name, 1, 1000, data =>
                {
                    JArray rows = (JArray)JObject.Parse(data)["rows"];
                    CacheUtils.JArrayToDB(form, cacheCode, cacheCode, item.Code, item.Name, rows, d => done = true, m => { error = m; done = true; }, null, true);
                }, m => { error = m; done = true; });
                Pump(() => done);
                Assert.True(done, item.Code);
                Assert.Null(error);
            }
        }

        /// <summary>
        /// 像 FormMain 那样建模块：挂到主窗体上，绑定变量，InitModule
        /// </summary>
        private static T OpenModule<T>(FormBase host) where T : UCBase, new()
        {
            T uc = new T();
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            AppUtils.BindVars(host, uc);
            uc.InitModule();
            return uc;
        }

        //选中当前题目里代码为 code 的选项
        private static void Choose(Control panel, string code)
        {
            foreach (Control c in panel.Controls)
            {
                if (c is RadioButton && code.Equals(c.Tag))
                {
                    ((RadioButton)c).Checked = true;
                }
            }
        }
        #endregion

        [Fact]
        public void LevelQuizPerfectScoreUnlocksNextLevelAndWrongAnswerDoesNot()
        {
            FormBase host = new FormBase();
            host.mainParent = host;
            host.Show();
            SyncCache(host, CacheUtils.CT_TEST_SUBJECT);
            SysConfig.SetValue("CurrentLevelExplore", 0);

            UCTestAnswer uc = OpenModule<UCTestAnswer>(host);
            Label lblLevelName = Field<Label>(uc, "lblLevelName");
            Assert.Equal("第一关", lblLevelName.Text);
            Panel panel = Field<Panel>(uc, "panelContainer");
            List<TestSubject> subjects = Field<List<TestSubject>>(uc, "subjects");
            Assert.Equal(2, subjects.Count);

            // 答错第一题、第二题没答：不过关，级别不变
            Choose(panel, subjects[0].Code == "A" ? "B" : "A");
            Call(uc, "btnSubmit_Click", uc, EventArgs.Empty);
            Assert.Equal("第一关0分", Field<Label>(uc, "lblScore").Text);
            Assert.True(Field<PictureBox>(uc, "picTestFailure").Visible);
            Assert.Equal(0, SysConfig.GetInt("CurrentLevelExplore", 0));

            // 重闯，全部答对：满分，打开下一关
            Call(uc, "btnReplay_Click", uc, EventArgs.Empty);
            subjects = Field<List<TestSubject>>(uc, "subjects");
            for (int i = 0; i < subjects.Count; i++)
            {
                Choose(panel, subjects[i].Code);
                if (i < subjects.Count - 1)
                {
                    Call(uc, "btnPageNext_Click", uc, EventArgs.Empty);
                }
            }
            Call(uc, "btnSubmit_Click", uc, EventArgs.Empty);
            Assert.True(Field<PictureBox>(uc, "picTestSuccess").Visible);
            Assert.Equal("下一关", Field<Control>(uc, "btnReplay").Text);
            Assert.Equal(2, SysConfig.GetInt("CurrentLevelExplore", 0));
            Call(uc, "btnReplay_Click", uc, EventArgs.Empty);
            Assert.Equal("第二关", lblLevelName.Text);

            uc.DisposeModule();
            host.Close();
            host.Dispose();
        }

        [Fact]
        public void QuizBankBrowsesLevelSubjectsOptionsAndDetail()
        {
            FormBase host = new FormBase();
            host.mainParent = host;
            host.Show();
            SyncCache(host, CacheUtils.CT_TEST_SUBJECT);
            UCTestSubject uc = OpenModule<UCTestSubject>(host);
            TreeView tv = Field<TreeView>(uc, "tvCategory");
            ListView lvSubject = Field<ListView>(uc, "lvSubject");
            ListView lvOption = Field<ListView>(uc, "lvOption");
            Assert.Equal(new[] { "第一关", "第二关" }, tv.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

            // 关 → 题目（有图）→ 选项
            tv.SelectedNode = tv.Nodes[0];
            Call(uc, "tvCategory_AfterSelect", uc, null);
            Assert.Equal(new[] { "“永”字共有几画？", "楷书“横”画的收笔通常是？" }, lvSubject.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
            Assert.Equal("有", lvSubject.Items[0].SubItems[4].Text);
            lvSubject.Items[0].Selected = true;
            Call(uc, "lvSubject_SelectedIndexChanged", uc, EventArgs.Empty);
            Assert.Equal(new[] { "A", "B", "C" }, lvOption.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());

            // 双击题目、选项：下载图片后在 FormArticleImage 里看详情
            List<Article> shown = ShowSubjectAndOptionDetail(uc, lvOption);
            Assert.Equal(2, shown.Count);
            Assert.Equal("第一关单选1", shown[0].Title);
            Assert.Contains("<b>答案：</b>A", shown[0].Description);
            Assert.Equal("选项B", shown[1].Title);
            Assert.Contains("<b>选项：</b>4画", shown[1].Description);
            Assert.Empty(messages);

            uc.DisposeModule();
            host.Close();
            host.Dispose();
        }

        //双击选中的题目，再双击第二个选项：记下 FormArticleImage 显示的文章
        private List<Article> ShowSubjectAndOptionDetail(UserControl uc, ListView lvOption)
        {
            List<Article> shown = new List<Article>();
            using (ArticleUi ui = new ArticleUi())
            {
                ui.Dialogs.Add(f =>
                {
                    if (f is briveria.article.FormArticleImage && ui.Once(f))
                    {
                        shown.Add(((briveria.article.FormArticleImage)f).article);
                        f.Close();
                        return true;
                    }
                    return false;
                });
                Call(uc, "lvSubject_DoubleClick", uc, EventArgs.Empty);
                Pump(() => shown.Count == 1);
                lvOption.Items[1].Selected = true;
                Call(uc, "lvOption_DoubleClick", uc, EventArgs.Empty);
                Pump(() => shown.Count == 2);
            }
            return shown;
        }

        [Fact]
        public void ExamBankBrowsesTopicSubjectsOptionsAndDetail()
        {
            FormBase host = new FormBase();
            host.mainParent = host;
            host.Show();
            SyncCache(host, CacheUtils.CT_EXAM_SUBJECT);
            briveria.exam.UCExamSubject uc = OpenModule<briveria.exam.UCExamSubject>(host);
            ListView lvTopic = Field<ListView>(uc, "lvTopic");
            ListView lvSubject = Field<ListView>(uc, "lvSubject");
            ListView lvOption = Field<ListView>(uc, "lvOption");

            // 机构（只有一个，不能选）→ 科目
            Assert.Equal("墨香书法学校", Field<ComboBox>(uc, "cbxOrg").Text);
            Assert.Equal(new[] { "理论", "楷书", "硬笔书法等级考试（一级）" }, lvTopic.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

            // 科目 → 题目（有图）→ 选项
            lvTopic.Items[0].Selected = true;
            Call(uc, "lvTopic_SelectedIndexChanged", uc, EventArgs.Empty);
            Assert.Equal(new[] { "下列哪个字是独体字？", "书写时正确的握笔距笔尖约为？" }, lvSubject.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            Assert.Equal("有", lvSubject.Items[0].SubItems[3].Text);
            lvSubject.Items[0].Selected = true;
            Call(uc, "lvSubject_SelectedIndexChanged", uc, EventArgs.Empty);
            Assert.Equal(new[] { "A", "B", "C" }, lvOption.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            Assert.Equal(1, uc.GetSelectedSubject().Id);

            // 双击题目、选项：下载图片后在 FormArticleImage 里看详情
            List<Article> shown = ShowSubjectAndOptionDetail(uc, lvOption);
            Assert.Equal(2, shown.Count);
            Assert.Equal("硬笔书法等级考试（一级）单选1", shown[0].Title);
            Assert.Contains("<b>题目：</b>下列哪个字是独体字？<br><b>答案：</b>A", shown[0].Description);
            Assert.Equal("选项B", shown[1].Title);
            Assert.Contains("<b>选项：</b>明", shown[1].Description);
            Assert.Empty(messages);

            uc.DisposeModule();
            host.Close();
            host.Dispose();
        }

        [Fact]
        public void FormChatTakesPhotoThroughStandInCamera()
        {
            FormBase host = new FormBase();
            host.mainParent = host;
            host.omcsHelper = new OmcsHelper(null, host, OmcsPrefer.Fix, null, null, null);
            host.Show();
            string[] args = null;

            // 音视频未登录：连接失败，自动拍照的窗口取消
            FormChat chat = new FormChat();
            chat.destUser = "M001";
            chat.chatAction = "photo";
            chat.autoAction = true;
            chat.fileDirPrefix = "ExamFile";
            Assert.Equal(DialogResult.Cancel, AppUtils.ShowDialog(host, chat));

            // 登录之后：自动拍照，保存到本机 ExamFile/M001/ 下
            host.omcsHelper.Open("127.0.0.1", 18702, "M001", Path.GetTempPath());
            chat = new FormChat();
            chat.destUser = "M001@0";
            chat.chatAction = "photo";
            chat.autoAction = true;
            chat.fileDirPrefix = "ExamFile";
            chat.onUploadComplete = (user, src, dest) => args = new[] { user, src, dest };
            Assert.Equal(DialogResult.OK, AppUtils.ShowDialog(host, chat));
            Assert.NotNull(args);
            Assert.Equal("M001@0", args[0]);
            Assert.Equal(Utils.GetAppCustomPath("hw", "ExamFile") + Path.DirectorySeparatorChar + "M001" + Path.DirectorySeparatorChar + Path.GetFileName(chat.srcFileName), chat.destFileName);
            Assert.True(File.Exists(chat.destFileName));
            Assert.Equal(".jpg", Path.GetExtension(chat.destFileName));

            host.omcsHelper.Close();
            host.Close();
            host.Dispose();
        }
    }
}
