/*
 * Runs an external HTTP server process: Start launches it through Utils.ProcessStart and keeps the
 * returned Process, which Stop uses after killing by name.
 */
using System.Diagnostics;
using System.ServiceProcess;
using RaltaFen;

namespace LanteRex
{
    public class HttpServer
    {
        Logger log;
        string processName = "";
        string exeFileName = "";
        /// <summary>
        /// Set only by Start, so it stays null if Start was never called, and Stop then relies on
        /// the name-based kill alone.
        /// </summary>
        Process process;
        public HttpServer(Logger log, string processName, string exeFileName)
        {
            this.log = log;
            this.processName = processName;
            this.exeFileName = exeFileName;
        }
        protected void doTask()
        {
            Utils.ProcessStart(processName, exeFileName);
        }

        public void Start()
        {
            process = Utils.ProcessStart(processName, exeFileName);
        }

        public void Stop()
        {
            Utils.ProcessKill(processName);
            // Mono 下子进程的进程名是 mono，按名字找不到：再结束自己启动的那个进程
            if (process != null && !process.HasExited)
            {
                process.Kill();
            }
        }
    }
}
