using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using briveria;
using briveria.train;
using GarleLin;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using SelveRia;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 课堂用固定的 Zmq 端口（18703/18704）和本进程的 hw 缓存：单独、不与其他测试并行
    /// </summary>
    [CollectionDefinition("Classroom", DisableParallelization = true)]
    public class ClassroomCollection
    {
    }

    /// <summary>
    /// 界面线程上的驱动：窗体在自己的消息循环线程上（如程序的界面线程），测试线程经 Invoke 操作；
    /// 定时器自动回答弹出的 MessageBox（记下文字，按 Yes/OK 关闭）和模式对话框
    /// </summary>
    public class UiThread
    {
        private Form anchor;
        public readonly List<string> Messages = new List<string>();
        public Func<Form, bool> OnDialog;       //返回 true 表示处理了该对话框

        public UiThread()
        {
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                // 界面线程上未处理的异常记下来，不弹异常对话框
                Application.ThreadException += (s, e) =>
                {
                    lock (Messages)
                    {
                        Messages.Add("exception: " + e.Exception);
                    }
                };
                anchor = new Form();
                var handle = anchor.Handle;
                var timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) => answer();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
        }

        private void answer()
        {
            try
            {
                answerForms();
            }
            catch (InvalidOperationException)
            {
                // 别的界面线程正在开关窗体
            }
        }

        private void answerForms()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (Messages)
                    {
                        Messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                    }
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
                else if (OnDialog != null && f.Visible && f.Modal && OnDialog(f))
                {
                    OnDialog = null;
                }
            }
        }

        public T Run<T>(Func<T> func)
        {
            return (T)anchor.Invoke(func);
        }

        public void Run(Action action)
        {
            anchor.Invoke(action);
        }

        public bool HasMessage(string text)
        {
            lock (Messages)
            {
                return Messages.Any(m => m.Contains(text));
            }
        }

        public static object Field(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                {
                    return fi.GetValue(obj);
                }
            }
            throw new MissingFieldException(name);
        }

        public static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public static bool WaitFor(Func<bool> cond, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (cond())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return cond();
        }
    }

    /// <summary>
    /// 学生端（另一个应用程序域：自己的 AppEnv、注册表、Zmq 客户端和 OMCS 管理器）：安装过的学生机（S，席位 S001，老师机 127.0.0.1）
    /// 上的 briveria.FormMain，按程序的方式启动（FormMain_Load），测试经这个对象操作它
    /// </summary>
    public partial class StudentSide : MarshalByRefObject
    {
        private UiThread ui;
        private FormMain form;

        public void Start(string registryPath, string lanHost)
        {
            // 学生机的注册表（MiriVo -i 写的）：每个应用程序域按自己的 MONO_REGISTRY_PATH
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath);
            string key = "Software\\WOW6432Node\\selsavio";
            Utils.RegistryCreateKey(key);
            Utils.RegistrySetValue(key, "AppTypeCode", "S");
            Utils.RegistrySetValue(key, "SeatNum", "S001");
            Utils.RegistrySetValue(key, "ServerHost", "127.0.0.1");
            Utils.RegistrySetValue(key, "UserId", ServerFixture.TeacherId.ToString());

            ui = new UiThread();
            ui.Run(() =>
            {
                form = new FormMain();
                form.Show();
            });
            // 学生端的老师机地址是 http://127.0.0.1:18701；测试的替身服务器在空闲端口上
            AppEnv.SERVER_HOST = lanHost;
        }

        //关闭 Zmq 和 OMCS（在界面线程之外关 Zmq：它的接收线程经窗体 Invoke 回调）
        public void Stop()
        {
            form.zmqHelper.Close();
            form.omcsHelper.Close();
        }

        public void ReconnectSub()
        {
            ((ZmqClient)UiThread.Field(form.zmqHelper, "_zmqClient")).PutCmd(ZmqConst.CMD_RECONNECT_SUB);
        }

        public bool IsStudent()
        {
            return AppEnv.IsStudent();
        }

        public string ClientUser()
        {
            return (string)UiThread.Field(form, "clientUser");
        }

        public bool FlashClosed()
        {
            return ui.Run(() => UiThread.Field(form, "formFlash") == null && form.Visible);
        }

        public string[] Menus()
        {
            return ui.Run(() => ((ListView)UiThread.Field(form, "lvModule")).Items.Cast<ListViewItem>().Select(i => ((ModuleInfo)i.Tag).Uri).ToArray());
        }

        public void RaiseHand()
        {
            ui.Run(() => UiThread.Call(form, "linkWantSpeak_LinkClicked", form, null));
        }

        public bool DesktopOpen()
        {
            return ui.Run(() =>
            {
                Form desktop = (Form)UiThread.Field(form, "formDesktop");
                return desktop != null && !desktop.IsDisposed && desktop.Visible;
            });
        }

        public string CurrentModule()
        {
            return ui.Run(() =>
            {
                object module = UiThread.Field(form, "currentModule");
                return module == null ? "" : module.GetType().FullName;
            });
        }

        public bool MainEnabled()
        {
            return ui.Run(() => form.Enabled);
        }

        //上课学习模块里选中的课次（没选时为空串）
        public string LearnLesson()
        {
            return ui.Run(() =>
            {
                TrainClassLesson lesson = (TrainClassLesson)UiThread.Field(UiThread.Field(form, "currentModule"), "selectedTrainLesson");
                return lesson == null ? "" : lesson.Description;
            });
        }

        //上课学习模块里选中的学习模式
        public string LearnMode()
        {
            return ui.Run(() => ((UCRadioButtonList)UiThread.Field(UiThread.Field(form, "currentModule"), "rbtnsLearnMode")).GetCheckedValue());
        }

        public int CameraIndex()
        {
            return OMCS.Passive.MultimediaManagerFactory.GetSingleton().CameraDeviceIndex;
        }

        #region 课堂资料
        //点菜单里的“课堂资料”
        public void OpenFiles()
        {
            ui.Run(() =>
            {
                ListView lv = (ListView)UiThread.Field(form, "lvModule");
                lv.Items.Cast<ListViewItem>().First(i => ((ModuleInfo)i.Tag).Uri == "briveria.UCStudentFile").Selected = true;
            });
        }

        private UCStudentFile files()
        {
            return (UCStudentFile)UiThread.Field(form, "currentModule");
        }

        //选自己的席位：列出老师机上的文件
        public void SelectSeat()
        {
            ui.Run(() =>
            {
                ListView lvUser = (ListView)UiThread.Field(files(), "lvUser");
                lvUser.SelectedItems.Clear();
                lvUser.Items[0].Selected = true;
            });
        }

        public string[] Files()
        {
            return ui.Run(() => ((ListView)UiThread.Field(files(), "lvFile")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        }

        public bool Loading()
        {
            return ui.Run(() => (bool)UiThread.Field(files(), "loading"));
        }

        //上传一张图片（“上传”按钮选好文件之后的那一步：复制到临时文件再上传）
        public string UploadImage()
        {
            return ui.Run(() =>
            {
                string fileName = Utils.GetSaveFileName("hw", ".png", "temp", "");
                using (Bitmap bmp = new Bitmap(64, 48))
                {
                    bmp.Save(fileName, ImageFormat.Png);
                }
                UiThread.Call(files(), "uploadFile", fileName);
                return Path.GetFileName(fileName);
            });
        }
        #endregion

        public string[] Messages()
        {
            lock (ui.Messages)
            {
                return ui.Messages.ToArray();
            }
        }
    }

    /// <summary>
    /// 课堂：Zmq 服务端、老师主机（FormMain 在许可检查之后做的：OmcsHelper、ZmqClientHelper、菜单，不经 FormMain_Load——替身许可服务器总是拒绝）
    /// 与学生端（另一个应用程序域里的 FormMain，照常启动）
    /// </summary>
    public class ClassroomFixture : IDisposable
    {
        public readonly ServerFixture Server = new ServerFixture();
        public readonly UiThread Teacher = new UiThread();
        public readonly StudentSide Student;
        public FormMain Main;
        private readonly ZmqServer zmqServer;
        private readonly AppDomain domain;
        private readonly string studentRegistry;
        private readonly string registryPath0;

        public ClassroomFixture()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "briveria_client_tests_reg_" + Guid.NewGuid().ToString("N")));
            }
            Logger log = Logger.GetInstance(Logger.Level.DEBUG, "hw");

            // 老师主机的缓存：安装时登录过（用户、菜单），培训班数据同步过（学校班、免费班，各一个课次）
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "out", "db")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            CacheUtils.InitCache(Path.Combine(dir, "out", "db"), false, false);
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            AppEnv.SEAT_NUM = "M001";
            AppEnv.SERVER_IP = "127.0.0.1";
            AppEnv.SERVER_HOST = Server.Host;
            // 其他测试也会写这个缓存：没登上就再登一次
            Assert.True(UiThread.WaitFor(() =>
            {
                Teacher.Run(() =>
                {
                    Form host = new Form();
                    CacheUtils.GetJsonUser(host, "用户登录", ServerFixture.TeacherLogin, ServerFixture.TeacherPassword, d => { }, m => { });
                });
                return UiThread.WaitFor(() => CacheUtils.GetUserInfo() != null && CacheUtils.GetUserInfo().LoginName == ServerFixture.TeacherLogin, 5000);
            }, 30000), "teacher login");
            RaltaFen.Data.SqlHelper train = CacheUtils.GetSqlHelper("TrainData");
            train.ExecuteNonQuery("insert or replace into TrainClass(id,name,typeId,typeName,teacherId) values(1,'软笔楷书基础班',1,'学校现场课',1)", null);
            train.ExecuteNonQuery("insert or replace into TrainClassLesson(id,classId,lessonOrder,description) values(1,1,1,'基本笔画：横')", null);
            train.ExecuteNonQuery("insert or replace into TrainClass(id,name,typeId,typeName,teacherId) values(2,'硬笔免费体验课',3,'免费在线课',1)", null);
            train.ExecuteNonQuery("insert or replace into TrainClassLesson(id,classId,lessonOrder,description) values(2,2,1,'基本笔画：点')", null);

            // Zmq 服务端（NortaRen）先于客户端运行
            zmqServer = new ZmqServer(log, ZmqTests.UiForm(), false, false);
            zmqServer.Start();
            Thread.Sleep(1500);

            // 老师主机：FormMain 的 initMainApp（除去读注册表的 checkOmcsZmq）和 showMainForm 的菜单
            Teacher.Run(() =>
            {
                // 窗体照常显示，只是不走 FormMain_Load（注册表、登录、许可检查）
                Main = new FormMain();
                Main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Main, "FormMain_Load");
                Main.Show();
                Main.log = log;
                Main.mainParent = Main;
                Main.userInfo = CacheUtils.GetUserInfo();
                Main.omcsHelper = new OmcsHelper(log, Main, OmcsPrefer.Fix,
                    (OmcsClient.OnConnectionEventDelegate)Delegate.CreateDelegate(typeof(OmcsClient.OnConnectionEventDelegate), Main, "omcsClient_OnConnectionEvent"),
                    (OmcsClient.OnDeviceEventDelegate)Delegate.CreateDelegate(typeof(OmcsClient.OnDeviceEventDelegate), Main, "omcsClient_OnDeviceEvent"),
                    (OmcsClient.OnConnectorDisconnectedEventDelegate)Delegate.CreateDelegate(typeof(OmcsClient.OnConnectorDisconnectedEventDelegate), Main, "omcsClient_OnConnectorDisconnectedEvent"));
                UiThread.SetField(Main, "clientUser", "M001");
                UiThread.Call(Main, "initZmqClient");
                UiThread.Call(Main, "initOmcsClient");
                UiThread.Call(Main, "MakeMenus");
                ((TextBox)UiThread.Field(Main, "txMsgTips")).Visible = true;
            });

            // 学生端
            // 学生机的注册表在自己的目录（进程的环境变量，测试结束时还原；老师这边不再用注册表）
            registryPath0 = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            studentRegistry = Path.Combine(Server.TempDir, "student_reg");
            domain = AppDomain.CreateDomain("student", null, AppDomain.CurrentDomain.SetupInformation);
            Student = (StudentSide)domain.CreateInstanceAndUnwrap(typeof(StudentSide).Assembly.FullName, typeof(StudentSide).FullName);
            Student.Start(studentRegistry, Server.LanHost);
            Assert.True(UiThread.WaitFor(() => Student.FlashClosed()), "student did not start: " + string.Join(" | ", Student.Messages()));
            // 新应用程序域里学生端最初几条请求可能超时丢掉（100ms 发送超时，登录消息不重发）：那就用客户端自己的重连命令，连上后再登录一次
            int tries = 0;
            Assert.True(UiThread.WaitFor(() =>
            {
                Main.zmqHelper.ReqUserList();
                if (UiThread.WaitFor(() => Main.zmqHelper.GetUsers("S").Contains("S001_0"), 1000)) return true;
                if (++tries % 8 == 0) Student.ReconnectSub();
                return false;
            }, 45000), "teacher does not see S001_0");
        }

        //老师主机打开一个模块（菜单或链接）
        public UCBase LoadModule(ModuleInfo module)
        {
            return Teacher.Run(() =>
            {
                UiThread.Call(Main, "loadModule", module);
                return (UCBase)UiThread.Field(Main, "currentModule");
            });
        }

        public void CloseModule()
        {
            Teacher.Run(() => UiThread.Call(Main, "closeModule"));
        }

        public string MsgTips()
        {
            return Teacher.Run(() => ((TextBox)UiThread.Field(Main, "txMsgTips")).Text);
        }

        public void Dispose()
        {
            try
            {
                Student.Stop();
                Main.zmqHelper.Close();
                Main.omcsHelper.CloseAll();
                zmqServer.Stop();
                AppDomain.Unload(domain);
            }
            finally
            {
                AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath0);
                Server.Dispose();
            }
        }
    }

    /// <summary>
    /// 课堂的各项工作：学生端启动与举手、虚拟教室、共享桌面、广播、课堂资料、切换摄像头
    /// </summary>
    [Collection("Classroom")]
    public class ClassroomTests : IClassFixture<ClassroomFixture>
    {
        private readonly ClassroomFixture c;

        public ClassroomTests(ClassroomFixture c)
        {
            this.c = c;
        }

        private ListViewItem SeatItem(UCBase classroom, string user)
        {
            return ((ListView)UiThread.Field(classroom, "lvUser")).Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag.ToString() == user);
        }

        [Fact]
        public void StudentStartsWithoutLoginAndRaisedHandHighlightsSeat()
        {
            // 学生端：不登录，用老师的用户和菜单，只列出学生可用的模块（含课堂资料，无虚拟教室）
            Assert.True(c.Student.IsStudent());
            Assert.Equal("S001_0", c.Student.ClientUser());
            string[] menus = c.Student.Menus();
            Assert.Contains("briveria.UCStudentFile", menus);
            Assert.Contains("briveria.train.UCTrainClassLearn", menus);
            Assert.DoesNotContain("briveria.UCVirtualClassroom", menus);
            Assert.DoesNotContain("briveria.train.UCTrainClassStudent", menus);

            // 举手：老师的虚拟教室里该席位换成举手图标，点一下恢复
            UCBase classroom = c.LoadModule(ModuleInfoHelper.MakeClassroom());
            try
            {
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => SeatItem(classroom, "S001_0") != null)));
                c.Student.RaiseHand();
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => SeatItem(classroom, "S001_0").ImageIndex == 1)), "hand not raised");
            }
            finally
            {
                c.CloseModule();
            }
        }

        [Fact]
        public void VirtualClassroomOpensVideoChatWithStudentSeat()
        {
            UCBase classroom = c.LoadModule(ModuleInfoHelper.MakeClassroom());
            try
            {
                // Zmq 在线的席位；学生席位的右键菜单列出它的摄像头
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => SeatItem(classroom, "S001_0") != null && SeatItem(classroom, "M001") != null)));
                ToolStripItem camera = c.Teacher.Run(() =>
                {
                    SeatItem(classroom, "S001_0").Selected = true;
                    UiThread.Call(classroom, "lvUser_SelectedIndexChanged", classroom, EventArgs.Empty);
                    return ((ContextMenuStrip)UiThread.Field(classroom, "contextMenuStripCamera")).Items[0];
                });
                Assert.Equal("摄像头0", camera.Text);
                Assert.Equal("S001_0@0", camera.Tag);

                // 选摄像头：学生端切到该摄像头并回复 ChangeCameraIndexEnd，老师打开与该席位的视频窗口（经 OMCS 替身连接）
                c.Teacher.Run(() => UiThread.Call(classroom, "contextMenuStripCamera_ItemClicked", classroom, new ToolStripItemClickedEventArgs(camera)));
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => ((Dictionary<string, FormChat>)UiThread.Field(classroom, "formChats")).ContainsKey("S001_0"))), "no video chat");
                FormChat chat = c.Teacher.Run(() => ((Dictionary<string, FormChat>)UiThread.Field(classroom, "formChats"))["S001_0"]);
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => ((Label)UiThread.Field(chat, "lblTips")).Text == "摄像头已连接")));
                Assert.Equal("录像【S001_0】", c.Teacher.Run(() => chat.Text));

                // 双击学生席位：直接打开与该席位的视频窗口
                c.Teacher.Run(() => chat.Close());
                c.Teacher.Run(() => UiThread.Call(classroom, "lvUser_DoubleClick", classroom, EventArgs.Empty));
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() =>
                {
                    FormChat opened;
                    return ((Dictionary<string, FormChat>)UiThread.Field(classroom, "formChats")).TryGetValue("S001_0", out opened) && opened != chat && opened.Visible;
                })), "no video chat on double click: " + string.Join(" | ", c.Teacher.Messages));
            }
            finally
            {
                c.CloseModule();
            }
            Assert.True(c.Teacher.Run(() => Application.OpenForms.OfType<FormChat>().Count() == 0));
        }

        //SysConfig 的 CanSelectShareUsers=1：共享/广播前选学生（在线的学生默认都选上），确定
        private void AnswerSelectUser()
        {
            c.Teacher.OnDialog = f =>
            {
                if (!(f is FormSelectUser))
                {
                    return false;
                }
                UiThread.Call(f, "btnOk_Click", f, EventArgs.Empty);
                return true;
            };
        }

        [Fact]
        public void ShareDesktopOpensAndClosesStudentDesktop()
        {
            AnswerSelectUser();
            c.Teacher.Run(() => c.Main.ToggleShareDesktop());
            Assert.Equal(new[] { "S001_0" }, c.Main.zmqHelper.SelectedUsers);
            Assert.True(UiThread.WaitFor(() => c.Student.DesktopOpen()), "FormDesktop not opened");
            c.Teacher.Run(() => c.Main.ToggleShareDesktop());
            Assert.True(UiThread.WaitFor(() => !c.Student.DesktopOpen()), "FormDesktop not closed");
            Assert.False(AppEnv.DESKTOP_SHARING);
        }

        [Fact]
        public void BroadcastForcesStudentLessonScreenOpenAndClosed()
        {
            AnswerSelectUser();
            c.Teacher.Run(() => c.Main.ToggleShareLearn());
            try
            {
                Assert.True(AppEnv.LEARN_SHARING);
                Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == "briveria.train.UCTrainClassLearn"), "student lesson screen not opened");
                Assert.False(c.Student.MainEnabled());

                // 老师选免费班、选课次（这个课次没有要下载的图片），再换学习模式：学生端一步步跟着
                UCBase learn = c.Teacher.Run(() => (UCBase)UiThread.Field(c.Main, "currentModule"));
                c.Teacher.Run(() => ((ListView)UiThread.Field(learn, "lvTrainClass")).Items.Cast<ListViewItem>().First(i => ((TrainClass)i.Tag).Id == 2).Selected = true);
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => ((ListView)UiThread.Field(learn, "lvTrainLesson")).Items.Count > 0)));
                c.Teacher.Run(() => ((ListView)UiThread.Field(learn, "lvTrainLesson")).Items[0].Selected = true);
                Assert.True(UiThread.WaitFor(() => c.Student.LearnLesson() == "基本笔画：点"), "student does not follow the lesson");
                c.Teacher.Run(() => ((UCRadioButtonList)UiThread.Field(learn, "rbtnsLearnMode")).SetCheckedValue("student"));
                Assert.True(UiThread.WaitFor(() => c.Student.LearnMode() == "student"), "student does not follow the learn mode");
            }
            finally
            {
                c.Teacher.Run(() => c.Main.ToggleShareLearn());
            }
            Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == ""), "student lesson screen not closed");
            Assert.True(c.Student.MainEnabled());
        }

        [Fact]
        public void StudentUploadsClassroomFileTeacherCopiesAndDeletesIt()
        {
            // 学生：课堂资料，自己的席位，上传图片到老师机 /hw/StudentFile/S001，再列出来
            c.Student.OpenFiles();
            Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == "briveria.UCStudentFile"));
            c.Student.SelectSeat();
            Assert.True(UiThread.WaitFor(() => !c.Student.Loading()));
            string name = c.Student.UploadImage();
            string received = Path.Combine(c.Server.LanRoot, "hw", "StudentFile", "S001", name);
            Assert.True(UiThread.WaitFor(() => File.Exists(received)), "upload did not reach the teacher");
            c.Student.SelectSeat();
            Assert.True(UiThread.WaitFor(() => !c.Student.Loading() && c.Student.Files().SequenceEqual(new[] { name })), "student does not list the file");

            // 老师：课堂资料的目录就是老师机服务器的目录（老师机本地数据根目录）
            string appData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", c.Server.LanRoot);
            UCBase files;
            try
            {
                files = c.LoadModule(ModuleInfoHelper.MakeClassroomDatum());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", appData);
            }
            try
            {
                ListView lvFile = c.Teacher.Run(() =>
                {
                    ListView lvUser = (ListView)UiThread.Field(files, "lvUser");
                    Assert.Equal(new[] { "M001", "S001" }, lvUser.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray());
                    lvUser.Items.Cast<ListViewItem>().First(i => i.Text == "S001").Selected = true;
                    return (ListView)UiThread.Field(files, "lvFile");
                });
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => lvFile.Items.Count == 1 && lvFile.Items[0].Text == name)), "teacher does not see the file");

                // 缩略图；双击在看图窗体里显示这张图片
                Assert.Equal(name, c.Teacher.Run(() => lvFile.Items[0].ImageKey));
                bool shown = false;
                c.Teacher.OnDialog = f =>
                {
                    shown = f is FormVideoImage && UiThread.Field(f, "imgViewer") is KaiwaProjects.KpImageViewer v && v.Image != null;
                    f.Close();
                    return true;
                };
                c.Teacher.Run(() =>
                {
                    lvFile.Items[0].Selected = true;
                    UiThread.Call(files, "lvFile_DoubleClick", files, EventArgs.Empty);
                });
                Assert.True(shown, "viewer shows no picture");

                // 复制到备课：选培训班和课次，文件到 LessonFile/<类型>/<班>/第001课
                c.Teacher.OnDialog = f =>
                {
                    FormCopyToTrain dlg = f as FormCopyToTrain;
                    if (dlg == null)
                    {
                        return false;
                    }
                    ListBox lbClass = (ListBox)UiThread.Field(dlg, "lbClass");
                    lbClass.SelectedIndex = lbClass.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("软笔楷书基础班"));
                    ((ListBox)UiThread.Field(dlg, "lbLesson")).SelectedIndex = 0;
                    UiThread.Call(dlg, "btnOk_Click", dlg, EventArgs.Empty);
                    return true;
                };
                c.Teacher.Run(() =>
                {
                    lvFile.Items[0].Selected = true;
                    UiThread.Call(files, "btnCopyToTrain_Click", files, EventArgs.Empty);
                });
                string lessonFile = Path.Combine(Utils.GetAppCustomPath("hw", "LessonFile"), "学校现场课", "软笔楷书基础班", "第001课", name);
                Assert.True(File.Exists(lessonFile), "not copied to lesson folder");
                Assert.True(c.Teacher.HasMessage("复制完成"));

                // 删除（确认）：老师机上的文件没了，学生再列出时为空
                c.Teacher.Run(() => UiThread.Call(files, "btnDelete_Click", files, EventArgs.Empty));
                Assert.False(File.Exists(received));
                Assert.Equal(0, c.Teacher.Run(() => lvFile.Items.Count));
                c.Student.SelectSeat();
                Assert.True(UiThread.WaitFor(() => !c.Student.Loading() && c.Student.Files().Length == 0));
            }
            finally
            {
                c.CloseModule();
            }
        }

        [Fact]
        public void ChangeCameraIndexSwitchesStudentCameraAndReplies()
        {
            c.Teacher.Run(() => c.Main.zmqHelper.SendToUser("S001_0", "ChangeCameraIndex1"));
            Assert.True(UiThread.WaitFor(() => c.Student.CameraIndex() == 1), "student camera not switched");
            Assert.True(UiThread.WaitFor(() => c.MsgTips().Contains("ChangeCameraIndexEnd")), "no ChangeCameraIndexEnd");

            c.Teacher.Run(() => c.Main.zmqHelper.SendToUser("S001_0", "ChangeCameraIndex0"));
            Assert.True(UiThread.WaitFor(() => c.Student.CameraIndex() == 0));
        }
    }
}
