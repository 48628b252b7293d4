/*
 * A quiz screen that lists levels, opens one as a set of at most ten questions and lets the user
 * page through them, answer, score the attempt and move to the next level. InitModule builds the
 * level list and restores the saved level, then openLevel samples the questions and showPage with
 * makeSubjectForm draws the current one. The fields levels, currentLevel, subjects and
 * currentSubjectIndex are shared by every handler. The UI holds only the current question's
 * controls, so checkSelectedCode has to copy the choice into AnswerCode before the index changes
 * or the page is rebuilt. Submitting compares each question's Code with its AnswerCode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileTro;
using PrileTro.Dao;
using PrileTro.Entity;

namespace briveria.test
{
    public partial class UCTestAnswer : UCBase
    {
        /// <summary>
        /// One ListItem per level, in the order TestDAO.GetLevels returns them; Id holds the
        /// level's numeric id as a string, and list order decides which level counts as next.
        /// </summary>
        private List<ListItem> levels;
        /// <summary>
        /// Level being played; btnSubmit_Click finds its position with IndexOf, so it must be the
        /// same object as an entry of levels for the advance to happen.
        /// </summary>
        private ListItem currentLevel;
        /// <summary>
        /// Questions of the open level with options and AnswerCode attached; null when the level
        /// has no questions.
        /// </summary>
        private List<TestSubject> subjects;
        /// <summary>
        /// Zero-based position in subjects of the question on screen; -1 means none, which
        /// checkSelectedCode and showPage treat as nothing to read or draw.
        /// </summary>
        private int currentSubjectIndex = -1;

        public UCTestAnswer()
        {
            InitializeComponent();
        }

        public override void InitModule()
        {
            try
            {
                // Both panels start hidden, so if no levels load, or loading throws, the control
                // shows nothing.
                panelTest.Visible = false;
                panelResult.Visible = false;
                List<TestSubjectLevel> levelList = TestDAO.GetLevels();
                if (levelList != null && levelList.Count > 0)
                {
                    levels = new List<ListItem>();
                    foreach (TestSubjectLevel level in levelList)
                    {
                        ListItem item = new ListItem();
                        item.Id = level.Id.ToString();
                        item.Name = level.Name;
                        levels.Add(item);
                    }
                    panelTest.Visible = true;
                    // A stored value of 0 means no saved progress; a stored id that matches no
                    // level leaves currentLevel null and the code falls back to the first level.
                    int cacheLevel = SysConfig.GetInt("CurrentLevelExplore", 0);
                    if (cacheLevel > 0)
                    {
                        currentLevel = getLevelById(cacheLevel);
                    }
                    if (currentLevel == null)
                    {
                        currentLevel = levels[0];
                    }
                    openLevel();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("加载闯关级别出错：" + e.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
            base.DisposeModule();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (levels != null && levels.Count > 0)
                {
                    // The current level's id is passed to the picker so it can start on that
                    // entry; an empty string is passed when no level is set.
                    string selectedId = "";
                    if (currentLevel != null)
                    {
                        selectedId = currentLevel.Id.ToString();
                    }
                    SelectResult selectResult = AppUtils.SelectItems((FormBase)this.ParentForm, levels, "选择闯关级别", selectedId, "", null, 0, "", "", "id", "name");
                    if (selectResult != null && selectResult.SelectedItem != null)
                    {
                        // Choosing a level reopens it, which discards every answer given so far.
                        currentLevel = selectResult.SelectedItem;
                        openLevel();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择关卡出错：" + ex.Message, "提醒");
            }
        }

        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentLevel != null)
                {
                    // The answer is saved before moving so it is stored on the question being
                    // left, not the one arriving.
                    checkSelectedCode();
                    currentSubjectIndex--;
                    if (currentSubjectIndex < 0)
                    {
                        // Clamped at the first question, so pressing here only re-saves and
                        // redraws the same page.
                        currentSubjectIndex = 0;
                    }
                    showPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示上一题出错：" + ex.Message, "提醒");
            }
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentLevel != null)
                {
                    checkSelectedCode();
                    currentSubjectIndex++;
                    if (currentSubjectIndex >= subjects.Count)
                    {
                        // Clamped at the last question; for ten questions the index never exceeds
                        // 9.
                        currentSubjectIndex = subjects.Count - 1;
                    }
                    showPage();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示下一题出错：" + ex.Message, "提醒");
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentLevel != null)
                {
                    // The name is read before currentLevel may switch to the next level below, so
                    // the score label names the level just played.
                    string name = currentLevel.Name;
                    // Captures the answer on the visible page, which no page change has stored
                    // yet.
                    checkSelectedCode();
                    // The failure picture and retry caption are the default; only a perfect score
                    // replaces them below.
                    panelTest.Visible = false;
                    panelResult.Visible = true;
                    picTestSuccess.Visible = false;
                    picTestFailure.Visible = true;
                    btnReplay.Text = "重闯";
                    if (subjects != null && subjects.Count > 0)
                    {
                        int count = subjects.Count;
                        int score = 0;
                        foreach (TestSubject subject in subjects)
                        {
                            if (subject.Code.Equals(subject.AnswerCode))
                            {
                                score++;
                            }
                        }
                        // Truncating percentage: 7 of 10 gives 70, 2 of 3 gives 66.67 and is cut
                        // to 66.
                        int point = (int)((score * 100.0f) / count);
                        lblScore.Text = name + point + "分";
                        // Only a full score advances; after any miss currentLevel stays, so the
                        // replay button reopens the same level.
                        if (score == count)
                        {
                            picTestFailure.Visible = false;
                            picTestSuccess.Visible = true;
                            btnReplay.Text = "下一关";
                            int currentIndex = levels.IndexOf(currentLevel);
                            if (currentIndex >= 0)
                            {
                                currentIndex++;
                                if (currentIndex < levels.Count)
                                {
                                    // The next level is stored as progress, so a later InitModule
                                    // resumes there and the "下一关" button opens it through
                                    // openLevel.
                                    currentLevel = levels[currentIndex];
                                    int levelId = Convert.ToInt32(currentLevel.Id);
                                    SysConfig.SetValue("CurrentLevelExplore", levelId);
                                }
                                else
                                {
                                    // The last level in the list has no successor, so the replay
                                    // button is hidden and a completion message is shown.
                                    btnReplay.Visible = false;
                                    MessageBox.Show("通关了！！！", "恭喜");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("提交闯关结果出错："+ex.Message, "提醒");
            }
        }

        private void btnReplay_Click(object sender, EventArgs e)
        {
            try
            {
                // Reopens whatever currentLevel now is: the same level after a miss, the next one
                // after a perfect score, each time with a fresh random question sample.
                openLevel();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
            // The panels switch back even when loading failed, leaving the test panel as openLevel
            // left it.
            panelResult.Visible = false;
            panelTest.Visible = true;
        }

        private void btnResult_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentLevel != null && subjects != null && subjects.Count > 0)
                {
                    string title = currentLevel.Name;
                    FormTestAnswer dlg = new FormTestAnswer();
                    dlg.levelName = title;
                    // The dialog gets the live question list, whose AnswerCode values hold the
                    // user's answers next to each Code.
                    dlg.subjects = subjects;
                    AppUtils.ShowDialog((FormBase)this.ParentForm, dlg);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("查看闯关结果出错："+ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Linear scan that parses each stored Id with Convert.ToInt32 and returns the first level
        /// whose id equals levelId, or null when none matches or the list is empty.
        /// </summary>
        private ListItem getLevelById(int levelId)
        {
            ListItem item = null;
            if (levels != null && levels.Count > 0)
            {
                for (int index = 0; index < levels.Count; index++)
                {
                    ListItem temp = levels[index];
                    int id = Convert.ToInt32(temp.Id);
                    if (levelId == id)
                    {
                        item = levels[index];
                        break;
                    }
                }
            }
            return item;
        }

        private void openLevel()
        {
            // The screen and the question state are cleared first, so a level that yields no
            // questions shows an empty page rather than the previous level's.
            panelResult.Visible = false;
            btnPageNext.Visible = false;
            btnPagePrev.Visible = false;
            btnSubmit.Visible = false;
            lblLevelName.Text = "";
            panelContainer.Controls.Clear();
            subjects = null;
            currentSubjectIndex = -1;
            if (currentLevel != null)
            {
                lblLevelName.Text = currentLevel.Name;
                List<TestSubject> allSubjects = TestDAO.GetSubjects(Convert.ToInt32(currentLevel.Id));
                if (allSubjects != null && allSubjects.Count > 0)
                {
                    int all_size = allSubjects.Count;
                    int size = 10;
                    List<int> indexList = new List<int>();
                    // Levels with ten or fewer questions use them all in stored order; larger ones
                    // get ten distinct random picks.
                    if (all_size <= size)
                    {
                        for (int index = 0; index < all_size; index++)
                        {
                            indexList.Add(index);
                        }
                    }
                    else
                    {
                        // Rejection sampling: each draw repeats until it hits an index not yet
                        // taken, so with 25 questions the loop collects 10 distinct indices from 0
                        // to 24 in draw order.
                        Random random = new Random();
                        for (int scan = 0; scan < size;)
                        {
                            // Random.Next with these bounds returns 0 through all_size-1, so the
                            // range check that follows always passes.
                            int t_index = random.Next(0, all_size);
                            if (t_index >= 0 && t_index < all_size)
                            {
                                if (!indexList.Contains(t_index))
                                {
                                    indexList.Add(t_index);
                                    scan++;
                                }
                            }
                        }
                    }

                    subjects = new List<TestSubject>();
                    for (int index = 0; index < indexList.Count; index++)
                    {
                        int i = indexList[index];
                        if (i >= 0 && i < all_size)
                        {
                            TestSubject subject = allSubjects[i];
                            // Options are loaded one question at a time; an empty or null result
                            // leaves the question's Options as the DAO returned it.
                            List<TestSubjectOption> options = TestDAO.GetOptions(subject.Id);
                            if (options != null && options.Count > 0)
                            {
                                subject.Options = options;
                            }

                            // Blanking the answer makes scoring and the pre-checking in
                            // makeSubjectForm start from nothing, and keeps AnswerCode non-null
                            // for the Equals calls there.
                            subject.AnswerCode = "";

                            subjects.Add(subject);
                        }
                    }
                }
                // Reached even with no questions; showPage then shows 0/0 with every navigation
                // button hidden.
                panelTest.Visible = true;
                currentSubjectIndex = 0;
                showPage();
            }
        }

        /// <summary>
        /// Copies the choice on screen into the current question's AnswerCode; if the container
        /// holds no controls the stored answer is left as it was.
        /// </summary>
        private void checkSelectedCode()
        {
            if (currentSubjectIndex >= 0 && currentSubjectIndex < subjects.Count)
            {
                if (panelContainer.Controls.Count > 0)
                {
                    string code = "";
                    TestSubject currentSubject = subjects[currentSubjectIndex];
                    foreach (Control item in panelContainer.Controls)
                    {
                        // Type 2 questions show a single CheckBox whose Tag is the question's
                        // Code, so the first CheckBox decides: checked stores the Code, unchecked
                        // stores an empty string.
                        if (currentSubject.TypeId == 2)
                        {
                            if (item is CheckBox)
                            {
                                CheckBox cb = (CheckBox)item;
                                if (cb.Checked)
                                {
                                    code = item.Tag.ToString();
                                    break;
                                }
                                else
                                {
                                    code = "";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Other types store the Tag of the first checked RadioButton; with
                            // none checked the code stays empty.
                            if (item is RadioButton)
                            {
                                RadioButton rb = (RadioButton)item;
                                if (rb.Checked)
                                {
                                    code = item.Tag.ToString();
                                    break;
                                }
                            }
                        }
                    }
                    currentSubject.AnswerCode = code;
                }
            }
        }

        private void showPage()
        {
            // Page is one-based: index 2 of 10 questions shows "3/10" with both arrows visible,
            // and index 9 shows "10/10" with the next arrow hidden.
            int page = 0;
            int count = 0;
            TestSubject currentSubject = null;
            if (subjects != null && subjects.Count > 0)
            {
                if (currentSubjectIndex >= 0 && currentSubjectIndex < subjects.Count)
                {
                    count = subjects.Count;
                    page = currentSubjectIndex + 1;
                    currentSubject = subjects[currentSubjectIndex];
                }
            }

            // With no questions or an index out of range, page and count stay 0, so the label
            // reads "0/0" and the branch below hides all three buttons.
            lblProgressTips.Text = page.ToString() + "/" + count.ToString();

            if (count > 0)
            {
                if (page <= 1)
                {
                    btnPagePrev.Visible = false;
                }
                else
                {
                    btnPagePrev.Visible = true;
                }
                if (page >= count)
                {
                    btnPageNext.Visible = false;
                }
                else
                {
                    btnPageNext.Visible = true;
                }
                btnSubmit.Visible = true;
            }
            else
            {
                btnPagePrev.Visible = false;
                btnPageNext.Visible = false;
                btnSubmit.Visible = false;
            }

            if (currentSubject != null)
            {
                makeSubjectForm(currentSubject);
            }
        }

        private void makeSubjectForm(TestSubject currentSubject)
        {
            // Scroll offsets go back to the top before clearing, so each question starts at its
            // beginning instead of keeping the previous scroll position.
            panelContainer.VerticalScroll.Value = 0;
            panelContainer.HorizontalScroll.Value = 0;
            panelContainer.SuspendLayout();
            panelContainer.Controls.Clear();
            if (currentSubject != null)
            {
                int typeId = currentSubject.TypeId;
                int pageIndex = currentSubjectIndex + 1;
                string title = currentSubject.Title;
                string code = currentSubject.Code;
                int serial = 0;
                float fontSize = 14.25f;
                // Bold font for the question title, regular font for the option texts.
                Font fontA = new Font("微软雅黑", fontSize, FontStyle.Bold);
                Font fontB = new Font("微软雅黑", fontSize, FontStyle.Regular);
                Label lblSubject = new Label();
                lblSubject.Name = "lblGroup" + pageIndex;
                lblSubject.Font = fontA;
                lblSubject.Margin = new Padding(10);
                lblSubject.AutoSize = true;
                // The title is numbered with the one-based page, e.g. "3、" followed by the text
                // for the third question.
                lblSubject.Text = (pageIndex)+"、" + title;
                panelContainer.Controls.Add(lblSubject);

                string group_srcImage = currentSubject.SrcImage;
                string group_lastModified = currentSubject.LastModified;
                // An image is added only when both its source and its modification value are
                // non-blank; otherwise the question shows text only.
                if (!string.IsNullOrWhiteSpace(group_srcImage) && !string.IsNullOrWhiteSpace(group_lastModified))
                {
                    makeImageForm("picGroup" + pageIndex, group_srcImage, group_lastModified);
                }
                if (typeId == 2)
                {
                    CheckBox cbxSubject = new CheckBox();
                    cbxSubject.Name = "cbxGroup" + pageIndex;
                    cbxSubject.Tag = code;
                    cbxSubject.Margin = new Padding(10);
                    // Re-checks the box when the stored answer equals the question's Code,
                    // restoring an earlier choice when the user pages back.
                    if (currentSubject.AnswerCode.Equals(code))
                    {
                        cbxSubject.Checked = true;
                    }
                    panelContainer.Controls.Add(cbxSubject);
                }
                else
                {
                    List<TestSubjectOption> options = currentSubject.Options;
                    if (options != null && options.Count > 0)
                    {
                        serial = 0;
                        bool checked_item = false;
                        RadioButton first_rb = null;
                        foreach (TestSubjectOption option in options)
                        {
                            serial++;
                            string title_item = option.Title;
                            string code_item = option.Code;
                            RadioButton rbtnItem = new RadioButton();
                            rbtnItem.Name = "rbtnItem" + serial;
                            rbtnItem.Font = fontB;
                            rbtnItem.Margin = new Padding(10);
                            rbtnItem.AutoSize = true;
                            rbtnItem.Text = code_item + "、" + title_item;
                            rbtnItem.Tag = code_item;
                            // The option whose code matches the stored answer is checked again on
                            // return to this page.
                            if (currentSubject.AnswerCode.Equals(code_item))
                            {
                                rbtnItem.Checked = true;
                                checked_item = true;
                            }

                            if (first_rb == null)
                            {
                                first_rb = rbtnItem;
                            }

                            panelContainer.Controls.Add(rbtnItem);

                            string item_srcImage = option.SrcImage;
                            string item_lastModified = option.LastModified;
                            if (!string.IsNullOrWhiteSpace(item_srcImage) && !string.IsNullOrWhiteSpace(item_lastModified))
                            {
                                makeImageForm("picItem" + serial, item_srcImage, item_lastModified);
                            }
                        }
                        // When no stored answer matches, the first option is pre-selected, so
                        // leaving an untouched question records that option's code as the answer.
                        if (!checked_item && first_rb!=null)
                        {
                            first_rb.Checked = true;
                        }
                    }
                }
            }
            panelContainer.ResumeLayout(false);
            panelContainer.PerformLayout();
        }

        private void makeImageForm(string name, string srcImage, string lastModified)
        {
            if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified))
            {
                // A zero-size placeholder is added right away so the picture keeps its place in
                // the top-down flow while the image downloads.
                PictureBox picBox = new PictureBox();
                picBox.Name = name;
                picBox.Width = 0;
                picBox.Height = 0;
                picBox.Margin = new Padding(10);
                picBox.Image = null;
                picBox.SizeMode = PictureBoxSizeMode.AutoSize;
                panelContainer.Controls.Add(picBox);
                // The download runs through AppHttp with the source and modification value; on
                // success the file is loaded into the placeholder, and on failure the message is
                // shown in a box.
                AppHttp.Download(ParentForm, "加载图片", srcImage, lastModified, (fileName) =>
                {
                    RaltaFen.Utils.SetPictureBoxImage(picBox, "hw", fileName, true, false);
                }, (msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
        }
    }
}
