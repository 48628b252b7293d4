using CCWin.SkinControl;
using PrileTro;
using RaltaFen;
using GarleLin;
using SelveRia;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace briveria.exam
{
    public partial class UCExamManagerCS : briveria.UCBase
    {
        private const bool AUTO_CAMERA = true;

        // service
        private int examFlagId = 0;
        private JObject examPlan = null;
        private Timer examPlanTimer;

        private String cameraIndexStr = "";
        private JObject currentExamResult = null;
        private List<ListItem> cameraItems = new List<ListItem>();
        private int recordCount = 0;
        private int recordedCnt = 0;
        private int photoTakedCnt = 0;
        private int recordSpanSeconds = 0;
        private int recordDuration = 0;
        private int recordOffset = 0;

        // client
        private JArray examResults = new JArray();
        private JArray examSubjects = new JArray();

        private int photoTakeSpanSeconds = 30; //设定拍照间隔比例
        private int selectedCameraIndex = -1;
        private String clientUser = "";
        private int clientUserNo = 0;
        private bool autoCamera = true;

        private String loginName = "";
        private FormChat formChat = null;

        private int currentSubjectIndex = 0;
        private JObject currentSubject = null;
        private bool loading = false;

        public UCExamManagerCS()
        {
			InitializeComponent();
        }

		public override void InitModule()
        {
			try {
                initClientForm();
                if (omcsHelper != null && zmqHelper != null && checkCamera()) {
                    initClientForm();
                }
            } catch (Exception ex) {
                MessageBox.Show("加载评测考试模块出错：" + ex.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
			try {
                stopExamPlanTimer();
                closeFormChat();
            } catch { }
        }

        public override void ZmqReceivedMsg(string user, string data, ZmqMsg zmqMsg)
        {
            try {
                String msgData = zmqMsg.ArgsToString();
                showTips("Received user=" + user + " action=" + zmqMsg.Action + " msgData=" + msgData);
                if (zmqMsg.Action.StartsWith("MsgTo") && msgData.StartsWith("ExamPlanAction")) {
                    int pos = msgData.IndexOf('#');
                    if (pos > 0) {
                        String subject = msgData.Substring(0, pos);
                        String msg = msgData.Substring(pos + 1);
                        if (subject.Equals("ExamPlanActionLoginRep")) {
                            hostRepLogin(msg);
                        } else if (subject.Equals("ExamPlanActionStartExam")) {
                            hostStartExam(msg);
                        } else if (subject.Equals("ExamPlanActionStopExam")) {
                            hostStopExam(msg);
                        } else if (subject.Equals("ExamPlanActionSelectPlan")) {
                            hostSelectPlan(msg);
                        } else if (subject.Equals("ExamPlanActionSelectSubject")) {
                            hostSelectSubject(msg);
                        } else if (subject.Equals("ExamPlanActionUserSignin")) {
                            hostUserSignin(msg);
                        } else if (subject.Equals("ExamPlanActionUserSignout")) {
                            hostUserSignout(msg);
                        }
                    }
                }
            } catch { }
        }

        private void btnClientLogin_Click(object sender, EventArgs e)
        {
			try {
                if (loading)
                {
                    return;
                }
                loginName = txClientLoginName.Text;
                if (!string.IsNullOrWhiteSpace(loginName)) {
                    object[] param = { clientUser, loginName };
                    shareActionToMaster("ExamPlanActionClientLoginReq", param);
                } else {
                    MessageBox.Show("请输入学号、手机号、或身份证号", "提醒");
                }
            } catch (Exception ex) {
                MessageBox.Show("登录出错：" + ex.Message, "提醒");
            }
        }

        private void btnClientPagePrev_Click(object sender, EventArgs e)
        {
            try {
                if (examSubjects != null && examSubjects.Count > 0) {
                    checkSelectedCode();
                    currentSubjectIndex--;
                    if (currentSubjectIndex < 0)
                    {
                        currentSubjectIndex = 0;
                    }
                    showSubjectPage();
                }
            } catch (Exception ex) {
                MessageBox.Show("上一页出错：" + ex.Message, "提醒");
            }
        }

        private void btnClientPageNext_Click(object sender, EventArgs e)
        {
            try {
                if (examSubjects != null && examSubjects.Count > 0) {
                    checkSelectedCode();
                    currentSubjectIndex++;
                    if (currentSubjectIndex >= examSubjects.Count)
                    {
                        currentSubjectIndex = examSubjects.Count - 1;
                    }
                    showSubjectPage();
                }
            } catch (Exception ex) {
                MessageBox.Show("下一页出错：" + ex.Message, "提醒");
            }
        }

        private void btnClientVideo_Click(object sender, EventArgs e)
        {
            try {
                showChat(clientUser, "video", selectedCameraIndex);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnClientImage_Click(object sender, EventArgs e)
        {
            try {
                showChat(clientUser, "photo", selectedCameraIndex);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnClientExamSubmit_Click(object sender, EventArgs e)
        {
            try {
                doClientSubmit(1, "交卷");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnClientExamCancel_Click(object sender, EventArgs e)
        {
            try {
                doClientSubmit(2, "弃考");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void cbxClientCameraIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                selectedCameraIndex = 0;
                if (cbxClientCameraIndex.SelectedItem != null) {
                    ListItem li = (ListItem)cbxClientCameraIndex.SelectedItem;
                    selectedCameraIndex = Convert.ToInt32(li.Id);
                }

            } catch (Exception ex) {
                log.Error(ex.Message);
            }
        }

        private void showTips(String tips)
        {
            if (txTips.Visible && !string.IsNullOrWhiteSpace(tips)) {
                String tip = txTips.Text;
                if (!string.IsNullOrWhiteSpace(tip)) {
                    tip += Environment.NewLine;
                }
                tip += tips;
                if (tip.Length >= txTips.MaxLength) {
                    tip = tips; //新开行
                }
                txTips.Text = tip;
            }
        }

        private void initClientForm()
        {
            // tips info
            txTips.Visible = true;
            txTips.Text = "";
            
            // session info
            examPlan = null;
            examResults = null;
            examSubjects = null;
            currentExamResult = null;
            currentSubject = null;
            currentSubjectIndex = 0;
            recordCount = 0;
            recordedCnt = 0;
            photoTakedCnt = 0;
            recordSpanSeconds = 0;
            recordDuration = 0;
            recordOffset = 0;
            clientUser = "";
            clientUserNo = 0;
            autoCamera = true;

            if (formChat != null) {
                formChat = null;
            }

            // controls
            txClientLoginName.Visible = true;
            btnClientLogin.Visible = true;

            lblClientExamStateName.Text = "";
            lblClientExamTimeCnt.Text = "";

            panelClient.Visible = true;
            panelClientExam.Visible = false;
            panelClientResult.Visible = false;
            panelClientLogin.Visible = true;

            // init
            clientUser = zmqHelper.GetClientUser();
            String[] strs = clientUser.Split(new string[] { "_" }, StringSplitOptions.None);
            if (strs != null && strs.Length > 0) {
                String userNo = strs[0];
                if (userNo.Length > 1 && userNo.StartsWith("S")) {
                    clientUserNo = Convert.ToInt32(userNo.Substring(1));
                }
            }
        }

        private bool checkCamera()
        {
            bool ok = false;
            cameraIndexStr = omcsHelper.GetCameraIndexSS();
            String[] strs = null;
            if (!string.IsNullOrWhiteSpace(cameraIndexStr)) {
                strs = cameraIndexStr.Split(new string[] { "_" }, StringSplitOptions.None);
            }
            if (strs != null && strs.Length > 0) {
                cbxClientCameraIndex.Visible = true;
                selectedCameraIndex = Convert.ToInt32(strs[0]);

                if (strs.Length > 1) {
                    int idx = 0;
                    for (int i = 0; i < strs.Length; i++) {
                        int index = Convert.ToInt32(strs[i]);
                        if (i == 0) {
                            idx = index;
                        }
                        ListItem li = new ListItem(index.ToString(), "摄像头" + index.ToString());
                        cameraItems.Add(li);
                    }
                    AppUtils.BindComboBox(cbxClientCameraIndex, cameraItems, idx.ToString());
                }

                ok = true;
            } else {
                lblClientLoginTitle.Text = "本设备没有摄像头，不能参加评测考试";
            }
            return ok;
        }

        private String getExamFlagName()
        {
            String examFlagName = "待签到";
            if (examFlagId == 1) {
                examFlagName = "签到中";
            } else if (examFlagId == 2) {
                examFlagName = "考试中";
            } else if (examFlagId >= 3) {
                examFlagName = "已结束";
            }
            return examFlagName;
        }

        private void showExamPlan()
        {
            lblClientExamStateName.Visible = false;
            lblClientExamTimeCnt.Visible = false;
            if (examPlan != null) {
                String examFlagName = getExamFlagName();
                int modeId = Convert.ToInt32(examPlan["modeId"]);
                String planName = examPlan["name"].ToString();

                lblClientExamStateName.Visible = true;
                if (examFlagId <= 2) {
                    lblClientExamTimeCnt.Visible = true;
                }
                if (currentExamResult != null) {
                    String userName = currentExamResult["userName"].ToString();
                    lblClientExamStateName.Text = examFlagName;
                    lblClientExamPlanName.Text = planName;
                    lblClientResultPlanName.Text = planName;
                    panelClientLogin.Visible = false;
                    panelClientExam.Visible = true;
                    panelClientResult.Visible = false;
                    lblClientExamUserName.Text = userName;
                    lblClientResultUserName.Text = userName;

                    if (modeId == 1) {
                        panelClientPhoto.Visible = false;
                        if (examFlagId < 2) {
                            panelClientPage.Visible = false;
                            makePlanForm();
                        } else if (examFlagId == 2) {
                            panelClientPage.Visible = true;
                            showSubjectPage();
                        }
                    } else {
                        panelClientPage.Visible = false;
                        panelClientPhoto.Visible = true;
                        makePlanForm();
                    }
                }

                if (currentExamResult != null && examFlagId == 2) {
                    btnClientExamSubmit.Visible = true;
                    btnClientExamCancel.Visible = true;
                    if (cameraItems.Count > 0) {
                        btnClientVideo.Visible = true;
                        btnClientImage.Visible = true;
                        if (cameraItems.Count > 1) {
                            cbxClientCameraIndex.Visible = true;
                        } else {
                            cbxClientCameraIndex.Visible = false;
                        }
                    } else {
                        btnClientVideo.Visible = false;
                        btnClientImage.Visible = false;
                        cbxClientCameraIndex.Visible = false;
                    }
                } else {
                    btnClientExamSubmit.Visible = false;
                    btnClientExamCancel.Visible = false;
                    btnClientVideo.Visible = false;
                    btnClientImage.Visible = false;
                    cbxClientCameraIndex.Visible = false;
                }
            } else {
                btnClientExamSubmit.Visible = false;
                btnClientExamCancel.Visible = false;
                btnClientVideo.Visible = false;
                btnClientImage.Visible = false;
                cbxClientCameraIndex.Visible = false;
            }
        }

        private void shareActionToMaster(String action, object[] objs)
        {
            String msg = String.Join("@", objs);
            zmqHelper.SendToMaster(action + "#" + msg);
        }

        private void hostRepLogin(string data)
        {
            loading = false;
            try {
                JObject ePlan = null;
                JArray eResults = null;
                JArray eSubjects = null;
                bool hasResult = false;
                bool hasSubject = false;
                if (!string.IsNullOrWhiteSpace(data)) {
                    ePlan = JObject.Parse(data);
                    if (ePlan != null) {
                        eResults = (JArray)ePlan["examResults"];
                        if (eResults != null && eResults.Count > 0) {
                            hasResult = true;
                        }

                        if (Convert.ToInt32(ePlan["subjectId"]) > 0) {
                            int modeId = Convert.ToInt32(ePlan["modeId"]);
                            if (modeId == 1) {
                                eSubjects = (JArray)ePlan["examSubjects"];
                                if (eSubjects != null && eSubjects.Count > 0) {
                                    hasSubject = true;
                                }
                            } else {
                                eSubjects = new JArray();
                                hasSubject = true;
                            }
                        }                            
                    }
                }
                if (!hasResult || !hasSubject) {
                    MessageBox.Show("登录考试失败，老师还未准备就绪", "提醒");
                } else {
                    String failText = "你没有预约这场考试，或者走错考场了，请确认你的预约信息";
                    bool isLogged = false;
                    foreach (JObject er in eResults) {
                        String erLoginName = er["loginName"].ToString();
                        String erUserJobNo = er["userJobNo"].ToString();
                        String erUserCardId = er["userCardId"].ToString();
                        if (erLoginName.Equals(loginName) || erUserJobNo.Equals(loginName) || erUserCardId.Equals(loginName)) {
                            int signinStateId = Convert.ToInt32(er["signinStateId"]);
                            String signinStateName = er["signinStateName"].ToString();
                            int signoutStateId = Convert.ToInt32(er["signoutStateId"]);
                            String signoutStateName = er["signoutStateName"].ToString();
                            if (signoutStateId > 0) {
                                failText = "你已结束考试，结束状态为【" + signoutStateName + "】，不能再登录考试";
                                break;
                            } else if (signinStateId <= 0) {
                                failText = "你还未签到，请先到老师主机上去签到，然后再来学生端登录考试";
                                break;
                            } else if (signinStateId > 1) {
                                failText = "你的签到状态为【" + signinStateName + "】，不能登录考试";
                                break;
                            } else {
                                examPlan = ePlan;
                                validateExamPlan();

                                examResults = eResults;
                                examSubjects = eSubjects;

                                currentExamResult = er;
                                currentSubjectIndex = 0;
                                currentSubject = null;
                                
                                examFlagId = Convert.ToInt32(examPlan["examFlag"]);

                                if (Convert.ToInt32(examPlan["modeId"]) == 1) {
                                    autoCamera = false;
                                }

                                DateTime planBeginTime = Convert.ToDateTime(examPlan["beginTime"]);
                                DateTime planEndTime = Convert.ToDateTime(examPlan["endTime"]);
                                recordCount = Convert.ToInt32(examPlan["recordCount"]);
                                recordDuration = Convert.ToInt32(examPlan["recordDuration"]);
                                recordOffset = Convert.ToInt32(examPlan["recordOffset"]);

                                TimeSpan span = planEndTime.Subtract(planBeginTime);
                                int spanMinutes = Convert.ToInt32(span.TotalMinutes) - recordOffset;
                                if (recordCount > spanMinutes - 1) {
                                    recordCount = spanMinutes - 1;
                                }
                                double spanSecond = (spanMinutes * 60.0) / (recordCount + 1);
                                recordSpanSeconds = Convert.ToInt32(spanSecond);
                                String planId = er["id"].ToString();
                                
                                showTips(data);
                                showExamPlan();
                                startExamPlanTimer();

                                object[] param = { clientUser, planId, loginName };
                                shareActionToMaster("ExamPlanActionClientLogon", param);
                                isLogged = true;
                                break;
                            }
                        }
                    }
                    if (!isLogged) {
                        MessageBox.Show("登录考试失败，" + failText, "提醒");
                    }
                }                
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void hostStartExam(string msg)
        {
            showTips("hostStartExam");
            if (examPlan != null && currentExamResult != null) {
                examFlagId = 2;
                examPlan["examFlag"] = examFlagId;
                currentExamResult["planExamFlag"] = examFlagId;
                showExamPlan();
                showExamTimeCnt();
            }
        }

        private void hostStopExam(string msg)
        {
            if (examPlan != null && currentExamResult != null) {
                examFlagId = 3;
                examPlan["examFlag"] = examFlagId;
                currentExamResult["planExamFlag"] = examFlagId;
                showExamPlan();
                showExamTimeCnt();
                doClientSubmit(1, "自动交卷", false);
            }
        }

        private void hostSelectPlan(string msg)
        {
            showTips("hostSelectPlan");
            initClientForm();
        }

        private void hostSelectSubject(string msg)
        {
            showTips("hostSelectSubject");
        }

        private void hostUserSignin(string msg)
        {
            showTips("hostUserSignin");
        }

        private void hostUserSignout(string msg)
        {
            showTips("hostUserSignout");
            if (!string.IsNullOrWhiteSpace(msg)) {
                JObject signout = JObject.Parse(msg);
                if (signout != null && currentExamResult != null) {
                    int signoutId = Convert.ToInt32(signout["id"]);
                    int resultId = Convert.ToInt32(currentExamResult["id"]);
                    if (signoutId == resultId) {
                        int signoutStateId = Convert.ToInt32(signout["signoutStateId"]);
                        String signoutStateName = signout["signoutStateName"].ToString();
                        signoutStateName = signoutStateName + "【老师操作】";
                        doClientSubmitEnd(signoutStateId, signoutStateName);
                    }
                }
            }
        }

        private void doClientSubmit(int signoutStateId, String signoutStateName, bool needConfirm = true)
        {
            if (currentExamResult != null) {
                if (Convert.ToInt32(currentExamResult["signoutStateId"]) > 0) {
                    if (needConfirm) {
                        MessageBox.Show("已结束考试，不要重复操作");
                    }
                    return;
                }

                String userName = currentExamResult["userName"].ToString();
                bool shouldSend = true;
                if (needConfirm) {
                    if (MessageBox.Show(userName + "，确认" + signoutStateName + "吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                    != DialogResult.Yes) {
                        shouldSend = false;
                    }
                }
                if (shouldSend) {
                    int planModeId = Convert.ToInt32(currentExamResult["planModeId"]);
                    String value1 = "";
                    if (planModeId == 1 && examSubjects != null && examSubjects.Count > 0) {
                        checkSelectedCode();
                        foreach (JObject sj in examSubjects) {
                            if (!string.IsNullOrWhiteSpace(value1)) {
                                value1 += "|";
                            }
                            String subjectId = sj["id"].ToString();
                            String subjectCode = sj["answerCode"].ToString();
                            value1 = value1 + subjectId + "-" + subjectCode;
                        }
                    }
                    //提交
                    String planId = currentExamResult["planId"].ToString();
                    String planResultId = currentExamResult["id"].ToString();
                    String resultModeId = currentExamResult["planModeId"].ToString();
                    String resultCameraNo = currentExamResult["cameraNo"].ToString();
                    object[] param = { clientUser, planId, planResultId, resultModeId, signoutStateId, signoutStateName, resultCameraNo, value1 };
                    shareActionToMaster("ExamPlanActionClientSubmit", param);

                    doClientSubmitEnd(signoutStateId, signoutStateName);
                }
            }                    
        }

        private void doClientSubmitEnd(int signoutStateId, String signoutStateName)
        {
            stopExamPlanTimer();
            closeFormChat();

            lblClientResultStateName.Text = "已" + signoutStateName;
            if(currentExamResult != null) {
                currentExamResult["stateId"] = 3;
                currentExamResult["stateName"] = "已考试";
                currentExamResult["signoutStateId"] = signoutStateId;
                currentExamResult["signoutStateName"] = signoutStateName;
                if (Convert.ToInt32(currentExamResult["planModeId"]) == 1) {
                    toggleControls(false);
                }
            }            

            panelClientLogin.Visible = false;
            panelClientExam.Visible = false;
            panelClientResult.Visible = true;
        }

        private void startExamPlanTimer()
        {
            stopExamPlanTimer();
            examPlanTimer = new Timer();
            examPlanTimer.Interval = 1 * 1000;
            examPlanTimer.Tick += new EventHandler(ExamPlanTimer_Tick);
            showExamTimeCnt();
            examPlanTimer.Start();
        }

        private void stopExamPlanTimer()
        {
            if (examPlanTimer != null) {
                examPlanTimer.Stop();
                examPlanTimer.Dispose();
                examPlanTimer = null;
            }
        }

        private void ExamPlanTimer_Tick(Object sender, EventArgs e)
        {
            try {
                examPlanTimer.Stop();
                if (examPlan == null) {
                    return;
                }
                if (examResults == null) {
                    return;
                }
                if (examFlagId <= 2) {
                    showExamTimeCnt();
                    examPlanTimer.Start();
                }
            } catch { }
        }

		private void showExamTimeCnt()
        {
            try {
                if (examFlagId <= 2) {
                    String tips = "";
                    DateTime now = zmqHelper.GetHostNow();
                    DateTime planBeginTime = Convert.ToDateTime(examPlan["beginTime"]);
                    DateTime planEndTime = Convert.ToDateTime(examPlan["endTime"]);
                    TimeSpan span = TimeSpan.Zero;
                    String txAutoAction = "";
                    if (examFlagId <= 1) {
                        if (now < planBeginTime) {
                            span = planBeginTime.Subtract(now);
                        }
                    } else if (examFlagId == 2) {
                        if (now < planEndTime) {
                            span = planEndTime.Subtract(now);
                            if (autoCamera) {
                                txAutoAction = doAutoCamera(now, planBeginTime, planEndTime);
                            }
                        }
                    }
                    if (span != TimeSpan.Zero) {
                        tips = "还剩";
                        if (span.Days > 0) {
                            tips = tips + span.Days.ToString() + "天";
                        }
                        if (span.Days > 0 || span.Hours > 0) {
                            tips = tips + span.Hours.ToString() + "小时";
                        }
                        if (span.Days > 0 || span.Hours > 0 || span.Minutes > 0) {
                            tips = tips + span.Minutes.ToString() + "分";
                        }
                        tips = tips + span.Seconds.ToString() + "秒";
                    }
                    lblClientExamTimeCnt.Text = tips + " " + txAutoAction;
                }
            } catch { }
        }

        private String doAutoCamera(DateTime now, DateTime planBeginTime, DateTime planEndTime)
        {
            String txPlan = "recordOffset=" + recordOffset.ToString();
            int waitSegment = (clientUserNo % 10) * 3; //student no
            DateTime offsetTime = planEndTime.AddMinutes(-1 * recordOffset);
            txPlan += ", offsetTime=" + offsetTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (now >= offsetTime) {
                TimeSpan span = now.Subtract(offsetTime);
                int tss = Convert.ToInt32(span.TotalSeconds);
                txPlan += ", tssPhoto=" + tss.ToString();
                if (tss % photoTakeSpanSeconds == waitSegment) {
                    photoTakedCnt++;
                    if (photoTakedCnt <= 3) {
                        this.BeginInvoke(new ShowChatDelegate(showChat), new object[] { clientUser, "photo", selectedCameraIndex, autoCamera, recordDuration });
                    }                   
                }
            } else {
                TimeSpan span = offsetTime.Subtract(now);
                int tss = Convert.ToInt32(span.TotalSeconds);
                txPlan += ", tssRecord=" + tss.ToString();
                if (tss % recordSpanSeconds == waitSegment) {
                    recordedCnt++;
                    if (recordedCnt <= recordCount) {
                        this.BeginInvoke(new ShowChatDelegate(showChat), new object[] { clientUser, "video", selectedCameraIndex, autoCamera, recordDuration });
                    }
                }
            }
            return txPlan;
        }

        private void validateExamPlan()
        {
            if (examPlan != null) {
                DateTime now = zmqHelper.GetHostNow();
                DateTime planBeginTime = Convert.ToDateTime(examPlan["beginTime"]);
                if (planBeginTime < now) {
                    planBeginTime = now;
                }
                DateTime planEndTime = Convert.ToDateTime(examPlan["endTime"]);
                if (planEndTime < planBeginTime) {
                    DateTime temp = planBeginTime;
                    planBeginTime = planEndTime;
                    planEndTime = temp;
                }
                DateTime planEndTime2 = planBeginTime.AddMinutes(30);
                if (planEndTime < planEndTime2) {
                    planEndTime = planEndTime2;
                }
                examPlan["beginTime"] = planBeginTime.ToString("yyyy-MM-dd HH:mm");
                examPlan["endTime"] = planEndTime.ToString("yyyy-MM-dd HH:mm");

                int count = Convert.ToInt32(examPlan["recordCount"]);
                int dura = Convert.ToInt32(examPlan["recordDuration"]);
                int offset = Convert.ToInt32(examPlan["recordOffset"]);
                if (count > 5) {
                    count = 5;
                }
                if (count < 0) {
                    count = 0;
                }
                if (dura > 30) {
                    dura = 30;
                }
                if (dura < 5) {
                    dura = 5;
                }
                if (offset > 10) {
                    offset = 10;
                }
                if (offset < 5) {
                    offset = 5;
                }
                examPlan["recordCount"] = count;
                examPlan["recordDuration"] = dura;
                examPlan["recordOffset"] = offset;
            }
        }

        private void toggleControls(bool enabled)
        {
            if (currentSubject != null) {
                int subjectTypeId = Convert.ToInt32(currentSubject["typeId"]);
                foreach (Control ctrl in panelClientContainer.Controls) {
                    if (subjectTypeId == 4) {
                        if (ctrl is CheckBox) {
                            ((CheckBox)ctrl).Enabled = enabled;
                        }
                    } else if (subjectTypeId == 3) {
                        if (ctrl is RadioButton) {
                            ((RadioButton)ctrl).Enabled = enabled;
                        }
                    }
                }
            }
        }

        private void checkSelectedCode()
        {
            String code = "";
            if (currentSubject != null) {
                int subjectTypeId = Convert.ToInt32(currentSubject["typeId"]);
                foreach (Control ctrl in panelClientContainer.Controls) {
                    if (subjectTypeId == 4) {
                        if (ctrl is CheckBox) {
                            CheckBox cbox = (CheckBox)ctrl;
                            if (cbox.Checked) {
                                code = cbox.Tag.ToString();
                                break;
                            } else {
                                code = "";
                                break;
                            }
                        }
                    } else {
                        if (ctrl is FlowLayoutPanel) {
                            foreach (Control ctrl2 in ctrl.Controls) {
                                if (ctrl2 is RadioButton) {
                                    RadioButton btn = (RadioButton)ctrl2;
                                    if (btn.Checked) {
                                        code = btn.Tag.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                currentSubject["answerCode"] = code;
            }
        }

        private void showSubjectPage()
        {
            int pageIdx = 0;
            int pageCnt = 0;
            String selectedCode = "";
            if (examSubjects != null && examSubjects.Count > 0) {
                pageCnt = examSubjects.Count;
                pageIdx = currentSubjectIndex + 1;
                currentSubject = (JObject)examSubjects[currentSubjectIndex];
                if (currentSubject != null) {
                    selectedCode = currentSubject["answerCode"].ToString();
                }
            }
            lblClientPageTips.Text = pageIdx.ToString() + "/" + pageCnt.ToString();
            if (pageCnt == 0) {
                btnClientPagePrev.Visible = false;
                btnClientPageNext.Visible = false;
                btnClientExamSubmit.Visible = false;
            } else {
                lblClientPageTips.Visible = true;
                if (pageIdx <= 1) {
                    btnClientPagePrev.Visible = false;
                } else {
                    btnClientPagePrev.Visible = true;
                }
                if (pageIdx >= pageCnt) {
                    btnClientPageNext.Visible = false;
                } else {
                    btnClientPageNext.Visible = true;
                }
            }
            makeSubjectForm(selectedCode);
        }

        private void makePlanForm()
        {
            panelClientContainer.VerticalScroll.Value = 0;
            panelClientContainer.HorizontalScroll.Value = 0;
            panelClientContainer.SuspendLayout();
            panelClientContainer.Controls.Clear();
            if (examPlan != null) {
                int modeId = Convert.ToInt32(examPlan["modeId"]);
                int planId = Convert.ToInt32(examPlan["id"]);
                String orgName = examPlan["orgName"].ToString();
                String classroomName = examPlan["classroomName"].ToString();
                String modeName = examPlan["modeName"].ToString();
                String patternName = examPlan["patternName"].ToString();
                String planName = examPlan["name"].ToString();
                String planDesc = examPlan["description"].ToString();
                String planTime = examPlan["beginTime"].ToString() + "～" + examPlan["endTime"].ToString().Substring(11);

                String subjectSrcImage = examPlan["subjectSrcImage"].ToString();
                String subjectLastModified = examPlan["subjectLastModified"].ToString();
                if (modeId == 1) {
                    subjectSrcImage = "";
                    subjectLastModified = "";
                }
                float fontsize = 14.25F;
                Font fontBold = new Font("微软雅黑", fontsize, FontStyle.Bold);
                Font fontNormal = new Font("微软雅黑", fontsize, FontStyle.Regular);
                //header
                Label lblPlanHeader = new Label();
                lblPlanHeader.Name = "lblPlanHeader" + planId.ToString();
                lblPlanHeader.Font = fontBold;
                lblPlanHeader.Margin = new Padding(10);
                lblPlanHeader.AutoSize = true;
                lblPlanHeader.Text = planName;
                panelClientContainer.Controls.Add(lblPlanHeader);

                String footText;
                String alertText;
                if (modeId != 1) {
                    String subjectTypeName = examPlan["subjectTypeName"].ToString();
                    String subjectTitle = examPlan["subjectTitle"].ToString();
                    String subjectDescription = examPlan["subjectDescription"].ToString();
                    int recordCount = Convert.ToInt32(examPlan["recordCount"]);
                    int recordDuration = Convert.ToInt32(examPlan["recordDuration"]);
                    int recordOffset = Convert.ToInt32(examPlan["recordOffset"]);
                    String examRequest = examPlan["examRequest"].ToString();
                    String examContent = examPlan["examContent"].ToString();
                    String examFont = examPlan["examFont"].ToString();
                    String examWord = examPlan["examWord"].ToString();
                    String examTime = examPlan["examTime"].ToString();
                    String examSize = examPlan["examSize"].ToString();
                    footText = "题目标题：" + subjectTitle;
                    footText += Environment.NewLine + "题目描述：" + subjectDescription;
                    footText += Environment.NewLine + "题目类型：" + subjectTypeName;
                    footText += Environment.NewLine + "评测时间：" + planTime;
                    footText += Environment.NewLine + "评测模式：" + modeName;
                    footText += Environment.NewLine + "评测形式：" + patternName;
                    footText += Environment.NewLine + "评测机构：" + orgName;
                    footText += Environment.NewLine + "评测教室：" + classroomName;
                    footText += Environment.NewLine + "评测介绍：" + planDesc;
                    footText += Environment.NewLine + "评测要求：" + examRequest;
                    footText += Environment.NewLine + "评测重点：" + examContent;
                    footText += Environment.NewLine + "评测字体：" + examFont;
                    footText += Environment.NewLine + "字数要求：" + examWord;
                    footText += Environment.NewLine + "时间要求：" + examTime;
                    footText += Environment.NewLine + "尺寸要求：" + examSize;

                    alertText = "重要提醒：考试时间为 " + planTime + "。"
                    + Environment.NewLine + "考试期间，系统会自动录像" + recordCount.ToString() + "次，每次录制" + recordDuration.ToString() + "秒。"
                    + Environment.NewLine + "考试结束之前，系统会提前" + recordOffset.ToString() + "分钟自动进行拍照作为考试结果作品，"
                    + "所以请提前" + recordOffset.ToString() + "分钟完成作品！"
                    + Environment.NewLine + "若你想提前交卷，请手动点击拍照，然后再手动点击交卷。";
                } else {
                    footText = Environment.NewLine + "评测时间：" + planTime;
                    footText += Environment.NewLine + "评测模式：" + modeName;
                    footText += Environment.NewLine + "评测形式：" + patternName;
                    footText += Environment.NewLine + "评测机构：" + orgName;
                    footText += Environment.NewLine + "评测教室：" + classroomName;
                    footText += Environment.NewLine + "评测介绍：" + planDesc;
                    alertText = "";
                }
                if (!string.IsNullOrWhiteSpace(subjectSrcImage) && !string.IsNullOrWhiteSpace(subjectLastModified)) {
                    makeImageForm("picPlanGroup" + planId.ToString(), subjectSrcImage, subjectLastModified);
                }

                if (!string.IsNullOrWhiteSpace(alertText)) {
                    Label lblPlanAlert = new Label();
                    lblPlanAlert.Name = "lblPlanAlert" + planId.ToString();
                    lblPlanAlert.Font = fontNormal;
                    lblPlanAlert.ForeColor = Color.Red;
                    lblPlanAlert.Margin = new Padding(10);
                    lblPlanAlert.AutoSize = true;
                    lblPlanAlert.Text = alertText;
                    panelClientContainer.Controls.Add(lblPlanAlert);
                }

                if (!string.IsNullOrWhiteSpace(footText)) {
                    Label lblPlanFooter = new Label();
                    lblPlanFooter.Name = "lblPlanFooter" + planId.ToString();
                    lblPlanFooter.Font = fontNormal;
                    lblPlanFooter.Margin = new Padding(10);
                    lblPlanFooter.AutoSize = true;
                    lblPlanFooter.Text = footText;
                    panelClientContainer.Controls.Add(lblPlanFooter);
                }
            }
            panelClientContainer.ResumeLayout(false);
            panelClientContainer.PerformLayout();
        }

        private void makeSubjectForm(String selectedCode)
        {
            panelClientContainer.VerticalScroll.Value = 0;
            panelClientContainer.HorizontalScroll.Value = 0;
            panelClientContainer.SuspendLayout();
            panelClientContainer.Controls.Clear();
            if (currentSubject != null) {
                int subjectTypeId = Convert.ToInt32(currentSubject["typeId"]);
                int subjectIndex = currentSubjectIndex + 1;

                String title = currentSubject["title"].ToString();
                String code = currentSubject["code"].ToString();
                String subjectTitle = subjectIndex.ToString() + "、";
                subjectTitle += title;
                int optidx = 0;
                float fontsize = 14.25F;
                Font fontBold = new Font("微软雅黑", fontsize, FontStyle.Bold);
                Font fontNormal = new Font("微软雅黑", fontsize, FontStyle.Regular);
                //subject title
                Label lblGroup = new Label();
                lblGroup.Name = "lblGroup" + subjectIndex.ToString();
                lblGroup.Font = fontBold;
                lblGroup.Margin = new Padding(10);
                lblGroup.AutoSize = true;
                lblGroup.Text = subjectTitle;
                panelClientContainer.Controls.Add(lblGroup);

                //image
                String srcImage = currentSubject["srcImage"].ToString();
                String lastModified = currentSubject["lastModified"].ToString();
                if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified)) {
                    makeImageForm("picGroup" + subjectIndex.ToString(), srcImage, lastModified);
                }

                //options
                if (subjectTypeId == 4) {
                    CheckBox cbx = new CheckBox();
                    cbx.Name = "cbxGroup" + subjectIndex.ToString();
                    cbx.Tag = code;
                    cbx.Margin = new Padding(10);
                    if (selectedCode.Equals(code)) {
                        cbx.Checked = true;
                    } else {
                        cbx.Checked = false;
                    }
                    panelClientContainer.Controls.Add(cbx);
                } else if (subjectTypeId == 3) {
                    JArray options = (JArray)currentSubject["options"];
                    if (options != null && options.Count > 0) {
                        FlowLayoutPanel flpanel = new FlowLayoutPanel();
                        flpanel.FlowDirection = FlowDirection.LeftToRight;
                        flpanel.AutoSize = true;
                        flpanel.Name = "flowPanelOption" + subjectIndex.ToString();
                        optidx = 0;
                        bool matchedSelected = false;
                        RadioButton firstButton = null;
                        foreach (JObject option in options) {
                            optidx++;
                            String optTitle = option["title"].ToString();
                            String optCode = option["code"].ToString();
                            RadioButton rbtn = new RadioButton();
                            rbtn.Name = "rbtnItem" + optidx.ToString();
                            rbtn.Font = fontNormal;                            
                            rbtn.Margin = new Padding(10);
                            rbtn.AutoSize = true;
                            rbtn.Text = optCode + "、" + optTitle;
                            rbtn.Tag = optCode;
                            if (selectedCode.Equals(optCode)) {
                                rbtn.Checked = true;
                                matchedSelected = true;
                            }
                            if (firstButton == null) {
                                firstButton = rbtn;
                            }
                            flpanel.Controls.Add(rbtn);

                            srcImage = option["srcImage"].ToString();
                            lastModified = option["lastModified"].ToString();
                            if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified)) {
                                makeImageForm("picItem" + optidx.ToString(), srcImage, lastModified);
                            }
                        }
                        if (!matchedSelected && firstButton != null) {
                            firstButton.Checked = true;
                        }
                        panelClientContainer.Controls.Add(flpanel);
                    }
                }                
            }
            panelClientContainer.ResumeLayout(false);
            panelClientContainer.PerformLayout();
        }

        private void makeImageForm(String name, String srcImage, String lastModified)
        {
            if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified)) {
                PictureBox picBox = new PictureBox();
                picBox.Name = name;
                picBox.Width = 0;
                picBox.Height = 0;
                picBox.Margin = new Padding(10);
                picBox.Image = null;
                picBox.SizeMode = PictureBoxSizeMode.AutoSize;
                panelClientContainer.Controls.Add(picBox);
                AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, (fileName) => {
                    RaltaFen.Utils.SetPictureBoxImage(picBox, "hw", fileName, true, false);
                }, (msg) => {                    
                    MessageBox.Show(msg, "提醒");
                });
            }
        }

        private void FormChat_OnUploadComplete(String user, String srcFileName, String destFileName)
        {
            try {
                if (currentExamResult == null) {
                    return;
                }
                String fileName = System.IO.Path.GetFileName(srcFileName);
                String extName = System.IO.Path.GetExtension(srcFileName);
                String action = "ExamPlanActionClientImage";
                if (extName.ToLower().Equals(".mp4")) {
                    action = "ExamPlanActionClientVideo";
                }
                String resultId = currentExamResult["id"].ToString();
                String userName = currentExamResult["userName"].ToString();
                String loginName = currentExamResult["loginName"].ToString();
                String userJobNo = currentExamResult["userJobNo"].ToString();
                String userCardId = currentExamResult["userCardId"].ToString();
                String cameraNo = currentExamResult["cameraNo"].ToString();
                object[] param = { clientUser, resultId, fileName, cameraNo, userName, loginName, userJobNo, userCardId };
                shareActionToMaster(action, param);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private delegate void ShowChatDelegate(String user, String action, int cameraIndex, bool autoAction = false, int recordDuration = 0);
        

        private void showChat(String user, String action, int cameraIndex, bool autoAction = false, int recordDuration = 0)
        {
            closeFormChat();
            String chatZmqUser = user;
            if (user.StartsWith("S")) {
                OmcsParams omcsParams = omcsHelper.GetClientParams();
                if (omcsParams.CameraIndex != cameraIndex) { //此时可能处于预拍模式
                    omcsParams.CameraIndex = cameraIndex;
                    omcsHelper.Reset(omcsParams);
                    System.Threading.Thread.Sleep(1000);
                }
            } else if (user.StartsWith("M")) {
                if (cbxClientCameraIndex.SelectedIndex > 0) {
                    chatZmqUser = user + "@" + cameraIndex.ToString();
                }
            }
            formChat = new FormChat();
            formChat.fileDirPrefix = "ExamFile";
            formChat.fileUrlPrefix = "/hw/ExamFile";
            formChat.destUser = chatZmqUser;
            formChat.chatAction = action;
            formChat.autoAction = autoAction;
            formChat.recordDuration = recordDuration;
            formChat.onUploadComplete = null;
            if (AppUtils.ShowDialog((FormBase)this.ParentForm, formChat) == System.Windows.Forms.DialogResult.OK) {
                String srcSrcFileName = formChat.srcFileName;
                String srcDestFileName = formChat.destFileName;
                if (!string.IsNullOrWhiteSpace(chatZmqUser) && !string.IsNullOrWhiteSpace(srcSrcFileName) && !string.IsNullOrWhiteSpace(srcDestFileName)) {
                    FormChat_OnUploadComplete(chatZmqUser, srcSrcFileName, srcDestFileName);
                }
            }
            formChat = null;
        }

        private void closeFormChat()
        {
            if (formChat != null && !formChat.IsDisposed) {
                formChat.DialogResult = DialogResult.Cancel;
                formChat.Close();
                formChat = null;
            }
        }
    }
}
