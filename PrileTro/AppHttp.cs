/*
 * Wraps the shared HTTP helpers for one server, adding AppEnv.SERVER_HOST and the same three
 * headers (a client type ID, AppEnv.MODULE_ID and AppEnv.TOKEN) to every call. Most operations
 * branch on AppEnv.IsStudent. A student client uses the "_S" URL templates and field names and has
 * its own download encryption and caching rule; it may list and remove files but may not Post. The
 * other types use the ".action" endpoints. Dialog-based helpers resolve a MIME type and call the
 * entity-based Upload, which either builds a host path for students or sends entity fields as form
 * arguments to the plain Upload. UploadCacheImage chains a Post that creates a cache record with
 * an Upload keyed by the returned ID.
 */
using System.Collections.Specialized;
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;
using RaltaFen;
using System.Collections.Generic;
using System.Web;
using System.Text;

namespace PrileTro
{
    /// <summary>
    /// AppHttp.Get/Post Common Utils
    /// </summary>
    public class AppHttp
    {
        /// <summary>
        /// 是否缓存文件（学生端不支持缓存文件）
        /// </summary>
        public static bool NEED_CACHE_FILE = true;

        /// <summary>
        /// Non-student endpoints end in ".action"; the "{fileUrl}" placeholder here is paired with
        /// FILE_URL_FIELD, which is passed alongside it to the download and upload helpers.
        /// </summary>
        public const string DOWNLOAD_URL = "/hw/fileService/download/{fileUrl}.action";

        public const string UPLOAD_URL = "/hw/fileService/upload.action";

        public const string FILE_URL_FIELD = "{fileUrl}";

        public const string FILE_DATA_FIELD = "fileData";

        /// <summary>
        /// Student-host templates; RemoveFile and ListFile fill "{fileUrl}" themselves by string
        /// replacement with a doubly URL-encoded path.
        /// </summary>
        public const string DOWNLOAD_URL_S = "/hw/fileService/download/{fileUrl}";

        public const string UPLOAD_URL_S = "/hw/fileService/upload/{fileUrl}";

        public const string REMOVE_FILE_URL_S = "/hw/fileService/removefile/{fileUrl}";

        public const string LIST_FILE_URL_S = "/hw/fileService/listfile/{fileUrl}";

        public const string FILE_URL_FIELD_S = "{fileUrl}";

        /// <summary>
        /// Form field name for the file content on the student host; the other types use
        /// FILE_DATA_FIELD.
        /// </summary>
        public const string FILE_DATA_FIELD_S = "file";

        /// <summary>
        /// IMG_SET_URL creates the cache record used by UploadCacheImage; IMG_CLEAR_URL is posted
        /// by ClearImage.
        /// </summary>
        public const string IMG_SET_URL = "/hw/userImageCacheService/set.action";

        public const string IMG_CLEAR_URL = "/hw/fileService/clear.action";

        /// <summary>
        /// 全局的头部变量Key(客户端类型ID)
        /// </summary>
        public const string CLIENT_TYPE_ID_KEY = "clientTypeId";

        /// <summary>
        /// 全局的头部变量Key(模块ID)
        /// </summary>
        public const string MODULE_ID_KEY = "moduleId";

        /// <summary>
        /// 全局的头部变量Key(令牌)
        /// </summary>
        public const string TOKEN_KEY = "token";
        
        /// <summary>
        /// 数据上传时的实体类名称Key
        /// </summary>
        public const string ENTITY_NAME_KEY = "entityName";

        /// <summary>
        /// 数据上传时的实体类实类名称Key
        /// </summary>
        public const string ENTITY_FIELD_KEY = "entityField";

        /// <summary>
        /// 数据上传时的实体数据ID
        /// </summary>
        public const string ENTITY_ID_KEY = "entityId";

        /// <summary>
        /// 用户头像缓存的实体名称
        /// </summary>
        public const string ENTITY_NAME_CACHE = "UserImageCache";

        /// <summary>
        /// 用户头像缓存的实体的封面图片
        /// </summary>
        public const string ENTITY_FIELD_CACHE = "srcImage";

        /// <summary>
        /// 选择文件类型：图片
        /// </summary>
        public const string FILE_FILTER_IMG = @"JPG图片|*.jpg|PNG图片|*.png|BMP图片|*.bmp|Gif图片|*.gif";

        /// <summary>
        /// 选择文件类型：视频
        /// </summary>
        public const string FILE_FILTER_VIDEO = @"MP4视频|*.mp4";

