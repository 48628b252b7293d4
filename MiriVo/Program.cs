using System;
using System.Windows.Forms;

namespace MiriVo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：参数（-i 安装，-u 卸载）交给主窗体
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain form = new FormMain();
            form.mainArgs = args;
            Application.Run(form);
        }
    }
}
