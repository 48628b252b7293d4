/*
 * Runs the main window. It checks the install and the login, opens the OMCS media client and the
 * ZMQ messaging client, builds the module menu from cached module data, and hosts one module
 * control at a time in panelMain. FormMain_Load drives startup through initMainForm, initLinkBtns
 * and an optional license check, then initMainApp, which connects the clients and ends in
 * showMainForm, MakeMenus and loadUserIcon. A menu selection passes a VIP check and then reaches
 * loadModule, which closes the previous module before it creates the next. Incoming ZMQ messages
 * are routed by role. On students they open or close the shared desktop, exam, learn and test
 * views, which are tracked in the AppEnv sharing flags that the master reads in forceClientShare.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESBasic;
using briveria.Properties;
using briveria.train;
using briveria.user;
using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using RaltaFen.Net.Http;
using GarleLin;
using SelveRia;


namespace briveria
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// The single module control hosted in panelMain, or null. closeModule disposes it and
        /// loadModule replaces it.
        /// </summary>
        private UCBase currentModule = null;
        /// <summary>
        /// Id of the loaded module, kept as a string. "0" means no module is loaded, and loadModule
        /// returns early when asked for the id already stored here.
        /// </summary>
        private string currentModuleId = "0";

        /// <summary>
        /// When true, FormClosing asks the user to confirm. ExitApp clears it so that exits started
        /// by code close without a prompt.
        /// </summary>
        private Boolean needConfirm = true;
        /// <summary>
        /// Set while a module's VIP check is pending. Further selection changes are ignored until
        /// one of the check's callbacks clears it.
        /// </summary>
        private Boolean codeDoing = false;
        /// <summary>
        /// Set in FormClosed. Every OMCS and ZMQ callback returns at once while it is true, so late
        /// events do not touch disposed controls.
        /// </summary>
        private Boolean closing = false;

        /// <summary>
        /// Identity used by both clients, built in checkOmcsZmq from the seat number. For example,
        /// seat "S01" with camera suffix "1" gives "S01_1".
        /// </summary>
        private String clientUser = "";
        /// <summary>
        /// ShowUserStateTips combines this flag and zmqConnected into the online status label.
        /// </summary>
        private Boolean omcsConnected = false;
        private Boolean zmqConnected = false;

        /// <summary>
        /// Splash window shown only to students. It stays up until initMainApp or a startup error
        /// closes it.
        /// </summary>
        private FormFlash formFlash = null;
        /// <summary>
        /// Desktop view opened on students when a ShareDesktopBegin message arrives.
        /// </summary>
        private FormDesktop formDesktop = null;

        /// <summary>
        /// MakeMenus captures these entries by fixed ids, so share messages and the home link can
        /// open them without a menu click. Any of them stays null if the cache has no module with
        /// that id.
        /// </summary>
        private ModuleInfo homeModuleInfo = null;
        private ModuleInfo examModuleInfo = null;
        private ModuleInfo learnModuleInfo = null;
        private ModuleInfo testModuleInfo = null;

        /// <summary>
        /// Controls whether the debug label and the message textbox are shown. While the box is
        /// hidden, showMsgTips writes nothing.
        /// </summary>
        private bool showMsgDebugTips = false;

        public FormMain()
        {
            InitializeComponent();
        }

        #region 窗体加载及关闭处理
        /// <summary>
        /// Startup order matters because later steps read state set by earlier ones. The OMCS
        /// helper is built before login so checkOmcsZmq can query devices. initMainForm hides every
        /// link before initLinkBtns reveals the allowed ones. getComputerCode must run before the
        /// license call, which sends AppEnv.COMPUTER_CODE.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                log = RaltaFen.Logger.GetInstance(RaltaFen.Logger.Level.ALL, "hw");
                mainParent = this;

                // If the program is not registered, the app exits before anything else is created.
                if (!AppEnv.IsRegistry())
                {
                    MessageBox.Show("请先安装程序", "提醒");
                    this.ExitApp();
                    return;
                }
                this.checkWinFormDpi();

                // Students get no login dialog. Their splash stays visible until initMainApp
                // finishes.
                if (AppEnv.IsStudent())
                {
                    formFlash = new FormFlash();
                    AppUtils.Show(this, formFlash, false);
                }

                OmcsPrefer omcsPrefer = RaltaFen.Utils.ToEnum<OmcsPrefer>(SysConfig.GetString("OmcsPreferVideoSizeMode", OmcsPrefer.Fix.ToString()));
                omcsHelper = new OmcsHelper(log, this, omcsPrefer, new OmcsClient.OnConnectionEventDelegate(this.omcsClient_OnConnectionEvent),
                    new OmcsClient.OnDeviceEventDelegate(this.omcsClient_OnDeviceEvent),
                    new OmcsClient.OnConnectorDisconnectedEventDelegate(this.omcsClient_OnConnectorDisconnectedEvent), null, null, null);

                // Non-students must log in. Any dialog result other than OK exits the app.
                if (!AppEnv.IsStudent())
                {
                    FormLogin formLogin = new FormLogin();
                    if (AppUtils.ShowDialog(this, formLogin) != DialogResult.OK)
                    {
                        this.ExitApp();
                        return;
                    }
                }

                this.initMainForm();
                // The window is resized to cover the primary screen, whatever the designer size
                // was.
                this.Bounds = Screen.PrimaryScreen.Bounds;
                RaltaFen.Utils.EllipseControl(this.picIcon);

                // Cached user info is read after login. If it is null, the rest of startup is
                // skipped and the form stays with every link hidden.
                userInfo = CacheUtils.GetUserInfo();
                if (userInfo != null)
                {
                    this.initLinkBtns();
                    this.getComputerCode();
                    // A master that can host needs a license first. initMainApp runs only in the
                    // success callback, and the return below keeps the synchronous path from
                    // running it a second time.
                    if (AppEnv.IsMaster() && userInfo.CanHost == 1)
                    {
                        LicUtils.GetLicense(mainParent, userInfo.Id.ToString(), AppEnv.COMPUTER_CODE, delegate(string data)
                        {
                            try
                            {
                                initMainApp();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("启动主程序失败：" + ex.Message, "提醒");
                                this.ExitApp();
                            }
                        }, delegate(string msg)
                        {
                            MessageBox.Show("加载程序许可协议失败：" + msg, "提醒");
                            this.ExitApp();
                        });
                        return;
                    }

                    this.initMainApp();
                }
            }
            catch (Exception ex)
            {
                // Any startup error closes the splash and writes the full error text into the
                // message textbox. The box is made visible here even when debug tips are off.
                String errMsg = RaltaFen.Logger.ErrorToString(ex);
                this.closeFormFlash();
                MessageBox.Show("主程序加载出错：" + ex.Message, "提醒");
                this.txMsgTips.Visible = true;
                showAppTips(errMsg);
            }
        }

        /// <summary>
        /// Confirmation is asked only while needConfirm is set. On No the close is cancelled. On
        /// Yes the loaded module is closed here, so it is disposed before the form goes away. An
        /// exception also cancels the close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (needConfirm)
                {
                    if (MessageBox.Show("确认退出书法e学宝吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                    else if (currentModule != null)
                    {
                        closeModule();
                    }
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                MessageBox.Show("关闭窗口出错：" + ex.Message, "提醒");
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // closing is set first so that client callbacks still in flight return without
                // touching the UI.
                closing = true;
                if (omcsHelper != null)
                {
                    // Students opened a single OMCS connection with Open, and other roles opened
                    // all of them with OpenAll, so the matching close call is used.
                    if (AppEnv.IsStudent())
                    {
                        omcsHelper.Close();
                    }
                    else
                    {
                        omcsHelper.CloseAll();
                    }
                }
                if (zmqHelper != null)
                {
                    zmqHelper.Close();
                }
                this.closeFormFlash();
                this.closeFormDesktop();
                // The log is closed last so the earlier shutdown steps can still write to it.
                if (log != null)
                {
                    log.Close();
                }
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }

        /// <summary>
        /// Stores the form's horizontal and vertical DPI in AppEnv.WIN_FORM_DPI. The Graphics
        /// object is disposed right away because only these two readings are needed.
        /// </summary>
        private void checkWinFormDpi()
        {
            Graphics graphics = this.CreateGraphics();
            AppEnv.WIN_FORM_DPI = new PointF(graphics.DpiX, graphics.DpiY);
            graphics.Dispose();
        }

        /// <summary>
        /// Builds the computer code by appending the user id to the machine info string and
        /// reversing every character. For example, "ABC" with id "12" gives "ABC12", which is
        /// stored as "21CBA".
        /// </summary>
        private void getComputerCode()
        {
            char[] cs = (RaltaFen.ComputerInfo.GetComputerInfo() + AppEnv.USER_ID).ToCharArray();
            Array.Reverse(cs);
            AppEnv.COMPUTER_CODE = new string(cs); ;
        }

        /// <summary>
        /// Closes the splash if one is present and clears the field, so further calls do nothing.
        /// </summary>
        private void closeFormFlash()
        {
            if (formFlash != null)
            {
                formFlash.Close();
                formFlash = null;
            }
        }

        /// <summary>
        /// Personal editions skip both network clients. Other editions open ZMQ and then OMCS, but
        /// only when checkOmcsZmq returns true. showMainForm runs in both cases.
        /// </summary>
        private void initMainApp()
        {
            if (!AppEnv.IsPersonal())
            {
                if (checkOmcsZmq())
                {
                    initZmqClient();
                    initOmcsClient();
                }
            }
            if (AppEnv.IsStudent())
            {
                closeFormFlash();
            }
            showMainForm();
        }
        #endregion

        #region 主界面初始化和处理
        /// <summary>
        /// Hides every optional control. initLinkBtns then turns on only those that the role and
        /// the user's rights allow.
        /// </summary>
        private void initMainForm()
        {
            lblDebugTips.Visible = showMsgDebugTips;
            txMsgTips.Visible = showMsgDebugTips;
            lblGetDeviceInfo.Visible = false;
            linkGoHome.Visible = false;
            linkLogout.Visible = false;
            linkPencil.Visible = false;
            linkShare.Visible = false;
            linkShareLearn.Visible = false;
            linkWantSpeak.Visible = false;
            linkLockScreen.Visible = false;
        }

        /// <summary>
        /// Students get the raise-hand and lock-screen links. Other roles get logout, home, pencil
        /// and lock-screen, plus share when the user can host and broadcast when a master can share
        /// learning. The device-info label appears for every edition except personal.
        /// </summary>
        private void initLinkBtns()
        {
            if (AppEnv.IsStudent())
            {
                linkWantSpeak.Visible = true;
                linkLockScreen.Visible = true;
            }
            else
            {
                linkLogout.Visible = true;
                linkGoHome.Visible = true;
                linkPencil.Visible = true;
                linkLockScreen.Visible = true;
                if (userInfo.CanHost == 1)
                {
                    linkShare.Visible = true;
                }
                if (AppEnv.IsMaster() && userInfo.CanShareLearn == 1)
                {
                    linkShareLearn.Visible = true;
                }
            }

            if (AppEnv.IsPersonal())
            {
                lblGetDeviceInfo.Visible = false;
            }
            else
            {
                lblGetDeviceInfo.Visible = true;
            }
        }

        private Boolean checkOmcsZmq()
        {
            // Only non-students are checked against the registry. A missing registry value reads
            // as 0.
            if (!AppEnv.IsStudent())
            {
                int canOmcs = RaltaFen.Utils.RegistryGetInt(@"Software\WOW6432Node\selsavio", "CanOmcs", 0);
                int canHost = RaltaFen.Utils.RegistryGetInt(@"Software\WOW6432Node\selsavio", "CanHost", 0);
                int chatEngine = RaltaFen.Utils.RegistryGetInt(@"Software\WOW6432Node\selsavio", "CanChat", 0);

                // If the registry flags no longer match the cached user's rights, the app exits
                // and false is returned.
                if (userInfo.CanHost != canHost || userInfo.CanOmcs != canOmcs || userInfo.ChatEngineType != chatEngine)
                {
                    MessageBox.Show("用户配置信息已经发生了重大改变，请卸载程序重新安装。", "提醒");
                    this.ExitApp();
                    return false;
                }
                // Masters and teachers must have both hosting and OMCS turned on in the registry,
                // or the app exits.
                if (AppEnv.IsMaster() || AppEnv.IsTeacher())
                {
                    if (canHost != 1 || canOmcs != 1)
                    {
                        MessageBox.Show("老师主机，但没有开启音视频功能", "提示");
                        this.ExitApp();
                        return false;
                    }
                }
            }

            // The seat number is the base identity. Students append their camera suffix when it is
            // not blank.
            clientUser = AppEnv.SEAT_NUM;
            if (AppEnv.IsStudent())
            {
                String cameraIndexSS = omcsHelper.GetCameraIndexSS();
                if (!string.IsNullOrWhiteSpace(cameraIndexSS))
                {
                    clientUser = clientUser + "_" + cameraIndexSS;
                }
            }

            // A missing camera, microphone or speaker only produces a warning with the three
            // counts, and true is still returned.
            int iCameraNums = omcsHelper.GetCameras().Count;
            int iMicNums = omcsHelper.GetMicrophones().Count;
            int iSpeakers = omcsHelper.GetSpeakers().Count;
            if (iCameraNums <= 0 || iMicNums <= 0 || iSpeakers <= 0)
            {
                MessageBox.Show("摄像头" + iCameraNums + "个，麦克风" + iMicNums + "个，扬声器" + iSpeakers + "个", "提示");
            }
            return true;
        }

        /// <summary>
        /// Creates and opens the ZMQ client only once; later calls keep the existing helper.
        /// Students subscribe under TopicClient and other roles under TopicMaster, each identified
        /// by clientUser.
        /// </summary>
        private void initZmqClient()
        {
            if (zmqHelper == null)
            {
                String topic;
                if (AppEnv.IsStudent())
                {
                    topic = "TopicClient";
                }
                else
                {
                    topic = "TopicMaster";
                }

                zmqHelper = new ZmqClientHelper(log, mainParent, AppEnv.SERVER_IP, topic, clientUser, true, new ZmqClientHelper.OnEventDelegate(this.zmqClient_OnEvent));
                zmqHelper.Open();
            }
        }

        /// <summary>
        /// Connects the OMCS helper to the server as clientUser and passes it the Coursewares
        /// folder under the app's custom path. Students use Open and other roles OpenAll, matching
        /// the Close or CloseAll choice in FormClosed.
        /// </summary>
        private void initOmcsClient()
        {
            String coursewareDir = RaltaFen.Utils.GetAppCustomPath("hw", "Coursewares");
            if (AppEnv.IsStudent())
            {
                omcsHelper.Open(AppEnv.SERVER_IP, Const.SERVER_PORT_OMCS, clientUser, coursewareDir);
            }
            else
            {
                omcsHelper.OpenAll(AppEnv.SERVER_IP, Const.SERVER_PORT_OMCS, clientUser, coursewareDir);
            }
        }

        /// <summary>
        /// Sets the home title and the user name, fills the module list, and finally loads the
        /// avatar. The avatar step's completion is what notifies the master.
        /// </summary>
        private void showMainForm()
        {
            lblModuleTitle.Text = "首页";
            picModuleTitleMW.Visible = false;
            this.ShowUserName();
            this.MakeMenus();
            this.loadUserIcon();
        }

        /// <summary>
        /// Fills lvModule from cached modules. Classroom entries are added for hosting masters and
        /// for students, and all entries are ordered by DisplayNo and filtered by role. Each item's
        /// image key is the module's Action plus ".png", which must match a key in imageListModule
        /// such as "more_book.png". Its Tag holds the ModuleInfo that the selection handler reads
        /// back.
        /// </summary>
        private void MakeMenus()
        {
            homeModuleInfo = ModuleInfoHelper.MakeHome();

            List<ModuleInfo> listFromCache = CacheUtils.GetModules(0);
            // A null or empty cache leaves the menu empty, and the captured module fields stay
            // null.
            if (listFromCache != null && listFromCache.Count > 0)
            {
                if ((AppEnv.IsMaster() && userInfo.CanHost == 1) || AppEnv.IsStudent())
                {
                    ModuleInfo module2 = ModuleInfoHelper.MakeClassroomDatum();
                    listFromCache.Add(module2);
                    if (AppEnv.IsMaster() && userInfo.CanHost == 1)
                    {
                        ModuleInfo module3 = ModuleInfoHelper.MakeClassroom();
                        listFromCache.Add(module3);
                    }
                }
                // Entries are ordered by DisplayNo. Two entries with the same DisplayNo make Add
                // throw, which stops the menu build and surfaces as a startup error.
                SortedDictionary<int, ModuleInfo> sortDics = new SortedDictionary<int, ModuleInfo>();
                foreach (ModuleInfo mod in listFromCache)
                {
                    sortDics.Add(mod.DisplayNo, mod);
                }

                List<ListViewItem> items = new List<ListViewItem>();
                foreach (ModuleInfo info in sortDics.Values)
                {
                    // Students see only a fixed set of module URIs. Other roles see every module,
                    // except that the virtual classroom and student file modules need a master
                    // with OMCS, and the student class module needs a hosting master.
                    bool flag = false;
                    if (AppEnv.IsStudent())
                    {
                        if (info.Uri.Equals("briveria.article.UCArticle")
                            || info.Uri.Equals("briveria.train.UCTrainClassLearn")
                            || info.Uri.Equals("briveria.train.UCTrainClassLearnMW")
                            || info.Uri.Equals("briveria.test.UCTestAnswer")
                            || info.Uri.Equals("briveria.model.UCModelGame")
                            || info.Uri.Equals("briveria.stroke.UCLayoutStroke")
                            || info.Uri.Equals("briveria.user.UCConfig")
                            || info.Uri.Equals("briveria.UCStudentFile"))
                        {
                            flag = true;
                        }
                    }
                    else if (info.Uri.Equals("briveria.UCVirtualClassroom") || info.Uri.Equals("briveria.UCStudentFile"))
                    {
                        if (AppEnv.IsMaster() && userInfo.CanOmcs == 1)
                        {
                            flag = true;
                        }
                    }
                    else if (info.Uri.Equals("briveria.train.UCTrainClassStudent"))
                    {
                        if (AppEnv.IsMaster() && userInfo.CanHost == 1)
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        ListViewItem item = new ListViewItem(info.Name, info.Action + ".png");
                        item.Tag = info;
                        items.Add(item);
                        // Listing this module switches AppEnv.LANG_ID to "2".
                        if (info.Uri.Equals("briveria.train.UCTrainClassLearnMW"))
                        {
                            AppEnv.LANG_ID = "2";
                        }
                    }
                    // These ids are captured whether or not the item was listed, so share messages
                    // can still open the module. Ids 275 and 422 both count as the learn module,
                    // and the later one in DisplayNo order wins.
                    if (info.Id == 275 || info.Id == 422)
                    {
                        learnModuleInfo = info;
                    }
                    else if (info.Id == 343)
                    {
                        testModuleInfo = info;
                    }
                    else if (info.Id == 444)
                    {
                        // On students the exam Uri gets "CS" appended, so Uri "X" becomes "XCS".
                        // closeShareExam compares the hosted module against this changed Uri.
                        if (AppEnv.IsStudent())
                        {
                            info.Uri = info.Uri + "CS";
                        }
                        examModuleInfo = info;
                    }
                }

                if (items.Count > 0)
                {
                    lvModule.Items.AddRange(items.ToArray());
                }
            }
        }
        #endregion

        #region 模块关闭
        /// <summary>
        /// Tears the hosted module down in a set order: the module's own DisposeModule cleanup,
        /// then removal from panelMain, then disposal of the control. It resets the id to "0",
        /// clears the title and moduleInfo, re-expands the menu panel that a shared view may have
        /// collapsed, and requests a garbage collection. It does nothing when no module is loaded.
        /// </summary>
        private void closeModule()
        {
            if (currentModule != null)
            {
                currentModule.DisposeModule();
                panelMain.Controls.Remove(currentModule);
                currentModule.Dispose();
                currentModule = null;

                currentModuleId = "0";
                lblModuleTitle.Text = "";
                moduleInfo = null;

                if (splitContainerMain.Panel1Collapsed)
                {
                    splitContainerMain.Panel1Collapsed = false;
                }

                RaltaFen.Utils.CollectGC();
            }
        }
        #endregion

        #region 模块加载
        /// <summary>
        /// Selecting the module that is already loaded is ignored. Otherwise the old module is
        /// closed and the Uri is resolved with Type.GetType, which finds names without an assembly
        /// only in the calling assembly and mscorlib. The type needs a parameterless constructor
        /// and must derive from UCBase, or the cast throws.
        /// </summary>
        private void loadModule(ModuleInfo module)
        {
            if (currentModuleId.Equals(module.Id.ToString()))
            {
                return;
            }
            // Layout is suspended so that adding the docked control and toggling the split panel
            // happen in one layout pass.
            panelMain.SuspendLayout();
            this.SuspendLayout();

            closeModule();
            Boolean isOK = false;

            if (!String.IsNullOrWhiteSpace(module.Uri))
            {
                lblDebugTips.Text = module.Uri;
                Type type = Type.GetType(module.Uri);
                if (type != null)
                {
                    UCBase moduleBase = (UCBase)Activator.CreateInstance(type);
                    if (moduleBase != null)
                    {
                        moduleBase.Dock = DockStyle.Fill;
                        panelMain.Controls.Add(moduleBase);
                        // Form variables are bound into the module before moduleInfo is set and
                        // before InitModule runs.
                        AppUtils.BindVars(this, moduleBase);
                        moduleBase.moduleInfo = module;
                        currentModule = moduleBase;
                        isOK = true;

                        // Exam (444) and test (343) always hide the menu panel. Learn (275) hides
                        // it only while learning is being shared, so callers must set
                        // AppEnv.LEARN_SHARING before calling.
                        bool panel1Collapsed = false;
                        if (module.Id == 444 || module.Id == 343)
                        {
                            panel1Collapsed = true;
                        }
                        else if (module.Id == 275 && AppEnv.LEARN_SHARING)
                        {
                            panel1Collapsed = true;
                        }
                        splitContainerMain.Panel1Collapsed = panel1Collapsed;
                    }
                }
            }

            // The id and title are recorded even when the Uri resolved to no type. A second click
            // on the same item then returns early through the id check.
            currentModuleId = module.Id.ToString();
            // This one module name shows the picture title in place of text.
            if (module.Name.Equals("蒙文书法"))
            {
                lblModuleTitle.Text = "";
                this.picModuleTitleMW.Visible = true;
            }
            else
            {
                lblModuleTitle.Text = module.Name;
                this.picModuleTitleMW.Visible = false;
            }

            panelMain.ResumeLayout();
            panelMain.PerformLayout();
            this.ResumeLayout();
            this.PerformLayout();

            // InitModule runs last, after moduleInfo is set and layout has been performed.
            if (isOK)
            {
                moduleInfo = module;
                currentModule.InitModule();
            }
        }

        /// <summary>
        /// Only a master with home module info can go home. Clearing the selection first raises
        /// SelectedIndexChanged with nothing selected, which does nothing.
        /// </summary>
        private void loadModuleHome()
        {
            if (AppEnv.IsMaster() && homeModuleInfo != null)
            {
                if (lvModule.SelectedItems.Count > 0)
                {
                    lvModule.SelectedItems.Clear();
                }
                this.loadModule(homeModuleInfo);
            }
        }
        #endregion

        #region 程序退出及重启
        /// <summary>
        /// Clears needConfirm so FormClosing skips the prompt, closes the form, then starts another
        /// process only when a file name is given.
        /// </summary>
        public void ExitApp(String exeFileName = "", String args = "", String processName = "", Boolean killBeforeRun = false)
        {
            needConfirm = false;
            this.Close();

            if (!String.IsNullOrWhiteSpace(exeFileName))
            {
                RaltaFen.Utils.ProcessStart(processName, exeFileName, args, "", false, true, false, killBeforeRun);
            }
        }

        /// <summary>
        /// Restarts the program by passing its own assembly path to ExitApp.
        /// </summary>
        public void RebootApp()
        {
            this.ExitApp(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
        #endregion

        #region 页面控件事件
        #region lvModule_SelectedIndexChanged
        /// <summary>
        /// Opening a module goes through an asynchronous VIP check, and codeDoing blocks other
        /// selections until one of its callbacks runs. VipValid is reset to false first and set to
        /// true only on success, just before loadModule. A selection change that leaves nothing
        /// selected does nothing.
        /// </summary>
        private void lvModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (codeDoing)
                {
                    return;
                }
                if (lvModule.SelectedItems.Count > 0)
                {
                    codeDoing = true;
                    var item = lvModule.SelectedItems[0];
                    var selectedModule = (ModuleInfo)item.Tag;
                    selectedModule.VipValid = false;
                    // 检查模块的授权是否过期
                    checkModuleVip(selectedModule, delegate (string data)
                    {
                        codeDoing = false;
                        try
                        {
                            selectedModule.VipValid = true;
                            loadModule(selectedModule);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("打开模块出错：" + ex.Message, "提醒");
                        }
                    }, delegate (string data)
                    {
                        codeDoing = false;
                        MessageBox.Show(data, "提醒");
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开模块出错：" + ex.Message, "提醒");
            }
        }
        #endregion

        #region lblUserName_Click
        /// <summary>
        /// Clicking the user name opens FormTest as a modal dialog over the main form.
        /// </summary>
        private void lblUserName_Click(object sender, EventArgs e)
        {
            try
            {
                FormTest form = new FormTest();
                AppUtils.ShowDialog(mainParent, form);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region lblGetDeviceInfo_Click
        /// <summary>
        /// Shows the OMCS device summary only when the helper exists and returns non-blank text.
        /// </summary>
        private void lblGetDeviceInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (omcsHelper != null)
                {
                    var msg = omcsHelper.GetDeviceInfo();
                    if (!string.IsNullOrWhiteSpace(msg))
                    {
                        MessageBox.Show(msg, "设备信息");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkLockScreen_LinkClicked
        private void linkLockScreen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                AppUtils.ShowMask();
            }
            catch (Exception ex)
            {
                MessageBox.Show("锁屏或解锁失败：" + ex.Message, "提醒");
            }
        }
        #endregion

        #region linkShareLearn_LinkClicked
        private void linkShareLearn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ToggleShareLearn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkShare_LinkClicked
        private void linkShare_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ToggleShareDesktop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkLogout_LinkClicked
        private void linkLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("确定要注销当前登录，进行重新登录吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.RebootApp();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkGoHome_LinkClicked
        private void linkGoHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                loadModuleHome();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkPencil_LinkClicked
        /// <summary>
        /// Starts Pointofix.exe by file name. If the start fails, the error is shown to the user.
        /// </summary>
        private void linkPencil_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Pointofix.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region linkWantSpeak_LinkClicked
        /// <summary>
        /// Sends "WantSpeak#" plus this seat's identity to the master, for example "WantSpeak#S01".
        /// It does nothing when ZMQ was never opened.
        /// </summary>
        private void linkWantSpeak_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (zmqHelper != null)
                {
                    String data = "WantSpeak#" + clientUser;
                    zmqHelper.SendToMaster(data);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("举手出错：" + ex.Message, "提醒");
            }
        }
        #endregion
        #endregion

        #region Omcs和Zmq消息事件处理
        /// <summary>
        /// Updates the OMCS flag and the status label, then logs the event. The detail is host:port
        /// followed directly by any description.
        /// </summary>
        private void omcsClient_OnConnectionEvent(OMCS.Passive.IMultimediaManager multimediaManager, Boolean connected, String seatNum, String address, int port, String desc)
        {
            if (closing)
            {
                // 窗口已经关闭，不再接受消息
                return;
            }

            try
            {
                omcsConnected = connected;
                this.ShowUserStateTips();

                String action = connected ? "Connected" : "Disconnected";
                String detail = "";
                if (!string.IsNullOrWhiteSpace(address) && port > 0)
                {
                    detail = detail + address + ":" + port;
                }
                if (!string.IsNullOrWhiteSpace(desc))
                {
                    detail = detail + desc;
                }
                this.showMsgTips("omcs", action, seatNum, detail);

                // On students, an open desktop view reconnects while desktop sharing is on, and
                // the view is closed when sharing is off.
                if (AppEnv.IsStudent())
                {
                    if (AppEnv.DESKTOP_SHARING)
                    {
                        if (formDesktop != null && !formDesktop.IsDisposed)
                        {
                            formDesktop.ConnectDesktop();
                        }
                    }
                    else
                    {
                        this.closeFormDesktop();
                    }
                }
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }

        /// <summary>
        /// Logs a device being taken or released by a guest, together with the current number of
        /// guests.
        /// </summary>
        private void omcsClient_OnDeviceEvent(OMCS.Passive.IMultimediaManager multimediaManager, Boolean connected, OMCS.MultimediaDeviceType deviceType, String guest, int guestsCnt)
        {
            if (closing)
            {
                // 窗口已经关闭，不再接受消息
                return;
            }

            try
            {
                if (omcsHelper != null)
                {
                    String action = "DeviceEvent";
                    var detail = omcsHelper.GetDeviceName(deviceType) + "被【" + guest + "】";
                    if (connected)
                    {
                        detail += "连接";
                    }
                    else
                    {
                        detail += "释放";
                    }
                    detail = detail + "，当前访问人数：" + guestsCnt;
                    this.showMsgTips("omcs", action, clientUser, detail);
                }
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }

        /// <summary>
        /// Logs the disconnect type followed directly by any reason text.
        /// </summary>
        private void omcsClient_OnConnectorDisconnectedEvent(OMCS.Passive.IMultimediaManager multimediaManager, OMCS.Passive.IMultimediaConnector multimediaConnector, OMCS.Passive.ConnectorDisconnectedType connectorDisconnectedType, string disconnectedReason)
        {
            if (closing)
            {
                // 窗口已经关闭，不再接受消息
                return;
            }

            try
            {
                String action = "ConnectorDisconnected";
                var detail = connectorDisconnectedType.ToString();
                if (!string.IsNullOrWhiteSpace(disconnectedReason))
                {
                    detail = detail + disconnectedReason;
                }
                this.showMsgTips("omcs", action, clientUser, detail);
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }

        /// <summary>
        /// Status actions update the ZMQ flag and stop here; BeKick counts as connected, as
        /// Connected does. A received message with arguments is routed by role and then also passed
        /// to the hosted module. Every exception, including one from a malformed message, is
        /// swallowed.
        /// </summary>
        private void zmqClient_OnEvent(ZmqAction zmqAction, string user, string data, ZmqMsg zmqMsg)
        {
            if (closing)
            {
                // 窗口已经关闭，不再接受消息
                return;
            }

            try
            {
                this.showMsgTips("zmq", zmqAction.ToString(), user, data);

                if (zmqAction == ZmqAction.Connected || zmqAction == ZmqAction.Connecting || zmqAction == ZmqAction.BeKick || zmqAction == ZmqAction.Disconnected)
                {
                    if (zmqAction == ZmqAction.Connected || zmqAction == ZmqAction.BeKick)
                    {
                        zmqConnected = true;
                    }
                    else
                    {
                        zmqConnected = false;
                    }
                    this.ShowUserStateTips();
                    return;
                }

                if (zmqAction == ZmqAction.Received && zmqMsg != null && zmqMsg.Args.Length > 0)
                {
                    if (AppEnv.IsStudent())
                    {
                        routeZmqMsgToStudent(user, data, zmqMsg);
                    }
                    else if (AppEnv.IsMaster())
                    {
                        routeMsgToMaster(user, data, zmqMsg);
                    }
                    else if (AppEnv.IsTeacher())
                    {
                        routeZmqMsgToTeacher(user, data, zmqMsg);
                    }

                    if (currentModule != null)
                    {
                        currentModule.ZmqReceivedMsg(user, data, zmqMsg);
                    }
                }
            }
            catch
            {
                // 忽略关闭界面时出现的任何错误
            }
        }
        #endregion

        #region 页面显示相关函数
        /// <summary>
        /// Sends ClientLoadComplete to the master once the avatar step ends, whether the download
        /// succeeded, failed or was skipped for lack of icon data, so the master can bring this
        /// client into any running share. With AutoOpenHome set to 1, home opens afterwards, and
        /// loadModuleHome itself limits that to masters.
        /// </summary>
        private void loadUserIcon()
        {
            if (userInfo != null)
            {
                int autoOpenHome = SysConfig.GetInt("AutoOpenHome", 0);
                if (!string.IsNullOrWhiteSpace(userInfo.Icon) && !string.IsNullOrWhiteSpace(userInfo.LastModified))
                {
                    // The download is asynchronous. The return below keeps the no-icon path from
                    // also running.
                    AppHttp.Download(this, "加载头像", userInfo.Icon, userInfo.LastModified, delegate(string fileName)
                    {
                        SetUserIconImage(fileName);
                        if (zmqHelper != null)
                        {
                            zmqHelper.SendToMaster("ClientLoadComplete#" + clientUser);
                        }
                        if (AppEnv.IsMaster() && autoOpenHome == 1)
                        {
                            loadModuleHome();
                        }
                    }, delegate(string msg)
                    {
                        if (zmqHelper != null)
                        {
                            zmqHelper.SendToMaster("ClientLoadComplete#" + clientUser);
                        }
                        MessageBox.Show("加载用户头像失败：" + msg, "提醒");
                    });
                    return;
                }
                if (zmqHelper != null)
                {
                    zmqHelper.SendToMaster("ClientLoadComplete#" + clientUser);
                }
                if (autoOpenHome == 1)
                {
                    loadModuleHome();
                }
            }
        }

        public void SetUserIconImage(string fileName, bool isLocal = false)
        {
            RaltaFen.Utils.SetPictureBoxImage(this.picIcon, "hw", fileName, true, isLocal);
        }

        public void ShowUserName()
        {
            this.lblUserName.Text = userInfo.Name;
        }

        /// <summary>
        /// Maps the two connection flags to one label. Both connected shows online, OMCS only shows
        /// audio-video online, ZMQ only shows messaging online, and neither shows dropped. For
        /// example, omcsConnected true and zmqConnected false gives 【音视频在线】.
        /// </summary>
        private void ShowUserStateTips()
        {
            String txt = "";
            if (omcsConnected && zmqConnected)
            {
                txt = "在线";
            }
            else if (omcsConnected)
            {
                txt = "音视频在线";
            }
            else if (zmqConnected)
            {
                txt = "通信在线";
            }
            else
            {
                txt = "已掉线";
            }
            this.lblUserStateTips.Text = "【" + txt + "】";
        }

        /// <summary>
        /// Appends a line such as "zmqAction=Received, User=S01, Data=..." to the debug box,
        /// preceded by CRLF unless the box is empty. Nothing is written while the box is hidden,
        /// and the text keeps growing with each call.
        /// </summary>
        private void showMsgTips(string type, string action, string user, string data)
        {
            if (txMsgTips.Visible)
            {
                String tips = txMsgTips.Text;
                if (tips.Length > 0)
                {
                    tips = tips + "\r\n";
                }
                tips = tips + type + "Action=" + action + ", User=" + user + ", Data=" + data;
                txMsgTips.Text = tips;
            }
        }

        /// <summary>
        /// Startup errors reuse the message format with fixed type, action and user values.
        /// </summary>
        private void showAppTips(string tips)
        {
            this.showMsgTips("App", "Start", "Debug", tips);
        }

        /// <summary>
        /// Returns false only when CanSelectShareUsers is 1 and the user cancels the picker. On OK,
        /// the picked users replace zmqHelper.SelectedUsers. With the picker turned off,
        /// SelectedUsers is set to null. Without a ZMQ helper it returns true and changes nothing.
        /// </summary>
        private Boolean selectShareUsers()
        {
            var canOk = true;
            if (zmqHelper != null)
            {
                var canSelectShareUsers = SysConfig.GetInt("CanSelectShareUsers", 0);
                if (canSelectShareUsers == 1)
                {
                    FormSelectUser form = new FormSelectUser();
                    form.selectedUsers = zmqHelper.SelectedUsers;
                    if (AppUtils.ShowDialog(mainParent, form) == DialogResult.OK)
                    {
                        zmqHelper.SelectedUsers = form.selectedUsers;
                    }
                    else
                    {
                        canOk = false;
                    }
                }
                else
                {
                    zmqHelper.SelectedUsers = null;
                }
            }
            return canOk;
        }

        /// <summary>
        /// Toggles desktop sharing, which needs both helpers. Ending sends ShareDesktopEnd through
        /// SendToClient. Starting sends ShareDesktopBegin through SendToUsers after the selection
        /// step. The flag and the link text change only when a message is actually sent.
        /// </summary>
        public void ToggleShareDesktop()
        {
            if (omcsHelper != null && zmqHelper != null)
            {
                if (AppEnv.DESKTOP_SHARING)
                {
                    string data = "ShareDesktopEnd";
                    zmqHelper.SendToClient(data);
                    AppEnv.DESKTOP_SHARING = false;
                    linkShare.Text = "共享";
                }
                else
                {
                    string data = "ShareDesktopBegin";
                    if (this.selectShareUsers())
                    {
                        zmqHelper.SendToUsers(data);
                        AppEnv.DESKTOP_SHARING = true;
                        linkShare.Text = "关闭";
                    }
                }
            }
        }

        /// <summary>
        /// Toggles learn broadcasting for users with CanShareLearn. Stopping closes the hosted
        /// module. Starting sets LEARN_SHARING before loadModule, so module 275 opens with the menu
        /// collapsed.
        /// </summary>
        public void ToggleShareLearn()
        {
            if (omcsHelper != null && zmqHelper != null && userInfo != null)
            {
                if (userInfo.CanShareLearn == 1)
                {
                    if (AppEnv.LEARN_SHARING)
                    {
                        closeModule();
                        AppEnv.LEARN_SHARING = false;
                        linkShareLearn.Text = "广播";
                    }
                    else
                    {
                        if (this.selectShareUsers())
                        {
                            linkShareLearn.Text = "停止";
                            AppEnv.LEARN_SHARING = true;
                            loadModule(learnModuleInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the desktop view as closing and closes it. The field is cleared only when the view
        /// is found already disposed; openFormDesktop replaces it in any case.
        /// </summary>
        private void closeFormDesktop()
        {
            if (formDesktop != null)
            {
                if (!formDesktop.IsDisposed)
                {
                    formDesktop.closing = true;
                    formDesktop.Close();
                }
                else
                {
                    formDesktop = null;
                }
            }
        }

        /// <summary>
        /// Closes any previous desktop view before creating a new one owned by this form, so at
        /// most one is open.
        /// </summary>
        private void openFormDesktop()
        {
            this.closeFormDesktop();
            formDesktop = new FormDesktop(log, "M001");
            formDesktop.closing = false;
            formDesktop.Show(this);
        }

        /// <summary>
        /// Tells a single client which share to join. The flags are checked in the order desktop,
        /// exam, learn, test, and only the first active share is sent. With none active, the client
        /// gets ShareAllClose.
        /// </summary>
        private void forceClientShare(String remoteUser)
        {
            if (AppEnv.DESKTOP_SHARING || AppEnv.EXAM_SHARING || AppEnv.LEARN_SHARING || AppEnv.TEST_SHARING)
            {
                if (AppEnv.DESKTOP_SHARING)
                {
                    zmqHelper.SendToUser(remoteUser, "ShareDesktopBegin");
                }
                else if (AppEnv.EXAM_SHARING)
                {
                    zmqHelper.SendToUser(remoteUser, "ExamPlanOpen");
                }
                else if (AppEnv.LEARN_SHARING)
                {
                    zmqHelper.SendToUser(remoteUser, "ShareLearnOpen");
                }
                else if (AppEnv.TEST_SHARING)
                {
                    zmqHelper.SendToUser(remoteUser, "TestRaceOpen");
                }
            }
            else
            {
                zmqHelper.SendToUser(remoteUser, "ShareAllClose");
            }
        }

        /// <summary>
        /// Masters react only to ClientLoadComplete. "ClientLoadComplete#S01" splits into two
        /// parts, and seat "S01" is brought into the current share unless it is the master's own
        /// identity.
        /// </summary>
        private void routeMsgToMaster(String user, String data, ZmqMsg zmqMsg)
        {
            String action = zmqMsg.ArgsToString();
            if (action.StartsWith("ClientLoadComplete"))
            {
                String[] ss = action.Split('#');
                if (ss.Length >= 2)
                {
                    String remoteUser = ss[1];
                    if (!remoteUser.Equals(clientUser))
                    {
                        this.forceClientShare(remoteUser);
                    }
                }
            }
        }

        /// <summary>
        /// Handles student messages whose Action starts with "Msg", using the joined arguments as
        /// the command. Each open sets its sharing flag before loadModule so that the layout choice
        /// in loadModule sees it. An open is ignored when its module was not found in the menu
        /// cache.
        /// </summary>
        private void routeZmqMsgToStudent(String user, String data, ZmqMsg zmqMsg)
        {
            if (zmqMsg.Action.StartsWith("Msg"))
            {
                String action = zmqMsg.ArgsToString();
                if (action.StartsWith("ChangeCameraIndex"))
                {
                    if (omcsHelper != null)
                    {
                        // The text after the prefix is the camera index, so "ChangeCameraIndex2"
                        // gives 2. Non-numeric text throws, and zmqClient_OnEvent swallows the
                        // exception.
                        int index = Convert.ToInt32(action.Substring("ChangeCameraIndex".Length));
                        omcsHelper.ChangeCameraIndex(index);
                        if (zmqHelper != null)
                        {
                            zmqHelper.SendToMaster("ChangeCameraIndexEnd");
                        }
                    }
                    return;
                }

                if (action.StartsWith("ShareAllClose"))
                {
                    this.closeShareAll();
                    return;
                }

                // ShareDesktop, ExamPlan, ShareLearn and TestRace form one else-if chain, so a
                // command matches at most one group.
                if (action.StartsWith("ShareDesktop"))
                {
                    if (action.Equals("ShareDesktopBegin"))
                    {
                        AppEnv.DESKTOP_SHARING = true;
                        this.openFormDesktop();
                        return;
                    }
                    if (action.Equals("ShareDesktopEnd"))
                    {
                        this.closeShareDesktop();
                        return;
                    }
                }

                else if (action.StartsWith("ExamPlan"))
                {
                    if (action.StartsWith("ExamPlanOpen"))
                    {
                        if (examModuleInfo != null)
                        {
                            AppEnv.EXAM_SHARING = true;
                            // Exam and test views hide the top buttons until their matching close
                            // shows them again.
                            panelMainBtns.Visible = false;
                            loadModule(examModuleInfo);
                        }
                        return;
                    }
                    if (action.StartsWith("ExamPlanClose"))
                    {
                        this.closeShareExam();
                        return;
                    }
                }

                else if (action.StartsWith("ShareLearn"))
                {
                    if (action.StartsWith("ShareLearnOpen"))
                    {
                        if (learnModuleInfo != null)
                        {
                            AppEnv.LEARN_SHARING = true;
                            loadModule(learnModuleInfo);
                        }
                        return;
                    }
                    if (action.StartsWith("ShareLearnClose"))
                    {
                        this.closeShareLearn();
                        return;
                    }
                }

                else if (action.StartsWith("TestRace"))
                {
                    if (action.StartsWith("TestRaceOpen"))
                    {
                        if (testModuleInfo != null)
                        {
                            AppEnv.TEST_SHARING = true;
                            panelMainBtns.Visible = false;
                            loadModule(testModuleInfo);
                        }
                        return;
                    }
                    if (action.StartsWith("TestRaceClose"))
                    {
                        closeShareTest();
                        return;
                    }
                }
            }
        }

        private void routeZmqMsgToTeacher(String user, String data, ZmqMsg zmqMsg)
        {
        }

        private void closeShareDesktop()
        {
            AppEnv.DESKTOP_SHARING = false;
            this.closeFormDesktop();
        }

        /// <summary>
        /// Closes only when the hosted module's full type name equals the exam Uri, including the
        /// student "CS" suffix. It then clears the flag and shows the top buttons again.
        /// </summary>
        private void closeShareExam()
        {
            if (currentModule != null && currentModule.GetType().FullName.Equals(examModuleInfo.Uri))
            {
                this.closeModule();
                AppEnv.EXAM_SHARING = false;
                panelMainBtns.Visible = true;
            }
        }

        /// <summary>
        /// Closes only a learn-based module, and only while learn sharing is on.
        /// </summary>
        private void closeShareLearn()
        {
            if (currentModule != null && currentModule is UCTrainClassLearnBase && AppEnv.LEARN_SHARING)
            {
                this.closeModule();
                AppEnv.LEARN_SHARING = false;
            }
        }

        private void closeShareTest()
        {
            if (currentModule != null && currentModule.GetType().FullName.Equals(testModuleInfo.Uri))
            {
                this.closeModule();
                AppEnv.TEST_SHARING = false;
                panelMainBtns.Visible = true;
            }
        }

        /// <summary>
        /// Runs every closer. Each one checks for itself what is showing, so only the views that
        /// match are closed.
        /// </summary>
        private void closeShareAll()
        {
            this.closeShareDesktop();
            this.closeShareExam();
            this.closeShareLearn();
            this.closeShareTest();
        }
        #endregion

    }
}
