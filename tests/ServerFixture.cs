// 测试辅助：在空闲的回环端口上（进程内）启动替身服务器 briveria_http_server，数据放在临时目录。
// 用法：class XxxTests : IClassFixture<ServerFixture>，构造函数里拿到 fixture，
//       把 AppEnv.SERVER_HOST 指向 fixture.Host（云端接口），学生端文件接口用 fixture.LanHost；
//       程序从 .config 读的远程地址（AppEnv.GetSetting）用 fixture.UseAsRemoteHosts() 指向替身服务器。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Internal;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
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

        /// <summary>
        /// 程序用 AppEnv.GetSetting 从 .config 读的远程服务器地址键（各程序的 App.config 指向本机）；
        /// tests/App.config 把它们都指向一个不通的本机端口，测试里没设置时也不会落到代码里的远程默认地址
        /// </summary>
        public static readonly string[] ServerHostKeys = { "ServerHostSelsavio", "ServerHostCloud", "ServerHostCTC", "ServerHostTest", "ServerHostApp" };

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
            //Mono 的文件对话框在上次的文件夹已不在时从桌面（~/Desktop）开始，桌面也不在就报错、选不了文件
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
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

        /// <summary>
        /// 把所有远程服务器地址键（ServerHostKeys）指向本替身服务器的云端端口
        /// </summary>
        public void UseAsRemoteHosts()
        {
            foreach (string key in ServerHostKeys)
            {
                SetAppSetting(key, Host);
            }
        }

        /// <summary>
        /// 在内存里设置 ConfigurationManager.AppSettings 的键（整个测试进程有效，与测试顺序无关）
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            lock (AppSettingsOverride.Overrides)
            {
                AppSettingsOverride.Install();
                AppSettingsOverride.Overrides[key] = value;
            }
        }

        /// <summary>
        /// 用到替身服务器的测试一开始就装上（没设置的键也读得到 tests/App.config 的本机地址）
        /// </summary>
        static ServerFixture()
        {
            lock (AppSettingsOverride.Overrides)
            {
                AppSettingsOverride.Install();
            }
        }

        /// <summary>
        /// 包在 ConfigurationManager 原配置系统外面：appSettings 节 = 原来的设置 + 测试程序集 .config 的设置 + Overrides，其余节照旧。
        /// Mono 的 ClientConfigurationSystem 每次读 AppSettings 都新建集合，改返回的集合不起作用；
        /// System.Web 的 HttpRuntime 静态构造（第一次真正编码 URL 等时，只一次）换上 HttpConfigurationSystem，
        /// 换掉之前装的东西，而且它不读测试程序集的 .config。所以先让 HttpRuntime 的静态构造跑完，再包在外面，
        /// 测试程序集 .config 的 appSettings 直接从文件读
        /// </summary>
        private class AppSettingsOverride : IInternalConfigSystem
        {
            public static readonly Dictionary<string, string> Overrides = new Dictionary<string, string>();

            private static NameValueCollection fileSettings;

            private readonly IInternalConfigSystem inner;

            private AppSettingsOverride(IInternalConfigSystem inner)
            {
                this.inner = inner;
            }

            /// <summary>
            /// 装上（已装上则不变）；调用方持有 Overrides 锁
            /// </summary>
            public static void Install()
            {
                RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
                GC.KeepAlive(ConfigurationManager.AppSettings); // 让配置系统先初始化好
                FieldInfo fi = typeof(ConfigurationManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic).First(f => f.FieldType == typeof(IInternalConfigSystem));
                IInternalConfigSystem system = (IInternalConfigSystem)fi.GetValue(null);
                if (!(system is AppSettingsOverride))
                {
                    if (fileSettings == null)
                    {
                        ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                        fileSettings = ToCollection(ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings);
                    }
                    fi.SetValue(null, new AppSettingsOverride(system));
                }
            }

            public object GetSection(string configKey)
            {
                object section = inner.GetSection(configKey);
                if (configKey != "appSettings")
                {
                    return section;
                }
                NameValueCollection settings = section is AppSettingsSection
                    ? ToCollection((AppSettingsSection)section)
                    : new NameValueCollection((section as NameValueCollection) ?? new NameValueCollection());
                foreach (string key in fileSettings.AllKeys)
                {
                    settings[key] = fileSettings[key];
                }
                lock (Overrides)
                {
                    foreach (KeyValuePair<string, string> kv in Overrides)
                    {
                        settings[kv.Key] = kv.Value;
                    }
                }
                return settings;
            }

            private static NameValueCollection ToCollection(AppSettingsSection section)
            {
                NameValueCollection settings = new NameValueCollection();
                foreach (KeyValueConfigurationElement e in section.Settings)
                {
                    settings[e.Key] = e.Value;
                }
                return settings;
            }

            public void RefreshConfig(string sectionName)
            {
                inner.RefreshConfig(sectionName);
            }

            public bool SupportsUserConfig
            {
                get { return inner.SupportsUserConfig; }
            }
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