        /// <summary>
        /// 选择文件类型：音频
        /// </summary>
        public const string FILE_FILTER_AUDIO = @"MP3音频|*.mp3";

        /// <summary>
        /// 选择文件类型：所有文件
        /// </summary>
        public const string FILE_FILTER_ALL = @"所有文件|*.*";

        /// <summary>
        /// 选择文件对话框的标题：选择图片
        /// </summary>
        public const string DLG_TITLE_IMG = @"请选择图片";

        /// <summary>
        /// 选择文件对话框的标题：选择视频
        /// </summary>
        public const string DLG_TITLE_VIDEO = @"请选择视频";

        /// <summary>
        /// 选择文件对话框的标题：选择音频
        /// </summary>
        public const string DLG_TITLE_AUDIO = @"请选择音频";

        /// <summary>
        /// 选择文件对话框的标题：请选择文件
        /// </summary>
        public const string DLG_TITLE_ALL = @"请选择文件";

        /// <summary>
        /// 错误对话框的标题：提醒
        /// </summary>
        public const string DLG_TIPS_TITLE = @"提醒";

        /// <summary>
        /// 错误对话框的标签
        /// </summary>
        public const string DLG_TIPS_LABEL = @"上传失败";

        /// <summary>
        /// 下载接口中的参数
        /// </summary>
        private class DownloadParams
        {
            /// <summary>
            /// http加密类型
            /// </summary>
            private HttpEncryptType encryptType;

            /// <summary>
            /// 是否需要缓存文件
            /// </summary>
            private bool needCacheFile;

            /// <summary>
            /// http加密类型
            /// </summary>
            public HttpEncryptType EncryptType
            {
                set
                {
                    encryptType = value;
                }
                get
                {
                    return encryptType;
                }
            }

            /// <summary>
            /// 是否需要缓存文件
            /// </summary>
            public bool NeedCacheFile
            {
                set
                {
                    needCacheFile = value;
                }
                get
                {
                    return needCacheFile;
                }
            }

            /// <summary>
            /// 下载接口的URL
            /// </summary>
            private string downloadUrl = "";

            /// <summary>
            /// 下载接口的URL
            /// </summary>
            public string DownloadUrl
            {
                set
                {
                    downloadUrl = value;
                }
                get
                {
                    return downloadUrl;
                }
            }

            /// <summary>
            /// 缓存URL的属性名
            /// </summary>
            private string fileUrlField = "";

            /// <summary>
            /// 缓存URL的属性名
            /// </summary>
            public string FileUrlField
            {
                set
                {
                    fileUrlField = value;
                }
                get
                {
                    return fileUrlField;
                }
            }
        }

        /// <summary>
        /// 生成头部的NameValueCollection
        /// </summary>
        private static NameValueCollection makeHeaders()
        {
            // Built fresh on each call, so the current AppEnv.MODULE_ID and AppEnv.TOKEN are sent,
            // including values set later by AppEnv.IsRegistry. The client type value is a fixed
            // string.
            return new NameValueCollection
            {
                { CLIENT_TYPE_ID_KEY, "5" },
                { MODULE_ID_KEY, AppEnv.MODULE_ID },
                { TOKEN_KEY, AppEnv.TOKEN }
            };
        }

        /// <summary>
        /// 发送Post请求
        /// </summary>
        /// <param name="control">调用者控件</param>
        /// <param name="tip">进度条文字</param>
        /// <param name="url">Http接口URL</param>
        /// <param name="args">参数</param>
        /// <param name="success">http成功回调</param>
        /// <param name="failure">http失败回调</param>
        public static WebClientEx Post(Control control, string tip, string url, NameValueCollection args, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            // Throws before any request is made on the student client, so every caller of Post,
            // including UploadCacheImage and ClearImage, raises this exception there.
            if (AppEnv.IsStudent())
            {
                throw new Exception("学生端不支持Http.Post操作");
            }

            NameValueCollection headers = makeHeaders();
            String host = AppEnv.SERVER_HOST;

            // The "hw" argument is passed unchanged to every HttpUtils and HttpQueue call in this
            // class.
            return HttpUtils.Post(control, tip, "hw", host, url, headers, args, success, failure);
        }

