/*
 * Shared compile-time constants: a device description prefix, device display names, size bounds,
 * frame-rate and encoding-quality levels, text separators, client process identifiers and a
 * relative courseware folder. Because they are const, their values are copied into callers at
 * compile time, so changing one needs the referencing assemblies rebuilt.
 */
namespace GarleLin
{
    public class OmcsConst
    {
        public const string DEVICE_DESC_VIRTUAL = "@device:sw:";

        public const string DEVICE_NAME_CAMERA = "摄像头";
        public const string DEVICE_NAME_MICROPHONE = "麦克风";
        public const string DEVICE_NAME_SPEAKER = "扬声器";
        public const string DEVICE_NAME_DESKTOP = "电脑桌面";
        public const string DEVICE_NAME_WHITE_BOARD = "电子白板";
        public const string DEVICE_NAME_SHORT_MESSAGE = "短消息";

        public const int SIZE_LIMIT_MIN      = 0;
        public const int SIZE_LIMIT_MAX      = 999999;
        // 硬件设备默认显示大小(640x480)
        public const int SIZE_FIX_WIDTH      = 640;
        public const int SIZE_FIX_HEIGHT     = 480;

        public const int FRAME_RATE_THRESHOLD_HIGH = 30;
        public const int FRAME_RATE_THRESHOLD_LOW = 10;
        public const int FRAME_RATE_THRESHOLD_LIMIT = 1;
        public const int MAX_FRAME_RATE_HIGH = 10;
        public const int MAX_FRAME_RATE_LOW = 1;

        /// <summary>
        /// The quality scale is inverted: 0 is best and 31 worst, so the camera default of 3 sits
        /// nearer the best end than the desktop default of 6.
        /// </summary>
        public const int ENCODE_QUALITY_BAD = 31;
        public const int ENCODE_QUALITY_GOOD = 0;
        public const int ENCODE_QUALITY_DEFAULT_CAMERA = 3;
        public const int ENCODE_QUALITY_DEFAULT_DESKTOP = 6;

        /// <summary>
        /// Single-character separators. For example, joining SIZE_FIX_WIDTH, SEP_SIZE and
        /// SIZE_FIX_HEIGHT gives "640x480".
        /// </summary>
        public const string SEP_INFO = "=";
        public const string SEP_ITEM = ";";
        public const string SEP_SIZE = "x";
        public const string SEP_INDEX = "_";
        public const string SEP_MORE = "@";
        public const string SEP_CFG = "#";

        public const string CLIENT_WINDOW_TITLE = "书法e学宝音视频";
        public const string CLIENT_PROCESS_NAME = "LorviTo";
        public const string CLIENT_EXE_FILE_NAME = "LorviTo.exe";

        public const string COURSEWARES_ROOT_PATH = @"Coursewares";
    }
}
