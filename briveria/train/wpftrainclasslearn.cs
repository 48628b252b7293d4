/*
 * Drives a learning screen for training classes. The user picks a class, then a lesson, and the
 * lesson's textbook pages, copybook characters, videos, captured materials and local lesson files
 * appear as groups of toggle buttons in gridContent; a double click opens the matching browse
 * form. Selecting a class rebuilds the lesson list and the learn-mode choices. Selecting a lesson
 * resets and reloads every per-type ContentItem list and hands the remote images to ContentLoader
 * in one batch. When learning is shared, a master broadcasts each selection as an action name plus
 * a list index through ucTrainClassLearn. A student receives those actions over Zmq, queues them
 * and replays one at a time from a 100 ms timer, so both sides must show the same lists in the
 * same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Microsoft.Win32;
using System.IO;

using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using PrileTro.Entity;
using PrileTro.Dao;
using SelveRia;
using GarleLin;

namespace briveria.train
{
    /// <summary>
    /// 蒙文培训班[课次-内容]学习界面
    /// </summary>
    public partial class WpfTrainClassLearn : UserControl
    {
        public RaltaFen.Logger log; 
        
        /// <summary>
        /// Host objects are assigned from outside and must be set before InitModule is called.
        /// InitModule dereferences mainParent, and loadTrainClasses reads userInfo.
        /// </summary>
        public FormBase mainParent;
        public ModuleInfo moduleInfo;
        public UserInfo userInfo;

        public string appStartupPath = "";
        public string appExeFile = "";

        /// <summary>
        /// zmqHelper only acts as a switch here: sharing setup and the student timer run only when
        /// it is non-null and AppEnv.LEARN_SHARING is on. ucTrainClassLearn is the channel a master
        /// sends actions through, and it is handed to every browse form.
        /// </summary>
        public ZmqClientHelper zmqHelper;
        public OmcsHelper omcsHelper;
        public UCTrainClassLearnBase ucTrainClassLearn;

        /// <summary>
        /// The current class and lesson. The reset methods null them, and the same-Id checks in
        /// TrainClassSelected and TrainLessonSelected compare against them to skip reloading.
        /// </summary>
        private TrainClass selectedTrainClass;
        private TrainClassLesson selectedTrainLesson;

        /// <summary>
        /// These hold references to the lists returned by TrainDAO for the current lesson.
        /// loadTrainLessonVideos also reads lessonCopybooks to find write-style images.
        /// </summary>
        private List<TrainLessonTextbook> lessonTextbooks;
        private List<TrainLessonCopybook> lessonCopybooks;
        private List<TrainLessonVideo> lessonVideos;
        private List<TrainLessonDatum> lessonDatums;
        private string[] lessonFiles;

        /// <summary>
        /// Remote images collected while a lesson loads, each as URL, last-modified stamp and
        /// owning toggle button. They are handed to contentLoader in one batch.
        /// </summary>
        private List<PrileTro.ListItem> needDownItems = new List<PrileTro.ListItem>();

        /// <summary>
        /// Per-type lists that the browse forms page through. A TrainLessonContent's ContentIndex
        /// is its position in one of these lists, and its ContentType decides which list.
        /// </summary>
        private List<ContentItem> textbookItems = new List<ContentItem>();
        private List<ContentItem> copybookItems = new List<ContentItem>();
        
        private List<ContentItem> videoWriteItems = new List<ContentItem>();
        private List<ContentItem> videoTeachItems = new List<ContentItem>();
        /// <summary>
        /// Holds every playable video of the lesson, write and teach alike, in load order. It is
        /// used with ContentIndex2 when the learn mode is normal.
        /// </summary>
        private List<ContentItem> videoTeachItems2 = new List<ContentItem>();

        private List<ContentItem> datumImageItems = new List<ContentItem>();
        private List<ContentItem> datumVideoItems = new List<ContentItem>();
        private List<ContentItem> datumDocItems = new List<ContentItem>();

        private List<ContentItem> fileImageItems = new List<ContentItem>();
        private List<ContentItem> fileVideoItems = new List<ContentItem>();
        private List<ContentItem> fileDocItems = new List<ContentItem>();

        private ContentLoader contentLoader;

        /// <summary>
        /// These are the student replay gates. actionDoing is raised when an action is dequeued,
        /// and codeDoing is raised while a toggle button is being selected by code. The timer skips
        /// ticks while either is true, and only ShareLearnActionEnd lowers both.
        /// </summary>
        private bool codeDoing = false;
        private bool actionDoing = false;
        /// <summary>
        /// shareLearnQueue holds raw action strings from ZmqReceivedMsg. It exists only after
        /// startShareLearnTimer has run, so actions arriving before that are dropped.
        /// </summary>
        private System.Windows.Forms.Timer shareLearnTimer;
        private Queue shareLearnQueue;

        /// <summary>
        /// The browse form opened last. closeFormContentBrowse closes it before another is shown,
        /// and the timer forwards form-level actions to it.
        /// </summary>
        private FormContentBrowse formContentBrowse;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WpfTrainClassLearn()
        {
            InitializeComponent();                      
        }

        /// <summary>
        /// 模块初始化
        /// </summary>
        public void InitModule()
        {
            try
            {

                // A master announces the session start. A student disables the whole parent form,
                // so its selections come only from replayed actions, and it starts polling the
                // queue.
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
                

                // 内容加载
                contentLoader = new ContentLoader(mainParent, "蒙文培训班课次内容", null, gridContent);


                // 各事件处理
                this.panelClass.SelectedItemChanged += new WpfStackListView.SelectedItemChangedHandler(PanelClass_SelectedItemChanged);
                this.panelLesson.SelectedItemChanged += new WpfStackListView.SelectedItemChangedHandler(PanelLesson_SelectedItemChanged);

                // A double click opens content locally. On a student the same path is reached
                // through a replayed ShareLearnActionSelectContent.
                this.gridContent.ItemDoubleClick += new WpfGridDetailView.ItemDoubleClickHandler(GridContent_ItemDoubleClick);
                this.panelLearnMode.CheckedChanged += new WpfStackRadioList.CheckedChangedHandler(PanelLearnMode_CheckedChanged);


                // 加载培训班列表
                loadTrainClasses();
            }
            catch (Exception e)
            {
                // Any failure, including a null host field, is reported in a message box and
                // leaves the module only partly set up.
                System.Windows.MessageBox.Show("加载蒙文上课学习模块出错：" + e.Message, "提醒");
            }
        }

        /// <summary>
        /// 模块析构
        /// </summary>
        public void DisposeModule()
        {
            try
            {

                // Pending downloads stop first, then the browse form closes, then the master
                // announces the end. An exception anywhere here is swallowed, so the later steps
                // are skipped silently.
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
                        // Re-enables the parent form that InitModule disabled, then empties the
                        // pending queue.
                        mainParent.Enabled = true;

                        stopShareLearnTimer();
                    }
                }
                
            }
            catch
            {
            }
        }


        /// <summary>
        /// Zmq信息处理
        /// </summary>
        /// <param name="user"></param>
        /// <param name="data"></param>
        /// <param name="zmqMsg"></param>
        public void ZmqReceivedMsg(string user, string data, ZmqMsg zmqMsg)
        {
            try
            {
                // Only messages whose action starts with MsgTo and whose argument text starts with
                // ShareLearnAction are queued; anything else, and any exception, is ignored. The
                // whole argument text is queued unparsed, for example
                // ShareLearnActionSelectLesson#2.
                string argStr = zmqMsg.ArgsToString();

                if (zmqMsg.Action.StartsWith("MsgTo") && argStr.StartsWith("ShareLearnAction"))
                {
                    ShareLearnAction(argStr);
                }               
            }
            catch
            {
            }
        }

        /// <summary>
        /// 教学者发送共享学习动作
        /// </summary>
        /// <param name="action"></param>
        /// <param name="args"></param>
        public void SendShareLearnAction(string action, string args)
        {
            // When ucTrainClassLearn is null the call does nothing, so that master shares no
            // actions.
            if (ucTrainClassLearn != null)
            {
                ucTrainClassLearn.SendShareLearnAction(action, args);
            }
        }

        /// <summary>
        /// 共享学习动作加入队列
        /// </summary>
        /// <param name="actionArgs"></param>
        public void ShareLearnAction(string actionArgs)
        {
            // Only a student whose timer has started has a queue; on any other instance the action
            // is dropped.
            if (shareLearnQueue != null)
            {
                shareLearnQueue.Enqueue(actionArgs);
            }
        }

        /// <summary>
        /// 共享学习动作结束
        /// </summary>
        public void ShareLearnActionEnd()
        {
            // This is public so the gate can be released from outside this class as well. Until it
            // is called, the timer starts no further action.
            codeDoing = false;
            actionDoing = false;
        }

        private void startShareLearnTimer()
        {
            // Clears any stale gate first so the first queued action is not blocked.
            ShareLearnActionEnd();

            if (zmqHelper != null && AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
            {
                shareLearnQueue = new Queue();

                shareLearnTimer = new System.Windows.Forms.Timer();
                // Polls every 100 ms, and each tick starts at most one action.
                shareLearnTimer.Interval = 100;
                shareLearnTimer.Tick += new EventHandler(ShareLearnTimer_Tick);
                shareLearnTimer.Start();
            }
        }

        private void stopShareLearnTimer()
        {
            // Drops actions not yet replayed. The timer is stopped but kept, and the queue
            // reference stays.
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
        /// Replays one queued action on a student. Each action stays open until some path calls
        /// ShareLearnActionEnd, which may happen later, inside a load callback.
        /// </summary>
        private void ShareLearnTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // An earlier action is still running: either a code-driven selection, or a load
                // that has not yet called ShareLearnActionEnd.
                if (actionDoing || codeDoing)
                {
                    return;
                }


                if (shareLearnQueue != null && shareLearnQueue.Count > 0)
                {
                    // The gate is raised before parsing. Every path below then either leaves it
                    // raised for a later finish or lowers it through ShareLearnActionEnd, and the
                    // catch lowers it on any exception.
                    actionDoing = true;

                    string actionObj = shareLearnQueue.Dequeue().ToString();

                    // Example: ShareLearnActionSelectClass#3 splits into action
                    // ShareLearnActionSelectClass and args 3. Fields beyond the second are
                    // ignored, and a string without # just ends the action.
                    string[] fields = actionObj.Split('#');

                    if (fields != null && fields.Length >= 2)
                    {
                        string learnAction = fields[0];
                        string args = fields[1];


                        // Text starting with ShareLearnActionForm belongs to the open browse form,
                        // which receives the action name and args. If no form is open, the action
                        // is discarded.
                        if (actionObj.StartsWith("ShareLearnActionForm"))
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
        /// Replays a selection on a student. args is read as a zero-based index into the matching
        /// panel's children. Convert.ToInt32 throws on non-numeric args, and the timer handler's
        /// catch then ends the action.
        /// </summary>
        private void ShareLearnActionProcess(string learnAction, string args)
        {
            if (learnAction.Equals("ShareLearnActionSelectClass"))
            {
                if (this.panelClass.Children != null && this.panelClass.Children.Count > 0)
                {                  
                    // codeDoing covers only the programmatic toggle and is lowered before
                    // TrainClassSelected runs. actionDoing stays raised until the class's lessons
                    // are listed.
                    codeDoing = true;

                    int index = Convert.ToInt32(args);

                    if (index >= 0 && index < this.panelClass.Children.Count)
                    {
                        ToggleButton tbtn = (ToggleButton)panelClass.Children[index];
                        panelClass.SetSelectedTbtn(tbtn);

                        codeDoing = false;

                        TrainClassSelected();
                    }
                    else
                    {
                        // An index outside the panel, for instance 5 when only 4 classes are
                        // listed, ends the action without changing the selection.
                        ShareLearnActionEnd();
                    }                    
                }
                else
                {
                    ShareLearnActionEnd();
                }
            }
            else if (learnAction.Equals("ShareLearnActionSelectLesson"))
            {
                if (this.panelLesson.Children != null && this.panelLesson.Children.Count > 0)
                {
                    codeDoing = true;

                    int index = Convert.ToInt32(args);

                    if (index >= 0 && index < this.panelLesson.Children.Count)
                    {
                        ToggleButton tbtn = (ToggleButton)panelLesson.Children[index];
                        panelLesson.SetSelectedTbtn(tbtn);

                        codeDoing = false;

                        // The lesson load ends the action in one of three cases: downloads finish,
                        // downloads fail, or there is nothing to download.
                        TrainLessonSelected();
                    }
                    else
                    {
                        ShareLearnActionEnd();
                    }  
                }
                else
                {
                    ShareLearnActionEnd();
                }
            }
            else if (learnAction.Equals("ShareLearnActionSelectContent"))
            {
                // Content indexes count all buttons across every group in gridContent.Tbtns,
                // matching gridContent.SelectedIndex on the master.
                if (gridContent.Tbtns != null && gridContent.Tbtns.Count > 0)
                {   
                    codeDoing = true;

                    int index = Convert.ToInt32(args);

                    if (index >= 0 && index < gridContent.Tbtns.Count)
                    {
                        ToggleButton tbtn = gridContent.Tbtns[index];
                        gridContent.SetSelectedTbtn(tbtn);

                        codeDoing = false;

                        // For documents ContentSelectedAndShow ends the action itself. Its
                        // form-opening branches do not end it here.
                        ContentSelectedAndShow();
                    }
                    else
                    {
                        ShareLearnActionEnd();
                    }
                    
                }
                else
                {
                    ShareLearnActionEnd();
                }
            }
            else if (learnAction.Equals("ShareLearnActionCheckMode"))
            {
                // The mode is set and the action ends at once, since nothing needs to load.
                this.panelLearnMode.CheckedValue = args;

                ShareLearnActionEnd();
            }
            else
            {
                // Unknown action names are consumed and ignored.
                ShareLearnActionEnd();
            }
        }

        private void closeFormContentBrowse()
        {
            // Only a live form is closed and forgotten.
            if (formContentBrowse != null && !formContentBrowse.IsDisposed)
            {
                formContentBrowse.CloseEx();

                formContentBrowse = null;
            }
        }

        void PanelClass_SelectedItemChanged(object sender, WpfStackListView.SlvEventArgs e)
        {
            TrainClassSelected();
        }

        void PanelLesson_SelectedItemChanged(object sender, WpfStackListView.SlvEventArgs e)
        {
            TrainLessonSelected();
        }

        void PanelLearnMode_CheckedChanged(object sender, WpfStackRadioList.SrlEventArgs e)
        {
            try
            {
                string learnMode = e.CheckedValue;

                // The chosen mode is saved under TrainLearnMode, which toggleLearnMode reads back
                // for 免费 classes. A master also broadcasts the mode.
                PrileTro.SysConfig.SetValue("TrainLearnMode", learnMode);

                if (AppEnv.IsMaster() && AppEnv.LEARN_SHARING)
                {
                    SendShareLearnAction("ShareLearnActionCheckMode", learnMode);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("保存培训班学习模式出错：" + ex.Message, "提醒");
            }
        }

        void GridContent_SelectedItemChanged(object sender, WpfGridDetailView.GdvEventArgs e)
        {
            try
            {
                TrainLessonContent content = e.Content;

                if (content != null)
                {
                    MessageBox.Show("tlc.type=" + content.ContentType + ",tlc.index=" + content.ContentIndex + 
                        ",tlc.index2=" + content.ContentIndex2, "提醒单击");
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        void GridContent_ItemDoubleClick(object sender, WpfGridDetailView.GdvEventArgs e)
        {
            // Opens whatever button is now selected; the event arguments are not used.
            ContentSelectedAndShow();

        }

        /// <summary>
        /// Reached from the class panel's change event and from a replayed
        /// ShareLearnActionSelectClass. On a student the action ends once loadTrainLessons runs.
        /// </summary>
        private void TrainClassSelected()
        {
            try
            {
                // Anything other than a TrainClass, including no selection, resets the lesson and
                // content panels.
                if (panelClass.SelectedItem != null && panelClass.SelectedItem is PrileTro.Entity.TrainClass)
                {
                    PrileTro.Entity.TrainClass trainClass = (PrileTro.Entity.TrainClass)panelClass.SelectedItem;

                    // Reselecting the current class does nothing, so the lesson list and content
                    // stay as they are.
                    if (selectedTrainClass != null && selectedTrainClass.Id == trainClass.Id)
                    {
                        return;
                    }

                    //载入课次
                    resetTrainClassShow();
                    // This must follow resetTrainClassShow, which nulls selectedTrainClass.
                    // toggleLearnMode and loadTrainLessons below both read the new value.
                    selectedTrainClass = trainClass;


                    // 广播
                    if (AppEnv.IsMaster())
                    {
                        // The index is the button's position in panelClass, and a student resolves
                        // it against its own list. Both sides must therefore list the classes
                        // identically.
                        string selectedIndexStr = this.panelClass.SelectedIndex.ToString();

                        SendShareLearnAction("ShareLearnActionSelectClass", selectedIndexStr);
                    }

                    
                    // 学习模式切换                   
                    toggleLearnMode();


                    //允许使用远程课-正常课
                    string type = trainClass.TypeName;

                    // Class types containing 远程, 免费 or 在线 list their lessons at once. Any other
                    // type first requests a license for this user and computer code, and lessons
                    // appear only in the success callback.
                    if (type.Contains("远程") || type.Contains("免费") || type.Contains("在线"))
                    {
                        loadTrainLessons();
                    }
                    else
                    {
                        LicUtils.GetLicense(mainParent, userInfo.Id.ToString(), AppEnv.COMPUTER_CODE,
                            (string data) =>
                            {
                                try
                                {
                                    loadTrainLessons();
                                }
                                catch (Exception ei)
                                {
                                    System.Windows.MessageBox.Show("加载课次出错：" + ei.Message, "提醒");
                                }
                            },
                            (string msg) =>
                            {
                                // On license failure the lesson panel stays empty.
                                System.Windows.MessageBox.Show("加载程序许可协议失败：" + msg, "提醒");
                            });
                    }
                }
                else
                {
                    resetTrainClassShow();

                    // On a student, a selection that resolves to no class finishes the replayed
                    // action here.
                    if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                    {
                        ShareLearnActionEnd();
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show("选择培训班课次出错：" + e.Message, "提醒");
            }
        }

        /// <summary>
        /// Reached from the lesson panel's change event and from a replayed
        /// ShareLearnActionSelectLesson. It rebuilds all content for the chosen lesson.
        /// </summary>
        private void TrainLessonSelected()
        {
            try
            {
                if (panelLesson.SelectedItem != null && panelLesson.SelectedItem is PrileTro.Entity.TrainClassLesson)
                {
                    PrileTro.Entity.TrainClassLesson trainLesson = (PrileTro.Entity.TrainClassLesson)panelLesson.SelectedItem;

                    // Reselecting the current lesson reloads nothing. A student still finishes the
                    // replayed action so the queue keeps moving.
                    if (selectedTrainLesson != null && selectedTrainLesson.Id == trainLesson.Id)
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }

                        return;
                    }

                    //载入课内容
                    resetTrainLessonShow();
                    // Assigned after the reset, which nulls it, because every loader below reads
                    // selectedTrainLesson.Id. Copybooks must load before videos, since write-style
                    // videos look up their images in lessonCopybooks. loadTrainLessonContent comes
                    // last so that one batch covers every queued download.
                    selectedTrainLesson = trainLesson;

                    // 广播
                    if (AppEnv.IsMaster())
                    {
                        // The broadcast goes out before this side starts loading content.
                        string selectedIndexStr = this.panelLesson.SelectedIndex.ToString();

                        SendShareLearnAction("ShareLearnActionSelectLesson", selectedIndexStr);
                    }


                    //初始化课内容                    
                    if (selectedTrainLesson != null)
                    {
                        //载入课次内容

                        //1 课本集载入
                        loadTrainLessonTextbooks();

                        //2 习字集载入
                        loadTrainLessonCopybooks();

                        //3 视频集载入
                        loadTrainLessonVideos();

                        //4 拍摄集载入
                        loadTrainLessonDatums();

                        //5 本地课次文件载入
                        loadTrainLessonFiles();

                        
                        //需下载内容载入
                        loadTrainLessonContent();
                    }
                }
                else
                {
                    resetTrainLessonShow();

                    // A student also finishes the replayed action when no lesson is selected.
                    if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                    {
                        ShareLearnActionEnd();
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show("加载培训班课次内容出错：" + e.Message, "提醒");
            }
        }



        /// <summary>
        /// 载入培训班列表
        /// </summary>
        private void loadTrainClasses()
        {
            // GetClasses is called with 0. Every returned class is shown when the user's CanHost
            // is 1; otherwise only classes whose type name contains 免费 or 在线 are shown.
            List<TrainClass> trainClasses = TrainDAO.GetClasses(0);

            if (trainClasses != null && trainClasses.Count > 0)
            {
                // i counts only the classes that are shown, so each item's index equals its
                // position in panelClass.
                int i = 0;

                foreach (TrainClass trainClass in trainClasses)
                {
                    bool show = false;

                    if (userInfo.CanHost == 1)
                    {
                        show = true;
                    }
                    else if (trainClass.TypeName.Contains("免费") || trainClass.TypeName.Contains("在线"))//在线学习班免费
                    {
                        show = true;
                    }

                    if (show)
                    {
                        string title = trainClass.Description;

                        panelClass.AddItem(i++, title, "TrainClass", trainClass);   
                    }
                }	
            }
        }

        /// <summary>
        /// Lists the lessons of selectedTrainClass in panelLesson, with index positions that a
        /// student resolves in the same way as class indexes.
        /// </summary>
        private void loadTrainLessons()
        {
            if (selectedTrainClass != null)
            {
                // Lessons keep the order TrainDAO returns. Each title prefixes the lesson order
                // with a fixed label.
                List<TrainClassLesson> lessons = TrainDAO.GetLessons(selectedTrainClass.Id);

                if (lessons != null && lessons.Count > 0)
                {
                    int i = 0;

                    foreach (TrainClassLesson lesson in lessons)
                    {
                        string title = "ᠬᠢᠴᠢᠶᠡᠯ" + lesson.LessonOrder + " " + lesson.Description;

                        panelLesson.AddItem(i++, title, "TrainClassLesson", lesson);
                    }
                }
            }

            // A student's replayed class selection ends here, after the lesson list is rebuilt,
            // whether or not any lessons were found.
            if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
            {
                ShareLearnActionEnd();
            }
        }

        /// <summary>
        /// 重置课次内容显示
        /// </summary>
        private void resetTrainLessonShow()
        {
            // Clears all state from the previous lesson: the grid, the DAO list references, the
            // download batch and every ContentItem list. ContentIndex values therefore restart at
            // zero for the next lesson.
            if (selectedTrainLesson != null)
            {
                selectedTrainLesson = null;
            }

            //内容显示重置
            gridContent.ClearItems();


            //内容集载入引用重置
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
                // lessonFiles is replaced as a whole by Directory.GetFiles, so it is nulled rather
                // than cleared.
                lessonFiles = null;
            }


            //内容集需下载重置
            if (needDownItems != null && needDownItems.Count > 0)
            {
                needDownItems.Clear();
            }


            //内容集语音重置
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

            //垃圾回收
            Utils.CollectGC();
        }

        /// <summary>
        /// 重置课内容显示
        /// </summary>
        private void resetTrainClassShow()
        {
            //课次-内容显式重置
            if (selectedTrainClass != null)
            {
                selectedTrainClass = null;
            }

            // Lessons belong to the class, so the lesson panel and all lesson content are cleared
            // together.
            panelLesson.ClearItems();
            resetTrainLessonShow();
        }

        /// <summary>
        /// 课次学习模式(model=normal|teacher|student)
        /// </summary>
        private void toggleLearnMode()
        {
            //裁剪课次区域:学习模式区显示
            if (panelRbtns.Visibility == Visibility.Collapsed)
            {
                // The learn-mode strip appears once a class is picked and stays visible
                // afterwards.
                panelRbtns.Visibility = Visibility.Visible;
            }

            panelLearnMode.ClearItems();

            string curLearnMode = "";

            // The class type decides the modes on offer. 免费 offers normal, teacher and student and
            // restores the saved choice, with normal as the default. 学校 allows only teacher, 数字 or
            // 在线 only student, and anything else only normal. Because 免费 is checked first, a type
            // containing both 免费 and 在线 gets the full set.
            if (selectedTrainClass.TypeName.Contains("免费"))
            {
                panelLearnMode.AddItem("Normal", "normal", "普通");
                panelLearnMode.AddItem("Teacher", "teacher", "教学");
                panelLearnMode.AddItem("Student", "student", "临摹");

                curLearnMode = SysConfig.GetString("TrainLearnMode", "normal");  
            }
            else if (selectedTrainClass.TypeName.Contains("学校"))
            {
                 panelLearnMode.AddItem("Teacher", "teacher", "教学");


                curLearnMode = "teacher";
            }
            else if (selectedTrainClass.TypeName.Contains("数字") || selectedTrainClass.TypeName.Contains("在线"))
            {
                panelLearnMode.AddItem("Student", "student", "临摹");

                
                curLearnMode = "student";
            }
            else
            {
                panelLearnMode.AddItem("Normal", "normal", "普通");

                curLearnMode = "normal";
            }


            // The checked value decides how ContentSelectedAndShow opens videos.
            panelLearnMode.CheckedValue = curLearnMode;
        }


        private void loadTrainLessonTextbooks()
        {
            //课次课本集载入
            string groupName = "TrainLessonTextbook";

            // Each textbook page becomes a button titled by its page. Only pages with an image URL
            // and a non-blank LastModified are queued for download and given a browse entry.
            List<TrainLessonTextbook> textbooks = TrainDAO.GetTextbooks(selectedTrainLesson.Id);

            if (textbooks != null && textbooks.Count > 0)
            {
                lessonTextbooks = textbooks;

                string groupTitle = ("ᠵᠢᠭᠠᠬᠤ ᠮᠠᠲ\u180Bᠧᠷᠢᠶᠠᠯ");

                WrapPanel wpGroup = gridContent.AddGroup(groupName, groupTitle);

                int tbtnIndex = 0;

                for (int i = 0; i < textbooks.Count; i++)
                {
                    TrainLessonTextbook lessonTextbook = textbooks[i];

                    string page = lessonTextbook.Page;

                    string iconFile = Utils.GetAppImgPath("img.png");

                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.ContentType = TrainLessonContentType.Textbook;
                    tlc.DataEntity = lessonTextbook;

                    ToggleButton tbtn = gridContent.AddItem(wpGroup, groupName, i, iconFile, page, tlc);

                    //IMG组件
                    {
                        // ContentExtra is preferred, and Content is used when it is blank.
                        string imgUrl = lessonTextbook.ContentExtra;

                        if (string.IsNullOrWhiteSpace(imgUrl))
                        {
                            imgUrl = lessonTextbook.Content;
                        }

                        string imgLastMod = lessonTextbook.LastModified;

                        if (!string.IsNullOrEmpty(imgUrl) && !string.IsNullOrWhiteSpace(imgLastMod))
                        {
                            needDownItems.Add(new PrileTro.ListItem(imgUrl, imgLastMod, tbtn));

                            // ContentIndex is read from Count before Add, so it equals the entry's
                            // position. Example: with three pages where the second lacks
                            // LastModified, the first gets 0 and the third gets 1; the second is
                            // given none.
                            tlc.ContentIndex = textbookItems.Count;

                            ContentItem contentItem = new ContentItem();
                            contentItem.Title = groupTitle + "【" + page + "】";
                            contentItem.ImageUrl = imgUrl;
                            contentItem.ImageLastModified = imgLastMod;

                            textbookItems.Add(contentItem);
                        }
                    }
                }
            }
        }

        private void loadTrainLessonCopybooks()
        {
            //课次习字集载入
            string groupName = "TrainLessonCopybook";

            // Copybook buttons are titled with the page plus the character, and the medium
            // character image is the one downloaded and shown.
            List<TrainLessonCopybook> copybooks = TrainDAO.GetCopybooks(selectedTrainLesson.Id);

            if (copybooks != null && copybooks.Count > 0)
            {
                lessonCopybooks = copybooks;

                string groupTitle = ("ᠺᠤᠤᠰᠸᠠᠢᠷ");

                WrapPanel wpGroup = gridContent.AddGroup(groupName, groupTitle);

                for (int i = 0; i < copybooks.Count; i++)
                {
                    TrainLessonCopybook lessonCopybook = copybooks[i];

                    string charactor = lessonCopybook.Charactor;

                    string title = lessonCopybook.Page + charactor;

                    string iconFile = Utils.GetAppImgPath("img.png");

                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.ContentType = TrainLessonContentType.Copybook;
                    tlc.DataEntity = lessonCopybook;

                    ToggleButton tbtn = gridContent.AddItem(wpGroup, groupName, i, iconFile, title, tlc);

                    //IMG组件
                    {
                        string imgUrl = lessonCopybook.MediumChar;

                        string imgLastMod = lessonCopybook.LastModified;

                        if (!string.IsNullOrEmpty(imgUrl) && !string.IsNullOrWhiteSpace(imgLastMod))
                        {
                            needDownItems.Add(new PrileTro.ListItem(imgUrl, imgLastMod, tbtn));

                            tlc.ContentIndex = copybookItems.Count;

                            ContentItem contentItem = new ContentItem();
                            contentItem.Title = groupTitle + "【" + title + "】";
                            contentItem.ImageUrl = imgUrl;
                            contentItem.ImageLastModified = imgLastMod;
                            // The character is kept as the entry's keyword.
                            contentItem.Keyword = charactor;

                            copybookItems.Add(contentItem);
                        }
                    }
                }
            }
        }

        private void loadTrainLessonVideos()
        {
            //课次视频集载入
            string groupName = "TrainLessonVideo";

            // Videos are not queued for download. Each playable video, meaning its URL and
            // LastModified are both non-blank, goes into videoTeachItems2 and into either
            // videoWriteItems or videoTeachItems.
            List<TrainLessonVideo> videos = TrainDAO.GetVideos(selectedTrainLesson.Id);


            if (videos != null && videos.Count > 0)
            {
                lessonVideos = videos;

                string groupTitle = ("ᠸᠢᠳᠢᠣ\u180B");

                WrapPanel wpGroup = gridContent.AddGroup(groupName, groupTitle);

                for (int i = 0; i < videos.Count; i++)
                {
                    TrainLessonVideo lessonVideo = videos[i];

                    string charactor = lessonVideo.Charactor;

                    string title = lessonVideo.Frame;

                    string iconFile = Utils.GetAppImgPath("video.png");

                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.DataEntity = lessonVideo;

                    ToggleButton tbtn = gridContent.AddItem(wpGroup, groupName, i, iconFile, title, tlc);

                    //VIDEO组件
                    {
                        string videoUrl = lessonVideo.Content;

                        if (!string.IsNullOrWhiteSpace(videoUrl))
                        {
                            string videoLastMod = lessonVideo.LastModified;


                            if (!string.IsNullOrWhiteSpace(videoLastMod))
                            {
                                bool hasWrite = false;

                                ContentItem contentItem = new ContentItem();
                                contentItem.Title = groupTitle + "【" + title + "】";
                                contentItem.VideoUrl = videoUrl;
                                contentItem.VideoLastModified = videoLastMod;

                                //独立写法图
                                if (lessonVideo.TypeName.Contains("写法"))
                                {
                                    // For a video whose type name contains 写法, the first copybook
                                    // with the same character supplies the medium, extra-large and
                                    // layout images.
                                    string imageMedium = "";
                                    string imageOrgin = "";
                                    string imageLayout = "";
                                    string imageLastMod = "";

                                    if (lessonCopybooks != null && lessonCopybooks.Count > 0)
                                    {
                                        foreach (TrainLessonCopybook lessonCopybook in lessonCopybooks)
                                        {
                                            string charactor2 = lessonCopybook.Charactor;

                                            if (charactor.Equals(charactor2))
                                            {
                                                imageMedium = lessonCopybook.MediumChar;
                                                imageOrgin = lessonCopybook.ExtraLargeChar;
                                                imageLayout = lessonCopybook.LayoutChar;
                                                imageLastMod = lessonCopybook.LastModified;

                                                break;
                                            }
                                        }
                                    }

                                    
                                    // The video counts as write-style only when that copybook has
                                    // a LastModified and at least one of the three image URLs.
                                    // Otherwise it is treated as a teach video.
                                    if (!string.IsNullOrWhiteSpace(imageLastMod))
                                    {
                                        if (!string.IsNullOrWhiteSpace(imageMedium) ||
                                            !string.IsNullOrWhiteSpace(imageOrgin) || 
                                            !string.IsNullOrWhiteSpace(imageLayout))
                                        {
                                            hasWrite = true;
                                            
                                            contentItem.ImageUrl = imageMedium;
                                            contentItem.ImageUrlOrigin = imageOrgin;
                                            contentItem.ImageUrlLayout = imageLayout;
                                            
                                            contentItem.ImageLastModified = imageLastMod;
                                        }
                                    }  
                                }

                                if (hasWrite)
                                {
                                    tlc.ContentType = TrainLessonContentType.VideoWrite;

                                    tlc.ContentIndex = videoWriteItems.Count;

                                    videoWriteItems.Add(contentItem);
                                }
                                else
                                {
                                    tlc.ContentType = TrainLessonContentType.VideoTeach;

                                    tlc.ContentIndex = videoTeachItems.Count;

                                    videoTeachItems.Add(contentItem);
                                }

                                // Example: videos A (write), B (teach) and C (write) give
                                // videoWriteItems [A, C], videoTeachItems [B] and videoTeachItems2
                                // [A, B, C]. C then has ContentIndex 1 and ContentIndex2 2.
                                tlc.ContentIndex2 = videoTeachItems2.Count;

                                videoTeachItems2.Add(contentItem);
                            }
                        }
                    }
                }
            }
        }

        private void loadTrainLessonDatums()
        {
            //课次拍摄集载入
            string groupName = "TrainLessonDatum";

            // Each captured material picks an icon from its TypeName: 图文 or 图片 gives img.png, 视频
            // gives video.png, and anything else gives doc.png. That icon name then selects the
            // content type below.
            List<TrainLessonDatum> datums = TrainDAO.GetDatums(selectedTrainLesson.Id);

            if (datums != null && datums.Count > 0)
            {
                lessonDatums = datums;

                string groupTitle = ("ᠮᠠᠲ\u180Bᠧᠷᠢᠶᠠᠯ");

                WrapPanel wpGroup = gridContent.AddGroup(groupName, groupTitle);

                for (int i = 0; i < datums.Count; i++)
                {
                    TrainLessonDatum lessonDatum = datums[i];

                    string title = lessonDatum.Name;

                    string typeName = "doc.png";

                    if (lessonDatum.TypeName.Equals("图文") || lessonDatum.TypeName.Equals("图片"))
                    {
                        typeName = "img.png";
                    }
                    else if (lessonDatum.TypeName.Equals("视频"))
                    {
                        typeName = "video.png";
                    }  

                    string iconFile = Utils.GetAppImgPath(typeName);

                    TrainLessonContent tlc = new TrainLessonContent();
                    tlc.DataEntity = lessonDatum;

                    ToggleButton tbtn = gridContent.AddItem(wpGroup, groupName, i, iconFile, title, tlc);

                    //IMG组件  //VIDEO组件
                    {
                        string imgUrl = lessonDatum.Content;

                        string imgLastMod = lessonDatum.LastModified;

                        if (!string.IsNullOrWhiteSpace(imgUrl) && !string.IsNullOrWhiteSpace(imgLastMod))
                        {
                            ContentItem contentItem = new ContentItem();
                            contentItem.Title = groupTitle + "【" + title + "】";

                            // Only images are downloaded up front. Videos and documents keep their
                            // URL and stamp in the Video fields, to be fetched when opened.
                            if (typeName.Equals("img.png"))
                            {
                                needDownItems.Add(new PrileTro.ListItem(imgUrl, imgLastMod, tbtn));

                                tlc.ContentType = TrainLessonContentType.DatumImage;

                                tlc.ContentIndex = datumImageItems.Count;

                                contentItem.ImageUrl = imgUrl;
                                contentItem.ImageLastModified = imgLastMod;

                                datumImageItems.Add(contentItem);
                            }
                            else if (typeName.Equals("video.png"))
                            {
                                tlc.ContentType = TrainLessonContentType.DatumVideo;

                                tlc.ContentIndex = datumVideoItems.Count;

                                contentItem.VideoUrl = imgUrl;
                                contentItem.VideoLastModified = imgLastMod;

                                datumVideoItems.Add(contentItem);
                            }
                            else
                            {
                                tlc.ContentType = TrainLessonContentType.DatumDoc;

                                tlc.ContentIndex = datumDocItems.Count;

                                contentItem.VideoUrl = imgUrl;
                                contentItem.VideoLastModified = imgLastMod;

                                datumDocItems.Add(contentItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans a per-lesson folder under the app data path and lists each file as a local image,
        /// video or document, going by its icon name.
        /// </summary>
        private void loadTrainLessonFiles()
        {
            //授课用课次文件(AppData\hw\LessonFile\OfflineClass\东蒙语初级班[新]\第001课)
            string path = Utils.GetAppDataPath() + Path.DirectorySeparatorChar + "hw" + Path.DirectorySeparatorChar + "LessonFile";

            // The lesson order is padded with zeros to three digits, as in the sample path above.
            string clsDir = Utils.PaddingString("0", 3, selectedTrainLesson.LessonOrder);

            path += Path.DirectorySeparatorChar + selectedTrainClass.TypeName + Path.DirectorySeparatorChar + 
                selectedTrainClass.Name + Path.DirectorySeparatorChar + "第" + clsDir + "课" + Path.DirectorySeparatorChar;

            // Without that folder no group is added, and the lesson shows only remote content.
            if (Directory.Exists(path))
            {
                lessonFiles = Directory.GetFiles(path);

                if (lessonFiles != null && lessonFiles.Length > 0)
                {
                    string groupTitle = ("ᠬᠢᠴᠢᠶᠡᠯ  ᠪᠡᠯᠡᠳᠭᠡᠬᠦ");

                    string groupName = "File";

                    WrapPanel wpGroup = gridContent.AddGroup(groupName, groupTitle);

                    for (int i = 0; i < lessonFiles.Length; i++)
                    {
                        string filePath = lessonFiles[i];

                        string title = Path.GetFileName(filePath);

                        string iconFile = Utils.GetAppImgPath(AppUtils.GetFileIconName(filePath));

                        string subTitle = groupTitle + "【" + title + "】";

                        TrainLessonContent tlc = new TrainLessonContent();
                        tlc.DataEntity = filePath;

                        ToggleButton tbtn = gridContent.AddItem(wpGroup, groupName, i, iconFile, title, tlc);

                        ContentItem contentItem = new ContentItem();
                        contentItem.Title = subTitle;
                        contentItem.FileName = filePath;

                        // The icon name decides the type just as it does for materials. These
                        // entries carry a local FileName instead of a URL.
                        string iconFileName = AppUtils.GetFileIconName(filePath);

                        if (iconFileName.Equals("img.png"))
                        {
                            tlc.ContentType = TrainLessonContentType.FileImage;

                            tlc.ContentIndex = fileImageItems.Count;

                            fileImageItems.Add(contentItem);
                        }
                        else if (iconFileName.Equals("video.png"))
                        {
                            tlc.ContentType = TrainLessonContentType.FileVideo;

                            tlc.ContentIndex = fileVideoItems.Count;

                            fileVideoItems.Add(contentItem);
                        }
                        else
                        {
                            tlc.ContentType = TrainLessonContentType.FileDoc;

                            tlc.ContentIndex = fileDocItems.Count;

                            fileDocItems.Add(contentItem);
                        }
                    }
                }
            }
        }

        private void loadTrainLessonContent()
        {
            // Starts one batch for all queued images. Its success and failure callbacks both end a
            // student's replayed action, and with nothing to download the action ends at once.
            if (needDownItems.Count > 0)
            {
                //需下载项
                contentLoader.Start(needDownItems,
                    (string data) =>
                    {
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                    },
                    (string msg) =>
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
        /// Reached from a double click and from a replayed ShareLearnActionSelectContent. It opens
        /// the selected button's content according to its ContentType and indexes.
        /// </summary>
        private void ContentSelectedAndShow()
        {
            try
            {
                // Any open browse form closes first, so at most one is shown at a time.
                closeFormContentBrowse();

                TrainLessonContent tlc = gridContent.SelectedContent;

                if (tlc != null)
                {
                    // A master shares every opened item except videos whose type name contains 讲解.
                    // The index sent is the button's position across all groups of gridContent.
                    if (AppEnv.IsMaster() && AppEnv.LEARN_SHARING)
                    {
                        bool doShareLearn = true;

                        if (tlc.DataEntity is TrainLessonVideo && ((TrainLessonVideo)tlc.DataEntity).TypeName.IndexOf("讲解") >= 0)
                        {
                            doShareLearn = false;
                        }

                        if (doShareLearn)
                        {
                            string selectedIndexStr = this.gridContent.SelectedIndex.ToString();

                            SendShareLearnAction("ShareLearnActionSelectContent", selectedIndexStr);
                        }
                    }
                    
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
                        // In normal mode any video opens in the combined list at ContentIndex2, so
                        // the viewer can step across write and teach videos. In the other modes,
                        // write videos open with their images in that mode, and teach videos open
                        // in their own list.
                        string learnMode = panelLearnMode.CheckedValue;

                        if (learnMode.Equals("normal"))
                        {
                            formContentBrowse = FormUtils.ShowVideo(mainParent, videoTeachItems2, tlc.ContentIndex2, false, ucTrainClassLearn);
                        }
                        else if (tlc.ContentType == TrainLessonContentType.VideoWrite)
                        {
                            formContentBrowse = FormUtils.ShowVideoImage(mainParent, videoWriteItems, tlc.ContentIndex, learnMode, false, ucTrainClassLearn);
                        }
                        else if (tlc.ContentType == TrainLessonContentType.VideoTeach)
                        {
                            formContentBrowse = FormUtils.ShowVideo(mainParent, videoTeachItems, tlc.ContentIndex, false, ucTrainClassLearn);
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
                        // Documents open without a browse form, so a student's action is ended
                        // here rather than through a form.
                        if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING)
                        {
                            ShareLearnActionEnd();
                        }
                        ContentItem item = datumDocItems[tlc.ContentIndex];

                        if (item != null)
                        {
                            string url = item.VideoUrl;
                            string lastMod = item.VideoLastModified;

                            if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(lastMod))
                            {
                                // The document is downloaded using its last-modified stamp and
                                // passed through Utils.DecryptFile. A non-blank result is then
                                // passed to Process.Start.
                                PrileTro.AppHttp.Download(mainParent, "加载文档", url, lastMod,
                                    (string fileName) =>
                                    {
                                        string savedFile = Utils.DecryptFile("hw", fileName, false);

                                        if (!string.IsNullOrWhiteSpace(savedFile))
                                        {
                                            Process p = Process.Start(savedFile);
                                        }
                                    },
                                    (string msg) =>
                                    {
                                        System.Windows.MessageBox.Show("加载文档失败：" + msg, "提醒");
                                    });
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
                        // Local documents are opened by passing their path to Process.Start; no
                        // form is created.
                        ContentItem item = fileDocItems[tlc.ContentIndex];

                        if (item != null && !string.IsNullOrWhiteSpace(item.FileName))
                        {
                            Process proc = Process.Start(item.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an index outside the per-type list, is shown in a message
                // box.
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
