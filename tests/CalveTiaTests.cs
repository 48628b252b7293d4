using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalveTia;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen;
using RaltaFen.Data;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 同步工具的窗体会调用 Application.Exit（关闭进程里所有打开的窗体），故单独串行，不与其他测试并行
    /// </summary>
    [CollectionDefinition("CalveTia", DisableParallelization = true)]
    public class CalveTiaCollection
    {
    }

    /// <summary>
    /// CalveTia：FormSyncData 同步一类缓存、FormSyncFile 从本地行生成下载队列并下载、未安装时拒绝
    /// </summary>
    [Collection("CalveTia")]
    public class CalveTiaTests : IClassFixture<ServerFixture>
    {
        private const string REG_KEY = "Software\\WOW6432Node\\selsavio";

        private readonly ServerFixture server;
        private readonly List<string> messages = new List<string>();

        static CalveTiaTests()
        {
            // Mono 把 Registry.LocalMachine 放在 MONO_REGISTRY_PATH（第一次用注册表之前设置）
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string reg = Path.Combine(Path.GetTempPath(), "calvetia_tests_reg_" + Guid.NewGuid().ToString("N"));
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", reg);
                AppDomain.CurrentDomain.ProcessExit += (s, e) =>
                {
                    try
                    {
                        Directory.Delete(reg, true);
                    }
                    catch (Exception)
                    {
                    }
                };
            }
        }

        public CalveTiaTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            AppEnv.SERVER_HOST = server.Host;
            // CalveTia.exe.config 把平台地址（AppEnv.IsRegistry 读 ServerHostSelsavio）指向替身服务器；测试进程里在内存里设置
            server.UseAsRemoteHosts();
            CacheUtils.InitCache(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db")), false, false);
        }

        #region 辅助
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        /// <summary>
        /// 做 start（窗体的 Load、按钮），再处理消息直到条件成立；弹出的 MessageBox 记下文字后关闭
        /// </summary>
        private void pump(Action start, Func<bool> done, int timeoutMs = 20000)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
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
            timer.Start();
            start();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// 按 MiriVo -i 的做法安装老师主机：登录（用户、菜单存入 UserModule.db），写注册表
        /// </summary>
        private void installTeacher()
        {
            string error = null;
            bool done = false;
            Form form = new Form();
            pump(() => CacheUtils.GetJsonUser(form, "用户登录", ServerFixture.TeacherLogin, ServerFixture.TeacherPassword,
                d => done = true, m => { error = m; done = true; }), () => done);
            form.Dispose();
            Assert.True(done, "no callback");
            Assert.Null(error);
            Utils.RegistryCreateKey(REG_KEY);
            Utils.RegistrySetValue(REG_KEY, "AppTypeCode", AppType.MASTER);
            Utils.RegistrySetValue(REG_KEY, "UserId", ServerFixture.TeacherId);
            Utils.RegistrySetValue(REG_KEY, "CanHost", 1);
            Utils.RegistrySetValue(REG_KEY, "ServerHost", server.Host);
        }

        private static int count(string cacheCode, string table)
        {
            return SqlUtils.GetInt(CacheUtils.GetSqlHelper(cacheCode), "select count(*) from " + table, null, -1);
        }

        private int serverTotal(string url)
        {
            using (WebClient wc = new WebClient())
            {
                byte[] body = wc.UploadValues(server.Host + url, new NameValueCollection { { "page", "1" }, { "rows", "1" } });
                return (int)JObject.Parse(Encoding.UTF8.GetString(body))["total"];
            }
        }
        #endregion

        [Fact]
        public void SyncDataFillsOnlyTheCheckedCache()
        {
            installTeacher();
            foreach (string t in new[] { "TestSubjectLevel", "TestSubject", "TestSubjectOption" })
            {
                SqlUtils.ClearTableData(CacheUtils.GetSqlHelper(CacheUtils.CT_TEST_SUBJECT), t);
            }
            SqlUtils.ClearTableData(CacheUtils.GetSqlHelper(CacheUtils.CT_EXAM_SUBJECT), "ExamTopic");

            FormSyncData form = new FormSyncData();
            pump(form.Show, () => true);
            Assert.Empty(messages);
            TreeView tvList = Field<TreeView>(form, "tvList");
            List<string> codes = tvList.Nodes.Cast<TreeNode>().Select(n => (string)n.Tag).ToList();
            Assert.Contains(CacheUtils.CT_TRAIN_DATA, codes);
            Assert.Contains(CacheUtils.CT_EXAM_SUBJECT, codes);
            foreach (TreeNode node in tvList.Nodes)
            {
                node.Checked = CacheUtils.CT_TEST_SUBJECT.Equals(node.Tag);
            }

            pump(Field<Button>(form, "btnSyncData").PerformClick, () => form.IsDisposed);

            Assert.True(form.IsDisposed, string.Join("; ", messages));
            Assert.Empty(messages);
            Assert.Equal(serverTotal("/hw/testSubjectLevelService/getPage.action"), count(CacheUtils.CT_TEST_SUBJECT, "TestSubjectLevel"));
            Assert.Equal(serverTotal("/hw/testSubjectOptionService/getPage.action"), count(CacheUtils.CT_TEST_SUBJECT, "TestSubjectOption"));
            Assert.True(count(CacheUtils.CT_TEST_SUBJECT, "TestSubject") > 0);
            Assert.Equal(0, count(CacheUtils.CT_EXAM_SUBJECT, "ExamTopic")); // 未勾选的不同步
            Assert.StartsWith("100%", Field<Label>(form, "lblProgessTips").Text);
        }

        [Fact]
        public void SyncFileQueuesLocalRowsAndGoesOnAfterAFailure()
        {
            // 本地缓存里的一个班级、一个课次：教材（一张服务器上有的图、一张没有的图），没有修改时间的视频和资料
            string stored = server.StoredFile("/hw/file/CalveTia/ok.png");
            Directory.CreateDirectory(Path.GetDirectoryName(stored));
            File.WriteAllBytes(stored, new byte[] { 1, 2, 3 });
            SqlHelper sh = CacheUtils.GetSqlHelper(CacheUtils.CT_TRAIN_DATA);
            Dictionary<string, string> rows = new Dictionary<string, string>
            {
                { "TrainClass", "[{id:901,name:'测试班',typeName:'免费在线课'}]" },
                { "TrainClassLesson", "[{id:902,classId:901,lessonOrder:1,description:'起笔'}]" },
                { "TrainLessonTextbook", "[{id:903,classId:901,lessonId:902,page:'1',content:'/hw/file/CalveTia/ok.png',contentExtra:'/hw/file/CalveTia/missing.png',lastModified:'2024-01-01 00:00:00'}]" },
                { "TrainLessonCopybook", "[]" },
                { "TrainLessonVideo", "[{id:904,classId:901,lessonId:902,typeName:'讲解',content:'/hw/file/CalveTia/v.mp4',lastModified:''}]" },
                { "TrainLessonDatum", "[{id:905,classId:901,lessonId:902,name:'笔顺',typeName:'文档',content:'/hw/file/CalveTia/d.pdf',lastModified:''}]" },
            };
            foreach (KeyValuePair<string, string> r in rows)
            {
                SqlUtils.ClearTableData(sh, r.Key);
                SqlUtils.JArrayToDB(sh, JArray.Parse(r.Value), r.Key, null, null, null, false, 100);
            }

            List<SyncItem> queue = null;
            for (int run = 1; run <= 2; run++)
            {
                FormSyncFile form = new FormSyncFile { cacheCode = CacheUtils.CT_TRAIN_DATA, cacheName = "培训课程", syncTitle = "培训课程" };
                form.Show();
                Assert.Equal(180, Field<NumericUpDown>(form, "numTimeout").Value);
                Assert.False(Field<CheckBox>(form, "cbxNeedConfirm").Checked);
                messages.Clear();
                pump(() =>
                {
                    Field<Button>(form, "btnOk").PerformClick();
                    queue = Field<Queue>(form, "loadContentQueue").Cast<SyncItem>().ToList();
                }, () => form.IsDisposed);

                // 队列：有修改时间的教材两张图；没有修改时间的视频、资料不下载
                Assert.Equal(new[] { "/hw/file/CalveTia/ok.png", "/hw/file/CalveTia/missing.png" }, queue.Select(i => i.FileUrl));
                Assert.Equal("测试班 课次1 起笔 教材1 标清图片", queue[0].FileTip);
                Assert.All(queue, i => Assert.Equal("2024-01-01 00:00:00", i.LastModified));

                // 第一张下载成功，第二张失败（不需确认，继续），最后提示完成
                Assert.True(form.IsDisposed, string.Join("; ", messages));
                Assert.Equal(new[] { "下载培训课程完成" }, messages);
                Assert.StartsWith("2/2，成功1，失败1", Field<Label>(form, "lblRows").Text);

                // 第二次：服务器上的文件已删，本地缓存的文件仍是最新的，不再下载
                File.Delete(stored);
            }
        }

        [Fact]
        public void WithoutInstallItAsksToInstall()
        {
            if (Utils.RegistryExist(REG_KEY))
            {
                Utils.RegistryDeleteKey(REG_KEY);
            }
            FormSyncData form = new FormSyncData();
            pump(form.Show, () => form.IsDisposed, 5000);
            Assert.Equal(new[] { "请先安装程序" }, messages);
            Assert.Empty(Field<TreeView>(form, "tvList").Nodes);
        }
    }
}
