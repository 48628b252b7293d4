/*
 * Starts FormSyncSelect, passing all arguments along, when the second argument is SyncFile; no
 * arguments, one argument or any other second value starts FormSyncData.
 */
namespace CalveTia
{
	using System;
	using System.Windows.Forms;

	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (args == null || args.Length <= 1 || !args[1].Equals("SyncFile"))
            {
                Application.Run(new FormSyncData());
            }
			else
			{
                Application.Run(new FormSyncSelect { mainArgs = args });
			}
		}
	}
}
