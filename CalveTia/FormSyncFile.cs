/*
 * Downloads a batch of remote files for one content category, one file at a time, with a per-item
 * timeout and a progress display. The caller fills the public fields (cacheCode, cacheName,
 * syncType, selectedNode, syncTitle) before the form loads, and Load shows them and creates the
 * timer, queue and stopwatch. The start button picks a sync method by cacheCode; that method reads
 * records through the DAO classes, turns each non-blank URL into a queued SyncItem, then calls
 * startSync. Each timer tick dequeues one item, starts a watchdog thread and calls
 * AppHttp.Download. Success, failure and timeout all end in downloadComplete, which counts the
 * item once and restarts the timer for the next one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;

using RaltaFen;
using RaltaFen.Net.Http;

using PrileTro;
using PrileTro.Entity;
using PrileTro.Dao;

namespace CalveTia
{
    public class FormSyncFile : Form
    {
        /// <summary>
        /// Default per-item timeout in seconds. Load puts it into numTimeout for every category
        /// except TrainData, which gets 180.
        /// </summary>
        private const int DOWNLOAD_TIMEOUT = 60;
        /// <summary>
        /// Milliseconds used both as the timer interval between items and as the poll step of the
        /// watchdog thread, so the poll count in downloadTimeoutCheck is derived from it.
        /// </summary>
        private const int DOWNLOAD_INTERVAL = 50;
        /// <summary>
        /// Chooses between the whole category and the subtree under selectedNode. Must be set
        /// before the form is shown, because Load and the sync methods read it.
        /// </summary>
        public SyncType syncType = SyncType.All;
        /// <summary>
        /// Category code that drives both the timeout default in Load and the sync method chosen in
        /// btnOk_Click. It is also copied into every SyncItem and passed to StrokeDAO for stroke
        /// categories.
        /// </summary>
        public String cacheCode = "";
        public String cacheName = "";
        /// <summary>
        /// Tree node whose Tag holds the numeric id used by the Selected sync path. The article and
        /// stroke paths also walk its child nodes.
        /// </summary>
        public TreeNode selectedNode = null;
        public String syncTitle = "";
        /// <summary>
        /// Set to this form in Load and passed as the first argument to AppHttp.Download.
        /// </summary>
        private Form form;
        private System.Windows.Forms.Timer loadContentTimer;
        /// <summary>
        /// Non-generic queue holding only SyncItem objects. The sync methods fill it, startSync
        /// reads its count as the total, and each tick dequeues one item.
        /// </summary>
        private Queue loadContentQueue;
        /// <summary>
        /// Restarted for each item when it is dequeued and stopped in downloadComplete, so
        /// ElapsedMilliseconds is the time for one item.
        /// </summary>
        private Stopwatch loadContentWatch;
        /// <summary>
        /// Holds the Id of every item already handled by downloadComplete, whether it succeeded or
        /// failed. A second report for the same item, such as a callback arriving after its
        /// timeout, is then ignored.
        /// </summary>
        private HashSet<int> failureItemIds = new HashSet<int>();
        /// <summary>
        /// Copied from cbxNeedConfirm at start. When true, a failed item stops the run until the
        /// user answers Yes.
        /// </summary>
        private bool needFailureContinueConfirm = true;
        /// <summary>
        /// Shared between the UI thread and the watchdog thread. It is true while an item is in
        /// flight; clearing it ends the watchdog loop.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Last Id handed out by makeSyncItem. stopSync resets it before the queue is built, so Ids
        /// within one run are 1, 2, 3 and so on.
        /// </summary>
        private int syncItemId = 0;
        private int totalCnt = 0;
        private int doneCnt = 0;
        private int successCnt = 0;
        private int failureCnt = 0;
        /// <summary>
        /// Sum of per-item elapsed milliseconds. It is divided by doneCnt to show the average when
        /// the queue empties.
        /// </summary>
        private long totalElapsedTime = 0;
        /// <summary>
        /// Timeout in seconds taken from numTimeout at start. The watchdog thread reads it.
        /// </summary>
        private int timeoutCnt = 0;
        /// <summary>
        /// Set only by the cancel button. It keeps the completion message from showing if a tick
        /// finds the queue empty after a cancel.
        /// </summary>
        private bool manualCancel = false;
        private System.ComponentModel.IContainer components = null;
        private Label lblTips;
        private ProgressBar progBar;
        private Label lblRows;
        private Label lblTimeout;
        private NumericUpDown numTimeout;
        private Label lblUnits;
        private Button btnOk;
        private Button btnCancel;
        private CheckBox cbxNeedConfirm;
        private Label lblCacheName;
        private Label lblSyncTitle;
        private GroupBox gbSyncParams;
        private GroupBox gbSyncStatus;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormSyncFile()
        {
            // Creates the controls and wires the Load, FormClosed and button handlers. The public
            // fields are assigned by the caller after this and before Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FormSyncFile_Load(object sender, EventArgs e)
        {
            try
            {
                // Kept in a field so the tick handler can pass this form to AppHttp.Download.
                form = this;

                this.lblCacheName.Text = "同步类别：" + this.cacheName;

                if(this.syncType == SyncType.All)
                {
                    this.lblSyncTitle.Text = "下载全部";
                }
                else
                {
                    this.lblSyncTitle.Text = "下载选中：" + this.syncTitle;
                }

                // TrainData gets 180 seconds, the highest value numTimeout accepts (its range is
                // 10 to 180). Every other code gets the 60-second default.
                if(this.cacheCode.Equals( "TrainData" ))
                {
                    this.numTimeout.Value = 180;
                }
                else
                {
                    this.numTimeout.Value = FormSyncFile.DOWNLOAD_TIMEOUT;
                }

                // Creates the timer, queue and stopwatch. These must exist before the start button
                // is used, because the sync methods enqueue into the queue and startSync starts
                // the timer.
                this.initSync();
            }
            catch(Exception ex)
            {
                MessageBox.Show("打开同步窗口出错：" + ex.Message,"提醒");
            }
        }

        /// <summary>
        /// 窗体关闭事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FormSyncFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops the timer so no tick runs against a closing form. Errors while stopping
                // are ignored so closing always completes.
                this.stopSync();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 开始同步按钮事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any queued items and resets syncItemId to 0 before the queue is rebuilt,
                // so the new items get Ids from 1 upward.
                this.stopSync();

                // The start button is hidden and the parameters are locked for the rest of the
                // form's life, so the timeout and confirm setting cannot change mid-run.
                this.btnOk.Hide();

                this.cbxNeedConfirm.Enabled = false;
                this.numTimeout.Enabled = false;
                
                
                this.timeoutCnt = (int)this.numTimeout.Value;
                this.needFailureContinueConfirm = this.cbxNeedConfirm.Checked;

                // Dispatch by category code. StrokeWord and StrokeLayout share one method that
                // passes cacheCode on to StrokeDAO. An unmatched code enqueues nothing and never
                // calls startSync.
                if (this.cacheCode.Equals("TrainData"))
                {
                    this.syncTrainData();
                }
                else if (this.cacheCode.Equals("ArticleData"))
                {
                    this.syncArticleData();
                }
                else if (this.cacheCode.Equals("TestSubject"))
                {
                    this.syncTestSubject();
                }
                else if (this.cacheCode.Equals("ExploreModel"))
                {
                    this.syncExploreModel();
                }
                else if (this.cacheCode.Equals("StrokeWord") || this.cacheCode.Equals("StrokeLayout"))
                {
                    this.syncStrokeData();
                }
                else if (this.cacheCode.Equals("ExamSubject"))
                {
                    this.syncExamSubject();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"提醒");
            }
        }

        /// <summary>
        /// 初始化同步
        /// </summary>
        private void initSync()
        {
            this.loadContentWatch = new Stopwatch();

            // A Windows Forms timer raises Tick on the UI thread, so the tick handler can update
            // labels directly.
            this.loadContentTimer = new System.Windows.Forms.Timer();
            this.loadContentTimer.Interval = DOWNLOAD_INTERVAL;
            this.loadContentTimer.Tick += new EventHandler(this.LoadContentTimer_Tick);

            this.loadContentQueue = new Queue();
            // Replaces the set created by the field initializer.
            this.failureItemIds = new HashSet<int>();

            this.loading = false;
        }

        /// <summary>
        /// 启动定时器，进行同步
        /// </summary>
        private void startSync()
        {
            // Resets the counters after the queue is built. totalCnt is the number of items now
            // queued; for example, 12 queued items give a progress bar maximum of 12.
            this.syncItemId = 0;
            this.totalCnt = this.loadContentQueue.Count;
            this.doneCnt = 0;
            this.successCnt = 0;
            this.failureCnt = 0;
            this.totalElapsedTime = 0;
            this.failureItemIds.Clear();

            this.loading = false;

            if (this.totalCnt > 0)
            {
                this.progBar.Maximum = this.totalCnt;
                // Starts the pipeline. The first item is dequeued on the first tick, about 50 ms
                // later.
                this.loadContentTimer.Start();
            }
            else
            {
                // With nothing queued, the user is told and the form closes without setting
                // DialogResult.
                MessageBox.Show(this.syncTitle + "，无相关内容，不需要同步。", "提示");
                this.Close();
            }
        }

        /// <summary>
        /// 停止同步，关闭窗体
        /// </summary>
        private void stopSync()
        {
            // The null checks cover a close that happens before initSync has created these
            // objects, for example when Load failed.
            if (this.loadContentTimer != null)
            {
                this.loadContentTimer.Stop();
            }

            if (this.loadContentWatch != null)
            {
                this.loadContentWatch.Stop();
            }

            if (this.loadContentQueue != null)
            {
                this.loadContentQueue.Clear();
            }

            this.syncItemId = 0;
            this.totalCnt = 0;
            this.doneCnt = 0;
            this.successCnt = 0;
            this.failureCnt = 0;
            this.totalElapsedTime = 0;
            // Also clears the set of handled Ids. A callback for an item from the stopped run
            // would therefore count against the reset totals.
            this.failureItemIds.Clear();

            this.loading = false;
        }

        /// <summary>
        /// 下载开始
        /// </summary>
        /// <param name="item"></param>
        private void downloadBegin(SyncItem item)
        {
            // Set before the thread starts so the watchdog's while loop runs at least once.
            this.loading = true;

            // The watchdog thread runs alongside the download and only sleeps and polls the
            // loading flag.
            Thread downloadTimeoutThread = new Thread(new ParameterizedThreadStart(this.downloadTimeoutCheck));
            downloadTimeoutThread.IsBackground = false;

            downloadTimeoutThread.Start(item);
        }

        /// <summary>
        /// 检查下载超时
        /// </summary>
        /// <param name="item">同步项</param>
        private void downloadTimeoutCheck(object item)
        {
            try
            {
                SyncItem syncItem = (SyncItem)item;

                // Converts seconds into a count of 50 ms polls. For example, a 60-second timeout
                // gives 60 * 1000 / 50 = 1200 polls, and 180 seconds gives 3600.
                int timeout = this.timeoutCnt * 1000 / DOWNLOAD_INTERVAL;
                int cnt = 0;

                // The loop ends when downloadComplete clears loading, or when this thread clears
                // it on timeout.
                while(this.loading)
                {
                    Thread.Sleep(DOWNLOAD_INTERVAL);

                    cnt++;

                    if(cnt >= timeout)
                    {
                        // Cleared here first so the loop exits after this pass and the timeout is
                        // raised only once.
                        this.loading = false;

                        // BeginInvoke queues downloadTimeout onto the UI thread, where
                        // downloadComplete touches controls and the timer. This thread does not
                        // wait for it.
                        this.BeginInvoke(new DownloadTimeoutDelegate(this.downloadTimeout), new object[]{syncItem});
                    }
                }
            }
            catch
            {
            }
        }

        private delegate void DownloadTimeoutDelegate(SyncItem syncItem);

        /// <summary>
        /// 下载超时
        /// </summary>
        /// <param name="item">同步项</param>
        private void downloadTimeout(SyncItem item)
        {
            try
            {
                // Goes through the same path as a failed download, so the item counts as a failure
                // and the confirm prompt can appear.
                string tips = "当前项下载超时" + "\r\n" + "是否要继续下载后续内容？";

                this.downloadComplete(item,false,tips);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="item">同步文件项</param>
        /// <param name="success">是否成功</param>
        /// <param name="tips">提示信息</param>
        private void downloadComplete(SyncItem item,bool success,string tips)
        {
            // Only the first report for an item is counted. If the timeout has already counted an
            // item, a later success or failure callback for it is ignored, and the reverse also
            // holds.
            if(!this.failureItemIds.Contains( item.Id ))
            {
                this.failureItemIds.Add(item.Id);


                // Clearing loading lets the watchdog thread exit, and stopping the stopwatch fixes
                // this item's elapsed time.
                this.loading = false;
                this.loadContentWatch.Stop();

                long elapsedTime = this.loadContentWatch.ElapsedMilliseconds;
                this.totalElapsedTime += elapsedTime;

                this.doneCnt++;
                if(success)
                {
                    this.successCnt++;
                }
                else
                {
                    this.failureCnt++;
                }

                // Shows running totals and this item's time, for example 5/12 with 4 successes, 1
                // failure and 830 ms.
                this.lblRows.Text = this.doneCnt.ToString() + "/" + this.totalCnt.ToString()
                    + "，成功" + this.successCnt.ToString()
                    + "，失败" + this.failureCnt.ToString()
                    + "，下载当前项耗时" + elapsedTime.ToString() + "毫秒";

                // Value never passes Maximum, because doneCnt rises once per distinct Id and
                // Maximum is the queued count.
                this.progBar.Value = this.doneCnt;

                // Calls Utils.CollectGC after any failure or after an item that took 60 ms or
                // more.
                if(!success || elapsedTime >= 60)
                {
                    Utils.CollectGC();
                }

                // The timer is restarted for the next item unless the user answers No to the
                // failure prompt. In that case the run stays paused and the form stays open until
                // it is closed.
                if(!success)
                {
                    if(this.needFailureContinueConfirm)
                    {
                        if(MessageBox.Show(tips, "确认", MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            this.loadContentTimer.Start();
                        }
                    }
                    else
                    {
                        this.loadContentTimer.Start();
                    }
                }
                else
                {
                    this.loadContentTimer.Start();
                }
            }
        }

        /// <summary>
        /// 定时加载同步内容
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void LoadContentTimer_Tick(object sender, EventArgs e)
        {
            // Declared outside the try so both download callbacks refer to this tick's item.
            SyncItem item = null;

            try
            {
                // Stops the timer first so only one item is in flight. downloadComplete restarts
                // it once the item is counted.
                this.loadContentTimer.Stop();

                if(this.loadContentQueue != null && this.loadContentQueue.Count > 0)
                {
                    // Timing starts before the dequeue, so the label update and the watchdog start
                    // are included in the item's time.
                    this.loadContentWatch.Restart();

                    item = (SyncItem)this.loadContentQueue.Dequeue();

                    this.lblTips.Text = "正在下载" + item.FileTip;

                    // Marks the item as loading and starts its watchdog before the download
                    // begins, so the timeout covers the whole download.
                    this.downloadBegin(item);

                    // Requests the file at FileUrl with LastModified. The first callback reports
                    // success with a file name and the second reports failure with a message; both
                    // lead to downloadComplete.
                    AppHttp.Download(this.form, "下载" + item.FileTip, item.FileUrl, item.LastModified,
                        delegate(string fileName)
                        {
                            try
                            {
                                this.downloadComplete(item,true,"");
                            }
                            catch(Exception ex)
                            {
                                // If counting the success throws, the item is reported again as a
                                // failure, with the exception text in the prompt.
                                string tips = "下载" + item.FileTip + "失败" 
                                    + "\r\n" + "原因：" + ex.Message
                                    + "\r\n" + "是否要继续下载后续内容？";

                                this.downloadComplete(item,false,tips);
                            }
                        },
                        delegate(string msg)
                        {
                            string tips = "下载" + item.FileTip + "失败"
                                + "\r\n" + "原因：" + msg
                                + "\r\n" + "是否要继续下载后续内容？";

                            this.downloadComplete(item,false,tips);
                        }
                    );
                }
                else if(!this.manualCancel)
                {
                    // Average time per counted item. For example, 3 items totalling 900 ms give
                    // 300, shown in fixed-point format.
                    double doubleTime = (double)this.totalElapsedTime / (double)this.doneCnt;
                    string strTime = doubleTime.ToString("f");

                    this.lblTips.Text = "下载完成";
                    this.lblRows.Text = this.doneCnt.ToString() + "/" + this.totalCnt.ToString()
                        + "，成功" + this.successCnt.ToString()
                        + "，失败" + this.failureCnt.ToString()
                        + "，下载平均耗时" + strTime + "毫秒";

                    this.progBar.Value = this.doneCnt;

                    MessageBox.Show("下载" + this.syncTitle + "完成","提示");

                    // OK tells the caller the queue was fully processed, counting both successes
                    // and failures.
                    this.DialogResult = DialogResult.OK;

                    this.Close();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"提醒");
            }
        }

        /// <summary>
        /// 取消按钮事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so a tick that finds the queue empty does not show the
                // completion message.
                this.manualCancel = true;

                this.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"提醒");
            }
        }

        /// <summary>
        /// 同步训练数据
        /// </summary>
        private void syncTrainData()
        {
            // 0 is passed when syncing everything. For a selection, the node Tag is converted to
            // an int.
            int categoryId = 0;

            if(this.syncType == SyncType.Selected && this.selectedNode != null)
            {
                categoryId = Convert.ToInt32(this.selectedNode.Tag);
            }

            //获取要同步的班级
            List<TrainClass> classes = TrainDAO.GetClasses(categoryId);
            // The queue is built class by class, lesson by lesson, with four kinds of material per
            // lesson. startSync runs only if the class list is not null.
            if(classes != null)
            {
                foreach(TrainClass _class in classes)
                {
                    // Each class adds its lessons' files to the queue. Nothing is downloaded until
                    // startSync after the loop.
                    this.syncTrainLesson(_class.Id,_class.Name);
                }

                this.startSync();
            }
        }

        /// <summary>
        /// 查询要同步的课次
        /// </summary>
        /// <param name="classId">班级ID</param>
        /// <param name="className">班级名称</param>
        private void syncTrainLesson(int classId,string className)
        {
            //获取班级课次
            List<TrainClassLesson> lessons = TrainDAO.GetLessons(classId);
            // For each lesson, textbooks, copybooks, videos and data items are queued in that
            // order, so the queue follows class, then lesson, then kind.
            if(lessons != null && lessons.Count > 0)
            {
                foreach(TrainClassLesson lesson in lessons)
                {
                    int lessonId = lesson.Id;
                    int lessonOrder = lesson.LessonOrder;
                    String lessonDesc = lesson.Description;

                    //获取课次教材
                    List<TrainLessonTextbook> textbooks = TrainDAO.GetTextbooks(lessonId);
                    if(textbooks != null)
                    {
                        this.makeTextbooks("TrainLessonTextbook","教材"
                            ,className,lessonOrder,lessonDesc,textbooks);
                    }

                    //获取课次课件
                    List<TrainLessonCopybook> copybooks = TrainDAO.GetCopybooks(lessonId);
                    if(copybooks != null)
                    {
                        this.makeCopybooks("TrainLessonCopybook","课件"
                            ,className,lessonOrder,lessonDesc,copybooks);
                    }

                    //获取课次视频
                    List<TrainLessonVideo> videos = TrainDAO.GetVideos(lessonId);
                    if(videos != null)
                    {
                        this.makeVideos("TrainLessonVideo","视频"
                            ,className,lessonOrder,lessonDesc,videos);
                    }

                    //获取课次资料
                    List<TrainLessonDatum> datums = TrainDAO.GetDatums(lessonId);
                    if(datums != null)
                    {
                        this.makeDatums("TrainLessonDatum","资料"
                            ,className,lessonOrder,lessonDesc,datums);
                    }
                }
            }
        }

        /// <summary>
        /// 同步文章库数据
        /// </summary>
        private void syncArticleData()
         {
            List<Article> articles = null;

            if(this.syncType == SyncType.All)
            {
                // 0 is the id used when syncing the whole article library.
                articles = ArticleDAO.GetArticles(0);
                if(articles != null)
                {
                    this.makeArticles(articles);
                }
            }
            else
            {
                if(this.selectedNode != null)
                {
                    this.syncArticleNode(this.selectedNode);
                }
            }

            // Called on both paths; an empty queue leads to the no-content message and a close.
            this.startSync();
        }

        /// <summary>
        /// 同步文章库树节点及子节点
        /// </summary>
        /// <param name="node">文章库树节点</param>
        private void syncArticleNode(TreeNode node)
        {
            // The node Tag supplies the id. makeArticles accepts a null list.
            List<Article> articles = ArticleDAO.GetArticles(Convert.ToInt32(node.Tag));
            this.makeArticles(articles);

            // Depth-first walk: a node's articles are queued before those of its children, so the
            // whole selected subtree is synced.
            if(node.Nodes != null && node.Nodes.Count > 0)
            {
                foreach(TreeNode subNode in node.Nodes)
                {
                    this.syncArticleNode(subNode);
                }
            }
        }

        /// <summary>
        /// 同步闯关题目
        /// </summary>
        private void syncTestSubject()
        {
            //闯关关卡
            List<TestSubjectLevel> levels = TestDAO.GetLevels();
            if(levels != null && levels.Count > 0)
            {
                //遍历每个关卡
                foreach(TestSubjectLevel level in levels)
                {
                    int levelId = level.Id;

                    //关卡题目
                    List<TestSubject> subjects = TestDAO.GetSubjects(levelId);
                    if(subjects != null && subjects.Count > 0)
                    {
                        //遍历每个题目
                        foreach(TestSubject subject in subjects)
                        {
                            int subjectId = subject.Id;

                            string srcImage = subject.SrcImage;
                            string lastModified = subject.LastModified;

                            // A subject image is queued only when both its URL and its
                            // LastModified are non-blank.
                            if(!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
                            {
                                string tip = "闯关题目" + subjectId.ToString() + "的图片";

                                this.makeSyncItem("TestSubject","闯关题目", tip, srcImage, lastModified);
                            }

                            //题目选项
                            List<TestSubjectOption> options = TestDAO.GetOptions(subjectId);
                            if(options != null && options.Count > 0)
                            {
                                //遍历每个选项
                                foreach(TestSubjectOption option in options)
                                {
                                    int optionId = option.Id;

                                    string optionImage = option.SrcImage;
                                    // Each option takes LastModified from its subject, not from
                                    // the option, so an option image is queued only when the
                                    // subject has a non-blank LastModified.
                                    string optionModified = subject.LastModified;

                                    if(!string.IsNullOrWhiteSpace(optionImage) && !string.IsNullOrWhiteSpace(optionModified))
                                    {
                                        string tip = "闯关题目" + subjectId.ToString() + "的选项" + optionId.ToString() + "的图片";

                                        this.makeSyncItem("TestSubjectOption","闯关题目选项", tip, optionImage, optionModified);
                                    }
                                }
                            }
                        }
                    }
                }

                // startSync runs only when at least one level exists. An empty level list leaves
                // the form open with nothing queued.
                this.startSync();
            }
        }

        /// <summary>
        /// 同步评测题目
        /// </summary>
        private void syncExamSubject()
        {
            //评测关卡
            List<ExamTopic> topics = ExamDAO.GetTopics(0);
            // 0 is passed to GetTopics. startSync runs only when at least one topic is returned.
            if(topics != null && topics.Count > 0)
            {
                //遍历每个关卡
                foreach(ExamTopic topic in topics)
                {
                    int topicId = topic.Id;

                    //关卡题目
                    List<ExamSubject> subjects = ExamDAO.GetSubjects(topicId);
                    if(subjects != null && subjects.Count > 0)
                    {
                        //遍历每个题目
                        foreach(ExamSubject subject in subjects)
                        {
                            int subjectId = subject.Id;

                            string srcImage = subject.SrcImage;
                            string lastModified = subject.LastModified;

                            if(!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
                            {
                                string tip = "评测题目" + subjectId.ToString() + "的图片";

                                this.makeSyncItem("ExamSubject","评测题目", tip, srcImage, lastModified);
                            }

                            //题目选项
                            List<ExamSubjectOption> options = ExamDAO.GetOptions(subjectId);
                            if(options != null && options.Count > 0)
                            {
                                //遍历每个选项
                                foreach(ExamSubjectOption option in options)
                                {
                                    int optionId = option.Id;

                                    string optionImage = option.SrcImage;
                                    // As with the test path, each option takes its subject's
                                    // LastModified.
                                    string optionModified = subject.LastModified;

                                    if(!string.IsNullOrWhiteSpace(optionImage) && !string.IsNullOrWhiteSpace(optionModified))
                                    {
                                        string tip = "评测题目" + subjectId.ToString() + "的选项" + optionId.ToString() + "的图片";

                                        this.makeSyncItem("ExamSubjectOption","评测选项", tip, optionImage, optionModified);
                                    }
                                }
                            }
                        }
                    }
                }

                this.startSync();
            }
        }

        /// <summary>
        /// 同步拓碑资料
        /// </summary>
        private void syncExploreModel()
        {
            List<CalligraphyModel> models = ExploreDAO.GetModels();
            if(models != null && models.Count > 0)
            {
                foreach(CalligraphyModel model in models)
                {
                    string title = model.Title;
                    int displayNo = model.DisplayNo;
                    string keyword = model.Keyword;
                    string orginalImage = model.OriginalImage;
                    string lastModified = model.LastModified;

                    // A model is skipped unless its title, keyword, image URL and LastModified are
                    // all non-blank.
                    if(!string.IsNullOrWhiteSpace(title) 
                        && !string.IsNullOrWhiteSpace(keyword) 
                        && !string.IsNullOrWhiteSpace(orginalImage)
                        && !string.IsNullOrWhiteSpace(lastModified))
                    {
                        // The tip is title, keyword and display number joined with no separator.
                        string tip = title + keyword + displayNo.ToString();

                        this.makeSyncItem("CalligraphyModel","拓碑资料", tip, orginalImage, lastModified);
                    }
                }

                this.startSync();
            }
        }

        /// <summary>
        /// 同步笔画数据
        /// </summary>
        private void syncStrokeData()
        {
            if(this.syncType == SyncType.All)
            {
                // cacheCode is passed through so StrokeWord and StrokeLayout query their own data,
                // with 0 as the whole-category id.
                List<CalligraphyStroke> strokes = StrokeDAO.GetStrokes(this.cacheCode,0);
                if(strokes != null)
                {
                    this.makeStrokes(strokes);
                }
            }
            else
            {
                if(this.selectedNode != null)
                {
                    this.syncStrokeNode(this.selectedNode);
                }
            }

            this.startSync();
        }

        /// <summary>
        /// 同步笔画树节点及子节点
        /// </summary>
        /// <param name="node">笔画树节点</param>
        private void syncStrokeNode(TreeNode node)
        {
            // The node Tag is the id passed to StrokeDAO. The walk then recurses into every child
            // node, as the article path does.
            int strokeId = Convert.ToInt32(node.Tag);
           
            List<CalligraphyStroke> strokes = StrokeDAO.GetStrokes(this.cacheCode,strokeId);
            this.makeStrokes(strokes);

            if(node.Nodes != null && node.Nodes.Count > 0)
            {
                foreach(TreeNode subNode in node.Nodes)
                {
                    this.syncStrokeNode(subNode);
                }
            }
        }

        /// <summary>
        /// 创建同步内容
        /// </summary>
        /// <param name="dataCode">数据编码</param>
        /// <param name="dataName">数据名称</param>
        /// <param name="tip">提示</param>
        /// <param name="content">URL</param>
        /// <param name="lastModified">修改时间</param>
        private void makeSyncItem(string dataCode, string dataName, string tip, string content, string lastModified)
        {
            SyncItem syncItem = new SyncItem();
            // Pre-increment gives the first item Id 1. Ids are what downloadComplete uses to
            // detect duplicate reports.
            syncItem.Id = ++this.syncItemId;
            syncItem.CacheCode = this.cacheCode;
            syncItem.CacheName = this.cacheName;
            syncItem.DataCode = dataCode;
            syncItem.DataName = dataName;
            syncItem.FileTip = tip;
            syncItem.FileUrl = content;
            syncItem.LastModified = lastModified;

            // Items are downloaded in the order they are enqueued here.
            this.loadContentQueue.Enqueue(syncItem);
        }

        /// <summary>
        /// 创建教材同步内容
        /// </summary>
        /// <param name="dataCode">数据编码</param>
        /// <param name="dataName">数据名称</param>
        /// <param name="className">班级名称</param>
        /// <param name="lessonOrder">课次</param>
        /// <param name="lessonDesc">课次描述</param>
        /// <param name="textbooks">教材集合</param>
        private void makeTextbooks(String dataCode, String dataName, String className, int lessonOrder, String lessonDesc, List<TrainLessonTextbook> textbooks)
        {
            // The caller has already checked that the list is not null.
            foreach(TrainLessonTextbook textbook in textbooks)
            {
                // The tip is built as class name, lesson number, optional description, kind and
                // optional page; for example class A, lesson 3, no description and page P1 give "A
                // 课次3 教材P1".
                string str = className + " 课次" + lessonOrder.ToString();
                
                if(!string.IsNullOrWhiteSpace(lessonDesc))
                {
                    str = str + " " + lessonDesc;
                }

                str = str + " " + dataName;

                string page = textbook.Page;
                if(!string.IsNullOrWhiteSpace(page))
                {
                    str += page;
                }


                string content = textbook.Content;
                string contentExtra = textbook.ContentExtra;
                string lastModified = textbook.LastModified;

                // One textbook can add two items: one for Content and one for ContentExtra, with
                // the same LastModified.
                if(!string.IsNullOrWhiteSpace(str) && !string.IsNullOrWhiteSpace(lastModified))
                {
                    if(!string.IsNullOrWhiteSpace(content))
                    {
                        this.makeSyncItem(dataCode, dataName, str + " 标清图片", content, lastModified);
                    }

                    if(!string.IsNullOrWhiteSpace(contentExtra))
                    {
                        this.makeSyncItem(dataCode, dataName, str + " 高清图片", contentExtra, lastModified);
                    }
                }
            }
        }

        /// <summary>
        /// 创建课件同步内容
        /// </summary>
        /// <param name="dataCode">数据编码</param>
        /// <param name="dataName">数据名称</param>
        /// <param name="className">班级名称</param>
        /// <param name="lessonOrder">课次</param>
        /// <param name="lessonDesc">课次描述</param>
        /// <param name="copybooks">课件集合</param>
        private void makeCopybooks(String dataCode, String dataName, String className, int lessonOrder, String lessonDesc, List<TrainLessonCopybook> copybooks)
        {
            if(copybooks != null && copybooks.Count > 0)
            {
                foreach(TrainLessonCopybook copyBook in copybooks)
                {
                    string str = className + " 课次" + lessonOrder.ToString();
               
                    if(!string.IsNullOrWhiteSpace(lessonDesc))
                    {
                        str = str + " " + lessonDesc;
                    }

                    str = str + " " + dataName;
                    
                    string page = copyBook.Page;
                    if(!string.IsNullOrWhiteSpace(page))
                    {
                        str += page;
                    }

                    string charactor = copyBook.Charactor;
                    if(!string.IsNullOrWhiteSpace(charactor))
                    {
                        str = str + " " + charactor;
                    }

                    // One copybook can add up to five items, one per non-blank size or layout URL,
                    // all sharing one LastModified and one tip prefix.
                    string smallChar = copyBook.SmallChar;
                    string mediumChar = copyBook.MediumChar;
                    string largeChar = copyBook.LargeChar;
                    string extraLargeChar = copyBook.ExtraLargeChar;
                    String layoutChar = copyBook.LayoutChar;
                    string lastModified = copyBook.LastModified;

                    if(!string.IsNullOrWhiteSpace(str) && !string.IsNullOrWhiteSpace(lastModified))
                    {
                        if(!string.IsNullOrWhiteSpace(smallChar))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 小图", smallChar, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(mediumChar))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 中图", mediumChar, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(largeChar))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 大图", largeChar, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(extraLargeChar))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 原图", extraLargeChar, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(layoutChar))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 章法", layoutChar, lastModified);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建视频同步内容
        /// </summary>
        /// <param name="dataCode">数据编码</param>
        /// <param name="dataName">数据名称</param>
        /// <param name="className">班级名称</param>
        /// <param name="lessonOrder">课次</param>
        /// <param name="lessonDesc">课次描述</param>
        /// <param name="videos">视频集合</param>
        private void makeVideos(String dataCode, String dataName, String className, int lessonOrder, String lessonDesc, List<TrainLessonVideo> videos)
        {
            if(videos != null && videos.Count > 0)
            {
                foreach(TrainLessonVideo video in videos)
                {
                    String typeName = video.TypeName;

                    // In a student environment, videos whose type name contains 讲解 are skipped;
                    // otherwise every video is considered.
                    if(!AppEnv.IsStudent() || typeName.IndexOf("讲解") < 0)
                    {
                        string str = className + " 课次" + lessonOrder.ToString();

                        if(!string.IsNullOrWhiteSpace(lessonDesc))
                        {
                            str = str + " " + lessonDesc;
                        }

                        str = str + " " + dataName;

                        string frame = video.Frame;
                        if(!string.IsNullOrWhiteSpace(frame))
                        {
                            str += frame;
                        }

                        string charactor = video.Charactor;
                        if(!string.IsNullOrWhiteSpace(charactor))
                        {
                            str = str + " " + charactor;
                        }

                        string content = video.Content;
                        string lastModified = video.LastModified;

                        // At most one item per video, queued only when both the URL and
                        // LastModified are non-blank.
                        if(!string.IsNullOrWhiteSpace(str) && !string.IsNullOrWhiteSpace(lastModified) && !string.IsNullOrWhiteSpace(content))
                        {
                            this.makeSyncItem(dataCode, dataName, str + " 标清" + typeName, content, lastModified);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建资料同步内容
        /// </summary>
        /// <param name="dataCode">数据编码</param>
        /// <param name="dataName">数据名称</param>
        /// <param name="className">班级名称</param>
        /// <param name="lessonOrder">课次</param>
        /// <param name="lessonDesc">课次描述</param>
        /// <param name="datums">资料集合</param>
        private void makeDatums(String dataCode, String dataName, String className, int lessonOrder, String lessonDesc, List<TrainLessonDatum> datums)
        {
            if(datums != null && datums.Count > 0)
            {
                foreach(TrainLessonDatum datum in datums)
                {
                    string str = className + " 课次" + lessonOrder.ToString();

                    if(!string.IsNullOrWhiteSpace(lessonDesc))
                    {
                        str = str + " " + lessonDesc;
                    }

                    str = str + " " + dataName;

                    string name = datum.Name;
                    if(!string.IsNullOrWhiteSpace(name))
                    {
                        str += name;
                    }


                    String typeName = datum.TypeName;
                    string content = datum.Content;
                    string lastModified = datum.LastModified;

                    if(!string.IsNullOrWhiteSpace(str) && !string.IsNullOrWhiteSpace(lastModified) && !string.IsNullOrWhiteSpace(content))
                    {
                        // The data type name is appended after a space to form the item's tip.
                        this.makeSyncItem(dataCode, dataName, str + " " + typeName, content, lastModified);
                    }
                }
            }
        }

        /// <summary>
        /// 创建文章库同步内容
        /// </summary>
        /// <param name="articles">文章集合</param>
        private void makeArticles(List<Article> articles)
        {
            if(articles != null && articles.Count > 0)
            {
                foreach(Article article in articles)
                {
                    string title = article.Title;
                    string orderNo = article.DisplayNo.ToString();
                    string keyword = article.Keyword;
                    string icon = article.Icon;
                    string contComp = article.Content;
                    string contOrig = article.ContentExtra;
                    string lastModified = article.LastModified;

                    // An article is skipped unless its title, display number, keyword and
                    // LastModified are non-blank. It then adds up to three items: icon, Content
                    // and ContentExtra.
                    if(!string.IsNullOrWhiteSpace(title) && !string.IsNullOrWhiteSpace(orderNo) && !string.IsNullOrWhiteSpace(keyword) && !string.IsNullOrWhiteSpace(lastModified))
                    {
                        string tip = title + keyword + orderNo;

                        if(!string.IsNullOrWhiteSpace(icon))
                        {
                            this.makeSyncItem("Article","文库", tip + " 缩略图", icon, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(contComp))
                        {
                            this.makeSyncItem("Article","文库", tip + " 标清图", contComp, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(contOrig))
                        {
                            this.makeSyncItem("Article","文库", tip + " 高清图", contOrig, lastModified);
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 创建笔画同步内容
        /// </summary>
        /// <param name="strokes">笔画集合</param>
        private void makeStrokes(List<CalligraphyStroke> strokes)
        {
            if(strokes != null && strokes.Count > 0)
            {
                foreach(CalligraphyStroke stroke in strokes)
                {
                    string strokeOrWord = "整字";
                    // A positive ParentId labels the record as a stroke; otherwise it is labelled
                    // as a whole character.
                    if(stroke.ParentId > 0)
                    {
                        strokeOrWord = "笔画";
                    }

                    string resTypeName = stroke.ResourceTypeName;
                    string strokeTypeName = stroke.TypeName;
                    string fontName = stroke.FontName;
                    string strokeName = stroke.Title;
                    string strokeKeyword = stroke.Keyword;
                    string displayNo = stroke.DisplayNo.ToString();
                    string normalImage = stroke.NormalImage;
                    string processImage = stroke.ProcessImage;
                    string originalImage = stroke.OriginalImage;
                    string lastModified = stroke.LastModified;

                    if(!string.IsNullOrWhiteSpace(strokeName) && !string.IsNullOrWhiteSpace(strokeKeyword) && !string.IsNullOrWhiteSpace(displayNo) && !string.IsNullOrWhiteSpace(lastModified))
                    {
                        // Builds the tip as label, resource type, font, stroke type and title,
                        // then the keyword and display number separated by dashes.
                        string tip = strokeOrWord + ":" + resTypeName + fontName + strokeTypeName + strokeName + "-" + strokeKeyword + "-" + displayNo;

                        // Up to three images per record, each queued only when its URL is
                        // non-blank.
                        if(!string.IsNullOrWhiteSpace(normalImage))
                        {
                            this.makeSyncItem("CalligraphyStroke","笔画", tip + "透明字图片", normalImage, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(processImage))
                        {
                            this.makeSyncItem("CalligraphyStroke","笔画", tip + "反白字图片", processImage, lastModified);
                        }

                        if(!string.IsNullOrWhiteSpace(originalImage))
                        {
                            this.makeSyncItem("CalligraphyStroke","笔画", tip + "原帖字图片", originalImage, lastModified);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 清理正在使用的资源
        /// </summary>
        /// <param name="disposing">是否处于托管状态</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components created by the designer, then lets the base form release its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗口设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSyncFile));
            this.lblTips = new System.Windows.Forms.Label();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.lblRows = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblUnits = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbxNeedConfirm = new System.Windows.Forms.CheckBox();
            this.lblCacheName = new System.Windows.Forms.Label();
            this.lblSyncTitle = new System.Windows.Forms.Label();
            this.gbSyncParams = new System.Windows.Forms.GroupBox();
            this.gbSyncStatus = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            this.gbSyncParams.SuspendLayout();
            this.gbSyncStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(34, 27);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(67, 15);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "下载进度";
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(34, 56);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(586, 23);
            this.progBar.TabIndex = 1;
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(34, 89);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(586, 23);
            this.lblRows.TabIndex = 2;
            this.lblRows.Text = "0/0";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(34, 35);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(37, 15);
            this.lblTimeout.TabIndex = 3;
            this.lblTimeout.Text = "超时";
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(77, 30);
            this.numTimeout.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numTimeout.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(75, 25);
            this.numTimeout.TabIndex = 4;
            this.numTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(161, 35);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(22, 15);
            this.lblUnits.TabIndex = 5;
            this.lblUnits.Text = "秒";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(426, 352);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "开始同步";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(532, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxNeedConfirm
            // 
            this.cbxNeedConfirm.AutoSize = true;
            this.cbxNeedConfirm.Location = new System.Drawing.Point(198, 33);
            this.cbxNeedConfirm.Name = "cbxNeedConfirm";
            this.cbxNeedConfirm.Size = new System.Drawing.Size(134, 19);
            this.cbxNeedConfirm.TabIndex = 8;
            this.cbxNeedConfirm.Text = "失败时需要确认";
            this.cbxNeedConfirm.UseVisualStyleBackColor = true;
            // 
            // lblCacheName
            // 
            this.lblCacheName.AutoSize = true;
            this.lblCacheName.Location = new System.Drawing.Point(34, 74);
            this.lblCacheName.Name = "lblCacheName";
            this.lblCacheName.Size = new System.Drawing.Size(67, 15);
            this.lblCacheName.TabIndex = 9;
            this.lblCacheName.Text = "下载类别";
            // 
            // lblSyncTitle
            // 
            this.lblSyncTitle.Location = new System.Drawing.Point(34, 106);
            this.lblSyncTitle.Name = "lblSyncTitle";
            this.lblSyncTitle.Size = new System.Drawing.Size(586, 53);
            this.lblSyncTitle.TabIndex = 10;
            this.lblSyncTitle.Text = "下载全部";
            // 
            // gbSyncParams
            // 
            this.gbSyncParams.Controls.Add(this.lblSyncTitle);
            this.gbSyncParams.Controls.Add(this.cbxNeedConfirm);
            this.gbSyncParams.Controls.Add(this.lblCacheName);
            this.gbSyncParams.Controls.Add(this.lblTimeout);
            this.gbSyncParams.Controls.Add(this.lblUnits);
            this.gbSyncParams.Controls.Add(this.numTimeout);
            this.gbSyncParams.Location = new System.Drawing.Point(18, 12);
            this.gbSyncParams.Name = "gbSyncParams";
            this.gbSyncParams.Size = new System.Drawing.Size(641, 168);
            this.gbSyncParams.TabIndex = 11;
            this.gbSyncParams.TabStop = false;
            this.gbSyncParams.Text = "下载参数";
            // 
            // gbSyncStatus
            // 
            this.gbSyncStatus.Controls.Add(this.progBar);
            this.gbSyncStatus.Controls.Add(this.lblTips);
            this.gbSyncStatus.Controls.Add(this.lblRows);
            this.gbSyncStatus.Location = new System.Drawing.Point(18, 200);
            this.gbSyncStatus.Name = "gbSyncStatus";
            this.gbSyncStatus.Size = new System.Drawing.Size(641, 136);
            this.gbSyncStatus.TabIndex = 12;
            this.gbSyncStatus.TabStop = false;
            this.gbSyncStatus.Text = "下载状态";
            // 
            // FormSyncFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 396);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbSyncParams);
            this.Controls.Add(this.gbSyncStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSyncFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "书法E学宝 - 同步文件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSyncFile_FormClosed);
            this.Load += new System.EventHandler(this.FormSyncFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            this.gbSyncParams.ResumeLayout(false);
            this.gbSyncParams.PerformLayout();
            this.gbSyncStatus.ResumeLayout(false);
            this.gbSyncStatus.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
