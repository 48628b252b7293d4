using System;
using System.Collections.Generic;
using System.IO;
using RaltaFen.Data;

namespace RaltaFen.Net.Http
{
    /// <summary>
    /// 已下载文件的索引：记录每个文件URL的最后修改时间，存放在应用程序缓存目录的 FILE_DICTS_DB（SQLite）里
    /// </summary>
    public class HttpFileCache
    {
        /// <summary>
        /// 索引数据库文件名（在 Utils.GetAppCachePath(appCode) 目录下；清理缓存时保留，清理文件时一起删除）
        /// </summary>
        public const string FILE_DICTS_DB = "FileDicts.db";

        /// <summary>
        /// 已建好表的数据库
        /// </summary>
        private static readonly HashSet<string> readyDbs = new HashSet<string>();

        private static readonly object locker = new object();

        /// <summary>
        /// 应用程序的索引数据库（没有则创建）
        /// </summary>
        private static SqlHelper getDB(string appCode)
        {
            if (string.IsNullOrWhiteSpace(appCode))
            {
                throw new ArgumentException("应用程序编号不能为空", "appCode");
            }
            string cachePath = Utils.GetAppCachePath(appCode);
            string dbFile = cachePath + Path.DirectorySeparatorChar + FILE_DICTS_DB;
            SqlHelper sh = SqlHelper.DB(new SqlConnInfo
            {
                Provider = SqlHelper.PROVIDER_SQLITE,
                ConnStr = "Data Source=" + dbFile
            });
            lock (locker)
            {
                if (!readyDbs.Contains(dbFile) || !File.Exists(dbFile))
                {
                    if (!Directory.Exists(cachePath))
                    {
                        Directory.CreateDirectory(cachePath);
                    }
                    sh.ExecuteNonQuery("create table if not exists FileDicts (url text primary key, lastModified text)", null);
                    readyDbs.Add(dbFile);
                }
            }
            return sh;
        }

        /// <summary>
        /// 取文件的最后修改时间
        /// </summary>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <returns>最后修改时间，没有记录时为空字符串</returns>
        public static string GetLastModified(string appCode, string fileUrl)
        {
            if (string.IsNullOrWhiteSpace(fileUrl))
            {
                return "";
            }
            object val = SqlUtils.GetValue(getDB(appCode), "select lastModified from FileDicts where url=@url",
                SqlParams.Inst().AddParam("url", fileUrl), "");
            return val.ToString();
        }

        /// <summary>
        /// 记录文件的最后修改时间
        /// </summary>
        /// <param name="appCode">应用程序编号</param>
        /// <param name="fileUrl">文件URL路径</param>
        /// <param name="lastModified">最后修改时间</param>
        public static void SetLastModified(string appCode, string fileUrl, string lastModified)
        {
            if (string.IsNullOrWhiteSpace(fileUrl))
            {
                return;
            }
            getDB(appCode).ExecuteNonQuery("insert or replace into FileDicts (url, lastModified) values (@url, @lastModified)",
                SqlParams.Inst().AddParam("url", fileUrl).AddParam("lastModified", lastModified ?? ""));
        }
    }
}
