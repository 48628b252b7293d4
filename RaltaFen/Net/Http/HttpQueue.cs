using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace RaltaFen.Net.Http
{
    /// <summary>
    /// 批量下载：队列里的文件（HttpDownItem）逐个经 HttpUtils.Download 下载（或取本地缓存），全部完成后回调
    /// </summary>
    public class HttpQueue
    {
        #region 委托
        /// <summary>
        /// 全部完成委托
        /// </summary>
        /// <param name="data">下载结果：键为文件URL，值为 HttpDownItem（FileName 为本地文件名，出错的 ErrorMsg 有提示）</param>
        public delegate void SuccessDelegate(Hashtable data);

        /// <summary>
        /// 失败委托
        /// </summary>
        /// <param name="msg">错误提示</param>
        public delegate void FailureDelegate(string msg);
        #endregion

        #region 内部变量
        private Control _control;
        private string _tip;
        private string _appCode;
        private string _host;
        private NameValueCollection _headers;
        private HttpEncryptType _encryptType;
        private bool _needCacheFile;
        private string _downloadUrl;
        private string _fileUrlField;
        private Queue _queue;
        private SuccessDelegate _success;
        private FailureDelegate _failure;
        private bool _ignoreError;
        private Hashtable _result = new Hashtable();
        #endregion

        #region 批量下载静态方法
        /// <summary>
        /// 批量下载
        /// </summary>
        /// <param name="control">显示提示的面板(传入null则不显示)</param>
        /// <param name="tip">提示信息</param>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="host">请求的HOST</param>
        /// <param name="headers">自定义头</param>
        /// <param name="encryptType">加密类型</param>
        /// <param name="needCacheFile">需要缓存文件</param>
        /// <param name="downloadUrl">下载文件URL（含 fileUrlField）</param>
        /// <param name="fileUrlField">文件URL路径字段</param>
        /// <param name="queues">HttpDownItem 队列</param>
        /// <param name="success">全部完成的回调</param>
        /// <param name="failure">失败的回调</param>
        /// <param name="ignoreError">某个文件出错时继续下载其余文件（出错的项带 ErrorMsg）；为false时停止并回调 failure</param>
        /// <returns>HttpQueue</returns>
        public static HttpQueue download(Control control, string tip, string appCode, string host, NameValueCollection headers,
            HttpEncryptType encryptType, bool needCacheFile, string downloadUrl, string fileUrlField, Queue queues,
            SuccessDelegate success, FailureDelegate failure, bool ignoreError = true)
        {
            HttpQueue q = new HttpQueue();
            q._control = control;
            q._tip = tip;
            q._appCode = appCode;
            q._host = host;
            q._headers = headers;
            q._encryptType = encryptType;
            q._needCacheFile = needCacheFile;
            q._downloadUrl = downloadUrl;
            q._fileUrlField = fileUrlField;
            q._queue = queues ?? new Queue();
            q._success = success;
            q._failure = failure;
            q._ignoreError = ignoreError;
            q.next();
            return q;
        }
        #endregion

        #region 逐个下载
        /// <summary>
        /// 下载队列中的下一个文件，队列空时回调成功
        /// </summary>
        private void next()
        {
            if (_queue.Count == 0)
            {
                if (_success != null)
                    _success(_result);
                return;
            }
            HttpDownItem item = _queue.Dequeue() as HttpDownItem;
            if (item == null || string.IsNullOrWhiteSpace(item.Url))
            {
                itemFailed(item, "下载项没有文件URL");
                return;
            }
            if (_result.ContainsKey(item.Url))
            {
                //同一文件已下载
                HttpDownItem done = (HttpDownItem)_result[item.Url];
                item.FileName = done.FileName;
                item.ErrorMsg = done.ErrorMsg;
                next();
                return;
            }
            HttpUtils.Download(_control, _tip, _appCode, _host, _headers, _encryptType, _needCacheFile, _downloadUrl, _fileUrlField,
                item.Url, item.LastModified,
                (data) =>
                {
                    item.FileName = data;
                    item.ErrorMsg = "";
                    _result[item.Url] = item;
                    next();
                },
                (msg) =>
                {
                    itemFailed(item, msg);
                });
        }

        /// <summary>
        /// 一个文件出错
        /// </summary>
        private void itemFailed(HttpDownItem item, string msg)
        {
            string url = (item != null) ? item.Url : "";
            if (item != null)
            {
                item.ErrorMsg = msg;
                if (!string.IsNullOrWhiteSpace(url))
                    _result[url] = item;
            }
            if (_ignoreError)
            {
                next();
            }
            else
            {
                _queue.Clear();
                if (_failure != null)
                    _failure(url + "：" + msg);
            }
        }
        #endregion
    }
}
