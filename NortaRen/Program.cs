using System;
using System.Windows.Forms;

namespace NortaRen
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点：运行服务器界面
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run( new FormMain() );
		}
	}
}
