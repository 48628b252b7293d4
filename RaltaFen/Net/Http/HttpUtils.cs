/*
 * Wraps WebClient to run an asynchronous GET, a form POST, a cached file download or a multipart
 * file upload, and reports the outcome through optional success and failure callbacks while an
 * optional busy indicator shows on a WinForms control. Each public static method builds a new
 * HttpUtils that holds the callbacks and the state of that one request. It then calls one private
 * do method, which subscribes a completion handler and starts the async call, and it returns the
 * WebClientEx so the caller can cancel it. The handler removes the indicator, reports errors or
 * blank replies to the failure callback and results to the success callback; a cancelled request
 * reaches neither. WebClientEx turns the timeout, given in seconds, into per-request timeouts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RaltaFen.Net.Http
{
    /// <summary>
    /// WEB HTTP访问工具
    /// </summary>
    public class HttpUtils
    {
        #region 委托
        /// <summary>
        /// 成功返回委托
        /// </summary>
        /// <param name="data">返回数据</param>
        public delegate void SuccessDelegate(string data);

        /// <summary>
        /// 失败返回委托
        /// </summary>
        /// <param name="msg">错误提示</param>
        public delegate void FailureDelegate(string msg);
        #endregion

        #region 内部常量
        /// <summary>
        /// 过场码
        /// </summary>
        private const string BOUNDARY = "--WinFormBoundary0Zx14dFeBqFhBtjV--";

        /// <summary>
        /// Content-Type
        /// </summary>
        private const string CONTENT_TYPE_FORM = "application/x-www-form-urlencoded";

        /// <summary>
        /// 文件内容传送类型
        /// </summary>
        private const string CONTENT_TYPE_FILE = "multipart/form-data; boundary=" + BOUNDARY;

        /// <summary>
        /// 段落符
        /// </summary>
        private const string CRLF = "\r\n";
        #endregion

        #region 内部变量
        /// <summary>
        /// 编码
        /// </summary>
        private Encoding _encoding = Encoding.UTF8;

        /// <summary>
        /// 成功返回事件接收方法
        /// </summary>
        private SuccessDelegate _success;

        /// <summary>
        /// 失败返回事件接收方法
        /// </summary>
        private FailureDelegate _failure;

        /// <summary>
        /// 提示指示器显示到的面板
        /// </summary>
        private Control _control;

        /// <summary>
        /// 提示文本
        /// </summary>
        private string _tip;

        /// <summary>
        /// 应用程序编码（用于命名缓存文件夹）
        /// </summary>
        private string _appCode;

        /// <summary>
        /// 服务器头
        /// </summary>
        private string _host;

        /// <summary>
        /// 自定义头
        /// </summary>
        private NameValueCollection _headers;

        /// <summary>
        /// 路径
        /// </summary>
        private string _url;

        /// <summary>
        /// 统一资源标识符
        /// </summary>
        private Uri _uri;

        /// <summary>
        /// 请求参数（请求参数要统一使用UTF8编码，不然会有问题，要提交其它编码的数据，请采用字节数组直接添加到data）
        /// </summary>
        private NameValueCollection _args;

        /// <summary>
        /// 下载文件URL
        /// </summary>
        private string _downloadUrl;

        /// <summary>
        /// 上传文件URL
        /// </summary>
        private string _uploadUrl;

        /// <summary>
        /// 文件URL字段
        /// </summary>
        private string _fileUrlField;

        /// <summary>
        /// 原始文件URL
        /// </summary>
        private string _fileUrl;

        /// <summary>
        /// 加密后的文件URL
        /// </summary>
        private string _fileUrl2;

        /// <summary>
        /// 文件数据字段
        /// </summary>
        private string _fileDataField;

        /// <summary>
        /// 文件名
        /// </summary>
        private string _fileName;
        
        /// <summary>
        /// 文件扩展名
        /// </summary>
        private string _fileExt;

        /// <summary>
        /// 加密后文件名
        /// </summary>
        private string _fileName2;
       
        /// <summary>
        /// 修改时间
        /// </summary>
        private string _lastModified;

        /// <summary>
        /// 加密类型
        /// </summary>
        private HttpEncryptType _encryptType;

        /// <summary>
        /// 是否需要缓存文件
        /// </summary>
        private bool _needCacheFile;

        /// <summary>
        /// 超时时间
        /// </summary>
        private int _timeout;

        /// <summary>
        /// Content-Type
        /// </summary>
        private string _contentType;

        /// <summary>
        /// 提示指示器
        /// </summary>
        private PictureBox _indicator;
      
        /// <summary>
        /// Web客户端
        /// </summary>
        private WebClientEx _web;
        /// <summary>
        /// Web客户端
        /// </summary>
        public WebClientEx Web
        {
            // Exposed so the static entry points can hand the client back to their callers, who
            // may cancel it or inspect it while the request runs.
            get { return _web; }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="timeout">超时时间(秒)</param>
        /// <param name="contentType">Content-Type</param>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="headers">自定义头</param>
        /// <param name="successDelegate">成功的返回委托(如不需处理返回值传入null即可)</param>
        /// <param name="failureDelegate">失败的返回委托(如不需处理返回值传入null即可)</param>
        public HttpUtils(int timeout, string contentType, Control control, string tip, string appCode, string host, NameValueCollection headers, SuccessDelegate successDelegate, FailureDelegate failureDelegate)
        {
            // Stores the per-request settings first, because addIndicator, clearIndicator and the
            // completion handlers read these fields later from the WebClient's completion
            // callback.
            _timeout = timeout;
            _contentType = contentType;
            _control = control;
            _appCode = appCode;
            _tip = tip;
            _host = host;
            _headers = headers;
            // Starts at NotNeedEncrypt; only doDownload replaces it, so GET, POST and upload
            // handlers never take an encryption branch.
            _encryptType = HttpEncryptType.NotNeedEncrypt;
            // Null callbacks are skipped, and every handler checks the field for null before
            // invoking it, so callers may pass null for either one.
            if (successDelegate != null)
                _success += successDelegate;
            if (failureDelegate != null)
                _failure += failureDelegate;
            // ServicePointManager is static, so this protocol set applies to every later
            // connection in the process, not only to this instance.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Adds the static validator on every construction; the handler is static, so no
            // HttpUtils instance is kept alive through this subscription.
            ServicePointManager.ServerCertificateValidationCallback += validateServerCertificate;
            // One WebClientEx per HttpUtils, so each completion handler subscribed later belongs
            // to exactly one request and its instance state.
            _web = new WebClientEx(_timeout);
            _web.Headers.Add("Content-Type", _contentType);
            // Custom headers are added after Content-Type, so a header of the same name from the
            // caller is added onto the same entry instead of replacing the one set above.
            if (headers != null && headers.Count > 0)
            {
                foreach (string key in headers)
                {
                    // The NameValueCollection indexer returns all values of a key joined by
                    // commas, so a key that was added twice becomes one header whose values are
                    // joined by commas.
                    string value = headers[key].ToString();
                    _web.Headers.Add(key, value);
                }
            }
        }
        #endregion
        #region ssl验证
        private static bool validateServerCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // Accepts the server certificate only when SSL reported no policy errors: a name
            // mismatch, a chain error or a missing certificate makes the connection fail.
            return error == SslPolicyErrors.None;
        }
        #endregion      
        #region 移除提示指示器
        /// <summary>
        /// 移除提示指示器
        /// </summary>
        private void clearIndicator()
        {
            // With no control nothing was shown. If _indicator is null, for example because the
            // tip was blank, the overload that takes only the control is called instead of
            // removing a specific PictureBox.
            if (_control != null)
            {
                if (_indicator != null)
                    Utils.RemoveIndicator(_control, _indicator);
                else
                    Utils.RemoveIndicator(_control);
            }
        }
        #endregion

        #region 添加提示指示器
        /// <summary>
        /// 添加提示指示器
        /// </summary>
        private void addIndicator()
        {
            // The indicator needs both a host control and a non-blank tip; otherwise _indicator
            // stays null and clearIndicator falls back to the control-only overload.
            if (_control != null && !string.IsNullOrWhiteSpace(_tip))
                _indicator = Utils.NewIndicator(_control);
        }
        #endregion

        #region GET（异步）
        /// <summary>
        /// 以GET方式访问URL
        /// </summary>
        /// <param name="url">URL</param>
        private void doGet(string url)
        {
            _url = url;
            addIndicator();
            _uri = new Uri(_host + _url);
            // Subscribes before starting the download, so the completion event cannot fire before
            // a handler is attached.
            _web.DownloadDataCompleted += web_DownloadDataCompleted;
            _web.DownloadDataAsync(_uri);
        }

        /// <summary>
        /// 以GET方式访问URL返回时
        /// </summary>
        /// <param name="sender">事件目标</param>
        /// <param name="e">事件参数</param>
        private void web_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                clearIndicator();
                // A cancellation, for example CancelAsync on the returned client, ends silently:
                // neither callback runs, but the indicator has already been removed above.
                if (e.Cancelled)
                    return;
                if (e.Error != null)
                {
                    if (_failure != null)
                        _failure(e.Error.Message);
                    return;
                }
                byte[] data = e.Result;
                // Always decodes the body as UTF-8, whatever the server's charset header says and
                // regardless of _encoding.
                string rs = System.Text.Encoding.UTF8.GetString(data);
                data = null;
                if (rs == null)
                    rs = "";
                // A reply that is empty or only whitespace counts as failure and yields the tip
                // followed by the failure suffix, for example tip "加载" gives "加载失败"; any other
                // text goes to success unchanged.
                if (!string.IsNullOrWhiteSpace(rs))
                {                    
                        if (_success != null)
                        _success(rs);
                }
                else
                {
                    if (_failure != null)
                        _failure(_tip + "失败");
                }
                rs = null;
                // Runs after the success callback returns, so the references nulled above are no
                // longer held by this handler when Utils.CollectGC is called.
                Utils.CollectGC();
            }
            catch (Exception ex)
            {
                if (_failure != null)
                    _failure(ex.Message);
            }            
        }
        #endregion

        #region Get静态方法
        /// <summary>
        /// GET
        /// </summary>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="url">URL</param>
        /// <param name="headers">自定义头</param>
        /// <param name="success">成功的返回委托(如不需处理返回值传入null即可)</param>
        /// <param name="failure">失败的返回委托(如不需处理返回值传入null即可)</param>
        /// <returns>WebClientEx</returns>
        public static WebClientEx Get(Control control, string tip, string appCode, string host, string url, NameValueCollection headers, SuccessDelegate success, FailureDelegate failure)
        {
            // Stays null only if the constructor throws; if doGet throws, the client was already
            // assigned and is still returned, with the error sent to failure.
            WebClientEx rs = null;
            try
            {
                // GET and POST use a 60-second timeout and the form Content-Type; downloads and
                // uploads below use 180 seconds.
                HttpUtils hwr = new HttpUtils(60, CONTENT_TYPE_FORM, control, tip, appCode, host, headers, success, failure);
                rs = hwr.Web;
                hwr.doGet(url);
            }
            catch (Exception ex)
            {
                // Errors thrown while setting up are reported synchronously on the calling thread,
                // whereas request errors arrive later through the completion handler.
                if (failure != null)
                    failure(ex.Message);
            }
            return rs;
        }
        #endregion
        #region POST（异步）
        /// <summary>
        /// 以POST方式访问URL
        /// </summary>
        /// <param name="url">URL</param>
        private void doPost(string url, NameValueCollection args)
        {
            _url = url;
            _args = args;
            // A null argument collection becomes an empty one, so the POST is still sent with an
            // empty form body instead of throwing.
            if (_args == null)
                _args = new NameValueCollection();
            addIndicator();
            _uri = new Uri(_host + _url);
            _web.UploadValuesCompleted += web_doPostCompleted;
            // UploadValuesAsync form-encodes _args as name=value pairs joined by &; the reply
            // arrives in web_doPostCompleted.
            _web.UploadValuesAsync(_uri, "POST", _args);
        }

        /// <summary>
        /// 以POST方式访问URL返回时
        /// </summary>
        /// <param name="sender">事件目标</param>
        /// <param name="e">事件参数</param>
        private void web_doPostCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            try
            {
                clearIndicator();
                // Same order as the GET handler: indicator first, then cancellation, transport
                // error, and finally a blank or non-blank body.
                if (e.Cancelled)
                    return;
                if (e.Error != null)
                {
                    if (_failure != null)
                        _failure(e.Error.Message);
                    return;
                }
                byte[] data = e.Result;
                // Decoded as UTF-8 regardless of _encoding; a blank reply yields failure with the
                // tip text, not success.
                string rs = System.Text.Encoding.UTF8.GetString(data);
                data = null;
                if (rs == null)
                    rs = "";
                if (!string.IsNullOrWhiteSpace(rs))
                {
                        if (_success != null)
                            _success(rs);
                }
                else
                {
                    if (_failure != null)
                        _failure(_tip + "失败");
                }
                rs = null;
                Utils.CollectGC();
            }
            catch (Exception ex)
            {
                if (_failure != null)
                    _failure(ex.Message);
            }
        }
        #endregion

        #region POST静态方法
        /// <summary>
        /// POST
        /// </summary>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="url">URL</param>
        /// <param name="headers">自定义头</param>
        /// <param name="args">参数</param>
        /// <param name="success">成功的返回委托(如不需处理返回值传入null即可)</param>
        /// <param name="failure">失败的返回委托(如不需处理返回值传入null即可)</param>
        /// <returns>WebClientEx</returns>
        public static WebClientEx Post(Control control, string tip, string appCode, string host, string url, NameValueCollection headers, NameValueCollection args, SuccessDelegate success, FailureDelegate failure)
        {
            WebClientEx rs = null;
            try
            {
                HttpUtils hwr = new HttpUtils(60, CONTENT_TYPE_FORM, control, tip, appCode, host, headers, success, failure);
                rs = hwr.Web;
                hwr.doPost(url, args);
            }
            catch (Exception ex)
            {
                if (failure != null)
                    failure(ex.Message);
            }
            return rs;
        }
        #endregion
        #region 附件（下载、上传）
       

        #region 下载文件（异步事件加入原路径文件URL）
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="downloadUrl">下载文件URL（例如/download?url=FILE_URL，FILE_URL指是服务器上文件相对路径，本方法会进行UrlEncode编码再替换）</param>
        /// <param name="fileUrlField">文件URL路径字段（例如FILE_URL）</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <param name="fileName">本地缓存文件名</param>
        /// <param name="fileExt">文件扩展名</param>
        /// <param name="fileName2">加密后本地缓存文件名</param>
        /// <param name="lastModified">修改时间</param>
        /// <param name="encryptType">加密类型</param>
        /// <param name="needCacheFile">需要缓存文件</param>
        /// <param name="withTimeTicks">加上时间戳</param>
        private void doDownload(string downloadUrl, string fileUrlField, string fileUrl, string fileName, string fileExt, string fileName2, string lastModified, HttpEncryptType encryptType, bool needCacheFile, bool withTimeTicks = true)
        {
            // Every download argument is stored in fields because _web_DownloadFileCompleted needs
            // the file names, encryption type and modified time once the transfer ends.
            _downloadUrl = downloadUrl;
            _fileUrlField = fileUrlField;
            _fileUrl = fileUrl;
            // The value derived from fileUrl is sent to the server in place of the plain path only
            // when encryptType is HasEncrypt.
            _fileUrl2 = Utils.GetEncryptFileName(fileUrl);
            _fileDataField = "";
            _fileName = fileName;
            _fileExt = fileExt;
            _fileName2 = fileName2;
            _lastModified = lastModified;
            _encryptType = encryptType;
            _needCacheFile = needCacheFile;
            addIndicator();
            string _fileUrlx = "";
            string _fileNamex = "";
            // HasEncrypt fetches the encrypted remote path into the encrypted local name;
            // NotNeedEncrypt and NeedEncrypt both fetch the plain path into the plain name.
            if (encryptType == HttpEncryptType.HasEncrypt)
            {
                _fileUrlx = _fileUrl2;
                _fileNamex = _fileName2;
            }
            else
            {
                _fileUrlx = _fileUrl;
                _fileNamex = _fileName;
            }
            // Encoding twice means one server-side decode still leaves the value escaped: "a&b"
            // becomes "a%26b" and then "a%2526b", so the server sees "a%26b" instead of splitting
            // the query string at "&".
            string fileUrlEscape = HttpUtility.UrlEncode(_fileUrlx, _encoding);
            fileUrlEscape = HttpUtility.UrlEncode(fileUrlEscape, _encoding);//服务器端一次UrlDecode去掉加密请求本地时一次，如果不这样FILE_URL里面的“&”会分割掉
            // Replaces every occurrence of the placeholder: "/download?url=FILE_URL" with field
            // "FILE_URL" gives "/download?url=a%2526b".
            _url = _downloadUrl.Replace(fileUrlField, fileUrlEscape);
            // Adds a tick-count parameter, with "&" when a query already exists and "?" otherwise,
            // so each request URL is distinct, for example "/download?url=x&t=637…".
            if (withTimeTicks)
                _url += (_url.Contains("?") ? "&" : "?") + "t=" + DateTime.Now.Ticks.ToString();
            _uri = new Uri(_host + _url);
            _web.DownloadFileCompleted += _web_DownloadFileCompleted;
            // The reply is written straight to _fileNamex; doDownload does no reading of it, so
            // all checks happen in the completion handler.
            _web.DownloadFileAsync(_uri, _fileNamex);
        }

        /// <summary>
        /// WebClient完成下载文件
        /// </summary>
        /// <param name="sender">事件目标</param>
        /// <param name="e">事件参数</param>
        private void _web_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                clearIndicator();
                if (e.Cancelled)
                    return;
                if (e.Error != null)
                {
                    if (_failure != null)
                        _failure(e.Error.Message);
                    return;
                }
                // The server's modified time is stored right after a transfer without error,
                // before the file itself is checked, so a file that then fails the check still has
                // its time recorded.
                if (_needCacheFile)
                {
                    HttpFileCache.SetLastModified(_appCode, _fileUrl, _lastModified);
                }
                // Checks the file that was actually written: the encrypted name for HasEncrypt,
                // the plain name otherwise.
                string localFileName = _fileName;
                if (_encryptType == HttpEncryptType.HasEncrypt)
                    localFileName = _fileName2;
                if (Utils.FileIsExistsAndGood(localFileName))
                {
                        // NeedEncrypt downloads the plain file and encrypts it locally; a
                        // non-blank result from Utils.EncryptFile counts as success, a blank one
                        // as failure.
                        if (_encryptType == HttpEncryptType.NeedEncrypt)
                        {
                            if (!string.IsNullOrWhiteSpace(Utils.EncryptFile(_fileName)))
                            {
                                if (_success != null)
                                    _success(_fileName);
                            }
                            else
                            {
                                if (_failure != null)
                                    _failure("文件加密失败");
                            }
                        }
                        else
                        {
                            // Every success branch passes the plain _fileName, even when the data
                            // sits in the encrypted file.
                            if (_success != null)
                                _success(_fileName);
                        }
                }
                else
                {
                    // Reached when Utils.FileIsExistsAndGood rejects the written file; the message
                    // means the file is damaged or missing.
                    if (_failure != null)
                        _failure("文件已损坏或不存在");
                }
            }
            catch (Exception ex)
            {
                if (_failure != null)
                    _failure(ex.Message);
            }
        }
        #endregion

        #region 缓存文件下载静态方法
        /// <summary>
        /// 缓存文件下载
        /// </summary>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="headers">自定义头</param>
        /// <param name="encryptType">加密类型</param>
        /// <param name="needCacheFile">需要缓存文件</param>
        /// <param name="downloadUrl">下载文件URL（例如/download?url=FILE_URL，FILE_URL指是服务器上文件相对路径，本方法会进行UrlEncode编码再替换）</param>
        /// <param name="fileUrlField">文件URL路径字段（例如FILE_URL）</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <param name="lastModified">最后修改时间</param>
        /// <param name="success">成功的返回委托(如不需处理返回值传入null即可)</param>
        /// <param name="failure">失败的返回委托(如不需处理返回值传入null即可)</param>
        /// <returns>WebClientEx</returns>
        public static WebClientEx Download(Control control, string tip, string appCode, string host, NameValueCollection headers, HttpEncryptType encryptType, bool needCacheFile, string downloadUrl, string fileUrlField, string fileUrl, string lastModified, SuccessDelegate success, FailureDelegate failure)
        {
            WebClientEx rs = null;
            try
            {
                // Despite its name, true here means the file must be fetched from the server;
                // false means the cached copy is used.
                bool isLoadNativeFile = true;
                string fileName = Utils.UrlToFileName(fileUrl);
                string fileExt = System.IO.Path.GetExtension(fileName);
                // Both names are derived from fileUrl, so the cache location depends only on the
                // remote path, not on host or appCode.
                string fileEncryptName = Utils.GetEncryptFileName(fileName);
                if (needCacheFile)
                {
                    ///判断缓存文件是否存在
                    string fileName2 = fileName;
                    // Any type other than NotNeedEncrypt checks the encrypted copy, since
                    // NeedEncrypt and HasEncrypt both leave an encrypted file behind on success.
                    if (encryptType != HttpEncryptType.NotNeedEncrypt)
                        fileName2 = fileEncryptName;
                    if (Utils.FileIsExistsAndGood(fileName2)) ///文件存在
                    {
                        ///比较缓存文件和下载文件修改时间
                        long lastModifiedTicks = DateTime.Parse(lastModified).Ticks;
                        // The cache time is looked up by appCode and remote path; lastModified is
                        // parsed above before this lookup, so an unparsable value throws and goes
                        // to failure.
                        string cacheUriLastModifiedString = HttpFileCache.GetLastModified(appCode, fileUrl);
                        if (!string.IsNullOrWhiteSpace(cacheUriLastModifiedString))
                        {
                            long cacheUriLastModifiedTicks = DateTime.Parse(cacheUriLastModifiedString).Ticks;
                            // The cache is reused when its stored time is not older: stored ticks
                            // 100 against server ticks 90 or 100 skips the download, while stored
                            // ticks 80 downloads again.
                            if (cacheUriLastModifiedTicks >= lastModifiedTicks)
                                isLoadNativeFile = false;
                        }
                        else
                        {
                            // A good file with no recorded time is adopted: the server's time is
                            // recorded and the existing file used without downloading.
                            HttpFileCache.SetLastModified(appCode, fileUrl, lastModified);
                            isLoadNativeFile = false;
                        }
                    }
                }
                // Before downloading, old plain and encrypted copies are deleted so a failed
                // transfer cannot leave a stale file that passes the existence check.
                if (isLoadNativeFile)
                {
                    if (System.IO.File.Exists(fileName))
                        System.IO.File.Delete(fileName);
                    if (encryptType != HttpEncryptType.NotNeedEncrypt && System.IO.File.Exists(fileEncryptName))
                        System.IO.File.Delete(fileEncryptName);
                    // The download target's folder is created first; WebClient does not create
                    // missing directories for the output file.
                    string fileDir = System.IO.Path.GetDirectoryName(fileName);
                    if (!System.IO.Directory.Exists(fileDir))
                        System.IO.Directory.CreateDirectory(fileDir);
                    // Only this branch creates an HttpUtils, so the cache-hit path shows no
                    // indicator and returns a null client.
                    HttpUtils hwr = new HttpUtils(180, CONTENT_TYPE_FORM, control, tip, appCode, host, headers, success, failure);
                    rs = hwr.Web;
                    hwr.doDownload(downloadUrl, fileUrlField, fileUrl, fileName, fileExt, fileEncryptName, lastModified, encryptType, needCacheFile, true);
                }
                else
                {
                    // On a cache hit, success is called synchronously before Download returns,
                    // with the plain local file name.
                    if (success != null)
                        success(fileName);
                }
            }
            catch (Exception ex)
            {
                if (failure != null)
                    failure(ex.Message);
            }
            return rs;
        }
        #endregion

        #region 上传表单数据拼接
        /// <summary>
        /// 添加段落符
        /// </summary>
        /// <param name="data">表单数据</param>
        private void addCrlf(List<byte> data)
        {
            // Each line of the multipart body ends with CR LF, encoded with _encoding, which is
            // UTF-8.
            byte[] bytes = _encoding.GetBytes(CRLF);
            data.AddRange(bytes);
        }

        /// <summary>
        /// 添加过场码
        /// </summary>
        /// <param name="data">表单数据</param>
        private void addBoundary(List<byte> data)
        {
            // A part starts with "--" followed by the boundary text from CONTENT_TYPE_FILE, so the
            // delimiter in the body matches the boundary declared in the Content-Type header.
            string boundary = "--" + BOUNDARY + CRLF;
            byte[] bytes = _encoding.GetBytes(boundary);
            data.AddRange(bytes);
        }

        /// <summary>
        /// 添加结束过场码
        /// </summary>
        /// <param name="data">表单数据</param>
        private void addFinalBoundary(List<byte> data)
        {
            // The closing delimiter adds "--" after the boundary; without it the server cannot
            // tell the last part has ended.
            string boundary = "--" + BOUNDARY + "--" + CRLF;
            byte[] bytes = _encoding.GetBytes(boundary);
            data.AddRange(bytes);
        }

        /// <summary>
        /// 添加文件表单数据
        /// </summary>
        /// <param name="data">表单数据</param>
        /// <param name="name">字段名</param>
        /// <param name="fileName">本地文件名</param>
        /// <param name="mimeType">文件类型</param>
        private void addFormData(List<byte> data, string name, string fileName, string mimeType)
        {
            // A missing file throws here, before any request is made, and Upload reports it
            // through failure.
            if (!System.IO.File.Exists(fileName))
                throw new Exception("文件不存在");
            System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The whole file is held in memory and later copied again into the List<byte>, so body
            // size grows with file size. A single Read call is relied on to fill the buffer.
            byte[] fileData = new byte[fs.Length];
            fs.Read(fileData, 0, fileData.Length);
            fs.Close();
            fs.Dispose();
            string shortName = System.IO.Path.GetFileName(fileName);
            addBoundary(data);
            // Only the file's short name is sent, for example "C:\docs\a.pdf" becomes
            // filename="a.pdf"; field and file names are inserted without escaping.
            string line = string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"", name, shortName);
            byte[] bytes = _encoding.GetBytes(line);
            data.AddRange(bytes);
            addCrlf(data);
            line = string.Format("Content-Type: {0}", mimeType);
            bytes = _encoding.GetBytes(line);
            data.AddRange(bytes);
            // The two CRLFs end the Content-Type line and add the blank line that separates part
            // headers from the raw file bytes.
            addCrlf(data);
            addCrlf(data);
            // File bytes go in unchanged, not re-encoded; the CRLF after them belongs to the next
            // delimiter.
            data.AddRange(fileData);
            addCrlf(data);
        }

        /// <summary>
        /// 添加普通表单数据
        /// </summary>
        /// <param name="data">表单数据</param>
        /// <param name="name">字段名</param>
        /// <param name="value">字段值</param>
        private void addFormData(List<byte> data, string name, string value)
        {
            // Resulting part: "--" + boundary, CRLF, Content-Disposition line with the name, an
            // empty line, the value text, CRLF.
            addBoundary(data);
            string line = string.Format("Content-Disposition: form-data; name=\"{0}\"", name);
            byte[] bytes = _encoding.GetBytes(line);
            data.AddRange(bytes);
            addCrlf(data);
            addCrlf(data);
            // A null value formats to an empty string, so the field is still sent with an empty
            // body.
            line = string.Format("{0}", value);
            bytes = _encoding.GetBytes(line);
            data.AddRange(bytes);
            addCrlf(data);
        }
        #endregion

        #region 上传文件（异步）
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="uploadUrl">上传文件URL（FILE_URL会进行UrlEncode编码再替换）</param>
        /// <param name="fileUrlField">文件URL路径字段（例如FILE_URL）</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <param name="fileDataField">文件数据字段</param>
        /// <param name="fileName">本地文件名</param>
        /// <param name="mimeType">文件类型</param>
        /// <param name="args">参数</param>
        private void doUpload(string uploadUrl, string fileUrlField, string fileUrl, string fileDataField, string fileName, string mimeType, NameValueCollection args)
        {
            _uploadUrl = uploadUrl;
            _fileUrlField = fileUrlField;
            _fileUrl = fileUrl;
            _fileDataField = fileDataField;
            addIndicator();
            // Same double escaping as in doDownload, so one server-side decode leaves "&" in the
            // path as "%26".
            string fileUrlEscape = HttpUtility.UrlEncode(fileUrl, _encoding);
            fileUrlEscape = HttpUtility.UrlEncode(fileUrlEscape, _encoding);
            _url = _uploadUrl.Replace(fileUrlField, fileUrlEscape);
            _uri = new Uri(_host + _url);
            List<byte> data = new List<byte>();
            // The file part always comes first, followed by one text part for each key in args.
            addFormData(data, fileDataField, fileName, mimeType);
            // For a key that was added more than once, args[key] returns the values joined by
            // commas as one field value.
            if (args != null && args.Count > 0)
            {
                foreach (string key in args)
                {
                    string value = args[key];
                    addFormData(data, key, value);
                }
            }
            // The body is complete only after the closing delimiter; it is then converted to an
            // array and posted as raw bytes.
            addFinalBoundary(data);
            _web.UploadDataCompleted += _web_UploadDataCompleted;
            // The multipart Content-Type set in the constructor travels with this POST, and the
            // reply reaches _web_UploadDataCompleted.
            _web.UploadDataAsync(_uri, "POST", data.ToArray());
        }

        /// <summary>
        /// WebClient完成上传文件
        /// </summary>
        /// <param name="sender">事件目标</param>
        /// <param name="e">事件参数</param>
        private void _web_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            try
            {
                clearIndicator();
                if (e.Cancelled)
                    return;
                if (e.Error != null)
                {
                    if (_failure != null)
                        _failure(e.Error.Message);
                    return;
                }
                byte[] data = e.Result;
                // Decoded as UTF-8; a blank server reply is treated as failure just as in the GET
                // and POST handlers.
                string rs = System.Text.Encoding.UTF8.GetString(data);
                if (rs == null)
                    rs = "";
                if (!string.IsNullOrWhiteSpace(rs))
                {
                    if (_success != null)
                        _success(rs);
                }
                else
                {
                    if (_failure != null)
                        _failure(_tip + "失败");
                }
            }
            catch (Exception ex)
            {
                if (_failure != null)
                    _failure(ex.Message);
            }
        }
        #endregion

        #region 上传文件静态方法
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="headers">自定义头</param>
        /// <param name="uploadUrl">上传文件URL</param>
        /// <param name="fileUrlField">文件URL路径字段（例如FILE_URL）</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <param name="fileDataField">文件数据字段</param>
        /// <param name="fileName">本地文件名</param>
        /// <param name="mimeType">文件类型</param>
        /// <param name="args">参数</param>
        /// <param name="success">成功的返回委托(如不需处理返回值传入null即可)</param>
        /// <param name="failure">失败的返回委托(如不需处理返回值传入null即可)</param>
        /// <returns>WebClientEx</returns>
        public static WebClientEx Upload(Control control, string tip, string appCode, string host, NameValueCollection headers, string uploadUrl, string fileUrlField, string fileUrl, string fileDataField, string fileName, string mimeType, NameValueCollection args, SuccessDelegate success, FailureDelegate failure)
        {
            WebClientEx rs = null;
            try
            {
                // The multipart Content-Type carries the boundary, so the body built in doUpload
                // must use the same BOUNDARY constant.
                HttpUtils hwr = new HttpUtils(180, CONTENT_TYPE_FILE, control, tip, appCode, host, headers, success, failure);
                rs = hwr.Web;
                hwr.doUpload(uploadUrl, fileUrlField, fileUrl, fileDataField, fileName, mimeType, args);
            }
            catch (Exception ex)
            {
                if (failure != null)
                    failure(ex.Message);
            }
            return rs;
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// WebClient扩充
    /// </summary>
    public class WebClientEx : WebClient
    {
        /// <summary>
        /// 超时
        /// </summary>
        private int _timeout;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="timeout"></param>
        public WebClientEx(int timeout)
            : base()
        {
            // Seconds as given by HttpUtils: 60 for GET and POST, 180 for downloads and uploads.
            _timeout = timeout;
        }

        /// <summary>
        /// 重写WebRequest生成方法
        /// </summary>
        /// <param name="address">访问的URI</param>
        /// <returns>WebRequest</returns>
        protected override WebRequest GetWebRequest(Uri address)
        {
            HttpWebRequest request = null;
            try
            {
                // The cast assumes an HTTP or HTTPS address; any other scheme throws here and is
                // reported below.
                request = (HttpWebRequest)base.GetWebRequest(address);
                // Seconds become milliseconds: 60 gives 60000 ms for the connection wait and the
                // same for each read or write on the stream.
                request.Timeout = 1000 * _timeout;
                request.ReadWriteTimeout = 1000 * _timeout;
            }
            catch (Exception ex)
            {
                // Shows a blocking message box instead of rethrowing, which also happens when this
                // runs on a worker thread.
                System.Windows.Forms.MessageBox.Show("WebClientEx.WebRequest出错：" + ex.ToString(), "提醒");
            }
            // Null after a failure; WebClient then fails the call, which reaches the caller as an
            // exception or as the completion event's Error.
            return request;
        }
    }
}
