using System;
using System.Windows.Forms;
using GarleLin;

namespace LorviTo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：参数是 OmcsParams.ToString()（OmcsHelper.OpenAll 为第二个及以后的摄像头启动本程序）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //参数没有加引号，路径里有空格时被拆成几个，合回去
            Application.Run(new FormClient(new OmcsParams(string.Join(" ", args))));
        }
    }
}
