using System;

namespace RaltaFen.Net.Http
{
    /// <summary>
    /// 批量下载（HttpQueue）的一个文件
    /// </summary>
    public class HttpDownItem
    {
        /// <summary>
        /// 文件URL路径（服务器上的相对路径）
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 最后修改时间（与本地缓存比较，较新时重新下载）
        /// </summary>
        public string LastModified { get; set; }

        /// <summary>
        /// 本地文件名（下载成功后填入）
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 下载出错时的提示（成功时为空）
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
