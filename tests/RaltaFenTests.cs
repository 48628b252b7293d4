using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaFen;
using RaltaFen.Data;
using RaltaFen.Net.Http;
using RaltaFen.Security;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// RaltaFen：SqlHelper/SQLiteHelper、SqlUtils、SqlTypeCvt、DESFile、Logger、RSAHelper、HttpQueue/HttpFileCache
    /// </summary>
    public class RaltaFenTests : IDisposable
    {
        /// <summary>
        /// 与缓存实体一样：PascalCase 属性，库里是 camelCase 列
        /// </summary>
        public class ArticleRow
        {
            public int Id { get; set; }
            public string TypeName { get; set; }
            public int CategoryId { get; set; }
            public string Title { get; set; }
            public string LastModified { get; set; }
        }

        private readonly string dir;
        private readonly string appCode;

        public RaltaFenTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "raltafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            appCode = "rftest" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(dir, true); } catch (IOException) { }
            string appDir = Utils.GetAppCustomPath(appCode, "");
            try { if (Directory.Exists(appDir)) Directory.Delete(appDir, true); } catch (IOException) { }
        }

        private SqlHelper newDb()
        {
            SqlHelper sh = SqlHelper.DB(new SqlConnInfo
            {
                Provider = SqlHelper.PROVIDER_SQLITE,
                ConnStr = "Data Source=" + Path.Combine(dir, "test.db")
            });
            sh.ExecuteNonQuery("create table Article (id integer primary key, typeName text, categoryId int, title text, lastModified text)", null);
            return sh;
        }

        [Fact]
        public void SqlHelperInsertSelectWithParamsAndUpdateDataTable()
        {
            SqlHelper sh = newDb();
            string insert = "insert into Article (id, typeName, categoryId, title) values (@id, @typeName, @categoryId, @title)";
            Assert.Equal(1, sh.ExecuteNonQuery(insert, SqlParams.Inst().AddParam("id", 1).AddParam("typeName", "图文").AddParam("categoryId", 3).AddParam("title", "永字八法")));
            Assert.Equal(1, sh.ExecuteNonQuery(insert, SqlParams.Inst().AddParam("id", 2).AddParam("typeName", "视频").AddParam("categoryId", 4).AddParam("title", null)));

            // 同一个 SqlParams 先计数再分页取数（UCArticle 的用法）
            SqlParams ps = SqlParams.Inst().AddParam("categoryId", 3);
            Assert.Equal(1, SqlUtils.GetInt(sh, "select count(id) from Article where categoryId=@categoryId", ps, 0));
            string sql = "select * from Article where categoryId=@categoryId";
            DataTable dt = SqlUtils.GetDataTable(sh, "Article", sql, ps, true, 0, 20);
            Assert.Equal("永字八法", dt.Rows.Cast<DataRow>().Single()["title"]);

            dt.Rows[0]["title"] = "颜体";
            Assert.Equal(1, sh.UpdateDataTable(sql, ps, dt));
            Assert.Equal("颜体", SqlUtils.GetValue(sh, "select title from Article where id=@id", SqlParams.Inst().AddParam("id", 1), "无"));
            Assert.Equal("无", SqlUtils.GetValue(sh, "select title from Article where id=@id", SqlParams.Inst().AddParam("id", 2), "无"));
        }

        [Fact]
        public void JArrayToDBThenToListMapsCamelCaseColumns()
        {
            SqlHelper sh = newDb();
            JArray items = JArray.Parse(@"[
                {""id"": 1, ""typeName"": ""图文"", ""categoryId"": 3, ""title"": ""一"", ""lastModified"": ""2021-12-03 10:00:00"", ""children"": [{""id"": 9}]},
                {""id"": 2, ""typeName"": ""视频"", ""categoryId"": """", ""title"": ""二""},
                {""id"": 3, ""typeName"": ""图文"", ""categoryId"": 5, ""title"": ""三""}
            ]");
            Assert.Equal(3, SqlUtils.JArrayToDB(sh, items, "Article", null, null, null, false, 2));
            // 再存一次同 id 的行：替换，不重复
            SqlUtils.JArrayToDB(sh, new JArray(JObject.Parse(@"{""id"": 3, ""title"": ""叁"", ""categoryId"": 5}")), "Article", null, null, null, false, 100);

            var list = SqlTypeCvt<ArticleRow>.ToList(SqlUtils.GetDataTable(sh, "Article", "select * from Article order by id"));
            Assert.Equal(new[] { 1, 2, 3 }, list.Select(a => a.Id));
            Assert.Equal("图文", list[0].TypeName);
            Assert.Equal(3, list[0].CategoryId);
            Assert.Equal("2021-12-03 10:00:00", list[0].LastModified);
            Assert.Equal(0, list[1].CategoryId);  // 空文本不能转整数：保持默认值
            Assert.Equal("叁", list[2].Title);

            Assert.Equal(3, SqlUtils.ClearTableData(sh, "Article"));
            Assert.Equal(0, SqlUtils.GetInt(sh, "select count(*) from Article", null, -1));
        }

        [Fact]
        public void SqlErrorPaths()
        {
            SqlHelper sh = newDb();
            var ex = Assert.Throws<Exception>(() => SqlUtils.JArrayToDB(sh, JArray.Parse("[{\"id\":1}]"), "NoSuchTable", null, null, null, false, 100));
            Assert.Contains("NoSuchTable", ex.Message);
            Assert.ThrowsAny<SQLiteException>(() => SqlUtils.GetDataTable(sh, "NoSuchTable"));
            Assert.Null(SqlUtils.GetDataTable(sh, "NoSuchTable", null, null, true));
            Assert.Throws<NotSupportedException>(() => SqlHelper.DB(new SqlConnInfo { Provider = "Oracle", ConnStr = "x" }));
        }

        [Fact]
        public void DESFileRoundTripThroughUtils()
        {
            string file = Path.Combine(dir, "lesson.png");
            byte[] original = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("永字八法 calligraphy ", 500)));
            File.WriteAllBytes(file, original);

            string encrypted = Utils.EncryptFile(file);
            Assert.Equal(Path.Combine(dir, "lesson"), encrypted);
            Assert.False(File.Exists(file));
            Assert.NotEqual(original, File.ReadAllBytes(encrypted));

            string decrypted = Utils.DecryptFile(appCode, file);
            Assert.Equal(original, File.ReadAllBytes(decrypted));

            // 没有扩展名的文件：加密后的文件名就是原文件名，加密的内容留在那里
            string plain = Path.Combine(dir, "lesson2");
            File.WriteAllBytes(plain, original);
            Assert.Equal(plain, Utils.EncryptFile(plain));
            Assert.Equal(original, File.ReadAllBytes(Utils.DecryptFile(appCode, plain)));

            string wrong = Path.Combine(dir, "wrong.png");
            Assert.ThrowsAny<CryptographicException>(() => DESFile.DecryptFile(encrypted, wrong, "another key"));
            Assert.False(File.Exists(wrong));
        }

        [Fact]
        public void LoggerWritesAgainAfterItsFolderFailed()
        {
            // 日志目录先建不了（同名文件挡着），写日志的线程出错结束；挡着的文件去掉后，下一条日志连同排队的一起写进文件
            string logPath = Utils.GetProgramLogPath(appCode);
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            File.WriteAllText(logPath, "");
            try
            {
                Logger log = Logger.GetInstance(Logger.Level.DEBUG, appCode);
                log.Debug("第一条");
                Thread.Sleep(500);
                File.Delete(logPath);
                log.Debug("第二条");
                log.Close();
                string text = File.ReadAllText(log.LogFullName);
                Assert.Contains("第一条", text);
                Assert.Contains("第二条", text);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(logPath), true);
            }
        }

        [Fact]
        public void RSAHelperDecryptsOnlyWithTheGivenKey()
        {
            // LicUtils 传入空密钥：解不出，许可检查不通过
            Assert.Equal("", RSAHelper.DecryptString("AAAA", ""));

            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                string text = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("PC-0001"), false));
                Assert.Equal("PC-0001", RSAHelper.DecryptString(text, rsa.ToXmlString(true)));
            }
        }

        [Fact]
        public void HttpQueueDownloadsEncryptsAndIndexesFiles()
        {
            byte[] content = Encoding.UTF8.GetBytes("image bytes");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            var server = new Thread(() =>
            {
                try
                {
                    while (http.IsListening)
                    {
                        var ctx = http.GetContext();
                        if (ctx.Request.RawUrl.Contains("good.png"))
                        {
                            ctx.Response.OutputStream.Write(content, 0, content.Length);
                        }
                        else
                        {
                            ctx.Response.StatusCode = 404;
                        }
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true };
            server.Start();

            var saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                string goodUrl = "/" + appCode + "/file/good.png";
                var queue = new Queue();
                queue.Enqueue(new HttpDownItem { Url = goodUrl, LastModified = "2021-12-03 10:00" });
                queue.Enqueue(new HttpDownItem { Url = "/" + appCode + "/file/missing.png", LastModified = "2021-12-03 10:00" });
                Hashtable result = null;
                string failed = null;
                var done = new ManualResetEventSlim();
                HttpQueue.download(null, "", appCode, "http://127.0.0.1:" + port, null, HttpEncryptType.NeedEncrypt, true,
                    "/hw/fileService/download/{fileUrl}.action", "{fileUrl}", queue,
                    data => { result = data; done.Set(); }, msg => { failed = msg; done.Set(); }, true);
                Assert.True(done.Wait(30000));

                Assert.Null(failed);
                var good = (HttpDownItem)result[goodUrl];
                Assert.Equal(Utils.UrlToFileName(goodUrl), good.FileName);
                Assert.Equal(content, File.ReadAllBytes(Utils.DecryptFile(appCode, good.FileName)));
                Assert.Equal("2021-12-03 10:00", HttpFileCache.GetLastModified(appCode, goodUrl));
                var missing = (HttpDownItem)result["/" + appCode + "/file/missing.png"];
                Assert.True(string.IsNullOrEmpty(missing.FileName));
                Assert.False(string.IsNullOrEmpty(missing.ErrorMsg));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
                http.Stop();
            }
        }

        [Fact]
        public void ProcessStartFindsABareFileNameInTheProgramFolder()
        {
            // FormMain.ExitApp("CalveTia.exe", "-s SyncCache") 只给文件名，当前目录可以是别处（mono out/briveria.exe）
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                using (System.Diagnostics.Process p = Utils.ProcessStart("", "CalveTia.exe", "-s SyncCache", "", false, true, false, false))
                {
                    Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, p.StartInfo.WorkingDirectory);
                    p.Kill();
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void IndicatorUsesTheLoading35Resource()
        {
            using (var panel = new Panel { Size = new System.Drawing.Size(100, 100) })
            {
                PictureBox indicator = Utils.NewIndicator(panel);
                Assert.NotNull(indicator.Image);
                Assert.Equal(new System.Drawing.Size(1, 1), indicator.Size);
            }
        }
    }
}
