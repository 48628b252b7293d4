/*
 * Holds the fixed string tokens that chat participants send each other as control signals, grouped
 * by feature: camera switching, desktop sharing, speaking requests, test races, exam plans, shared
 * learning and client loading. Each value is a plain PascalCase string, and each family of related
 * tokens extends a common root; for example, every exam-plan action begins with "ExamPlanAction".
 * Because these are const, their values are copied into every assembly that references them at
 * compile time, so changing one means rebuilding every user.
 */
namespace briveria
{
    //聊天者之间暗语的常量
    public class ChatConst
    {
        /// <summary>
        /// None of the other tokens in this class contain '@', so they can be joined with this
        /// separator and split back apart without clashing.
        /// </summary>
        public const string SEP_CHAR_PARAM = "@";                                 //消息内容集合分隔符

        /// <summary>
        /// This root value is also a prefix of the end token below, so only an exact comparison
        /// tells the two apart.
        /// </summary>
        public const string CHANGE_CAMERA_INDEX = "ChangeCameraIndex";            //切换摄像头
        public const string CHANGE_CAMERA_INDEX_END = "ChangeCameraIndexEnd";     //切换摄像头结束

        /// <summary>
        /// ShareDesktop is a prefix of the begin and end tokens that follow, so a StartsWith test
        /// on it would match all three.
        /// </summary>
        public const string SHARE_DESKTOP = "ShareDesktop";                       //分享桌面
        public const string SHARE_DESKTOP_BEGIN = "ShareDesktopBegin";            //分享桌面开始
        public const string SHARE_DESKTOP_END = "ShareDesktopEnd";                //分享桌面结束
        public const string SHARE_ALL_CLOSE = "ShareAllClose";                    //全部关闭

        public const string WANT_SPEAK = "WantSpeak";                             //主动发言
        public const string SMS_CHAT = "SmsChat";                                 //短信聊天

        #region 测试竞赛
        /// <summary>
        /// The five TestRace tokens below all extend this root value with a state suffix.
        /// </summary>
        public const string TEST_RACE = "TestRace";                               //测试竞赛
        public const string TEST_RACE_OPEN = "TestRaceOpen";                      //测试竞赛应用开启
        public const string TEST_RACE_CLOSE = "TestRaceClose";                    //测试竞赛应用关闭
        public const string TEST_RACE_START = "TestRaceStart";                    //测试竞赛应用开始
        public const string TEST_RACE_STOP = "TestRaceStop";                      //测试竞赛应用停止
        public const string TEST_RACE_SUBMIT = "TestRaceSubmit";                  //测试竞赛应用提交了
        #endregion

        #region 考试计划
        /// <summary>
        /// The exam-plan family nests in levels: ExamPlan, then ExamPlanAction, then sub-roots for
        /// devices and clients, each of which is a prefix of its own entries.
        /// </summary>
        public const string EXAM_PLAN = "ExamPlan";                               //考试计划
        public const string EXAM_PLAN_OPEN = "ExamPlanOpen";                      //考试计划应用开启
        public const string EXAM_PLAN_CLOSE = "ExamPlanClose";                    //考试计划应用关闭

        public const string EXAM_PLAN_ACTION = "ExamPlanAction";                  //考试计划应用动作

        /// <summary>
        /// Each of these action values begins with the value of EXAM_PLAN_ACTION.
        /// </summary>
        public const string EXAM_PLAN_ACTION_START_EXAM = "ExamPlanActionStartExam";                  //考试计划应用开始考试
        public const string EXAM_PLAN_ACTION_STOP_EXAM = "ExamPlanActionStopExam";                    //考试计划应用停止考试
        public const string EXAM_PLAN_ACTION_SELECT_PLAN = "ExamPlanActionSelectPlan";                //考试计划应用选择计划
        public const string EXAM_PLAN_ACTION_SELECT_SUBJECT = "ExamPlanActionSelectSubject";          //考试计划应用选择考题
        public const string EXAM_PLAN_ACTION_USER_SIGNIN = "ExamPlanActionUserSignin";                //考试计划应用用户签到
        public const string EXAM_PLAN_ACTION_USER_SIGNOUT = "ExamPlanActionUserSignout";              //考试计划应用用户退出
        /// <summary>
        /// Its value lacks the Client segment found in EXAM_PLAN_ACTION_CLIENT_LOGIN_REQ.
        /// </summary>
        public const string EXAM_PLAN_ACTION_LOGIN_REP = "ExamPlanActionLoginRep";                    //考试计划应用登录应答

        public const string EXAM_PLAN_ACTION_DEVICE = "ExamPlanActionDevice";                         //考试计划应用设备
        public const string EXAM_PLAN_ACTION_DEVICE_SIGNIN = "ExamPlanActionDeviceSignin";            //考试计划应用设备签到

