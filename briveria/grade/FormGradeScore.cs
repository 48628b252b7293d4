/*
 * Shows one submitted work's files beside a score card, lets a grader score it and posts the card
 * to the server. The caller sets the public rules, gradeCalligraphy, files and, if one exists,
 * gradeScoreCard before the form loads. Load reads ids and status, builds the score tree, either
 * from the existing card or from rules filtered by checkNeedItem, and fills the file combo.
 * Picking a file stores its image and video sources, writes the info label and refreshes the left
 * view. OK copies the numeric editors back into the tree, totals it in checkScoreItems and posts
 * it in saveCard. The loading flag is shared: it mutes the view radio handler while loadImageVideo
 * resets the radios, and it blocks a second post while one is pending.
 */
using CCWin.SkinControl;
using PrileTro;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace briveria.grade
{
    /// <summary>
    /// 作品评分
    /// </summary>
    public partial class FormGradeScore : FormBase
    {
        /// <summary>
        /// srcImage, srcVideo and lastModified are written only in cbxItem_SelectedIndexChanged.
        /// They describe the currently selected file, and setLeftInfo loads nothing while srcImage
        /// or srcVideo (for its view) or lastModified is blank.
        /// </summary>
        private String srcImage = "";
        private String srcVideo = "";
        private String lastModified = "";

        /// <summary>
        /// Inputs set by the caller before the form loads. If gradeCalligraphy, rules or files is
        /// null or empty, Load builds nothing. gradeScoreCard is null for a work that has not been
        /// scored yet; after a successful save it holds the server's parsed reply, which the caller
        /// can read once the dialog returns OK.
        /// </summary>
        public JArray rules;
        public JObject gradeCalligraphy;
        public JArray files;
        public JObject gradeScoreCard = null;
        /// <summary>
        /// Tree of group items, each with a "children" array of scored items. It is rebuilt by
        /// makeScoreItems, or taken from the existing card's "items" in loadScoreItems.
        /// </summary>
        private JArray scoreItems;
        public Boolean pauseBackMusic = false;
        private MediaPlayHelper mediaPlayHelper;

        /// <summary>
        /// Set true in loadImageVideo while it forces the image radio, so rbView_CheckedChanged
        /// skips its work. saveCard also sets it while a post is pending, so a second OK click
        /// returns early. Both post callbacks clear it.
        /// </summary>
        private Boolean loading = false;

        /// <summary>
        /// Each stays "0" until Load copies it from gradeCalligraphy. calligraphyStatus decides the
        /// mode: "2" shows OK and numeric editors, and any other value makes the form read-only.
        /// </summary>
        private String calligraphyId = "0";
        private String calligraphyStatus = "0";
        private String levelId = "0";

        public FormGradeScore()
        {
            InitializeComponent();
        }

        private void FormGradeScore_Load(object sender, EventArgs e)
        {
            try
            {
                // The form fills the screen's working area, and the splitter is then centred, so
                // media and score card each get half the width.
                this.Bounds = Screen.GetWorkingArea(this);
                ////
                this.splitContainer1.SplitterDistance = this.splitContainer1.Width / 2;

                ////
                mediaPlayHelper = new MediaPlayHelper(this, this.mediaPlayer, null, this.lblTips, null);
                // The helper is given the player and lblTips, and it is created before any file is
                // selected, because setLeftInfo and the closing handlers call it.
                mediaPlayHelper.Init();

                ////1.加载缩略图统计及作品文件
                if (gradeCalligraphy != null && rules != null &&
                    rules.Count > 0 && files != null && files.Count > 0)
                {
                    calligraphyId = gradeCalligraphy["id"].ToString();
                    levelId = gradeCalligraphy["levelId"].ToString();
                    calligraphyStatus = gradeCalligraphy["status"].ToString();
                    // For any status other than "2" the OK button is hidden, Cancel is relabelled,
                    // and the comment box becomes read-only. makeScoreCardForm uses the same test
                    // to show scores as text instead of editors.
                    if (!calligraphyStatus.Equals("2"))
                    {
                        btnOk.Visible = false;
                        btnCancel.Text = "返回";
                        txCardComment.ReadOnly = true;
                    }
                    // The score items are built before the combo is filled, so the card panel is
                    // ready before a file's info and media appear.
                    loadScoreItems();
                    // The first file's id is handed to the combo loader along with the id and
                    // extentTitle field names.
                    String fileId = files[0]["id"].ToString();
                    AppUtils.LoadComboBox(cbxItem, files, 0, fileId, "id", "extentTitle");
                }
            }
            catch (Exception ex)
            {
                // Any failure in Load, such as a missing JSON key that makes the indexer return
                // null before ToString, is shown in a message box. The form stays open in whatever
                // state it reached.
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void FormGradeScore_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (mediaPlayHelper != null)
                {
                    // A failure to stop playback cancels the close and puts the error text in
                    // lblTips, so the form stays open rather than closing with the player still
                    // running.
                    mediaPlayHelper.Stop();
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                this.lblTips.Text = ex.Message;
            }
        }

        private void FormGradeScore_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (mediaPlayHelper != null)
                {
                    // Cleanup after closing. The helper is closed and the displayed image is
                    // disposed, and any exception here is swallowed because the form is already
                    // gone.
                    mediaPlayHelper.Close();
                }

                if (this.picImage != null && this.picImage.Image != null)
                {
                    this.picImage.Image.Dispose();
                }
            }
            catch { }
        }

        private void loadImageVideo()
        {
            // With no video for the file, the view selector is hidden and the image view is
            // forced. loading is raised around the assignment so the CheckedChanged handler
            // returns early instead of calling setLeftInfo a second time.
            if (String.IsNullOrWhiteSpace(srcVideo))
            {
                flowLayoutPanelViewSelect.Visible = false;
                loading = true;
                this.rbViewImage.Checked = true;
                loading = false;
            }
            else
            {
                flowLayoutPanelViewSelect.Visible = true;
            }
            ////
            this.lblTips.Visible = false;

            // The left view is refreshed only when AppEnv.IsMaster() returns true. Otherwise the
            // info label changes, but the picture and player stay as they were.
            if (PrileTro.AppEnv.IsMaster())
            {
                setLeftInfo();
            }
        }

        private void loadScoreItems()
        {
            if (gradeScoreCard != null)
            {
                // An existing card supplies both the comment text and its own items array. Scores
                // the grader edits are then written into that card's item objects rather than into
                // a fresh tree.
                this.txCardComment.Text = gradeScoreCard["gradeComment"].ToString();
                scoreItems = (JArray)gradeScoreCard["items"];
                makeScoreCardForm();
            }
            else
            {
                // Without a card, a fresh tree is built from the rules, and every item starts at
                // full marks.
                makeScoreItems(rules);                
            }
        }

        /// <summary>
        /// A rule is scored if its gradeRequired is "1", or if at least one file has the same
        /// gradePatternId and the same gradeFontId as the rule. Both ids must match on the same
        /// file, and an empty files array leaves only required rules.
        /// </summary>
        private Boolean checkNeedItem(JObject ruleItem)
        {
            Boolean needItem = false;
            //规则是否属于必须评分
            if (ruleItem["gradeRequired"].ToString().Equals("1"))
            {
                needItem = true;
            }
            else
            {
                 String gradePatternId = ruleItem["gradePatternId"].ToString();
                String gradeFontId = ruleItem["gradeFontId"].ToString();
                foreach (JObject fileItem in files)
                {
                    String patternId = fileItem["gradePatternId"].ToString();
                    String fontId = fileItem["gradeFontId"].ToString();
                    if (gradePatternId.Equals(patternId) && gradeFontId.Equals(fontId))
                    {
                        needItem = true;
                        break;
                    }
                }
            }

            return needItem;
        }

        private void makeScoreItems(JArray items)
        {
            // Only rules that pass checkNeedItem become groups. A child rule is checked on its
            // own, but only under a parent that passed, so a child of an excluded parent never
            // appears.
            this.scoreItems = new JArray();

            if (items.Count > 0)
            {
                foreach (JObject ruleItem in items)
                {
                    if (checkNeedItem(ruleItem))
                    {
                        JObject formItem = makeScoreItem(ruleItem);
                        scoreItems.Add(formItem);

                        JArray ruleItemChildren = (JArray)ruleItem["children"];
                        if (ruleItemChildren != null && ruleItemChildren.Count > 0)
                        {
                            JArray formItemChildren = (JArray)formItem["children"];
                            foreach (JObject ruleItemChild in ruleItemChildren)
                            {
                                if (checkNeedItem(ruleItemChild))
                                {
                                    JObject formItemChild = makeScoreItem(ruleItemChild);
                                    formItemChildren.Add(formItemChild);
                                }
                            }
                        }
                    }
                }
            }

            makeScoreCardForm();
        }

        /// <summary>
        /// The local levelId shadows the field, so the item's gradeLevelId comes from the rule, not
        /// from the calligraphy.
        /// </summary>
        private JObject makeScoreItem(JObject ruleItem)
        {
            String ruleId = ruleItem["id"].ToString();
            String ruleName = ruleItem["name"].ToString();
            String ruleScore = ruleItem["score"].ToString();
            String parentId = ruleItem["parentId"].ToString();
            String levelId = ruleItem["levelId"].ToString();
            String gradePatternId = ruleItem["gradePatternId"].ToString();
            String gradeRequired = ruleItem["gradeRequired"].ToString();
            String gradeFontId = ruleItem["gradeFontId"].ToString();
            String gradePatternName = ruleItem["gradePatternName"].ToString();
            String gradeFontName = ruleItem["gradeFontName"].ToString();
            
            JObject scoreItem = new JObject();
            // The ids are 0 for an item not yet saved. gradeScore starts equal to ruleScore, so a
            // rule worth 10 shows 10 in its editor until the grader lowers it.
            scoreItem.Add("id", 0);
            scoreItem.Add("calligraphyId", calligraphyId);
            scoreItem.Add("cardId", 0);
            scoreItem.Add("ruleId", ruleId);
            scoreItem.Add("ruleName", ruleName);
            scoreItem.Add("ruleScore", ruleScore);
            scoreItem.Add("ruleParentId", parentId);
            scoreItem.Add("gradeScore", ruleScore);
            scoreItem.Add("gradeComment", "");

            scoreItem.Add("gradeLevelId", levelId);
            scoreItem.Add("gradePatternId", gradePatternId);
            scoreItem.Add("gradeRequired", gradeRequired);
            scoreItem.Add("gradeFontId", gradeFontId);
            scoreItem.Add("gradePatternName", gradePatternName);
            scoreItem.Add("gradeFontName", gradeFontName);

            // The children array is empty here; makeScoreItems fills it for top-level items.
            scoreItem.Add("children", new JArray());

            //配置评分卡要保存的字段
            //保存到服务端时，保存层级结构

            return scoreItem;
        }

        private void makeScoreCardForm()
        {
            // The panel is cleared and rebuilt from scoreItems on every call. Layout is suspended
            // so the many added labels and editors are arranged once, at ResumeLayout and
            // PerformLayout.
            this.panelScoreCard.SuspendLayout();
            this.panelScoreCard.Controls.Clear();

            if (this.scoreItems != null && this.scoreItems.Count > 0)
            {
                //0.设置参数
                int startX = 20; //开始左侧间距
                int startY = 20; //开始上侧间距
                // startY is a running vertical cursor. Each group or child row moves it down by
                // the label's height plus rowSpacing. For example, a group label 20 pixels tall at
                // Y 20 puts the next row at 50.
                int rowSpacing = 10;//行间距
                int fieldSpacing = 4; //字段间距
                int childSpacing = 4;//子层级间距
                int groupIndex = 0;
                int itemIndex = 0;

                float fontSize = 10.5F;
                System.Drawing.Font groupFont = new System.Drawing.Font("微软雅黑", fontSize, System.Drawing.FontStyle.Bold);
                System.Drawing.Font itemFont = new System.Drawing.Font("微软雅黑", fontSize, System.Drawing.FontStyle.Regular);

                foreach (JObject item in this.scoreItems)
                {
                    groupIndex++;
                    // Group captions are numbered from 1 with their full rule score, such as "1、"
                    // followed by the name and "（30分）". Child numbering restarts at 1 under each
                    // group.
                    String groupText = groupIndex.ToString()+ "、" + item["ruleName"].ToString()
                        + "（" + item["ruleScore"].ToString() + "分）";
                    //创建标签展示Group内容
                    Label lblGroup = new Label
                    {
                        Name = "lblGroup" + groupIndex.ToString(),
                        Font = groupFont,
                        Left = startX,
                        Top = startY,
                        AutoSize = true,
                        Text = groupText
                    };

                    this.panelScoreCard.Controls.Add(lblGroup);

                    startY = startY + lblGroup.Height + rowSpacing;

                    //添加分类项
                    JArray children = (JArray)item["children"];
                    if (children != null && children.Count > 0)
                    {
                        int childStartX = startX + childSpacing;
                        itemIndex = 0;
                        foreach (JObject child in children)
                        {
                            itemIndex++;
                            String itemText = "（" + itemIndex.ToString() + "）、" + child["ruleName"].ToString();
                            // In read-only mode the child's current gradeScore is appended to its
                            // label instead of showing an editor.
                            if (!this.calligraphyStatus.Equals("2"))
                            {
                                itemText += "（" + child["gradeScore"].ToString() + "）分";
                            }

                            //创建标签展示Item内容
                            Label lblItem = new Label
                            {
                                Name = "lblItem" + itemIndex.ToString(),
                                Font = itemFont,
                                Left = childStartX,
                                Top = startY,
                                AutoSize = true,
                                Text = itemText
                            };

                            this.panelScoreCard.Controls.Add(lblItem); 

                            if (calligraphyStatus.Equals("2"))
                            {
                                // Tag holds the child JObject itself, so checkScoreItems can write
                                // the editor's value straight back into the score tree. The range
                                // is 0 to the rule's score, and Top is 3 pixels above startY to
                                // line up with the label text.
                                NumericUpDown numItem = new NumericUpDown
                                {
                                    Name = "numItem" + itemIndex.ToString(),
                                    Tag = child,
                                    Font = itemFont,
                                    Left = lblItem.Left + lblItem.Width + fieldSpacing,
                                    Top = startY - 3,
                                    Minimum = 0,
                                    Maximum = Convert.ToInt32(child["ruleScore"]),
                                    Value = Convert.ToInt32(child["gradeScore"]),
                                    Width = 60,
                                    Height = 20
                                };

                                this.panelScoreCard.Controls.Add(numItem);

                                //创建单位标签信息
                                Label lblScore = new Label
                                {
                                    Font = itemFont,
                                    Left = numItem.Left + numItem.Width + fieldSpacing,
                                    Top = startY,
                                    AutoSize = true,
                                    Text = "分"
                                };
                                lblItem.Name = "lblScore" + itemIndex.ToString();

                                this.panelScoreCard.Controls.Add(lblScore); 
                            }
                            // The cursor advances by the label's height, even when an editor sits
                            // on the same row.
                            startY = startY + lblItem.Height + rowSpacing;
                        }
                    }
                }
            }

            // ResumeLayout(false) followed by PerformLayout applies the queued layout once for all
            // the controls added above.
            this.panelScoreCard.ResumeLayout(false);
            this.panelScoreCard.PerformLayout();
        }

        private void setLeftInfo()
        {
            // The view is chosen from rbViewVideo.Checked rather than from the event sender, so a
            // call from either radio yields the same result.
            if (this.rbViewVideo.Checked)
            {
                this.picImage.Visible = false;
                this.mediaPlayer.Visible = true;

                if (!String.IsNullOrWhiteSpace(srcVideo) && !String.IsNullOrWhiteSpace(lastModified))
                {
                    mediaPlayHelper.LoadFile("", srcVideo, lastModified, true);
                }
            }
            else
            {
                // Switching to the image view stops any playback first, then hides the player
                // behind the picture box.
                mediaPlayHelper.Stop();
                this.mediaPlayer.Visible = false;

                this.picImage.Visible = true;
                if (!String.IsNullOrWhiteSpace(srcImage) && !String.IsNullOrWhiteSpace(lastModified))
                {
                    // The download callbacks either put the downloaded file into picImage or show
                    // the error message. Nothing is shown while srcImage or lastModified is blank.
                    AppHttp.Download(this, "下载图片", srcImage, lastModified,
                        (fName) =>
                        {
                            RaltaFen.Utils.SetPictureBoxImage(this.picImage, "hw", fName, true, false);
                        },
                        (msg) =>
                        {
                            MessageBox.Show(msg, "提醒");
                        });
                }
            }
        }

        private void cbxItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is used as an index into files, which assumes the combo items are
                // in the same order as the files array. A value of -1 means nothing is selected,
                // and the handler then does nothing.
                if (this.cbxItem.SelectedIndex >= 0)
                {
                    JObject file = (JObject)files[this.cbxItem.SelectedIndex];
                    String levelName = gradeCalligraphy["levelName"].ToString();
                    String school = gradeCalligraphy["school"].ToString();
                    String clasz = gradeCalligraphy["clasz"].ToString();
                    String student = gradeCalligraphy["student"].ToString();
                    String teacher = gradeCalligraphy["teacher"].ToString();

                    String title = file["title"].ToString();
                    String description = file["description"].ToString();
                    String comment = file["comment"].ToString();
                    String patternName = file["gradePatternName"].ToString();
                    String fontName = file["gradeFontName"].ToString();
                    
                    srcImage = file["srcImage"].ToString();
                    srcVideo = file["srcVideo"].ToString();
                    lastModified = file["lastModified"].ToString();

                    // The info text has four lines: school, class and student; pattern, font and
                    // title; teacher and level; and the work's description followed by the
                    // teacher's comment.
                    String info =  school+" "+clasz + " " + student+"\r\n"+patternName + " " + fontName + "《" + title + "》" + "\r\n指导老师："
                        + teacher + "，参评级别：" + levelName + "\r\n作品介绍：" + description + "\r\n老师评语：" + comment;
                    this.lblInfo.Text = info;

                    loadImageVideo();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void rbView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler returns early while loadImageVideo is forcing the image radio.
                if (this.loading)
                {
                    return;
                }
                ////
                setLeftInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("切换视图模式出错：" + ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // OK does nothing unless gradeCalligraphy and a non-empty rules array are present,
                // the same inputs Load requires.
                if (this.gradeCalligraphy != null && this.rules != null && rules.Count > 0)
                {
                    JObject card = null;
                    // A new card starts with zero totals and passed "0", and checkScoreItems
                    // overwrites them. The grader's id and name come from AppEnv, and its items
                    // are the scoreItems tree.
                    if (this.gradeScoreCard == null)
                    {
                        card = new JObject();
                        card.Add("id", "0");
                        card.Add("calligraphyId", calligraphyId);
                        card.Add("ruleTotalScore", "0");
                        card.Add("gradeTotalScore", "0");
                        card.Add("gradeLevelId", levelId);
                        card.Add("passed", "0");
                        card.Add("gradeComment", this.txCardComment.Text);
                        card.Add("gradeOrgId", "1");
                        card.Add("gradeUserId", AppEnv.USER_ID);
                        card.Add("gradeUserName", AppEnv.USER_NAME);
                        card.Add("gradeDate", "");

                        card.Add("calligraphyTitle", gradeCalligraphy["title"]);
                        card.Add("gradeLevelName", gradeCalligraphy["levelName"]);
                        card.Add("gradeLevelCode", gradeCalligraphy["levelCode"]);
                        card.Add("items", this.scoreItems);
                        card.Add("itemsJson", "");
                    }
                    else
                    {
                        // An existing card is reused with only its comment replaced. Its totals
                        // and pass flag are recomputed below.
                        card = this.gradeScoreCard;
                        card["gradeComment"] = this.txCardComment.Text;
                    }

                    // Totals must be computed before saveCard, which reads them from the card.
                    checkScoreItems(card);

                    

                    saveCard(card);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ////
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void checkScoreItems(JObject card)
        {
            // Every NumericUpDown with a Tag writes its value, as a string, into the JObject it
            // was built from. Labels have no Tag and are skipped.
            if (this.panelScoreCard.Controls.Count > 0)
            {
                foreach (Control control in this.panelScoreCard.Controls)
                {
                    if(control.Tag != null && control is NumericUpDown)
                    {
                        JObject scoreItem = (JObject)control.Tag;
                        NumericUpDown numItem = (NumericUpDown)control;
                        scoreItem["gradeScore"] = numItem.Value.ToString();              
                    }
                }
            }

            int ruleTotalScore = 0;
            int gradeTotalScore = 0;
            //判断总分与子分数
            if(this.scoreItems != null && this.scoreItems.Count>0)
            {
                // Only children count toward the totals. Each group's gradeScore is replaced by
                // the sum of its children's gradeScore, and a group without children adds 0. For
                // example, children worth 10 and 20 scored 8 and 15 give a group gradeScore of 23
                // and a rule total of 30.
                foreach (JObject group in scoreItems)
                {
                    int groupRuleTotalScore = 0;
                    int groupGradeTotalScore = 0;
                    JArray items = (JArray)group["children"];
                    if (items != null && items.Count > 0)
                    {
                        foreach (JObject item in items)
                        {
                            int ruleScore = Convert.ToInt32(item["ruleScore"]);
                            int gradeScore = Convert.ToInt32(item["gradeScore"]);
                            groupRuleTotalScore += ruleScore;
                            groupGradeTotalScore += gradeScore;
                        }
                    }
                    group["gradeScore"] = groupGradeTotalScore.ToString();
                    ruleTotalScore += groupRuleTotalScore;
                    gradeTotalScore += groupGradeTotalScore;
                }
            }
            
            card["ruleTotalScore"] = ruleTotalScore.ToString();
            card["gradeTotalScore"] = gradeTotalScore.ToString();
            //比较分数判断
            int passRatio = Convert.ToInt32(this.gradeCalligraphy["passRatio"]);
            // The ratio is a percentage truncated to an integer. With 23 of 30 points, 2300/30 is
            // 76.67, which becomes 76. With passRatio 60 the card is passed "1"; with passRatio 80
            // it is "0".
            int ratio = (int)(gradeTotalScore * 100f / ruleTotalScore);
            String passed = "0";
            if (ratio >= passRatio)
            {
                passed = "1";
            }
            card["passed"] = passed;
        }

        private void saveCard(JObject card)
        {
            // A save started while loading is true returns at once, so one click's post completes
            // before another is sent.
            if (this.loading)
            {
                return;
            }
            if (card != null)
            {
                loading = true;
                // The card is sent as flat form fields, with the whole item tree serialized as a
                // JSON string under itemsJson. Every listed key must be present on the card,
                // because a missing key makes ToString throw.
                String url = "/hw/gradeScoreCardService/set.action";
                NameValueCollection data = new NameValueCollection();
                data.Add("id", card["id"].ToString());
                data.Add("calligraphyId", card["calligraphyId"].ToString());
                data.Add("ruleTotalScore", card["ruleTotalScore"].ToString());
                data.Add("gradeTotalScore", card["gradeTotalScore"].ToString());
                data.Add("gradeLevelId", card["gradeLevelId"].ToString());
                data.Add("passed", card["passed"].ToString());
                data.Add("gradeComment", card["gradeComment"].ToString());
                data.Add("gradeOrgId", card["gradeOrgId"].ToString());
                data.Add("gradeUserId", card["gradeUserId"].ToString());
                data.Add("gradeUserName", card["gradeUserName"].ToString());
                data.Add("gradeDate", card["gradeDate"].ToString());
                data.Add("calligraphyTitle", card["calligraphyTitle"].ToString());
                data.Add("gradeLevelName", card["gradeLevelName"].ToString());
                data.Add("gradeLevelCode", card["gradeLevelCode"].ToString());
                
                String itemsJson = ((JArray)card["items"]).ToString();
                data.Add("itemsJson", itemsJson);

                // On success the reply is parsed into gradeScoreCard and the dialog closes with
                // OK. A reply that fails to parse shows "保存失败" along with the parser message. Both
                // callbacks clear loading first, so a failed save can be retried.
                AppHttp.Post(this, "保存中", url, data, (string rs) =>
                {
                    loading = false;
                    try
                    {
                        JObject rsO = JObject.Parse(rs);
                        if (rsO != null)
                        {
                            gradeScoreCard = rsO;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBox.Show("保存失败", "提醒");
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("保存失败" + e.Message, "提醒");
                    }
                },
                (string msg) =>
                {
                    loading = false;
                    MessageBox.Show("保存失败" + msg, "提醒");
                });
            }
        }

        private delegate void PlayDelegate(string fileName);
    }
}
