using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaltaFen;
using SelveRia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 课堂消息：ZmqServer（18703/18704）与两个 ZmqClientHelper 在本机回环上
    /// </summary>
    [Collection("ZmqPorts")]
    public class ZmqTests
    {
        static bool WaitFor(Func<bool> cond, int ms = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (cond()) return true;
                Thread.Sleep(50);
            }
            return cond();
        }

        /// <summary>
        /// 回调只经窗体送出（ZmqCore 在 form 为空时不回调）：窗体在自己的消息循环线程上，如程序的界面线程
        /// </summary>
        public static Form UiForm()
        {
            Form form = null;
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                form = new Form();
                var handle = form.Handle;
                ready.Set();
                Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            return form;
        }

        /// <summary>
        /// 结束 UiForm 的消息循环线程（其他测试的 Application.Exit 不应碰到它）
        /// </summary>
        public static void StopUi(Form form)
        {
            form.BeginInvoke(new Action(() => { form.Dispose(); Application.ExitThread(); }));
        }

        [Fact]
        public void TwoClientsLogonSeeEachOtherAndExchangeMessages()
        {
            var log = Logger.GetInstance(Logger.Level.DEBUG, "hw");
            var serverForm = UiForm();
            var server = new ZmqServer(log, serverForm, false, false);
            var online = new ConcurrentQueue<string>();
            server.OnUserOnline += (user, data) => online.Enqueue(user);
            server.Start();
            Thread.Sleep(1500); // 服务端先于客户端运行，如课堂中的 NortaRen

            // ZmqClient 的监控地址 inproc://zmqsub.inproc 每个进程只能有一个客户端：学生端放在另一个应用程序域
            var domain = AppDomain.CreateDomain("student", null, AppDomain.CurrentDomain.SetupInformation);
            var b = (RemoteClient)domain.CreateInstanceAndUnwrap(typeof(RemoteClient).Assembly.FullName, typeof(RemoteClient).FullName);
            var eventsA = new ConcurrentQueue<Tuple<ZmqAction, ZmqMsg>>();
            ZmqClientHelper a = null;
            var formsA = new List<Form>();
            try
            {
                // 登录只发一次，首个请求超时（100ms，机器繁忙时）就丢了：未上线则重新打开客户端，如用户重新进入课堂
                for (int i = 0; i < 3 && !online.Contains("M001"); i++)
                {
                    if (a != null) a.Close();
                    formsA.Add(UiForm());
                    a = new ZmqClientHelper(log, formsA[formsA.Count - 1], "127.0.0.1", ZmqConst.TOPIC_MASTER, "M001", true, (act, u, d, m) => eventsA.Enqueue(Tuple.Create(act, m)));
                    a.Open();
                    WaitFor(() => online.Contains("M001"), 5000);
                }
                for (int i = 0; i < 3 && !online.Contains("S001"); i++)
                {
                    if (i > 0) b.Close();
                    b.Open("S001");
                    WaitFor(() => online.Contains("S001"), 5000);
                }

                // 登录：服务端收到两个用户上线
                Assert.True(online.Contains("M001") && online.Contains("S001"), "users did not log on");
                Assert.True(eventsA.Any(e => e.Item1 == ZmqAction.Connected));

                // 服务端用户列表：教师端请求后看到学生
                Assert.True(WaitFor(() =>
                {
                    a.ReqUserList();
                    return WaitFor(() => a.GetUsers("S").Contains("S001"), 1000);
                }), "user list has no S001");

                // 一个客户端的消息到达另一个
                Assert.True(WaitFor(() =>
                {
                    a.SendToUser("S001", "CmdHello#1");
                    return WaitFor(() => b.Received("CmdHello"), 1000);
                }), "message did not reach S001");

                // 下线通知：学生端关闭后教师端不再列出它
                b.Close();
                Assert.True(WaitFor(() => !a.GetUsers("S").Contains("S001")), "S001 still listed after close");
            }
            finally
            {
                if (a != null) a.Close();
                server.Stop();
                b.StopUi();
                AppDomain.Unload(domain);
                formsA.ForEach(StopUi);
                StopUi(serverForm);
            }
        }
    }

    /// <summary>
    /// 另一个应用程序域里的学生端 ZmqClientHelper
    /// </summary>
    public class RemoteClient : MarshalByRefObject
    {
        ZmqClientHelper helper;
        Form form;
        readonly ConcurrentQueue<string> received = new ConcurrentQueue<string>();

        public void Open(string user)
        {
            var log = Logger.GetInstance(Logger.Level.DEBUG, "hw");
            if (form != null) ZmqTests.StopUi(form);
            form = ZmqTests.UiForm();
            helper = new ZmqClientHelper(log, form, "127.0.0.1", ZmqConst.TOPIC_CLIENT, user, true, (act, u, d, m) =>
            {
                if (act == ZmqAction.Received && m != null) received.Enqueue(string.Join(",", m.Args));
            });
            helper.Open();
        }

        public bool Received(string text)
        {
            return received.Any(r => r.Contains(text));
        }

        public void Close()
        {
            helper.Close();
        }

        public void StopUi()
        {
            ZmqTests.StopUi(form);
        }
    }
}