        /// <summary>
        /// 生成Download接口的Url参数
        /// </summary>
        private static DownloadParams makeDownloadParams(String fileUrl)
        {
            // These defaults serve every non-student type and stay unless the student branch
            // overwrites them; caching follows the NEED_CACHE_FILE switch.
            DownloadParams downloadParams = new DownloadParams();
            downloadParams.EncryptType = HttpEncryptType.NeedEncrypt; // 云端下载原文件，本地加密缓存
            downloadParams.NeedCacheFile = NEED_CACHE_FILE;
            downloadParams.DownloadUrl = DOWNLOAD_URL;
            downloadParams.FileUrlField = FILE_URL_FIELD;

            if (AppEnv.IsStudent())
            {
                // The prefix decides the student rule. "/hw/file/a.png" is served by the host
                // already encrypted and is cached. Any other path, such as
                // "/hw/UserImageCache/srcImage/42.jpg", is fetched unencrypted and never cached,
                // overriding NEED_CACHE_FILE.
                if (fileUrl.StartsWith("/hw/file"))
                {
                    downloadParams.EncryptType = HttpEncryptType.HasEncrypt; // 主机返回已加密的文件
                    downloadParams.NeedCacheFile = true;
                }
                else
                {
                    downloadParams.EncryptType = HttpEncryptType.NotNeedEncrypt; // 不加密
                    downloadParams.NeedCacheFile = false;
                }
                downloadParams.DownloadUrl = DOWNLOAD_URL_S;
                downloadParams.FileUrlField = FILE_URL_FIELD_S;
            }
            return downloadParams;
        }

        /// <summary>
        /// 下载文件方法
        /// </summary>
        public static WebClientEx Download(Control control, string tip, String fileUrl, string lastModified, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            // Encryption, caching and the URL template are all chosen from fileUrl through
            // makeDownloadParams before the request is built.
            DownloadParams downloadParams = makeDownloadParams(fileUrl);
            NameValueCollection headers = makeHeaders();

            return HttpUtils.Download(control, tip, "hw", AppEnv.SERVER_HOST, headers,
                downloadParams.EncryptType, downloadParams.NeedCacheFile, downloadParams.DownloadUrl, downloadParams.FileUrlField,
                fileUrl, lastModified, success, failure);
        }

