// 替身（stand-in）：briveria_http_server.exe 的 HTTP 部分。原服务器不在仓库中；按客户端
// （PrileTro.AppHttp → RaltaFen.Net.Http.HttpUtils）的调用方式实现：表单 POST（或 GET 查询串），
// 没有 JSON 信封——成功时 2xx 加原始正文（实体对象、数组、{"total","rows"} 或裸整数），失败时非 2xx。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    /// <summary>
    /// 替身服务器：通用实体接口 /hw/&lt;实体&gt;Service/&lt;方法&gt;.action，加上少数有专门逻辑的接口
    /// </summary>
    public sealed partial class StandInServer
    {
        /// <summary>
        /// 种子文件名（与程序同目录）
        /// </summary>
        public const string SEED_FILE_NAME = "briveria_http_server.seed.json";

        private static readonly Regex ACTION_PATH = new Regex(@"^/hw/([a-z][A-Za-z0-9]*)Service/([A-Za-z0-9]+)\.action$");

        private readonly object sync = new object();
        private readonly List<HttpListener> listeners = new List<HttpListener>();
        private readonly List<Thread> threads = new List<Thread>();
        private volatile bool running;
        private TextWriter log;
        private EntityStore store;

        /// <summary>
        /// 数据目录（每个实体一个 JSON 文件，上传的文件在 files/ 下）
        /// </summary>
        public string DataDir { get; private set; }

        /// <summary>
        /// 老师机的本地数据根目录（客户端 Utils.GetAppDataPath()），18701 文件接口从这里读写
        /// /hw/cache/*.db、/hw/file/...（老师机已加密的文件缓存）、/hw/StudentFile/... 等
        /// </summary>
        public string LanRoot { get; private set; }

        public int[] Ports { get; private set; }

        /// <summary>
        /// 短信发件箱（验证码和新密码写在这里，代替真正发短信）
        /// </summary>
        public string SmsOutboxFile
        {
            get { return Path.Combine(DataDir, "sms_outbox.log"); }
        }

        private string FilesDir
        {
            get { return Path.Combine(DataDir, "files"); }
        }

        private StandInServer()
        {
        }

        #region 启动与停止
        /// <summary>
        /// 在 127.0.0.1 的各端口上启动
        /// </summary>
        /// <param name="ports">端口（通常 8080 与 18701）</param>
        /// <param name="dataDir">数据目录</param>
        /// <param name="lanRoot">老师机本地数据根目录，null 为当前用户的 LocalApplicationData</param>
        /// <param name="seedFile">种子文件，null 为程序旁的 briveria_http_server.seed.json</param>
        /// <param name="log">请求日志，null 不记录</param>
        public static StandInServer Start(int[] ports, string dataDir, string lanRoot = null, string seedFile = null, TextWriter log = null)
        {
            StandInServer server = new StandInServer();
            server.Ports = ports;
            server.log = log;
            server.DataDir = Path.GetFullPath(dataDir);
            server.LanRoot = Path.GetFullPath(string.IsNullOrWhiteSpace(lanRoot) ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : lanRoot);
            if (string.IsNullOrWhiteSpace(seedFile))
            {
                seedFile = Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), SEED_FILE_NAME);
            }
            server.store = new EntityStore(server.DataDir);
            server.store.LoadSeed(seedFile);
            SeedFiles.EnsureFiles(server.store, server.FilesDir);

            server.running = true;
            try
            {
                foreach (int port in ports)
                {
                    HttpListener listener = new HttpListener();
                    listener.Prefixes.Add("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/");
                    listener.Start();
                    server.listeners.Add(listener);
                    Thread thread = new Thread(server.acceptLoop);
                    thread.IsBackground = true;
                    thread.Name = "briveria_http_server:" + port;
                    thread.Start(listener);
                    server.threads.Add(thread);
                }
            }
            catch
            {
                server.Stop();
                throw;
            }
            return server;
        }

        public void Stop()
        {
            running = false;
            foreach (HttpListener listener in listeners)
            {
                try
                {
                    listener.Close();
                }
                catch (Exception)
                {
                }
            }
            listeners.Clear();
            foreach (Thread thread in threads)
            {
                thread.Join(2000);
            }
            threads.Clear();
        }

        /// <summary>
        /// 仅供测试：设置用户某模块的 VIP 状态（userVipService/checkValid 的返回值：&gt;0 有效，0 未开通，-1 试用到期，其他为 VIP 到期）。
        /// 没有任何 HTTP 接口能改这个状态。
        /// </summary>
        public void SetVipState(int userId, int moduleId, int code)
        {
            lock (sync)
            {
                List<JObject> rows = store.Rows("UserVip");
                JObject row = rows.FirstOrDefault(r => EntityStore.IntOf(r["userId"]) == userId && EntityStore.IntOf(r["moduleId"]) == moduleId);
                if (row == null)
                {
                    row = store.NewRow("UserVip");
                    row["id"] = store.NextId("UserVip");
                    row["userId"] = userId;
                    row["moduleId"] = moduleId;
                    rows.Add(row);
                }
                row["code"] = code;
                store.Save("UserVip");
            }
        }
        #endregion

        #region 请求循环
        private void acceptLoop(object state)
        {
            HttpListener listener = (HttpListener)state;
            while (running)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(serve, ctx);
            }
        }

        private void serve(object state)
        {
            HttpListenerContext ctx = (HttpListenerContext)state;
            Reply reply;
            try
            {
                lock (sync)
                {
                    reply = dispatch(ctx.Request);
                }
            }
            catch (HttpError e)
            {
                reply = Reply.Error(e.Status, e.Message);
            }
            catch (Exception e)
            {
                reply = Reply.Error(500, e.Message);
            }
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = reply.Body.Length;
                if (reply.LastModified.HasValue)
                {
                    ctx.Response.Headers["Last-Modified"] = reply.LastModified.Value.ToUniversalTime().ToString("R", CultureInfo.InvariantCulture);
                }
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception)
            {
            }
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " -> " + reply.Status);
                }
            }
        }

        private Reply dispatch(HttpListenerRequest req)
        {
            string raw = req.RawUrl ?? "/";
            int q = raw.IndexOf('?');
            string rawPath = q >= 0 ? raw.Substring(0, q) : raw;
            string query = q >= 0 ? raw.Substring(q + 1) : "";
            if (rawPath.StartsWith("/jallatix/", StringComparison.Ordinal))
            {
                rawPath = "/hw/" + rawPath.Substring("/jallatix/".Length); // 第二个 URL 前缀，与 /hw 相同
            }
            if (rawPath.StartsWith("/hw/fileService/", StringComparison.Ordinal))
            {
                return fileService(req, rawPath.Substring("/hw/fileService/".Length));
            }

            Match m = ACTION_PATH.Match(Uri.UnescapeDataString(rawPath));
            if (!m.Success)
            {
                throw new HttpError(404, "not found");
            }
            NameValueCollection prms = readParams(req, query);
            string service = m.Groups[1].Value;
            string method = m.Groups[2].Value;
            string entity = char.ToUpperInvariant(service[0]) + service.Substring(1);
            switch (service)
            {
                case "audit":
                    return audit(method, prms);
                case "userVip":
                    return userVip(method, prms);
                case "userLicense":
                    return userLicense(method, prms);
                case "moduleInfo":
                    throw new HttpError(404, "not found");
                case "user":
                    if (method != "get" && method != "set")
                    {
                        throw new HttpError(404, "not found");
                    }
                    break;
                case "trainClass":
                    if (method == "getPageByUserId")
                    {
                        return trainClassPage(prms);
                    }
                    if (method.StartsWith("findWithNameBy", StringComparison.Ordinal))
                    {
                        return trainClassFindWithName(method, prms); // 带名字的培训班列表（ServicesClasses.cs）
                    }
                    break;
                case "examPlan": case "examResult": case "examResultDatum": return exam(service, method, prms); // 评测考试（ServicesExam.cs）
                case "calligraphyDesign": case "calligraphyMaterialCategory": case "calligraphyMaterial": return model(service, method, prms); // 集字/创作（ServicesModel.cs）
                case "memberCard": return memberCard(method, prms); // 会员卡支付密码（ServicesUser.cs）
                case "trainClassLesson": case "trainClassSignin": case "trainClassComment": case "trainClassWork": case "trainClassStudent": return trainClasses(service, method, prms); // 培训班（ServicesClasses.cs）
                case "calligraphyModel": if (method == "findModelsByFontCategoryIdAndTypeIdAndKeyword") { return dictModels(prms); } break; // 书法字典（ServicesArticle.cs）
                case "gradeLevel": case "gradeCalligraphy": case "gradeScoreCard": return grade(service, method, prms); // 作品与评级（ServicesGrade.cs）
                case "article":
                    if (method == "getTrainLessonArticlePageByUserId")
                    {
                        return generic("TrainLessonArticle", "getPage", prms); // 课次关联的文章，按 userId 过滤
                    }
                    break;
            }
            return generic(entity, method, prms);
        }

        private static NameValueCollection readParams(HttpListenerRequest req, string query)
        {
            NameValueCollection prms = HttpUtility.ParseQueryString(query, Encoding.UTF8);
            if (req.HasEntityBody)
            {
                string contentType = req.ContentType ?? "";
                using (StreamReader reader = new StreamReader(req.InputStream, Encoding.UTF8))
                {
                    string body = reader.ReadToEnd();
                    if (contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase) || contentType.Length == 0)
                    {
                        prms.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));
                    }
                }
            }
            return prms;
        }
        #endregion

        #region 通用实体接口
        /// <summary>
        /// get / set / del / getPage* / find* / list*
        /// </summary>
        private Reply generic(string entity, string method, NameValueCollection prms)
        {
            if (method == "get")
            {
                JObject row = store.FindById(entity, requireInt(prms, "id"));
                if (row == null)
                {
                    throw new HttpError(404, entity + " 不存在");
                }
                return Reply.Json(store.Public(entity, row));
            }
            if (method == "set")
            {
                return Reply.Json(store.Public(entity, set(entity, prms)));
            }
            if (method == "del")
            {
                int id = requireInt(prms, "id");
                JObject row = store.FindById(entity, id);
                if (row == null)
                {
                    throw new HttpError(404, entity + " 不存在");
                }
                deleteOwnedFiles(row);
                store.Rows(entity).Remove(row);
                store.Save(entity);
                return Reply.Text(id.ToString(CultureInfo.InvariantCulture));
            }
            if (method.StartsWith("getPage", StringComparison.Ordinal))
            {
                return Reply.Json(page(entity, filter(store.Rows(entity), prms), prms));
            }
            if (method.StartsWith("find", StringComparison.Ordinal) || method.StartsWith("list", StringComparison.Ordinal))
            {
                return Reply.Json(store.Public(entity, filter(store.Rows(entity), prms).OrderBy(r => EntityStore.IntOf(r["id"]))));
            }
            throw new HttpError(404, "not found");
        }

        /// <summary>
        /// 用户资料里客户端能改的字段（FormUserEdit 发送的那些）；密码、令牌和权限标志只能由服务器改
        /// </summary>
        private static readonly string[] USER_EDITABLE = { "loginName", "nickName", "name", "sex", "cardId", "birthday", "description", "identifyId" };

        /// <summary>
        /// id 为 0 或没有 id：插入（新 id）；否则只更新发送的字段
        /// </summary>
        private JObject set(string entity, NameValueCollection prms)
        {
            int id = optInt(prms, "id", 0);
            JObject row;
            if (id <= 0)
            {
                if (entity == "User")
                {
                    throw new HttpError(403, "请用注册接口新建用户");
                }
                row = store.NewRow(entity);
                row["id"] = store.NextId(entity);
                store.Rows(entity).Add(row);
            }
            else
            {
                row = store.FindById(entity, id);
                if (row == null)
                {
                    throw new HttpError(404, entity + " 不存在");
                }
            }
            foreach (string key in prms.AllKeys)
            {
                if (key == null || key == "id")
                {
                    continue;
                }
                if (entity == "User")
                {
                    if (!USER_EDITABLE.Contains(key))
                    {
                        continue;
                    }
                    if (key == "loginName" && store.Rows("User").Any(u => u != row && EntityStore.TextOf(u["loginName"]) == prms[key]))
                    {
                        throw new HttpError(409, "登录名已存在");
                    }
                }
                store.Apply(entity, row, key, prms[key]);
            }
            store.Save(entity);
            return row;
        }

        /// <summary>
        /// 按发送的参数做相等过滤：只比较行里有的字段，空值和分页参数不参与
        /// </summary>
        private static IEnumerable<JObject> filter(IEnumerable<JObject> rows, NameValueCollection prms)
        {
            List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string, string>>();
            foreach (string key in prms.AllKeys)
            {
                if (key == null || key == "page" || key == "rows" || string.IsNullOrEmpty(prms[key]))
                {
                    continue;
                }
                conditions.Add(new KeyValuePair<string, string>(key, prms[key]));
            }
            return rows.Where(row => conditions.All(c => row[c.Key] == null || EntityStore.TextOf(row[c.Key]) == c.Value));
        }

        /// <summary>
        /// {"total":N,"rows":[...]}，page 从 1 开始，rows 为每页行数（缺省为全部）
        /// </summary>
        private JObject page(string entity, IEnumerable<JObject> rows, NameValueCollection prms)
        {
            List<JObject> all = rows.OrderBy(r => EntityStore.IntOf(r["id"])).ToList();
            int pageNo = Math.Max(1, optInt(prms, "page", 1));
            int pageSize = optInt(prms, "rows", 0);
            IEnumerable<JObject> slice = pageSize > 0 ? all.Skip((pageNo - 1) * pageSize).Take(pageSize) : all;
            return new JObject
            {
                { "total", all.Count },
                { "rows", store.Public(entity, slice) }
            };
        }

        private static int requireInt(NameValueCollection prms, string key)
        {
            int value;
            if (!int.TryParse(prms[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new HttpError(400, "缺少参数 " + key);
            }
            return value;
        }

        private static int optInt(NameValueCollection prms, string key, int defaultValue)
        {
            int value;
            return int.TryParse(prms[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static string require(NameValueCollection prms, string key)
        {
            string value = prms[key];
            if (string.IsNullOrEmpty(value))
            {
                throw new HttpError(400, "缺少参数 " + key);
            }
            return value;
        }

        private static string now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }
        #endregion
    }

    /// <summary>
    /// 以非 2xx 状态结束请求
    /// </summary>
    internal sealed class HttpError : Exception
    {
        public int Status { get; private set; }

        public HttpError(int status, string message) : base(message)
        {
            Status = status;
        }
    }

    /// <summary>
    /// 响应：正文为 UTF-8（无 BOM）
    /// </summary>
    internal sealed class Reply
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];
        public DateTime? LastModified;

        public static Reply Text(string text)
        {
            return new Reply { Body = new UTF8Encoding(false).GetBytes(text) };
        }

        public static Reply Json(JToken json)
        {
            return new Reply { ContentType = "application/json; charset=utf-8", Body = new UTF8Encoding(false).GetBytes(json.ToString(Formatting.None)) };
        }

        public static Reply Bytes(byte[] data, string contentType)
        {
            return new Reply { ContentType = contentType, Body = data };
        }

        public static Reply Error(int status, string message)
        {
            return new Reply { Status = status, Body = new UTF8Encoding(false).GetBytes(message ?? "") };
        }
    }
}
