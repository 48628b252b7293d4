// 替身（stand-in）：briveria_http_server.exe 读取 multipart/form-data 上传（原服务器不在仓库中）。
// 客户端 HttpUtils.doUpload 的格式：boundary=--WinFormBoundary0Zx14dFeBqFhBtjV--（边界本身以 -- 开头和结尾），
// 先是文件部分（Content-Disposition 带 filename，再一行 Content-Type），后面是各文本部分。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveriaHttpServer
{
    internal static class Multipart
    {
        internal sealed class Part
        {
            public string Name;
            public string FileName;
            public byte[] Data;
        }

        public static List<Part> Parse(HttpListenerRequest req)
        {
            string contentType = req.ContentType ?? "";
            Match m = Regex.Match(contentType, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) || !m.Success)
            {
                throw new HttpError(400, "需要 multipart/form-data");
            }
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            return Parse(body, m.Groups[1].Value.Trim());
        }

        public static List<Part> Parse(byte[] body, string boundary)
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] nextDelimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            List<Part> parts = new List<Part>();
            int pos = indexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-')
                {
                    break; // 结束边界
                }
                if (start + 1 < body.Length && body[start] == '\r' && body[start + 1] == '\n')
                {
                    start += 2;
                }
                int end = indexOf(body, nextDelimiter, start);
                if (end < 0)
                {
                    break;
                }
                int headEnd = indexOf(body, headerEnd, start);
                if (headEnd >= 0 && headEnd < end)
                {
                    string headers = Encoding.UTF8.GetString(body, start, headEnd - start);
                    Part part = new Part();
                    Match name = Regex.Match(headers, "\\bname=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                    Match fileName = Regex.Match(headers, "\\bfilename=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                    part.Name = name.Success ? name.Groups[1].Value : "";
                    part.FileName = fileName.Success ? fileName.Groups[1].Value : null;
                    int dataStart = headEnd + headerEnd.Length;
                    part.Data = new byte[end - dataStart];
                    Buffer.BlockCopy(body, dataStart, part.Data, 0, part.Data.Length);
                    parts.Add(part);
                }
                pos = end + 2;
            }
            return parts;
        }

        private static int indexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = Math.Max(0, from); i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
