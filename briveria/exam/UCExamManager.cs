/*
 * Runs the exam-proctoring screen. It loads the sign-in and sign-out state lists, lets the
 * operator pick an exam plan from the server, shows the plan's details and registered people as
 * tiles, and moves the plan through states 0 to 3 by button, by a countdown against host time, or
 * by sign-ins. Sign-ins arrive either by hand (state picker, face file upload, then a server save)
 * or from a face device message; each one updates the examResults record and its tile and is
 * broadcast to exam clients through zmqHelper. Exam clients talk back through ZmqReceivedMsg with
 * '#'-prefixed actions whose '@'-separated fields drive logon bookkeeping, plan replies, sign-out
 * submissions and file records. HTTP calls share one loading flag as a one-at-a-time guard, and
 * background sign-outs, file records and file uploads wait in three queues that a 300 ms timer
 * drains in that priority order, putting failed items back for retry. examResults and lvUser.Items
 * are kept parallel, so one row index addresses both.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESBasic;
using PrileTro;
using RaltaFen.Net.Http;

using CCWin.SkinControl;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace briveria.exam
{
    /// <summary>
    /// Holds one exam plan at a time. loadExamPlanDetails replaces examPlan, examResults and
    /// examSubjects together and resets examFlagId to 0; everywhere else examFlagId is only raised.
    /// </summary>
    public class UCExamManager : UCBase
    {
        /// <summary>
        /// The state is compared with &lt;= and &gt;=, so any value of 3 or more counts as ended in
        /// getExamFlagName, showExamPlan and getSelectedResultIndex.
        /// </summary>
        private int examFlagId;           // 考试状态：0待签到(显示 待签到、指定题目\还可以重新指定题目)，1签到中(显示 签到中、在人员列表签到或刷脸机拍和签到)，2考试中(显示 考试中、在人员列表可以签退、不能指定题目)，3已结束(显示 结束考试、什么都不能做)
        /// <summary>
        /// Server JSON for the selected plan, edited in place. validateExamPlan rewrites its times
        /// and record limits, examFlag mirrors examFlagId, and examResults is attached again before
        /// the plan is serialised for clients.
        /// </summary>
        private JObject examPlan;
        /// <summary>
        /// Fetches user face images for the tiles. It is created in InitModule with imageListUser,
        /// the list lvUser draws its large icons from, and stopped in DisposeModule.
        /// </summary>
        private ContentLoader contentLoader;
        /// <summary>
        /// Ticks once a second to refresh the countdown and to advance examFlagId by host time.
        /// startExamPlanTimer replaces it on each completed plan load.
        /// </summary>
        private System.Windows.Forms.Timer examPlanTimer;
        /// <summary>
        /// Ticks every 300 ms and runs at most one queued background request per tick.
        /// </summary>
        private System.Windows.Forms.Timer examResultTimer;
        /// <summary>
        /// Busy flag shared by the HTTP calls. Each load, save or upload sets it before posting and
        /// clears it in its callbacks; the load methods and the queue timer return early while it
        /// is set, so queued work does not overlap a running request.
        /// </summary>
        private bool loading = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUser;
        private System.Windows.Forms.ToolStripMenuItem menuItemSignin;
        private System.Windows.Forms.ToolStripMenuItem menuItemSignout;
        private System.Windows.Forms.ImageList imageListUser;
        private System.Windows.Forms.SplitContainer splitContainerMaster;
        private System.Windows.Forms.GroupBox groupBoxPlanInfo;
        private System.Windows.Forms.TextBox txSubjectDescription;
        private System.Windows.Forms.Label lblSubjectDescription;
        private System.Windows.Forms.TextBox txSubjectTitle;
        private System.Windows.Forms.Label lblSubjectTitle;
        private System.Windows.Forms.TextBox txModeName;
        private System.Windows.Forms.Label lblModeName;
        private System.Windows.Forms.TextBox txSubjectType;
        private System.Windows.Forms.Label lblSubjectType;
        private System.Windows.Forms.TextBox txRecordParams;
        private System.Windows.Forms.Label lblRecordParams;
        private System.Windows.Forms.TextBox txPlanTime;
        private System.Windows.Forms.Label lblPlanTime;
        private System.Windows.Forms.TextBox txPlanDescription;
        private System.Windows.Forms.Label lblPlanDescription;
        private System.Windows.Forms.TextBox txPlanName;
        private System.Windows.Forms.Label lblPlanName;
        private System.Windows.Forms.TextBox txClassroomName;
        private System.Windows.Forms.Label lblClassroomName;
        private System.Windows.Forms.TextBox txOrgName;
        private System.Windows.Forms.Label lblOrgName;
        private System.Windows.Forms.Panel panelLeft;
        private CCWin.SkinControl.SkinButton btnSelectSubject;
        private CCWin.SkinControl.SkinButton btnSelectPlan;
        private System.Windows.Forms.GroupBox groupBoxUser;
        /// <summary>
        /// Tiles are added in examResults order and are not reordered here, so an item's Index is
        /// also its position in examResults.
        /// </summary>
        private System.Windows.Forms.ListView lvUser;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Label lblExamTimeCnt;
        private System.Windows.Forms.Label lblExamStateName;
        private CCWin.SkinControl.SkinButton btnExamBegin;
        private CCWin.SkinControl.SkinButton btnSignout;
        private CCWin.SkinControl.SkinButton btnExamEnd;
        private CCWin.SkinControl.SkinButton btnSignin;
        /// <summary>
        /// Log pane fed by showTips. initMainForm makes it visible, and showTips ignores calls
        /// while it is hidden.
        /// </summary>
        private System.Windows.Forms.TextBox txTips;
        /// <summary>
        /// Filled by checkCamera only when more than one camera index is reported.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxCameraIndex;

        public UCExamManager()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Sets up in three steps: hide all action buttons, create the face loader, and then start
        /// the camera-dependent work. That work runs only if both messaging helpers exist and
        /// checkCamera finds a camera. It marks exam sharing on, tells clients the plan screen is
        /// open and starts the state-list chain that finally reveals the plan button. Any exception
        /// is shown in a message box and leaves the module idle.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                initMainForm();
                contentLoader = new ContentLoader((FormBase)this.ParentForm, "人脸图片", imageListUser, null);

                // checkCamera is tested last, so it only reaches omcsHelper when both helpers are
                // present. Without a camera, loadExamResultSigninStates never starts, so the
                // select-plan button stays hidden; checkCamera has already put the reason text
                // into lblExamStateName.
                if ((omcsHelper != null) && (zmqHelper != null) && checkCamera())
                {
                    // Paired with the reset in DisposeModule.
                    AppEnv.EXAM_SHARING = true;
                    zmqHelper.SendToClient("ExamPlanOpen");
                    loadExamResultSigninStates();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载评测考试模块出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Stops the face loader and both timers, then tells clients the plan screen has closed.
        /// Stopping the result timer also empties all three queues, so any pending background work
        /// is dropped. Exceptions are swallowed, so teardown shows no errors.
        /// </summary>
        public override void DisposeModule()
        {
            try
            {
                contentLoader.Stop();
                stopExamPlanTimer();
                stopExamResultTimer();

                if (zmqHelper != null)
                {
                    zmqHelper.SendToClient("ExamPlanClose");
                    AppEnv.EXAM_SHARING = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Routes client and device messages; only actions starting with MsgTo are handled. The
        /// argument text is split at its first '#'. The part before it must be non-empty and match
        /// a known action name exactly, and the rest is passed on. For example,
        /// ExamPlanActionClientLogon#u1@42 calls clientLogon with u1@42. Unknown actions and any
        /// exception are ignored silently.
        /// </summary>
        public override void ZmqReceivedMsg(string user, string data, SelveRia.ZmqMsg zmqMsg)
        {
            try
            {
                string msgData = zmqMsg.ArgsToString();
                // Every received message is echoed to the tips pane before it is filtered.
                showTips("Received user=" + user + " action=" + zmqMsg.Action + " msgData=" + msgData);

                if (zmqMsg.Action.StartsWith("MsgTo"))
                {
                    // Checks the prefix first, then matches the text before '#' exactly. A name
                    // that only shares the prefix falls through every branch and does nothing.
                    if (msgData.StartsWith("ExamPlanActionClient"))
                    {
                        int pos = msgData.IndexOf('#');
                        if (pos > 0)
                        {
                            string action = msgData.Substring(0, pos);
                            string msg = msgData.Substring(pos + 1);
                            if (action.Equals("ExamPlanActionClientLoginReq"))
                            {
                                // Client handlers receive zmqMsg.User as the sender, not the user
                                // argument of this method.
                                clientLoginReq(zmqMsg.User, msg);
                            }
                            else if (action.Equals("ExamPlanActionClientLogon"))
                            {
                                clientLogon(zmqMsg.User, msg);
                            }
                            else if (action.Equals("ExamPlanActionClientVideo"))
                            {
                                clientVideo(zmqMsg.User, msg);
                            }
                            else if (action.Equals("ExamPlanActionClientImage"))
                            {
                                clientImage(zmqMsg.User, msg);
                            }
                            else if (action.Equals("ExamPlanActionClientSubmit"))
                            {
                                clientSubmit(zmqMsg.User, msg);
                            }
                        }
                    }
                    else if (msgData.StartsWith("ExamPlanActionDevice"))
                    {
                        int pos = msgData.IndexOf('#');
                        if (pos > 0)
                        {
                            string action = msgData.Substring(0, pos);
                            string msg = msgData.Substring(pos + 1);
                            if (action.Equals("ExamPlanActionDeviceSignin"))
                            {
                                // Only the text after '#' is passed on; the sender plays no part
                                // in device sign-ins.
                                doDeviceSignin(msg);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        #region EventHandlers

        /// <summary>
        /// Raw camera index text from omcsHelper; checkCamera splits it on '_'.
        /// </summary>
        private string cameraIndexStr = "";
        /// <summary>
        /// Combo items built by checkCamera, one per reported camera index.
        /// </summary>
        private List<ListItem> cameraItems = new List<ListItem> { };
        /// <summary>
        /// Stays -1 until checkCamera runs. It then holds the first reported index, and later the
        /// combo selection (0 when nothing is selected).
        /// </summary>
        private int selectedCameraIndex = -1;
        /// <summary>
        /// Lookup lists for the sign-in and sign-out pickers, each item carrying its server JSON in
        /// Tag. The two state loaders fill them at start-up.
        /// </summary>
        private List<ListItem> signinStates = new List<ListItem> { };
        private List<ListItem> signoutStates = new List<ListItem> { };
        /// <summary>
        /// Registered people for the current plan, with bookkeeping fields added by
        /// showExamResults. Kept parallel to lvUser.Items.
        /// </summary>
        private JArray examResults = new JArray { };
        /// <summary>
        /// Questions of the plan; only their count is used, by showExamSubjectCnt.
        /// </summary>
        private JArray examSubjects = new JArray { };
        /// <summary>
        /// Each queue holds ListItem requests. Id is the row index into examResults, Name is the
        /// URI (or typeKey for file uploads), Tag is the payload and Tag2 is a JObject of flags.
        /// ExamResultTimer_Tick drains sign-outs first, then datum records, then files.
        /// </summary>
        private Queue examResultSignoutQueue = new Queue { };
        private Queue examResultDatumQueue = new Queue { };
        private Queue examResultDatumFileQueue = new Queue { };

        /// <summary>
        /// Refuses to switch plans while the state is 1 or 2, or while any background queue still
        /// holds work. Loading a new plan replaces examResults and restarts the result timer, which
        /// clears the queues. After a plan is picked, the action buttons stay hidden until
        /// showExamPlan decides which ones to show.
        /// </summary>
        private void btnSelectPlan_Click(object sender, EventArgs e)
        {
            try
            {
                // States 0 (not yet signing in) and 3 (ended) both allow switching.
                if ((examPlan != null) && (examFlagId > 0) && (examFlagId < 3))
                {
                    MessageBox.Show("当前评测考试正在签到考试中，若要中途切换，请先结束当前考试", "提醒");
                    return;
                }
                if (examResultSignoutQueue.Count > 0)
                {
                    MessageBox.Show("签退队列里还有任务，不能中止考试", "提醒");
                    return;
                }
                if (examResultDatumQueue.Count > 0)
                {
                    MessageBox.Show("资料保存队列里还有任务，不能中止考试", "提醒");
                    return;
                }
                if (examResultDatumFileQueue.Count > 0)
                {
                    MessageBox.Show("文件上传队列里还有任务，不能中止考试", "提醒");
                    return;
                }

                FormSelectExamPlan frmSelectExamPlan = new FormSelectExamPlan();
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, frmSelectExamPlan) == DialogResult.OK)
                {
                    btnSelectSubject.Visible = false;
                    btnSignin.Visible = false;
                    btnSignout.Visible = false;
                    btnExamBegin.Visible = false;
                    btnExamEnd.Visible = false;

                    // Only the id of the dialog's plan is used; the full plan, with its people and
                    // questions, is fetched again.
                    int examPlanId = Convert.ToInt32(frmSelectExamPlan.examPlan["id"]);
                    loadExamPlanDetails(examPlanId);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择考试安排失败：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// A subject can be chosen only while the state is 0; once anyone has signed in, the
        /// subject is fixed. The confirmation dialog defaults to Yes.
        /// </summary>
        private void btnSelectSubject_Click(object sender, EventArgs e)
        {
            try
            {
                if (examPlan == null)
                {
                    MessageBox.Show("请先选择考试安排", "提醒");
                    return;
                }
                if (examFlagId > 0)
                {
                    MessageBox.Show("签到之后不能再更换题目", "提醒");
                    return;
                }
                string planName = examPlan["name"].ToString();
                if (MessageBox.Show("确认给【" + planName + "】指定题目吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    randomSubject();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("指定考试题目失败：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Shares doSignin with the context menu item. Only exceptions from the synchronous part of
        /// the sign-in chain reach this handler; the HTTP callbacks report their own errors.
        /// </summary>
        private void btnSignin_Click(object sender, EventArgs e)
        {
            try
            {
                doSignin();
            }
            catch (Exception ex)
            {
                MessageBox.Show("签到出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Shares doSignout with the context menu item; the sign-out runs at once with feedback
        /// rather than through the queue.
        /// </summary>
        private void btnSignout_Click(object sender, EventArgs e)
        {
            try
            {
                doSignout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("签退出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Manual start; toggleExamState ignores it if the state is already 2 or higher.
        /// </summary>
        private void btnExamBegin_Click(object sender, EventArgs e)
        {
            try
            {
                if (examPlan != null)
                {
                    toggleExamState(2);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Manual end; once the plan has ended it is ignored, because toggleExamState only moves
        /// forward.
        /// </summary>
        private void btnExamEnd_Click(object sender, EventArgs e)
        {
            try
            {
                if (examPlan != null)
                {
                    toggleExamState(3);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("结束考试出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Same path as the sign-in button, opened from the tile context menu that showExamPlan
        /// attaches only when a subject is set and the plan has not ended.
        /// </summary>
        private void menuItemSignin_Click(object sender, EventArgs e)
        {
            try
            {
                doSignin();
            }
            catch (Exception ex)
            {
                MessageBox.Show("签到出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Same path as the sign-out button, opened from the tile context menu.
        /// </summary>
        private void menuItemSignout_Click(object sender, EventArgs e)
        {
            try
            {
                doSignout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("签退出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Keeps selectedCameraIndex in step with the combo: 0 when nothing is selected, otherwise
        /// the item Id parsed as an int. Parse errors are only logged.
        /// </summary>
        private void cbxCameraIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                selectedCameraIndex = 0;
                if (cbxCameraIndex.SelectedItem != null)
                {
                    ListItem li = (ListItem)cbxCameraIndex.SelectedItem;
                    selectedCameraIndex = Convert.ToInt32(li.Id);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, null);
            }
        }

        /// <summary>
        /// Appends a line to the tips pane. When the joined text would reach MaxLength, the pane is
        /// reset to just the new tip instead of trimming old lines. For example, with the default
        /// MaxLength of 32767 and 32760 characters already shown, a 10-character tip replaces
        /// everything. Blank tips, and any tip while the pane is hidden, are ignored.
        /// </summary>
        private void showTips(string tips)
        {
            if (txTips.Visible)
            {
                if (!string.IsNullOrWhiteSpace(tips))
                {
                    string oldTips = txTips.Text;
                    if (!string.IsNullOrWhiteSpace(oldTips))
                    {
                        oldTips += "\r\n";
                    }
                    oldTips += tips;
                    if (oldTips.Length >= txTips.MaxLength)
                    {
                        oldTips = tips;
                    }
                    txTips.Text = oldTips;
                }
            }
        }

        #endregion

        #region For initForm

        /// <summary>
        /// Resets the screen to its idle look: every action button and the camera combo are hidden,
        /// the state and countdown labels are emptied, and the tips pane is shown. Later steps
        /// reveal controls one by one as data arrives.
        /// </summary>
        private void initMainForm()
        {
            txTips.Visible = true;
            lblExamStateName.Text = "";
            lblExamTimeCnt.Text = "";
            btnSelectPlan.Visible = false;
            btnSelectSubject.Visible = false;
            btnSignin.Visible = false;
            btnSignout.Visible = false;
            btnExamBegin.Visible = false;
            btnExamEnd.Visible = false;

            cbxCameraIndex.Visible = false;            
        }

        /// <summary>
        /// Returns true when omcsHelper reports at least one camera index. The text is split on
        /// '_', and the first entry becomes selectedCameraIndex. Only with two or more entries is
        /// the combo filled, each item labelled 摄像头 plus its index and the first one preselected.
        /// For example, 0_2 gives selectedCameraIndex 0 and the items 摄像头0 and 摄像头2. A non-numeric
        /// entry makes Convert.ToInt32 throw, which InitModule catches.
        /// </summary>
        private bool checkCamera()
        {
            bool ret = false;
            cameraIndexStr = omcsHelper.GetCameraIndexSS();
            string[] cameraIndex = null;
            // Blank text leaves cameraIndex null and goes to the no-camera branch. Non-blank text
            // always splits into at least one entry.
            if (!string.IsNullOrWhiteSpace(cameraIndexStr))
            {
                cameraIndex = cameraIndexStr.Split(new string[] { "_" }, StringSplitOptions.None);
            }
            if ((cameraIndex != null) && (cameraIndex.Length > 0))
            {
                cbxCameraIndex.Visible = true;

                selectedCameraIndex = Convert.ToInt32(cameraIndex[0]);
                // With a single camera the combo is shown but left empty; selectedCameraIndex
                // already holds that camera.
                if (cameraIndex.Length > 1)
                {
                    int firstIndex = 0;
                    for (int i = 0; i < cameraIndex.Length; i++)
                    {
                        int cIndex = Convert.ToInt32(cameraIndex[i]);
                        if (i == 0)
                        {
                            firstIndex = cIndex;
                        }
                        ListItem li = new ListItem(cIndex.ToString(), "摄像头" + cIndex.ToString());
                        cameraItems.Add(li);
                    }

                    AppUtils.BindComboBox(cbxCameraIndex, cameraItems, firstIndex.ToString());
                }
                ret = true;
            }
            else
            {
                lblExamStateName.Text = "本设备没有摄像头，不能参加评测考试";
            }
            return ret;
        }

        /// <summary>
        /// First link of the start-up chain: fetch the sign-in states, then load the sign-out
        /// states, which reveals the select-plan button. The chain stops at this step if the server
        /// returns an empty list or the post fails.
        /// </summary>
        private void loadExamResultSigninStates()
        {
            if (loading) { return; }

            signinStates.Clear();
            
            NameValueCollection nv = new NameValueCollection();
            string uri = "/hw/examResultSigninStateService/find.action";

            loading = true;
            AppHttp.Post(this.ParentForm, "加载签到状态", uri, nv, delegate (string data)
            {
                // loading must be cleared before the next loader is called. Otherwise that
                // loader's own guard would return at once and the chain would stop.
                loading = false;
                try
                {
                    JArray ja = JArray.Parse(data);
                    if ((ja != null) && (ja.Count > 0))
                    {
                        foreach(JObject jo in ja)
                        {
                            ListItem li = new ListItem();
                            li.Id = jo["id"].ToString();
                            li.Name = jo["name"].ToString();
                            li.Tag = jo;
                            this.signinStates.Add(li);
                        }

                        loadExamResultSignoutStates();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "提醒");
                }

            }, delegate (string msg)
            {
                loading = false;
                MessageBox.Show(this, msg, "提醒");
            });
        }

        /// <summary>
        /// Second link of the chain. The select-plan button appears only when both state lists came
        /// back non-empty.
        /// </summary>
        private void loadExamResultSignoutStates()
        {
            if (loading) { return; }

            signoutStates.Clear();

            NameValueCollection nv = new NameValueCollection();
            string uri = "/hw/examResultSignoutStateService/find.action";

            loading = true;
            AppHttp.Post(this.ParentForm, "加载签退状态", uri, nv, delegate (string data)
            {
                loading = false;
                try
                {
                    JArray ja = JArray.Parse(data);
                    if ((ja != null) && (ja.Count > 0))
                    {
                        foreach (JObject jo in ja)
                        {
                            ListItem li = new ListItem();
                            li.Id = jo["id"].ToString();
                            li.Name = jo["name"].ToString();
                            li.Tag = jo;
                            this.signoutStates.Add(li);
                        }
                        btnSelectPlan.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "提醒");
                }

            }, delegate (string msg)
            {
                loading = false;
                MessageBox.Show(this, msg, "提醒");
            });
        }

        /// <summary>
        /// Maps examFlagId to its label text; values below 1, including negatives, read as 待签到.
        /// </summary>
        private string getExamFlagName()
        {
            string state = "待签到";
            if (examFlagId == 1)
            {
                state = "签到中";
            }
            else if (examFlagId == 2)
            {
                state = "考试中";
            }
            else if (examFlagId >= 3)
            {
                state = "已结束";
            }
            return state;
        }

        /// <summary>
        /// Normalises the plan in place against host time. The start moves up to now if it has
        /// already passed, start and end are swapped if reversed, and the end is pushed out to
        /// leave at least 30 minutes. Example: start 08:00, end 09:20 and host time 09:10 give
        /// start 09:10 and end 09:40. Both are written back as yyyy-MM-dd HH:mm, dropping seconds,
        /// and showExamPlan and showExamTimeCnt then read that form.
        /// </summary>
        private void validateExamPlan()
        {
            if (examPlan != null)
            {
                DateTime nowTime = zmqHelper.GetHostNow();
                DateTime beginTime = Convert.ToDateTime(examPlan["beginTime"]);
                if (beginTime < nowTime)
                {
                    beginTime = nowTime;
                }
                DateTime endTime = Convert.ToDateTime(examPlan["endTime"]);
                if (endTime < beginTime)
                {                    
                    DateTime tt = beginTime;
                    beginTime = endTime;
                    endTime = tt;
                }
                DateTime endTime2 = beginTime.AddMinutes(30);
                if (endTime < endTime2)
                {
                    endTime = endTime2;
                }                
                examPlan["beginTime"] = beginTime.ToString("yyyy-MM-dd HH:mm");
                examPlan["endTime"] = endTime.ToString("yyyy-MM-dd HH:mm");
                
                // Clamps the recording limits: count to 0–5, duration to 5–30 and offset to 5–10.
                // For example, 7, 2 and 12 become 5, 5 and 10. showExamPlan shows the duration in
                // seconds and the offset in minutes.
                int recordCount = Convert.ToInt32(examPlan["recordCount"]);
                int recordDuration = Convert.ToInt32(examPlan["recordDuration"]);
                int recordOffset = Convert.ToInt32(examPlan["recordOffset"]);
                if (recordCount > 5)
                {
                    recordCount = 5;
                }
                if (recordCount < 0)
                {
                    recordCount = 0;
                }
                if (recordDuration > 30)
                {
                    recordDuration = 30;
                }
                if (recordDuration < 5)
                {
                    recordDuration = 5;
                }
                if (recordOffset > 10)
                {
                    recordOffset = 10;
                }
                if (recordOffset < 5)
                {
                    recordOffset = 5;
                }                
                examPlan["recordCount"] = recordCount;
                examPlan["recordDuration"] = recordDuration;
                examPlan["recordOffset"] = recordOffset;
            }
        }

        /// <summary>
        /// Fills the detail boxes from examPlan and chooses which action buttons show for the
        /// current state. With no subject (subjectId 0 or less) or an ended plan, sign-in,
        /// sign-out, start and end are hidden and the tile menu is removed; 指定题目 shows only when
        /// there is no subject and the state is 0. Otherwise sign-in and sign-out show with the
        /// tile menu, plus start (state 0 or 1) or end (state 2).
        /// </summary>
        private void showExamPlan()
        {            
            lblExamStateName.Visible = false;            
            lblExamTimeCnt.Visible = false;   
            if (examPlan != null)
            {
                string state = getExamFlagName();                

                int modeId = Convert.ToInt32(examPlan["modeId"]);
                string orgName = examPlan["orgName"].ToString();
                string classroomName = examPlan["classroomName"].ToString();
                string modeName = examPlan["modeName"].ToString();
                string planName = examPlan["name"].ToString();
                string description = examPlan["description"].ToString();
                // beginTime and endTime are in validateExamPlan's yyyy-MM-dd HH:mm form, so
                // Substring(11) skips the date and the space and keeps only the HH:mm of the end.
                string planTime = examPlan["beginTime"].ToString() + "～" + examPlan["endTime"].ToString().Substring(11);
                string recordParams = "不录象";
                // Mode 1 is the one showExamSubjectCnt labels 理论考试; it shows no recording
                // parameters.
                if (modeId != 1)
                {
                    recordParams = "录制" + examPlan["recordCount"].ToString() + "次，每次" + examPlan["recordDuration"].ToString() + "秒；提前" + examPlan["recordOffset"].ToString() + "分钟拍照";
                }
                string subjectType = examPlan["subjectTypeName"].ToString();
                string subjectTitle = examPlan["subjectTitle"].ToString();
                string subjectDescription = examPlan["subjectDescription"].ToString();
                
                lblExamStateName.Visible = true;
                // The countdown label stays hidden once the plan has ended.
                if (examFlagId <= 2)
                {
                    lblExamTimeCnt.Visible = true;
                }
                txOrgName.Text = orgName;
                txClassroomName.Text = classroomName;
                txModeName.Text = modeName;
                txPlanName.Text = planName;
                txPlanDescription.Text = description;
                txPlanTime.Text = planTime;
                txRecordParams.Text = recordParams;                
                txSubjectType.Text = subjectType;
                txSubjectTitle.Text = subjectTitle;
                txSubjectDescription.Text = subjectDescription;
                lblExamStateName.Text = state;
                // Runs after txSubjectDescription is set, so that in mode 1 the question count
                // replaces the description text.
                showExamSubjectCnt();
                
                int subjectId = Convert.ToInt32(examPlan["subjectId"]);
                if ((subjectId <= 0) || (examFlagId >= 3))
                {                    
                    btnSignin.Visible = false;
                    btnSignout.Visible = false;
                    btnExamBegin.Visible = false;
                    btnExamEnd.Visible = false;
                    lvUser.ContextMenuStrip = null;

                    if ((subjectId <= 0) && (examFlagId == 0))
                    {
                        btnSelectSubject.Visible = true;
                    }
                    else
                    {
                        btnSelectSubject.Visible = false;
                    }
                }
                else
                {
                    btnSelectSubject.Visible = false;
                    btnSignin.Visible = true;
                    btnSignout.Visible = true;
                    lvUser.ContextMenuStrip = contextMenuStripUser;
                    if (examFlagId == 2)
                    {
                        btnExamBegin.Visible = false;
                        btnExamEnd.Visible = true;
                    }
                    else
                    {
                        btnExamBegin.Visible = true;
                        btnExamEnd.Visible = false;
                    }
                }
            }
            else
            {                
                btnSelectSubject.Visible = false;
                btnSignin.Visible = false;
                btnSignout.Visible = false;
                btnExamBegin.Visible = false;
                btnExamEnd.Visible = false;
            }
        }

        /// <summary>
        /// In mode 1 only, overwrites the subject description box with the question count. A null
        /// or empty examSubjects gives 共0题.
        /// </summary>
        private void showExamSubjectCnt()
        {
            if ((examPlan != null) && (Convert.ToInt32(examPlan["modeId"]) == 1))
            {
                int cnt = 0;
                if ((examSubjects != null) && (examSubjects.Count > 0))
                {
                    cnt = examSubjects.Count;
                }
                string desc = "理论考试，共" + cnt.ToString() + "题";
                txSubjectDescription.Text = desc;
            }
        }

        /// <summary>
        /// Builds the tile text (Name) and tooltip text (Id) for one result; index 0 is shown as
        /// 1、. After a client logs on, the title gains the client name up to its first '_' and
        /// upload counters shown as uploaded/recorded, video first, then image. For example, abc_7
        /// with 1 of 2 videos and 0 of 3 images gives Name[abc-1/2-0/3]. The sign-in state name is
        /// added when signinStateId &gt; 0, and the sign-out name only when the sign-in state is
        /// exactly 1.
        /// </summary>
        private ListItem makeResultItem(int index, JObject item)
        {
            ListItem li = new ListItem();
            string loginName = item["loginName"].ToString();
            string userName = item["userName"].ToString();
            string userSex = item["userSex"].ToString();
            // A blank sex defaults to 男 in the tooltip.
            if (string.IsNullOrWhiteSpace(userSex))
            {
                userSex = "男";
            }
            string userJobNo = item["userJobNo"].ToString();
            string userCardId = item["userCardId"].ToString();            
            string stateName = item["stateName"].ToString();

            string clientChatUser = item["clientChatUser"].ToString();
            string userTitle = userName;
            if (!string.IsNullOrWhiteSpace(clientChatUser))
            {
                int pos = clientChatUser.IndexOf("_");
                // pos > 0 keeps whole any name with no '_' or with a leading '_'.
                if (pos > 0)
                {
                    clientChatUser = clientChatUser.Substring(0, pos);
                }
                int videoCount = Convert.ToInt32(item["videoCount"]);
                int videoUpCount = Convert.ToInt32(item["videoUpCount"]);
                int imageCount = Convert.ToInt32(item["imageCount"]);
                int imageUpCount = Convert.ToInt32(item["imageUpCount"]);
                userTitle += "[" + clientChatUser + "-" + videoUpCount.ToString() + "/" + videoCount.ToString() + "-" + imageUpCount.ToString() + "/" + imageCount.ToString() + "]";
            }

            int id = index + 1;
            string name1 = id.ToString() + "、" + userTitle + "\r\n" + stateName;
            string name2 = id.ToString() + "、" + userTitle + "【" + userSex + "】" + "\r\n" + loginName;

            if (!string.IsNullOrWhiteSpace(userJobNo))
            {
                name2 += "\r\n" + userJobNo;
            }
            if (!string.IsNullOrWhiteSpace(userCardId))
            {
                name2 += "\r\n" + userCardId;
            }
            name2 += "\r\n" + stateName;
            int signinStateId = Convert.ToInt32(item["signinStateId"]);
            if (signinStateId > 0)
            {
                string signinStateName = item["signinStateName"].ToString();
                name1 = name1 + "-" + signinStateName;
                name2 = name2 + "-" + signinStateName;
                // State 1 is the only sign-in state doSignout accepts, so only it can carry a
                // sign-out label.
                if (signinStateId == 1)
                {
                    int signoutStateId = Convert.ToInt32(item["signoutStateId"]);
                    if (signoutStateId > 0)
                    {
                        string signoutStateName = item["signoutStateName"].ToString();
                        name1 = name1 + "-" + signoutStateName;
                        name2 = name2 + "-" + signoutStateName;
                    }
                }
            }

            // Every caller in this class uses Id as the tooltip and Name as the tile text.
            li.Id = name2;
            li.Name = name1;
            return li;
        }

        /// <summary>
        /// Asks the face device to start its sign-in task for this plan. It sends only when a
        /// subject id, a subject title and a face-check task id are all present; otherwise nothing
        /// is sent. The message is '#'-separated with the task id last, and device sign-ins come
        /// back through doDeviceSignin.
        /// </summary>
        private void noticeToFaceDevice()
        {
            int subjectId = Convert.ToInt32(examPlan["subjectId"]);
            string subjectTitle = examPlan["subjectTitle"].ToString();
            int faceCheckTaskId = Convert.ToInt32(examPlan["faceCheckTaskId"]);
            if ((subjectId > 0) && !string.IsNullOrWhiteSpace(subjectTitle) && (faceCheckTaskId > 0))
            {
                string msgData = "1#评测考试签到#" + faceCheckTaskId.ToString();
                zmqHelper.SendToDevice(msgData);
            }
        }

        #endregion

        #region For Result

        /// <summary>
        /// Clears the tiles, face images and cached arrays, then fetches the plan with its results
        /// and questions. On success the state resets to 0 and these steps run in order: validate
        /// times and limits, notify the face device, show details and buttons, then build the
        /// tiles. Building the tiles may raise the state to 1 and ends by starting the timers. A
        /// blank reply or a failed post only shows a message and leaves the tiles cleared.
        /// </summary>
        private void loadExamPlanDetails(int examPlanId)
        {
            if (loading) { return; }

            lvUser.Items.Clear();
            RaltaFen.Utils.ResetImageList(imageListUser, 2);
            if ((examResults != null) && (examResults.Count > 0))
            {
                examResults.Clear();
            }
            if ((examSubjects != null) && (examSubjects.Count > 0))
            {
                examSubjects.Clear();
            }

            string uri = "/hw/examPlanService/getWithDetailsByPlanId.action";
            
            NameValueCollection nv = new NameValueCollection();
            nv.Add("planId", examPlanId.ToString());

            loading = true;
            AppHttp.Post(this.ParentForm, "加载评测考试信息", uri, nv, delegate (string data)
            {
                loading = false;
                try
                {
                    bool ret = false;
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        JObject jo = JObject.Parse(data);
                        if (jo != null)
                        {
                            ret = true;
                            examPlan = jo;
                            examFlagId = 0;
                            // Missing arrays are replaced by empty ones, so later Count checks and
                            // loops do not meet null.
                            examResults = (JArray)jo["examResults"];
                            examSubjects = (JArray)jo["examSubjects"];
                            if (examResults == null)
                            {
                                examResults = new JArray { };
                            }                            
                            if (examSubjects == null)
                            {
                                examSubjects = new JArray { };
                            }                            
                            // Order matters: validateExamPlan must rewrite the times before
                            // showExamPlan formats them and before the timers compare them with
                            // host time.
                            validateExamPlan();                            
                            noticeToFaceDevice();     
                            showExamPlan();
                            showExamSubjectCnt();
                            showExamResults();
                        }
                    }
                    if (!ret)
                    {
                        MessageBox.Show(this, "加载评测考试信息失败", "提醒");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "加载评测考试信息出错：" + ex.Message, "提醒");
                }

            }, delegate (string msg)
            {
                loading = false;
                MessageBox.Show(this, "加载评测考试信息失败：" + msg, "提醒");
            });
        }

        /// <summary>
        /// Builds one tile per result in array order. It adds zeroed bookkeeping fields (client
        /// name, per-type counts and upload counts) that makeResultItem and the file handlers read.
        /// If anyone is already signed in, the state moves to 1 and subject choice is hidden. With
        /// no results, only a message is shown and the timers are not started.
        /// </summary>
        private void showExamResults()
        {
            if (examResults.Count > 0)
            {
                List<ListViewItem> items = new List<ListViewItem> { };
                List<ListItem> userFaceItems = new List<ListItem> { };
                bool hasSigninStuff = false;
                for (int i = 0; i < examResults.Count; i++)
                {
                    JObject jo = (JObject)examResults[i];
                    jo.Add("clientChatUser", "");
                    jo.Add("videoCount", 0);
                    jo.Add("imageCount", 0);
                    jo.Add("docCount", 0);
                    jo.Add("videoUpCount", 0);
                    jo.Add("imageUpCount", 0);
                    jo.Add("docUpCount", 0);
                    jo.Add("userFaceFileName", "");
                    int signinStateId = Convert.ToInt32(jo["signinStateId"]);
                    if (signinStateId > 0)
                    {
                        hasSigninStuff = true;
                    }

                    ListItem li = makeResultItem(i, jo);
                    ListViewItem item = new ListViewItem(li.Name, 0);
                    item.ToolTipText = li.Id;
                    item.Tag = jo;                  
                    items.Add(item);

                    string userFace = jo["userFace"].ToString();
                    string userLastModified = jo["userLastModified"].ToString();
                    if (!string.IsNullOrWhiteSpace(userFace) && !string.IsNullOrWhiteSpace(userLastModified))
                    {
                        ListItem imageItem = new ListItem();
                        imageItem.Id = userFace;
                        imageItem.Name = userLastModified;
                        // Tag holds the tile this face image belongs to.
                        imageItem.Tag = item;

                        userFaceItems.Add(imageItem);

                    }
                }

                // Sets examFlagId directly instead of calling toggleExamState, so no message goes
                // to clients and showExamPlan is not run again. Only the state label and the
                // subject button change.
                if (hasSigninStuff)
                {
                    examFlagId = 1;
                    examPlan["examFlag"] = examFlagId;
                    lblExamStateName.Text = "签到中";

                    btnSelectSubject.Visible = false;
                }
                
                lvUser.Items.AddRange(items.ToArray());
                // Faces that have both a key and a modified stamp go to contentLoader, whose
                // success callback calls showExamResultsComplete. If there are none, it is called
                // at once. If loading fails, only a message is shown and the timers do not start.
                if (userFaceItems.Count > 0)
                {
                    contentLoader.Start(userFaceItems, delegate (string contentData)
                    {
                        showExamResultsComplete();
                    }, delegate (string msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    });
                }
                else
                {
                    showExamResultsComplete();
                }
            }
            else
            {
                MessageBox.Show(this, "该评测考试没有人报名", "提醒");
            }
        }

        /// <summary>
        /// Final step of a plan load: start the countdown and queue timers, tell clients the plan
        /// name, and show the operator the next step. The tip is assembled in pieces: a subject
        /// line, then face-device or manual sign-in advice depending on faceCheckTaskId. Errors are
        /// swallowed.
        /// </summary>
        private void showExamResultsComplete()
        {
            try
            {
                if (examPlan != null)
                {
                    startExamPlanTimer();
                    startExamResultTimer();

                    string planName = examPlan["name"].ToString();
                    string msgData = "ExamPlanActionSelectPlan#" + planName;
                    zmqHelper.SendToClient(msgData);

                    string tips = "考试信息及人员人脸加载完成";
                    int subjectId = Convert.ToInt32(examPlan["subjectId"]);                    
                    if (subjectId > 0)
                    {
                        tips += "\r\n考试题目已指定\r\n请";
                    }
                    else
                    {
                        tips += "\r\n考试还未指定题目，请先指定题目\r\n然后";
                    }

                    int faceCheckTaskId = Convert.ToInt32(examPlan["faceCheckTaskId"]);
                    if (faceCheckTaskId > 0)
                    {
                        tips += "在人脸识别机上进行刷脸签到，以便开始考试";
                    }
                    else
                    {
                        tips += "进行手动签到，以便开始考试";
                    }
                    MessageBox.Show(tips, "提示");
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks the server to assign a subject to the plan. The reply is accepted only with a
        /// positive subjectId, a title and a registerCount of exactly 1. It then replaces examPlan
        /// wholesale, is validated and shown again, and clients and the face device are told.
        /// examFlagId is left unchanged.
        /// </summary>
        private void randomSubject()
        {
            if (examPlan != null)
            {
                if (loading) { return; }

                string examPlanId = examPlan["id"].ToString();
                string uri = "/hw/examPlanService/setSubject.action";

                NameValueCollection nv = new NameValueCollection();
                nv.Add("id", examPlanId);
                nv.Add("userId", AppEnv.USER_ID);

                loading = true;
                AppHttp.Post(this.ParentForm, "指定题目", uri, nv, delegate (string data)
                {
                    loading = false;
                    try
                    {
                        bool ret = false;
                        if (!string.IsNullOrWhiteSpace(data))
                        {
                            JObject jo = JObject.Parse(data);
                            int subjectId = Convert.ToInt32(jo["subjectId"]);
                            string subjectTitle = jo["subjectTitle"].ToString();
                            int registerCount = Convert.ToInt32(jo["registerCount"]);
                            int faceCheckTaskId = Convert.ToInt32(jo["faceCheckTaskId"]);
                            if ((subjectId > 0) && !string.IsNullOrWhiteSpace(subjectTitle) && (registerCount == 1))
                            {
                                examPlan = jo;
                                // examSubjects comes from the new reply and may be null;
                                // showExamSubjectCnt treats null as zero questions.
                                examSubjects = (JArray)examPlan["examSubjects"];
                                // The local results, with their added fields, replace whatever the
                                // reply holds under examResults, so clientLoginReq later
                                // serialises the current list.
                                if (examResults != null)
                                {
                                    examPlan["examResults"] = examResults;
                                }
                                validateExamPlan();                                
                                showExamPlan();

                                string msgData = "ExamPlanActionSelectSubject#" + subjectTitle;
                                zmqHelper.SendToClient(msgData);

                                noticeToFaceDevice();

                                ret = true;
                            }
                        }
                        if (!ret)
                        {
                            MessageBox.Show(this, "指定题目失败", "提醒");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "提醒");
                    }

                }, delegate (string msg)
                {
                    loading = false;
                    MessageBox.Show(this, msg, "提醒");
                });
            }
        }

        /// <summary>
        /// Disposes any previous timer first, so only one countdown timer exists. The label is
        /// refreshed once right away instead of waiting a second for the first tick.
        /// </summary>
        private void startExamPlanTimer()
        {
            stopExamPlanTimer();

            examPlanTimer = new System.Windows.Forms.Timer();
            examPlanTimer.Interval = 1000;
            examPlanTimer.Tick += new EventHandler(this.ExamPlanTimer_Tick);
            showExamTimeCnt();
            examPlanTimer.Start();
        }

        /// <summary>
        /// Does nothing when no timer exists; otherwise stops, disposes and forgets it.
        /// </summary>
        private void stopExamPlanTimer()
        {
            if (examPlanTimer != null)
            {
                examPlanTimer.Stop();
                examPlanTimer.Dispose();
                examPlanTimer = null;
            }
        }

        /// <summary>
        /// Stops the timer while working and restarts it only while the state is 2 or lower, so
        /// once the plan reaches 3 the countdown stops for good. With no plan or no results it
        /// returns without restarting.
        /// </summary>
        private void ExamPlanTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                examPlanTimer.Stop();

                if (examPlan == null) { return; }
                if (examResults == null) { return; }

                if (examFlagId <= 2)
                {
                    showExamTimeCnt();
                    examPlanTimer.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the state forward only: a flag not above the current state is ignored, so the
        /// countdown can call this every second without effect. For example, at state 1 a flag of 2
        /// stores 2, refreshes the buttons and tells clients the exam has started; a later flag of
        /// 1 or 2 does nothing. Reaching 3 sends the stop message.
        /// </summary>
        private void toggleExamState(int flag)
        {
            if (flag > examFlagId)
            {
                examFlagId = flag;
                examPlan["examFlag"] = examFlagId;
                showExamPlan();

                if (flag == 2)
                {
                    string msgData = "ExamPlanActionStartExam#开始考试";
                    zmqHelper.SendToClient(msgData);
                }
                else if (flag == 3)
                {
                    string msgData = "ExamPlanActionStopExam#结束考试";
                    zmqHelper.SendToClient(msgData);
                }
            }
        }

        /// <summary>
        /// Each second, compares host time with the plan window. Before the start it keeps the
        /// current state, inside the window it asks for state 2, and after the end for state 3;
        /// toggleExamState ignores anything not higher. It then counts down to the start while the
        /// state is 0 or 1, or to the end at state 2, and leaves the label empty otherwise.
        /// </summary>
        private void showExamTimeCnt()
        {
            try
            {
                if (examFlagId <= 2)
                {
                    string timeCnt = "";
                    DateTime nowTime = zmqHelper.GetHostNow();
                    DateTime beginTime = Convert.ToDateTime(examPlan["beginTime"]);
                    DateTime endTime = Convert.ToDateTime(examPlan["endTime"]);

                    int flagId = 0;
                    // A host time exactly equal to beginTime falls into the middle branch and
                    // starts the exam.
                    if (nowTime < beginTime)
                    {
                        flagId = examFlagId;
                    }
                    else if (nowTime > endTime)
                    {
                        flagId = 3;
                    }
                    else
                    {
                        flagId = 2;
                    }

                    toggleExamState(flagId);

                    TimeSpan ts = System.TimeSpan.Zero;
                    // States 0 and 1 both count down to the start. If state 2 was set by hand
                    // before the start, the count runs to the end instead.
                    if (examFlagId <= 1)
                    {
                        if (nowTime < beginTime)
                        {
                            ts = beginTime.Subtract(nowTime);
                        }
                    }
                    else if (examFlagId == 2)
                    {
                        if (nowTime < endTime)
                        {
                            ts = endTime.Subtract(nowTime);
                        }
                    }

                    // Larger units appear once any larger unit is non-zero. So 1 hour and 5
                    // seconds reads 还剩1小时0分5秒, and 45 seconds reads 还剩45秒.
                    if (ts != System.TimeSpan.Zero)
                    {
                        timeCnt = "还剩";
                        if (ts.Days > 0)
                        {
                            timeCnt += ts.Days.ToString() + "天";
                        }
                        if (ts.Days > 0 || ts.Hours > 0)
                        {
                            timeCnt += ts.Hours.ToString() + "小时";
                        }
                        if (ts.Days > 0 || ts.Hours > 0 || ts.Minutes > 0)
                        {
                            timeCnt += ts.Minutes.ToString() + "分";
                        }
                        timeCnt += ts.Seconds.ToString() + "秒";                        
                    }

                    lblExamTimeCnt.Text = timeCnt;
                }
            }
            catch { }
        }

        /// <summary>
        /// Restarting goes through stopExamResultTimer, which also empties all three queues;
        /// btnSelectPlan_Click refuses to load a new plan while any queue holds work.
        /// </summary>
        private void startExamResultTimer()
        {
            stopExamResultTimer();

            examResultTimer = new System.Windows.Forms.Timer();
            examResultTimer.Interval = 300;
            examResultTimer.Tick += new EventHandler(this.ExamResultTimer_Tick);
            examResultTimer.Start();
        }

        /// <summary>
        /// Clears the queues even when no timer exists, so any pending background requests are
        /// dropped.
        /// </summary>
        private void stopExamResultTimer()
        {
            if (examResultTimer != null)
            {
                examResultTimer.Stop();
                examResultTimer.Dispose();
                examResultTimer = null;
            }

            examResultSignoutQueue.Clear();
            examResultDatumQueue.Clear();
            examResultDatumFileQueue.Clear();
        }

        /// <summary>
        /// Runs at most one queued request per tick, and none while another request is in flight.
        /// loading is set before dispatch so the next tick waits; the exec methods' HTTP callbacks
        /// clear it, and it is cleared here when all queues are empty or dispatch throws. Within a
        /// tick, a waiting sign-out goes before a datum record, and a datum record before a file
        /// upload.
        /// </summary>
        private void ExamResultTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (loading)
                {
                    return;
                }

                loading = true;
                if ((examResultSignoutQueue != null) && (examResultSignoutQueue.Count > 0))
                {
                    ListItem liReq = (ListItem)examResultSignoutQueue.Dequeue();
                    execExamResultSignout(liReq); 
                }
                else if ((examResultDatumQueue != null) && (examResultDatumQueue.Count > 0))
                {
                    ListItem liReq = (ListItem)examResultDatumQueue.Dequeue();
                    execExamResultDatum(liReq);
                }
                else if ((examResultDatumFileQueue != null) && (examResultDatumFileQueue.Count > 0))
                {
                    ListItem liReq = (ListItem)examResultDatumFileQueue.Dequeue();
                    execExamResultDatumFile(liReq);
                }
                else
                {
                    loading = false;
                }
            }
            catch { loading = false; }
        }

        /// <summary>
        /// Returns the selected tile's index, which is also its examResults position, or -1 after
        /// telling the operator why. The checks run in order: no plan, no subject, plan ended, no
        /// tile selected.
        /// </summary>
        private int getSelectedResultIndex()
        {
            int index = -1;
            if (examPlan == null)
            {
                MessageBox.Show("请先选择考试", "提醒");
            }
            else if (Convert.ToInt32(examPlan["subjectId"]) <= 0)
            {
                MessageBox.Show("请先指定题目", "提醒");
            }
            else if (examFlagId >= 3)
            {
                MessageBox.Show("考试已结束", "提醒");
            }
            else if (this.lvUser.SelectedItems != null && this.lvUser.SelectedItems.Count > 0)
            {
                index = this.lvUser.SelectedItems[0].Index;
            }
            else
            {
                MessageBox.Show("请先选择人员", "提醒");
            }
            return index;
        }

        /// <summary>
        /// Manual sign-in: pick a sign-in state, then a face picture, upload it, then save the
        /// sign-in on the server. Each step runs only if the previous one succeeded, and cancelling
        /// a picker ends the chain quietly.
        /// </summary>
        private void doSignin()
        {
            int selectedResultIndex = getSelectedResultIndex();
            if (selectedResultIndex >= 0)
            {
                JObject examResult = (JObject)examResults[selectedResultIndex];
                int signinStateId = Convert.ToInt32(examResult["signinStateId"]);
                string userName = examResult["userName"].ToString();
                // Preselects the person's current sign-in state id.
                SelectResult sr = AppUtils.SelectItems((FormBase)this.ParentForm, this.signinStates, "选择【" + userName + "】签到状态", signinStateId.ToString());
                if (sr != null && sr.SelectedItem != null)
                {
                    string signinStateIdZZ = sr.SelectedItem.Id;
                    string signinStateNameZZ = sr.SelectedItem.Name;                    
                    selectSigninFace(selectedResultIndex, examResult, signinStateIdZZ, signinStateNameZZ);
                }
            }
        }

        /// <summary>
        /// Only jpg, png, bmp and gif files can be picked. The face value returned by the upload is
        /// passed on with a confidence of 0.0.
        /// </summary>
        private void selectSigninFace(int selectedResultIndex, JObject examResult, string signinStateId, string signinStateName)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "请选择图片";
            ofd.Filter = "JPG图片|*.jpg|PNG图片|*.png|BMP图片|*.bmp|Gif图片|*.gif";
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string srcFile = ofd.FileName;
                setSigninFaceFile(selectedResultIndex, examResult, srcFile, true, delegate (string signinFace)
                {
                    setExamResultSignin(selectedResultIndex, examResult, signinStateId, signinStateName, signinFace, 0.0);
                });
            }
        }

        /// <summary>
        /// Uploads the picture as the signinFace field of the result's ExamResult record. Nothing
        /// happens, and no callback fires, when GetMimeType returns a blank type. A non-blank reply
        /// is stored as the record's signinFace and the tile is redrawn before successDelegate
        /// receives it. A blank reply, an exception or a failed upload goes to failureDelegate;
        /// needFeedback only controls the message boxes.
        /// </summary>
        public void setSigninFaceFile(int selectedResultIndex, JObject examResult, string srcFile, bool needFeedback = true, HttpUtils.SuccessDelegate successDelegate = null, HttpUtils.FailureDelegate failureDelegate = null)
        {
            // The time is taken before the upload, so lastModified records when the upload
            // started.
            DateTime nowTime = zmqHelper.GetHostNow();
            string fileName = srcFile;
            string contentType = RaltaFen.Utils.GetMimeType(Path.GetExtension(fileName).ToLower());
            string examResultId = examResult["id"].ToString();
            string entity = "ExamResult";
            string idField = "signinFace";
            if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(contentType))
            {
                loading = true;
                AppHttp.Upload(this.ParentForm, "上传签到人脸", entity, idField, examResultId, fileName, contentType, delegate (string data)
                {
                    loading = false;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(data))
                        {
                            examResult[idField] = data;
                            examResult["lastModified"] = nowTime.ToString("yyyy-MM-dd HH:mm");
                            ListItem li = makeResultItem(selectedResultIndex, examResult);
                            ListViewItem item = this.lvUser.Items[selectedResultIndex];
                            item.Text = li.Name;
                            item.ToolTipText = li.Id;
                            item.Tag = examResult;
                            if (needFeedback)
                            {
                                MessageBox.Show("上传签到人脸成功", "提醒");
                            }
                            if (successDelegate != null)
                            {
                                successDelegate(data);
                            }
                        }
                        else
                        {
                            if (needFeedback)
                            {
                                MessageBox.Show("上传签到人脸失败", "提醒");
                            }
                            if (failureDelegate != null)
                            {
                                failureDelegate("上传签到人脸失败");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(ex.Message, "提醒");
                        }
                        if (failureDelegate != null)
                        {
                            failureDelegate(ex.Message);
                        }
                    }

                }, delegate (string msg)
                {
                    loading = false;
                    try
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(msg, "提醒");
                        }
                        if (failureDelegate != null)
                        {
                            failureDelegate(msg);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(ex.Message, "提醒");
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Saves the sign-in on the server with state 2 已签到 and the current operator as teacher.
        /// The server signals success by echoing the result id, and only then does doSigninEnd
        /// update the record, the tile and the clients. Any other reply, an exception or a failed
        /// post is reported through the message box and failureDelegate, as the flags allow.
        /// </summary>
        public void setExamResultSignin(int selectedResultIndex, JObject examResult, string signinStateId, string signinStateName, string signinFace, double faceConfidence, bool needFeedback = true, HttpUtils.SuccessDelegate successDelegate = null, HttpUtils.FailureDelegate failureDelegate = null)
        {
            string planId = examPlan["id"].ToString();
            string resultId = examResult["id"].ToString();
            string userId = examResult["userId"].ToString();
            string cameraNo = examResult["cameraNo"].ToString();
            
            string examTeacherId = AppEnv.USER_ID;
            string examTeacherName = AppEnv.USER_NAME;
            string stateId = "2";
            string stateName = "已签到";

            string uri = "/hw/examResultService/setSignin.action";
            NameValueCollection nv = new NameValueCollection();
            nv.Add("planId", planId);
            nv.Add("resultId", resultId);
            nv.Add("userId", userId);
            nv.Add("cameraNo", cameraNo);
            nv.Add("signinStateId", signinStateId);
            nv.Add("signinStateName", signinStateName);
            nv.Add("signinFace", signinFace);
            nv.Add("faceConfidence", faceConfidence.ToString());
            nv.Add("stateId", stateId);
            nv.Add("stateName", stateName);
            nv.Add("examTeacherId", examTeacherId);
            nv.Add("examTeacherName", examTeacherName);

            loading = false;
            AppHttp.Post(this.ParentForm, "保存签到信息", uri, nv, delegate (string data)
            {
                loading = false;
                try
                {
                    if (data.Equals(resultId))
                    {
                        doSigninEnd(selectedResultIndex, examResult, signinStateId, signinStateName);
                        if (needFeedback)
                        {
                            MessageBox.Show("签到成功", "提示");
                        }
                        if (successDelegate != null)
                        {
                            successDelegate("签到成功");
                        }
                    }
                    else
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show("签到失败", "提醒");
                        }
                        if (failureDelegate != null)
                        {
                            failureDelegate("签到失败");
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(ex.Message, "提醒");
                    }
                    if (failureDelegate != null)
                    {
                        failureDelegate(ex.Message);
                    }
                }

            }, delegate (string msg)
            {
                loading = false;
                if (needFeedback)
                {
                    MessageBox.Show(msg, "提醒");
                }
                if (failureDelegate != null)
                {
                    failureDelegate(msg);
                }
            });
        }

        /// <summary>
        /// Applies a successful sign-in locally. It copies the plan's subject fields into the
        /// result and records the sign-in state, time, state 2 and teacher, then redraws the tile.
        /// It lifts the plan from state 0 to 1 on the first sign-in and finally broadcasts the
        /// whole result, tagged with the plan state, to clients. Times keep minutes only.
        /// </summary>
        private void doSigninEnd(int selectedResultIndex, JObject examResult, string signinStateId, string signinStateName)
        {
            DateTime nowTime = zmqHelper.GetHostNow();
            string now = nowTime.ToString("yyyy-MM-dd HH:mm");
            examResult["subjectId"] = examPlan["subjectId"].ToString();
            examResult["subjectTypeId"] = examPlan["subjectTypeId"].ToString();
            examResult["subjectTypeName"] = examPlan["subjectTypeName"].ToString();
            examResult["subjectTitle"] = examPlan["subjectTitle"].ToString();
            examResult["subjectDescription"] = examPlan["subjectDescription"].ToString();
            examResult["subjectSrcImage"] = examPlan["subjectSrcImage"].ToString();
            examResult["subjectLastModified"] = examPlan["subjectLastModified"].ToString();

            examResult["signinStateId"] = signinStateId;
            examResult["signinStateName"] = signinStateName;
            examResult["signinTime"] = now;
            examResult["stateId"] = "2";
            examResult["stateName"] = "已签到";
            examResult["examTeacherId"] = AppEnv.USER_ID;
            examResult["examTeacherName"] = AppEnv.USER_NAME;
            examResult["examTime"] = now;

            ListItem li = makeResultItem(selectedResultIndex, examResult);
            ListViewItem item = this.lvUser.Items[selectedResultIndex];
            item.Text = li.Name;
            item.ToolTipText = li.Id;
            item.Tag = examResult;
            // Only the first sign-in changes the state; at 1 or later the plan state is left
            // alone.
            if (examFlagId < 1)
            {
                examFlagId = 1;
                examPlan["examFlag"] = examFlagId;
                showExamPlan();
            }
            examResult["planExamFlag"] = examFlagId;
            string req = examResult.ToString();
            zmqHelper.SendToClient("ExamPlanActionUserSignin#" + req);
        }

        /// <summary>
        /// Parses a device sign-in of exactly nine '#'-separated fields, read in order as
        /// bizTypeId, bizDataId, bizItemId, checkModeId, checkStateId, userId, userName, checkFace
        /// and faceSimilar. Any other field count is ignored, and so is any bizTypeId other than 1.
        /// A non-numeric number field throws, which ZmqReceivedMsg swallows.
        /// </summary>
        private void doDeviceSignin(string data)
        {
            string[] pp = data.Split(new char[] { '#' });
            if (pp.Length == 9)
            {
                int bizTypeId = Convert.ToInt32(pp[0]);
                int bizDataId = Convert.ToInt32(pp[1]);
                int bizItemId = Convert.ToInt32(pp[2]);
                int checkModeId = Convert.ToInt32(pp[3]);
                int checkStateId = Convert.ToInt32(pp[4]);
                int userId = Convert.ToInt32(pp[5]);
                string userName = pp[6];
                string checkFace = pp[7];
                double faceSimilar = Convert.ToDouble(pp[8]);
                if (bizTypeId == 1)
                {
                    doSubmitCheck(bizDataId, bizItemId, checkModeId, checkStateId, userId, userName, checkFace, faceSimilar);
                }
            }
        }

        /// <summary>
        /// Signs in every result whose userId matches, locally and to clients; the loop does not
        /// stop at the first match. The device's face value and similarity go straight into the
        /// record, and doSigninEnd does the rest. A userId of 0 or less does nothing.
        /// </summary>
        public void doSubmitCheck(int bizDataId, int bizItemId, int checkModeId, int checkStateId, int userId, string userName, string checkFace, double faceSimilar)
        {
            if ((userId > 0) && (examResults != null) && (examResults.Count > 0))
            {
                for (int i = 0; i < examResults.Count; i++)
                {
                    JObject examResult = (JObject)examResults[i];
                    int ex_userId = Convert.ToInt32(examResult["userId"]);
                    if (ex_userId == userId)
                    {
                        DateTime nowTime = zmqHelper.GetHostNow();
                        string now = nowTime.ToString("yyyy-MM-dd HH:mm");
                        int selectedResultIndex = i;

                        examResult["signinFace"] = checkFace;
                        examResult["lastModified"] = now;
                        examResult["faceConfidence"] = faceSimilar;
                        // Device sign-ins use state 1, the one that later allows a sign-out.
                        doSigninEnd(selectedResultIndex, examResult, "1", "参加");
                    }
                }
            }
        }

        /// <summary>
        /// Manual sign-out for the selected tile. It requires a sign-in state of exactly 1 and no
        /// earlier sign-out: 0 means not signed in, and anything above 1 needs no sign-out. The
        /// chosen state is sent at once with feedback, not queued.
        /// </summary>
        private void doSignout()
        {
            int selectedResultIndex = getSelectedResultIndex();
            if (selectedResultIndex >= 0)
            {
                JObject examResult = (JObject)examResults[selectedResultIndex];
                string planId = examResult["planId"].ToString();
                string resultId = examResult["id"].ToString();
                string modeId = examResult["planModeId"].ToString();
                string userName = examResult["userName"].ToString();

                int signinStateId = Convert.ToInt32(examResult["signinStateId"]);
                if (signinStateId <= 0)
                {                    
                    MessageBox.Show("人员【" + userName + "】还未签到，请先签到", "提醒");
                    return;
                }
                if (signinStateId > 1)
                {
                    string signinStateName = examResult["signinStateName"].ToString();
                    MessageBox.Show("人员【" + userName + "】签到状态为【" + signinStateName + "】，不用签退", "提醒");
                    return;
                }
                if (Convert.ToInt32(examResult["signoutStateId"]) > 0)
                {
                    MessageBox.Show("人员【" + userName + "】已签退过，不要重复签退", "提醒");
                    return;
                }

                SelectResult sr = AppUtils.SelectItems((FormBase)this.ParentForm, this.signoutStates, "选择【" + userName + "】签退状态", signinStateId.ToString());
                if (sr != null && sr.SelectedItem != null)
                {
                    string signoutStateId = sr.SelectedItem.Id;
                    string signoutStateName = sr.SelectedItem.Name;
                    reqExamResultSignout(selectedResultIndex, planId, resultId, modeId, signoutStateId, signoutStateName);
                }
            }
        }

        /// <summary>
        /// Packs a sign-out into a ListItem so the same request can run now or be replayed by the
        /// queue. Id is the row, Name the URI, Tag the form with state 3 已考试, and Tag2 the two
        /// flags. Manual sign-outs run at once with feedback; client submissions pass needFeedback
        /// false and needQueue true and wait for ExamResultTimer_Tick.
        /// </summary>
        private void reqExamResultSignout(int selectedResultIndex, string planId, string resultId, string modeId, string signoutStateId, string signoutStateName, string cameraNo = "0", string answerCodes = "", bool needFeedback = true, bool needQueue = false)
        {
            ListItem liReq = new ListItem(selectedResultIndex.ToString(), "/hw/examResultService/setSignout.action");
            NameValueCollection nv = new NameValueCollection();
            nv.Add("planId", planId);
            nv.Add("resultId", resultId);
            nv.Add("modeId", modeId);
            nv.Add("userId", AppEnv.USER_ID);
            nv.Add("signoutStateId", signoutStateId);
            nv.Add("signoutStateName", signoutStateName);
            nv.Add("cameraNo", cameraNo);
            nv.Add("stateId", "3");
            nv.Add("stateName", "已考试");
            nv.Add("answerCodes", answerCodes);
            liReq.Tag = nv;

            JObject jo = new JObject { };
            jo.Add("needFeedback", needFeedback);
            jo.Add("needQueue", needQueue);
            liReq.Tag2 = jo;

            if (needQueue)
            {
                examResultSignoutQueue.Enqueue(liReq);
            }
            else
            {
                execExamResultSignout(liReq);
            }
        }

        /// <summary>
        /// Posts a packed sign-out; success is an echoed result id, and the record and tile are
        /// then updated from the form values. Only with needFeedback are clients told and a message
        /// shown. On a wrong reply or a failed post, a background request (no feedback, queued)
        /// goes back into the sign-out queue and is retried on a later tick until it succeeds or
        /// the queues are cleared.
        /// </summary>
        private void execExamResultSignout(ListItem liReq)
        {
            int selectedResultIndex = Convert.ToInt32(liReq.Id);
            // The row is looked up by index when the request runs, not when it was queued.
            JObject examResult = (JObject)examResults[selectedResultIndex];

            string uri = liReq.Name; ;
            NameValueCollection nv = (NameValueCollection)liReq.Tag;
            string resultId = nv["resultId"].ToString();

            JObject jo = (JObject)liReq.Tag2;
            bool needFeedback = Convert.ToBoolean(jo["needFeedback"]);
            bool needQueue = Convert.ToBoolean(jo["needQueue"]);

            DateTime nowTime = zmqHelper.GetHostNow();
            string now = nowTime.ToString("yyyy-MM-dd HH:mm");

            loading = true;
            AppHttp.Post(this.ParentForm, "保存签退信息", uri, nv, delegate (string data)
            {
                loading = false;
                try
                {
                    if (data.Equals(resultId))
                    {
                        examResult["signoutStateId"] = Convert.ToInt32(nv["signoutStateId"]);
                        examResult["signoutStateName"] = nv["signoutStateName"].ToString();
                        examResult["signinTime"] = now;
                        examResult["cameraNo"] = Convert.ToInt32(nv["cameraNo"]);
                        examResult["stateId"] = Convert.ToInt32(nv["stateId"]);
                        examResult["stateName"] = nv["stateName"].ToString();

                        ListItem li = makeResultItem(selectedResultIndex, examResult);
                        ListViewItem item = this.lvUser.Items[selectedResultIndex];
                        item.Text = li.Name;
                        item.ToolTipText = li.Id;
                        item.Tag = examResult;
                        if (needFeedback)
                        {
                            examResult["planExamFlag"] = examFlagId;
                            string req = examResult.ToString();
                            zmqHelper.SendToClient("ExamPlanActionUserSignout#" + req);
                            MessageBox.Show("签退成功", "提示");
                        }
                    }
                    else if (needFeedback)
                    {
                        MessageBox.Show("签退失败", "提示");
                    }
                    else if (needQueue)
                    {
                        // Put back at the tail, so other waiting sign-outs run before this one is
                        // retried.
                        examResultSignoutQueue.Enqueue(liReq);
                    }
                }
                catch (Exception ex)
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(ex.Message, "提醒");
                    }
                }

            }, delegate (string msg)
            {
                loading = false;
                try
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                    else if (needQueue)
                    {
                        examResultSignoutQueue.Enqueue(liReq);
                    }
                }
                catch (Exception ex)
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(ex.Message, "提醒");
                    }
                }
            });
        }

        /// <summary>
        /// Prepares a file record for a client upload. The next number for this type is the stored
        /// typeKey+Count plus one, and the record name is the alias plus that number; with
        /// videoCount 2 the name is 录像3. The form carries id 0, the client path from clientFile and
        /// fixed font and client-type values. Tag2 keeps typeKey, alias, the new count and the
        /// flags; by default the request is queued without feedback.
        /// </summary>
        private void reqExamResultDatum(int resultIndex, JObject examResult, int typeId, string typeName, string typeKey, string typeAlias, string fileName, bool needFeedback = false, bool needQueue = true)
        {
            string resultId = examResult["id"].ToString();
            string planId = examResult["planId"].ToString();
            string userId = examResult["userId"].ToString();
            string userName = examResult["userName"].ToString();
            string datumKey = typeKey + "Count";
            int datumCnt = Convert.ToInt32(examResult[datumKey]);
            datumCnt++;
            string datumName = typeAlias + datumCnt.ToString();

            ListItem liReq = new ListItem(resultIndex.ToString(), "/hw/examResultDatumService/set.action");
            NameValueCollection nv = new NameValueCollection();
            nv.Add("id", "0");
            nv.Add("planId", planId);
            nv.Add("resultId", resultId);
            nv.Add("name", datumName);
            nv.Add("typeId", typeId.ToString());
            nv.Add("typeNmae", typeName);
            nv.Add("examFontId", "1");
            nv.Add("examFontName", "通用");
            nv.Add("clientTypeId", "5");
            nv.Add("srcFile", fileName);
            nv.Add("userId", userId);
            nv.Add("userName", userName);
            liReq.Tag = nv;

            JObject jo = new JObject { };
            jo.Add("typeKey", typeKey);
            jo.Add("typeAlias", typeAlias);
            jo.Add("datumCnt", datumCnt);
            jo.Add("needFeedback", needFeedback);
            jo.Add("needQueue", needQueue);
            liReq.Tag2 = jo;

            if (needQueue)
            {
                examResultDatumQueue.Enqueue(liReq);
            }
            else
            {
                execExamResultDatum(liReq);
            }
        }

        /// <summary>
        /// Posts a file record, and a reply whose id is above 0 counts as saved. The new count is
        /// then stored as typeKey+Count, the tile is redrawn, and the returned record goes to
        /// reqExamResultDatumFile with the same flags so its file upload follows. Other replies, or
        /// failed posts, put a background request back at the end of this queue.
        /// </summary>
        private void execExamResultDatum(ListItem liReq)
        {
            int selectedResultIndex = Convert.ToInt32(liReq.Id);
            JObject examResult = (JObject)examResults[selectedResultIndex];

            string uri = liReq.Name; ;
            NameValueCollection nv = (NameValueCollection)liReq.Tag;

            JObject jo = (JObject)liReq.Tag2;
            string typeKey = jo["typeKey"].ToString();
            string typeAlias = jo["typeAlias"].ToString();
            string datumKey = typeKey + "Count";
            int datumCnt = Convert.ToInt32(jo["datumCnt"]);
            bool needFeedback = Convert.ToBoolean(jo["needFeedback"]);
            bool needQueue = Convert.ToBoolean(jo["needQueue"]);

            DateTime nowTime = zmqHelper.GetHostNow();
            string now = nowTime.ToString("yyyy-MM-dd HH:mm");

            loading = true;
            AppHttp.Post(this.ParentForm, "保存文件信息", uri, nv, delegate (string data)
            {
                loading = false;
                try
                {
                    JObject jo2 = JObject.Parse(data);
                    if (Convert.ToInt32(jo2["id"]) > 0)
                    {
                        // The count is stored only on success, so a failed record keeps the old
                        // count.
                        examResult[datumKey] = datumCnt;

                        ListItem liItem = makeResultItem(selectedResultIndex, examResult);
                        ListViewItem item = this.lvUser.Items[selectedResultIndex];
                        item.Text = liItem.Name;
                        item.ToolTipText = liItem.Id;
                        item.Tag = examResult;

                        reqExamResultDatumFile(selectedResultIndex, examResult, jo2, typeKey, typeAlias, needFeedback, needQueue);
                    }
                    else if (needFeedback)
                    {
                        MessageBox.Show("保存文件信息失败", "提醒");
                    }
                    else if (needQueue)
                    {
                        examResultDatumQueue.Enqueue(liReq);
                    }
                }
                catch (Exception ex)
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(ex.Message, "提醒");
                    }
                }

            }, delegate (string msg)
            {
                loading = false;
                try
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                    else if (needQueue)
                    {
                        examResultDatumQueue.Enqueue(liReq);
                    }
                }
                catch (Exception ex)
                {
                    if (needFeedback)
                    {
                        MessageBox.Show(ex.Message, "提醒");
                    }
                }
            });
        }

        /// <summary>
        /// Packs the upload of one saved file record: Id is the row, Name the typeKey, Tag the
        /// server's record JSON, and Tag2 the alias and flags. Queued by default, it runs after any
        /// pending sign-outs and records.
        /// </summary>
        private void reqExamResultDatumFile(int resultIndex, JObject examResult, JObject datum, string typeKey, string typeAlias, bool needFeedback = false, bool needQueue = true)
        {
            ListItem liReq = new ListItem(resultIndex.ToString(), typeKey);
            liReq.Tag = datum;

            JObject jo = new JObject { };
            jo.Add("typeKey", typeKey);
            jo.Add("typeAlias", typeAlias);
            jo.Add("needFeedback", needFeedback);
            jo.Add("needQueue", needQueue);
            liReq.Tag2 = jo;

            if (needQueue)
            {
                examResultDatumFileQueue.Enqueue(liReq);
            }
            else
            {
                execExamResultDatumFile(liReq);
            }
        }

        /// <summary>
        /// Uploads the local file of a saved record as its content field. A non-blank reply is
        /// stored as the record's content, typeKey+UpCount goes up by one, and the tile shows the
        /// new uploaded count. A blank reply or a failed upload puts a background request back in
        /// the file queue.
        /// </summary>
        private void execExamResultDatumFile(ListItem liReq)
        {
            int selectedResultIndex = Convert.ToInt32(liReq.Id);
            JObject examResult = (JObject)examResults[selectedResultIndex];
            JObject datum = (JObject)liReq.Tag;

            JObject jo = (JObject)liReq.Tag2;
            string typeKey = jo["typeKey"].ToString();
            string typeAlias = jo["typeAlias"].ToString();
            string datumKey = typeKey + "UpCount";
            // UpCount is read when the request runs, not when it was queued.
            int datumUpCnt = Convert.ToInt32(examResult[datumKey]);
            datumUpCnt++;
            bool needFeedback = Convert.ToBoolean(jo["needFeedback"]);
            bool needQueue = Convert.ToBoolean(jo["needQueue"]);
            
            DateTime nowTime = zmqHelper.GetHostNow();
            string now = nowTime.ToString("yyyy-MM-dd HH:mm");

            string id = datum["id"].ToString();
            string fileName = datum["srcFile"].ToString();
            // The local path is the folder from GetAppCustomPath("hw", "ExamFile") joined with the
            // record's srcFile, which clientFile built as a client-name folder plus the file name.
            fileName = RaltaFen.Utils.GetAppCustomPath("hw", "ExamFile") + Path.DirectorySeparatorChar + fileName;
            string contentType = RaltaFen.Utils.GetMimeType(Path.GetExtension(fileName).ToLower());
            string entity = "ExamResultDatum";
            string entityField = "content";

            if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(contentType))
            {
                loading = true;
                AppHttp.Upload(this.ParentForm, "上传文件", entity, entityField, id, fileName, contentType, delegate (string data)
                {
                    loading = false;
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(data))
                        {
                            datum[entityField] = data;
                            datum["lastModified"] = now;
                            examResult[datumKey] = datumUpCnt;

                            ListItem li = makeResultItem(selectedResultIndex, examResult);
                            ListViewItem item = this.lvUser.Items[selectedResultIndex];
                            item.Text = li.Name;
                            item.ToolTipText = li.Id;
                            item.Tag = examResult;

                            if (needFeedback)
                            {
                                MessageBox.Show("上传文件成功", "提醒");
                            }
                        }
                        else if (needFeedback)
                        {
                            MessageBox.Show("上传文件失败", "提醒");
                        }
                        else if (needQueue)
                        {
                            examResultDatumFileQueue.Enqueue(liReq);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(ex.Message, "提醒");
                        }
                    }
                }, delegate (string msg)
                {
                    loading = false;
                    try
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(msg, "提醒");
                        }
                        else if (needQueue)
                        {
                            examResultDatumFileQueue.Enqueue(liReq);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (needFeedback)
                        {
                            MessageBox.Show(ex.Message, "提醒");
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Searches linearly, comparing ids as text. Returns the first match, or -1 when there is
        /// none or examResults is empty.
        /// </summary>
        private int getResultIndexById(string resultId)
        {
            int index = -1;
            if (examResults != null && examResults.Count > 0)
            {
                for (int i = 0; i < examResults.Count; i++)
                {
                    JObject examResult = (JObject)examResults[i];
                    if (examResult["id"].ToString().Equals(resultId))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Common path for client video and image messages. The message holds at least three
        /// '@'-separated fields: client login, result id and file name. The part of the login
        /// before its first '_' becomes a folder prefix, so u1_3 with clip.mp4 gives u1, a
        /// separator, then clip.mp4. An unknown result id or a blank field is ignored.
        /// </summary>
        private void clientFile(string msg, int typeId, string typeName, string typeKey, string typeAlias)
        {
            if (!string.IsNullOrWhiteSpace(msg))
            {
                string[] data = this.parseClientMsgParams(msg);
                if (data.Length >= 3)
                {
                    string userLoginName = data[0];
                    string resultId = data[1];
                    string vfName = data[2];
                    if (!string.IsNullOrWhiteSpace(userLoginName) && !string.IsNullOrWhiteSpace(resultId) && !string.IsNullOrWhiteSpace(vfName))
                    {
                        string[] uds = userLoginName.Split(new char[] { '_' });
                        string code = userLoginName.ToString();
                        if (uds.Length > 0)
                        {
                            code = uds[0];
                        }
                        vfName = code + Path.DirectorySeparatorChar + vfName;

                        int resultIndex = getResultIndexById(resultId);
                        if (resultIndex >= 0)
                        {
                            JObject examResult = (JObject)examResults[resultIndex];
                            ListViewItem item = this.lvUser.Items[resultIndex];
                            if (examResult != null && item != null)
                            {
                                // needFeedback is false and needQueue keeps its default of true,
                                // so the queue timer saves the record.
                                reqExamResultDatum(resultIndex, examResult, typeId, typeName, typeKey, typeAlias, vfName, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Client fields are '@'-separated; empty fields are kept, so each field stays at a fixed
        /// position.
        /// </summary>
        private string[] parseClientMsgParams(string data)
        {
            return data.Split(new string[] { "@" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Replies to the sender with the whole plan, its results attached, as JSON after
        /// ExamPlanActionLoginRep#. The payload is empty unless the message has at least two
        /// fields, its first field equals the actual sender, and a plan with at least one result is
        /// loaded. A reply is sent in every case.
        /// </summary>
        private void clientLoginReq(string remoteUser, string msg)
        {
            showTips("clientLoginReq");
            string examPlanExamResults = "";
            string[] data = parseClientMsgParams(msg);
            if (data.Length >= 2)   
            {
                string requestUser = data[0];
                string scenarioId = data[1];
                if (requestUser.Equals(remoteUser))
                {
                    if (examPlan != null && examResults != null && examResults.Count > 0)
                    {
                        examPlan["examResults"] = examResults;
                        examPlanExamResults = examPlan.ToString();
                    }
                }
            }
            string msgData = "ExamPlanActionLoginRep#" + examPlanExamResults;
            zmqHelper.SendToUser(remoteUser, msgData);
        }

        /// <summary>
        /// Records which client login is attached to a result (message fields: login, then result
        /// id) and redraws that tile, so the login and upload counters appear. Unknown ids and
        /// blank fields are ignored.
        /// </summary>
        private void clientLogon(string remoteUser, string msg)
        {
            showTips("clientLogon");
            if (!string.IsNullOrWhiteSpace(msg))
            {
                string[] data = this.parseClientMsgParams(msg);
                if (data.Length >= 2)
                {
                    string userLoginName = data[0];
                    string resultId = data[1];
                    if (!string.IsNullOrWhiteSpace(userLoginName) && !string.IsNullOrWhiteSpace(resultId))
                    {
                        int resultIndex = getResultIndexById(resultId);
                        if (resultIndex >= 0)
                        {
                            JObject examResult = (JObject)examResults[resultIndex];
                            ListViewItem item = this.lvUser.Items[resultIndex];
                            if (examResult != null && item != null)
                            {
                                examResult["clientChatUser"] = userLoginName;
                                ListItem li = makeResultItem(resultIndex, examResult);
                                item.Text = li.Name;
                                item.ToolTipText = li.Id;
                                item.Tag = examResult;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Video files use typeId 2 and the video counters, whose names are built from the typeKey
        /// video.
        /// </summary>
        public void clientVideo(string remoteUser, string msg)
        {
            showTips("clientVideo");
            clientFile(msg, 2, "视频", "video", "录像");
        }        

        /// <summary>
        /// Image files use typeId 1 and the image counters, whose names are built from the typeKey
        /// image.
        /// </summary>
        public void clientImage(string remoteUser, string msg)
        {
            showTips("clientImage");
            clientFile(msg, 1, "图像", "image", "拍照");
        }

        /// <summary>
        /// Handles a client's exam submission of eight '@'-separated fields: client login, plan id,
        /// result id, mode id, sign-out state id and name, camera number and answer codes. The
        /// first four must be non-blank and the result must be found. The client login is then
        /// stored on the record and the sign-out is queued with no feedback, so the operator sees
        /// no message and clients get no sign-out broadcast.
        /// </summary>
        public void clientSubmit(string remoteUser, string msg)
        {
            showTips("clientSubmit");
            if (!string.IsNullOrWhiteSpace(msg))
            {
                string[] data = this.parseClientMsgParams(msg);
                if (data.Length >= 8)
                {
                    string clientUser = data[0];
                    string planId = data[1];
                    string resultId = data[2];
                    string modeId = data[3];
                    string signoutStateId = data[4];
                    string signoutStateName = data[5];
                    string cameraNo = data[6];
                    string answerCodes = data[7];
                    if (!string.IsNullOrWhiteSpace(clientUser) && !string.IsNullOrWhiteSpace(planId) && !string.IsNullOrWhiteSpace(resultId) && !string.IsNullOrWhiteSpace(modeId))
                    {
                        int resultIndex = getResultIndexById(resultId);
                        if (resultIndex >= 0)
                        {
                            JObject examResult = (JObject)examResults[resultIndex];
                            ListViewItem item = this.lvUser.Items[resultIndex];
                            if (examResult != null && item != null)
                            {
                                examResult["clientChatUser"] = clientUser;
                                ListItem li = makeResultItem(resultIndex, examResult);
                                item.Text = li.Name;
                                item.ToolTipText = li.Id;
                                item.Tag = examResult;
                                reqExamResultSignout(resultIndex, planId, resultId, modeId, signoutStateId, signoutStateName, cameraNo, answerCodes, false, true);
                            }
                        }
                    }
                }
            }
        }

        #endregion For Result
        
        /// <summary>
        /// Disposes the designer container, which owns the context menu and the image list, before
        /// passing on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCExamManager));
            this.contextMenuStripUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSignin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSignout = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListUser = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerMaster = new System.Windows.Forms.SplitContainer();
            this.groupBoxPlanInfo = new System.Windows.Forms.GroupBox();
            this.cbxCameraIndex = new System.Windows.Forms.ComboBox();
            this.txSubjectDescription = new System.Windows.Forms.TextBox();
            this.lblSubjectDescription = new System.Windows.Forms.Label();
            this.txSubjectTitle = new System.Windows.Forms.TextBox();
            this.lblSubjectTitle = new System.Windows.Forms.Label();
            this.txModeName = new System.Windows.Forms.TextBox();
            this.lblModeName = new System.Windows.Forms.Label();
            this.txSubjectType = new System.Windows.Forms.TextBox();
            this.lblSubjectType = new System.Windows.Forms.Label();
            this.txRecordParams = new System.Windows.Forms.TextBox();
            this.lblRecordParams = new System.Windows.Forms.Label();
            this.txPlanTime = new System.Windows.Forms.TextBox();
            this.lblPlanTime = new System.Windows.Forms.Label();
            this.txPlanDescription = new System.Windows.Forms.TextBox();
            this.lblPlanDescription = new System.Windows.Forms.Label();
            this.txPlanName = new System.Windows.Forms.TextBox();
            this.lblPlanName = new System.Windows.Forms.Label();
            this.txClassroomName = new System.Windows.Forms.TextBox();
            this.lblClassroomName = new System.Windows.Forms.Label();
            this.txOrgName = new System.Windows.Forms.TextBox();
            this.lblOrgName = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.btnSelectSubject = new CCWin.SkinControl.SkinButton();
            this.btnSelectPlan = new CCWin.SkinControl.SkinButton();
            this.groupBoxUser = new System.Windows.Forms.GroupBox();
            this.txTips = new System.Windows.Forms.TextBox();
            this.lvUser = new System.Windows.Forms.ListView();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lblExamTimeCnt = new System.Windows.Forms.Label();
            this.lblExamStateName = new System.Windows.Forms.Label();
            this.btnExamBegin = new CCWin.SkinControl.SkinButton();
            this.btnSignout = new CCWin.SkinControl.SkinButton();
            this.btnExamEnd = new CCWin.SkinControl.SkinButton();
            this.btnSignin = new CCWin.SkinControl.SkinButton();
            this.contextMenuStripUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMaster)).BeginInit();
            this.splitContainerMaster.Panel1.SuspendLayout();
            this.splitContainerMaster.Panel2.SuspendLayout();
            this.splitContainerMaster.SuspendLayout();
            this.groupBoxPlanInfo.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.groupBoxUser.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripUser
            // 
            this.contextMenuStripUser.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSignin,
            this.menuItemSignout});
            this.contextMenuStripUser.Name = "contextMenuStripCamera";
            this.contextMenuStripUser.Size = new System.Drawing.Size(139, 52);
            // 
            // menuItemSignin
            // 
            this.menuItemSignin.Name = "menuItemSignin";
            this.menuItemSignin.Size = new System.Drawing.Size(138, 24);
            this.menuItemSignin.Text = "手动签到";
            this.menuItemSignin.Click += new System.EventHandler(this.menuItemSignin_Click);
            // 
            // menuItemSignout
            // 
            this.menuItemSignout.Name = "menuItemSignout";
            this.menuItemSignout.Size = new System.Drawing.Size(138, 24);
            this.menuItemSignout.Text = "签退";
            this.menuItemSignout.Click += new System.EventHandler(this.menuItemSignout_Click);
            // 
            // imageListUser
            // 
            this.imageListUser.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUser.ImageStream")));
            this.imageListUser.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUser.Images.SetKeyName(0, "nav_me.png");
            this.imageListUser.Images.SetKeyName(1, "nav_me2.png");
            // 
            // splitContainerMaster
            // 
            this.splitContainerMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMaster.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMaster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainerMaster.Name = "splitContainerMaster";
            // 
            // splitContainerMaster.Panel1
            // 
            this.splitContainerMaster.Panel1.Controls.Add(this.groupBoxPlanInfo);
            this.splitContainerMaster.Panel1.Controls.Add(this.panelLeft);
            // 
            // splitContainerMaster.Panel2
            // 
            this.splitContainerMaster.Panel2.Controls.Add(this.groupBoxUser);
            this.splitContainerMaster.Panel2.Controls.Add(this.panelRight);
            this.splitContainerMaster.Size = new System.Drawing.Size(1067, 683);
            this.splitContainerMaster.SplitterDistance = 226;
            this.splitContainerMaster.TabIndex = 1;
            // 
            // groupBoxPlanInfo
            // 
            this.groupBoxPlanInfo.Controls.Add(this.cbxCameraIndex);
            this.groupBoxPlanInfo.Controls.Add(this.txSubjectDescription);
            this.groupBoxPlanInfo.Controls.Add(this.lblSubjectDescription);
            this.groupBoxPlanInfo.Controls.Add(this.txSubjectTitle);
            this.groupBoxPlanInfo.Controls.Add(this.lblSubjectTitle);
            this.groupBoxPlanInfo.Controls.Add(this.txModeName);
            this.groupBoxPlanInfo.Controls.Add(this.lblModeName);
            this.groupBoxPlanInfo.Controls.Add(this.txSubjectType);
            this.groupBoxPlanInfo.Controls.Add(this.lblSubjectType);
            this.groupBoxPlanInfo.Controls.Add(this.txRecordParams);
            this.groupBoxPlanInfo.Controls.Add(this.lblRecordParams);
            this.groupBoxPlanInfo.Controls.Add(this.txPlanTime);
            this.groupBoxPlanInfo.Controls.Add(this.lblPlanTime);
            this.groupBoxPlanInfo.Controls.Add(this.txPlanDescription);
            this.groupBoxPlanInfo.Controls.Add(this.lblPlanDescription);
            this.groupBoxPlanInfo.Controls.Add(this.txPlanName);
            this.groupBoxPlanInfo.Controls.Add(this.lblPlanName);
            this.groupBoxPlanInfo.Controls.Add(this.txClassroomName);
            this.groupBoxPlanInfo.Controls.Add(this.lblClassroomName);
            this.groupBoxPlanInfo.Controls.Add(this.txOrgName);
            this.groupBoxPlanInfo.Controls.Add(this.lblOrgName);
            this.groupBoxPlanInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPlanInfo.Location = new System.Drawing.Point(0, 58);
            this.groupBoxPlanInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxPlanInfo.Name = "groupBoxPlanInfo";
            this.groupBoxPlanInfo.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxPlanInfo.Size = new System.Drawing.Size(226, 625);
            this.groupBoxPlanInfo.TabIndex = 1;
            this.groupBoxPlanInfo.TabStop = false;
            this.groupBoxPlanInfo.Text = "考试信息";
            // 
            // cbxCameraIndex
            // 
            this.cbxCameraIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCameraIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCameraIndex.FormattingEnabled = true;
            this.cbxCameraIndex.Location = new System.Drawing.Point(92, 569);
            this.cbxCameraIndex.Name = "cbxCameraIndex";
            this.cbxCameraIndex.Size = new System.Drawing.Size(110, 23);
            this.cbxCameraIndex.TabIndex = 28;
            this.cbxCameraIndex.SelectedIndexChanged += new System.EventHandler(this.cbxCameraIndex_SelectedIndexChanged);
            // 
            // txSubjectDescription
            // 
            this.txSubjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSubjectDescription.Location = new System.Drawing.Point(92, 409);
            this.txSubjectDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txSubjectDescription.Multiline = true;
            this.txSubjectDescription.Name = "txSubjectDescription";
            this.txSubjectDescription.ReadOnly = true;
            this.txSubjectDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txSubjectDescription.Size = new System.Drawing.Size(110, 146);
            this.txSubjectDescription.TabIndex = 19;
            // 
            // lblSubjectDescription
            // 
            this.lblSubjectDescription.AutoSize = true;
            this.lblSubjectDescription.Location = new System.Drawing.Point(16, 415);
            this.lblSubjectDescription.Name = "lblSubjectDescription";
            this.lblSubjectDescription.Size = new System.Drawing.Size(67, 15);
            this.lblSubjectDescription.TabIndex = 18;
            this.lblSubjectDescription.Text = "题目描述";
            // 
            // txSubjectTitle
            // 
            this.txSubjectTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSubjectTitle.Location = new System.Drawing.Point(92, 372);
            this.txSubjectTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txSubjectTitle.Name = "txSubjectTitle";
            this.txSubjectTitle.ReadOnly = true;
            this.txSubjectTitle.Size = new System.Drawing.Size(110, 25);
            this.txSubjectTitle.TabIndex = 17;
            // 
            // lblSubjectTitle
            // 
            this.lblSubjectTitle.AutoSize = true;
            this.lblSubjectTitle.Location = new System.Drawing.Point(16, 376);
            this.lblSubjectTitle.Name = "lblSubjectTitle";
            this.lblSubjectTitle.Size = new System.Drawing.Size(67, 15);
            this.lblSubjectTitle.TabIndex = 16;
            this.lblSubjectTitle.Text = "题目标题";
            // 
            // txModeName
            // 
            this.txModeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txModeName.Location = new System.Drawing.Point(92, 259);
            this.txModeName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txModeName.Name = "txModeName";
            this.txModeName.ReadOnly = true;
            this.txModeName.Size = new System.Drawing.Size(110, 25);
            this.txModeName.TabIndex = 15;
            // 
            // lblModeName
            // 
            this.lblModeName.AutoSize = true;
            this.lblModeName.Location = new System.Drawing.Point(16, 263);
            this.lblModeName.Name = "lblModeName";
            this.lblModeName.Size = new System.Drawing.Size(67, 15);
            this.lblModeName.TabIndex = 14;
            this.lblModeName.Text = "评测模式";
            // 
            // txSubjectType
            // 
            this.txSubjectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txSubjectType.Location = new System.Drawing.Point(92, 334);
            this.txSubjectType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txSubjectType.Name = "txSubjectType";
            this.txSubjectType.ReadOnly = true;
            this.txSubjectType.Size = new System.Drawing.Size(110, 25);
            this.txSubjectType.TabIndex = 13;
            // 
            // lblSubjectType
            // 
            this.lblSubjectType.AutoSize = true;
            this.lblSubjectType.Location = new System.Drawing.Point(16, 338);
            this.lblSubjectType.Name = "lblSubjectType";
            this.lblSubjectType.Size = new System.Drawing.Size(67, 15);
            this.lblSubjectType.TabIndex = 12;
            this.lblSubjectType.Text = "题目类型";
            // 
            // txRecordParams
            // 
            this.txRecordParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txRecordParams.Location = new System.Drawing.Point(92, 297);
            this.txRecordParams.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txRecordParams.Name = "txRecordParams";
            this.txRecordParams.ReadOnly = true;
            this.txRecordParams.Size = new System.Drawing.Size(110, 25);
            this.txRecordParams.TabIndex = 11;
            // 
            // lblRecordParams
            // 
            this.lblRecordParams.AutoSize = true;
            this.lblRecordParams.Location = new System.Drawing.Point(16, 301);
            this.lblRecordParams.Name = "lblRecordParams";
            this.lblRecordParams.Size = new System.Drawing.Size(67, 15);
            this.lblRecordParams.TabIndex = 10;
            this.lblRecordParams.Text = "评测参数";
            // 
            // txPlanTime
            // 
            this.txPlanTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txPlanTime.Location = new System.Drawing.Point(92, 222);
            this.txPlanTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPlanTime.Name = "txPlanTime";
            this.txPlanTime.ReadOnly = true;
            this.txPlanTime.Size = new System.Drawing.Size(110, 25);
            this.txPlanTime.TabIndex = 9;
            // 
            // lblPlanTime
            // 
            this.lblPlanTime.AutoSize = true;
            this.lblPlanTime.Location = new System.Drawing.Point(16, 226);
            this.lblPlanTime.Name = "lblPlanTime";
            this.lblPlanTime.Size = new System.Drawing.Size(67, 15);
            this.lblPlanTime.TabIndex = 8;
            this.lblPlanTime.Text = "评测时间";
            // 
            // txPlanDescription
            // 
            this.txPlanDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txPlanDescription.Location = new System.Drawing.Point(92, 139);
            this.txPlanDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPlanDescription.Multiline = true;
            this.txPlanDescription.Name = "txPlanDescription";
            this.txPlanDescription.ReadOnly = true;
            this.txPlanDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txPlanDescription.Size = new System.Drawing.Size(110, 69);
            this.txPlanDescription.TabIndex = 7;
            // 
            // lblPlanDescription
            // 
            this.lblPlanDescription.AutoSize = true;
            this.lblPlanDescription.Location = new System.Drawing.Point(16, 145);
            this.lblPlanDescription.Name = "lblPlanDescription";
            this.lblPlanDescription.Size = new System.Drawing.Size(67, 15);
            this.lblPlanDescription.TabIndex = 6;
            this.lblPlanDescription.Text = "评测介绍";
            // 
            // txPlanName
            // 
            this.txPlanName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txPlanName.Location = new System.Drawing.Point(92, 102);
            this.txPlanName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPlanName.Name = "txPlanName";
            this.txPlanName.ReadOnly = true;
            this.txPlanName.Size = new System.Drawing.Size(110, 25);
            this.txPlanName.TabIndex = 5;
            // 
            // lblPlanName
            // 
            this.lblPlanName.AutoSize = true;
            this.lblPlanName.Location = new System.Drawing.Point(16, 106);
            this.lblPlanName.Name = "lblPlanName";
            this.lblPlanName.Size = new System.Drawing.Size(67, 15);
            this.lblPlanName.TabIndex = 4;
            this.lblPlanName.Text = "评测标题";
            // 
            // txClassroomName
            // 
            this.txClassroomName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txClassroomName.Location = new System.Drawing.Point(92, 64);
            this.txClassroomName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txClassroomName.Name = "txClassroomName";
            this.txClassroomName.ReadOnly = true;
            this.txClassroomName.Size = new System.Drawing.Size(110, 25);
            this.txClassroomName.TabIndex = 3;
            // 
            // lblClassroomName
            // 
            this.lblClassroomName.AutoSize = true;
            this.lblClassroomName.Location = new System.Drawing.Point(16, 68);
            this.lblClassroomName.Name = "lblClassroomName";
            this.lblClassroomName.Size = new System.Drawing.Size(67, 15);
            this.lblClassroomName.TabIndex = 2;
            this.lblClassroomName.Text = "评测教室";
            // 
            // txOrgName
            // 
            this.txOrgName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txOrgName.Location = new System.Drawing.Point(92, 27);
            this.txOrgName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txOrgName.Name = "txOrgName";
            this.txOrgName.ReadOnly = true;
            this.txOrgName.Size = new System.Drawing.Size(110, 25);
            this.txOrgName.TabIndex = 1;
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.Location = new System.Drawing.Point(16, 31);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(67, 15);
            this.lblOrgName.TabIndex = 0;
            this.lblOrgName.Text = "评测机构";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.btnSelectSubject);
            this.panelLeft.Controls.Add(this.btnSelectPlan);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(226, 58);
            this.panelLeft.TabIndex = 0;
            // 
            // btnSelectSubject
            // 
            this.btnSelectSubject.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectSubject.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectSubject.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelectSubject.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectSubject.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelectSubject.Location = new System.Drawing.Point(116, 15);
            this.btnSelectSubject.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelectSubject.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectSubject.Name = "btnSelectSubject";
            this.btnSelectSubject.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnSelectSubject.Size = new System.Drawing.Size(100, 28);
            this.btnSelectSubject.TabIndex = 1;
            this.btnSelectSubject.Text = "指定题目";
            this.btnSelectSubject.UseVisualStyleBackColor = false;
            this.btnSelectSubject.Visible = false;
            this.btnSelectSubject.Click += new System.EventHandler(this.btnSelectSubject_Click);
            // 
            // btnSelectPlan
            // 
            this.btnSelectPlan.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectPlan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectPlan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelectPlan.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectPlan.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelectPlan.Location = new System.Drawing.Point(11, 15);
            this.btnSelectPlan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelectPlan.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectPlan.Name = "btnSelectPlan";
            this.btnSelectPlan.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnSelectPlan.Size = new System.Drawing.Size(100, 28);
            this.btnSelectPlan.TabIndex = 0;
            this.btnSelectPlan.Text = "选择考试";
            this.btnSelectPlan.UseVisualStyleBackColor = false;
            this.btnSelectPlan.Visible = false;
            this.btnSelectPlan.Click += new System.EventHandler(this.btnSelectPlan_Click);
            // 
            // groupBoxUser
            // 
            this.groupBoxUser.Controls.Add(this.txTips);
            this.groupBoxUser.Controls.Add(this.lvUser);
            this.groupBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUser.Location = new System.Drawing.Point(0, 58);
            this.groupBoxUser.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxUser.Name = "groupBoxUser";
            this.groupBoxUser.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxUser.Size = new System.Drawing.Size(837, 625);
            this.groupBoxUser.TabIndex = 1;
            this.groupBoxUser.TabStop = false;
            this.groupBoxUser.Text = "人员列表";
            // 
            // txTips
            // 
            this.txTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txTips.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txTips.Location = new System.Drawing.Point(375, 64);
            this.txTips.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txTips.Multiline = true;
            this.txTips.Name = "txTips";
            this.txTips.ReadOnly = true;
            this.txTips.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txTips.Size = new System.Drawing.Size(445, 401);
            this.txTips.TabIndex = 3;
            // 
            // lvUser
            // 
            this.lvUser.ContextMenuStrip = this.contextMenuStripUser;
            this.lvUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUser.HideSelection = false;
            this.lvUser.LargeImageList = this.imageListUser;
            this.lvUser.Location = new System.Drawing.Point(3, 20);
            this.lvUser.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lvUser.MultiSelect = false;
            this.lvUser.Name = "lvUser";
            this.lvUser.ShowItemToolTips = true;
            this.lvUser.Size = new System.Drawing.Size(831, 603);
            this.lvUser.TabIndex = 1;
            this.lvUser.TileSize = new System.Drawing.Size(128, 128);
            this.lvUser.UseCompatibleStateImageBehavior = false;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.lblExamTimeCnt);
            this.panelRight.Controls.Add(this.lblExamStateName);
            this.panelRight.Controls.Add(this.btnExamBegin);
            this.panelRight.Controls.Add(this.btnSignout);
            this.panelRight.Controls.Add(this.btnExamEnd);
            this.panelRight.Controls.Add(this.btnSignin);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRight.Location = new System.Drawing.Point(0, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(837, 58);
            this.panelRight.TabIndex = 0;
            // 
            // lblExamTimeCnt
            // 
            this.lblExamTimeCnt.AutoSize = true;
            this.lblExamTimeCnt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExamTimeCnt.ForeColor = System.Drawing.Color.Red;
            this.lblExamTimeCnt.Location = new System.Drawing.Point(179, 15);
            this.lblExamTimeCnt.Name = "lblExamTimeCnt";
            this.lblExamTimeCnt.Size = new System.Drawing.Size(82, 24);
            this.lblExamTimeCnt.TabIndex = 0;
            this.lblExamTimeCnt.Text = "倒计时";
            this.lblExamTimeCnt.Visible = false;
            // 
            // lblExamStateName
            // 
            this.lblExamStateName.AutoSize = true;
            this.lblExamStateName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExamStateName.ForeColor = System.Drawing.Color.Red;
            this.lblExamStateName.Location = new System.Drawing.Point(14, 15);
            this.lblExamStateName.Name = "lblExamStateName";
            this.lblExamStateName.Size = new System.Drawing.Size(106, 24);
            this.lblExamStateName.TabIndex = 20;
            this.lblExamStateName.Text = "考试状态";
            this.lblExamStateName.Visible = false;
            // 
            // btnExamBegin
            // 
            this.btnExamBegin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExamBegin.BackColor = System.Drawing.Color.Transparent;
            this.btnExamBegin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExamBegin.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnExamBegin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnExamBegin.Location = new System.Drawing.Point(720, 15);
            this.btnExamBegin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExamBegin.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnExamBegin.Name = "btnExamBegin";
            this.btnExamBegin.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnExamBegin.Size = new System.Drawing.Size(100, 28);
            this.btnExamBegin.TabIndex = 4;
            this.btnExamBegin.Text = "开始考试";
            this.btnExamBegin.UseVisualStyleBackColor = false;
            this.btnExamBegin.Visible = false;
            this.btnExamBegin.Click += new System.EventHandler(this.btnExamBegin_Click);
            // 
            // btnSignout
            // 
            this.btnSignout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignout.BackColor = System.Drawing.Color.Transparent;
            this.btnSignout.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSignout.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSignout.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSignout.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSignout.Location = new System.Drawing.Point(613, 15);
            this.btnSignout.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSignout.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSignout.Name = "btnSignout";
            this.btnSignout.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnSignout.Size = new System.Drawing.Size(100, 28);
            this.btnSignout.TabIndex = 3;
            this.btnSignout.Text = "签退";
            this.btnSignout.UseVisualStyleBackColor = false;
            this.btnSignout.Visible = false;
            this.btnSignout.Click += new System.EventHandler(this.btnSignout_Click);
            // 
            // btnExamEnd
            // 
            this.btnExamEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExamEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnExamEnd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExamEnd.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnExamEnd.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnExamEnd.Location = new System.Drawing.Point(720, 15);
            this.btnExamEnd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExamEnd.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnExamEnd.Name = "btnExamEnd";
            this.btnExamEnd.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnExamEnd.Size = new System.Drawing.Size(100, 28);
            this.btnExamEnd.TabIndex = 5;
            this.btnExamEnd.Text = "结束考试";
            this.btnExamEnd.UseVisualStyleBackColor = false;
            this.btnExamEnd.Visible = false;
            this.btnExamEnd.Click += new System.EventHandler(this.btnExamEnd_Click);
            // 
            // btnSignin
            // 
            this.btnSignin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignin.BackColor = System.Drawing.Color.Transparent;
            this.btnSignin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSignin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSignin.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSignin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSignin.Location = new System.Drawing.Point(507, 15);
            this.btnSignin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSignin.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSignin.Name = "btnSignin";
            this.btnSignin.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnSignin.Size = new System.Drawing.Size(100, 28);
            this.btnSignin.TabIndex = 1;
            this.btnSignin.Text = "手动签到";
            this.btnSignin.UseVisualStyleBackColor = false;
            this.btnSignin.Visible = false;
            this.btnSignin.Click += new System.EventHandler(this.btnSignin_Click);
            // 
            // UCExamManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMaster);
            this.Name = "UCExamManager";
            this.Size = new System.Drawing.Size(1067, 683);
            this.contextMenuStripUser.ResumeLayout(false);
            this.splitContainerMaster.Panel1.ResumeLayout(false);
            this.splitContainerMaster.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMaster)).EndInit();
            this.splitContainerMaster.ResumeLayout(false);
            this.groupBoxPlanInfo.ResumeLayout(false);
            this.groupBoxPlanInfo.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.groupBoxUser.ResumeLayout(false);
            this.groupBoxUser.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
