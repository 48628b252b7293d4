/*
 * Holds compile-time settings shared across the client: app and client codes, server hosts and
 * ports, folder and URL names for cached and uploaded files, local setting key names, learn-view
 * options, module ids and page size. Every member is const, so its value is copied into each
 * caller at build time, and changing one means rebuilding the code that uses it.
 */
namespace PrileTro
{
    public class Const
    {
        public const string VERSION = "7.0.9";
        public const string VERSION_BUILD = "20231015.2135";

        /// <summary>
        /// As a const bool, any check on it is decided at build time.
        /// </summary>
        public const bool DEV = false;

        public const string DATE_FORMAT = "yyyy-MM-dd";
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm";
        public const string DATETIME_FORMAT_F = "yyyy-MM-dd HH:mm:ss.fff";
        public const string TIME_FORMAT = "HH:mm";

        /// <summary>
        /// CacheUtils passes this to Utils.GetAppCachePath and GetAppFilePath to locate the app's
        /// own folders. The server paths below also start with this segment.
        /// </summary>
        public const string APP_CODE = "hw";
        /// <summary>
        /// Sent as clientTypeId in both the login request and the menu request in CacheUtils.
        /// </summary>
        public const string CLIENT_TYPE_ID = "5";
        public const string DB_VERSION = "709";
        /// <summary>
        /// Matches the .db suffix that CacheUtils appends by hand to cache codes.
        /// </summary>
        public const string DB_FILE_SUFFIX = ".db";

        public const string SERVER_HOST_LOCAL = "http://127.0.0.1:8080";

        //按项目修改
        public const string SERVER_HOST_CTC = "http://203.0.113.10:8080";
        public const string SERVER_HOST_HWY = "https://app.exam-server.example";

        public const string TEACHER_MASTER_ID = "M001";

        public const int SERVER_PORT_HTTP = 18701;
        public const int SERVER_PORT_OMCS = 18702;

        public const int WIN_FORM_DPI_BASE = 96;

        public const int UPDATE_PATCH_SIZE = 100;

        public const string REGISTRY_KEY = @"Software\WOW6432Node\ExamClientVendor";

        //项目文件夹
        public const string FILE_DIR_SERVER = "file";
        /// <summary>
        /// FILE_DIR_ values are folder names, and FILE_URL_ values are the matching server paths,
        /// each /hw/ followed by the folder name. GetDBFile fetches &lt;cacheCode&gt;.db from
        /// FILE_URL_CACHE.
        /// </summary>
        public const string FILE_DIR_CACHE = "cache";
        public const string FILE_DIR_STUDENT = "StudentFile";
        public const string FILE_DIR_LESSON = "LessonFile";
        public const string FILE_DIR_EXAM = "ExamFile";
        public const string FILE_URL_SERVER = "/hw/file";
        public const string FILE_URL_CACHE = "/hw/cache";
        public const string FILE_URL_STUDENT = "/hw/StudentFile";
        public const string FILE_URL_LESSON = "/hw/LessonFile";
        public const string FILE_URL_EXAM = "/hw/ExamFile";
        public const string FILE_ICON_DOC = "doc.png";
        public const string FILE_ICON_IMG = "img.png";
        public const string FILE_ICON_VIDEO = "video.png";

        //本地配置文件键名
        public const string RK_APP_TYPE_CODE = "AppTypeCode";
        public const string RK_APP_TYPE_NAME = "AppTypeName";
        public const string RK_CLIENT_TYPE_ID = "ClientTypeId";
        public const string RK_MODULE_ID = "ModuleId";
        public const string RK_TOKEN = "Token";
        public const string RK_USER_ID = "UserId";
        public const string RK_USER_NAME = "UserName";
        public const string RK_CAN_HOST = "CanHost";
        public const string RK_CAN_OMCS = "CanOmcs";
        public const string RK_OMCS_USER = "OmcsUser";
        public const string RK_OMCS_PASS = "OmcsPass";
        public const string RK_CAN_CHAT = "CanChat";
        public const string RK_CHAT_USER = "ChatUser";
        public const string RK_CHAT_PASS = "ChatPass";
        public const string RK_SERVER_HOST = "ServerHost";
        public const string RK_SEAT_NUM = "SeatNum";
        public const string RK_CACHE_DIR = "CacheDir";
        public const string RK_LOG_DIR = "LogDir";

        //语言
        public const string LANG_ID_CN = "1";
        public const string LANG_ID_MW = "2"; //蒙古语

        //学档案，模式
        public const string LEARN_MODE_NORMAL = "normal";
        public const string LEARN_MODE_TEACHER = "teacher";
        public const string LEARN_MODE_STUDENT = "student";

        //学档案，格式大小
        public const string LEARN_SIZE_SMALL = "small";
        public const string LEARN_SIZE_MIDDLE = "middle";
        public const string LEARN_SIZE_LARGE = "large";
        public const string LEARN_SIZE_MIDDLELARGE = "middlelarge";
        public const string LEARN_SIZE_EXTRALARGE = "extraLarge";

        //学档案，田字格
        public const string LEARN_SPACE_ZUAN1 = "zuan1";
        public const string LEARN_SPACE_ZUAN2 = "zuan2";
        public const string LEARN_SPACE_MI = "mi";
        public const string LEARN_SPACE_NINE = "nine";
        public const string LEARN_SPACE_NONE = "none";

        //学档案，练习字帖
        public const string LEARN_VIEW_VIDEO = "video";
        public const string LEARN_VIEW_IMAGE_MIDDLE = "imageMiddle";
        public const string LEARN_VIEW_IMAGE_LAYOUT = "imageLayout";
        public const string LEARN_VIEW_IMAGE_ORIGIN = "imageOrigin";

        public const string OMCS_PREFER_VIDEO_SIZE_MIN = "Min";
        public const string OMCS_PREFER_VIDEO_SIZE_MAX = "Max";
        public const string OMCS_PREFER_VIDEO_SIZE_FIX = "Fix";

        public const string CONTENT_TYPE_TEXTBOOK = "Textbook";
        public const string CONTENT_TYPE_COPYBOOK = "Copybook";
        public const string CONTENT_TYPE_VIDEO = "Video";
        public const string CONTENT_TYPE_DATUM = "Datum";
        public const string CONTENT_TYPE_FILE = "File";

        public const bool CRY_SHOW = false; //密码是否需要用*显示

        public const bool MUST_ALL_IN = true;

        /// <summary>
        /// These are module ids as stored in ModuleInfo; GetModules takes such a value to read a
        /// single module.
        /// </summary>
        public const int MODULE_ID_ARTICLE = 290;
        public const int MODULE_ID_LAYOUT_STROKE = 356;

        public const int ARTICLE_CATEGORY_ID_GATHER = 3471;
        public const int ARTICLE_CATEGORY_ID_MAKE = 3469;

        public const int PAGE_SIZE = 20; //每页数据量

        public const int TEST_ANSWER_COUNT = 10;

        public const string CALLIGRAPHY_DEGISN_IMAGE_FIELD = "normalImage";

        public const string CHAT_ACTION_VIEW = "view";
        public const string CHAT_ACTION_PHOTO = "photo";
        public const string CHAT_ACTION_VIDEO = "video";

        public const int MODULE_ID_LEARN = 275; //学字帖
        public const int MODULE_ID_TEST = 343; //证书考试
        public const int MODULE_ID_EXAM = 444; //技能测试
        public const int MODULE_ID_LEARN_MW = 422; //蒙汉文字识别
    }
}
