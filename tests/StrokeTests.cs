using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using briveria;
using briveria.stroke;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 笔画素材（UCCalligraphyStroke，造字/拼字两份本地缓存）、选笔画（FormStrokeSelect）、拼字（UCLayoutStroke）
    /// </summary>
    [Collection("HwCache")]
    public class StrokeTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ModelUi ui = new ModelUi();

        public StrokeTests(ServerFixture server)
        {
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            CacheUtils.InitCache(ModelUi.OutDb(), false, false);
            // 和同步工具一样取一页写进本地缓存（取数据用同步的 WebClient，不经过界面线程）
            Form form = new Form();
            form.Show();
            foreach (string cacheCode in new[] { CacheUtils.CT_STROKE_WORD, CacheUtils.CT_STROKE_LAYOUT })
            {
                foreach (string actionType in new[] { CacheUtils.AT_STROKE_CATEGORY, CacheUtils.AT_STROKE_CONTENT })
                {
                    string service = actionType == CacheUtils.AT_STROKE_CATEGORY ? "calligraphyStrokeCategoryService" : "calligraphyStrokeService";
                    NameValueCollection prms = new NameValueCollection { { "bizType", cacheCode == CacheUtils.CT_STROKE_WORD ? "1" : "2" }, { "page", "1" }, { "rows", "1000" } };
                    string data;
                    using (WebClient wc = new WebClient())
                    {
                        data = Encoding.UTF8.GetString(wc.UploadValues(server.Host + "/hw/" + service + "/getPageByBizType.action", prms));
                    }
                    string saved = null;
                    CacheUtils.JArrayToDB(form, cacheCode, cacheCode, actionType, actionType, (JArray)JObject.Parse(data)["rows"], d => saved = "", m => saved = m, null, true);
                    ui.Pump(() => saved != null);
                    Assert.Equal("", saved);
                }
            }
            form.Close();
        }

        public void Dispose()
        {
            ui.Stop();
        }

        private static TreeNode node(TreeView tv, string text)
        {
            return tv.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text.StartsWith(text));
        }

        [Fact]
        public void StrokeLibraryShowsCategoryParentsChildrenAndDetail()
        {
            FormBase host;
            UCCalligraphyStroke uc = ModelUi.Host<UCCalligraphyStroke>("造字资料", out host);
            uc.InitModule();
            TreeView tv = (TreeView)ModelUi.Field(uc, "tvCategory");
            ListView lvParent = (ListView)ModelUi.Field(uc, "lvParent");
            ListView lvChild = (ListView)ModelUi.Field(uc, "lvChild");
            ui.Pump(() => tv.Nodes.Count > 0);
            Assert.Equal("基本笔画【笔画】", tv.Nodes[0].Text);   // 只有造字（bizType=1）的目录

            // 没有笔画的目录：列表为空
            tv.SelectedNode = node(tv, "基本笔画");
            Assert.Equal(0, lvParent.Items.Count);

            tv.SelectedNode = node(tv, "横类");
            Assert.Equal("横", lvParent.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            lvParent.Items[0].Selected = true;
            ui.Pump(() => lvChild.Items.Count > 0);
            Assert.Equal(new[] { "长横", "短横" }, lvChild.Items.Cast<ListViewItem>().Select(i => ((CalligraphyStroke)i.Tag).Title));

            // 详情：下载笔画图片后打开图片窗口
            briveria.article.FormArticleImage shown = null;
            ui.AutoClose = fm => fm is briveria.article.FormArticleImage && (shown = (briveria.article.FormArticleImage)fm) != null;
            ModelUi.Call(uc, "showDetailInfo", (CalligraphyStroke)lvParent.Items[0].Tag, true, 9, "");
            ui.Pump(() => ui.Closed.Count > 0);
            Assert.Equal(new[] { "FormArticleImage" }, ui.Closed);

            // 双击子笔画“短横”（等两个子笔画的缩略图下载完，同一文件不同时下载）：图片窗口显示它的标题和透明图
            ui.Pump(() => ((ImageList)ModelUi.Field(uc, "imageChild")).Images.Count == 3);
            briveria.article.FormArticleImage parentShown = shown;
            lvChild.Items[1].Selected = true;
            ModelUi.Call(uc, "lvChild_DoubleClick", lvChild, EventArgs.Empty);
            ui.Pump(() => shown != parentShown);
            Assert.Equal("短横", shown.article.Title);
            Assert.Equal("/hw/file/CalligraphyStroke/NormalImage/NormalImage3.png", shown.article.ContentExtra);
            uc.DisposeModule();
            host.Close();
        }

        [Fact]
        public void StrokeSelectReturnsLayoutSetAndLayoutModuleShowsIt()
        {
            FormBase host;
            UCLayoutStroke layout = ModelUi.Host<UCLayoutStroke>("拼字", out host);
            layout.InitModule();

            // 选部件窗口（拼字：选中部件的所有写法都带上）
            FormStrokeSelect f = new FormStrokeSelect();
            f.action = "选部件";
            AppUtils.BindVars(layout, f);
            f.Show();
            UCCalligraphyStroke uc = (UCCalligraphyStroke)ModelUi.Field(f, "ucCalligraphyStroke");
            TreeView tv = (TreeView)ModelUi.Field(uc, "tvCategory");
            ui.Pump(() => tv.Nodes.Count > 0);
            ModelUi.Call(f, "btnOk_Click", f, EventArgs.Empty); // 同步弹出的提示由 Pump 里开着的定时器关掉
            ui.Pump(() => ui.Messages.Count > 0, 3000);
            Assert.Equal("请先选部件，然后点确定。", ui.Messages.Single());

            tv.SelectedNode = node(tv, "左侧部件");
            ListView lvParent = (ListView)ModelUi.Field(uc, "lvParent");
            lvParent.Items[0].Selected = true;
            ModelUi.Call(f, "btnOk_Click", f, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("单人旁", f.selectedStroke.Title);
            Assert.Equal(new[] { "单人旁（窄）" }, f.selectedStroke.Children.Select(c => c.Title));

            // 拼字：摆出部件及其写法；追加；不追加时先清空（没给写法时从缓存取）
            ListView lv = (ListView)ModelUi.Field(layout, "lvStroke");
            // 每次等图片到了再摆下一次：同一个文件同时下载两次时，先下完的一次加密后删掉下载的文件，另一次就报“文件已损坏或不存在”
            Func<bool> imagesShown = () => lv.Items.Cast<ListViewItem>().All(i => !string.IsNullOrEmpty(i.ImageKey));
            layout.LoadStroke(f.selectedStroke, true);
            ui.Pump(imagesShown);
            layout.LoadStroke(f.selectedStroke, true);
            Assert.Equal(4, lv.Items.Count);
            ui.Pump(imagesShown);
            CalligraphyStroke bare = (CalligraphyStroke)f.selectedStroke.Clone();
            bare.Children = null;
            layout.LoadStroke(bare, false);
            Assert.Equal(new[] { "单人旁-亻", "单人旁（窄）-亻" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            ui.Pump(imagesShown);
            Assert.All(lv.Items.Cast<ListViewItem>(), i => Assert.False(string.IsNullOrEmpty(i.ImageKey)));
            layout.DisposeModule();
            host.Close();
        }
    }
}
