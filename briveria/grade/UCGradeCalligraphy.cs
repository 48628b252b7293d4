/*
 * Runs a WinForms panel with two modes. In one, teachers prepare calligraphy works and their image
 * or video files. In the other, graders score published works. The level tree drives everything:
 * picking a level fetches the works for that level into the paged list. Picking a work fetches its
 * files and score cards into the lower tabs. Toolbar state is recomputed by toggleBtns after each
 * change. Mode, the current page, the loaded works and the current work's files are kept in fields
 * shared by all handlers, so a work's files must be loaded before publishing or scoring it.
 */
using PrileTro;
using RaltaFen.Net.Http;
using briveria.train;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace briveria.grade
{
    public partial class UCGradeCalligraphy : UCBase
    {
        /// <summary>
        /// Set once in InitModule from the module name. It chooses which toolbars are shown, which
        /// level and score-card endpoints are called, and which filters the work query sends.
        /// </summary>
        private bool isScore = false;
        /// <summary>
        /// True while a work query for a level is in flight. tvCategory_AfterSelect ignores new
        /// tree selections until the success or failure callback clears it.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Page size for the work list; ShowPage and the page-count formula both read it, so
        /// changing it changes paging everywhere.
        /// </summary>
        private int pageRows = 20;

        /// <summary>
        /// Loaded only in authoring mode, by loadGradePattern, and handed unchanged to
        /// FormGradeFileInfo when a file is added or edited; it stays null in scoring mode.
        /// </summary>
        private JArray gradePatterns;
        /// <summary>
        /// Loaded after gradePatterns inside its success callback, so it is only set once patterns
        /// were parsed; passed to FormGradeFileInfo together with gradePatterns.
        /// </summary>
        private JArray gradeFonts;
        /// <summary>
        /// Every work returned for the selected level. The list shows only the slice for pageNo, so
        /// paging never re-queries the server.
        /// </summary>
        private JArray calligraphies;
        /// <summary>
        /// One-based page currently shown, or 0 when nothing is loaded; ShowPage uses it to pick
        /// rows pageRows at a time.
        /// </summary>
        private int pageNo;
        /// <summary>
        /// Total pages for calligraphies, 0 when the list is empty; btnPageNext never moves past
        /// it.
        /// </summary>
        private int pageCnt;
        /// <summary>
        /// File records of the selected work, replaced by each loadFile. Items in lvFile are built
        /// from it in the same order, so index i in one matches index i in the other; add and
        /// delete update both.
        /// </summary>
        public JArray files;

        /// <summary>
        /// Builds the designer controls only; data loading waits for InitModule.
        /// </summary>
        public UCGradeCalligraphy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the multi-line tooltip of a level node from its requirement fields. The same text
        /// is copied into lblLevelInfo when the node is selected. A missing field becomes an empty
        /// piece rather than an error, because string concatenation treats a null JToken as empty.
        /// </summary>
        private string makeTreeNodeTips(JObject item)
        {
            return "评定等级："+item["name"]+ "\r\n评定要求："+ item["reqTest"] + "\r\n评定重点：" + item["reqGrade"] + "\r\n字体要求：" + item["reqFont"] + "\r\n字数要求：" + item["reqWord"] + "\r\n时间要求：" + item["reqTime"]+ "\r\n尺寸要求：" + item["reqSize"] + "\r\n通过要求：" + item["passRatio"] + "分，至少" + item["gradeCnt"] + "人评分";
        }
        /// <summary>
        /// Turns the level array into tree nodes, one per element in the same order. Each node
        /// keeps its JObject in Tag, and every handler later reads the level id, name and rules
        /// from there.
        /// </summary>
        private TreeNode[] makeTreeNodes(JArray items)
        {
            TreeNode[] nodes = new TreeNode[items.Count];
            for(int i = 0; i < items.Count; i++)
            {
                JObject item = (JObject)items[i];
                string name = item["name"].ToString();
                string id = item["id"].ToString();
                string passRatio = item["passRatio"].ToString();
                string gradeCnt = item["gradeCnt"].ToString();
                // Label shows name, pass mark and required grader count, e.g. name "A", passRatio
                // 60, gradeCnt 3 gives "A（60-3）".
                string text = name + "（" + passRatio + "-" + gradeCnt + "）";
                string tip = makeTreeNodeTips(item);
                nodes[i] = new TreeNode(text);
                nodes[i].ToolTipText = tip;
                // Tag holds the full level object. In scoring mode it also carries the "rules"
                // array that the score dialogs need.
                nodes[i].Tag = item;
                // Index 1 of imageListTree is the item icon; the tree's default index 0 is the
                // folder icon, so level nodes look like leaves.
                nodes[i].ImageIndex = 1;
                nodes[i].SelectedImageIndex = 1;
            }            
            return nodes;
        }
        /// <summary>
        /// Called by the host to set the mode and start loading. Any exception is shown in a
        /// message box instead of propagating to the caller.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                // Scoring mode is chosen when the module name contains "评级". That mode shows only
                // the score toolbar, and the other mode shows the work and file toolbars.
                if (moduleInfo.Name.IndexOf("评级") >= 0)
                {
                    isScore = true;
                    toolStripMain.Visible = false;
                    toolStripFile.Visible = false;
                    toolStripScore.Visible = true;
                }
                else
                {
                    isScore = false;
                    toolStripMain.Visible = true;
                    toolStripFile.Visible = true;
                    toolStripScore.Visible = false;
                }
                // Run before any data arrives; with no tree node selected it disables every action
                // button.
                toggleBtns();

                // Nothing is loaded unless AppEnv.IsMaster() returns true; the tree then stays
                // empty and all buttons stay disabled.
                if (AppEnv.IsMaster())
                {
                    // Scoring mode needs only the levels (with rules). Authoring mode first
                    // fetches patterns and fonts, chaining patterns, fonts, then levels through
                    // success callbacks.
                    if (isScore)
                    {
                        loadLevel();                        
                    }
                    else
                    {
                        loadGradePattern();
                    }                    
                }
               
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提醒");
            }
        }
        /// <summary>
        /// Derives enabled state from the tree selection and the selected work's status. Status "1"
        /// (shown as in preparation) allows edit, delete, publish and file actions. Status "2"
        /// (published) allows scoring, archiving and, if not yet passed, marking passed. Any other
        /// status, or no work selected, disables all but Add, and no level disables everything.
        /// </summary>
        private void toggleBtns()
        {
            // Add needs only a level; every other button also needs a selected work.
            if (tvCategory.SelectedNode != null)
            {
                toolStripBtnAdd.Enabled = true;
                // lvItem is single-select, so SelectedItems[0] is the only candidate.
                if(lvItem.SelectedItems.Count > 0)
                {
                    JObject item = (JObject)(lvItem.SelectedItems[0].Tag);
                    string status = item["status"].ToString();
                    // Status arrives as a JSON value and is compared as its string form, so
                    // numeric 1 and "1" both match.
                    if (status.Equals("1"))
                    {
                        toolStripBtnEdit.Enabled = true;
                        toolStripBtnDel.Enabled = true;
                        toolStripBtnPublish.Enabled = true;
                        toolStripBtnPassed.Enabled = false;
                        toolStripBtnArchive.Enabled = false;
                        toolStripFile.Enabled = true;
                        toolStripScore.Enabled = false;
                    }
                    else if (status.Equals("2"))
                    {
                        // A published work is frozen: editing, deleting and republishing are off,
                        // and so are its file toolbar and file menus.
                        toolStripBtnEdit.Enabled = false;
                        toolStripBtnDel.Enabled = false;
                        toolStripBtnPublish.Enabled = false;
                        // Passed is offered only once; after setPassed succeeds the item holds "1"
                        // and the button turns off.
                        String passed= item["passed"].ToString();
                        if (passed.Equals("1"))
                        {
                            toolStripBtnPassed.Enabled = false;
                        }
                        else
                        {
                            toolStripBtnPassed.Enabled = true;
                        }
                        toolStripBtnArchive.Enabled = true;
                        // File management is locked once published, matching the warning shown
                        // before publishing.
                        toolStripFile.Enabled = false;
                        toolStripScore.Enabled = true;
                    }
                    else
                    {
                        // Any status other than "1" or "2", in practice archived, disables every
                        // per-work action.
                        toolStripBtnEdit.Enabled = false;
                        toolStripBtnDel.Enabled = false;
                        toolStripBtnPublish.Enabled = false;
                        toolStripBtnPassed.Enabled = false;
                        toolStripBtnArchive.Enabled = false;
                        toolStripFile.Enabled = false;
                        toolStripScore.Enabled = false;
                    }
                    
                    
                }
                else
                {
                    // Level selected but no work selected: only Add stays enabled.
                    toolStripBtnEdit.Enabled = false;
                    toolStripBtnDel.Enabled = false;
                    toolStripBtnPublish.Enabled = false;
                    toolStripBtnPassed.Enabled = false;
                    toolStripBtnArchive.Enabled = false;
                    toolStripFile.Enabled = false;
                    toolStripScore.Enabled = false;
                }
            }
            else
            {
                // No level selected, so even Add is disabled because a new work needs a level.
                toolStripBtnAdd.Enabled = false;
                
                toolStripBtnEdit.Enabled = false;
                toolStripBtnDel.Enabled = false;
                toolStripBtnPublish.Enabled = false;
                toolStripBtnPassed.Enabled = false;
                toolStripBtnArchive.Enabled = false;
                toolStripFile.Enabled = false;
                toolStripScore.Enabled = false;
            }
        }
        /// <summary>
        /// First step of the authoring-mode chain. It posts with no parameters and, on success,
        /// stores the patterns and moves on to the fonts.
        /// </summary>
        private void loadGradePattern()
        {
            String url = "/hw/gradePatternService/find.action";
            NameValueCollection parms = new NameValueCollection();
            // The second argument is the title shown for the request. The first lambda gets the
            // response text and the second gets an error message.
            AppHttp.Post(this.ParentForm, "加载考试模式", url, parms, data =>
            {
                try
                {
                    // A response that is not a JSON array throws here; the catch shows it and the
                    // chain stops, so fonts and levels are never requested.
                    this.gradePatterns = JArray.Parse(data);
                    // Called from inside the success callback so fonts are requested only after
                    // patterns are stored.
                    this.loadGradeFont();
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提醒");
                }
            }, msg =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }
        /// <summary>
        /// Second step of the authoring chain; same shape as loadGradePattern, ending in loadLevel.
        /// </summary>
        private void loadGradeFont()
        {
            String url = "/hw/gradeFontService/find.action";
            NameValueCollection parms = new NameValueCollection();
            AppHttp.Post(this.ParentForm, "加载评级字体", url, parms, data =>
            {
                try
                {
                    this.gradeFonts = JArray.Parse(data);
                    // The tree is filled only after both pattern and font lists are in place, so
                    // file dialogs opened later never receive null lists from a failed earlier
                    // step.
                    this.loadLevel();
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提醒");
                }
            }, msg =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }
        /// <summary>
        /// Fetches the levels and appends them to the tree. Scoring mode uses the endpoint whose
        /// name says it also returns rules, which toolStripBtnAddScore_Click reads from each
        /// level's "rules".
        /// </summary>
        private void loadLevel()
        {
            String url = "";
            // The URL starts empty and is always replaced in one of the two branches.
            if (isScore)
            {
                url = "/hw/gradeLevelService/findWithRules.action";
            }
            else
            {
                url = "/hw/gradeLevelService/find.action";
            }
            NameValueCollection parms = new NameValueCollection();
            AppHttp.Post(this.ParentForm, "加载评分等级", url, parms, data =>
            {
                try
                {
                    var datas = JArray.Parse(data);
                    // An empty array adds nothing and raises no message, leaving the tree empty.
                    if (datas.Count > 0)
                    {
                        var nodes = makeTreeNodes(datas);
                        // AddRange appends and does not clear, so calling loadLevel twice would
                        // list every level twice.
                        this.tvCategory.Nodes.AddRange(nodes);
                    }
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提醒");
                }
            }, msg =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }

        /// <summary>
        /// Loads all works of the newly selected level. The query differs by mode: scoring mode
        /// adds an organisation and a status filter, and both modes send the current user as
        /// publisher. The response resets paging and shows the first page.
        /// </summary>
        private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Returns before touching the list or the info label, so while a query runs the
                // tree selection can move while the list still shows the previous level.
                if (loading)
                {
                    return;
                }
                String levelInfo = "";
                if (tvCategory.SelectedNode != null)
                {
                    JObject levelType = (JObject)(tvCategory.SelectedNode.Tag);                    
                    // The node tooltip built by makeTreeNodeTips doubles as the text of the
                    // level-info panel.
                    levelInfo = tvCategory.SelectedNode.ToolTipText;
                    String levelId = levelType["id"].ToString();
                    // Paging is reset before the request and again when the response arrives, so
                    // both stay at 0 until data is in.
                    this.pageNo = 0;
                    this.pageCnt = 0;
                    String url = "";
                    var findParms = new NameValueCollection();
                    // Scoring mode calls the endpoint keyed by organisation and level; authoring
                    // mode calls the one keyed by publisher and level.
                    if (isScore)
                    {
                        url = "/hw/gradeCalligraphyService/findWithNameByOrgIdAndLevelId.action";
                        // Fixed orgId "1", plus status "2", the value listed as published.
                        findParms.Add("orgId", "1");
                        findParms.Add("status", "2");
                    }
                    else
                    {
                        url = "/hw/gradeCalligraphyService/findWithNameByPublisherIdAndLevelId.action";
                    }
                    // Sent in both modes, after the mode-specific parameters.
                    findParms.Add("publisherId", AppEnv.USER_ID);
                    findParms.Add("levelId", levelId);
                    // Set just before posting; each of the three callback paths clears it,
                    // including a parse failure.
                    loading = true;
                    AppHttp.Post(this.ParentForm, "加载作品", url, findParms, data =>
                    {
                        // Cleared first so a failure in parsing or rendering below cannot leave
                        // the tree locked.
                        loading = false;
                        try
                        {
                            this.calligraphies = JArray.Parse(data);
                            pageNo = 0;
                            pageCnt = 0;
                            if (calligraphies != null && calligraphies.Count > 0)
                            {
                                // Rounds up so a partial last page counts, e.g. 45 works at 20 per
                                // page gives Ceiling(2.25) = 3 pages.
                                pageCnt = (int)(Math.Ceiling((double)calligraphies.Count / (double)this.pageRows));
                                pageNo = 1;
                            }
                            // Also clears the file and score tabs, because the old work selection
                            // disappears with the list.
                            this.ShowPage();
                        }
                        catch (Exception e2)
                        {
                            loading = false;
                            MessageBox.Show(e2.Message, "提醒");
                        }
                    }, msg =>
                    {
                        loading = false;
                        MessageBox.Show(msg, "提醒");
                    });

                }
                else
                {
                    // With no node selected the previous calligraphies are redrawn and toggleBtns
                    // disables every button.
                    this.ShowPage();
                }
                // Runs right after posting, before the response, so the panel shows the new level
                // while works are loading.
                lblLevelInfo.Text = levelInfo;
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Rebuilds the work list for the current page from calligraphies without any server call.
        /// It first clears the file and score tabs, since no work stays selected once the list is
        /// rebuilt. It then refreshes the page label and buttons.
        /// </summary>
        private void ShowPage()
        {
            // resetLvFile also detaches the file context menu and drops the cached thumbnails, not
            // just the list rows.
            this.resetLvFile();
            lvCard.Items.Clear();
            lvItem.Items.Clear();
            int rowCnt = 0;
            if (calligraphies != null && calligraphies.Count > 0)
            {
                rowCnt = calligraphies.Count;
                // Converts the one-based page to a half-open row range, e.g. page 3 of 20 rows is
                // rows 40 up to 60.
                int startRow = (pageNo - 1) * this.pageRows;
                int endRow = pageNo * this.pageRows;
                // Clamps the last page, e.g. with 45 works page 3 shows rows 40 to 44 only.
                if (endRow > calligraphies.Count)
                {
                    endRow = calligraphies.Count;
                }
                for (int i = startRow; i < endRow; i++)
                {
                    JObject item = (JObject)calligraphies[i];
                    addLvItem(item);
                }
            }
            // The label reports page number, page count, total works and page size, e.g.
            // 第1页/共3页，共45个，每页20个.
            lblPageTips.Text = "第" + pageNo + "页/共" + pageCnt + "页，共" + rowCnt + "个，每页" + pageRows + "个";

            // With the list just rebuilt nothing is selected, so this disables every per-work
            // button.
            toggleBtns();
        }

        /// <summary>
        /// Moves one page back without going below page 1 and redraws only if the page really
        /// changed.
        /// </summary>
        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                int pageNo = this.pageNo;
                pageNo--;
                // Clamps to 1, so from page 1 the click does nothing; from page 0 (empty list) it
                // moves pageNo to 1.
                if (pageNo <= 0)
                {
                    pageNo = 1;
                }
                // Skipping ShowPage when the page is unchanged keeps the current selection and the
                // loaded file and score tabs.
                if (this.pageNo != pageNo)
                {
                    this.pageNo = pageNo;
                    ShowPage();
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Moves one page forward, clamped to pageCnt; on the last page, or when pageCnt is 0, the
        /// page stays the same and nothing is redrawn.
        /// </summary>
        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                int pageNo = this.pageNo;
                pageNo++;
                // Example: pageCnt 3 and pageNo 3 gives 4, clamped back to 3, so nothing is
                // redrawn.
                if (pageNo > this.pageCnt)
                {
                    pageNo = pageCnt;
                }
                if (this.pageNo != pageNo)
                {
                    this.pageNo = pageNo;
                    ShowPage();
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Reacts to a work being picked or unpicked. It clears the file and score tabs and, when a
        /// work is selected, starts two independent requests for its score cards and its files. It
        /// is also called directly with a null sender after adding or deleting a work.
        /// </summary>
        private void lvItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing happens first so an empty selection leaves both tabs blank; the files
                // field itself is not cleared here.
                this.resetLvFile();
                lvCard.Items.Clear();
                if (lvItem.SelectedItems.Count > 0)
                {
                    JObject item = (JObject)lvItem.SelectedItems[0].Tag;
                    String id = item["id"].ToString();
                    String status = item["status"].ToString();
                    // Cards and files are requested separately; each fills its own list when its
                    // response arrives, in either order.
                    this.loadCard(id);
                    this.loadFile(id);
                }
                // Runs right away, before either response arrives; the buttons depend only on the
                // work's status.
                this.toggleBtns();
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Empties the file view for a new work and detaches its context menu until a file with
        /// media is selected.
        /// </summary>
        private void resetLvFile()
        {
            this.lvFile.ContextMenuStrip= null;
            this.lvFile.Items.Clear();
            // Walks down to index 1 and keeps index 0, the "img.png" placeholder that new file
            // items use as their image key. Removing from the end keeps the remaining indices
            // valid while deleting.
            for (int i = this.imageListFile.Images.Count - 1; i > 0; i--)
            {
                this.imageListFile.Images.RemoveAt(i);
            }
        }
        /// <summary>
        /// Display text of a file item: pattern name, font name and title joined by spaces. A
        /// marker is appended when the file has a video, so uploading or clearing a video must
        /// rebuild the text through this method.
        /// </summary>
        private String makeFileName(JObject img)
        {
            string name = img["gradePatternName"] + " "+img["gradeFontName"] + " " + img["title"];
            // ToString on a missing "srcVideo" throws, so every file record is expected to carry
            // the field, empty or not.
            if (!String.IsNullOrWhiteSpace(img["srcVideo"].ToString()))
            {
                name = name + "【视频】";
            }
            return name;
        }
        /// <summary>
        /// Fetches the files of one work, stores them in the shared files field and shows them with
        /// the placeholder icon. It then starts one download per file that has both an image path
        /// and a lastModified value, replacing that item's icon when the download finishes.
        /// </summary>
        private void loadFile(String calligraphyId)
        {
            String url = "/hw/gradeCalligraphyFileService/findByCalligraphyId.action";
            NameValueCollection parms = new NameValueCollection();
            parms.Add("calligraphyId", calligraphyId);
            AppHttp.Post(this.ParentForm, "加载作品相关文件", url, parms, data =>
            {
                try
                {
                    // Replaced before any check, so an empty response still clears the previous
                    // work's files.
                    files = JArray.Parse(data);
                    
                    if (files!=null && files.Count > 0)
                    {                        
                        List<ListViewItem> lstImgs = new List<ListViewItem>();                        
                        foreach (JObject img in files)
                        {
                            // Builds a combined title and adds it to the record as "extentTitle".
                            // JObject.Add throws if that key already exists in the response.
                            var extentTitle=(string)img["gradePatternName"] + (string)img["gradeFontName"]+"《" + img["title"] + "》";
                            img.Add("extentTitle", extentTitle);
                            // "img.png" is the key kept at index 0 of imageListFile, so the item
                            // shows the placeholder until its image arrives.
                            var item = new ListViewItem(makeFileName(img), "img.png");
                            item.Tag = img;
                            lstImgs.Add(item);
                        }
                        // Items go into the view first so the download callbacks below update
                        // items that are already visible.
                        lvFile.Items.AddRange(lstImgs.ToArray());
                        foreach (ListViewItem item in lstImgs)
                        {
                            JObject img = (JObject)item.Tag;
                            String srcImage = img["srcImage"].ToString();
                            String lastModified = img["lastModified"].ToString();
                            // Files without an image, or without a lastModified value, keep the
                            // placeholder icon and are not downloaded.
                            if (!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified))
                            {
                                AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, fileNameBig =>
                                {
                                    // The captured item is the row created for this file, so each
                                    // download updates its own row.
                                    RaltaFen.Utils.SetListViewItemImage(imageListFile, item, "hw", fileNameBig, false, false);
                                }, msg =>
                                {
                                    MessageBox.Show(msg, "提醒");
                                });
                            }
                        }
                    }
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提醒");
                }
            }, msg =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }

        /// <summary>
        /// Fetches score cards for one work and appends one row per card. Scoring mode sends the
        /// current user as grader so only that user's cards come back; authoring mode asks for all
        /// cards of the work.
        /// </summary>
        private void loadCard(String calligraphyId)
        {
            String url = "";
            NameValueCollection parms = new NameValueCollection();
            // Picks the endpoint and extra parameter before the shared calligraphyId parameter is
            // added.
            if (isScore)
            {
                url = "/hw/gradeScoreCardService/findWithNameAndItemsByCalligraphyIdAndUserId.action";
                parms.Add("gradeUserId", AppEnv.USER_ID);
            }
            else
            {
                url = "/hw/gradeScoreCardService/findWithNameAndItemsByCalligraphyId.action";
            }
            parms.Add("calligraphyId", calligraphyId);
            
            AppHttp.Post(this.ParentForm, "加载作品评分情况", url, parms, data =>
            {
                try
                {
                    JArray cards = JArray.Parse(data);
                    if (cards.Count > 0)
                    {
                        foreach(JObject item in cards)
                        {
                            // A null row means "create a new row", so every card is appended in
                            // response order.
                            setLviCardItem(null, item);
                        }
                    }
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message, "提醒");
                }
            }, msg =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }
        /// <summary>
        /// Writes a score card into lvCard. Given an existing row it overwrites the five cells in
        /// column order: expected score, actual score, passed, comment, grader. Given null it
        /// creates and appends a row. The row's Tag is replaced by the card in both cases, and the
        /// row is returned.
        /// </summary>
        private ListViewItem setLviCardItem(ListViewItem lviCard,JObject item)
        {
            ListViewItem lvi = null;
            string ruleTotalScore = item["ruleTotalScore"].ToString();
            string gradeTotalScore = item["gradeTotalScore"].ToString();
            // Convert.ToInt32 reads the JSON value, so both 1 and "1" give 1; only 1 shows the
            // passed text, and any other value leaves the cell empty.
            int passed = Convert.ToInt32(item["passed"]);
            string passedText = "";
            if (passed == 1)
            {
                passedText = "通过";
            }
            string comment = item["gradeComment"].ToString();
            string userName = item["gradeUserName"].ToString();
            // Editing in place keeps the row's position and selection in lvCard.
            if (lviCard != null)
            {
                lviCard.SubItems[0].Text = ruleTotalScore;
                lviCard.SubItems[1].Text = gradeTotalScore;
                lviCard.SubItems[2].Text = passedText ;
                lviCard.SubItems[3].Text = comment ;
                lviCard.SubItems[4].Text = userName ;

                lvi = lviCard;
            }
            else
            {
                // Array order must match the column order set up in the designer for lvCard.
                lvi = new ListViewItem(new String[] { ruleTotalScore, gradeTotalScore,passedText,comment,userName });
                lvCard.Items.Add(lvi);
            }
            // Set after both branches so a reopened card dialog always gets the latest object.
            lvi.Tag = item;
            return lvi;
        }
        /// <summary>
        /// Maps a work record to the eight cells of lvItem in column order: school, class, student,
        /// teacher, level, passed, status, shared. The last three are filled from coded values
        /// after the fixed fields.
        /// </summary>
        private String[] makeLviItemText(JObject item)
        {
            // Positions 5 to 7 start as null and are filled below; a missing field among the first
            // five makes ToString throw.
            String[] values = new String[] { item["school"].ToString(), item["clasz"].ToString(), item["student"].ToString(), item["teacher"].ToString(), item["levelName"].ToString(),null,null,null };
            String status = item["status"].ToString();
            String passed = item["passed"].ToString();
            String shared = item["shared"].ToString();
            String statusStr = "";
            String passdStr = "";
            String sharedStr = "";
            // A work in preparation shows no pass state at all, because passing only applies after
            // publishing.
            if (status.Equals("1"))
            {
                statusStr = "编制中";
            }
            else
            {
                if (status.Equals("2"))
                {
                    statusStr = "已发布";
                }
                else if (status.Equals("3"))
                {
                    statusStr = "已存档";
                }

                // Reached for every status other than "1"; an unknown status shows an empty status
                // cell but still gets a pass label.
                if (passed.Equals("1"))
                {
                    passdStr = "已通过";
                }
                else
                {
                    passdStr = "未通过";
                }
            }
            // Any value other than "1" reads as private.
            if (shared.Equals("1"))
            {
                sharedStr = "共享";
            }
            else
            {
                sharedStr = "私有";
            }


            // Cells 5, 6 and 7 follow the designer order Passed, Status, Shared.
            values[5] = passdStr;
            values[6] = statusStr;
            values[7] = sharedStr;

            return values;
        }
        /// <summary>
        /// Refreshes an existing row after a change returned by a dialog or a status request. It
        /// replaces the Tag first so toggleBtns reads the new status.
        /// </summary>
        private void setLvItemInfo(ListViewItem lviItem, JObject item)
        {
            lviItem.Tag = item;
            String[] values = this.makeLviItemText(item);
            for (int i = 0; i < values.Length; i++)
            {
                lviItem.SubItems[i].Text = values[i];
            }
            // Called here because publish, pass and archive change what the buttons allow.
            this.toggleBtns();
        }
        /// <summary>
        /// Appends a work row for ShowPage and for the Add handler; the row's Tag is what every
        /// later handler reads back.
        /// </summary>
        private ListViewItem addLvItem(JObject item)
        {
            var siObj = new ListViewItem(this.makeLviItemText(item));            
            siObj.Tag = item;
            lvItem.Items.Add(siObj);
            return siObj;
        }

        #region 作品管理
        /// <summary>
        /// Opens the work dialog for a new work in the selected level. On OK the returned object is
        /// appended to the current page and selected so its files and cards load. The page label
        /// and calligraphies are not updated here.
        /// </summary>
        private void toolStripBtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;

                    var dialog = new FormGradeCalligraphy();
                    dialog.gradeLevel = gradeLevel;
                    dialog.gradeCalligraphy = null;
                    // AppUtils.ShowDialog is given the parent form cast to FormBase, so this
                    // control must sit on a FormBase.
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                    {
                        var item = dialog.gradeCalligraphy;
                        var lvi = this.addLvItem(item);
                        lvi.Selected = true;
                        // Invoked directly so the new work's tabs and buttons refresh right after
                        // it is selected.
                        this.lvItem_SelectedIndexChanged(lvItem, null);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择等级，再点新增", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Reopens the work dialog for the selected work and writes the result back to its row.
        /// Editing is only allowed while status is "1"; other statuses get an explanation.
        /// </summary>
        private void toolStripBtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem = lvItem.SelectedItems[0];
                        JObject item = (JObject)lviItem.Tag;
                        if (item != null)
                        {
                            string status = item["status"].ToString();
                            // Repeats the rule toggleBtns applies to the Edit button, so the check
                            // holds even if the button state is stale.
                            if (status.Equals("1"))
                            {
                                var dialog = new FormGradeCalligraphy();
                                dialog.gradeLevel = gradeLevel;
                                dialog.gradeCalligraphy = item;
                                if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                                {
                                    JObject item2 = (JObject)dialog.gradeCalligraphy;
                                    // The dialog's object replaces the row's Tag, so later
                                    // handlers see the edited record.
                                    this.setLvItemInfo(lviItem, item2);
                                }
                            }
                            else
                            {
                                // For a status other than "2" or "3" the message stays empty but
                                // is still shown.
                                string msg = "";
                                if (status.Equals("2"))
                                {
                                    msg = "作品已发布，不能修改";
                                } else if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不能修改";
                                }
                                MessageBox.Show(msg, "提示");
                            }
                           
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点修改", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点修改", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Deletes the selected work on the server after confirmation, only in status "1". The row
        /// is removed only when the response parses to a positive count.
        /// </summary>
        private void toolStripBtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem = lvItem.SelectedItems[0];
                        JObject item = (JObject)lviItem.Tag;
                        if (item != null)
                        {
                            String status = item["status"].ToString();
                            // Same in-preparation rule as edit and publish.
                            if (status.Equals("1"))
                            {
                                if (MessageBox.Show("确认删除选中作品吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    String id = item["id"].ToString();
                                    String delUrl = "/hw/gradeCalligraphyService/del.action";
                                    NameValueCollection delParms = new NameValueCollection();
                                    delParms.Add("id", id);
                                    // The row removed on success is the one captured here, so
                                    // moving the selection during the request does not matter.
                                    AppHttp.Post(this.ParentForm, "删除作品", delUrl, delParms, data =>
                                    {
                                        if (Convert.ToInt32(data) > 0)
                                        {
                                            lvItem.Items.Remove(lviItem);
                                            // Clears the file and score tabs and disables the
                                            // per-work buttons, since nothing stays selected.
                                            this.lvItem_SelectedIndexChanged(lvItem, null);
                                        }
                                        else
                                        {
                                            MessageBox.Show("删除失败", "提醒");
                                        }
                                    }, msg =>
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    });
                                }
                            }
                            else
                            {
                                string msg = "";
                                if (status.Equals("2"))
                                {
                                    msg = "作品已发布，不能删除";
                                }
                                else if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不能删除";
                                }
                                MessageBox.Show(msg, "提示");
                            }                           
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点删除", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点删除", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Publishes a work in preparation: status "2" opens it for scoring and locks its files.
        /// Before asking, it checks that the work has at least one file and that every file has an
        /// image, using the files field loaded for the current selection.
        /// </summary>
        private void toolStripBtnPublish_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem = lvItem.SelectedItems[0];
                        JObject item = (JObject)lviItem.Tag;
                        if (item != null)
                        {
                            String status = item["status"].ToString();
                            if (status.Equals("1"))
                            {
                                // Files must belong to the selected work; that holds because
                                // selecting a work runs loadFile, and adding or deleting files
                                // keeps the field in step.
                                if (files != null && files.Count > 0)
                                {
                                    for (int i = 0; i < files.Count; i++)
                                    {
                                        JObject file = (JObject)files[i];
                                        String alt = file["srcImage"].ToString();
                                        if (String.IsNullOrWhiteSpace(alt))
                                        {
                                            int itemno = i + 1;
                                            MessageBox.Show("第"+itemno+"个的文件没有图片，请上传图片", "提醒");
                                            this.lvFile.Focus();
                                            // Relies on files and lvFile having the same order, so
                                            // index i selects the file without an image. Example:
                                            // if the second file lacks an image the message says
                                            // 第2个 and lvFile item 1 is selected.
                                            this.lvFile.Items[i].Selected = true;
                                            return;
                                        }                                        
                                    }
                                }
                                else
                                {
                                    // A work with no files cannot be published; the method returns
                                    // before any confirmation.
                                    MessageBox.Show("作品没有相关文件，不能发布", "提醒");
                                    return;
                                }
                                // The confirmation warns that after publishing the work's
                                // information, images and videos can no longer be changed.
                                if (MessageBox.Show("确认发布选中作品吗？发布后大家可以对其评分。\r\n注意：发布后将不能修改作品的信息、图片和视频。", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    String id = item["id"].ToString();
                                    String editUrl = "/hw/gradeCalligraphyService/setStatus.action";
                                    NameValueCollection editParms = new NameValueCollection();
                                    editParms.Add("id", id);
                                    // Publish and archive share setStatus.action and differ only
                                    // in the status value sent.
                                    editParms.Add("status", "2");
                                    AppHttp.Post(this.ParentForm, "发布作品", editUrl, editParms, data =>
                                    {
                                        if (Convert.ToInt32(data) > 0)
                                        {
                                            // The local object is updated only after the server
                                            // confirms, then setLvItemInfo redraws the row and
                                            // buttons.
                                            item["status"] = "2";
                                            setLvItemInfo(lviItem, item);
                                        }
                                        else
                                        {
                                            MessageBox.Show("发布失败", "提醒");
                                        }
                                    }, msg =>
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    });
                                }
                            }
                            else
                            {
                                string msg = "";
                                if (status.Equals("2"))
                                {
                                    msg = "作品已发布，不用再发布";
                                }
                                else if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不能再发布";
                                }
                                MessageBox.Show(msg, "提示");
                            }
                           
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点发布", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点发布", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Marks a published work as passed after confirmation by sending passed "1"; it does not
        /// look at score cards. Works in other statuses get an explanation instead.
        /// </summary>
        private void toolStripBtnPassed_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem = lvItem.SelectedItems[0];
                        JObject item = (JObject)lviItem.Tag;
                        if (item != null)
                        {
                            String status = item["status"].ToString();
                            // Only status "2" can be passed; archived works are rejected too.
                            if (status.Equals("2"))
                            {
                                if (MessageBox.Show("确认通过选中作品吗？大家确实都评分通过吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    String id = item["id"].ToString();
                                    String editUrl = "/hw/gradeCalligraphyService/setPassed.action";
                                    NameValueCollection editParms = new NameValueCollection();
                                    editParms.Add("id", id);
                                    editParms.Add("passed", "1");
                                    AppHttp.Post(this.ParentForm, "通过作品", editUrl, editParms, data =>
                                    {
                                        if (Convert.ToInt32(data) > 0)
                                        {
                                            // Updates the cached record so the Passed button turns
                                            // off through toggleBtns.
                                            item["passed"] = "1";
                                            setLvItemInfo(lviItem, item);
                                        }
                                        else
                                        {
                                            MessageBox.Show("通过失败", "提醒");
                                        }
                                    }, msg =>
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    });
                                }
                            }
                            else
                            {
                                string msg = "";
                                if (status.Equals("1"))
                                {
                                    msg = "作品还未发布评分，不能通过";
                                }                                
                                else if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不用再通过";
                                }
                                MessageBox.Show(msg, "提示");
                            }
                           
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点存档", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点存档", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Archives a published work by setting status "3". The confirmation warns that archiving
        /// stops further scoring, and toggleBtns then disables every per-work action.
        /// </summary>
        private void toolStripBtnArchive_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem = lvItem.SelectedItems[0];
                        JObject item = (JObject)lviItem.Tag;
                        if (item != null)
                        {
                            string status = item["status"].ToString();
                            // Archiving is only possible from status "2", the same starting point
                            // as passing.
                            if (status.Equals("2"))
                            {
                                if (MessageBox.Show("确认存档选中作品吗？存档后大家不能再对其评分。", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    String id = item["id"].ToString();
                                    String editUrl = "/hw/gradeCalligraphyService/setStatus.action";
                                    NameValueCollection editParms = new NameValueCollection();
                                    editParms.Add("id", id);
                                    editParms.Add("status", "3");
                                    AppHttp.Post(this.ParentForm, "存档作品", editUrl, editParms, data =>
                                    {
                                        if (Convert.ToInt32(data) > 0)
                                        {
                                            // After this the row shows the archived label and the
                                            // work is read-only here.
                                            item["status"] = "3";
                                            setLvItemInfo(lviItem, item);
                                        }
                                        else
                                        {
                                            MessageBox.Show("存档失败", "提醒");
                                        }
                                    }, msg =>
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    });
                                }
                            }
                            else
                            {
                                String msg = "";
                                if (status.Equals("1"))
                                {
                                    msg = "作品还未发布评分，不能存档";
                                }
                                else if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不用再存档";
                                }
                                MessageBox.Show(msg, "提示");
                            }                            
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点存档", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点存档", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        #endregion

        #region 作品文件
        /// <summary>
        /// Opens the file dialog for a new file of the selected work, giving it the pattern and
        /// font lists loaded in authoring mode. On OK the new record is appended to both files and
        /// lvFile in the same position.
        /// </summary>
        private void toolStripBtnAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0)
                    {
                        JObject item2 = (JObject)lvItem.SelectedItems[0].Tag;
                        String status = item2["status"].ToString();
                        if (!status.Equals("1"))
                        {
                            MessageBox.Show("请先选择作品，再点新增文件", "提醒");
                        }
                        String calligraphyId = item2["id"].ToString();

                        var dialog = new FormGradeFileInfo();
                        // These lists come from the authoring-mode chain and are null if that
                        // chain failed or never ran.
                        dialog.gradePatterns = this.gradePatterns;
                        dialog.gradeFonts = this.gradeFonts;
                        dialog.calligraphyId = calligraphyId;
                        dialog.gradeCalligraphyFile = null;
                        if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                        {
                            var imgNew = dialog.gradeCalligraphyFile;
                            // Appending to files keeps the index match with lvFile that the
                            // publish check depends on.
                            files.Add(imgNew);
                            var item = new ListViewItem(makeFileName(imgNew), "img.png");
                            item.Tag = imgNew;
                            // The new file has no image yet, so it uses the placeholder key;
                            // selecting it enables the image and video menus for it.
                            this.lvFile.Items.Add(item);
                            item.Selected = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点新增文件", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点新增文件", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Reopens the file dialog for the selected file and, on OK, refreshes its label and Tag
        /// from the returned record. The files array keeps whatever object it held before.
        /// </summary>
        private void toolStripBtnEditFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    // Needs both a selected work and a selected file, because the dialog takes the
                    // work id and the file record.
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviItem2 = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviItem2.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviImgshow = this.lvFile.SelectedItems[0];
                        JObject img =(JObject)lviImgshow.Tag;
                        var dialog = new FormGradeFileInfo();
                        dialog.gradePatterns = this.gradePatterns;
                        dialog.gradeFonts = this.gradeFonts;
                        dialog.calligraphyId = calligraphyId;
                        // Passing the existing record makes the dialog edit it instead of creating
                        // one.
                        dialog.gradeCalligraphyFile = img;
                        if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                        {
                            img = dialog.gradeCalligraphyFile;
                            String title = makeFileName(img);
                            // Text is rebuilt with makeFileName so the video marker stays correct.
                            lviImgshow.Text = title;
                            lviImgshow.Tag = img;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点修改文件", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点修改文件", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Deletes the selected file on the server after confirmation. On a positive count it
        /// removes the record from files and the row from lvFile, keeping the two in step for the
        /// publish check.
        /// </summary>
        private void toolStripBtnDelFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        JObject file = (JObject)lviFile.Tag;
                        if (MessageBox.Show("确认删除选中文件吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            String id = file["id"].ToString();
                            String delUrl = "/hw/gradeCalligraphyFileService/del.action";
                            NameValueCollection delParms = new NameValueCollection();
                            delParms.Add("id", id);
                            AppHttp.Post(this.ParentForm, "删除文件", delUrl, delParms, data =>
                            {
                                if (Convert.ToInt32(data) > 0)
                                {
                                    // Contains compares tokens by reference, so this removes the
                                    // record that loadFile or the Add handler put into the array.
                                    if (files.Contains(file)) {
                                        files.Remove(file);
                                    }
                                    // The row captured before the request is removed, even if the
                                    // selection has moved since.
                                    lvFile.Items.Remove(lviFile);
                                }
                                else
                                {
                                    MessageBox.Show("删除失败", "提醒");
                                }
                            }, msg =>
                            {
                                MessageBox.Show(msg, "提醒");
                            });
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点删除文件", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点删除文件", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Clears one media field ("srcImage" or "srcVideo") of a file on the server and then
        /// cleans up local state. The callback deletes the cached copy and its twin without the
        /// last extension, blanks the field, relabels the row, resets the placeholder icon for
        /// images and disposes the cached thumbnail. Nothing happens unless the file has a positive
        /// id, a non-empty value in that field and a lastModified value.
        /// </summary>
        private void clearFileSrc(ListViewItem lviFile, String tip,String field)
        {
            JObject file =(JObject)lviFile.Tag;
            int fileId =Convert.ToInt32(file["id"]);
            String srcImage = file[field].ToString();
            String lastModified = file["lastModified"].ToString();
            // All three must hold; a file that was never saved or has no media makes the menu item
            // do nothing without any message.
            if (fileId > 0 && !String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified))
            {
                String cacheFile = "";
               
                // The lambda captures the variable cacheFile, not its value, so it uses the path
                // that ClearImage returns and that is assigned here; the callback depends on this
                // assignment having happened before it runs.
                cacheFile= AppHttp.ClearImage(this.ParentForm, tip, srcImage, "GradeCalligraphyFile", field, fileId.ToString(), data => {
                    try {
                        // Removes the cached copy named by the returned path if it is present.
                        if (File.Exists(cacheFile)) {
                            File.Delete(cacheFile);
                        }
                        // Drops the last extension to get the second cached copy, e.g.
                        // "c:\\cache\\x.jpg" gives "c:\\cache\\x". A path without a dot makes
                        // LastIndexOf return -1 and Substring throw, which the catch shows.
                        String cacheFileBig=cacheFile.Substring(0, cacheFile.LastIndexOf('.'));
                        if (File.Exists(cacheFileBig)) {
                            File.Delete(cacheFileBig);
                        }                        
                        // Blanking the field before makeFileName drops the video marker when the
                        // video is cleared.
                        file[field] = "";
                        String title = makeFileName(file);
                        lviFile.Text = title;
                        // Only clearing an image changes the icon; clearing a video keeps any
                        // downloaded thumbnail.
                        if (field.Equals("srcImage"))
                        {
                            lviFile.ImageKey = "img.png";
                        }
                        // Thumbnails are keyed by the cache file's name, so the key is derived the
                        // same way here to find the stale image.
                        String keyImg = Path.GetFileName(cacheFile);
                        if (this.imageListFile.Images.ContainsKey(keyImg))
                        {
                            // The bitmap is kept so it can be disposed after removal from the
                            // list; RemoveByKey alone only detaches it.
                            Bitmap imgOld = (Bitmap)this.imageListFile.Images[keyImg];
                            this.imageListFile.Images.RemoveByKey(keyImg);
                            imgOld.Dispose();
                            RaltaFen.Utils.CollectGC();
                        }
                    }
                    catch (Exception e2) {
                        MessageBox.Show(e2.Message, "提醒");
                    }
                });
            }
        }
        /// <summary>
        /// Uploads a new image for the selected file. On success it stores the returned path and a
        /// local timestamp in the record, derives the cached file path, passes it to EncryptFile
        /// and sets that file as the row's thumbnail.
        /// </summary>
        private void ToolStripMiUploadImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        JObject file = (JObject)lviFile.Tag;                        
                        String id = file["id"].ToString();
                        String cacheFile = "";

                            // Like ClearImage, UploadImage returns the cache path that the
                            // callback reads from the captured variable, so the callback depends
                            // on the assignment made here.
                            cacheFile= AppHttp.UploadImage(this.ParentForm, "上传图片", "GradeCalligraphyFile", "srcImage", id, data =>
                            {
                                try
                                {
                                    // The timestamp is the local time to the minute, not a server
                                    // value, and it becomes the lastModified later downloads and
                                    // viewers receive.
                                    String lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                file["srcImage"] = data;
                                    file["lastModified"] = lastModified;
                                    // Combines the returned local cache path with the server path
                                    // from the response to get the file name used for the
                                    // thumbnail.
                                    String cacheFileBig = RaltaFen.Utils.LocalFileToUrlFile(cacheFile, data);
                                    RaltaFen.Utils.EncryptFile(cacheFileBig);
                                    // Replaces the placeholder icon with the uploaded image so the
                                    // publish check and the view agree without reloading.
                                    RaltaFen.Utils.SetListViewItemImage(this.imageListFile, lviFile, "hw", cacheFileBig, false, false);                                    
                                }
                                catch (Exception e2)
                                {
                                    MessageBox.Show("上传失败" + e2.Message, "提示");
                                }
                            });
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点上传图片", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点上传图片", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Clears the selected file's image through clearFileSrc after checking that a work and a
        /// file are selected.
        /// </summary>
        private void ToolStripMiDelImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        // Uses the field name "srcImage", so clearFileSrc also resets the row's
                        // icon.
                        this.clearFileSrc(lviFile,"清除图片", "srcImage");
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点清除图片", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点清除图片", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Opens the image viewer for the selected file with its stored path and lastModified
        /// value. The double-click and context-menu handlers also call it with a null sender.
        /// </summary>
        private void ToolStripMiLookImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviImgshow = lvFile.SelectedItems[0];
                        JObject file= (JObject)lviImgshow.Tag;
                        String srcImage = file["srcImage"].ToString();
                        String lastModified = file["lastModified"].ToString();
                        // Called even when srcImage is empty; what the viewer does then is up to
                        // FormUtils.ShowImage.
                        FormUtils.ShowImage((FormBase)this.ParentForm, "浏览图片", srcImage, lastModified, true, null);
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点查看图片", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点查看图片", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        
        /// <summary>
        /// Uploads a video for the selected file. On success it stores the returned path and a
        /// local timestamp, passes the cached file to EncryptFile and relabels the row so the video
        /// marker appears; the icon is left unchanged.
        /// </summary>
        private void ToolStripMiUploadVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        JObject file = (JObject)lviFile.Tag;
                        String id = file["id"].ToString();
                        String cacheFile = "";

                        // Same capture pattern as the image upload: the callback reads cacheFile
                        // as assigned from UploadVideo's return value.
                        cacheFile= AppHttp.UploadVideo(this.ParentForm, "上传视频", "GradeCalligraphyFile", "srcVideo", id, data =>
                        {
                            try
                            {
                                String lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                file["srcVideo"] = data;
                                file["lastModified"] = lastModified;
                                // The cached video file path is derived the same way as for images
                                // and then passed to EncryptFile.
                                RaltaFen.Utils.EncryptFile(RaltaFen.Utils.LocalFileToUrlFile(cacheFile, data));
                                String title = makeFileName(file);
                                // makeFileName now sees a non-empty srcVideo and appends the video
                                // marker.
                                lviFile.Text = title;
                            }
                            catch (Exception e2)
                            {
                                MessageBox.Show("上传失败" + e2.Message, "提示");
                            }
                        });
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点上传视频", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点上传视频", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Clears the selected file's video through clearFileSrc; the icon stays because the field
        /// is not "srcImage".
        /// </summary>
        private void ToolStripMiDelVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();

                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        // The field name decides both which server field is cleared and which
                        // record field is blanked.
                        this.clearFileSrc(lviFile,"清除视频", "srcVideo");
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点清除视频", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点清除视频", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        /// <summary>
        /// Opens the video viewer for the selected file; also reached from the context menu through
        /// toolStripMiVideoLook_Click.
        /// </summary>
        private void ToolStripMiLookVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    if (lvItem.SelectedItems.Count > 0 && lvFile.SelectedItems.Count > 0)
                    {
                        ListViewItem lviCalligraphy = lvItem.SelectedItems[0];
                        JObject item2 = (JObject)lviCalligraphy.Tag;
                        String calligraphyId = item2["id"].ToString();
                        ListViewItem lviFile = lvFile.SelectedItems[0];
                        JObject file = (JObject)lviFile.Tag;                        
                        String srcVideo = file["srcVideo"].ToString();
                        String lastModified = file["lastModified"].ToString();
                        // Passes the stored path and lastModified value, as the image viewer does.
                        FormUtils.ShowVideo((FormBase)this.ParentForm, "浏览视频", srcVideo, lastModified, true, null);
                    }
                    else
                    {
                        MessageBox.Show("请先选择文件，再点查看视频", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文件，再点查看视频", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        #endregion

        #region 评分管理
        /// <summary>
        /// Opens the score dialog for a new score card on the selected work. It needs a published
        /// work, a level with rules and at least one loaded file. On OK the new card is appended to
        /// lvCard.
        /// </summary>
        private void toolStripBtnAddScore_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    // Rules exist only on levels loaded through the findWithRules endpoint used in
                    // scoring mode; elsewhere this is null and the rules message appears.
                    JArray rules = (JArray)gradeLevel["rules"];
                    // Requires visible files as well as a selected work, so the dialog always
                    // receives files for the selected work.
                    if (lvItem.SelectedItems.Count > 0 && lvFile.Items.Count > 0)
                    {
                        
                        JObject gradeCalligraphy = (JObject)lvItem.SelectedItems[0].Tag;
                        if (gradeLevel != null && gradeCalligraphy != null && files != null && files.Count > 0)
                        {
                            String status = gradeCalligraphy["status"].ToString();
                            // Only published works take new scores; an archived work gets its own
                            // message.
                            if (status.Equals("2")) //发布状态
                            {
                                if (rules != null && rules.Count > 0)
                                {
                                    if (files != null &&files.Count > 0)
                                    {
                                        var dialog = new FormGradeScore();
                                        dialog.rules = rules;
                                        dialog.gradeCalligraphy = gradeCalligraphy;
                                        dialog.files = files;
                                        dialog.gradeScoreCard = null;
                                        // The dialog gets the rules, the work and its files; a
                                        // null card means it creates a new one.
                                        if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                                        {
                                            var item = dialog.gradeScoreCard;
                                            // Null appends the returned card as a new row.
                                            var lvi = this.setLviCardItem(null, item);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("选中作品没有相关文件，无法评分", "提示");
                                    }                                    
                                }
                                else
                                {
                                    MessageBox.Show("【"+gradeLevel["name"]+"】未定义评分规则，无法评分", "提示");
                                }
                            }
                            else
                            {
                                String msg = "作品还未发布，不能评分";
                                if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不能新增评分记录";
                                }
                                MessageBox.Show(msg, "提示");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择作品，再点新增", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作品，再点新增", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Reopens an existing score card in the score dialog and writes any change back into the
        /// same row. Unlike adding, it does not check the work's status, so cards of archived works
        /// can still be viewed.
        /// </summary>
        private void toolStripBtnLookScore_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    JArray rules = (JArray)gradeLevel["rules"];
                    // Needs a selected work, a selected card and at least one file row; otherwise
                    // the "select a record" message is shown.
                    if (lvItem.SelectedItems.Count > 0 && lvCard.SelectedItems.Count > 0 && lvFile.Items.Count > 0)
                    {
                        JObject gradeCalligraphy = (JObject)lvItem.SelectedItems[0].Tag;
                        ListViewItem lviCard = lvCard.SelectedItems[0];
                        JObject item = (JObject)lviCard.Tag;
                        if (gradeLevel != null && gradeCalligraphy != null && item != null &&files!=null && files.Count > 0)
                        {
                            if (rules != null && rules.Count > 0)
                            {
                                if (files != null && files.Count > 0)
                                {
                                    var dialog = new FormGradeScore();
                                    dialog.rules = rules;
                                    dialog.gradeCalligraphy = gradeCalligraphy;
                                    dialog.files = files;
                                    dialog.gradeScoreCard = item;
                                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, dialog) == DialogResult.OK)
                                    {
                                        var item2 = dialog.gradeScoreCard;
                                        // Passing the existing row makes setLviCardItem overwrite
                                        // its cells instead of adding a duplicate.
                                        var lvi = this.setLviCardItem(lviCard, item2);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("选中作品没有相关文件，无法评分", "提示");
                                }
                            }
                            else
                            {
                                MessageBox.Show("【" + gradeLevel["name"] + "】未定义评分规则，无法评分", "提示");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择评分记录，再点查看", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择评分记录，再点查看", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Deletes the selected score card on the server after confirmation, only while the work is
        /// published. It removes the row only when the response parses to a positive count.
        /// </summary>
        private void toolStripBtnDelScore_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCategory.SelectedNode != null)
                {
                    JObject gradeLevel = (JObject)tvCategory.SelectedNode.Tag;
                    JArray rules = (JArray)gradeLevel["rules"];
                    if (lvItem.SelectedItems.Count > 0 && lvCard.SelectedItems.Count > 0)
                    {
                        JObject gradeCalligraphy = (JObject)lvItem.SelectedItems[0].Tag;
                        ListViewItem lviCard = lvCard.SelectedItems[0];
                        JObject item = (JObject)lviCard.Tag;
                        if (gradeLevel != null && gradeCalligraphy != null && item != null)
                        {
                            String status = gradeCalligraphy["status"].ToString();
                            // Cards are frozen once the work is archived, matching the add rule.
                            if (status.Equals("2")) //发布状态
                            {
                                if (MessageBox.Show("确认删除选中评分记录吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    String id = item["id"].ToString();
                                    String delUrl = "/hw/gradeScoreCardService/del.action";
                                    NameValueCollection delParms = new NameValueCollection();
                                    delParms.Add("id", id);
                                    AppHttp.Post(this.ParentForm, "删除评分记录", delUrl, delParms, data =>
                                    {
                                        if (Convert.ToInt32(data) > 0)
                                        {
                                            // Only the list row is removed; no other local state
                                            // holds score cards.
                                            lvCard.Items.Remove(lviCard);
                                        }
                                        else
                                        {
                                            MessageBox.Show("删除失败", "提醒");
                                        }
                                    }, msg =>
                                    {
                                        MessageBox.Show(msg, "提醒");
                                    });
                                }
                            }
                            else
                            {
                                String msg = "作品还未发布，不能删除评分";
                                if (status.Equals("3"))
                                {
                                    msg = "作品已存档，不能删除评分记录";
                                }
                                MessageBox.Show(msg, "提示");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("请先选择评分记录，再点删除", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择评分记录，再点删除", "提醒");
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
        #endregion

        /// <summary>
        /// Double-clicking a file opens its image; an empty click area leaves nothing selected and
        /// does nothing.
        /// </summary>
        private void lvFile_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lvFile.SelectedItems.Count > 0)
                {
                    ToolStripMiLookImg_Click(null, e);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Double-clicking a score card opens it for viewing or editing through the toolbar
        /// handler.
        /// </summary>
        private void lvCard_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lvCard.SelectedItems.Count > 0)
                {
                    this.toolStripBtnLookScore_Click(null, e);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Context-menu entry that forwards to the toolbar image viewer; the menu is attached only
        /// while the selected file has media.
        /// </summary>
        private void toolStripMiImageLook_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFile.SelectedItems.Count > 0)
                {
                    ToolStripMiLookImg_Click(null, e);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Context-menu entry that forwards to the toolbar video viewer.
        /// </summary>
        private void toolStripMiVideoLook_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFile.SelectedItems.Count > 0)
                {                    
                    ToolStripMiLookVideo_Click(null, e);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }

        /// <summary>
        /// Attaches the context menu only when the selected file has an image or a video, and shows
        /// only the entries for the media it has.
        /// </summary>
        private void lvFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFile.SelectedItems.Count > 0)
                {
                    JObject file = (JObject)lvFile.SelectedItems[0].Tag;
                    String srcImage = file["srcImage"].ToString();
                    String srcVideo = file["srcVideo"].ToString();
                    // With neither media the menu is detached, so a right click on that file shows
                    // nothing.
                    if (string.IsNullOrWhiteSpace(srcImage) && String.IsNullOrWhiteSpace(srcVideo))
                    {
                        this.lvFile.ContextMenuStrip = null;                        
                    }
                    else
                    {
                        // The same menu object is reused; visibility of its two entries is set
                        // again on each selection.
                        this.lvFile.ContextMenuStrip = contextMenuStripFile;
                        
                        if (!String.IsNullOrWhiteSpace(srcImage))
                        {
                            toolStripMiImageLook.Visible = true;                           
                        }
                        else
                        {
                            toolStripMiImageLook.Visible = false;
                        }
                        if (!String.IsNullOrWhiteSpace(srcVideo))
                        {
                            toolStripMiVideoLook.Visible = true;
                        }
                        else
                        {
                            toolStripMiVideoLook.Visible = false;
                        }
                        
                    }
                }
                else
                {
                    this.lvFile.ContextMenuStrip = null;
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "提醒");
            }
        }
    }
}