        /// <summary>
        /// 批量下载文件
        /// </summary>
        public static HttpQueue DownloadPatch(Control control, string tip, List<HttpDownItem> downItems, HttpQueue.SuccessDelegate success, HttpQueue.FailureDelegate failure, bool ignoreError = true)
        {
            // A null or empty list returns null without any request, so callers must handle a null
            // queue.
            if (null != downItems && downItems.Count > 0)
            {
                // Settings are derived from the first item's URL only and applied to the whole
                // batch. On a student client, a batch mixing "/hw/file" paths with other paths
                // follows the first item's rule for every item.
                DownloadParams downloadParams = makeDownloadParams(downItems[0].Url);

                // Items are copied in list order into a non-generic Queue, which is handed to
                // HttpQueue.download; ignoreError is passed through unchanged.
                Queue queues = new Queue();
                foreach (HttpDownItem item in downItems)
                {
                    queues.Enqueue(item);
                }

                NameValueCollection headers = makeHeaders();

                return HttpQueue.download(control, tip, "hw", AppEnv.SERVER_HOST, headers,
                    downloadParams.EncryptType, downloadParams.NeedCacheFile, downloadParams.DownloadUrl, downloadParams.FileUrlField,
                    queues, success, failure, ignoreError);
            }
            return null;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public static WebClientEx RemoveFile(Control control, string tip, string fileUrl, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            // RemoveFile and ListFile are the reverse of Post: they are allowed only on the
            // student client, and only for local paths, meaning those not starting with
            // "/hw/file".
            if (!AppEnv.IsStudent())
            {
                throw new Exception("学生端才支持Http.RemoveFile操作");
            }

            if (fileUrl.StartsWith("/hw/file"))
            {
                throw new Exception("本地文件才支持Http.RemoveFile操作");
            }

            // Encoded twice: "a/b c" becomes "a%2fb+c" after the first pass and "a%252fb%2bc"
            // after the second, and that result replaces "{fileUrl}" in the template.
            string newFileUrl = HttpUtility.UrlEncode(fileUrl, Encoding.UTF8);
            newFileUrl = HttpUtility.UrlEncode(newFileUrl, Encoding.UTF8);
            String url = REMOVE_FILE_URL_S.Replace(FILE_URL_FIELD_S, newFileUrl);

            NameValueCollection headers = makeHeaders();

            return HttpUtils.Get(control, tip, "hw", AppEnv.SERVER_HOST, url, headers, success, failure);
        }

        /// <summary>
        /// 获取文件列表
        /// </summary>
        public static WebClientEx ListFile(Control control, string tip, string dirUrl, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            if (!AppEnv.IsStudent())
            {
                throw new Exception("学生端才支持Http.ListFile操作");
            }

            if (dirUrl.StartsWith("/hw/file"))
            {
                throw new Exception("本地文件才支持Http.ListFile操作");
            }

            string newDirUrl = HttpUtility.UrlEncode(dirUrl, Encoding.UTF8);
            newDirUrl = HttpUtility.UrlEncode(newDirUrl, Encoding.UTF8);
            // Same two-pass encoding as RemoveFile; the doubly encoded directory path is what the
            // list template receives.
            String url = LIST_FILE_URL_S.Replace(FILE_URL_FIELD_S, newDirUrl);

            NameValueCollection headers = makeHeaders();

            return HttpUtils.Get(control, tip, "hw", AppEnv.SERVER_HOST, url, headers, success, failure);
        }

        /// <summary>
        /// 上传文件方法
        /// </summary>
        public static WebClientEx Upload(Control control, string tip, String fileUrl, String fileName, String mimeType,
            NameValueCollection args, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            // Student clients swap in the "_S" URL, placeholder and form field name. fileUrl and
            // args are forwarded as given, and the entity overload passes args as null on that
            // path.
            string url = UPLOAD_URL;
            string fileUrlField = FILE_URL_FIELD;
            string fileDataField = FILE_DATA_FIELD;
            if (AppEnv.IsStudent())
            {
                url = UPLOAD_URL_S;
                fileUrlField = FILE_URL_FIELD_S;
                fileDataField = FILE_DATA_FIELD_S;
            }

            NameValueCollection headers = makeHeaders();

            return HttpUtils.Upload(control, tip, "hw", AppEnv.SERVER_HOST, headers, url,
                fileUrlField, fileUrl, fileDataField, fileName, mimeType, args, success, failure);
        }

        /// <summary>
        /// 上传文件方法
        /// </summary>
        public static WebClientEx Upload(Control control, string tip,
            String entityName, String entityField, String entityId, String fileName, String mimeType,
            HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            // Student hosts address files by path: ("UserImageCache", "srcImage", "42",
            // "C:\pic.JPG") becomes "/hw/UserImageCache/srcImage/42.JPG", keeping the extension's
            // case. Such a path starts with "/hw/file" only if the entity name does, so later
            // downloads of it normally use the unencrypted, uncached rule.
            if (AppEnv.IsStudent())
            {
                string extension = Path.GetExtension(fileName); // 获取扩展名（.jpg）
                String fileUrl = "/hw/" + entityName + "/" + entityField + "/" + entityId + extension;
                return Upload(control, tip, fileUrl, fileName, mimeType, null, success, failure);
            } else
            {
                // Other types send an empty fileUrl and identify the target through three form
                // arguments instead.
                NameValueCollection args = new NameValueCollection();
                args.Add(ENTITY_NAME_KEY, entityName);
                args.Add(ENTITY_FIELD_KEY, entityField);
                args.Add(ENTITY_ID_KEY, entityId);
                return Upload(control, tip, "", fileName, mimeType, args, success, failure);
            }
        }

        /// <summary>
        /// 上传图像
        /// </summary>
        public static string UploadImage(Control control, string tip, String entityName, String entityField, String entityId, HttpUtils.SuccessDelegate success)
        {
            // The image, video and audio helpers differ only in the dialog title and filter they
            // pass to UploadFile.
            return UploadFile(control, tip, DLG_TITLE_IMG, FILE_FILTER_IMG, entityName, entityField, entityId, success);
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        public static string UploadVideo(Control control, string tip, String entityName, String entityField, String entityId, HttpUtils.SuccessDelegate success)
        {
            return UploadFile(control, tip, DLG_TITLE_VIDEO, FILE_FILTER_VIDEO, entityName, entityField, entityId, success);
        }

        /// <summary>
        /// 上传音频
        /// </summary>
        public static string UploadAudio(Control control, string tip, String entityName, String entityField, String entityId, HttpUtils.SuccessDelegate success)
        {
            return UploadFile(control, tip, DLG_TITLE_AUDIO, FILE_FILTER_AUDIO, entityName, entityField, entityId, success);
        }

        /// <summary>
        /// 选择并上传文件
        /// </summary>
        public static string UploadFile(Control control, string tip, String title, String filter, String entityName, String entityField, String entityId, HttpUtils.SuccessDelegate success)
        {
            // Returns "" when the dialog is cancelled. Otherwise it returns the chosen path, even
            // when no MIME type is found and nothing is uploaded.
            string fileName = "";

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = title;
            openFileDialog.Filter = filter;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog(control) == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                // The extension is lower-cased first, so "PIC.JPG" is looked up as ".jpg".
                string mimeType = Utils.GetMimeType(Path.GetExtension(fileName).ToLower());
                if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(mimeType))
                {
                    // The WebClientEx from Upload is discarded; failures are shown in a message
                    // box titled DLG_TIPS_TITLE, and success goes to the caller's callback.
                    AppHttp.Upload(control, tip, entityName, entityField, entityId, fileName, mimeType, success, (msg) =>
                    {
                        MessageBox.Show(msg, DLG_TIPS_TITLE);
                    });
                }
            }
            return fileName;
        }

