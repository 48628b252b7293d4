/*
 * Bridges the server's paged JSON services and per-topic SQLite cache files. Each cache code names
 * its own .db file in the app cache folder, opened through GetSqlHelper. GetJson picks a service
 * URL and request parameters from a cache code and action type, and hands the raw reply to caller
 * delegates, while JArrayToDB passes a parsed array to CacheAsyncTask. Login is a chain of
 * callbacks: post the credentials, fill AppEnv, save the user row, fetch and save the menu
 * modules, then report success. InitCache prepares the folders and seeds missing .db files, and
 * the query methods read users, modules and cache lists back from the UserModule database.
 */
using PrileTro.Entity;
using RaltaFen;
using RaltaFen.Data;
using RaltaFen.Task;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace PrileTro
{
    public class CacheUtils
    {
        /// <summary>
        /// CT_ values are cache codes, and GetSqlHelper also uses each one as a database file name.
        /// CN_ and AN_ values are the labels passed as cacheName and actionName, which end up in
        /// the tips text given to AppHttp.Post.
        /// </summary>
        public const string CT_USER_MODULE = "UserModule";
        public const string CN_USER_MODULE = "用户模块";

        public const string CT_TRAIN_DATA = "TrainData";
        public const string CT_ARTICLE_DATA = "ArticleData";
        public const string CT_TEST_SUBJECT = "TestSubject";
        public const string CT_EXAM_SUBJECT = "ExamSubject";
        public const string CT_EXPLORE_MODEL = "ExploreModel";
        public const string CT_STROKE_LAYOUT = "StrokeLayout";
        public const string CT_STROKE_WORD = "StrokeWord";
        public const string CT_MODEL_CATEGORY = "ModelCategory";

        /// <summary>
        /// For the user module, the AT_ values are also table names: GetUserInfo and GetModules
        /// pass them as the table argument of SqlUtils.GetDataTable.
        /// </summary>
        public const string AT_UM_USER = "UserInfo";
        public const string AT_UM_MODULE = "ModuleInfo";
        public const string AN_UM_USER = "用户信息";
        public const string AN_UM_MODULE = "菜单模块";

        /// <summary>
        /// GetJson matches these action types to pick a service URL. AT_TEST_SUBJECT and
        /// AT_EXAM_SUBJECT have the same text as CT_TEST_SUBJECT and CT_EXAM_SUBJECT, which are
        /// what GetJson actually compares against.
        /// </summary>
        public const string AT_TRAIN_CLASS = "TrainClass";
        public const string AT_TRAIN_LESSON = "TrainClassLesson";
        public const string AT_TRAIN_TEXTBOOK = "TrainLessonTextbook";
        public const string AT_TRAIN_COPYBOOK = "TrainLessonCopybook";
        public const string AT_TRAIN_VIDEO = "TrainLessonVideo";
        public const string AT_TRAIN_DATUM = "TrainLessonDatum";
        public const string AT_ARTICLE_CATEGORY = "ArticleCategory";
        public const string AT_ARTICLE_CONTENT = "Article";
        public const string AT_ARTICLE_TRAIN_LESSON = "TrainLessonArticle";
        public const string AT_TEST_LEVEL = "TestSubjectLevel";
        public const string AT_TEST_SUBJECT = "TestSubject";
        public const string AT_TEST_OPTION = "TestSubjectOption";
        public const string AT_EXAM_TOPIC = "ExamTopic";
        public const string AT_EXAM_SUBJECT = "ExamSubject";
        public const string AT_EXAM_OPTION = "ExamSubjectOption";
        public const string AT_EXPLORE_MODEL = "CalligraphyModel";
        public const string AT_STROKE_CATEGORY = "CalligraphyStrokeCategory";
        public const string AT_STROKE_CONTENT = "CalligraphyStroke";
        public const string AT_MODEL_CATEGORY = "CalligraphyModelCategory";

        /// <summary>
        /// Opens the SQLite database for one cache code. For example, CT_USER_MODULE gives Data
        /// Source=&lt;app cache path&gt;&lt;separator&gt;UserModule.db. Every reader and writer in
        /// this class and in SysConfig goes through this, so a cache code doubles as a file name.
        /// </summary>
        public static SqlHelper GetSqlHelper(string cacheCode)
        {
            string filePath = Utils.GetAppCachePath(Const.APP_CODE);
            SqlConnInfo connInfo = new SqlConnInfo
            {
                Provider = SqlHelper.PROVIDER_SQLITE,
                ConnStr = "Data Source=" + filePath + "" + Path.DirectorySeparatorChar + "" + cacheCode + ".db"
            };
            return SqlHelper.DB(connInfo);
        }

        /***************************************************** 服务器数据（Json） *****************************************************/
        public delegate void SuccessDelegate(string data);
        /// <summary>
        /// Callback types for GetJson, the login chain and GetDBFile: success receives the raw
        /// reply text and failure receives a message.
        /// </summary>
        public delegate void FailureDelegate(string msg);

        /// <summary>
        /// Builds the request for one page of one cache topic and posts it. Nothing is sent and
        /// neither delegate is called if form is null, userId is not positive, cacheCode or
        /// cacheName is blank, or no branch below sets url. actionType must be non-null once
        /// cacheCode matches a branch, because Equals is called on it. Either delegate may be null.
        /// </summary>
        public static void GetJson(Form form, int userId, string cacheCode, string cacheName, string actionType, string actionName, int pageNo, int pageSize, SuccessDelegate successDelegate, FailureDelegate failureDelegate)
        {
            if (form != null && userId > 0 && !string.IsNullOrWhiteSpace(cacheCode) && !string.IsNullOrWhiteSpace(cacheName))
            {
                string url = "";
                // For example, CN_USER_MODULE with AN_UM_USER gives 下载用户模块(用户信息).
                string tips = "下载" + cacheName + "(" + actionName + ")";
                NameValueCollection prms = new NameValueCollection();
                // Cache codes are compared in order and the first match wins. An unknown code
                // leaves url empty, so the request is skipped.
                if (cacheCode.Equals(CacheUtils.CT_TRAIN_DATA))
                {
                    // Every train action type shares one URL, and the server tells them apart by
                    // the actType parameter. The parameters below are added even when actionType
                    // matched none of these, but with url empty they are never sent.
                    if (actionType.Equals(CacheUtils.AT_TRAIN_CLASS) ||
                        actionType.Equals(CacheUtils.AT_TRAIN_LESSON) ||
                        actionType.Equals(CacheUtils.AT_TRAIN_TEXTBOOK) ||
                        actionType.Equals(CacheUtils.AT_TRAIN_COPYBOOK) ||
                        actionType.Equals(CacheUtils.AT_TRAIN_VIDEO) ||
                        actionType.Equals(CacheUtils.AT_TRAIN_DATUM)
                    )
                    {
                        url = "/hw/trainClassService/getPageByUserId.action";
                    }
                    prms.Add("actType", actionType);
                    prms.Add("userId", userId.ToString());
                    prms.Add("stateId", "4");
                    prms.Add("categoryId", "-1");
                    prms.Add("withTypeId7", "true");
                }
                else if (cacheCode.Equals(CacheUtils.CT_ARTICLE_DATA))
                {
                    // Lesson-linked articles are filtered by userId; categories and every other
                    // article action send kindId 0 instead.
                    if (actionType.Equals(CacheUtils.AT_ARTICLE_TRAIN_LESSON))
                    {
                        url = "/hw/articleService/getTrainLessonArticlePageByUserId.action";
                        prms.Add("userId", userId.ToString());
                    }
                    else
                    {
                        if (actionType.Equals(CacheUtils.AT_ARTICLE_CATEGORY))
                        {
                            url = "/hw/articleCategoryService/getPageByKindId.action";
                        }
                        else
                        {
                            url = "/hw/articleService/getPageByKindId.action";
                        }
                        prms.Add("kindId", "0");
                    }
                }
                else if (cacheCode.Equals(CacheUtils.CT_TEST_SUBJECT))
                {
                    // No filter parameters are sent here. Any action other than level or subject
                    // falls through to the option service, so an unrecognised action type still
                    // produces a request.
                    if (actionType.Equals(CacheUtils.AT_TEST_LEVEL))
                    {
                        url = "/hw/testSubjectLevelService/getPage.action";
                    }
                    else if (actionType.Equals(CacheUtils.CT_TEST_SUBJECT))
                    {
                        url = "/hw/testSubjectService/getPage.action";
                    }
                    else
                    {
                        url = "/hw/testSubjectOptionService/getPage.action";
                    }
                }
                else if (cacheCode.Equals(CacheUtils.CT_EXAM_SUBJECT))
                {
                    // As with test subjects, the last branch catches every other action type, and
                    // all three exam services receive userId.
                    if (actionType.Equals(CacheUtils.AT_EXAM_TOPIC))
                    {
                        url = "/hw/examTopicService/getPageByUserId.action";
                    }
                    else if (actionType.Equals(CacheUtils.CT_EXAM_SUBJECT))
                    {
                        url = "/hw/examSubjectService/getPageByUserId.action";
                    }
                    else
                    {
                        url = "/hw/examSubjectOptionService/getPageByUserId.action";
                    }
                    prms.Add("userId", userId.ToString());
                }
                else if (cacheCode.Equals(CacheUtils.CT_EXPLORE_MODEL))
                {
                    // Only AT_EXPLORE_MODEL yields a URL; typeId is added either way.
                    if (actionType.Equals(CacheUtils.AT_EXPLORE_MODEL))
                    {
                        url = "/hw/calligraphyModelService/getPageByTypeId.action";
                    }
                    prms.Add("typeId", "4");
                }
                else if (cacheCode.Equals(CacheUtils.CT_STROKE_LAYOUT) || cacheCode.Equals(CacheUtils.CT_STROKE_WORD))
                {
                    // Layout and word strokes share the same two services and differ only in
                    // bizType: CT_STROKE_WORD sends 1 and CT_STROKE_LAYOUT sends 2.
                    if (actionType.Equals(CacheUtils.AT_STROKE_CATEGORY))
                    {
                        url = "/hw/calligraphyStrokeCategoryService/getPageByBizType.action";
                    }
                    else
                    {
                        url = "/hw/calligraphyStrokeService/getPageByBizType.action";
                    }
                    string typeId = (cacheCode.Equals(CacheUtils.CT_STROKE_WORD) ? "1" : "2");
                    prms.Add("bizType", typeId);
                }
                else if (cacheCode.Equals(CacheUtils.CT_MODEL_CATEGORY))
                {
                    if (actionType.Equals(CacheUtils.AT_MODEL_CATEGORY))
                    {
                        url = "/hw/calligraphyModelCategoryService/getPageByUserId.action";
                    }
                    prms.Add("userId", userId.ToString());
                }

                // Paging is appended only after a URL was found, and the values are sent as given.
                // For example, pageNo 2 and pageSize 20 add page=2 and rows=20.
                if (!string.IsNullOrWhiteSpace(url))
                {
                    prms.Add("page", pageNo.ToString());
                    prms.Add("rows", pageSize.ToString());
                    // The wrapping lambdas let callers pass null delegates. The reply string is
                    // forwarded unparsed.
                    AppHttp.Post(form, tips, url, prms,
                        (data) =>
                        {
                            if (successDelegate != null)
                            {
                                successDelegate(data);
                            }
                        },
                        (msg) =>
                        {
                            if (failureDelegate != null)
                            {
                                failureDelegate(msg);
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Builds a CacheAsyncTask from the labels, the items and needClearData, then starts it.
        /// The outcome comes back only through success, failure and progress. The login chain
        /// relies on success to start its next step and passes null for progress.
        /// </summary>
        public static void JArrayToDB(Form form, string cacheCode, string cacheName, string actionType, string actionName, JArray items, AsyncTask.SuccessDelegate success, AsyncTask.FailureDelegate failure, AsyncTask.ProgressDelegate progress, bool needClearData = false)
        {
            new CacheAsyncTask(form, cacheCode, cacheName, actionType, actionName, items, needClearData).DoTask(success, failure, progress);
        }

        /// <summary>
        /// Logs in and fills the local user cache. On a reply it sets AppEnv, saves the user row,
        /// then calls getJsonModule, so successDelegate is reached only after the modules are saved
        /// too. failureDelegate must not be null, because every failure path calls it without a
        /// check.
        /// </summary>
        public static void GetJsonUser(Form form, string tips, string loginName, string password, SuccessDelegate successDelegate, FailureDelegate failureDelegate)
        {
            try
            {
                string url = "/hw/auditService/login.action";
                NameValueCollection prms = new NameValueCollection();
                prms.Add("clientTypeId", Const.CLIENT_TYPE_ID);
                prms.Add("loginName", loginName);
                prms.Add("password", password);
                AppHttp.Post(form, tips, url, prms,
                    (userData) =>
                    {
                        try
                        {
                            // A missing token or id converts to 0, and non-numeric values make
                            // Convert throw. A missing name makes ToString throw. All of these
                            // land in the catch below as a save error.
                            JObject root = JObject.Parse(userData);
                            int moduleId = 0;
                            int token = Convert.ToInt32(root["token"]);
                            int userId = Convert.ToInt32(root["id"]);
                            string userName = root["name"].ToString();
                            int menuPriority = 0;
                            // AppEnv is set before anything is saved, so it keeps these values
                            // even if saving fails later. MODULE_ID is always reset to 0 here.
                            AppEnv.TOKEN = token.ToString();
                            AppEnv.USER_ID = userId.ToString();
                            AppEnv.USER_NAME = userName;
                            AppEnv.MODULE_ID = moduleId.ToString();
                            int canHost = Convert.ToInt32(root["canHost"]);
                            int canOmcs = Convert.ToInt32(root["canOmcs"]);
                            // Worked rule: canHost 1 gives 1, canHost and canOmcs both 1 give 2,
                            // and canOmcs alone gives 0. The login name admin overrides any of
                            // these with 9. The result is sent to getJsonModule as the priority
                            // parameter.
                            if (canHost == 1)
                            {
                                menuPriority = 1;
                                if (canOmcs == 1)
                                {
                                    menuPriority = 2;
                                }
                            }
                            if (loginName.Equals("admin"))
                            {
                                menuPriority = 9;
                            }

                            // The login reply is a single JSON object; wrapping it in brackets
                            // turns it into a one-element array for JArrayToDB.
                            JArray users = JArray.Parse("[" + userData + "]");
                            // The save runs with needClearData set. Only when it succeeds does the
                            // chain go on to the menu modules, carrying the same raw userData
                            // forward.
                            JArrayToDB(form, CacheUtils.CT_USER_MODULE, CacheUtils.CN_USER_MODULE, CacheUtils.AT_UM_USER, CacheUtils.AN_UM_USER, users,
                                (sData) =>
                                {
                                    getJsonModule(form, "加载菜单模块", userId, menuPriority, userData, successDelegate, failureDelegate);
                                },
                                (errMsg) =>
                                {
                                    failureDelegate(tips + "保存失败：" + errMsg);
                                },
                                null,
                                true);
                        }
                        catch (Exception e)
                        {
                            // Parse and conversion errors inside this callback are turned into a
                            // failure message rather than thrown out of the callback.
                            failureDelegate(tips + "保存出错：" + e.Message);
                        }
                    },
                    (msg) =>
                    {
                        failureDelegate(msg);
                    });
            }
            catch (Exception e)
            {
                // Covers errors raised while building or posting the request; the callbacks above
                // have their own handlers.
                failureDelegate(tips + "出错：" + e.Message);
            }
        }

        /// <summary>
        /// Second step of the login chain. It fetches the menu modules for the user at the given
        /// priority, saves them with needClearData set, and only then calls successDelegate,
        /// passing the login reply rather than the module data. Both delegates must be non-null.
        /// </summary>
        private static void getJsonModule(Form form, string tips, int userId, int menuPriority, string userData, SuccessDelegate successDelegate, FailureDelegate failureDelegate)
        {
            try
            {
                string url = "/hw/auditService/getMenuPriority.action";
                NameValueCollection prms = new NameValueCollection();
                prms.Add("clientTypeId", Const.CLIENT_TYPE_ID);
                prms.Add("userId", userId.ToString());
                prms.Add("priority", menuPriority.ToString());
                AppHttp.Post(form, tips, url, prms,
                    (data) =>
                    {
                        try
                        {
                            // The reply must be a JSON array. Anything else makes Parse throw, and
                            // the catch reports it as a save error.
                            JArray modules = JArray.Parse(data);
                            JArrayToDB(form, CacheUtils.CT_USER_MODULE, CacheUtils.CN_USER_MODULE, CacheUtils.AT_UM_MODULE, CacheUtils.AN_UM_MODULE, modules,
                                (sData) =>
                                {
                                    successDelegate(userData);
                                },
                                (errMsg) =>
                                {
                                    failureDelegate(tips + "保存失败：" + errMsg);
                                },
                                null,
                                true);
                        }
                        catch (Exception e)
                        {
                            failureDelegate(tips + "保存出错：" + e.Message);
                        }
                    },
                    (msg) =>
                    {
                        failureDelegate(tips + "失败：" + msg);
                    });
            }
            catch (Exception e)
            {
                failureDelegate(tips + "出错：" + e.Message);
            }
        }

        /***************************************************** 服务器缓存文件（DB） *****************************************************/

        public static void GetDBFile(Form form, string cacheCode, string cacheName, SuccessDelegate successDelegate, FailureDelegate failureDelegate)
        {
            // Fetches a prebuilt cache database; for example, CT_TRAIN_DATA gives
            // /hw/cache/TrainData.db. The current time, formatted like Const.DATETIME_FORMAT, goes
            // along as the fourth argument. Null delegates are allowed.
            string url = "" + Const.FILE_URL_CACHE + "/" + cacheCode + ".db";
            AppHttp.Download(form, "下载" + cacheName, url, DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                (data) =>
                {
                    if (successDelegate != null)
                    {
                        successDelegate(data);
                    }
                },
                (msg) =>
                {
                    if (failureDelegate != null)
                    {
                        failureDelegate(msg);
                    }
                });
        }

        /// <summary>
        /// Prepares the app file and cache folders and seeds the cache from dbFilePath, so the .db
        /// files that GetSqlHelper opens exist. clearFile wipes the file folder and the
        /// HttpFileCache dictionary database, and clearCache removes every other cache file. Each
        /// clear applies only when its folder already existed.
        /// </summary>
        public static void InitCache(string dbFilePath, bool clearCache, bool clearFile)
        {
            string filePath = Utils.GetAppFilePath(Const.APP_CODE);
            string cachePath = Utils.GetAppCachePath(Const.APP_CODE);
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            else if (clearFile)
            {
                // This is a recursive delete: the folder goes with all its contents, and this
                // method does not create it again.
                Directory.Delete(filePath, true);

                // The dictionary database sits in the cache folder but is removed together with
                // the files, and the cache clear below skips it.
                string who = cachePath + Path.DirectorySeparatorChar + HttpFileCache.FILE_DICTS_DB;
                if (File.Exists(who))
                {
                    File.Delete(who);
                }
            }
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }
            else if (clearCache)
            {
                string[] filesInCache = Directory.GetFiles(cachePath);
                if (filesInCache != null && filesInCache.Length > 0)
                {
                    foreach (string fileInCache in filesInCache)
                    {
                        // The match is by name ending, so any file whose name ends with
                        // FILE_DICTS_DB is kept.
                        if (!fileInCache.EndsWith(HttpFileCache.FILE_DICTS_DB))
                        {
                            File.Delete(fileInCache);
                        }
                    }
                }
            }
            // Seeding copies only missing files, so without clearCache the existing cache
            // databases keep their data. For example, with clearCache true, TrainData.db is
            // deleted above and copied fresh from dbFilePath here. dbFilePath must exist, or
            // GetFiles throws.
            string[] files = Directory.GetFiles(dbFilePath);
            if (files != null && files.Length > 0)
            {
                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);
                    string fileInCache = cachePath + Path.DirectorySeparatorChar + fileName;
                    if (!File.Exists(fileInCache))
                    {
                        File.Copy(file, fileInCache);
                    }
                }
            }
        }

        /***************************************************** 缓存（DB） *****************************************************/

        public static UserInfo GetUserInfo()
        {
            // Returns the first UserInfo row, or null when the table is empty. GetJsonUser saves
            // the login reply as a one-element array.
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper(CacheUtils.CT_USER_MODULE), AT_UM_USER, null, null, true);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<UserInfo> items = SqlTypeCvt<UserInfo>.ToList(dt);
                if (items != null && items.Count > 0)
                {
                    return items[0];
                }
            }
            return null;
        }

        /// <summary>
        /// A moduleId of 0 or less returns every module with parentId above 0. A positive id
        /// narrows the query to that module; for example, 290 appends and id = 290. Null, not an
        /// empty list, means nothing matched.
        /// </summary>
        public static List<ModuleInfo> GetModules(int moduleId = 0)
        {
            string where = "select * from ModuleInfo where parentId > 0";
            if (moduleId > 0)
            {
                where += " and id = " + moduleId;
            }
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper(CacheUtils.CT_USER_MODULE), CacheUtils.AT_UM_MODULE, where, null, true);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ModuleInfo> items = SqlTypeCvt<ModuleInfo>.ToList(dt);
                if (items != null && items.Count > 0)
                {
                    return items;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists each distinct non-empty cacheCode named in ModuleInfo, together with its
        /// cacheName. Both this query and GetCacheConfigItems alias their columns to code and name,
        /// so the same CacheItem conversion serves both. Returns null when none match.
        /// </summary>
        public static List<CacheItem> GetCacheTypeItems()
        {
            SqlHelper sh = CacheUtils.GetSqlHelper(CacheUtils.CT_USER_MODULE);
            string sql = "select distinct cacheCode as code,cacheName as name from ModuleInfo where cacheCode<>''";
            DataTable dt = SqlUtils.GetDataTable(sh, "ModuleCache", sql, null, true);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CacheItem> items = SqlTypeCvt<CacheItem>.ToList(dt);
                if (items != null && items.Count > 0)
                {
                    return items;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the CacheConfig rows for one cache code in id order, with cacheCode bound as a
        /// parameter. Returns null when there are none.
        /// </summary>
        public static List<CacheItem> GetCacheConfigItems(string cacheCode)
        {
            SqlHelper sh = CacheUtils.GetSqlHelper(CacheUtils.CT_USER_MODULE);
            string sql = "select dataCode as code,dataName as name from CacheConfig where cacheCode=@cacheCode order by id";
            SqlParams prm = SqlParams.Inst().AddParam("cacheCode", cacheCode);
            DataTable dt = SqlUtils.GetDataTable(sh, "CacheConfig", sql, prm, true);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CacheItem> items = SqlTypeCvt<CacheItem>.ToList(dt);
                if (items != null && items.Count > 0)
                {
                    return items;
                }
            }
            return null;
        }
    }
}
