/*
 * Base window that carries the shared session context and runs a garbage collection whenever it
 * loses focus or finishes resizing. It also decides whether a module may open. AppUtils.BindVars
 * copies the public context fields from an owner into a child window, filling only those still
 * null. The access check is a chain of callbacks: checkModuleVip decides whether a server check is
 * needed, and checkVipValid asks the server and reads a status code. trialModule is reached only
 * when the server returns 0 and the user accepts a trial.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using PrileTro.Entity;
using SelveRia;
using GarleLin;
using CCWin;

namespace briveria
{
    public partial class FormBase : CCSkinMain
    {
        /// <summary>
        /// Left public so AppUtils.BindVars can read and fill it; a value set before a child is
        /// shown is kept.
        /// </summary>
        public Logger log;                          //日志
        public FormBase mainParent;                 //主窗体
        public ModuleInfo moduleInfo;               //模块信息
        public UserInfo userInfo;                   //用户信息
        
        public ZmqClientHelper zmqHelper;           //Zmq客户端助手
        public OmcsHelper omcsHelper;               //Omcs助手

        /// <summary>
        /// Both start at 1.0, and nothing in this class changes them.
        /// </summary>
        protected float dpiX = 1.0F;                //系统DPI
        protected float dpiY = 1.0F;                //系统DPI

        public FormBase()
        {
            InitializeComponent();
        }

        //窗体失去激活状态事件处理器
        private void FormBase_Deactivate(object sender, EventArgs e)
        {
            // Errors from the collection are swallowed, so focus changes never raise an exception
            // from this handler.
            try
            {
                Utils.CollectGC();
            }
            catch
            {
            }
        }

        //窗体调整大小事件处理器
        private void FormBase_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                Utils.CollectGC();
            }
            catch
            {
            }
        }

        //根据名称获取系统按钮
        protected CmSysButton GetSysBtnByName(string name)
        {
            // Linear search using exact, case-sensitive Equals. The first match wins, and null is
            // returned when no button has that name.
            for (int i = 0; i < this.SysButtonItems.Count; i++)
            {
                if (this.SysButtonItems[i].Name.Equals(name))
                {
                    return this.SysButtonItems[i];
                }
            }

            return null;
        }

        //完成回调
        public delegate void SuccessCallback(string data);
        //失败回调
        public delegate void FailureCallback(string msg);

        //检查模块VIP权限
        protected void checkModuleVip(ModuleInfo module, SuccessCallback successCallback, FailureCallback failureCallback)
        {
            // True means a server-side VIP check is required.
            bool flag = false;

            // Example: CanConfig 1, NeedVip 1 and HostIsVip 1, with a user whose CanHost is 1,
            // leaves flag false, so the module opens as ordinary. The same module for a user with
            // CanHost 0 needs a check. If CanConfig or NeedVip is not 1, no check happens.
            if (module.CanConfig == 1 && module.NeedVip == 1)
            {
                //由VIP主机配置
                if (module.HostIsVip == 1)
                {
                    //不是VIP主机模块
                    if (this.userInfo.CanHost != 1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
            }

            if (flag) //需要验证VIP权限
            {
                // When AppEnv.IsMaster is false, the check fails at once with a fixed message and
                // the server is never contacted.
                if (AppEnv.IsMaster()) //只有在督导端才检查VIP权限
                {
                    //检查是否有VIP权限
                    this.checkVipValid(module, (data) =>
                    {
                        //有VIP权限
                        successCallback(data);
                    }, (data) =>
                    {
                        //没有VIP权限
                        failureCallback(data);
                    });
                }
                else
                {
                    failureCallback("VIP模块只有在老师主机直接作为VIP时，学生端才能打开");
                }
            }
            else
            {
                // Here successCallback receives fixed text rather than a server reply, so callers
                // must not parse it as a code.
                successCallback("普通模块");
            }
        }

        //检查VIP权限是否有效
        protected void checkVipValid(ModuleInfo module, SuccessCallback successCallback, FailureCallback failureCallback)
        {
            //检查模块的VIP权限是否有效
            string url = "/hw/userVipService/checkValid.action";
            // module and userInfo must be non-null; their Id values are sent as strings alongside
            // a fixed client type.
            NameValueCollection args = new NameValueCollection();
            args.Add("clientTypeId", "5");
            args.Add("moduleId", module.Id.ToString());
            args.Add("userId", userInfo.Id.ToString());

            AppHttp.Post(this.mainParent, "检查模块VIP权限", url, args, (data) =>
            {
                try
                {
                    // The reply must be an integer; non-numeric text throws and lands in the catch
                    // as a failure. A code above 0 grants access and passes on the raw reply. 0
                    // offers a trial, -1 means the trial has run out, and any other negative
                    // value, such as -2, means paid access has run out.
                    int code = Convert.ToInt32(data);
                    if (code > 0)
                    {
                        //有VIP权限
                        successCallback(data);
                    }
                    else if (code == 0)
                    {
                        // Answering No calls neither callback.
                        if (MessageBox.Show("本模块是付费模块，可以试用" + module.TrialDuration.ToString() + "个月，想试用吗？", "确认",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            //开启模块试用权限
                            this.trialModule(module, successCallback, failureCallback);
                        }
                    }
                    else if (code == -1)
                    {
                        failureCallback("模块试用权限已到期，请到APP里购买VIP权限");
                    }
                    else
                    {
                        failureCallback("模块VIP权限已到期，请到APP里续费");
                    }
                }
                catch (Exception ex)
                {
                    failureCallback("检查模块VIP权限失败" + ex.Message);
                }
            }, (msg) =>
            {
                failureCallback("检查模块VIP权限失败" + msg);
            });
        }

        //开启模块试用权限
        protected void trialModule(ModuleInfo module, SuccessCallback successCallback, FailureCallback failureCallback)
        {
            //开启模块试用权限
            string url = "/hw/userVipService/trial.action";
            NameValueCollection args = new NameValueCollection();
            args.Add("clientTypeId", "5");
            args.Add("moduleId", module.Id.ToString());
            args.Add("userId", userInfo.Id.ToString());

            AppHttp.Post(this.mainParent, "开启模块试用权限", url, args, (data) =>
            {
                try
                {
                    int code = Convert.ToInt32(data);
                    // Any code of 0 or below counts as a failed trial request.
                    if (code > 0)
                    {
                        //开启模块试用权限成功
                        successCallback(data);
                    }
                    else
                    {
                        failureCallback("开启模块试用权限失败");
                    }
                }
                catch (Exception ex)
                {
                    failureCallback("开启模块试用权限失败" + ex.Message);
                }
            }, (msg) =>
            {
                failureCallback("开启模块试用权限失败" + msg);
            });
        }
    }
}
