/*
 * Runs an install and uninstall configuration dialog. On load it builds paths beside the
 * executable, binds the app-type list and reads mainArgs: -u uninstalls at once, -i prepares a
 * real install, and no arguments leaves the form in login-test mode. FormMain_Load must run before
 * any login, since it fills the logger, the path fields and AppEnv.SERVER_HOST that later steps
 * read. The button validates both text boxes and branches on appTypeCode to a server login (every
 * mode but S) or a student login against a teacher host. Each completion writes the selsavio
 * registry key, adjusts services and the OMCS DLL, resets firewall rules and closes with
 * DialogResult.OK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using RaltaFen;
using PrileTro;
using PrileTro.Entity;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Diagnostics;

namespace MiriVo
{
    public partial class FormMain : Form
    {
        #region ***** 常量定义 *****

        private const string REGISTRY_KEY_RUN = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// Service names paired with the matching exe paths from FormMain_Load when
        /// UninstallService removes the services.
        /// </summary>
        private const string SERVICE_NAME_HTTP = "LanteRex";
        private const string SERVICE_NAME_OMCS = "BriveriaOmcsService";
        private const string SERVICE_NAME_ZMQ = "SeltaRixService";

        /// <summary>
        /// Passed as the first argument to Utils.ProcessStart together with the matching batch file
        /// name.
        /// </summary>
        private const string FIREWALL_RULES_ADD = "BriveriaFirewallRulesAdd"; // 防火墙规则添加
        private const string FIREWALL_RULES_DEL = "BriveriaFirewallRulesDel"; // 防火墙规则删除

        #endregion

        #region ***** 成员变量 *****

        /// <summary>
        /// Command-line arguments set by the caller before the form loads; FormMain_Load reads only
        /// the first element, and null or empty keeps loginTest true.
        /// </summary>
        public string[] mainArgs;

        /// <summary>
        /// Created in FormMain_Load and closed in FormMain_FormClosed; it stays null if Load throws
        /// before creating it, hence the null check on close.
        /// </summary>
        private Logger log = null;

        /// <summary>
        /// Code and name of the selected AppType, copied on each selection change. The code picks
        /// the login branch (S or not), shows the register link (P) and gates service installs (M
        /// or T); UninstallApp overwrites the code with the value stored in the registry.
        /// </summary>
        private string appTypeCode = "";
        private string appTypeName = "";

        private string exeFilePath = "";  // EXE所在的绝对路径
        private string appDataPath = "";  // 数据存储的根目录
        private string dbFilePath = "";   // SQLite文件的存储目录
        private string httpServiceFilePath = ""; // Http服务路径
        private string omcsServiceFilePath = ""; // 广播服务路径
        private string zmqServiceFilePath = "";  // ZMQ服务路径
        /// <summary>
        /// True unless arguments were given. While true, logins skip cache initialisation and the
        /// master login only reports success, but the student path still reaches
        /// doLoginStudent_Complete.
        /// </summary>
        private bool loginTest = true;

        #endregion

        #region ***** 构造函数 *****

        public FormMain()
        {
            InitializeComponent();
        }

        #endregion

        #region ***** 窗口事件 *****
        
        // 窗口加载
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The same "hw" tag is later passed to Utils.GetAppCachePath and
                // Utils.GetAppFilePath.
                log = Logger.GetInstance(Logger.Level.DEBUG, "hw"); // 安装日志信息
                appDataPath = Utils.GetAppDataPath();
                // Read from settings with a fallback; the master login uses it and writes it to
                // the registry as ServerHost, while doLoginStudent replaces it with a URL built
                // from the entered host.
                AppEnv.SERVER_HOST = AppEnv.GetSetting("ServerHostApp", "https://app.example");

                string exePath = Application.ExecutablePath; // Mono 下 MainModule 是 mono 本身，db 目录要在 exe 旁边
                exeFilePath = Path.GetDirectoryName(exePath);
                // Every path hangs off the executable's directory, so for a directory X this gives
                // X/db and X/LanteRex.exe; the three service executables are expected beside this
                // program.
                dbFilePath = exeFilePath + Path.DirectorySeparatorChar + "db";

                httpServiceFilePath = exeFilePath + Path.DirectorySeparatorChar + "LanteRex.exe";
                omcsServiceFilePath = exeFilePath + Path.DirectorySeparatorChar + "BriveriaOmcsService.exe";
                zmqServiceFilePath  = exeFilePath + Path.DirectorySeparatorChar + "SeltaRixService.exe";
                
                // Both checkboxes start hidden and only the -i branch may show them; cbxClearFile
                // is also disabled, so the user cannot tick it even when it is visible.
                cbxClearCache.Visible = false;
                cbxClearCache.Checked = false;
                
                cbxClearFile.Visible = false;
                cbxClearFile.Enabled = false;

                // 查询并绑定类型数据 (Master + Client)
                cbxAppType.ValueMember = "code";
                cbxAppType.DisplayMember = "name";
                // DataSource is set after ValueMember and DisplayMember; assigning it selects the
                // first item and raises SelectedIndexChanged, which fills appTypeCode and the
                // field labels before the user acts.
                cbxAppType.DataSource = PrileTro.AppType.GetList(); 

                // Any argument switches off test mode, so cache initialisation and the master
                // registry and service steps will run.
                if (this.mainArgs != null && this.mainArgs.Length > 0)
                {
                    loginTest = false;
                    if (this.mainArgs[0].Equals("-u")) // 卸载校园网络教学系统
                    {
                        this.Text = "卸载配置";
                        // UninstallApp closes the form in its finally block, so the dialog closes
                        // right after uninstalling.
                        UninstallApp();
                    }
                    else if (this.mainArgs[0].Equals("-i")) // 安装校园网络教学系统
                    {
                        this.Text = "安装配置";

                        if (!this.loginTest)
                        {
                            // Makes sure the key exists before the completion methods write values
                            // into it.
                            Utils.RegistryCreateKey("Software\\WOW6432Node\\selsavio");

                            // The clear-cache option is shown and pre-ticked only when a cache
                            // folder already exists, so a first install never offers it.
                            if (Directory.Exists(Utils.GetAppCachePath("hw")))
                            {
                                cbxClearCache.Visible = true;
                                cbxClearCache.Checked = true;
                            }
                            if (Directory.Exists(Utils.GetAppFilePath("hw")))
                            {
                                cbxClearFile.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        // An unknown first argument gets a warning and closes the form without
                        // installing anything.
                        MessageBox.Show("参数不符合要求", "提醒");
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
        }

        // 窗口关闭
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Errors while logging or closing the logger are swallowed so that closing the form
            // cannot fail.
            try
            {
                if (log != null)
                {
                    log.Debug("FormZmqServer Close");
                    log.Close();
                }
            }
            catch
            {
                // ignored
            }
        }

        #endregion

        #region ***** 控件事件 *****

        // 获取应用模式类型
        private void cbxAppType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem can be null while the list is empty or being rebound.
                if (cbxAppType.SelectedItem != null)
                {
                    PrileTro.AppType appType = (PrileTro.AppType)cbxAppType.SelectedItem;
                    // Both boxes are cleared on every change so that values typed for one mode do
                    // not carry into another; only mode S refills them with sample values.
                    this.txFieldA.Text = "";
                    this.txFieldB.Text = "";
                    this.appTypeCode = appType.Code;
                    this.appTypeName = appType.Name;
                    if (this.appTypeCode.Equals("S"))
                    {
                        this.lblFieldA.Text = "老师主机IP";
                        this.lblFieldB.Text = "学生席位号";
                        // '\0' turns masking off because the second field holds a seat number in
                        // mode S; the other modes mask it with '*'.
                        this.txFieldB.PasswordChar = '\0';

                        this.txFieldA.Text = "192.168.1.10";
                        this.txFieldB.Text = "S111";
                    }
                    else
                    {
                        this.lblFieldA.Text = "用户";
                        this.lblFieldB.Text = "口令";
                        this.txFieldB.PasswordChar = '*';
                    }

                    // The register link is visible only in mode P; lnkRegister_LinkClicked checks
                    // the same code again before opening the form.
                    if (this.appTypeCode.Equals("P"))
                    {
                        this.lnkRegister.Visible = true;
                    }
                    else
                    {
                        this.lnkRegister.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
        }

        // 用户注册
        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (cbxAppType.SelectedItem != null)
                {
                    PrileTro.AppType appType = (PrileTro.AppType)cbxAppType.SelectedItem;
                    if (this.appTypeCode.Equals("P"))
                    {
                        // The current login name is passed in and replaced by the register form's
                        // loginName only when that dialog returns OK.
                        briveria.user.FormUserRegister formRegUser = new briveria.user.FormUserRegister();
                        formRegUser.loginName = this.txFieldA.Text;
                        if (formRegUser.ShowDialog(this) == DialogResult.OK)
                        {
                            this.txFieldA.Text = formRegUser.loginName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("注册出错：" + ex.Message, "提醒");
            }
        }

        // 登录按钮点击
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields are checked before anything else; the warning uses the field's
                // current label, so it names the right field in every mode.
                string txtFieldA = this.txFieldA.Text;
                if (string.IsNullOrWhiteSpace(txtFieldA))
                {
                    MessageBox.Show(this.lblFieldA.Text + "不能为空", "提示");
                    return;
                }
                string txtFieldB = this.txFieldB.Text;
                if (string.IsNullOrWhiteSpace(txtFieldB))
                {
                    MessageBox.Show(this.lblFieldB.Text + "不能为空", "提示");
                    return;
                }

                // AppEnv.APP_TYPE_CODE is set before either login starts, and every mode except S
                // goes through the server login.
                AppEnv.APP_TYPE_CODE = this.appTypeCode;
                if (!this.appTypeCode.Equals("S"))
                {
                    doLoginMaster(txtFieldA, txtFieldB);
                }
                else
                {
                    doLoginStudent(txtFieldA, txtFieldB);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
        }

        #endregion

        #region ***** 自定义方法 *****

        // 登录系统(M/T)
        private void doLoginMaster(string loginName, string password)
        {
            // In install mode the local cache under dbFilePath is initialised first, cleared
            // according to the two checkboxes; test mode leaves it alone.
            if (!loginTest)
            {
                // 初始化缓存数据：清除数据(PrileTro/Service;目录：db)
                CacheUtils.InitCache(dbFilePath, cbxClearCache.Checked, cbxClearFile.Checked);
            }
            // 获取服务器User数据
            CacheUtils.GetJsonUser(this, "用户登录", loginName, password,
                (string data) =>
                {
                    // The success callback receives the server's user JSON: test mode only reports
                    // success, and install mode hands it on for registry and service setup.
                    if(loginTest)
                    {
                        MessageBox.Show("登录成功", "提示");
                    }
                    else
                    {
                        doLoginMaster_Complete(data);
                    }
                },
                (string msg) =>
                {
                    // On failure only the message from CacheUtils is shown and nothing is written.
                    MessageBox.Show(msg, "提醒");
                }
            );
        }

        // 登录系统完成(M/T)
        private void doLoginMaster_Complete(string data)
        {
            try
            {
                log.Debug("doLoginMaster_Complete");
                // JObject.Parse throws on malformed data into the catch below. A missing numeric
                // key goes through Convert.ToInt32 of null and becomes 0, and a missing name
                // becomes an empty string.
                JObject json = JObject.Parse(data);
                // 返回:User
                // "token", "id", "name", "canHost", "canOmcs", "chatEngineType", "canFace", "omcsLimit"
                int moduleId = 0;
                int token = Convert.ToInt32(json["token"]);
                int userId = Convert.ToInt32(json["id"]);
                string userName = Convert.ToString(json["name"]);
                int myCanHost = Convert.ToInt32(json["canHost"]);
                int myCanOmcs = Convert.ToInt32(json["canOmcs"]);
                int myChatEngineType = Convert.ToInt32(json["chatEngineType"]);
                int myCanFace = Convert.ToInt32(json["canFace"]);
                int myOmcsLimit = Convert.ToInt32(json["omcsLimit"]);

                // 個人用户：Omcs,ChatServer
                string myOmcsUser = "";
                string myOmcsPass = "";
                string chatUser = "";
                string chatPass = "";
                // Credentials are taken only for a host-capable user outside mode P. For example,
                // canHost 1 in mode T with canOmcs 1 and both values non-blank stores them after
                // Utils.ToBase64R. Mode P or canHost 0 leaves all four strings empty, and they are
                // still written to the registry.
                bool isOK = (myCanHost == 1 && !appTypeCode.Equals("P"));
                if (isOK) // 老师&&机构的情况下
                {
                    if (myCanOmcs == 1)
                    {
                        // These keys are read with ToString, so they must be present in the JSON
                        // whenever canOmcs (or chatEngineType below) is 1.
                        string _omcsUser = json["omcsUser"].ToString();
                        string _omcsPass = json["omcsPass"].ToString();
                        if (!string.IsNullOrWhiteSpace(_omcsUser) && !string.IsNullOrWhiteSpace(_omcsPass))
                        {
                            myOmcsUser = Utils.ToBase64R(_omcsUser);
                            myOmcsPass = Utils.ToBase64R(_omcsPass);
                        }
                    }

                    if (myChatEngineType == 1)
                    {
                        string _chatUser = json["chatEngineUser"].ToString();
                        string _chatPass = json["chatEnginePass"].ToString();
                        if (!string.IsNullOrWhiteSpace(_chatUser) && !string.IsNullOrWhiteSpace(_chatPass))
                        {
                            chatUser = Utils.ToBase64R(_chatUser);
                            chatPass = Utils.ToBase64R(_chatPass);
                        }
                    }
                }

                // Every value is rewritten on each login, so empty credentials replace earlier
                // ones. ClientTypeId is fixed at 5 and SeatNum at M001 on this path.
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "AppTypeCode", appTypeCode);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "AppTypeName", appTypeName);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ClientTypeId", Convert.ToInt32(5));
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ModuleId", moduleId);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "Token", token);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "UserId", userId);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "UserName", userName);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "CanHost", myCanHost);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "CanOmcs", myCanOmcs);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "OmcsUser", myOmcsUser);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "OmcsPass", myOmcsPass);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "CanChat", myChatEngineType); // 0,1,2
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ChatUser", chatUser);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ChatPass", chatPass);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ServerHost", AppEnv.SERVER_HOST);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "SeatNum", "M001");
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "CacheDir", this.appDataPath);
                Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "LogDir", Utils.GetProgramDataPath());
                // Existing services are removed before any reinstall, so a user who lacks a flag
                // on this login ends up without that service.
                UninstallService();
                // Only modes M and T with canHost 1 install services: canOmcs 1 adds broadcast,
                // chatEngineType 1 adds HTTP, and chatEngineType 1 or canFace 1 adds ZMQ. For
                // example, canOmcs 0, chatEngineType 2 and canFace 1 installs only ZMQ.
                if (appTypeCode.Equals("M") || appTypeCode.Equals("T")) 
                {
                    isOK = (myCanHost == 1);
                    if (isOK)
                    {
                        if (myCanOmcs == 1)
                        {
                            Utils.ServiceInstall(omcsServiceFilePath); // 广播服务
                        }
                        if (myChatEngineType == 1) 
                        {
                            Utils.ServiceInstall(httpServiceFilePath); // Http服务
                        }
                        if (myChatEngineType == 1 || myCanFace == 1)
                        {
                            Utils.ServiceInstall(zmqServiceFilePath); // ZMQ服务
                        }
                    }
                }

                // 主机+OMCS
                if (myCanHost == 1 && myCanOmcs == 1)
                {
                    // Unlike the service step above, this runs in any non-student mode, mode P
                    // included, when both flags are 1.
                    changeOmcsDLL(myOmcsLimit);
                }

                // Firewall rules are refreshed last; closing with OK lets the caller tell that
                // setup completed.
                FirewareRulesReset();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any parsing, registry or service failure lands here, and steps already done are
                // not rolled back.
                MessageBox.Show("登录出错：" + ex.Message, "提醒");
            }
        }

        // 登录系统(S)
        private void doLoginStudent(string serverHost, string seatNum)
        {
            // Same cache initialisation as the master login, skipped in test mode.
            if (!this.loginTest)
            {
                // 初始化缓存数据：清除数据(PrileTro/Service;目录：db)
                CacheUtils.InitCache(this.dbFilePath, cbxClearCache.Checked, cbxClearFile.Checked);
            }
            AppEnv.SERVER_IP = serverHost; // 老师机IP
            AppEnv.SEAT_NUM = seatNum; // 获取学生机编号

            AppEnv.SERVER_HOST = "http://" + serverHost + ":" + Const.SERVER_PORT_HTTP.ToString();

            // Fetches the UserModule data from that host. On success the user comes from
            // CacheUtils.GetUserInfo rather than from data, and its id, name and token fill
            // AppEnv.
            CacheUtils.GetDBFile(this, "UserModule", "用户模块",
            (string data) =>
            {
                UserInfo userInfo = CacheUtils.GetUserInfo();
                if (userInfo != null)
                {
                    AppEnv.USER_ID = userInfo.Id.ToString();
                    AppEnv.USER_NAME = userInfo.Name;
                    AppEnv.TOKEN = userInfo.Token.ToString();
                    doLoginStudent_Complete(data, userInfo);
                }
                else
                {
                    MessageBox.Show("登录失败，没有用户信息", "提醒");
                }
            },
            (string msg) =>
            {
                MessageBox.Show(msg, "提醒");
            }
            );
        }

        // 登录系统完成(S)
        private void doLoginStudent_Complete(string data, UserInfo userInfo)
        {
            // 修改注册表
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "AppTypeCode", appTypeCode);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "AppTypeName", appTypeName);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ClientTypeId", Convert.ToInt32(5));
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ModuleId", 0);

            // Token is stored as a 64-bit value and UserId as 32-bit, both parsed back from the
            // AppEnv strings set in doLoginStudent; ServerHost gets the bare host typed by the
            // user.
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "Token", Convert.ToInt64(AppEnv.TOKEN));
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "UserId", Convert.ToInt32(AppEnv.USER_ID));
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "UserName", AppEnv.USER_NAME);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "ServerHost", AppEnv.SERVER_IP);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "SeatNum", AppEnv.SEAT_NUM);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "CacheDir", this.appDataPath);
            Utils.RegistrySetValue("Software\\WOW6432Node\\selsavio", "LogDir", Utils.GetProgramDataPath());

            // Students get no service changes; only the OMCS DLL is swapped, and only when both
            // host and OMCS flags are 1.
            if (userInfo.CanHost == 1 && userInfo.CanOmcs == 1)
            {
                changeOmcsDLL(userInfo.OmcsLimit);
            }
            
            FirewareRulesReset();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        // 切换Omcs的DLL
        private void changeOmcsDLL(int omcsLimit)
        {
            // Both names are relative, so they resolve against the current working directory. For
            // example, omcsLimit 20 copies OMCS20.dll over OMCS.dll, and if that file is missing
            // OMCS.dll is left unchanged.
            string omcsFileName = "OMCS.dll";
            string omcsLimitFileName = "OMCS" + omcsLimit.ToString() + ".dll";
            if (File.Exists(omcsLimitFileName))
            {
                File.Copy(omcsLimitFileName, omcsFileName, true);
            }
        }

        // 卸载系统
        private void UninstallApp()
        {
            try
            {
                // Firewall rules are removed first, whatever type is stored.
                FirewareRulesDel();

                // The stored type decides whether services are removed; a missing value defaults
                // to P, so services are uninstalled in that case too.
                appTypeCode = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "AppTypeCode", "P");
                if (!appTypeCode.Equals("S"))
                {
                    UninstallService();
                }

                // The whole key is deleted last, after AppTypeCode has been read from it.
                Utils.RegistryDeleteKey("Software\\WOW6432Node\\selsavio"); // 移除注册表
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
            finally
            {
                // Closing in finally ends the dialog whether or not the uninstall steps succeeded.
                Close();
            }
        }

        // 停止并卸载服务
        private void UninstallService()
        {
            // All three services are uninstalled by name and executable path, whichever of them
            // were installed.
            Utils.ServiceUninstall(SERVICE_NAME_HTTP, httpServiceFilePath); // Http服务
            Utils.ServiceUninstall(SERVICE_NAME_OMCS, omcsServiceFilePath); // 广播服务
            Utils.ServiceUninstall(SERVICE_NAME_ZMQ, zmqServiceFilePath);   // ZMQ服务
        }

        // 防火墙规则添加
        private void FirewareRulesAdd()
        {
            Utils.ProcessStart(FIREWALL_RULES_ADD, "BriveriaFirewallRulesAdd.bat", "", "", false, true, false, false);
        }

        // 防火墙规则删除
        private void FirewareRulesDel()
        {
            Utils.ProcessStart(FIREWALL_RULES_DEL, "BriveriaFirewallRulesDel.bat", "", "", false, true, false, false);
        }

        // 防火墙规则重置
        private void FirewareRulesReset()
        {
            // The delete script runs before the add script; the 500 ms sleep between the two
            // script starts blocks the UI thread.
            FirewareRulesDel();
            Thread.Sleep(500);
            FirewareRulesAdd();
        }

        #endregion

    }
}
