// 测试辅助：在空闲的回环端口上（进程内）启动替身服务器 briveria_http_server，数据放在临时目录。
// 用法：class XxxTests : IClassFixture<ServerFixture>，构造函数里拿到 fixture，
//       把 AppEnv.SERVER_HOST 指向 fixture.Host（云端接口），学生端文件接口用 fixture.LanHost。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BriveriaHttpServer;

namespace Program.Tests
{
    /// <summary>
    /// 替身服务器：一个云端端口、一个老师机（18701 类）端口，各自的临时数据目录和老师机本地目录
    /// </summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// 种子数据里的老师账号（可做主机：canHost=1, canOmcs=1, chatEngineType=1）
        /// </summary>
        public const int TeacherId = 1;
        public const string TeacherLogin = "teacher";
        public const string TeacherPassword = "teacher123";

        /// <summary>
        /// 种子数据里的个人账号
        /// </summary>
        public const int PersonalId = 2;
        public const string PersonalLogin = "personal";
        public const string PersonalPassword = "personal123";

        /// <summary>
        /// 种子数据里标了 NeedVip 的模块（五体字典）
        /// </summary>
        public const int VipModuleId = 302;

        public StandInServer Server { get; private set; }

        /// <summary>
        /// 临时根目录（测试结束时删除）
        /// </summary>
        public string TempDir { get; private set; }

        /// <summary>
        /// 服务器数据目录（每个实体一个 JSON 文件，上传的文件在 files/ 下）
        /// </summary>
        public string DataDir { get; private set; }

        /// <summary>
        /// 老师机本地数据根目录（学生端 download/upload/listfile/removefile 和 /hw/cache/*.db 读写这里）
        /// </summary>
        public string LanRoot { get; private set; }

        public int Port { get; private set; }

        public int LanPort { get; private set; }

        /// <summary>
        /// 云端地址，给 AppEnv.SERVER_HOST（非学生端）
        /// </summary>
        public string Host
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>
        /// 老师机地址，给 AppEnv.SERVER_HOST（学生端）
        /// </summary>
        public string LanHost
        {
            get { return "http://127.0.0.1:" + LanPort; }
        }

        public ServerFixture() : this(null)
        {
        }

        /// <param name="lanRoot">老师机本地数据根目录；null 为临时目录下的 lan/（不用测试进程自己的 LocalApplicationData，
        /// 免得同一进程里的学生端下载时先删掉要下载的文件）</param>
        protected ServerFixture(string lanRoot)
        {
            TempDir = Path.Combine(Path.GetTempPath(), "briveria_http_server_test_" + Guid.NewGuid().ToString("N"));
            DataDir = Path.Combine(TempDir, "data");
            LanRoot = lanRoot ?? Path.Combine(TempDir, "lan");
            Directory.CreateDirectory(LanRoot);
            Port = FreePort();
            LanPort = FreePort();
            while (LanPort == Port)
            {
                LanPort = FreePort();
            }
            Server = StandInServer.Start(new[] { Port, LanPort }, DataDir, LanRoot);
        }

        /// <summary>
        /// 仅测试：设置用户某模块的 VIP 状态（checkValid 返回的整数）
        /// </summary>
        public void SetVipState(int userId, int moduleId, int code)
        {
            Server.SetVipState(userId, moduleId, code);
        }

        /// <summary>
        /// 短信发件箱内容（getCode 的验证码、identifyCode 的新密码）
        /// </summary>
        public string SmsOutbox()
        {
            return File.Exists(Server.SmsOutboxFile) ? File.ReadAllText(Server.SmsOutboxFile, Encoding.UTF8) : "";
        }

        /// <summary>
        /// 服务器上存的文件（fileUrl 如 /hw/file/User/Icon/Icon1.png）
        /// </summary>
        public string StoredFile(string fileUrl)
        {
            return Path.Combine(DataDir, "files", fileUrl.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (Server != null)
            {
                Server.Stop();
                Server = null;
            }
            try
            {
                Directory.Delete(TempDir, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
