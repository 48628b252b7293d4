using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Dao;
using PrileTro.Entity;
using RaltaFen;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Program.Tests.TempDataHomeFramework", "Program.Tests")]

namespace Program.Tests
{
    /// <summary>
    /// 测试进程的 LocalApplicationData（Mono 读 XDG_DATA_HOME，每次都读）在任何测试开始前指向临时目录：
    /// Utils.GetAppCachePath("hw")（缓存库）和 hw/file（下载的文件）都不碰真实用户目录；
    /// 整个进程只设一次，并行的测试看到的都是同一个目录。已经设了 XDG_DATA_HOME 时不改。
    /// </summary>
    public class TempDataHomeFramework : XunitTestFramework
    {
        public TempDataHomeFramework(IMessageSink messageSink) : base(messageSink)
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("XDG_DATA_HOME")))
            {
                string dataHome = Path.Combine(Path.GetTempPath(), "hw-data-home-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dataHome);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
                EventHandler cleanup = (sender, e) =>
                {
                    try
                    {
                        Directory.Delete(dataHome, true);
                    }
                    catch (Exception)
                    {
                    }
                };
                AppDomain.CurrentDomain.DomainUnload += cleanup;
                AppDomain.CurrentDomain.ProcessExit += cleanup;
            }
        }
    }

    /// <summary>
    /// PrileTro 对替身服务器（空闲回环端口）：登录与缓存、通用实体、分页同步、上传下载、许可证、VIP、出错路径
    /// </summary>
    [Collection("HwCache")]
    public class PrileTroTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly string oldHost;

        /// <summary>
        /// 窗体在自己的消息循环线程上，如程序的界面线程：调用从这里发起，WebClient 和 AsyncTask 的回调经它送回
        /// </summary>
        private static readonly Lazy<Form> ui = new Lazy<Form>(() =>
        {
            Form created = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                created = new Form();
                IntPtr handle = created.Handle;
                ready.Set();
                Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            return created;
        });

        private static Form form
        {
            get { return ui.Value; }
        }

        public PrileTroTests(ServerFixture server)
        {
            this.server = server;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "out", "db")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            Assert.NotNull(dir);
            CacheUtils.InitCache(Path.Combine(dir, "out", "db"), false, false);
            oldHost = AppEnv.SERVER_HOST;
            AppEnv.SERVER_HOST = server.Host;
        }

        public void Dispose()
        {
            AppEnv.SERVER_HOST = oldHost;
        }

        /// <summary>
        /// 异步调用的结果：成功回调（Ok）或失败回调
        /// </summary>
        private class Result
        {
            public bool Ok;
            public string Text;
        }

        /// <summary>
        /// 在界面线程上发起调用，等成功或失败回调
        /// </summary>
        private static Result call(Action<Action<string>, Action<string>> start)
        {
            Result r = new Result();
            ManualResetEventSlim done = new ManualResetEventSlim();
            form.BeginInvoke(new Action(() => start(d => { r.Ok = true; r.Text = d; done.Set(); }, m => { r.Text = m; done.Set(); })));
            Assert.True(done.Wait(30000), "no callback");
            return r;
        }

        private static Result post(string url, NameValueCollection args)
        {
            return call((ok, fail) => AppHttp.Post(null, "", url, args, d => ok(d), m => fail(m)));
        }

        [Fact]
        public void LoginStoresUserAndModulesInTheCache()
        {
            Result r = call((ok, fail) => CacheUtils.GetJsonUser(form, "登录", ServerFixture.TeacherLogin, ServerFixture.TeacherPassword, d => ok(d), m => fail(m)));
            Assert.True(r.Ok, r.Text);

            UserInfo user = CacheUtils.GetUserInfo();
            Assert.Equal(ServerFixture.TeacherId, user.Id);
            Assert.Equal(1, user.CanHost);
            Assert.Equal(AppEnv.TOKEN, user.Token.ToString());
            List<ModuleInfo> modules = CacheUtils.GetModules();
            Assert.Contains(modules, m => m.Id == ServerFixture.VipModuleId && m.NeedVip == 1 && m.Uri == "briveria.dict.UCDictionary5");
            Assert.Contains(CacheUtils.GetCacheTypeItems(), c => c.Code == CacheUtils.CT_TRAIN_DATA);
            Assert.Equal(CacheUtils.AT_TRAIN_CLASS, CacheUtils.GetCacheConfigItems(CacheUtils.CT_TRAIN_DATA)[0].Code);

            // 密码错：服务器非 2xx，失败回调，缓存里还是原来的用户
            Result bad = call((ok, fail) => CacheUtils.GetJsonUser(form, "登录", ServerFixture.PersonalLogin, "wrong", d => ok(d), m => fail(m)));
            Assert.False(bad.Ok);
            Assert.Equal(ServerFixture.TeacherId, CacheUtils.GetUserInfo().Id);
        }

        [Fact]
        public void SysConfigUpdatesOnlyShippedKeys()
        {
            string mode = SysConfig.GetString(SysConfig.TRAIN_LEARN_MODE, "");
            Assert.Equal(Const.LEARN_MODE_NORMAL, mode);
            try
            {
                Assert.Equal(1, SysConfig.SetValue(SysConfig.TRAIN_LEARN_MODE, Const.LEARN_MODE_TEACHER));
                Assert.Equal(Const.LEARN_MODE_TEACHER, SysConfig.GetString(SysConfig.TRAIN_LEARN_MODE, ""));
                Assert.Equal(0, SysConfig.SetValue("NoSuchKey", "x"));
                Assert.Equal("dflt", SysConfig.GetString("NoSuchKey", "dflt"));
            }
            finally
            {
                SysConfig.SetValue(SysConfig.TRAIN_LEARN_MODE, mode);
            }
        }

        [Fact]
        public void SetFindDelRoundTrip()
        {
            Result set = post("/hw/userAddressService/set.action", new NameValueCollection { { "id", "0" }, { "userId", "2" }, { "address", "书院路 1 号" } });
            Assert.True(set.Ok, set.Text);
            int id = (int)JObject.Parse(set.Text)["id"];

            NameValueCollection byUser = new NameValueCollection { { "userId", "2" } };
            Result found = post("/hw/userAddressService/findByUserId.action", byUser);
            Assert.Contains(JArray.Parse(found.Text), a => (int)a["id"] == id && (string)a["address"] == "书院路 1 号");

            Result del = post("/hw/userAddressService/del.action", new NameValueCollection { { "id", id.ToString() } });
            Assert.Equal(id, Convert.ToInt32(del.Text));
            Assert.DoesNotContain(JArray.Parse(post("/hw/userAddressService/findByUserId.action", byUser).Text), a => (int)a["id"] == id);
        }

        /// <summary>
        /// 与同步工具一样逐页取（每页 1 行），第 1 页先清表，写入缓存后由 DAO 读出
        /// </summary>
        private int sync(string cacheCode, string actionType)
        {
            int total = 0;
            for (int pageNo = 1; pageNo == 1 || pageNo <= total; pageNo++)
            {
                int p = pageNo;
                Result page = call((ok, fail) => CacheUtils.GetJson(form, ServerFixture.TeacherId, cacheCode, cacheCode, actionType, actionType, p, 1, d => ok(d), m => fail(m)));
                Assert.True(page.Ok, page.Text);
                JObject root = JObject.Parse(page.Text);
                total = (int)root["total"];
                JArray rows = (JArray)root["rows"];
                Assert.Equal(total > 0 ? 1 : 0, rows.Count);
                Result saved = call((ok, fail) => CacheUtils.JArrayToDB(form, cacheCode, cacheCode, actionType, actionType, rows, d => ok(d), m => fail(m), null, p == 1));
                Assert.True(saved.Ok, saved.Text);
            }
            return total;
        }

        [Fact]
        public void PagedSyncFillsTheCacheTables()
        {
            int levels = sync(CacheUtils.CT_TEST_SUBJECT, CacheUtils.AT_TEST_LEVEL);
            Assert.True(levels > 1);
            Assert.Equal(levels, TestDAO.GetLevels().Count);

            sync(CacheUtils.CT_TRAIN_DATA, CacheUtils.AT_TRAIN_CLASS);
            sync(CacheUtils.CT_TRAIN_DATA, CacheUtils.AT_TRAIN_LESSON);
            TrainClass trainClass = TrainDAO.GetClassesByTeacherId(ServerFixture.TeacherId, true)[0];
            Assert.False(string.IsNullOrEmpty(trainClass.TypeName));
            List<TrainClassLesson> lessons = TrainDAO.GetLessons(trainClass.Id);
            Assert.All(lessons, l => Assert.Equal(trainClass.Id, l.ClassId));
            Assert.Contains(lessons, l => l.LessonOrder == 1);
        }

        [Fact]
        public void UploadedFileDownloadsIdentical()
        {
            byte[] content = new byte[3000];
            new Random(7).NextBytes(content);
            string local = Path.Combine(Path.GetTempPath(), "icon-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(local, content);
            try
            {
                Result up = call((ok, fail) => AppHttp.Upload(null, "上传", "User", "icon", ServerFixture.PersonalId.ToString(), local, "image/png", d => ok(d), m => fail(m)));
                Assert.True(up.Ok, up.Text);
                string fileUrl = up.Text;
                Assert.StartsWith(Const.FILE_URL_SERVER + "/", fileUrl);

                JObject user = JObject.Parse(post("/hw/userService/get.action", new NameValueCollection { { "id", ServerFixture.PersonalId.ToString() } }).Text);
                Assert.Equal(fileUrl, (string)user["icon"]);

                // 云端下载：原文件下载后在本地加密（去掉扩展名），界面用 Utils.DecryptFile 读
                Result down = call((ok, fail) => AppHttp.Download(null, "下载", fileUrl, (string)user["lastModified"], d => ok(d), m => fail(m)));
                Assert.True(down.Ok, down.Text);
                Assert.Equal(Utils.UrlToFileName(fileUrl), down.Text);
                Assert.Equal(content, File.ReadAllBytes(Utils.DecryptFile(Const.APP_CODE, down.Text)));
            }
            finally
            {
                File.Delete(local);
            }
        }

        [Fact]
        public void LicenceIsRefused()
        {
            string succeeded = null;
            Result r = call((ok, fail) => LicUtils.GetLicense(form, ServerFixture.TeacherId.ToString(), "CODE-" + Guid.NewGuid().ToString("N"),
                d => { succeeded = d; ok(d); }, m => fail(m)));
            Assert.False(r.Ok);
            Assert.Null(succeeded);
            Assert.StartsWith("激活请求发送成功", r.Text);
        }

        [Fact]
        public void VipCheckAnswersUnpaid()
        {
            NameValueCollection args = new NameValueCollection
            {
                { "clientTypeId", Const.CLIENT_TYPE_ID },
                { "moduleId", ServerFixture.VipModuleId.ToString() },
                { "userId", ServerFixture.TeacherId.ToString() }
            };
            Assert.Equal(0, Convert.ToInt32(post("/hw/userVipService/checkValid.action", args).Text));
            Assert.False(Convert.ToInt32(post("/hw/userVipService/trial.action", args).Text) > 0);
        }

        [Fact]
        public void EmptyBodyAndNon2xxEndInFailure()
        {
            Result missing = post("/hw/userAddressService/del.action", new NameValueCollection { { "id", "999999" } });
            Assert.False(missing.Ok);
            Assert.Contains("404", missing.Text);

            // 200 但正文为空
            int port = ServerFixture.FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ctx.Response.StatusCode = 200;
                    ctx.Response.Close();
                });
                AppEnv.SERVER_HOST = "http://127.0.0.1:" + port;
                Result empty = call((ok, fail) => AppHttp.Post(null, "查询", "/hw/x/find.action", null, d => ok(d), m => fail(m)));
                Assert.False(empty.Ok);
                Assert.Equal("查询失败", empty.Text);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
