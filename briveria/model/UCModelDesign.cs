/*
 * Hosts an editor for one design held as a JSON object: it loads the design over HTTP, lists its
 * grids and categories, downloads the images they reference and draws everything on the canvas
 * control. Loading runs as a chain: openDesign fetches the JSON, initDesign fills both lists,
 * loadGroundFiles downloads the background, foreground and image files, loadContentFiles downloads
 * each grid's content images, and drawCanvas renders the result. Grid and category edits send the
 * whole design through saveDesign, whose reply replaces design and runs the same chain again. The
 * loading flag blocks re-entry, so every stage clears it before calling the next stage, or that
 * stage would return at once. The modified flag drives the unsaved marker and canClose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen;
using RaltaFen.Net.Http;

namespace briveria.model
{
    public partial class UCModelDesign : UCBase
    {
        /// <summary>
        /// Keeps "0" until InitModule sets it to "1" or "2"; it is stamped into every design that
        /// is created or opened, and it is sent as a filter with the list and dialog requests.
        /// </summary>
        private string bizType = "0";
        /// <summary>
        /// Set from the module name in InitModule; it becomes the design's template field (1 or 0)
        /// and chooses the save path that also uploads a preview image.
        /// </summary>
        private bool isTemplate = false;//是否附录库下的模板
        /// <summary>
        /// Shared by every method; null means no design is open, and most handlers check it first.
        /// saveDesign replaces the whole object with the server's reply.
        /// </summary>
        private JObject design = null;//画布JSON对象
        /// <summary>
        /// Maps an image URL to its HttpDownItem. It is replaced wholesale by a download result,
        /// and addGroundFile adds to it or overwrites an entry, so each URL appears at most once.
        /// </summary>
        private Hashtable groundFiles = null;//背景和前景文件对象
        /// <summary>
        /// Filled from the grid content download and extended by the glyph picker; it is passed to
        /// the canvas with groundFiles on every redraw.
        /// </summary>
        private Hashtable contentFiles = null;//内容文件对象
        /// <summary>
        /// Raised during each server round trip and each download stage; while it is true most
        /// toolbar handlers and all loader stages return without doing anything.
        /// </summary>
        private bool loading = false; //是否正加载中
        /// <summary>
        /// Set by every local edit; saveDesign clears it only for the "set" action (through
        /// closeDesign). canClose and the name label read it.
        /// </summary>
        private bool modified = false;//是否已修改

        public UCModelDesign()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Derives the business type and the template flag from the module's name, then starts with
        /// an empty, hidden canvas.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                // A name containing "集字" gives "1"; any other name gives "2", so "0" never
                // survives this call.
                bizType = moduleInfo.Name.IndexOf("集字") >= 0 ? "1" : "2";
                isTemplate = moduleInfo.Name.IndexOf("模板") >= 0 ? true : false;
                // Hides the canvas until a design has been loaded or created, so nothing is drawn
                // before the first drawCanvas call.
                lblName.Text = "";
                canvas.Visible = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提醒");
            }
        }

        /// <summary>
        /// Runs the same teardown as closing a design; any exception is swallowed so disposal of
        /// the module goes on.
        /// </summary>
        public override void DisposeModule()
        {
            try
            {
                closeDesign();
            }
            catch { }
        }

        //绘制画布
        private void drawCanvas()
        {
            // Does nothing when no design is open, so callers can redraw without checking first.
            if (design != null)
            {
                // Appends the "（*）" marker while modified is true, so the title shows unsaved
                // work; the design must have a name key.
                lblName.Text = design["name"].ToString() + (modified ? "（*）" : "");
                int width = Convert.ToInt32(design["pageWidth"]);
                int height = Convert.ToInt32(design["pageHeight"]);
                // The canvas takes the page size stored in the design, so pageWidth 800 and
                // pageHeight 600 give an 800 by 600 control inside the scrolling panel.
                canvas.Width = width;
                canvas.Height = height;
                canvas.Visible = true;
                // Passes both file tables along with the key name "normalImage", the same key the
                // glyph picker reads for its image URL.
                canvas.drawCanvas(design, groundFiles, contentFiles, "normalImage");
                canvas.Focus();
            }
        }

        //清除画布
        private void clearCanvas()
        {
            // Counterpart of drawCanvas: it empties the title, hides the control and has the
            // canvas drop its drawing.
            lblName.Text = "";
            canvas.Visible = false;
            canvas.clearCanvas();
        }

        #region 绑定网格列表

        /// <summary>
        /// Uses a grid's sentence text as its list caption, cut to 20 characters plus an ellipsis;
        /// a 25-character sentence shows as its first 20 characters followed by "…", while 20
        /// characters or fewer show unchanged.
        /// </summary>
        private string getGridName(JObject grid)
        {
            string name = grid["sentence"].ToString();
            if (name.Length > 20)
            {
                name = name.Substring(0, 20) + "…";
            }
            return name;
        }


        /// <summary>
        /// Adds one tile per grid in array order and stores the grid object in Tag, so later
        /// handlers reach the same JObject that saveDesign serializes.
        /// </summary>
        private void bindGrids()
        {
            if (design != null && design["grids"] != null)
            {
                JArray grids = (JArray)design["grids"];
                if (grids.Count > 0)
                {
                    foreach (JObject g in grids)
                    {
                        ListViewItem item = new ListViewItem(getGridName(g));
                        item.Tag = g;
                        lvGrid.Items.Add(item);

                    }
                    // Reselects the grid that was last worked on; with three grids, an index of 2
                    // selects the third tile, while -1 or 3 selects none.
                    int operateGridIndex = Convert.ToInt32(design["operateGridIndex"]);
                    if (operateGridIndex >= 0 && operateGridIndex < grids.Count)
                    {
                        lvGrid.Items[operateGridIndex].Selected = true;
                    }
                }
            }
        }


        /// <summary>
        /// Same as bindGrids for the categories array, captioned by categoryName; list positions
        /// match array positions, which the move handlers depend on.
        /// </summary>
        private void bindModels()
        {
            if (design != null && design["categories"] != null)
            {
                JArray models = (JArray)design["categories"];
                if (models.Count > 0)
                {
                    foreach (JObject m in models)
                    {
                        ListViewItem item = new ListViewItem(m["categoryName"].ToString());
                        item.Tag = m;
                        lvModel.Items.Add(item);

                    }
                    // The handlers set operateModelIndex before saving, so the category that was
                    // just added or moved is selected again after the reload.
                    int operateModelIndex = Convert.ToInt32(design["operateModelIndex"]);
                    if (operateModelIndex >= 0 && operateModelIndex < models.Count)
                    {
                        lvModel.Items[operateModelIndex].Selected = true;
                    }
                }
            }
        }

        #endregion

        #region 工具方法

        //新建画布后触发
        private void initDesign() {
            // Second stage of the load chain: lists are filled first, then loadGroundFiles starts
            // the downloads that end in drawCanvas.
            if (design != null)
            {
                bindGrids();
                bindModels();
                loadGroundFiles();
            }
        }

        //打开画布
        private void openDesign(string designId,bool openTemplate)
        {
            // A second open while a request or download is running is ignored.
            if (loading)
            {
                return;
            }
            // closeDesign sets loading to false, so it must run before the flag is raised here.
            closeDesign();//关闭画布
            loading = true; //修改标志

            string url = "/hw/calligraphyDesignService/getWithInfo.action"; //地址
            NameValueCollection ps = new NameValueCollection();            
            // Only the id is sent; the reply must be the full design JSON, since it is parsed
            // straight into design.
            ps.Add("id", designId);
            AppHttp.Post(this.ParentForm, "加载中", url, ps, (data) =>
            {
                // Cleared before initDesign because loadGroundFiles returns at once while loading
                // is true.
                loading = false;//恢复修改标志
                try
                {
                    design = JObject.Parse(data);
                    // The design is stamped with this module's type and template flag whatever the
                    // server returned, so a template opened from another module is saved as this
                    // module's kind.
                    design["bizType"] = bizType;//业务类型
                    design["template"] = isTemplate ? 1 : 0; //是否模板
                    // When creating from a template the copy gets id 0 and an empty preview, so
                    // the delete handler treats it as a design that is not stored on the server.
                    if (openTemplate)
                    {
                        design["id"] = 0;
                        design["tmpImage"] = "";
                    }
                    initDesign();
                }
                catch (Exception e)
                {
                    loading = false;
                    MessageBox.Show("加载出错：" + e.Message, "提醒");
                }
            }, (msg) =>
            {
                // On failure the previous design has already been closed, so the editor is left
                // empty.
                loading = false; //恢复修改标志                    
                MessageBox.Show("加载失败：" + msg, "提醒");
            });
        }

        //保存画布
        private void saveDesign(string action)
        {
            // Sends every design field to the service action named by action, such as "set",
            // "editGrid" or "editCategory", and reloads from the reply; it does nothing while
            // loading or with no design.
            if (loading)
            {
                return;
            }
            if (design != null)
            {
                loading = true;
                // For action "editGrid" the request goes to
                // "/hw/calligraphyDesignService/editGrid.action".
                string url = "/hw/calligraphyDesignService/" + action + ".action"; //地址
                NameValueCollection ps = new NameValueCollection();
                // Every key read below must be present in design, because ToString is called
                // straight on the indexer result.
                ps.Add("id", design["id"].ToString());
                ps.Add("name", design["name"].ToString());
                ps.Add("orgId", design["orgId"].ToString());
                // The user fields come from the application environment, not from the design, so
                // the current user is sent on every save.
                ps.Add("userId", AppEnv.USER_ID);
                ps.Add("userName", AppEnv.USER_NAME);
                ps.Add("createDate", design["createDate"].ToString());
                ps.Add("designDate", design["designDate"].ToString());
                ps.Add("marginTop", design["marginTop"].ToString());
                ps.Add("marginRight", design["marginRight"].ToString());
                ps.Add("marginBottom", design["marginBottom"].ToString());
                ps.Add("marginLeft", design["marginLeft"].ToString());
                ps.Add("frameLineWidth", design["frameLineWidth"].ToString());
                ps.Add("frameLineColor", design["frameLineColor"].ToString());
                ps.Add("pageWidth", design["pageWidth"].ToString());
                ps.Add("pageHeight", design["pageHeight"].ToString());

                ps.Add("background", design["background"].ToString());
                ps.Add("foreground", design["foreground"].ToString());
                ps.Add("tmpImage", design["tmpImage"].ToString());
                ps.Add("lastModified", design["lastModified"].ToString());
                ps.Add("bizType", design["bizType"].ToString());
                ps.Add("template", design["template"].ToString());
                // The three arrays travel as JSON text, so local edits to grids, categories or
                // images reach the server only through these parameters.
                string categoriesJson = ((JArray)design["categories"]).ToString();
                ps.Add("categoriesJson", categoriesJson);
                string gridsJson = ((JArray)design["grids"]).ToString();                
                ps.Add("gridsJson", gridsJson);
                string imgsJson = ((JArray)design["imgs"]).ToString();
                ps.Add("imgsJson", imgsJson);
                // These two indexes go back to the server and return in the reply, where bindGrids
                // and bindModels use them to reselect a tile.
                ps.Add("operateGridIndex",design["operateGridIndex"].ToString());
                ps.Add("operateModelIndex", design["operateModelIndex"].ToString());
                // The reply must be the saved design as JSON; it fully replaces the local object.
                AppHttp.Post(this.ParentForm, "保存中", url, ps,(data)=> {
                    loading = false;//恢复修改标志
                    try
                    {
                        JObject newDesign = JObject.Parse(data);
                        // closeDesign sets design to null and modified to false, so it has to run
                        // before the new object is assigned and the flag is set again.
                        closeDesign();//关闭画布
                        //重新打开
                        design = newDesign;
                        // Only a full "set" save leaves the design unmarked; grid and category
                        // saves keep the unsaved marker.
                        if (!action.Equals("set")){
                           modified = true;
                        }                        
                        // Rebuilds lists, files and canvas from the reply through the normal load
                        // chain.
                        initDesign();
                    }
                    catch(Exception e) {
                        MessageBox.Show("保存出错：" + e.Message, "提醒");
                    }
                }, (msg) => {
                    // On failure the local edits stay in design, so the user can retry.
                    loading = false; //恢复修改标志                    
                    MessageBox.Show("保存失败：" + msg, "提醒");
                });
            }
        }

        //关闭画布
        private void closeDesign()
        {
            // Resets every piece of editor state: canvas, both lists, both file tables, the design
            // and both flags.
            clearCanvas();
            if (lvGrid.Items.Count > 0)
            {
                lvGrid.Items.Clear();
            }
            if (lvModel.Items.Count > 0)
            {
                lvModel.Items.Clear();
            }
            // The tables are emptied and then set to null, so the next download or addGroundFile
            // starts a fresh one.
            if (groundFiles != null)
            {
                if (groundFiles.Count > 0)
                {
                    groundFiles.Clear();
                }
                groundFiles = null;
            }
            if (contentFiles != null)
            {
                if (contentFiles.Count > 0)
                {
                    contentFiles.Clear();
                }
                contentFiles = null;
            }
            if (design != null)
            {
                design = null;
            }
            // Clearing loading here lets a caller start a new request right after closing.
            modified = false;
            loading = false;
            Utils.CollectGC();
        }

        //下载背景图及前景图
        private void loadGroundFiles()
        {
            // Third stage: gathers every background, foreground and image file the design
            // references and downloads them in one batch before moving on to the content files.
            if (loading) {
                return;
            }
            if (design != null)
            {                
                loading = true;
                List<HttpDownItem> downItems = new List<HttpDownItem>();

                // All three keys, and the imgs and grids arrays below, must exist in design.
                string lastModified = design["lastModified"].ToString();
                string background = design["background"].ToString();
                string foreground = design["foreground"].ToString();
                // The background and foreground are queued only when the design has a lastModified
                // value, which every queued item carries.
                if (!string.IsNullOrWhiteSpace(lastModified))
                {
                    if (!string.IsNullOrWhiteSpace(background) || !string.IsNullOrWhiteSpace(foreground))
                    {
                        if (!string.IsNullOrWhiteSpace(background))
                        {
                            HttpDownItem downItem = new HttpDownItem();
                            downItem.Url = background;
                            downItem.LastModified = lastModified;
                            downItems.Add(downItem);
                        }

                        if (!string.IsNullOrWhiteSpace(foreground))
                        {
                            HttpDownItem downItem = new HttpDownItem();
                            downItem.Url = foreground;
                            downItem.LastModified = lastModified;
                            downItems.Add(downItem);
                        }
                        
                    }
                }
                
                string url = "";

                // Design-level images are queued only when both srcImage and lastModified are
                // non-blank.
                JArray imgs = (JArray)design["imgs"];
                if (imgs.Count > 0)
                {
                    foreach (JObject m in imgs)
                    {
                        // The variable that held the design's timestamp is reused for each image
                        // from here on.
                        lastModified = m["lastModified"].ToString();
                        url = m["srcImage"].ToString();
                        if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(lastModified))
                        {
                            HttpDownItem downItem = new HttpDownItem();
                            downItem.Url = url;
                            downItem.LastModified = lastModified;
                            downItems.Add(downItem);
                        }
                    }
                }

                // Each grid must have an imgs array; its images join the same batch as the
                // design-level ones.
                JArray grids = (JArray)design["grids"];
                if (grids.Count > 0)
                {
                    foreach (JToken item in grids)
                    {
                        imgs = (JArray)((JObject)item)["imgs"];
                        if (imgs.Count > 0)
                        {
                            foreach (JObject m in imgs)
                            {
                                lastModified = m["lastModified"].ToString();
                                url = m["srcImage"].ToString();
                                if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(lastModified))
                                {
                                    HttpDownItem downItem = new HttpDownItem();
                                    downItem.Url = url;
                                    downItem.LastModified = lastModified;
                                    downItems.Add(downItem);
                                }
                            }
                        }
                    }
                }
                // With nothing to download, the chain goes straight on to the content files.
                if (downItems.Count > 0)
                {
                    AppHttp.DownloadPatch(this.ParentForm, "加载背景文件", downItems, (data) =>
                    {
                        // Cleared first so loadContentFiles, which returns while loading is true,
                        // can start.
                        loading = false;//恢复修改标志
                        try
                        {
                            // The download result replaces groundFiles, so entries added earlier
                            // by addGroundFile are dropped.
                            groundFiles = data;
                            //加载内容集
                            loadContentFiles();
                        }
                        catch (Exception e)
                        {
                            loading = false;
                            MessageBox.Show("加载背景文件出错：" + e.Message, "提醒");
                        }
                    }, (msg) => {
                        // On failure the chain stops here: content files are not loaded and the
                        // canvas stays hidden.
                        loading = false; //恢复修改标志                    
                        MessageBox.Show("加载背景文件失败：" + msg, "提醒");
                    }, true);
                }
                else
                {
                    loading = false;
                    //加载内容集
                    loadContentFiles();
                }
            }
        }

        //加载图片文件        
        private void loadContentFiles()
        {
            // Last loader stage: downloads the images behind each grid's contents and then draws
            // the canvas.
            if (loading)
            {
                return;
            }
            if (design != null)
            {
                loading = true;
                List<HttpDownItem> downItems = new List<HttpDownItem>();
                if (design["grids"] != null)
                {
                    JArray grids = (JArray)design["grids"];
                    if (grids.Count > 0)
                    {
                        string url = "";
                        foreach (JToken item in grids)
                        {
                            // Each grid must have a contents array; entries without both srcImage
                            // and lastModified are skipped.
                            JArray contents = (JArray)((JObject)item)["contents"];
                            if (contents.Count > 0)
                            {
                                foreach (JObject m in contents)
                                {
                                    url = m["srcImage"].ToString();
                                    string lastModified = m["lastModified"].ToString();
                                    if (!string.IsNullOrWhiteSpace(lastModified) && !string.IsNullOrWhiteSpace(url))
                                    {
                                        HttpDownItem downItem = new HttpDownItem();
                                        downItem.Url = url;
                                        downItem.LastModified = lastModified;
                                        downItems.Add(downItem);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Without any content images the canvas is drawn at once, with contentFiles left
                // as it was.
                if (downItems.Count > 0)
                {                    
                    AppHttp.DownloadPatch(this.ParentForm, "加载内容文件", downItems, (data) =>
                    {
                        loading = false;//恢复修改标志
                        try
                        {                        
                            // The result replaces contentFiles, so glyphs added earlier by the
                            // picker must be downloadable again to stay in the table.
                            contentFiles = data;                        
                            drawCanvas();
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("加载内容文件出错：" + e.Message, "提醒");
                        }
                    }, (msg) => {
                        // On failure nothing is drawn and the canvas stays hidden.
                        loading = false; //恢复修改标志                    
                        MessageBox.Show("加载内容文件失败：" + msg, "提醒");
                    }, true);
                }
                else
                {
                    loading = false;
                    drawCanvas();
                }
            }
        }
        //返回是否可以关闭设计，未修改返回true，若修改则弹询问框并根据用户选择返回
        private bool canClose()
        {
            // Returns true when the design is unmodified, or when the user agrees to discard the
            // changes.
            bool isClose = true;
            // The default button is the second one, so pressing Enter keeps the changes and
            // cancels the new action.
            if (modified && MessageBox.Show("内容已修改，放弃修改吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                isClose = false;
            }
            return isClose;
        }

        #endregion 

        #region 设计工具条事件        

        //新建空白画布
        private void toolBtnDesignNewFromSize_Click(object sender, EventArgs e)
        {
            // Creates a design from the size dialog; it stays local, marked modified, until the
            // user saves.
            try
            {
                if (loading)
                {
                    return;
                }
                if (!canClose()) {
                    return;
                }
                FormModelDesign f = new FormModelDesign();
                // Only OK replaces the open design; Cancel leaves it untouched.
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                {
                    // The new object is drawn straight away without bindGrids or file loading,
                    // since closeDesign has already emptied both lists.
                    closeDesign();//关闭画布
                    design = f.design;
                    design["bizType"] = bizType;//业务类型
                    design["template"] = isTemplate ? 1 : 0; //是否模板
                    modified = true;
                    drawCanvas();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择模板新建画布
        private void toolBtnDesignNewFromTemplate_Click(object sender, EventArgs e)
        {
            // Lets the user pick a template of this business type and opens a copy of it.
            try
            {
                if (loading)
                {
                    return;
                }
                if (!canClose())
                {
                    return;
                }
                FormSelectTemplate f = new FormSelectTemplate();
                f.bizType = bizType;
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK) {
                    // The chosen entry's id is the id of the design to load; a blank id leaves the
                    // current design open.
                    string designId = f.selectedImg["id"].ToString();
                    if (!string.IsNullOrWhiteSpace(designId))
                    {
                        // true makes openDesign reset the copy's id and preview image.
                        openDesign(designId,true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //打开画布
        private void toolBtnDesignOpen_Click(object sender, EventArgs e)
        {
            // Lists this user's designs of the same type and template flag, then opens the chosen
            // one.
            try
            {
                if (loading)
                {
                    return;
                }
                if (!canClose())
                {
                    return;
                }
                // The current id is passed to the selector; with no design open it stays empty, so
                // any choice differs from it.
                string id = "";
                if (design != null)
                {
                    id = design["id"].ToString();
                }
                string url = "/hw/calligraphyDesignService/listByUserIdAndBizTypeAndTemplate.action"; //地址
                NameValueCollection ps = new NameValueCollection();
                ps.Add("userId", AppEnv.USER_ID);
                ps.Add("bizType", bizType);
                ps.Add("template", isTemplate ? "1" : "0");
                SelectResult result = AppUtils.SelectItems((FormBase)this.ParentForm, null, "加载列表", id, url, ps, 0, "", "", "id", "name");
                // Choosing the design that is already open does not reload it.
                if (result.SelectedItem != null && !id.Equals(result.SelectedItem.Id))
                {
                    id = result.SelectedItem.Id;
                    openDesign(id,false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开出错："+ex.Message, "提醒");
            }
        }

        //删除画布
        private void toolBtnDesignDel_Click(object sender, EventArgs e)
        {
            // Deletes the open design after confirmation; here the default button is Yes.
            try
            {
                if (loading)
                {
                    return;
                }
                if (design != null && MessageBox.Show("确认删除当前画布吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    int id = Convert.ToInt32(design["id"]);
                    // An id of 0 means a design that has only been created locally, so it is
                    // simply closed.
                    if (id == 0)
                    {
                        closeDesign(); //关闭画布
                    }
                    else if (id > 0)
                    {
                        // Positive ids are deleted on the server; any other id leads to no action
                        // after the confirmation.
                        loading = true;
                        string url = "/hw/calligraphyDesignService/del.action"; //地址
                        NameValueCollection ps = new NameValueCollection();
                        ps.Add("id", id.ToString());
                        AppHttp.Post(this.ParentForm, "删除中", url, ps, (data) =>
                        {
                            loading = false;//恢复修改标志
                            try
                            {
                                // The reply is read as a number, and only a value above zero
                                // closes the design.
                                if(Convert.ToInt32(data) > 0)
                                {
                                    closeDesign(); //关闭画布
                                }
                                else
                                {
                                    MessageBox.Show("删除失败", "提醒");
                                }
                            }
                            catch (Exception ee)
                            {
                                MessageBox.Show("删除后关闭画布出错：" + ee.Message, "提醒");
                            }
                        }, (msg) =>
                        {
                            loading = false; //恢复修改标志                    
                            MessageBox.Show("删除失败：" + msg, "提醒");
                        });
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除出错："+ex.Message, "提醒");
            }
        }

        //修改属性
        private void toolBtnDesignProp_Click(object sender, EventArgs e)
        {
            // Opens the size dialog on the current design object; after OK the design is marked
            // modified and redrawn with its new page size.
            try
            {
                if (loading)
                {
                    return;
                }
                if (design != null)
                {
                    FormModelDesign f = new FormModelDesign();
                    // The dialog is given the live design object rather than a copy, so the redraw
                    // after OK shows whatever it changed in that object.
                    f.design = design;
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                    {
                        modified = true;                        
                        drawCanvas();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("修改属性出错：" + ex.Message, "提醒");
            }
        }

        //设置本地图片
        private void setGroundFileName(string field, string url,string fileName )
        {
            // Stamps the design with the current time to the minute, for example "2024-03-05
            // 14:07"; every ground and image download carries this value.
            string lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            design[field] = url;
            design["lastModified"] = lastModified;
            // The path returned by Utils.LocalFileToUrlFile goes through Utils.EncryptFile and is
            // then recorded under the new URL.
            string urlFile = Utils.LocalFileToUrlFile(fileName, url);
            Utils.EncryptFile(urlFile);
            addGroundFile(url, lastModified, urlFile);
        }

        //增加前背景文件
        private void addGroundFile(string url,string lastModified,string urlFile)
        {
            // Records that url has a local file, so the canvas can find it by URL without another
            // download.
            HttpDownItem fileItem = new HttpDownItem();
            fileItem.Url = url;
            fileItem.LastModified = lastModified;
            fileItem.FileName = urlFile;
            if (groundFiles == null)
            {
                groundFiles = new Hashtable();
            }
            // A second image with the same URL overwrites the first entry instead of throwing, as
            // Hashtable.Add would.
            if (groundFiles.ContainsKey(url))
            {
                groundFiles[url] = fileItem;
            }
            else
            {
                groundFiles.Add(url, fileItem);
            }
        }

        //清除背景图片或前景图片
        private void clearGroundImage(string tip,string field)
        {
            // Clears a ground image on the server and then drops the local files, the table entry
            // and the field.
            if (design != null)
            {
                int designId = Convert.ToInt32(design["id"]);
                string content = design[field].ToString();
                string lastModified = design["lastModified"].ToString();
                // Only a design stored on the server (positive id) with a non-blank image and
                // timestamp is sent; otherwise nothing happens.
                if (designId > 0 && !string.IsNullOrWhiteSpace(content) && !string.IsNullOrWhiteSpace(lastModified))
                {
                    string fileName = "";
                    // The callback captures fileName, which receives the path returned by
                    // ClearImage.
                    fileName = AppHttp.ClearImage(this.ParentForm, tip, content, "CalligraphyDesign", field, designId.ToString(), (data) => {
                        try
                        {
                            if (System.IO.File.Exists(fileName))
                            {
                                System.IO.File.Delete(fileName);
                            }
                            // Also deletes the path with its last extension removed, so
                            // "cache\pic.jpg.dat" also removes "cache\pic.jpg"; a name with no dot
                            // makes Substring throw, which the catch reports.
                            string urlFile = fileName.Substring(0, fileName.LastIndexOf('.'));
                            if (System.IO.File.Exists(urlFile))
                            {
                                System.IO.File.Delete(urlFile);
                            }
                            if (groundFiles != null && groundFiles.ContainsKey(content))
                            {
                                groundFiles.Remove(content);
                            }
                            // The field is emptied only after the server callback, so the design
                            // keeps its image when the callback does not run.
                            design[field] = "";
                            drawCanvas();
                        }
                        catch(Exception es)
                        {
                            MessageBox.Show(es.Message, "提醒");
                        }
                    });                   
                }
            }

        }

        //设置背景图片-本地
        private void toolStripMenuItemBgUploadLocal_Click(object sender, EventArgs e)
        {
            // Uploads a local picture and makes it the background; the design is not changed until
            // the upload callback runs.
            try
            {
                if (loading) {
                    return;
                }
                if (design != null)
                {                   
                    string fileName = "";
                    // The callback captures fileName, assigned from UploadCacheImage's return
                    // value, and passes it to setGroundFileName with the URL that came back.
                    fileName = AppHttp.UploadCacheImage(this.ParentForm, "上传本地图片", userInfo.Id.ToString(), (data) => {
                        try
                        {
                            setGroundFileName("background", data, fileName);
                            modified = true;
                            drawCanvas();
                        }catch(Exception ee)
                        {
                             MessageBox.Show("上传失败" + ee.Message, "提示");
                        }
                    });                  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //设置背景图片-云端
        private void toolStripMenuItemBgUploadRemote_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading) {
                    return;
                }
                if (design != null)
                {
                    // Lets the user pick a server-side image of this business type as the
                    // background and downloads it for drawing.
                    FormImgSelect f = new FormImgSelect();
                    f.bizType = bizType;
                    if(AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                    {
                        JObject img = f.selectedImg;
                        string lastModified = img["lastModified"].ToString();
                        string srcImage = img["srcImage"].ToString();
                        // The fields are written before the check below, so a picked image with a
                        // blank URL or timestamp still replaces the background value, but nothing
                        // is downloaded or redrawn.
                        design["background"] = srcImage;
                        design["lastModified"] = lastModified;
                        if (!string.IsNullOrWhiteSpace(srcImage)  && !string.IsNullOrWhiteSpace(lastModified))
                        {
                            // The downloaded file is registered under the image URL, which is also
                            // the value stored in design, so the canvas can match them.
                            AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified,(fileName) => {
                                addGroundFile(srcImage, lastModified, fileName);
                                modified = true;
                                drawCanvas();
                            }, (msg) =>
                            {
                                MessageBox.Show("上传失败" + msg, "提醒");
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //设置前景图片-本地
        private void toolStripMenuItemFgUploadLocal_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                if (design != null)
                {
                    string fileName = "";
                    // Same as the local background upload, but the result goes into the foreground
                    // field.
                    fileName = AppHttp.UploadCacheImage(this.ParentForm, "上传本地图片", userInfo.Id.ToString(), (data) => {
                        try
                        {
                            setGroundFileName("foreground", data, fileName);
                            modified = true;
                            drawCanvas();
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show("上传失败" + ee.Message, "提示");
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //设置前景图片-云端
        private void toolStripMenuItemFgUploadRemote_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading) {
                    return;
                }
                if (design != null)
                {
                    // Same as the remote background choice, but it writes the foreground field.
                    FormImgSelect f = new FormImgSelect();
                    f.bizType = bizType;
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                    {
                        JObject img = f.selectedImg;
                        string lastModified = img["lastModified"].ToString();
                        string srcImage = img["srcImage"].ToString();
                        design["foreground"] = srcImage;
                        design["lastModified"] = lastModified;
                        if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
                        {
                            AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, (fileName) => {
                                addGroundFile(srcImage, lastModified, fileName);
                                modified = true;
                                drawCanvas();
                            }, (msg) =>
                            {
                                MessageBox.Show("上传失败" + msg, "提醒");
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("上传失败"+ex.Message, "提醒");
            }
        }

        //清除背景图片
        private void toolStripMenuItemBgClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading) {
                    return;
                }
                // The tip text is shown during the server call; the field name also tells the
                // server which column to clear.
                clearGroundImage("清除背景图", "background");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //清除前景图片
        private void toolStripMenuItemFgClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                // Uses the same path as the background clear, with the foreground field.
                clearGroundImage("清除前景图", "foreground");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //自定义图片
        private void toolStripMenuItemPageImage_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing null makes managerImage edit the design-level image list rather than a
                // grid's.
                if (design != null)
                {
                    managerImage(null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //向左转
        private void toolBtnCellRemoteLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                // false is passed for the left turn; the right-turn handler passes true to the
                // same canvas method.
                canvas.Remote(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //向右转
        private void toolBtnCellRemoteRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                canvas.Remote(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //修改模池的汉字形
        private void toolBtnCellSelectChar_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                if (design != null)
                {
                    // Lets the user swap the glyph image of the cell selected on the canvas;
                    // nothing happens without a selected cell or when it has no models.
                    JObject content = canvas.GetSelectedContent();
                    if (content != null)
                    {
                        JArray models = (JArray)content["models"];
                        if (models != null && models.Count > 0)
                        {
                            FormSelectModel f = new FormSelectModel();
                            f.models = models;
                            if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                            {
                                JObject selectModel = f.selectedModel;
                                // The chosen model's normalImage URL is the key the canvas reads,
                                // matching the key passed in drawCanvas.
                                string url = selectModel["normalImage"].ToString();
                                string lastModified = selectModel["lastModified"].ToString();
                                if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(lastModified))
                                {
                                    // The file name comes from Utils.UrlToFileName instead of a
                                    // download, so only the table entry is created here.
                                    string fileName = Utils.UrlToFileName(url);
                                    if (contentFiles == null)
                                    {
                                        contentFiles = new Hashtable();
                                    }
                                    // An existing entry for the same URL is kept; new entries get
                                    // an empty error message.
                                    if (!string.IsNullOrWhiteSpace(fileName) && !contentFiles.ContainsKey(url))
                                    {
                                        HttpDownItem fileItem = new HttpDownItem();
                                        fileItem.Url = url;
                                        fileItem.LastModified = lastModified;
                                        fileItem.FileName = fileName;
                                        fileItem.ErrorMsg = "";
                                        contentFiles.Add(url, fileItem);
                                    }
                                }
                                // The canvas receives the model even when its URL or timestamp is
                                // blank and no table entry was added.
                                canvas.SetSelectedModel(selectModel);
                                modified = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //打印
        private void toolBtnDesignPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }
                if (design != null)
                {                    
                    // Exports the canvas as an image with the layers ticked in the print dialog.
                    FormDesignPrint f = new FormDesignPrint();
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                    {                        
                        bool hasBackground = f.hasBackground;//需要背景
                        bool hasForeground = f.hasForeground;//需要前景
                        bool hasGrid = f.hasGrid;//需要网格线
                        bool hasContent = f.hasContent;//需要网格内容
                        SaveFileDialog dialog = new SaveFileDialog();
                        // The suggested name is the design name with a .png extension.
                        dialog.Filter = "BMP文件|*.bmp|JPEG文件|*.jpg;*.jpeg|PNG文件|*.png";                       
                        dialog.FileName = design["name"].ToString() + ".png";
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // The export stays transparent only when neither the background nor
                            // the foreground is included; either one gives a white base.
                            Color bgColor = Color.Transparent;
                            if (hasBackground || hasForeground)
                            {
                                bgColor = Color.White;
                            }
                            // SaveImage writes to a temporary path, which is copied to the chosen
                            // file, overwriting it, and then deleted.
                            string fileName = canvas.SaveImage(bgColor, hasBackground, hasGrid, hasContent, hasForeground);
                            string toFile = dialog.FileName;                           
                            System.IO.File.Copy(fileName, toFile, true);
                            System.IO.File.Delete(fileName);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //保存画布
        private void toolBtnDesignSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // A template save first renders all layers on white and uploads that picture
                    // as the preview, then saves; a normal save goes straight to saveDesign.
                    if (isTemplate) {
                        //保存成模板则上传预览图                           
                        string fileName = canvas.SaveImage(Color.White, true, true, true, true);                        
                        // The saved image path is uploaded; the callback stores the returned URL
                        // as tmpImage, restamps lastModified and passes the local file through
                        // Utils.EncryptFile under that URL.
                        AppHttp.UploadCacheImage(this.ParentForm, "正在生成模板", userInfo.Id.ToString(), fileName,(data)=> {
                            string lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            design["tmpImage"] = data;
                            design["lastModified"] = lastModified;
                            Utils.EncryptFile(Utils.LocalFileToUrlFile(fileName, data));
                            // Both indexes are -1 on a full save, so no tile is selected after the
                            // reload.
                            design["operateGridIndex"] = -1;
                            design["operateModelIndex"] = -1;
                            saveDesign("set");
                        });
                    }
                    else {
                        // As in the template branch: "set" is the only action after which modified
                        // ends up false.
                        design["operateGridIndex"] = -1;
                        design["operateModelIndex"] = -1;
                        saveDesign("set");
                    }                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        #endregion 

        #region 网格工具条事件

        //增加表格
        private void addGrid(GridDefaultType defaultType)
        {
            try
            {                
                if (design != null)
                {                    
                    // A grid may be added only after at least one category exists; categories must
                    // be an array here.
                    if(((JArray)design["categories"]).Count <=0)
                    {
                        MessageBox.Show("请先增加字库，再增加表格。", "提示");
                        return;
                    }
                    // The design id, the chosen shape and the business type go to the grid dialog.
                    int designId = Convert.ToInt32(design["id"]);
                    //新增表格
                    FormGridDesign f = new FormGridDesign();
                    f.designId = designId;
                    f.defaultType = defaultType;
                    f.bizType = bizType;
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK) {
                        JArray grids = (JArray)design["grids"];
                        JObject grid = f.grid;
                        // The grid from the dialog is appended locally and then sent to the server
                        // through saveDesign.
                        grids.Add(grid);
                        // With two grids already present the new one lands at index 2, which
                        // becomes the selected tile after the reload.
                        design["operateGridIndex"] = grids.Count - 1;
                        design["operateModelIndex"] = -1;
                        saveDesign("editGrid");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        /// <summary>
        /// Each add entry passes its own GridDefaultType to addGrid.
        /// </summary>
        private void toolBtnGridAddGridH_Click(object sender, EventArgs e)
        {            
            addGrid(GridDefaultType.GridH);
        }

        private void toolBtnGridAddGridV_Click(object sender, EventArgs e)
        {
            addGrid(GridDefaultType.GridV);
        }

        private void toolBtnGridAddPan_Click(object sender, EventArgs e)
        {
            addGrid(GridDefaultType.Fan);
        }

        private void toolBtnGridAddCircle_Click(object sender, EventArgs e)
        {
            addGrid(GridDefaultType.Circle);
        }

        private void toolBtnGridDel_Click(object sender, EventArgs e)
        {
            try
            {

                if (design != null)
                {
                    // The list does not allow multiple selection, so the first selected item is
                    // the only one.
                    if (lvGrid.SelectedItems.Count > 0)
                    {
                        ListViewItem item = lvGrid.SelectedItems[0];
                        JObject grid = (JObject)item.Tag;
                        if (grid != null && MessageBox.Show("确认删除选中表格吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            JArray grids = (JArray)design["grids"];
                            // The grid is removed from the array and from the list locally; no
                            // request is made, so it only reaches the server with the next save.
                            if (grids.Contains(grid))
                            {
                                //从数据集中删除表格
                                grids.Remove(grid);
                            }
                            //从界面中删除表格项
                            lvGrid.Items.Remove(item);
                            //重绘画布
                            modified = true;
                            // The canvas is redrawn from the reduced grids array.
                            drawCanvas();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择表格，再点删除表格。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void toolBtnGridEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // Opens the grid dialog on the selected grid and saves the design once the
                    // user confirms.
                    int designId = Convert.ToInt32(design["id"]);
                    if (lvGrid.SelectedItems.Count > 0)
                    {
                        ListViewItem item = lvGrid.SelectedItems[0];
                        // The list position equals the array position because bindGrids adds tiles
                        // in array order.
                        int gridIndex = lvGrid.Items.IndexOf(item);
                        JObject grid = (JObject)item.Tag;
                        if (grid != null)
                        {
                            FormGridDesign f = new FormGridDesign();
                            f.designId = designId;
                            f.grid = grid;
                            if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                            {
                                // This index selects the edited grid again after saveDesign
                                // reloads.
                                design["operateGridIndex"] = gridIndex;
                                design["operateModelIndex"] = -1;
                                saveDesign("editGrid");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择表格，再点编辑表格。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

       
        #endregion



        #region 字库工具条事件

        // 增加字库
        private void toolBtnModelAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // The dialog is given the ids of the categories already in the design.
                    FormSelectCategory f = new FormSelectCategory();
                    f.categoryIds = new List<string>();
                    JArray categories = (JArray)design["categories"];
                    if (categories != null && categories.Count > 0)
                    {
                        foreach (JToken item in categories)
                        {
                            string categoryId = ((JObject)item)["categoryId"].ToString();
                            f.categoryIds.Add(categoryId);
                        }
                    }
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                    {
                        
                        // The new entry gets id 0 and the current design id; the chosen category
                        // id must parse as an integer.
                        int designId = Convert.ToInt32(design["id"]);
                        JObject model = new JObject();
                        model.Add("id", 0);
                        model.Add("designId", designId);
                        model.Add("categoryId",Convert.ToInt32(f.categoryId));
                        // displayNo is computed before Add, so with two existing categories the
                        // new one gets 3.
                        model.Add("displayNo", categories.Count + 1);
                        model.Add("categoryName", f.categoryName);
                        categories.Add(model);
                        design["operateGridIndex"] = -1;
                        // After Add, Count - 1 points at the new entry, so with three categories
                        // it is 2.
                        design["operateModelIndex"] = (categories.Count - 1);
                        saveDesign("editCategory");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        // 删除字库
        private void toolBtnModelDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    if (lvModel.SelectedItems.Count > 0)
                    {
                        ListViewItem item = lvModel.SelectedItems[0];
                        JObject model = (JObject)item.Tag;
                        // The confirmation defaults to No; the category is removed locally and the
                        // design is saved at once.
                        if (model != null && MessageBox.Show("确认删除选中字库吗？\r\n注意：删除字库的同时会清除所有使用了该字库的网格字的字形！轻易不要删除字库，若只是想调整字库先后顺序，请用上移或下移。", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            JArray categories = (JArray)design["categories"];
                            // Contains compares tokens by reference, so only the object stored in
                            // the tile's Tag is removed.
                            if (categories.Contains(model))
                            {
                                categories.Remove(model);
                            }
                            // Both indexes are -1, so no tile is selected after the reload.
                            design["operateGridIndex"] = -1;
                            design["operateModelIndex"] = -1;
                            saveDesign("editCategory");
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择字库，再点删除字库。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void toolBtnModelMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    // Swaps the selected category with the one above it and saves.
                    if (lvModel.SelectedItems.Count > 0)
                    {
                        ListViewItem item = lvModel.SelectedItems[0];
                        JObject model = (JObject)item.Tag;
                        if (model != null)
                        {
                            JArray categories = (JArray)design["categories"];
                            int index = categories.IndexOf(model);
                            // Index 0 (already first) and -1 (not found) both stop the move.
                            if (index > 0)
                            {
                                // Remove then Insert moves the entry; at index 2 it goes to 1, and
                                // operateModelIndex 1 keeps it selected after the reload.
                                categories.Remove(model);                                
                                categories.Insert(index - 1, model);
                                design["operateGridIndex"] = -1;
                                design["operateModelIndex"] = index - 1;
                                saveDesign("editCategory");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择字库，再点上移。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void toolBtnModelMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    if (lvModel.SelectedItems.Count > 0)
                    {
                        // Swaps the selected category with the one below it and saves.
                        ListViewItem item = lvModel.SelectedItems[0];
                        JObject model = (JObject)item.Tag;
                        if (model != null)
                        {
                            JArray categories = (JArray)design["categories"];
                            int index = categories.IndexOf(model);
                            // With three categories, index 1 moves to 2, while index 2 is already
                            // last and nothing happens.
                            if (index < categories.Count - 1)
                            {
                                categories.Remove(model);                                
                                categories.Insert(index + 1, model);
                                // Only the category index is set here; the grid index keeps the
                                // value stored in the design.
                                design["operateModelIndex"] = index + 1;
                                saveDesign("editCategory");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择字库，再点下移。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        #endregion

        //图片管理
        private void managerImage(JObject grid)
        {
            // Opens the image manager on the design's images, or on a grid's images when a grid is
            // given.
            FormImgManager f = new FormImgManager();
            f.design = design;
            f.grid = grid;
            // The design-level list is set first and replaced by the grid's own list when a grid
            // is given.
            f.imgs = (JArray)design["imgs"];
            if (grid != null)
            {
                f.imgs = (JArray)grid["imgs"];
            }
            f.bizType = bizType;
            if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
            {
                // After OK every image in the edited list is recorded in groundFiles by URL, so
                // the canvas can draw it.
                if (f.imgs != null && f.imgs.Count > 0)
                {
                    foreach (JObject i in f.imgs)
                    {
                        string url = i["srcImage"].ToString();
                        string lastModified = i["lastModified"].ToString();
                        // The local file name is derived from the URL, not downloaded, and the
                        // image's own timestamp is stored with it.
                        string urlFile = Utils.UrlToFileName(url);
                        addGroundFile(url, lastModified, urlFile);
                    }
                }
                // Image changes are not sent to the server here; they are only marked as unsaved.
                modified = true;
                drawCanvas();
            }
        }


        //网格图片管理
        private void toolBtnGridImg_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the image manager for the selected grid's own image list.
                if(design != null) {
                    int designId = Convert.ToInt32(design["id"]);
                    if (lvGrid.SelectedItems.Count > 0)
                    {
                        ListViewItem item = lvGrid.SelectedItems[0];
                        JObject grid = (JObject)item.Tag;
                        if (grid != null){
                            managerImage(grid);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择表格，再点编辑表格图片。", "提示");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

    }
}
