// 替身（stand-in）：briveria_http_server.exe 的 fileService（原服务器不在仓库中）。
// 云端：upload.action（multipart，文件部分名 fileData，再加 entityName/entityField/entityId）、
//       download/{E}.action、clear.action；文件存在 <数据目录>/files/hw/file/...，逐字节原样返回。
// 老师机 18701（学生端用，URL 不带 .action）：download/{E}、upload/{E}（部分名 file）、listfile/{E}、removefile/{E}，
//       读写老师机本地数据根目录（LanRoot）：/hw/cache/<缓存>.db、/hw/file/...（老师机已加密的无扩展名缓存）、/hw/StudentFile/... 。
// {E} 是客户端两次 UrlEncode 的文件 URL（HttpUtils.doDownload/doUpload）。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>
        /// 允许上传的文件类型（AppHttp 的选择框：jpg/png/bmp/gif/mp4/mp3）
        /// </summary>
        private static readonly Dictionary<string, string> MIME_TYPES = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png", "image/png" },
            { ".bmp", "image/bmp" },
            { ".gif", "image/gif" },
            { ".mp4", "video/mp4" },
            { ".mp3", "audio/mpeg" }
        };

        private static readonly Regex NAME = new Regex("^[A-Za-z][A-Za-z0-9]*$");

        private Reply fileService(HttpListenerRequest req, string rest)
        {
            if (rest == "upload.action")
            {
                return cloudUpload(req);
            }
            if (rest == "clear.action")
            {
                int q = req.RawUrl.IndexOf('?');
                return cloudClear(readParams(req, q >= 0 ? req.RawUrl.Substring(q + 1) : ""));
            }
            int slash = rest.IndexOf('/');
            if (slash <= 0)
            {
                throw new HttpError(404, "not found");
            }
            string action = rest.Substring(0, slash);
            string encoded = rest.Substring(slash + 1);
            if (action == "download" && encoded.EndsWith(".action", StringComparison.Ordinal))
            {
                return cloudDownload(decodeFileUrl(encoded.Substring(0, encoded.Length - ".action".Length)));
            }
            string fileUrl = decodeFileUrl(encoded);
            switch (action)
            {
                case "download":
                    return lanDownload(fileUrl);
                case "upload":
                    return lanUpload(req, fileUrl);
                case "listfile":
                    return lanList(fileUrl);
                case "removefile":
                    return lanRemove(fileUrl);
            }
            throw new HttpError(404, "not found");
        }

        /// <summary>
        /// 去掉两层编码：路径那层（%25 → %），再 UrlDecode（+ → 空格）
        /// </summary>
        private static string decodeFileUrl(string encoded)
        {
            string fileUrl = HttpUtility.UrlDecode(Uri.UnescapeDataString(encoded), Encoding.UTF8);
            if (!fileUrl.StartsWith("/hw/", StringComparison.Ordinal) || fileUrl.Contains("\\") || fileUrl.Split('/').Any(s => s == ".." || s == "."))
            {
                throw new HttpError(400, "文件路径无效");
            }
            return fileUrl;
        }

        /// <summary>
        /// 文件 URL 在某根目录下的路径（不能跑出根目录）
        /// </summary>
        private static string under(string root, string fileUrl)
        {
            string path = Path.GetFullPath(Path.Combine(root, fileUrl.TrimStart('/').Replace('/', Path.DirectorySeparatorChar)));
            string fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!path.StartsWith(fullRoot, StringComparison.Ordinal))
            {
                throw new HttpError(400, "文件路径无效");
            }
            return path;
        }

        private static string mimeOf(string fileName)
        {
            string mime;
            return MIME_TYPES.TryGetValue(Path.GetExtension(fileName), out mime) ? mime : "application/octet-stream";
        }

        #region 云端
        private Reply cloudUpload(HttpListenerRequest req)
        {
            List<Multipart.Part> parts = Multipart.Parse(req);
            Multipart.Part file = parts.FirstOrDefault(p => p.Name == "fileData") ?? parts.FirstOrDefault(p => p.FileName != null);
            if (file == null)
            {
                throw new HttpError(400, "没有文件");
            }
            string entityName = textPart(parts, "entityName");
            string entityField = textPart(parts, "entityField");
            int entityId;
            int.TryParse(textPart(parts, "entityId"), NumberStyles.Integer, CultureInfo.InvariantCulture, out entityId);
            string ext = Path.GetExtension(file.FileName ?? "").ToLowerInvariant();
            if (!MIME_TYPES.ContainsKey(ext))
            {
                throw new HttpError(415, "不支持的文件类型");
            }
            JObject row = entityRow(entityName, entityField, entityId);

            string fieldCap = char.ToUpperInvariant(entityField[0]) + entityField.Substring(1);
            string fileUrl = "/hw/file/" + entityName + "/" + fieldCap + "/" + fieldCap + entityId.ToString(CultureInfo.InvariantCulture) + ext;
            string oldUrl = EntityStore.TextOf(row[entityField]);
            if (oldUrl != fileUrl)
            {
                deleteStoredFile(oldUrl);
            }
            string path = under(FilesDir, fileUrl);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file.Data);
            row[entityField] = fileUrl;
            bumpLastModified(row);
            store.Save(entityName);
            return Reply.Text(fileUrl);
        }

        private Reply cloudClear(System.Collections.Specialized.NameValueCollection prms)
        {
            string entityName = prms["entityName"] ?? "";
            string entityField = prms["entityField"] ?? "";
            JObject row = entityRow(entityName, entityField, optInt(prms, "entityId", 0));
            deleteStoredFile(EntityStore.TextOf(row[entityField]));
            row[entityField] = "";
            bumpLastModified(row);
            store.Save(entityName);
            return Reply.Text("1");
        }

        private Reply cloudDownload(string fileUrl)
        {
            string path = under(FilesDir, fileUrl);
            if (!File.Exists(path))
            {
                throw new HttpError(404, "文件不存在");
            }
            Reply reply = Reply.Bytes(File.ReadAllBytes(path), mimeOf(path));
            reply.LastModified = File.GetLastWriteTime(path);
            return reply;
        }

        /// <summary>
        /// 上传/清除的目标行：实体存在、字段是字符串字段
        /// </summary>
        private JObject entityRow(string entityName, string entityField, int entityId)
        {
            if (!NAME.IsMatch(entityName ?? "") || !NAME.IsMatch(entityField ?? "") || !store.HasEntity(entityName))
            {
                throw new HttpError(400, "entityName/entityField 无效");
            }
            JObject row = store.FindById(entityName, entityId);
            if (row == null)
            {
                throw new HttpError(404, entityName + " 不存在");
            }
            JObject template = store.Template(entityName);
            JToken sample = template != null ? template[entityField] : row[entityField];
            if (sample == null || sample.Type != JTokenType.String)
            {
                throw new HttpError(400, "字段不能存文件：" + entityField);
            }
            return row;
        }

        private static string textPart(List<Multipart.Part> parts, string name)
        {
            Multipart.Part part = parts.FirstOrDefault(p => p.Name == name && p.FileName == null);
            return part == null ? "" : Encoding.UTF8.GetString(part.Data);
        }

        /// <summary>
        /// 文件变了，行的 lastModified 一定要比原来新（客户端只在它变新时重新下载）
        /// </summary>
        private static void bumpLastModified(JObject row)
        {
            DateTime next = DateTime.Now;
            next = new DateTime(next.Year, next.Month, next.Day, next.Hour, next.Minute, next.Second);
            DateTime old;
            if (DateTime.TryParse(EntityStore.TextOf(row["lastModified"]), CultureInfo.InvariantCulture, DateTimeStyles.None, out old) && old >= next)
            {
                next = old.AddSeconds(1);
            }
            row["lastModified"] = next.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private void deleteStoredFile(string fileUrl)
        {
            if (fileUrl.StartsWith("/hw/file/", StringComparison.Ordinal) && !fileUrl.Contains(".."))
            {
                string path = under(FilesDir, fileUrl);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// 删除行时一并删除它名下的文件
        /// </summary>
        private void deleteOwnedFiles(JObject row)
        {
            foreach (JProperty p in row.Properties())
            {
                if (p.Value.Type == JTokenType.String)
                {
                    deleteStoredFile((string)p.Value);
                }
            }
        }
        #endregion

        #region 老师机（学生端）
        /// <summary>
        /// 老师机上的文件：正常路径；客户端 Utils.UrlToFileName 在非 Windows 上拼出的 "根目录\hw\..." 文件名也认
        /// </summary>
        private string lanFile(string fileUrl)
        {
            string path = under(LanRoot, fileUrl);
            if (File.Exists(path))
            {
                return path;
            }
            string windowsStyle = LanRoot.TrimEnd(Path.DirectorySeparatorChar) + fileUrl.Replace('/', '\\');
            if (Path.DirectorySeparatorChar != '\\' && File.Exists(windowsStyle))
            {
                return windowsStyle;
            }
            return null;
        }

        private Reply lanDownload(string fileUrl)
        {
            string path = lanFile(fileUrl);
            if (path == null)
            {
                throw new HttpError(404, "文件不存在");
            }
            Reply reply = Reply.Bytes(File.ReadAllBytes(path), mimeOf(path));
            reply.LastModified = File.GetLastWriteTime(path);
            return reply;
        }

        private Reply lanUpload(HttpListenerRequest req, string fileUrl)
        {
            List<Multipart.Part> parts = Multipart.Parse(req);
            Multipart.Part file = parts.FirstOrDefault(p => p.Name == "file") ?? parts.FirstOrDefault(p => p.FileName != null);
            if (file == null)
            {
                throw new HttpError(400, "没有文件");
            }
            string path = under(LanRoot, fileUrl);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file.Data);
            return Reply.Text(fileUrl);
        }

        private Reply lanList(string dirUrl)
        {
            string dir = under(LanRoot, dirUrl);
            if (!Directory.Exists(dir))
            {
                throw new HttpError(404, "目录不存在");
            }
            string[] names = Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            return Reply.Text(string.Join("\r\n", names));
        }

        private Reply lanRemove(string fileUrl)
        {
            if (fileUrl.StartsWith("/hw/file/", StringComparison.Ordinal))
            {
                throw new HttpError(403, "不能删除缓存文件");
            }
            string path = lanFile(fileUrl);
            if (path == null)
            {
                throw new HttpError(404, "文件不存在");
            }
            File.Delete(path);
            return Reply.Text("1");
        }
        #endregion
    }
}
