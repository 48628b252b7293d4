using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using briveria;
using briveria.dict;
using briveria.model;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 驱动客户端窗体：私有成员、处理消息直到条件成立（弹出的 MessageBox 记下文字后按 Answer 关闭）
    /// </summary>
    internal class ModelUi
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public readonly List<string> Closed = new List<string>();
        public Func<Form, bool> AutoClose = null;           //其他要自动关掉的（模态）窗口
        private Timer closer;

        /// <summary>
        /// 在测试线程上开着关 MessageBox 的定时器：处理器里同步弹出的确认框（模态循环里也处理定时器消息）也能关掉
        /// </summary>
        public void Start()
        {
            if (closer != null)
            {
                return;
            }
            closer = new Timer();
            closer.Interval = 100;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Messages.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                        f.DialogResult = Answer;
                        f.Close();
                    }
                    else if (AutoClose != null && AutoClose(f))
                    {
                        Closed.Add(f.GetType().Name);
                        f.Close();
                    }
                }
            };
            closer.Start();
        }

        /// <summary>
        /// out/db：缓存表的模板（安装程序复制到本地缓存）
        /// </summary>
        public static string OutDb()
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "out", "db"));
        }

        public static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        public static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        /// <summary>
        /// 测试结束时停掉定时器（否则下一个测试的提示框会被这个定时器关掉、记到这里）
        /// </summary>
        public void Stop()
        {
            if (closer != null)
            {
                closer.Stop();
                closer.Dispose();
                closer = null;
            }
        }

        public void Pump(Func<bool> done, int timeoutMs = 15000)
        {
            Start();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 像 FormMain.loadModule 那样把模块放进一个主窗体（FormBase）里
        /// </summary>
        public static T Host<T>(string moduleName, out FormBase host) where T : UCBase, new()
        {
            host = new FormBase();
            host.mainParent = host;
            host.userInfo = new UserInfo();
            host.userInfo.Id = ServerFixture.PersonalId;
            host.Width = 1200;
            host.Height = 900;
            T uc = new T();
            uc.Dock = DockStyle.Fill;
            host.Controls.Add(uc);
            AppUtils.BindVars(host, uc);
            uc.moduleInfo = new ModuleInfo();
            uc.moduleInfo.Name = moduleName;
            host.Show();
            return uc;
        }
    }

    /// <summary>
    /// 集字/创作（UCModelDesign 及其对话框、替身服务器的 calligraphyDesignService）、素材库选择、五体字典
    /// </summary>
    [Collection("HwCache")]
    public class ModelTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ModelUi ui = new ModelUi();

        public ModelTests(ServerFixture server)
        {
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            AppEnv.USER_ID = ServerFixture.PersonalId.ToString();
            AppEnv.USER_NAME = "李墨";
            CacheUtils.InitCache(ModelUi.OutDb(), false, false);
        }

        public void Dispose()
        {
            ui.Stop();
        }

        private static JObject category(int categoryId, string name)
        {
            return new JObject { { "id", 0 }, { "designId", 0 }, { "categoryId", categoryId }, { "displayNo", 0 }, { "categoryName", name } };
        }

        private JObject waitDesign(UCModelDesign uc)
        {
            ui.Pump(() => !(bool)ModelUi.Field(uc, "loading") && ModelUi.Field(uc, "design") != null && ((Control)ModelUi.Field(uc, "canvas")).Visible);
            return (JObject)ModelUi.Field(uc, "design");
        }

        [Fact]
        public void DesignSavesReopensChoosesGlyphAndDeletes()
        {
            ui.Start();
            FormBase host;
            UCModelDesign uc = ModelUi.Host<UCModelDesign>("创作", out host);
            uc.InitModule();

            // 新建画布（FormModelDesign 的默认大小）
            FormModelDesign fd = new FormModelDesign();
            ModelUi.Call(fd, "FormModelDesign_Load", fd, EventArgs.Empty);
            ModelUi.Call(fd, "btnOk_Click", fd, EventArgs.Empty);
            JObject design = fd.design;
            design["bizType"] = "2";
            design["template"] = 0;
            ((JArray)design["categories"]).Add(category(2, "多宝塔碑"));
            ((JArray)design["categories"]).Add(category(4, "兰亭序"));

            // 横向表格，语句“永之”
            FormGridDesign fg = new FormGridDesign();
            fg.defaultType = GridDefaultType.GridH;
            ModelUi.Call(fg, "FormGridDesign_Load", fg, EventArgs.Empty);
            ((Control)ModelUi.Field(fg, "txSentence")).Text = "永之";
            ModelUi.Call(fg, "btnOk_Click", fg, EventArgs.Empty);
            ((JArray)design["grids"]).Add(fg.grid);
            ModelUi.SetField(uc, "design", design);
            ModelUi.Call(uc, "saveDesign", "editGrid");
            design = waitDesign(uc);

            int id = (int)design["id"];
            Assert.True(id > 0);
            JArray contents = (JArray)design["grids"][0]["contents"];
            Assert.Equal(2, contents.Count);
            // 每格按字库顺序得到可选字形，默认第一个
            Assert.Equal(new[] { 1, 3 }, contents[0]["models"].Select(m => (int)m["id"]));
            Assert.Equal(1, (int)contents[0]["modelId"]);
            Assert.Equal(4, (int)contents[1]["modelId"]);
            Assert.EndsWith("NormalImage4.png", (string)contents[1]["srcImage"]);

            // 换字形（格子里的 ContentCell），保存后重新打开仍是换过的
            UCModelDesignCanvas canvas = (UCModelDesignCanvas)ModelUi.Field(uc, "canvas");
            canvas.SetCellModel(canvas.GetContentCell((JObject)contents[0]), (JObject)contents[0]["models"][1]);
            ModelUi.Call(uc, "saveDesign", "set");
            waitDesign(uc);
            ModelUi.Call(uc, "openDesign", id.ToString(), false);
            design = waitDesign(uc);
            Assert.Equal("新画布", (string)design["name"]);
            Assert.Equal("永之", (string)design["grids"][0]["sentence"]);
            Assert.Equal(3, (int)design["grids"][0]["contents"][0]["modelId"]);

            // 导出图片
            string png = canvas.SaveImage(System.Drawing.Color.White, true, true, true, true);
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(png))
            {
                Assert.Equal(900, img.Width);
            }

            // 删除（确认框回答“是”）
            ui.Answer = DialogResult.Yes;
            ModelUi.Call(uc, "toolBtnDesignDel_Click", uc, EventArgs.Empty);
            ui.Pump(() => ModelUi.Field(uc, "design") == null);
            Assert.Null(ModelUi.Field(uc, "design"));
            ModelUi.Call(uc, "openDesign", id.ToString(), false);
            ui.Pump(() => ui.Messages.Any(m => m.StartsWith("加载失败")));
            Assert.Contains(ui.Messages, m => m.StartsWith("加载失败"));
            uc.DisposeModule();
            host.Close();
        }

        [Fact]
        public void GridImageManagerAddsLocalImageThatSavesAndReopens()
        {
            using (UiDriver d = new UiDriver())
            {
                string png = UiDriver.TempPng();
                FormBase host;
                UCModelDesign uc = ModelUi.Host<UCModelDesign>("创作", out host);
                uc.InitModule();
                Func<bool> shown = () => !(bool)ModelUi.Field(uc, "loading") && ((Control)ModelUi.Field(uc, "canvas")).Visible;
                ModelUi.Call(uc, "openDesign", "1", true); // 用种子里的模板（一个表格“永之”）新建
                d.Expect(shown);
                ((ListView)ModelUi.Field(uc, "lvGrid")).Items[0].Selected = true;

                // 表格→图片：新增（位置、大小、角度），上传本地图片，返回
                FormImgManager m = null;
                Func<ListView> lvImg = () => (ListView)ModelUi.Field(m, "lvImg");
                d.Post(host, uc, "toolBtnGridImg_Click");
                d.Run(d.Do<FormImgManager>(f => { m = f; d.Post(f, f, "btnAdd_Click"); }),
                    d.Do<FormImgDesign>(f =>
                    {
                        ((NumericUpDown)ModelUi.Field(f, "numX")).Value = 10;
                        ((NumericUpDown)ModelUi.Field(f, "numWidth")).Value = 100;
                        ((NumericUpDown)ModelUi.Field(f, "numAngle")).Value = 30;
                        d.Post(f, f, "btnOk_Click");
                    }),
                    () => lvImg().SelectedItems.Count == 1 && d.Do<FormImgManager>(f => d.Post(f, f, "btnLocalImg_Click"))(),
                    d.ChooseFile(png),
                    () => ((JObject)lvImg().Items[0].Tag)["srcImage"] != null && d.Do<FormImgManager>(f => d.Post(f, f, "btnCancel_Click"))());
                d.Expect(() => !m.Visible && shown());

                // 保存，重新打开：表格里有这张图
                d.Post(host, uc, "toolBtnDesignSave_Click");
                d.Expect(() => ModelUi.Field(uc, "design") != null && (int)((JObject)ModelUi.Field(uc, "design"))["id"] > 0 && shown());
                ModelUi.Call(uc, "openDesign", ((JObject)ModelUi.Field(uc, "design"))["id"].ToString(), false);
                d.Expect(() => ModelUi.Field(uc, "design") != null && shown());
                JObject img = (JObject)((JObject)ModelUi.Field(uc, "design"))["grids"][0]["imgs"].Single();
                Assert.Equal(new[] { 10, 100, 30 }, new[] { (int)img["x"], (int)img["width"], (int)img["angle"] });
                Assert.Equal(1, ((System.Collections.Hashtable)ModelUi.Field(uc, "groundFiles")).Count);
                uc.DisposeModule();
                host.Close();
            }
        }

        [Fact]
        public void GridPropertiesRefuseWhatTheCodeRefuses()
        {
            ui.Start();
            FormGridDesign fg = new FormGridDesign();
            fg.defaultType = GridDefaultType.GridV;
            ModelUi.Call(fg, "FormGridDesign_Load", fg, EventArgs.Empty);
            ((Control)ModelUi.Field(fg, "txSentence")).Text = " ";
            ModelUi.Call(fg, "btnOk_Click", fg, EventArgs.Empty);
            ui.Pump(() => ui.Messages.Count >= 1, 5000);
            Assert.Equal(new[] { "语句不能为空" }, ui.Messages);
            // 行数：设计器里最小为1，0行输入不进去
            Assert.Equal(1, ((NumericUpDown)ModelUi.Field(fg, "numRowNum")).Minimum);
            Assert.Null(fg.grid);

            // 画布还没有字库时不能加表格
            FormBase host;
            UCModelDesign uc = ModelUi.Host<UCModelDesign>("集字", out host);
            uc.InitModule();
            FormModelDesign fd = new FormModelDesign();
            ModelUi.Call(fd, "FormModelDesign_Load", fd, EventArgs.Empty);
            ModelUi.Call(fd, "btnOk_Click", fd, EventArgs.Empty);
            ModelUi.SetField(uc, "design", fd.design);
            ModelUi.Call(uc, "toolBtnGridAddGridH_Click", uc, EventArgs.Empty);
            ui.Pump(() => ui.Messages.Count >= 2, 5000);
            Assert.Equal("请先增加字库，再增加表格。", ui.Messages[1]);
            host.Close();
        }

        [Fact]
        public void MaterialPickerShowsCategoryImages()
        {
            FormImgSelect f = new FormImgSelect();
            f.bizType = "2";
            f.Show();
            TreeView tv = (TreeView)ModelUi.Field(f, "tvCategory");
            ui.Pump(() => tv.Nodes.Count > 0);
            Assert.Equal("纸张背景", tv.Nodes[0].Text);
            tv.SelectedNode = tv.Nodes[0].Nodes[0];
            ListView lv = (ListView)ModelUi.Field(f, "lvImg");
            ui.Pump(() => lv.Items.Count > 0 && lv.Items[0].ImageKey != "img.png" && lv.Items[0].ImageKey != "");
            lv.Items[0].Selected = true;
            ModelUi.Call(f, "btnOk_Click", f, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("回纹边框", (string)f.selectedImg["keyword"]);
        }

        [Fact]
        public void FiveScriptDictionaryShowsFontsAndExports()
        {
            FormBase host;
            UCDictionary5 uc = ModelUi.Host<UCDictionary5>("五体字典", out host);
            ui.Start();
            Directory.CreateDirectory(RaltaFen.Utils.GetAppTempPath("hw")); // 程序启动时已有（FormMain 解密头像时建的临时目录），模块把底图存在那里
            uc.InitModule();
            ((ToolStripTextBox)ModelUi.Field(uc, "toolStripTxChar")).Text = "永";
            ModelUi.Call(uc, "toolStripBtnSearch_Click", uc, EventArgs.Empty);
            ui.Pump(() => !(bool)ModelUi.Field(uc, "loading") && ModelUi.Field(uc, "contentFiles") != null);
            JObject design = (JObject)ModelUi.Field(uc, "design");
            JArray normal = (JArray)design["grids"][0]["contents"];
            JArray original = (JArray)design["grids"][1]["contents"];
            Assert.Equal(5, normal.Count);
            Assert.All(normal, c => Assert.Contains("NormalImage", (string)c["srcImage"]));
            Assert.All(original, c => Assert.Contains("OriginalImage", (string)c["srcImage"]));
            // 楷书（第5格）有两种写法可换
            Assert.Equal(2, ((JArray)normal[4]["models"]).Count);
            Assert.Empty(ui.Messages);

            UCModelDesignCanvas canvas = (UCModelDesignCanvas)ModelUi.Field(uc, "canvas");
            string png = canvas.SaveImage(System.Drawing.Color.White, true, true, true, false);
            Assert.True(new FileInfo(png).Length > 0);
            uc.DisposeModule();
            host.Close();
        }
    }
}
