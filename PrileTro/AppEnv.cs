/*
 * Holds the client settings as mutable static fields that the HTTP helpers read on every call,
 * such as the type code, token, module ID and server host. IsRegistry fills these fields from a
 * fixed registry key. It also picks the server by client type: a student client talks to a LAN
 * host over plain HTTP, while any other type uses a configurable remote host and reports its own
 * IPv4 address. The fields start with local defaults, so IsRegistry has to run before any request
 * whose headers or host should carry the registered values.
 */
using RaltaFen;
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace PrileTro
{

    /// <summary>
    /// 应用的环境变量保存的类
    /// </summary>
    public class AppEnv
    {

        /// <summary>
        /// 应用的语言ID，默认为1
        /// </summary>
        public static string LANG_ID = "1";

        /// <summary>
        /// 应用的类型
        /// （P 个人版 M 教师端主机 T 教师端单机 S 学生端）
        /// </summary>
        public static string APP_TYPE_CODE = AppType.PERSONAL;

        /// <summary>
        /// 服务器端的主机地址
        /// </summary>
        public static string SERVER_HOST = "http://127.0.0.1:8080";
        
        /// <summary>
        /// 应用的模块ID
        /// </summary>
        public static string MODULE_ID = "";

        /// <summary>
        /// 用户ID
        /// </summary>
        public static string USER_ID = "";

        /// <summary>
        /// 用户昵称
        /// </summary>
        public static string USER_NAME = "";

        /// <summary>
        /// 用户Token（每个应用都有单独的Token)
        /// app -> server 传递Token
        /// </summary>
        public static string TOKEN = "";

        /// <summary>
        /// 客户端的座位号
        /// </summary>
        public static string SEAT_NUM = "";

        /// <summary>
        /// 局域网主机的地址
        /// </summary>
        public static string SERVER_IP = "127.0.0.1";
        
        /// <summary>
        /// 学生端的Computer Code
        /// </summary>
        public static string COMPUTER_CODE = "";

        /// <summary>
        /// 桌面共享
        /// </summary>
        public static bool DESKTOP_SHARING = false;

        /// <summary>
        /// 上课开启的考试共享
        /// </summary>
        public static bool EXAM_SHARING = false;

        /// <summary>
        /// 上课开启的练习共享
        /// </summary>
        public static bool LEARN_SHARING = false;

        /// <summary>
        /// 测验共享
        /// </summary>
        public static bool TEST_SHARING = false;

        /// <summary>
        /// 初始的窗口DPI倍数
        /// </summary>
        public static PointF WIN_FORM_DPI = new PointF(1.0f, 1.0f);

        /// <summary>
        /// 是否学生端
        /// </summary>
        public static bool IsStudent()
        {
            // Exact, case-sensitive comparison with the single-letter code, so a lower-case "s"
            // read from the registry would not count as a student client.
            return APP_TYPE_CODE.Equals(AppType.STUDENT);
        }

        /// <summary>
        /// 是否老师主机器
        /// </summary>
        public static bool IsMaster()
        {
            return APP_TYPE_CODE.Equals(AppType.MASTER);
        }

        /// <summary>
        /// 是否个人版
        /// </summary>
        public static bool IsPersonal()
        {
            return APP_TYPE_CODE.Equals(AppType.PERSONAL);
        }

        /// <summary>
        /// 是否老师单机版
        /// </summary>
        public static bool IsTeacher()
        {
            return APP_TYPE_CODE.Equals(AppType.TEACHER);
        }

        /// <summary>
        /// 读取程序 .config 的 appSettings 设置（如远程服务器地址），没有该键时返回代码中的默认值
        /// </summary>
        /// <param name="key">appSettings 的键</param>
        /// <param name="defaultValue">代码中的默认值</param>
        public static string GetSetting(string key, string defaultValue)
        {
            // The appSettings indexer yields null only for an absent key, so a key that is present
            // with an empty value returns the empty string rather than the default.
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        /// <summary>
        /// 从注册表中获取应用的环境变量
        /// </summary>
        public static bool IsRegistry()
        {
            // Stays false when the registry key is absent or any read throws. In the throwing
            // case, fields assigned before the failure keep their new values, so the environment
            // can end up partly updated.
            bool result = false;
            try
            {
                if (Utils.RegistryExist("Software\\WOW6432Node\\selsavio"))
                {
                    // The type code must be read before the other values, because IsStudent below
                    // decides how the ServerHost value is interpreted.
                    APP_TYPE_CODE = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "AppTypeCode", AppType.PERSONAL);
                    MODULE_ID = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "ModuleId", "");
                    USER_ID = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "UserId", "");
                    USER_NAME = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "UserName", "");
                    TOKEN = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "Token", "");
                    SEAT_NUM = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "SeatNum", "");
                    string serverHost = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "ServerHost", "");
                    if (IsStudent())
                    {
                        SERVER_IP = serverHost;
                        serverHost = "http://" + serverHost + ":" + Const.SERVER_PORT_HTTP.ToString();
                    } else
                    {
                        // For the other types the registry ServerHost value is ignored: SERVER_IP
                        // becomes this machine's IPv4 address, and the host comes from the config
                        // setting or its built-in default.
                        SERVER_IP = Utils.GetLocalIPv4Address().ToString();
                        serverHost = GetSetting("ServerHostSelsavio", "https://sf.selsavio.com");
                    }
                    SERVER_HOST = serverHost;
                    result = true;
                }
            }
            catch
            {
                // 返回false
            }
            return result;
        }
    }
}
