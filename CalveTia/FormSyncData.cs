/*
 * Loads the logged-in user's cache categories into a checkbox tree, then on a button click turns
 * the checked categories into a queue of sync items and works through them one at a time.
 * doSyncTask takes the next item and hands it to doSyncFile in student mode or to doSyncPage
 * otherwise. Each of those, in its success callback, calls doSyncTask again, so the run is a chain
 * of callbacks rather than a loop. The page counters are reset for each item, while recordTotal
 * and fileSizeTotal add up over the whole run. Error callbacks only show a message, so no later
 * item starts after one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using RaltaFen;
using PrileTro;
using PrileTro.Entity;
using RaltaFen.Task;

namespace CalveTia
{
    public partial class FormSyncData : Form
    {
        private Form form;
        /// <summary>
        /// Created in FormMain_Load and closed in FormMain_FormClosed.
        /// </summary>
        private Logger log;

        /// <summary>
        /// Stays 0 when no cached user exists, and FormMain_Load treats 0 as not logged in.
        /// </summary>
        private int userId = 0;

        /// <summary>
        /// doSyncTask sets this to 0, so the first doSyncPage call raises it to 1 before requesting
        /// a page.
        /// </summary>
        private int pageNo = 1;
        /// <summary>
        /// Rows asked for per request, and also the divisor when pageCnt is worked out from the
        /// server's total.
        /// </summary>
        private int pageSize = 1000;
        private int rowsCnt = 0;
        private int rowsTotal = 0;
        /// <summary>
        /// Starts at 1 for each item so the first page is always requested, then is recomputed from
        /// each response.
        /// </summary>
        private int pageCnt = 0;

        /// <summary>
        /// Filled by btnSyncData_Click and drained by doSyncTask.
        /// </summary>
        Queue<SyncItem> waitSyncItems = new Queue<SyncItem>();

        private SyncItem currSyncItem;
        /// <summary>
        /// Queue length when the queue was built, used as the denominator in the "n/total" label
        /// and in the final summary.
        /// </summary>
        private int taskItemCnt = 0;

        private int recordTotal = 0;

        private DateTime beginTime;
        /// <summary>
        /// beginTime times the whole run, and taskBeginTime times only the current item.
        /// </summary>
        private DateTime taskBeginTime;

        private long fileSizeTotal = 0;

        public FormSyncData()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                log = Logger.GetInstance(Logger.Level.DEBUG, "hw");
                this.form = this;

                // An uninstalled program closes with Cancel and returns before any user data is
                // read.
                if (!AppEnv.IsRegistry())
                {
                    MessageBox.Show("请先安装程序", "提醒");
                    this.DialogResult = DialogResult.Cancel;
                    ExitApp();
                    return;
                }

                var userInfo = CacheUtils.GetUserInfo();
                if (userInfo != null)
                {
                    this.userId = userInfo.Id;
                    AppEnv.USER_ID = userId.ToString();
                    AppEnv.USER_NAME = userInfo.Name;
                    AppEnv.TOKEN = userInfo.Token.ToString();
                    AppEnv.MODULE_ID = "0";
                }

                // A missing user record leaves userId at 0, which leads to the login prompt and an
                // exit with OK.
                if (userId > 0)
                {
                    var types = CacheUtils.GetCacheTypeItems();
                    if (types != null && types.Count > 0)
                    {
                        foreach (var tp in types)
                        {
                            TreeNode node = new TreeNode(tp.Name);
                            // The category code stored in Tag becomes the SyncItem cache code in
                            // btnSyncData_Click.
                            node.Tag = tp.Code;
                            node.Checked = true;
                            this.tvList.Nodes.Add(node);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先进行用户登录，再进行同步", "提示");
                    this.DialogResult = DialogResult.OK;
                    ExitApp();
                }

                log.Debug("FormAppCache Open");

            }
            catch (Exception ex)
            {
                // On an exception the form stays open, showing only the nodes added before the
                // failure.
                MessageBox.Show("加载数据项出错：" + ex.Message, "提醒");
            }
        }

        void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Errors while closing the logger are swallowed, so they cannot interrupt the form's
            // closing.
            try
            {
                if(log != null)
                {
                    log.Debug("FormAppCache Close");
                    log.Close();
                }
            }
            catch
            {
            }
        }

        private void ExitApp()
        {
            this.Close();
            if (Type.GetType("Mono.Runtime") == null) // Mono 的 DoEvents 会取走主窗体关闭时投递的退出消息，程序就不退出了
            {
                Application.DoEvents();
            }
            Application.Exit();
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        private List<TreeNode> getCheckedNodes()
        {
            // Only top-level nodes are checked, so child nodes are ignored.
            List<TreeNode> list = new List<TreeNode>();

            foreach (TreeNode node in this.tvList.Nodes)
            {
                if (node.Checked)
                {
                    list.Add(node);
                }
            }

            // An empty result shows a prompt, and btnSyncData_Click then queues nothing.
            if (list.Count == 0)
            {
                MessageBox.Show("请先选择要同步的数据项", "提示");
                this.tvList.Focus();
            }

            return list;
        }

        /// <summary>
        /// 全部同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSyncData_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the queue stops items left from an earlier click being synced again.
                this.waitSyncItems.Clear();

                // Numbers items from 1 across all checked categories, and the number is shown as
                // "Id/taskItemCnt", for example "3/7".
                int iSeqNo = 0;

                List<TreeNode> cacheItems = getCheckedNodes();

                if (cacheItems.Count > 0)
                {
                    var dbs = CacheUtils.GetSqlHelper("UserModule");

                    foreach (var item in cacheItems)
                    {
                        string cacheCode = item.Tag.ToString();
                        string cacheName = item.Text;
                        // Student mode makes one item per category. Otherwise each config entry of
                        // the category becomes its own item, and a category with no entries adds
                        // none.
                        if (AppEnv.IsStudent())
                        {
                            iSeqNo++;
                            SyncItem syncItem = new SyncItem(iSeqNo, cacheCode, cacheName);
                            this.waitSyncItems.Enqueue(syncItem);
                        }
                        else
                        {
                            var codeList2 = CacheUtils.GetCacheConfigItems(cacheCode);
                            if (codeList2 != null && codeList2.Count > 0)
                            {
                                foreach (var codeItem in codeList2)
                                {
                                    iSeqNo++;
                                    SyncItem syncItem = new SyncItem(iSeqNo, cacheCode, cacheName, codeItem.Code, codeItem.Name);
                                    this.waitSyncItems.Enqueue(syncItem);
                                }
                            } 
                        }
                    }

                    taskItemCnt = waitSyncItems.Count;

                    this.beginTime = System.DateTime.Now;
                    // If nothing was queued, doSyncTask goes straight to the summary and closes
                    // the app.
                    doSyncTask();

                }

            }
            catch(Exception ex)
            {
                MessageBox.Show("同步数据出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 进度提示
        /// </summary>
        private void showProgressTips()
        {
            string tips = "";

            // Example: rowsCnt 2500 and rowsTotal 3000 give 83.33, so the bar shows 83. If rowsCnt
            // is greater than rowsTotal, the label is set to an empty string and the bar is left
            // as it was.
            if (this.rowsTotal > 0)
            {
                if (this.rowsCnt >= 0 && rowsCnt <= this.rowsTotal)
                {
                    double percent = (double)this.rowsCnt / (double)this.rowsTotal * 100;
                    progBar.Value = (int)percent;
                    tips = progBar.Value.ToString() + "%，行：" + this.rowsCnt.ToString() + "/" + this.rowsTotal.ToString()
                    + "，页：" + this.pageNo.ToString() + "/" + this.pageCnt.ToString();
                }
            }
            else
            {
                progBar.Value = 0;
                tips = "0%，行：0/0，页：0/0";
            }

            this.lblProgessTips.Text = tips;
        }

        private void doSyncTask()
        {
            if(this.waitSyncItems.Count > 0)
            {
                currSyncItem = this.waitSyncItems.Dequeue();
                
                string taskTips = currSyncItem.Id.ToString() + "/" + this.taskItemCnt.ToString() + "：" + currSyncItem.CacheName;
                if (!string.IsNullOrWhiteSpace(currSyncItem.DataName))
                {
                    taskTips += " - " + currSyncItem.DataName;
                }

                this.lblSyncItemTips.Text = taskTips;

                this.rowsCnt = 0;
                this.rowsTotal = 0;
                // pageNo 0 with pageCnt 1 makes doSyncPage's pageNo < pageCnt test pass once, so
                // page 1 is fetched before the real page count is known.
                this.pageNo = 0;
                this.pageCnt = 1;

                taskBeginTime = System.DateTime.Now;

                if (AppEnv.IsStudent())
                {
                    doSyncFile();
                }
                else
                {
                    doSyncPage();
                }
            }
            else
            {
                // The queue is empty, so the summary is logged and the dialog closes with OK.
                System.DateTime endTime = System.DateTime.Now;
                System.TimeSpan endTimeSpan = endTime.Subtract(beginTime);

                var sb = new StringBuilder();

                sb.Append("同步总计："+this.taskItemCnt.ToString()+"个任务，");
                if(AppEnv.IsStudent())
                {
                    sb.AppendLine(this.fileSizeTotal.ToString()+"字节数据");
                }
                else
                {
                    sb.AppendLine(this.recordTotal.ToString()+"行记录");
                }
                sb.AppendLine("开始时间：" + beginTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                sb.AppendLine("结束时间：" + endTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                sb.AppendLine("同步耗时：" + endTimeSpan.TotalSeconds.ToString("f3") + "秒");

                log.Debug(sb.ToString());

                this.DialogResult = DialogResult.OK;
                ExitApp();
            }
        }
        private void doSyncPage()
        {
            // Each call fetches one page. The success path comes back here after the rows are
            // stored, until pageNo reaches pageCnt.
            if(this.pageNo < this.pageCnt)
            {
                this.pageNo++;
                CacheUtils.GetJson(this
                , this.userId
                , currSyncItem.CacheCode
                , currSyncItem.CacheName
                , currSyncItem.DataCode
                , currSyncItem.DataName
                , this.pageNo
                , this.pageSize
                , delegate (string jsonData)
                {
                    try
                    {
                        JObject jObj = JObject.Parse(jsonData);

                        // total is read again on every page and pageCnt recomputed. Example: a
                        // total of 2500 with a pageSize of 1000 gives 2.5, which is rounded up to
                        // 3 pages, while a total of 0 gives 0 pages.
                        this.rowsTotal = Convert.ToInt32(jObj["total"].ToString());

                        double dPages = (double)this.rowsTotal / (double)this.pageSize;
                        this.pageCnt = (int)Math.Ceiling(dPages);

                        var rows = Utils.JsonArr(jObj, "rows");
                        
                        // Only the first page's write is passed true for JArrayToDB's cleanData
                        // argument.
                        bool cleanData = (this.pageNo == 1 ? true : false);

                        if (rows != null && rows.Count > 0)
                        {
                            this.rowsCnt += rows.Count;
                            showProgressTips();

                            // The next doSyncPage call is made only from JArrayToDB's success
                            // callback, so pages are written strictly in order.
                            CacheUtils.JArrayToDB(this
                                , currSyncItem.CacheCode
                                , currSyncItem.CacheName
                                , currSyncItem.DataCode
                                , currSyncItem.DataName
                                , rows
                                , delegate (string sData)
                                {
                                    try
                                    {
                                        doSyncPage();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("缓存数据出错：" + ex.Message, "提醒");
                                    }
                                }
                                , delegate (string errMsg)
                                {
                                    MessageBox.Show("缓存数据失败：" + errMsg, "提醒");
                                }
                                , null
                                , cleanData
                                );

                        }
                        else
                        {
                            // An empty page moves straight to the next item, skipping the per-item
                            // log and the recordTotal update in the else branch below.
                            this.rowsCnt = 0;
                            showProgressTips();

                            doSyncTask();
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("同步数据保存出错：" + ex.Message, "提醒");
                    }

                }
                , delegate (string msg)
                {
                    MessageBox.Show("下载数据失败：" + msg, "提醒");
                });
            }
            else
            {
                System.DateTime endTime = System.DateTime.Now;
                System.TimeSpan endTimeSpan = endTime.Subtract(taskBeginTime);

                // The server-reported total is added to recordTotal, not the count of rows
                // actually received.
                this.recordTotal += this.rowsTotal;

                string tips = this.lblSyncItemTips.Text + "，共" + this.rowsTotal.ToString() + "行，同步耗时：" + endTimeSpan.TotalSeconds.ToString("f3") + "秒";
                this.log.Debug(tips);

                doSyncTask();
            }
        }

        private void doSyncFile()
        {
            // Student mode fetches the whole category as a single database file, with no paging.
            CacheUtils.GetDBFile(this
                , currSyncItem.CacheCode
                , currSyncItem.CacheName
                , delegate (string data)
                {
                    System.DateTime endTime = System.DateTime.Now;
                    System.TimeSpan endTimeSpan = endTime.Subtract(taskBeginTime);

                    // The success callback's string is used as a local file path, and its length
                    // is added to fileSizeTotal.
                    System.IO.FileInfo fi = new System.IO.FileInfo(data);
                    this.fileSizeTotal += fi.Length;

                    string tips = this.lblSyncItemTips.Text + "，" + fi.Length.ToString() + "字节数据，同步耗时：" + endTimeSpan.TotalSeconds.ToString("f3") + "秒";
                    this.log.Debug(tips);

                    doSyncTask();
                }
                , delegate (string msg)
                {
                    MessageBox.Show(msg, "提醒");
                });
        }
    }
}
