using System;
using System.Windows.Forms;

namespace briveria
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：主窗体自己做注册表检查、登录和菜单
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