        /// <summary>
        /// The client tokens share this root, which itself starts with the EXAM_PLAN_ACTION value.
        /// </summary>
        public const string EXAM_PLAN_ACTION_CLIENT = "ExamPlanActionClient";                         //考试计划应用客户端
        public const string EXAM_PLAN_ACTION_CLIENT_LOGIN_REQ = "ExamPlanActionClientLoginReq";       //考试计划应用客户端登录请求
        public const string EXAM_PLAN_ACTION_CLIENT_LOGON = "ExamPlanActionClientLogon";              //考试计划应用客户端登录确认
        public const string EXAM_PLAN_ACTION_CLIENT_VIDEO = "ExamPlanActionClientVideo";              //考试计划应用客户端上传视频
        public const string EXAM_PLAN_ACTION_CLIENT_IMAGE = "ExamPlanActionClientImage";              //考试计划应用客户端上传图片
        public const string EXAM_PLAN_ACTION_CLIENT_SUBMIT = "ExamPlanActionClientSubmit";            //考试计划应用客户端提交
        #endregion

        #region 分享学习
        public const string SHARE_LEARN = "ShareLearn";                           //分享学习
        public const string SHARE_LEARN_OPEN = "ShareLearnOpen";                  //分享学习应用开启
        public const string SHARE_LEARN_CLOSE = "ShareLearnClose";                //分享学习应用关闭


        /// <summary>
        /// Shared-learning actions split into two kinds. Shortcut-bar actions append Select or
        /// CheckMode directly to this root. Main-window actions go through the ShareLearnActionForm
        /// root.
        /// </summary>
        public const string SHARE_LEARN_ACTION = "ShareLearnAction";              //分享学习应用动作

        public const string SHARE_LEARN_ACTION_SELECT_CLASS = "ShareLearnActionSelectClass";              //捷径栏动作切换班级
        public const string SHARE_LEARN_ACTION_SELECT_LESSON = "ShareLearnActionSelectLesson";            //捷径栏动作切换课次
        public const string SHARE_LEARN_ACTION_SELECT_CONTENT = "ShareLearnActionSelectContent";          //捷径栏动作切换内容
        public const string SHARE_LEARN_ACTION_SELECT_TEXTBOOK = "ShareLearnActionSelectTextbook";        //捷径栏动作切换课本
        public const string SHARE_LEARN_ACTION_SELECT_COPYBOOK = "ShareLearnActionSelectCopybook";        //捷径栏动作切换字贴
        public const string SHARE_LEARN_ACTION_SELECT_VIDEO = "ShareLearnActionSelectVideo";              //捷径栏动作切换视频
        public const string SHARE_LEARN_ACTION_SELECT_DATUM = "ShareLearnActionSelectDatum";              //捷径栏动作切换参考资料
        public const string SHARE_LEARN_ACTION_SELECT_FILE = "ShareLearnActionSelectFile";                //捷径栏动作切换文件
        public const string SHARE_LEARN_ACTION_CHECK_MODE = "ShareLearnActionCheckMode";                  //捷径栏动作查看模式

        public const string SHARE_LEARN_ACTION_FORM = "ShareLearnActionForm";                            //主窗体动作
        /// <summary>
        /// The constant names here omit Form, but their values, like all the main-window actions
        /// below, start with the SHARE_LEARN_ACTION_FORM value.
        /// </summary>
        public const string SHARE_LEARN_ACTION_CHECK_SIZE = "ShareLearnActionFormCheckSize";              //主窗体动作查看尺寸模式
        public const string SHARE_LEARN_ACTION_CHECK_SPACE = "ShareLearnActionFormCheckSpace";            //主窗体动作查看间距模式
        public const string SHARE_LEARN_ACTION_CHECK_VIEW = "ShareLearnActionFormCheckView";              //主窗体动作查看查看模式
        public const string SHARE_LEARN_ACTION_PAGE_PREV = "ShareLearnActionFormPagePrev";                //主窗体动作翻到上一页
        public const string SHARE_LEARN_ACTION_PAGE_NEXT = "ShareLearnActionFormPageNext";                //主窗体动作翻到下一页
        public const string SHARE_LEARN_ACTION_MEDIA_PLAY = "ShareLearnActionFormMediaPlay";              //主窗体动作媒体播放
        public const string SHARE_LEARN_ACTION_MEDIA_PAUSE = "ShareLearnActionFormMediaPause";            //主窗体动作媒体暂停
        public const string SHARE_LEARN_ACTION_MEDIA_SCROLL = "ShareLearnActionFormMediaScroll";          //主窗体动作媒体滚动
        /// <summary>
        /// Among the main-window actions, this is the only one whose constant name keeps the FORM
        /// segment.
        /// </summary>
        public const string SHARE_LEARN_ACTION_FORM_CLOSE = "ShareLearnActionFormClose";                  //主窗体动作关闭
        #endregion

        /// <summary>
        /// This token stands apart from every feature family, and its value shares no root with the
        /// other tokens.
        /// </summary>
        public const string CLIENT_LOAD_COMPLETE = "ClientLoadComplete";          //显示层加载内容完毕
    }
}
