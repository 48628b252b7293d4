using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using briveria;
using briveria.article;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 驱动客户端窗体的辅助：处理消息、读写私有成员、自动关闭弹出的 MessageBox（记下文字、按 Answer 回答）
    /// 和测试关心的对话框（Dialogs 里的处理器返回 true 时该窗体已处理）
    /// </summary>
    internal sealed class ArticleUi : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public readonly List<Func<Form, bool>> Dialogs = new List<Func<Form, bool>>();
        private readonly HashSet<Form> handled = new HashSet<Form>();

        /// <summary>
        /// 这个窗体第一次被问到时为 true（对话框里的“确定”只点一次）
        /// </summary>
        public bool Once(Form f)
        {
            return handled.Add(f);
        }
        private readonly Timer timer = new Timer();

        public ArticleUi()
        {
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                        f.DialogResult = Answer;
                        f.Close();
                    }
                    else if (f.Visible && !f.IsDisposed)
                    {
                        foreach (Func<Form, bool> d in Dialogs.ToList())
                        {
                            if (d(f))
                            {
                                break;
                            }
                        }
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        public void Pump(Func<bool> done, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T Field<T>(object obj, string name)
        {
            Type t = obj.GetType();
            while (t != null)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null)
                {
                    return (T)fi.GetValue(obj);
                }
                t = t.BaseType;
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        /// <summary>
        /// 像 FormMain.loadModule 那样按模块 Uri 建模块界面，放进主窗体，绑定变量后 InitModule
        /// </summary>
        public static UCBase LoadModule(FormBase host, ModuleInfo module)
        {
            UCBase uc = (UCBase)Activator.CreateInstance(Type.GetType(module.Uri + ", briveria", true));
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            AppUtils.BindVars(host, uc);
            uc.moduleInfo = module;
            uc.InitModule();
            return uc;
        }

        /// <summary>
        /// 主窗体（FormBase），带当前用户
        /// </summary>
        public static FormBase Host(int userId)
        {
            FormBase host = new FormBase();
            host.mainParent = host;
            host.userInfo = new UserInfo();
            host.userInfo.Id = userId;
            host.userInfo.CanSoftPen = 1;
            host.userInfo.CanHardPen = 1;
            host.Size = new System.Drawing.Size(1100, 750);
            host.Show();
            return host;
        }

        public static string OutDb()
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db"));
        }
    }

    /// <summary>
    /// 文库（UCArticle）、书法字典（UCDictionary）、选文字（FormSelectArticle）、视频图片浏览（FormUtils/FormVideoImage）
    /// </summary>
    [Collection("HwCache")]
    public class ArticleTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly ArticleUi ui = new ArticleUi();

        public ArticleTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            CacheUtils.InitCache(ArticleUi.OutDb(), false, false);
        }

        public void Dispose()
        {
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            ui.Dispose();
        }

        //数据同步：文库目录和文章从服务器写进本地缓存（FormSyncData 做的事）
        private void syncArticles(Form host)
        {
            foreach (string act in new[] { CacheUtils.AT_ARTICLE_CATEGORY, CacheUtils.AT_ARTICLE_CONTENT })
            {
                bool done = false;
                CacheUtils.GetJson(host, ServerFixture.PersonalId, CacheUtils.CT_ARTICLE_DATA, "文库资料", act, act, 1, 1000, data =>
                {
                    JArray rows = (JArray)JObject.Parse(data)["rows"];
                    CacheUtils.JArrayToDB(host, CacheUtils.CT_ARTICLE_DATA, "文库资料", act, act, rows, d => done = true, m => { ui.Messages.Add(m); done = true; }, null, true);
                }, m => { ui.Messages.Add(m); done = true; });
                ui.Pump(() => done);
            }
        }

        private static ModuleInfo module(int id)
        {
            JObject m = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "briveria_http_server.seed.json")))["data"]["ModuleInfo"]
                .Children<JObject>().First(r => (int)r["id"] == id);
            return new ModuleInfo(id, (string)m["name"], (int)m["parentId"], (string)m["uri"], (string)m["action"], (int)m["level"], (int)m["displayNo"],
                (int)m["canConfig"], (int)m["needVip"], (int)m["vipPrice"], (int)m["trialDuration"], (int)m["hostIsVip"], (int)m["cacheId"], (string)m["cacheName"], (string)m["cacheCode"]);
        }

        private static TreeNode findNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                {
                    return n;
                }
                TreeNode c = findNode(n.Nodes, text);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        [Fact]
        public void ArticleLibraryTreeSearchAndOpenEachKind()
        {
            FormBase host = ArticleUi.Host(ServerFixture.PersonalId);
            syncArticles(host);
            UCBase uc = ArticleUi.LoadModule(host, module(290));
            TreeView tv = ArticleUi.Field<TreeView>(uc, "tvCategory");
            ListView lv = ArticleUi.Field<ListView>(uc, "lvArticle");
            ui.Pump(() => tv.Nodes.Count > 0);

            // 目录树来自本地缓存；选“笔法”列出其下的图文和视频
            tv.SelectedNode = findNode(tv.Nodes, "笔法");
            ui.Pump(() => lv.Items.Count > 0);
            Assert.Equal(new[] { "永字八法", "楷书起笔" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.Equal("img.png", lv.Items[0].ImageKey);

            // 按关键字查
            ArticleUi.Field<Control>(uc, "txSearchArticle").Text = "起笔";
            ArticleUi.Call(uc, "btnSearchArticle_Click", null, EventArgs.Empty);
            Assert.Single(lv.Items);
            Assert.StartsWith("第1页/共1页，共1个", ArticleUi.Field<Label>(uc, "lblPageTips").Text);

            // 打开视频文章：FormArticleVideo 下载视频后交给播放器（替身不播放）
            string videoUrl = null;
            ui.Dialogs.Add(f =>
            {
                if (f is FormArticleVideo)
                {
                    string url = ArticleUi.Field<AxWMPLib.AxWindowsMediaPlayer>(f, "mediaPlayer").URL;
                    if (!string.IsNullOrEmpty(url))
                    {
                        videoUrl = url;
                        f.Close();
                    }
                    return true;
                }
                return false;
            });
            lv.Items[0].Selected = true;
            ArticleUi.Call(uc, "lvArticle_DoubleClick", null, EventArgs.Empty);
            Assert.EndsWith(".mp4", videoUrl);

            // 图文：FormArticleImage 显示下载的图片
            ArticleUi.Field<Control>(uc, "txSearchArticle").Text = "";
            ArticleUi.Call(uc, "btnSearchArticle_Click", null, EventArgs.Empty);
            System.Drawing.Size imgSize = System.Drawing.Size.Empty;
            ui.Dialogs.Add(f =>
            {
                if (f is FormArticleImage)
                {
                    KaiwaProjects.KpImageViewer v = ArticleUi.Field<KaiwaProjects.KpImageViewer>(f, "imgViewer");
                    if (v.Image != null)
                    {
                        imgSize = v.Image.Size;
                        f.Close();
                    }
                    return true;
                }
                return false;
            });
            lv.Items[0].Selected = true;
            ArticleUi.Call(uc, "lvArticle_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(new System.Drawing.Size(64, 64), imgSize);

            // 文字：FormArticleText 显示正文
            string text = null;
            ui.Dialogs.Add(f =>
            {
                if (f is FormArticleText)
                {
                    text = ArticleUi.Field<TextBox>(f, "txContent").Text;
                    f.Close();
                    return true;
                }
                return false;
            });
            tv.SelectedNode = findNode(tv.Nodes, "唐诗");
            ui.Pump(() => lv.Items.Count > 0, 3000);
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "静夜思").Selected = true;
            ArticleUi.Call(uc, "lvArticle_DoubleClick", null, EventArgs.Empty);
            Assert.Contains("疑是地上霜", text);
            Assert.Empty(ui.Messages);
            host.Close();
        }

        [Fact]
        public void VipModuleOnHostWithoutVipShowsTips()
        {
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            FormBase host = ArticleUi.Host(ServerFixture.TeacherId);
            ModuleInfo m = module(290);
            m.CanConfig = 1;
            m.NeedVip = 1;
            UCBase uc = ArticleUi.LoadModule(host, m);
            Assert.False(ArticleUi.Field<SplitContainer>(uc, "splitContainer").Visible);
            Assert.True(ArticleUi.Field<Label>(uc, "lblVipTips").Visible);
            host.Close();
        }

        [Fact]
        public void SelectArticleReturnsChosenTextWithoutPunctuation()
        {
            FormBase host = ArticleUi.Host(ServerFixture.PersonalId);
            host.moduleInfo = module(290);
            syncArticles(host);
            // 登录一次，缓存里有菜单模块（ModuleInfoHelper.GetModule(290) 读它）
            bool ok = false;
            CacheUtils.GetJsonUser(host, "用户登录", ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, d => ok = true, m => ui.Messages.Add(m));
            ui.Pump(() => ok || ui.Messages.Count > 0);
            FormSelectArticle form = new FormSelectArticle();
            ui.Dialogs.Add(f =>
            {
                if (f == form)
                {
                    UCBase uc = ArticleUi.Field<UCBase>(form, "ucArticle");
                    TreeView tv = ArticleUi.Field<TreeView>(uc, "tvCategory");
                    ListView lv = ArticleUi.Field<ListView>(uc, "lvArticle");
                    if (tv.Nodes.Count > 0 && tv.SelectedNode == null)
                    {
                        tv.SelectedNode = findNode(tv.Nodes, "唐诗");
                    }
                    else if (lv.Items.Count > 0)
                    {
                        lv.Items[0].Selected = true;
                        ArticleUi.Field<RadioButton>(form, "rbSelectDescription").Checked = true;
                        if (ui.Once(form))
                        {
                            ArticleUi.Call(form, "btnOk_Click", null, EventArgs.Empty);
                        }
                    }
                    return true;
                }
                return false;
            });
            Assert.Equal(DialogResult.OK, AppUtils.ShowDialog(host, form));
            Assert.Equal("床前明月光疑是地上霜举头望明月低头思故乡", form.selectedText);
            host.Close();
        }

        [Fact]
        public void DictionarySearchEnlargeAndNoMatch()
        {
            FormBase host = ArticleUi.Host(ServerFixture.PersonalId);
            UCBase uc = ArticleUi.LoadModule(host, module(301));
            ComboBox cbxCategory = ArticleUi.Field<ComboBox>(uc, "cbxCategory");
            ListView lv = ArticleUi.Field<ListView>(uc, "lvModel");
            ui.Pump(() => cbxCategory.Items.Count > 0);
            Assert.Equal("2", ArticleUi.Field<ComboBox>(uc, "cbxType").SelectedValue.ToString()); // 毛笔

            cbxCategory.SelectedIndex = cbxCategory.Items.Cast<ListItem>().ToList().FindIndex(i => i.Name == "楷书");
            ArticleUi.Field<Control>(uc, "txChar").Text = "永字";
            ArticleUi.Call(uc, "btnSearch_Click", null, EventArgs.Empty);
            ui.Pump(() => lv.Items.Count > 0);
            Assert.Equal(2, lv.Items.Count);
            Assert.Equal("永", ArticleUi.Field<Control>(uc, "txChar").Text); // 只取一个字
            ui.Pump(() => lv.Items.Cast<ListViewItem>().All(i => i.ImageKey != "img.png")); // 缩略图下载完（同一文件同时下载两次会互相破坏缓存）

            // 放大：下载后用视频图片浏览窗体显示这张图
            FormVideoImage shown = null;
            ui.Dialogs.Add(f =>
            {
                if (f is FormVideoImage)
                {
                    shown = (FormVideoImage)f;
                    ((FormContentBrowse)f).CloseEx();
                    return true;
                }
                return false;
            });
            lv.Items[0].Selected = true;
            ArticleUi.Call(uc, "lvModel_DoubleClick", null, EventArgs.Empty);
            ui.Pump(() => shown != null);
            Assert.Equal("/hw/file/CalligraphyModel/NormalImage/NormalImage7.png", shown.contentItems[0].ImageUrl);

            // 没有这个字：空结果
            ArticleUi.Field<Control>(uc, "txChar").Text = "鑫";
            ArticleUi.Call(uc, "btnSearch_Click", null, EventArgs.Empty);
            ui.Pump(() => ArticleUi.Field<Label>(uc, "lblPageTips").Text.Contains("共0个"));
            Assert.Empty(lv.Items);
            Assert.Equal("第0页/共0页，共0个，每页20个", ArticleUi.Field<Label>(uc, "lblPageTips").Text);
            Assert.Empty(ui.Messages);
            host.Close();
        }

        [Fact]
        public void VideoImageBrowseSwitchesViewSizeAndPages()
        {
            FormBase host = ArticleUi.Host(ServerFixture.PersonalId);
            List<ContentItem> items = new List<ContentItem>
            {
                new ContentItem { Title = "永·视频", VideoUrl = "/hw/file/Article/Content/Content2.mp4", VideoLastModified = "2024-09-01 08:00:00",
                    ImageUrl = "/hw/file/CalligraphyModel/NormalImage/NormalImage7.png", ImageLastModified = "2024-09-01 08:00:00" },
                new ContentItem { Title = "永·图片", ImageUrl = "/hw/file/CalligraphyModel/NormalImage/NormalImage8.png", ImageLastModified = "2024-09-01 08:00:00" },
            };
            FormContentBrowse form = FormUtils.ShowVideoImage(host, items, 0, "student", false, null);
            UCRadioButtonList view = ArticleUi.Field<UCRadioButtonList>(form, "rbtnsLearnView");
            UCRadioButtonList size = ArticleUi.Field<UCRadioButtonList>(form, "rbtnsLearnSize");
            AxWMPLib.AxWindowsMediaPlayer player = ArticleUi.Field<AxWMPLib.AxWindowsMediaPlayer>(form, "mediaPlayer");
            PictureBox picImage = ArticleUi.Field<PictureBox>(form, "picImage");
            ui.Pump(() => !string.IsNullOrEmpty(player.URL));
            Assert.Equal("永·视频", form.Text);
            Assert.Equal("video", view.GetCheckedValue());
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            Assert.True(form.sysBtnNextVisible());

            // 格子大小：中（384）→ 大（512）
            Assert.Equal(384, picImage.Image.Width);
            size.SetCheckedValue("large");
            Assert.Equal(512, picImage.Image.Width);
            Assert.Equal("large", SysConfig.GetString("TrainLearnSize", ""));

            // 下一页：只有图片，视图换成范字图，播放器停下
            form.Focus();
            ArticleUi.Call(form, "turnPage", 1);
            Assert.Equal("永·图片", form.Text);
            Assert.Equal("imageMiddle", view.GetCheckedValue());
            Assert.False(player.Visible);
            ArticleUi.Call(form, "turnPage", 1); // 已是最后一页
            Assert.Equal("永·图片", form.Text);
            size.SetCheckedValue("middle");
            form.CloseEx();
            Assert.True(form.IsDisposed);
            host.Close();
        }
    }

    internal static class FormContentBrowseTestExtensions
    {
        public static bool sysBtnNextVisible(this FormContentBrowse form)
        {
            return ArticleUi.Field<CCWin.CmSysButton>(form, "sysBtnNext").Visibale;
        }
    }
}
