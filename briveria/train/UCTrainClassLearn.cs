/*
 * Lets a user pick a training class and then one of its lessons, and lists that lesson's textbook
 * pages, copybook characters, videos and materials in lvContent; for the master role it also lists
 * local lesson files and linked library articles. Opening an entry shows it in an image, video or
 * document viewer. Each lesson load fills per-kind ContentItem lists and stores each item's
 * position in its ListViewItem tag, so a double-click maps straight to a list and an index. When
 * learning is shared, the master sends each class, lesson, content and mode choice as an
 * "action#args" message, and a student queues these and replays them one at a time from a 100 ms
 * timer. The replay is guarded by the codeDoing and actionDoing flags, which ShareLearnActionEnd
 * clears once each step, including its downloads, has finished. The master can also add or delete
 * files in a per-lesson folder and link or unlink articles through HTTP posts that are mirrored
 * into a local DAO.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using PrileTro.Entity;
using PrileTro.Dao;
using Newtonsoft.Json.Linq;
using SelveRia;

namespace briveria.train
{
    public partial class UCTrainClassLearn : UCTrainClassLearnBase
    {
        /// <summary>
        /// Thumbnails still to fetch for the current lesson. Each entry pairs a URL and its
        /// last-modified stamp with the ListViewItem it belongs to, and the list is handed to
        /// contentLoader.Start in loadTrainLessonContent. Only image-type content is added here;
        /// videos and documents keep their type icon.
        /// </summary>
        private List<ListItem> needDownItems = new List<ListItem>();
        /// <summary>
        /// The class and lesson items currently shown as selected. Their text carries a
        /// two-character "&gt;&gt;" prefix that the reset methods strip with Substring(2), so these
        /// fields must only ever hold items whose text was prefixed.
        /// </summary>
        private ListViewItem selectedItemClass;
        private ListViewItem selectedItemLesson;
        /// <summary>
        /// Entities behind the current selection. Null means nothing is loaded, and the Id
        /// comparison in the selection methods uses them to skip reloading the same class or
        /// lesson.
        /// </summary>
        private TrainClass selectedTrainClass;
        private TrainClassLesson selectedTrainLesson;
        /// <summary>
        /// Raw DAO results for the current lesson. On reset they are cleared rather than set to
        /// null, so when a new lesson has no copybooks, loadTrainLessonVideos sees an empty list
        /// rather than the previous lesson's copybooks.
        /// </summary>
        private List<TrainLessonTextbook> lessonTextbooks;
        private List<TrainLessonCopybook> lessonCopybooks;
        private List<TrainLessonVideo> lessonVideos;
        private List<TrainLessonDatum> lessonDatums;
        /// <summary>
        /// Paths found directly in the lesson folder; null until loadTrainLessonFiles finds that
        /// folder.
        /// </summary>
        private string[] lessonFiles;
        private List<Article> lessonArticles;

        /// <summary>
        /// Created in InitModule. Every reset calls its Stop before clearing the lists, so it must
        /// exist before any selection change is handled.
        /// </summary>
        private ContentLoader contentLoader;

        /// <summary>
        /// Browse lists passed to the viewer forms. A content tag's ContentIndex is the list's
        /// Count at the moment its ContentItem is appended, so index and position agree as long as
        /// entries are only appended and all lists are cleared together in resetTrainLessonShow.
        /// </summary>
        private List<ContentItem> textbookItems = new List<ContentItem>();
        private List<ContentItem> copybookItems = new List<ContentItem>();

        /// <summary>
        /// Downloadable videos are split by whether a matching copybook image exists (write) or not
        /// (teach). videoTeachItems2 also holds every one of them in load order and is addressed
        /// through ContentIndex2, so the "normal" learn mode can page through all videos.
        /// </summary>
        private List<ContentItem> videoWriteItems = new List<ContentItem>();
        private List<ContentItem> videoTeachItems = new List<ContentItem>();
        private List<ContentItem> videoTeachItems2 = new List<ContentItem>();

        /// <summary>
        /// Datum, local file and article entries are each split into image, video and document
        /// lists by the icon chosen for them.
        /// </summary>
        private List<ContentItem> datumImageItems = new List<ContentItem>();
        private List<ContentItem> datumVideoItems = new List<ContentItem>();
        private List<ContentItem> datumDocItems = new List<ContentItem>();

        private List<ContentItem> fileImageItems = new List<ContentItem>();
        private List<ContentItem> fileVideoItems = new List<ContentItem>();
        private List<ContentItem> fileDocItems = new List<ContentItem>();

        private List<ContentItem> articleImageItems = new List<ContentItem>();
        private List<ContentItem> articleVideoItems = new List<ContentItem>();
        private List<ContentItem> articleDocItems = new List<ContentItem>();

        /// <summary>
        /// Lesson folder with a trailing separator, so a file name can be appended directly. Empty
        /// means no lesson folder is known; that cancels the context menu and blocks adding or
        /// deleting files.
        /// </summary>
        private String selectedLessonFilePath = "";

        /// <summary>
        /// Shared-learning guards on a student. actionDoing is set when the timer dequeues an
        /// action, and codeDoing while replay code changes a selection. While either is true the
        /// timer waits and context-menu actions are refused; ShareLearnActionEnd clears both.
        /// </summary>
        private bool codeDoing = false;
        private bool actionDoing = false;
        /// <summary>
        /// These exist only on a student with sharing on and are created in startShareLearnTimer.
        /// While the queue is null, incoming actions are dropped.
        /// </summary>
        private System.Windows.Forms.Timer shareLearnTimer;
        private Queue shareLearnQueue;
        /// <summary>
        /// The single viewer form opened from lvContent. It is closed before another one opens, and
        /// a student routes "ShareLearnActionForm" actions to it.
        /// </summary>
        private FormContentBrowse formContentBrowse = null;

        /// <summary>
        /// Groups for lesson files and linked articles. makeFileLvItem and makeArticleLvItem need
        /// them when the context menu adds rows after the lesson has loaded.
        /// </summary>
        private ListViewGroup lvGroupFile;
        private ListViewGroup lvGroupArticle;

        public UCTrainClassLearn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the module: scales the layout to the screen DPI, starts or joins shared
        /// learning, creates the content loader, fills the learn-mode buttons and loads the class
        /// list. Any exception is reported in one message box, and the steps after it stay undone.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                // ucTrainClassLearn is passed to every viewer form in ContentSelectedAndShow, so
                // it is set before anything else can fail.
                ucTrainClassLearn = this;

				// Scale factor relative to 96 DPI. At 144 DPI it is 1.5, so the splitter and the
				// class tile width both become (int)(1.5 * 450) = 675 pixels.
				float factorX = PrileTro.AppEnv.WIN_FORM_DPI.X / 96F;

                splitContainer1.SplitterDistance = (int)(factorX * 450);
                Size tileSize = lvTrainClass.TileSize;
                tileSize.Width = (int)(factorX * 450);
                lvTrainClass.TileSize = tileSize;

                // The master tells students that sharing starts. A student disables the main
                // window, so only replayed actions change its view, and starts the queue timer.
                if (zmqHelper != null && AppEnv.LEARN_SHARING)
                {
                    if (AppEnv.IsMaster())
                    {
                        SendShareLearnAction("ShareLearnOpen", "开始共享学习");
                    }
                    else if (AppEnv.IsStudent())
                    {
                        mainParent.Enabled = false;
                        startShareLearnTimer();
                    }
                }

                // The loader is given imageListContent, the same image list lvContent draws its
                // icons from.
                contentLoader = new ContentLoader(mainParent, "培训班课次内容", imageListContent, null);

                // 学习模式
                RadioButtonUtils.SetItems(rbtnsLearnMode, "TrainLearnMode", FlowDirection.LeftToRight);

                loadTrainClasses();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载培训班列表出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Stops downloads, closes any viewer and ends sharing: the master announces the close, and
        /// a student re-enables the main window and stops its timer. Exceptions are swallowed, so
        /// disposal continues without a message.
        /// </summary>
        public override void DisposeModule()
        {
            try
            {
                contentLoader.Stop();
                closeFormContentBrowse();

                if (zmqHelper != null && AppEnv.LEARN_SHARING)
                {
                    if (AppEnv.IsMaster())
                    {
                        SendShareLearnAction("ShareLearnClose", "结束共享学习");
                    }
                    else if (AppEnv.IsStudent())
                    {
                        mainParent.Enabled = true;
                        stopShareLearnTimer();
                    }
                }
            }
            catch
            {
            }
        }

        public override void ZmqReceivedMsg(String user, String data, ZmqMsg zmqMsg)
        {
            try
            {
                // The payload looks like "ShareLearnActionSelectClass#0". "ShareLearnOpen" and
                // "ShareLearnClose" lack the "ShareLearnAction" prefix tested below, so they are
                // not queued. Exceptions are swallowed.
                String action = zmqMsg.ArgsToString();

                // 消息来自服务端
                if (zmqMsg.Action.StartsWith("MsgTo"))
                {
                    // 共享学习
                    if (action.StartsWith("ShareLearnAction"))
                    {
                        ShareLearnAction(action);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends "action#args" to all users, for example "ShareLearnActionSelectLesson#2". Nothing
        /// is sent unless this instance is the master, sharing is on and zmqHelper exists. The
        /// receiver splits on '#' and takes only the second part, so args must not contain '#'.
        /// </summary>
        public override void SendShareLearnAction(String action, String args)
        {
            if (zmqHelper != null && AppEnv.IsMaster() && AppEnv.LEARN_SHARING)
            {
                zmqHelper.SendToUsers(action + "#" + args);
            }
        }

        #region 共享学习
        /// <summary>
        /// Queues an action for the timer. The queue exists only after startShareLearnTimer, so on
        /// a master, or before sharing starts, the call does nothing.
        /// </summary>
        public override void ShareLearnAction(String actionArgs)
        {
            if (shareLearnQueue != null)
            {
                shareLearnQueue.Enqueue(actionArgs);
            }
        }

        /// <summary>
        /// Marks the current replayed action as finished so the next timer tick may dequeue
        /// another. Every completion path, including failures, must reach this, because the tick
        /// returns early while actionDoing is set and the queue would stay blocked.
        /// </summary>
        public override void ShareLearnActionEnd()
        {
            codeDoing = false;
            actionDoing = false;
        }

        private void startShareLearnTimer()
        {
            // Clears the flags first so a stale busy state cannot block the first tick.
            ShareLearnActionEnd();

            if (zmqHelper != null && AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
            {
                shareLearnQueue = new Queue();
                shareLearnTimer = new System.Windows.Forms.Timer();
                // A Windows Forms timer raises Tick on the UI thread, so replay code can touch the
                // controls directly. Each 100 ms tick dequeues at most one action, so at most ten
                // actions are replayed per second.
                shareLearnTimer.Interval = 100;
                shareLearnTimer.Tick += new EventHandler(ShareLearnTimer_Tick);
                shareLearnTimer.Start();
            }
        }

        /// <summary>
        /// Drops pending actions and stops ticking; the queue and timer objects are kept.
        /// </summary>
        private void stopShareLearnTimer()
        {
            if (shareLearnQueue != null && shareLearnQueue.Count > 0)
            {
                shareLearnQueue.Clear();
            }
            if (shareLearnTimer != null)
            {
                shareLearnTimer.Stop();
            }
        }

        /// <summary>
        /// Replays one queued action per tick while no action is in progress.
        /// "ShareLearnActionSelectContent#5" splits into learnAction
        /// "ShareLearnActionSelectContent" and args "5" and goes to ShareLearnActionProcess. A
        /// malformed string, a form action with no open viewer, or any exception ends the action at
        /// once so the queue keeps moving.
        /// </summary>
        private void ShareLearnTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // Waiting here is what serializes replay. An action whose loading continues in
                // callbacks keeps actionDoing set until those callbacks finish.
                if (actionDoing || codeDoing)
                {
                    return;
                }

                if (shareLearnQueue != null && shareLearnQueue.Count > 0)
                {
                    // Set before processing. The processing path, possibly a later download
                    // callback, must clear it through ShareLearnActionEnd.
                    actionDoing = true;
                    String actionArgs = shareLearnQueue.Dequeue().ToString();

                    String[] aArr = actionArgs.Split('#');
                    if (aArr != null && aArr.Length >= 2)
                    {
                        String learnAction = aArr[0];
                        String args = aArr[1];

                        // The test is on the whole string. A form action's learnAction and args go
                        // to the viewer unchanged, and the viewer is then responsible for ending
                        // the action.
                        if (actionArgs.StartsWith("ShareLearnActionForm"))
                        {
                            if (formContentBrowse != null)
                            {
                                formContentBrowse.BrowseAction(learnAction, args);
                            }
                            else
                            {
                                ShareLearnActionEnd();
                            }
                        }
                        else
                        {
                            ShareLearnActionProcess(learnAction, args);
                        }
                    }
                    else
                    {
                        ShareLearnActionEnd();
                    }
                }
            }
            catch
            {
                ShareLearnActionEnd();
            }
        }

        /// <summary>
        /// Applies a master's selection on the student by list index. Each select case clears the
        /// current selection, selects the given index and then runs the same method a user
        /// selection would; that method ends the action when its loading finishes. An empty list,
        /// an out-of-range index or an unknown action ends the action at once. A non-numeric index
        /// throws, and the tick's catch ends the action.
        /// </summary>
        private void ShareLearnActionProcess(String learnAction, String args)
        {
            if (learnAction.Equals("ShareLearnActionSelectClass"))
            {
                if (lvTrainClass.Items != null && lvTrainClass.Items.Count > 0)
                {
                    codeDoing = true;

                    // Clearing the old selection first leaves the requested item as the only
                    // selected one, so SelectedItems[0] in TrainClassSelected is that item.
                    if (lvTrainClass.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem lvItem in lvTrainClass.SelectedItems)
                        {
                            lvItem.Selected = false;
                        }
                    }

                    int index = Convert.ToInt32(args);
                    if (index >= 0 && index < lvTrainClass.Items.Count)
                    {
                        // Setting Selected can raise SelectedIndexChanged. The explicit call below
                        // covers the case where no handler has processed the new selection; when
                        // one has, the Id check in TrainClassSelected returns early.
                        lvTrainClass.Items[index].Selected = true;
                        codeDoing = false;
                        TrainClassSelected();
                        return;
                    }
                }

                ShareLearnActionEnd();
            }
            else if (learnAction.Equals("ShareLearnActionSelectLesson"))
            {
                // Same pattern as the class case, for lessons. TrainLessonSelected ends the action
                // once loadTrainLessonContent reports that the lesson's thumbnails are done.
                if (lvTrainLesson.Items != null && lvTrainLesson.Items.Count > 0)
                {
                    codeDoing = true;

                    if (lvTrainLesson.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem lvItem in lvTrainLesson.SelectedItems)
                        {
                            lvItem.Selected = false;
                        }
                    }

                    int index = Convert.ToInt32(args);
                    if (index >= 0 && index < lvTrainLesson.Items.Count)
                    {
                        lvTrainLesson.Items[index].Selected = true;
                        codeDoing = false;
                        TrainLessonSelected();
                        return;
                    }
                }

                ShareLearnActionEnd();
            }
            else if (learnAction.Equals("ShareLearnActionSelectContent"))
            {
                // Same pattern for content. The index is taken from the master's lvContent, so
                // both sides must have built the same groups and items in the same order.
                if (lvContent.Items != null && lvContent.Items.Count > 0)
                {
                    codeDoing = true;

                    if (lvContent.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem lvItem in lvContent.SelectedItems)
                        {
                            lvItem.Selected = false;
                        }
                    }

                    int index = Convert.ToInt32(args);
                    if (index >= 0 && index < lvContent.Items.Count)
                    {
                        lvContent.Items[index].Selected = true;
                        codeDoing = false;
                        ContentSelectedAndShow();
                        return;
                    }
                }

                ShareLearnActionEnd();
            }
            else if (learnAction.Equals("ShareLearnActionCheckMode"))
            {
                // Only checks the mode button; the action ends right away.
                rbtnsLearnMode.SetCheckedValue(args);
                ShareLearnActionEnd();
            }
            else
            {
                ShareLearnActionEnd();
            }
        }
        #endregion

        /// <summary>
        /// Closes the viewer only if it has not been disposed, then drops the reference.
        /// </summary>
        private void closeFormContentBrowse()
        {
            if (formContentBrowse != null && !formContentBrowse.IsDisposed)
            {
                formContentBrowse.CloseEx();
                formContentBrowse = null;
            }
        }

        private void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            TrainClassSelected();
        }

        private void lvTrainLesson_SelectedIndexChanged(object sender, EventArgs e)
        {
            TrainLessonSelected();
        }

        /// <summary>
        /// Only a double-click opens the viewer; a selection change alone does not.
        /// </summary>
        private void lvContent_DoubleClick(object sender, EventArgs e)
        {
            ContentSelectedAndShow();
        }

        /// <summary>
        /// Saves the chosen mode under "TrainLearnMode", the key toggleLearnMode reads as the
        /// default for "免费" classes. When this is the sharing master, it also forwards the mode to
        /// students.
        /// </summary>
        private void rbtnsLearnMode_CheckedChanged(Object sender, UCRadioButtonList.RblEventArgs e)
        {
            try
            {
                String learnMode = e.CheckedValue;
                SysConfig.SetValue("TrainLearnMode", learnMode);

                if (AppEnv.IsMaster() && AppEnv.LEARN_SHARING)
                {
                    SendShareLearnAction("ShareLearnActionCheckMode", learnMode);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存培训班学习模式出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 加载培训班
        /// </summary>
        private void loadTrainClasses()
        {
            // Users whose CanHost is 1 see every class returned by GetClasses(0); other users see
            // only classes whose TypeName contains "免费" or "在线". Each item shows Name【TypeName】
            // and keeps its TrainClass in Tag, which the selection methods cast back.
            List<TrainClass> list = TrainDAO.GetClasses(0);
            if (list != null && list.Count > 0)
            {
                foreach (TrainClass data in list)
                {
                    bool canAdd = false;
                    if (userInfo.CanHost == 1)
                    {
                        canAdd = true;
                    }
                    else
                    {
                        if (data.TypeName.Contains("免费") || data.TypeName.Contains("在线"))
                        {
                            canAdd = true;
                        }
                    }

                    if (canAdd)
                    {
                        ListViewItem lvItem = new ListViewItem(data.Name + "【" + data.TypeName + "】");
                        lvItem.Tag = data;
                        lvTrainClass.Items.Add(lvItem);
                    }
                }
            }
        }

        /// <summary>
        /// Returns lvContent and all lesson state to empty. The loader is stopped before its
        /// needDownItems list is cleared. The lesson item's "&gt;&gt;" marker is removed before the
        /// reference is dropped. ResetImageList receives 3, the number of icon keys (doc.png,
        /// img.png, video.png) set on imageListContent in the designer.
        /// </summary>
        private void resetTrainLessonShow()
        {
            contentLoader.Stop();
            if (selectedItemLesson != null)
            {
                selectedItemLesson.Text = selectedItemLesson.Text.Substring(2);
                selectedItemLesson = null;
            }

            if (selectedTrainLesson != null)
            {
                selectedTrainLesson = null;
            }

            if (lvGroupFile != null)
            {
                lvGroupFile = null;
            }
            if (lvGroupArticle != null)
            {
                lvGroupArticle = null;
            }

            if (lvContent.Items.Count > 0)
            {
                lvContent.Items.Clear();
            }
            if (lvContent.Groups.Count > 0)
            {
                lvContent.Groups.Clear();
            }
            Utils.ResetImageList(imageListContent, 3);

            selectedLessonFilePath = "";
            // Lists are cleared in place so the fields stay non-null. The next lesson appends to
            // the same ContentItem lists starting at index 0.
            if (lessonTextbooks != null && lessonTextbooks.Count > 0)
            {
                lessonTextbooks.Clear();
            }
            if (lessonCopybooks != null && lessonCopybooks.Count > 0)
            {
                lessonCopybooks.Clear();
            }
            if (lessonVideos != null && lessonVideos.Count > 0)
            {
                lessonVideos.Clear();
            }
            if (lessonDatums != null && lessonDatums.Count > 0)
            {
                lessonDatums.Clear();
            }
            if (lessonFiles != null)
            {
                lessonFiles = null;
            }
            if (lessonArticles != null && lessonArticles.Count > 0)
            {
                lessonArticles.Clear();
            }

            if (needDownItems != null && needDownItems.Count > 0)
            {
                needDownItems.Clear();
            }
            if (textbookItems != null && textbookItems.Count > 0)
            {
                textbookItems.Clear();
            }
            if (copybookItems != null && copybookItems.Count > 0)
            {
                copybookItems.Clear();
            }
            if (videoWriteItems != null && videoWriteItems.Count > 0)
            {
                videoWriteItems.Clear();
            }
            if (videoTeachItems != null && videoTeachItems.Count > 0)
            {
                videoTeachItems.Clear();
            }
            if (videoTeachItems2 != null && videoTeachItems2.Count > 0)
            {
                videoTeachItems2.Clear();
            }
            if (datumImageItems != null && datumImageItems.Count > 0)
            {
                datumImageItems.Clear();
            }
            if (datumVideoItems != null && datumVideoItems.Count > 0)
            {
                datumVideoItems.Clear();
            }
            if (datumDocItems != null && datumDocItems.Count > 0)
            {
                datumDocItems.Clear();
            }
            if (fileImageItems != null && fileImageItems.Count > 0)
            {
                fileImageItems.Clear();
            }
            if (fileVideoItems != null && fileVideoItems.Count > 0)
            {
                fileVideoItems.Clear();
            }
            if (fileDocItems != null && fileDocItems.Count > 0)
            {
                fileDocItems.Clear();
            }
            if (articleImageItems != null && articleImageItems.Count > 0)
            {
                articleImageItems.Clear();
            }
            if (articleVideoItems != null && articleVideoItems.Count > 0)
            {
                articleVideoItems.Clear();
            }
            if (articleDocItems != null && articleDocItems.Count > 0)
            {
                articleDocItems.Clear();
            }
            Utils.CollectGC();
        }

        /// <summary>
        /// Clears the class marker and the lesson list, then everything below them via
        /// resetTrainLessonShow.
        /// </summary>
        private void resetTrainClassShow()
        {
            contentLoader.Stop();
            if (selectedItemClass != null)
            {
                selectedItemClass.Text = selectedItemClass.Text.Substring(2);
                selectedItemClass = null;
            }

            if (selectedTrainClass != null)
            {
                selectedTrainClass = null;
            }

            if (lvTrainLesson.Items.Count > 0)
            {
                lvTrainLesson.Items.Clear();
            }

            resetTrainLessonShow();
        }

        /// <summary>
        /// 显示学习模式
        /// </summary>
        private void toggleLearnMode()
        {
            // Shows the mode buttons and chooses which apply from the class TypeName, checked in
            // order. "免费" gives normal, teacher and student, with the saved mode as default
            // (normal if none is saved). Otherwise "学校" gives teacher only, "数字" or "在线" gives
            // student only, and anything else gives normal only. A TypeName with both "免费" and
            // "在线" takes the first branch.
            if (!rbtnsLearnMode.Visible)
            {
                rbtnsLearnMode.Visible = true;
            }

            String defLearnMode;
            List<String> btnTextbooks = new List<String>();
            if (selectedTrainClass.TypeName.Contains("免费"))
            {
                btnTextbooks.Add("normal");
                btnTextbooks.Add("teacher");
                btnTextbooks.Add("student");
                defLearnMode = SysConfig.GetString("TrainLearnMode", "normal");
            }
            else
            {
                if (selectedTrainClass.TypeName.Contains("学校"))
                {
                    btnTextbooks.Add("teacher");
                    defLearnMode = "teacher";
                }
                else if (selectedTrainClass.TypeName.Contains("数字") || selectedTrainClass.TypeName.Contains("在线"))
                {
                    btnTextbooks.Add("student");
                    defLearnMode = "student";
                }
                else
                {
                    btnTextbooks.Add("normal");
                    defLearnMode = "normal";
                }
            }
            rbtnsLearnMode.ShowBtns(btnTextbooks);

            // 默认CheckedItem
            rbtnsLearnMode.SetCheckedValue(defLearnMode);
        }

        /// <summary>
        /// Loads the lessons of the selected class. An empty selection resets everything and, on a
        /// student, ends the replayed action.
        /// </summary>
        private void TrainClassSelected()
        {
            try
            {
                if (lvTrainClass.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvTrainClass.SelectedItems[0];
                    TrainClass tcObj = (TrainClass)lvItem.Tag;
                    
                    // Re-selecting the class that is already loaded returns without work. This
                    // also keeps the explicit call from ShareLearnActionProcess from loading the
                    // class a second time.
                    if (selectedItemClass != null && selectedTrainClass != null && selectedTrainClass.Id == tcObj.Id)
                    {
                        return;
                    }

                    resetTrainClassShow();

                    // The marker is added after the reset, which has already stripped it from the
                    // previous item.
                    lvItem.Text = ">>" + lvItem.Text;
                    selectedItemClass = lvItem;
                    selectedTrainClass = tcObj;

                    // The master shares the item's index, so master and students must list the
                    // classes in the same order.
                    if (AppEnv.IsMaster())
                    {
                        String index = lvItem.Index.ToString();
                        SendShareLearnAction("ShareLearnActionSelectClass", index);
                    }

                    // The mode buttons are set before the lessons load, so a later content
                    // double-click reads a valid mode.
                    toggleLearnMode();

                    String typeName = tcObj.TypeName;
                    // Classes whose TypeName contains "远程", "免费" or "在线" load their lessons
                    // directly. Other classes on a master load only after LicUtils.GetLicense
                    // succeeds for this user and computer code; on failure a message is shown and
                    // the lesson list stays empty.
                    if (typeName.Contains("远程") || typeName.Contains("免费") || typeName.Contains("在线"))
                    {
                        loadTrainLessons();
                    }
                    else
                    {
                        // 备课功能
                        if (AppEnv.IsMaster())
                        {
                            // 验证程序许可
                            LicUtils.GetLicense(mainParent, userInfo.Id.ToString(), AppEnv.COMPUTER_CODE, (data) =>
                            {
                                try
                                {
                                    loadTrainLessons();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("加载课次出错：" + ex.Message, "提醒");
                                }
                            }, (msg) =>
                            {
                                MessageBox.Show("加载程序许可协议失败：" + msg, "提醒");
                            });
                        }
                        else
                        {
                            loadTrainLessons();
                        }
                    }
                }
                else
                {
                    resetTrainClassShow();
                    if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                    {
                        ShareLearnActionEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载培训班课次出错：" + ex.Message, "提醒");
            }
        }

        private void loadTrainLessons()
        {
            // Fills lvTrainLesson with items such as "第3课 " followed by the Description for
            // LessonOrder 3, each tagged with its TrainClassLesson. A student ends the replayed
            // class selection below, whether or not any lessons were found.
            if (selectedItemClass != null && selectedTrainClass != null)
            {
                List<TrainClassLesson> list = TrainDAO.GetLessons(selectedTrainClass.Id);
                if (list != null && list.Count > 0)
                {
                    foreach (TrainClassLesson data in list)
                    {
                        String itemText = "第" + data.LessonOrder.ToString() + "课 " + data.Description;
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = itemText;
                        lvItem.Tag = data;
                        lvTrainLesson.Items.Add(lvItem);
                    }
                }
            }

            if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
            {
                ShareLearnActionEnd();
            }
        }

        /// <summary>
        /// Builds lvContent for the chosen lesson. An empty selection clears the content and, on a
        /// student, ends the replayed action. Any exception from a loader stops the remaining
        /// loaders and is shown in a message box.
        /// </summary>
        private void TrainLessonSelected()
        {
            try
            {
                if (lvTrainLesson.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvTrainLesson.SelectedItems[0];
                    TrainClassLesson tclObj = (TrainClassLesson)lvItem.Tag;

                    // Re-selecting the lesson that is already shown returns early, which keeps the
                    // explicit replay call from rebuilding the content a second time.
                    if (selectedItemLesson != null && selectedTrainLesson != null && selectedTrainLesson.Id == tclObj.Id)
                    {
                        return;
                    }

                    resetTrainLessonShow();

                    lvItem.Text = ">>" + lvItem.Text;
                    selectedItemLesson = lvItem;
                    selectedTrainLesson = tclObj;

                    // The lesson index is shared the same way as the class index, so lesson order
                    // must match on every side.
                    if (AppEnv.IsMaster())
                    {
                        String index = lvItem.Index.ToString();
                        SendShareLearnAction("ShareLearnActionSelectLesson", index);
                    }

                    if (selectedItemLesson != null && selectedTrainLesson != null)
                    {
                        // Order matters: copybooks load before videos because
                        // loadTrainLessonVideos matches write videos against lessonCopybooks.
                        // Lesson files and articles load only for the master, so a master's
                        // lvContent can hold more groups than a student's. Each loader appends one
                        // group and its items before loadTrainLessonContent starts the downloads.
                        loadTrainLessonTextbooks();
                        loadTrainLessonCopybooks();
                        loadTrainLessonVideos();
                        loadTrainLessonDatums();
                        if (AppEnv.IsMaster())
                        {
                            // 备课
                            loadTrainLessonFiles();
                            loadTrainLessonArticles();
                        }

                        loadTrainLessonContent();
                    }
                }
                else
                {
                    resetTrainLessonShow();
                    if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                    {
                        ShareLearnActionEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载培训班课次内容出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 加载课次教材
        /// </summary>
        private void loadTrainLessonTextbooks()
        {
            // Each page becomes an img.png item in group "教材". Only pages with an image URL
            // (ContentExtra, falling back to Content) and a last-modified stamp also get a
            // download entry and a ContentItem.
            List<TrainLessonTextbook> list = TrainDAO.GetTextbooks(selectedTrainLesson.Id);
            if (list != null && list.Count > 0)
            {
                lessonTextbooks = list;

                ListViewGroup lvGroup = new ListViewGroup("教材");
                List<ListViewItem> lvItems = new List<ListViewItem>();
                foreach (TrainLessonTextbook data in list)
                {
                    String page = data.Page;
                    // The image key must be one of the keys set on imageListContent: doc.png,
                    // img.png or video.png.
                    ListViewItem lviItem = new ListViewItem(page, "img.png", lvGroup);
                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.ContentType = TrainLessonContentType.Textbook;
                    tlc.DataEntity = data;
                    lviItem.Tag = tlc;
                    lvItems.Add(lviItem);

                    String url = data.ContentExtra;
                    // A whitespace-only ContentExtra also falls back to Content.
                    if (String.IsNullOrWhiteSpace(url))
                    {
                        url = data.Content;
                    }
                    String lastModified = data.LastModified;
                    if (!String.IsNullOrEmpty(url) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        // 加入待下载列表
                        needDownItems.Add(new ListItem(url, lastModified, lviItem));

                        // 标题
                        String title = lvGroup.Header + "【" + page + "】";

                        // ContentIndex is the list Count before the add. For pages A, B and C
                        // where B lacks a stamp, A gets 0 and C gets 1, so C opens
                        // textbookItems[1].
                        tlc.ContentIndex = textbookItems.Count;
                        ContentItem ci = new ContentItem();
                        ci.Title = title;
                        ci.ImageUrl = url;
                        ci.ImageLastModified = lastModified;
                        textbookItems.Add(ci);
                    }
                }

                lvContent.Groups.Add(lvGroup);
                lvContent.Items.AddRange(lvItems.ToArray());
            }
        }

        /// <summary>
        /// 加载课次字帖
        /// </summary>
        private void loadTrainLessonCopybooks()
        {
            List<TrainLessonCopybook> list = TrainDAO.GetCopybooks(selectedTrainLesson.Id);
            if (list != null && list.Count > 0)
            {
                lessonCopybooks = list;

                ListViewGroup lvGroup = new ListViewGroup("字帖");
                List<ListViewItem> lvItems = new List<ListViewItem>();
                foreach (TrainLessonCopybook data in list)
                {
                    // Item text is Page followed by the character. The character is also stored as
                    // the ContentItem Keyword, and the MediumChar URL is the image that is
                    // downloaded and shown.
                    String charactor = data.Charactor;
                    String itemText = data.Page + charactor;

                    ListViewItem lviItem = new ListViewItem(itemText, "img.png", lvGroup);
                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.ContentType = TrainLessonContentType.Copybook;
                    tlc.DataEntity = data;
                    lviItem.Tag = tlc;
                    lvItems.Add(lviItem);

                    String url = data.MediumChar;
                    String lastModified = data.LastModified;
                    if (!String.IsNullOrEmpty(url) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        // 加入待下载列表
                        needDownItems.Add(new ListItem(url, lastModified, lviItem));

                        // 标题
                        String title = lvGroup.Header + "【" + itemText + "】";

                        // Indexed the same way as textbooks: only copybooks with a URL and a stamp
                        // advance copybookItems.
                        tlc.ContentIndex = copybookItems.Count;
                        ContentItem ci = new ContentItem();
                        ci.Title = title;
                        ci.ImageUrl = url;
                        ci.ImageLastModified = lastModified;
                        ci.Keyword = charactor;
                        copybookItems.Add(ci);
                    }
                }
                
                lvContent.Groups.Add(lvGroup);
                lvContent.Items.AddRange(lvItems.ToArray());
            }
        }

        /// <summary>
        /// 加载课次视频
        /// </summary>
        private void loadTrainLessonVideos()
        {
            // Videos are not queued for thumbnail download, and items without both a URL and a
            // stamp get no ContentType and no ContentItem.
            List<TrainLessonVideo> list = TrainDAO.GetVideos(selectedTrainLesson.Id);
            if (list != null && list.Count > 0)
            {
                lessonVideos = list;

                ListViewGroup lvGroup = new ListViewGroup("视频");
                List<ListViewItem> lvItems = new List<ListViewItem>();
                foreach (TrainLessonVideo data in list)
                {
                    String charactor = data.Charactor;
                    // Text is the first two characters of TypeName, then Frame and the character.
                    // A TypeName shorter than two characters throws here, which aborts the lesson
                    // load through TrainLessonSelected's catch.
                    String itemText = data.TypeName.Substring(0, 2) + data.Frame + charactor;
                    ListViewItem lviItem = new ListViewItem(itemText, "video.png", lvGroup);
                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.DataEntity = data;
                    lviItem.Tag = tlc;
                    lvItems.Add(lviItem);

                    String url = data.Content;
                    String lastModified = data.LastModified;
                    if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        bool isWrite = false;
                        // 标题
                        String title = lvGroup.Header + "【" + itemText + "】";

                        ContentItem ci = new ContentItem();
                        ci.Title = title;
                        ci.VideoUrl = url;
                        ci.VideoLastModified = lastModified;

                        // A video whose TypeName contains "写法" becomes a write video only if a
                        // copybook with the same character has a stamp and at least one of its
                        // MediumChar, ExtraLargeChar or LayoutChar URLs. The first matching
                        // copybook wins. Otherwise the video is filed as a teach video.
                        if (data.TypeName.Contains("写法"))
                        {
                            String imageUrl = "";
                            String imageUrlOrigin = "";
                            String imageUrlLayout = "";
                            String imageLastModified = "";

                            if (lessonCopybooks != null && lessonCopybooks.Count > 0)
                            {
                                foreach (TrainLessonCopybook copybook in lessonCopybooks)
                                {
                                    String copybookChar = copybook.Charactor;
                                    if (charactor.Equals(copybookChar))
                                    {
                                        imageUrl = copybook.MediumChar;
                                        imageUrlOrigin = copybook.ExtraLargeChar;
                                        imageUrlLayout = copybook.LayoutChar;
                                        imageLastModified = copybook.LastModified;
                                        break;
                                    }
                                }
                            }

                            if (!String.IsNullOrWhiteSpace(imageLastModified))
                            {
                                if (!String.IsNullOrWhiteSpace(imageUrl) || !String.IsNullOrWhiteSpace(imageUrlOrigin) || !String.IsNullOrWhiteSpace(imageUrlLayout))
                                {
                                    isWrite = true;
                                    ci.ImageUrl = imageUrl;
                                    ci.ImageUrlOrigin = imageUrlOrigin;
                                    ci.ImageUrlLayout = imageUrlLayout;
                                    ci.ImageLastModified = imageLastModified;
                                }
                            }
                        }

                        // For downloadable videos A (write), B (teach) and C (write),
                        // videoWriteItems holds A at 0 and C at 1, and videoTeachItems holds B at
                        // 0.
                        if (isWrite)
                        {
                            tlc.ContentType = TrainLessonContentType.VideoWrite;
                            tlc.ContentIndex = videoWriteItems.Count;
                            videoWriteItems.Add(ci);
                        }
                        else
                        {
                            tlc.ContentType = TrainLessonContentType.VideoTeach;
                            tlc.ContentIndex = videoTeachItems.Count;
                            videoTeachItems.Add(ci);
                        }

                        // Every downloadable video also goes into videoTeachItems2 under
                        // ContentIndex2; in the example A is 0, B is 1 and C is 2, so normal mode
                        // can step through all of them.
                        tlc.ContentIndex2 = videoTeachItems2.Count;
                        videoTeachItems2.Add(ci);
                    }
                }

                lvContent.Groups.Add(lvGroup);
                lvContent.Items.AddRange(lvItems.ToArray());
            }
        }

        /// <summary>
        /// 加载课次资料
        /// </summary>
        private void loadTrainLessonDatums()
        {
            // The icon follows TypeName: "图文" or "图片" means image, "视频" means video, and anything
            // else means document. Only images are queued for thumbnails.
            List<TrainLessonDatum> list = TrainDAO.GetDatums(selectedTrainLesson.Id);
            if (list != null && list.Count > 0)
            {
                lessonDatums = list;

                ListViewGroup lvGroup = new ListViewGroup("资料");
                List<ListViewItem> lvItems = new List<ListViewItem>();
                foreach (TrainLessonDatum data in list)
                {
                    String name = data.Name;
                    String iconName = "doc.png";
                    if (data.TypeName.Equals("图文") || data.TypeName.Equals("图片"))
                    {
                        iconName = "img.png";
                    }
                    else if(data.TypeName.Equals("视频"))
                    {
                        iconName = "video.png";
                    }

                    ListViewItem lviItem = new ListViewItem(name, iconName, lvGroup);
                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.DataEntity = data;
                    lviItem.Tag = tlc;
                    lvItems.Add(lviItem);

                    String url = data.Content;
                    String lastModified = data.LastModified;
                    if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
                    {
                        // 标题
                        String title = lvGroup.Header + "【" + name + "】";
                        
                        ContentItem ci = new ContentItem();
                        ci.Title = title;

                        if (iconName.Equals("img.png"))
                        {
                            needDownItems.Add(new ListItem(url, lastModified, lviItem));

                            tlc.ContentType = TrainLessonContentType.DatumImage;
                            tlc.ContentIndex = datumImageItems.Count;

                            ci.ImageUrl = url;
                            ci.ImageLastModified = lastModified;
                            datumImageItems.Add(ci);
                        }
                        else if (iconName.Equals("video.png"))
                        {
                            tlc.ContentType = TrainLessonContentType.DatumVideo;
                            tlc.ContentIndex = datumVideoItems.Count;

                            ci.VideoUrl = url;
                            ci.VideoLastModified = lastModified;
                            datumVideoItems.Add(ci);
                        }
                        else
                        {
                            // Document URLs are kept in the VideoUrl and VideoLastModified fields,
                            // which is where ContentSelectedAndShow reads them back for DatumDoc.
                            tlc.ContentType = TrainLessonContentType.DatumDoc;
                            tlc.ContentIndex = datumDocItems.Count;

                            ci.VideoUrl = url;
                            ci.VideoLastModified = lastModified;
                            datumDocItems.Add(ci);
                        }
                    }
                }

                lvContent.Groups.Add(lvGroup);
                lvContent.Items.AddRange(lvItems.ToArray());
            }
        }

        /// <summary>
        /// Builds a row for a local lesson file in lvGroupFile, which must already exist. The Tag
        /// holds the full path and the ContentItem carries it as FileName, so no download is
        /// involved. ContentIndex is the chosen list's Count before the add.
        /// </summary>
        private ListViewItem makeFileLvItem(String fileName)
        {
            String name = Path.GetFileName(fileName);
            // Only "img.png" and "video.png" are tested below; any other icon name files the item
            // as a document.
            String iconName = AppUtils.GetFileIconName(fileName);

            // 标题
            String title = lvGroupFile.Header + "【" + name + "】";

            ListViewItem lvItem = new ListViewItem(name, iconName, lvGroupFile);
            TrainLessonContent tlc = new TrainLessonContent();
            tlc.DataEntity = fileName;
            lvItem.Tag = tlc;

            ContentItem ci = new ContentItem();
            ci.Title = title;
            ci.FileName = fileName;

            if (iconName.Equals("img.png"))
            {
                tlc.ContentType = TrainLessonContentType.FileImage;
                tlc.ContentIndex = fileImageItems.Count;
                fileImageItems.Add(ci);
            }
            else if (iconName.Equals("video.png"))
            {
                tlc.ContentType = TrainLessonContentType.FileVideo;
                tlc.ContentIndex = fileVideoItems.Count;
                fileVideoItems.Add(ci);
            }
            else
            {
                tlc.ContentType = TrainLessonContentType.FileDoc;
                tlc.ContentIndex = fileDocItems.Count;
                fileDocItems.Add(ci);
            }

            return lvItem;
        }

        /// <summary>
        /// 加载课次备课文件
        /// </summary>
        private void loadTrainLessonFiles()
        {
            // 本地备课目录
            String rootPath = Utils.GetAppCustomPath("hw", "LessonFile");
            // The folder is LessonFile, then TypeName, Name and "第" + order + "课", under the app's
            // custom path, with the lesson order padded by PaddingString. The trailing separator
            // lets callers append a bare file name.
            String order = Utils.PaddingString("0", 3, selectedTrainLesson.LessonOrder);
            rootPath = Path.Combine(rootPath, selectedTrainClass.TypeName, selectedTrainClass.Name, "第" + order + "课") + Path.DirectorySeparatorChar;
            selectedLessonFilePath = rootPath;

            // The "备课" group is added even when the folder does not exist yet, so files added
            // later through the context menu have a group to join.
            lvGroupFile = new ListViewGroup("备课");
            lvContent.Groups.Add(lvGroupFile);
            if (Directory.Exists(rootPath))
            {
                // Only files directly inside the folder are listed; subfolders are ignored.
                lessonFiles = Directory.GetFiles(rootPath);
                if (lessonFiles != null && lessonFiles.Length > 0)
                {
                    List<ListViewItem> lvItems = new List<ListViewItem>();
                    for (int i = 0; i < lessonFiles.Length; i++)
                    {
                        String fileName = lessonFiles[i];

                        ListViewItem lvItem = makeFileLvItem(fileName);

                        lvItems.Add(lvItem);
                    }

                    lvContent.Items.AddRange(lvItems.ToArray());
                }
            }
        }

        /// <summary>
        /// Builds a row in lvGroupArticle, which must already exist. Spaces are removed from the
        /// title, and the description becomes the tooltip. As with textbooks, ContentExtra is
        /// preferred over Content, only items with both a URL and a stamp get a ContentItem, and
        /// image articles are also queued in needDownItems.
        /// </summary>
        private ListViewItem makeArticleLvItem(Article item)
        {
            String title = item.Title.Replace(" ", "");
            String description = item.Description;
            String iconName = "doc.png";
            if (item.TypeName.Equals("图文"))
            {
                iconName = "img.png";
            }
            else if (item.TypeName.Equals("视频"))
            {
                iconName = "video.png";
            }

            ListViewItem lvItem = new ListViewItem(title, iconName, lvGroupArticle);
            TrainLessonContent tlc = new TrainLessonContent();
            tlc.DataEntity = item;
            lvItem.Tag = tlc;
            lvItem.ToolTipText = description;

            String url = item.ContentExtra;
            if (String.IsNullOrWhiteSpace(url))
            {
                url = item.Content;
            }
            String lastModified = item.LastModified;
            if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
            {
                // 标题
                String title2 = lvGroupArticle.Header + "【" + title + "】";

                ContentItem ci = new ContentItem();
                ci.Title = title2;

                if (iconName.Equals("img.png"))
                {
                    needDownItems.Add(new ListItem(url, lastModified, lvItem));

                    tlc.ContentType = TrainLessonContentType.ArticleImage;
                    tlc.ContentIndex = articleImageItems.Count;

                    ci.ImageUrl = url;
                    ci.ImageLastModified = lastModified;
                    articleImageItems.Add(ci);
                }
                else if (iconName.Equals("video.png"))
                {
                    tlc.ContentType = TrainLessonContentType.ArticleVideo;
                    tlc.ContentIndex = articleVideoItems.Count;

                    ci.VideoUrl = url;
                    ci.VideoLastModified = lastModified;
                    articleVideoItems.Add(ci);
                }
                else
                {
                    tlc.ContentType = TrainLessonContentType.ArticleDoc;
                    tlc.ContentIndex = articleDocItems.Count;

                    ci.VideoUrl = url;
                    ci.VideoLastModified = lastModified;
                    articleDocItems.Add(ci);
                }
            }

            return lvItem;
        }

        /// <summary>
        /// 加载课次关联文库
        /// </summary>
        private void loadTrainLessonArticles() 
        {
            // The group is created even when no article is linked, because
            // miAddLessonArticle_Click adds rows to it later. Articles are fetched for the
            // lesson's class, the lesson and the current user. Convert.ToInt32 throws if USER_ID
            // is not numeric, which aborts the rest of the lesson load, including the download
            // start.
            lvGroupArticle = new ListViewGroup("关联文库");
            lvContent.Groups.Add(lvGroupArticle);

            Int32 classId = selectedTrainLesson.ClassId;
            Int32 lessonId = selectedTrainLesson.Id;
            Int32 userId = Convert.ToInt32(AppEnv.USER_ID);
            List<Article> list = ArticleDAO.GetArticles(classId, lessonId, userId);
            if (list != null && list.Count > 0)
            {
                lessonArticles = list;

                List<ListViewItem> lvItems = new List<ListViewItem>();
                foreach (Article data in list)
                {
                    ListViewItem lviItem = makeArticleLvItem(data);

                    lvItems.Add(lviItem);
                }

                lvContent.Items.AddRange(lvItems.ToArray());
            }
        }

        /// <summary>
        /// Starts thumbnail downloads for every queued item. On a student, the replayed lesson
        /// selection stays in progress until the loader reports success or failure, so the next
        /// queued action waits for the thumbnails. With nothing queued, the action ends at once.
        /// </summary>
        private void loadTrainLessonContent()
        {
            if (needDownItems.Count > 0)
            {
                contentLoader.Start(needDownItems,
                    (data) =>
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                    },
                    (msg) =>
                    {
                        MessageBox.Show(msg, "提醒");
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                    });
            }
            else if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
            {
                ShareLearnActionEnd();
            }
        }

        /// <summary>
        /// Opens the selected content according to its Tag: ContentType chooses the list and the
        /// viewer, and ContentIndex the start position. Any open viewer is closed first, so at most
        /// one exists. Image and video types open a viewer form that receives ucTrainClassLearn.
        /// Document types on a student end the replayed action at once, before the document is
        /// fetched.
        /// </summary>
        private void ContentSelectedAndShow()
        {
            try
            {
                closeFormContentBrowse();

                if (lvContent.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvContent.SelectedItems[0];
                    TrainLessonContent tlc = (TrainLessonContent)lvItem.Tag;

                    // The master shares the item index for every content type except videos whose
                    // TypeName contains "讲解". The share is sent before the viewer opens.
                    if (AppEnv.IsMaster() && AppEnv.LEARN_SHARING)
                    {
                        bool shareIt = true;
                        if (tlc.DataEntity is TrainLessonVideo)
                        {
                            TrainLessonVideo tlv = (TrainLessonVideo)tlc.DataEntity;
                            if (tlv.TypeName.IndexOf("讲解") >= 0)
                            {
                                // 讲解视频不共享
                                shareIt = false;
                            }
                        }

                        if (shareIt)
                        {
                            String index = lvItem.Index.ToString();
                            SendShareLearnAction("ShareLearnActionSelectContent", index);
                        }
                    }

                    // Images open straight from the lists built at load time. The viewer receives
                    // the whole list and the start index.
                    if (tlc.ContentType == TrainLessonContentType.Textbook)
                    {
                        formContentBrowse = FormUtils.ShowImage(mainParent, textbookItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.Copybook)
                    {
                        formContentBrowse = FormUtils.ShowImage(mainParent, copybookItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.VideoWrite || tlc.ContentType == TrainLessonContentType.VideoTeach)
                    {
                        // In "normal" mode every video opens in the combined list at
                        // ContentIndex2. In other modes, write videos open with their copybook
                        // images through ShowVideoImage in the chosen mode, and teach videos open
                        // in their own list.
                        String learnMode = rbtnsLearnMode.GetCheckedValue();
                        if (learnMode.Equals("normal"))
                        {
                            formContentBrowse = FormUtils.ShowVideo(mainParent, videoTeachItems2, tlc.ContentIndex2, false, ucTrainClassLearn);
                        }
                        else
                        {
                            if (tlc.ContentType == TrainLessonContentType.VideoWrite)
                            {
                                formContentBrowse = FormUtils.ShowVideoImage(mainParent, videoWriteItems, tlc.ContentIndex, learnMode, false, ucTrainClassLearn);
                            }
                            else if (tlc.ContentType == TrainLessonContentType.VideoTeach)
                            {
                                formContentBrowse = FormUtils.ShowVideo(mainParent, videoTeachItems, tlc.ContentIndex, false, ucTrainClassLearn);
                            }
                        }
                    }
                    else if (tlc.ContentType == TrainLessonContentType.DatumImage)
                    {
                        formContentBrowse = FormUtils.ShowImage(mainParent, datumImageItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.DatumVideo)
                    {
                        formContentBrowse = FormUtils.ShowVideo(mainParent, datumVideoItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.DatumDoc)
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                        // Datum documents are downloaded by URL and stamp, then decrypted with
                        // Utils.DecryptFile, and the resulting path is passed to Process.Start. A
                        // blank path from decryption opens nothing; a download failure shows a
                        // message.
                        ContentItem ci = datumDocItems[tlc.ContentIndex];
                        if (ci != null)
                        {
                            String url = ci.VideoUrl;
                            String lastModified = ci.VideoLastModified;

                            if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
                            {
                                AppHttp.Download(mainParent, "加载文档", url, lastModified,
                                    (fileName) =>
                                    {
                                        string fileName2 = Utils.DecryptFile("hw", fileName, false);
                                        if (!String.IsNullOrWhiteSpace(fileName2))
                                        {
                                            System.Diagnostics.Process.Start(fileName2);
                                        }
                                    },
                                    (msg) =>
                                    {
                                        MessageBox.Show("加载文档失败：" + msg, "提醒");
                                    }
                                );
                            }
                        }
                    }
                    else if (tlc.ContentType == TrainLessonContentType.FileImage)
                    {
                        formContentBrowse = FormUtils.ShowImage(mainParent, fileImageItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.FileVideo)
                    {
                        formContentBrowse = FormUtils.ShowVideo(mainParent, fileVideoItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.FileDoc)
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                        // Local lesson documents are opened directly from their path, without a
                        // download.
                        ContentItem ci = fileDocItems[tlc.ContentIndex];
                        if (ci != null && !String.IsNullOrWhiteSpace(ci.FileName))
                        {
                            System.Diagnostics.Process.Start(ci.FileName);
                        }
                    }
                    else if (tlc.ContentType == TrainLessonContentType.ArticleImage)
                    {
                        formContentBrowse = FormUtils.ShowImage(mainParent, articleImageItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.ArticleVideo)
                    {
                        formContentBrowse = FormUtils.ShowVideo(mainParent, articleVideoItems, tlc.ContentIndex, false, ucTrainClassLearn);
                    }
                    else if (tlc.ContentType == TrainLessonContentType.ArticleDoc)
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                        // Article documents follow the same download, decrypt and open steps as
                        // datum documents.
                        ContentItem ci = articleDocItems[tlc.ContentIndex];
                        if (ci != null)
                        {
                            String url = ci.VideoUrl;
                            String lastModified = ci.VideoLastModified;

                            if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
                            {
                                AppHttp.Download(mainParent, "加载文档", url, lastModified,
                                    (fileName) =>
                                    {
                                        string fileName2 = Utils.DecryptFile("hw", fileName, false);
                                        if (!String.IsNullOrWhiteSpace(fileName2))
                                        {
                                            System.Diagnostics.Process.Start(fileName2);
                                        }
                                    },
                                    (msg) =>
                                    {
                                        MessageBox.Show("加载文档失败：" + msg, "提醒");
                                    }
                                );
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开内容详细信息出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// The menu is offered only to a master that is not sharing, has a lesson folder known and
        /// has no replayed action running. With a row selected, a "备课" row shows only the file
        /// delete item and a "关联文库" row only the link delete item, and rows of other groups get no
        /// menu. With nothing selected, the two add items show.
        /// </summary>
        private void contextMenuLessonFile_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (actionDoing || codeDoing)
                {
                    e.Cancel = true;
                    return;
                }
                if (AppEnv.IsMaster())
                {
                    // A master with zmqHelper set and sharing on never gets the menu, so students'
                    // lvContent is not changed while following.
                    if (zmqHelper != null && AppEnv.LEARN_SHARING)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // selectedLessonFilePath is set only in loadTrainLessonFiles, together
                        // with both groups, so passing this check means lvGroupFile and
                        // lvGroupArticle exist for the handlers.
                        if (String.IsNullOrWhiteSpace(selectedLessonFilePath))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }

                if (lvContent.SelectedItems.Count > 0)
                {
                    // Every row in lvContent is built with a group, so Group is set here.
                    String groupHeader = lvContent.SelectedItems[0].Group.Header;
                    if (groupHeader.Equals("备课") || groupHeader.Equals("关联文库"))
                    {
                        if (groupHeader.Equals("备课"))
                        {
                            miAddLessonFile.Visible = false;
                            miDelLessonFile.Visible = true;

                            miAddLessonArticle.Visible = false;
                            miDelLessonArticle.Visible = false;
                        }
                        else
                        {
                            miAddLessonFile.Visible = false;
                            miDelLessonFile.Visible = false;

                            miAddLessonArticle.Visible = false;
                            miDelLessonArticle.Visible = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    miAddLessonFile.Visible = true;
                    miDelLessonFile.Visible = false;

                    miAddLessonArticle.Visible = true;
                    miDelLessonArticle.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开内容详细信息出错：" + ex.Message, "提醒");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the chosen file into the lesson folder, creating the folder if needed and
        /// overwriting a file of the same name. Choosing a file named notes.pdf gives destFile =
        /// selectedLessonFilePath + "notes.pdf". Only a new name adds a row, because an overwritten
        /// file already has one.
        /// </summary>
        private void miAddLessonFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (actionDoing || codeDoing)
                {
                    return;
                }
                if (!AppEnv.IsMaster())
                {
                    return;
                }
                if (!String.IsNullOrWhiteSpace(selectedLessonFilePath))
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Title = "请选择文件";
                    dialog.Filter = "所有文件|*.*";
                    dialog.CheckFileExists = true;
                    dialog.CheckPathExists = true;
                    dialog.Multiselect = false;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        String selectedFile = dialog.FileName;
                        if (!String.IsNullOrWhiteSpace(selectedFile))
                        {
                            String name = Path.GetFileName(selectedFile);
                            String destFile = selectedLessonFilePath + name;

                            bool isReplace = false;
                            if (!Directory.Exists(selectedLessonFilePath))
                            {
                                Directory.CreateDirectory(selectedLessonFilePath);
                            }
                            else
                            {
                                // A folder created just now cannot hold the file yet, so the
                                // existence check only runs for a folder that already existed.
                                isReplace = File.Exists(destFile);
                            }
                            File.Copy(selectedFile, destFile, true);

                            if (!isReplace)
                            {
                                ListViewItem lvItem = makeFileLvItem(destFile);

                                lvContent.Items.Add(lvItem);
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

        /// <summary>
        /// The path is rebuilt from the folder and the row text, which makeFileLvItem set to the
        /// bare file name. After a Yes, the file is deleted before the row is removed, so a failed
        /// delete keeps the row and shows the error.
        /// </summary>
        private void miDelLessonFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (actionDoing || codeDoing)
                {
                    return;
                }
                if (!AppEnv.IsMaster())
                {
                    return;
                }

                if (!String.IsNullOrWhiteSpace(selectedLessonFilePath) && lvContent.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvContent.SelectedItems[0];
                    if (lvItem.Group.Header.Equals("备课"))
                    {
                        String name = lvItem.Text;
                        String full = selectedLessonFilePath + name;
                        if (!String.IsNullOrWhiteSpace(full) && !String.IsNullOrWhiteSpace(name))
                        {
                            if (MessageBox.Show("确认删除【" + name + "】吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                File.Delete(full);
                                lvContent.Items.Remove(lvItem);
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

        /// <summary>
        /// Lets the master pick an article in FormLinkArticle and posts classId, lessonId,
        /// articleId and userId to the set action. The reply's "id" becomes the link's BizId,
        /// stored on the article and in the local table through ArticleDAO.addTrainLessonArticle. A
        /// list row is added only when that insert reports a row.
        /// </summary>
        private void miAddLessonArticle_Click(object sender, EventArgs e)
        {
            try
            {
                if (actionDoing || codeDoing)
                {
                    return;
                }
                if (!AppEnv.IsMaster())
                {
                    return;
                }

                if (selectedTrainLesson != null)
                {
                    Int32 classId = selectedTrainLesson.ClassId;
                    Int32 lessonId = selectedTrainLesson.Id;
                    Int32 userId = Convert.ToInt32(AppEnv.USER_ID);

                    briveria.article.FormLinkArticle frm = new briveria.article.FormLinkArticle();
                    // The parent form is cast to FormBase, so this throws InvalidCastException if
                    // the control sits on any other form type.
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, frm) == DialogResult.OK)
                    {
                        Article article = frm.selectedArticle;
                        Int32 articleId = article.Id;

                        String action = "/hw/trainLessonArticleService/set.action";
                        NameValueCollection data = new NameValueCollection();
                        data.Add("classId", classId.ToString());
                        data.Add("lessonId", lessonId.ToString());
                        data.Add("articleId", articleId.ToString());
                        data.Add("userId", userId.ToString());

                        AppHttp.Post(this, "保存课次关联文库", action, data,
                            (resp) =>
                            {
                                try
                                {
                                    // flag only records that a non-blank reply was parsed. A
                                    // missing "id" yields 0 through Convert.ToInt32 of null, and
                                    // miDelLessonArticle_Click ignores links with BizId 0.
                                    bool flag = false;
                                    if (!String.IsNullOrWhiteSpace(resp))
                                    {
                                        JObject jRet = JObject.Parse(resp);
                                        if (jRet != null)
                                        {
                                            flag = true;

                                            Int32 bizId = Convert.ToInt32(jRet["id"]);

                                            article.BizId = bizId;
                                            if (ArticleDAO.addTrainLessonArticle(bizId, classId, lessonId, articleId, userId) > 0)
                                            {
                                                ListViewItem lviItem = makeArticleLvItem(article);

                                                lvContent.Items.Add(lviItem);

                                                TrainLessonContent tlc = (TrainLessonContent)lviItem.Tag;
                                                // contentLoader is not started again for rows added
                                                // here, so an image article's thumbnail is
                                                // downloaded directly and set on the row with
                                                // Utils.SetListViewItemImage.
                                                if (tlc.ContentType == TrainLessonContentType.ArticleImage)
                                                {
                                                    ContentItem ci = articleImageItems[tlc.ContentIndex];

                                                    String url = ci.ImageUrl;
                                                    String lastModified = ci.ImageLastModified;
                                                    if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(lastModified))
                                                    {
                                                        AppHttp.Download(ParentForm, "加载图片", url, lastModified,
                                                            (fileName) =>
                                                            {
                                                            Utils.SetListViewItemImage(imageListContent, lviItem, "hw", fileName, false, false);
                                                            },
                                                            (msg) =>
                                                            {
                                                            MessageBox.Show(msg, "提醒");
                                                            }
                                                        );
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (!flag)
                                    {
                                        MessageBox.Show(this, "保存课次关联文库失败", "提醒");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this, ex.Message, "提醒");
                                }
                            },
                            (msg) =>
                            {
                                MessageBox.Show(msg, "提醒");
                            });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询关联文库出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Only rows in "关联文库" whose Tag holds an Article with a positive BizId can be unlinked,
        /// and only after a confirmation.
        /// </summary>
        private void miDelLessonArticle_Click(object sender, EventArgs e)
        {
            try
            {
                if (actionDoing || codeDoing)
                {
                    return;
                }
                if (!AppEnv.IsMaster())
                {
                    return;
                }
                if (selectedTrainLesson != null && lvContent.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvContent.SelectedItems[0];
                    if (lvItem.Group.Header.Equals("关联文库"))
                    {
                        TrainLessonContent tlc = (TrainLessonContent)lvItem.Tag;
                        if (tlc.DataEntity is Article)
                        {
                            Article data = (Article)tlc.DataEntity;
                            Int32 bizId = data.BizId;
                            if (bizId > 0)
                            {
                                if (MessageBox.Show("确认删除对文库【" + lvItem.Text + "】的关联吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    delTrainLessonArticle(bizId, lvItem, tlc, data);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除关联文库出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Posts the link id to the del action, and the server must answer with that same id as a
        /// plain integer. The local link is then removed through ArticleDAO.delTrainLessonArticle
        /// and, if a row was affected, the list row too. Any other reply shows a failure message; a
        /// non-numeric reply throws and the catch shows its message.
        /// </summary>
        private void delTrainLessonArticle(Int32 bizId, ListViewItem lvItem, TrainLessonContent tlc, Article article)
        {
            String action = "/hw/trainLessonArticleService/del.action";
            NameValueCollection data = new NameValueCollection();
            data.Add("id", bizId.ToString());

            AppHttp.Post(this.ParentForm, "删除课次对文库的关联", action, data,
                (resp) =>
                {
                    try
                    {
                        bool flag = false;
                        if (!String.IsNullOrWhiteSpace(resp))
                        {
                            if (Convert.ToInt32(resp) == bizId)
                            {
                                flag = true;

                                if (ArticleDAO.delTrainLessonArticle(bizId) > 0)
                                {
                                    lvContent.Items.Remove(lvItem);
                                }
                            }
                        }
                        if (!flag)
                        {
                            MessageBox.Show(this, "删除课次对文库的关联失败", "提醒");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "提醒");
                    }
                },
                (msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
        }
    }
}