        /// <summary>
        /// 上传头像图片（作为图片缓存的封面）
        /// </summary>
        /// <param name="userId">头像所属的用户ID</param>
        public static string UploadCacheImage(Control control, string tip, String userId, HttpUtils.SuccessDelegate success)
        {
            return UploadCacheImage(control, tip, userId, "", success);
        }

        /// <summary>
        /// 上传头像图片（作为图片缓存的封面）
        /// </summary>
        /// <param name="userId">头像所属的用户ID</param>
        public static string UploadCacheImage(Control control, string tip, String userId, String fileName, HttpUtils.SuccessDelegate success)
        {
            // An empty or whitespace fileName makes the user pick the image; a non-empty one skips
            // the dialog and is used as given.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = DLG_TITLE_IMG;
                openFileDialog.Filter = FILE_FILTER_IMG;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog(control) == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                }
            }

            if (!string.IsNullOrWhiteSpace(fileName))
            {
                string extension = Path.GetExtension(fileName).ToLower();
                string mimeType = Utils.GetMimeType(extension);
                // Two requests run in sequence: the Post creates a cache record for userId with id
                // "0", and only its response supplies the ID that names the uploaded file.
                if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(mimeType))
                {
                    String url = IMG_SET_URL;
                    NameValueCollection args = new NameValueCollection();
                    args.Add("id", "0");
                    args.Add("userId", userId);
                    AppHttp.Post(control, tip, url, args, (String data) =>
                    {
                        try
                        {
                            // A response that is not JSON or lacks "id" throws here and is
                            // reported in the same message box as an upload failure, so success is
                            // never called.
                            JObject jObj = JObject.Parse(data);
                            String id = jObj["id"].ToString();
                            AppHttp.Upload(control, tip, ENTITY_NAME_CACHE, ENTITY_FIELD_CACHE, id, fileName, mimeType, success, (msg) =>
                            {
                                MessageBox.Show(DLG_TIPS_LABEL + msg, DLG_TIPS_TITLE);
                            });
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(DLG_TIPS_LABEL + e.Message, DLG_TIPS_TITLE);
                        }
                    }, (msg) =>
                    {
                        MessageBox.Show(DLG_TIPS_LABEL + msg, DLG_TIPS_TITLE);
                    });
                }
            }

            // The returned path says nothing about whether the requests succeed; an empty result
            // means no file was chosen.
            return fileName;
        }

        /// <summary>
        /// 图片一键清理
        /// </summary>
        public static string ClearImage(Control control, string tip, string content, String entityName, String entityField, String entityId, HttpUtils.SuccessDelegate success)
        {
            // content is used only to derive the returned file name through Utils.UrlToFileName;
            // the clear request itself carries just the entity name, field and ID.
            string mainFileName = Utils.UrlToFileName(content);
            String url = IMG_CLEAR_URL;
            NameValueCollection args = new NameValueCollection();
            args.Add(ENTITY_NAME_KEY, entityName);
            args.Add(ENTITY_FIELD_KEY, entityField);
            args.Add(ENTITY_ID_KEY, entityId);
            AppHttp.Post(control, tip, url, args, success, (msg) =>
            {
                MessageBox.Show(msg, DLG_TIPS_TITLE);
            });
            return mainFileName;
        }
    }
}
