using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using briveria;
using briveria.user;
using GarleLin;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 用户模块（[user]）：个人信息、联系地址/联系人/联系方式、修改密码、系统设置与环境参数、会员卡。
    /// 模块界面按 FormMain 的做法放进一个 FormBase（ModuleHost）里：绑定变量后 InitModule，然后像用户一样点按钮、填对话框。
    /// </summary>
    [Collection("hw cache")]
    public class UserTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly UiDriver ui = new UiDriver();

        public UserTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            CacheUtils.InitCache(ModuleHost.OutDb(), false, false);
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        [Fact]
        public void ProfileEditAvatarAndReopen()
        {
            ModuleHost host = ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, 101, "个人信息", "briveria.user.UCUser", "me_user_info");
            Label lblUserInfo = (Label)UiDriver.Field(host.Module, "lblUserInfo");
            ui.Expect(() => lblUserInfo.Text.Contains("昵称：小李"));

            // 双击用户信息：昵称为空被拒绝，改好后保存
            ui.Post(host, host.Module, "lblUserInfo_DoubleClick");
            ui.Run(ui.Do<FormUserEdit>(f => { UiDriver.Text(f, "txNickName", ""); ui.Post(f, f, "btnOk_Click"); }),
                () => ui.Messages.Contains("昵称不能为空。"),
                ui.Do<FormUserEdit>(f => { UiDriver.Text(f, "txNickName", "小李子"); ui.Post(f, f, "btnOk_Click"); }));

            ui.Expect(() => lblUserInfo.Text.Contains("昵称：小李子") && ui.Find<FormUserEdit>() == null);
            Assert.Equal("小李子", host.userInfo.NickName);

            // 双击头像：选一张图片上传，服务器存下并记在用户的 icon 上
            string png = UiDriver.TempPng();
            string oldModified = host.userInfo.LastModified;
            FormMain main = new FormMain();
            host.Module.mainParent = main;
            ui.Post(host, host.Module, "pictureBoxIcon_DoubleClick");
            ui.Run(ui.ChooseFile(png));
            ui.Expect(() => host.userInfo.LastModified != oldModified);
            // 新头像马上显示在个人信息和主窗体标题栏上
            foreach (PictureBox pb in new[] { (PictureBox)UiDriver.Field(host.Module, "pictureBoxIcon"), (PictureBox)UiDriver.Field(main, "picIcon") })
            {
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pb.Image).GetPixel(pb.Image.Width / 2, pb.Image.Height / 2).ToArgb());
            }
            main.Dispose();
            Assert.Equal(File.ReadAllBytes(png), File.ReadAllBytes(server.StoredFile(host.userInfo.Icon)));
            host.Close();

            // 重新打开：服务器上是改过的资料
            ModuleHost again = ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, 101, "个人信息", "briveria.user.UCUser", "me_user_info");
            Label lbl2 = (Label)UiDriver.Field(again.Module, "lblUserInfo");
            ui.Expect(() => lbl2.Text.Contains("昵称：小李子"));
            again.Close();
        }

        [Fact]
        public void AddressesContactsAndRelations()
        {
            ModuleHost host = ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, 101, "个人信息", "briveria.user.UCUser", "me_user_info");
            UCBase uc = host.Module;
            ListView lvAddress = (ListView)UiDriver.Field(uc, "lvAddress");
            ui.Expect(() => (bool)UiDriver.Field(uc, "loadedAddress"));

            // 新增两个地址：类型 → 省 → 市 → 区县（没选市就选区县被拒绝）
            ui.Post(host, uc, "btnAddressAdd_Click");
            ui.Run(ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectDistrict_Click")),
                () => ui.Messages.Contains("请先选择城市，再选择区县。"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectType_Click")), ui.Pick("家庭"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectProvince_Click")), ui.Pick("浙江省"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectCity_Click")), ui.Pick("杭州市"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectDistrict_Click")), ui.Pick("西湖区"),
                ui.Do<FormUserAddress>(f => { UiDriver.Text(f, "txAddress", "文三路1号"); UiDriver.Text(f, "txPostcode", "310000"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => lvAddress.Items.Count == 1 && ui.Find<FormUserAddress>() == null);
            Assert.Equal("浙江省杭州市西湖区文三路1号", lvAddress.Items[0].SubItems[2].Text);

            ui.Post(host, uc, "btnAddressAdd_Click");
            ui.Run(ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectType_Click")), ui.Pick("单位"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectProvince_Click")), ui.Pick("北京市"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectCity_Click")), ui.Pick("北京市"),
                ui.Do<FormUserAddress>(f => ui.Post(f, f, "btnSelectDistrict_Click")), ui.Pick("东城区"),
                ui.Do<FormUserAddress>(f => { UiDriver.Text(f, "txAddress", "示范路1号"); UiDriver.Text(f, "txPostcode", "100010"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => lvAddress.Items.Count == 2 && ui.Find<FormUserAddress>() == null);

            // 修改第一个，删除第二个
            lvAddress.Items[0].Selected = true;
            ui.Post(host, uc, "lvAddress_DoubleClick");
            ui.Run(ui.Do<FormUserAddress>(f => { UiDriver.Text(f, "txAddress", "文三路2号"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => lvAddress.Items[0].SubItems[2].Text == "浙江省杭州市西湖区文三路2号" && ui.Find<FormUserAddress>() == null);
            lvAddress.Items[0].Selected = false;
            lvAddress.Items[1].Selected = true;
            ui.Post(host, uc, "btnAddressDel_Click");
            ui.Expect(() => lvAddress.Items.Count == 1);
            Assert.Contains("确认删除选中地址吗？", ui.Messages);

            // 相关联系人、联系方式：切到该页加载，新增一个（空字段被拒绝）
            TabControl tabs = (TabControl)UiDriver.Field(uc, "tabControlList");
            ListView lvRelation = (ListView)UiDriver.Field(uc, "lvRelation");
            tabs.SelectedIndex = TabIndex(tabs, "相关联系人");
            ui.Expect(() => (bool)UiDriver.Field(uc, "loadedRelation"));
            ui.Post(host, uc, "btnRelationAdd_Click");
            ui.Run(ui.Do<FormUserRelation>(f => ui.Post(f, f, "btnSelectType_Click")), ui.Pick("母亲"),
                ui.Do<FormUserRelation>(f => { UiDriver.Text(f, "txName", "李母"); ui.Post(f, f, "btnOk_Click"); }),
                () => ui.Messages.Contains("联系电话不能为空"),
                ui.Do<FormUserRelation>(f => { UiDriver.Text(f, "txPhone", "13900000000"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => lvRelation.Items.Count == 1 && ui.Find<FormUserRelation>() == null);
            Assert.Equal("母亲", lvRelation.Items[0].SubItems[0].Text);

            ListView lvContact = (ListView)UiDriver.Field(uc, "lvContact");
            tabs.SelectedIndex = TabIndex(tabs, "联系方式");
            ui.Expect(() => lvContact.Items.Count == 1); // 种子里的手机
            ui.Post(host, uc, "btnContactAdd_Click");
            ui.Run(ui.Do<FormUserContact>(f => ui.Post(f, f, "btnSelectType_Click")), ui.Pick("邮箱"),
                ui.Do<FormUserContact>(f => { UiDriver.Text(f, "txUri", "li@example.com"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => lvContact.Items.Count == 2 && ui.Find<FormUserContact>() == null);
            host.Close();

            // 重新打开：列表是服务器上的行
            ModuleHost again = ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, 101, "个人信息", "briveria.user.UCUser", "me_user_info");
            ListView lv2 = (ListView)UiDriver.Field(again.Module, "lvAddress");
            ui.Expect(() => (bool)UiDriver.Field(again.Module, "loadedAddress"));
            Assert.Single(lv2.Items.Cast());
            Assert.Equal("浙江省杭州市西湖区文三路2号", lv2.Items[0].SubItems[2].Text);
            again.Close();
        }

        private static int TabIndex(TabControl tabs, string text)
        {
            for (int i = 0; i < tabs.TabPages.Count; i++)
            {
                if (tabs.TabPages[i].Text == text)
                {
                    return i;
                }
            }
            return -1;
        }

        [Fact]
        public void ChangePasswordCheckedByServer()
        {
            ModuleHost host = ModuleHost.Open(ui, server, ServerFixture.TeacherLogin, ServerFixture.TeacherPassword, 102, "修改密码", "briveria.user.UCChangePass", "me_change_pw");
            UCBase uc = host.Module;
            Action<string, string, string> submit = (p0, p, p1) =>
            {
                UiDriver.Text(uc, "txPass0", p0);
                UiDriver.Text(uc, "txPass", p);
                UiDriver.Text(uc, "txPass1", p1);
                ui.Messages.Clear();
                ui.Post(host, uc, "btnSubmit_Click");
                ui.Expect(() => ui.Messages.Count > 0);
            };

            submit(ServerFixture.TeacherPassword, "new-pass-1", "new-pass-2");
            Assert.Equal("两次输入的密码不一致。", ui.Messages[0]);
            submit(ServerFixture.TeacherPassword, ServerFixture.TeacherPassword, ServerFixture.TeacherPassword);
            Assert.Equal("新旧密码不能相同。", ui.Messages[0]);
            // 旧密码不对：服务器拒绝
            submit("wrong", "new-pass-1", "new-pass-1");
            Assert.Contains("403", ui.Messages[0]);
            submit(ServerFixture.TeacherPassword, "new-pass-1", "new-pass-1");
            Assert.Equal("用户登录密码修改成功。", ui.Messages[0]);
            host.Close();

            // 下次登录：新密码能登录，旧密码不能
            Assert.Null(ModuleHost.Login(ui, ServerFixture.TeacherLogin, ServerFixture.TeacherPassword));
            Assert.NotNull(ModuleHost.Login(ui, ServerFixture.TeacherLogin, "new-pass-1"));

            // 还原（本类的其他测试用老师的旧密码）
            ModuleHost back = ModuleHost.Open(ui, server, ServerFixture.TeacherLogin, "new-pass-1", 102, "修改密码", "briveria.user.UCChangePass", "me_change_pw");
            uc = back.Module;
            host = back;
            submit("new-pass-1", ServerFixture.TeacherPassword, ServerFixture.TeacherPassword);
            Assert.Equal("用户登录密码修改成功。", ui.Messages[0]);
            back.Close();
        }

        [Fact]
        public void ConfigAndEnvParamsSavedInSysConfig()
        {
            SysConfig.SetValue("AutoOpenHome", 0);
            SysConfig.SetValue("OmcsPreferVideoSizeMode", "Fix");
            ModuleHost host = ModuleHost.Open(ui, server, ServerFixture.TeacherLogin, ServerFixture.TeacherPassword, 104, "系统设置", "briveria.user.UCConfig", "me_config");
            host.omcsHelper = ModuleHost.NewOmcsHelper(host);
            UCBase uc = host.Module;
            Assert.StartsWith("缓存数据：", ((Label)UiDriver.Field(uc, "lblCacheSize")).Text);
            Assert.True(((Control)UiDriver.Field(uc, "btnEnvParams")).Visible); // 老师（CanHost）才有环境参数

            // 环境参数：自动打开首页、视频大小模式改为最大
            ui.Post(host, uc, "btnEnvParams_Click");
            ui.Run(ui.Do<FormEnvParams>(f =>
            {
                ((CheckBox)UiDriver.Field(f, "cbxAutoOpenHome")).Checked = true;
                ((UCRadioButtonList)UiDriver.Field(f, "rbtnsOmcsPrefer")).SetCheckedValue("Max");
                ui.Post(f, f, "btnOk_Click");
            }));
            ui.Expect(() => ui.Find<FormEnvParams>() == null);
            Assert.Equal(1, SysConfig.GetInt("AutoOpenHome", 0));
            Assert.Equal("Max", SysConfig.GetString("OmcsPreferVideoSizeMode", ""));

            // 重启后再打开：读回保存的值；没有改动时确定返回 Cancel（不重启）
            FormEnvParams again = new FormEnvParams();
            AppUtils.BindVars(host, again);
            again.Show();
            ui.Expect(() => ((CheckBox)UiDriver.Field(again, "cbxAutoOpenHome")).Checked);
            Assert.Equal("Max", ((UCRadioButtonList)UiDriver.Field(again, "rbtnsOmcsPrefer")).GetCheckedValue());
            UiDriver.Call(again, "btnOk_Click", again, EventArgs.Empty);
            Assert.Equal(DialogResult.Cancel, again.DialogResult);
            again.Dispose();
            host.Close();
        }

        [Fact]
        public void MemberCardListsAndCardPassword()
        {
            ModuleHost host = ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, 103, "会员卡", "briveria.user.UCMemberCard", "me_member_card");
            UCBase uc = host.Module;
            Label lblCardInfo = (Label)UiDriver.Field(uc, "lblCardInfo");
            ListView lvAccount = (ListView)UiDriver.Field(uc, "lvAccount");
            ListView lvOperate = (ListView)UiDriver.Field(uc, "lvOperate");
            ui.Expect(() => lblCardInfo.Text.Contains("卡号：MC0000000002") && lvAccount.Items.Count == 1);
            TabControl tabs = (TabControl)UiDriver.Field(uc, "tabControlCard");
            tabs.SelectedIndex = 1;
            ui.Expect(() => lvOperate.Items.Count == 1);
            Assert.Equal("交易成功", lvOperate.Items[0].SubItems[6].Text);

            // 修改会员卡支付密码：旧密码不对被服务器拒绝，对了就改好并关闭窗口
            ui.Post(host, uc, "btnChangePass_Click");
            Func<string, Func<bool>> submit = (p0) => ui.Do<FormChangePass>(f =>
            {
                Control c = (Control)UiDriver.Field(f, "ucChangePass");
                UiDriver.Text(c, "txPass0", p0);
                UiDriver.Text(c, "txPass", "card456");
                UiDriver.Text(c, "txPass1", "card456");
                ui.Post(f, c, "btnSubmit_Click");
            });
            ui.Run(submit("wrong"), () => ui.Messages.Exists(m => m.Contains("403")), submit("card123"));
            ui.Expect(() => ui.Find<FormChangePass>() == null);
            Assert.Contains("会员卡支付密码修改成功。", ui.Messages);

            // 新密码有效（顺便改回）
            string result = null;
            NameValueCollection args = new NameValueCollection { { "id", "1" }, { "password0", "card456" }, { "password", "card123" } };
            AppHttp.Post(host, "还原", "/hw/memberCardService/changePW.action", args, d => result = d, m => result = m);
            ui.Expect(() => result != null);
            Assert.Equal("1", result);
            host.Close();
        }
    }

    /// <summary>
    /// 测试用：像 FormMain 一样放模块界面的主窗体（log、userInfo、moduleInfo、mainParent 指向自己）
    /// </summary>
    internal sealed class ModuleHost : FormBase
    {
        public UCBase Module;

        public static string OutDb()
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db"));
        }

        /// <summary>
        /// 登录（写本地缓存的用户，设 AppEnv.USER_ID/TOKEN；缓存任务的回调经 form 回到界面线程），成功返回缓存的用户，失败返回 null
        /// </summary>
        public static UserInfo Login(UiDriver ui, Form form, string loginName, string password)
        {
            bool? ok = null;
            UiDriver.UiContext();
            CacheUtils.GetJsonUser(form, "用户登录", loginName, password, d => ok = true, m => ok = false);
            ui.Wait(() => ok.HasValue);
            return ok == true ? CacheUtils.GetUserInfo() : null;
        }

        public static UserInfo Login(UiDriver ui, string loginName, string password)
        {
            using (Form form = new Form())
            {
                form.Show();
                return Login(ui, form, loginName, password);
            }
        }

        /// <summary>
        /// 登录后打开模块（FormMain.loadModule 的做法：按 Uri 创建、Dock、BindVars、moduleInfo、InitModule）
        /// </summary>
        public static ModuleHost Open(UiDriver ui, ServerFixture server, string loginName, string password, int moduleId, string name, string uri, string action)
        {
            AppEnv.SERVER_HOST = server.Host;
            ModuleHost host = NewHost();
            UserInfo user = Login(ui, host, loginName, password);
            Assert.NotNull(user);
            host.Load(user, new ModuleInfo(moduleId, name, 1, uri, action, 2, moduleId, 0, 0, 0, 0, 0, 0, "", ""));
            return host;
        }

        public static ModuleHost Open(UserInfo user, ModuleInfo module)
        {
            ModuleHost host = NewHost();
            host.Load(user, module);
            return host;
        }

        private static ModuleHost NewHost()
        {
            ModuleHost host = new ModuleHost();
            host.log = new Logger(Logger.Level.OFF);
            host.mainParent = host;
            host.Size = new Size(1200, 800);
            host.Show();
            return host;
        }

        private void Load(UserInfo user, ModuleInfo module)
        {
            this.userInfo = user;
            Type type = typeof(FormBase).Assembly.GetType(module.Uri);
            UCBase uc = (UCBase)Activator.CreateInstance(type);
            uc.Dock = DockStyle.Fill;
            this.Controls.Add(uc);
            AppUtils.BindVars(this, uc);
            uc.moduleInfo = module;
            this.moduleInfo = module;
            this.Module = uc;
            uc.InitModule();
        }

        public static OmcsHelper NewOmcsHelper(Form form)
        {
            return new OmcsHelper(new Logger(Logger.Level.OFF), form, OmcsPrefer.Fix,
                new OmcsClient.OnConnectionEventDelegate((m, connected, seat, address, port, desc) => { }),
                new OmcsClient.OnDeviceEventDelegate((m, connected, type, guest, cnt) => { }),
                new OmcsClient.OnConnectorDisconnectedEventDelegate((m, c, type, reason) => { }));
        }
    }

    /// <summary>
    /// 测试用：驱动窗体。计时器里把弹出的 MessageBox 记下文字后按 Answer 关闭，
    /// 并逐个执行步骤（返回 true 才进入下一步）；步骤里的点击都用 BeginInvoke 排队，模式对话框在自己的消息循环里照样被驱动
    /// </summary>
    internal sealed class UiDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool inStep;
        private DateTime deadline = DateTime.MaxValue;
        private readonly Control marshal = new Control();

        public UiDriver()
        {
            IntPtr handle = marshal.Handle; //排队调用用的控件（窗口重建句柄时也能排队）
            //界面线程上没处理的异常（Mono 默认会退出整个程序、关掉所有窗口）记到消息里，测试据此失败
            Application.ThreadException += threadException;
            timer.Interval = 50;
            timer.Tick += tick;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            marshal.Dispose();
            Application.ThreadException -= threadException;
        }

        private void threadException(object sender, ThreadExceptionEventArgs e)
        {
            Messages.Add("界面线程异常：" + e.Exception);
        }

        /// <summary>
        /// 像程序的界面线程一样：异步 HTTP 的回调回到本线程，在消息循环里执行（xunit 在测试方法里换了自己的同步上下文）
        /// </summary>
        public static void UiContext()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        private void tick(object sender, EventArgs e)
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form f = Application.OpenForms[i];
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                    f.DialogResult = Answer;
                    f.Close();
                }
            }
            if (DateTime.Now > deadline)
            {
                //超时：关掉模块窗口之外的对话框，让嵌套的模式循环退出，测试随即失败而不是卡住
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (f.Modal && f.Visible)
                    {
                        Messages.Add("超时关闭：" + f.GetType().Name);
                        f.Close();
                    }
                }
            }
            if (inStep || steps.Count == 0)
            {
                return;
            }
            inStep = true;
            try
            {
                if (steps.Peek()())
                {
                    steps.Dequeue();
                }
            }
            finally
            {
                inStep = false;
            }
        }

        /// <summary>
        /// 处理消息直到条件成立
        /// </summary>
        public bool Wait(Func<bool> done, int timeoutMs = 20000)
        {
            UiContext();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            deadline = end.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// 等条件成立，不成立时带上弹出过的消息失败
        /// </summary>
        public void Expect(Func<bool> done)
        {
            Assert.True(Wait(done), "条件没有成立；消息：" + string.Join(" | ", Messages) + "；打开的窗口：" + openForms());
        }

        /// <summary>
        /// 排入步骤并等它们都做完
        /// </summary>
        public void Run(params Func<bool>[] more)
        {
            foreach (Func<bool> s in more)
            {
                steps.Enqueue(s);
            }
            bool finished = Wait(() => steps.Count == 0);
            steps.Clear();
            Assert.True(finished, "界面步骤没有做完；消息：" + string.Join(" | ", Messages) + "；打开的窗口：" + openForms());
        }

        private static string openForms()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                names.Add(Application.OpenForms[i].GetType().Name + (Application.OpenForms[i].Visible ? "" : "(隐藏)"));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// 排队调用控件的事件处理方法（如 btnOk_Click）
        /// </summary>
        public void Post(Control owner, object target, string handler)
        {
            marshal.BeginInvoke(new Action(() => Call(target, handler, target, EventArgs.Empty)));
        }

        /// <summary>
        /// 打开着的最上面一个 T 窗口（没有弹出的 MessageBox 或选择窗口挡在上面时）
        /// </summary>
        public T Find<T>() where T : Form
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                T f = Application.OpenForms[i] as T;
                if (f != null && f.Visible && !f.IsDisposed)
                {
                    return f;
                }
            }
            return null;
        }

        // 最近一次 Pick 确定的选择窗口：关闭后到 ShowDialog 返回之前（Modal 仍为 true）调用它的代码还没拿到结果
        private Form picked;

        private bool blocked(Type except)
        {
            if (picked != null && picked.Modal)
            {
                return true;
            }
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form f = Application.OpenForms[i];
                if (f.Visible && f.GetType() != except && (f.GetType().Name == "MessageBoxForm" || f is FormSelectItem))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 步骤：T 窗口打开（上面没有别的弹出窗口）时做一次 act
        /// </summary>
        public Func<bool> Do<T>(Action<T> act) where T : Form
        {
            return () =>
            {
                T f = Find<T>();
                if (f == null || blocked(typeof(T)))
                {
                    return false;
                }
                act(f);
                return true;
            };
        }

        /// <summary>
        /// 步骤：在选择窗口（FormSelectItem）里选名字为 name 的项目并确定
        /// </summary>
        public Func<bool> Pick(string name)
        {
            return () =>
            {
                FormSelectItem f = Find<FormSelectItem>();
                if (f == null)
                {
                    return false;
                }
                ListBox lb = (ListBox)Field(f, "lbItems");
                int i = lb.Items.IndexOf(name);
                if (i < 0)
                {
                    return false;
                }
                lb.SelectedIndex = i;
                picked = f;
                Post(f, f, "btnOk_Click");
                return true;
            };
        }

        /// <summary>
        /// 步骤：在打开文件对话框（Mono 的 FileDialog）里填文件名并按“打开”
        /// </summary>
        public Func<bool> ChooseFile(string path)
        {
            return () =>
            {
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (f.GetType().Name == "DialogForm" && f.Visible)
                    {
                        object owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        ComboBox cb = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                        cb.Text = path;
                        MethodInfo open = typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                        marshal.BeginInvoke(new Action(() => open.Invoke(owner, new object[] { f, EventArgs.Empty })));
                        return true;
                    }
                }
                return false;
            };
        }

        public static string TempPng()
        {
            string path = Path.Combine(Path.GetTempPath(), "briveria_test_" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.Red);
                }
                b.Save(path, ImageFormat.Png);
            }
            return path;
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
            throw new ArgumentException(name);
        }

        public static void Text(object obj, string field, string text)
        {
            ((Control)Field(obj, field)).Text = text;
        }

        public static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }
    }

    internal static class ListViewItemsExtensions
    {
        public static IEnumerable<ListViewItem> Cast(this ListView.ListViewItemCollection items)
        {
            foreach (ListViewItem item in items)
            {
                yield return item;
            }
        }
    }
}
