using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarleLin;
using LorviTo;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// LorviTo.exe：Main(args) 按 OmcsParams 参数连接 OMCS（替身），设备对话框 FormDevice 预选参数里的设备，确定后按选择重连；
    /// 主程序的退出消息 WndMsg.SYNC_EXIT(11, 22) 结束进程
    /// </summary>
    [Collection("HwCache")]
    public class LorviToTests : IClassFixture<OmcsSysConfigFixture>
    {
        private Thread mainThread;

        //像 OmcsHelper.OpenAll 那样启动：参数不加引号，shell 按空格拆开
        private void StartMain(string startArgs)
        {
            MethodInfo main = typeof(FormClient).Assembly.GetType("LorviTo.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            mainThread = new Thread(() => main.Invoke(null, new object[] { startArgs.Split(' ') }));
            mainThread.SetApartmentState(ApartmentState.STA);
            mainThread.IsBackground = true;
            mainThread.Start();
        }

        private static T WaitForm<T>() where T : Form
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end)
            {
                T form = Forms().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException(typeof(T).Name);
        }

        //Load 填完列表（扬声器是最后一个下拉框）之后再看对话框：Load 中途界面线程也会处理 Invoke
        private static FormDevice WaitLoaded(FormDevice dlg)
        {
            ComboBox cbxSpeaker = (ComboBox)Field(dlg, "cbxSpeaker");
            Assert.True(SpinWait.SpinUntil(() => (bool)dlg.Invoke(new Func<bool>(() => cbxSpeaker.DataSource != null)), 10000));
            Thread.Sleep(300);
            return dlg;
        }

        private static System.Collections.Generic.List<Form> Forms()
        {
            //窗体在另一个界面线程上开关，枚举时集合可能被改：重来
            while (true)
            {
                try
                {
                    System.Collections.Generic.List<Form> forms = new System.Collections.Generic.List<Form>();
                    foreach (Form f in Application.OpenForms)
                    {
                        forms.Add(f);
                    }
                    return forms;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        //主程序 CloseAll 发给“书法e学宝音视频”窗口的消息（Mono 没有 user32 的 FindWindow/SendMessage，这里直接交给窗口过程）
        private static void SendMsg(Form form, int wParam, int lParam)
        {
            form.Invoke(new MethodInvoker(() =>
            {
                Message m = Message.Create(form.Handle, WndMsg.SYNC_EXIT, new IntPtr(wParam), new IntPtr(lParam));
                form.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { m });
            }));
        }

        [Fact]
        public void MainConnectsAsCameraSeatAndDeviceChoiceReconnects()
        {
            StartMain("/tmp/my coursewares/hw#0#0#0#1280x720#3#6#10#10#M001@1#127.0.0.1#18702#Fix");
            FormDevice dlg = WaitLoaded(WaitForm<FormDevice>());
            FormClient client = Forms().OfType<FormClient>().Single();
            OmcsHelper helper = client.omcsHelper;

            // 按参数连接：席位 M001@1，有空格的路径合回原样；对话框预选参数里的分辨率、麦克风、扬声器
            Assert.Equal(OmcsConst.CLIENT_WINDOW_TITLE, client.Text);
            Assert.Equal("M001@1", helper.GetClientParams().SeatNum);
            Assert.Equal("/tmp/my coursewares/hw", helper.GetClientParams().CoursewaresRootPath);
            Assert.True(helper.IsWorking());
            TreeView tv = (TreeView)Field(dlg, "tvCamera");
            dlg.Invoke(new MethodInvoker(() =>
            {
                Assert.Equal(4, tv.Nodes[0].Nodes.Count);
                Assert.Equal("1280x720 【30】", tv.SelectedNode.Text);
                Assert.Equal(0, ((ComboBox)Field(dlg, "cbxMicrophone")).SelectedIndex);
                Assert.Equal(0, ((ComboBox)Field(dlg, "cbxSpeaker")).SelectedIndex);
                // 选 640x480，确定
                tv.SelectedNode = tv.Nodes[0].Nodes[1];
                Call(dlg, "btnOk_Click", dlg, EventArgs.Empty);
            }));
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.True(SpinWait.SpinUntil(() => helper.GetClientParams().CameraVideoSize == new Size(640, 480), 10000));
            Assert.Equal("M001@1", helper.GetClientParams().SeatNum);
            Assert.True(helper.IsWorking());

            // 别的消息不退出；主程序的退出消息断开 OMCS、结束 Main
            SendMsg(client, 0, 0);
            Assert.False(mainThread.Join(500));
            SendMsg(client, 11, 22);
            Assert.True(mainThread.Join(10000));
            Assert.False(helper.IsWorking());
        }

        [Fact]
        public void BadArgumentsFallBackToDefaultsAndDialogAsksForCamera()
        {
            StartMain("not-omcs-params");
            FormDevice dlg = WaitLoaded(WaitForm<FormDevice>());
            FormClient client = Forms().OfType<FormClient>().Single();
            try
            {
                // 字段不足 13 个：OmcsParams 保持默认（席位 M001，摄像头 -1），对话框里没有预选的摄像头
                Assert.Equal("M001", client.omcsHelper.GetClientParams().SeatNum);
                Assert.Equal(-1, client.omcsHelper.GetClientParams().CameraIndex);
                dlg.Invoke(new MethodInvoker(() => Assert.Null(((TreeView)Field(dlg, "tvCamera")).SelectedNode)));

                // 确定：提示选择摄像头，对话框不关
                dlg.BeginInvoke(new MethodInvoker(() => Call(dlg, "btnOk_Click", dlg, EventArgs.Empty)));
                Form box = WaitForm<Form>(f => f.GetType().Name == "MessageBoxForm");
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Invoke(new MethodInvoker(box.Close));
                Assert.Equal("请选择摄像头", text);
                Assert.True(dlg.Visible);
            }
            finally
            {
                // 对话框还开着时收到主程序的退出消息：也结束
                SendMsg(client, 11, 22);
                Assert.True(mainThread.Join(10000));
            }
        }

        private static Form WaitForm<T>(Func<Form, bool> match) where T : Form
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end)
            {
                Form form = Forms().FirstOrDefault(f => match(f) && f.IsHandleCreated);
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("form");
        }
    }
}
