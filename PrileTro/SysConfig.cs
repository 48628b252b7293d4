/*
 * Reads and writes single settings in the SysConfig table of its own cache database, opened
 * through CacheUtils.GetSqlHelper. GetString and GetInt wrap GetValue and convert its result.
 * SetValue only updates rows that already exist, so each key must already be present in the table
 * before it can be written.
 */
using System;
using System.Linq;
using RaltaFen.Data;

namespace PrileTro
{
    public class SysConfig
    {
        /// <summary>
        /// This also serves as the database file name, so the settings live in SysConfig.db in the
        /// cache folder.
        /// </summary>
        public const string CT_SYS_CONFIG = "SysConfig";

        public const string DB_VERSION = "DbVersion"; //DB版本号

        public const string PLAY_MUSIC = "PlayMusic"; //听音乐

        public const string SERVER_HOST_PREF = "ServerHostPref"; //使用服务器

        public const string TRAIN_LEARN_MODE = "TrainLearnMode"; //学档案，模式
        public const string TRAIN_LEARN_VIEW = "TrainLearnView"; //学档案，练习字帖
        public const string TRAIN_LEARN_SIZE = "TrainLearnSize"; //学档案，格式大小
        public const string TRAIN_LEARN_SPACE = "TrainLearnSpace"; //学档案，田字格

        public const string CURRENT_LEVEL_EXPLORE = "CurrentLevelExplore"; //书法考试 - 当前级别（书法探索）
        public const string CURRENT_LEVEL_TEST = "CurrentLevelTest"; //书法考试 - 当前级别（证书考试）

        public const string OMCS_MICROPHONE_INDEX = "OmcsMicrophoneIndex";
        public const string OMCS_SPEAKER_INDEX = "OmcsSpeakerIndex";
        public const string OMCS_CAMERA_INDEX = "OmcsCameraIndex";
        public const string OMCS_AUDIO_VIDEO_DEVICES = "OmcsAudioVideoDevices";
        public const string OMCS_DESKTOP_ENCODE_QUALITY = "OmcsDesktopEncodeQuality";
        public const string OMCS_DESKTOP_MAX_FRAME_RATE = "OmcsDesktopMaxFrameRate";
        public const string OMCS_PREFER_VIDEO_SIZE_MODE = "OmcsPreferVideoSizeMode";
        public const string OMCS_SHOW_REALTIME_INFO = "OmcsShowRealtimeInfo";

        public const string CAN_SELECT_SHARE_USERS = "CanSelectShareUsers"; //是否可以选择学生

        public const string AUTO_OPEN_HOME = "AutoOpenHome"; //默认学字帖

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetValue(string key, object defaultVal)
        {
            // A blank key returns null, not defaultVal; otherwise defaultVal is passed on to
            // SqlUtils.GetValue.
            object val = null;
            if (!string.IsNullOrWhiteSpace(key))
            {
                SqlHelper sh = CacheUtils.GetSqlHelper(CT_SYS_CONFIG);
                string sql = "select val from SysConfig where key=@key";
                SqlParams prm = SqlParams.Inst().AddParam("key", key);
                val = SqlUtils.GetValue(sh, sql, prm, defaultVal);
            }
            return val;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static string GetString(string key, string defaultVal)
        {
            // A null from GetValue, as with a blank key, yields an empty string.
            string val = "";
            object obj = GetValue(key, defaultVal);
            if (obj != null)
            {
                val = obj.ToString();
            }
            return val;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static int GetInt(string key, int defaultVal)
        {
            // A null from GetValue yields 0. A stored value that is not a whole number makes
            // Convert.ToInt32 throw.
            int val = 0;
            object obj = GetValue(key, defaultVal);
            if (obj != null)
            {
                val = Convert.ToInt32(obj);
            }
            return val;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public static int SetValue(string key, object val)
        {
            // Returns 0 without running anything for a blank key or a null val; otherwise it
            // returns what ExecuteNonQuery reports. An update whose key matches no row changes
            // nothing and adds no row.
            int ret = 0;
            if (!string.IsNullOrWhiteSpace(key) && val != null)
            {
                SqlHelper sh = CacheUtils.GetSqlHelper(CT_SYS_CONFIG);
                string sql = "update SysConfig set val=@val where key=@key";
                SqlParams prm = SqlParams.Inst().AddParam("val", val).AddParam("key", key);
                ret = sh.ExecuteNonQuery(sql, prm);
            }
            return ret;
        }
    }
}
