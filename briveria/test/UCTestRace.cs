/*
 * Runs a quiz race between a master side and student sides, sharing one question at a time through
 * zmqHelper messages. On the master, InitModule loads the level list, openLevel picks up to ten
 * questions from the chosen level, and showSubjectPage with makeSubjectForm draws the current
 * question into panelContainer. btnRace_Click then broadcasts '#'-joined TestRaceStart and
 * TestRaceStop messages. Students receive these in ZmqReceivedMsg, rebuild the same question in
 * startClientRace, send back TestRaceSubmit, and show the master's tally in stopClientRace. The
 * master counts incoming answers in submitRaceRecv; makeSubjectForm resets those counters each
 * time a question is drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrileTro;
using PrileTro.Entity;
using SelveRia;
using PrileTro.Dao;
using System.Drawing;
using RaltaFen.Net.Http;
using RaltaFen;

namespace briveria.test {
    public partial class UCTestRace : UCBase {

        /// <summary>
        /// All levels from TestDAO.GetLevels, kept so startClientRace can find a level by the id
        /// carried in a start message.
        /// </summary>
        private List<TestSubjectLevel> levels;
        /// <summary>
        /// Level whose questions are open; null after closeLevel, and every button handler checks
        /// it before acting.
        /// </summary>
        private TestSubjectLevel currentLevel;
        /// <summary>
        /// Up to ten questions drawn by openLevel; null until a level with questions has been
        /// opened.
        /// </summary>
        private List<TestSubject> subjects;
        /// <summary>
        /// Zero-based position in subjects; the page buttons clamp it to 0 .. subjects.Count - 1,
        /// and showSubjectPage shows it plus one.
        /// </summary>
        private int currentSubjectIndex;
        private TestSubject currentSubject;
        /// <summary>
        /// True between the two clicks of btnRace; it decides whether the next click starts or
        /// stops the race.
        /// </summary>
        private bool racing;
        /// <summary>
        /// Correct answers received in submitRaceRecv for the question on screen; btnRace_Click
        /// reads it when the race stops.
        /// </summary>
        private int raceOkCnt0;
        /// <summary>
        /// Wrong answers received in submitRaceRecv; only this counter feeds the live label, while
        /// the stop message uses a count derived from the user total.
        /// </summary>
        private int raceErrorCnt0;
        /// <summary>
        /// Id/name pairs for the level picker dialog in btnSelect_Click, filled once in InitModule.
        /// </summary>
        private List<ListItem> levelItems = new List<ListItem>();
        /// <summary>
        /// Maps a level id to its level so openLevel can check and look up a selected id; Add
        /// throws on a repeated id, which InitModule's catch reports.
        /// </summary>
        private Dictionary<int, TestSubjectLevel> levelIds = new Dictionary<int, TestSubjectLevel>();
        /// <summary>
        /// Every PictureBox made by makeImageForm, kept so closeLevel can dispose the loaded
        /// images.
        /// </summary>
        private List<PictureBox> pictureBoxes = new List<PictureBox>();

        public UCTestRace() {
            InitializeComponent();
        }

        /// <summary>
        /// Hides all action buttons and clears the result labels, sets the splitter to 80% of the
        /// width, then loads levels. Only the master reopens a level and tells clients the race
        /// view is open. Example: width 2028 gives 1622.4, truncated to 1622, so the tips box first
        /// shows "1622/2028".
        /// </summary>
        public override void InitModule() {
            try {
                btnSubmit.Visible = false;
                btnSelect.Visible = false;
                btnPagePrev.Visible = false;
                btnPageNext.Visible = false;
                btnRace.Visible = false;

                lblProgressTips.Visible = false;
                txRaceTips.Text = "";
                lblRaceOkCnt.Text = "";
                lblRaceErrorCnt.Text = "";
                lblRaceFirstUser.Text = "";


                splitContainer.SplitterDistance = (int)((float)this.Width * 0.80f);
                txRaceTips.Text = splitContainer.SplitterDistance.ToString() + "/" + this.Width.ToString();

                //--------------------------------------------------------

                if(zmqHelper != null) {
                    //获取关卡列表
                    levels = TestDAO.GetLevels();
                    // Builds both lookup structures in list order; the first level's id is the
                    // fallback when no level was saved.
                    if(levels != null && levels.Count > 0) {
                        int firstLevel = 0;
                        for(int i = 0;i<levels.Count;i++) {
                            int levelId = levels[i].Id;
                            string levelName = levels[i].Name;
                            if(i == 0) {
                                firstLevel = levelId;
                            }
                            ListItem item = new ListItem(levelId.ToString(), levelName);
                            levelItems.Add(item);
                            levelIds.Add(levelId, levels[i]);
                        }

                        //获取当前关卡
                        int selectedLevel = SysConfig.GetInt("CurrentLevelTest", 0);
                        if(selectedLevel <= 0) {
                            selectedLevel = firstLevel;
                        }

                        // Students stop here: they only show a question when a TestRaceStart
                        // message arrives.
                        if(AppEnv.IsMaster()) {
                            // AppEnv.TEST_SHARING stays true until DisposeModule resets it.
                            AppEnv.TEST_SHARING = true;
                            zmqHelper.SendToClient("TestRaceOpen");
                            btnSelect.Visible = true;

                            openLevel(selectedLevel);
                        }
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Tells clients to close the race view and clears AppEnv.TEST_SHARING; any exception is
        /// ignored so leaving the module never fails here.
        /// </summary>
        public override void DisposeModule() {
            try {
                if(zmqHelper != null) {
                    zmqHelper.SendToClient("TestRaceClose");
                    AppEnv.TEST_SHARING = false;
                }
            } catch {}
        }

        /// <summary>
        /// Handles messages whose action starts with "MsgTo" and whose arguments start with
        /// "TestRace", split on '#'. The master only takes TestRaceSubmit (user, code); students
        /// take TestRaceStart (level, subject, index, so four parts) and TestRaceStop (seven
        /// parts). Shorter messages are dropped, and parse errors from Convert.ToInt32 are
        /// swallowed by the empty catch.
        /// </summary>
        public override void ZmqReceivedMsg(string user, string data, ZmqMsg zmqMsg) {
            try {
                string args = zmqMsg.ArgsToString();
                if(zmqMsg.Action.StartsWith("MsgTo") && args.StartsWith("TestRace")) {
                    string[] parts = args.Split('#');
                    if(parts.Length >= 3) {
                        if(parts[0].Equals("TestRaceSubmit")) {//学生提交答案
                            if(AppEnv.IsMaster()) {
                                submitRaceRecv(parts[1], parts[2]);
                            }
                        } else if(AppEnv.IsStudent()) {
                            if(parts[0].Equals("TestRaceStart")) {//老师已打开抢答
                                if(parts.Length >= 4) {
                                    startClientRace(Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]));
                                }
                            } else if(parts[0].Equals("TestRaceStop")) {//老师已结束抢答
                                if(parts.Length >= 7) {
                                    stopClientRace(Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]), parts[3], parts[4], parts[5], parts[6]);
                                }
                            }
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Master-only level switch: opens the picker with the current level preselected, or "0"
        /// when none is open. Choosing the same level does nothing; another level is closed first
        /// so its images and race state are cleared before openLevel loads the new one.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e) {
            try {
                if(!AppEnv.IsMaster()) return;
                int selectedLevelId = 0;
                if(currentLevel != null) {
                    selectedLevelId = currentLevel.Id;
                }
                SelectResult result = AppUtils.SelectItems((FormBase)this.ParentForm, levelItems, "选择题库", selectedLevelId.ToString(), "", null, 0, "", "", "id", "name");
                if(result != null) {
                    if(result.SelectedItem != null) {
                        int levelId = Convert.ToInt32(result.SelectedItem.Id);
                        if(levelId != selectedLevelId) {
                            closeLevel();
                            openLevel(levelId);
                        }
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show("打开关卡出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Master-only step back one question, clamped at index 0. checkSelectedCode runs before
        /// the index changes, but its result is not kept.
        /// </summary>
        private void btnPagePrev_Click(object sender, EventArgs e) {
            try {
                if(!AppEnv.IsMaster()) return;
                if(currentLevel != null) {
                    checkSelectedCode();
                    currentSubjectIndex--;
                    if(currentSubjectIndex < 0) {
                        currentSubjectIndex = 0;
                    }
                    showSubjectPage();
                }
            } catch(Exception ex) {
                MessageBox.Show("上一题出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Master-only step forward, clamped at the last index. Example: with 10 questions at index
        /// 9, the index stays 9 and the page is redrawn.
        /// </summary>
        private void btnPageNext_Click(object sender, EventArgs e) {
            try {
                if(!AppEnv.IsMaster()) return;
                if(currentLevel != null) {
                    checkSelectedCode();
                    currentSubjectIndex++;
                    if(currentSubjectIndex >= subjects.Count) {
                        currentSubjectIndex = subjects.Count - 1;
                    }
                    showSubjectPage();
                }
            } catch(Exception ex) {
                MessageBox.Show("下一题出错：" + ex.Message, "提醒");
            }
        }

        //========================================================================

        private void btnRace_Click(object sender, EventArgs e) {
            // racingBtnText is read before the try so the error message names the action attempted
            // ("开始" or "结束") even after the text has been switched.
            if(!AppEnv.IsMaster()) return;
            string racingBtnText = btnRace.Text;
            try {
                if(zmqHelper != null && currentLevel != null && currentSubject != null) {
                    int levelId = currentLevel.Id;
                    int subjectId = currentSubject.Id;
                    // Starting locks navigation so the master cannot change question mid-race.
                    // Clients get level id, subject id and index, which is enough to load the same
                    // question.
                    if(!racing) {
                        racing = true;
                        btnRace.Text = "结束";
                        btnSelect.Visible = false;
                        btnPagePrev.Visible = false;
                        btnPageNext.Visible = false;

                        string msg = "TestRaceStart#" + levelId + "#" + subjectId + "#" + currentSubjectIndex;
                        zmqHelper.SendToClient(msg);
                    } else {
                        racing = false;
                        btnRace.Text = "开始";
                        btnSelect.Visible = true;
                        btnPagePrev.Visible = true;
                        btnPageNext.Visible = true;

                        //统计结果
                        int allCnt = zmqHelper.GetUsers("S").Count;
                        int okCnt = raceOkCnt0;
                        int errorCnt = allCnt - okCnt;
                        lblRaceOkCnt.Text = okCnt.ToString();
                        lblRaceErrorCnt.Text = errorCnt.ToString();
                        string[] msgParts = new string[]{
                            "TestRaceStop", levelId.ToString(), subjectId.ToString(),
                            txRaceTips.Text, lblRaceOkCnt.Text, lblRaceErrorCnt.Text, lblRaceFirstUser.Text
                        };
                        // The stop message carries the whole tips log, both counts and the first
                        // correct user, which stopClientRace shows in the same labels on each
                        // student.
                        string msg = String.Join('#'.ToString(), msgParts);
                        zmqHelper.SendToClient(msg);

                        // btnRace stays hidden until showSubjectPage runs again, so the same
                        // question cannot be raced twice without moving pages or levels.
                        btnRace.Visible = false;
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(racingBtnText + "出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Student-only: sends this client's user and the chosen code to the master, then hides the
        /// button and disables the options, so this screen submits once per question.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e) {
            try {
                if(!AppEnv.IsStudent()) return;
                if(zmqHelper != null && currentLevel != null && currentSubject != null) {
                    string selectedCode = checkSelectedCode();
                    string msg = "TestRaceSubmit#" + zmqHelper.GetClientUser() + "#" + selectedCode;
                    zmqHelper.SendToMaster(msg);
                    btnSubmit.Visible = false;
                    toggleControls(false);
                }
            } catch(Exception ex) {
                MessageBox.Show("提交出错：" + ex.Message, "提醒");
            }
        }

        //========================================================================

        /// <summary>
        /// 关闭关卡
        /// </summary>
        private void closeLevel() {
            // Only the master keeps the level picker; students always lose it.
            if(AppEnv.IsMaster()) {
                btnSelect.Visible = true;
            } else {
                btnSelect.Visible = false;
            }
            btnPagePrev.Visible = false;
            btnPageNext.Visible = false;
            btnRace.Visible = false;
            btnSubmit.Visible = false;

            lblProgressTips.Visible = false;
            lblLevelName.Text = "";

            // Resets all per-level state, including the race counters, so a new level or incoming
            // question starts clean.
            currentLevel = null;
            subjects = null;
            currentSubjectIndex = 0;
            currentSubject = null;
            racing = false;
            raceOkCnt0 = 0;
            raceErrorCnt0 = 0;

            // The controls are removed from the panel first, then each PictureBox's image is
            // disposed and dropped from the list before Utils.CollectGC is called.
            panelContainer.Controls.Clear();
            if(pictureBoxes != null && pictureBoxes.Count > 0) {
                while(pictureBoxes.Count > 0) {
                    PictureBox pb = pictureBoxes[0];
                    if(pb.Image != null) {
                        pb.Image.Dispose();
                        pb.Image = null;
                    }
                    pictureBoxes.RemoveAt(0);
                }
                Utils.CollectGC();
            }
        }

        /// <summary>
        /// 打开关卡
        /// </summary>
        /// <param name="levelId"></param>
        private void openLevel(int levelId) {
            // Master-only. Unknown ids and ids of 0 or less are ignored without changing any
            // state.
            if(!AppEnv.IsMaster()) return;
            if(levelId > 0 && levelIds.ContainsKey(levelId)) {
                // Saves the id under "CurrentLevelTest" so the next InitModule reopens this level.
                SysConfig.SetValue("CurrentLevelTest", levelId);

                currentLevel = levelIds[levelId];
                if(currentLevel != null) {
                    lblLevelName.Text = currentLevel.Name;
                    List<TestSubject> testSubjects = TestDAO.GetSubjects(levelId);
                    if(testSubjects != null && testSubjects.Count > 0) {
                        int totalCnt = testSubjects.Count;
                        if(totalCnt > 0) {
                            int randomCnt = 10;
                            List<int> randomIndexs = new List<int>();
                            // With 10 or fewer questions every one is used in stored order.
                            // Otherwise ten distinct indexes are drawn at random, retrying
                            // repeats. Example: 25 questions yield ten distinct indexes from 0 to
                            // 24, in draw order.
                            if(totalCnt <= randomCnt) {
                                for(int i = 0; i < totalCnt; i++) {
                                    randomIndexs.Add(i);
                                }
                            } else {
                                var rd = new Random();
                                for(int j = 0; j < randomCnt;) {
                                    int rdIndex = rd.Next(0, totalCnt);
                                    if(rdIndex >= 0 && rdIndex < totalCnt && !randomIndexs.Contains(rdIndex)) {
                                        randomIndexs.Add(rdIndex);
                                        j++;
                                    }
                                }
                            }
                            subjects = new List<TestSubject>();
                            for(int k = 0; k < randomIndexs.Count; k++) {
                                int rdIndex = randomIndexs[k];
                                if(rdIndex >= 0 && rdIndex < totalCnt) {
                                    subjects.Add(testSubjects[rdIndex]);
                                }
                            }
                        }
                    }
                    // Runs even when the level has no questions; showSubjectPage then shows "0/0"
                    // and hides the navigation and race buttons.
                    showSubjectPage();
                }
            }
        }
        /// <summary>
        /// 显示题目
        /// </summary>
        private void showSubjectPage() {
            //显示或隐藏翻页按钮
            int index = 0;
            // index and total stay 0 when there are no questions or the position is out of range,
            // which selects the empty branch below.
            int total = 0;
            string selectedCode = "";
            if(subjects != null && subjects.Count > 0) {
                if(currentSubjectIndex >= 0 && currentSubjectIndex < subjects.Count) {
                    total = subjects.Count;
                    index = currentSubjectIndex + 1;
                    currentSubject = subjects[currentSubjectIndex];
                    if(currentSubject != null) {
                        // The correct code is passed on as the preselected answer, so the master's
                        // page shows the answer; students get their page through startClientRace
                        // with an empty code.
                        selectedCode = currentSubject.Code;
                    }
                }
            }
            lblProgressTips.Text = index + "/" + total;
            if(total == 0) {
                btnPagePrev.Visible = false;
                btnPageNext.Visible = false;
                btnRace.Visible = false;
                btnSubmit.Visible = false;
            } else {
                lblProgressTips.Visible = true;
                // Prev hides on the first question and Next on the last. Example: 3 questions at
                // index 2 shows "3/3", Prev visible, Next hidden.
                if(index <= 1) {
                    btnPagePrev.Visible = false;
                } else {
                    btnPagePrev.Visible = true;
                }
                if(index >= total) {
                    btnPageNext.Visible = false;
                } else {
                    btnPageNext.Visible = true;
                }
                // Master races and students submit; any other role gets neither button.
                if(AppEnv.IsMaster()) {
                    btnRace.Visible = true;
                    btnSubmit.Visible = false;
                } else if(AppEnv.IsStudent()) {
                    btnRace.Visible = false;
                    btnSubmit.Visible = true;
                } else {
                    btnRace.Visible = false;
                    btnSubmit.Visible = false;
                }
            }

            makeSubjectForm(selectedCode);
        }

        /// <summary>
        /// Clears the previous result display and race counters, then rebuilds panelContainer for
        /// currentSubject. The master's title gets a number prefix; a non-blank selectedCode is
        /// appended in 【】 brackets. Type 2 gets one CheckBox tagged with the subject code. Other
        /// types get radio buttons tagged with each option's code, in their own FlowLayoutPanel so
        /// they act as one group.
        /// </summary>
        private void makeSubjectForm(string selectedCode) {
            txRaceTips.Text = "";
            lblRaceOkCnt.Text = "";
            lblRaceErrorCnt.Text = "";
            lblRaceFirstUser.Text = "";
            raceOkCnt0 = 0;
            raceErrorCnt0 = 0;
            racing = false;

            // Scroll positions are reset before clearing, so the new question starts at the top.
            panelContainer.VerticalScroll.Value = 0;
            panelContainer.HorizontalScroll.Value = 0;
            panelContainer.SuspendLayout();
            panelContainer.Controls.Clear();

            if(currentSubject != null) {
                int typeId = currentSubject.TypeId;
                int subjectIndex = currentSubjectIndex + 1;
                string title = currentSubject.Title;
                string code = currentSubject.Code;

                string lblText = "";
                if(AppEnv.IsMaster()) {
                    lblText = subjectIndex + "、";
                }
                lblText += title;
                if(!String.IsNullOrWhiteSpace(selectedCode)) {
                    lblText += "【" + selectedCode + "】";
                }

                float fontSize = 14.25f;
                // New fonts are created on every redraw and given to the new controls.
                Font contentFont = new Font("微软雅黑", fontSize, FontStyle.Bold);
                Font optionFont = new Font("微软雅黑", fontSize, FontStyle.Regular);

                //添加题目
                Label contentLbl = new Label();
                contentLbl.Name = "lblGroup" + subjectIndex;
                contentLbl.Font = contentFont;
                contentLbl.Margin = new System.Windows.Forms.Padding(10);
                contentLbl.AutoSize = true;
                contentLbl.Text = lblText;
                panelContainer.Controls.Add(contentLbl);

                //添加图片
                bool hasImg = false;
                string srcImage = currentSubject.SrcImage;
                string lastModified = currentSubject.LastModified;
                // An image is only loaded when both its source and its last-modified value are
                // present.
                if(!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified)) {
                    hasImg = true;
                    makeImageForm(panelContainer, "picGroup" + subjectIndex, srcImage, lastModified);
                }

                if(typeId == 2) { //多选
                    CheckBox checkBox = new CheckBox();
                    checkBox.Name = "cbxGroup" + subjectIndex;
                    checkBox.Tag = code;
                    checkBox.Margin = new System.Windows.Forms.Padding(10);
                    // The box starts checked only when selectedCode equals the subject code, as on
                    // the master; students start unchecked, and an unchecked box submits an empty
                    // code.
                    if(selectedCode.Equals(code)) {
                        checkBox.Checked = true;
                    }
                    // On the master the options are display-only.
                    if(AppEnv.IsMaster()) {
                        checkBox.Enabled = false;
                    }
                    panelContainer.Controls.Add(checkBox);
                } else {//单选或是非
                    List<TestSubjectOption> options = TestDAO.GetOptions(currentSubject.Id);
                    if(options != null && options.Count > 0) {
                        int optIndex = 0;
                        bool selexist = false;
                        RadioButton rbtn0 = null;
                        FlowLayoutPanel optionPanel = new FlowLayoutPanel();
                        optionPanel.Name = "panelRbtns" + subjectIndex;
                        // With a question image the options run side by side; without one they
                        // stack.
                        if(hasImg) {
                            optionPanel.FlowDirection = FlowDirection.LeftToRight;
                        } else {
                            optionPanel.FlowDirection = FlowDirection.TopDown;
                        }
                        optionPanel.AutoSize = true;

                        foreach(TestSubjectOption item in options) {
                            optIndex++;
                            string optText = item.Title;
                            string optCode = item.Code;

                            RadioButton rbtn = new RadioButton();
                            rbtn.Name = "rbtnItem" + optIndex;
                            rbtn.Font = optionFont;
                            rbtn.Margin = new System.Windows.Forms.Padding(10);
                            rbtn.AutoSize = true;
                            rbtn.Text = optCode + "、" + optText;
                            rbtn.Tag = optCode;
                            if(AppEnv.IsMaster()) {
                                rbtn.Enabled = false;
                            }
                            if(!String.IsNullOrWhiteSpace(selectedCode) && selectedCode.Equals(optCode)) {
                                rbtn.Checked = true;
                                selexist = true;
                            }
                            if(rbtn0 == null) {
                                rbtn0 = rbtn;
                            }
                            optionPanel.Controls.Add(rbtn);

                            //添加图片
                            srcImage = item.SrcImage;
                            lastModified = item.LastModified;
                            if(!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified)) {
                                makeImageForm(optionPanel, "picItem" + optIndex, srcImage, lastModified);
                            }
                        }
                        panelContainer.Controls.Add(optionPanel);

                        // When no option matches selectedCode, as on a student's fresh question,
                        // the first option is checked, so a radio selection always exists before
                        // submitting.
                        if(!selexist && rbtn0 != null) {
                            rbtn0.Checked = true;
                        }
                    }
                }
            }

            // Layout was suspended while the controls were added; PerformLayout then sizes the
            // panel once.
            panelContainer.ResumeLayout(false);
            panelContainer.PerformLayout();
        }

        /// <summary>
        /// Adds a zero-sized AutoSize PictureBox at once, keeping its place in the flow, and
        /// registers it for disposal in closeLevel. AppHttp.Download receives a success callback
        /// that sets the image through Utils.SetPictureBoxImage and a failure callback that shows
        /// the message.
        /// </summary>
        private void makeImageForm(FlowLayoutPanel panel, string name, string srcImage, string lastModified) {
            PictureBox picBox = new PictureBox();
            picBox.Name = name;
            picBox.Width = 0;
            picBox.Height = 0;
            picBox.Margin = new System.Windows.Forms.Padding(10);
            picBox.Image = null;
            picBox.SizeMode = PictureBoxSizeMode.AutoSize;
            panel.Controls.Add(picBox);
            pictureBoxes.Add(picBox);

            AppHttp.Download(this.ParentForm, "加载图片", srcImage, lastModified, (fileName) => {
                Utils.SetPictureBoxImage(picBox, "hw", fileName, true, false);
            }, (msg) => {
                MessageBox.Show(msg, "提醒");
            });
        }

        /// <summary>
        /// Returns the Tag of the first checked CheckBox among panelContainer's direct children, or
        /// "" when none is checked.
        /// </summary>
        private string getCheckedBoxCode() {
            string selectedCode = "";
            foreach(Control cm1 in panelContainer.Controls) {
                if(cm1 is CheckBox) {
                    CheckBox CB = (CheckBox)cm1;
                    if(CB.Checked) {
                        selectedCode = CB.Tag.ToString();
                        break;
                    }
                }
            }
            return selectedCode;
        }

        /// <summary>
        /// Searches only the first FlowLayoutPanel inside panelContainer, which makeSubjectForm
        /// fills with the radio options, and returns the first checked button's Tag; "" if none is
        /// checked.
        /// </summary>
        private string getRadioButtonCode() {
            string selectedCode = "";
            foreach(Control cm1 in panelContainer.Controls) {
                if(cm1 is FlowLayoutPanel) {
                    FlowLayoutPanel FLP = (FlowLayoutPanel)cm1;
                    foreach(Control cm2 in FLP.Controls) {
                        if(cm2 is RadioButton) {
                            RadioButton RB = (RadioButton)cm2;
                            if(RB.Checked) {
                                selectedCode = RB.Tag.ToString();
                                return selectedCode;
                            }
                        }
                    }
                    break;
                }
            }
            return selectedCode;
        }

        /// <summary>
        /// Picks the reader that matches how makeSubjectForm built the question: CheckBox for type
        /// 2, radio buttons otherwise. Returns "" when no question is shown.
        /// </summary>
        private string checkSelectedCode() {
            string selectedCode = "";
            if(currentSubject != null) {
                int typeId = currentSubject.TypeId;
                if(currentSubject.TypeId == 2) {
                    selectedCode = getCheckedBoxCode();
                } else {
                    selectedCode = getRadioButtonCode();
                }
            }
            return selectedCode;
        }

        /// <summary>
        /// Enables or disables the answer controls of the shown question, looking both at
        /// panelContainer's direct children and one nested FlowLayoutPanel level.
        /// </summary>
        private string toggleControls(bool enabled) {
            string selectedCode = "";
            if(currentSubject != null) {
                int typeId = currentSubject.TypeId;
                foreach(Control cm1 in panelContainer.Controls) {
                    if(typeId == 2) {
                        if(cm1 is CheckBox) {
                            CheckBox CB = (CheckBox)cm1;
                            CB.Enabled = enabled;
                        }
                    } else {
                        if(cm1 is RadioButton) {
                            RadioButton RB = (RadioButton)cm1;
                            RB.Enabled = enabled;
                        } else if(cm1 is FlowLayoutPanel) {
                            foreach(Control cm2 in ((FlowLayoutPanel)cm1).Controls) {
                                if(cm2 is RadioButton) {
                                    cm2.Enabled = enabled;
                                }
                            }
                        }
                    }
                }
            }
            return selectedCode;
        }
        //========================================================================

        /// <summary>
        /// 开始抢答
        /// </summary>
        /// <param name="levelId"></param>
        /// <param name="subjectId"></param>
        /// <param name="subjectIndex"></param>
        private void startClientRace(int levelId, int subjectId, int subjectIndex) {
            // Student-only. closeLevel runs first so the previous question's images and results
            // are gone even when the level id is not found. An unknown level, or a subject that
            // TestDAO.GetSubject does not return, leaves the view empty.
            if(!AppEnv.IsStudent()) return;
            closeLevel();
            if(levels != null && levels.Count > 0) {
                for(int i = 0; i < levels.Count; i++) {
                    if(levels[i].Id == levelId) {
                        lblLevelName.Text = levels[i].Name;
                        TestSubject subject = TestDAO.GetSubject(levelId, subjectId);
                        if(subject == null) return;
                        currentLevel = levels[i];
                        currentSubjectIndex = subjectIndex;
                        currentSubject = subject;
                        btnSubmit.Visible = true;
                        // An empty selectedCode keeps the answer out of the title, and the first
                        // radio option is checked by default.
                        makeSubjectForm("");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 停止抢答
        /// </summary>
        /// <param name="levelId"></param>
        /// <param name="subjectId"></param>
        /// <param name="raceTips"></param>
        /// <param name="okCntStr"></param>
        /// <param name="errorCntStr"></param>
        /// <param name="firstUser"></param>
        private void stopClientRace(int levelId, int subjectId,
            string raceTips, string okCntStr, string errorCntStr, string firstUser) {

            // Submitting is blocked even if the stop belongs to another question. The master's
            // results appear only when the level and subject ids match the question on screen.
            if(!AppEnv.IsStudent()) return;
            btnSubmit.Visible = false;
            toggleControls(false);

            if(currentLevel != null && currentSubject != null
                && currentLevel.Id == levelId && currentSubject.Id == subjectId
                ) {

                txRaceTips.Text = raceTips;
                lblRaceOkCnt.Text = okCntStr;
                lblRaceErrorCnt.Text = errorCntStr;
                lblRaceFirstUser.Text = firstUser;
            }
        }

        //接收学生抢答信息
        private void submitRaceRecv(string clientUser, string selectedCode) {
            // Master-only. Each answer is stamped with local time to the millisecond, e.g.
            // "14:03:07.250", and added to the tips log. Only the first correct answerer is
            // recorded, because the label is set only while it is still empty; makeSubjectForm
            // clears it for every question. Answers are counted only while a level and question
            // are open.
            if(!AppEnv.IsMaster()) return;
            DateTime now = DateTime.Now;
            string nowStr = now.ToString("HH:mm:ss.fff");
            if(currentLevel != null && currentSubject != null) {
                if(currentSubject.Code.Equals(selectedCode)) {
                    raceOkCnt0++;
                    if(lblRaceFirstUser.Text.Length == 0) {
                        lblRaceFirstUser.Text = clientUser;
                    }
                } else {
                    raceErrorCnt0++;
                }
                txRaceTips.Text += (nowStr + "【" + clientUser + "：" + selectedCode + "】\r\n");
                lblRaceOkCnt.Text = raceOkCnt0.ToString();
                lblRaceErrorCnt.Text = raceErrorCnt0.ToString();
            }
        }
    }
}
