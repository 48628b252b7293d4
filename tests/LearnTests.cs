using System;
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
    /// 学字帖（UCTrainClassLearn）：培训班 → 课次 → 内容，学习模式存 SysConfig；老师机备课文件、关联文库（FormLinkArticle，trainLessonArticleService set/del）；需许可的备课班
    /// </summary>
    [Collection("HwCache")]
    public class LearnTests : IClassFixture<ServerFixture>, IDisposable
    {
        private const int MODULE_LEARN = 275;
        private readonly ServerFixture server;
        private readonly ArticleUi ui = new ArticleUi();

        public LearnTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            AppEnv.USER_ID = ServerFixture.TeacherId.ToString();
            CacheUtils.InitCache(ArticleUi.OutDb(), false, false);
        }

        public void Dispose()
        {
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            ui.Dispose();
        }

        #region 辅助
        /// <summary>
        /// 像数据同步那样把一类缓存（培训课程、文库）的各表从服务器写进本地
        /// </summary>
        private void sync(Form host, string cacheCode)
        {
            foreach (CacheItem item in CacheUtils.GetCacheConfigItems(cacheCode))
            {
                bool done = false;
                CacheUtils.GetJson(host, ServerFixture.TeacherId, cacheCode, cacheCode, item.Code, item.Name, 1, 1000, data =>
                {
                    JArray rows = (JArray)JObject.Parse(data)["rows"];
                    CacheUtils.JArrayToDB(host, cacheCode, cacheCode, item.Code, item.Name, rows, d => done = true, m => { ui.Messages.Add(m); done = true; }, null, true);
                }, m => { ui.Messages.Add(m); done = true; });
                ui.Pump(() => done);
                Assert.True(done, item.Code);
            }
        }

        private static ModuleInfo module()
        {
            ModuleInfo m = new ModuleInfo();
            m.Id = MODULE_LEARN;
            m.Uri = "briveria.train.UCTrainClassLearn";
            return m;
        }

        /// <summary>
        /// 主窗体上打开学字帖，并同步好培训课程和文库缓存
        /// </summary>
        private UCBase open(FormBase host)
        {
            sync(host, CacheUtils.CT_TRAIN_DATA);
            sync(host, CacheUtils.CT_ARTICLE_DATA);
            return ArticleUi.LoadModule(host, module());
        }

        //选中列表里以 text 开头的项（与 FormMain 里点击一样触发选中处理）
        private static void select(UCBase uc, string listName, string handler, string text)
        {
            ListView lv = ArticleUi.Field<ListView>(uc, listName);
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(text, StringComparison.Ordinal));
            foreach (ListViewItem i in lv.SelectedItems.Cast<ListViewItem>().ToList())
            {
                i.Selected = false;
            }
            item.Selected = true;
            ArticleUi.Call(uc, handler);
        }

        private static string[] texts(ListView lv, string group)
        {
            return lv.Items.Cast<ListViewItem>().Where(i => i.Group != null && i.Group.Header == group).Select(i => i.Text).ToArray();
        }

        private JArray serverRows(string entity)
        {
            string file = Path.Combine(server.DataDir, entity + ".json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }
        #endregion

        [Fact]
        public void FreeClassLessonContentsAndLearnModePersist()
        {
            FormBase host = ArticleUi.Host(ServerFixture.PersonalId);
            SysConfig.SetValue("TrainLearnMode", "normal");
            UCBase uc = open(host);
            ListView lvClass = ArticleUi.Field<ListView>(uc, "lvTrainClass");
            UCRadioButtonList modes = ArticleUi.Field<UCRadioButtonList>(uc, "rbtnsLearnMode");

            // 非主机用户只看到免费/在线班
            Assert.Equal(new[] { "硬笔书法入门【免费在线课】" }, lvClass.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            select(uc, "lvTrainClass", "TrainClassSelected", "硬笔书法入门");
            Assert.Equal("normal", modes.GetCheckedValue());
            select(uc, "lvTrainLesson", "TrainLessonSelected", "第1课");

            // 课次内容：教材、字帖、视频、资料（非老师机没有备课和关联文库）
            ListView lv = ArticleUi.Field<ListView>(uc, "lvContent");
            Assert.Equal(new[] { "教材", "字帖", "视频", "资料" }, lv.Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray());
            Assert.Equal(new[] { "第1页人", "第2页口" }, texts(lv, "字帖"));
            Assert.Equal(new[] { "写法人", "讲解" }, texts(lv, "视频"));

            // 普通模式：写法视频只看视频
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "写法人").Selected = true;
            ArticleUi.Call(uc, "ContentSelectedAndShow");
            FormVideoImage browse = ArticleUi.Field<FormVideoImage>(uc, "formContentBrowse");
            Assert.Equal(FormUtils.LEARN_MODE_VIDEO, browse.learnMode);

            // 切到老师模式（存进 SysConfig）：写法视频与字帖图片对照
            modes.SetCheckedValue("teacher");
            Assert.Equal("teacher", SysConfig.GetString("TrainLearnMode", ""));
            ArticleUi.Call(uc, "ContentSelectedAndShow");
            Assert.True(browse.IsDisposed);
            browse = ArticleUi.Field<FormVideoImage>(uc, "formContentBrowse");
            Assert.Equal("teacher", browse.learnMode);
            Assert.EndsWith("MediumChar5.png", browse.contentItems[browse.contentIndex].ImageUrl);
            Assert.EndsWith("Content5.mp4", browse.contentItems[browse.contentIndex].VideoUrl);

            // 重新打开模块：学习模式保持
            uc.DisposeModule();
            host.Controls.Remove(uc);
            uc = ArticleUi.LoadModule(host, module());
            select(uc, "lvTrainClass", "TrainClassSelected", "硬笔书法入门");
            Assert.Equal("teacher", ArticleUi.Field<UCRadioButtonList>(uc, "rbtnsLearnMode").GetCheckedValue());
            Assert.Empty(ui.Messages);
            uc.DisposeModule();
            host.Close();
        }

        [Fact]
        public void TeacherAddsAndDeletesLessonFileAndLinksAndUnlinksArticle()
        {
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            FormBase host = ArticleUi.Host(ServerFixture.TeacherId);
            UCBase uc = open(host);
            select(uc, "lvTrainClass", "TrainClassSelected", "硬笔书法入门");
            select(uc, "lvTrainLesson", "TrainLessonSelected", "第1课");
            ListView lv = ArticleUi.Field<ListView>(uc, "lvContent");
            Assert.Contains("备课", lv.Groups.Cast<ListViewGroup>().Select(g => g.Header));
            Assert.Contains("关联文库", lv.Groups.Cast<ListViewGroup>().Select(g => g.Header));

            // 添加备课文件：在打开文件对话框里选文件，复制到 LessonFile/<类型>/<班>/第001课/
            string src = Path.Combine(server.TempDir, "lesson_" + Guid.NewGuid().ToString("N") + ".mp4");
            File.WriteAllText(src, "备课");
            string name = Path.GetFileName(src);
            ui.Dialogs.Add(f =>
            {
                if (f.GetType().Name != "DialogForm" || !ui.Once(f))
                {
                    return false;
                }
                object owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner)).Text = src;
                MethodInfo openBtn = typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                f.BeginInvoke(new Action(() => openBtn.Invoke(owner, new object[] { f, EventArgs.Empty })));
                return true;
            });
            ArticleUi.Call(uc, "miAddLessonFile_Click", uc, EventArgs.Empty);
            string dest = Path.Combine(Utils.GetAppCustomPath("hw", "LessonFile"), "免费在线课", "硬笔书法入门", "第001课", name);
            Assert.True(File.Exists(dest), "lesson file not in " + dest);
            Assert.Equal(new[] { name }, texts(lv, "备课"));

            // 打开备课视频：本地文件交给播放器
            lv.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
            ArticleUi.Call(uc, "ContentSelectedAndShow");
            Assert.Equal(dest, ArticleUi.Field<AxWMPLib.AxWindowsMediaPlayer>(ArticleUi.Field<FormVideoImage>(uc, "formContentBrowse"), "mediaPlayer").URL);

            // 删除备课文件（确认“是”）
            ui.Answer = DialogResult.Yes;
            lv.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
            ArticleUi.Call(uc, "miDelLessonFile_Click", uc, EventArgs.Empty);
            Assert.False(File.Exists(dest));
            Assert.Empty(texts(lv, "备课"));

            // 关联文库：FormLinkArticle 里选文章，服务器多一行，列表多一项
            ui.Dialogs.Add(f =>
            {
                if (!(f is FormLinkArticle) || !ui.Once(f))
                {
                    return false;
                }
                ListView lvArticle = ArticleUi.Field<ListView>(f, "lvArticle");
                lvArticle.Items.Cast<ListViewItem>().First(i => i.Text == "静夜思").Selected = true;
                ArticleUi.Call(f, "btnOk_Click", f, EventArgs.Empty);
                return true;
            });
            foreach (ListViewItem i in lv.SelectedItems.Cast<ListViewItem>().ToList())
            {
                i.Selected = false;
            }
            int before = serverRows("TrainLessonArticle").Count;
            ArticleUi.Call(uc, "miAddLessonArticle_Click", uc, EventArgs.Empty);
            ui.Pump(() => texts(lv, "关联文库").Length > 0);
            Assert.Equal(new[] { "静夜思" }, texts(lv, "关联文库"));
            JObject row = serverRows("TrainLessonArticle").Children<JObject>().Last();
            Assert.Equal(before + 1, serverRows("TrainLessonArticle").Count);
            Assert.Equal(3, (int)row["lessonId"]);
            Assert.Equal(3, (int)row["articleId"]);

            // 取消关联：服务器 del 返回同一个 id，行和列表项都没了
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "静夜思").Selected = true;
            ArticleUi.Call(uc, "miDelLessonArticle_Click", uc, EventArgs.Empty);
            ui.Pump(() => texts(lv, "关联文库").Length == 0);
            Assert.Empty(texts(lv, "关联文库"));
            Assert.DoesNotContain(serverRows("TrainLessonArticle").Children<JObject>(), r => (int)r["id"] == (int)row["id"]);
            Assert.Contains(ui.Messages, m => m.Contains("确认删除对文库【静夜思】的关联吗？"));
            Assert.Equal(2, ui.Messages.Count);
            uc.DisposeModule();
            host.Close();
        }

        [Fact]
        public void LessonPrepClassOnTeacherHostIsRefusedByLicence()
        {
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            FormBase host = ArticleUi.Host(ServerFixture.TeacherId);
            host.userInfo.CanHost = 1;
            UCBase uc = open(host);

            // 主机用户看得到学校现场课；它是备课班，要先过程序许可，替身服务器拒绝：提示，课次不加载
            select(uc, "lvTrainClass", "TrainClassSelected", "软笔楷书基础班");
            ui.Pump(() => ui.Messages.Count > 0);
            Assert.StartsWith("加载程序许可协议失败：", Assert.Single(ui.Messages));
            Assert.Empty(ArticleUi.Field<ListView>(uc, "lvTrainLesson").Items);
            Assert.Equal("teacher", ArticleUi.Field<UCRadioButtonList>(uc, "rbtnsLearnMode").GetCheckedValue());
            uc.DisposeModule();
            host.Close();
        }
    }
}
