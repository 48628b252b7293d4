using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using briveria;
using BriveriaHttpServer;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 客户端启动：MiriVo 安装（-i）写注册表和缓存、学生端安装和卸载（-u）、FormLogin 登录、FormMain 的菜单、FormBase.checkModuleVip
    /// （都用本进程的 hw 缓存，和其他用缓存的测试放在同一个集合里串行）
    /// </summary>
    [Collection("HwCache")]
    public class ClientTests : IClassFixture<ServerFixture>, IDisposable
    {
        private const string REG_KEY = "Software\\WOW6432Node\\selsavio";

        private readonly ServerFixture server;
        private readonly List<string> messages = new List<string>();
        private DialogResult answer = DialogResult.OK;
        private readonly Timer msgBoxTimer = new Timer();

        static ClientTests()
        {
            // Mono 把 Registry.LocalMachine 放在 MONO_REGISTRY_PATH（第一次用注册表之前设置）
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "briveria_client_tests_reg_" + Guid.NewGuid().ToString("N")));
            }
        }

        public ClientTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            // 程序的 .config 把远程地址指向替身服务器；测试进程里在内存里设置
            server.UseAsRemoteHosts();
            // 缓存表从 out/db 复制（安装程序做的事）
            CacheUtils.InitCache(OutDb(), false, false);

            // 弹出的 MessageBox（任何消息循环里，包括窗体 Load 和模式对话框）记下文字后按 answer 关闭
            msgBoxTimer.Interval = 100;
            msgBoxTimer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                        f.DialogResult = answer;
                        f.Close();
                    }
                }
            };
            msgBoxTimer.Start();
        }

        public void Dispose()
        {
            msgBoxTimer.Stop();
            msgBoxTimer.Dispose();
        }

        private static string OutDb()
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db"));
        }

        #region 窗体驱动
        private static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        //处理消息直到条件成立
        private void Pump(Func<bool> done, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
        #endregion

        //像安装程序那样登录一次，缓存里有用户和菜单
        private void LoginToCache()
        {
            bool ok = false;
            using (Form host = new Form())
            {
                host.Show();
                CacheUtils.GetJsonUser(host, "用户登录", ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, d => ok = true, m => messages.Add(m));
                Pump(() => ok || messages.Count > 0);
            }
            Assert.True(ok);
        }

        [Fact]
        public void MiriVoInstallWritesRegistryAndCache()
        {
            MiriVo.FormMain form = new MiriVo.FormMain();
            form.mainArgs = new[] { "-i" };
            form.Show();
            Pump(() => form.Text == "安装配置", 3000);
            // 测试进程的 exe 旁边没有 db/
            SetField(form, "dbFilePath", OutDb());
            TextBox txA = (TextBox)Field(form, "txFieldA");
            TextBox txB = (TextBox)Field(form, "txFieldB");
            Assert.Equal("P", Field(form, "appTypeCode"));

            // 空字段
            txA.Text = "";
            Call(form, "btnOK_Click", form, EventArgs.Empty);
            Pump(() => messages.Count > 0, 3000);
            Assert.Equal("用户不能为空", messages[0]);

            // 错误口令：服务器拒绝
            messages.Clear();
            txA.Text = ServerFixture.PersonalLogin;
            txB.Text = "wrong";
            Call(form, "btnOK_Click", form, EventArgs.Empty);
            Pump(() => messages.Count > 0);
            Assert.Contains("401", messages[0]);
            Assert.False(Utils.RegistryExist(REG_KEY) && Utils.RegistryGetString(REG_KEY, "UserName", "") != "");

            // 正确口令：写注册表和缓存，然后到服务安装这一步（Mono 没有实现 ServiceController）
            messages.Clear();
            txB.Text = ServerFixture.PersonalPassword;
            Call(form, "btnOK_Click", form, EventArgs.Empty);
            Pump(() => messages.Count > 0);
            Assert.StartsWith("登录出错：", messages[0]);
            Assert.Equal("P", Utils.RegistryGetString(REG_KEY, "AppTypeCode", ""));
            Assert.Equal(ServerFixture.PersonalId, Utils.RegistryGetInt(REG_KEY, "UserId", 0));
            Assert.Equal(ServerFixture.PersonalLogin, CacheUtils.GetUserInfo().LoginName);
            Assert.True(AppEnv.IsRegistry());
            form.Close();
            form.Dispose();
        }

        [Fact]
        public void MiriVoStudentInstallThenUninstallRemovesKey()
        {
            // 老师机（127.0.0.1:18701，学生端写死的端口）上有老师安装时的 UserModule.db
            LoginToCache();
            string lanRoot = Path.Combine(server.TempDir, "teacher");
            Directory.CreateDirectory(Path.Combine(lanRoot, "hw", "cache"));
            File.Copy(Path.Combine(Utils.GetAppCachePath("hw"), "UserModule.db"), Path.Combine(lanRoot, "hw", "cache", "UserModule.db"));
            StandInServer teacher = StandInServer.Start(new[] { 18701 }, Path.Combine(server.TempDir, "teacher-data"), lanRoot);
            // 安装程序在 out/ 里运行，防火墙脚本从当前目录启动
            Environment.CurrentDirectory = Path.GetDirectoryName(OutDb());
            try
            {
                MiriVo.FormMain form = new MiriVo.FormMain();
                form.mainArgs = new[] { "-i" };
                form.Show();
                Pump(() => form.Text == "安装配置", 3000);
                SetField(form, "dbFilePath", OutDb());
                ((ComboBox)Field(form, "cbxAppType")).SelectedValue = "S";
                ((TextBox)Field(form, "txFieldA")).Text = "127.0.0.1";
                ((TextBox)Field(form, "txFieldB")).Text = "S001";
                Call(form, "btnOK_Click", form, EventArgs.Empty);
                Pump(() => form.IsDisposed || messages.Count > 0);
                Assert.Empty(messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("S", Utils.RegistryGetString(REG_KEY, "AppTypeCode", ""));
                Assert.Equal("S001", Utils.RegistryGetString(REG_KEY, "SeatNum", ""));
                Assert.Equal(ServerFixture.PersonalLogin, CacheUtils.GetUserInfo().LoginName);

                // 卸载：学生端没有服务，移除注册表后关闭
                form = new MiriVo.FormMain();
                form.mainArgs = new[] { "-u" };
                form.Show();
                Pump(() => form.IsDisposed || messages.Count > 0);
                Assert.Empty(messages);
                Assert.False(Utils.RegistryExist(REG_KEY));
            }
            finally
            {
                teacher.Stop();
            }
        }

        [Fact]
        public void FormLoginLogsInAgainstServer()
        {
            // 登录窗口要求缓存里已有用户（安装时登录过）
            LoginToCache();

            FormLogin form = new FormLogin();
            form.Show();
            Pump(() => form.Visible, 3000);
            Control txPass = (Control)Field(form, "txPass");

            // 错误口令：服务器拒绝，窗口不关
            messages.Clear();
            txPass.Text = "wrong";
            Call(form, "btnLogin_Click", form, EventArgs.Empty);
            Pump(() => messages.Count > 0);
            Assert.Contains("401", messages[0]);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal(server.Host, AppEnv.SERVER_HOST);

            // 正确口令：登录成功，窗口以 OK 关闭
            txPass.Text = ServerFixture.PersonalPassword;
            Call(form, "btnLogin_Click", form, EventArgs.Empty);
            Pump(() => form.DialogResult == DialogResult.OK);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(ServerFixture.PersonalId.ToString(), AppEnv.USER_ID);
            form.Dispose();
        }

        [Fact]
        public void FormMainMenuFromCachedModules()
        {
            LoginToCache();

            briveria.FormMain form = new briveria.FormMain();
            form.userInfo = CacheUtils.GetUserInfo();
            Call(form, "MakeMenus");
            ListView lv = (ListView)Field(form, "lvModule");
            List<string> names = new List<string>();
            foreach (ListViewItem item in lv.Items)
            {
                names.Add(item.Text);
            }
            Assert.Contains("文库", names);
            Assert.Contains("五体字典", names);
            // 个人版没有课堂资料/虚拟教室
            Assert.DoesNotContain("课堂资料", names);
            form.Dispose();
        }

        [Fact]
        public void TitleLinksLockScreenOpenFormTestAndConfirmLogout()
        {
            LoginToCache();
            briveria.FormMain form = new briveria.FormMain();
            form.userInfo = CacheUtils.GetUserInfo();
            form.mainParent = form;
            // 不走 FormMain_Load（注册表）：主窗口已经登录进来了
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FormMain_Load");
            form.Show();

            // 模式窗口打开后记下类型：锁屏蒙版双击解锁，FormTest 直接关
            List<string> opened = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f is FormMask || f is FormTest)
                    {
                        opened.Add(f.GetType().Name);
                        if (f is FormMask)
                        {
                            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { EventArgs.Empty });
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                }
            };
            closer.Start();
            Call(form, "linkLockScreen_LinkClicked", form, null);
            Call(form, "lblUserName_Click", form, EventArgs.Empty);
            closer.Stop();
            Assert.True(opened.SequenceEqual(new[] { "FormMask", "FormTest" }), string.Join(" | ", opened.Concat(messages)));

            // 注销要先确认：回答“否”就留在主窗口
            answer = DialogResult.No;
            Call(form, "linkLogout_LinkClicked", form, null);
            Assert.Contains("确定要注销当前登录，进行重新登录吗？", messages);
            Assert.True(form.Visible && !form.IsDisposed);
            form.Dispose();
        }

        /// <summary>
        /// 暴露 FormBase.checkModuleVip
        /// </summary>
        private class VipForm : FormBase
        {
            public void Check(ModuleInfo module, SuccessCallback ok, FailureCallback fail)
            {
                checkModuleVip(module, ok, fail);
            }
        }

        [Fact]
        public void CheckModuleVipRefusesUnpaidModule()
        {
            ModuleInfo module = new ModuleInfo(ServerFixture.VipModuleId, "五体字典", 3, "briveria.dict.UCDictionary5", "more_font", 2, 3030, 1, 1, 30, 1, 0, 0, "", "");
            VipForm form = new VipForm();
            form.mainParent = form;
            form.userInfo = new UserInfo();
            form.userInfo.Id = ServerFixture.PersonalId;
            string result = null;

            // 非主机：直接拒绝
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            form.Check(module, d => result = "ok", m => result = m);
            Assert.Equal("VIP模块只有在老师主机直接作为VIP时，学生端才能打开", result);

            // 主机：服务器答未付费 → 问是否试用 → 试用不给 → 拒绝
            result = null;
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            answer = DialogResult.Yes;
            form.Check(module, d => result = "ok", m => result = m);
            Pump(() => result != null);
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            Assert.Contains("试用", messages[0]);
            Assert.Equal("开启模块试用权限失败", result);
            form.Dispose();
        }
    }

    internal static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
            {
                yield return f;
            }
        }
    }
}
