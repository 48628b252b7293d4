/*
 * A settings page that shows the version and the sizes of the "hw" file and cache folders, and
 * offers buttons for about, cache sync, file sync and environment parameters. InitModule fills the
 * labels and shows the file-manager and environment buttons only when userInfo.CanHost is 1. The
 * cache and file buttons launch a helper executable through FormMain.ExitApp, passing a "-s
 * SyncCache" or "-s SyncFile" switch. The environment button reboots the app after its dialog
 * returns OK. Every handler catches its own exceptions and shows the message in a "提醒" box.
 */
using System;
using System.Windows.Forms;

using briveria.Properties;

using CCWin.SkinControl;

using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;

namespace briveria.user
{
    public partial class UCConfig : UCBase
    {
        #region UCConfig构造函数

        public UCConfig()
        {
            InitializeComponent();
        }

        #endregion

        #region UCBase基类虚函数集

        public override void InitModule()
        {
            try
            {
                // Overwrites the designer's placeholder text each time InitModule runs.
                lblVersion.Text = "版本号：7.0.9 20231015.2135";

                // Both sizes come from the "hw" subfolders; the label appends " MB" to whatever
                // ByteCountToDisplaySize returns.
                long filesize = Utils.GetDirectoryLength(Utils.GetAppFilePath("hw"));
                long cachesize = Utils.GetDirectoryLength(Utils.GetAppCachePath("hw"));
                lblCacheSize.Text = "缓存数据：" + Utils.ByteCountToDisplaySize(cachesize) + " MB";
                lblFileSize.Text = "缓存文件：" + Utils.ByteCountToDisplaySize(filesize) + " MB";

                // 控制教师端才有文件管理功能
                if (userInfo.CanHost == 1)
                {
                    btnFileManager.Visible = true;
                    btnEnvParams.Visible = true;
                }
                else
                {
                    // Any CanHost value other than 1, such as 0, hides both buttons.
                    btnFileManager.Visible = false;
                    btnEnvParams.Visible = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "提醒");
            }
        }
        #endregion

        #region 按钮事件处理
        #region 关于系统
        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                // The first four characters of the yyyy-MM-dd string are the year, so 2023-10-15
                // gives "2023".
                string yearStr = now.ToString("yyyy-MM-dd").Substring(0, 4);
                MessageBox.Show("书法e学宝 7.0.9\r\n\r\n版权所有 " + yearStr + " 云墨学堂", "关于");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region 管理缓存与清除历史数据
        private void btnCacheManage_Click(object sender, EventArgs e)
        {
            try
            {
                // If mainParent is not a FormMain, the click does nothing.
                if (mainParent is FormMain)
                {
                    FormMain fMain = (FormMain)mainParent;

                    // The cache sync tool is started without the license step that the file
                    // manager needs on the master machine.
                    fMain.ExitApp("CalveTia.exe", "-s SyncCache", "", false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region 打开文件管理器

        private void btnFileManager_Click(object sender, EventArgs e)
        {
            try
            {
                if (mainParent is FormMain)
                {
                    FormMain fMain = (FormMain)mainParent;

                    // On the master with a hosting user, openSyncFileForm runs only from the
                    // license success callback, and the failure callback shows the message
                    // instead. In every other case the sync program opens directly, without a
                    // license check.
                    if (AppEnv.IsMaster() && userInfo.CanHost == 1)
                    {
                        // 作为主控端老师的身份，先进行许可认证，再打开同步文件程序
                        LicUtils.GetLicense(mainParent, userInfo.Id.ToString(), AppEnv.COMPUTER_CODE, (data) =>
                        {
                            try
                            {
                                // This has its own try and message because it runs inside the
                                // callback rather than directly in the click handler.
                                openSyncFileForm(fMain);
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show("打开文件同步程序失败：" + err.Message, "提醒");
                            }

                        }, (msg) =>
                        {
                            MessageBox.Show("加载程序许可协议失败：" + msg, "提醒");
                        });
                    }
                    else
                    {
                        openSyncFileForm(fMain);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnEnvParams_Click(object sender, EventArgs e)
        {
            try
            {
                FormEnvParams form = new FormEnvParams();

                // The cast to FormBase throws if the parent form is another type, and the catch
                // below reports it. The reboot needs both a dialog result of OK and a FormMain
                // parent.
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, form) == System.Windows.Forms.DialogResult.OK
                    && mainParent is FormMain)
                {
                    FormMain fMain = (FormMain)mainParent;

                    // 环境变量修改后重启APP
                    fMain.RebootApp();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion
        #endregion


        #region 打开文件同步管理程序

        /// <summary>
        /// Both file-manager paths use this, so the sync switch is kept in one place.
        /// </summary>
        private void openSyncFileForm(FormMain fMain)
        {
            fMain.ExitApp("CalveTia.exe", "-s SyncFile", "", false);
        }

        #endregion

    }
}
