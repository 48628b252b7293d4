// 替身（stand-in）：briveria_http_server.exe 的种子文件。原服务器的图片和视频不在仓库中；启动时为数据里
// 引用到、但 files/ 下还没有的每个 /hw/file/... 生成一个小文件：图片为 64x64 PNG（底色随路径变化，画米字格），
// .mp4 为只有文件头的最小 MP4（不能播放），.mp3 为一帧静音。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    internal static class SeedFiles
    {
        private const int SIZE = 64;

        public static void EnsureFiles(EntityStore store, string filesDir)
        {
            foreach (string entity in store.EntityNames().ToList())
            {
                foreach (JObject row in store.Rows(entity))
                {
                    foreach (JProperty p in row.Properties())
                    {
                        string url = p.Value.Type == JTokenType.String ? (string)p.Value : "";
                        if (!url.StartsWith("/hw/file/", StringComparison.Ordinal) || url.Contains(".."))
                        {
                            continue;
                        }
                        string path = Path.Combine(filesDir, url.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
                        if (!File.Exists(path))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            File.WriteAllBytes(path, Make(url));
                        }
                    }
                }
            }
        }

        public static byte[] Make(string url)
        {
            string ext = Path.GetExtension(url).ToLowerInvariant();
            if (ext == ".mp4")
            {
                return MakeMp4();
            }
            if (ext == ".mp3")
            {
                return MakeMp3();
            }
            return MakePng(url);
        }

        #region PNG
        public static byte[] MakePng(string key)
        {
            uint h = 2166136261;
            foreach (char c in key)
            {
                h = (h ^ c) * 16777619;
            }
            byte r = (byte)(180 + (h & 0x3F)), g = (byte)(180 + ((h >> 6) & 0x3F)), b = (byte)(180 + ((h >> 12) & 0x3F));
            int bar = 12 + (int)((h >> 18) % 40);
            byte[] raw = new byte[SIZE * (SIZE * 3 + 1)];
            int k = 0;
            for (int y = 0; y < SIZE; y++)
            {
                raw[k++] = 0; // 过滤方式：无
                for (int x = 0; x < SIZE; x++)
                {
                    bool border = x < 2 || y < 2 || x >= SIZE - 2 || y >= SIZE - 2;
                    bool grid = (x == SIZE / 2 || y == SIZE / 2 || x == y || x == SIZE - 1 - y) && ((x + y) / 3) % 2 == 0;
                    bool stroke = y >= bar && y < bar + 6 && x >= 12 && x < SIZE - 12;
                    if (border || grid)
                    {
                        raw[k++] = 200; raw[k++] = 50; raw[k++] = 50;
                    }
                    else if (stroke)
                    {
                        raw[k++] = 30; raw[k++] = 30; raw[k++] = 30;
                    }
                    else
                    {
                        raw[k++] = r; raw[k++] = g; raw[k++] = b;
                    }
                }
            }
            using (MemoryStream png = new MemoryStream())
            {
                png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
                byte[] ihdr = new byte[13];
                putBE(ihdr, 0, SIZE);
                putBE(ihdr, 4, SIZE);
                ihdr[8] = 8;  // 位深
                ihdr[9] = 2;  // RGB
                chunk(png, "IHDR", ihdr);
                chunk(png, "IDAT", zlibStored(raw));
                chunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        /// <summary>
        /// zlib 流，数据放在不压缩的 deflate 块里（不依赖本机压缩库）
        /// </summary>
        private static byte[] zlibStored(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0x78);
                ms.WriteByte(0x01);
                int pos = 0;
                do
                {
                    int len = Math.Min(65535, data.Length - pos);
                    ms.WriteByte((byte)(pos + len >= data.Length ? 1 : 0));
                    ms.WriteByte((byte)(len & 0xFF));
                    ms.WriteByte((byte)(len >> 8));
                    ms.WriteByte((byte)(~len & 0xFF));
                    ms.WriteByte((byte)((~len >> 8) & 0xFF));
                    ms.Write(data, pos, len);
                    pos += len;
                }
                while (pos < data.Length);
                uint a = 1, b = 0;
                foreach (byte x in data)
                {
                    a = (a + x) % 65521;
                    b = (b + a) % 65521;
                }
                byte[] adler = new byte[4];
                putBE(adler, 0, (int)((b << 16) | a));
                ms.Write(adler, 0, 4);
                return ms.ToArray();
            }
        }

        private static void chunk(Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4];
            putBE(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(typeAndData, 0, typeAndData.Length);
            byte[] crc = new byte[4];
            putBE(crc, 0, (int)crc32(typeAndData));
            s.Write(crc, 0, 4);
        }

        private static uint crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte x in data)
            {
                crc ^= x;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }

        private static void putBE(byte[] buf, int offset, int value)
        {
            buf[offset] = (byte)(value >> 24);
            buf[offset + 1] = (byte)(value >> 16);
            buf[offset + 2] = (byte)(value >> 8);
            buf[offset + 3] = (byte)value;
        }
        #endregion

        #region 音视频
        /// <summary>
        /// 最小 MP4：ftyp + free + 空 mdat
        /// </summary>
        private static byte[] MakeMp4()
        {
            List<byte> data = new List<byte>();
            data.AddRange(box("ftyp", Encoding.ASCII.GetBytes("isom").Concat(new byte[] { 0, 0, 2, 0 }).Concat(Encoding.ASCII.GetBytes("isomiso2mp41")).ToArray()));
            data.AddRange(box("free", new byte[0]));
            data.AddRange(box("mdat", new byte[0]));
            return data.ToArray();
        }

        private static byte[] box(string type, byte[] payload)
        {
            byte[] head = new byte[4];
            putBE(head, 0, payload.Length + 8);
            return head.Concat(Encoding.ASCII.GetBytes(type)).Concat(payload).ToArray();
        }

        /// <summary>
        /// 一帧静音 MPEG-1 Layer III（128kbps，44.1kHz，417 字节）
        /// </summary>
        private static byte[] MakeMp3()
        {
            byte[] frame = new byte[417];
            frame[0] = 0xFF;
            frame[1] = 0xFB;
            frame[2] = 0x90;
            frame[3] = 0x00;
            return frame;
        }
        #endregion
    }
}
