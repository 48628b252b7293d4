// 替身（stand-in）：briveria_http_server.exe 的入口。原程序是书法教学系统的后台服务器
// （云端 /hw/...Service/xxx.action 接口，以及老师机 18701 端口上给学生端用的文件接口），不在仓库中。
// 用法：mono briveria_http_server.exe [端口 ...] [数据目录] [--lan-root=目录]
//   默认端口 8080 与 18701（只监听 127.0.0.1），默认数据目录为程序旁的 briveria_http_server_data。
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace BriveriaHttpServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            List<int> ports = new List<int>();
            string dataDir = null;
            string lanRoot = null;
            foreach (string arg in args)
            {
                int port;
                if (arg.StartsWith("--lan-root=", StringComparison.Ordinal))
                {
                    lanRoot = arg.Substring("--lan-root=".Length);
                }
                else if (int.TryParse(arg, out port))
                {
                    ports.Add(port);
                }
                else
                {
                    dataDir = arg;
                }
            }
            if (ports.Count == 0)
            {
                ports.Add(8080);
                ports.Add(18701);
            }
            if (string.IsNullOrWhiteSpace(dataDir))
            {
                dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "briveria_http_server_data");
            }

            StandInServer server;
            try
            {
                server = StandInServer.Start(ports.ToArray(), dataDir, lanRoot, null, Console.Out);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("briveria_http_server 启动失败：" + ex.Message);
                return 1;
            }
            Console.WriteLine("briveria_http_server 已启动：http://127.0.0.1:" + string.Join(", http://127.0.0.1:", ports));
            Console.WriteLine("数据目录：" + server.DataDir);
            Console.WriteLine("老师机文件目录（18701 文件接口）：" + server.LanRoot);

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                quit.Set();
            };
            quit.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
