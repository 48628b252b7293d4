using System.Windows.Forms;
using RaltaFen;
using PrileTro.Entity;
using SelveRia;
using GarleLin;

namespace briveria
{
    /// <summary>
    /// 模块界面的基类（FormMain按ModuleInfo.Uri创建，AppUtils.BindVars绑定与FormBase相同的变量）
    /// </summary>
    public class UCBase : UserControl
    {
        public Logger log;                          //日志
        public FormBase mainParent;                 //主窗体
        public ModuleInfo moduleInfo;               //模块信息
        public UserInfo userInfo;                   //用户信息

        public ZmqClientHelper zmqHelper;           //Zmq客户端助手
        public OmcsHelper omcsHelper;               //Omcs助手

        /// <summary>
        /// 模块加载（绑定变量之后由主窗体调用）
        /// </summary>
        public virtual void InitModule()
        {
        }

        /// <summary>
        /// 模块关闭（移除之前由主窗体调用）
        /// </summary>
        public virtual void DisposeModule()
        {
        }

        /// <summary>
        /// 主窗体收到的Zmq消息转给当前模块
        /// </summary>
        public virtual void ZmqReceivedMsg(string user, string data, ZmqMsg zmqMsg)
        {
        }
    }
}
