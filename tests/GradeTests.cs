using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using briveria;
using briveria.grade;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 作品（UCGradeCalligraphy + FormGradeCalligraphy/FormGradeFileInfo）与评级（FormGradeScore）：老师主机的界面，
    /// 在许可检查之后直接建模块界面来驱动
    /// </summary>
    [Collection("HwCache")]
    public class GradeTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly ArticleUi ui = new ArticleUi();

        public GradeTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.MASTER;
            AppEnv.SERVER_HOST = server.Host;
            AppEnv.USER_ID = ServerFixture.TeacherId.ToString();
            AppEnv.USER_NAME = "王书文";
        }

        public void Dispose()
        {
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            ui.Dispose();
        }

        private static ModuleInfo module(int id, string name)
        {
            return new ModuleInfo(id, name, 3, "briveria.grade.UCGradeCalligraphy", "more_grade", 2, 3140, 0, 0, 0, 0, 0, 0, "", "");
        }

        private JToken post(string url, NameValueCollection prms)
        {
            string result = null;
            AppHttp.Post(null, "", url, prms, d => result = d, m => result = "ERR " + m);
            ui.Pump(() => result != null);
            Assert.DoesNotContain("ERR", result);
            return result.StartsWith("[") || result.StartsWith("{") ? JToken.Parse(result) : new JValue(result);
        }

        private UCBase openWorks(string name, int id, int levelIndex)
        {
            FormBase host = ArticleUi.Host(ServerFixture.TeacherId);
            UCBase uc = ArticleUi.LoadModule(host, module(id, name));
            TreeView tv = ArticleUi.Field<TreeView>(uc, "tvCategory");
            ui.Pump(() => tv.Nodes.Count > 0);
            tv.SelectedNode = tv.Nodes[levelIndex];
            ui.Pump(() => !(bool)ArticleUi.Field<bool>(uc, "loading"));
            return uc;
        }

        //对话框：填好作品信息后确定
        private void fillCalligraphy(string school)
        {
            ui.Dialogs.Clear();
            ui.Dialogs.Add(f =>
            {
                if (f is FormGradeCalligraphy && ui.Once(f))
                {
                    ArticleUi.Field<Control>(f, "txSchool").Text = school;
                    ArticleUi.Field<Control>(f, "txClass").Text = "一班";
                    ArticleUi.Field<Control>(f, "txStudent").Text = "张三";
                    ArticleUi.Field<Control>(f, "txTeacher").Text = "王书文";
                    ArticleUi.Call(f, "btnOk_Click", null, EventArgs.Empty);
                    return true;
                }
                return false;
            });
        }

        [Fact]
        public void WorksAddEditFilePublishPassArchiveAndDelete()
        {
            UCBase uc = openWorks("作品", 311, 1);
            ListView lvItem = ArticleUi.Field<ListView>(uc, "lvItem");
            ListView lvFile = ArticleUi.Field<ListView>(uc, "lvFile");

            // 增加两个作品
            fillCalligraphy("墨香书法学校");
            ArticleUi.Call(uc, "toolStripBtnAdd_Click", null, EventArgs.Empty);
            fillCalligraphy("第二小学");
            ArticleUi.Call(uc, "toolStripBtnAdd_Click", null, EventArgs.Empty);
            ui.Dialogs.Clear();
            Assert.Equal(2, lvItem.Items.Count);
            Assert.Equal(new[] { "墨香书法学校", "一班", "张三", "王书文", "二级", "", "编制中", "私有" }, lvItem.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

            // 修改第一个
            lvItem.Items[0].Selected = true;
            fillCalligraphy("墨香书法学校（本部）");
            ArticleUi.Call(uc, "toolStripBtnEdit_Click", null, EventArgs.Empty);
            ui.Dialogs.Clear();
            Assert.Equal("墨香书法学校（本部）", lvItem.Items[0].Text);

            // 没有文件不能发布
            ArticleUi.Call(uc, "toolStripBtnPublish_Click", null, EventArgs.Empty);
            Assert.Equal("作品没有相关文件，不能发布", ui.Messages.Last());

            // 增加文件（形式、字体取第一个），图片由服务器文件接口存入后再发布
            ui.Pump(() => false, 800);
            ui.Dialogs.Add(f =>
            {
                if (f is FormGradeFileInfo && ui.Once(f))
                {
                    ArticleUi.Field<Control>(f, "txTitle").Text = "静夜思";
                    ArticleUi.Call(f, "btnOk_Click", null, EventArgs.Empty);
                    return true;
                }
                return false;
            });
            ArticleUi.Call(uc, "toolStripBtnAddFile_Click", null, EventArgs.Empty);
            ui.Pump(() => lvFile.Items.Count > 0);
            ui.Dialogs.Clear();
            Assert.Equal("条幅 楷书 静夜思", lvFile.Items[0].Text);
            JObject file = (JObject)lvFile.Items[0].Tag;
            post("/hw/gradeCalligraphyFileService/set.action", new NameValueCollection { { "id", file["id"].ToString() },
                { "srcImage", "/hw/file/CalligraphyModel/NormalImage/NormalImage7.png" }, { "lastModified", "2024-09-01 08:00:00" } });
            lvItem.Items[0].Selected = false;
            lvItem.Items[0].Selected = true;
            ui.Pump(() => lvFile.Items.Count > 0 && ((JObject)lvFile.Items[0].Tag)["srcImage"].ToString().Length > 0);

            // 发布（确认：是）→ 通过 → 存档
            ui.Answer = DialogResult.Yes;
            ArticleUi.Call(uc, "toolStripBtnPublish_Click", null, EventArgs.Empty);
            ui.Pump(() => lvItem.Items[0].SubItems[6].Text == "已发布");
            ArticleUi.Call(uc, "toolStripBtnPassed_Click", null, EventArgs.Empty);
            ui.Pump(() => lvItem.Items[0].SubItems[5].Text == "已通过");
            ArticleUi.Call(uc, "toolStripBtnEdit_Click", null, EventArgs.Empty);
            Assert.Equal("作品已发布，不能修改", ui.Messages.Last());
            ArticleUi.Call(uc, "toolStripBtnArchive_Click", null, EventArgs.Empty);
            ui.Pump(() => lvItem.Items[0].SubItems[6].Text == "已存档");

            // 删除第二个（编制中）
            lvItem.Items[1].Selected = true;
            ArticleUi.Call(uc, "toolStripBtnDel_Click", null, EventArgs.Empty);
            ui.Pump(() => lvItem.Items.Count == 1);
            JArray left = (JArray)post("/hw/gradeCalligraphyService/findWithNameByPublisherIdAndLevelId.action", new NameValueCollection { { "publisherId", "1" }, { "levelId", "2" } });
            Assert.Equal(new[] { "3" }, left.Select(r => r["status"].ToString()).ToArray());
            Assert.Equal("1", left[0]["passed"].ToString());
            uc.ParentForm.Close();
        }

        [Fact]
        public void ScoreCardIsSavedShownAgainAndDeleted()
        {
            // 一个已发布的作品，文件为“条幅 行书”（于是非必评的“条幅章法”也要评）
            JObject work = (JObject)post("/hw/gradeCalligraphyService/set.action", new NameValueCollection { { "id", "0" }, { "orgId", "1" }, { "publisherId", "1" },
                { "school", "评级小学" }, { "clasz", "二班" }, { "student", "李四" }, { "teacher", "王书文" }, { "levelId", "1" }, { "levelName", "一级" },
                { "levelCode", "L1" }, { "passRatio", "60" }, { "status", "2" }, { "title", "春晓" } });
            post("/hw/gradeCalligraphyFileService/set.action", new NameValueCollection { { "id", "0" }, { "calligraphyId", work["id"].ToString() },
                { "gradePatternId", "1" }, { "gradePatternName", "条幅" }, { "gradeFontId", "2" }, { "gradeFontName", "行书" }, { "title", "春晓" },
                { "srcImage", "/hw/file/CalligraphyModel/NormalImage/NormalImage8.png" }, { "lastModified", "2024-09-01 08:00:00" } });

            UCBase uc = openWorks("作品评级", 312, 0);
            ListView lvItem = ArticleUi.Field<ListView>(uc, "lvItem");
            ListView lvCard = ArticleUi.Field<ListView>(uc, "lvCard");
            ui.Pump(() => lvItem.Items.Cast<ListViewItem>().Any(i => i.Text == "评级小学"));
            lvItem.Items.Cast<ListViewItem>().First(i => i.Text == "评级小学").Selected = true;
            ui.Pump(() => ArticleUi.Field<ImageList>(uc, "imageListFile").Images.Count > 1); // 文件缩略图已下载

            // 评分：每项给满分减 2
            int scoreItems = 0;
            PictureBox pic = null;
            ui.Dialogs.Add(f =>
            {
                if (f is FormGradeScore)
                {
                    pic = ArticleUi.Field<PictureBox>(f, "picImage");
                    if (pic.Image == null || !ui.Once(f))
                    {
                        return true;
                    }
                    foreach (NumericUpDown num in ArticleUi.Field<Panel>(f, "panelScoreCard").Controls.OfType<NumericUpDown>())
                    {
                        num.Value = num.Maximum - 2;
                        scoreItems++;
                    }
                    ArticleUi.Field<Control>(f, "txCardComment").Text = "笔画稳健";
                    ArticleUi.Call(f, "btnOk_Click", null, EventArgs.Empty);
                    return true;
                }
                return false;
            });
            ArticleUi.Call(uc, "toolStripBtnAddScore_Click", null, EventArgs.Empty);
            ui.Dialogs.Clear();
            Assert.Equal(5, scoreItems); // 起笔收笔、行笔、重心、比例，外加文件形式字体匹配的“行气”
            Assert.Single(lvCard.Items);
            Assert.Equal(new[] { "50", "40", "通过", "笔画稳健", "王书文" }, lvCard.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());

            // 再打开：评分卡从服务器带评分项树读回
            lvItem.SelectedItems[0].Selected = false;
            lvItem.Items.Cast<ListViewItem>().First(i => i.Text == "评级小学").Selected = true;
            ui.Pump(() => lvCard.Items.Count == 1);
            JArray items = (JArray)((JObject)lvCard.Items[0].Tag)["items"];
            Assert.Equal(new[] { "笔法", "结构", "条幅章法" }, items.Select(i => i["ruleName"].ToString()).ToArray());
            Assert.Equal("8", items[0]["children"][0]["gradeScore"].ToString());

            // 删除评分
            ui.Answer = DialogResult.Yes;
            Assert.NotEqual(IntPtr.Zero, lvCard.Handle); // 评分卡列表在未显示的面板里时，Mono 的 SelectedItems 要有句柄
            lvCard.Items[0].Selected = true;
            ui.Pump(() => lvCard.SelectedItems.Count > 0, 2000);
            ArticleUi.Call(uc, "toolStripBtnDelScore_Click", null, EventArgs.Empty);
            ui.Pump(() => lvCard.Items.Count == 0);
            Assert.True(lvCard.Items.Count == 0, string.Join("|", ui.Messages));
            Assert.Empty((JArray)post("/hw/gradeScoreCardService/findWithNameAndItemsByCalligraphyId.action", new NameValueCollection { { "calligraphyId", work["id"].ToString() } }));
            uc.ParentForm.Close();
        }

        [Fact]
        public void RequiredFieldsAreRefused()
        {
            FormGradeCalligraphy fc = new FormGradeCalligraphy();
            fc.gradeLevel = new JObject { { "id", 1 }, { "name", "一级" }, { "code", "L1" }, { "gradeCnt", 1 }, { "passRatio", 60 } };
            fc.Show();
            ArticleUi.Field<Control>(fc, "txSchool").Text = "墨香书法学校";
            ArticleUi.Call(fc, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal("班级不能为空。", ui.Messages.Last());
            fc.Close();

            FormGradeFileInfo ff = new FormGradeFileInfo();
            ff.gradePatterns = new JArray(new JObject { { "id", 1 }, { "name", "条幅" } });
            ff.gradeFonts = new JArray();
            ff.Show();
            ArticleUi.Call(ff, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal("字体不能为空。", ui.Messages.Last());
            ff.Close();
        }
    }
}
